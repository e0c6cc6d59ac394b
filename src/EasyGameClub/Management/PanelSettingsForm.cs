/*
 * Edits the game panel's settings in a dialog. The constructor loads the stored values into the
 * controls. The picture and sound buttons only stage their choice: a picture copy in memory and a
 * sound file path. Save writes the control values back through PanelSettings.Save, then writes any
 * staged picture and sound into the picture folder. Cancel writes nothing, so staged choices are
 * dropped. The caller passes the current background picture for the preview and reads DialogResult
 * to learn whether anything was saved.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Management
{
    /// <summary>
    /// The game panel's settings: rows and columns of the table grid, its colour, the background
    /// picture (kept as PanelBack.jpg in the picture folder) and its layout, and the over-time
    /// alarm (on or off, its sound kept as Alarm.wav).
    /// </summary>
    public partial class PanelSettingsForm : LocalForm
    {
        /// <summary>
        /// The picked picture, waiting for Save; null means the background file is left unchanged.
        /// </summary>
        private Image _newImage;
        /// <summary>
        /// Full path of the picked sound file, copied on Save; null means the alarm file is left
        /// unchanged.
        /// </summary>
        private string _newSound;

        public PanelSettingsForm(Image backImage)
        {
            InitializeComponent();
            // Save casts the selected index straight to ImageLayout, so these items must stay in
            // that enum's order (None, Tile, Center, Stretch, Zoom).
            cmbLayout.Items.AddRange(new object[] { "بدون تغییر", "کاشی", "وسط", "کشیده", "بزرگنمایی" });

            PanelSettings.Read();
            // The stored count is clamped first because NumericUpDown.Value throws for a value
            // outside Minimum..Maximum. For example, with a Maximum of 10 a stored 50 shows as 10.
            numRows.Value = Math.Max(numRows.Minimum, Math.Min(numRows.Maximum, PanelSettings.Rows));
            numCols.Value = Math.Max(numCols.Minimum, Math.Min(numCols.Maximum, PanelSettings.Cols));
            pnlColor.BackColor = PanelSettings.BackColor;
            chkBackImage.Checked = PanelSettings.UseBackImage;
            cmbLayout.SelectedIndex = (int)PanelSettings.BackImageLayout;
            chkAlarm.Checked = PanelSettings.AlarmEnable;
            pbxBack.Image = backImage;
        }

        private static string PicFolder
        {
            get { return Path.Combine(Spec.CurrentDirectory, Spec.PicDir); }
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            colorDialog.Color = pnlColor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
                pnlColor.BackColor = colorDialog.Color;
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            if (openImageDialog.ShowDialog() != DialogResult.OK) return;
            // The picture is copied into memory so that its file is not held open.
            using (Image image = Image.FromFile(openImageDialog.FileName))
                _newImage = new Bitmap(image);
            // Choosing a picture ticks the use-picture box, so a freshly picked background is used
            // unless it is unticked before saving.
            pbxBack.Image = _newImage;
            chkBackImage.Checked = true;
        }

        private void btnSound_Click(object sender, EventArgs e)
        {
            if (openSoundDialog.ShowDialog() != DialogResult.OK) return;
            _newSound = openSoundDialog.FileName;
            chkAlarm.Checked = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PanelSettings.Rows = (int)numRows.Value;
            PanelSettings.Cols = (int)numCols.Value;
            PanelSettings.BackColor = pnlColor.BackColor;
            PanelSettings.UseBackImage = chkBackImage.Checked;
            PanelSettings.BackImageLayout = (ImageLayout)cmbLayout.SelectedIndex;
            PanelSettings.AlarmEnable = chkAlarm.Checked;
            PanelSettings.Save();

            // The folder is created only when there is a file to write; CreateDirectory does
            // nothing if the folder already exists.
            if (_newImage != null || _newSound != null)
                Directory.CreateDirectory(PicFolder);
            if (_newImage != null)
                _newImage.Save(Path.Combine(PicFolder, "PanelBack.jpg"), ImageFormat.Jpeg);
            if (_newSound != null)
                File.Copy(_newSound, Path.Combine(PicFolder, "Alarm.wav"), true);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
