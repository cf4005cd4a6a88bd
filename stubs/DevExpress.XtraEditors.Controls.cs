// Stand-in for the DevExpress WinForms editor helper types (namespace DevExpress.XtraEditors.Controls),
// which no package registry here serves. Only what this library's files use.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Border style of an editor or grid.
    /// </summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }
}
