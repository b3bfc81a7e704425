/*
 * Takes a photo with the 2D imager, shows it, and lets the user open saved photos. A capture
 * switches the imager to snapshot mode and writes a JPEG into a flash folder under a numeric name.
 * On every device type except Smart6, it then rotates the image by 180 degrees with an unsafe
 * pixel copy and overwrites the file with the rotated copy. Back switches the imager to scan mode
 * before closing. The controls are disabled for the whole capture, and the Enter key or key code
 * 238 triggers the same capture as the photo button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDA_Common;
using WincePda.Chinese;
using ModelForUI.barcode_2D;
using Repository;

namespace WincePda
{
    public class PhotoForm :System.Windows.Forms.Form
    {
        /// <summary>
        /// 照片由 GDI+ 打开(不经 MONO_IOMAP), 用 / 分隔; rooted, as CE resolves the folder.
        /// </summary>
        string path = "/Flash Disk/2D Photo";
        string PhotoPath = "";
        /// <summary>
        /// Starts from the current time as a 14-digit number and is incremented before each
        /// capture, so the first photo is saved as that number plus one.
        /// </summary>
        long PhotoName = 1;
        /// <summary>
        /// Starts as a fresh instance and is replaced in the constructor by the model from
        /// ModelAdapter, whose strings label the controls.
        /// </summary>
        ModelForUI.barcode_2D.m_fmPhotoForm ui = new m_fmPhotoForm();
        #region Init
        public PhotoForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            PDA_Common.ChangeControls_Size.SetControl_Point_Size(this);
            this.textBox1.Focus();
            // yyyyMMddHHmmss contains only digits, so the conversion to long always succeeds.
            PhotoName = Convert.ToInt64( DateTime.Now.ToString("yyyyMMddHHmmss"));

            ui = ModelAdapter.ToModel<ModelForUI.barcode_2D.m_fmPhotoForm>();
            SetControlsLanguage();
        }
        private void SetControlsLanguage()
        {
            this.Text = ui.FormText;
            btnBack.Text = ui.btnBack;
            btnRecord.Text = ui.btnRecord;
        }
        #endregion
        #region Form
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel btnRecord;
        private System.Windows.Forms.LinkLabel btnBack;
        private PDA_Controls.MyButton btnPhoto;
        private System.Windows.Forms.TextBox textBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnRecord = new System.Windows.Forms.LinkLabel();
            this.btnBack = new System.Windows.Forms.LinkLabel();
            this.btnPhoto = new PDA_Controls.MyButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 179);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(3, 187);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(232, 38);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 182);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(77, 63);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 23);
            this.textBox1.TabIndex = 1;
            // 
            // btnRecord
            // 
            this.btnRecord.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnRecord.Location = new System.Drawing.Point(182, 247);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(100, 20);
            this.btnRecord.TabIndex = 8;
            this.btnRecord.Text = "记录";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnBack.Location = new System.Drawing.Point(13, 247);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(60, 20);
            this.btnBack.TabIndex = 9;
            this.btnBack.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPhoto
            // 
            this.btnPhoto.Background_NormalImage = ((System.Drawing.Image)(resources.GetObject("btnPhoto.Background_NormalImage")));
            this.btnPhoto.ButtonText = "";
            this.btnPhoto.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            this.btnPhoto.Location = new System.Drawing.Point(96, 232);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(42, 33);
            this.btnPhoto.TabIndex = 12;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // PhotoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.ControlBox = false;
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblPath);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhotoForm";
            this.Text = "拍照";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PhotoForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region Function
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            // Disabling all three controls blocks another click or Back during the capture; they
            // are re-enabled after the try block, even when an exception is shown.
            btnPhoto.Enabled = false;
            btnBack.Enabled = false;
            btnRecord.Enabled = false;
            try
            {
                if (!System.IO.Directory.Exists(path))//判断文件夹是否存在
                {
                    // A failure to create the folder is ignored here; the snapshot or file check
                    // below then reports the failed photo.
                    try
                    {
                        System.IO.Directory.CreateDirectory(path);//创建文件夹
                    }
                    catch
                    {
                    }
                }

                bool isok = CommonClass_2D_S.SoftDecoding_Select_SnapshotMode();
                // Incremented before the path is built, skipping names already on disk, so each
                // capture gets a new file name even if an earlier one failed.
                do
                {
                    PhotoName++;
                    PhotoPath = path + "/" + PhotoName.ToString() + ".jpg";
                }
                while (System.IO.File.Exists(PhotoPath));
                // Success needs both a true result from the snapshot call and the file actually
                // being on disk.
                if (CommonClass_2D_S.SoftDecoding_Snapshot(3000, PhotoPath))
                {
                    if (System.IO.File.Exists(PhotoPath))
                    {
                        // The loaded bitmap stays as the fallback image if rotation or saving
                        // fails.
                        Image oldImage = pictureBox1.Image;
                        System.Drawing.Bitmap btmp = new Bitmap(PhotoPath);
                        // Smart6 devices show and keep the image as captured; all other device
                        // types get a 180-degree copy.
                        if (DeviceInfo.DeviceType.Smart6 != DeviceInfo.CurrentDeviceType)
                        {
                            Bitmap bitmap180 = Mbp(btmp, 180);
                            if (null != bitmap180)
                            {
                                // The rotated image is shown only when it was also written back
                                // over the file, so the screen matches what is stored.
                                if (Save(bitmap180, PhotoPath))
                                {
                                    pictureBox1.Image = bitmap180;
                                    btmp.Dispose();
                                }
                                else
                                {
                                    pictureBox1.Image = btmp;
                                    bitmap180.Dispose();
                                }
                            }
                            else
                            {
                                pictureBox1.Image = btmp;
                            }
                        }
                        else
                        {
                            pictureBox1.Image = btmp;
                        }
                        if (oldImage != null && oldImage != pictureBox1.Image)
                            oldImage.Dispose();
                        if (!System.IO.File.Exists(PhotoPath))
                            btmp.Save(PhotoPath, System.Drawing.Imaging.ImageFormat.Jpeg);

                        PDA_Common.SoundFile.PlaySound(PDA_Common.SoundFile.SoundType.NewCpd);
                        this.lblPath.Text = ui.lblPath + PhotoPath;
                    }
                    else
                        this.lblPath.Text = ui.Msg_FailedPhoto;
                }
                else
                {
                    this.lblPath.Text = ui.Msg_FailedPhoto;
                }
            }
            catch (Exception ex)
            {
                // Any unexpected error is shown in a message box instead of the path label.
                MessageBox.Show(ex.Message);
            }
            btnPhoto.Enabled = true;
            btnBack.Enabled = true;
            btnRecord.Enabled = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The imager is switched back to scan mode before the form closes.
            CommonClass_2D_S.SoftDecoding_Select_ScanMode();
            this.Close();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Rewrites an existing file as JPEG: it deletes the file and saves only if the delete
        /// really removed it. It returns true only after that save, returns false when the file was
        /// missing, and turns any exception into false.
        /// </summary>
        private bool Save(Bitmap m_Bmp, string imgPath)
        {
            bool b = false;
            if (System.IO.File.Exists(imgPath))
            {
                try
                {
                    System.IO.File.Delete(imgPath);
                    if (!System.IO.File.Exists(imgPath))
                    {
                        m_Bmp.Save(imgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        return true;
                    }
                } catch
                {

                }
            }
            return b;
        }

        /// <summary>
        /// Returns a new 24-bit bitmap rotated by angle, or null if anything throws; the input is
        /// only read. 180 keeps width and height, and any other angle builds an output with width
        /// and height swapped.
        /// </summary>
        public unsafe Bitmap Mbp(Bitmap m_Bmp,int angle)
        {
            System.Drawing.Imaging.BitmapData bmData_ = null;
            try
            {
                int PhotoHeight = m_Bmp.Height;
                int PhotoWidth = m_Bmp.Width;
                Bitmap btm = null;
                // Both bitmaps are locked as 24 bpp, so every pixel is 3 bytes and rows lie Stride
                // bytes apart, which can exceed Width*3 by row padding.
                bmData_ = m_Bmp.LockBits(new System.Drawing.Rectangle(0, 0, PhotoWidth, PhotoHeight), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Imaging.BitmapData bmData;
                byte* scan0_ = (byte*)bmData_.Scan0.ToPointer();
                byte* scan0;
                    if (angle == 180)
                    {
                        btm = new Bitmap(PhotoWidth, PhotoHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        bmData = btm.LockBits(new System.Drawing.Rectangle(0, 0, PhotoWidth, PhotoHeight), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        scan0_ = (byte*)bmData_.Scan0.ToPointer();
                        scan0 = (byte*)bmData.Scan0.ToPointer();
                        // Points at the last pixel of the last row. For example, with width 3,
                        // height 2 and stride 12, it starts at 12 + 6 = 18.
                        scan0 += (bmData.Height - 1) * bmData.Stride + (bmData.Width - 1) * 3;
                        for (int i = 0; i < bmData_.Height; i++)
                        {
                            for (int j = 0; j < bmData_.Width; j++)
                            {
                                *scan0 = *scan0_;
                                *(scan0 + 1) = *(scan0_ + 1);
                                *(scan0 + 2) = *(scan0_ + 2);
                                // The source walks forward while the destination walks backward,
                                // which reverses both the pixel order in a row and the row order.
                                scan0_ += 3;
                                scan0 -= 3;
                            }
                            scan0_ += bmData_.Stride - bmData_.Width * 3;
                            // Skips the padding backward. In the example the destination ends the
                            // row at 18 - 9 = 9, and subtracting the 3 padding bytes gives 6, the
                            // last pixel of row 0.
                            scan0 -= bmData.Stride - bmData.Width * 3;
                        }
                        btm.UnlockBits(bmData);
                        m_Bmp.UnlockBits(bmData_);
                        return btm;
                    }
                    // For any angle other than 180 the output is as wide as the source is high.
                    btm = new Bitmap(PhotoHeight, PhotoWidth, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                bmData = btm.LockBits(new System.Drawing.Rectangle(0, 0, PhotoHeight, PhotoWidth), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                scan0_ = (byte*)bmData_.Scan0.ToPointer();
                scan0 = (byte*)bmData.Scan0.ToPointer();
                // scan1 holds one pointer per source pixel, indexed by source row and column, so
                // the second pass can read pixels in any order.
                byte*[,] scan1 = new byte*[bmData.Width, bmData.Height];
                for (int i = 0; i < bmData_.Height; i++)
                {
                    for (int j = 0; j < bmData_.Width; j++)
                    {
                        scan1[i, j] = scan0;
                        *scan1[i, j] = *scan0_;
                        *(scan1[i, j] + 1) = *(scan0_ + 1);
                        *(scan1[i, j] + 2) = *(scan0_ + 2);
                        scan1[i, j] = scan0_;
                        scan0_ += 3;
                        
                    }
                    scan0_ += bmData_.Stride - bmData_.Width * 3;
                }
                // For 90, output row j, column i takes source row (output width - 1 - i), column
                // j. For example, output (0,0) takes the bottom-left source pixel, so the turn is
                // clockwise.
                if (angle == 90)
                {
                    for (int j = 0; j < bmData.Height; j++)
                    {
                        for (int i = 0; i < bmData.Width; i++)
                        {
                            *scan0 = *scan1[bmData.Width - 1 - i, j];
                            *(scan0 + 1) = *(scan1[bmData.Width - 1 - i, j] + 1);
                            *(scan0 + 2) = *(scan1[bmData.Width - 1 - i, j] + 2);
                            scan0 += 3;

                        }
                        scan0 += bmData.Stride - bmData.Width * 3;
                    }
                }
                else
                {
                    // Every angle other than 90 and 180 lands here: output row j, column i takes
                    // source row i, column (source width - 1 - j), which turns the image the other
                    // way.
                    for (int j = 0; j < bmData.Height; j++)
                    {
                        for (int i = 0; i < bmData.Width; i++)
                        {
                            *scan0 = *scan1[i, bmData.Height - j - 1];
                            *(scan0 + 1) = *(scan1[i, bmData.Height - j - 1] + 1);
                            *(scan0 + 2) = *(scan1[i, bmData.Height - j - 1] + 2);
                            scan0 += 3;

                        }
                        scan0 += bmData.Stride - bmData.Width * 3;
                    }
                }

                // Both bitmaps are unlocked before the new one is returned.
                btm.UnlockBits(bmData);
                m_Bmp.UnlockBits(bmData_);

                return btm;
            }catch
            {
                if (null != bmData_)
                    m_Bmp.UnlockBits(bmData_);
                return null;
            }
        }
       
        /// <summary>
        /// Shows a JPEG already stored in the photo folder; the path label is set after loading,
        /// and a load failure leaves the old image and label in place without a message.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.InitialDirectory = path;
            open.Filter = "IMG(*.JPG)|*.jpg";
            //判断是否选择了图片
            if (open.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Image oldImage = pictureBox1.Image;
                    pictureBox1.Image = new Bitmap(open.FileName);
                    this.lblPath.Text = ui.lblPath + open.FileName;
                    if (oldImage != null)
                        oldImage.Dispose();

                }
                catch (Exception)
                {

                }
            }
        }

        private void PhotoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys first; 13 is Enter. Either key runs the same
            // capture as the photo button with null arguments, which the handler does not use.
            if (e.KeyValue == 238 || e.KeyValue == 13)
            {
                this.textBox1.Focus();
                btnPhoto_Click(null, null);
            }
        }

        #endregion
    }
}
