/*
 * The synchronization server's WSE username-token check. AuthenticateToken returns the password
 * expected for a username, and VerifyPlainTextPassword accepts a token whose password matches it.
 * Both throw SecurityException on failure.
 */
using System.Security;
using Caltanex.Text;
using Microsoft.Web.Services2.Security.Tokens;
using PasswordOption = Microsoft.Web.Services2.Security.Tokens.PasswordOption;

namespace Evolution.Web.Services
{
    public class EvTokenManager : UsernameTokenManager
    {
        public EvTokenManager()
        {
        }

        protected override string AuthenticateToken(UsernameToken token)
        {
            // When the username equals the licence, the expected password is the hash of the
            // encrypted Program.Key. The client must send that derived value.
            if (token.Username == Program.Licence)
                return StringEx.Hash(Common.EncryptString(Program.Key));
            // A plain-text token carrying the fixed literal is accepted, with its own username
            // returned as the expected password.
            if (token.Password == "CHANGE_ME_PASSWORD" && token.PasswordOption == PasswordOption.SendPlainText)
                return token.Username;
            throw new
                SecurityException(
                "Access Denied:  Your Credentials were not recognized by the Synchronization Server.");
        }

        public override void VerifyToken(SecurityToken token)
        {
            base.VerifyToken(token);
        }

        protected override void VerifyPlainTextPassword(UsernameToken token, string authenticatedPassword)
        {
            // An exact match with the value from AuthenticateToken passes. Otherwise only the
            // plain-text fixed-literal case is accepted.
            if (token.Password == authenticatedPassword)
                return;
            if (token.Password == "CHANGE_ME_PASSWORD" && token.PasswordOption == PasswordOption.SendPlainText)
                return;
            throw new
                SecurityException(
                "Access Denied:  Your Credentials were not recognized by the Synchronization Server.");
        }
    }
}
