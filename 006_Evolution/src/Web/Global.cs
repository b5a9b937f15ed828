using System;
using System.Web;

namespace Evolution.Web
{
	/// <summary>
	/// The site's start: the instance that web.config names, its settings file and database, and the office's
	/// licence that EvTokenManager checks the services' callers against.
	/// </summary>
	public class Global : HttpApplication
	{
		protected void Application_Start(object sender, EventArgs e)
		{
			Program.Instance			= Config.Instance;
			Program.ConfigFile			= Config.AppDataPath + "EvolutionServices.config";
			Program.ConnectionString	= new Server(Program.Instance).ConnectionString;
			try
			{
				Program.DefaultWebSecurityTypeID = (Guid)SQLUtils.Value("SELECT ID FROM WebAccessTypes WHERE isDefault = 1");
			}
			catch {}
			try
			{
				Program.Licence	= Common.DecryptString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('Licience', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());
				Program.Key		= Common.DecryptString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('Key', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());
			}
			catch
			{
				// An office that isn't registered has no licence that a caller could match.
				Program.Licence	= null;
			}
		}
	}
}
