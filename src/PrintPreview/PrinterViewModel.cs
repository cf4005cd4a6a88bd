using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using Vector.ITE.Utilities;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
  /// <summary>
  /// Wraps one printer's PrinterSettings for a print preview; setters that change what is printed
  /// raise ConfigurationChanged, and setters that get no value change raise nothing.
  /// </summary>
  public class PrinterViewModel : INotifyPropertyChanged, IReadOnlyPrinterViewModel
  {
    #region constructors

    /// <summary>
    /// initializes a new printer view model
    /// </summary>
    /// <param name="printQueue"></param>
    /// <param name="printerSettings"></param>
    public PrinterViewModel(PrintQueue printQueue, PrinterSettings printerSettings)
    {
      // Name and FullName are copied once here and never follow later changes to the queue;
      // UpdatePrinterSettings checks new settings against FullName.
      Name = printQueue.Name;
      FullName = printQueue.FullName;
      PrintQueue = printQueue;

      PrinterSettings = printerSettings;

      //initialize collections of supported settings
      AvailablePaperSizes = new BindingList<PaperSize>();
      // All offered-choice lists start empty and stay empty until
      // PrinterViewModelFactory.InitViewModel fills them, so PaperName, PaperSource and MarginType
      // setters ignore every value before that.
      AvailablePaperSources = new BindingList<PaperSource>();
      AvailablePaperOrientations = new BindingList<PaperOrientation>();
      AvailableScaleScaleConfigurations = new BindingList<ScaleConfiguration>();
      AvailablePrinterMargins = new BindingList<PrinterMarginsViewModel>();

      // PagesToPrint stays empty until both PageRange and PageCount have been set, since each
      // setter rebuilds it from the current pair.
      PagesToPrint = new BindingList<PageToPrint>();
    }

    #endregion constructors

    #region public properties

    /// <summary>
    /// gets the printer settings object
    /// </summary>
    public PrinterSettings PrinterSettings { get; private set; }

    /// <summary>
    /// gets the wrapped printer settings as a readonly instance
    /// </summary>
    public ReadOnlyPrinterSettings ReadOnlyPrinterSettings
    {
      // A new wrapper is made on every read, so callers comparing two reads by reference never get
      // the same instance.
      get { return new ReadOnlyPrinterSettings(PrinterSettings); }
    }

    /// <summary>
    /// gets the print queue with which this printer viewmodel was created
    /// </summary>
    public PrintQueue PrintQueue { get; set; }

    /// <summary>
    /// gets the used scaling of the printer-content
    /// should be between 0.01f /1% and 9.99f / 999%
    /// which is checked by this settings property
    /// </summary>
    public float Scale
    {
      // Stored as whole percent, so Scale is always a multiple of 0.01, e.g. 150 gives 1.5.
      get { return ScaleInPercent / 100f; }
      // Rounded to the nearest percent: 0.999 becomes 100, and 0.004 becomes 0, which
      // ScaleInPercent then raises to 1.
      set { ScaleInPercent = (int)Math.Round( value * 100 ); }
    }

    #region read only printer properties

    /// <summary>
    /// gets the name of the printer device
    /// </summary>
    public string Name { get; private set; }

    /// <summary>
    /// gets the full name of the printer device
    /// </summary>
    public string FullName { get; private set; }

    /// <summary>
    /// gets a collection of the printers supported PaperSizes for possible print media
    /// </summary>
    public BindingList<PaperSize> AvailablePaperSizes { get; private set; }

    /// <summary>
    /// gets a collection of the printers supported PaperSources for print media
    /// </summary>
    public BindingList<PaperSource> AvailablePaperSources { get; private set; }

    /// <summary>
    /// gets a list of possible paper orientations
    /// </summary>
    public BindingList<PaperOrientation> AvailablePaperOrientations { get; private set; }

    /// <summary>
    /// gets a list of possible scale configurations
    /// </summary>
    public BindingList<ScaleConfiguration> AvailableScaleScaleConfigurations { get; private set; }

    /// <summary>
    /// gets a collection of default PrinterMargins, which can be used for printing
    /// </summary>
    public BindingList<PrinterMarginsViewModel> AvailablePrinterMargins { get; private set; }

    /// <summary>
    /// gets the pages, which are to be printed by the PageRange setting
    /// </summary>
    public BindingList<PageToPrint> PagesToPrint { get; private set; }

    #endregion read only printer properties

    #region PrinterSettings mapped properties

    /// <summary>
    /// gets or sets the used PaperName for configuration
    /// this is a helper property, which will set the appropriate object in PrinterSettings
    /// </summary>
    public string PaperName
    {
      get { return PrinterSettings.DefaultPageSettings.PaperSize.PaperName; }
      set
      {
        // Only sizes from AvailablePaperSizes are accepted, so an unknown name, or any name before
        // the list is filled, is ignored without error.
        var newSize = AvailablePaperSizes.FirstOrDefault(p => p.PaperName == value);
        if( ( newSize == null ) || string.IsNullOrEmpty( value ) )
        {
          return;
        }

        // This is a reference comparison, so it only skips the event when the very same PaperSize
        // object is set again.
        if( PrinterSettings.DefaultPageSettings.PaperSize == newSize )
        {
          return;
        }

        PrinterSettings.DefaultPageSettings.PaperSize = newSize;
        OnConfigurationChanged();
      }
    }

    /// <summary>
    /// gets or sets the used PaperSource for configuration
    /// this is a helper property, which will set the appropriate object in PrinterSettings
    /// </summary>
    public string PaperSource
    {
      get { return PrinterSettings.DefaultPageSettings.PaperSource.SourceName; }
      set
      {
        // Matched by SourceName, so when two sources share a name the first one in the list is
        // always taken.
        var newSource = AvailablePaperSources.FirstOrDefault(s => s.SourceName == value);
        if ((newSource == null) || string.IsNullOrEmpty(value))
        {
          return;
        }

        if (PrinterSettings.DefaultPageSettings.PaperSource == newSource)
        {
          return;
        }

        PrinterSettings.DefaultPageSettings.PaperSource = newSource;
        OnConfigurationChanged();
      }
    }

    /// <summary>
    /// gets or sets the used paper orientation
    /// landscape is true and portrait is false
    /// </summary>
    public bool Landscape
    {
      get { return PrinterSettings.DefaultPageSettings.Landscape; }
      set
      {
        if( PrinterSettings.DefaultPageSettings.Landscape == value )
        {
          return;
        }
        PrinterSettings.DefaultPageSettings.Landscape = value;
        OnConfigurationChanged();
      }
    }

    #endregion PrinterSettings mapped properties

    #region scaling properties

    /// <summary>
    /// gets a boolean flag, whether the custom scaling is enabled or not
    /// </summary>
    public bool CustomScaleEnabled
    {
      get { return mCustomScaleEnabled; }
      // Private because it only mirrors ScaleType; ScaleType's setter is the only place it is set.
      private set
      {
        if( value.Equals( mCustomScaleEnabled ) )
        {
          return;
        }
        mCustomScaleEnabled = value;
        OnPropertyChanged( "CustomScaleEnabled" );
      }
    }

    /// <summary>
    /// gets or sets the scale inside of the contents are displayed, when previewing or printing
    /// this value is measured in percentage from 1% to 999%
    /// </summary>
    public int ScaleInPercent
    {
      get { return this.mScaleInPercent; }
      set
      {
        // Compared before clamping, so setting 0 while the value is 1, or 1500 while it is 999,
        // still raises the events although nothing changes.
        if (value == this.mScaleInPercent )
        {
          return;
        }

        // Clamps into 1..999, e.g. -5 becomes 1 and 1200 becomes 999, so Scale stays between 0.01
        // and 9.99.
        if( value <= 0 )
        {
          this.mScaleInPercent = 1;
        }
        else if( value > 999 )
        {
          this.mScaleInPercent = 999;
        }
        else
        {
          this.mScaleInPercent = value;
        }

        // Scale is derived from this value, so bindings to Scale are notified too.
        OnPropertyChanged( "ScaleInPercent" );
        OnPropertyChanged( "Scale" );
        OnConfigurationChanged();
      }
    }

    /// <summary>
    /// gets or sets the type of scale, which is used for the printed content
    /// this can be none, fit to pages width, fit to single page or custom scaling
    /// </summary>
    public ScaleType ScaleType
    {
      get { return this.mScaleType; }
      set
      {
        if( value == mScaleType )
        {
          return;
        }
        mScaleType = value;
        OnPropertyChanged("ScaleType");
        // Set after ScaleType has been announced, so listeners get CustomScaleEnabled only after
        // the new ScaleType is visible.
        this.CustomScaleEnabled = this.ScaleType == ScaleType.CustomScaling;
        OnConfigurationChanged();
      }
    }
    #endregion scaling properties

    #region copies and collation

    /// <summary>
    /// gets or sets the number of copies, which should be printed
    /// </summary>
    public short Copies
    {
      get { return PrinterSettings.Copies; }
      set
      {
        // PrinterSettings.Copies itself throws for a negative value; no range check is made here
        // against MaxCopies.
        if( value == PrinterSettings.Copies )
        {
          return;
        }
        PrinterSettings.Copies = value;
        OnPropertyChanged("Copies");
        OnConfigurationChanged();
      }
    }
    #endregion copies and collation

    #region page range

    /// <summary>
    /// gets or sets the pages, which will be printed from the total pages to print
    /// </summary>
    public string PageRange
    {
      get { return mPageRange; }
      set
      {
        if( mPageRange == value )
        {
          return;
        }
        // PageRange does not raise ConfigurationChanged; only PagesToPrint and its bindings are
        // refreshed.
        mPageRange = value;
        UpdatePagesToPrint();
        OnPropertyChanged("PageRange");
        OnPropertyChanged("PagesToPrint");
      }
    }

    /// <summary>
    /// gets the maximum of copies, which can be printed at once by this printer
    /// </summary>
    public int MaxCopies { get { return PrinterSettings.MaximumCopies; } }

    #endregion

    #region page margins

    /// <summary>
    /// gets or sets the margin type, which will be used for hard margins in the printer settings
    /// </summary>
    public MarginType MarginType
    {
      get { return this.mMarginType; }
      set
      {
        if( value == mMarginType )
        {// same type
          return;
        }
        
        // Only types present in AvailablePrinterMargins are accepted, so before InitViewModel
        // every value is ignored.
        if( AvailablePrinterMargins.All(m => m.MarginType != value ))
        { // setting an invalid margin type -> we shouldn't set this value
          return;
        }

        mMarginType = value;
        OnPropertyChanged("MarginType");
        OnPropertyChanged( "IsUsingCustomMargins" );
        // Margins are copied into PrinterSettings only after both notifications, and UpdateMargins
        // raises ConfigurationChanged last.
        UpdateMargins();
      }
    }

    /// <summary>
    /// gets an indicator, whether custom printer margins are used or not
    /// </summary>
    public bool IsUsingCustomMargins
    {
      get { return this.MarginType == MarginType.Custom; }
    }

    #endregion page margins

    #region internal state flags

    /// <summary>
    /// gets a flag, whether this printer view model is initialized or not
    /// </summary>
    internal bool IsInitialized { get; set; }

    /// <summary>
    /// gets or sets the number of pages, which are available for printing
    /// </summary>
    public int PageCount
    {
      get { return mPageCount; }
      set
      {
        if( mPageCount == value )
        {
          return;
        }
        mPageCount = value;
        // Unlike PageRange, this raises no PropertyChanged for PagesToPrint; the rebuilt list
        // still signals itself through ResetBindings.
        UpdatePagesToPrint();
      }
    }

    #endregion internal state flags

    #endregion public properties

    #region Configuration Changed event

    /// <summary>
    /// occurs, when something changes in the configuration
    /// this event can be used to update a print preview
    /// </summary>
    public event Action ConfigurationChanged;

    protected virtual void OnConfigurationChanged()
    {
      // Copied to a local so a handler removed on another thread between the check and the call
      // cannot cause a null call.
      var handler = ConfigurationChanged;
      if (handler != null) handler();
    }

    #endregion Configuration Changed event

    #region INotifyPropertyChanged event

    /// <summary>
    /// occurs, when a property value has changed
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion INotifyPropertyChanged event

    #region private fields

    private ScaleType mScaleType;
    private bool mCustomScaleEnabled;
    private int mScaleInPercent = 100;
    private MarginType mMarginType;

    private string mPageRange;
    private int mPageCount;
    /// <summary>
    /// Maps a page index to its row in PagesToPrint; rebuilt together with PagesToPrint so both
    /// always describe the same range.
    /// </summary>
    private readonly Dictionary<int, int> mSortedPageRangeLookup = new Dictionary<int, int>();
    #endregion private fields

    #region private Methods

    #region pages to print

    private void UpdatePagesToPrint()
    {
      var pagesToPrint = PrinterHelper.CalculatePageRange( mPageRange, PageCount );
      // Events are turned off while the list is rebuilt so bound controls get one reset rather
      // than one event per page.
      PagesToPrint.RaiseListChangedEvents = false;

      mSortedPageRangeLookup.Clear();
      PagesToPrint.Clear();
      foreach( var i in pagesToPrint)
      {
        var printPage = new PageToPrint(i);
        PagesToPrint.Add(printPage);
        // With a repeated page index the later row overwrites the earlier one, so the lookup
        // points at the last occurrence.
        mSortedPageRangeLookup[ printPage.Index ] = PagesToPrint.Count - 1;
      }

      PagesToPrint.RaiseListChangedEvents = true;
      PagesToPrint.ResetBindings();
    }

    /// <summary>
    /// gets the index of the datasource
    /// corresponding to the user inserted page index
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public int GetDataSourceIndexOfPageIndex(int index)
    {
      int datasourceIndex;
      if (!mSortedPageRangeLookup.TryGetValue(index, out datasourceIndex))
      {
        // -1 means the page is outside the current range.
        return -1;
      }
      return datasourceIndex;
    }

    /// <summary>
    /// applies the margins of the selected margin type to the printer settings
    /// </summary>
    private void UpdateMargins()
    {
      // get the matching margin
      var margin = AvailablePrinterMargins.FirstOrDefault( m => m.MarginType == mMarginType);
      if( margin == null )
      {  // should not happen in normal cases of usage
        return;
      }

      var newMargin = margin.Margins;
      var oldMargin = PrinterSettings.DefaultPageSettings.Margins;
      // The values are copied field by field into the existing Margins of the page settings rather
      // than assigning the margin view model's object, so later edits of the custom margins never
      // reach the printer settings without another UpdateMargins.
      oldMargin.Left = newMargin.Left;
      oldMargin.Right = newMargin.Right;
      oldMargin.Top = newMargin.Top;
      oldMargin.Bottom = newMargin.Bottom;

      OnConfigurationChanged();
    }

    #endregion pages to print

    /// <summary>
    /// updates the printer settings and updates the printer viewmodel accordingly
    /// </summary>
    /// <param name="newSettings"></param>
    /// <remarks>fires ConfigurationChanged event</remarks>
    public void UpdatePrinterSettings(PrinterSettings newSettings)
    {
      // Settings for any other printer are refused, so this view model always describes the
      // printer it was created for.
      if (newSettings.PrinterName != FullName)
      {
        throw new ArgumentException( "Printername does not match this Printer" );
      }

      PrinterSettings = newSettings;
      // Copies now equals the new settings' value, so this assignment always returns early and
      // raises no events; the empty-name notification below refreshes all bindings.
      Copies = PrinterSettings.Copies;
      OnPropertyChanged(string.Empty); // refresh all
      OnConfigurationChanged();
    }

    #endregion private Methods

    #region public Methods

    /// <summary>
    /// updates the properties of the custom margins and updates the printer settings accordingly
    /// </summary>
    /// <param name="pageMargins">The updated pageMargins</param>
    /// <remarks>
    /// The new custom margins can be created by a user
    /// </remarks>
    /// <remarks>
    /// When custom margins are the active margin type, the printer settings are updated as well.
    /// </remarks>
    public void UpdateCustomMargins( Margins pageMargins )
    {
      var marginVm = AvailablePrinterMargins.FirstOrDefault(m => m.MarginType == MarginType.Custom );
      if( marginVm == null )
      {  // should not happen in normal cases of usage
        return;
      }
      var minMarginX = PrinterSettings.DefaultPageSettings.HardMarginX;
      var minMarginY = PrinterSettings.DefaultPageSettings.HardMarginY;

      // prevent entering margins, which are too small to use as printable area
      // due to print constraints by the printer device itself
      marginVm.Margins.Left = pageMargins.Left < minMarginX ? (int)minMarginX : pageMargins.Left;
      marginVm.Margins.Right = pageMargins.Right < minMarginX ? (int)minMarginX : pageMargins.Right;
      marginVm.Margins.Top = pageMargins.Top < minMarginY ? (int)minMarginY : pageMargins.Top;
      marginVm.Margins.Bottom = pageMargins.Bottom < minMarginY ? (int)minMarginY : pageMargins.Bottom;

      // The custom values are always stored, but reach PrinterSettings only while Custom is the
      // chosen margin type.
      if (mMarginType != MarginType.Custom)
      {
        return;
      }

      // update margins, if custom margins is currently set
      UpdateMargins();
    }


    /// <summary>
    /// gets the printer settings, which are used by this printer
    /// wrapped in a print ticket instance
    /// which can be used for printing
    /// </summary>
    /// <returns></returns>
    public PrintTicket CreatePrintTicket()
    {
      return PrinterHelper.GetPrintTicket(PrinterSettings, PrintQueue);
    }

    #endregion public Methods
  }
}
