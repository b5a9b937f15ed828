using System;
using System.Globalization;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
namespace Caltanex
{
    // This class implements type converter for Margins object, it knows how to
    // convert the object from and to other objects by following the conversion
    // rules specified by its public methods.
    public class MarginsConverter : ExpandableObjectConverter
    {
        // This method determines if the converter can convert from this type.
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Strings take the form "left,right", for example "10,20".
            if (sourceType == typeof(string))
            { return true; }
            if (sourceType == typeof(Margins))
            { return true; }
            return base.CanConvertFrom(context, sourceType);
        }

        // This method determines if the converter can convert to this type.
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // In the code data member can be initialized directly.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            { return true; }
            // An int target is handled by Margins.ToInt32.
            if (destinationType == typeof(int))
            { return true; }
            if (destinationType == typeof(string))
            { return true; }
            if (destinationType == typeof(Margins))
            { return true; }
            return base.CanConvertTo(context, destinationType);
        }

        // This method converts from desinationType to this type.
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                short left, right;
                try
                {
                    // Text after the second comma is ignored. Fewer than two parts or values
                    // outside the Int16 range raise InvalidOperationException.
                    string[] values = ((string)value).Split((",").ToCharArray());
                    left = Convert.ToInt16(values[0]);
                    right = Convert.ToInt16(values[1]);
                }
                catch (Exception ex)
                { throw new InvalidOperationException((string)value + " is not a valid value for Int16"); }
                return new Margins(left, right);
            }
            if (value is Margins)
            { return value; }
            return base.ConvertFrom(context, culture, value);
        }


        // This method converts from this type to another type.
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null value throws here, before the base converter is reached.
            if (value.GetType() == typeof(Margins))
            {
                Margins margins = (Margins)value;
                if (destinationType == typeof(int))
                { return margins.ToInt32(); }
                if (destinationType == typeof(string))
                { return margins.ToString(); }
                if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                {
                    // The designer serializes Margins as a call to the (short, short) constructor,
                    // so that constructor must keep existing.
                    ConstructorInfo ci = typeof(Margins).GetConstructor(new Type[] { typeof(short), typeof(short) });
                    return new InstanceDescriptor(ci, new object[] { margins.Left, margins.Right });
                }
            }
            else if (destinationType == typeof(Margins))
            {
                if (value is Margins)
                { return value; }
                // Repeats the string parsing from ConvertFrom; the two copies must be kept in
                // step.
                if (value is string)
                {
                    short left, right;
                    try
                    {
                        string[] values = ((string)value).Split((",").ToCharArray());
                        left = Convert.ToInt16(values[0]);
                        right = Convert.ToInt16(values[1]);
                    }
                    catch (Exception ex)
                    { throw new InvalidOperationException((string)value + " is not a valid value for Int16"); }
                    return new Margins(left, right);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
