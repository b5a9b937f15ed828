using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Evolution.Web
{
	// Summary:
	//     Extended version of a label that allows for the web key to be set and automatically
	//     loaded in the page.
	public class LabelEx : Label
	{
		private string pWebKey;

		/// <summary>
		/// Gets/Sets the web key that will be used to fill in the information from the database.
		/// </summary>
		[DescriptionAttribute("Gets/Sets the web key that will be used to fill in the information from the database."), DefaultValue("")]
		public string WebKey
		{
			get
			{
				return this.pWebKey;
			}
			set
			{
				this.pWebKey = value;
			}
		}
	}
}
