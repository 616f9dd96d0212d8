/*
 * Forwards an opcode, function name and arguments to whatever handler OnLocalRecive holds, doing
 * nothing when none is set.
 */
using HedgehogTeam.EasyTouch;
using System;

//本地消息通讯
[LuaExportAttribute]
public class LocalMessage
{
    public static Action<LocalOpcodes, string, object[]> OnLocalRecive;

    public static void SendLocalMessage(LocalOpcodes localOpcodes, string func, params object[] parameter)
    {
        OnLocalRecive?.Invoke(localOpcodes, func, parameter);
    }
}
