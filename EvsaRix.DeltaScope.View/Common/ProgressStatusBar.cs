/*
 * Draws each ProgressPanel as a bar filled in proportion to its Value, and leaves every other
 * panel to the default status bar drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRix.DeltaScope.View.Common {
  public class ProgressStatusBar : StatusBar {
    #region Public Properties, Methods
    public ProgressStatusBar() {
      SizingGrip = false;
      ShowPanels = true;
    }

    protected override void OnDrawItem(StatusBarDrawItemEventArgs e) {
      if (e.Panel.GetType().ToString().EndsWith("ProgressPanel")) {
        ProgressPanel progressPanel = (ProgressPanel)e.Panel;
        if (progressPanel.Value > progressPanel.Minimum) {
          // The fill width is Value / Maximum of the panel width: Value 25, Maximum 100 and width
          // 200 give 50 pixels. A Value at or below Minimum falls through to the base drawing.
          int progressBarWidth = (int)((double)progressPanel.Value
            / progressPanel.Maximum * progressPanel.Width);
          Rectangle progressRectangle = e.Bounds;
          SolidBrush progressBrush = new SolidBrush(progressPanel.ForeColor);
          progressRectangle.Width = progressBarWidth;
          Region progressRegion = new Region(progressRectangle);
          e.Graphics.FillRegion(progressBrush, progressRegion);
          progressRegion.Dispose();
          progressBrush.Dispose();
          return;
        }
      }
      base.OnDrawItem(e);
    }

    public void UpdateValue(ProgressPanel progressPanel, int newValue) {
      // This only stores the value and does not repaint, so the bar changes on the panel's next
      // draw.
      progressPanel.Value = newValue;
    }
    #endregion
  }
}
