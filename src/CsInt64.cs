using System;
using UnityEngine;
/// <summary>
/// Struct wrapper around a long. The public value field is copied with the struct, not shared.
/// </summary>
[LuaExport]
public struct CsInt64 : ICsValueType
{
    public long value;

    public CsInt64(long value)
    {
        this.value = value;
    }

    /// <summary>
    /// Returns the runtime value of the Value Type
    /// </summary>
    /// <returns></returns>
    public object GetValue()
    {
        // Returns the boxed long, not the wrapper. Equals(object) on the result against a CsInt64
        // is false.
        return value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is a <see cref="CsInt64"/> with the same value as this instance; otherwise, false.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override bool Equals(object obj)
    {
        // Only a boxed CsInt64 matches. A boxed long of equal value returns false, so use
        // Equals(long) for raw values.
        if (!(obj is CsInt64))
        {
            return false;
        }
        return value == ((CsInt64)obj).value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.Int64"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(CsInt64 obj)
    {
        return value == obj.value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.Int64"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(long obj)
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
    /// Compares this instance to a specified <see cref="T:System.Int64"/> object and indicates whether this instance is less than, equal to, or greater than the specified <see cref="T:System.Int64"/> object.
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
    public int CompareTo(CsInt64 obj)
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
        if (obj is CsInt64)
        {
            return value.CompareTo(((CsInt64)obj).value);
        }
        // Other arguments go to long.CompareTo(object). Null ranks below this instance, a boxed
        // long compares by value, and any other type, even a boxed int, throws ArgumentException.
        return value.CompareTo(obj);
    }

    public static implicit operator CsInt64(long value)
    {
        return new CsInt64(value);
    }

    public static implicit operator long(CsInt64 value)
    {
        return value.value;
    }

    public static CsInt64 operator ++(CsInt64 input)
    {
        // Changes only the parameter copy and returns it; x++ assigns the result back. In an
        // unchecked context 9223372036854775807 wraps to -9223372036854775808.
        input.value++;
        return input;
    }

    public static CsInt64 operator --(CsInt64 input)
    {
        // In an unchecked context -9223372036854775808 wraps to 9223372036854775807.
        input.value--;
        return input;
    }
}
