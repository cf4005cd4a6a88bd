// Stand-in for the shared appearance and utility types of the DevExpress WinForms suite, which
// no package registry here serves. Only the members this library's designer files set are here;
// the editors in the other DevExpress.*.cs files read them where the Windows Forms controls
// they are built on have a matching setting.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Horizontal alignment of a text.
    /// </summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    /// <summary>
    /// Draws the text of a cell of the editors and grids, on one line, cut off with an ellipsis where
    /// it does not fit.
    /// </summary>
    internal static class CellText
    {
        public static void Draw(Graphics graphics, string text, Font font, Rectangle bounds, HorzAlignment alignment, Color color)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            switch (alignment)
            {
                case HorzAlignment.Center:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case HorzAlignment.Far:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            TextRenderer.DrawText(graphics, text, font, bounds, color, flags);
        }
    }

    /// <summary>
    /// How a value is formatted for display.
    /// </summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>
    /// A Boolean that may also stay at its default.
    /// </summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    /// <summary>
    /// Which settings of an <see cref="AppearanceObject"/> are in force.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Text layout settings of an appearance.
    /// </summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// Colours and font of a control or of a part of it.
    /// </summary>
    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
    }

    /// <summary>
    /// An appearance that the designer writes out, here the same as <see cref="AppearanceObject"/>.
    /// </summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>
    /// A keyboard shortcut of an editor button.
    /// </summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>
    /// A tool tip with several parts; the designer files only pass it on, as null.
    /// </summary>
    public class SuperToolTip
    {
    }
}
