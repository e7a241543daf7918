using System;
using System.IO;
using System.Windows.Forms;
using EvsaRix.DeltaScope.App.Views;

namespace FileCompareByHash
{
  static class Program
  {
    /// <summary>
    /// Two file paths compare those files; /about shows the About window; no arguments ask for the
    /// two files first, and a cancelled dialog ends without a comparison.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();

      if (args.Length == 1 && args[0] == "/about")
      {
        Application.Run(new AboutForm());
        return;
      }

      if (args.Length == 2)
      {
        Application.Run(new TextDiffForm(new FileInfo(args[0]), new FileInfo(args[1])));
        return;
      }

      using (var dlg = new OpenFilesDialog())
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          Application.Run(new TextDiffForm(new FileInfo(dlg.LeftFile), new FileInfo(dlg.RightFile)));
        }
      }
    }
  }
}
