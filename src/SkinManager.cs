using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sunisoft.IrisSkin;

namespace GalGameTranslationShell
{
    class SkinManager
    {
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
            path = Program.Path + @"Skins\";
            // An empty family name leaves the choice of font to the system; only the size is fixed
            // here.
            se.TitleFont = new System.Drawing.Font("", 8);
        }

        //检测Skin文件夹
        public static bool ChkDir()
        {
            return Directory.Exists(path);
        }

        //获取皮肤名字
        public static string[] GetSkinNames()
        {
            List<string> names = new List<string>();

            foreach (var item in Directory.GetFiles(path))
            {
                // Keeps only the text before the first dot, so "a.b.ssk" lists as "a", and every
                // file in the folder is listed whatever its extension.
                string[] strs = item.Split('\\');
                names.Add(strs[strs.Length - 1].Split('.')[0]);
            }

            return names.ToArray();
        }

        //取消皮肤
        public static void RestSkin()
        {
            se.Active = false;
            curSkin = String.Empty;
        }

        //设置皮肤
        public static void SetSkin(string skinName)
        {
            // Only names of ".ssk" files under the Skins folder resolve, so a listed name from
            // another extension points at a file that does not exist.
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
            // Nothing is written until DataMgr saves on application exit; an empty string means no
            // skin on the next start.
            Data.DataMgr.DataBox.SkinName = curSkin;
        }
    }
}
