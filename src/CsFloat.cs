using System;
using UnityEngine;

/// <summary>
/// Struct wrapper around a float. Unlike the integer wrappers, it defines no ++ or -- operators.
/// </summary>
[LuaExport]
public struct CsFloat : ICsValueType
{
    public float value;
    public CsFloat(float value)
    {
        this.value = value;
    }

    /// <summary>
    /// Returns the runtime value of the Value Type
    /// </summary>
    /// <returns></returns>
    public object GetValue()
    {
        // Returns the boxed float rather than the wrapper.
        return value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is a <see cref="CsFloat"/> with the same value as this instance; otherwise, false.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override bool Equals(object obj)
    {
        if (!(obj is CsFloat))
        {
            return false;
        }
        // Uses ==, so a NaN value is never equal, even to itself, while 0f and -0f count as equal.
        return value == ((CsFloat)obj).value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.Float"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(CsFloat obj)
    {
        return value == obj.value;
    }

    /// <summary>
    /// Returns a value indicating whether this instance is equal to a specified object.
    /// </summary>
    /// <returns>
    /// true if obj is an instance of <see cref="T:System.Float"/> and equals the value of this instance; otherwise, false.
    /// </returns>
    public bool Equals(float obj)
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
    /// Compares this instance to a specified <see cref="T:System.Float"/> object and indicates whether this instance is less than, equal to, or greater than the specified <see cref="T:System.Float"/> object.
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
    public int CompareTo(CsFloat obj)
    {
        // float.CompareTo orders NaN below every other value and treats two NaNs as equal, so
        // ordering and Equals disagree on NaN.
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
        if (obj is CsFloat)
        {
            return value.CompareTo(((CsFloat)obj).value);
        }
        // Other arguments go to float.CompareTo(object). Null gives a positive result, a boxed
        // float compares by value, and any other type, including a boxed double, throws
        // ArgumentException.
        return value.CompareTo(obj);
    }

    public static implicit operator CsFloat(float value)
    {
        return new CsFloat(value);
    }

    public static implicit operator float(CsFloat value)
    {
        return value.value;
    }
}
