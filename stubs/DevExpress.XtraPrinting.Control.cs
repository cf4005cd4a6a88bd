// Stand-in for the DevExpress print preview control (namespace DevExpress.XtraPrinting.Control), which
// no package registry here serves. It shows the pages of a printing system fitted into the control,
// pages through them, and lets the user drag the page margins.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    /// <summary>
    /// Print preview: shows the selected page of a <see cref="PrintingSystemBase"/>, scaled to fit,
    /// and, while <see cref="ShowPageMargins"/> is set, the margins, which the user can drag.
    /// </summary>
    public class PrintControl : UserControl
    {
        /// <summary>
        /// Space around and between the pages, in pixels.
        /// </summary>
        private const int PageGap = 10;

        /// <summary>
        /// How near to a margin line, in pixels, the mouse grips it.
        /// </summary>
        private const int GripDistance = 4;

        /// <summary>
        /// The smallest width and height left inside the margins, in hundredths of an inch.
        /// </summary>
        private const int MinContentSize = 100;

        /// <summary>
        /// The page margin that is dragged.
        /// </summary>
        private enum MarginSide
        {
            None,
            Left,
            Top,
            Right,
            Bottom
        }

        /// <summary>
        /// Horizontal scroll bar. The page is always fitted into the control, so it has nothing to
        /// scroll and stays disabled.
        /// </summary>
        protected HScrollBar hScrollBar;

        /// <summary>
        /// Vertical scroll bar; it pages through the document.
        /// </summary>
        protected VScrollBar vScrollBar;

        /// <summary>
        /// The square between the two scroll bars.
        /// </summary>
        protected Panel sidePanel;

        private PrintingSystemBase mPrintingSystem;
        private int mSelectedPageIndex;
        private int mPageColumns = 1;
        private int mPageRows = 1;
        private bool mShowPageMargins;
        private MarginSide mDragSide = MarginSide.None;
        private Margins mDragMargins;
        private Point mDragLocation;

        /// <summary>
        /// Creates an empty preview.
        /// </summary>
        public PrintControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.AppWorkspace;
            IsMetric = RegionInfo.CurrentRegion.IsMetric;
            SelectedPageBorderColor = SystemColors.Highlight;
            SelectedPageBorderWidth = 2;
            TooltipFont = DefaultFont;

            hScrollBar = new HScrollBar { Enabled = false };
            vScrollBar = new VScrollBar { Minimum = 0, Maximum = 0, SmallChange = 1, LargeChange = 1 };
            vScrollBar.ValueChanged += (sender, args) => SelectedPageIndex = vScrollBar.Value;
            sidePanel = new Panel();
            Controls.Add(hScrollBar);
            Controls.Add(vScrollBar);
            Controls.Add(sidePanel);
            // Bindings such as ShowPageMargins follow their view model under Mono too.
            DevExpress.XtraEditors.BoundValueRefresher.Attach(this);
        }

        /// <summary>
        /// Raised when another page is selected.
        /// </summary>
        public event EventHandler SelectedPageChanged;

        /// <summary>
        /// Raised when <see cref="ShowPageMargins"/> changes.
        /// </summary>
        public event EventHandler ShowPageMarginsChanged;

        /// <summary>
        /// The printing system whose pages are shown.
        /// </summary>
        public PrintingSystemBase PrintingSystem
        {
            get { return mPrintingSystem; }
            set
            {
                if (mPrintingSystem != null)
                {
                    mPrintingSystem.AfterBuildPages -= PrintingSystemOnAfterBuildPages;
                }
                mPrintingSystem = value;
                if (mPrintingSystem != null)
                {
                    mPrintingSystem.AfterBuildPages += PrintingSystemOnAfterBuildPages;
                }
                UpdatePages();
            }
        }

        /// <summary>
        /// The position in <see cref="PrintingSystemBase.Pages"/> of the selected page, which is shown
        /// first. Values outside the pages are brought to the nearest page.
        /// </summary>
        public int SelectedPageIndex
        {
            get { return mSelectedPageIndex; }
            set
            {
                var pageIndex = Math.Max(0, Math.Min(value, PageCount - 1));
                if (pageIndex == mSelectedPageIndex)
                {
                    return;
                }
                mSelectedPageIndex = pageIndex;
                vScrollBar.Value = pageIndex;
                Invalidate();
                var handler = SelectedPageChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// True to show the page margins as dashed lines that the user can drag.
        /// </summary>
        public bool ShowPageMargins
        {
            get { return mShowPageMargins; }
            set
            {
                if (mShowPageMargins == value)
                {
                    return;
                }
                mShowPageMargins = value;
                Invalidate();
                var handler = ShowPageMarginsChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// True to show margin values in millimetres while a margin is dragged, false for inches.
        /// </summary>
        public bool IsMetric { get; set; }

        /// <summary>
        /// Font of the margin value shown while a margin is dragged.
        /// </summary>
        public Font TooltipFont { get; set; }

        /// <summary>
        /// Colour of the border around the selected page.
        /// </summary>
        public Color SelectedPageBorderColor { get; set; }

        /// <summary>
        /// Width in pixels of the border around the selected page; 0 for none.
        /// </summary>
        public int SelectedPageBorderWidth { get; set; }

        /// <summary>
        /// Selects the first page.
        /// </summary>
        public void SelectFirstPage()
        {
            SelectedPageIndex = 0;
        }

        /// <summary>
        /// Shows the pages in a grid of the given number of columns and rows, from the selected page on.
        /// </summary>
        public void SetPageView(int columns, int rows)
        {
            mPageColumns = Math.Max(1, columns);
            mPageRows = Math.Max(1, rows);
            Invalidate();
        }

        /// <summary>
        /// Carries out a command. This preview has no margins panel, so
        /// <see cref="PrintingSystemCommand.HideMarginsPanel"/> leaves nothing to hide.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            // The only command, HideMarginsPanel, finds no panel: margins are dragged on the page.
        }

        /// <summary>
        /// Handles a key pressed in the preview: Page Down and Page Up select the next and the
        /// previous page.
        /// </summary>
        /// <returns>True if the key was handled.</returns>
        protected virtual bool HandleKey(Keys key)
        {
            switch (key)
            {
                case Keys.PageDown:
                    SelectedPageIndex++;
                    return true;
                case Keys.PageUp:
                    SelectedPageIndex--;
                    return true;
                default:
                    return false;
            }
        }

        /// <inheritdoc />
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return HandleKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <inheritdoc />
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var barWidth = SystemInformation.VerticalScrollBarWidth;
            var barHeight = SystemInformation.HorizontalScrollBarHeight;
            vScrollBar.SetBounds(ClientSize.Width - barWidth, 0, barWidth, ClientSize.Height - barHeight);
            hScrollBar.SetBounds(0, ClientSize.Height - barHeight, ClientSize.Width - barWidth, barHeight);
            sidePanel.SetBounds(ClientSize.Width - barWidth, ClientSize.Height - barHeight, barWidth, barHeight);
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (var cell = 0; cell < mPageColumns * mPageRows; cell++)
            {
                var pageIndex = mSelectedPageIndex + cell;
                if (pageIndex >= PageCount)
                {
                    break;
                }
                var page = mPrintingSystem.Pages[pageIndex];
                var bounds = GetPageBounds(cell, page);
                if (bounds.Width <= 0 || bounds.Height <= 0)
                {
                    break;
                }
                DrawPage(e.Graphics, page, bounds, cell == 0);
            }
        }

        /// <inheritdoc />
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            var side = HitTestMargin(e.Location);
            if (side != MarginSide.None)
            {
                mDragSide = side;
                mDragMargins = (Margins)mPrintingSystem.PageMargins.Clone();
                mDragLocation = e.Location;
                Capture = true;
            }
        }

        /// <inheritdoc />
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mDragSide == MarginSide.None)
            {
                var side = HitTestMargin(e.Location);
                Cursor = side == MarginSide.Left || side == MarginSide.Right ? Cursors.SizeWE
                    : side == MarginSide.Top || side == MarginSide.Bottom ? Cursors.SizeNS
                    : Cursors.Default;
                return;
            }
            var page = mPrintingSystem.Pages[mSelectedPageIndex];
            var bounds = GetPageBounds(0, page);
            var scale = (float)bounds.Width / page.PageSize.Width;
            var width = page.PageSize.Width;
            var height = page.PageSize.Height;
            switch (mDragSide)
            {
                case MarginSide.Left:
                    mDragMargins.Left = Clamp((e.X - bounds.Left) / scale, width - mDragMargins.Right);
                    break;
                case MarginSide.Right:
                    mDragMargins.Right = Clamp((bounds.Right - e.X) / scale, width - mDragMargins.Left);
                    break;
                case MarginSide.Top:
                    mDragMargins.Top = Clamp((e.Y - bounds.Top) / scale, height - mDragMargins.Bottom);
                    break;
                case MarginSide.Bottom:
                    mDragMargins.Bottom = Clamp((bounds.Bottom - e.Y) / scale, height - mDragMargins.Top);
                    break;
            }
            mDragLocation = e.Location;
            Invalidate();
        }

        /// <inheritdoc />
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (mDragSide == MarginSide.None)
            {
                return;
            }
            var margins = mDragMargins;
            mDragSide = MarginSide.None;
            mDragMargins = null;
            Capture = false;
            Invalidate();
            if (!margins.Equals(mPrintingSystem.PageMargins))
            {
                mPrintingSystem.ChangePageMargins(margins);
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && mPrintingSystem != null)
            {
                mPrintingSystem.AfterBuildPages -= PrintingSystemOnAfterBuildPages;
            }
            base.Dispose(disposing);
        }

        private int PageCount
        {
            get { return mPrintingSystem == null ? 0 : mPrintingSystem.PageCount; }
        }

        private static int Clamp(float margin, int roomForBoth)
        {
            return (int)Math.Round(Math.Max(0f, Math.Min(margin, roomForBoth - MinContentSize)));
        }

        private void PrintingSystemOnAfterBuildPages(object sender, EventArgs e)
        {
            UpdatePages();
        }

        /// <summary>
        /// Fits the scroll bar and the selection to the pages and redraws them.
        /// </summary>
        private void UpdatePages()
        {
            vScrollBar.Maximum = Math.Max(0, PageCount - 1);
            SelectedPageIndex = mSelectedPageIndex;
            Invalidate();
        }

        /// <summary>
        /// The bounds in pixels of the page shown in the given cell of the page grid, fitted into the
        /// cell with the page's proportions kept.
        /// </summary>
        private Rectangle GetPageBounds(int cell, Page page)
        {
            var area = ClientRectangle;
            if (vScrollBar.Visible)
            {
                area.Width -= vScrollBar.Width;
            }
            if (hScrollBar.Visible)
            {
                area.Height -= hScrollBar.Height;
            }
            var cellWidth = (area.Width - PageGap) / mPageColumns - PageGap;
            var cellHeight = (area.Height - PageGap) / mPageRows - PageGap;
            var scale = Math.Min((float)cellWidth / page.PageSize.Width, (float)cellHeight / page.PageSize.Height);
            var width = (int)(page.PageSize.Width * scale);
            var height = (int)(page.PageSize.Height * scale);
            var cellLeft = area.Left + PageGap + (cell % mPageColumns) * (cellWidth + PageGap);
            var cellTop = area.Top + PageGap + (cell / mPageColumns) * (cellHeight + PageGap);
            return new Rectangle(cellLeft + (cellWidth - width) / 2, cellTop + (cellHeight - height) / 2, width, height);
        }

        private void DrawPage(Graphics graphics, Page page, Rectangle bounds, bool selected)
        {
            graphics.FillRectangle(Brushes.White, bounds);

            page.Draw(graphics, bounds);

            var borderWidth = selected ? SelectedPageBorderWidth : 1;
            if (borderWidth > 0)
            {
                using (var pen = new Pen(selected ? SelectedPageBorderColor : SystemColors.ControlDark, borderWidth))
                {
                    var offset = borderWidth / 2f;
                    graphics.DrawRectangle(pen, bounds.Left - offset, bounds.Top - offset, bounds.Width + 2 * offset - 1, bounds.Height + 2 * offset - 1);
                }
            }

            if (selected && ShowPageMargins)
            {
                DrawMargins(graphics, page, bounds);
            }
        }

        private void DrawMargins(Graphics graphics, Page page, Rectangle bounds)
        {
            var scale = (float)bounds.Width / page.PageSize.Width;
            var margins = mDragMargins ?? mPrintingSystem.PageMargins;
            using (var pen = new Pen(SystemColors.ControlDarkDark) { DashStyle = DashStyle.Dash })
            {
                var left = bounds.Left + margins.Left * scale;
                var right = bounds.Right - margins.Right * scale;
                var top = bounds.Top + margins.Top * scale;
                var bottom = bounds.Bottom - margins.Bottom * scale;
                graphics.DrawLine(pen, left, bounds.Top, left, bounds.Bottom);
                graphics.DrawLine(pen, right, bounds.Top, right, bounds.Bottom);
                graphics.DrawLine(pen, bounds.Left, top, bounds.Right, top);
                graphics.DrawLine(pen, bounds.Left, bottom, bounds.Right, bottom);
            }

            if (mDragSide == MarginSide.None)
            {
                return;
            }
            var value = mDragSide == MarginSide.Left ? margins.Left
                : mDragSide == MarginSide.Right ? margins.Right
                : mDragSide == MarginSide.Top ? margins.Top
                : margins.Bottom;
            var text = IsMetric
                ? string.Format(CultureInfo.CurrentCulture, "{0:0.0} mm", value * 0.254)
                : string.Format(CultureInfo.CurrentCulture, "{0:0.00} in", value / 100.0);
            var textSize = graphics.MeasureString(text, TooltipFont);
            var textBounds = new RectangleF(mDragLocation.X + 12, mDragLocation.Y + 12, textSize.Width + 4, textSize.Height + 2);
            graphics.FillRectangle(SystemBrushes.Info, textBounds);
            graphics.DrawRectangle(SystemPens.InfoText, textBounds.X, textBounds.Y, textBounds.Width, textBounds.Height);
            graphics.DrawString(text, TooltipFont, SystemBrushes.InfoText, textBounds.X + 2, textBounds.Y + 1);
        }

        /// <summary>
        /// The margin of the selected page whose line is at the given point, if margins are shown.
        /// </summary>
        private MarginSide HitTestMargin(Point location)
        {
            if (!ShowPageMargins || mSelectedPageIndex >= PageCount)
            {
                return MarginSide.None;
            }
            var page = mPrintingSystem.Pages[mSelectedPageIndex];
            var bounds = GetPageBounds(0, page);
            var scale = (float)bounds.Width / page.PageSize.Width;
            var margins = mPrintingSystem.PageMargins;
            var grip = Rectangle.Inflate(bounds, GripDistance, GripDistance);
            if (!grip.Contains(location))
            {
                return MarginSide.None;
            }
            if (Math.Abs(location.X - (bounds.Left + margins.Left * scale)) <= GripDistance)
            {
                return MarginSide.Left;
            }
            if (Math.Abs(location.X - (bounds.Right - margins.Right * scale)) <= GripDistance)
            {
                return MarginSide.Right;
            }
            if (Math.Abs(location.Y - (bounds.Top + margins.Top * scale)) <= GripDistance)
            {
                return MarginSide.Top;
            }
            if (Math.Abs(location.Y - (bounds.Bottom - margins.Bottom * scale)) <= GripDistance)
            {
                return MarginSide.Bottom;
            }
            return MarginSide.None;
        }
    }
}
