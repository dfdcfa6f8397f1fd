/*
 * Describes one variable: its name, index, data type, default value, allowed range and values,
 * flags and vendor extensions, all read-only outside the assembly. The data type string is
 * converted once through Argument.DataTypeFromString. MakeNewValue then uses that type to turn
 * text into a typed value through Argument.ValueFromString.
 */
namespace XDOPLib
{
  using System;
  using XDOP;
  using System.Collections.Generic;
  using XDOP.General;
  using XDOP.DataTypes;

  public class Variable
  {
    internal string MyName;
    public string Name
    {
      get
      {
        return (MyName);
      }
    }

    internal int MyIndex;
    public int Index
    {
      get
      {
        return (MyIndex);
      }
    }

    internal dataTypes MyDataType;
    public dataTypes DataType
    {
      get
      {
        return (MyDataType);
      }
    }

    internal string MyDefaultValue;
    public string DefaultValue
    {
      get
      {
        return (MyDefaultValue);
      }
    }

    internal AllowedValueRange MyValueRange;
    public AllowedValueRange ValueRange
    {
      get { return MyValueRange; }
    }

    internal ServiceDescription.AllowedValueList MyAllowedValueList;
    public ServiceDescription.AllowedValueList AllowedValueList
    {
      get
      {
        return MyAllowedValueList;
      }
    }

    internal string MyFlags;
    public string Flags
    {
      get
      {
        return (MyFlags);
      }
    }

		internal List<VendorExtensionDescription> MyVendorExtensions;
    public List<VendorExtensionDescription> VendorExtensions
    {
      get { return MyVendorExtensions; }
    }

    public Variable(string name, int index, string dataType, string Flags, string defaultvalue, AllowedValueRange valueRange, ServiceDescription.AllowedValueList AllowedValues, List<VendorExtensionDescription> vendorExtensions)
    {
      this.MyName = name;
      this.MyIndex = index;
      this.MyDataType = Argument.DataTypeFromString(dataType);
      this.MyDefaultValue = defaultvalue;
      this.MyAllowedValueList = AllowedValues;
      this.MyValueRange = valueRange;
      this.MyFlags = Flags;
      this.MyVendorExtensions = vendorExtensions;
    }

    /// <summary>
    /// Fills the optional parts with placeholders: a null default, an allowed value list built from
    /// two nulls, a range with minimum, maximum and step all NaN, and empty vendor extension lists.
    /// </summary>
    public Variable(string name, int index, string dataType, string Flags)
    {
      this.MyName = name;
      this.MyIndex = index;
      this.MyDataType = Argument.DataTypeFromString(dataType);
      this.MyDefaultValue = null;
      this.MyAllowedValueList = new ServiceDescription.AllowedValueList(null, null);
      MyValueRange = new AllowedValueRange(double.NaN, double.NaN, double.NaN, new List<VendorExtensionDescription>());
      this.MyFlags = Flags;
      this.MyVendorExtensions = new List<VendorExtensionDescription>();
    }

    public object MakeNewValue(String newValue)
    {
      return Argument.ValueFromString(this.DataType, newValue);
    }

    /// <summary>
    /// A struct, so ValueRange returns a copy of the numbers. The copy still shares the same
    /// VendorExtensions list with the stored range.
    /// </summary>
    public struct AllowedValueRange
    {
      internal double Minimum;
      internal double Maximum;
      internal double Step;
      internal List<VendorExtensionDescription> VendorExtensions;

      internal AllowedValueRange(double minimum, double maximum, double step, List<VendorExtensionDescription> vendorExtensions)
      {
        this.Minimum = minimum;
        this.Maximum = maximum;
        this.Step = step;
        this.VendorExtensions = vendorExtensions;
      }
    }
  }
}
