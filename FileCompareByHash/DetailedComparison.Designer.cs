namespace FileCompareByHash
{
  partial class DetailedComparison
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label _label1;
    private System.Windows.Forms.Label _label2;
    private System.Windows.Forms.DataGridView _dataGridView;
    private System.Windows.Forms.Button _btnOK;
    private System.Windows.Forms.Button _btnRefresh;
    private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedComparison));
      this._label1 = new System.Windows.Forms.Label();
      this._label2 = new System.Windows.Forms.Label();
      this._dataGridView = new System.Windows.Forms.DataGridView();
      this._btnOK = new System.Windows.Forms.Button();
      this._btnRefresh = new System.Windows.Forms.Button();
      this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
      this._tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this._label1.AutoSize = true;
      this._label1.Location = new System.Drawing.Point(12, 9);
      this._label1.Name = "_label1";
      this._label1.Size = new System.Drawing.Size(35, 13);
      this._label1.TabIndex = 0;
      this._label1.Text = "label1";
      // 
      // label2
      // 
      this._label2.AutoSize = true;
      this._label2.Location = new System.Drawing.Point(12, 33);
      this._label2.Name = "_label2";
      this._label2.Size = new System.Drawing.Size(35, 13);
      this._label2.TabIndex = 0;
      this._label2.Text = "label1";
      // 
      // _dataGridView
      // 
      this._dataGridView.AllowUserToAddRows = false;
      this._dataGridView.AllowUserToDeleteRows = false;
      this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this._dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._dataGridView.Location = new System.Drawing.Point(3, 3);
      this._dataGridView.Name = "_dataGridView";
      this._dataGridView.ReadOnly = true;
      this._dataGridView.RowHeadersVisible = false;
      this._dataGridView.Size = new System.Drawing.Size(286, 123);
      this._dataGridView.TabIndex = 1;
      this._dataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseUp);
      // 
      // btnOK
      // 
      this._btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
      this._btnOK.Location = new System.Drawing.Point(102, 132);
      this._btnOK.Name = "_btnOK";
      this._btnOK.Size = new System.Drawing.Size(87, 26);
      this._btnOK.TabIndex = 3;
      this._btnOK.Text = "&OK";
      this._btnOK.UseVisualStyleBackColor = true;
      this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
      // 
      // btnRefresh
      // 
      this._btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
      this._btnRefresh.Location = new System.Drawing.Point(392, 132);
      this._btnRefresh.Name = "_btnRefresh";
      this._btnRefresh.Size = new System.Drawing.Size(91, 26);
      this._btnRefresh.TabIndex = 3;
      this._btnRefresh.Text = "&Refresh";
      this._btnRefresh.UseVisualStyleBackColor = true;
      this._btnRefresh.Click += new System.EventHandler(this._btnRefresh_Click);
      // 
      // tableLayoutPanel
      // 
      this._tableLayoutPanel.AutoScroll = true;
      this._tableLayoutPanel.ColumnCount = 2;
      this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._tableLayoutPanel.Controls.Add(this._dataGridView, 0, 0);
      this._tableLayoutPanel.Controls.Add(this._btnRefresh, 1, 1);
      this._tableLayoutPanel.Controls.Add(this._btnOK, 0, 1);
      this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._tableLayoutPanel.Location = new System.Drawing.Point(0, 63);
      this._tableLayoutPanel.Name = "_tableLayoutPanel";
      this._tableLayoutPanel.RowCount = 2;
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this._tableLayoutPanel.Size = new System.Drawing.Size(584, 162);
      this._tableLayoutPanel.TabIndex = 4;
      // 
      // DetailedComparison
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(584, 225);
      this.Controls.Add(this._tableLayoutPanel);
      this.Controls.Add(this._label2);
      this.Controls.Add(this._label1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "DetailedComparison";
      this.Text = "Detailed Comparison and hashes";
      this.Load += new System.EventHandler(this.DetailedComparison_Load);
      ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
      this._tableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
