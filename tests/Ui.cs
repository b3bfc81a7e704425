using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the programs' screens: a fresh device folder for the stand-ins, controls by
    /// name, and message boxes answered and recorded as they open.</summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        /// <summary>How the next message boxes are answered (OK; Yes or No for a question).</summary>
        public static DialogResult Answer = DialogResult.OK;
        static Timer timer;

        /// <summary>A new empty tester's folder for the device stand-ins.</summary>
        public static string Device()
        {
            string dir = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("DEVICE_DIR", dir);
            // the device's registry (Mono keeps HKLM in files under this folder)
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N")));
            Model("C5");
            Windows();
            StopTimers();
            Messages.Clear();
            OnDialog = null;
            Answer = DialogResult.OK;
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += delegate { CloseBoxes(); };
                timer.Start();
            }
            return dir;
        }

        /// <summary>Stops the timers of screens that earlier tests disposed: a dial tool's timers, say,
        /// tick on after its screen is gone, where its own program would have ended with it.</summary>
        static void StopTimers()
        {
            Assembly swf = typeof(Form).Assembly;
            var queues = (System.Collections.Hashtable)swf.GetType("System.Windows.Forms.XplatUIX11").GetField("MessageQueues", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            foreach (object q in queues == null ? new object[0] : queues.Values.Cast<object>().ToArray())
                foreach (Timer t in new System.Collections.ArrayList((System.Collections.ArrayList)q.GetType().GetField("timer_list", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(q)))
                {
                    var tick = (EventHandler)typeof(Timer).GetField("Tick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(t);
                    if (tick != null && tick.GetInvocationList().Any(h => h.Target is Control && ((Control)h.Target).IsDisposed)) t.Stop();
                }
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int symlink(string target, string link);

        /// <summary>The device's \Windows as run.sh makes it: /windows, also named /Windows (the code
        /// spells it both ways; Mono's paths are case-sensitive), with its system sounds.</summary>
        static void Windows()
        {
            Directory.CreateDirectory("/windows");
            if (!Directory.Exists("/Windows")) symlink("windows", "/Windows");
            foreach (string sound in new[] { "Barcodebeep.wav", "Shutter.wav" })     // the system sounds it holds
                if (!File.Exists("/windows/" + sound)) File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), sound), "/windows/" + sound);
        }

        /// <summary>The device's model: the registry's ProductType, which DeviceInfo reads anew.</summary>
        public static void Model(string productType)
        {
            Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", productType);
            typeof(PDA_Common.DeviceInfo).GetField("pdaDeviceType", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, PDA_Common.DeviceInfo.DeviceType.Unknown);
        }

        public static void Put(string dir, string file, string text)
        {
            string path = Path.Combine(dir, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>What to do with the next dialog that a screen opens with ShowDialog.</summary>
        public static Action<Form> OnDialog;

        static void CloseBoxes()
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                // Mono's Form finalizer clears the form's owner, laying out an owner that may be
                // finalized already, and the exception ends the process: screens end by Dispose
                GC.SuppressFinalize(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Get(f, "msgbox_text"));
                    f.DialogResult = Answer;
                }
                else if (f.Modal && OnDialog != null)
                {
                    Action<Form> act = OnDialog;
                    OnDialog = null;
                    act(f);
                }
            }
        }

        static IEnumerable<Form> Cast(this FormCollection c) { foreach (Form f in c) yield return f; }

        public static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Get<T>(object o, string name) { return (T)Get(o, name); }

        public static void Click(object form, string button)
        {
            Get<Control>(form, button).Focus();
            MethodInfo m = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(Get(form, button), new object[] { EventArgs.Empty });
        }

        /// <summary>Presses a key as the keyboard does: its key-down and key-up messages are queued for
        /// the focused control, and the program's message loop (Application.Run or ShowDialog; not
        /// DoEvents, which skips key processing on Mono) handles them.</summary>
        public static void Press(Form f, Keys key)
        {
            Control focused = f;
            while (focused.Controls.Cast<Control>().Any(c => c.ContainsFocus))
                focused = focused.Controls.Cast<Control>().First(c => c.ContainsFocus);
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            foreach (int m in new[] { 0x100, 0x101 })                              // WM_KEYDOWN, WM_KEYUP
                post.Invoke(null, new object[] { focused.Handle, Enum.ToObject(msg, m), (IntPtr)(int)key, IntPtr.Zero });
        }

        /// <summary>Runs the screen's message loop until the condition holds or the time is up.</summary>
        public static bool Wait(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            return done();
        }
    }
}
