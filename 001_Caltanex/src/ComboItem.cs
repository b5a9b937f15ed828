using System;
using System.Collections;
using System.ComponentModel;

namespace Caltanex
{
	/// <summary>
	/// An item of a ComboBoxEx or TextBoxList: a key and the text shown for it. Serializable, so
	/// that a form's resources can hold the designer's items.
	/// </summary>
	[Serializable]
	public class ComboItem
	{
		private object pKey;
		private string pValue;

		public ComboItem(object Key, string Value)
		{
			pKey = Key;
			pValue = Value;
		}

		/// <summary>
		/// Gets/Sets the key that the item stands for.
		/// </summary>
		public object Key
		{
			get { return pKey; }
			set { pKey = value; }
		}

		/// <summary>
		/// Gets/Sets the text shown for the item.
		/// </summary>
		public string Value
		{
			get { return pValue; }
			set { pValue = value; }
		}

		public override string ToString()
		{
			return pValue;
		}
	}

	/// <summary>
	/// The items of a ComboBoxEx or TextBoxList; every change raises ListChanged.
	/// </summary>
	public class ItemsCollection : CollectionBase
	{
		public event ListChangedEventHandler ListChanged;

		public ComboItem this[int index]
		{
			get { return (ComboItem)List[index]; }
			set { List[index] = value; }
		}

		public int Add(ComboItem item)
		{
			return List.Add(item);
		}

		public int Add(object Item)
		{
			return Add(Item, ConvertEx.ToString(Item));
		}

		public int Add(object Key, string Value)
		{
			return Add(new ComboItem(Key, Value));
		}

		public void AddRange(ComboItem[] items)
		{
			foreach (ComboItem item in items)
				Add(item);
		}

		public void Insert(int index, ComboItem item)
		{
			List.Insert(index, item);
		}

		public void Remove(ComboItem item)
		{
			List.Remove(item);
		}

		public int IndexOf(ComboItem item)
		{
			return List.IndexOf(item);
		}

		public bool Contains(ComboItem item)
		{
			return List.Contains(item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			OnListChanged(ListChangedType.ItemAdded, index);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			OnListChanged(ListChangedType.ItemDeleted, index);
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			OnListChanged(ListChangedType.ItemChanged, index);
		}

		protected override void OnClearComplete()
		{
			OnListChanged(ListChangedType.Reset, -1);
		}

		private void OnListChanged(ListChangedType type, int index)
		{
			if (ListChanged != null)
				ListChanged(this, new ListChangedEventArgs(type, index));
		}
	}
}
