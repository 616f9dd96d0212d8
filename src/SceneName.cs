/*
 * Holds scene name strings as constants marked with LuaExport for Lua; values such as "Login" and
 * "CheckAssets" match the literals that CheckAssets uses.
 */
using CustomPacket;

[LuaExport]public class SceneName
{
    public const string ini ="Ini";
    public const string loginScene ="LoginScene";
    public const string login ="Login";
    public const string loading ="Loading";
    public const string loadData ="LoadData";
    public const string checkAssets ="CheckAssets";
    public const string creatCharacter ="CreatCharacter";
    public const string lobby ="Lobby";
    public const string fighting ="Fighting";
    public const string teamBattle ="TeamBattle";
    public const string waitLobby ="waitLobby";
    public const string tankFight = "TankFight";
}
