// Stand-in for DevExpress's library, written from its callers (ConverterBase in 003).
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class ReportDesigner {
		/// <summary>
		/// True for a component that lives in the designer's tray (adapters, connections, datasets), not on the report.
		/// </summary>
		public static bool IsTrayComponent(IComponent component) {
			return !(component is XRControl) && !(component is XtraReport);
		}
	}

	public static class BandDesigner {
		/// <summary>
		/// The band's type name without "Band", numbered with the first number no component of the host holds yet.
		/// </summary>
		public static string CreateBandName(IDesignerHost host, Band band) {
			string prefix = band.GetType().Name.Replace("Band", "");
			for(int i = 1; ; i++) {
				string name = prefix + i;
				if(host.Container.Components[name] == null) return name;
			}
		}
	}
}
