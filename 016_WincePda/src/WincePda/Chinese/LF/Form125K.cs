/*
 * A low-frequency RFID reading screen. The user picks a tag type from a pop-up menu, then triggers
 * reads by tapping the scan picture, pressing a key, or turning on timed continuous reading. Every
 * read runs through btnScan_Click, which switches on curTagType to one RFID_LF call, formats what
 * it returns and prepends it to the result box. Two labels hold the attempt and success counts as
 * their own text. The reader module is set up on Load and released on Closed. All visible text
 * comes from the m_fmLF_Demo model loaded in the constructor.
 */
using System;
using System.Windows.Forms;
using pcSqlite;
using ModelForUI.LF;

namespace WincePda.Chinese.LF
{
    public partial class Form125K : Form
    {
        /// <summary>
        /// Each value matches one tag-type menu item and one case in btnScan_Click.
        /// </summary>
        public enum TagType
        {
            ID_Tag = 0,
            Animal_tag,
            HitTag,
            HDX_tag,
            EM4405,
            HID_Tag
        }

        /// <summary>
        /// Holds the localized strings. This default instance is replaced in the constructor by the
        /// one the repository supplies.
        /// </summary>
        private m_fmLF_Demo ui = new m_fmLF_Demo();
        /// <summary>
        /// Chooses which read btnScan_Click performs. It starts as ID_Tag, which agrees with
        /// menu_ID being checked in the constructor.
        /// </summary>
        private TagType curTagType = TagType.ID_Tag;

        /// <summary>
        /// 设置程序内控件文本
        /// </summary>
        private void SetControlsLanguage()
        {
            // Overwrites the designer's fixed Chinese text with the model's strings. It must run
            // after InitializeComponent has created the controls.
            this.Text = ui.FormText;
            this.chkContinuous.Text = ui.chkContinuous;
            this.lblInterval.Text = ui.lblInterval;
            this.lblMs.Text = ui.lblMs;
            this.lblTotal.Text = ui.lblTotal;
            this.lblSuccess.Text = ui.lblSuccess;
            this.llbHelp.Text = ui.llbHelp;
            this.llbSet.Text = ui.llbSet;
            this.menu_ID.Text = ui.menu_ID;
            this.menu_Animal.Text = ui.menu_Animal;
            this.menu_HDX.Text = ui.menu_HDX;
            this.menu_Id_Set.Text = ui.menu_Id_Set;
            this.menu_Clear.Text = ui.menu_Clear;
            this.menu_Hitags_R_W.Text = ui.menu_Hitags_R_W;
            this.menu_Hitag.Text = ui.menu_Hitag;
            this.menu_Em4305.Text = ui.menu_Em4305;
            this.menuSave.Text = ui.menuSave;
            this.menuEM4405.Text = ui.menuEM4405;
            this.menuHID.Text = ui.menu_HID;
        }

        public Form125K()
        {
            InitializeComponent();
            // The model must be loaded before SetControlsLanguage and the prompt text below read
            // from ui.
            ui = Repository.ModelAdapter.ToModel<m_fmLF_Demo>();
            SetControlsLanguage();
            this.textBoxRes.Text = ui.Msg_IDCard + "\r\n" + ui.Msg_Note;
            menu_ID.Checked= true;

            //根据字体大小调整控件大小
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // New results are prepended, so the box only grows. Once it passes 10000 characters it
            // is emptied before this read.
            if (this.textBoxRes.Text.Length > 10000)
            {
                this.textBoxRes.Text = string.Empty;
            }

            string animalNationalId = string.Empty;
            string animalId = string.Empty;
            // Passed by ref to the read calls. The hex output below uses whatever length iUID has
            // after the call, so a one-byte array that is left unchanged prints two hex digits.
            Byte[] iUID = new Byte[1];

            // Every attempt counts, whether or not a tag answers. The count lives only as label
            // text and is parsed back each time.
            labelTolTime.Text = (int.Parse(labelTolTime.Text) + 1).ToString();
            switch (curTagType)
            {
                case TagType.ID_Tag:
                    if (RFID_LF.ReadIDCard(ref iUID))
                    {
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Ok);
                        // The ID format setting picks hex or decimal. In hex, bytes {0x01, 0xAB}
                        // become "01-AB" and then "01AB". In decimal, the number is padded to ten
                        // digits, so 12345 shows as "ID:0000012345".
                        if (RFID_LF.Format_IDTag_hex)
                        {
                            this.textBoxRes.Text = "ID:" + BitConverter.ToString(iUID, 0, iUID.Length).Replace("-", "") + "\r\n" + this.textBoxRes.Text;
                        }
                        else
                        {
                            this.textBoxRes.Text = "ID:" + String.Format("{0:0000000000}", RFID_LF.IDTag_num(iUID)) + "\r\n" + this.textBoxRes.Text;
                        }
                        labelSucceTime.Text = (int.Parse(labelSucceTime.Text) + 1).ToString();
                    }
                    break;
                case TagType.Animal_tag:
                    RFID_LF.animalCard aniTag = new RFID_LF.animalCard();
                    if (RFID_LF.readAnimalTags_FDX(ref aniTag))
                    {
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Ok);
                        // The national ID is padded to twelve digits, so 999 shows as
                        // "000000000999". The HDX case below formats its result the same way.
                        animalNationalId = String.Format("{0:000000000000}", aniTag.NationalID);
                        String strResult = "CountryID:" + aniTag.CountryID.ToString() + "\r\n";
                        strResult += "NationalID:" + animalNationalId + "\r\n";
                        strResult += "Reserved:" + aniTag.Reserved.ToString() + "\r\n";
                        this.textBoxRes.Text = strResult + this.textBoxRes.Text;
                        labelSucceTime.Text = (int.Parse(labelSucceTime.Text) + 1).ToString();
                    }
                    break;
                case TagType.HitTag:
                    if (RFID_LF.ReadHiTag(ref iUID))
                    {
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Ok);
                        this.textBoxRes.Text = "HiTag:" + BitConverter.ToString(iUID, 0, iUID.Length).Replace("-", "") + "\r\n" + this.textBoxRes.Text;
                        labelSucceTime.Text = (int.Parse(labelSucceTime.Text) + 1).ToString();
                    }
                    break;
                case TagType.HDX_tag:
                    RFID_LF.animalCard aniCard = new RFID_LF.animalCard();
                    if (RFID_LF.readAnimalTags_HDX(ref aniCard))
                    {
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Ok);
                        animalNationalId = String.Format("{0:000000000000}", aniCard.NationalID);
                        String strResult = "CountryID:" + aniCard.CountryID.ToString() + "\r\n";
                        strResult += "NationalID:" + animalNationalId + "\r\n";
                        strResult += "Reserved:" + aniCard.Reserved.ToString() + "\r\n";
                        this.textBoxRes.Text = strResult + this.textBoxRes.Text;
                        labelSucceTime.Text = (int.Parse(labelSucceTime.Text) + 1).ToString();
                    }
                    break;
                case TagType.EM4405:
                    if (RFID_LF.ReadEM4450UID(ref iUID))
                    {
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Ok);
                        // The line's prefix is the localized EM4405 menu text, so the label
                        // follows the current language.
                        this.textBoxRes.Text = this.ui.menuEM4405 + ":"+ BitConverter.ToString(iUID, 0, iUID.Length).Replace("-", "") + "\r\n" + this.textBoxRes.Text;
                        labelSucceTime.Text = (int.Parse(labelSucceTime.Text) + 1).ToString();
                    }
                    break;
                case TagType.HID_Tag:
                    //HID PACS Card
                    uint[] uid1 = new uint[1];
                    // Both arrays are filled in place by HID_ReadUID. uid1[0] becomes the number
                    // and all five bytes of uid2 become the ten-hex-digit PACS line.
                    byte[] uid2 = new byte[5];
                    if (RFID_LF.HID_ReadUID(uid1, uid2))
                    {
                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.Ok);
                        // The number is zero-padded to at least five digits. Example: uid1[0] =
                        // 42 is shown as "00042", 123456 as "123456".
                        string hid_id = BitConverter.ToString(uid2, 0, 5).Replace("-", "");
                        this.textBoxRes.Text = ui.menu_HID + ":" + String.Format("{0:00000}", uid1[0]) + "\r\nPACS:" + hid_id + "\r\n" + this.textBoxRes.Text;
                        labelSucceTime.Text = (int.Parse(labelSucceTime.Text) + 1).ToString();
                    }
                    break;
			}
        }

        /// <summary>
        /// Resets the results and both counters in the same way menuItem_help_Click does.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.textBoxRes.Text = string.Empty;
            this.labelSucceTime.Text = "0";
            this.labelTolTime.Text = "0";
        }

        private void FormMain_Closed(object sender, EventArgs e)
        {
            // The timer is stopped before the module is released, so no further tick starts a read
            // after freeMode.
            this.timerScan.Enabled = false;
            RFID_LF.freeMode();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Pairs with freeMode in FormMain_Closed.
            RFID_LF.InitModule();
        }

        private void checkBoxMul_Click(object sender, EventArgs e)
        {
            // Checked already holds the state the user just chose. Cancelling the prompt sets it
            // back to false.
            if (this.chkContinuous.Checked)
            {

                if (MessageBox.Show(ui.Msg_Continuous, ui.Msg_Continuous, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    this.picScan.Enabled = false;
                    // The control allows 0 to 1000 in steps of 100. A value of 0 leaves the
                    // timer's previous interval in place rather than setting it to zero.
                    if (this.numericUpDown1.Value > 0)
                        this.timerScan.Interval = (int)this.numericUpDown1.Value;
                    // While continuous mode runs, tapping the picture and changing the interval
                    // are locked. The else branch unlocks both.
                    this.numericUpDown1.Enabled = false;
                    this.timerScan.Enabled = true;
                }
                else
                {
                    this.chkContinuous.Checked = false;
                }
            }
            else
            {
                this.timerScan.Enabled = false;
                this.numericUpDown1.Enabled = true;
                this.picScan.Enabled = true;
            }
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // The timer is paused during the read so ticks cannot pile up behind a slow reader
            // call. The interval is therefore the gap between one read's end and the next read's
            // start. The timer restarts only if the box is still checked, so unchecking it during
            // a read ends the loop.
            this.timerScan.Enabled = false;
            btnScan_Click(null, null);
            this.timerScan.Enabled = this.chkContinuous.Checked;
        }

        private void Form125K_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form whichever control has focus. They
            // start a read even while continuous mode has locked the scan picture.
            if (e.KeyValue == 13 || e.KeyValue == 238)
            {
                btnScan_Click(null, null);
            }
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void init_menu()
        {
            // Clears the check marks so that the handler calling this can check exactly one tag
            // type.
            menu_ID.Checked = false;
            menu_Animal.Checked = false;
            menu_Hitag.Checked=false;
            menu_HDX.Checked = false;
            menu_Clear.Checked = false;
            menuEM4405.Checked = false;
            menuHID.Checked = false;
            menuHID.Checked = false;
        }

        //扫描ID卡
        private void menuItem_ID_Click(object sender, EventArgs e)
        {
            // Switching type replaces all shown results with that type's prompt. The counters are
            // not reset.
            init_menu();
            menu_ID.Checked = true;
            curTagType = TagType.ID_Tag;
            this.textBoxRes.Text = this.ui.Msg_IDCard + "\r\n" + this.ui.Msg_Note;
        }

        //读取动物标签
        private void menuItem_animal_Click(object sender, EventArgs e)
        {
            init_menu();
            menu_Animal.Checked = true;
            curTagType = TagType.Animal_tag;
            this.textBoxRes.Text = this.ui.Msg_Animals + "\r\n" + this.ui.Msg_Note;
        }

        //读取Hitag
        private void menuItem_hitag_Click(object sender, EventArgs e)
        {
            init_menu();
            menu_Hitag.Checked=true;
            curTagType = TagType.HitTag;
            this.textBoxRes.Text = this.ui.Msg_Hitag + "\r\n" + this.ui.Msg_Note;
        }

        private void menuEM4405_Click(object sender, EventArgs e)
        {
            init_menu();
            menuEM4405.Checked = true;
            curTagType = TagType.EM4405;
            this.textBoxRes.Text = this.ui.Msg_EM4405 + "\r\n" + this.ui.Msg_Note;
        }

        //HDX动物标签
        private void menuItem_HDX_Click(object sender, EventArgs e)
        {
            init_menu();
            menu_HDX.Checked = true;
            curTagType = TagType.HDX_tag;
            this.textBoxRes.Text = this.ui.Msg_HDX + "\r\n" + this.ui.Msg_Note;
        }

        private void menuHID_Click(object sender, EventArgs e)
        {
            init_menu();
            menuHID.Checked = true;
            curTagType = TagType.HID_Tag;
            this.textBoxRes.Text = this.ui.Msg_HID + "\r\n" + this.ui.Msg_Note;
        }

        #region"菜单按钮"

        /// <summary>
        /// 帮助说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // The dialog is modal. It is disposed as soon as it closes because ShowDialog does not
            // dispose it.
            FmLF_Help f = new FmLF_Help();
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// 设置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_set_Click(object sender, EventArgs e)
        {
            // Opens the menu above the link by moving it up 20 pixels per item. With the eleven
            // items the offset is -220.
            contextMenu1.Show(this.llbSet, new System.Drawing.Point(0, -contextMenu1.MenuItems.Count * 20));
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_help_Click(object sender, EventArgs e)
        {
            // Wired to the clear-records menu item. It empties the results and resets both
            // counters to "0", which the int.Parse calls in btnScan_Click need.
            this.textBoxRes.Text = string.Empty;
            this.labelSucceTime.Text = "0";
            this.labelTolTime.Text = "0";
        }

        //显示设置菜单
        private void menuItem_id_set_Click(object sender, EventArgs e)
        {
            // A modal dialog for the ID display setting. Its setting is what btnScan_Click reads
            // through RFID_LF.Format_IDTag_hex.
            ID_show_set showSet = new ID_show_set();
            showSet.ShowDialog();
            showSet.Dispose();
        }

        /// <summary>
        /// Hitags标签读写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_hitags_R_W_Click(object sender, System.EventArgs e)
        {
            Hitags formHitags = new Hitags();
            formHitags.ShowDialog();
            formHitags.Dispose();
        }
        //EM4305读写
        private void menuItem_em4305_Click(object sender, System.EventArgs e)
        {
            WincePda.LF.EM4305Key em4305 = new WincePda.LF.EM4305Key();
            em4305.ShowDialog();
            em4305.Dispose();
        }

        //保存扫描记录
        private void menuItemSave_Click(object sender, EventArgs e)
        {
            // An empty box is not saved. For a non-empty box, a null or empty string returned from
            // SaveTestData counts as failure. Any other string is appended to the success message.
            if (!String.IsNullOrEmpty(textBoxRes.Text))
            {
                string time = myFile.SaveTestData("RFID_LF", textBoxRes.Text);
                if (String.IsNullOrEmpty(time))
                {
                    MessageBox.Show(ui.Msg_Failed);
                }
                else
                {
                    MessageBox.Show(ui.Msg_Success + time);
                }
            }
            else
            {
                MessageBox.Show(ui.Msg_DataNull);
            }
        }

        #endregion"菜单按钮"
    }
}
