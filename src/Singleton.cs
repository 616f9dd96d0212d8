/*
 * Creates T on the first read of Instance through its parameterless constructor, public or not,
 * and returns that same object afterwards.
 */
using System;

/// <summary>
/// 单例基类：子类的构造函数可以是 protected 或 private
/// </summary>
public class Singleton<T> where T : class
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = (T)Activator.CreateInstance(typeof(T), true);
            }
            return instance;
        }
    }
}
