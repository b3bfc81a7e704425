/*
 * Shows or hides the Windows CE task bar and Start button: it finds each window by class name and
 * title and calls ShowWindow on it. BaseForm uses it to hide them on every resize.
 */
namespace DorvaTor.ControlLib.Win32
{
    using System.Windows.Forms;

    public abstract class WinCE
    {
        public static void VisibleTastBar(bool display)
        {
            ShowWindowCommands command = display ? ShowWindowCommands.Show : ShowWindowCommands.Hide;

            //显示或隐藏任务栏
            int lRet = Win32API.ShowWindow(Win32API.FindWindow("HHTaskBar", ""), command);

            //显示或隐藏开始菜单
            Win32API.ShowWindow(Win32API.FindWindow("Button", "Start"), command);
        }

    }

    
}
