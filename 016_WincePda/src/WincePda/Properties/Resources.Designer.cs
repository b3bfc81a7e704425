using System.Reflection;
namespace WincePda.Properties
{
    /// 
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// 
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// 
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WincePda.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// 
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap aa1
        {
            get
            {
                object obj = ResourceManager.GetObject("aa1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa2
        {
            get
            {
                object obj = ResourceManager.GetObject("aa2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa3
        {
            get
            {
                object obj = ResourceManager.GetObject("aa3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa4
        {
            get
            {
                object obj = ResourceManager.GetObject("aa4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa5
        {
            get
            {
                object obj = ResourceManager.GetObject("aa5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa6
        {
            get
            {
                object obj = ResourceManager.GetObject("aa6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa7
        {
            get
            {
                object obj = ResourceManager.GetObject("aa7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap aa8
        {
            get
            {
                object obj = ResourceManager.GetObject("aa8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DecCfg
        {
            get
            {
                return ResourceManager.GetString("DecCfg", resourceCulture);
            }
        }

        internal static string DecCfg_cn
        {
            get
            {
                return ResourceManager.GetString("DecCfg_cn", resourceCulture);
            }
        }

        internal static string DecCfg_en
        {
            get
            {
                return ResourceManager.GetString("DecCfg_en", resourceCulture);
            }
        }

        internal static string Entry
        {
            get
            {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }

        internal static string Entry_cn
        {
            get
            {
                return ResourceManager.GetString("Entry_cn", resourceCulture);
            }
        }

        internal static string Entry_en
        {
            get
            {
                return ResourceManager.GetString("Entry_en", resourceCulture);
            }
        }

        internal static System.Drawing.Icon favicon
        {
            get
            {
                object obj = ResourceManager.GetObject("favicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap photos
        {
            get
            {
                object obj = ResourceManager.GetObject("photos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
