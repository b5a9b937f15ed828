using System;
using System.Windows.Forms;

namespace Caltanex
{
	/// <summary>
	/// A text control whose margins Margins can read and set through its own window procedure.
	/// </summary>
	public interface IMarginControl
	{
		Margins Margins { get; set; }
		void WndProc(ref Message m);
		IntPtr Handle();
	}

	/// <summary>
	/// A form that SearchCombo shows as its drop-down: it is sent the key that opened it, shows the
	/// text for a value and raises ValueChanged when the user picks one.
	/// </summary>
	public interface IDropDownSearch
	{
		string TranslateValue(object value);
		void SendKey(char Key);
		object Value { get; set; }
		event EventHandler ValueChanged;
	}

	public delegate void OnImageSelected(object sender, ImageSelection e);
	public delegate void OnImageDoubleClick(object sender, ImageSelection e);
	public delegate void PageChange(object sender, EventArgs e);
	public delegate void TreeNodeCollectionChanged(object sender, TreeNodeCollectionChangedEventArgs e);
	public delegate void UserChangedEventHandler(object sender, EventArgs e);
	public delegate void ReadyStateChangedHandler(object sender, ReadyStateEventArgs e);

	public class TreeNodeCollectionChangedEventArgs : EventArgs
	{
		private string pText;
		private object pTag;
		private TreeNodeCollectionChangeType pType;

		public TreeNodeCollectionChangedEventArgs(string Text, object Tag, TreeNodeCollectionChangeType Type)
		{
			pText = Text;
			pTag = Tag;
			pType = Type;
		}

		public string Text { get { return pText; } }
		public object Tag { get { return pTag; } }
		public TreeNodeCollectionChangeType Type { get { return pType; } }
	}

	public class ReadyStateEventArgs : EventArgs
	{
		private ReadyStates pReadyState;

		public ReadyStateEventArgs(ReadyStates ReadyState)
		{
			pReadyState = ReadyState;
		}

		public ReadyStates ReadyState { get { return pReadyState; } }
	}
}
