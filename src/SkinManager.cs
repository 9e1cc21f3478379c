/*
 * Applies and remembers the window skin through one shared SkinEngine, using .ssk files in a Skins
 * folder under the program folder. At start LoadSkin applies the name stored in DataMgr.DataBox.
 * SetSkin and ResetSkin change the engine and the current name. SaveSkin copies that name back
 * into DataBox so the exit save keeps it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sunisoft.IrisSkin;

namespace GalGameTranslationShell
{
    class SkinManager
    {
        /// <summary>
        /// CurSkin is the skin applied in this run, while PrvSkin is the name stored in DataBox,
        /// which SaveSkin updates.
        /// </summary>
        public static string CurSkin
        {
            get { return SkinManager.curSkin; }
        }
        public static string PrvSkin
        {
            get { return Data.DataMgr.DataBox.SkinName; }
        }
        static SkinEngine se = new SkinEngine();
        static readonly string path;
        static string curSkin;
        static SkinManager()
        {
            path = Program.Path + "Skins" + Path.DirectorySeparatorChar;
            se.TitleFont = new System.Drawing.Font("", 8);
        }

        //检测Skin文件夹
        public static bool ChkDir()
        {
            // Directory.GetFiles throws when the folder is missing, so GetSkinNames needs this
            // check first.
            return Directory.Exists(path);
        }

        //获取皮肤名字
        public static string[] GetSkinNames()
        {
            List<string> names = new List<string>();

            // Only ".ssk" files, each by its whole name before the extension, so "a.b.ssk" lists
            // as "a.b".
            foreach (var item in Directory.GetFiles(path, "*.ssk"))
            {
                names.Add(Path.GetFileNameWithoutExtension(item));
            }

            return names.ToArray();
        }

        //取消皮肤
        public static void ResetSkin()
        {
            se.Active = false;
            // An empty name, once saved, makes LoadSkin leave the skin off at the next start.
            curSkin = String.Empty;
        }

        //设置皮肤
        public static void SetSkin(string skinName)
        {
            // A listed name is a ".ssk" file under the Skins folder.
            se.SkinFile = path + skinName + ".ssk";
            se.Active = true;
            curSkin = skinName;
        }


        public static void LoadSkin()
        {
            if (String.IsNullOrEmpty(PrvSkin))
                se.Active = false; //是否取消皮肤
            else SetSkin(Data.DataMgr.DataBox.SkinName);
        }
        public static void SaveSkin()
        {
            Data.DataMgr.DataBox.SkinName = curSkin;
        }
    }
}
