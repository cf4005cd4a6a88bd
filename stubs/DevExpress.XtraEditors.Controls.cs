// Stand-in for the DevExpress WinForms editor helper types (namespace DevExpress.XtraEditors.Controls),
// which no package registry here serves. Only what this library's files use.
using System.Drawing;
using DevExpress.Utils;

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

    /// <summary>
    /// The kind of an editor button, which chooses its glyph.
    /// </summary>
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo
    }

    /// <summary>
    /// How a look-up editor fits its drop-down columns to their content.
    /// </summary>
    public enum BestFitMode
    {
        None,
        BestFit,
        BestFitResizePopup
    }

    /// <summary>
    /// A button inside a button editor. The stand-in editors use the Windows Forms controls' own
    /// buttons (drop-down arrow, spin arrows), so these settings are only kept.
    /// </summary>
    public class EditorButton
    {
        /// <summary>
        /// Creates a button of the default kind.
        /// </summary>
        public EditorButton()
        {
            Enabled = true;
            Visible = true;
        }

        /// <summary>
        /// Creates a button with every setting the designer writes out.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            Appearance = appearance;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
            EnableImageTransparency = enableImageTransparency;
        }

        public ButtonPredefines Kind { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
        public bool Enabled { get; private set; }
        public bool Visible { get; private set; }
        public bool IsLeft { get; private set; }
        public ImageLocation ImageLocation { get; private set; }
        public Image Image { get; private set; }
        public KeyShortcut Shortcut { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string ToolTip { get; private set; }
        public object Tag { get; private set; }
        public SuperToolTip SuperTip { get; private set; }
        public bool EnableImageTransparency { get; private set; }
    }

    /// <summary>
    /// A column of a look-up editor's drop-down: the item property it shows, with caption, relative
    /// width and alignment. Only visible columns are drawn.
    /// </summary>
    public class LookUpColumnInfo
    {
        /// <summary>
        /// Creates a column with every setting the designer writes out.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }

        public string FieldName { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
        public FormatType FormatType { get; private set; }
        public string FormatString { get; private set; }
        public bool Visible { get; private set; }
        public HorzAlignment Alignment { get; private set; }
    }
}
