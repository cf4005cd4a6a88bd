using System.Drawing.Printing;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   /// <summary>
   /// One entry of the margins look-up: a margin type with its margins, a display name and a line
   /// of details giving the margins in centimetres.
   /// </summary>
   public class PrinterMarginsViewModel
   {
      /// <summary>
      /// initializes a margins view model of the given type and margins
      /// </summary>
      /// <param name="marginType">the type the margins belong to</param>
      /// <param name="margins">the margins in hundredths of an inch</param>
      public PrinterMarginsViewModel(MarginType marginType, Margins margins)
      {
         MarginType = marginType;
         Margins = margins;
      }

      /// <summary>
      /// gets the margin type
      /// </summary>
      public MarginType MarginType { get; private set; }

      /// <summary>
      /// gets the margins in hundredths of an inch; the custom margins are changed in place by
      /// PrinterViewModel.UpdateCustomMargins
      /// </summary>
      public Margins Margins { get; private set; }

      /// <summary>
      /// gets the localized name of the margin type
      /// </summary>
      public string Name
      {
         get
         {
            switch (MarginType)
            {
               case MarginType.Normal:
                  return PrintPreview.PrinterMargins_Normal;

               case MarginType.Slim:
                  return PrintPreview.PrinterMargins_Slim;

               case MarginType.Medium:
                  return PrintPreview.PrinterMargins_Medium;

               case MarginType.Wide:
                  return PrintPreview.PrinterMargins_Wide;

               case MarginType.Custom:
                  return PrintPreview.PrinterMargins_Custom;
            }

            return string.Empty;
         }
      }

      /// <summary>
      /// gets the current margins in centimetres, e.g. "[Top = 2.54 cm] [Bottom = 2.54 cm] [Left/Right = 1.91 cm]"
      /// </summary>
      /// <remarks>the left margin stands for both sides</remarks>
      public string Details
      {
         get
         {
            return string.Format(PrintPreview.PrinterMarginsDetailsFormatCentimeter,
               ToCentimeterText(Margins.Top), ToCentimeterText(Margins.Bottom), ToCentimeterText(Margins.Left));
         }
      }

      private static string ToCentimeterText(int hundredsOfInch)
      {
         return HundredsOfInch.FromHundredsOfInch(hundredsOfInch).ToCentimeter().ToString("0.00") + " cm";
      }
   }
}
