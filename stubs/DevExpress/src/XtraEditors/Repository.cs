// Stand-in for DevExpress's library, written from the program's callers: the editors that grid cells use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public class RepositoryItem : Component, ISupportInitialize {
		public string Name { get; set; } = "";
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemCollection {
		readonly List<RepositoryItem> list = new List<RepositoryItem>();
		public int Count { get { return list.Count; } }
		public RepositoryItem this[int index] { get { return list[index]; } }
		public RepositoryItem this[string name] { get { return list.Find(i => i.Name == name); } }
		public void Add(RepositoryItem item) { list.Add(item); }
		public void AddRange(RepositoryItem[] items) { list.AddRange(items); }
		public void Remove(RepositoryItem item) { list.Remove(item); }
	}

	public class PersistentRepository : Component {
		readonly RepositoryItemCollection items = new RepositoryItemCollection();
		public RepositoryItemCollection Items { get { return items; } }
	}

	/// <summary>
	/// A text cell with buttons; it starts with one button.
	/// </summary>
	public class RepositoryItemButtonEdit : RepositoryItem {
		readonly EditorButtonCollection buttons = new EditorButtonCollection();
		public RepositoryItemButtonEdit() {
			// In this stub the starting button is a Glyph button, whereas the library's button
			// edit starts with one Ellipsis button.
			buttons.Add(new EditorButton(ButtonPredefines.Glyph));
		}
		public EditorButtonCollection Buttons { get { return buttons; } }
		public TextEditStyles TextEditStyle { get; set; }
		public bool AutoHeight { get; set; } = true;
		public BorderStyles ButtonsStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick;
		internal void OnButtonClick(object sender) {
			if(ButtonClick != null) ButtonClick(sender, new ButtonPressedEventArgs());
		}
	}

	public class RepositoryItemImageComboBox : RepositoryItem {
		readonly ImageComboBoxItemCollection items = new ImageComboBoxItemCollection();
		readonly EditorButtonCollection buttons = new EditorButtonCollection();
		public ImageComboBoxItemCollection Items { get { return items; } }
		public EditorButtonCollection Buttons { get { return buttons; } }
		public event EventHandler SelectedValueChanged;
		internal void OnSelectedValueChanged(object editor) {
			if(SelectedValueChanged != null) SelectedValueChanged(editor, EventArgs.Empty);
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem {
		public CheckStyles CheckStyle { get; set; }
	}

	public class RepositoryItemTextEdit : RepositoryItem {
		public int MaxLength { get; set; }
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

	public class RepositoryItemSpinEdit : RepositoryItem {
		public decimal Increment { get; set; } = 1;
		/// <summary>
		/// In this stub MaxValue starts at 100. The library's spin edit starts with both limits at
		/// zero, which puts no limit on the value.
		/// </summary>
		public decimal MaxValue { get; set; } = 100;
		public decimal MinValue { get; set; }
	}

	public class RepositoryItemColorEdit : RepositoryItem { }
}
