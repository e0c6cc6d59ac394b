/*
 * Shows a small dialog with two picture buttons and three links. Each click handler starts a
 * process from a helper string and silently ignores any failure to start it. Every handler except
 * the software-site link also closes the form once the start succeeds. The OK button is the
 * CancelButton and returns DialogResult.Cancel, so Escape closes the dialog too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.Code;
using System.Diagnostics;
using System.Management;
using b6FWYswpCaAakTY5OKY4;

namespace EasyGameClub.Tools
{
    public class GameForm : LocalProForm
    {

        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private LinkLabel lnkSoftwareSite;
        private Button btnOk;
        private LinkLabel lnkSupportMail;
        private LinkLabel lnkEditorWeb;
        private PictureBox pbTetris;
        private PictureBox pb2048;

        public GameForm()
        {
            InitializeComponent();
            // Init runs after InitializeComponent so that the controls and the base form's
            // designer fields already exist.
            Init();
        }

        void GameForm_Load(object sender, EventArgs e)
        {
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unlike the other handlers, this one leaves the form open after starting the process.
        /// </summary>
        void lnkSoftwareSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -802118381)
                ));
            }
            catch { }
        }

        void lnkSupportMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Close is reached only if Process.Start does not throw; on failure the catch
                // keeps the form open.
                Process.Start(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1422485660 ^ -1421994294));
                this.Close();
            }
            catch { }
        }

        void lnkEditorWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1833524713 + -909752536) ^ 923214979));
                this.Close();
            }
            catch { }
        }
        void pb2048_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1924736411 + 192651238) ^ 2117878803));
                this.Close();
            }
            catch { }
        }

        void pbTetris_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~964511408 ^ -964019999));
                this.Close();
            }
            catch { }
        }


        /// <summary>
        /// Frees the components container only on an explicit dispose, then lets LocalProForm
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// The SetChildIndex calls bring each control to the front in turn, so the last one listed
        /// ends up on top of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.lnkSoftwareSite = new System.Windows.Forms.LinkLabel();
            this.btnOk = new System.Windows.Forms.Button();
            this.lnkSupportMail = new System.Windows.Forms.LinkLabel();
            this.lnkEditorWeb = new System.Windows.Forms.LinkLabel();
            this.pbTetris = new System.Windows.Forms.PictureBox();
            this.pb2048 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbTetris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb2048)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            // 
            // lblFormName
            // 
            this.lblFormName.BackColor = System.Drawing.SystemColors.Control;
            // 
            // lnkSoftwareSite
            // 
            this.lnkSoftwareSite.AutoSize = true;
            this.lnkSoftwareSite.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lnkSoftwareSite.Location = new System.Drawing.Point(12, 240);
            this.lnkSoftwareSite.Name = "lnkSoftwareSite";
            this.lnkSoftwareSite.Size = new System.Drawing.Size(117, 13);
            this.lnkSoftwareSite.TabIndex = 2;
            this.lnkSoftwareSite.TabStop = true;
            this.lnkSoftwareSite.Text = "http://www.vendor.example";
            this.lnkSoftwareSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSoftwareSite_LinkClicked);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(313, 235);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "&انصراف";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lnkSupportMail
            // 
            this.lnkSupportMail.AutoSize = true;
            this.lnkSupportMail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lnkSupportMail.Location = new System.Drawing.Point(60, 167);
            this.lnkSupportMail.Name = "lnkSupportMail";
            this.lnkSupportMail.Size = new System.Drawing.Size(86, 13);
            this.lnkSupportMail.TabIndex = 0;
            this.lnkSupportMail.TabStop = true;
            this.lnkSupportMail.Text = "info@vendor.example";
            this.lnkSupportMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSupportMail_LinkClicked);
            // 
            // lnkEditorWeb
            // 
            this.lnkEditorWeb.AutoSize = true;
            this.lnkEditorWeb.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lnkEditorWeb.Location = new System.Drawing.Point(260, 167);
            this.lnkEditorWeb.Name = "lnkEditorWeb";
            this.lnkEditorWeb.Size = new System.Drawing.Size(81, 13);
            this.lnkEditorWeb.TabIndex = 1;
            this.lnkEditorWeb.TabStop = true;
            this.lnkEditorWeb.Text = "publisher.example";
            this.lnkEditorWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEditorWeb_LinkClicked);
            // 
            // pbTetris
            // 
            this.pbTetris.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbTetris.Image = global::EasyGameClub.Properties.Resources.EasyTetris_64;
            this.pbTetris.Location = new System.Drawing.Point(71, 90);
            this.pbTetris.Name = "pbTetris";
            this.pbTetris.Size = new System.Drawing.Size(64, 64);
            this.pbTetris.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTetris.TabIndex = 17;
            this.pbTetris.TabStop = false;
            this.pbTetris.Click += new System.EventHandler(this.pbTetris_Click);
            // 
            // pb2048
            // 
            this.pb2048.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb2048.Image = global::EasyGameClub.Properties.Resources.Easy2048_64;
            this.pb2048.Location = new System.Drawing.Point(268, 90);
            this.pb2048.Name = "pb2048";
            this.pb2048.Size = new System.Drawing.Size(64, 64);
            this.pb2048.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb2048.TabIndex = 18;
            this.pb2048.TabStop = false;
            this.pb2048.Click += new System.EventHandler(this.pb2048_Click);
            // 
            // GameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.lnkSupportMail);
            this.Controls.Add(this.lnkEditorWeb);
            this.Controls.Add(this.pbTetris);
            this.Controls.Add(this.pb2048);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lnkSoftwareSite);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GameForm";
            this.Text = "بازی";
            this.Load += new System.EventHandler(this.GameForm_Load);
            this.Controls.SetChildIndex(this.lnkSoftwareSite, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.Controls.SetChildIndex(this.pb2048, 0);
            this.Controls.SetChildIndex(this.pbTetris, 0);
            this.Controls.SetChildIndex(this.lnkEditorWeb, 0);
            this.Controls.SetChildIndex(this.lnkSupportMail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTetris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb2048)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
