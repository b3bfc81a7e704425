/*
 * Handles power notifications and sets the enabled state of the form's buttons together. On
 * suspend while connected, it marks the link Disconnected and sets AutoConnect. On the next
 * power-on it redials through StartDialThread, which first disconnects the old entry because
 * Disconnected is set.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese.CDMA
{
	public partial class CDMATOOL
	{
		#region 处理休眠唤醒事件
		/// <summary>
		/// A suspend while AutoConnect is already set, and a power-on without it, are both ignored.
		/// Exceptions are swallowed.
		/// </summary>
		private void ManageConnection(uint PowerStatus)
		{
			try
			{
				//休眠断开去拨号
				if (!AutoConnect && PowerStatus == WincePda.Chinese.GPRS.PowerNotifications.POWER_STATE_SUSPEND)
				{
					// Cleared on each suspend, so a later dial only disconnects first when the
					// link really was up.
					Disconnected = false;

					if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Connected)
					{
						AutoConnect = true;
						Disconnected = true;
						CLR_CDMA.cdma_Status = CLR_CDMA.CDMAStatus.Disconnected;
					}
				}
				//唤醒自动拨号
				else if (AutoConnect && PowerStatus == WincePda.Chinese.GPRS.PowerNotifications.POWER_STATE_ON)
				{
					AutoConnect = false;

					if (CLR_CDMA.cdma_Status == CLR_CDMA.CDMAStatus.Disconnected)
					{
						StartDialThread();
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 统一设置窗口各控件使能
		/// <summary>
		/// 统一设置窗口各控件使能
		/// </summary>
		/// <param name="enabled"></param>
		private void EnabledButton(Boolean enabled)
		{
			//使能界面按钮
			buttonCon.Enabled = enabled;
			// The three buttons and the help picture always change together.
			buttonDisCon.Enabled = enabled;
			btnExit.Enabled = enabled;
			pictureBox1.Visible = enabled;
		}
		#endregion
	}
}
