using System.Drawing.Printing;
using System.Linq;
using System.Printing;
using Vector.ITE.Utilities;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
  /// <summary>
  /// Creation and initialization are separate steps; a view model from Create has empty choice
  /// lists until InitViewModel is called.
  /// </summary>
  public static class PrinterViewModelFactory
  {
    /// <summary>
    /// creates a new printer view model with the given parameters,
    /// but does not initialize this printerviewmodel
    /// </summary>
    /// <param name="printQueue"></param>
    /// <param name="printerSettings"></param>
    /// <returns></returns>
    public static PrinterViewModel Create(PrintQueue printQueue, PrinterSettings printerSettings)
    {
      return new PrinterViewModel(printQueue, printerSettings);
    }

    /// <summary>
    /// initializes the printer viewmodel with collections of possible settings
    /// the margin type is set to normal margins
    /// the other properties are being set by usage
    /// </summary>
    /// <param name="printerViewModel"></param>
    public static void InitViewModel(PrinterViewModel printerViewModel)
    {
      // Both lists are read from the view model's current PrinterSettings, so after
      // UpdatePrinterSettings with other paper choices this must run again to offer them.
      InitAvailablePaperSizes(printerViewModel, printerViewModel.PrinterSettings);
      InitAvailablePaperSources(printerViewModel, printerViewModel.PrinterSettings);
      // is always portrait and landscape in at least older windows version
      InitAvailablePaperOrientations(printerViewModel);
      // Scale configurations are only offered here; ScaleType itself keeps its default until set
      // by usage.
      InitScaleConfigs(printerViewModel);
      // initialize all configurable printer margins
      // normal margins are used by default
      InitPrinterMargins(printerViewModel);
      // Set last, so IsInitialized only becomes true after every list and the default margin type
      // are in place.
      printerViewModel.IsInitialized = true;
    }

    /// <summary>
    /// inits the printer view models list of paper sizes with values from the printer settings
    /// </summary>
    /// <param name="pVm"></param>
    /// <param name="printerSettings"></param>
    /// <remarks>paper sizes without a name are skipped</remarks>
    private static void InitAvailablePaperSizes( PrinterViewModel pVm, PrinterSettings printerSettings)
    {
      pVm.AvailablePaperSizes.Clear();
      // Unnamed sizes are left out because PaperName selects entries by name and ignores empty
      // names anyway.
      var paperSizes = printerSettings.PaperSizes.OfType<PaperSize>().Where(p=>!string.IsNullOrEmpty(p.PaperName));
      paperSizes.ForEach(p => pVm.AvailablePaperSizes.Add(p));
    }

    /// <summary>
    /// inits the printer view models list of paper sources with values from the printer settings
    /// </summary>
    /// <param name="pVm"></param>
    /// <param name="printerSettings"></param>
    /// <remarks>paper sources without a name are skipped</remarks>
    private static void InitAvailablePaperSources(PrinterViewModel pVm, PrinterSettings printerSettings)
    {
      pVm.AvailablePaperSources.Clear(); // safety clear
      // Unnamed sources are left out for the same reason, as PaperSource selects only by a
      // non-empty SourceName.
      var paperSources = printerSettings.PaperSources.OfType<PaperSource>().Where( ps=>!string.IsNullOrEmpty( ps.SourceName ));
      paperSources.ForEach( ps => pVm.AvailablePaperSources.Add( ps ) );
    }

    /// <summary>
    /// inits the printer view models list of paper orientations with all possible values
    /// </summary>
    /// <param name="pVm"></param>
    /// <remarks>values are portrait and landscape only</remarks>
    private static void InitAvailablePaperOrientations(PrinterViewModel pVm)
    {
      pVm.AvailablePaperOrientations.Clear(); // safety clear
      pVm.AvailablePaperOrientations.Add(new PaperOrientation { Name = PrintPreview.PrinterViewModel_Portrait, Landscape = false});
      pVm.AvailablePaperOrientations.Add(new PaperOrientation { Name = PrintPreview.PrinterViewModel_Landscape, Landscape = true });
    }

    /// <summary>
    /// inits the printer view models list of scaling configuration
    /// this include: 
    /// none -> ScaleType = no scaling
    /// pagewidth -> ScaleType = fit to pages width
    /// singlepage -> ScaleType = fit to single page
    /// customscaling -> ScaleType = custom scaling
    /// which can be used for enabling / disabling the respective ui parts
    /// </summary>
    /// <param name="pVm"></param>
    private static void InitScaleConfigs(PrinterViewModel pVm)
    {
      pVm.AvailableScaleScaleConfigurations.Clear(); // safety clear
      pVm.AvailableScaleScaleConfigurations.Add( new ScaleConfiguration( ScaleType.NoScaling ) );
      pVm.AvailableScaleScaleConfigurations.Add( new ScaleConfiguration( ScaleType.FitContentToPagesWidth ) );
      pVm.AvailableScaleScaleConfigurations.Add( new ScaleConfiguration( ScaleType.FitContentToSinglePage ) );
      pVm.AvailableScaleScaleConfigurations.Add( new ScaleConfiguration( ScaleType.CustomScaling ) );
    }

    /// <summary>
    /// inits the printer view models list of printer margins
    /// this includes:
    /// Normal margins
    /// Slim margins
    /// Medium margins
    /// Wide margins
    /// Custom margins
    /// which can be apllied directly to the PrinterSettings margins
    /// </summary>
    /// <param name="pVm"></param>
    /// <remarks>default is normal margins</remarks>
    private static void InitPrinterMargins(PrinterViewModel pVm)
    {
      pVm.AvailablePrinterMargins.Clear(); // safety clear
      // Custom must be in this list, or UpdateCustomMargins does nothing and MarginType.Custom is
      // refused.
      pVm.AvailablePrinterMargins.Add(PrinterMarginsVmFactory.Create(MarginType.Normal));
      pVm.AvailablePrinterMargins.Add(PrinterMarginsVmFactory.Create(MarginType.Slim));
      pVm.AvailablePrinterMargins.Add(PrinterMarginsVmFactory.Create(MarginType.Medium));
      pVm.AvailablePrinterMargins.Add(PrinterMarginsVmFactory.Create(MarginType.Wide));
      pVm.AvailablePrinterMargins.Add(PrinterMarginsVmFactory.Create(MarginType.Custom));

      // Must come after the list is filled, because the MarginType setter ignores types not in it;
      // this also copies the Normal margins into PrinterSettings and raises ConfigurationChanged.
      pVm.MarginType = MarginType.Normal;
    }
  }
}
