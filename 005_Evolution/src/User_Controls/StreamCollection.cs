/*
 * Keeps StreamInfo items in a CollectionBase list without duplicates and exposes CollectionBase's
 * insert, remove and clear hooks as public events. Add and Insert subscribe to each item's
 * DisplayNameChanged and forward it through the collection's own event. Adding, removing and
 * clearing also raise that event themselves. Remove unsubscribes the forwarding handler.
 */
using System;
using System.Collections;

namespace Evolution.User_Controls
{
	public class StreamCollection : CollectionBase
	{
		public StreamCollection()
		{
		}

		public StreamInfo Add(StreamInfo value)
		{
			// A duplicate, found by Equals through IndexOf, is rejected and the caller gets null
			// instead of the item.
			if (List.IndexOf(value) < 0)
			{
				// List.Add runs OnInsert and OnInsertComplete, so Inserting and Inserted fire
				// before the name event below.
				List.Add(value);
				OnDisplayNameChanged(value, new DisplayNameChangedEventArgs(value.DisplayName, String.Empty));
				value.DisplayNameChanged += new DisplayNameChangedHandler(value_DisplayNameChanged);
				return value;
			}
			else
				return null;
		}

		public void AddRange(StreamInfo[] values)
		{
			foreach (StreamInfo value in values)
				Add(value);
		}

		public void Remove(StreamInfo value)
		{
			int index = List.IndexOf(value);
			if (index > -1)
			{
				List.Remove(value);
				// The display name goes in the other argument position from the one Add uses.
				OnDisplayNameChanged(value, new DisplayNameChangedEventArgs(String.Empty, value.DisplayName));
				value.DisplayNameChanged -= new DisplayNameChangedHandler(value_DisplayNameChanged);
			}
		}

		public void Insert(int index, StreamInfo value) 
		{
			// Unlike Add, a duplicate is skipped silently and nothing is returned.
			if (List.IndexOf(value) < 0)
			{
				List.Insert(index, value);
				OnDisplayNameChanged(value, new DisplayNameChangedEventArgs(value.DisplayName, String.Empty));
				value.DisplayNameChanged += new DisplayNameChangedHandler(value_DisplayNameChanged);
			}
		}
		
		public bool Contains(StreamInfo value)
		{
			return List.Contains(value);
		}

		public StreamInfo this[int index] 
		{
			get 
			{
				// The as cast yields null rather than throwing for an entry that is not a
				// StreamInfo.
				return List[index] as StreamInfo;
			}
		}

		public int IndexOf(StreamInfo value)
		{
			return List.IndexOf(value);
		}

		public event CollectionClear Clearing;
		public event CollectionClear Cleared;
		public event CollectionChange Inserting;
		public event CollectionChange Inserted;
		public event CollectionChange Removing;
		public event CollectionChange Removed;
		public event DisplayNameChangedHandler DisplayNameChanged;

		protected override void OnClear()
		{
			if (Clearing != null)
				Clearing();
		}

		protected override void OnClearComplete()
		{
			if (Cleared != null)
				Cleared();
			// The sender is the collection itself and both names are empty, unlike the per-item
			// notifications.
			OnDisplayNameChanged(this, new DisplayNameChangedEventArgs(String.Empty, String.Empty));
		}

		protected override void OnInsert(int index, object value) 
		{
			if (Inserting != null)
				Inserting(index, value);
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

		private void OnDisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			if (DisplayNameChanged != null)
				DisplayNameChanged(sender, e);
		}

		/// <summary>
		/// Forwards an item's own rename, keeping the item as sender.
		/// </summary>
		private void value_DisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			OnDisplayNameChanged(sender, e);
		}
	}
}
