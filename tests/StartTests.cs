/*
 * Starts the program through its entry point with different arguments and checks which window each
 * opens. It also exercises the file dialog, the form resources, progress panel painting and
 * drop-down placement. RunMain relies on Application.Idle firing once Main's window is up, and
 * closes that window so Main can return. Tests fill dialogs from their Shown event, because
 * ShowDialog blocks until the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvsaRix.DeltaScope.App.Views;
using EvsaRix.DeltaScope.View;
using EvsaRix.DeltaScope.View.Common;
using Xunit;

// The forms share one display and static settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileCompareByHash.Tests
{
  public class StartTests
  {
    // Runs the program's Main and closes the first window it opens, which is returned.
    static Form RunMain(params string[] args)
    {
      // The handler is declared before it is assigned so that it can unsubscribe itself.
      Form opened = null;
      EventHandler idle = null;
      idle = (sender, e) =>
      {
        // The last visible open form is taken as the one Main just showed; until one appears, each
        // idle pass does nothing.
        var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
        if (form == null)
        {
          return;
        }
        // Unhooking first keeps this handler from closing the windows of later runs.
        Application.Idle -= idle;
        opened = form;
        form.Close();
      };
      Application.Idle += idle;
      // Main's single string[] parameter is passed as the one element of the argument array.
      typeof(TextDiffForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
      return opened;
    }

    [Fact]
    public void StartOpensTheWindowThatItsArgumentsAskFor()
    {
      var left = MultiFileCompareByHashTests.TempFile("one\n");
      var right = MultiFileCompareByHashTests.TempFile("two\n");
      var comparison = Assert.IsType<TextDiffForm>(RunMain(left, right));
      // Temp paths are already full paths, so FullName equals the argument.
      Assert.Equal(left, comparison._file1.FullName);
      Assert.IsType<AboutForm>(RunMain("/about"));
      // With no arguments the files are asked for; closing the dialog ends without a comparison.
      Assert.IsType<OpenFilesDialog>(RunMain());
    }

    static DialogResult Compare(OpenFilesDialog dialog, string left, string right)
    {
      dialog.Shown += (sender, e) =>
      {
        // The text boxes and the button are looked up by name directly on the dialog.
        dialog.Controls["txtLeftFile"].Text = left;
        dialog.Controls["txtRightFile"].Text = right;
        ((Button)dialog.Controls["btnCompare"]).PerformClick();
      };
      return dialog.ShowDialog();
    }

    [Fact]
    public void OpenFilesDialogHandsOnTwoExistingFiles()
    {
      var left = MultiFileCompareByHashTests.TempFile("one");
      var right = MultiFileCompareByHashTests.TempFile("two");
      using (var dialog = new OpenFilesDialog())
      {
        Assert.Equal(DialogResult.OK, Compare(dialog, left, right));
        Assert.Equal(left, dialog.LeftFile);
        Assert.Equal(right, dialog.RightFile);
      }
      using (var dialog = new OpenFilesDialog())
      {
        // A right file that does not exist must not give OK.
        Assert.NotEqual(DialogResult.OK, Compare(dialog, left, right + ".missing"));
      }
    }

    [Fact]
    public void EachFormCreatesItsWindowWithItsResources()
    {
      foreach (var form in new Form[] { new AboutForm(), new DetailedComparison(), new TextDiffForm() })
      {
        using (form)
        {
          Assert.NotNull(form.Icon);
          // Reading Handle forces the window to be created.
          Assert.NotEqual(IntPtr.Zero, form.Handle);
        }
      }
    }

    class TestStatusBar : ProgressStatusBar
    {
      public void Draw(StatusBarDrawItemEventArgs e)
      {
        // Exposes the protected OnDrawItem so the test can paint a panel onto a bitmap.
        OnDrawItem(e);
      }
    }

    [Fact]
    public void ProgressPanelAboveItsMinimumIsFilledInProportion()
    {
      using (var bitmap = new Bitmap(200, 20))
      using (var g = Graphics.FromImage(bitmap))
      using (var bar = new TestStatusBar())
      {
        var panel = new ProgressPanel { Width = 200, Value = 50, Maximum = 100 };
        bar.Panels.Add(panel);
        g.Clear(Color.White);
        bar.Draw(new StatusBarDrawItemEventArgs(g, bar.Font, new Rectangle(0, 0, 200, 20), 0, DrawItemState.None, panel));
        // A value of 50 out of 100 across 200 pixels fills about the first 100 pixels, so x=90 is
        // filled and x=110 stays white.
        Assert.Equal(Color.DarkBlue.ToArgb(), bitmap.GetPixel(90, 10).ToArgb());
        Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(110, 10).ToArgb());
      }
    }

    [Fact]
    public void AnimatedDropDownIsCentredOnItsOwnerWhenItLoads()
    {
      using (var owner = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(50, 60), ClientSize = new Size(400, 300) })
      using (var dropDown = new DropDownForm(true) { ClientSize = new Size(300, 100) })
      {
        owner.Show();
        dropDown.Show(owner);
        var origin = owner.PointToScreen(owner.DisplayRectangle.Location);
        // (400 − 300) / 2 = 50, so the drop-down sits 50 pixels in from the owner's left edge and
        // level with its top.
        var offset = (owner.DisplayRectangle.Width - dropDown.DisplayRectangle.Width) / 2;
        Assert.Equal(new Point(origin.X + offset, origin.Y), dropDown.Location);

        // Once closed, a drop-down no longer follows its owner.
        using (var dialog = new DropDownForm(true) { ClientSize = new Size(300, 100) })
        {
          dialog.Shown += (sender, e) => dialog.Close();
          dialog.ShowDialog(owner);
          var closedAt = dialog.Location;
          // Resizing the owner after the dialog has closed must not move the dialog.
          owner.Size = new Size(500, 350);
          Assert.Equal(closedAt, dialog.Location);
        }
      }
    }
  }
}
