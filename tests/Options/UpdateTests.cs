using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Options
{
	/// <summary>
	/// The program's own update check (Help, Check for Update) against the update service's stand-in
	/// (stubs/VendorServices), which stubs/hosting serves on 127.0.0.1 under the host name that the program names. The
	/// stand-in refuses the login, as a licence server here always does.
	/// </summary>
	[Collection("Library")]
	public class UpdateTests : OfficeTest
	{
		// The Updates folder that the check makes beside the running program (here the test host).
		readonly string programUpdates = Common.Path(Application.ExecutablePath) + "Updates";
		readonly bool hadProgramUpdates;

		public UpdateTests(Office office) : base(office)
		{
			hadProgramUpdates = Directory.Exists(programUpdates);
		}

		public override void Dispose()
		{
			if (!hadProgramUpdates && Directory.Exists(programUpdates))
				Directory.Delete(programUpdates);
			base.Dispose();
		}

		/// <summary>
		/// An office set to update from the vendor's service (as Options, System Settings saves it) and registered once:
		/// the refused login ends the run with the expired registration, and the expiry date that the service gave is
		/// written back over the one the office held.
		/// </summary>
		[Fact]
		public void RefusedLoginEndsTheRunWithTheExpiredRegistration()
		{
			Config.SaveSetting(ConfigLocation.System, "UpdateFromCaltanex", true);
			foreach (string property in new string[] { "Licience", "Key", "ExpiryDate" })
				Sql("EXEC sp_addextendedproperty @p0, @p1, 'user', 'dbo', 'table', 'Settings', NULL, NULL", property, Common.EncryptString(property == "ExpiryDate" ? "Jan/1/2100" : "NOT-A-" + property.ToUpper()));
			// A window open when the run ends (in the program, its main window) is closed.
			Form window = Open(new Form());
			List<string> shown = Messages(() => Assert.True(new clsUpdateSync().CheckForUpdate()));
			// The quit that Application.Exit posts is taken off the queue here, before a later test's dialog sees it.
			Events();

			Assert.StartsWith("Your office registration has expired.", Assert.Single(shown));
			Assert.True(window.IsDisposed);
			Assert.Equal(DateTime.MinValue.ToString("MMM/d/yyyy"), Common.DecryptString(Convert.ToString(Value("SELECT value FROM ::fn_listextendedproperty ('ExpiryDate', 'user', 'dbo', 'table', 'Settings', NULL, NULL)"))));
		}
	}
}
