/*
 * Holds process-wide settings as static fields: database connection parts and the ConnectionString
 * the data code uses, intervals, licence values, the main form and a remote flag. ShowHelp
 * forwards a help request by reflection to a public ShowHelp method on the form stored in frmMain,
 * and does nothing while that form is null, disposed or disposing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Web.Services.Protocols;
using System.Web.Security;
using System.Reflection;
using Microsoft.Win32 ;
using System.Net.NetworkInformation;
using Caltanex.SQL;

namespace Evolution
{
	/// <summary>
	/// Summary description for Program.
	/// </summary>
	 
	public struct Program
	{
		public static string ServerName = null;
		public static string DatabaseName = null;
		public static string DatabaseUser =null ;
		public static string DatabasePassword =null ;
		public static string ConnectionString = string.Empty;
		
		public static bool SendOnActivate = false;
		public static string ConfigFile = string.Empty;
		public static string HelpFile = "Evolution Help.chm";
		public static int UpdateInterval = 0;
		public static int SyncInterval = 0;

		public static string Instance = string.Empty ;
		
		public static Guid DefaultWebSecurityTypeID = Guid.Empty;
		public static bool FirstRun = false;
		public static string Licence = string.Empty;
		public static string Key = string.Empty;
		public static Form frmMain = null ;
		public const string CaltanexUpdateURL = @"http://services.example/UpdateService/UpdateService.asmx";
		public static bool Remote = false ;
		public static void ShowHelp (Guid ID)
		{
			if ((Program.frmMain != null) && (Program.frmMain.IsDisposed != true) && (Program.frmMain.Disposing == false))
			{
				// frmMain's runtime type must declare a public ShowHelp taking a Guid; otherwise
				// GetMethod returns null and the call below throws.
				System.Reflection.MethodInfo mi = Program.frmMain.GetType().GetMethod ("ShowHelp") ;
				mi.Invoke (Program.frmMain, new object [] {ID});
			}
		}
	}
}
