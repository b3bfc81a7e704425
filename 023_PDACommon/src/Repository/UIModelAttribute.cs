/*
 * Declares a data-free marker attribute that can be placed only on classes.
 */
using System;

namespace Repository
{
    /// <summary>
    /// UIModel属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UIModelAttribute : Attribute
    {
        public UIModelAttribute()
        {
        }
    }
}
