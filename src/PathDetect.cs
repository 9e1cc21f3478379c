/*
 * Looks for three external tools in fixed subfolders of the program folder and writes the full
 * path of each one found into the caller's variable.
 */
using System.IO;

namespace GalGameTranslationShell
{
    /// <summary>
    /// 路径检测类
    /// 检测目标工具是否存在
    /// </summary>
    class PathDetect
    {
        /// <summary>
        /// The ref variable is assigned only when the file exists, so otherwise the caller keeps
        /// the value it passed in; the other two methods follow the same rule.
        /// </summary>
        public static void DetectAGTH(ref string agthPath) //! 检测AGTH是否存在
        {
            // Program.Path ends with a separator, so the relative folder is appended directly.
            if (File.Exists(Program.Path + Path.Combine("AGTH", "agth.exe")))
                agthPath = Program.Path + Path.Combine("AGTH", "agth.exe");
        }

        public static void DetectC2tran(ref string C2tranPath) //! 检测Cp2Tran是否存在
        {
            if (File.Exists(Program.Path + Path.Combine("c2tran", "Cp2Tran.exe")))
                C2tranPath = Program.Path + Path.Combine("c2tran", "Cp2Tran.exe");
        }

        public static void DetectJBeijingV6(ref string JBeijingV6Path) //! 检测jBeijingV6是否存在
        {
            if (File.Exists(Program.Path + Path.Combine("jBeijingV6", "JCTchs.exe")))
                JBeijingV6Path = Program.Path + Path.Combine("jBeijingV6", "JCTchs.exe");
        }
    }
}
