using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Options
{
	[Collection("Library")]
	public class ImportTests : OfficeTest
	{
		public ImportTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// Puts the import/export plug-in among the loaded plug-ins, as PluginManager.LoadPlugins loads bin/Plugins/ beside
		/// the program; it looks beside the running program, here the test host, whose folder is not ours to fill.
		/// </summary>
		static void LoadPlugin()
		{
			typeof(PluginManager.PluginManager).GetField("Plugins", BindingFlags.Static | BindingFlags.NonPublic)
				.SetValue(null, new[] { Assembly.LoadFrom(Path.Combine(Database.Root, "bin/Plugins/ImportExportProvider.dll")) });
		}

		/// <summary>
		/// With the import/export plug-in among the loaded plug-ins (as PluginManager loads bin/Plugins/), the import
		/// wizard lists the plug-in's imports on its first page, and Next on one of them goes to that import's pages.
		/// </summary>
		[Fact]
		public void ImportWizardListsThePluginsImports()
		{
			LoadPlugin();
			frmWizardImport frm = Open(new frmWizardImport());
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			List<string> options = new List<string>();
			RadioButton quickBooks = null;
			foreach (Control c in Get<Caltanex.Panel>(frm, "pnlWelcome").Controls)
				if (c is RadioButton)
				{
					options.Add(c.Text);
					if (c.Text == "Lists from Quickbooks")
						quickBooks = (RadioButton)c;
				}
			Assert.Contains("Import E-Mail From Evolution E-mail Backup (*.eeb)", options);
			Assert.Contains("Import Communication/Support From an Access Database", options);
			Assert.NotNull(quickBooks);
			Assert.False(wizard.NextEnabled);

			quickBooks.PerformClick();
			Assert.True(wizard.NextEnabled);
			Call(wizard, "OnNextClick");
			Assert.NotEqual("pnlWelcome", wizard.SelectedPage.Name);
			Assert.True(wizard.SelectedPageIndex > 0);
			// The providers keep their connections open until they are disposed.
			foreach (object o in Get<System.Collections.ArrayList>(frm, "ImportProviders"))
				((IDisposable)o).Dispose();
		}

		/// <summary>
		/// The export wizard (File, Export Data) lists the plug-in's export on its first page, and Next on it goes to the
		/// page where the export file is chosen.
		/// </summary>
		[Fact]
		public void ExportWizardListsThePluginsExport()
		{
			LoadPlugin();
			frmWizardExport frm = Open(new frmWizardExport());
			Caltanex.Wizard wizard = Get<Caltanex.Wizard>(frm, "wizard");
			RadioButton email = null;
			foreach (Control c in Get<Caltanex.Panel>(frm, "pnlWelcome").Controls)
				if (c is RadioButton && c.Text == "Export E-Mail to XML")
					email = (RadioButton)c;
			Assert.NotNull(email);
			Assert.False(wizard.NextEnabled);

			email.PerformClick();
			Assert.True(wizard.NextEnabled);
			Call(wizard, "OnNextClick");
			Assert.Equal("pnlSelectLocation", wizard.SelectedPage.Name);
		}
	}
}
