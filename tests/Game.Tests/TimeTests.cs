using System;
using Xunit;

// J14: TimeManager as hot-fix Lua reaches it through TimeManagerWrap; every answer is checked against TimeManager's
// own answer in C#. The server offset and the zone are process state: each test puts them back.
public class TimeTests : IDisposable
{
    readonly int zone = TimeManager._timeZoneOffset;

    public TimeTests()
    {
        HotFixTests.StartLua();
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
        int now = TimeManager.GetEpoch();
        Assert.InRange((long)r[0], now - 1, now);
        Assert.InRange((double)r[1] / 1000, now - 1, now + 1);
        Assert.InRange((long)r[2], 3599, 3600);       // a second may tick between the calls
        Assert.InRange((long)r[3], 3600, 3601);
        Assert.InRange((long)r[4], 3660, 3661);
        Assert.InRange((long)r[5], TimeManager.GetSecond() - 1, TimeManager.GetSecond());
        Assert.Equal((long)TimeManager.GetEpochByLongTime(1700000000999), r[6]);
    }

    [Fact]
    public void ZoneOffsetMovesTheDayAndTheClock()
    {
        const int t = 1700000000;
        object[] r = Run(@"
local t = ...
TimeManager.SetTimeZoneOffset(8)
local east = { TimeManager._timeZoneOffset, TimeManager.GetStartDay(t), TimeManager.GetEpochString(t) }
TimeManager._timeZoneOffset = -5 * 3600
return east[1], east[2], east[3], TimeManager.GetStartDay(t), TimeManager.GetEpochString(t)", t);
        TimeManager.SetTimeZoneOffset(8);
        Assert.Equal(8L * 3600, r[0]);
        Assert.Equal((long)TimeManager.GetStartDay(t), r[1]);
        Assert.Equal(TimeManager.GetEpochString(t), r[2]);
        TimeManager._timeZoneOffset = -5 * 3600;
        Assert.Equal((long)TimeManager.GetStartDay(t), r[3]);
        Assert.Equal(TimeManager.GetEpochString(t), r[4]);
        Assert.NotEqual(r[2], r[4]);
    }

    [Fact]
    public void EachStringFormatAndItsParser()
    {
        int t = TimeManager.GetEpochByDateTime(2026, 3, 8, 21, 5, 9);
        TimeManager.SetTimeSynServer(t);
        object[] r = Run(@"
local t = ...
local full, day, clock = TimeManager.GetEpochString(t), TimeManager.GetEpochDayString(t), TimeManager.GetEpochSecondString(t)
return TimeManager.GetEpochByDateTime(2026, 3, 8, 21, 5, 9), full, day, clock, TimeManager.GetEpochSecondSignString(t),
    TimeManager.GetWeekDay(t), TimeManager.GetTimeString(t, 'yyyy/MM/dd HH:mm'), TimeManager.GetTimeString(t, 'yyyy/MM/dd', '.'),
    TimeManager.GetUTFromFullTimeString(full), TimeManager.GetEpochFormStr(day, clock), TimeManager.GetUTFromTimeString(clock),
    TimeManager.GetNowDayEpochFromString('08:30:00'), TimeManager.GetTime(full),
    TimeManager.GetTimeBeforeStr(30) .. '|' .. TimeManager.GetTimeBeforeStr(3700) .. '|' .. TimeManager.GetTimeBeforeStr(90000),
    TimeManager.GetTimeAfterStr(t + 125) .. '|' .. TimeManager.GetTimeAfterStr(t + 2 * 86400 + 9)", t);
        string full = TimeManager.GetEpochString(t);
        Assert.Equal((long)t, r[0]);
        Assert.Equal(full, r[1]);
        Assert.Equal(TimeManager.GetEpochDayString(t), r[2]);
        Assert.Equal(TimeManager.GetEpochSecondString(t), r[3]);
        Assert.Equal(TimeManager.GetEpochSecondSignString(t), r[4]);
        Assert.Equal((long)TimeManager.GetWeekDay(t), r[5]);
        Assert.Equal(TimeManager.GetTimeString(t, "yyyy/MM/dd HH:mm"), r[6]);
        Assert.Equal(TimeManager.GetTimeString(t, "yyyy/MM/dd", "."), r[7]);
        Assert.Equal((long)t, r[8]);
        Assert.Equal((long)t, r[9]);
        Assert.Equal((long)TimeManager.GetUTFromTimeString(TimeManager.GetEpochSecondString(t)), r[10]);
        Assert.Equal((long)TimeManager.GetNowDayEpochFromString("08:30:00"), r[11]);
        Assert.Equal(TimeManager.GetTime(full), r[12]);
        Assert.Equal(string.Join("|", TimeManager.GetTimeBeforeStr(30), TimeManager.GetTimeBeforeStr(3700),
            TimeManager.GetTimeBeforeStr(90000)), r[13]);
        Assert.Equal(TimeManager.GetTimeAfterStr(t + 125) + "|" + TimeManager.GetTimeAfterStr(t + 2 * 86400 + 9), r[14]);
    }
}
