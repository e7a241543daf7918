/*
 * Drives the comparison window end to end against temporary files. It checks the blocks the
 * histogram shows, scrolling, word wrap, painting and refreshing. Each test opens a window through
 * Open, which pumps messages until the refresh button is enabled again; the tests treat that as
 * the sign that a comparison has finished. The refresh test calls WaitForComparison again after
 * clicking that button. Private fields of the form and histogram are read by reflection, so
 * renaming those fields breaks these tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EvsaRix.DeltaScope.App.Models;
using EvsaRix.DeltaScope.View;
using EvsaRix.DeltaScope.View.Controls;
using Xunit;

namespace FileCompareByHash.Tests
{
  public class ComparisonWindowTests
  {
    static string Lines(int count, params string[] replaced)
    {
      var lines = Enumerable.Range(0, count).Select(i => "line " + i).ToArray();
      for (var i = 0; i + 1 < replaced.Length; i += 2)
      {
        lines[int.Parse(replaced[i])] = replaced[i + 1];
      }
      return string.Join("\n", lines) + "\n";
    }

    /// <summary>
    /// Searches all nested controls by name, and Single throws unless exactly one control matches.
    /// </summary>
    static T Find<T>(Control form, string name) where T : Control
    {
      return (T)form.Controls.Find(name, true).Single();
    }

    // Opens the window as the program does and waits until its comparison has finished.
    static TextDiffForm Open(string left, string right, Size size)
    {
      var form = new TextDiffForm(new FileInfo(left), new FileInfo(right)) { StartPosition = FormStartPosition.Manual, Size = size };
      form.Show();
      WaitForComparison(form);
      return form;
    }

    static void WaitForComparison(TextDiffForm form)
    {
      var refresh = Find<Button>(form, "_btnRefresh");
      // Polls every 10 ms for up to 30 seconds, pumping messages so the comparison's results can
      // reach the form; the assertion below fails if the time runs out.
      for (var waited = 0; !refresh.Enabled && waited < 30000; waited += 10)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      Application.DoEvents();
      Assert.True(refresh.Enabled);
    }

    [Fact]
    public void ComparisonShowsTheEngineBlocksAndScrollsToAHistogramBlock()
    {
      var left = MultiFileCompareByHashTests.TempFile(Lines(100));
      var right = MultiFileCompareByHashTests.TempFile(Lines(100, "10", "changed"));
      using (var form = Open(left, right, new Size(600, 300)))
      {
        var blocks = Find<BlockHistogram>(form, "_blockHistogram").Blocks;
        var expected = DeltaScopeApp.Engine.Compare(left, right);
        Assert.Equal(expected.Select(b => b.DiffState), blocks.Select(b => b.State));
        Assert.Equal(new[] { 0, 10, 11 }, blocks.Select(b => b.Top));

        var scroller = Find<SwirlDisplay>(form, "_swirlDisplay").VScroller;
        Assert.True(scroller.Visible);
        // With 100 lines the scroller runs from 0 to 99.
        Assert.Equal(99, scroller.Maximum);

        var controller = (SwirlController)typeof(TextDiffForm).GetField("_swirlController", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        controller.JumpToBlock(2);
        Assert.Equal(11, scroller.Value);
      }
    }

    [Fact]
    public void WordWrapSettingWrapsALongLineInANarrowWindow()
    {
      var text = Lines(3, "1", string.Join(" ", Enumerable.Repeat("word", 60)));
      var file = MultiFileCompareByHashTests.TempFile(text);
      // A closed window no longer follows the setting.
      var closed = Open(file, file, new Size(300, 400));
      var closedDisplay = Find<SwirlDisplay>(closed, "_swirlDisplay");
      closed.Close();
      using (var form = Open(file, MultiFileCompareByHashTests.TempFile(text), new Size(300, 400)))
      {
        var block = Find<BlockHistogram>(form, "_blockHistogram").Blocks.Single();
        Assert.Equal(3, block.Rows);
        try
        {
          DeltaScopeApp.WordWrap = true;
          // The display of the window closed above keeps its old value after the setting changes.
          Assert.False(closedDisplay.WordWrap);
          Assert.True(block.Rows > 3);
          Assert.True(block.LeftSide.LineRows[1] > 1);
        }
        finally
        {
          // The setting is static, so it is restored even when an assertion fails, or it would
          // leak into later tests.
          DeltaScopeApp.WordWrap = false;
        }
        // Turning wrapping off again brings the block back to one row per line.
        Assert.Equal(3, block.Rows);
      }
    }

    [Fact]
    public void PaintingTheDisplayRaisesRedraw()
    {
      var left = MultiFileCompareByHashTests.TempFile(Lines(5));
      using (var form = Open(left, MultiFileCompareByHashTests.TempFile(Lines(6, "2", "two")), new Size(600, 300)))
      {
        var display = Find<SwirlDisplay>(form, "_swirlDisplay");
        var redrawn = 0;
        display.Redraw += (sender, e) => redrawn++;
        // Refresh invalidates the display and paints it at once, which is when Redraw is expected.
        display.Refresh();
        Application.DoEvents();
        Assert.True(redrawn > 0);
      }
    }

    [Fact]
    public void RefreshAfterAFileChangesDrawsEveryNewBlock()
    {
      var left = MultiFileCompareByHashTests.TempFile(Lines(30));
      var right = MultiFileCompareByHashTests.TempFile(Lines(30, "5", "changed"));
      using (var form = Open(left, right, new Size(600, 300)))
      {
        var histogram = Find<BlockHistogram>(form, "_blockHistogram");
        Assert.Equal(3, histogram.Blocks.Count);

        File.WriteAllText(right, Lines(30, "5", "changed", "20", "changed too"));
        Find<Button>(form, "_btnRefresh").PerformClick();
        WaitForComparison(form);

        Assert.Equal(5, histogram.Blocks.Count);
        // The histogram's cached rectangles must be rebuilt for the new blocks, one per block.
        var rects = (RectangleF[])typeof(BlockHistogram).GetField("_leftRects", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(histogram);
        Assert.Equal(5, rects.Length);
        // Queues a repaint of the histogram once the new blocks are in place.
        histogram.Invalidate();
      }
    }
  }
}
