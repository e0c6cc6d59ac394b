namespace EasyGameClub.Management
{
    partial class FactorProductAddForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorProductAddForm));
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._groupBox = new System.Windows.Forms.GroupBox();
            this._unitTB = new System.Windows.Forms.Label();
            this._editButton = new System.Windows.Forms.Button();
            this._productNameButton = new System.Windows.Forms.Button();
            this._removeButton = new System.Windows.Forms.Button();
            this._addButton = new System.Windows.Forms.Button();
            this._fpsListView = new System.Windows.Forms.ListView();
            this._nameColumn = new System.Windows.Forms.ColumnHeader();
            this._countColumn = new System.Windows.Forms.ColumnHeader();
            this._unitPriceColumn = new System.Windows.Forms.ColumnHeader();
            this._totalColumn = new System.Windows.Forms.ColumnHeader();
            this._productNameComboB = new ValdaLor.Controls.EasyCompletionComboBox();
            this._currencyLabel = new ValdaLor.Controls.CurrencyLabel();
            this._countTextBox = new ValdaLor.Controls.NumericTextBox();
            this._countLabel = new System.Windows.Forms.Label();
            this._final = new ValdaLor.Controls.NumericTextBox();
            this._productLabel = new System.Windows.Forms.Label();
            this._priceLabel = new System.Windows.Forms.Label();
            this._validatorExtender1 = new ValdaLor.Controls.ValidatorExtender(this.components);
            this._groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Location = new System.Drawing.Point(391, 276);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 8;
            this._okButton.Text = "";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(472, 276);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 9;
            this._cancelButton.Text = "";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _groupBox
            // 
            this._groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBox.Controls.Add(this._unitTB);
            this._groupBox.Controls.Add(this._editButton);
            this._groupBox.Controls.Add(this._productNameButton);
            this._groupBox.Controls.Add(this._removeButton);
            this._groupBox.Controls.Add(this._addButton);
            this._groupBox.Controls.Add(this._fpsListView);
            this._groupBox.Controls.Add(this._productNameComboB);
            this._groupBox.Controls.Add(this._currencyLabel);
            this._groupBox.Controls.Add(this._countTextBox);
            this._groupBox.Controls.Add(this._countLabel);
            this._groupBox.Controls.Add(this._final);
            this._groupBox.Controls.Add(this._productLabel);
            this._groupBox.Controls.Add(this._priceLabel);
            this._groupBox.Location = new System.Drawing.Point(12, 12);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(535, 258);
            this._groupBox.TabIndex = 0;
            this._groupBox.TabStop = false;
            this._groupBox.Text = "";
            // 
            // _unitTB
            // 
            this._unitTB.Location = new System.Drawing.Point(16, 31);
            this._unitTB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._unitTB.Name = "_unitTB";
            this._unitTB.Size = new System.Drawing.Size(63, 18);
            this._unitTB.TabIndex = 97;
            // 
            // _editButton
            // 
            this._editButton.Enabled = false;
            this._editButton.Image = global::EasyGameClub.Properties.Resources.Edit_13;
            this._editButton.Location = new System.Drawing.Point(234, 28);
            this._editButton.Name = "_editButton";
            this._editButton.Size = new System.Drawing.Size(21, 21);
            this._editButton.TabIndex = 96;
            this._editButton.UseVisualStyleBackColor = true;
            this._editButton.Click += new System.EventHandler(this._EditbuttonClick);
            // 
            // _productNameButton
            // 
            this._productNameButton.Image = global::EasyGameClub.Properties.Resources.Add_13;
            this._productNameButton.Location = new System.Drawing.Point(261, 28);
            this._productNameButton.Name = "_productNameButton";
            this._productNameButton.Size = new System.Drawing.Size(21, 21);
            this._productNameButton.TabIndex = 95;
            this._productNameButton.UseVisualStyleBackColor = true;
            this._productNameButton.Click += new System.EventHandler(this._productNameButton_Click);
            // 
            // _removeButton
            // 
            this._removeButton.Enabled = false;
            this._removeButton.Location = new System.Drawing.Point(158, 58);
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(63, 23);
            this._removeButton.TabIndex = 4;
            this._removeButton.Text = "";
            this._removeButton.UseVisualStyleBackColor = true;
            this._removeButton.Click += new System.EventHandler(this._removeButton_Click);
            // 
            // _addButton
            // 
            this._addButton.Location = new System.Drawing.Point(16, 58);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(136, 23);
            this._addButton.TabIndex = 5;
            this._addButton.Text = "";
            this._addButton.UseVisualStyleBackColor = true;
            this._addButton.Click += new System.EventHandler(this._addButton_Click);
            // 
            // _fpsListView
            // 
            this._fpsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fpsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._nameColumn,
            this._countColumn,
            this._unitPriceColumn,
            this._totalColumn});
            this._fpsListView.FullRowSelect = true;
            this._fpsListView.GridLines = true;
            this._fpsListView.HideSelection = false;
            this._fpsListView.Location = new System.Drawing.Point(6, 87);
            this._fpsListView.MultiSelect = false;
            this._fpsListView.Name = "_fpsListView";
            this._fpsListView.RightToLeftLayout = true;
            this._fpsListView.Size = new System.Drawing.Size(523, 165);
            this._fpsListView.TabIndex = 6;
            this._fpsListView.UseCompatibleStateImageBehavior = false;
            this._fpsListView.View = System.Windows.Forms.View.Details;
            this._fpsListView.SelectedIndexChanged += new System.EventHandler(this._fpsListView_SelectedIndexChanged);
            // 
            // _nameColumn
            // 
            this._nameColumn.Text = "";
            this._nameColumn.Width = 171;
            // 
            // _countColumn
            // 
            this._countColumn.Text = "";
            this._countColumn.Width = 82;
            // 
            // _unitPriceColumn
            // 
            this._unitPriceColumn.Text = "";
            this._unitPriceColumn.Width = 135;
            // 
            // _totalColumn
            // 
            this._totalColumn.Text = "";
            this._totalColumn.Width = 127;
            // 
            // _productNameComboB
            // 
            this._productNameComboB.FormattingEnabled = true;
            this._productNameComboB.HighlightMatches = false;
            this._productNameComboB.Location = new System.Drawing.Point(288, 31);
            this._productNameComboB.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            this._productNameComboB.Name = "_productNameComboB";
            this._validatorExtender1.SetRequired(this._productNameComboB, true);
            this._productNameComboB.Size = new System.Drawing.Size(164, 21);
            this._productNameComboB.TabIndex = 1;
            this._productNameComboB.SelectedIndexChanged += new System.EventHandler(this._productNameComboB_SelectedIndexChanged);
            // 
            // _currencyLabel
            // 
            this._currencyLabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._currencyLabel.Location = new System.Drawing.Point(227, 63);
            this._currencyLabel.Name = "_currencyLabel";
            this._currencyLabel.Size = new System.Drawing.Size(55, 13);
            this._currencyLabel.TabIndex = 59;
            this._currencyLabel.Text = "";
            // 
            // _countTextBox
            // 
            this._countTextBox.AcceptNegative = false;
            this._countTextBox.Format = "";
            this._countTextBox.HasDecimal = true;
            this._countTextBox.Location = new System.Drawing.Point(84, 31);
            this._countTextBox.MaxLength = 17;
            this._countTextBox.Name = "_countTextBox";
            this._validatorExtender1.SetRequired(this._countTextBox, true);
            this._countTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._countTextBox.Size = new System.Drawing.Size(68, 21);
            this._countTextBox.TabIndex = 2;
            this._countTextBox.Text = "1";
            // 
            // _countLabel
            // 
            this._countLabel.AutoSize = true;
            this._countLabel.Location = new System.Drawing.Point(158, 34);
            this._countLabel.Name = "_countLabel";
            this._countLabel.Size = new System.Drawing.Size(66, 13);
            this._countLabel.TabIndex = 57;
            this._countLabel.Text = "";
            // 
            // _final
            // 
            this._final.AcceptNegative = false;
            this._final.Format = "";
            this._final.HasDecimal = false;
            this._final.Location = new System.Drawing.Point(288, 60);
            this._final.MaxLength = 17;
            this._final.Name = "_final";
            this._validatorExtender1.SetRequired(this._final, true);
            this._final.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._final.Size = new System.Drawing.Size(164, 21);
            this._final.TabIndex = 3;
            // 
            // _productLabel
            // 
            this._productLabel.AutoSize = true;
            this._productLabel.Location = new System.Drawing.Point(458, 34);
            this._productLabel.Name = "_productLabel";
            this._productLabel.Size = new System.Drawing.Size(42, 13);
            this._productLabel.TabIndex = 34;
            this._productLabel.Text = "";
            // 
            // _priceLabel
            // 
            this._priceLabel.AutoSize = true;
            this._priceLabel.Location = new System.Drawing.Point(458, 63);
            this._priceLabel.Name = "_priceLabel";
            this._priceLabel.Size = new System.Drawing.Size(55, 13);
            this._priceLabel.TabIndex = 0;
            this._priceLabel.Text = "";
            // 
            // _validatorExtender1
            // 
            this._validatorExtender1.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this._productNameComboB_Validating);
            // 
            // FactorProductAddForm
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(559, 311);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactorProductAddForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.FactorProductAddForm_Load);
            this._groupBox.ResumeLayout(false);
            this._groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _groupBox;
        private ValdaLor.Controls.ValidatorExtender _validatorExtender1;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _cancelButton;
        private ValdaLor.Controls.NumericTextBox _final;
        private System.Windows.Forms.Label _productLabel;
        private ValdaLor.Controls.CurrencyLabel _currencyLabel;
        private ValdaLor.Controls.NumericTextBox _countTextBox;
        private System.Windows.Forms.Label _countLabel;
        private System.Windows.Forms.Label _priceLabel;
        private ValdaLor.Controls.EasyCompletionComboBox _productNameComboB;
        private System.Windows.Forms.ListView _fpsListView;
        private System.Windows.Forms.ColumnHeader _nameColumn;
        private System.Windows.Forms.ColumnHeader _countColumn;
        private System.Windows.Forms.ColumnHeader _unitPriceColumn;
        private System.Windows.Forms.ColumnHeader _totalColumn;
        private System.Windows.Forms.Button _addButton;
        private System.Windows.Forms.Button _removeButton;
        private System.Windows.Forms.Button _editButton;
        private System.Windows.Forms.Button _productNameButton;
        private System.Windows.Forms.Label _unitTB;
    }
}
