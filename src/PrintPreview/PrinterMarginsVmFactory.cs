using System;
using System.Drawing.Printing;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
  /// <summary>
  /// Creates the margins view models of the margin presets.
  /// </summary>
  public static class PrinterMarginsVmFactory
  {
    /// <summary>
    /// creates a new margins view model of the given type with its preset margins
    /// in hundredths of an inch:
    /// Normal 100 all round,
    /// Slim 50 all round,
    /// Medium 100 top and bottom, 75 left and right,
    /// Wide 100 top and bottom, 200 left and right,
    /// Custom starts as Normal
    /// </summary>
    /// <param name="marginType"></param>
    /// <returns>a new instance on every call, so changing its margins changes no other</returns>
    public static PrinterMarginsViewModel Create(MarginType marginType)
    {
      // Margins takes left, right, top, bottom.
      switch (marginType)
      {
        case MarginType.Normal:
        case MarginType.Custom:
          return new PrinterMarginsViewModel(marginType, new Margins(100, 100, 100, 100));

        case MarginType.Slim:
          return new PrinterMarginsViewModel(marginType, new Margins(50, 50, 50, 50));

        case MarginType.Medium:
          return new PrinterMarginsViewModel(marginType, new Margins(75, 75, 100, 100));

        case MarginType.Wide:
          return new PrinterMarginsViewModel(marginType, new Margins(200, 200, 100, 100));
      }

      throw new ArgumentOutOfRangeException("marginType", marginType, "Unknown margin type");
    }
  }
}
