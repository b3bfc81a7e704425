/*
 * Captures pictures through the DeviceAPI.dll snapshot exports. Photo switches to snapshot mode
 * and captures into a uniquely numbered JPEG. It then rotates the picture 180 degrees, rewrites
 * the file, plays the shutter sound and shows the result. Record shows an existing JPEG, and
 * Return switches back to scan mode and closes the form. pictureBox1 holds one image at a time,
 * and each handler disposes the image it replaces; Mbp rotates by copying pixels through pointers
 * into locked 24-bit bitmap data.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using WincePda.Chinese.Barcode2D;

namespace WincePda
{
    public partial class PhotoForm : Form
    {
        /// <summary>
        /// Modes are switched explicitly: snapshot mode before each capture, and scan mode again
        /// before the form closes.
        /// </summary>
        [DllImport("DeviceAPI.dll", EntryPoint = "SoftDecoding_Select_ScanMode")]
        private static extern bool SoftDecoding_Select_ScanMode();

        [DllImport("DeviceAPI.dll", EntryPoint = "SoftDecoding_Select_SnapshotMode")]
        private static extern bool SoftDecoding_Select_SnapshotMode();

        [DllImport("DeviceAPI.dll", EntryPoint = "SoftDecoding_Snapshot")]
        private static extern bool SoftDecoding_Snapshot(int nTimeout, string fileName);

        /// <summary>
        /// path has no leading backslash; btnRecord_Click prefixes one for the dialog's start
        /// folder.
        /// </summary>
        string path = "Flash Disk\\2D Photo";
        string PhotoPath = "";
        /// <summary>
        /// This is a counter that the constructor replaces with the current time as a 14-digit
        /// yyyyMMddHHmmss number.
        /// </summary>
        long PhotoName = 1;
        UIInfo.ControlName controlName = new UIInfo.ControlName();
        public PhotoForm()
        {
            InitializeComponent();
            // The texts below are looked up from controlName by control key and form name after
            // GetControlName has run.
            UIInfo.GetControlName("_2D_soft", "PhotoForm");
            PhotoName = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmss"));
            this.Text = controlName["FormText", "PhotoForm"];
            btnBack.Text = controlName["btnBack", "PhotoForm"];
            btnRecord.Text = controlName["btnRecord", "PhotoForm"];
            btnPhoto.Text = controlName["FormText", "PhotoForm"];
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            // The buttons stay disabled for the whole capture, so a second tap cannot start
            // another snapshot or close the form midway. They are re-enabled after the catch, on
            // the success and exception paths alike.
            btnPhoto .Enabled = false ;
            btnBack.Enabled = false;
            btnRecord.Enabled = false;
            try
            {
                if (!Directory.Exists(path))
                {
                    // A failed create is ignored, and the capture is still attempted.
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                    }
                }

                bool bSeleMode = false;

                bSeleMode = SoftDecoding_Select_SnapshotMode();

                // The counter starts from the current time as yyyyMMddHHmmss and rises by one per
                // shot, skipping names already on disk, so names stay unique, e.g. 20240101120000
                // gives 20240101120001.jpg first.
                do
                {
                    ++PhotoName;
                    PhotoPath = path + "\\" + PhotoName.ToString() + ".jpg";
                }
                while (File.Exists(PhotoPath));
                // 3000 is passed as nTimeout together with the target path. When the call returns
                // false, only the MSG2 text is shown and no file is read.
                if (SoftDecoding_Snapshot(3000, PhotoPath))
                {
                    Bitmap m_Bmp;
                    // Only the rotated copy outlives this block. m_Bmp becomes the picture box's
                    // image, so it is not disposed here.
                    using (Bitmap src = new Bitmap(PhotoPath))
                    {
                        m_Bmp = Mbp(src, 180);
                    }
                    Save(m_Bmp, PhotoPath);
                    CommonClass.Sound.PlayPhoto();
                    // The old image is fetched before the new one is assigned and disposed only
                    // afterwards, so the control never holds a disposed image.
                    Image oldImage = pictureBox1.Image;
                    pictureBox1.Image = m_Bmp;
                    if (oldImage != null)
                    {
                        oldImage.Dispose();
                    }
                    lblPath.Text = controlName["MSG1", "PhotoForm"] + PhotoPath;

                }
                else
                {
                    lblPath.Text = controlName["MSG2", "PhotoForm"];
                }

            }
            catch( Exception err)
            {
                MessageBox.Show(err.Message);
            }
            btnPhoto.Enabled = true;
            btnBack.Enabled = true;
            btnRecord.Enabled = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Scan mode is restored before the form closes.
            bool bSel = SoftDecoding_Select_ScanMode();
            this.Close();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        void Save(Bitmap m_Bmp, string imgPath)
        {
            // The source bitmap is released before this call, so the file is free; the existing
            // file is removed first so the save writes a fresh file.
            if (File.Exists(imgPath))
            {
                File.Delete(imgPath);
            }
            m_Bmp.Save(imgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        /// <summary>
        /// Copies a 24-bit image pixel by pixel into a new bitmap. Angle 180 keeps the size, while
        /// any other angle swaps width and height. The caller owns the returned bitmap and still
        /// owns the source.
        /// </summary>
        public unsafe Bitmap Mbp(Bitmap m_Bmp, int angle)
        {
            int height = m_Bmp.Height;
            int width = m_Bmp.Width;
            Bitmap bmp2;

            Rectangle rect = new Rectangle(0, 0, width, height);
            // LockBits converts to 24-bit RGB, so each pixel is 3 bytes and each row takes Stride
            // bytes, with rows padded to a multiple of 4.
            System.Drawing.Imaging.BitmapData bmpData = m_Bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            if (angle == 180)
            {
                bmp2 = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Imaging.BitmapData bmp2Data = bmp2.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                byte* pointer = (byte*)bmpData.Scan0.ToPointer();
                byte* pointer2 = (byte*)bmp2Data.Scan0.ToPointer();
                // The target starts at the last pixel of the last row and walks backwards. For
                // example, a 2x2 image with stride 8 starts at offset 1*8 + 1*3 = 11, and the
                // first source row lands at offsets 11 and 8.
                pointer2 += (bmpData.Height - 1) * bmp2Data.Stride + (bmpData.Width - 1) * 3;
                for (int i = 0; i < bmpData.Height; i++)
                {
                    for (int j = 0; j < bmpData.Width; j++)
                    {
                        *pointer2 = pointer[0];
                        *(pointer2 + 1) = pointer[1];
                        *(pointer2 + 2) = pointer[2];
                        pointer += 3;
                        pointer2 -= 3;
                    }
                    // The source skips its row padding, 8 - 6 = 2 in the 2x2 example, to reach the
                    // next row start at 8. The target is at 5 after a row and moves back 2 to
                    // offset 3, the last pixel of row 0.
                    pointer += bmpData.Stride - (bmpData.Width * 3);
                    // The target steps back over the padding of the row above, so it lands on
                    // that row's last pixel for any stride.
                    pointer2 -= bmp2Data.Stride - (bmp2Data.Width * 3);
                }
                bmp2.UnlockBits(bmp2Data);
                m_Bmp.UnlockBits(bmpData);
                return bmp2;
            }

            // A 3x2 source gives a 2x3 target here.
            bmp2 = new Bitmap(height, width, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData bmp2Da = bmp2.LockBits(new Rectangle(0, 0, height, width), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            byte* p = (byte*)bmpData.Scan0.ToPointer();
            byte* p2 = (byte*)bmp2Da.Scan0.ToPointer();
            byte*[,] MatrixRGB = new byte*[bmp2Da.Width, bmp2Da.Height];
            byte*[] pp = new byte*[bmp2Da.Height * bmp2Da.Width];

            for (int y = 0; y < bmpData.Height; y++)
            {
                for (int x = 0; x < bmpData.Width; x++)
                {
                    MatrixRGB[y, x] = p2;
                    *MatrixRGB[y, x] = p[0];
                    *(MatrixRGB[y, x] + 1) = p[1];
                    *(MatrixRGB[y, x] + 2) = p[2];
                    // After this assignment MatrixRGB[y, x] points at the source pixel in column
                    // x, row y, which the rotation loops read. The source stays locked until the
                    // end, so these pointers stay valid.
                    MatrixRGB[y, x] = p;
                    p += 3;
                }
                p += bmpData.Stride - ((int)bmpData.Width * 3);

            }
            // Angle 90: target (x, y) takes the source pixel in column y, row H-1-x, a clockwise
            // turn. In the 3x2 example, target (0,0) reads MatrixRGB[1,0], the source's
            // bottom-left pixel.
            if (angle == 90)
            {

                for (int y = 0; y < bmp2.Height; y++)
                {
                    // Iterate pixels
                    for (int x = 0; x < bmp2.Width; x++)
                    {
                        *p2 = *MatrixRGB[bmp2.Width - 1 - x, y];
                        *(p2 + 1) = *(MatrixRGB[bmp2.Width - 1 - x, y] + 1);
                        *(p2 + 2) = *(MatrixRGB[bmp2.Width - 1 - x, y] + 2);
                        p2 += 3;
                    }
                    // At end of line advance the stride
                    p2 += bmp2Da.Stride - ((int)bmp2Da.Width * 3);
                }
            }
            else
            {

                // Any other angle: target (x, y) takes the source pixel in column W-1-y, row x, a
                // counter-clockwise turn. In the 3x2 example, target (0,0) reads MatrixRGB[0,2],
                // the source's top-right pixel.
                for (int y = 0; y < bmp2.Height; y++)
                {
                    // Iterate pixels
                    for (int x = 0; x < bmp2.Width; x++)
                    {
                        *p2 = *MatrixRGB[x, bmp2.Height - y - 1];
                        *(p2 + 1) = *(MatrixRGB[x, bmp2.Height - y - 1] + 1);
                        *(p2 + 2) = *(MatrixRGB[x, bmp2.Height - y - 1] + 2);
                        p2 += 3;
                    }
                    // At end of line advance the stride
                    p2 += bmp2Da.Stride - ((int)bmp2Da.Width * 3);
                }
            }
            // Both bitmaps are unlocked before returning, so the stored pointers must not be used
            // past this point.
            bmp2.UnlockBits(bmp2Da);
            m_Bmp.UnlockBits(bmpData);
            return bmp2;
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The leading backslash makes the dialog start at "\Flash Disk\2D Photo".
            openFileDialog1.InitialDirectory = "\\"+path;
            openFileDialog1.Filter = "IMG(*.JPG)|*.jpg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A file that cannot be loaded goes to the empty catch, which leaves the
                    // current picture and label unchanged.
                    Bitmap opened = new Bitmap(openFileDialog1.FileName);
                    Image oldImage = pictureBox1.Image;
                    pictureBox1.Image = opened;
                    if (oldImage != null)
                    {
                        oldImage.Dispose();
                    }
                    lblPath.Text = controlName["MSG1", "PhotoForm"] + openFileDialog1.FileName;
                }
                catch (Exception )
                {

                }
            }
        }
         
    }
}
