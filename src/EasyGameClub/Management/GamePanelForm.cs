/*
 * Shows a grid of game tables, one per game returned by the filter, each given today's
 * reservations, and plays or stops an alarm sound. Loading reads panel settings, then applies the
 * background and rebuilds the grid on worker threads that hand the control work back to the UI
 * thread with Invoke. PaintPanel fetches the games and reservations on the calling thread before
 * starting the paint thread, so SetPanel only reads lists that are already filled. The tables it
 * builds are kept in the static _tables, so the static RefreshTable can pass changes to each one.
 * NeedRefresh asks for a rebuild the next time the form is activated, and each finished rebuild
 * clears it.
 */
using EasyDateTime;
using EasyGameClub.Framework;
using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Data;
using ValdaLor.Forms;
using ValdaLor.Utility;
using ValdaLor.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WMPLib;

namespace EasyGameClub.Management
{
    public partial class GamePanelForm : LocalForm
    {
        private static List<Game> _games;
        private static List<Reserve> _reserves;
        /// <summary>
        /// Holds only the tables from the last rebuild. It is cleared and refilled each time, and
        /// stays empty before the first paint.
        /// </summary>
        private static List<GameTable> _tables = new List<GameTable>();
        /// <summary>
        /// A single player is shared, so StopAlarm stops whatever PlayAlarm last started.
        /// </summary>
        private static WindowsMediaPlayer wPlayer = new WindowsMediaPlayer();

        /// <summary>
        /// SetPanel resets this to false after a rebuild, so a request is served once.
        /// </summary>
        public static bool NeedRefresh = false;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton 新增ToolStripButton;
        private OpenFileDialog openFileDialog1;
        private ColorDialog colorDialog1;
        private OpenFileDialog openFileDialog2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStrip toolStrip2;
        private TableLayoutPanel tablePanel;
        private ToolStripButton 选项ToolStripButton;
        private ToolStripButton 停止ToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        public GamePanelForm()
        {
            InitializeComponent();
        }

        private void GamePanelForm_Load(object sender, EventArgs e)
        {
            LoadForm();
        }

        private void GamePanelForm_Activated(object sender, EventArgs e)
        {
            if (NeedRefresh)
            {
                PaintPanel();
            }
        }

        private void LoadForm()
        {
            // PaintPanelInThread clears this flag after the grid is rebuilt. The background thread
            // started by SettingPanel does not touch it.
            SystemHash.RunningTask = true;
            // Settings must be read first, because the background, layout and grid sizes all come
            // from PanelSettings.
            PanelSettings.Read();
            CreateGridWindow();
            SettingPanel();
            PaintPanel();
        }

        private void SettingPanel()
        {
            Thread settingThread = new Thread(new ThreadStart(SettingPanelInThread));
            settingThread.Start();
        }

        private void SettingPanelInThread()
        {
            // The worker thread re-runs this method on the UI thread, so the whole body below runs
            // there. Invoke blocks the worker until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(SettingPanelInThread));
                return;
            }

            tablePanel.BackColor = PanelSettings.BackColor;

            string backImageFile = Path.Combine(Path.Combine(Spec.CurrentDirectory, Spec.PicDir), "PanelBack.jpg");

            if (PanelSettings.UseBackImage && File.Exists(backImageFile))
            {
                Image image = Image.FromFile(backImageFile);
                // The old image is disposed before it is replaced. Image.FromFile keeps its source
                // file open for as long as the image lives.
                if (tablePanel.BackgroundImage != null)
                {
                    tablePanel.BackgroundImage.Dispose();
                }
                tablePanel.BackgroundImage = null;
                tablePanel.BackgroundImage = image;

                // Any exception from setting the layout is swallowed, which leaves the previous
                // layout in place.
                try
                {
                    Thread.Sleep(20);
                    tablePanel.BackgroundImageLayout = PanelSettings.BackImageLayout;
                }
                catch { }
            }
            else
            {
                tablePanel.BackgroundImage = null;
            }
        }

        public void PaintPanel()
        {
            // The order, by zone and then by ID, sets the grid order, because tables are placed
            // row by row.
            _games = Game.GetList(new SearchFilter()
            {
                GameAvailable = null,
                Status = true,
                Sort1 = "ZoneID",
                SortAsc1 = true,
                Sort2 = "ID",
                SortAsc2 = true
            });

            _reserves = Reserve.GetList(DateTime.Today, DateTime.Today, true);

            // The paint thread builds only controls; all data is loaded before it starts.
            Thread paintThread = new Thread(new ThreadStart(PaintPanelInThread));
            paintThread.Start();
        }

        private delegate void InvokeControl(TableLayoutPanel ctrl);

        private void SetPanel(TableLayoutPanel ctrl)
        {
            // The paint thread calls this, and Invoke runs the rebuild on the grid's thread and
            // waits for it to finish (under Mono a panel opened in the main window reports no
            // InvokeRequired of its own; the grid, made by CreateGridWindow, does).
            if (ctrl.InvokeRequired)
            {
                InvokeControl ic = new InvokeControl(SetPanel);
                ctrl.Invoke(ic, new object[] { ctrl });
            }
            else
            {
                // The panel stays hidden while its styles and children are replaced.
                ctrl.Visible = false;

                // Row styles are one auto-size row, then Rows-1 rows of 285 px, then one row at
                // 100%. Rows=3 gives auto, 285, 285, 100%. Columns are Cols-1 of 140 px, then one
                // at 100%.
                ctrl.ColumnCount = PanelSettings.Cols;
                ctrl.RowCount = PanelSettings.Rows;
                ctrl.Controls.Clear();
                ctrl.RowStyles.Clear();
                ctrl.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                for (int i = 0; i < PanelSettings.Rows - 1; i++)
                {
                    ctrl.RowStyles.Add(new RowStyle(SizeType.Absolute, 285));
                }

                ctrl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                ctrl.ColumnStyles.Clear();

                for (int i = 0; i < PanelSettings.Cols - 1; i++)
                {
                    ctrl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
                }
                ctrl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                _tables.Clear();

                for (int i = 0; i < _games.Count; i++)
                {
                    // At most Rows*Cols games are shown. With Cols=4 and Rows=3, i=11 goes to
                    // column 3, row 2, and at i=12 the row is 12/4=3, which is 3 or more, so the
                    // loop stops.
                    if (i / PanelSettings.Cols >= PanelSettings.Rows)
                    {
                        break;
                    }

                    GameTable gameTable = new GameTable();
                    gameTable.SetGame(_games[i]);
                    // Each table gets only the reservations whose game ID matches its own game.
                    gameTable.SetReserve(_reserves.FindAll(r => r.GameInfo.ID == _games[i].ID));
                    ctrl.Controls.Add(gameTable, i % PanelSettings.Cols, i / PanelSettings.Cols);
                    _tables.Add(gameTable);
                }

                ctrl.Visible = true;

                NeedRefresh = false;
            }
        }

        private void PaintPanelInThread()
        {
            SetPanel(tablePanel);

            // Because Invoke waits, this runs only after the rebuild has finished.
            SystemHash.RunningTask = false;
        }

        /// <summary>
        /// Passes the id and action type to every table from the last rebuild. Each table's
        /// ReadData decides whether the change applies to it.
        /// </summary>
        public static void RefreshTable(int id, ActionType type)
        {
            foreach (GameTable gt in _tables)
            {
                gt.ReadData(id, type);
            }
        }

        public static void StopAlarm()
        {
            wPlayer.controls.stop();
        }

        /// <summary>
        /// If setting the URL or playing throws, the fallback sounds three 1000 Hz beeps of 700 ms,
        /// 500 ms apart. This blocks the calling thread for about 3.1 s.
        /// </summary>
        public static void PlayAlarm()
        {
            try
            {
                wPlayer.URL = Path.Combine(Path.Combine(Spec.CurrentDirectory, Spec.PicDir), "Alarm.wav");
                wPlayer.controls.play();
            }
            catch
            {
                System.Console.Beep(1000, 700);
                Thread.Sleep(500);
                System.Console.Beep(1000, 700);
                Thread.Sleep(500);
                System.Console.Beep(1000, 700);
            }
        }

        private void 新增ToolStripButton_Click(object sender, EventArgs e)
        {
            GameTableAddForm gtaf = new GameTableAddForm(0);
            // The grid is rebuilt only when the dialog returns OK.
            if (gtaf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                PaintPanel();
            }
        }

        private void 选项ToolStripButton_Click(object sender, EventArgs e)
        {
            // The current background image is passed in. On OK the whole load runs again,
            // including re-reading the settings and rebuilding the grid.
            PanelSettingsForm psf = new PanelSettingsForm(tablePanel.BackgroundImage);
            if (psf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LoadForm();
            }
        }

        private void 停止ToolStripButton_Click(object sender, EventArgs e)
        {
            StopAlarm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is docked left, with its buttons ordered add, stop, options. tablePanel
        /// fills the remaining space and starts hidden until SetPanel shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GamePanelForm));
            this.toolStrip1 = new ToolStrip();
            this.新增ToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.选项ToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.停止ToolStripButton = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.openFileDialog1 = new OpenFileDialog();
            this.colorDialog1 = new ColorDialog();
            this.openFileDialog2 = new OpenFileDialog();
            this.toolStrip2 = new ToolStrip();
            this.tablePanel = new TableLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new Size(48, 48);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.新增ToolStripButton,
                this.toolStripSeparator1,
                this.停止ToolStripButton,
                this.toolStripSeparator2,
                this.选项ToolStripButton});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(93, 404);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // 新增ToolStripButton
            // 
            this.新增ToolStripButton.Image = global::EasyGameClub.Properties.Resources.GameTableAdd_48;
            this.新增ToolStripButton.ImageTransparentColor = Color.Magenta;
            this.新增ToolStripButton.Margin = new Padding(5);
            this.新增ToolStripButton.Name = "新增ToolStripButton";
            this.新增ToolStripButton.Size = new Size(80, 66);
            this.新增ToolStripButton.Text = "新增";
            this.新增ToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.新增ToolStripButton.Click += new EventHandler(this.新增ToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(90, 6);
            // 
            // 选项ToolStripButton
            // 
            this.选项ToolStripButton.Image = global::EasyGameClub.Properties.Resources.Settings_48;
            this.选项ToolStripButton.ImageTransparentColor = Color.Magenta;
            this.选项ToolStripButton.Name = "选项ToolStripButton";
            this.选项ToolStripButton.Size = new Size(90, 66);
            this.选项ToolStripButton.Text = "选项";
            this.选项ToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.选项ToolStripButton.Click += new EventHandler(this.选项ToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(90, 6);
            // 
            // 停止ToolStripButton
            // 
            this.停止ToolStripButton.Image = global::EasyGameClub.Properties.Resources.AlarmStop_48;
            this.停止ToolStripButton.ImageTransparentColor = Color.Magenta;
            this.停止ToolStripButton.Name = "停止ToolStripButton";
            this.停止ToolStripButton.Size = new Size(90, 66);
            this.停止ToolStripButton.Text = "停止";
            this.停止ToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.停止ToolStripButton.Click += new EventHandler(this.停止ToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(80, 6);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "Sound Files|*.wav;*.mp3";
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = DockStyle.None;
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.Location = new Point(9, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(924, 25);
            this.toolStrip2.TabIndex = 0;
            // 
            // tablePanel
            // 
            this.tablePanel.AutoScroll = true;
            this.tablePanel.BackColor = SystemColors.Control;
            this.tablePanel.ColumnCount = 1;
            this.tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 947F));
            this.tablePanel.Dock = DockStyle.Fill;
            this.tablePanel.Location = new Point(93, 0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.RightToLeft = RightToLeft.No;
            this.tablePanel.RowCount = 1;
            this.tablePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 540F));
            this.tablePanel.Size = new Size(758, 404);
            this.tablePanel.TabIndex = 5;
            this.tablePanel.Visible = false;
            // 
            // GamePanelForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(851, 404);
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GamePanelForm";
            this.Text = "Game Panel";
            this.Activated += new EventHandler(this.GamePanelForm_Activated);
            this.Load += new EventHandler(this.GamePanelForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
