/*
 * Works in int Unix seconds throughout. GetEpochSyn adds synOffset, set by SetTimeSynServer, to
 * the device clock to follow the server. Text and calendar values are wall-clock time in the zone
 * given by _timeZoneOffset: ToLocal adds the offset before formatting and ToEpoch subtracts it
 * after parsing, so the DateTimeKind.Utc labels on those values mean nothing by themselves.
 * GetStartDay finds midnight in that same zone, and GetSecond and GetNowDayEpochFromString build
 * on it.
 */
using System;
using System.Globalization;

/// <summary>
/// 时间：epoch 为 UTC 秒数；服务器同步时间 = 本地时间 + 与服务器的差值；
/// 显示和解析按 _timeZoneOffset（秒）所在时区的时间，格式 yyyy-MM-dd HH:mm:ss
/// </summary>
public class TimeManager
{
    private const string DayFormat = "yyyy-MM-dd";
    private const string SecondFormat = "HH:mm:ss";
    private const string FullFormat = DayFormat + " " + SecondFormat;
    private const int DaySeconds = 86400;

    //时区偏移（秒），默认本机时区
    public static int _timeZoneOffset = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalSeconds;

    //服务器时间 - 本地时间（秒）
    private static int synOffset = 0;

    //服务器下发的时区（小时，如 8 表示 UTC+8）
    public static void SetTimeZoneOffset(int timeZone)
    {
        // Whole hours only: 8 gives 28800.
        _timeZoneOffset = timeZone * 3600;
    }

    public static int GetEpoch()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    public static double GetEpochMill()
    {
        return (DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;
    }

    //毫秒时间戳转 epoch
    public static int GetEpochByLongTime(long time)
    {
        return (int)(time / 1000);
    }

    public static int GetEpochByDateTime(int year, int month, int day, int hour, int minute, int second)
    {
        return ToEpoch(new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc));
    }

    public static int GetEpochSyn()
    {
        return GetEpoch() + synOffset;
    }

    //记录服务器当前时间，返回与本地时间的差值
    public static int SetTimeSynServer(int nowEpoch)
    {
        // Server 1000 and device 990 give 10, which every later GetEpochSyn adds.
        synOffset = nowEpoch - GetEpoch();
        return synOffset;
    }

    //今天已过去的秒数（服务器时间）
    public static int GetSecond()
    {
        int now = GetEpochSyn();
        return now - GetStartDay(now);
    }

    public static int GetFitureSyn(int deltaTime)
    {
        return GetEpochSyn() + deltaTime;
    }

    //date: yyyy-MM-dd, time: HH:mm:ss
    public static int GetEpochFormStr(string date, string time)
    {
        return GetUTFromFullTimeString(date.Trim() + " " + time.Trim());
    }

    public static string GetEpochString(int timeStamp)
    {
        return GetTimeString(timeStamp, FullFormat);
    }

    public static string GetEpochDayString(int timeStamp)
    {
        return GetTimeString(timeStamp, DayFormat);
    }

    //1 = 星期一 ... 7 = 星期日
    public static int GetWeekDay(int time)
    {
        int day = (int)ToLocal(time).DayOfWeek;
        // DayOfWeek counts Sunday as 0, so it is moved to 7.
        return day == 0 ? 7 : day;
    }

    public static string GetEpochSecondString(int epoch)
    {
        return GetTimeString(epoch, SecondFormat);
    }

    public static string GetEpochSecondSignString(int epoch)
    {
        return GetTimeString(epoch, "HH时mm分ss秒");
    }

    //今天（服务器时间）HH:mm:ss 时刻的 epoch
    public static int GetNowDayEpochFromString(string timeString)
    {
        return GetStartDay(GetEpochSyn()) + GetUTFromTimeString(timeString);
    }

    //formatStr 为 .NET 日期格式，如 yyyy/MM/dd HH:mm
    public static string GetTimeString(int time, string formatStr)
    {
        return ToLocal(time).ToString(formatStr, CultureInfo.InvariantCulture);
    }

    //同上，格式中的日期分隔符 '/' 换成 delimeter
    public static string GetTimeString(int time, string formatStr, string delimeter)
    {
        // Clone is needed because the invariant culture's format info is read-only, and setting
        // DateSeparator on it would throw.
        DateTimeFormatInfo info = (DateTimeFormatInfo)CultureInfo.InvariantCulture.DateTimeFormat.Clone();
        info.DateSeparator = delimeter;
        // Only '/' in the format is the date-separator placeholder; a literal '-' stays as
        // written.
        return ToLocal(time).ToString(formatStr, info);
    }

    public static DateTime GetTime(string timeStr)
    {
        return DateTime.Parse(timeStr, CultureInfo.InvariantCulture);
    }

    //已过去 second 秒的描述
    public static string GetTimeBeforeStr(int second)
    {
        if (second >= DaySeconds)
        {
            return second / DaySeconds + "天前";
        }
        if (second >= 3600)
        {
            return second / 3600 + "小时前";
        }
        if (second >= 60)
        {
            return second / 60 + "分钟前";
        }
        return "刚刚";
    }

    //距离 time（epoch）还有多久的描述
    public static string GetTimeAfterStr(int time)
    {
        // Times already past are clamped to 0 and read "0秒后".
        int left = Math.Max(time - GetEpochSyn(), 0);
        if (left >= DaySeconds)
        {
            return left / DaySeconds + "天后";
        }
        if (left >= 3600)
        {
            return left / 3600 + "小时后";
        }
        if (left >= 60)
        {
            return left / 60 + "分钟后";
        }
        return left + "秒后";
    }

    //yyyy-MM-dd HH:mm:ss 转 epoch
    public static int GetUTFromFullTimeString(string timeString)
    {
        // ParseExact is strict: each field needs its full width, so a single-digit month fails
        // with FormatException.
        DateTime time = DateTime.ParseExact(timeString.Trim(), FullFormat, CultureInfo.InvariantCulture);
        return ToEpoch(DateTime.SpecifyKind(time, DateTimeKind.Utc));
    }

    //HH:mm:ss 转当天的秒数
    public static int GetUTFromTimeString(string timeString)
    {
        // TimeSpan.Parse also reads a bare number as days, so "5" gives 432000.
        return (int)TimeSpan.Parse(timeString.Trim(), CultureInfo.InvariantCulture).TotalSeconds;
    }

    //time 所在那天 0 点的 epoch
    public static int GetStartDay(int time)
    {
        // With offset 28800 and time 100: local is 28900; subtracting 28900, then 28800, gives
        // -28800, which is midnight of that day in UTC+8.
        long local = (long)time + _timeZoneOffset;
        return (int)(local - Mod(local, DaySeconds) - _timeZoneOffset);
    }

    private static DateTime ToLocal(int epoch)
    {
        return DateTime.UnixEpoch.AddSeconds((long)epoch + _timeZoneOffset);
    }

    private static int ToEpoch(DateTime local)
    {
        return (int)((long)(local - DateTime.UnixEpoch).TotalSeconds - _timeZoneOffset);
    }

    private static long Mod(long value, long divisor)
    {
        long r = value % divisor;
        // C#'s % keeps the dividend's sign: -5 % 86400 is -5, corrected here to 86395, so times
        // before the epoch fall back to the earlier day.
        return r < 0 ? r + divisor : r;
    }
}
