using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;

namespace SolvoRa.Properties
{
    internal class Resources
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resCulture;
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resMgr == null)
                {
                    ResourceManager manager = new ResourceManager("SolvoRa.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = manager;
                }
                return _resMgr;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
}
