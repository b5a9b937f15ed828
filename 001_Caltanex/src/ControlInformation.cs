using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// Holds the data field and control property bound to a control.
	/// </summary>
	internal class ControlInformation
	{
		/// <summary>
		/// The control is stored here only; nothing in this class reads it back.
		/// </summary>
		private Control pctl;
		private string pDataField		= string.Empty ;
		private string pControlProperty	= string.Empty ;

		public ControlInformation( Control ctl )
		{
			pctl = ctl;
		}

		public string DataField
		{
			get {return pDataField;}
			set {pDataField = value;}
		}

		public string ControlProperty
		{
			get {return pControlProperty;}
			set {pControlProperty = value;}
		}
	}
}
