// Stand-in for the ToLua runtime (tolua#, LuaInterface): C# handles on Lua tables and functions.
// Written for this project over KeraLua (real Lua 5.4).
using System;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;

        internal LuaState State { get; private set; }

        protected LuaBaseRef(LuaState state, int reference)
        {
            State = state;
            this.reference = reference;
        }

        ~LuaBaseRef()
        {
            if (reference > 0)
            {
                State?.DeferUnref(reference);
            }
        }

        internal void PushRef(Lua l)
        {
            if (reference > 0 && State != null && State.lua != null)
            {
                l.RawGetInteger(LuaRegistry.Index, reference);
            }
            else
            {
                l.PushNil();
            }
        }

        public virtual void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool generation)
        {
            if (reference > 0 && State != null)
            {
                State.Unref(reference);
            }
            reference = 0;
            State = null;
            GC.SuppressFinalize(this);
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference)
        {
        }

        public object this[string key]
        {
            get { return State.GetField(this, key); }
            set { State.SetField(this, key, value); }
        }

        public object this[int key]
        {
            get { return State.GetField(this, key); }
            set { State.SetField(this, key, value); }
        }

        public LuaFunction GetLuaFunction(string name)
        {
            return State.GetFunctionField(this, name);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        int oldTop = -1;

        internal LuaFunction(LuaState state, int reference) : base(state, reference)
        {
        }

        public void BeginPCall()
        {
            Lua l = State.lua;
            oldTop = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, State.tracebackRef);
            PushRef(l);
        }

        public void Push(object o)
        {
            State.Push(State.lua, o);
        }

        public void PCall()
        {
            Lua l = State.lua;
            if (l.PCall(l.GetTop() - oldTop - 2, -1, oldTop + 1) != LuaStatus.OK)
            {
                string msg = LuaState.ToStr(l, -1) ?? l.TypeName(-1);
                l.SetTop(oldTop);
                oldTop = -1;
                throw new LuaException(msg);
            }
        }

        public void EndPCall()
        {
            if (oldTop >= 0)
            {
                State.lua.SetTop(oldTop);
            }
            oldTop = -1;
        }

        // Calls the function protected; returns its results (Lua integers as long, numbers as double), null when none.
        public object[] Call(params object[] args)
        {
            LuaState st = State;
            Lua l = st.lua;
            int top = l.GetTop();
            st.ProtectedCall(reference, -1, args ?? new object[0]);
            int n = l.GetTop() - top;
            object[] results = n > 0 ? new object[n] : null;
            for (int i = 0; i < n; i++)
            {
                results[i] = st.ToObject(l, top + 1 + i);
            }
            l.SetTop(top);
            return results;
        }
    }
}
