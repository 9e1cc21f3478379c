/*
 * Holds the program's persisted settings (tool and game paths, window, text filtering, context and
 * appearance options) in one [Serializable] class. Every property is a plain get/set over its
 * private field with no checks, so range rules must be kept by the callers. Only the constructor
 * has logic: it sets the skin and alpha defaults and lets PathDetect fill three path fields by
 * reference. All other fields keep their type defaults: null strings, false flags, zero integers
 * and an empty Size.
 */
using System;
using System.Drawing;

namespace GalGameTranslationShell.Data
{
    /// <summary>
    /// 持久化数据
    /// </summary>
    [Serializable]
    internal class DataBox
    {
        /// <summary>
        /// The constructor passes this backing field to PathDetect.DetectAGTH by reference, so it
        /// stays null unless that call assigns it.
        /// </summary>
        private string agth;
        /// <summary>
        /// AGTH或AJTH路径
        /// </summary>
        public string AGTH
        {
            get
            {
                return agth;
            }

            set
            {
                agth = value;
            }
        }

        private bool top;
        /// <summary>
        /// 是否顶置窗体
        /// </summary>
        public bool Top
        {
            get
            {
                return top;
            }

            set
            {
                top = value;
            }
        }

        private string spCode;
        /// <summary>
        /// 字符编码
        /// </summary>
        public string SpCode
        {
            get
            {
                return spCode;
            }

            set
            {
                spCode = value;
            }
        }

        private bool convertLocal;
        /// <summary>
        /// 是否使用区域码转换
        /// </summary>
        public bool ConvertLocal
        {
            get
            {
                return convertLocal;
            }

            set
            {
                convertLocal = value;
            }
        }

        private bool useApp;
        /// <summary>
        /// 是否拣选进程提取文本
        /// </summary>
        public bool UseApp
        {
            get
            {
                return useApp;
            }

            set
            {
                useApp = value;
            }
        }


        /// <summary>
        /// This flag is stored separately from the RemoveRep interval below, so switching it off
        /// keeps the interval value.
        /// </summary>
        private bool isRemoveRep;
        /// <summary>
        /// 是否清空重复文本
        /// </summary>
        public bool IsRemoveRep
        {
            get
            {
                return isRemoveRep;
            }

            set
            {
                isRemoveRep = value;
            }
        }

        /// <summary>
        /// Starts at 0, and the setter accepts any int, including zero or negative values. No unit
        /// is enforced here.
        /// </summary>
        private int removeRep;
        /// <summary>
        /// 重复文本清空时间设置
        /// </summary>
        public int RemoveRep
        {
            get
            {
                return removeRep;
            }

            set
            {
                removeRep = value;
            }
        }

        private bool isKF;
        /// <summary>
        /// 是否拣选VNR上下文
        /// </summary>
        public bool IsKF
        {
            get
            {
                return isKF;
            }

            set
            {
                isKF = value;
            }
        }

        /// <summary>
        /// PKF1 and PKF2 both start at 0, and their setters accept any int, so negative counts are
        /// not rejected here.
        /// </summary>
        private int pKF1;
        /// <summary>
        /// 上文个数
        /// </summary>
        public int PKF1
        {
            get
            {
                return pKF1;
            }

            set
            {
                pKF1 = value;
            }
        }

        private int pKF2;
        /// <summary>
        /// 下文个数
        /// </summary>
        public int PKF2
        {
            get
            {
                return pKF2;
            }

            set
            {
                pKF2 = value;
            }
        }

        /// <summary>
        /// No detection is done for this path, so it stays null until something assigns it.
        /// </summary>
        private string gamePath;
        /// <summary>
        /// 游戏路径
        /// </summary>
        public string GamePath
        {
            get
            {
                return gamePath;
            }

            set
            {
                gamePath = value;
            }
        }
        /// <summary>
        /// Like agth, this field is passed by reference to PathDetect.DetectC2tran in the
        /// constructor.
        /// </summary>
        private string c2tran;
        /// <summary>
        /// C2tran
        /// </summary>
        public string C2tran
        {
            get
            {
                return c2tran;
            }

            set
            {
                c2tran = value;
            }
        }

        private string jBeijingV6;
        /// <summary>
        /// J北京V6位置
        /// </summary>
        public string JBeijingV6
        {
            get
            {
                return jBeijingV6;
            }

            set
            {
                jBeijingV6 = value;
            }
        }

        /// <summary>
        /// Starts at 0. No set of allowed layout values is checked here.
        /// </summary>
        private int bgiLayout;
        /// <summary>
        /// bgi窗口布局
        /// </summary>
        public int BgiLayout
        {
            get
            {
                return bgiLayout;
            }

            set
            {
                bgiLayout = value;
            }
        }

        /// <summary>
        /// Defaults to 2 in the constructor, and the setter does not clamp the value to any range.
        /// </summary>
        private int alpha;
        /// <summary>
        /// 标签透明度
        /// </summary>
        public int Alpha
        {
            get
            {
                return alpha;
            }

            set
            {
                alpha = value;
            }
        }

        private string skinName;
        /// <summary>
        /// 皮肤名称
        /// </summary>
        public string SkinName
        {
            get
            {
                return skinName;
            }

            set
            {
                skinName = value;
            }
        }

        /// <summary>
        /// Size is a struct, so the getter returns a copy. FrmSize.Width = x does not compile, and
        /// callers must assign a whole new Size.
        /// </summary>
        private Size frmSize;
        /// <summary>
        /// 窗口大小
        /// </summary>
        public Size FrmSize
        {
            get
            {
                return frmSize;
            }

            set
            {
                frmSize = value;
            }
        }

        /// <summary>
        /// 初始化DataBox
        /// </summary>
        public DataBox()
        {
            // These two defaults replace the null and 0 that the fields would otherwise hold.
            skinName = "DiamondBlue";
            alpha = 2;
            // Passing the fields by ref lets each detector write straight into the backing field,
            // bypassing the property setters. The three calls are independent and each touches
            // only its own field.
            PathDetect.DetectAGTH(ref agth);
            PathDetect.DetectC2tran(ref c2tran);
            PathDetect.DetectJBeijingV6(ref jBeijingV6);
        }
    }
}
