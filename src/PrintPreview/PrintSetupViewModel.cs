/*
 * View model for choosing a printer, raising PropertyChanged for both the selected name and the
 * selected PrinterViewModel. Setting SelectedPrinterFullName looks up the matching entry in
 * AvailablePrinters and assigns SelectedPrinter. That setter initializes the model on first use
 * and hands the outgoing and incoming printers to PrinterHelper.TryMergePrinterSettings before
 * swapping. The constructor restores the stored selection, and PersistSettings writes the name and
 * printer settings back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vector.ITE.PersistentStorage;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    public class PrintSetupViewModel : INotifyPropertyChanged
    {
        #region public Members

        public List<PrinterViewModel> AvailablePrinters { get; set; }

        private string mSelectedPrinterFullName;

        public string SelectedPrinterFullName
        {
            get { return mSelectedPrinterFullName; }
            set
            {
                if (value == mSelectedPrinterFullName)
                {
                    // Returning early on an unchanged name avoids a redundant event and a repeated
                    // lookup.
                    return;
                }

                mSelectedPrinterFullName = value;
                OnPropertyChanged("SelectedPrinterFullName");

                // also update the viewmodel. Only in one direction, because there cannot be two different Selected PrinterFullNames
                // there is ony one AvailablePrinters, that would be selected by two SelectedPrinterFullName
                SelectedPrinter = GetSelectedPrinterViewModel();
            }
        }

        private PrinterViewModel mSelectedPrinter;

        public PrinterViewModel SelectedPrinter
        {
            get { return mSelectedPrinter; }
            set
            {
                // The static Equals handles null on either side, so clearing an already empty
                // selection does nothing.
                if (Equals(value, mSelectedPrinter))
                {
                    return;
                }

                // A null value skips initialization, but TryMergePrinterSettings is still called,
                // with the new value and possibly the old one null.
                if (value != null && !value.IsInitialized)
                {
                    PrinterViewModelFactory.InitViewModel(value);
                }
                PrinterHelper.TryMergePrinterSettings(mSelectedPrinter, value); // merge previous settings

                mSelectedPrinter = value;
          
                OnPropertyChanged("SelectedPrinter");
            }
        }

        #endregion

        #region internal Members...

        internal PrintSetupViewModel()
        {
            // The list must exist before the name is set, because the name setter searches
            // AvailablePrinters.
            AvailablePrinters = PrinterHelper.GetAvailablePrinterViewModels().ToList();
            // The stored name is read under the key SelectedPrinter, with the default printer
            // passed as the fallback value.
            SelectedPrinterFullName = PersistentStorageService.Instance.ApplicationUserData.GetValue(EnumSettingsOwner.User, "SelectedPrinter", PrinterHelper.GetDefaultPrinter());
            // If the name matches no available printer, the selection stays null and there are no
            // stored settings to read.
            if (SelectedPrinter != null)
            {
                PersistencyHelper.ReadFromPersitency(SelectedPrinter);
            }
        }

        #endregion

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        private PrinterViewModel GetSelectedPrinterViewModel()
        {
            // Matching is by exact FullName, and the first match wins. An unknown name yields
            // null.
            return AvailablePrinters.FirstOrDefault(p => p.FullName == SelectedPrinterFullName);
        }

        public void PersistSettings()
        {
            PersistentStorageService.Instance.ApplicationUserData.SetValue(EnumSettingsOwner.User, "SelectedPrinter", SelectedPrinterFullName);
            PersistencyHelper.WriteToPersistency(SelectedPrinter);
        }
    }
}
