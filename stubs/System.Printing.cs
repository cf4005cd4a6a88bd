// Stand-in for System.Printing, the Windows print-server API (System.Printing.dll), which Mono
// does not have. It hands on to the printers that System.Drawing.Printing lists (CUPS here): a
// queue for each name in PrinterSettings.InstalledPrinters, the default printer of a new
// PrinterSettings, and each queue's driver (the printer's make and model) read from CUPS.
// Only what this library's files use.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Printing
{
    /// <summary>
    /// The print server of the local machine, through which its print queues are listed.
    /// </summary>
    public class LocalPrintServer
    {
        /// <summary>
        /// Gets the queue of the system's default printer, or null when there is none.
        /// </summary>
        public PrintQueue DefaultPrintQueue
        {
            get
            {
                var printerName = new PrinterSettings().PrinterName;
                return string.IsNullOrEmpty(printerName) ? null : new PrintQueue(this, printerName);
            }
        }

        /// <summary>
        /// Gets a queue for each installed printer, in the order the system lists them.
        /// </summary>
        public IEnumerable<PrintQueue> GetPrintQueues()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().Select(name => new PrintQueue(this, name)).ToList();
        }

        /// <summary>
        /// Gets the make and model CUPS holds for the printer, or null when it holds none.
        /// </summary>
        internal string GetDriverName(string printerName)
        {
            IntPtr dests;
            var destCount = cupsGetDests(out dests);
            try
            {
                var dest = cupsGetDest(printerName, null, destCount, dests);
                if (dest == IntPtr.Zero)
                {
                    return null;
                }
                var cupsDest = (CupsDest)Marshal.PtrToStructure(dest, typeof(CupsDest));
                return Marshal.PtrToStringAnsi(cupsGetOption("printer-make-and-model", cupsDest.NumOptions, cupsDest.Options));
            }
            finally
            {
                cupsFreeDests(destCount, dests);
            }
        }

        /// <summary>
        /// Layout of libcups' cups_dest_t.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CupsDest
        {
            public IntPtr Name;
            public IntPtr Instance;
            public int IsDefault;
            public int NumOptions;
            public IntPtr Options;
        }

        [DllImport("libcups")]
        private static extern int cupsGetDests(out IntPtr dests);

        [DllImport("libcups")]
        private static extern IntPtr cupsGetDest(string name, string instance, int numDests, IntPtr dests);

        [DllImport("libcups")]
        private static extern IntPtr cupsGetOption(string name, int numOptions, IntPtr options);

        [DllImport("libcups")]
        private static extern void cupsFreeDests(int numDests, IntPtr dests);
    }

    /// <summary>
    /// One printer's queue.
    /// </summary>
    public class PrintQueue
    {
        /// <summary>
        /// Creates the queue of the named printer on the given server.
        /// </summary>
        public PrintQueue(LocalPrintServer printServer, string printQueueName)
        {
            Name = printQueueName;
            // CUPS names carry no server part, so the full name is the name.
            FullName = printQueueName;
            var driverName = printServer.GetDriverName(printQueueName);
            QueueDriver = driverName == null ? null : new PrintDriver(driverName);
        }

        /// <summary>
        /// Gets the queue's name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the queue's full name, as System.Drawing.Printing.PrinterSettings.PrinterName takes it.
        /// </summary>
        public string FullName { get; private set; }

        /// <summary>
        /// Gets the printer's driver, or null when the system names none.
        /// </summary>
        public PrintDriver QueueDriver { get; private set; }
    }

    /// <summary>
    /// A printer driver.
    /// </summary>
    public class PrintDriver
    {
        /// <summary>
        /// Creates a driver of the given name.
        /// </summary>
        public PrintDriver(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets the driver's name.
        /// </summary>
        public string Name { get; private set; }
    }

    /// <summary>
    /// The settings of one print job.
    /// </summary>
    public class PrintTicket
    {
        /// <summary>
        /// Gets or sets how many copies are printed.
        /// </summary>
        public int? CopyCount { get; set; }

        /// <summary>
        /// Gets or sets the orientation of the pages.
        /// </summary>
        public PageOrientation? PageOrientation { get; set; }

        /// <summary>
        /// Gets or sets the size of the paper.
        /// </summary>
        public PageMediaSize PageMediaSize { get; set; }
    }

    /// <summary>
    /// Orientation of the printed pages.
    /// </summary>
    public enum PageOrientation
    {
        Landscape,
        Portrait
    }

    /// <summary>
    /// Size of the paper, in device independent pixels (1/96 inch).
    /// </summary>
    public class PageMediaSize
    {
        /// <summary>
        /// Creates a paper size of the given width and height in 1/96 inch.
        /// </summary>
        public PageMediaSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Gets the paper's width in 1/96 inch.
        /// </summary>
        public double? Width { get; private set; }

        /// <summary>
        /// Gets the paper's height in 1/96 inch.
        /// </summary>
        public double? Height { get; private set; }
    }
}
