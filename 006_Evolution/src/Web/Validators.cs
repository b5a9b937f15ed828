namespace Evolution.Web
{
	using System;
	using System.Security.Principal;
	using System.Data;
    using System.ComponentModel;
	using System.Web.UI.HtmlControls;
    using System.Collections;
    using Caltanex;
    using Caltanex.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Security.Cryptography;
    using System.Web;

    /// <summary>
    /// WebKey is only stored on this validator. Validation behaves exactly as in
    /// RequiredFieldValidator.
    /// </summary>
    public class RequiredFieldValidatorEx : RequiredFieldValidator
    {
        #region Constructor

        public RequiredFieldValidatorEx()
        {
        }

        #endregion

        #region Properties

        [DefaultValue("")]
        [Description("Gets/Sets the web key that will be used to fill in the information from the database.")]
        public string WebKey
        {
            get
            {
                return pWebKey;
            }
            set
            {
                pWebKey = value;
            }
        }

        #endregion

        #region Private Members

        private string pWebKey;

        #endregion

    }

	#region SiteIdentity

	/// <summary>
	/// This class is used to grab the identity of the logged in user from the database.
	/// </summary>
	public class SiteIdentity : IIdentity
	{
		#region Members

		private Guid userID;
		private string fullName, email, password, userName;
		private Guid securityTypeID, memberID;
		private bool individual;
		#endregion

		#region Constructor

		/// <summary>
		/// Given the username attempt to look up the users. 
		/// </summary>
		/// <param name="UserName">The username specified by the end user.</param>
		public SiteIdentity(string UserName)
		{
            Users pUser = new Users();
            using (DataTable dt = pUser.GetUserInfo(Users.Fields.ID | Users.Fields.Name | Users.Fields.Email | Users.Fields.Password |
                Users.Fields.CompanyMemberType | Users.Fields.SecurityTypeID | Users.Fields.Username |
                Users.Fields.CompanyID | Users.Fields.Individual, UserName))
            {
                // An empty user name always takes the anonymous branch, even if the lookup returns
                // a row for it.
                if (dt.Rows.Count > 0 && UserName != "")
                {
                    // ID, SecurityTypeID and CompanyID are cast directly, so a null in any of
                    // these columns throws. The other columns go through ConvertEx.
                    userID = (Guid)dt.Rows[0]["ID"];
                    fullName = ConvertEx.ToString(dt.Rows[0]["Name"]);
                    email = ConvertEx.ToString(dt.Rows[0]["Email"]);
                    password = ConvertEx.ToString(dt.Rows[0]["Password"]);
                    userName = ConvertEx.ToString(dt.Rows[0]["Username"]);
                    securityTypeID = (Guid)dt.Rows[0]["SecurityTypeID"];
                    memberID = (Guid)dt.Rows[0]["CompanyID"];
                    individual = ConvertEx.ToBool(dt.Rows[0]["Individual"]);
                }
                else
                {
                    // Anonymous identity. UserID is Guid.Empty, and the name, e-mail, password and
                    // user name stay null. CompanyID stays Guid.Empty and Individual stays false.
                    // Only the access level is filled in, with the default one.
                    userID = Guid.Empty;
                    // If no WebAccessTypes row has isDefault = 1, the cast to Guid throws and the
                    // constructor fails.
                    securityTypeID = (Guid)SQLUtils.Value(@"SELECT ID FROM WebAccessTypes WHERE isDefault = 1");
                }
            }
        }

		/// <summary>
		/// Given the userID attempt to look up the user.
		/// </summary>
		/// <param name="UserID">The user id.</param>
		public SiteIdentity(Guid UserID)
		{
			Users pUser = new Users();
            using (DataTable dt = pUser.GetUserInfo(UserID.ToString(), Users.Fields.ID | Users.Fields.Name | Users.Fields.Email | Users.Fields.Password |
                Users.Fields.CompanyMemberType | Users.Fields.SecurityTypeID | Users.Fields.Username |
                Users.Fields.CompanyID | Users.Fields.Individual))
            {
                // When no row matches, every field keeps its default value. That means Guid.Empty
                // IDs, null strings and false. Unlike the user-name constructor, no default access
                // level is looked up here.
                if (dt.Rows.Count > 0)
                {
                    // The same direct casts apply here. A null ID, SecurityTypeID or CompanyID
                    // throws.
                    userID = (Guid)dt.Rows[0]["ID"];
                    fullName = ConvertEx.ToString(dt.Rows[0]["Name"]);
                    email = ConvertEx.ToString(dt.Rows[0]["Email"]);
                    password = ConvertEx.ToString(dt.Rows[0]["Password"]);
                    userName = ConvertEx.ToString(dt.Rows[0]["Username"]);
                    securityTypeID = (Guid)dt.Rows[0]["SecurityTypeID"];
                    memberID = (Guid)dt.Rows[0]["CompanyID"];
                    individual = ConvertEx.ToBool(dt.Rows[0]["Individual"]);
                }
            }
		}

		#endregion

		#region Interface

		#region IIdentity Members

		/// <summary>
		/// Returns the type of the authentication. I explicitly return custom, because
		/// we know our authorization is not from AD, but rather our own database Store.
		/// </summary>
		public string AuthenticationType { get { return "Custom Authentication"; } }

		/// <summary>
		/// Returns wether or not the user is authenticated. Only an identity loaded from a
		/// user record, with a non-empty user ID, counts as authenticated.
		/// </summary>
		public bool IsAuthenticated { get { return userID != Guid.Empty; } }

		/// <summary>
		/// The ID of the user if he is authenticated.
		/// </summary>
		public Guid UserID { get { return userID; } }

		/// <summary>
		/// The name of the user if he is authenticated.
		/// </summary>
        public string Name { get { return fullName; } }

		/// <summary>
		/// Returns the users email address.
		/// </summary>
        public string Email { get { return email; } }

		/// <summary>
		/// Returns the user's password.
		/// </summary>
        public string Password { get { return password; } }

		/// <summary>
		/// Returns the Users Username.
		/// </summary>
        public string UserName { get { return userName; } }

		/// <summary>
		/// Returns the user's Security Type ID.
		/// </summary>
        public Guid SecurityTypeID { get { return securityTypeID; } }

		/// <summary>
		/// Returns the user's Company ID.
		/// </summary>
        public Guid CompanyID { get { return memberID; } }

		/// <summary>
		/// Returns whether the user is an individual.
		/// </summary>
        public bool Individual { get { return individual; } }
		#endregion

		#endregion
	}
	#endregion

	#region SitePrincipal
	/// <summary>
	/// This class describes the principal of a site user.
	/// </summary>
	public class SitePrincipal : IPrincipal
	{
		#region Members

		/// <summary>
		/// The identity of the user.
		/// </summary>
		protected SiteIdentity identity;

		/// <summary>
		/// The role list assocaited with the user.
		/// </summary>
		protected ArrayList roleList;
		#endregion

		#region Constructor

		/// <summary>
		/// Generates a principal given a user ID.
		/// </summary>
		/// <param name="userID">The user id.</param>
		public SitePrincipal(Guid userID)
		{
			// The identity is built by ID, so the fields come from the user record, not from the
			// login query.
			identity = new SiteIdentity(userID);
		}

		/// <summary>
		/// Generates a security principal allow the user to log in and returning the Security Principal.
		/// </summary>
		/// <param name="UserName">The username.</param>
		/// <param name="Password">The password.</param>
		/// <returns>Null if the login fails, or the SitePrincipal.</returns>
        public static SitePrincipal ValidateLogin(string UserName, string Password)
        {
            Users pUser = new Users();

            // Only the first matching row is used. Its ID is then reloaded in full through the
            // Guid constructor, so a successful login makes two database calls.
            DataTable dt = pUser.LoginUser(UserName, Password);
            if (dt.Rows.Count == 0) return null;
            else return new SitePrincipal((Guid)dt.Rows[0]["ID"]);
        }

        #endregion

        #region Interface

        #region IPrincipal Members

        /// <summary>
        /// Determines if the user is in a specific role.
        /// </summary>
        /// <param name="role">The role to look at.</param>
        /// <returns>True if they are, false if they are not.</returns>
        public bool IsInRole(string role)
        {
            return (roleList != null && roleList.Contains(role));
        }

        /// <summary>
        /// The Role list of this user.
        /// </summary>
        public ArrayList Roles { get { return roleList; } }
        #endregion

        #region IPrincipal Members

        /// <summary>
        /// This is implemented explicitly, so code holding a SitePrincipal reads the typed
        /// SiteIdentity property instead.
        /// </summary>
        System.Security.Principal.IIdentity System.Security.Principal.IPrincipal.Identity { get { return identity; } }

        #endregion

        /// <summary>
        /// Returns the Site Identity.
        /// </summary>
        public SiteIdentity SiteIdentity { get { return identity; } }

        #endregion
    }
    #endregion
}
