/*
 * Keeps one settings object for the whole program, loaded from a data file beside the executable
 * when the class is first used and written back to that file at application exit. The static
 * constructor derives the file name and restores the stored DataBox or makes a new one. Only after
 * that does it hook the exit event, whose handler serializes the same DataBox over the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace GalGameTranslationShell.Data
{
    static class DataMgr
    {
        /// <summary>
        /// 存储数据结构
        /// </summary>
        public static readonly DataBox DataBox;
        /// <summary>
        /// 数据文件存储名
        /// </summary>
        static readonly string FILE_NAME;

        /// <summary>
        /// 静态构造方法,核心是反序列化数据文件
        /// </summary>
        static DataMgr()
        {
            //获取程序路径及配置文件名的拼接信息
            string programPath = Application.ExecutablePath;
            int programPathIndex = programPath.LastIndexOf('\\') + 1;
            string programName = programPath.Substring(programPathIndex);
            int extensionIndex = programName.LastIndexOf('.') + 1;
            // This swaps the extension after the last dot. For C:\Tools\Shell.exe,
            // programPathIndex is 9, programName is Shell.exe and extensionIndex is 6, giving
            // C:\Tools\Shell.DAT. A name without a dot gets -1 + 1 = 0, so the file is just DAT in
            // that folder.
            FILE_NAME = programPath.Substring(0, programPathIndex) + programName.Substring(0, extensionIndex) + "DAT";

            //判断数据文件是否存在,若不存在此次为加载第一次运行程序则为新建,否则进行反序列化回复数据结构
            if (File.Exists(FILE_NAME))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                using (FileStream fileStream = new FileStream(FILE_NAME, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    // A file cut short or garbled, e.g. by an interrupted save, is replaced by new
                    // settings, which the save at exit writes over it.
                    try
                    {
                        // Only SerializationException is handled here; any other failure while
                        // reading or casting escapes the static constructor.
                        DataBox = (DataBox)formatter.Deserialize(fileStream);
                    }
                    catch (SerializationException)
                    {
                        DataBox = new DataBox();
                    }
                }
            }
            else DataBox = new DataBox();

            /* 当程序退出时进行序列化保存文件
             * 此句需要最后一步进行引入
             * 目的为防止外部异常或数据文件不存在
             * 导致数据结构无法使用创建异常的情况
             */
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
        }

        /// <summary>
        /// 保存数据结构的委托
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="e">事件参数</param>
        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // FileMode.Create truncates an existing file, so each exit rewrites the whole file
            // with the current DataBox.
            using(FileStream fileStream = new FileStream(FILE_NAME,FileMode.Create,FileAccess.Write))
            {
                formatter.Serialize(fileStream, DataBox);
            }
        }
    }
}
