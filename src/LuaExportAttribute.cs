/*
 * Marks a class or struct, possibly several times per type and not inherited, with an optional
 * positional string and a settable integer; LuaFactory carries it without arguments.
 */
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = true)]
public class LuaExportAttribute : Attribute
{
    private readonly string positionalString;

    public LuaExportAttribute(string positionalString)
    {
        this.positionalString = positionalString;
    }

    public LuaExportAttribute()
    {
    }

    public string PositionalString
    {
        get { return positionalString; }
    }

    public int NamedInt { get; set; }
}
