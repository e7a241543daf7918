/*
 * Renders a list of SwirlBlock items as a horizontal bar chart. Each block gets one column, with
 * the left-side bar above the midline and the right-side bar below it, and each bar's width
 * follows that side's line count. Assigning Blocks sizes the rectangle arrays and invalidates.
 * OnInvalidated redraws the chart into an off-screen bitmap through DrawBlocks, and the Paint
 * handler copies that bitmap. DrawBlocks keeps the rectangles it computes, and the mouse handlers
 * hit-test against them to show a hand cursor over a block and to record its index for
 * CurrentBlockIndex.
 */
using EvsaRix.DeltaScope.View.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRix.DeltaScope.View.Controls {
  public class BlockHistogram : BaseControl {
    private const System.ComponentModel.Container components = null;
    private Color _leftColor;
    private Color _rightColor;
    /// <summary>
    /// -1 means no block is under the pointer; only GetBlockFromPoint sets it.
    /// </summary>
    private int _currentBlock = -1;
    private IList<Models.SwirlBlock> _blocks;
    /// <summary>
    /// Horizontal scale set by DrawBlocks: the display width divided by the summed larger-side line
    /// counts of all blocks.
    /// </summary>
    private double _pixelsPerLine;
    private Bitmap _buffer;
    /// <summary>
    /// Indexed like _blocks; DrawBlocks fills them and GetBlockFromPoint reads them for hit
    /// testing.
    /// </summary>
    private RectangleF[] _leftRects;
    private RectangleF[] _rightRects;

    public IList<Models.SwirlBlock> Blocks {
      get { return _blocks; }
      set {
        _blocks = value;
        if (_blocks == null) {
          _leftRects = null;
          _rightRects = null;
        } else {
          // The rectangle arrays are sized here to match the block count, so a list that changed
          // length, even the same list, must be assigned again.
          _leftRects = new RectangleF[_blocks.Count];
          _rightRects = new RectangleF[_blocks.Count];
        }
        Invalidate();
      }
    }

    public int CurrentBlockIndex {
      get { return _currentBlock; }
    }

    public Color LeftColor {
      get { return _leftColor; }
      set { _leftColor = value; }
    }

    public Color RightColor {
      get { return _rightColor; }
      set { _rightColor = value; }
    }

    public BlockHistogram() {

      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // If the control is already sited in design mode here, no handlers are attached, so it
      // neither paints the chart nor reacts to the mouse.
      if (Site != null && Site.DesignMode)
        return;

      Paint += BlockHistogramPaintHandler;
      MouseEnter += BlockHistogram_MouseEnter;
      MouseMove += BlockHistogram_MouseMove;
      MouseLeave += BlockHistogram_MouseLeave;
    }

    #region Private Members
    public sealed override ISite Site {
      get { return base.Site; }
      set { base.Site = value; }
    }
    #endregion

    #region Base Overrides
    protected override void OnInvalidated(InvalidateEventArgs e) {
      base.OnInvalidated(e);

      if (Site != null && Site.DesignMode)
        return;

      if (DisplayRectangle.Width == 0 || DisplayRectangle.Height == 0)
        return;

      // The whole chart is redrawn into a new off-screen bitmap on every invalidation, replacing
      // the old one, and the Paint handler only copies it; a zero-sized area skips this and keeps
      // the old bitmap.
      if (_buffer != null)
        _buffer.Dispose();
      _buffer = new Bitmap(DisplayRectangle.Width, DisplayRectangle.Height);
      Graphics g = Graphics.FromImage(_buffer);
      DrawBlocks(g);
      g.Dispose();
    }

    protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      BackColor = Color.Black;
      Name = "BlockHistogram";
      Size = new System.Drawing.Size(392, 72);
    }
    #endregion

    #region Private Methods
    private void BlockHistogramPaintHandler(object sender, PaintEventArgs e) {
      // The bitmap is copied unscaled at the display rectangle's origin; nothing is drawn while
      // Blocks is null.
      if (_blocks != null)
        e.Graphics.DrawImageUnscaled(_buffer, DisplayRectangle);
    }

    /// <summary>
    /// Sums, over all blocks, the larger of the left and right line counts: blocks with 3/5 and 4/2
    /// lines give 5 + 4 = 9. It reads _blocks without a null check, and DrawBlocks checks before
    /// calling it.
    /// </summary>
    protected int MaxNumberOfLines {
      get {
        var maxNumLines = 0;
        foreach (var block in _blocks) {
          if (block.LeftSide.Lines.Length > block.RightSide.Lines.Length)
            maxNumLines += block.LeftSide.Lines.Length;
          else
            maxNumLines += block.RightSide.Lines.Length;
        }
        return maxNumLines;
      }
    }

    private void DrawBlocks(Graphics toGraphics) {
      if (_blocks == null)
        return;

      if (_blocks.Count <= 0)
        return;

      var maxNumLines = MaxNumberOfLines;
      // Scales the chart so the columns fill the width: width 392 with 9 lines gives about 43.6
      // pixels per line.
      _pixelsPerLine = (double)DisplayRectangle.Width / maxNumLines;

      var leftBorder = new Pen(_leftColor);
      var rightBorder = new Pen(_rightColor);

      var numBlocks = _blocks.Count;

      var height = DisplayRectangle.Height;
      float right = 0;

      for (var blockIndex = 0; blockIndex < numBlocks; blockIndex++) {
        var block = _blocks[blockIndex];

        // Diff blocks start at 20% of the height and the others at 40%. With height 72, a diff bar
        // spans y 14.4 to 36 and a plain bar spans 28.8 to 36. The right bar has the same height
        // and starts at 37, just under the integer midline.
        _leftRects[blockIndex].Y = height * (block.IsDiffBlock ? 0.2f : 0.4f);
        _leftRects[blockIndex].Height = height / 2 - _leftRects[blockIndex].Y;

        _rightRects[blockIndex].Y = height / 2 + 1;
        _rightRects[blockIndex].Height = _leftRects[blockIndex].Height;

        // Each column starts at the farther right edge of the previous column's two bars, which is
        // the previous block's larger side; the first column starts at 0.
        if (blockIndex > 0)
          right = _leftRects[blockIndex - 1].Right > _rightRects[blockIndex - 1].Right
            ? _leftRects[blockIndex - 1].Right : _rightRects[blockIndex - 1].Right;

        _leftRects[blockIndex].X = right;
        // Each side's width follows its own line count, so the shorter side of a column leaves a
        // gap before the next column.
        _leftRects[blockIndex].Width = block.LeftSide.Lines.Length * (float)_pixelsPerLine;

        _rightRects[blockIndex].X = right;
        _rightRects[blockIndex].Width = block.RightSide.Lines.Length * (float)_pixelsPerLine;
      }

      var leftFillBrush = new SolidBrush(_leftColor);
      var rightFillBrush = new SolidBrush(_rightColor);

      toGraphics.Clear(BackColor);

      toGraphics.DrawRectangles(leftBorder, _leftRects);
      toGraphics.FillRectangles(leftFillBrush, _leftRects);

      // The left bars end at the integer midline and the right bars start one pixel below it, so
      // the two sets do not overlap.
      toGraphics.DrawRectangles(rightBorder, _rightRects);
      toGraphics.FillRectangles(rightFillBrush, _rightRects);

      var dividerPen = new Pen(ForeColor);
      // A vertical line in ForeColor marks the start of every column after the first and spans the
      // full height.
      for (var i = 1; i < numBlocks; i++) {
        var x = _leftRects[i].Left;
        toGraphics.DrawLine(dividerPen, x, 0, x, height);
      }

      leftBorder.Dispose();
      rightBorder.Dispose();
      leftFillBrush.Dispose();
      rightFillBrush.Dispose();
      dividerPen.Dispose();
    }

    /// <summary>
    /// Returns the first block whose left or right rectangle contains the point, edges included,
    /// testing the left bar before the right. It returns -1 when no block matches or Blocks is
    /// null, and stores the result in _currentBlock for CurrentBlockIndex.
    /// </summary>
    private int GetBlockFromPoint(Point toPoint) {
      _currentBlock = -1;

      if (_blocks == null)
        return _currentBlock;

      for (var i = 0; i < _blocks.Count; i++) {
        // Any exception for an index is swallowed and the loop goes on to the next block.
        try {
          if (_leftRects[i].Top <= toPoint.Y && _leftRects[i].Bottom >= toPoint.Y &&
              _leftRects[i].Left <= toPoint.X && _leftRects[i].Right >= toPoint.X) {
            _currentBlock = i;
          }

          if (_currentBlock == -1) {
            if (_rightRects[i].Top <= toPoint.Y && _rightRects[i].Bottom >= toPoint.Y &&
                _rightRects[i].Left <= toPoint.X && _rightRects[i].Right >= toPoint.X) {
              _currentBlock = i;
            }
          }

          if (_currentBlock >= 0)
            break;
        } catch (Exception) {
          // in case the user acts too fast and the arrays have not 
          // been set yet
        }
      }

      return _currentBlock;
    }

    private void BlockHistogram_MouseMove(object sender, MouseEventArgs e) {
      // Hit-testing on every move keeps the cursor in step with the hover and refreshes
      // CurrentBlockIndex.
      Cursor = GetBlockFromPoint(e.Location) >= 0 ? Cursors.Hand : Cursors.Default;
    }

    private void BlockHistogram_MouseLeave(object sender, EventArgs e) {
      Cursor = Cursors.Default;
    }

    private void BlockHistogram_MouseEnter(object sender, EventArgs e) {
      var point = PointToClient(Cursor.Position);
      // Tests the point one pixel right and below the cursor's client position. It only sets the
      // hand cursor; MouseMove and MouseLeave restore the default.
      if (GetBlockFromPoint(new Point(point.X + 1, point.Y + 1)) >= 0)
        Cursor = Cursors.Hand;
    }

    #endregion
  }
}
