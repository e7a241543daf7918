/*
 * A bordered control that draws no content itself: each paint raises Redraw so that subscribers do
 * the drawing. It also exposes events for the start and end of a calculation and for clicks. It
 * holds a right-docked vertical scroll bar, hidden at first, that narrows DrawWidth when shown. It
 * also keeps settings for the swirl area width, word wrap and the swirl frame.
 */
using EvsaRix.DeltaScope.View.Common;
using EvsaRix.DeltaScope.View.Models;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvsaRix.DeltaScope.View.Controls {
  public class SwirlDisplay : BaseControl {
    public VScrollBar VScroller;

    private bool _WordWrap;
    private int _SwirlAreaWidth = 60;
    private bool _ShowSwirlRect = true;

    public event RedrawHandler Redraw;
    public event SwirlCalculateHandler WillCalculate;
    public event SwirlCalculateHandler DidCalculate;
    public event ClickHandler Click;
    public event ClickHandler DoubleClick;

    /// <summary>
    /// Raises the Click event declared here with an empty SwirlBlock and the left side marked,
    /// whatever the click position. Base OnClick is not called, so the inherited click event is not
    /// raised from here.
    /// </summary>
    protected override void OnClick(EventArgs e) {
      if (Click != null)
        Click(this, new SwirlDisplayClickEventArgs(new SwirlBlock(string.Empty, string.Empty), true));
    }

    protected override void OnDoubleClick(EventArgs e) {
      if (DoubleClick != null)
        DoubleClick(this, new SwirlDisplayClickEventArgs(new SwirlBlock(string.Empty, string.Empty), true));
    }

    /// <summary>
    /// After the base paint, Redraw handlers draw the content, so nothing appears without a
    /// subscriber.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      OnRedraw();
    }

    public SwirlDisplay() {

      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    #region Public Properties

    [DefaultValue(typeof(int), "60")]
    [Category("Appearance"), Description("The width in pixels of the swirl area.")]
    public int SwirlAreaWidth {
      get { return _SwirlAreaWidth; }
      set {
        // Negative values are ignored, and the previous width is kept.
        if (value >= 0) {
          _SwirlAreaWidth = value;
        }
      }
    }

    public int DrawWidth {
      // When the scroll bar is visible, drawing stops at its left edge: 584 wide with a 16-pixel
      // bar gives 568.
      get { return VScroller.Visible ? VScroller.Left : Width; }
    }

    [Category("Behavior"), DefaultValue(typeof(bool), "true"),
    Description("Indicates if lines are automatically word-wrapped.")]
    public bool WordWrap {
      get { return _WordWrap; }
      set {
        // The static SwirlBlock.WordWrap is set on every assignment, even an unchanged one, but
        // only a change repaints.
        Models.SwirlBlock.WordWrap = value;
        if (_WordWrap != value)
          Invalidate();
        _WordWrap = value;
      }
    }

    [Category("Behavior"), DefaultValue(typeof(bool), "true"),
    Description("Indicates if the swirl region is framed by two vertical lines.")]
    public bool ShowSwirlRect {
      get { return _ShowSwirlRect; }
      set {
        var changed = _ShowSwirlRect != value;
        _ShowSwirlRect = value;
        if (changed)
          Invalidate();
      }
    }
    #endregion

    private void InitializeComponent() {
      this.VScroller = new VScrollBar();
      this.SuspendLayout();
      // 
      // VScroller
      // 
      this.VScroller.Dock = DockStyle.Right;
      this.VScroller.LargeChange = 2;
      this.VScroller.Location = new System.Drawing.Point(568, 0);
      this.VScroller.Maximum = 1;
      this.VScroller.Name = "VScroller";
      this.VScroller.Size = new System.Drawing.Size(16, 320);
      this.VScroller.SmallChange = 2;
      this.VScroller.TabIndex = 0;
      this.VScroller.Visible = false;
      // 
      // SwirlDisplay
      // 
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.VScroller);
      this.Name = "SwirlDisplay";
      this.Size = new System.Drawing.Size(584, 320);
      this.ResumeLayout(false);

    }

    #region Delegate defs
    public delegate void ClickHandler(SwirlDisplay sender, SwirlDisplayClickEventArgs e);
    public delegate void RedrawHandler(object sender, EventArgs e);
    public delegate void SwirlCalculateHandler(SwirlDisplay sender, EventArgs e);
    #endregion

    #region Public Methods

    public void Clear() {
      var g = CreateGraphics();
      g.Clear(BackColor);
      g.Dispose();
    }

    public void OnCalculate(bool tbRaiseWill) {
      // true raises WillCalculate and false raises DidCalculate.
      if (tbRaiseWill) {
        if (WillCalculate != null)
          WillCalculate(this, System.EventArgs.Empty);
      } else {
        if (DidCalculate != null)
          DidCalculate(this, System.EventArgs.Empty);
      }
    }

    public void OnRedraw() {
      if (Redraw != null)
        Redraw(this, System.EventArgs.Empty);
    }
    #endregion
  }

  public class SwirlDisplayClickEventArgs : EventArgs {
    public SwirlBlock Block { get; set; }
    public bool LeftSide { get; private set; }
    public bool RightSide { get; private set; }
    public SwirlDisplayClickEventArgs(SwirlBlock toBlock, bool tbLeftSideClicked) {
      Block = toBlock;
      LeftSide = tbLeftSideClicked;
      // RightSide is always the opposite of LeftSide.
      RightSide = !tbLeftSideClicked;
    }
  }
}
