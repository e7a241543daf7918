using EvsaRix.DeltaScope.View.Controls;
using EvsaRix.DeltaScope.View.Models;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvsaRix.DeltaScope.View {
  /// <summary>
  /// Lays out and draws a list of blocks in a SwirlDisplay: left lines in the left part and right
  /// lines in the right part, both sides of a block starting on the same row, and each block that
  /// differs joined across the swirl area by a filled band. The list is read again on every Bind.
  /// </summary>
  public class SwirlController {
    private readonly SwirlDisplay _display;
    private readonly IList<SwirlBlock> _blocks;
    private Font _font;
    private int _rowHeight = 1;

    public SwirlController(SwirlDisplay display, IList<SwirlBlock> blocks) {
      _display = display;
      _blocks = blocks;
      _font = display.Font;
      _display.Redraw += SwirlDisplayRedrawHandler;
      _display.Resize += (sender, e) => Calculate();
      _display.VScroller.ValueChanged += (sender, e) => _display.Invalidate();
    }

    public Font Font {
      get { return _font; }
      set {
        _font = value;
        Calculate();
      }
    }

    public bool WordWrap {
      get { return _display.WordWrap; }
      set {
        _display.WordWrap = value;
        Calculate();
      }
    }

    public void Bind() {
      Calculate();
    }

    public void JumpToBlock(int index) {
      ScrollTo(_blocks[index].Top);
    }

    private int SideWidth {
      get { return Math.Max(0, (_display.DrawWidth - _display.SwirlAreaWidth) / 2); }
    }

    // Rows past the last full page are never scrolled to, so the last row stays at the bottom.
    private void ScrollTo(int row) {
      var scroller = _display.VScroller;
      scroller.Value = Math.Max(0, Math.Min(row, scroller.Maximum - scroller.LargeChange + 1));
    }

    private void Calculate() {
      _display.OnCalculate(true);
      var scroller = _display.VScroller;
      // Measured first without the scroller; when the rows are taller than the display, the
      // scroller is shown and the narrower sides are measured again.
      scroller.Visible = false;
      var rows = MeasureBlocks();
      if (rows * _rowHeight > _display.Height) {
        scroller.Visible = true;
        rows = MeasureBlocks();
      }
      scroller.LargeChange = Math.Max(1, _display.Height / _rowHeight);
      scroller.Maximum = Math.Max(0, rows - 1);
      ScrollTo(scroller.Value);
      _display.OnCalculate(false);
      _display.Invalidate();
    }

    private int MeasureBlocks() {
      var rows = 0;
      _rowHeight = Math.Max(1, _font.Height);
      using (var g = _display.CreateGraphics()) {
        foreach (var block in _blocks) {
          block.Measure(g, _font, SideWidth);
          block.Top = rows;
          rows += block.Rows;
        }
      }
      return rows;
    }

    private void SwirlDisplayRedrawHandler(object sender, EventArgs e) {
      // Drawn off-screen first, so the display never shows a half-drawn frame.
      using (var buffer = new Bitmap(Math.Max(1, _display.DrawWidth), Math.Max(1, _display.Height))) {
        using (var g = Graphics.FromImage(buffer))
          Draw(g, buffer.Height);
        using (var g = _display.CreateGraphics())
          g.DrawImageUnscaled(buffer, 0, 0);
      }
    }

    private void Draw(Graphics g, int height) {
      g.Clear(_display.BackColor);
      var sideWidth = SideWidth;
      var rightX = sideWidth + _display.SwirlAreaWidth;
      using (var textBrush = new SolidBrush(_display.ForeColor))
      using (var format = new StringFormat(WordWrap ? 0 : StringFormatFlags.NoWrap)) {
        foreach (var block in _blocks) {
          var top = (block.Top - _display.VScroller.Value) * _rowHeight;
          if (top >= height)
            break;
          if (top + block.Rows * _rowHeight < 0)
            continue;
          var leftBottom = top + block.LeftSide.Rows * _rowHeight;
          var rightBottom = top + block.RightSide.Rows * _rowHeight;
          // A deleted block has no right rows and an inserted one no left rows, so only the side
          // that holds lines is shaded and the band narrows to a point on the other.
          if (block.IsDiffBlock) {
            g.FillRectangle(Brushes.LightSteelBlue, 0, top, sideWidth, leftBottom - top);
            g.FillRectangle(Brushes.LightSteelBlue, rightX, top, sideWidth, rightBottom - top);
            g.FillPolygon(Brushes.LightSteelBlue, new[] {
              new Point(sideWidth, top), new Point(rightX, top),
              new Point(rightX, rightBottom), new Point(sideWidth, leftBottom) });
          }
          DrawLines(g, block.LeftSide, 0, top, sideWidth, textBrush, format);
          DrawLines(g, block.RightSide, rightX, top, sideWidth, textBrush, format);
        }
      }
      if (_display.ShowSwirlRect) {
        g.DrawLine(SystemPens.ControlDark, sideWidth, 0, sideWidth, height);
        g.DrawLine(SystemPens.ControlDark, rightX, 0, rightX, height);
      }
    }

    private void DrawLines(Graphics g, SwirlBlockSide side, int x, int y, int width, Brush brush, StringFormat format) {
      for (var i = 0; i < side.Lines.Length && y < g.VisibleClipBounds.Bottom; i++) {
        var lineHeight = side.LineRows[i] * _rowHeight;
        if (y + lineHeight > 0)
          g.DrawString(side.Lines[i], _font, brush, new RectangleF(x, y, width, lineHeight), format);
        y += lineHeight;
      }
    }
  }
}
