// Stand-in for the xLua namespace: files keep `using XLua;` from an older binding; ToLua (LuaInterface) does the work.
namespace XLua { }
