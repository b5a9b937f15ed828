using System;
using System.Collections;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Summary description for DayCollection.
	/// </summary>
	public class DayCollection : CollectionBase
	{
		public DayCollection()
		{
		}

		//Base Collection Events and Methods
		public DayInfo Add(DayInfo value)
		{
			// check to see if key already exists
			if( List.IndexOf(value) < 0 )
			{
				// call base class's method
				List.Add(value);
				// The handler is attached after List.Add, so the insert notices fired by Add go
				// out before this day's forwarding is wired up.
				value.DisplayNameChanged+=new DisplayNameChangedHandler(value_DisplayNameChanged);			
				return value;
			}
			else
				return null;
		}

		/// <summary>
		/// Duplicates are skipped silently. A null array throws when the foreach starts.
		/// </summary>
		public void AddRange(DayInfo[] values)
		{
			foreach(DayInfo i in values)
				this.Add(i);
		}
		
		public void Remove(DayInfo value)
		{
			// check to see if key already exists
			if( List.IndexOf(value) > -1 )
			{
				// call base class's method
				List.Remove(value);
				value.DisplayNameChanged-=new DisplayNameChangedHandler(value_DisplayNameChanged);		
			}
		}
		
		/// <summary>
		/// Duplicates are ignored here too. An index out of range throws from the base list before
		/// any subscription happens.
		/// </summary>
		public void Insert(int index, DayInfo value)
		{
			// check to see if key already exists
			if( List.IndexOf(value) < 0 )
			{
				// call base class's method
				List.Insert(index, value);
				value.DisplayNameChanged+=new DisplayNameChangedHandler(value_DisplayNameChanged);			
			}
		}

		//test if key exists in this collection
		public bool Contains(DayInfo value)
		{
			return List.Contains(value);
		}

		public DayInfo this[int index]   // the  indexer
		{
			// Using as returns null, not an exception, if a non-DayInfo was placed through the
			// IList interface.
			get { return List[index] as DayInfo; }
		}

		//Get the index of a collection value
		public int IndexOf(DayInfo value)
		{
			return List.IndexOf(value);
		}

		//Custom Collection Events
		public event CollectionClear Clearing;

		protected override void OnClear()
		{
			if(Clearing!=null)
				Clearing();
		}
		
		public event CollectionClear Cleared;

		/// <summary>
		/// Clear does not unsubscribe the removed days, so they can still raise DisplayNameChanged
		/// on this collection.
		/// </summary>
		protected override void OnClearComplete()
		{
			if(Cleared!=null)
				Cleared();
			// Every structural change also raises DisplayNameChanged with empty names so a single
			// handler can refresh the display.
			this.OnDisplayNameChanged(this, new DisplayNameChangedEventArgs(string.Empty, string.Empty));
		}
		
		public event CollectionChange Inserting;

		protected override void OnInsert(int index, object value)
		{
			if(Inserting!=null)
				Inserting(index, value);
		}
		
		public event CollectionChange Inserted;

		protected override void OnInsertComplete(int index, object value)
		{
			if(Inserted!=null)
				Inserted(index, value);
			this.OnDisplayNameChanged(this, new DisplayNameChangedEventArgs(string.Empty, string.Empty));
		}
		
		public event CollectionChange Removing;

		protected override void OnRemove(int index, object value)
		{
			if(Removing!=null)
				Removing(index, value);
		}
		
		public event CollectionChange Removed;

		protected override void OnRemoveComplete(int index, object value)
		{
			if(Removed!=null)
				Removed(index, value);
			this.OnDisplayNameChanged(this, new DisplayNameChangedEventArgs(string.Empty, string.Empty));
		}

		public event DisplayNameChangedHandler DisplayNameChanged;

		protected void OnDisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			// Unlike DayInfo, this passes the original sender through, so handlers see which
			// object actually changed.
			if(DisplayNameChanged!=null)
				DisplayNameChanged(sender, e);
		}
		private void value_DisplayNameChanged(object sender, DisplayNameChangedEventArgs e)
		{
			this.OnDisplayNameChanged(sender, e);
		}


	}
}
