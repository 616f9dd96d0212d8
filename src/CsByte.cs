using System;
using UnityEngine;

/// <summary>
/// Struct wrapper around a byte. The value field is public and mutable, but each copy of the struct
/// holds its own value.
/// </summary>
[LuaExport]
public struct CsByte : ICsValueType
{
    public byte value;

    public CsByte(byte value)
    {
        this.value = value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is a <see cref="CsByte"/> with the same value as this instance; otherwise, false.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override bool Equals(object obj)
    {
        // Only a boxed CsByte can be equal here. A boxed plain byte with the same value returns
        // false, so use Equals(byte) for raw bytes.
        if (!(obj is CsByte))
        {
            return false;
        }
        return value == ((CsByte)obj).value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.Byte"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(CsByte obj)
    {
        return value == obj.value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.Byte"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(byte obj)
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
        // Hashes like the wrapped byte, so CsByte keys spread the same way byte keys do.
        return value.GetHashCode();
    }

    /// <summary>
    /// Compares this instance to a specified <see cref="T:System.Byte"/> object and indicates whether this instance is less than, equal to, or greater than the specified <see cref="T:System.Byte"/> object.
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
    public int CompareTo(CsByte obj)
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
        if (obj is CsByte)
        {
            return value.CompareTo(((CsByte)obj).value);
        }
        // Any argument that is not a CsByte goes to byte.CompareTo(object). Null gives a positive
        // result, a boxed byte compares by value, and any other type throws ArgumentException.
        return value.CompareTo(obj);
    }

    /// <summary>
    /// Returns the runtime value of the Value Type
    /// </summary>
    /// <returns></returns>
    public object GetValue()
    {
        // Returns the boxed byte, not the wrapper. Equals(object) on the result against a CsByte
        // is false.
        return value;
    }

    public static implicit operator CsByte(byte value)
    {
        return new CsByte(value);
    }

    public static implicit operator byte(CsByte value)
    {
        return value.value;
    }


    public static CsByte operator ++(CsByte input)
    {
        // Works on the parameter copy and returns it; for x++ and ++x, C# stores the result back
        // into the variable. In an unchecked context 255 wraps to 0.
        input.value++;
        return input;
    }

    public static CsByte operator --(CsByte input)
    {
        // In an unchecked context 0 wraps to 255.
        input.value--;
        return input;
    }
}
