/*
 * Borderless list form that a ComboBoxEx shows as its drop-down. The ListBox holds the combo's
 * ComboItem objects, shown by their text, and is refilled on every ListChanged; a click or Enter
 * writes the selected item's Key into the combo's Value and closes, and Escape closes without a
 * change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Caltanex.Forms
{
	/// <summary>
	/// The drop-down list of a ComboBoxEx: its items; a click or Enter picks one.
	/// </summary>
	public class frmDropDownList : System.Windows.Forms.Form
	{
		private ComboBoxEx pCombo;
		private ItemsCollection pItems = null;
		internal System.Windows.Forms.ListBox lst;

		public frmDropDownList(ComboBoxEx cbo)
		{
			InitializeComponent();
			pCombo = cbo;
			ResetDataSource();
		}

		private void InitializeComponent()
		{
			this.lst = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			this.lst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lst.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst.IntegralHeight = false;
			this.lst.Name = "lst";
			this.lst.Click += new System.EventHandler(this.lst_Click);
			this.lst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lst_KeyDown);
			this.ClientSize = new System.Drawing.Size(120, 100);
			this.Controls.Add(this.lst);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "frmDropDownList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the combo's current items and follows their changes.
		/// </summary>
		public void ResetDataSource()
		{
			// Unhooks the previous collection first, so a combo that swaps its Items doesn't leave
			// the old list refilling this one.
			if (pItems != null)
				pItems.ListChanged -= new ListChangedEventHandler(pItems_ListChanged);
			pItems = pCombo.Items;
			pItems.ListChanged += new ListChangedEventHandler(pItems_ListChanged);
			FillList();
		}

		private void FillList()
		{
			lst.BeginUpdate();
			lst.Items.Clear();
			foreach (ComboItem item in pItems)
				lst.Items.Add(item);
			lst.EndUpdate();
		}

		private void pItems_ListChanged(object sender, ListChangedEventArgs e)
		{
			FillList();
		}

		/// <summary>
		/// Selects the item at this index (none for -1).
		/// </summary>
		public void SetItem(int index)
		{
			// An index past the end is ignored and keeps the current selection; -1 clears it.
			if (index < lst.Items.Count)
				lst.SelectedIndex = index;
		}

		private void Pick()
		{
			if (lst.SelectedItem != null)
				pCombo.Value = ((ComboItem)lst.SelectedItem).Key;
			pCombo.HideDropDown();
		}

		private void lst_Click(object sender, EventArgs e)
		{
			Pick();
		}

		private void lst_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				Pick();
			else if (e.KeyCode == Keys.Escape)
				pCombo.HideDropDown();
		}
	}
}
