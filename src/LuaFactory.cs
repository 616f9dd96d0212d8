/*
 * Gives script code static entry points to build generic collections, resolve enums, pack arrays,
 * format strings, invoke delegates, and read, write or call members by name through reflection.
 * Most type-name lookups go through GetType, which maps a few keyword aliases to fixed types and
 * otherwise searches LuaFactory's own assembly and then Type.GetType, storing each result, null
 * included, in typeDicCache. MakeDictionary, MakeList, MakeGenericsType and GetEnum(string) all
 * depend on that lookup, while GetEnum(string, int) calls Type.GetType directly. The member access
 * helpers see only members declared on the object's own runtime type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

/// <summary>
/// Lua工厂，主要用作Lua产生变量，改变变量，调用方法
/// </summary>
[LuaExportAttribute]
public class LuaFactory
{
    /// <summary>
    /// 执行Action
    /// </summary>
    /// <param name="action"></param>
    public static void ExecAction(Action action)
    {
        action();
    }
    /// <summary>
    /// Lua中不能声明带参数的Delegate，要用LuaFactory.ExexAction 才可调用带参数的Action
    /// </summary>
    /// <param name="del"></param>
    /// <param name="value"></param>
    public static void ExexAction(System.Delegate del, object[] value)
    {
        // Arguments are matched to the delegate's parameters by position, so a count or type
        // mismatch surfaces as an exception from DynamicInvoke.
        del.DynamicInvoke(value);
    }
    /// <summary>
    /// Maps each requested name to its resolved Type, including null for names that failed, so a
    /// failed name is not searched again for the life of the process.
    /// </summary>
    private static Dictionary<string, Type> typeDicCache = new Dictionary<string, Type>();
    /// <summary>
    /// Keyed by the text before the last dot of a type name; when no entry matches, GetType falls
    /// back to LuaFactory's own assembly.
    /// </summary>
    private static Dictionary<string, System.Reflection.Assembly> assemblyCache = new Dictionary<string, System.Reflection.Assembly>();

    public static object MakeDictionary(string keyTypeName, string valueTypeName)
    {
        Type keyType = GetType(keyTypeName);
        Type valueType = GetType(valueTypeName);
        Type dicType = typeof(Dictionary<,>);

        // Both names are resolved before the check, so either one failing yields null; for example
        // ("string", "int") builds an empty Dictionary<string,int>.
        if (keyType == null || valueType == null) { Debuger.LogError("未找到该类型，请确定参数正确"); return null; }

        return Activator.CreateInstance(dicType.MakeGenericType(new Type[] { keyType, valueType }));
    }

    public static object MakeList(string typeName)
    {
        Type type = GetType(typeName);
        if (type == null) { Debuger.LogError("未找到该类型，请确定参数正确"); return null; }
        Type gType = typeof(List<>).MakeGenericType(new Type[] { type });
        return Activator.CreateInstance(gType);
    }

    /// <summary>
    /// Each overload returns the params array that C# builds from the call arguments, giving a
    /// typed array rather than a script table.
    /// </summary>
    public static object[] GetArray(params object[] args)
    {
        return args;
    }
    public static int[] GetArray(params int[] args)
    {
        return args;
    }

    public static float[] GetArray(params float[] args)
    {
        return args;
    }

    public static string[] GetArray(params string[] args)
    {
        return args;
    }

    /// <summary>
    /// Unboxes the argument as int, so it expects a boxed value whose underlying type is int; null
    /// gives 0.
    /// </summary>
    public static int GetEnumValue(object enumName)
    {
        if (enumName != null)
            return (int)enumName;

        return 0;

    }

    public static object GetEnum(string enumName)
    {
        // For "A.B.Color.Red" the split gives four parts, eName becomes "A.B.Color" (everything
        // before the last dot) and vName "Red"; the value name is matched ignoring case, and if
        // GetType finds no type, Enum.Parse receives null and throws.
        string[] strArr = enumName.Split('.');
        // A name with no dot has no type part, so it is rejected with null.
        if (strArr.Length < 2) { Debuger.LogError("枚举名称错误，请检查"); return null; }
        string eName = enumName.Substring(0, enumName.LastIndexOf('.'));
        string vName = strArr[strArr.Length - 1];
        return Enum.Parse(GetType(eName), vName, true);
    }

    public static int GetEnumValue(string enumName)
    {

        // GetEnum returns null only for a dotless name, and the 0 returned then can't be told
        // apart from a member whose value is 0.
        object value = GetEnum(enumName);
        if (value == null)
            return 0;
        return (int)value;

    }

    public static object GetEnum(string typeName, int value)
    {
        // Calls Type.GetType directly, so GetType's aliases and cache don't apply here and the
        // name must be one Type.GetType can resolve.
        Type type = Type.GetType(typeName);
        if (type != null)
            return Enum.ToObject(type, value);

        return null;

    }

    public static object MakeGenericsType(string genericTypeName, params string[] args)
    {
        Type targetType = GetType(genericTypeName);
        if (targetType == null)
            return null;

        // Each argument name is resolved in order, and the first one that fails is reported and
        // ends the call with null; for example ("System.Collections.Generic.List`1", "int") yields
        // a new List<int>.
        int argLength = args.Length;

        Type[] argTypes = new Type[argLength];
        for (int i = 0; i < args.Length; i++)
        {
            Type argType = GetType(args[i]);
            if (argType == null)
            {
                Debuger.LogError(args[i] + " Type not found");
                return null;
            }
            argTypes[i] = argType;
        }

        // With no argument names the resolved type is instantiated as it is, so this also creates
        // non-generic types through their parameterless constructor.
        if (argLength > 0)
            targetType = targetType.MakeGenericType(argTypes);

        if (targetType != null)
            return Activator.CreateInstance(targetType);
        else
            return null;
    }

    /// <summary>
    /// 代替string.format
    /// </summary>
    /// <param name="format"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public static string StringFormat(string format, params object[] args)
    {
        return string.Format(format, args);
    }

    /// <summary>
    /// 获取指定私有字段的值
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="meberName"></param>
    /// <returns></returns>
    public static object GetPrivateValue(object obj, string meberName)
    {
        Type type = obj.GetType();
        // DeclaredOnly limits the search to members declared on the runtime type itself, so
        // members inherited from a base class are not found; a field wins over a property of the
        // same name.
        FieldInfo fieldInfo = type.GetField(meberName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (fieldInfo != null)
        {
            return fieldInfo.GetValue(obj);
        }

        PropertyInfo propertyInfo = type.GetProperty(meberName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (propertyInfo != null)
        {
            MethodInfo getMethod = propertyInfo.GetGetMethod(true);
            return getMethod.Invoke(obj, null);
        }

        // A null result can't be told apart from a member whose value is null.
        return null;
    }


    /// <summary>
    /// 给指定字段赋值
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="meberName"></param>
    /// <param name="value"></param>
    public static void SetPrivateValue(object obj, string meberName, object value)
    {
        Type type = obj.GetType();
        // Uses the same lookup as GetPrivateValue: instance members declared on the runtime type,
        // public or not.
        FieldInfo fieldInfo = type.GetField(meberName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (fieldInfo != null)
        {
            fieldInfo.SetValue(obj, value);
        }

        // The property lookup runs whether or not a field matched, and a name matching neither is
        // ignored without any report.
        PropertyInfo propertyInfo = type.GetProperty(meberName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (propertyInfo != null)
        {
            MethodInfo setMethod = propertyInfo.GetSetMethod(true);
            setMethod.Invoke(obj, new object[] { value });
        }
    }



    /// <summary>
    /// 调用对象的指定方法
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="methodName"></param>
    /// <param name="objList"></param>
    public static object UseMethod(object obj, string methodName, params object[] objList)
    {
        Type type = obj.GetType();
        // Static methods are included, and for them Invoke ignores obj; if the name is overloaded
        // on the type, GetMethod throws AmbiguousMatchException rather than choosing one.
        MethodInfo method = type.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
            return method.Invoke(obj, objList);
        }
        // Null is returned both when no method is found and when the method returns void or null.
        return null;
    }

    public static Type GetType(string typeName)
    {
        Type type = null;

        // A cached null is returned as well, so a name that failed once keeps failing without a
        // new search.
        if (typeDicCache.TryGetValue(typeName, out type))
            return type;

        // Aliases are case-sensitive: "object" gives System.Object while "Object" gives
        // UnityEngine.Object, and only "int" and "float" also accept their System names.
        switch (typeName)
        {
            case "int":
            case "System.Int32":
                {
                    type = typeof(int);
                    break;
                }
            case "float":
            case "System.Single":
                {
                    type = typeof(float);
                    break;
                }
            case "double":
                {
                    type = typeof(double);
                    break;
                }
            case "string":
                {
                    type = typeof(string);
                    break;
                }
            case "object":
                {
                    type = typeof(System.Object);
                    break;
                }
            case "Object":
                {
                    type = typeof(UnityEngine.Object);
                    break;
                }
            case "GameObject":
                {
                    type = typeof(UnityEngine.GameObject);
                    break;
                }
            case "Transform":
                {
                    type = typeof(UnityEngine.Transform);
                    break;
                }

            default:
                {
                    int dotIndex = typeName.LastIndexOf(".");
                    if (dotIndex < 0)
                    {
                        // Without a dot the name goes to Type.GetType, which searches the calling
                        // assembly and the core library.
                        type = Type.GetType(typeName);

                    }
                    else
                    {
                        string assemblyName = typeName.Substring(0, dotIndex);

                        System.Reflection.Assembly assembly = null;

                        if (!assemblyCache.TryGetValue(assemblyName, out assembly))
                        {
                            assembly = typeof(LuaFactory).Assembly; //如果有子程序集,需要单独实现win程序集加载
                        }
                        // For example "System.Collections.Generic.List`1" is not found in
                        // LuaFactory's assembly, so the ?? falls through to Type.GetType, which
                        // finds it in the core library.
                        type = assembly.GetType(typeName) ?? Type.GetType(typeName);
                    }
                    break;
                }
        }
        typeDicCache[typeName] = type;
        return type;
    }
}
