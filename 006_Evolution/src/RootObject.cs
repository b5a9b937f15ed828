using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.SqlClient;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// A business object over one row of a table: nvFields maps each property key to its column, Values holds the
	/// values by key, and Update writes them to the table (a new row when isNew).
	/// </summary>
	public class RootObject : Component
	{
		protected NameValueCollection nvFields = new NameValueCollection();
		protected ValueCollection Values = new ValueCollection();
		protected bool isNew = false;

		protected virtual void DefineFields()
		{
		}

		protected virtual void LoadValues(Guid ID)
		{
		}

		protected void UpdateValue(string Key, object Value)
		{
			Values.Add(Key, Value);
		}

		/// <summary>
		/// Saves the object; each kind of object saves to its own table.
		/// </summary>
		public virtual bool Update()
		{
			return false;
		}

		/// <summary>
		/// Writes the values that have a column to the row with this ID, which is added when the object is new.
		/// </summary>
		protected bool Update(string Table)
		{
			Hashtable Columns = new Hashtable();
			foreach (string Key in Values.Keys)
				if (nvFields[Key] != null)
					Columns[nvFields[Key]] = Values[Key].Value;
			using (SqlConnection con = SQLUtils.Connection)
				Caltanex.SQL.Utils.UpdateRecord(null, Table, Columns, new Hashtable(), con, "ID", Values["ID"].Value, isNew);
			isNew = false;
			return true;
		}

		/// <summary>
		/// A value of the object; its text is the value's.
		/// </summary>
		public class RootValue
		{
			public object Value;

			public override string ToString()
			{
				return ConvertEx.ToString(Value);
			}
		}

		/// <summary>
		/// The values by key; a key without a value gives an empty one.
		/// </summary>
		public class ValueCollection : NameObjectCollectionBase
		{
			/// <summary>
			/// Sets the value of a key.
			/// </summary>
			public void Add(string Key, object Value)
			{
				RootValue v = new RootValue();
				v.Value = Value;
				BaseSet(Key, v);
			}

			public RootValue this[string Key]
			{
				get { return (RootValue)BaseGet(Key) ?? new RootValue(); }
			}
		}
	}
}
