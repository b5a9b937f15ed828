/*
 * Shows the rows of a properties DataTable as editable entries in a PropertyGrid and writes edits
 * back into a separate values DataTable. Callers set the tables and field-name properties, then
 * call FillProperties. That clears the shared bag and, for each property row, maps its data-type
 * code to a CLR type, a description prefix and a type converter, then loads the stored value found
 * through the reference field. Dirty stays raised while filling so the grid's change handler
 * ignores code-made assignments. User edits add, update or delete a values row, keyed by each
 * property's remembered value ID, and are raised again as PropertyValueChanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Caltanex
{
    /// <summary>
    /// Summary description for PropertyBrowser.
    /// </summary>
	[ToolboxBitmap(typeof(Caltanex.PropertyBrowser), "PropertyBrowser.bmp")]
    public class PropertyBrowser : System.Windows.Forms.UserControl
    {
        // Initializer
        private ArrayList	alEnumFiles = new ArrayList();
        /// <summary>
        /// Raised by FillPropertyRow and SetPropertyValue while they assign values, so
        /// propertyGrid_PropertyValueChanged returns early; both lower it before returning.
        /// </summary>
        private bool        Dirty = false;
        /// <summary>
        /// The one bag the grid shows. FillProperties clears and refills its Properties in place,
        /// and each PropertySpec carries the property row's ID and, once known, its value row's ID.
        /// </summary>
        private PropertyTable pBag = new PropertyTable();

        // system
        private string			pPropertyIDField = string.Empty;
		/// <summary>
		/// Column names in PropertyListTable; each starts empty and must be set before
		/// FillProperties will do anything.
		/// </summary>
		private string			pPropertyDisplayField = string.Empty;
        private string          pPropertyDescriptionField = string.Empty;
		private string			pPropertyDataTypeField = string.Empty;
		private string			pPropertyCategoryNameField = string.Empty;
		private string			pPropertyEnumLinkField = string.Empty;
		private string			pPropertyEnumDisplayField = string.Empty;

		/// <summary>
		/// Column names in ValuesTable: the column matching a property's ID, the stored value, and
		/// the value row's own ID.
		/// </summary>
		private string			pValueReferenceField = string.Empty;
		private string			pValueField = string.Empty;
		private string			pValueIDField = string.Empty;

		// Measurement
		public enum MeasurementSystems
		{
			Metric,
			USStandard,
			/// <summary>
			/// Imperial shares USStandard's underlying value, so the two compare equal at runtime;
			/// only Metric makes a new property's isMetric true.
			/// </summary>
			Imperial = USStandard
		}
		private MeasurementSystems pMeasurementSystem = MeasurementSystems.Metric;

		// Events
		public event System.Windows.Forms.PropertyValueChangedEventHandler PropertyValueChanged;
        public event System.EventHandler AddButtonClicked;
        #region Component Designer generated code
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Data.DataTable pPropertyTable;
        private System.Data.DataTable pPropertyEnumsTable;
        private System.Data.DataTable pValuesTable;
        private HiButton btnAddItem;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        /// <summary>
        /// Default Constructor that handles the initializtion of the components
        /// </summary>
        public PropertyBrowser()
        {
            // Required for Windows.Forms Class Composition Designer support
            this.InitializeComponent();
            
            // Attaching the empty bag shows an empty grid until FillProperties runs;
            // FillProperties assigns the bag again after refilling it.
            propertyGrid.SelectedObject = pBag;
		}
        
        /// <summary>
        /// Throws evennts for objects subscribed to us
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPropertyValueChanged(PropertyValueChangedEventArgs e )
        {
            if ( PropertyValueChanged  != null )
                PropertyValueChanged( this, e );
        }

        /// <summary>
        /// Data Table that should be filled with rows of properties associated with 
        /// the proper category.
        /// </summary>
        [Description("The Data Table that will display the properties in the property grid.")]
		public System.Data.DataTable PropertyListTable 	{ 
			get {return pPropertyTable;} 
			set {if (pPropertyTable != value) pPropertyTable = value;}
		}
        /// <summary>
        /// This is the ID field in the Properties Table that identifies the property associated with a value
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
		public string PropertyIDField 			{ get {return pPropertyIDField;}
			set {pPropertyIDField = value;}
		}
        /// <summary>
        /// This is the text to display as the property description in the property grid
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
		public string PropertyDisplayField		{ get {return pPropertyDisplayField;} 
			set {pPropertyDisplayField = value;}	
		}
        /// <summary>
        /// The field that represents the actual description that is described in the description box.
        /// Shown at the bottom of the control.
        /// </summary>
        [TypeConverter(typeof(PropertyBrowserFieldLister))]
        [DefaultValue("")]
        public string PropertyDescriptionField  { get { return pPropertyDescriptionField; }
            set { pPropertyDescriptionField = value; } 
        }
        /// <summary>
        /// The field that represents the type of the value such as Text, Date, Date & Time, Yes/No etc...
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
		public string PropertyDataTypeField		{ get {return pPropertyDataTypeField;} 
			set {pPropertyDataTypeField = value;}	
		}
        /// <summary>
        /// The field used to define categories that the properties will be grouped into.
        /// </summary>
        [DefaultValue("")]
        [TypeConverter(typeof(PropertyBrowserFieldLister))]
        [Description("The field used to define categories that the properties will be grouped into.")]
        public string PropertyCategoryNameField { get { return pPropertyCategoryNameField; } 
			set {pPropertyCategoryNameField = value;}	
		}
        
		/// <summary>
        /// This is a Data Table of the enumerations available for a certain property.
        /// </summary>
        [Description("The Data Table that will display enumerations for values in the property grid.")]
        public System.Data.DataTable PropertyEnumsTable { get { return pPropertyEnumsTable; } 
			set{pPropertyEnumsTable = value;}
		}
        /// <summary>
        /// This links up the enumerations Data Table back to the property table so it knows 
        /// what enumerations are for what property.
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
        public string PropertyEnumLinkField     { get { return pPropertyEnumLinkField; } 
			set {pPropertyEnumLinkField = value;}	
		}
        /// <summary>
        /// The field in the Enumerations Data Table that links up the ID of the Enumeration with the 
        /// ProperytEnumLinkField in the properties Data Table.
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
        public string PropertyEnumDisplayField  { get { return pPropertyEnumDisplayField; } 
			set {pPropertyEnumDisplayField = value;}	
		}
        /// <summary>
        /// This Data Table is where the values are stored for the PropertyGrid to use.
        /// </summary>
        [Description("The Data Table that is responsible for the values that will be associated with each property.")]
        public System.Data.DataTable ValuesTable { get { return		pValuesTable; } 
			set {pValuesTable = value;}
		}
        /// <summary>
        /// Field in the values table associated with a certain property in the property table.
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
        public string ValueReferenceField       { get { return pValueReferenceField; } 
			set {pValueReferenceField = value;}	
		}
        /// <summary>
        /// Field in the values table that represents the actual value for the property.
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
        public string ValueField                { get { return pValueField; } 
			set {pValueField = value;}	
		}
        /// <summary>
        /// The ID field in the values Data Table for updating and inserting.
        /// </summary>
        [DefaultValue("")]
		[TypeConverter(typeof(PropertyBrowserFieldLister))]
        public string ValueIDField              { get { return pValueIDField; } 
			set {pValueIDField = value;}	
		}

        /// <summary>
        /// This is the Measurement System that will be used as the "Default" measurement system.
        /// This defaults to Metric.
        /// </summary>
		[DefaultValue(typeof(Caltanex.PropertyBrowser.MeasurementSystems), "Metric")]
        [Description("Gets/Sets the type of measurement system to use to validate certain types.")]
        public MeasurementSystems MeasurementSystem { get { return	pMeasurementSystem; } 
			set {pMeasurementSystem=value;}	
		}
        /// <summary>
        /// This fills the property grid using the properties that are in the property Data Table 
        /// and the values from the values Data Table.
        /// Call this once all information is set that you need.
        /// </summary>
        public void FillProperties( )
        {
            // field check to make sure we can run
            if (pPropertyTable == null || pPropertyIDField == string.Empty || pPropertyDisplayField == string.Empty ||
                pPropertyDescriptionField == string.Empty || pValuesTable == null || pValueReferenceField == string.Empty || pValueField == string.Empty || pValueIDField == string.Empty)
                return;

            // fill the properties
            pBag.Properties.Clear();
            // Returns without any change unless both tables and the ID, display, description,
            // value reference, value and value ID fields are set. Otherwise all specs are cleared,
            // then rebuilt in table order, so nothing from an earlier fill survives.
            foreach (DataRow row in pPropertyTable.Rows)
                FillPropertyRow(row);
            
            // update
            this.propertyGrid.SelectedObject = pBag;
            // The grid may keep the rows it built for the same bag (Mono's does): Refresh reads them anew.
            this.propertyGrid.Refresh();
            // Invalidate followed by Update forces the repaint now rather than at the next idle
            // paint.
            this.propertyGrid.Invalidate();
            this.propertyGrid.Update();
        }
        /// <summary>
        /// This fills an individual property using a row from a Data Table and the field data that has already
        /// been passed to us
        /// </summary>
        /// <param name="row">The row contiaining all the fields.</param>
        private void FillPropertyRow(DataRow row)
        {
            // Stays empty unless the row is a List type and an enums table is set.
            string[] vals = new string[0];
            // find the category
            string strCategory = "No Category";
            
            // turn off notifications
            Dirty = true;
            
            // find the property ID
            object KeyID = row[this.pPropertyIDField];
            object DisplayName = row[pPropertyDisplayField];
            string propDesc = string.Empty;

            if( this.pPropertyDescriptionField != string.Empty )
                propDesc = ConvertEx.ToString( row[this.pPropertyDescriptionField] );
            
            // A null or empty category field puts every property under "No Category".
            if (pPropertyCategoryNameField!=null && pPropertyCategoryNameField!=string.Empty)
                strCategory = ConvertEx.ToString(row[pPropertyCategoryNameField]);
            
            // verify data type
            System.Type	propType = typeof(string);
            // A row is used only when the data type field is set and holds a non-DBNull value;
            // otherwise it adds no property at all. An unrecognised code becomes a string property
            // with no prefix and no converter, and SetPropertyValue loads no value for it.
            if (pPropertyDataTypeField!=string.Empty && row[pPropertyDataTypeField]!=DBNull.Value)
            {
                switch( Convert.ToInt32( row[pPropertyDataTypeField] ) )
                {
                    // Each type prefixes the help text; for example, a Mass/Weight row described
                    // as "Crate weight" shows "(Mass/Weight) Crate weight".
                    case (int)SupportedDataTypesEnum.Text:
                        propType = typeof(string);
                        propDesc = "(Text) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.Date:
                        propType = typeof(System.DateTime);
                        propDesc = "(Date) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.DateTime:
                        // Date and Date & Time share DateTime as their type; they differ in the
                        // converter set below and in how SetPropertyValue reads the stored value.
                        propType = typeof(System.DateTime);
                        propDesc = "(Date & Time) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.YesNo:
                        propType = typeof(YesNo);
                        propDesc = "(Yes/No) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.Percent:
                        propType = typeof(float);
                        propDesc = "(Percent) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.List:
                        if (pPropertyEnumsTable!=null)
                        {
                            // Picks the enum rows whose link field equals this property's ID,
                            // written as a quoted literal. Doubling single quotes keeps the filter
                            // expression valid, so an ID of a'b becomes 'a''b'.
                            DataRow[] rows = this.pPropertyEnumsTable.Select( this.pPropertyEnumLinkField + " = '" + KeyID.ToString().Replace("'", "''")+"'"  );

                            // One slot more than the matches: the last entry stays empty, giving
                            // the list a blank choice, which the edit handler treats as a delete.
                            // With no matching rows, the list holds only that blank.
                            vals = new string[rows.Length+1];
                            for( int i = 0; i < rows.Length; i++ )
                                vals[i] = rows[i][this.pPropertyEnumDisplayField].ToString();
                            
                            vals[rows.Length] = string.Empty;
						}
                        // List values stay plain strings; the choices live in the spec's Enums and
                        // the converter assigned below.
                        propType = typeof(string);
                        propDesc = "(List) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.Currency:
                        propType = typeof(double);
                        propDesc = "(Currency) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.NumberNoDecimals:
                        propType = typeof(System.Int32);
                        propDesc = "(Number (with no decimals)) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.LinearMeasurement:
                        // Linear measurements, volumes, masses and temperatures are all held as
                        // strings; what separates them is the converter assigned when the spec is
                        // created.
                        propType = typeof(string);
                        propDesc = "(Linear Measurement) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.Volume:
                        propType = typeof(string);
                        propDesc = "(Volume) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.WeightMass:
                        propType = typeof(string);
                        propDesc = "(Mass/Weight) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.Temperature:
                        propType = typeof(string);
                        propDesc = "(Temperature) " + propDesc;
                        break;
                    case (int)SupportedDataTypesEnum.NumberWithDecimals:
                        propType = typeof(System.Decimal);
                        propDesc = "(Number (with decimals)) " + propDesc;
                        break;
                    default:
                        propType = typeof(string);
                        break;
                }


                // find property identifier
                int pos = pBag.Properties.IndexOf(DisplayName.ToString(), strCategory);
                if (pos < 0)
                {// need to create
                    pBag.Properties.Add( new PropertySpec( DisplayName.ToString(), propType, strCategory, propDesc.ToString() ) );
                    // Add appends, so the new spec sits at the last index.
                    pos = pBag.Properties.Count-1;
			        // The edit handler copies this ID into the reference column of any value row
			        // it adds for the property.
			        pBag.Properties[pos].ID = KeyID;
                    // A snapshot of MeasurementSystem at fill time; a later change to
                    // MeasurementSystem reaches only specs built by a later FillProperties.
                    pBag.Properties[pos].isMetric = (pMeasurementSystem == MeasurementSystems.Metric);

                    // set attributes
                    switch( Convert.ToInt32( row[pPropertyDataTypeField] ) )
                    {
                        case (int)SupportedDataTypesEnum.DateTime:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomDateTimeEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.Date:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomDateEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.Percent:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomPercentEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.List:
                            pBag.Properties[pos].Enums = vals;
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomListEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.Currency:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomCurrencyEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.NumberNoDecimals:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomIntEditor))};
                            pBag.Properties[pos].DefaultValue = null;
                            break;
                        case (int)SupportedDataTypesEnum.LinearMeasurement:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomMeasurementEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.Volume:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomVolumeEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.WeightMass:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomMassEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.Temperature:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomTemperatureEditor))};
                            break;
                        case (int)SupportedDataTypesEnum.NumberWithDecimals:
                            pBag.Properties[pos].Attributes = new System.Attribute[] {new TypeConverterAttribute(typeof(Caltanex.CustomDecimalEditor))};
                            break;
                        default:
                            break;

                    }
                }
                else
                {
				    // For a repeated name and category, only the description is replaced; type,
				    // ID, converter and enums stay as the first row set them. The value is then
				    // loaded again below using this row's ID.
				    pBag.Properties[pos].Description = propDesc.ToString();
                }
			
                // find property value
                this.SetPropertyValue(row[pPropertyIDField].ToString(), pos, DisplayName, row);
			}
            
            // enable notification
            this.Dirty = false;
        }

        /// <summary>
        /// Finds value rows whose reference field matches the property ID and loads the first one
        /// into the bag under the display name. With no match, the bag value is set to null and
        /// ValueID is left untouched; further matching rows are ignored.
        /// </summary>
        private void SetPropertyValue(string ReferenceValue, int Pos, object PropertyDisplay, DataRow row)
        {
            Dirty = true;
            
            // get the values row
            DataRow[] vRows = this.pValuesTable.Select( this.pValueReferenceField + " = '" + ReferenceValue.Replace("'", "''") + "'"  );
            // The reference value is quoted with single quotes doubled, in the same way as the
            // enum lookup.
            if( vRows.Length == 0 )
            {
                pBag[PropertyDisplay.ToString()] = null;
            }
            else
            {
                // ValueID is recorded even when the stored value is null or DBNull, so a later
                // edit updates this row instead of adding another.
                pBag.Properties[Pos].ValueID = vRows[0][this.pValueIDField];
                // A null or DBNull value leaves the bag entry unassigned.
                if (vRows[0][this.pValueField]!=null && vRows[0][this.pValueField]!=DBNull.Value)
                {
					// The type code is read again from the property row, so each conversion
					// matches the type chosen in FillPropertyRow: Percent as float, Currency as
					// double, NumberNoDecimals as int, NumberWithDecimals as decimal, and
					// measurement kinds as strings.
					switch( Convert.ToInt32( row[pPropertyDataTypeField] ) )
					{
						case (int)SupportedDataTypesEnum.Text:
							pBag[ PropertyDisplay.ToString() ] = vRows[0][this.pValueField].ToString();
							break;
						case (int)SupportedDataTypesEnum.Date:
							pBag[ PropertyDisplay.ToString() ] = Common.ReturnDate( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.DateTime:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToDate( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.YesNo:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToYesNo( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.Percent:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToSingle( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.List:
							pBag[ PropertyDisplay.ToString() ] = vRows[0][this.pValueField].ToString();
							break;
						case (int)SupportedDataTypesEnum.Currency:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToDouble( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.NumberNoDecimals:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToInt( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.LinearMeasurement:
						case (int)SupportedDataTypesEnum.Volume:
						case (int)SupportedDataTypesEnum.WeightMass:
						case (int)SupportedDataTypesEnum.Temperature:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToString( vRows[0][this.pValueField] );
							break;
						case (int)SupportedDataTypesEnum.NumberWithDecimals:
							pBag[ PropertyDisplay.ToString() ] = ConvertEx.ToDecimal( vRows[0][this.pValueField] );
							break;
						default:
							break;
					}
				}
            }
            
            Dirty = false;
        }

        /// <summary>
        /// Handles the removal of any enumerations the properties created
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
                {
                    components.Dispose();
                }
			}
            // Each listed path is deleted on every Dispose call, whether or not disposing is true.
            // A failing delete is ignored so disposal continues.
            for (int i = 0; i < alEnumFiles.Count; i++)
            {
                try
                {
                    System.IO.File.Delete( alEnumFiles[i].ToString() );
                }
                catch{}
            }
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// The grid fills the control, and its edits are wired to
        /// propertyGrid_PropertyValueChanged. The add button is added before the grid, which puts
        /// it above the docked grid in z-order at the bottom-right corner.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PropertyBrowser));
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.btnAddItem = new Caltanex.HiButton();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.CommandsVisibleIfAvailable = true;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Font = new System.Drawing.Font("Tahoma", 8F);
            this.propertyGrid.LargeButtons = false;
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(328, 394);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.Text = "PropertyGrid";
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddItem.Image = ((System.Drawing.Image)(resources.GetObject("btnAddItem.Image")));
            this.btnAddItem.Location = new System.Drawing.Point(301, 368);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(24, 24);
            this.btnAddItem.TabIndex = 1;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // PropertyBrowser
            // 
            this.Controls.Add(this.btnAddItem);
            this.Controls.Add(this.propertyGrid);
            this.Name = "PropertyBrowser";
            this.Size = new System.Drawing.Size(328, 394);
            this.ResumeLayout(false);

        }
        #endregion

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
            // Skips changes made while properties are being filled, so code-made assignments never
            // reach the values table or subscribers.
            if (Dirty) return;
            
            // Looks the property up by label and category, so a display name shared by two
            // categories still finds the property that was edited.
            int Pos = this.pBag.Properties.IndexOf( e.ChangedItem.Label, e.ChangedItem.PropertyDescriptor.Category );

			PropertySpec p = pBag.Properties[Pos];

			// A value row is added only when none is known for this property and the new value is
			// non-empty. An empty value with no row writes nothing, but the event below is still
			// raised.
			if( p.ValueID == null && e.ChangedItem.Value != null && e.ChangedItem.Value != DBNull.Value && e.ChangedItem.Value.ToString() != string.Empty )
			{// implies we add
				DataRow Row = this.pValuesTable.NewRow();// add new value

                 // A Guid ID column gets a fresh Guid; any other type keeps what NewRow supplied,
                 // such as the column default or an AutoIncrement number.
                 if( this.pValuesTable.Columns[this.pValueIDField].DataType == typeof(System.Guid) )
                 {// System.Guid
                    Row[ this.pValueIDField ] = System.Guid.NewGuid();
                 }

                 Row[ this.pValueReferenceField ] = p.ID;
				 // Remembered before the row is filled, so later edits to this property take the
				 // update branch.
				 p.ValueID = Row[ this.pValueIDField ];
                try
                {
                    if( e.ChangedItem.Value != null && e.ChangedItem.Value != DBNull.Value && p.TypeName.StartsWith("System.DateTime") )
                    {
                        // DateTime values are stored as text in this pattern: abbreviated month
                        // name from the current culture, unpadded day, four-digit year, and
                        // 24-hour time. Other types are stored as the grid returns them.
                        Row[pValueField] = Convert.ToDateTime( e.ChangedItem.Value ).ToString("MMM/d/yyyy H:mm:ss");
                    }
                    else
                    {
                        Row[ this.pValueField ] = e.ChangedItem.Value;
                    }
                }
                catch(Exception ex)
                {
                    // Any failure while filling the new row is rethrown as a plain Exception
                    // carrying the original message text.
                    throw new Exception("Add Property Grid Error (Please report to Technical support immediately): (No ValueID) \r\n" + ex.Message);
                }

                // The row joins the table only after its ID, reference and value columns are set.
                this.pValuesTable.Rows.Add( Row );
			}
            else if( p.ValueID != null )
			{// implies we update or delete the existing value
				try
				{
						// Rows.Find searches by the values table's primary key, which must be
						// defined. If no row has this ID, nothing is written.
						DataRow Row = this.pValuesTable.Rows.Find( p.ValueID );
						if( Row != null )
						{
							if(	e.ChangedItem.Value == null || e.ChangedItem.Value == DBNull.Value ||
								e.ChangedItem.Value.ToString() == string.Empty
								)
							{// Delete value
								// Delete marks the row for deletion, or removes it outright if it
								// was added and never accepted. Clearing ValueID makes the next
								// non-empty edit add a new row.
								Row.Delete();
								p.ValueID = null;
							}
							else
							{// Normal update
                                // Uses the same text format for DateTime values as the add branch,
                                // so stored dates look alike whichever branch wrote them.
                                if( p.TypeName.StartsWith("System.DateTime") )
                                {
                                    Row[ this.pValueField ] = Convert.ToDateTime( e.ChangedItem.Value ).ToString("MMM/d/yyyy H:mm:ss");
                                }
                                else
                                {
                                    Row[ this.pValueField ] = e.ChangedItem.Value;
                                }
								// Ends any edit in progress on the row after the new value is set.
								Row.EndEdit();
							}
						}
					}
				catch(Exception ex)	{	throw new Exception("Edit Property Grid Error (Please report to Technical support immediately): " + p.ValueID + "\r\n" + ex.Message);	}
			}

			// send event
			OnPropertyValueChanged( new PropertyValueChangedEventArgs( e.ChangedItem, e.OldValue ) );
		}

        private void pPropertyTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {

        }

        private void pValuesTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {

        }

        private void btnAddItem_Click(object sender, System.EventArgs e)
        {
            // Only forwards the click; what adding means is left to subscribers.
            if (AddButtonClicked != null)
                AddButtonClicked(this, System.EventArgs.Empty);
        }
    }

}
