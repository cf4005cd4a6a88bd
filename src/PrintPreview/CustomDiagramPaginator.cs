using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   /// <summary>
   /// Wraps another paginator and emits only the selected pages, each laid out on a grid with the
   /// title above and "page/total" below the content.
   /// </summary>
   public class CustomDiagramPaginator : DocumentPaginator
   {
      private readonly List<PageToPrint> mPagesToPrint;
      private readonly int mTotalPageCount;
      private readonly DocumentPaginator mPaginator;
      private readonly string mTitle;

      private Thickness mHardMargin;
      private Thickness mConfiguredMargin;

      public CustomDiagramPaginator(
         DocumentPaginator paginator,
         IReadOnlyPrinterViewModel settings,
         string title)
      {
         // Calculate hard printer margins and our configured margins
         CalculateMargins(settings.ReadOnlyPrinterSettings);

         // Which pages to print
         mPagesToPrint = settings.PagesToPrint.ToList();
         // The total shown in the page footer, which can differ from the number of selected pages
         // that are actually printed.
         mTotalPageCount = settings.PageCount;

         // Printing backend
         mPaginator = paginator;

         mTitle = title;

         // If the numbers of page is not the same, the calculation of the pages to print is not working correctly
         if (mPaginator.PageCount != mTotalPageCount)
            NLog.LogManager.GetCurrentClassLogger().Error("PageCount of Paginator and calculated PageCount do not match.");
      }

      private void CalculateMargins(ReadOnlyPrinterSettings ps)
      {
         // Hard margins are converted from hundredths of an inch to DIPs; for example 25 becomes
         // 24 DIPs.
         var x = HundredsOfInch.FromHundredsOfInch(ps.HardMarginX).ToDip();
         var y = HundredsOfInch.FromHundredsOfInch(ps.HardMarginY).ToDip();
         var pageHeight = ps.Landscape ? HundredsOfInch.FromHundredsOfInch(ps.PageWidth).ToDip() : HundredsOfInch.FromHundredsOfInch(ps.PageHeight).ToDip();
         var pageWidth = ps.Landscape ? HundredsOfInch.FromHundredsOfInch(ps.PageHeight).ToDip() : HundredsOfInch.FromHundredsOfInch(ps.PageWidth).ToDip();
         var configuredTop = HundredsOfInch.FromHundredsOfInch(ps.Margins.Top).ToDip();
         var configuredLeft = HundredsOfInch.FromHundredsOfInch(ps.Margins.Left).ToDip();
         var configuredRight = HundredsOfInch.FromHundredsOfInch(ps.Margins.Right).ToDip();
         var configuredBottom = HundredsOfInch.FromHundredsOfInch(ps.Margins.Bottom).ToDip();
         mHardMargin = new Thickness(x, y, x, y);
         mConfiguredMargin = new Thickness(configuredLeft, configuredTop, configuredRight, configuredBottom);
         // The paper size is given upright, so in landscape the page's width is the paper's height:
         // PageSize becomes (PageHeight, PageWidth).
         PageSize = new Size(pageWidth, pageHeight);
      }

      /// <summary>
      /// Creates the page to print with title and page number
      /// </summary>
      /// <param name="pageNumber"></param>
      /// <returns></returns>
      public override DocumentPage GetPage(int pageNumber)
      {
         // Abort if there are no pages to print
         if (mPagesToPrint.Count <= pageNumber)
         {
            // pageNumber counts the selected pages, not the source pages; any index past the
            // selection yields a missing page.
            return DocumentPage.Missing;
         }

         // Get index for paginator and the number of the page to print
         var pageToPrint = mPagesToPrint[pageNumber];
         // Index is the 1-based PageNumber minus one, so it matches the zero-based page number of
         // the wrapped paginator.
         var sourcePage = mPaginator.GetPage(pageToPrint.Index);

         if (sourcePage.Visual == null)
            return DocumentPage.Missing;

         var title = new TextBlock
                     {
                        FontFamily = new System.Windows.Media.FontFamily(PrinterHelper.DefaultFont.FontFamily.Name),
                        Text = mTitle,
                        FontSize = PrinterHelper.DefaultFont.Size,
                        Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black),
                        TextAlignment = TextAlignment.Center,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Top
                     };

         // Add Paginator
         var paginatorText = new TextBlock()
                             {
                                Text = $"{pageToPrint.PageNumber}/{mTotalPageCount}",
                                Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black),
                                FontFamily = new System.Windows.Media.FontFamily(PrinterHelper.DefaultFont.FontFamily.Name),
                                FontSize = PrinterHelper.DefaultFont.Size,
                                TextAlignment = TextAlignment.Center,
                                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                                VerticalAlignment = System.Windows.VerticalAlignment.Bottom
                             };

         var paginatorGrid = new Grid() { VerticalAlignment = System.Windows.VerticalAlignment.Bottom };
         paginatorGrid.Children.Add(paginatorText);

         // Define Grid
         var printGrid = new Grid();
         printGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(mConfiguredMargin.Left) });
         // The middle column takes the width left after both configured margins; if the margins
         // are wider than the page, the width is negative and GridLength throws.
         printGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(PageSize.Width - mConfiguredMargin.Left - mConfiguredMargin.Right) });
         printGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(mConfiguredMargin.Right) });

         printGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(mHardMargin.Top) });
         // The rows are the hard margin, then the title band, then the content, then the footer
         // band, then the hard margin again. The title and footer bands are each the configured
         // margin minus the hard margin, so a configured margin smaller than the hard margin gives
         // a negative height.
         printGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(mConfiguredMargin.Top - mHardMargin.Top) });
         printGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(PageSize.Height - mConfiguredMargin.Top - mConfiguredMargin.Bottom) });
         printGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(mConfiguredMargin.Bottom - mHardMargin.Bottom) });
         printGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(mHardMargin.Bottom) });

         printGrid.Children.Add(title);
         Grid.SetRow(title, 1);
         Grid.SetColumn(title, 1);

         try
         {
            UIElement newVisual = (UIElement)sourcePage.Visual;

            // Force Page do be dumb :)
            var fixedPage = newVisual as FixedPage;
            // The first child of a FixedPage is removed from the page, because an element with a
            // parent cannot be added to another panel.
            if (fixedPage?.Children.Count > 0)
            {
               var cont = fixedPage.Children[0];
               if (cont != null)
               {
                  fixedPage.Children.Clear();
                  newVisual = cont;
               }
            }

            // Only the FixedPage's first child is kept; any later children are cleared and are not
            // printed.
            printGrid.Children.Add(newVisual);
            Grid.SetRow(newVisual, 2);
            Grid.SetColumn(newVisual, 1);

            // Add page number
            printGrid.Children.Add(paginatorGrid);
            Grid.SetRow(paginatorGrid, 3);
            Grid.SetColumn(paginatorGrid, 1);

            // Measure and Arrange have to run before the grid is handed over, because nothing else
            // lays out a visual that is not in a visual tree.
            printGrid.Measure(PageSize);
            printGrid.Arrange(new Rect(PageSize));

            return new DocumentPage(printGrid, PageSize, Rect.Empty, Rect.Empty);
         }
         catch (Exception ex)
         {
            // Layout errors are logged and the page is returned as missing, so one bad page does
            // not abort the whole print job.
            NLog.LogManager.GetCurrentClassLogger().LogException(NLog.LogLevel.Error, @"CustomDiagrampaginator: Error creating print page", ex);
            return DocumentPage.Missing;
         }
      }

      /// <summary>
      /// When overridden in a derived class, gets a value indicating whether <see cref="P:System.Windows.Documents.DocumentPaginator.PageCount" /> is the total number of pages.
      ///  </summary>
      /// <returns>
      /// true if <see cref="P:System.Windows.Documents.DocumentPaginator.PageCount" /> is the total number of pages; otherwise, false.
      ///  </returns>
      public override bool IsPageCountValid
      {
         get { return mPaginator.IsPageCountValid; }
      }

      /// <summary>
      /// When overridden in a derived class, gets a count of the number of pages currently formatted.
      ///  </summary>
      /// <returns>
      /// A count of the number of pages that have been formatted.
      ///  </returns>
      public override int PageCount
      {
         // Counts only the selected pages, not the pages in the wrapped paginator.
         get { return mPagesToPrint.Count; }
      }

      /// <summary>
      /// The page size of the printed pages
      /// </summary>
      public override Size PageSize
      {
         get;
         set;
      }

      /// <summary>
      /// The source of the original paginator
      /// </summary>
      public override IDocumentPaginatorSource Source
      {
         get { return mPaginator.Source; }
      }
   }
}
