/*
 * Strongly typed accessors over the embedded resource set WincePda.Chinese.Properties.Resources.
 * Each property fetches one string, icon or bitmap by a literal key through one shared, lazily
 * created ResourceManager, using the culture held in Culture. While Culture is null, the default,
 * the lookup follows the current thread's UI culture. Each key string must match a resource entry
 * name exactly, including the names written with Chinese characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace WincePda.Chinese.Properties {
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Cache filled on the first read of ResourceManager and reused by every property after
        /// that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups use the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every member is static; the instance constructor does no work.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created only once. The base name must match the embedded resource name,
                // namespace included, or lookups throw MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WincePda.Chinese.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns the override set through the setter, or null when none has been set.
                return resourceCulture;
            }
            set {
                // Applies to every later lookup through the properties of this class.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string DecCfg_cn {
            get {
                // GetString returns null when no entry has this key.
                return ResourceManager.GetString("DecCfg_cn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string DecCfg_en {
            get {
                return ResourceManager.GetString("DecCfg_en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string Entry_cn {
            get {
                return ResourceManager.GetString("Entry_cn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string Entry_en {
            get {
                return ResourceManager.GetString("Entry_en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 System.Drawing.Icon (Icon) 的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon favicon {
            get {
                // GetObject returns the stored object; the cast throws if the entry holds another
                // type, and a missing entry gives null.
                object obj = ResourceManager.GetObject("favicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string DevCfg_CN_CDMA {
            get {
                return ResourceManager.GetString("DevCfg_CN_CDMA", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string DevCfg_EN_CDMA {
            get {
                return ResourceManager.GetString("DevCfg_EN_CDMA", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string Entry_CN_CDMA {
            get {
                return ResourceManager.GetString("Entry_CN_CDMA", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string Entry_EN_CDMA {
            get {
                return ResourceManager.GetString("Entry_EN_CDMA", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string gprs中文系统 {
            get {
                // The key is passed exactly as written, Chinese characters included.
                return ResourceManager.GetString("gprs中文系统", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string gprs_繁体 {
            get {
                return ResourceManager.GetString("gprs_繁体", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string gprs_EN {
            get {
                return ResourceManager.GetString("gprs_EN", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string gprs_俄文 {
            get {
                return ResourceManager.GetString("gprs_俄文", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.String 类型的本地化资源。
        /// </summary>
        internal static string WCDMA_CN {
            get {
                return ResourceManager.GetString("WCDMA_CN", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap help {
            get {
                // Cast to Bitmap; a missing "help" entry yields null.
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap Minimize {
            get {
                object obj = ResourceManager.GetObject("Minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Icon (Icon) 的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon 未连接_副本 {
            get {
                // Key names are used as they stand, with Chinese characters and underscore, and
                // must match the resource entry.
                object obj = ResourceManager.GetObject("未连接_副本", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   查找类似 System.Drawing.Icon (Icon) 的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon 已经连接_副本 {
            get {
                object obj = ResourceManager.GetObject("已经连接_副本", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
