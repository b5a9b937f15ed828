// Stand-in for DevExpress's library, written from its callers (ReportResLocalizer in 002).
namespace DevExpress.XtraReports.Localization {
	/// <summary>
	/// Keys of the report strings; the callers name none of them.
	/// </summary>
	public enum ReportStringId { }

	public abstract class ReportLocalizer {
		public abstract string Language { get; }
		public abstract string GetLocalizedString(ReportStringId id);
	}
}
