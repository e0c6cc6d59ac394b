namespace EasyGameClub.Framework
{
    partial class GameTypeAddForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.btnFreeCount = new System.Windows.Forms.Button();
            this.lblComputeByPlayer = new System.Windows.Forms.Label();
            this.chkComputeByPlayer = new System.Windows.Forms.CheckBox();
            this.curBasePrice = new ValdaLor.Controls.CurrencyLabel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblIncreasePercent = new System.Windows.Forms.Label();
            this.grpClassTime = new System.Windows.Forms.GroupBox();
            this.curHolidayPrice = new ValdaLor.Controls.CurrencyLabel();
            this.grpHolidaySpec = new System.Windows.Forms.GroupBox();
            this.dtpHolidaySpecTo = new ValdaLor.EasyMaskedTextBox.EasyTimePicker();
            this.dtpHolidaySpecFrom = new ValdaLor.EasyMaskedTextBox.EasyTimePicker();
            this.curHolidaySpecPrice = new ValdaLor.Controls.CurrencyLabel();
            this.lblHolidaySpecTo = new System.Windows.Forms.Label();
            this.lblHolidaySpecFrom = new System.Windows.Forms.Label();
            this.txtHolidaySpecPrice = new ValdaLor.Controls.NumericTextBox();
            this.lblPriceType1 = new System.Windows.Forms.Label();
            this.chkHolidaySpec = new System.Windows.Forms.CheckBox();
            this.txtHolidayPrice = new ValdaLor.Controls.NumericTextBox();
            this.lblPriceType3 = new System.Windows.Forms.Label();
            this.chkHoliday = new System.Windows.Forms.CheckBox();
            this.grpHolidayPrice = new System.Windows.Forms.GroupBox();
            this.dtpSpecTo = new ValdaLor.EasyMaskedTextBox.EasyTimePicker();
            this.dtpSpecFrom = new ValdaLor.EasyMaskedTextBox.EasyTimePicker();
            this.curSpecPrice = new ValdaLor.Controls.CurrencyLabel();
            this.txtSpecPrice = new ValdaLor.Controls.NumericTextBox();
            this.lblSpecTo = new System.Windows.Forms.Label();
            this.lblSpecFrom = new System.Windows.Forms.Label();
            this.lblComputeType2 = new System.Windows.Forms.Label();
            this.chkSpec = new System.Windows.Forms.CheckBox();
            this.txtIncreasePercent = new ValdaLor.Controls.NumericTextBox();
            this.lblIncreasePercentNote = new System.Windows.Forms.Label();
            this.txtMinPlayerCount = new ValdaLor.Controls.NumericTextBox();
            this.lblMinPlayerCount = new System.Windows.Forms.Label();
            this.txtMinTime = new ValdaLor.Controls.NumericTextBox();
            this.lblMinTime = new System.Windows.Forms.Label();
            this.txtBasePrice = new ValdaLor.Controls.NumericTextBox();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.lblComputeType = new System.Windows.Forms.Label();
            this.lblPriceType = new System.Windows.Forms.Label();
            this.grpImage = new System.Windows.Forms.GroupBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.vpMainValidator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.grpMain.SuspendLayout();
            this.grpClassTime.SuspendLayout();
            this.grpHolidaySpec.SuspendLayout();
            this.grpHolidayPrice.SuspendLayout();
            this.grpImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图片文件(*.jpg)|*.jpg";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(476, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 43;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(557, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpMain
            // 
            this.grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMain.Controls.Add(this.btnFreeCount);
            this.grpMain.Controls.Add(this.lblComputeByPlayer);
            this.grpMain.Controls.Add(this.chkComputeByPlayer);
            this.grpMain.Controls.Add(this.curBasePrice);
            this.grpMain.Controls.Add(this.txtRemark);
            this.grpMain.Controls.Add(this.lblRemark);
            this.grpMain.Controls.Add(this.lblIncreasePercent);
            this.grpMain.Controls.Add(this.grpClassTime);
            this.grpMain.Controls.Add(this.grpHolidayPrice);
            this.grpMain.Controls.Add(this.txtIncreasePercent);
            this.grpMain.Controls.Add(this.lblIncreasePercentNote);
            this.grpMain.Controls.Add(this.txtMinPlayerCount);
            this.grpMain.Controls.Add(this.lblMinPlayerCount);
            this.grpMain.Controls.Add(this.txtMinTime);
            this.grpMain.Controls.Add(this.lblMinTime);
            this.grpMain.Controls.Add(this.txtBasePrice);
            this.grpMain.Controls.Add(this.cbPriceType);
            this.grpMain.Controls.Add(this.lblComputeType);
            this.grpMain.Controls.Add(this.lblPriceType);
            this.grpMain.Controls.Add(this.grpImage);
            this.grpMain.Controls.Add(this.txtName);
            this.grpMain.Controls.Add(this.lblName);
            this.grpMain.Location = new System.Drawing.Point(12, 12);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(620, 502);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "收费类别";
            // 
            // btnFreeCount
            // 
            this.btnFreeCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFreeCount.Enabled = false;
            this.btnFreeCount.Location = new System.Drawing.Point(279, 118);
            this.btnFreeCount.Name = "btnFreeCount";
            this.btnFreeCount.Size = new System.Drawing.Size(67, 23);
            this.btnFreeCount.TabIndex = 6;
            this.btnFreeCount.Text = "人数价格";
            this.btnFreeCount.UseVisualStyleBackColor = true;
            this.btnFreeCount.Click += new System.EventHandler(this.btnFreeCount_Click);
            // 
            // lblComputeByPlayer
            // 
            this.lblComputeByPlayer.AutoSize = true;
            this.lblComputeByPlayer.Location = new System.Drawing.Point(405, 123);
            this.lblComputeByPlayer.Name = "lblComputeByPlayer";
            this.lblComputeByPlayer.Size = new System.Drawing.Size(137, 13);
            this.lblComputeByPlayer.TabIndex = 43;
            this.lblComputeByPlayer.Text = "按人数计费：";
            // 
            // chkComputeByPlayer
            // 
            this.chkComputeByPlayer.AutoSize = true;
            this.chkComputeByPlayer.Location = new System.Drawing.Point(352, 122);
            this.chkComputeByPlayer.Name = "chkComputeByPlayer";
            this.chkComputeByPlayer.Size = new System.Drawing.Size(47, 17);
            this.chkComputeByPlayer.TabIndex = 5;
            this.chkComputeByPlayer.Text = "启用";
            this.chkComputeByPlayer.UseVisualStyleBackColor = true;
            this.chkComputeByPlayer.CheckedChanged += new System.EventHandler(this.chkComputeByPlayer_CheckedChanged);
            // 
            // curBasePrice
            // 
            this.curBasePrice.Location = new System.Drawing.Point(218, 94);
            this.curBasePrice.Name = "curBasePrice";
            this.curBasePrice.Size = new System.Drawing.Size(55, 13);
            this.curBasePrice.TabIndex = 28;
            this.curBasePrice.Text = "元";
            // 
            // txtRemark
            // 
            this.txtRemark.AcceptsReturn = true;
            this.txtRemark.Location = new System.Drawing.Point(17, 440);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(522, 49);
            this.txtRemark.TabIndex = 41;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(545, 443);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(51, 13);
            this.lblRemark.TabIndex = 26;
            this.lblRemark.Text = "备注：";
            // 
            // lblIncreasePercent
            // 
            this.lblIncreasePercent.AutoSize = true;
            this.lblIncreasePercent.Location = new System.Drawing.Point(240, 150);
            this.lblIncreasePercent.Name = "lblIncreasePercent";
            this.lblIncreasePercent.Size = new System.Drawing.Size(33, 13);
            this.lblIncreasePercent.TabIndex = 24;
            // 
            // grpClassTime
            // 
            this.grpClassTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpClassTime.Controls.Add(this.curHolidayPrice);
            this.grpClassTime.Controls.Add(this.grpHolidaySpec);
            this.grpClassTime.Controls.Add(this.txtHolidayPrice);
            this.grpClassTime.Controls.Add(this.lblPriceType3);
            this.grpClassTime.Controls.Add(this.chkHoliday);
            this.grpClassTime.Location = new System.Drawing.Point(17, 300);
            this.grpClassTime.Name = "grpClassTime";
            this.grpClassTime.Size = new System.Drawing.Size(588, 136);
            this.grpClassTime.TabIndex = 25;
            this.grpClassTime.TabStop = false;
            this.grpClassTime.Text = "节假日价格";
            // 
            // curHolidayPrice
            // 
            this.curHolidayPrice.Location = new System.Drawing.Point(263, 32);
            this.curHolidayPrice.Name = "curHolidayPrice";
            this.curHolidayPrice.Size = new System.Drawing.Size(55, 13);
            this.curHolidayPrice.TabIndex = 32;
            this.curHolidayPrice.Text = "元";
            // 
            // grpHolidaySpec
            // 
            this.grpHolidaySpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHolidaySpec.Controls.Add(this.dtpHolidaySpecTo);
            this.grpHolidaySpec.Controls.Add(this.dtpHolidaySpecFrom);
            this.grpHolidaySpec.Controls.Add(this.curHolidaySpecPrice);
            this.grpHolidaySpec.Controls.Add(this.lblHolidaySpecTo);
            this.grpHolidaySpec.Controls.Add(this.lblHolidaySpecFrom);
            this.grpHolidaySpec.Controls.Add(this.txtHolidaySpecPrice);
            this.grpHolidaySpec.Controls.Add(this.lblPriceType1);
            this.grpHolidaySpec.Controls.Add(this.chkHolidaySpec);
            this.grpHolidaySpec.Enabled = false;
            this.grpHolidaySpec.Location = new System.Drawing.Point(6, 60);
            this.grpHolidaySpec.Name = "grpHolidaySpec";
            this.grpHolidaySpec.Size = new System.Drawing.Size(576, 66);
            this.grpHolidaySpec.TabIndex = 31;
            this.grpHolidaySpec.TabStop = false;
            this.grpHolidaySpec.Text = "节假日特殊时价";
            // 
            // dtpHolidaySpecTo
            // 
            this.dtpHolidaySpecTo.ByDigit = false;
            this.dtpHolidaySpecTo.CaretVisible = true;
            this.dtpHolidaySpecTo.CaretWrapsAround = true;
            this.dtpHolidaySpecTo.ChopRunningText = false;
            this.dtpHolidaySpecTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.dtpHolidaySpecTo.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpHolidaySpecTo.DeleteKeyShiftsTextLeft = true;
            this.dtpHolidaySpecTo.Enabled = false;
            this.dtpHolidaySpecTo.EscapeKeyRevertsValue = false;
            this.dtpHolidaySpecTo.ImmediateValueChange = true;
            this.dtpHolidaySpecTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpHolidaySpecTo.KeepSelectedIncludesWhitespace = false;
            this.dtpHolidaySpecTo.KeepTokenSelected = false;
            this.dtpHolidaySpecTo.Location = new System.Drawing.Point(17, 29);
            this.dtpHolidaySpecTo.MilliDigitsCount = 0;
            this.dtpHolidaySpecTo.Name = "dtpHolidaySpecTo";
            this.dtpHolidaySpecTo.PromptChar = '0';
            this.dtpHolidaySpecTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpHolidaySpecTo.ShowClock = false;
            this.dtpHolidaySpecTo.ShowSeconds = false;
            this.dtpHolidaySpecTo.ShowUpDown = true;
            this.dtpHolidaySpecTo.Size = new System.Drawing.Size(55, 21);
            this.dtpHolidaySpecTo.SplitChars = null;
            this.dtpHolidaySpecTo.TabIndex = 39;
            this.dtpHolidaySpecTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpHolidaySpecTo.Use24Hour = true;
            this.dtpHolidaySpecTo.UseMaxValueIfTooLarge = false;
            this.dtpHolidaySpecTo.ValuesCarryOver = false;
            this.dtpHolidaySpecTo.ValuesWrapAround = true;
            this.dtpHolidaySpecTo.ValuesWrapIfNoCarryRoom = true;
            this.dtpHolidaySpecTo.ValueTooLargeFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            this.dtpHolidaySpecTo.ValueTooSmallFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            // 
            // dtpHolidaySpecFrom
            // 
            this.dtpHolidaySpecFrom.ByDigit = false;
            this.dtpHolidaySpecFrom.CaretVisible = true;
            this.dtpHolidaySpecFrom.CaretWrapsAround = true;
            this.dtpHolidaySpecFrom.ChopRunningText = false;
            this.dtpHolidaySpecFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.dtpHolidaySpecFrom.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpHolidaySpecFrom.DeleteKeyShiftsTextLeft = true;
            this.dtpHolidaySpecFrom.Enabled = false;
            this.dtpHolidaySpecFrom.EscapeKeyRevertsValue = false;
            this.dtpHolidaySpecFrom.ImmediateValueChange = true;
            this.dtpHolidaySpecFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpHolidaySpecFrom.KeepSelectedIncludesWhitespace = false;
            this.dtpHolidaySpecFrom.KeepTokenSelected = false;
            this.dtpHolidaySpecFrom.Location = new System.Drawing.Point(140, 29);
            this.dtpHolidaySpecFrom.MilliDigitsCount = 0;
            this.dtpHolidaySpecFrom.Name = "dtpHolidaySpecFrom";
            this.dtpHolidaySpecFrom.PromptChar = '0';
            this.vpMainValidator.SetRequired(this.dtpHolidaySpecFrom, true);
            this.dtpHolidaySpecFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpHolidaySpecFrom.ShowClock = false;
            this.dtpHolidaySpecFrom.ShowSeconds = false;
            this.dtpHolidaySpecFrom.ShowUpDown = true;
            this.dtpHolidaySpecFrom.Size = new System.Drawing.Size(55, 21);
            this.dtpHolidaySpecFrom.SplitChars = null;
            this.dtpHolidaySpecFrom.TabIndex = 37;
            this.dtpHolidaySpecFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpHolidaySpecFrom.Use24Hour = true;
            this.dtpHolidaySpecFrom.UseMaxValueIfTooLarge = false;
            this.dtpHolidaySpecFrom.ValuesCarryOver = false;
            this.dtpHolidaySpecFrom.ValuesWrapAround = true;
            this.dtpHolidaySpecFrom.ValuesWrapIfNoCarryRoom = true;
            this.dtpHolidaySpecFrom.ValueTooLargeFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            this.dtpHolidaySpecFrom.ValueTooSmallFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            // 
            // curHolidaySpecPrice
            // 
            this.curHolidaySpecPrice.Location = new System.Drawing.Point(257, 32);
            this.curHolidaySpecPrice.Name = "curHolidaySpecPrice";
            this.curHolidaySpecPrice.Size = new System.Drawing.Size(55, 13);
            this.curHolidaySpecPrice.TabIndex = 40;
            this.curHolidaySpecPrice.Text = "元";
            // 
            // lblHolidaySpecTo
            // 
            this.lblHolidaySpecTo.AutoSize = true;
            this.lblHolidaySpecTo.Location = new System.Drawing.Point(78, 32);
            this.lblHolidaySpecTo.Name = "lblHolidaySpecTo";
            this.lblHolidaySpecTo.Size = new System.Drawing.Size(51, 13);
            this.lblHolidaySpecTo.TabIndex = 30;
            this.lblHolidaySpecTo.Text = "至";
            // 
            // lblHolidaySpecFrom
            // 
            this.lblHolidaySpecFrom.AutoSize = true;
            this.lblHolidaySpecFrom.Location = new System.Drawing.Point(201, 32);
            this.lblHolidaySpecFrom.Name = "lblHolidaySpecFrom";
            this.lblHolidaySpecFrom.Size = new System.Drawing.Size(52, 13);
            this.lblHolidaySpecFrom.TabIndex = 28;
            this.lblHolidaySpecFrom.Text = "从";
            // 
            // txtHolidaySpecPrice
            // 
            this.txtHolidaySpecPrice.AcceptNegative = false;
            this.txtHolidaySpecPrice.Enabled = false;
            this.txtHolidaySpecPrice.HasDecimal = false;
            this.txtHolidaySpecPrice.Location = new System.Drawing.Point(318, 29);
            this.txtHolidaySpecPrice.MaxLength = 17;
            this.txtHolidaySpecPrice.Name = "txtHolidaySpecPrice";
            this.vpMainValidator.SetRequired(this.txtHolidaySpecPrice, true);
            this.txtHolidaySpecPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtHolidaySpecPrice.Size = new System.Drawing.Size(100, 21);
            this.txtHolidaySpecPrice.TabIndex = 35;
            // 
            // lblPriceType1
            // 
            this.lblPriceType1.AutoSize = true;
            this.lblPriceType1.Location = new System.Drawing.Point(424, 32);
            this.lblPriceType1.Name = "lblPriceType1";
            this.lblPriceType1.Size = new System.Drawing.Size(87, 13);
            this.lblPriceType1.TabIndex = 26;
            // 
            // chkHolidaySpec
            // 
            this.chkHolidaySpec.AutoSize = true;
            this.chkHolidaySpec.Location = new System.Drawing.Point(523, 31);
            this.chkHolidaySpec.Name = "chkHolidaySpec";
            this.chkHolidaySpec.Size = new System.Drawing.Size(47, 17);
            this.chkHolidaySpec.TabIndex = 33;
            this.chkHolidaySpec.Text = "启用";
            this.chkHolidaySpec.UseVisualStyleBackColor = true;
            this.chkHolidaySpec.CheckedChanged += new System.EventHandler(this.chkHolidaySpec_CheckedChanged);
            // 
            // txtHolidayPrice
            // 
            this.txtHolidayPrice.AcceptNegative = false;
            this.txtHolidayPrice.Enabled = false;
            this.txtHolidayPrice.HasDecimal = false;
            this.txtHolidayPrice.Location = new System.Drawing.Point(324, 29);
            this.txtHolidayPrice.MaxLength = 17;
            this.txtHolidayPrice.Name = "txtHolidayPrice";
            this.vpMainValidator.SetRequired(this.txtHolidayPrice, true);
            this.txtHolidayPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtHolidayPrice.Size = new System.Drawing.Size(100, 21);
            this.txtHolidayPrice.TabIndex = 29;
            // 
            // lblPriceType3
            // 
            this.lblPriceType3.AutoSize = true;
            this.lblPriceType3.Location = new System.Drawing.Point(430, 32);
            this.lblPriceType3.Name = "lblPriceType3";
            this.lblPriceType3.Size = new System.Drawing.Size(87, 13);
            this.lblPriceType3.TabIndex = 26;
            // 
            // chkHoliday
            // 
            this.chkHoliday.AutoSize = true;
            this.chkHoliday.Location = new System.Drawing.Point(529, 31);
            this.chkHoliday.Name = "chkHoliday";
            this.chkHoliday.Size = new System.Drawing.Size(47, 17);
            this.chkHoliday.TabIndex = 27;
            this.chkHoliday.Text = "启用";
            this.chkHoliday.UseVisualStyleBackColor = true;
            this.chkHoliday.CheckedChanged += new System.EventHandler(this.chkHoliday_CheckedChanged);
            // 
            // grpHolidayPrice
            // 
            this.grpHolidayPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHolidayPrice.Controls.Add(this.dtpSpecTo);
            this.grpHolidayPrice.Controls.Add(this.dtpSpecFrom);
            this.grpHolidayPrice.Controls.Add(this.curSpecPrice);
            this.grpHolidayPrice.Controls.Add(this.txtSpecPrice);
            this.grpHolidayPrice.Controls.Add(this.lblSpecTo);
            this.grpHolidayPrice.Controls.Add(this.lblSpecFrom);
            this.grpHolidayPrice.Controls.Add(this.lblComputeType2);
            this.grpHolidayPrice.Controls.Add(this.chkSpec);
            this.grpHolidayPrice.Location = new System.Drawing.Point(17, 228);
            this.grpHolidayPrice.Name = "grpHolidayPrice";
            this.grpHolidayPrice.Size = new System.Drawing.Size(588, 66);
            this.grpHolidayPrice.TabIndex = 15;
            this.grpHolidayPrice.TabStop = false;
            this.grpHolidayPrice.Text = "特殊时价";
            // 
            // dtpSpecTo
            // 
            this.dtpSpecTo.ByDigit = false;
            this.dtpSpecTo.CaretVisible = true;
            this.dtpSpecTo.CaretWrapsAround = true;
            this.dtpSpecTo.ChopRunningText = false;
            this.dtpSpecTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.dtpSpecTo.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpSpecTo.DeleteKeyShiftsTextLeft = true;
            this.dtpSpecTo.Enabled = false;
            this.dtpSpecTo.EscapeKeyRevertsValue = false;
            this.dtpSpecTo.ImmediateValueChange = true;
            this.dtpSpecTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpSpecTo.KeepSelectedIncludesWhitespace = false;
            this.dtpSpecTo.KeepTokenSelected = false;
            this.dtpSpecTo.Location = new System.Drawing.Point(23, 29);
            this.dtpSpecTo.MilliDigitsCount = 0;
            this.dtpSpecTo.Name = "dtpSpecTo";
            this.dtpSpecTo.PromptChar = '0';
            this.dtpSpecTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpSpecTo.ShowClock = false;
            this.dtpSpecTo.ShowSeconds = false;
            this.dtpSpecTo.ShowUpDown = true;
            this.dtpSpecTo.Size = new System.Drawing.Size(55, 21);
            this.dtpSpecTo.SplitChars = null;
            this.dtpSpecTo.TabIndex = 23;
            this.dtpSpecTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpSpecTo.Use24Hour = true;
            this.dtpSpecTo.UseMaxValueIfTooLarge = false;
            this.dtpSpecTo.ValuesCarryOver = false;
            this.dtpSpecTo.ValuesWrapAround = true;
            this.dtpSpecTo.ValuesWrapIfNoCarryRoom = true;
            this.dtpSpecTo.ValueTooLargeFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            this.dtpSpecTo.ValueTooSmallFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            // 
            // dtpSpecFrom
            // 
            this.dtpSpecFrom.ByDigit = false;
            this.dtpSpecFrom.CaretVisible = true;
            this.dtpSpecFrom.CaretWrapsAround = true;
            this.dtpSpecFrom.ChopRunningText = false;
            this.dtpSpecFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.dtpSpecFrom.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpSpecFrom.DeleteKeyShiftsTextLeft = true;
            this.dtpSpecFrom.Enabled = false;
            this.dtpSpecFrom.EscapeKeyRevertsValue = false;
            this.dtpSpecFrom.ImmediateValueChange = true;
            this.dtpSpecFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtpSpecFrom.KeepSelectedIncludesWhitespace = false;
            this.dtpSpecFrom.KeepTokenSelected = false;
            this.dtpSpecFrom.Location = new System.Drawing.Point(146, 29);
            this.dtpSpecFrom.MilliDigitsCount = 0;
            this.dtpSpecFrom.Name = "dtpSpecFrom";
            this.dtpSpecFrom.PromptChar = '0';
            this.vpMainValidator.SetRequired(this.dtpSpecFrom, true);
            this.dtpSpecFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpSpecFrom.ShowClock = false;
            this.dtpSpecFrom.ShowSeconds = false;
            this.dtpSpecFrom.ShowUpDown = true;
            this.dtpSpecFrom.Size = new System.Drawing.Size(55, 21);
            this.dtpSpecFrom.SplitChars = null;
            this.dtpSpecFrom.TabIndex = 21;
            this.dtpSpecFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePromptAndLiterals;
            this.dtpSpecFrom.Use24Hour = true;
            this.dtpSpecFrom.UseMaxValueIfTooLarge = false;
            this.dtpSpecFrom.ValuesCarryOver = false;
            this.dtpSpecFrom.ValuesWrapAround = true;
            this.dtpSpecFrom.ValuesWrapIfNoCarryRoom = true;
            this.dtpSpecFrom.ValueTooLargeFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            this.dtpSpecFrom.ValueTooSmallFixMode = ValdaLor.EasyMaskedTextBox.ValueFixMode.None;
            // 
            // curSpecPrice
            // 
            this.curSpecPrice.Location = new System.Drawing.Point(263, 32);
            this.curSpecPrice.Name = "curSpecPrice";
            this.curSpecPrice.Size = new System.Drawing.Size(55, 13);
            this.curSpecPrice.TabIndex = 33;
            this.curSpecPrice.Text = "元";
            // 
            // txtSpecPrice
            // 
            this.txtSpecPrice.AcceptNegative = false;
            this.txtSpecPrice.Enabled = false;
            this.txtSpecPrice.HasDecimal = false;
            this.txtSpecPrice.Location = new System.Drawing.Point(324, 29);
            this.txtSpecPrice.MaxLength = 17;
            this.txtSpecPrice.Name = "txtSpecPrice";
            this.vpMainValidator.SetRequired(this.txtSpecPrice, true);
            this.txtSpecPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSpecPrice.Size = new System.Drawing.Size(100, 21);
            this.txtSpecPrice.TabIndex = 19;
            // 
            // lblSpecTo
            // 
            this.lblSpecTo.AutoSize = true;
            this.lblSpecTo.Location = new System.Drawing.Point(84, 32);
            this.lblSpecTo.Name = "lblSpecTo";
            this.lblSpecTo.Size = new System.Drawing.Size(51, 13);
            this.lblSpecTo.TabIndex = 30;
            this.lblSpecTo.Text = "至";
            // 
            // lblSpecFrom
            // 
            this.lblSpecFrom.AutoSize = true;
            this.lblSpecFrom.Location = new System.Drawing.Point(207, 32);
            this.lblSpecFrom.Name = "lblSpecFrom";
            this.lblSpecFrom.Size = new System.Drawing.Size(52, 13);
            this.lblSpecFrom.TabIndex = 28;
            this.lblSpecFrom.Text = "从";
            // 
            // lblComputeType2
            // 
            this.lblComputeType2.AutoSize = true;
            this.lblComputeType2.Location = new System.Drawing.Point(430, 32);
            this.lblComputeType2.Name = "lblComputeType2";
            this.lblComputeType2.Size = new System.Drawing.Size(87, 13);
            this.lblComputeType2.TabIndex = 26;
            // 
            // chkSpec
            // 
            this.chkSpec.AutoSize = true;
            this.chkSpec.Location = new System.Drawing.Point(529, 31);
            this.chkSpec.Name = "chkSpec";
            this.chkSpec.Size = new System.Drawing.Size(47, 17);
            this.chkSpec.TabIndex = 17;
            this.chkSpec.Text = "启用";
            this.chkSpec.UseVisualStyleBackColor = true;
            this.chkSpec.CheckedChanged += new System.EventHandler(this.chkSpec_CheckedChanged);
            // 
            // txtIncreasePercent
            // 
            this.txtIncreasePercent.AcceptNegative = false;
            this.txtIncreasePercent.HasDecimal = false;
            this.txtIncreasePercent.Location = new System.Drawing.Point(279, 201);
            this.txtIncreasePercent.MaxLength = 17;
            this.txtIncreasePercent.Name = "txtIncreasePercent";
            this.vpMainValidator.SetRequired(this.txtIncreasePercent, true);
            this.txtIncreasePercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtIncreasePercent.Size = new System.Drawing.Size(120, 21);
            this.txtIncreasePercent.TabIndex = 11;
            // 
            // lblIncreasePercentNote
            // 
            this.lblIncreasePercentNote.AutoSize = true;
            this.lblIncreasePercentNote.Location = new System.Drawing.Point(405, 204);
            this.lblIncreasePercentNote.Name = "lblIncreasePercentNote";
            this.lblIncreasePercentNote.Size = new System.Drawing.Size(197, 13);
            this.lblIncreasePercentNote.TabIndex = 20;
            this.lblIncreasePercentNote.Text = "递增百分比：";
            // 
            // txtMinPlayerCount
            // 
            this.txtMinPlayerCount.AcceptNegative = false;
            this.txtMinPlayerCount.HasDecimal = false;
            this.txtMinPlayerCount.Location = new System.Drawing.Point(279, 174);
            this.txtMinPlayerCount.MaxLength = 17;
            this.txtMinPlayerCount.Name = "txtMinPlayerCount";
            this.vpMainValidator.SetRequired(this.txtMinPlayerCount, true);
            this.txtMinPlayerCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMinPlayerCount.Size = new System.Drawing.Size(120, 21);
            this.txtMinPlayerCount.TabIndex = 9;
            // 
            // lblMinPlayerCount
            // 
            this.lblMinPlayerCount.AutoSize = true;
            this.lblMinPlayerCount.Location = new System.Drawing.Point(405, 177);
            this.lblMinPlayerCount.Name = "lblMinPlayerCount";
            this.lblMinPlayerCount.Size = new System.Drawing.Size(63, 13);
            this.lblMinPlayerCount.TabIndex = 18;
            this.lblMinPlayerCount.Text = "起步人数：";
            // 
            // txtMinTime
            // 
            this.txtMinTime.AcceptNegative = false;
            this.txtMinTime.HasDecimal = false;
            this.txtMinTime.Location = new System.Drawing.Point(279, 147);
            this.txtMinTime.MaxLength = 17;
            this.txtMinTime.Name = "txtMinTime";
            this.vpMainValidator.SetRequired(this.txtMinTime, true);
            this.txtMinTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMinTime.Size = new System.Drawing.Size(120, 21);
            this.txtMinTime.TabIndex = 7;
            // 
            // lblMinTime
            // 
            this.lblMinTime.AutoSize = true;
            this.lblMinTime.Location = new System.Drawing.Point(405, 150);
            this.lblMinTime.Name = "lblMinTime";
            this.lblMinTime.Size = new System.Drawing.Size(86, 13);
            this.lblMinTime.TabIndex = 16;
            // 
            // txtBasePrice
            // 
            this.txtBasePrice.AcceptNegative = false;
            this.txtBasePrice.HasDecimal = false;
            this.txtBasePrice.Location = new System.Drawing.Point(279, 91);
            this.txtBasePrice.MaxLength = 17;
            this.txtBasePrice.Name = "txtBasePrice";
            this.vpMainValidator.SetRequired(this.txtBasePrice, true);
            this.txtBasePrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBasePrice.Size = new System.Drawing.Size(120, 21);
            this.txtBasePrice.TabIndex = 4;
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.DropDownWidth = 120;
            this.cbPriceType.FormattingEnabled = true;
            this.cbPriceType.Location = new System.Drawing.Point(279, 64);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(120, 21);
            this.cbPriceType.TabIndex = 3;
            this.cbPriceType.SelectedIndexChanged += new System.EventHandler(this.cbPriceType_SelectedIndexChanged);
            // 
            // lblComputeType
            // 
            this.lblComputeType.AutoSize = true;
            this.lblComputeType.Location = new System.Drawing.Point(405, 94);
            this.lblComputeType.Name = "lblComputeType";
            this.lblComputeType.Size = new System.Drawing.Size(87, 13);
            this.lblComputeType.TabIndex = 5;
            // 
            // lblPriceType
            // 
            this.lblPriceType.AutoSize = true;
            this.lblPriceType.Location = new System.Drawing.Point(405, 67);
            this.lblPriceType.Name = "lblPriceType";
            this.lblPriceType.Size = new System.Drawing.Size(121, 13);
            this.lblPriceType.TabIndex = 3;
            this.lblPriceType.Text = "计费方式：";
            // 
            // grpImage
            // 
            this.grpImage.Controls.Add(this.picImage);
            this.grpImage.Location = new System.Drawing.Point(17, 20);
            this.grpImage.Name = "grpImage";
            this.grpImage.Size = new System.Drawing.Size(188, 202);
            this.grpImage.TabIndex = 13;
            this.grpImage.TabStop = false;
            this.grpImage.Text = "图片";
            // 
            // picImage
            // 
            this.picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Location = new System.Drawing.Point(3, 17);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(182, 182);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.Click += new System.EventHandler(this.picImage_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(279, 37);
            this.txtName.MaxLength = 255;
            this.txtName.Name = "txtName";
            this.vpMainValidator.SetRequired(this.txtName, true);
            this.txtName.Size = new System.Drawing.Size(120, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(405, 40);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "收费类别名称：";
            // 
            // vpMainValidator
            // 
            this.vpMainValidator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.vpMainValidator_ValidatePro);
            // 
            // GameTypeAddForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(644, 555);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GameTypeAddForm";
            this.Text = "收费类别";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GameTypeAddForm_FormClosed);
            this.Load += new System.EventHandler(this.GameTypeAddForm_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpClassTime.ResumeLayout(false);
            this.grpClassTime.PerformLayout();
            this.grpHolidaySpec.ResumeLayout(false);
            this.grpHolidaySpec.PerformLayout();
            this.grpHolidayPrice.ResumeLayout(false);
            this.grpHolidayPrice.PerformLayout();
            this.grpImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpMain;
        private ValdaLor.Controls.ValidatorExtender vpMainValidator;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpImage;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblComputeType;
        private System.Windows.Forms.Label lblPriceType;
        private System.Windows.Forms.ComboBox cbPriceType;
        private ValdaLor.Controls.NumericTextBox txtIncreasePercent;
        private System.Windows.Forms.Label lblIncreasePercentNote;
        private ValdaLor.Controls.NumericTextBox txtMinPlayerCount;
        private System.Windows.Forms.Label lblMinPlayerCount;
        private ValdaLor.Controls.NumericTextBox txtMinTime;
        private System.Windows.Forms.Label lblMinTime;
        private ValdaLor.Controls.NumericTextBox txtBasePrice;
        private System.Windows.Forms.GroupBox grpHolidayPrice;
        private System.Windows.Forms.Label lblSpecTo;
        private System.Windows.Forms.Label lblSpecFrom;
        private System.Windows.Forms.Label lblComputeType2;
        private System.Windows.Forms.CheckBox chkSpec;
        private System.Windows.Forms.GroupBox grpClassTime;
        private ValdaLor.Controls.NumericTextBox txtHolidayPrice;
        private System.Windows.Forms.Label lblPriceType3;
        private System.Windows.Forms.CheckBox chkHoliday;
        private System.Windows.Forms.GroupBox grpHolidaySpec;
        private System.Windows.Forms.Label lblHolidaySpecTo;
        private System.Windows.Forms.Label lblHolidaySpecFrom;
        private ValdaLor.Controls.NumericTextBox txtHolidaySpecPrice;
        private System.Windows.Forms.Label lblPriceType1;
        private System.Windows.Forms.CheckBox chkHolidaySpec;
        private System.Windows.Forms.Label lblIncreasePercent;
        private ValdaLor.Controls.NumericTextBox txtSpecPrice;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ValdaLor.Controls.CurrencyLabel curBasePrice;
        private ValdaLor.Controls.CurrencyLabel curHolidayPrice;
        private ValdaLor.Controls.CurrencyLabel curSpecPrice;
        private ValdaLor.Controls.CurrencyLabel curHolidaySpecPrice;
        private ValdaLor.EasyMaskedTextBox.EasyTimePicker dtpSpecTo;
        private ValdaLor.EasyMaskedTextBox.EasyTimePicker dtpSpecFrom;
        private ValdaLor.EasyMaskedTextBox.EasyTimePicker dtpHolidaySpecTo;
        private ValdaLor.EasyMaskedTextBox.EasyTimePicker dtpHolidaySpecFrom;
        private System.Windows.Forms.Label lblComputeByPlayer;
        private System.Windows.Forms.CheckBox chkComputeByPlayer;
        private System.Windows.Forms.Button btnFreeCount;
    }
}
