/*
 * Shows a dialog with a path box and a browse button for each side. Picking a file writes its name
 * into the box, and the box's TextChanged handler copies the text into the field that LeftFile or
 * RightFile returns. Compare gives an OK result only when both paths name existing files; both
 * Compare and Cancel then close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using EvsaRix.DeltaScope.View;

namespace EvsaRix.DeltaScope.App.Views
{
	/// <summary>
	/// Collects a left and a right file path. Each path is kept in a field that follows its text
	/// box, whether it was typed or picked.
	/// </summary>
	public class OpenFilesDialog : DropDownForm
	{
		private TextBox txtLeftFile;
		private TextBox txtRightFile;
		private Label lblLeftFile;
		private Label lblRightFile;
		private Button btnLeftFilePrompt;
		private Button btnRightFilePrompt;
		private Button btnCompare;
		private Button btnCancel;
		private OpenFileDialog openFileDialog1;

		/// <summary>
		/// Stays null until its text box first changes, so an untouched side makes Compare end as
		/// cancelled.
		/// </summary>
		private string _sLeftFile;
		private string _sRightFile;

		public string LeftFile
		{
			get { return _sLeftFile; }
		}

		public string RightFile
		{
			get { return _sRightFile; }
		}

		public OpenFilesDialog() : base()
		{
			InitializeComponent();
		}

		public OpenFilesDialog(bool enableAnimation): base(enableAnimation)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtLeftFile = new TextBox();
			this.txtRightFile = new TextBox();
			this.lblLeftFile = new Label();
			this.lblRightFile = new Label();
			this.btnCompare = new Button();
			this.btnCancel = new Button();
			this.btnLeftFilePrompt = new Button();
			this.btnRightFilePrompt = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			this.SuspendLayout();
			// 
			// txtLeftFile
			// 
			this.txtLeftFile.BorderStyle = BorderStyle.FixedSingle;
			this.txtLeftFile.Location = new Point(88, 24);
			this.txtLeftFile.Name = "txtLeftFile";
			this.txtLeftFile.Size = new Size(360, 20);
			this.txtLeftFile.TabIndex = 0;
			this.txtLeftFile.Text = "";
			this.txtLeftFile.WordWrap = false;
			this.txtLeftFile.TextChanged += new EventHandler(this.txtLeftFile_TextChanged);
			// 
			// txtRightFile
			// 
			this.txtRightFile.BorderStyle = BorderStyle.FixedSingle;
			this.txtRightFile.Location = new Point(88, 48);
			this.txtRightFile.Name = "txtRightFile";
			this.txtRightFile.Size = new Size(360, 20);
			this.txtRightFile.TabIndex = 1;
			this.txtRightFile.Text = "";
			this.txtRightFile.WordWrap = false;
			this.txtRightFile.TextChanged += new EventHandler(this.txtRightFile_TextChanged);
			// 
			// lblLeftFile
			// 
			this.lblLeftFile.Location = new Point(8, 26);
			this.lblLeftFile.Name = "lblLeftFile";
			this.lblLeftFile.Size = new Size(48, 16);
			this.lblLeftFile.TabIndex = 2;
			this.lblLeftFile.Text = "Left File:";
			this.lblLeftFile.UseMnemonic = false;
			// 
			// lblRightFile
			// 
			this.lblRightFile.Location = new Point(8, 50);
			this.lblRightFile.Name = "lblRightFile";
			this.lblRightFile.Size = new Size(56, 16);
			this.lblRightFile.TabIndex = 3;
			this.lblRightFile.Text = "Right File:";
			this.lblRightFile.UseMnemonic = false;
			// 
			// btnCompare
			// 
			this.btnCompare.Location = new Point(352, 80);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new Size(96, 24);
			this.btnCompare.TabIndex = 4;
			this.btnCompare.Text = "&Compare";
			this.btnCompare.Click += new EventHandler(this.btnCompare_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new Point(264, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnLeftFilePrompt
			// 
			this.btnLeftFilePrompt.Location = new Point(68, 24);
			this.btnLeftFilePrompt.Name = "btnLeftFilePrompt";
			this.btnLeftFilePrompt.Size = new Size(20, 20);
			this.btnLeftFilePrompt.TabIndex = 6;
			this.btnLeftFilePrompt.Text = "...";
			this.btnLeftFilePrompt.Click += new EventHandler(this.btnLeftFilePrompt_Click);
			// 
			// btnRightFilePrompt
			// 
			this.btnRightFilePrompt.Location = new Point(68, 48);
			this.btnRightFilePrompt.Name = "btnRightFilePrompt";
			this.btnRightFilePrompt.Size = new Size(20, 20);
			this.btnRightFilePrompt.TabIndex = 7;
			this.btnRightFilePrompt.Text = "...";
			this.btnRightFilePrompt.Click += new EventHandler(this.btnRightFilePrompt_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "HTML files|*.html|Text Files|*.txt|All Files|*.*";
			// 
			// OpenFilesDialog
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(454, 110);
			this.Controls.Add(this.btnRightFilePrompt);
			this.Controls.Add(this.btnLeftFilePrompt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCompare);
			this.Controls.Add(this.lblRightFile);
			this.Controls.Add(this.lblLeftFile);
			this.Controls.Add(this.txtRightFile);
			this.Controls.Add(this.txtLeftFile);
			this.Name = "OpenFilesDialog";
			this.ResumeLayout(false);
		}

		private void btnLeftFilePrompt_Click(object sender, EventArgs e)
		{
			// The one OpenFileDialog serves both buttons, so its title is set before every show.
			openFileDialog1.Title = "Select Left file...";
			// Cancelling leaves the current path untouched.
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// Setting Text raises TextChanged, which updates _sLeftFile, so no separate
				// assignment is needed.
				txtLeftFile.Text = openFileDialog1.FileName;
			}
		}

		private void btnRightFilePrompt_Click(object sender, EventArgs e)
		{
			openFileDialog1.Title = "Select Right file...";
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				txtRightFile.Text = openFileDialog1.FileName;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// When the dialog is shown with ShowDialog, closing it without a set result makes
			// ShowDialog return Cancel.
			this.Close();
		}

		private void txtLeftFile_TextChanged(object sender, EventArgs e)
		{
			_sLeftFile = txtLeftFile.Text;
		}

		private void txtRightFile_TextChanged(object sender, EventArgs e)
		{
			_sRightFile = txtRightFile.Text;
		}

		private void btnCompare_Click(object sender, EventArgs e)
		{
			// File.Exists returns false for null, empty or invalid paths rather than throwing.
			bool bLeftFileExists = File.Exists(_sLeftFile);
			bool bRightFileExists = File.Exists(_sRightFile);
			// Only two existing files make a comparison; otherwise the dialog ends as cancelled.
			if (bLeftFileExists && bRightFileExists)
			{
				this.DialogResult = DialogResult.OK;
			}
			this.Close();
		}

	}
}
