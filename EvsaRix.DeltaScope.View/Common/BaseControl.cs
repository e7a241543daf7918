using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvsaRix.DeltaScope.View.Common {
  /// <summary>
  /// Composite base control that owns its border style by rewriting the native window style bits,
  /// both when the handle is created and when the property changes later.
  /// </summary>
  public class BaseControl : UserControl {
    //
    // For Win32 Constants and Function Prototypes
    //      
    private const int WS_BORDER = 0x00800000;
    private const int WS_EX_CLIENTEDGE = 0x00000200;
    private const int GWL_STYLE           = (-16);
    private const int GWL_EXSTYLE         = (-20);
    private const uint SWP_NOSIZE         = 0x0001;
    private const uint SWP_NOMOVE         = 0x0002;
    private const uint SWP_NOZORDER       = 0x0004;
    private const uint SWP_NOACTIVATE     = 0x0010;
    private const uint SWP_FRAMECHANGED   = 0x0020;
    private const uint SWP_NOOWNERZORDER  = 0x200;

    [DllImport("User32", EntryPoint="GetWindowLong",
      CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    private static extern int GetWindowLong(IntPtr hWnd, int Index);

    [DllImport("User32", EntryPoint="SetWindowLong",
      CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    private static extern int SetWindowLong(IntPtr hWnd, 
      int Index, int Value);

    [DllImport("User32", ExactSpelling=true)]
    private static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
      int x, int y, int cx, int cy, uint uFlags);

    private System.ComponentModel.Container components = null;

    public BaseControl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // As this is a Composite Control, we let Windows.Forms 
      // know not to recieve focus if you click anywhere on the 
      // Control except for on child controls. Child Controls 
      // will recieve focus normally.
      SetStyle(ControlStyles.ContainerControl, false);
      
      // With UserPaint and AllPaintingInWmPaint, background erase and paint both happen in
      // WM_PAINT, which cuts flicker on full repaints.
      SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, 
               true);
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
    }

    protected override void OnResize(EventArgs e) {
      base.OnResize(e);

      // When this Control is resized, we need to grab a complete
      // update. So invalidate (which means we have to repaint 
      // it all).
      Invalidate();
    }

    //
    // Applies the given border style to the specified window styles.
    //
    private void BorderStyleToWindowStyle(ref int style, ref int exStyle)
    {
      // Both border bits are cleared first so switching styles never leaves the previous border
      // on; None ends with neither bit set.
      style &= ~WS_BORDER;
      exStyle &= ~WS_EX_CLIENTEDGE;
      switch (borderStyle)
      {
        case BorderStyle.Fixed3D:
          exStyle |= WS_EX_CLIENTEDGE;
          break;
        case BorderStyle.FixedSingle:
          style |= WS_BORDER;
          break;
        default:
          break;
      }
    }

    //
    // BorderStyle property.
    //
    private BorderStyle borderStyle = BorderStyle.None;

    //
    // CreateParams property.
    //
    protected override CreateParams CreateParams
    {
      get
      {
        // Runs at handle creation, so a border style chosen before the handle exists is applied
        // here rather than through SetWindowLong.
        CreateParams cp = base.CreateParams;

        int style = cp.Style;
        int exStyle = cp.ExStyle;

        BorderStyleToWindowStyle(ref style, ref exStyle);
        
        cp.Style = style;
        cp.ExStyle = exStyle;
        return cp;
      }
    }

    //
    // BorderStyle accessor methods.
    //
    [Category("Appearance"),
    Description("Border style of the control"),
    DefaultValue(BorderStyle.None)]
    public BorderStyle BorderStyle
    {
      get
      {
        return borderStyle;
      }

      set
      {
        // The field is stored before touching the handle so that CreateParams sees the new value
        // if reading Handle forces the window to be created.
        borderStyle = value;

        // Reading Handle creates the native window if it does not exist yet, so setting this
        // property has that side effect.
        int style = GetWindowLong(Handle, GWL_STYLE);
        int exStyle = GetWindowLong(Handle, GWL_EXSTYLE);
        BorderStyleToWindowStyle(ref style, ref exStyle);
        SetWindowLong(Handle, GWL_STYLE, style);
        SetWindowLong(Handle, GWL_EXSTYLE, exStyle);

        // Make Windows redraw the window with the new border style.
        SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, SWP_FRAMECHANGED 
          | SWP_NOACTIVATE | SWP_NOOWNERZORDER | SWP_NOSIZE | SWP_NOMOVE 
          | SWP_NOZORDER);
      }
    }
  }
}
