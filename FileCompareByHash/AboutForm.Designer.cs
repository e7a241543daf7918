namespace FileCompareByHash
{
  partial class AboutForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button _btnCheckVersion;
    private System.Windows.Forms.Label _lblVer;
    private System.Windows.Forms.LinkLabel _lnkLabel;
    private System.Windows.Forms.Button _btnOk;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
      this._btnCheckVersion = new System.Windows.Forms.Button();
      this._lblVer = new System.Windows.Forms.Label();
      this._lnkLabel = new System.Windows.Forms.LinkLabel();
      this._btnOk = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // _btnCheckVersion
      // 
      this._btnCheckVersion.Location = new System.Drawing.Point(15, 71);
      this._btnCheckVersion.Name = "_btnCheckVersion";
      this._btnCheckVersion.Size = new System.Drawing.Size(141, 23);
      this._btnCheckVersion.TabIndex = 0;
      this._btnCheckVersion.Text = "Check for new version";
      this._btnCheckVersion.UseVisualStyleBackColor = true;
      this._btnCheckVersion.Click += new System.EventHandler(this._btnCheckVersion_Click);
      // 
      // _lblVer
      // 
      this._lblVer.AutoSize = true;
      this._lblVer.Location = new System.Drawing.Point(12, 9);
      this._lblVer.Name = "_lblVer";
      this._lblVer.Size = new System.Drawing.Size(39, 13);
      this._lblVer.TabIndex = 1;
      this._lblVer.Text = "_lblVer";
      // 
      // _lnkLabel
      // 
      this._lnkLabel.AutoSize = true;
      this._lnkLabel.LinkArea = new System.Windows.Forms.LinkArea(51, 8);
      this._lnkLabel.Location = new System.Drawing.Point(15, 36);
      this._lnkLabel.Name = "_lnkLabel";
      this._lnkLabel.Size = new System.Drawing.Size(297, 17);
      this._lnkLabel.TabIndex = 2;
      this._lnkLabel.TabStop = true;
      this._lnkLabel.Text = "For more details about this extension please visit codeplex";
      this._lnkLabel.UseCompatibleTextRendering = true;
      this._lnkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lnkLabel_LinkClicked);
      // 
      // _btnOk
      // 
      this._btnOk.Location = new System.Drawing.Point(232, 71);
      this._btnOk.Name = "_btnOk";
      this._btnOk.Size = new System.Drawing.Size(59, 23);
      this._btnOk.TabIndex = 0;
      this._btnOk.Text = "&OK";
      this._btnOk.UseVisualStyleBackColor = true;
      this._btnOk.Click += new System.EventHandler(this._btnOk_Click);
      // 
      // AboutForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(328, 115);
      this.Controls.Add(this._lnkLabel);
      this.Controls.Add(this._lblVer);
      this.Controls.Add(this._btnOk);
      this.Controls.Add(this._btnCheckVersion);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "AboutForm";
      this.Text = "About Hash and Compare";
      this.Load += new System.EventHandler(this.AboutForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
