/*
 * The self-test forms' (Chinese/auto) link to the test server: the number of runs of a test is a
 * task "key=N" of this device in pda_test_log get_Task (through baseweb); 0 when it is not set or
 * the server can't be reached, and the forms then use their own default.
 */
using System;
using WincePda.Chinese;
using WincePda.Service;

namespace WincePda.auto
{
    public class auto_baseWebClass
    {
        /// <summary>
        /// 读取测试次数
        /// </summary>
        /// <param name="key">测试项，如 "GPS"、"14443A"</param>
        public int Read_Test_Number(string key)
        {
            foreach (string task in new baseweb().get_Task(Win32.getMac()))
            {
                string[] s = task.Split('=');
                if (s.Length == 2 && s[0].Trim() == key)
                {
                    try
                    {
                        return int.Parse(s[1].Trim());
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
            }
            return 0;
        }
    }
}
