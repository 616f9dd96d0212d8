/*
 * Calls TimeManager through the Lua bridge with LuaApiTests.Run, so each answer is checked after
 * it has crossed back from Lua, where integers come back as long. The constructor starts Lua with
 * HotFixTests.StartLua and fixes the zone offset at 8 hours. Dispose restores the saved zone and
 * syncs the server time to local time. Expected values are fixed epochs worked out for that zone.
 */
using System;
using Xunit;

// TimeManager as hot-fix Lua reaches it through TimeManagerWrap; the answers are worked out by hand for the
// zone UTC+8 (2026-03-08 21:05:09 +8 is 1772975109, a Sunday). The server offset and the zone are process state:
// each test puts them back.
public class TimeTests : IDisposable
{
    const int T = 1772975109;
    /// <summary>
    /// This initializer runs before the constructor body, so it saves the zone as it was before the
    /// test set it.
    /// </summary>
    readonly int zone = TimeManager._timeZoneOffset;

    public TimeTests()
    {
        HotFixTests.StartLua();
        TimeManager._timeZoneOffset = 8 * 3600;
    }

    public void Dispose()
    {
        TimeManager._timeZoneOffset = zone;
        TimeManager.SetTimeSynServer(TimeManager.GetEpoch());
    }

    static object[] Run(string chunk, params object[] args) => LuaApiTests.Run(chunk, args);

    [Fact]
    public void EpochLocalAndServerSynchronised()
    {
        object[] r = Run(@"
local now = TimeManager.GetEpoch()
return now, TimeManager.GetEpochMill(), TimeManager.SetTimeSynServer(now + 3600), TimeManager.GetEpochSyn() - now,
    TimeManager.GetFitureSyn(60) - now, TimeManager.GetSecond(), TimeManager.GetEpochByLongTime(1700000000999)");
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        // now is taken after the Lua call returns, so GetEpoch may be up to one second behind it.
        Assert.InRange((long)r[0], now - 1, now);
        Assert.InRange((double)r[1] / 1000, now - 1, now + 1);
        // SetTimeSynServer returns the offset it set: 3600, or 3599 if a second passed between the
        // two GetEpoch reads.
        Assert.InRange((long)r[2], 3599, 3600);       // a second may tick between the calls
        Assert.InRange((long)r[3], 3600, 3601);
        // GetFitureSyn(60) is the server time plus 60, so it lies 3660 or 3661 s ahead of now.
        Assert.InRange((long)r[4], 3660, 3661);
        long second = ((long)r[0] + 3600 + 8 * 3600) % 86400;    // seconds since midnight at +8, server time
        Assert.InRange((long)r[5], second, second + 1);
        // GetEpochByLongTime takes milliseconds and drops the rest: 1700000000999 gives
        // 1700000000.
        Assert.Equal(1700000000L, r[6]);
    }

    [Fact]
    public void ZoneOffsetMovesTheDayAndTheClock()
    {
        // SetTimeZoneOffset takes hours and stores seconds: -5 becomes -18000.
        object[] r = Run(@"
local t = ...
local east = { TimeManager.GetStartDay(t), TimeManager.GetEpochString(t) }
TimeManager.SetTimeZoneOffset(-5)
return east[1], east[2], TimeManager._timeZoneOffset, TimeManager.GetStartDay(t), TimeManager.GetEpochString(t)", 1700000000);
        // At +8, 1700000000 reads 06:13:20, and its day starts 22400 s earlier, at 1699977600. At
        // -5 the same instant reads 17:13:20 of the day before, whose start is 62000 s earlier, at
        // 1699938000.
        Assert.Equal(new object[] { 1699977600L, "2023-11-15 06:13:20", -18000L, 1699938000L, "2023-11-14 17:13:20" }, r);
    }

    [Fact]
    public void EachStringFormatAndItsParser()
    {
        // The server time is fixed at T, so GetNowDayEpochFromString and the before and after
        // strings count from T.
        TimeManager.SetTimeSynServer(T);
        object[] r = Run(@"
local t = ...
local full, day, clock = TimeManager.GetEpochString(t), TimeManager.GetEpochDayString(t), TimeManager.GetEpochSecondString(t)
return TimeManager.GetEpochByDateTime(2026, 3, 8, 21, 5, 9), full, day, clock, TimeManager.GetEpochSecondSignString(t),
    TimeManager.GetWeekDay(t), TimeManager.GetTimeString(t, 'yyyy/MM/dd HH:mm'), TimeManager.GetTimeString(t, 'yyyy/MM/dd', '.'),
    TimeManager.GetUTFromFullTimeString(full), TimeManager.GetEpochFormStr(day, clock), TimeManager.GetUTFromTimeString(clock),
    TimeManager.GetNowDayEpochFromString('08:30:00'), TimeManager.GetTime(full),
    TimeManager.GetTimeBeforeStr(30) .. '|' .. TimeManager.GetTimeBeforeStr(3700) .. '|' .. TimeManager.GetTimeBeforeStr(90000),
    TimeManager.GetTimeAfterStr(t + 125) .. '|' .. TimeManager.GetTimeAfterStr(t + 2 * 86400 + 9)", T);
        // 75909 is 21*3600 + 5*60 + 9, the seconds since midnight for 21:05:09. T minus 75909 is
        // the day start, 1772899200, and adding 8.5 hours gives 1772929800. Sunday comes back as
        // 7. 30 s reads as just now, 3700 s as 1 hour, 90000 s as 1 day.
        Assert.Equal(new object[]
        {
            (long)T, "2026-03-08 21:05:09", "2026-03-08", "21:05:09", "21时05分09秒", 7L, "2026/03/08 21:05", "2026.03.08",
            (long)T, (long)T, 75909L, 1772929800L, new DateTime(2026, 3, 8, 21, 5, 9), "刚刚|1小时前|1天前", "2分钟后|2天后",
        }, r);
    }
}
