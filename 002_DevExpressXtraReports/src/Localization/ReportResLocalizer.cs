/*
 * Supplies localized report strings from the resource set named LocalizationRes in the assembly of
 * the runtime type, so a subclass defined elsewhere reads its own assembly's resources.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Localization {
	public class ReportResLocalizer : ReportLocalizer {
		ResourceManager manager = null;
		public ReportResLocalizer() : base() {
			CreateResourceManager();
		}
		protected virtual void CreateResourceManager() {
			// When an override calls this again, the old manager's cached resources are released
			// before it is replaced.
			if(manager != null) {
				manager.ReleaseAllResources();
			}
			manager = new ResourceManager("LocalizationRes", GetType().Assembly);
		}
		protected virtual ResourceManager Manager { get { return manager; } }
		public override string Language {
			get { return System.Globalization.CultureInfo.CurrentUICulture.Name; }
		}
		public override string GetLocalizedString(ReportStringId id) {
			// The lookup key is the enum member's name prefixed with ReportStringId and a dot.
			string key = ((string)("ReportStringId." + id.ToString()));
			String result = Manager.GetString(key);
			// A missing key gives an empty string instead of null.
			if(result == null) result = "";
			return result;
		}
	}
}
