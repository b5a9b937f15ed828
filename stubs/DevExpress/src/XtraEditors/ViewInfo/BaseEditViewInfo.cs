// Stand-in for DevExpress's library, written from its callers (RowValueInfo in 004).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo {
	/// <summary>
	/// The editor of a cell; ErrorIconText is null, as cells carry no error text.
	/// </summary>
	public class BaseEditViewInfo {
		readonly RepositoryItem item;
		public BaseEditViewInfo(RepositoryItem item) { this.item = item; }
		public RepositoryItem Item { get { return item; } }
		public string ErrorIconText { get { return null; } }
	}
}
