/*
 * Puts up a form whose buttons switch device power lines on and off through two native APIs. The
 * first group of handlers passes a port constant to CommonClass.powerOn or poerOff and shows no
 * result. The second group calls SetInterfacePower with a literal pin code plus 0x01 for on or
 * 0x00 for off, and writes a success or failure message to label4. The constructor swaps every
 * caption to Chinese unless CommonClass.isEnglish reports English. It caches that answer in
 * isEnglish so later messages use the same language as the captions.
 */
using System;
using System.Windows.Forms;

namespace SerialPort
{
    public partial class TurnOn : Form
    {
        /// <summary>
        /// Port codes used only by the first-group handlers; the second-group handlers pass their
        /// own literal pin codes instead.
        /// </summary>
        private const byte port_EN = 0x00;
        private const byte port_5V = 0x01;
        private const byte port_3V = 0x08;
        /// <summary>
        /// Stays false unless the constructor finds an English system; each second-group handler
        /// reads it to choose label4's message language.
        /// </summary>
        private bool isEnglish = false;  

        public TurnOn()
        {
            InitializeComponent();
            // The designer leaves both VBAT buttons hidden, so they appear only because of these
            // two assignments.
            VTAT_ON.Visible = true;
            VTAToff.Visible = true;

            // Captions are replaced only on a non-English system; on an English one the designer's
            // captions stay unchanged.
            if (!WincePda.CommonClass.isEnglish())
            {
                this.Text = "使能脚控制";
                this.buttonOff.Text = "EN下电";
                this.btnEnOn.Text = "EN上电";
                this.btn5On.Text = "+5V上电";
                this.btn5Off.Text = "+5V下电";
                this.btn3On.Text = "+3.3V上电";
                this.btn3Off.Text = "+3.3V下电";
                this.label1.Text = "旧API";
                this.label3.Text = "新API";
                this.btnEnOnNew.Text = "EN上电";
                this.buttonOff_New.Text = "EN下电";
                this.btn5On_New.Text = "+5V上电";
                this.btn5Off_New.Text = "+5V下电";
                this.btn3On_New.Text = "+3.3V上电";
                this.btn3Off_New.Text = "+3.3V下电";
                this.VTAT_ON.Text = "VBAT 上电";
                this.VTAToff.Text = "VBAT 下电";
            }
            else
            {
                // Set once here and never changed, so the message language is fixed for the form's
                // lifetime.
                isEnglish = true;
            }
        }

        private void buttonOff_Click(object sender, EventArgs e)
        {
            // The native return value is discarded inside poerOff, so this group gives the user no
            // success or failure feedback.
            WincePda.CommonClass.poerOff(port_EN);
        }

        private void btnEnOn_Click(object sender, EventArgs e)
        {
            WincePda.CommonClass.powerOn(port_EN);
        }

        private void btn5On_Click(object sender, EventArgs e)
        {
            WincePda.CommonClass.powerOn(port_5V);
        }

        private void btn5Off_Click(object sender, EventArgs e)
        {
            WincePda.CommonClass.poerOff(port_5V);
        }

        private void btn3On_Click(object sender, EventArgs e)
        {
            WincePda.CommonClass.powerOn(port_3V);
        }

        private void btn3Off_Click(object sender, EventArgs e)
        {
            WincePda.CommonClass.poerOff(port_3V);
        }

        private void btnEnOnNew_Click(object sender, EventArgs e)
        {
            // SetInterfacePower also returns false when the native call throws, so a missing DLL
            // shows up as the failure message and not as a crash. label4 keeps the last message
            // until another second-group button overwrites it.
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x09, 0x01);
            if (value)
            {
                label4.Text = isEnglish ? "EN on" : "EN上电成功!";
            }
            else
            {
                label4.Text = isEnglish ? "EN Failure" : "EN上电失败";
            }
        }

        private void buttonOff_New_Click(object sender, EventArgs e)
        {
            // Same pin code as the EN on handler, differing only in the second argument.
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x09, 0x00);
            if (value)
            {
                label4.Text = isEnglish ? "EN off" : "EN 下电成功" ;
            }
            else
            {
                label4.Text = isEnglish ? "EN Failure" : "EN下电失败";
            }
        }

        private void btn5On_New_Click(object sender, EventArgs e)
        {
            // The on and off handlers for +5V both use pin code 0x07.
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x07, 0x01);
            if (value)
            {
                label4.Text = isEnglish ? "+5V on" : "5V 上电成功";
            }
            else
            {
                label4.Text = isEnglish ? "+5V Failure" : "5V 上电失败";
            }
        }

        private void btn5Off_New_Click(object sender, EventArgs e)
        {
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x07, 0x00);
            if (value)
            {
                label4.Text = isEnglish ? "+5V off" : "5V 下电成功";
            }
            else
            {
                label4.Text = isEnglish ? "5V  Failure" : "5V 下点失败";
            }
        }

        private void btn3On_New_Click(object sender, EventArgs e)
        {
            // The on and off handlers for +3.3V both use pin code 0x01.
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x01, 0x01);
            if (value)
            {
                label4.Text = isEnglish ? "+3.3V on" : "3.3V 上电成功";
            }
            else
            {
                label4.Text = isEnglish ? "+3.3V Failure" : "3.3V 上电失败";
            }
        }

        private void btn3Off_New_Click(object sender, EventArgs e)
        {
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x01, 0x00);
            if (value)
            {
                label4.Text = isEnglish ? "+3.3V  off" : "3.3V 下电成功";
            }
            else
            {
                label4.Text = isEnglish ? "+3.3V Failure" : "3.3V 下电失败";
            }
        }

        private void VTAT_ON_Click(object sender, EventArgs e)
        {
            // The VBAT pair shares pin code 0x08, and its messages use the spelling VTAT.
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x08, 0x01);
            if (value)
            {
                label4.Text = isEnglish ? "+VTAT on" : "VTAT 上电成功";
            }
            else
            {
                label4.Text = isEnglish ? "+VTAT Failure" : "VTAT 上电失败";
            }
        }

        private void VTAToff_Click(object sender, EventArgs e)
        {
            // Off counterpart of VTAT_ON_Click: same pin code, with 0x00.
            Boolean value = WincePda.CommonClass.SetInterfacePower(0x08, 0x00);
            if (value)
            {
                label4.Text = isEnglish ? "+VTAT off" : "VTAT 下电成功";
            }
            else
            {
                label4.Text = isEnglish ? "+VTAT Failure" : "VTAT 下电失败";
            }
        }
    }
}
