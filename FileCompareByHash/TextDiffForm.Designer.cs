namespace FileCompareByHash
{
    partial class TextDiffForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextDiffForm));
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._txtFile1 = new System.Windows.Forms.TextBox();
            this._txtFile2 = new System.Windows.Forms.TextBox();
            this._txtLevensthein = new System.Windows.Forms.TextBox();
            this._btnBinaryComp = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnRefresh = new System.Windows.Forms.Button();
            this._pnlCtrl = new System.Windows.Forms.Panel();
            this._pnlFill = new System.Windows.Forms.Panel();
            this._pnlUp = new System.Windows.Forms.Panel();
            this._swirlDisplay = new EvsaRix.DeltaScope.View.Controls.SwirlDisplay();
            this._blockHistogram = new EvsaRix.DeltaScope.View.Controls.BlockHistogram();
            this._tableLayoutPanel.SuspendLayout();
            this._pnlCtrl.SuspendLayout();
            this._pnlFill.SuspendLayout();
            this._pnlUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Controls.Add(this._txtFile1, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._txtFile2, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._txtLevensthein, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._pnlCtrl, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._btnOK, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._btnRefresh, 1, 3);
            this._tableLayoutPanel.Controls.Add(this._btnBinaryComp, 1, 2);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 4;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(584, 362);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _txtFile1
            // 
            this._txtFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtFile1.Location = new System.Drawing.Point(3, 3);
            this._txtFile1.Name = "_txtFile1";
            this._txtFile1.ReadOnly = true;
            this._txtFile1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._txtFile1.Size = new System.Drawing.Size(286, 20);
            this._txtFile1.TabIndex = 1;
            this._txtFile1.Text = "file1";
            // 
            // _txtFile2
            // 
            this._txtFile2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtFile2.Location = new System.Drawing.Point(295, 3);
            this._txtFile2.Name = "_txtFile2";
            this._txtFile2.ReadOnly = true;
            this._txtFile2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._txtFile2.Size = new System.Drawing.Size(286, 20);
            this._txtFile2.TabIndex = 1;
            this._txtFile2.Text = "file2";
            // 
            // _txtLevensthein
            // 
            this._txtLevensthein.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._txtLevensthein.CausesValidation = false;
            this._txtLevensthein.Location = new System.Drawing.Point(3, 307);
            this._txtLevensthein.Name = "_txtLevensthein";
            this._txtLevensthein.ReadOnly = true;
            this._txtLevensthein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._txtLevensthein.Size = new System.Drawing.Size(286, 20);
            this._txtLevensthein.TabIndex = 1;
            this._txtLevensthein.Text = "levensthein disttance";
            this._txtLevensthein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _btnBinaryComp
            // 
            this._btnBinaryComp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnBinaryComp.Location = new System.Drawing.Point(375, 305);
            this._btnBinaryComp.Name = "_btnBinaryComp";
            this._btnBinaryComp.Size = new System.Drawing.Size(126, 23);
            this._btnBinaryComp.TabIndex = 2;
            this._btnBinaryComp.Text = "&Binary Comparison";
            this._btnBinaryComp.UseVisualStyleBackColor = true;
            this._btnBinaryComp.Click += new System.EventHandler(this._btnBinaryComp_Click);
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnOK.Location = new System.Drawing.Point(83, 335);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(126, 23);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "&OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnRefresh
            // 
            this._btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._btnRefresh.Location = new System.Drawing.Point(375, 335);
            this._btnRefresh.Name = "_btnRefresh";
            this._btnRefresh.Size = new System.Drawing.Size(126, 23);
            this._btnRefresh.TabIndex = 2;
            this._btnRefresh.Text = "&Refresh";
            this._btnRefresh.UseVisualStyleBackColor = true;
            this._btnRefresh.Click += new System.EventHandler(this._btnRefresh_Click);
            // 
            // _pnlCtrl
            // 
            this._pnlCtrl.Controls.Add(this._pnlFill);
            this._pnlCtrl.Controls.Add(this._pnlUp);
            this._pnlCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlCtrl.Location = new System.Drawing.Point(3, 23);
            this._pnlCtrl.Name = "_pnlCtrl";
            this._pnlCtrl.Size = new System.Drawing.Size(286, 276);
            this._pnlCtrl.TabIndex = 4;
            // 
            // _pnlFill
            // 
            this._pnlFill.Controls.Add(this._swirlDisplay);
            this._pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlFill.Location = new System.Drawing.Point(0, 45);
            this._pnlFill.Name = "_pnlFill";
            this._pnlFill.Size = new System.Drawing.Size(286, 231);
            this._pnlFill.TabIndex = 1;
            // 
            // _pnlUp
            // 
            this._pnlUp.Controls.Add(this._blockHistogram);
            this._pnlUp.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlUp.Location = new System.Drawing.Point(0, 0);
            this._pnlUp.Name = "_pnlUp";
            this._pnlUp.Size = new System.Drawing.Size(286, 45);
            this._pnlUp.TabIndex = 0;
            // 
            // _swirlDisplay
            // 
            this._swirlDisplay.BackColor = System.Drawing.SystemColors.Window;
            this._swirlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this._swirlDisplay.Location = new System.Drawing.Point(0, 0);
            this._swirlDisplay.Name = "_swirlDisplay";
            this._swirlDisplay.ShowSwirlRect = false;
            this._swirlDisplay.Size = new System.Drawing.Size(286, 231);
            this._swirlDisplay.SwirlAreaWidth = 80;
            this._swirlDisplay.TabIndex = 0;
            this._swirlDisplay.WordWrap = false;
            // 
            // _blockHistogram
            // 
            this._blockHistogram.BackColor = System.Drawing.SystemColors.ScrollBar;
            this._blockHistogram.Blocks = null;
            this._blockHistogram.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._blockHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this._blockHistogram.ForeColor = System.Drawing.SystemColors.ControlDark;
            this._blockHistogram.LeftColor = System.Drawing.SystemColors.Window;
            this._blockHistogram.Location = new System.Drawing.Point(0, 0);
            this._blockHistogram.Name = "_blockHistogram";
            this._blockHistogram.RightColor = System.Drawing.SystemColors.Highlight;
            this._blockHistogram.Size = new System.Drawing.Size(286, 45);
            this._blockHistogram.TabIndex = 0;
            this._blockHistogram.Click += new System.EventHandler(this.BlockHistogramClickHandler);
            // 
            // TextDiffForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this._tableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TextDiffForm";
            this.Text = "Text file comparison";
            this.Load += new System.EventHandler(this.TextDiffForm_Load);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this._pnlCtrl.ResumeLayout(false);
            this._pnlFill.ResumeLayout(false);
            this._pnlUp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.TextBox _txtFile1;
        private System.Windows.Forms.TextBox _txtFile2;
        private System.Windows.Forms.TextBox _txtLevensthein;
        private System.Windows.Forms.Button _btnBinaryComp;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnRefresh;
        private System.Windows.Forms.Panel _pnlCtrl;
        private System.Windows.Forms.Panel _pnlFill;
        private System.Windows.Forms.Panel _pnlUp;
        private EvsaRix.DeltaScope.View.Controls.SwirlDisplay _swirlDisplay;
        private EvsaRix.DeltaScope.View.Controls.BlockHistogram _blockHistogram;
    }
}
