using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Reflection;
using System.Collections.Specialized;
using System.Text;
using Caltanex.Forms;
using Evolution;

namespace Caltanex
{	
	/// <summary>
	/// Extender component that binds controls to a single row of a database table.
	/// </summary>
	[
	ProvideProperty("DataField", typeof(Control)),
	ProvideProperty("ControlProperty", typeof(Control)),
	ToolboxBitmap(typeof(DataBinding), "DataBinding.bmp")
	]
	public class DataBinding : System.ComponentModel.Component, System.ComponentModel.IExtenderProvider
	{	
		private System.ComponentModel.Container components = null;
		private Hashtable htControls = new Hashtable();
		
		private object pID = null;
		
		private string pTable = string.Empty;
		private string pTimeStamp = string.Empty;
		private string pIDField = "ID";
		private bool DoSetTable = false;
		private bool pRefresh = false;
		
		internal SqlConnection pCon = null;
		private SqlDataAdapter pDA = null;
		private DataTable pDT = null;
		
		internal StringCollection scFields =  new StringCollection();
		internal StringCollection scCurrentDateFields = new StringCollection();
		internal StringCollection scCurrentUTCDateFields = new StringCollection();
		internal StringCollection scCurrentDateOnlyFields = new StringCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="DataBinding"/> class.
		/// </summary>
        /// <param name="container">A System.ComponentModel.IContainer that represents the container for the Component. </param> 
		public DataBinding(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DataBinding"/> class.
		/// </summary>
		public DataBinding()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Releases unmanaged resources performs other cleanup operations before the <see cref="T:DataBinding"/> component
        /// is reclaimed by garbage collection.
        /// </summary> 
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The table, adapter and connection are owned here and disposed with the
				// component, including a connection assigned from outside.
				if (pDT != null) pDT.Dispose();
				if (pDA != null) pDA.Dispose();
				if (pCon != null) pCon.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

        /// <summary>
        /// Specifies whether this object can provide its extender properties to the specified object.
        /// </summary>
        /// <param name="target">The <see cref="T:System.Object"/> to receive the extender properties.</param>
        /// <returns>
        /// 	<b>true</b> if this object can provide extender properties to the specified object; otherwise, <b>false</b>.
        /// </returns>
		public bool CanExtend(object target)
		{
			// Only controls get the DataField and ControlProperty properties.
			if (target is Control &&
				!(target is DataBinding) &&
				!(target is System.ComponentModel.Container)) return true;

			return false;
		}
		
		/// <summary>
		/// Gets/Sets the dataField associated with the control object specified.
		/// </summary>
		/// <param name="control">The control object to get the property for</param>
		/// <returns>The dataField property if it has been set. Otherwise <code>string.Empty</code></returns>
		[
		ExtenderProvidedProperty,
		Category("Data"),
		DefaultValue(""),
		TypeConverter(typeof(DataBinderExtenderFieldList)),
		Description("Get/Sets the data field in the database that will be used to set the control")
		]
		public string GetDataField(Control control) 
		{ 
			if (htControls[control] == null)
				return string.Empty;
			
			string FieldName = ((ControlInformation)htControls[control]).DataField;
			if (FieldName == null) FieldName = string.Empty;
			return FieldName;
		} 

		/// <summary>
		/// Sets the dataField for the control object specified.
		/// </summary>
		/// <param name="control">The control object to set the dataField property for</param>
		/// <param name="value">The datafield in the database to bind to.</param>
		public void SetDataField(Control control, string value) 
		{ 
			if (value == null) value = string.Empty;
            if (!htControls.Contains(control)) htControls[control] = new ControlInformation(control);
			((ControlInformation)htControls[control]).DataField = value;
		} 
		
		
		
		/// <summary>
		/// Gets/Sets the controlProperty associated with the control object specified.
		/// </summary>
		/// <param name="control">The control object to get the property for</param>
		/// <returns>The controlProperty property if it has been set. Otherwise <code>string.Empty</code></returns>
		[
		ExtenderProvidedProperty,
		Category("Data"),
		DefaultValue(""),
		TypeConverter(typeof(PropertyLister)),
		Description("Get/Sets the control property that the database will be bound to.")
		]
		public string GetControlProperty(Control control) 
		{ 
			if (htControls[control] == null)
				return string.Empty;
			
			string FieldName = ((ControlInformation)htControls[control]).ControlProperty;
			if (FieldName == null) FieldName = string.Empty;
			return FieldName;
		} 

		/// <summary>
		/// Sets the controlProperty for the control object specified.
		/// </summary>
		/// <param name="control">The control object to set the property for</param>
		/// <param name="value">The property of the control to bind the database field to.</param>
		public void SetControlProperty(Control control, string value) 
		{ 
			if (value == null) value = string.Empty;
            if (!htControls.Contains(control)) htControls[control] = new ControlInformation(control);
			((ControlInformation)htControls[control]).ControlProperty = value;
		} 
		
		/// <summary>
		/// Gets/Sets the Database Connection object.
		/// </summary>
		public SqlConnection Connection
		{
			get
			{
				return pCon;
			}
			set
			{
				if (pCon == value) return;
				pCon = value;
				// The schema is rebuilt only when both Table and IDField are set, and SetupTable
				// itself waits for an open connection.
				if (pTable != null && pTable != string.Empty && pIDField != null && pIDField != string.Empty) SetupTable();
			}
		}
		
		/// <summary>
		/// Gets/Sets the ID that will be used to bind the controls to the database.
		/// </summary>
		[
		DescriptionAttribute("Sets the current ID that will be used to load in data to the controls."),
		Browsable(false)
		]
		public object ID
		{
			get
			{
				return pID;
			}
			set
			{
				// Setting the same ID again does nothing; GetChanges is the way to reload the
				// current row.
				if (Validation.Compare(pID, value)) return;
				if (pCon == null) throw new Exception("You must have a valid connection assigned to this Data Binder before you can continue.");
				if (pTable == null || pTable == string.Empty) throw new Exception("You must first set the Table property to a valid table in the database before you can set the ID value.");
				
				pID = value;
				BindControls();
			}
		}
		
		/// <summary>
		/// Gets/Sets the table that this object will be bound to
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("Gets/Sets the table in the database that the items will be bound to."),
		TypeConverter(typeof(TableLister))
		]		
		public string Table
		{
			get
			{
				return pTable;
			}
			set
			{
				if (Validation.Compare(pTable, value)) return;
				pTable = value;
				if (pCon != null && pIDField != null && pIDField != string.Empty && pTable != null && pTable != string.Empty) SetupTable();
			}
		}
		
		/// <summary>
		/// This is specifically for use during runtime to override the Table value
		/// </summary>
		/// <param name="Table">The table in the database to bind to.</param>
		public void SetRunTimeTable(string Table)
		{
			// The flag lets SetupTable rebuild an existing schema at run time; without it a loaded
			// table is kept as it is.
			DoSetTable = true;
			this.Table = Table;
		}
		
		/// <summary>
		/// Gets/Sets the timestamp table used for concurrency violations
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("If set allows the system to handle concurency violations eligantly."),
		TypeConverter(typeof(DataBinderFieldList))
		]
		public string TimeStampField
		{
			get
			{
				return pTimeStamp;
			}
			set
			{
				if (Validation.Compare(pTimeStamp, value)) return;
				pTimeStamp = value;
				if (pCon != null && pIDField != null && pIDField != string.Empty && pTable != null && pTable != string.Empty) SetupTable();
			}
		}
		
		/// <summary>
		/// Gets/Sets the ID field of the table
		/// </summary>
		[
		DefaultValue("ID"),
		DescriptionAttribute("Gets/Sets the field that will be responsible for the primary key of the database."),
		TypeConverter(typeof(DataBinderFieldList))
		]
		public string IDField
		{
			get
			{
				return pIDField;
			}
			set
			{
				// This compares the new field name with the current ID value, not with pIDField.
				if (Validation.Compare(pID, value)) return;
				pIDField = value;
				if (pTable != null && pTable != string.Empty && pCon != null && pIDField != null && pIDField != string.Empty) SetupTable();
			}
		}

		/// <summary>
		/// Gets/Sets whether the data binder should refresh the data after updates/inserts
		/// </summary>
		[
		DefaultValue(false),
		Description("Gets/Sets whether the data binder should reload the data from the database on updates/inserts.")
		]
		public bool Refresh
		{
			get
			{
				return pRefresh;
			}
			set
			{
				pRefresh = value;
			}
		}
		
		/// <summary>
		/// Gets the row state of this objects backend table
		/// </summary>
		[
		Description("Gets the status of the row. This is a way to determine if the row is new or not etc."),
		Browsable(false)
		]
		public DataRowState RowState
		{
			get
			{
				// pDT is null until a schema is built, so this throws before a table and open
				// connection are in place.
				if (pDT.Rows.Count > 0)
					return pDT.Rows[0].RowState;
				else
					return DataRowState.Detached;
			}
		}
		
		/// <summary>
		/// Allows indexing on a DataBinder object using fieldname. The value portion will allow setting values.
		/// </summary>
		public object this[string FieldName]
		{
			get
			{
				return this[FieldName, DataRowVersion.Current];
			}
			set
			{
				SetField(FieldName, value);
			}
		}
		
		/// <summary>
		/// Allows indexing on a DataBinder object using fieldname. The RowVersion must be specified
		/// </summary>
		public object this[string FieldName, DataRowVersion RowVersion]
		{
			get
			{
				return GetField(FieldName, RowVersion);
			}
		}

		/// <summary>
		/// Checks to see if the field has been changed
		/// </summary>
		/// <param name="Field">The field to check on.</param>
		/// <returns><c>True</c> if the bound control's value differs from the original value. <c>False</c> otherwise.</returns>
		public bool HasFieldChanged(string Field)
		{
			IDictionaryEnumerator de = htControls.GetEnumerator();
			while (de.MoveNext())
			{
				Control c = (Control)de.Key;
				ControlInformation ci = (ControlInformation)de.Value;
				
				if (ci.DataField.ToUpper() == Field.ToUpper())
				{
					Type ctype = c.GetType();
					PropertyInfo cProp = ctype.GetProperty(ci.ControlProperty);
					
					// Only the first bound control for the field is checked, against the Original
					// version, so a value set only through SetField and not shown in any control
					// is not seen here.
					return (!Validation.Compare(cProp.GetValue(c, null), pDT.Rows[0][Field, DataRowVersion.Original]));
				}
			}

			return false;
		}

		/// <summary>
		/// Allows to grab a specified field out of the datatable managed by this DataBinder class.
		/// </summary>
		/// <param name="Field">A string of the field name that we are looking for.</param>
		/// <returns>Returns an object containing the value.</returns>
		public object GetField(string Field)
		{
			return GetField(Field, DataRowVersion.Current);
		}
		
		/// <summary>
		/// Allows you to get a value from a database binding object based on datarowversion
		/// </summary>
		/// <param name="Field">The field that we want to retrieve.</param>
		/// <param name="RowVersion">The DataRowVersion that we want to get.</param>
		public object GetField(string Field, DataRowVersion RowVersion)
		{
			if (pDT == null || pDT.Rows.Count == 0) throw new Exception("You must first set the ID value or add a new item before you can get a value.");
			try
			{
				// Any indexing failure, such as an unknown field or a missing Original version on
				// a new row, is returned as DBNull instead of thrown.
				return pDT.Rows[0][Field, RowVersion];
			}
			catch
			{
				return DBNull.Value;
			}
		}

		/// <summary>
		/// Allows setting based on a field/value pair object
		/// </summary>
		/// <param name="FieldValuePair">The field and the value to set it to.</param>
		public void SetField(FieldValuePair FieldValuePair)
		{
			SetField(FieldValuePair.Field, FieldValuePair.Value);
		}
		
		/// <summary>
		/// Allows setting data on the current row of the data binding object.
		/// </summary>
		/// <param name="Field">String containing the field name to set.</param>
		/// <param name="Value">The value to set the field to.</param>
		public void SetField(string Field, object Value)
		{
			if (pDT == null || pDT.Rows.Count == 0) throw new Exception("You must first set the ID value or add a new item before you can set a value.");
			// An unchanged value returns early, so the row state stays Unchanged and bound
			// controls are not rewritten.
			if (Validation.Compare(pDT.Rows[0][Field], Value)) return;
			// Changing the row first means a bad field name or value throws before any control is
			// touched.
			pDT.Rows[0][Field] = Value;
			
			IDictionaryEnumerator de = htControls.GetEnumerator();
			while (de.MoveNext())
			{
				Control c = (Control)de.Key;
				ControlInformation ci = (ControlInformation)de.Value;
				
				// DataField matches case-insensitively, and every control bound to the field is
				// updated.
				if (ci.DataField.ToUpper() == Field.ToUpper())
				{
					Type ctype = c.GetType();
					PropertyInfo cProp = ctype.GetProperty(ci.ControlProperty);
					
					try
					{
						if (ci.DataField != null && ci.DataField != string.Empty && ci.ControlProperty != null && ci.ControlProperty != string.Empty)
						{
							if(cProp.PropertyType == typeof(string))
								cProp.SetValue(c, ConvertEx.ToString(Value), null);
							else if (cProp.PropertyType == typeof(int))
								cProp.SetValue(c, ConvertEx.ToInt(Value), null);
							else if (cProp.PropertyType == typeof(decimal))
								cProp.SetValue(c, ConvertEx.ToDecimal(Value), null);
							else if (cProp.PropertyType == typeof(Guid))
								cProp.SetValue(c, (Guid)Value, null);
							else if (cProp.PropertyType == typeof(bool))
								cProp.SetValue(c, ConvertEx.ToBool(Value), null);
							else
								cProp.SetValue(c, Value, null);
						}	
					}
					catch (Exception ex)
					{
						Console.WriteLine("There was an error filling in the data. \n" + c.Name + "\n" + ci.DataField + "\n" + cProp.PropertyType.ToString() + "\n" + ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Forces a datarowload for the current row.
		/// </summary>
		public void GetChanges()
		{
			if (pID == null || pID == DBNull.Value) throw new Exception("You must first set the ID of the item before you can refresh the changes.");
			if (pCon == null) throw new Exception("You must have a valid connection assigned to this Data Binder before you can continue.");
			if (pTable == null || pTable == string.Empty) throw new Exception("You must first set the Table property to a valid table in the database before you can set the ID value.");

			BindControls();
		}

		/// <summary>
		/// Saves changes to the database for the current row.
		/// </summary>
		public bool Update()
		{
			if (pDT == null || pDT.Rows.Count == 0) throw new Exception("You must have a current row loaded using the ID property before you can update.");
			
			// Only Connecting, Executing, Fetching and Broken stop the save; a Closed connection
			// is opened further down once there is something to write.
			switch (pCon.State)
			{
				case ConnectionState.Connecting:
					throw new DataException("The connection has not completed connecting. As a result the update cannot proceed.");
				case ConnectionState.Executing:
				case ConnectionState.Fetching:
					throw new DataException("The connection has not completed connecting. As a result the update cannot proceed.");
				case ConnectionState.Broken:
					throw new DataException("The connection has been broken. As a result the update cannot proceed.");
			}
			
			// Control values are copied into the row first, so RowState reflects edits made in the
			// controls as well as those made through SetField.
			DataRow dr = pDT.Rows[0];
			IDictionaryEnumerator de = htControls.GetEnumerator();
			while (de.MoveNext())
			{
				Control c = (Control)de.Key;
				ControlInformation ci = (ControlInformation)de.Value;
				
				if (ci.DataField != null && ci.DataField != string.Empty && ci.ControlProperty != null && ci.ControlProperty != string.Empty)
				{
					Type ctype = c.GetType();
					PropertyInfo cProp = ctype.GetProperty(ci.ControlProperty);
					// Image properties are always written back as JPEG bytes, so the row changes
					// on every save even when the picture was not touched. A copy of the control's
					// image is saved and then disposed, and an empty image clears the field.
					if (cProp.PropertyType == typeof(Image))
					{
						Image myValue = (Image)cProp.GetValue(c, null);
						if (myValue == null)
						{
							if (dr[ci.DataField] != DBNull.Value) dr[ci.DataField] = DBNull.Value;
							continue;
						}
						myValue = new Bitmap(myValue);
						
						System.IO.MemoryStream ms = new System.IO.MemoryStream();
						myValue.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
						
						Byte[] imgArr = ms.ToArray();
						
						dr[ci.DataField] = imgArr;
						ms.Close();
						myValue.Dispose();
					}
					else if (!Validation.Compare(cProp.GetValue(c, null),dr[ci.DataField]))
					{
						dr[ci.DataField] = cProp.GetValue(c, null);
					}
				}
			}
			
			// An Unchanged row means neither controls nor SetField changed anything, so no
			// connection is opened and no SQL is sent.
			if (dr.RowState == DataRowState.Unchanged) return true; // No sense in updataing an unchanged row.
			
			if(pCon.State == ConnectionState.Closed)
			{
				 try { pCon.Open(); } catch {throw new DataException("The connection was closed when the update function was called and it could not be automatically opened."); }
			}

			
			// If we are not unchanged then we know there is something to do.
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = pCon;
			StringBuilder FieldList = new StringBuilder();
			
			if (pDT.Rows[0].RowState == DataRowState.Added)
			{
				StringBuilder ValueList = new StringBuilder();
				foreach (DataColumn dc in pDT.Columns)
				{
					// The key is written separately in the statement below and the timestamp
					// column is left for the server to set.
					if (dc.ColumnName != pIDField && dc.ColumnName != pTimeStamp) // Don't worry about adding the ID field or the timestamp
					{
						// Columns with a local default, such as 0 for a NOT NULL int, and any
						// column holding a value go into the INSERT; other columns are left out,
						// so the server default or NULL applies instead.
						if (dc.DefaultValue != DBNull.Value || dr[dc] != DBNull.Value)
						{
							if (FieldList.Length == 0)
							{
								// DEFAULT, TO and FROM are reserved words in T-SQL and must be
								// bracketed to be used as column names; other names go in as they
								// are.
								if (dc.ColumnName.ToUpper() == "DEFAULT" || dc.ColumnName.ToUpper() == "TO" || dc.ColumnName.ToUpper() == "FROM") FieldList.Append("[" + dc.ColumnName + "]");
								else FieldList.Append(dc.ColumnName);
								
								ValueList.Append("@" + dc.ColumnName);
							}
							else
							{
								if (dc.ColumnName.ToUpper() == "DEFAULT" || dc.ColumnName.ToUpper() == "TO" || dc.ColumnName.ToUpper() == "FROM") FieldList.Append(", [" + dc.ColumnName + "]");
								else FieldList.Append(", " + dc.ColumnName);

								ValueList.Append(", @" + dc.ColumnName);
							}
							cmd.Parameters.Add("@" + dc.ColumnName, dr[dc]);
						}
					}
				}

				if (FieldList.ToString() == string.Empty || dr.RowState == DataRowState.Unchanged) return true;
				// The key is always inserted as a quoted literal, including an AutoIncrement int
				// value generated locally, so the inserted key is the one held in the row, not a
				// server identity.
				cmd.CommandText = "INSERT INTO " + QuoteName(pTable) + " (" + QuoteName(pIDField) + ", " + FieldList.ToString() + ") VALUES ('" + EscapeSql(dr[pIDField]) + "', " + ValueList.ToString() + ")";

				try
				{
					cmd.ExecuteNonQuery();
					// The reload runs before AcceptChanges; since BindControls clears and refills
					// pDT, the AcceptChanges that follows acts on the freshly loaded row.
					if (pRefresh) BindControls();
					pDT.AcceptChanges();
					return true;
				}
				catch (Exception ex)
				{
					throw new Exception("There was an error inserting the row. Check that all non-nullable columns have been correctly set. " + ex.Message);
				}
			}
			else
			{
				foreach (DataColumn dc in pDT.Columns)
				{
					// Only columns whose Current value differs from Original are written, so
					// unchanged fields are never sent even if another user has changed them
					// meanwhile.
					if (dc.ColumnName != pIDField && dc.ColumnName != pTimeStamp && !Validation.Compare(dr[dc, DataRowVersion.Original], dr[dc, DataRowVersion.Current])) // Don't worry about updating the ID field or the timestamp
					{
						if (FieldList.Length == 0)
						{
							// Nulls are written as literal NULL with no parameter, because a
							// parameter holding DBNull or null would need an explicit type.
							if (dr[dc] == DBNull.Value || dr[dc] == null)
							{
								if (dc.ColumnName.ToUpper() == "DEFAULT" || dc.ColumnName.ToUpper() == "TO" || dc.ColumnName.ToUpper() == "FROM") FieldList.Append("[" + dc.ColumnName + "] = NULL");
								else FieldList.Append(dc.ColumnName + " = NULL");
							}
							else
							{
								if (dc.ColumnName.ToUpper() == "DEFAULT" || dc.ColumnName.ToUpper() == "TO" || dc.ColumnName.ToUpper() == "FROM") FieldList.Append("[" + dc.ColumnName + "] = @" + dc.ColumnName);
								else FieldList.Append(dc.ColumnName + " = @" + dc.ColumnName);
							}
						}
						else
						{
							if (dr[dc] == DBNull.Value || dr[dc] == null)
							{
								if (dc.ColumnName.ToUpper() == "DEFAULT" || dc.ColumnName.ToUpper() == "TO" || dc.ColumnName.ToUpper() == "FROM") FieldList.Append(", [" + dc.ColumnName + "] = NULL");
								else FieldList.Append(", " + dc.ColumnName + " = NULL");
							}
							else
							{
								if (dc.ColumnName.ToUpper() == "DEFAULT" || dc.ColumnName.ToUpper() == "TO" || dc.ColumnName.ToUpper() == "FROM") FieldList.Append(", [" + dc.ColumnName + "] = @" + dc.ColumnName);
								else FieldList.Append(", " + dc.ColumnName + " = @" + dc.ColumnName);
							}
						}
						
						if (dr[dc] != DBNull.Value && dr[dc] != null)
							cmd.Parameters.Add("@" + dc.ColumnName, dr[dc]);
					}
				}
				
				if (FieldList.ToString() == string.Empty || dr.RowState == DataRowState.Unchanged) return true;

				if (pTimeStamp == null || pTimeStamp == string.Empty)
				{
					// The WHERE clause uses the column named by IDField.
					cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + FieldList.ToString() + WhereID;
				}
				else
				{
					if (pDT.Columns[pTimeStamp].DataType == typeof(DateTime))
					{
						// With a DateTime timestamp the server stamps GETUTCDATE(). When a
						// ModifiedByID column exists, a row last touched by the same ModifiedByID
						// still matches even if its timestamp moved on.
						if (dr.Table.Columns.Contains("ModifiedByID"))
							cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + QuoteName(pTimeStamp) + " = GETUTCDATE(), " + FieldList.ToString() + WhereID + " AND (" + QuoteName(pTimeStamp) + " = @" + pTimeStamp + " OR ModifiedByID = '" + EscapeSql(dr["ModifiedByID"]) + "')";
						else
							cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + QuoteName(pTimeStamp) + " = GETUTCDATE(), " + FieldList.ToString() + WhereID + " AND " + QuoteName(pTimeStamp) + " = @" + pTimeStamp;
					}
					else
					{
						cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + FieldList.ToString() + WhereID + " AND " + QuoteName(pTimeStamp) + " = @" + pTimeStamp;
					}
					
					// The Original timestamp is the value loaded, so zero rows are affected when
					// someone else has saved since the load.
					cmd.Parameters.Add("@" + pTimeStamp, dr[pTimeStamp, DataRowVersion.Original]);
				}

				try 
				{ 
					// Zero affected rows means either a concurrency mismatch or a deleted row; the
					// COUNT below tells the two apart.
					if (cmd.ExecuteNonQuery() > 0)
					{
						if (pRefresh) BindControls();
						pDT.AcceptChanges();
						
						return true;
					}
					else
					{
						if (Convert.ToInt32(Common.ReturnValue("SELECT COUNT(*) FROM " + QuoteName(pTable) + WhereID, pCon)) > 0)
						{
							StringBuilder sb = new StringBuilder();
							cmd.CommandText = string.Empty;
							cmd.Parameters.Clear();
							bool hasConflict = false;
							frmConflictResolver cfl = new frmConflictResolver();
							DataRow drCurrent = Common.ReturnDataTable("SELECT * FROM " + QuoteName(pTable) + WhereID, pCon).Rows[0];

							foreach (DataColumn dc in drCurrent.Table.Columns)
							{
								// Only fields this user changed are considered. Such a field is a
								// conflict only when the database value no longer equals the value
								// originally loaded and a different ModifiedByID wrote the row;
								// otherwise this user's value is written without prompting.
								if (!Validation.Compare(dr[dc.ColumnName, DataRowVersion.Original], dr[dc.ColumnName]) && dc.ColumnName != pTimeStamp && dc.ColumnName != pIDField)
								{
									// drCurrent and dr index ModifiedByID directly, so this path
									// needs that column in the table. The != compares boxed
									// objects by reference.
									if (!Validation.Compare(drCurrent[dc], dr[dc.ColumnName, DataRowVersion.Original]) && drCurrent["ModifiedByID"] != dr["ModifiedByID"])
									{
										hasConflict = true;
										cfl.AddConflict(dc.ColumnName, dr[dc.ColumnName, DataRowVersion.Original], dr[dc.ColumnName], drCurrent[dc]);
									}
									else
									{
										if (sb.Length == 0)
										{
											sb.Append(dc.ColumnName + " = @" + dc.ColumnName);
										}
										else
										{
											sb.Append(", " + dc.ColumnName + " = @" + dc.ColumnName);
										}
										
										cmd.Parameters.Add("@" + dc.ColumnName, dr[dc.ColumnName]);
									}
								}
							}
							
							if (sb.ToString() != string.Empty)
							{
								
								if (pTimeStamp == null || pTimeStamp == string.Empty)
								{
									cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + sb.ToString() + WhereID;
								}
								else
								{
									if (pDT.Columns[pTimeStamp].DataType == typeof(DateTime))
									{
										cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + QuoteName(pTimeStamp) + " = GETUTCDATE(), " + sb.ToString() + WhereID;
									}
									else
									{
										cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + sb.ToString() + WhereID;
									}
								}
								// Non-conflicting fields are saved before the dialog opens, so
								// cancelling the dialog keeps them and drops only the conflicting
								// ones.
								cmd.ExecuteNonQuery();
							}
							
							if (hasConflict)
							{
								if (cfl.ShowDialog() == DialogResult.OK)
								{
									DataTable dtDecisions = cfl.GetResults();
									sb.Length = 0;
									
									cmd.CommandText = string.Empty;
									cmd.Parameters.Clear();
									
									// Only fields where the user chose AcceptYours are written;
									// the rest keep the value already in the database.
									foreach (DataRow drD in dtDecisions.Rows)
									{
										if (Convert.ToBoolean(drD["AcceptYours"]))
										{
											if (sb.Length == 0)
											{
												sb.Append(drD["FieldName"].ToString() + " = @" + drD["FieldName"].ToString());
											}
											else
											{
												sb.Append(", " + drD["FieldName"].ToString() + " = @" + drD["FieldName"].ToString());
											}
											
											cmd.Parameters.Add("@" + drD["FieldName"].ToString(), dr[drD["FieldName"].ToString()]);
										}
									}
									
									if (sb.Length != 0)
									{
										if (pTimeStamp == null || pTimeStamp == string.Empty)
										{
											cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + sb.ToString() + WhereID;
										}
										else
										{
											if (pDT.Columns[pTimeStamp].DataType == typeof(DateTime))
											{
												cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + QuoteName(pTimeStamp) + " = GETUTCDATE(), " + sb.ToString() + WhereID;
											}
											else
											{
												cmd.CommandText = "UPDATE " + QuoteName(pTable) + " SET " + sb.ToString() + WhereID;
											}
										}
										cmd.ExecuteNonQuery();
									}
								}
							}
							
							if (pRefresh) BindControls();
							// The local row is accepted even where the database kept the other
							// user's value, so pDT only matches the database when Refresh reloads
							// it.
							pDT.AcceptChanges();
							
							return true;
						}
						// A missing row drops the edit, and still returns true.
						MessageBox.Show("This item has been deleted since you started to view it. As a result, your changes will be lost.");
						return true;
					}
				}
				catch (DBConcurrencyException ex)
				{
					if (ex.Message.IndexOf("DeleteCommand") > -1)
					{
						MessageBox.Show("The record that you're working on has been deleted by another user. You'll have to recreate it if you still want the record to exist.");
						return true;
					}
					else
					{
						Console.WriteLine("Concurrency Violation thrown... wow!");
						throw ex;
					}
				}
				catch (SqlException ex)
				{
					// The comparison upper-cases both sides so the match ignores case.
					if(ex.Message.ToUpper().StartsWith("This row has been removed".ToUpper()))
					{
						MessageBox.Show("The record that you're working on has been deleted by another uer. You'll have to recreate it if you still want the record to exist.");
						return true;
					}
					else
					{
						throw ex;
					}
				}
			}
		}

		/// <summary>
		/// Allows deletion of a record.
		/// </summary>
		public bool Delete()
		{
			if (pDT == null)
				return false;

			if (pDT.Rows.Count == 0) throw new Exception("You must have a current row loaded using the ID property before you can delete.");
			int iRowsDeleted;
			try
			{
				// The key is embedded as an escaped literal and matched against the column named
				// by IDField.
				iRowsDeleted = Common.ExecuteCmd("DELETE FROM " + QuoteName(pTable) + WhereID, pCon);
				return (iRowsDeleted > 0);
			}
			catch
			{
				// Any failure, including a constraint error, is reported as a failed delete.
				return false;
			}
			
		}

		/// <summary>
		/// Allows the user to add a new row
		/// </summary>
		/// <returns>Returns true if added succeeds</returns>
		public bool AddNew()
		{
			return AddNew(new FieldValuePair[0]);
		}
		
		/// <summary>
		/// Allows the user to add a new row with specified default values
		/// </summary>
		/// <param name="DefaultValues">A FieldValuePair array that sets/updates default values for the controls.</param>
		/// <returns>Returns true if the add succeeds.</returns>
		public bool AddNew(params FieldValuePair[] DefaultValues)
		{
			// SetupTable does nothing while the connection is not open, so pDT.Clear below then
			// throws and the catch wraps it.
			if (pDT == null) SetupTable();
			try
			{
				pDT.Clear();
				DataRow dr = pDT.NewRow();
				
				// A Guid key is generated here. Int keys come from AutoIncrement, and other key
				// types stay empty unless DefaultValues sets them.
				if (pDT.Columns[pIDField].DataType == typeof(Guid))
				{
					dr[pIDField] = Guid.NewGuid();
				}
				
				// Defaults are applied before the row is added, so the row starts in the Added
				// state with these values and they go into the INSERT.
				foreach (FieldValuePair fv in DefaultValues)
				{
					dr[fv.Field] = fv.Value;
				}
				
				pDT.Rows.Add(dr);
				
				IDictionaryEnumerator de = htControls.GetEnumerator();
				while (de.MoveNext())
				{
					Control c = (Control)de.Key;
					ControlInformation ci = (ControlInformation)de.Value;
					
					if (ci.DataField != null && ci.DataField != string.Empty)
					{
						Type ctype = c.GetType();
						PropertyInfo cProp = ctype.GetProperty(ci.ControlProperty);
						
						try
						{
							if (ci.DataField != null && ci.DataField != string.Empty && ci.ControlProperty != null && ci.ControlProperty != string.Empty)
							{
								if(cProp.PropertyType == typeof(string))
									cProp.SetValue(c, ConvertEx.ToString(dr[ci.DataField]), null);
								else if (cProp.PropertyType == typeof(int))
									cProp.SetValue(c, ConvertEx.ToInt(dr[ci.DataField]), null);
								else if (cProp.PropertyType == typeof(decimal))
									cProp.SetValue(c, ConvertEx.ToDecimal(dr[ci.DataField]), null);
								else if (cProp.PropertyType == typeof(Guid))
									cProp.SetValue(c, (Guid)dr[ci.DataField], null);
								else if (cProp.PropertyType == typeof(bool))
									cProp.SetValue(c, ConvertEx.ToBool(dr[ci.DataField]), null);
								else
									cProp.SetValue(c, dr[ci.DataField], null);
							}	
						}
						catch (Exception ex)
						{
							Console.WriteLine("There was an error filling in the data. \n" + c.Name + "\n" + ci.DataField + "\n" + cProp.PropertyType.ToString() + "\n" + ex.Message);
						}
					}
				}
				
				// pID is set straight from the new row, bypassing the ID setter, so no load from
				// the database happens for a row that does not exist yet.
				pID = dr[pIDField];
				return true;
			}
			catch(Exception ex)
			{
				throw new Exception("There was an error creating the new row. Please check all passed values and try again.\r\n" + ex.Message, ex);
			}
		}
		
		/// <summary>
		/// An internal method that builds the datatable/columns etc.
		/// </summary>
		private void SetupTable()
		{
			// Outside design mode an existing schema is kept unless SetRunTimeTable raised
			// DoSetTable, so a changed Table, IDField or TimeStampField is ignored at run time
			// after the first setup. Nothing is built while pCon is not open, which leaves pDT
			// null.
			if (pCon.State != ConnectionState.Open || (!DesignMode && pDT != null && DoSetTable == false)) return;
			// The flag is cleared before the schema query, so a failing sp_columns call still
			// consumes the runtime override.
			DoSetTable = false;
			// sp_columns returns one row per column with COLUMN_NAME, TYPE_NAME, NULLABLE and
			// COLUMN_DEF, which drive the typed DataTable built below.
			SqlDataAdapter da = new SqlDataAdapter("sp_columns @table_name='" + EscapeSql(pTable) + "'", pCon);
			DataTable dt = new DataTable();
			da.Fill(dt);
			pDT = new DataTable(pTable);

			scCurrentDateFields.Clear();
			scCurrentUTCDateFields.Clear();
			scCurrentDateOnlyFields.Clear();
			scFields.Clear();
			foreach (DataRow dr in dt.Rows)
			{
				scFields.Add(dr["COLUMN_NAME"].ToString());
				
				switch (dr["TYPE_NAME"].ToString().ToLower())
				{
					case "uniqueidentifier":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Guid));
						// A non-nullable Guid column other than the key gets one Guid fixed when
						// the schema is built, so every new row in this binder shares that same
						// default value.
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && dr["COLUMN_NAME"].ToString() != pIDField)
						{
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = System.Guid.NewGuid();
						}
						break;
					case "bigint":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Int64));
						// A zero default is given only to non-nullable columns with no server
						// default, so a null never reaches a NOT NULL column on insert. Columns
						// with a server default stay DBNull and are left out of the INSERT,
						// letting the server fill them.
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Int64)0;
						break;
					case "binary":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Byte[]));
						break;
					case "image":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Byte[]));
						break;
					case "varbinary":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Byte[]));
						break;
					case "timestamp":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Byte[]));
						break;
					case "bit":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Boolean));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = false;
						break;
					case "datetime":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.DateTime));
						// DateTime.Now is taken once at setup, so new rows get the time the schema
						// was built, not the time they were added.
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = DateTime.Now;
						break;
					case "smalldatetime":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.DateTime));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = DateTime.Now;
						break;
					case "decimal":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Decimal));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Decimal)0D;
						break;
					case "numeric":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Decimal));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Decimal)0D;
						break;
					case "int":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Int32));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Int32)0;
						break;
					case "tinyint":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Byte));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Byte)0;
						break;
					case "smallint":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Int16));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Int16)0;
						break;
					case "money":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Double));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Double)0D;
						break;
					case "float":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Double));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Double)0D;
						break;
					case "real":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Single));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Single)0D;
						break;
					case "smallmoney":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.Single));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = (System.Single)0D;
						break;
					case "nchar":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.String));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = string.Empty;
						break;
					case "ntext":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.String));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = string.Empty;
						break;
					case "nvarchar":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.String));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = string.Empty;
						break;
					case "text":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.String));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = string.Empty;
						break;
					case "char":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.String));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = string.Empty;
						break;
					case "varchar":
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(System.String));
						if (Convert.ToBoolean(dr["NULLABLE"]) == false && Convert.ToString(dr["COLUMN_DEF"]) == string.Empty)
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = string.Empty;
						break;
					default:
						pDT.Columns.Add(dr["COLUMN_NAME"].ToString(), typeof(object));
						break;
				}
				
				// The key is matched case-insensitively, while Update compares column names to
				// pIDField case-sensitively when it skips the key.
				if (dr["COLUMN_NAME"].ToString().ToUpper() == pIDField.ToUpper())
				{
					pDT.PrimaryKey = new DataColumn[1]{pDT.Columns[dr["COLUMN_NAME"].ToString()]};
					
					// Type.Name gives CLR names, "Int32" for int and "Int64" for bigint. The zero
					// default given above is dropped first, as AutoIncrement refuses a default.
					switch(pDT.Columns[dr["COLUMN_NAME"].ToString()].DataType.Name)
					{
						case "Int32":
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = DBNull.Value;
							pDT.Columns[dr["COLUMN_NAME"].ToString()].AutoIncrement = true;
							pDT.Columns[dr["COLUMN_NAME"].ToString()].AutoIncrementStep = 1;
							break;
						case "Int64":
							pDT.Columns[dr["COLUMN_NAME"].ToString()].DefaultValue = DBNull.Value;
							pDT.Columns[dr["COLUMN_NAME"].ToString()].AutoIncrement = true;
							pDT.Columns[dr["COLUMN_NAME"].ToString()].AutoIncrementStep = 1;
							break;
					}
				}
			}
		}

		/// <summary>
		/// An internal method that binds the controls to the datatable.
		/// </summary>
		private void BindControls()
		{
			// With no ID nothing is loaded; controls keep whatever they last showed.
			if (pID == null) return;
			if (pDT == null) SetupTable();
			if (pDT == null) return;
			
			// The table holds at most the one row being edited, so it is emptied before each
			// reload.
			pDT.Clear();
			
			// The adapter uses pCon; Fill opens and closes it itself when it is closed, so the
			// load works even while pCon is closed.
			pDA = new SqlDataAdapter("SELECT * FROM " + QuoteName(pTable) + WhereID, pCon);
			try
			{
				pDA.Fill(pDT);
			}
			catch (System.Exception ex)
			{
				// On a failed or empty load pID is cleared, so ID reads back null and a later set
				// of the same value reloads instead of being skipped.
				pID = null;
				throw new Exception("The data could not be filled. " + ex.Message);
			}
						
			if (pDT.Rows.Count == 0)
			{ 
				pID = null; 
				return; 
			}
			
			DataRow dr = pDT.Rows[0];
			
			// Now we want to step through and bind the controls
			IDictionaryEnumerator de = htControls.GetEnumerator();
			while (de.MoveNext())
			{
				Control c = (Control)de.Key;
				ControlInformation ci = (ControlInformation)de.Value;
				
				Type ctype = c.GetType();
				// GetProperty runs before the DataField check, so an unset ControlProperty makes
				// GetProperty throw outside the try.
				PropertyInfo cProp = ctype.GetProperty(ci.ControlProperty);
				
				try
				{
					if (ci.DataField != null && ci.DataField != string.Empty && ci.ControlProperty != null && ci.ControlProperty != string.Empty)
					{
						if(cProp.PropertyType == typeof(string))
							cProp.SetValue(c, ConvertEx.ToString(dr[ci.DataField]), null);
						else if (cProp.PropertyType == typeof(int))
							cProp.SetValue(c, ConvertEx.ToInt(dr[ci.DataField]), null);
						else if (cProp.PropertyType == typeof(decimal))
							cProp.SetValue(c, ConvertEx.ToDecimal(dr[ci.DataField]), null);
						else if (cProp.PropertyType == typeof(Guid))
							cProp.SetValue(c, (Guid)dr[ci.DataField], null);
						else if (cProp.PropertyType == typeof(bool))
							cProp.SetValue(c, ConvertEx.ToBool(dr[ci.DataField]), null);
						else if (cProp.PropertyType == typeof(Image))
						{
							System.IO.MemoryStream ms = null;
							try
							{
								// A DBNull image field fails this cast; the catch below only logs
								// it and the control keeps its old image.
								Byte[] myImg = (Byte[])dr[ci.DataField];
								ms = new System.IO.MemoryStream(myImg);
								using (Image img = Image.FromStream(ms)) cProp.SetValue(c, new Bitmap(img), null);
							}
							finally
							{
								if (ms != null) ms.Close();	
							}
						}
						else
							cProp.SetValue(c, dr[ci.DataField], null);
					}	
				}
				catch(System.Exception ex)
				{
					// Per-control failures are only written to the console so one bad binding does
					// not stop the rest from loading.
					Console.WriteLine("There was an error filling in the data. \n" + c.Name + "\n" + ci.DataField + "\n" + cProp.PropertyType.ToString() + "\n" + ex.Message);
				}
			}
		}

		/// <summary>
		/// The WHERE clause that picks the bound row by its ID.
		/// </summary>
		private string WhereID
		{
			get { return " WHERE " + QuoteName(pIDField) + " = '" + EscapeSql(pID) + "'"; }
		}

		/// <summary>
		/// Doubles single quotes so that a value can be placed inside a SQL string literal.
		/// </summary>
		/// <param name="value">The value to escape.</param>
		/// <returns>The escaped text of the value.</returns>
		private static string EscapeSql(object value)
		{
			// Null converts to an empty string, so a null ID becomes ''.
			return Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// Encloses each part of a possibly qualified object name in square brackets.
		/// </summary>
		/// <param name="name">The table or column name.</param>
		/// <returns>The bracket-delimited name.</returns>
		private static string QuoteName(string name)
		{
			// A qualified name such as dbo.Orders becomes [dbo].[Orders]. Already bracketed parts
			// are unwrapped first so they are not double-bracketed, and a ] inside a part is
			// doubled.
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i].Trim();
				if (part.Length == 0) continue;
				if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}
	}
}
