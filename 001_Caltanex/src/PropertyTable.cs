/*
 * Lets a PropertyGrid show a set of properties defined at run time. PropertySpec holds one
 * property's metadata, PropertySpecCollection keeps the specs in order and finds them by name, and
 * PropertyTable implements ICustomTypeDescriptor so the grid asks it for its properties.
 * GetProperties makes a SpecDescriptor per spec, and each descriptor reads and writes through the
 * table's name indexer. Values therefore live in the table, keyed by name, and stay when the
 * descriptors are rebuilt; a name with no stored value reads as its spec's DefaultValue.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Caltanex
{
	/// <summary>
	/// One property shown by PropertyBrowser: its name, type, category and description, the
	/// attributes (type converter) it is edited with, and the ids of the database rows behind it.
	/// </summary>
	public class PropertySpec
	{
		private string pName;
		private string pTypeName;
		private string pCategory;
		private string pDescription;
		private Attribute[] pAttributes = new Attribute[0];
		private object pDefaultValue = null;

		public object ID = null;
		public object ValueID = null;
		public bool isMetric = true;
		public string[] Enums = new string[0];

		public PropertySpec(string name, Type type, string category, string description)
		{
			pName = name;
			// Only the assembly-qualified name is kept, and a null type throws here.
			// SpecDescriptor.PropertyType resolves the name again later.
			pTypeName = type.AssemblyQualifiedName;
			pCategory = category;
			pDescription = description;
		}

		public string Name { get { return pName; } set { pName = value; } }
		public string TypeName { get { return pTypeName; } set { pTypeName = value; } }
		public string Category { get { return pCategory; } set { pCategory = value; } }
		public string Description { get { return pDescription; } set { pDescription = value; } }
		/// <summary>
		/// A null is stored as an empty array, so GetProperties can copy the attributes without a
		/// null check.
		/// </summary>
		public Attribute[] Attributes { get { return pAttributes; } set { pAttributes = value == null ? new Attribute[0] : value; } }
		public object DefaultValue { get { return pDefaultValue; } set { pDefaultValue = value; } }
	}

	/// <summary>
	/// The properties of a PropertyTable, found by position or by name.
	/// </summary>
	public class PropertySpecCollection : CollectionBase
	{
		public PropertySpec this[int index]
		{
			get { return (PropertySpec)List[index]; }
		}

		public int Add(PropertySpec value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// The position of the first property with this name, or -1.
		/// </summary>
		public int IndexOf(string name)
		{
			return IndexOf(name, null);
		}

		/// <summary>
		/// The position of the property with this name in this category (any category when null),
		/// or -1.
		/// </summary>
		public int IndexOf(string name, string category)
		{
			// This is a linear scan where the first match wins, so a later spec with the same name
			// and category is never found.
			for (int i = 0; i < List.Count; i++)
				if (this[i].Name == name && (category == null || this[i].Category == category))
					return i;
			return -1;
		}
	}

	/// <summary>
	/// An object for a PropertyGrid whose properties are the PropertySpecs in Properties and whose
	/// values are kept by name (this[name]).
	/// </summary>
	public class PropertyTable : ICustomTypeDescriptor
	{
		private PropertySpecCollection pProperties = new PropertySpecCollection();
		private Hashtable pValues = new Hashtable();

		public PropertySpecCollection Properties
		{
			get { return pProperties; }
		}

		public object this[string name]
		{
			// A key stored with a null value still counts as present, so it returns null and not
			// the default. Specs with one name in different categories share a single value here.
			get { return pValues.Contains(name) ? pValues[name] : DefaultOf(name); }
			set { pValues[name] = value; }
		}

		private object DefaultOf(string name)
		{
			int i = pProperties.IndexOf(name);
			// The default comes from the first spec with this name in any category.
			return i < 0 ? null : pProperties[i].DefaultValue;
		}

		private class SpecDescriptor : PropertyDescriptor
		{
			private PropertyTable table;
			private PropertySpec spec;

			public SpecDescriptor(PropertyTable table, PropertySpec spec, Attribute[] attributes) : base(spec.Name, attributes)
			{
				this.table = table;
				this.spec = spec;
			}

			public override Type ComponentType { get { return typeof(PropertyTable); } }
			public override bool IsReadOnly { get { return false; } }
			/// <summary>
			/// Type.GetType with false returns null for a name it can't resolve, and then the grid
			/// edits the value as a string.
			/// </summary>
			public override Type PropertyType { get { return Type.GetType(spec.TypeName, false) ?? typeof(string); } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) {}
			public override bool ShouldSerializeValue(object component) { return false; }
			/// <summary>
			/// The component argument is ignored because the value always comes from the table that
			/// made this descriptor.
			/// </summary>
			public override object GetValue(object component) { return table[spec.Name]; }
			public override void SetValue(object component, object value)
			{
				table[spec.Name] = value;
				// This notifies handlers added through AddValueChanged on this descriptor.
				OnValueChanged(component, EventArgs.Empty);
			}
		}

		#region ICustomTypeDescriptor
		/// <summary>
		/// The attribute filter is ignored, so every spec is returned in collection order.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			ArrayList props = new ArrayList();
			foreach (PropertySpec spec in pProperties)
			{
				// The copy keeps the added Category and Description attributes out of
				// spec.Attributes. Without it they would pile up on each call.
				ArrayList attrs = new ArrayList(spec.Attributes);
				if (spec.Category != null) attrs.Add(new CategoryAttribute(spec.Category));
				if (spec.Description != null) attrs.Add(new DescriptionAttribute(spec.Description));
				props.Add(new SpecDescriptor(this, spec, (Attribute[])attrs.ToArray(typeof(Attribute))));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])props.ToArray(typeof(PropertyDescriptor)));
		}

		public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return null; }
		public PropertyDescriptor GetDefaultProperty() { return null; }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
		public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
		/// <summary>
		/// The grid passes this owner to GetValue and SetValue as the component.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
		#endregion
	}
}
