using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRix.DeltaScope.View {
  public class DropDownForm : Form {
    private System.ComponentModel.Container components = null;

    public DropDownForm() {
      // This call is required by the Windows Form Designer.
      InitializeComponent();
    }

    // New constructor used for drop-down animation, if enabled.
    public DropDownForm(bool enableAnimation) {

      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // Handlers required for smooth animation on drop-down.
      if (enableAnimation) {
        Closing += DropDownFormClosingHandler;
        Load += DropDownFormLoadHandler;
      }
    }

    /// <summary>
    /// Centres this form horizontally on the owner's client area and aligns its top with the client
    /// area's top, both in screen coordinates; for example a 400-pixel owner and a 300-pixel
    /// drop-down give an offset of 50 pixels.
    /// </summary>
    private Point GetLocation() {
      if (Owner == null)
        return Location;

      Point location;

      try {
        // Get coordinates of owner form's client area as they
        //  would be displayed on the screen.
        var ownerWidth = Owner.DisplayRectangle.Width;
        var dropDownWidth = DisplayRectangle.Width;
        if (dropDownWidth > ownerWidth) {
          var ownerOrigin = Owner.PointToScreen(Owner.DisplayRectangle.Location);
          var locMoveByX = (dropDownWidth - ownerWidth) / 2;
          location = new Point(ownerOrigin.X - locMoveByX, ownerOrigin.Y);
        } else if (dropDownWidth == ownerWidth)
          location = Owner.PointToScreen(Owner.DisplayRectangle.Location);
        else {
          var ownerOrigin = Owner.PointToScreen(Owner.DisplayRectangle.Location);
          var locMoveByX = (ownerWidth - dropDownWidth) / 2;
          location = new Point(ownerOrigin.X + locMoveByX, ownerOrigin.Y);
        }
      } catch {
        // If the owner's screen position cannot be read, the current location is kept.
        location = Location;
      }
      return location;
    }

    public void SetLocation() {
      Location = GetLocation();
    }

    protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      AutoScaleBaseSize = new Size(5, 13);
      ClientSize = new Size(424, 173);
      ControlBox = false;
      FormBorderStyle = FormBorderStyle.FixedSingle;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DropDownForm";
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.Manual;
    }

    private void OwnerResizeHandler(object sender, EventArgs e) {
      SetLocation();
    }

    private void OwnerMoveHandler(object sender, EventArgs e) {
      SetLocation();
    }

    private void DropDownFormLoadHandler(object sender, EventArgs e) {
      SetLocation();
      // The owner handlers are attached only when animation is on, so the drop-down follows the
      // owner only in that mode.
      Owner.Move += OwnerMoveHandler;
      Owner.Resize += OwnerResizeHandler;
    }

    private void DropDownFormClosingHandler(System.Object sender,
      CancelEventArgs e) {
      // Force owner to repaint so as not to leave behind a
      //  ghost dropdown list when the smooth animation is running on this form.
      Owner.Invalidate(true);
      // The next Load attaches the owner handlers again.
      Owner.Move -= OwnerMoveHandler;
      Owner.Resize -= OwnerResizeHandler;
    }
  }
}
