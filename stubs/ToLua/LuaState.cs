// Stand-in for the ToLua runtime (tolua#, LuaInterface): the Lua state, C# object handles and class binding.
// Written for this project over KeraLua (real Lua 5.4). C# never raises a Lua error: a failed call returns a marker
// that the Lua-side wrapper of every registered function turns into error().
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public readonly int Arg;

        public LuaException(string message, int arg = 0) : base(message)
        {
            Arg = arg;
        }
    }

    public partial class LuaState : IDisposable
    {
        /// <summary>
        /// Beyond class binding, this boot chunk changes standard Lua 5.4 in two ways.
        /// package.searchers keeps only the preload searcher and SearchModule, so require no longer
        /// looks through package.path or package.cpath. print joins its values with tabs and sends
        /// them through LogPrint to the debug log instead of writing them to standard output.
        /// </summary>
        const string Boot = @"
local ERR, cgc, ctostring, ceq, cindex, csearch, clog = ...
local rawequal, rawget, rawset, getmetatable, setmetatable, error, tostring = rawequal, rawget, rawset, getmetatable, setmetatable, error, tostring
local function check(a, ...)
    if rawequal(a, ERR) then error((...), 2) end
    return a, ...
end
local function wrap(f) return function(...) return check(f(...)) end end
local gc, tostr, eq, findex = wrap(cgc), wrap(ctostring), wrap(ceq), wrap(cindex)
local function index(o, k)
    local mt = getmetatable(o)
    repeat
        local v = rawget(mt['.cls'], k)
        if v ~= nil then return v end
        local g = mt['.get'][k]
        if g then return g(o) end
        mt = mt['.base']
    until not mt
    return findex(o, k)
end
local function newindex(o, k, v)
    local mt = getmetatable(o)
    repeat
        local s = mt['.set'][k]
        if s then return s(o, v) end
        mt = mt['.base']
    until not mt
    error(""field or property '"" .. tostring(k) .. ""' does not exist or is read-only"", 2)
end
local api, current = {}, nil
function api.newmeta(name)
    return { ['.name'] = name, ['.cls'] = {}, ['.get'] = {}, ['.set'] = {},
        __index = index, __newindex = newindex, __gc = gc, __tostring = tostr, __eq = eq }
end
function api.begin(path, mt, base)
    local t, last = _G, nil
    for part in path:gmatch('[^%.]+') do
        if last then
            local n = rawget(t, last)
            if n == nil then n = {} rawset(t, last, n) end
            t = n
        end
        last = part
    end
    local cls = rawget(t, last) or {}
    rawset(t, last, cls)
    mt['.cls'], mt['.base'], current = cls, base, mt
    setmetatable(cls, {
        __index = function(c, k)
            local m = mt
            repeat
                local g = m['.get'][k]
                if g then return g(c) end
                m = m['.base']
                if m then
                    local v = rawget(m['.cls'], k)
                    if v ~= nil then return v end
                end
            until not m
        end,
        __newindex = function(c, k, v)
            local m = mt
            repeat
                local s = m['.set'][k]
                if s then return s(c, v) end
                m = m['.base']
            until not m
            rawset(c, k, v)
        end })
end
function api.func(name, f)
    if name:sub(1, 2) == '__' then current[name] = wrap(f) else rawset(current['.cls'], name, wrap(f)) end
end
function api.var(name, g, s)
    current['.get'][name] = g and wrap(g)
    current['.set'][name] = s and wrap(s)
end
function api.get(t, k) return t[k] end
function api.set(t, k, v) t[k] = v end
function api.path(name)
    local t = _G
    for part in name:gmatch('[^%.]+') do
        if type(t) ~= 'table' and type(t) ~= 'userdata' then return nil end
        t = t[part]
    end
    return t
end
function api.traceback(m) return debug.traceback(tostring(m), 2) end
api.require = require
api.ubox = setmetatable({}, { __mode = 'v' })
api.generic = api.newmeta('object')
local function valuetype(name, fields, defaults)
    local mt = { ['.vt'] = name }
    mt.__index = mt
    mt.New = function(...)
        local v, args = {}, { ... }
        for i, f in ipairs(fields) do v[f] = args[i] or defaults[i] end
        return setmetatable(v, mt)
    end
    mt.__tostring = function(v)
        local s = {}
        for i, f in ipairs(fields) do s[i] = string.format('%.3f', v[f]) end
        return name .. '(' .. table.concat(s, ', ') .. ')'
    end
    mt.__eq = function(a, b)
        for _, f in ipairs(fields) do if a[f] ~= b[f] then return false end end
        return true
    end
    rawset(_G, name, mt)
    return mt
end
api.vector2 = valuetype('Vector2', { 'x', 'y' }, { 0, 0 })
api.color = valuetype('Color', { 'r', 'g', 'b', 'a' }, { 0, 0, 0, 1 })
package.searchers = { package.searchers[1], wrap(csearch) }
local log = wrap(clog)
print = function(...)
    local t = table.pack(...)
    for i = 1, t.n do t[i] = tostring(t[i]) end
    log(table.concat(t, '\t', 1, t.n))
end
return api
";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly KeraLua.LuaFunction dispatch = Dispatch;
        [ThreadStatic] static string pendingError;
        [ThreadStatic] static Exception pendingException;

        internal Lua lua;
        readonly LuaFileUtils loader;
        readonly List<LuaCSFunction> funcs = new List<LuaCSFunction>();
        readonly List<string> funcNames = new List<string>();
        readonly List<object> objects = new List<object> { null };
        readonly Stack<int> freeHandles = new Stack<int>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
        readonly HashSet<Type> classes = new HashSet<Type>();
        readonly ConcurrentQueue<int> deadRefs = new ConcurrentQueue<int>();
        internal int errRef, apiRef, uboxRef, genericRef, vector2Ref, colorRef, getRef, setRef, pathRef, tracebackRef, requireRef;
        string className;

        public LuaState(LuaFileUtils loader)
        {
            this.loader = loader;
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            states[lua.Handle] = this;
            lua.NewTable();
            errRef = lua.Ref(LuaRegistry.Index);
            if (lua.LoadString(Boot, "tolua") != LuaStatus.OK)
            {
                throw new LuaException(ToStr(lua, -1));
            }
            lua.RawGetInteger(LuaRegistry.Index, errRef);
            LuaCSFunction[] internals = { GcObject, ToLua.op_ToString, EqObjects, IndexObject, SearchModule, LogPrint };
            foreach (LuaCSFunction f in internals)
            {
                PushFunction(lua, f, "tolua." + f.Method.Name);
            }
            if (lua.PCall(internals.Length + 1, 1, 0) != LuaStatus.OK)
            {
                throw new LuaException(ToStr(lua, -1));
            }
            apiRef = lua.Ref(LuaRegistry.Index);
            uboxRef = ApiRef("ubox");
            genericRef = ApiRef("generic");
            vector2Ref = ApiRef("vector2");
            colorRef = ApiRef("color");
            getRef = ApiRef("get");
            setRef = ApiRef("set");
            pathRef = ApiRef("path");
            tracebackRef = ApiRef("traceback");
            requireRef = ApiRef("require");
        }

        int ApiRef(string field)
        {
            ApiFunction(field);
            return lua.Ref(LuaRegistry.Index);
        }

        internal static LuaState Get(IntPtr L, out Lua l)
        {
            l = Lua.FromIntPtr(L);
            Lua main = l.MainThread ?? l;
            LuaState st;
            if (!states.TryGetValue(main.Handle, out st))
            {
                throw new LuaException("no LuaState for this lua_State");
            }
            return st;
        }

        // ---------- C# functions called from Lua ----------

        void PushFunction(Lua l, LuaCSFunction f, string name)
        {
            funcs.Add(f);
            funcNames.Add(name);
            l.PushInteger(funcs.Count - 1);
            l.PushCClosure(dispatch, 1);
        }

        static int Dispatch(IntPtr L)
        {
            LuaState st = Get(L, out Lua l);
            int id = (int)l.ToInteger(Lua.UpValueIndex(1));
            string err;
            pendingError = null;
            pendingException = null;
            try
            {
                int n = st.funcs[id](L);
                if (pendingError == null)
                {
                    return n;
                }
                err = Describe(st.funcNames[id], pendingError, pendingException);
            }
            catch (Exception e)
            {
                err = Describe(st.funcNames[id], e.Message, e);
            }
            pendingError = null;
            pendingException = null;
            l.RawGetInteger(LuaRegistry.Index, st.errRef);
            PushString(l, err);
            return 2;
        }

        static string Describe(string name, string msg, Exception e)
        {
            if (e is LuaException le && le.Arg > 0)
            {
                return string.Format("bad argument #{0} to '{1}' ({2})", le.Arg, name, msg);
            }
            return e == null ? msg : name + ": " + msg;
        }

        internal static void SetError(string msg, Exception e)
        {
            pendingError = msg ?? "error";
            pendingException = e;
        }

        int GcObject(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            int h = HandleAt(l, 1);
            if (h > 0)
            {
                object o = objects[h];
                if (o != null && handles.TryGetValue(o, out int hh) && hh == h)
                {
                    handles.Remove(o);
                }
                objects[h] = null;
                freeHandles.Push(h);
            }
            return 0;
        }

        int EqObjects(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            l.PushBoolean(Equals(ToObject(l, 1), ToObject(l, 2)));
            return 1;
        }

        // Objects of classes without a wrap: lists answer [i] (0-based) and Count/Length.
        int IndexObject(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            if (ToObject(l, 1) is System.Collections.IList list)
            {
                if (l.IsInteger(2))
                {
                    Push(l, list[(int)l.ToInteger(2)]);
                    return 1;
                }
                string key = ToStr(l, 2);
                if (key == "Count" || key == "Length")
                {
                    l.PushInteger(list.Count);
                    return 1;
                }
            }
            l.PushNil();
            return 1;
        }

        int SearchModule(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            string name = ToStr(l, 1);
            byte[] bytes = loader.ReadFile(name);
            if (bytes == null)
            {
                PushString(l, loader.FindFileError(name));
                return 1;
            }
            if (l.LoadBuffer(bytes, "@" + name + ".lua") != LuaStatus.OK)
            {
                return LuaDLL.luaL_throw(L, string.Format("error loading module '{0}':\n\t{1}", name, ToStr(l, -1)));
            }
            PushString(l, name);
            return 2;
        }

        int LogPrint(IntPtr L)
        {
            Debugger.Log("[Lua] " + ToStr(Lua.FromIntPtr(L), 1));
            return 0;
        }

        // ---------- class binding (the *Wrap.cs files) ----------

        int MetaRef(Type t)
        {
            int r;
            if (!metas.TryGetValue(t, out r))
            {
                ApiFunction("newmeta");
                PushString(lua, t.FullName);
                ApiCall(1, 1);
                r = lua.Ref(LuaRegistry.Index);
                metas[t] = r;
            }
            return r;
        }

        void ApiFunction(string fn)
        {
            lua.RawGetInteger(LuaRegistry.Index, apiRef);
            PushString(lua, fn);
            lua.RawGet(-2);
            lua.Remove(-2);
        }

        void ApiCall(int args, int results)
        {
            if (lua.PCall(args, results, 0) != LuaStatus.OK)
            {
                string msg = ToStr(lua, -1);
                lua.Pop(1);
                throw new LuaException(msg);
            }
        }

        public int BeginClass(Type t, Type baseType, string name = null)
        {
            className = name ?? t.Name;
            string path = string.IsNullOrEmpty(t.Namespace) ? className : t.Namespace + "." + className;
            int mt = MetaRef(t);
            int baseMt = baseType == null || baseType == typeof(object) ? 0 : MetaRef(baseType);
            classes.Add(t);
            ApiFunction("begin");
            PushString(lua, path);
            lua.RawGetInteger(LuaRegistry.Index, mt);
            if (baseMt == 0)
            {
                lua.PushNil();
            }
            else
            {
                lua.RawGetInteger(LuaRegistry.Index, baseMt);
            }
            ApiCall(3, 0);
            return mt;
        }

        public void EndClass()
        {
            className = null;
        }

        public int BeginEnum(Type t)
        {
            return BeginClass(t, null);
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            ApiFunction("func");
            PushString(lua, name);
            PushFunction(lua, func, className + "." + name);
            ApiCall(2, 0);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            ApiFunction("var");
            PushString(lua, name);
            PushOptional(get, className + "." + name);
            PushOptional(set, className + "." + name);
            ApiCall(3, 0);
        }

        void PushOptional(LuaCSFunction f, string name)
        {
            if (f == null)
            {
                lua.PushNil();
            }
            else
            {
                PushFunction(lua, f, name);
            }
        }

        // ---------- object handles ----------

        // The class table of the type or its nearest wrapped base; else the generic one.
        int MetaFor(Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (classes.Contains(b))
                {
                    return metas[b];
                }
            }
            return genericRef;
        }

        internal void PushObject(Lua l, object o)
        {
            if (o == null)
            {
                l.PushNil();
                return;
            }
            bool byRef = !o.GetType().IsValueType;
            int h;
            if (byRef && handles.TryGetValue(o, out h))
            {
                l.RawGetInteger(LuaRegistry.Index, uboxRef);
                if (l.RawGetInteger(-1, h) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            if (freeHandles.Count > 0)
            {
                h = freeHandles.Pop();
                objects[h] = o;
            }
            else
            {
                h = objects.Count;
                objects.Add(o);
            }
            if (byRef)
            {
                handles[o] = h;
            }
            Marshal.WriteInt32(l.NewUserData(sizeof(int)), h);
            l.RawGetInteger(LuaRegistry.Index, MetaFor(o.GetType()));
            l.SetMetaTable(-2);
            l.RawGetInteger(LuaRegistry.Index, uboxRef);
            l.PushCopy(-2);
            l.RawSetInteger(-2, h);
            l.Pop(1);
        }

        static int HandleAt(Lua l, int idx)
        {
            if (l.Type(idx) != LuaType.UserData || l.IsLightUserData(idx) || l.RawLen(idx) != sizeof(int))
            {
                return 0;
            }
            return Marshal.ReadInt32(l.ToUserData(idx));
        }

        internal object ObjectAt(Lua l, int idx)
        {
            int h = HandleAt(l, idx);
            return h > 0 && h < objects.Count ? objects[h] : null;
        }

        internal void SetBack(Lua l, int idx, object o)
        {
            int h = HandleAt(l, idx);
            if (h > 0 && h < objects.Count)
            {
                objects[h] = o;
            }
        }

        // Drops the handle of an object (a destroyed engine object): Lua keeps a userdata that now reads as nil.
        public void RemoveObject(object o)
        {
            int h;
            if (o != null && handles.TryGetValue(o, out h))
            {
                objects[h] = null;
                handles.Remove(o);
            }
        }

        // ---------- references to Lua values ----------

        internal int MakeRef(Lua l, int idx)
        {
            DrainRefs();
            l.PushCopy(idx);
            return l.Ref(LuaRegistry.Index);
        }

        internal void Unref(int reference)
        {
            if (lua != null)
            {
                lua.Unref(LuaRegistry.Index, reference);
            }
        }

        internal void DeferUnref(int reference)
        {
            deadRefs.Enqueue(reference);
        }

        void DrainRefs()
        {
            int r;
            while (lua != null && deadRefs.TryDequeue(out r))
            {
                lua.Unref(LuaRegistry.Index, r);
            }
        }

        // Calls fn(args) protected on the main thread, leaving `results` values on the stack; throws LuaException.
        internal void ProtectedCall(int fnRef, int results, params object[] args)
        {
            lua.RawGetInteger(LuaRegistry.Index, tracebackRef);
            int handler = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, fnRef);
            foreach (object a in args)
            {
                Push(lua, a);
            }
            LuaStatus status = lua.PCall(args.Length, results, handler);
            lua.Remove(handler);
            if (status != LuaStatus.OK)
            {
                string msg = ToStr(lua, -1);
                lua.Pop(1);
                throw new LuaException(msg);
            }
        }

        internal object GetField(LuaBaseRef table, object key)
        {
            ProtectedCall(getRef, 1, table, key);
            object o = ToObject(lua, -1);
            lua.Pop(1);
            return o;
        }

        internal LuaFunction GetFunctionField(LuaBaseRef table, object key)
        {
            ProtectedCall(getRef, 1, table, key);
            LuaFunction f = lua.Type(-1) == LuaType.Function ? new LuaFunction(this, MakeRef(lua, -1)) : null;
            lua.Pop(1);
            return f;
        }

        internal void SetField(LuaBaseRef table, object key, object value)
        {
            ProtectedCall(setRef, 0, table, key, value);
        }

        // ---------- the state's public API ----------

        public void Require(string fileName)
        {
            ProtectedCall(requireRef, 0, fileName);
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.cs")
        {
            int top = lua.GetTop();
            if (lua.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK)
            {
                string msg = ToStr(lua, -1);
                lua.SetTop(top);
                throw new LuaException(msg);
            }
            using (LuaFunction f = new LuaFunction(this, lua.Ref(LuaRegistry.Index)))
            {
                return f.Call();
            }
        }

        object GetPath(string fullPath)
        {
            try
            {
                ProtectedCall(pathRef, 1, fullPath);
            }
            catch (LuaException e)
            {
                Debugger.LogWarning(e.Message);
                return null;
            }
            LuaType t = lua.Type(-1);
            object o = t == LuaType.Table ? new LuaTable(this, MakeRef(lua, -1))
                : t == LuaType.Function ? new LuaFunction(this, MakeRef(lua, -1)) : null;
            lua.Pop(1);
            return o;
        }

        public LuaTable GetTable(string fullPath, bool beLogMiss = true)
        {
            LuaTable t = GetPath(fullPath) as LuaTable;
            if (t == null && beLogMiss)
            {
                Debugger.LogWarning("Lua table not exists: " + fullPath);
            }
            return t;
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            object o = GetPath(name);
            LuaFunction f = o as LuaFunction;
            if (f == null)
            {
                (o as LuaBaseRef)?.Dispose();
                if (beLogMiss)
                {
                    Debugger.LogWarning("Lua function not exists: " + name);
                }
            }
            return f;
        }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            DrainRefs();
            return lua.GarbageCollector((LuaGC)what, data);
        }

        public void Dispose()
        {
            IntPtr handle = lua.Handle;
            lua.Close();
            states.Remove(handle);
            lua = null;
            objects.Clear();
            handles.Clear();
        }
    }
}
