/*
 * Lets the user pick a JPEG hospital logo, previews it within a 150×65 box, and on confirm writes
 * it as HospitalLogo\Logo.jpg under the startup folder and stores that path in
 * pcecgXml.HospitalLogoPath. The fields bitmap and strImageSourcePath carry the choice from Browse
 * and Clear to SaveLogoImg: a non-empty source path means a new file is copied; an empty one means
 * the current bitmap is re-saved, or the stored logo is deleted when bitmap is null.
 * strImagePurposePath is reused, holding a file path in some handlers and the folder in
 * SaveLogoImg.
 */
namespace IXSANIX.Core.UI
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using MultiLanguageLibrary;
    using IXSANIX.Core.Error;

    public partial class FormLoadHospitalLogo : System.Windows.Forms.Form
    {
        public FormLoadHospitalLogo()
        {
            InitializeComponent();
            button_Viewer.Focus();
        }

        private void FormLoadHospitalLogo_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            // Here strImagePurposePath is the full file path; SaveLogoImg later reassigns it to
            // the folder only.
            strImagePurposePath = Path.Combine(Application.StartupPath, "HospitalLogo", "Logo.jpg");
            if (File.Exists(strImagePurposePath))
            {
                // Keeping the existing logo in bitmap is what lets a later save with no new
                // selection write it back instead of deleting the file.
                bitmap = new Bitmap(strImagePurposePath);
                if (bitmap != null)
                {
                    // The preview is built by a separate read of the file, so it does not share
                    // the bitmap kept above.
                    System.Drawing.Image img = MakeThumbnail(strImagePurposePath, 150, 65, "HW");
                    pictureBox_Viewer.Image = img;
                }
            }
            // These two controls stay hidden, but their click handlers remain wired.
            txt_TempSave.Hide();
            link_OpenImg.Hide();
        }

        private void button_Viewer_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = @"(*.jpg)|*.jpg";
            openFileDlg.Title = MultiLanguageSet.GetString("FindHospitalLogo", "查找医院LOGO");
            if (openFileDlg.ShowDialog() == DialogResult.OK)//选中文件
            {
                strImageSourcePath = openFileDlg.FileName;
                // Any earlier image is released before the new selection is loaded.
                if (bitmap != null)
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
                bitmap = new Bitmap(strImageSourcePath);
                // An image over either limit, e.g. 200×50, is replaced by a 150×65 thumbnail and
                // bitmap is left null; one within both, e.g. 120×60, is shown at its own size.
                if (bitmap.Width > 150 || bitmap.Height > 65)
                {
                    bitmap.Dispose();
                    bitmap = null;
                    System.Drawing.Image img = MakeThumbnail(strImageSourcePath, 150, 65, "HW");
                    pictureBox_Viewer.Image = img;
                    return;
                }

                pictureBox_Viewer.Image = bitmap; 
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            SaveLogoImg();
            Close();
        }

        /// <summary>
        /// Copies the chosen image to Logo.jpg, or rewrites or removes the stored one, then records
        /// the resulting path; the success message appears only when recording the path throws no
        /// exception.
        /// </summary>
        private void SaveLogoImg()
        {
            // From here strImagePurposePath names the folder, not the file.
            strImagePurposePath = Path.Combine(Application.StartupPath, "HospitalLogo");
            if (!Directory.Exists(strImagePurposePath))
            {
                Directory.CreateDirectory(strImagePurposePath);
            }
            // Clear resets the source to empty, so this branch also covers a cleared selection.
            if (strImageSourcePath != string.Empty)  //用户选择了图片
            {
                if (bitmap != null)
                {
                    // The preview may show this bitmap: it lets go of it first, as Clear does.
                    pictureBox_Viewer.Image = null;
                    bitmap.Dispose();
                    bitmap = null;
                }
                //把图片写入配置文档
                bitmap = new Bitmap(strImageSourcePath);
                // The file is saved as JPEG regardless of the source encoding, replacing any
                // earlier Logo.jpg.
                bitmap.Save(Path.Combine(strImagePurposePath, "Logo.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                try
                {

                    pcecgXml.HospitalLogoPath = strImagePurposePath + @"\Logo.jpg";
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                    return;
                }
            }
            else//给医院LOGO字符串赋空值
            {
                // A null bitmap here means the user cleared the logo or none was loaded, so the
                // stored file is removed.
                if (bitmap == null)
                {
                    if (File.Exists(strImagePurposePath + @"\Logo.jpg"))
                    {
                        File.Delete(strImagePurposePath + @"\Logo.jpg");
                    }
                }
                else
                {
                    bitmap.Save(Path.Combine(strImagePurposePath, "Logo.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                //把图片写入配置文档
                try
                {
                    // The path is recorded only if the file exists after the step above; otherwise
                    // an empty path is stored.
                    if (File.Exists(strImagePurposePath + @"\Logo.jpg"))
                    {
                        pcecgXml.HospitalLogoPath = strImagePurposePath + @"\Logo.jpg";
                    }
                    else
                    {
                        pcecgXml.HospitalLogoPath = "";
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                    return;

                }

            }
            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("picSaveSuccess", "图片保存成功"), "");
        }
        /// <summary>
        /// Empties the preview and the selection without touching the stored file; the deletion
        /// happens only when SaveLogoImg runs afterwards.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                pictureBox_Viewer.Image = null;
                if (bitmap != null)
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
                strImageSourcePath = string.Empty;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Releases the image handle held since Load or Browse; bitmap is not reset to null.
        /// </summary>
        private void FormLoadHospitalLogo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }
        //生成缩略图，并重新制作成bitmap，防止告警
        private System.Drawing.Image MakeThumbnail(string originalImagePath, int width, int height, string mode)
        {
            // Draws the image at originalImagePath into a new width×height bitmap; the caller owns
            // and disposes the result.
            System.Drawing.Image originalImage = System.Drawing.Image.FromFile(originalImagePath);

            int towidth = width;
            int toheight = height;

            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            // Any mode other than W, H or Cut, such as the "HW" used here, stretches the whole
            // image to exactly width×height, ignoring aspect ratio.
            switch (mode)
            {
                case "W":
                    toheight = originalImage.Height * width / originalImage.Width;
                    break;
                case "H":
                    towidth = originalImage.Width * height / originalImage.Height;
                    break;
                case "Cut":
                    // For a 400×100 source and a 150×65 target, 4 exceeds about 2.31, so the
                    // source crop becomes 230×100 centred at x = 85; a relatively taller image is
                    // cropped vertically instead.
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                default:
                    break;
            }


            Bitmap destbitmap = new Bitmap(towidth, toheight);
            Graphics g = Graphics.FromImage(destbitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The canvas is cleared to transparent before the source rectangle is scaled into it
            // with high-quality interpolation.
            g.Clear(Color.Transparent);
            g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh),
                GraphicsUnit.Pixel);
            originalImage.Dispose();
            g.Dispose();
            return destbitmap;
        }
        /// <summary>
        /// Each caption is looked up by key through MultiLanguageSet.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("HospitalLogoSetting", "医院Logo设置");
            label_Explain.Text = MultiLanguageSet.GetString("HospitallogoPic", "推荐使用150*65以下像素的图片");
            label_View.Text = MultiLanguageSet.GetString("PreView", "预览");
            button_Viewer.Text = MultiLanguageSet.GetString("btnBrowse2", "浏览");
            button_Clear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            button_OK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
        }

        /// <summary>
        /// Saves the logo without closing the form, unlike OK.
        /// </summary>
        private void txt_TempSave_Click(object sender, EventArgs e)
        {
            SaveLogoImg();
        }

        private void link_OpenImg_Click(object sender, EventArgs e)
        {
            // Resets strImagePurposePath to the full file path before passing it to Process.Start.
            strImagePurposePath = Application.StartupPath + @"\HospitalLogo\Logo.jpg";
            try
            {
                if (File.Exists(strImagePurposePath))
                {
                    System.Diagnostics.Process.Start(strImagePurposePath);
                }
                else
                {
                    MessageBox.Show("没有设置图片");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
