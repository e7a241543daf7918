/*
 * Holds process-wide display settings in static state: the swirl font, word wrap and swirl region
 * visibility, plus one shared DeltaScopeEngine. Each setter changes its field only when the value
 * differs, then raises the matching static event so listeners can react.
 */
using System;
using System.Drawing;
using EvsaRix.DeltaScope.Engine;

namespace EvsaRix.DeltaScope.App.Models
{
  /// <summary>Application settings</summary>
  public class DeltaScopeApp
  {
    private static Font _swirlFont;
    private static bool _wordWrap;
    private static bool _swirlRegionVisible;
    /// <summary>
    /// The static constructor creates the shared engine and the default font before any member is
    /// first used.
    /// </summary>
    static DeltaScopeApp()
    {
      Engine = new DeltaScopeEngine();

      _swirlFont = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
    }

    public delegate void SwirlFontChangedHandler(object sender, EventArgs e);
    public delegate void WordWrapChangedHandler(object sender, EventArgs e);
    public delegate void SwirlRegionVisibleChangedHandler(object sender, EventArgs e);

    public static DeltaScopeEngine Engine { get; private set; }

    public static bool SwirlRegionVisible
    {
      get { return _swirlRegionVisible; }
      set
      {
        // Assigning the current value returns early, so no event fires.
        if (_swirlRegionVisible == value)
        {
          return;
        }

        _swirlRegionVisible = value;
        if (SwirlRegionVisibleChanged != null)
        {
          // The class is static, so a new throwaway object serves as the sender, and handlers
          // cannot tell which setting changed from it.
          SwirlRegionVisibleChanged(new Object(), new EventArgs());
        }
      }
    }

    public static Font SwirlFont
    {
      get
      {
        return _swirlFont;
      }

      set
      {
        // The check compares references, so a different Font object with identical settings still
        // replaces the current one and raises the event.
        if (ReferenceEquals(_swirlFont, value))
        {
          return;
        }

        _swirlFont = value;
        if (SwirlFontChanged != null)
        {
          SwirlFontChanged(new Object(), new EventArgs());
        }
      }
    }

    public static bool WordWrap
    {
      get
      {
        return _wordWrap;
      }

      set
      {
        if (_wordWrap == value)
        {
          return;
        }

        _wordWrap = value;

        if (WordWrapChanged != null)
        {
          WordWrapChanged(new Object(), new EventArgs());
        }
      }
    }

    /// <summary>
    /// Static events keep their handlers referenced until they are removed.
    /// </summary>
    public static event SwirlFontChangedHandler SwirlFontChanged;
    public static event WordWrapChangedHandler WordWrapChanged;
    public static event SwirlRegionVisibleChangedHandler SwirlRegionVisibleChanged;
  }
}
