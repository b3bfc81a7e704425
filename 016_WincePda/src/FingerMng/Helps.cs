/*
 * Shows a read-only help text for the fingerprint screens. On load, the form swaps its empty text
 * model for the one from ModelAdapter.ToModel and then builds the text box contents. The text is a
 * version line from GetVersion with an optional bracketed tag, a numbered list for collection, a
 * numbered list for validation, and a hotkey line. GetVersion turns any failure into an empty
 * version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using wince.chinese.zhiwen;
using System.Text;
using ModelForUI.Finger;
using Repository;

namespace FingerMng
{
	public class Helps : System.Windows.Forms.Form
	{
        /// <summary>
        /// This placeholder is replaced in Helps_Load. InitUI reads its strings, so InitUI must run
        /// only after that assignment.
        /// </summary>
        m_fmHelps ui = new m_fmHelps();

		private System.Windows.Forms.TextBox txtHelps;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Helps()
		{
            InitializeComponent();
		}

		private void Helps_Load(object sender, EventArgs e)
		{
            ui = ModelAdapter.ToModel<m_fmHelps>();
            InitUI();
		}

        private void InitUI()
        {
            string version = GetVersion();
            // i and j number the two lists separately, each from 1. The first list runs 1 to 4 and
            // the second runs 1 to 3.
            int i = 1, j = 1;
            this.Text = ui.title;
            this.txtHelps.Text = ui.F_Version + version;

            // The DORVATOR test comes first, so a version containing both markers gets only the
            // first tag.
            if (version.Contains("DORVATOR")) this.txtHelps.Text += "(成为)";
            else if (version.Contains("ARA")) this.txtHelps.Text += "(亚略特)";

            this.txtHelps.Text += "\r\n\r\n" + ui.FP_collect;
            this.txtHelps.Text += "\r\n" + i++ + "." + ui.IdAndName;
            this.txtHelps.Text += "\r\n" + i++ + "." + ui.Auto;
            this.txtHelps.Text += "\r\n" + i++ + "." + ui.ShowImg;
            this.txtHelps.Text += "\r\n" + i++ + "." + ui.Start;

            this.txtHelps.Text += "\r\n\r\n" + ui.FP_valid;
            this.txtHelps.Text += "\r\n" + j++ + "." + ui.Multi;
            this.txtHelps.Text += "\r\n" + j++ + "." + ui.ShowImg;
            this.txtHelps.Text += "\r\n" + j++ + "." + ui.Start;
            this.txtHelps.Text += "\r\n\r\n" + ui.Hotkey;
        }

        private string GetVersion()
        {
            try
            {
                byte[] arrVersion = new byte[512];
                // If the call writes nothing, the buffer stays zeroed. The decoded text then
                // starts with NUL, is cut at index 0, and no tag is appended.
                bool iRet = publicClass.EMReadSysPara(arrVersion);
                // The first 8 bytes are skipped and the remaining 504 are decoded as ASCII; the
                // text ends at the first unused (NUL) buffer byte.
                string ss = System.Text.Encoding.ASCII.GetString(arrVersion, 8, arrVersion.Length - 8);
                int nul = ss.IndexOf('\0');
                if (nul >= 0) ss = ss.Substring(0, nul);
                return ss;
            }
            catch (Exception)
            {
                // Any exception from the system call or the decoding leaves the version empty, so
                // the first line shows only the F_Version label.
                return string.Empty;
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtHelps = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtHelps
			// 
			this.txtHelps.BackColor = System.Drawing.Color.White;
			this.txtHelps.Location = new System.Drawing.Point(0, 0);
			this.txtHelps.Multiline = true;
			this.txtHelps.Name = "txtHelps";
			this.txtHelps.ReadOnly = true;
			this.txtHelps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtHelps.Size = new System.Drawing.Size(238, 271);
			this.txtHelps.TabIndex = 0;
			// 
			// Helps
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 271);
			this.Controls.Add(this.txtHelps);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Helps";
			this.Text = "Helps";
			this.Load += new System.EventHandler(this.Helps_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
