/*
 * Extends CompareValidator with a WebKey string property, held in a private field, that adds no
 * validation behaviour.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Evolution.Web
{
	public class CompareValidatorEx:CompareValidator
	{
		private string pWebKey;

		public CompareValidatorEx():base()
		{}

		#region Public Properties
		/// <summary>
		/// Attributes only feed the designer's property grid.
		/// </summary>
		[Description("Gets/Sets the web key that will be used to fill in the information from the database."), DefaultValue("")]
		public string WebKey
		{
			get{return pWebKey;}
			set{pWebKey = value;}
		}
		#endregion
	}
}
