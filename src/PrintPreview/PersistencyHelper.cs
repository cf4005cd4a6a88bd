/*
 * Saves and restores a printer view model's page setup in the application user data store under
 * the printer-setup owner. Both methods return without doing anything for a null view model.
 * Reading falls back to a default for each setting, while writing stores custom margins only when
 * the margin type is Custom.
 */
using System.Drawing.Printing;
using System.Windows;
using Vector.ITE.PersistentStorage;
using Margins = System.Drawing.Printing.Margins;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   internal class PersistencyHelper
   {
      /// <summary>
      /// Reading and writing share these keys, so a stored value is found only under the same key
      /// it was written with.
      /// </summary>
      private static readonly string mMargintype = "MarginType";
      private static readonly string mCustomMargin = "CustomMargin";
      private static readonly string mPapername = "PaperName";
      private static readonly string mPapersource = "PaperSource";
      private static readonly string mScaletype = "ScaleType";
      private static readonly string mScale = "Scale";

      public static void ReadFromPersitency(PrinterViewModel selectedPrinter)
      {
         if (selectedPrinter == null)
         {
            return;
         }

         var settings = PersistentStorageService.Instance.ApplicationUserData;
         selectedPrinter.MarginType = settings.GetValue(EnumSettingsOwner.PrinterSetup, mMargintype, MarginType.Normal);
         // When no custom margin was stored, the margins of the Normal preset are the default.
         var margins = PrinterMarginsVmFactory.Create(MarginType.Normal);
         selectedPrinter.UpdateCustomMargins(settings.GetValue(EnumSettingsOwner.PrinterSetup, mCustomMargin, margins.Margins));
         // Paper name and source default to an empty string when nothing was stored.
         selectedPrinter.PaperName = settings.GetValue(EnumSettingsOwner.PrinterSetup, mPapername, string.Empty);
         selectedPrinter.PaperSource = settings.GetValue(EnumSettingsOwner.PrinterSetup, mPapersource, string.Empty);
         selectedPrinter.ScaleType = settings.GetValue(EnumSettingsOwner.PrinterSetup, mScaletype, ScaleType.NoScaling);
         selectedPrinter.Scale = settings.GetValue(EnumSettingsOwner.PrinterSetup, mScale, 1.0f);
      }

      public static void WriteToPersistency(PrinterViewModel selectedPrinter)
      {
         if (selectedPrinter == null)
         {
            return;
         }

         var settings = PersistentStorageService.Instance.ApplicationUserData;
         settings.SetValue(EnumSettingsOwner.PrinterSetup, mMargintype, selectedPrinter.MarginType);
         // For other margin types nothing is written here, so the last saved custom margins stay
         // in storage and are read back on the next load.
         if (selectedPrinter.MarginType == MarginType.Custom)
         {
            settings.SetValue(EnumSettingsOwner.PrinterSetup, mCustomMargin, selectedPrinter.PrinterSettings.DefaultPageSettings.Margins);
         }
         settings.SetValue(EnumSettingsOwner.PrinterSetup, mPapername, selectedPrinter.PaperName);
         settings.SetValue(EnumSettingsOwner.PrinterSetup, mPapersource, selectedPrinter.PaperSource);
         settings.SetValue(EnumSettingsOwner.PrinterSetup, mScaletype, selectedPrinter.ScaleType);
         settings.SetValue(EnumSettingsOwner.PrinterSetup, mScale, selectedPrinter.Scale);
      }
   }
}
