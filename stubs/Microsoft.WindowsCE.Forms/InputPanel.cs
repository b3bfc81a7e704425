// Stand-in for Microsoft.WindowsCE.Forms.InputPanel (the soft input panel, SIP) of the .NET Compact
// Framework. This machine has no SIP: the panel offers one input method, "Keyboard", and keeps
// which method is current and whether the panel is shown (Enabled).
using System.Collections;
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputMethod
    {
        private string name;

        internal InputMethod(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }
    }

    public class InputPanel : Component
    {
        private bool enabled;
        private InputMethodCollection methods = new InputMethodCollection();
        private InputMethod current;

        public InputPanel()
        {
            current = methods[0];
        }

        public InputPanel(IContainer container) : this()
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public InputMethodCollection InputMethods
        {
            get { return methods; }
        }

        public InputMethod CurrentInputMethod
        {
            get { return current; }
            set { current = value; }
        }

        public class InputMethodCollection : IEnumerable
        {
            private InputMethod[] list = new InputMethod[] { new InputMethod("Keyboard") };

            public InputMethod this[int index]
            {
                get { return list[index]; }
            }


            public IEnumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
        }
    }
}
