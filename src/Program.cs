/*
 * Holds the program folder path and starts the application, loading the skin before the main form
 * is created and run.
 */
using System;
using System.Windows.Forms;
using GalGameTranslationShell.Data;

namespace GalGameTranslationShell
{
    static class Program
    {
        public static readonly string Path;

        static Program()
        {
            int index = Application.ExecutablePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
            // Keeps the trailing separator, so callers append relative paths without one.
            Path = Application.ExecutablePath.Substring(0, index);
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.SetCompatibleTextRenderingDefault(false);
            // LoadSkin reads DataMgr.DataBox, which first runs DataMgr's static constructor, so
            // the data file is loaded and the exit save registered here.
            SkinManager.LoadSkin();
            Application.Run(new frmMain());
        }
    }
}
