using System;
using System.Linq;
using Xunit;

// The Cs* value types that Lua receives instead of boxed numbers.
public class ValueTypeTests
{
    [Fact]
    public void EqualityComparisonConversionsAndSteps()
    {
        CsInt32 a = 5;
        Assert.True(a.Equals(new CsInt32(5)));
        Assert.True(a.Equals(5));
        // The int overload matches 5, but a boxed int is not equal through the object overload.
        Assert.False(a.Equals((object)5));
        Assert.Equal("5", a.ToString());
        Assert.True(new CsInt64(1).CompareTo(new CsInt64(2)) < 0);
        Assert.True(new CsFloat(2.5f).CompareTo(new CsFloat(1f)) > 0);
        Assert.Equal(0, new CsUInt64(ulong.MaxValue).CompareTo(ulong.MaxValue));
        // the object overload also takes a boxed value of its own type, as non-generic sorting passes it
        Assert.Equal(new[] { -1, 1, 0, -1, 1, -1, 1 }, new[] {
            new CsByte(1).CompareTo((object)new CsByte(2)), new CsFloat(2f).CompareTo((object)new CsFloat(1f)),
            new CsInt16(3).CompareTo((object)new CsInt16(3)), new CsInt32(-1).CompareTo((object)new CsInt32(1)),
            new CsInt64(9).CompareTo((object)new CsInt64(8)), new CsUInt32(1).CompareTo((object)new CsUInt32(7)),
            new CsUInt64(ulong.MaxValue).CompareTo((object)new CsUInt64(0)) }.Select(Math.Sign));
        Assert.Equal((short)3, (short)new CsInt16(3));
        Assert.Equal(7u, (uint)new CsUInt32(7));

        CsByte b = 255;
        // Steps wrap without an overflow error: 255 + 1 gives 0, and 0 - 1 gives uint.MaxValue.
        b++;
        Assert.Equal((byte)0, (byte)b);
        CsUInt32 u = 0;
        u--;
        Assert.Equal(uint.MaxValue, (uint)u);
    }
}
