using System;
using UnityEngine;

/// <summary>
/// Struct wrapper around a uint. The public value field is copied with the struct, not shared.
/// </summary>
[LuaExport]
public struct CsUInt32 : ICsValueType
{
    public uint value;

    public CsUInt32(uint value)
    {
        this.value = value;
    }


    /// <summary>
    /// Returns the runtime value of the Value Type
    /// </summary>
    /// <returns></returns>
    public object GetValue()
    {
        // Returns the boxed uint, not the wrapper. Equals(object) on the result against a CsUInt32
        // is false.
        return value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is a <see cref="CsUInt32"/> with the same value as this instance; otherwise, false.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override bool Equals(object obj)
    {
        // Only a boxed CsUInt32 matches. A boxed uint of equal value returns false, so use
        // Equals(uint) for raw values.
        if (!(obj is CsUInt32))
        {
            return false;
        }
        return value == ((CsUInt32)obj).value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.UInt32"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(CsUInt32 obj)
    {
        return value == obj.value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.UInt32"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(uint obj)
    {
        return value == obj;
    }

    /// <summary>
    /// Converts the numeric value of this instance to its equivalent string representation.
    /// </summary>
    /// <returns>
    /// A string that represents the value of this instance.
    /// </returns>
    public override string ToString()
    {
        return value.ToString();
    }

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer that is the hash code for this instance.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override int GetHashCode()
    {
        return value.GetHashCode();
    }

    /// <summary>
    /// Compares this instance to a specified <see cref="T:System.UInt32"/> object and indicates whether this instance is less than, equal to, or greater than the specified <see cref="T:System.UInt32"/> object.
    /// </summary>
    /// <returns>
    /// A signed number indicating the relative values of this instance and the <paramref name="value"/> parameter.
    /// Value
    /// Description
    /// Less than zero
    /// This instance is less than <paramref name="value"/>.
    /// Zero
    /// This instance is equal to <paramref name="value"/>.
    /// Greater than zero
    /// This instance is greater than <paramref name="value"/>.
    /// </returns>
    public int CompareTo(CsUInt32 obj)
    {
        return value.CompareTo(obj.value);
    }

    /// <summary>
    /// Compares this instance to a specified object and indicates whether this instance is less than, equal to, or greater than the specified object.
    /// </summary>
    /// <returns>
    /// A signed number indicating the relative values of this instance and the <paramref name="value"/> parameter.
    /// Value
    /// Description
    /// Less than zero
    /// This instance is less than <paramref name="value"/>.
    /// Zero
    /// This instance is equal to <paramref name="value"/>.
    /// Greater than zero
    /// This instance is greater than <paramref name="value"/>.
    /// </returns>
    public int CompareTo(object obj)
    {
        if (obj is CsUInt32)
        {
            return value.CompareTo(((CsUInt32)obj).value);
        }
        // Other arguments go to uint.CompareTo(object). Null ranks below this instance, a boxed
        // uint compares by value, and any other type, even a boxed int, throws ArgumentException.
        return value.CompareTo(obj);
    }


    public static implicit operator CsUInt32(uint value)
    {
        return new CsUInt32(value);
    }

    public static implicit operator uint(CsUInt32 value)
    {
        return value.value;
    }


    public static CsUInt32 operator ++(CsUInt32 input)
    {
        // Changes only the parameter copy and returns it; x++ assigns the result back. In an
        // unchecked context 4294967295 wraps to 0.
        input.value++;
        return input;
    }

    public static CsUInt32 operator --(CsUInt32 input)
    {
        // In an unchecked context 0 wraps to 4294967295.
        input.value--;
        return input;
    }

}
