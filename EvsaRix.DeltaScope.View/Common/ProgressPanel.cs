/*
 * Holds the range, current value and fill color that ProgressStatusBar reads when it owner-draws
 * this panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvsaRix.DeltaScope.View.Common {
  public class ProgressPanel : StatusBarPanel {
    public ProgressPanel() {
      Style = StatusBarPanelStyle.OwnerDraw;
      ForeColor = Color.DarkBlue;
      Maximum = 100;
      Minimum = 1;
    }

    #region Public Properties
    public int Minimum { get; set; }
    public int Maximum { get; set; }
    public int Value { get; set; }
    public Color ForeColor { get; set; }
    #endregion
  }
}
