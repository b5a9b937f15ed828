/*
 * Carries a new display name and the one it replaced for DisplayNameChanged events; both are fixed
 * at construction. DayCollection passes two empty strings when only its contents changed, not a
 * name.
 */
using System;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for DisplayNameChangedEventArgs.
	/// </summary>
	public class DisplayNameChangedEventArgs : System.EventArgs
	{
		private string pDisplayName = string.Empty;
		private string pOldDisplayName = string.Empty;

		public DisplayNameChangedEventArgs(string DisplayName, string OldDisplayName)
		{
			this.pDisplayName = DisplayName;
			this.pOldDisplayName = OldDisplayName;
		}
		public string DisplayName
		{
			get{return this.pDisplayName;}
		}
		public string OlDisplayName
		{
			get{return this.pOldDisplayName;}
		}
	}
}
