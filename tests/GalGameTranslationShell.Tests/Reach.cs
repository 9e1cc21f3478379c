using System;
using System.IO;
using System.Reflection;
using GalGameTranslationShell.Data;
using Xunit;

namespace GalGameTranslationShell.Tests
{
    /// <summary>
    /// The tests share DataMgr.DataBox, SkinManager and the files beside the exe, so they run one
    /// at a time, in this collection.
    /// </summary>
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFolder>
    {
    }

    /// <summary>
    /// The test host runs from the SDK's folder: the program's folder and data file are pointed at
    /// the tests' own folder before the program reads them, and the program runs from another
    /// working folder than its own.
    /// </summary>
    public class ProgramFolder
    {
        public ProgramFolder()
        {
            Reach.Set(typeof(Program), "Path", Folder);
            Reach.Set(typeof(DataMgr), "FILE_NAME", Folder + "GalGameTranslationShell.DAT");
            Directory.SetCurrentDirectory(Path.GetTempPath());
        }

        public static string Folder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
        }
    }

    /// <summary>
    /// Reaches the private fields and handlers of the program's classes.
    /// </summary>
    static class Reach
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, Any).GetValue(target is Type ? null : target);
        }

        public static void Set(Type type, string name, object value)
        {
            type.GetField(name, Any).SetValue(null, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, Any).Invoke(target is Type ? null : target, args);
        }
    }
}
