/*
 * Shows the about dialog. On load it writes the running assembly's major and minor version into
 * the label, and the link opens the project page in the default browser. The check button asks
 * MultiFileCompareByHash whether a newer release exists online and offers to open its download
 * site.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using FileCompareByHashExtension;

namespace FileCompareByHash
{
  public partial class AboutForm : Form
  {
    public AboutForm()
    {
      InitializeComponent();
    }

    void _lnkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Process.Start("http://project-home.example/");
    }

    void AboutForm_Load(object sender, EventArgs e)
    {
      var assembly = System.Reflection.Assembly.GetExecutingAssembly();
      var ver = assembly.GetName().Version;

      _lblVer.Text = String.Format("The current product version is {0}.{1}", ver.Major, ver.Minor);
    }

    void _btnCheckVersion_Click(object sender, EventArgs e)
    {
      // The wait cursor plus DoEvents lets the cursor change paint before the online check blocks
      // the UI thread, and the finally block restores it even if the check throws.
      UseWaitCursor = true;
      Application.DoEvents();
      try
      {
        // The check time is recorded before the query runs, so it is stored even when the query
        // throws.
        MultiFileCompareByHash.LastOnlineCheck = DateTime.Now;

        string downloadSite;
        float newVer;
        // When this returns false, the user is told they already have the latest version.
        if (MultiFileCompareByHash.NewOnlineVersionExists(out downloadSite, out newVer))
        {
          var message = String.Format("A newer version ({0}) is available online.{1}Do you want to download it?", newVer, Environment.NewLine);
          var result = MessageBox.Show(this, message, "Do you want to update?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (result == DialogResult.Yes)
          {
            Process.Start(downloadSite);
          }
        }
        else
        {
          MessageBox.Show(this, "You already have the latest version.", "Version Check", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      finally
      {
        UseWaitCursor = false;
      }
    }

    void _btnOk_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
