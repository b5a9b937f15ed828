using System;
using System.Collections;

namespace Caltanex
{
	/// <summary>
	/// The pages of an XPTabControl: Caltanex.Panels, found by index or by name. Inserted, Removing,
	/// Removed and Cleared tell the owner of every change.
	/// </summary>
	public class TabCollection : CollectionBase
	{
		public event CollectionChange Inserted;
		public event CollectionChange Removing;
		public event CollectionChange Removed;
		public event CollectionClear Cleared;

		public Panel this[int index]
		{
			get { return (Panel)List[index]; }
		}

		/// <summary>
		/// The page with the given Name, or null.
		/// </summary>
		public Panel this[string Name]
		{
			get
			{
				foreach (Panel p in List)
					if (p.Name == Name)
						return p;
				return null;
			}
		}

		public int Add(Panel value)
		{
			return List.Add(value);
		}

		public void AddRange(Panel[] values)
		{
			foreach (Panel p in values)
				Add(p);
		}

		public void Insert(int index, Panel value)
		{
			List.Insert(index, value);
		}

		public void Remove(System.Windows.Forms.Panel value)
		{
			if (List.Contains(value))
				List.Remove(value);
		}

		public int IndexOf(System.Windows.Forms.Panel value)
		{
			return List.IndexOf(value);
		}

		public bool Contains(System.Windows.Forms.Panel value)
		{
			return List.Contains(value);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (Inserted != null)
				Inserted(index, value);
		}

		protected override void OnRemove(int index, object value)
		{
			if (Removing != null)
				Removing(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (Removed != null)
				Removed(index, value);
		}

		protected override void OnClearComplete()
		{
			if (Cleared != null)
				Cleared();
		}
	}

	/// <summary>
	/// The pages of a Wizard.
	/// </summary>
	public class PageCollection : TabCollection
	{
	}
}
