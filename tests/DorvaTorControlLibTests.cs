/*
 * Drives the TestUI screen of the control library end to end: Start builds and shows it, and each
 * test then presses a button or raises a key event and checks the resulting text. Message boxes
 * are answered by handlers assigned to Ui.OnDialog. First records a box's message and arms the
 * next handler before clicking, so a chain of boxes is answered in order. Raise reaches the
 * protected Control event methods, so key presses are fed without a keyboard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using DorvaTor.ControlLib.BasicControl;
using DorvaTor.DataAccessLayer;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class DorvaTorControlLibTests
    {
        /// <summary>TestUI shown, after its start-up busy dialog has closed itself.</summary>
        static Form Start()
        {
            Ui.Device();
            // The type is found by its assembly-qualified name, and the true argument lets
            // Activator use a non-public constructor.
            Form f = (Form)Activator.CreateInstance(Type.GetType("DorvaTor.ControlLib.Test.TestUI, DorvaTor.ControlLib.Test"), true);
            f.Show();
            // Both conditions must hold before a test clicks anything: the caption reads
            // "complete" and the busy dialog instance is hidden. The wait allows up to 15000.
            Assert.True(Ui.Wait(() => f.Text == "complete" && !AsyncExecuteForm.Instance.Visible, 15000));
            return f;
        }

        /// <summary>Answers the next MessageBoxEx with its first button, recording its text.</summary>
        static Action<Form> First(List<string> texts, Action<Form> then)
        {
            // The next handler is assigned before the click, so a box that the click itself opens
            // is answered by then. Passing null ends the chain.
            return d => { texts.Add(Ui.Get<Label>(d, "lblMsg").Text); Ui.OnDialog = then; Ui.Click(d, "btnFirst"); };
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // OnKeyDown, OnKeyPress and the like are protected on Control, so they are reached by
            // reflection with NonPublic. Invoking one runs the control's handlers as a real key
            // would.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        [Fact]
        public void LoadRunsBusyDialogThatClosesItself()
        {
            using (Form f = Start())
                Assert.Equal("123", Ui.Get<TextBoxEx>(f, "textBoxEx1").Text);
        }

        [Fact]
        public void EnterShowsBoxesAndYesSetsLabel()
        {
            using (Form f = Start())
            {
                var texts = new List<string>();
                // Two nested First handlers answer two boxes in turn, adding both messages to
                // texts in the order shown.
                Ui.OnDialog = First(texts, First(texts, null));
                Raise(Ui.Get<TextBoxEx>(f, "textBoxEx1"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(new[] { "你在文本框1按下了Enter键!" }, Ui.Messages);
                Assert.Equal(new[] { "消息内容", "是否关闭" }, texts);
                Assert.Equal("是", Ui.Get<Label>(f, "label1").Text);
            }
        }

        [Fact]
        public void NetButtonReportsAndRunsTwoJobs()
        {
            using (Form f = Start())
            {
                var texts = new List<string>();
                Action<Form> ok = null;
                // The handler refers to itself, so it is declared null first. While btnOK is
                // hidden, the box is left unanswered and the handler is re-armed.
                ok = d => { if (Ui.Get<Button>(d, "btnOK").Visible) { texts.Add(Ui.Get<Label>(d, "lblMsg").Text); Ui.OnDialog = ok; Ui.Click(d, "btnOK"); } else Ui.OnDialog = ok; };
                Ui.OnDialog = First(texts, ok);
                Ui.Click(f, "btnNet");
                Ui.OnDialog = null;
                // The expected answer follows the host: any interface other than loopback whose
                // sysfs operstate reads "up" counts as a network.
                bool up = Directory.GetDirectories("/sys/class/net").Any(n => Path.GetFileName(n) != "lo" && File.ReadAllText(n + "/operstate").Trim() == "up");   // the loopback left out
                Assert.Equal(new[] { "有无网络:" + (up ? "有" : "无"), "操作执行完毕!", "操作执行完毕!" }, texts);
            }
        }

        [Fact]
        public void SysInfoShowsVersionsAndMac()
        {
            using (Form f = Start())
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "HardwareVersion", "60");
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\Comm\WiFiMacAddress", "value", "00:11:22:33:44:55");
                var texts = new List<string>();
                Ui.OnDialog = First(texts, null);
                Ui.Click(f, "btnSysInfo");
                // The WinCe line is compared with Environment.OSVersion.Version, while the
                // hardware version and MAC come from the registry values set above.
                Assert.Equal(string.Format("系统信息如下:\r\nWinCe版本:{0}\r\n硬件版本:60\r\nMac:00:11:22:33:44:55\r\n", Environment.OSVersion.Version), texts[0]);
            }
        }

        [Fact]
        public void SqlCeButtonOpensSqlCeDataLayer()
        {
            using (Form f = Start())
            {
                Ui.Click(f, "btnSqlCe");
                // The data layer is read from DalFactory's private static field sqlce.
                // Convert.ToInt64 accepts whatever numeric type the scalar comes back as.
                SqlCeClient dal = (SqlCeClient)typeof(DalFactory).GetField("sqlce", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Assert.Equal(2L, Convert.ToInt64(dal.ExecuteScalar("select 1+1")));
            }
        }

        [Fact]
        public void IntegerBoxTakesOnlyDigits()
        {
            using (Form f = Start())
            {
                TextBoxEx box = Ui.Get<TextBoxEx>(f, "textBoxEx1");
                var letter = new KeyPressEventArgs('a');
                var digit = new KeyPressEventArgs('5');
                Raise(box, "OnKeyPress", letter);
                Raise(box, "OnKeyPress", digit);
                // Handled true means the box rejected 'a'; the digit stays unhandled and so
                // reaches the text.
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }
    }
}
