/*
 * ButtonEx is an ASP.NET Button that adds only a WebKey string, kept in a private field. Its
 * designer attributes give it a description and an empty default value.
 */
namespace Evolution.Web
{
    using System.ComponentModel;

    public class ButtonEx : System.Web.UI.WebControls.Button
    {
        private string pWebKey;

        public ButtonEx()
        {
        }

        [Description("Gets/Sets the web key that will be used to fill in the information from the database."), DefaultValue("")]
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
