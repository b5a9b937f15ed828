// Stand-in for DevExpress's library, written from the program's callers: the in-place editor of an image combo cell.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public class ImageComboBoxEdit : ComboBox {
		internal ImageComboBoxEdit(RepositoryItemImageComboBox item, object value) {
			DropDownStyle = ComboBoxStyle.DropDownList;
			foreach(ImageComboBoxItem i in item.Items.list) Items.Add(i);
			SelectedItem = item.Items.Find(value);
		}
		public object EditValue { get { return SelectedItem != null ? ((ImageComboBoxItem)SelectedItem).Value : null; } }
	}
}
