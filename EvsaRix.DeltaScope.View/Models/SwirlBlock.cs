using EvsaRix.DeltaScope.Engine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace EvsaRix.DeltaScope.View.Models {
  /// <summary>
  /// One block of a comparison as the views show it: its left and right lines and its state.
  /// Top and the sides' row counts are filled in when the block is measured for display.
  /// </summary>
  public class SwirlBlock {
    /// <summary>Whether a side's lines wrap to its width when the block is measured.</summary>
    public static bool WordWrap { get; set; }

    public SwirlBlock(DeltaBlock block) {
      LeftSide = new SwirlBlockSide(block.Left);
      RightSide = new SwirlBlockSide(block.Right);
      State = block.DiffState;
    }

    public SwirlBlock(string left, string right) {
      LeftSide = new SwirlBlockSide(left.Replace("\r\n", "\n").Split('\n'));
      RightSide = new SwirlBlockSide(right.Replace("\r\n", "\n").Split('\n'));
      State = left == right ? DeltaState.Match : DeltaState.Changed;
    }

    public SwirlBlockSide LeftSide { get; private set; }

    public SwirlBlockSide RightSide { get; private set; }

    public DeltaState State { get; private set; }

    public bool IsDiffBlock {
      get { return State != DeltaState.Match; }
    }

    /// <summary>The first row of the block; both sides start on it.</summary>
    public int Top { get; set; }

    public int Rows {
      get { return Math.Max(LeftSide.Rows, RightSide.Rows); }
    }

    public void Measure(Graphics g, Font font, int sideWidth) {
      LeftSide.Measure(g, font, sideWidth);
      RightSide.Measure(g, font, sideWidth);
    }
  }

  public class SwirlBlockSide {
    public SwirlBlockSide(IEnumerable<string> lines) {
      Lines = lines.ToArray();
      LineRows = new int[Lines.Length];
    }

    public string[] Lines { get; private set; }

    /// <summary>The rows each line takes: one, or as many as it wraps to.</summary>
    public int[] LineRows { get; private set; }

    public int Rows { get; private set; }

    internal void Measure(Graphics g, Font font, int width) {
      Rows = 0;
      for (var i = 0; i < Lines.Length; i++) {
        LineRows[i] = 1;
        if (SwirlBlock.WordWrap && width > 0)
          LineRows[i] = Math.Max(1, (int)Math.Round(g.MeasureString(Lines[i], font, width).Height / font.GetHeight(g)));
        Rows += LineRows[i];
      }
    }
  }
}
