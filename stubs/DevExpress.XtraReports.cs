// Stand-in for the report interface of the DevExpress reporting suite (namespace DevExpress.XtraReports),
// which no package registry here serves. Only what this library's files use.
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports
{
    /// <summary>
    /// A report: something that lays its content out into the pages of a printing system.
    /// </summary>
    public interface IReport
    {
        /// <summary>
        /// The printing system that holds the report's pages and prints them.
        /// </summary>
        PrintingSystemBase PrintingSystemBase { get; }
    }
}
