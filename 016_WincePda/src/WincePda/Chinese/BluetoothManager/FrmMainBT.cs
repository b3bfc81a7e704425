/*
 * Shows a device list for a Bluetooth manager screen and sends a file, opens a send-string dialog
 * or opens a print dialog for the chosen device. On load it opens Bluetooth, loads saved records
 * through XmlUtility and lists them under a coloured history header row. A search runs discovery
 * inside an AsyncExecuteForm delegate that fills DevicesNameAddress, and a second delegate
 * rebuilds the list from it and from the saved records. Selecting a row sets targetName and
 * targetAddress, which the delete, send and print handlers all read. Closing the form closes
 * Bluetooth and saves the device records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using PDA_Common;
using PDA_Controls;
using DorvaTor.ControlLib;
using System.Threading;

namespace WincePda.Chinese.BluetoothManager
{
    /// <summary>
    /// 主界面类
    /// </summary>
    public partial class FrmMainBT : Form
    {

        #region 全局变量

        //是否可以搜索
        private bool canSearch = false;
        //搜索到的蓝牙设备
        private BluetoothDeviceInfo[] BluetoothDevice = null;
        //搜索到的设备名称_地址集合
        private Dictionary<string, string> DevicesNameAddress = new Dictionary<string, string>();
        //要发送到的设备名称
        private string targetName = string.Empty;
        //要发送到的设备地址
        private string targetAddress = string.Empty;

        //界面实体类
        private ModelForUI.Bluetooth.m_fmFrmMainBT ui = new ModelForUI.Bluetooth.m_fmFrmMainBT();

        #endregion

        /// <summary>
        /// 主界面构造函数
        /// </summary>
        public FrmMainBT()
        {
            // InitializeComponent must come first, because SetControlsLanguage writes into the
            // controls it creates; the field's default model is then replaced by the one from
            // Repository.ModelAdapter.
            InitializeComponent();
            ui = Repository.ModelAdapter.ToModel<ModelForUI.Bluetooth.m_fmFrmMainBT>();
            SetControlsLanguage();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
        }


        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;

            btnSearch.Text = ui.menuSearch;
            btnTransmission.Text = ui.menuTransmission;
            btnPrinter.Text = ui.menuPrinter;
            menuPrint.Text = ui.menuPrint;
            menuFile.Text = ui.menuFile;
            menuDelete.Text = ui.menuDelete;

            // Indices 0 and 1 exist because the designer adds exactly two column headers to
            // lstDevices.
            lstDevices.Columns[0].Text = ui.columnHeader1;
            lstDevices.Columns[1].Text = ui.columnHeader2;
            menuSendFile.Text = ui.menuSendFile;
            menuSendString.Text = ui.menuSendString;
        }

        
        #region List事件

        //目标设备改变
        private void lstDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All actions are disabled first, so every early exit (no focused item, item not
            // selected, history header row) leaves them disabled.
            btnPrinter.Enabled = false;
            menuSendFile.Enabled = false;
            btnTransmission.Enabled = false;

            try
            {
                if (lstDevices.FocusedItem != null)
                {
                    if (lstDevices.FocusedItem.Selected)
                    {
                        this.targetName = lstDevices.FocusedItem.SubItems[0].Text;
                        this.targetAddress = lstDevices.FocusedItem.SubItems[1].Text;
                        // The history header row carries the name ui._History and the address " ".
                        // By this point targetName and targetAddress are already set, so the send
                        // and print handlers check for _History again.
                        if (targetName == ui._History) return;
                        lblMsg.Text = targetAddress;

                        string msg = string.Format("{0}:{1}\r\n{2}:{3}", ui.lblMsg_Device, this.targetName, ui.lblMsg_Address, targetAddress);

                        // Reached only for a real device row, so the three actions are enabled
                        // together.
                        menuSendFile.Enabled = btnPrinter.Enabled = btnTransmission.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //删除设备
        private void menuDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a device was picked through the selection handler and a row
            // is still selected.
            if (string.IsNullOrEmpty(targetAddress)
                    || string.IsNullOrEmpty(targetName)
                    || lstDevices.SelectedIndices.Count <= 0)
                return;

            if (lstDevices.FocusedItem != null)
            {
                if (lstDevices.FocusedItem.Selected)
                {
                    // Button2 makes No the default answer, so pressing Enter on the dialog does
                    // not delete.
                    if (DialogResult.Yes == MessageBox.Show(string.Format("{0}{1}({2}) ?", targetName, targetAddress, ui.Msg_DeleteDevice),
                        ui.Msg_DeleteDevice, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        // The session list, the saved history and this session's records are
                        // keyed by address, so removing by address clears the entry from whichever
                        // holds it.
                        this.DevicesNameAddress.Remove(targetAddress);
                        XmlUtility.DevicesRecord.Remove(targetAddress); 
                        XmlUtility.CurrentRecord.Remove(targetAddress);
                        // Only the focused row is removed. A search or a reload rebuilds the list
                        // from the dictionaries cleared above.
                        lstDevices.Items.Remove(this.lstDevices.FocusedItem);
                    }
                }
            }
        }

        //打印
        private void menuPrint_Click(object sender, EventArgs e)
        {
            // Routes to menuPrinter_Click, which ignores sender and e, so passing nulls is
            // harmless.
            menuPrinter_Click(null, null);
        }

        //发送文件
        private void menuFile_Click(object sender, EventArgs e)
        {
            menuSendFile_Click(null, null);
        }


        //List快捷键
        private void lstDevices_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys are ignored when the list is empty or has no selection.
            if (lstDevices.Items.Count <= 0 || lstDevices.SelectedIndices.Count <= 0) return;

            switch (e.KeyValue)
            {
                case (int)Keys.Enter:
                    // Opens the same menu as a long press, at the list view's own width and
                    // height, which is its bottom-right corner.
                    this.contextMenu1.Show(this.lstDevices, new System.Drawing.Point(this.lstDevices.FocusedItem.ListView.Size.Width, this.lstDevices.FocusedItem.ListView.Size.Height));
                    break;
                default:
                    //退格键删除
                    if (e.KeyCode == Keys.Back)
                    {
                        // Backspace goes through menuDelete_Click, which does its own checks and
                        // asks for confirmation.
                        menuDelete_Click(null, null);
                    }
                    break;
            }
        }

        #endregion


        #region 窗体事件_timer

        /// <summary>
        /// Index of the next hint shown by timer2_Tick. It cycles 0, 1, 2, 0.
        /// </summary>
        private int i = 0;

        //关闭蓝牙
        private void FrmMainBT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops the hint rotation so the timer no longer writes to lblMsg while the form shuts
            // down.
            timer2.Enabled = false;

            // The closing event is not cancelled. The delegate closes Bluetooth, saves the device
            // records, then sleeps 1000 ms, so the saving message stays up for at least a second.
            AsyncExecuteForm.Instance.ShowMessage(ui.Msg_SystemTips, string.Empty, (AsyncExecuteForm exe) =>
            {
                exe.ChangeMessage(ui.Msg_ClosingBT);
                Win32Bluetooth.Close();

                exe.ChangeMessage(ui.Msg_SaveingSystemSeting);
                XmlUtility.SaveDeviecs();
                Thread.Sleep(1000);
            }, null, true);
        }

        //轮换提示信息
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Called every 3500 ms (the designer interval), it shows the search, Enter and delete
            // hints in turn.
            switch (i)
            {
                case 0:
                    lblMsg.Text = ui.lblMsg_ClickSearchDevice;
                    i++;
                    break;
                case 1:
                    lblMsg.Text = ui.lblMsg_ClickEnter;
                    i++;
                    break;
                case 2:
                    lblMsg.Text = ui.lblMsg_ClickDelete;
                    i = 0;
                    break;
            }
            if (i > 2)
            {
                i = 2;
            }
        }

        //搜索设备
        private void menuSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is stored in canSearch. Without Bluetooth hardware the search stops
                // here with a message.
                canSearch = Win32Bluetooth.ExistBluetooth();
                if (!canSearch)
                {
                    lblMsg.Text = ui.lblMsg_CurrentDeviceNotBT;
                    return;
                }

                lblMsg.Text = ui.lblMsg_SearchingTB;
                AsyncExecuteForm.Instance.ShowMessage(ui.Msg_SystemTips, string.Empty, (AsyncExecuteForm exe) =>
                {
                    exe.ChangeMessage(ui.Msg_StartingBT);
                    // If Open fails, the delegate returns before searching, so DevicesNameAddress
                    // keeps whatever the last search put there.
                    if (!Win32Bluetooth.Open())
                    {
                        return;
                    }

                    exe.ChangeMessage(ui.Msg_SearchingTB);
                    BluetoothDevice = Win32Bluetooth.SearchBluetooth();
                    // Clearing first keeps devices from an earlier search out of the list. The key
                    // is the address, so Add throws ArgumentException if discovery reports the
                    // same address twice.
                    DevicesNameAddress.Clear();
                    if (BluetoothDevice != null)
                    {
                        foreach (BluetoothDeviceInfo device in BluetoothDevice)
                        {
                            string currentDeviceName = device.DeviceName;
                            string currentDeviceAddress = device.DeviceAddress.ToString();
                            DevicesNameAddress.Add(currentDeviceAddress, currentDeviceName);
                        }
                    }
                }, () =>
                {
                    // The second delegate reads DevicesNameAddress, which the first delegate
                    // filled. Search results come first, then the saved history.
                    lstDevices.Items.Clear();
                    string[] s = new string[2];

                    foreach (var device in DevicesNameAddress)
                    {
                        s[0] = device.Value;
                        s[1] = device.Key;
                        ListViewItem item = new ListViewItem(s);
                        lstDevices.Items.Add(item);
                    }

                    // j adds the header row once, and only when at least one record exists. For
                    // example, 2 saved records give 1 header row and 2 device rows.
                    int j = 0;
                    foreach (var device in XmlUtility.DevicesRecord)
                    {
                        if (j == 0)
                        {
                            s[0] = ui._History;
                            s[1] = " ";
                            ListViewItem itemXml = new ListViewItem(s);
                            itemXml.BackColor = System.Drawing.Color.BurlyWood;
                            lstDevices.Items.Add(itemXml);
                            j++;
                        }
                        s[0] = device.Value;
                        s[1] = device.Key;
                        ListViewItem item = new ListViewItem(s);
                        lstDevices.Items.Add(item);
                    }
                }, true);
            }
            catch (Exception ex)
            {
                // The exception message goes to both the label and an error box.
                lblMsg.Text = ex.Message;
                MessageBoxEx.Instance.ShowError(ex.Message);
            }
        }

        //数据传输
        private void menuSendFile_Click(object sender, EventArgs e)
        {
            // A device must have been chosen through lstDevices_SelectedIndexChanged.
            if (string.IsNullOrEmpty(targetAddress) || string.IsNullOrEmpty(targetName))
            {
                MessageBoxEx.Instance.ShowWarning(ui.Msg_SelectDevice);
                return;
            }

            // Rejects the history header row, which sets targetName to ui._History.
            if (targetName == ui._History) 
            {
                MessageBoxEx.Instance.ShowWarning(ui.Msg_SelectDevice);
                return;
            }

            if (ofg.ShowDialog() == DialogResult.OK)
            {
                //选择的设备
                string deviceName = this.targetName;
                string deviceAddress = this.targetAddress;

                //选择的文件
                string fileName = System.IO.Path.GetFileName(ofg.FileName);

                // "B" is first swapped for a \0 placeholder, then "A" for the file name, then the
                // placeholder for the device name. Letters in the substituted names are therefore
                // not replaced again. For example, "Send A to B?" with file Bill.txt and device
                // PrinterA becomes "Send Bill.txt to PrinterA?".
                if (DialogResult.Yes == MessageBox.Show(ui.Msg_ConfirmSend.Replace("B", "\0").Replace("A", fileName).Replace("\0", deviceName),
                                    ui.Msg_SystemTips, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    // The device is recorded before the transfer, so it is recorded even if
                    // sending fails.
                    XmlUtility.AddCurrentRecord(deviceName, deviceAddress);

                    Cursor.Current = Cursors.WaitCursor;
                    Uri uri = new Uri("obex://" + deviceAddress + "/" + System.IO.Path.GetFileName(fileName));
                    InTheHand.Net.ObexWebResponse response = null;
                    try
                    {
                        ObexWebRequest request = new ObexWebRequest(uri);

                        // Reads the file from its full path, as chosen in the dialog.
                        request.ReadFile(ofg.FileName);

                        // GetResponse performs the OBEX transfer, and the status code is shown as
                        // text.
                        response = (ObexWebResponse)request.GetResponse();
                        
                        Cursor.Current = Cursors.Default;

                        MessageBoxEx.Instance.Show(response.StatusCode.ToString());
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBoxEx.Instance.ShowError(ui.Msg_FileSendFailed + uri);
                    }
                    finally
                    {
                        // response stays null when the request throws before GetResponse returns,
                        // so Close runs only on a real response.
                        if (response != null)
                        {
                            response.Close();
                        }
                    }
                }
            }
        }

        //发送字符串
        private void menuSendString_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(targetAddress) || string.IsNullOrEmpty(targetName))
            {
                MessageBoxEx.Instance.ShowWarning(ui.Msg_SelectDevice);
                return;
            }

            if (targetName == ui._History) 
            {
                MessageBoxEx.Instance.ShowWarning(ui.Msg_SelectDevice);
                return;
            }

            try
            {
                // The string-sending dialog is modal and receives the chosen name and address.
                frmSendBT frm = new frmSendBT(this.targetName, this.targetAddress);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //打印
        private void menuPrinter_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(targetAddress) || string.IsNullOrEmpty(targetName))
            {
                MessageBoxEx.Instance.ShowWarning(ui.Msg_SelectDevice);
                return;
            }

            if (targetName == ui._History) 
            {
                MessageBoxEx.Instance.ShowWarning(ui.Msg_SelectDevice);
                return;
            }

            try
            {
                // The print dialog is modal and receives the same name and address as the send
                // handlers.
                FrmPrintBT frm = new FrmPrintBT(this.targetName, this.targetAddress);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Instance.ShowError(ex.Message);
            }
        }

        //数据传输菜单
        private void btnTransmission_Click(object sender, EventArgs e)
        {
            // The point is relative to the button. With X=80, width 78, Y=3 and height 31, the
            // menu opens at (2, 34).
            menuSendData.Show(btnTransmission, new System.Drawing.Point(btnTransmission.Location.X - btnTransmission.Size.Width, btnTransmission.Location.Y + btnTransmission.Size.Height));
        }


        private void FrmBluetooth_Load(object sender, EventArgs e)
        {
            this.Focus();


            // This hint matches timer case 0, which the first tick shows again.
            lblMsg.Text = ui.lblMsg_ClickSearchDevice;
            this.timer2.Enabled = true;

            // This local i hides the field i, so the timer's hint index is untouched.
            int i = 0;

            Cursor.Current = Cursors.WaitCursor;
            Win32Bluetooth.Open();
            // Loads the saved records before DevicesRecord is read below.
            XmlUtility.InitializeConfig();

            lstDevices.Items.Clear();
            string[] s = new string[2];

            foreach (var device in XmlUtility.DevicesRecord)
            {
                if (i == 0)
                {
                    s[0] = ui._History;
                    s[1] = " ";
                    ListViewItem itemXml = new ListViewItem(s);
                    itemXml.BackColor = System.Drawing.Color.BurlyWood;
                    lstDevices.Items.Add(itemXml);
                    i++;
                }
                s[0] = device.Value;
                s[1] = device.Key;
                ListViewItem item = new ListViewItem(s);
                lstDevices.Items.Add(item);
            }
 
            Cursor.Current = Cursors.Default;
            // On pda2 devices the columns widen from the designer's 88 and 140 to 195 and 265.
            if (DeviceInfo.CurrentDeviceType == DeviceInfo.DeviceType.pda2)
            {
                lstDevices.Columns[0].Width = 195;
                lstDevices.Columns[1].Width = 265;
            }

            // After a reload no device is selected, so printing stays disabled until a row is
            // picked.
            btnPrinter.Enabled = false;
            // The local address is shown without colons, so "AA:BB" becomes "AABB".
            string address = Win32Bluetooth.GetDeviceAddress().Replace(":", "");
            this.lblCurrentAddress.Text = ui.lblCurrentAddress + address;
        }

        #endregion 


    }
}
