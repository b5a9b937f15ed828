/*
 * Adds to the standard CustomValidator a WebKey string property, stored in a private field, with a
 * designer description and an empty default value.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing.Design;
using System.Data.SqlClient;
using System.ComponentModel;
using Caltanex;
using Caltanex.SQL;

namespace Evolution.Web
{
    public class CustomValidatorEx : CustomValidator
    {
        string pWebKey;

        [
        Description("Gets/Sets the web key that will be " +
        "used to fill in the information from the database."),
        DefaultValue(""),
        ]

        public string WebKey { get { return pWebKey; } set { pWebKey = value; } }
    }
}
