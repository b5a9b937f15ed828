namespace Caltanex
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Globalization;
	using System.Collections;
	using Caltanex.Forms;
	using System.Data;
	using System.Windows.Forms;
	using System.Drawing.Text;

	/// <summary>
	/// The control keeps pValue, pSelectedItem and pSelectedIndex in step; the Value, SelectedItem
	/// and SelectedIndex setters call one another, and each returns early on "no change" so the
	/// chain ends.
	/// </summary>
	[DefaultProperty("Text")]
	[DefaultEvent("Click")]
	[ToolboxBitmap(typeof(ComboBoxEx),"ComboBoxEx.bmp")]
	public class ComboBoxEx : ComboBoxBaseEx 
	{
		private ComboItem pSelectedItem;
		// EVENTS
		// FormatStringChanged
		/// <summary>Occurs when the value of the FormatString property changes.</summary>
		public event System.EventHandler FormatStringChanged;
		// SelectedIndexChanged
		/// <summary>Occurs when the SelectedIndex property has changed.</summary>
		public event System.EventHandler SelectedIndexChanged;
		// SelectedItemChanged
		/// <summary>Occurs when the SelectedItem property has changed.</summary>
		public event System.EventHandler SelectedItemChanged;
		/// <summary>
		/// This timer puts off the select-to-end step until after the mouse activation is done, so
		/// the selection it sets is the one that stays.
		/// </summary>
		private Timer tSelect = null;

		//PROPERTIES
		#region PROPERTIES
		private object pNullValue = DBNull.Value;
		private bool pLimitToList = true;
		private bool pAutoComplete = true;
		/// <summary>
		/// Any change to this list reaches pItems_ListChanged, which can reselect or clear the
		/// current value.
		/// </summary>
		private ItemsCollection pItems = new ItemsCollection();
		/// <summary>
		/// -1 means nothing is selected; any other value indexes pItems.
		/// </summary>
		private int pSelectedIndex = -1;
		/// <summary>
		/// This sets the type used only when a stored string value is turned into a typed Value
		/// while no DataSource supplies keys.
		/// </summary>
		private ValueDataTypes pDataType = ValueDataTypes.Integer;
		private object pDataSource = null;
		private string pDisplayMember = string.Empty;
		private string pValueMember = string.Empty;
		private int pDisplayItemCount = 8;
		private System.ComponentModel.Container components = null;

		public ComboBoxEx()
		{
			InitializeComponent();
			// This is hooked here, before anything can add items, so a value set before its item
			// exists gets selected when the item arrives.
			pItems.ListChanged += new ListChangedEventHandler(pItems_ListChanged);
			tSelect = new Timer();
			tSelect.Enabled = false;
			// At 20 ms the tick comes after the current message is handled.
			tSelect.Interval = 20;
			tSelect.Tick += new System.EventHandler(tSelect_Tick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		
		/// <summary>Gets or sets the source of data for the DropDown List.</summary>
		[Category("Data")]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
		[DefaultValue(null)]
		[Description("A data source to use to create the list")]
		public object DataSource
		{
			get	{ return pDataSource; }
			set
			{
				pDataSource = value;
				// Setting a new source does not unhook handlers from the old source or clear items
				// already added.
				if (pDataSource != null)
				{
					// DataView is checked before IBindingList, which it also implements, so that
					// case can reach the DataView branch in DefaultView_ListChanged.
					if (pDataSource is DataView )
					{
						((DataView)pDataSource).ListChanged += new ListChangedEventHandler(DefaultView_ListChanged);
					}
					else if (pDataSource is DataTable)
					{
						((DataTable)pDataSource).DefaultView.ListChanged += new ListChangedEventHandler(DefaultView_ListChanged);
					}
					else if (pDataSource is IBindingList)
					{
						((IBindingList)(pDataSource)).ListChanged +=new ListChangedEventHandler(DefaultView_ListChanged);
					}
					else if (pDataSource is IDictionary)
					{
						IDictionary d = (IDictionary)pDataSource;
						foreach (DictionaryEntry p in d)
						{
							// Null and DBNull entries are skipped, so items may be fewer than
							// source entries.
							if (p.Value != null && p.Value != DBNull.Value)
							{
								pItems.Add(p.Key, p.Value.ToString());
							}
						}
					}
					else if (pDataSource is ArrayList)
					{
						ArrayList a = (ArrayList)pDataSource;
						for (int i = 0; i < a.Count; i++)
						{
							if (a[i] != null && a[i] != DBNull.Value)
							{
								pItems.Add(a[i], a[i].ToString());
							}
						}
					}
					else
					{
						// Any other source type throws, after pDataSource has already been set.
						throw new Exception("The Data Source must be of a valid type: ArrayList, IDictionary, DataTable, DataView, IBindingList");
					}
				}
			}
		}
		/// <summary>Gets or sets the field to display on the DropDown List.</summary>
		[Category("Data")]
		[EditorAttribute("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design","System.Drawing.Design.UITypeEditor, System.Drawing")]	
		[DefaultValue("")]
		[Description("The field to use to display in the list and in the base of the combo control.")]
		public string DisplayMember
		{
			get	{ return pDisplayMember; }
			set
			{
				if (pDisplayMember == value) return;
				pDisplayMember = value;
			}
		}
		/// <summary>The value member of this property</summary>
		[Category("Data")]
		[EditorAttribute("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design","System.Drawing.Design.UITypeEditor, System.Drawing")]	
		[DefaultValue("")]	
		[Description("The field to use to get/set the value of the combo control when an Item is selected")]
		public string ValueMember
		{
			get	{ return pValueMember;}
			set
			{
				if (pValueMember == value) return;
				pValueMember = value;
			}
		}
		/// <summary>Sets the currently selected item index in the list. Can be set.</summary>
		[Browsable(false)]
		[DefaultValue(-1)]
		[Description("The index of the current selected item in the list. Returns -1 if there isn't one")]
		public int SelectedIndex
		{
			get { return pSelectedIndex; }
			set 
			{
				// An index past the end is ignored with no change. Below -1 it is stored as given.
				if (value >= pItems.Count) return;
				// The text is reset even when the index is unchanged, so typed text snaps back to
				// the item.
				if (value > -1) SetText(pItems[value].Value);
				if (value == pSelectedIndex) return;
				pSelectedIndex = value;
				OnSelectedIndexChanged(System.EventArgs.Empty);
				if (value <0)
				{
					SelectedItem = null;
					return;
				}
				// This cast assumes pItems holds ComboItem entries.
				SelectedItem = (ComboItem)pItems[value];

			}
		}
		/// <summary>Gets or sets the SelectedItem in the list.  Can be Set.  Can be null.</summary>
		[Browsable(false)]
		[Description("The currently selected ComboItem")]
		public ComboItem SelectedItem
		{
			get { return pSelectedItem; }
			set
			{
				if (value == null)
				{
					// The text is cleared only when limited to the list, so free text stays
					// otherwise.
					if (Text != string.Empty && pLimitToList) SetText(string.Empty);
					this.pSelectedItem = value;
					pValue = DBNull.Value;
					OnSelectedItemChanged(System.EventArgs.Empty);

					return;
				}
				if (Validation.Compare(pSelectedItem,value)) 
				{
					return;
				}
				else
				{
					// SetText can raise text-change handling that selects this item on its own;
					// the second compare stops it being set and raised twice.
					SetText(value.ToString());		
					if (Validation.Compare(pSelectedItem,value)) 
					{
						return;
					}
					else
					{
						this.pSelectedItem = value;
						OnSelectedItemChanged(System.EventArgs.Empty);
						// Value is pushed only when it differs, which stops recursion back through
						// SelectedIndex.
						if (!Validation.Compare(pValue,pSelectedItem.Key)) Value = pSelectedItem.Key;
					}
				}
			}
		}

		/// <summary>Gets or sets the datatype to convert the value variable to.</summary>
		[Category("Data")]
		[DefaultValue(ValueDataTypes.Integer)]
		[Description("Sets the data type of the value property for non-bound combos.")]
		public ValueDataTypes ValueDataType	
		{
			get { return pDataType;}
			set
			{
				if (pDataType == value) return;
				pDataType = value;
			}
		}
		/// <summary>Get or sets the behavior for auto completing text</summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Does the combo box auto-complete based on the text typed and the list")]
		public bool AutoComplete
		{
			get { return pAutoComplete;}
			set { pAutoComplete = value; }
		}
		/// <summary>
		/// A value indicatings if the data in the control is always within the list of the combo items or not
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Will the control limit what you type to entries that are in the list only")]
		public bool LimitToList
		{
			get { return pLimitToList;}
			set { pLimitToList = value;}
		}
		/// <summary>
		/// Indicates if the control doesn not contain an item that exactly matches the current text inside it.
		/// </summary>
		[Browsable(false)]
		[Description("Returns if the current text is in the list or not")]
		public bool NotInList
		{
			get
			{
				// This is an exact, case-sensitive match on display text.
				int i = FindString(this.Text, true);
				if ( i < 0) return true;
				return false;
			}
		}
		/// <summary>Gets or sets an ItemCollection housing the items to display in the list.</summary>
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ItemsCollection Items
		{
			set
			{
				pItems = value;
				((frmDropDownList)pDropDown).ResetDataSource();
				Value = pValue;
			}
			get	{ return  pItems; }
		}
		/// <summary>Gets or sets the null placeholder value for the control</summary>
		[Category("Appearance")]
		[DefaultValue("")]
		[Description("The value that will be returned in the case of a null.")]
		[TypeConverter(typeof(StringConverter))]
		public object NullValue
		{
			get { return pNullValue; }
			set
			{
				object oldNull = pNullValue;
				pNullValue = value;
				// The stored value follows the new placeholder only when it was empty or equal to
				// the old placeholder. A real value is kept.
				if (pValue == null || pValue == DBNull.Value ||  Validation.Compare(oldNull, pValue))
					pValue = value;
			}
		}


		/// <summary>Gets or sets the font of the drop-down list.</summary>
		[Category("Appearance")]
		[Description("The font of the drop-down list.")]
		public Font DropDownFont
		{
			get { return ((frmDropDownList)pDropDown).lst.Font; }
			set { ((frmDropDownList)pDropDown).lst.Font = value; }
		}

		/// <summary>Gets or sets the number of items to show before displaying a scrollable results window.</summary>
		[Category("Appearance")]
		[DefaultValue(8)]
		[Description("Gets/Sets the number of items to drop down.")]
		public int DisplayItemCount
		{
			get{ return pDisplayItemCount; }
			set
			{
				if (pDisplayItemCount == value) return;
				pDisplayItemCount = value;				
			}
		}
		/// <summary>Gets or Sets the unbound value of the control.</summary>
		public override object Value
		{
			get 
			{ 
				if (pValue == null || pValue == DBNull.Value) 
				{ 
					// With free entry allowed, typed text stands in for a missing value.
					if (Text != "" && !this.pLimitToList) return this.Text;
					if (pNullValue != null) return this.pNullValue; 
					else return DBNull.Value; 
				}
				// A bound control returns the item's key as it is, and skips ValueDataType.
				if (pDataSource != null && this.pSelectedItem != null) return this.pSelectedItem.Key;
				if (this.pSelectedItem == null && !pLimitToList) return pValue;
				// Only string values are converted. Parse throws FormatException or
				// OverflowException on text that does not fit, except Guid, which falls back to
				// NullValue.
				if (pValue as String != null) // it is a string
				{
					
					switch (pDataType)
					{
						case ValueDataTypes.Byte :
							return Byte.Parse(pValue.ToString(),NumberStyles.Any);
						case ValueDataTypes.DateTime :
							return Convert.ToDateTime(pValue);
						case ValueDataTypes.Double :
							return Double.Parse(pValue.ToString(),NumberStyles.Any);
						case ValueDataTypes.Guid :
							if (pValue is Guid) return (Guid)pValue;
							else
							{
								try
								{
									return new Guid(pValue.ToString());
								}
								catch {return pNullValue;}
							}
						case ValueDataTypes.Integer :
							return  Int32.Parse(pValue.ToString(),NumberStyles.Any);
						default :
							return pValue.ToString();

					}
				}
				else
				{
					return pValue;
				}
			}
			set
			{
				// The drop-down is closed first so the list does not show a stale selection while
				// the value changes.
				if (this.ShowingDropDown) 
				{
						HideDropDown();	
						Focus();
				}
				// An equal value is not treated as a no-op. It re-syncs the text to the selected
				// item, or to the null text.
				if (Validation.Compare(pValue,value))
				{
					if (value != null && value != DBNull.Value && ! Validation.Compare(value,pNullValue) ) 
					{ 
						if (pSelectedItem != null) 
						{
							SetText(pSelectedItem.Value);
							return; 
						}
					}
					else
					{
						if (Validation.Compare(value,pNullValue)) 
						{
							int j = FindValue(value);
							// An item whose key equals NullValue is picked like any other.
							if (j > -1) SelectedIndex = j;
							else SetText(NullText);
							return;
						}
						else if (this.Text != string.Empty)
						{
							SetText(string.Empty);
							return;
						}
					}
				}
				
				bool wasNull = IsNull;

				if (value == null || value == DBNull.Value)
				{
					pValue = pNullValue;
					// SelectedIndex = -1 runs after OnValueChanged, so handlers of ValueChanged
					// still see the old selection.
					if (pLimitToList)SetText(NullText);
					OnValueChanged();
					SelectedIndex = -1;
				}
				else
				{
					int newindex = FindValue(value);
					// Limited to the list, a value with no item is refused. If the list is empty
					// it is kept so a later ItemAdded can select it.
					if (newindex < 0 && pLimitToList) 
					{
						if (pItems.Count == 0) {pValue = value; 	}
						return;
					} 
					else 
					{
						this.pValue = value; 
						SelectedIndex = newindex;
						OnValueChanged();
					}
				}

				// NullTextChanged fires only when the value crosses between null and non-null.
				if (wasNull != this.IsNull) OnNullTextChanged(EventArgs.Empty);
			}
		}
		#endregion

		#region EVENTS
		protected virtual void OnFormatStringChanged(System.EventArgs e)
		{
			UpdateEditText();
			if (FormatStringChanged != null) FormatStringChanged(this ,e);
		}
		protected virtual void OnSelectedIndexChanged(System.EventArgs e)
		{
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
		}
		protected virtual void OnSelectedItemChanged(System.EventArgs e)
		{
			if (SelectedItemChanged != null) SelectedItemChanged(this,e);
		}
		#endregion

		#region METHODS

		#region PROTECTED OVERRIDES
		///<summary>This method determines if the passed in value is within the list of the combobox</summary>
		protected override bool isValid(object value) 
		{
			if (this.pLimitToList)
			{
				if (value == null || value == DBNull.Value) return true;
				int i = -1;
				if (value as string !=null) 
					{
						// An empty string is allowed even when limited, so the field can be
						// cleared.
						if (value.ToString() == string.Empty) return true;
						// A string is matched by exact display text; anything else is matched by
						// key.
						i = FindString(value.ToString(),true);
					}
					else {i = FindValue(value);}
					if ( i > -1 ) return true;
					return false;
			}
			else return true;
		}
		/// <summary>This method is used to set the text of the control - for inheritance purposes only</summary>
		protected virtual void SetText(string value)    
		{
			this.Text = value;
		}
		/// <summary>Updates the displayed text to match the current value.</summary>
		protected override void UpdateEditText()
		{
			string dispText;
			if (pValue == null || pValue == DBNull.Value) 
			{ 
				// With free entry allowed, text already typed is left in place rather than
				// replaced by NullText.
				if (this.pLimitToList == false && this.Text != string.Empty) dispText =   this.Text ; 
				else dispText =  NullText; 
			}
			else
			{
				// When a value has no matching item, the text is left alone.
				if (pSelectedItem == null) return;
				dispText = pSelectedItem.Value;
			}
			SetText(dispText);
		}



		/// <summary>This method makes sure a correct value will be returned.</summary>
		/// <param name="value">A value to check the validity of</param>
		protected override object ValidateValue(object value)  
		{
			object result = DBNull.Value;
			if (value != DBNull.Value && value !=null)	
			{
				if ( value.ToString()!=string.Empty)
				{
					// A prefix match that ignores case maps partial text to the first matching
					// item's key. "ab" finds "Abbey".
					int i = FindString(value.ToString(),false);
					if (i>-1)
					{
						result = pItems[i].Key;
					}
					else
					{
						if (!pLimitToList)
						{
							result = value.ToString();
						}
						else
							result = pValue;
					}
				}
			}
			return result;
		}
		

		protected override void SetDropDown()
		{
			pDropDown = new frmDropDownList(this);
			base.SetDropDown();

		}
		protected override void SetupDropDown()
		{
			// Height is capped at pDisplayItemCount rows plus 5 pixels. With 8 rows of 13 pixels
			// that is 109; an empty list gives 5.
			if (pItems.Count >= pDisplayItemCount) ((frmDropDownList)pDropDown).Height = pDisplayItemCount * ((frmDropDownList)pDropDown).lst.ItemHeight + 5;
			else ((frmDropDownList)pDropDown).Height = pItems.Count * ((frmDropDownList)pDropDown).lst.ItemHeight + 5;
			base.SetupDropDown();
		}
		protected override void SetValue()
		{
			((frmDropDownList)pDropDown).SetItem(pSelectedIndex);
		} 
		#endregion

		
		#endregion


		// DataSource Events
		#region DataSourceEvents
		private void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (pDataSource != null)
			{
				DataView d = pDataSource as DataView;
				// A DataTable source uses its DefaultView; other IBindingList sources are not read
				// here.
				if (d == null && pDataSource is DataTable) d = ((DataTable)pDataSource).DefaultView;
				if (d == null) return;
			
				switch (e.ListChangedType)
				{	
					case ListChangedType.Reset :
						// Reset clears the selection and pItems, then adds every row again.
						object keep = pValue;
						SelectedIndex = -1;
						pItems.Clear();
						for (int i = 0; i < d.Count; i++)
						{
							pItems.Add(d[i][pValueMember], ConvertEx.ToString(d[i][pDisplayMember]));
							// The current value is re-applied once its row arrives, so a value set
							// before loading gets selected.
							if (Validation.Compare(d[i][pValueMember],keep)) Value = keep;
						}
						break;
					case ListChangedType.ItemAdded :
						pItems.Add(d[e.NewIndex][pValueMember],ConvertEx.ToString(d[e.NewIndex][pDisplayMember]));
						if (Validation.Compare(d[e.NewIndex][pValueMember],pValue)) Value = pValue;
						break;
					case ListChangedType.ItemChanged :
						// Index mapping assumes pItems rows line up one-to-one with the view's
						// rows.
						pItems[e.NewIndex].Key = d[e.NewIndex][pValueMember];
						pItems[e.NewIndex].Value = ConvertEx.ToString(d[e.NewIndex][pDisplayMember]);
						break;
					case ListChangedType.ItemDeleted :
						pItems.RemoveAt(e.NewIndex);
						break;
					case ListChangedType.ItemMoved :
						ComboItem cb = pItems[e.OldIndex];
						pItems.RemoveAt(e.OldIndex);
						pItems.Insert(e.NewIndex, cb);
						break;
				}
			}
		}
		private void pItems_ListChanged(object sender, ListChangedEventArgs e)
		{
			// For ItemDeleted the index may now be at the end, so it is not bounded by the count.
			if (e.NewIndex < 0 || (e.NewIndex >= pItems.Count && e.ListChangedType != ListChangedType.ItemDeleted)) return;
			if (pSelectedItem == null && pValue != null && pValue != DBNull.Value && e.ListChangedType == ListChangedType.ItemAdded && Validation.Compare(pItems[e.NewIndex].Key,pValue)) 
			{
				this.Value = pValue;
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex == pSelectedIndex && pLimitToList) 
			{
				Value = DBNull.Value;
			}
			else if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == pSelectedIndex) 
			{
				// This assigns the ComboItem itself, not its Key, as the value.
				Value = pItems[e.NewIndex];
				UpdateEditText();
			}
		}
		#endregion
		private int FindString(string FindText, bool Complete) 
		{
			for (int i = 0; i < pItems.Count; i++)
				{
					ComboItem g = (ComboItem)pItems[i];
					if (Complete )
					{
						if (g.Value == FindText) return i;
					}
					else 
					{
						// The prefix test ignores case through ToUpper in the current culture. An
						// empty FindText matches index 0.
						if (g.Value.ToUpper().StartsWith(FindText.ToUpper())) return i;
					}
				}
			return -1;
		}
		private int FindValue(object Value)
		{
			for (int i = 0; i < pItems.Count; i++)
			{
				ComboItem g = (ComboItem)pItems[i];
				if (Validation.Compare(g.Key, Value))
					return i;
			}
			return -1;
		}
		/// <summary>
		/// This method is used to process messages sent to the control.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// Message 33 is WM_MOUSEACTIVATE. A click into the control starts the delayed
			// select-to-end.
			if (m.Msg == 33) // WM_MOUSEACTIVATE
			{
				if (pLimitToList && pAutoComplete) // auto-complete with limit to list
				{
					if (Text.Length > 0) 
					{
						tSelect.Enabled = true; // select the remaining text
					}
				}
			}
		}
		void tSelect_Tick(object sender, System.EventArgs e)
		{
			tSelect.Enabled = false; 
			// This selects from the caret to the end, so the next key replaces the completed part.
			this.SelectionLength = this.Text.Length - SelectionStart;
		}

		#region Overrides
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (this.ReadOnly) {e.Handled = true; return;}
			base.OnKeyDown (e);
				
			if (pAutoComplete && pLimitToList && Text.Length > 0) 
			{
				// With completion on, Left and Right move the start of the selection and keep the
				// completed end selected.
				if (e.KeyCode == Keys.Left)
				{
					if (SelectionStart > 0)
					{
						SelectionStart = SelectionStart -1;
						SelectionLength = this.Text.Length - SelectionStart;
						e.Handled = true; 
					}
				}
				else if (e.KeyCode == Keys.Right)
				{
					if (SelectionStart < Text.Length) SelectionStart = SelectionStart + 1;
					SelectionLength = this.Text.Length - SelectionStart;
					e.Handled = true;
				}
			}
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string Test = string.Empty;
			int Pos = SelectionStart ;
			if (this.ReadOnly) {e.Handled = true; return;}
			// These characters and Escape skip completion and go straight to the base handling.
			// Free entry with completion off also skips it.
			if ((pLimitToList == false  && this.pAutoComplete == false) || (e.KeyChar == '%'  || e.KeyChar == '\'' || e.KeyChar == '&'  || e.KeyChar == '(' || e.KeyChar == '.'  || e.KeyChar == '!'   || e.KeyChar == '"' || e.KeyChar == '$'  || e.KeyChar == '#' || e.KeyChar == (char)27) ) 
			{
				base.OnKeyPress (e);
				return;
			}	
			if (e.KeyChar == '\b') // backspace
			{
				if (pAutoComplete)
				{
					// When Backspace leaves no text, all of it being selected or only the character
					// before the caret left, it clears the value as well as the text.
					if (Text.Length - SelectionLength <= (Pos > 0 ? 1 : 0)) // pressing backspace leaves nothing
					{
						SetText(string.Empty);
						Value = DBNull.Value;
						e.Handled = true;
						base.OnKeyPress (e);
						return;
					}
					else Test = Text.Remove(SelectionStart, SelectionLength);
					// Backspace takes out the selected tail and then one more character before the
					// caret. "Ab|bey" with "bey" selected becomes "A".
					if (Test != string.Empty  && Pos > 0 ) // Pos > 0
					{
						Pos--;
						Test = Test.Remove(Pos,1);
					}
				}
				else
				{
					base.OnKeyPress (e);
					SelectionStart = Text.Length;
					Value = DBNull.Value;
					return;
				}
			}
			else
			{
				Test = Text.Remove(SelectionStart, SelectionLength);
				Test = Test.Insert(Pos, e.KeyChar.ToString());	
				Pos++;
			}
			int i = FindString(Test, false);
			// Limited to the list, a key that would leave no prefix match is swallowed.
			if (pLimitToList && i < 0) {e.Handled = true; return;} // limit to list and we key in a letter that doesn't match.
			if (i >-1 && pAutoComplete && pLimitToList) 
			{
				e.Handled = true; 
				string n = pItems[i].Value;
				Value = pItems[i].Key;
				SetText(n); // We change the text to calculated
				// DoEvents lets the text change be handled before the selection is set, or that
				// handling would reset it.
				Application.DoEvents();
				SelectionStart = Pos;
				// The completed tail is selected. Typing "Ab" into "Abbey" gives Pos 2 and length
				// 3.
				SelectionLength = n.Length - Pos;
			}				
			else if (i > -1 && pAutoComplete)
			{
				e.Handled = true; 
				string n1 = pItems[i].Value;
				Value = pItems[i].Key;
				SelectionStart = Pos;
				SelectionLength = n1.Length;
			}
			else if (pLimitToList)
			{
				Value = pItems[i].Key;
			}
			base.OnKeyPress (e);
		}
		#endregion
	}
}
