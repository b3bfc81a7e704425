/*
 * Converts a string to a runtime type by reflection. Strings pass straight through; any other type
 * must expose a public static one-argument Parse method, which is found and invoked with the text.
 */
using System;
using System.Reflection;

namespace Repository.Helper
{
    /// <summary>
    /// 数据转换帮助类
    /// </summary>
    class ConvertString
    {
        /// <summary>
        /// 根据类型调用中的静态方法 Parse（类似Convert转换类型）将一个字符串转换为另一种类型
        /// </summary>
        ///<param name="type">要转换的类型</param>
        ///<param name="value">值</param>
        /// <returns>转换后的结果</returns>
        public static object ToType(Type type, string value)
        {
            // A string target needs no parsing, so the input is returned unchanged, null included.
            if (type == typeof(string))
            {
                return value;
            }
            MethodInfo method = null;
            //得到类型公开的所有方法
            MethodInfo[] methodinfoArray = type.GetMethods(BindingFlags.Static | BindingFlags.Public);
            // The first public static Parse with exactly one parameter, in reflection order, is
            // used; for example typeof(int) with "42" invokes int.Parse and returns a boxed 42.
            foreach (MethodInfo minfo in methodinfoArray)
            {
                //如果方法名为Parse 、参数为一个则认为是转换方法
                if (minfo.Name == "Parse" && minfo.GetParameters().Length == 1)
                {
                    method = minfo;
                    break;
                }
            }
            if (method == null)
            {
                throw new ArgumentException(string.Format("Type: {0} has not Parse static method!", type));
            }
            //执行类型的转换方法
            return method.Invoke(null, new object[] { value });
        }
    }
}
