using System;
using System.Collections.Generic;

namespace Caltanex.Web
{
	/// <summary>
	/// Designated collection of Binding objects.
	/// </summary>
	/// <remarks><b>Note</b>: Binding objects simply compose the underlying SiteBindings collection.</remarks>
	public class BindingCollection : System.Collections.CollectionBase
	#region Interface Implementations
		, System.ComponentModel.IBindingList
	#endregion
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="BindingCollection"/> class.
		/// </summary>
		public BindingCollection()
		{
			// Call OnListChanged to ensure that control has been
			// properly initialized with default values
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public Binding Add(Binding value)
		{
			if (value != null && base.List.IndexOf(value) < 0)
			{
				OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, base.List.Add(value)));
				return value;
			}
			return null;
		}

		/// <summary>
		/// Adds the range.
		/// </summary>
		/// <param name="values">The values.</param>
		public void AddRange(Binding[] values)
		{
			foreach (Binding value in values)
				if (value != null && base.List.IndexOf(value) < 0)
					base.List.Add(value);
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));
		}

		/// <summary>
		/// Removes the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		public void Remove(Binding value)
		{
			int index = base.List.IndexOf(value);
			if (index > -1)
			{
				base.List.Remove(value);
			}
		}

		/// <summary>
		/// Inserts the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="value">The value.</param>
		public void Insert(int index, Binding value)
		{
			// Null is not rejected here, unlike Add.
			if (base.List.IndexOf(value) < 0)
			{
				base.List.Insert(index, value);
				OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));
			}
		}

		/// <summary>
		/// Determines whether [contains] [the specified value].
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// 	<c>true</c> if [contains] [the specified value]; otherwise, <c>false</c>.
		/// </returns>
		public bool Contains(Binding value)
		{
			return (base.List.Contains(value));
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the <see cref="T:Caltanex.Web.Binding"/> at the specified index.
		/// </summary>
		/// <value></value>
		public Binding this[int index]
		{
			get
			{
				// An index out of range returns null instead of throwing.
				if (index < base.List.Count && index > -1)
					return base.List[index] as Binding;
				else
					return null;
			}
		}

		/// <summary>
		/// Indexes the of.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public int IndexOf(Binding value)
		{
			return base.List.IndexOf(value);
		}
		#endregion
		#region "IBindingList Implementation"
		void System.ComponentModel.IBindingList.AddIndex(System.ComponentModel.PropertyDescriptor property)
		{
			// This collection cannot be sorted
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// The IBindingList members below report fixed capabilities; SupportsSorting and IsSorted
		/// report false, while the other sort members throw.
		/// </summary>
		bool System.ComponentModel.IBindingList.AllowNew
		{
			// This collection cannot create new classification objects
			get { return false; }
		}

		void System.ComponentModel.IBindingList.ApplySort(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction)
		{
			// This collection cannot be sorted
			throw new System.NotSupportedException();
		}

		System.ComponentModel.PropertyDescriptor System.ComponentModel.IBindingList.SortProperty
		{
			// This collection cannot be sorted
			get { throw new System.NotSupportedException(); }
		}

		int System.ComponentModel.IBindingList.Find(System.ComponentModel.PropertyDescriptor property, object key)
		{
			// This collection cannot be searched
			throw new System.NotSupportedException();
		}

		bool System.ComponentModel.IBindingList.SupportsSorting
		{
			// This collection cannot be sorted
			get { return false; }
		}

		bool System.ComponentModel.IBindingList.IsSorted
		{
			// This collection cannot be sorted
			get { return false; }
		}

		bool System.ComponentModel.IBindingList.AllowRemove
		{
			// This collection allows removal of classifications
			get { return true; }
		}

		bool System.ComponentModel.IBindingList.SupportsSearching
		{
			// This collection cannot be searched
			get { return false; }
		}

		System.ComponentModel.ListSortDirection System.ComponentModel.IBindingList.SortDirection
		{
			// This collection cannot be sorted
			get { throw new System.NotSupportedException(); }
		}

		private System.ComponentModel.ListChangedEventHandler onListChanged;
		/// <summary>
		/// Handlers are added and removed under a lock on the instance.
		/// </summary>
		public event System.ComponentModel.ListChangedEventHandler ListChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { onListChanged += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { onListChanged -= value; }
		}

		/// <summary>
		/// The constructor's Reset call has no handlers yet, so it fires nothing.
		/// </summary>
		protected void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			if (onListChanged != null)
				onListChanged(this, e);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, 0));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, index));
		}

		bool System.ComponentModel.IBindingList.SupportsChangeNotification
		{
			// This collection supports change notification
			get { return true; }
		}

		void System.ComponentModel.IBindingList.RemoveSort()
		{
			// This collection cannot be sorted
			throw new System.NotSupportedException();
		}

		object System.ComponentModel.IBindingList.AddNew()
		{
			// This collection cannot create a new classification
			throw new System.NotSupportedException();
		}

		bool System.ComponentModel.IBindingList.AllowEdit
		{
			// This collection allows editing of classifications
			get { return true; }
		}

		void System.ComponentModel.IBindingList.RemoveIndex(System.ComponentModel.PropertyDescriptor property)
		{
			// This collection cannot be sorted
			throw new System.NotSupportedException();
		}
		#endregion
	}
}
