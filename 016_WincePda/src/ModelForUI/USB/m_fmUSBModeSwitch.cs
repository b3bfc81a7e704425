/*
 * Holds the display strings of the USB mode switch form: its title, three check box captions, the
 * OK button text and a save-failure message.
 */
namespace ModelForUI.USB
{
    /// <summary>
    /// USB模式切换窗体的内容 语言类
    /// </summary>
    [Repository.UIModel]
    public class m_fmUSBModeSwitch
    {
        public string FormText { get; set; }

        public string chk_Flash { get; set; }

        public string chk_AC { get; set; }

        public string chk_TF { get; set; }

        public string btnOK { get; set; }

        public string SaveFailed { get; set; }
    }
}
