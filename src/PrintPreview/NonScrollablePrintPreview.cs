/*
 * Extends the DevExpress print control so the scroll bars and side panel are shown or hidden
 * together, and a plain P key press is taken as handled by this control.
 */
using DevExpress.XtraPrinting.Control;
using System.Windows.Forms;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   internal class NonScrollablePrintPreview : PrintControl
   {
      /// <summary>
      /// Set visibility of scrollbars
      /// </summary>
      public bool ShowScrollBar
      {
         get { return mShowScrollBar; }
         set
         {
            // The field is set first so the getter reports the new value; both scroll bars and the
            // side panel then take the same visibility.
            mShowScrollBar = value;
            hScrollBar.Visible = value;
            vScrollBar.Visible = value;
            sidePanel.Visible = value;
         }
      }

      public bool DisableScrolling
      {
         get;
         set;
      }

      private bool mShowScrollBar;

      /// <summary>
      /// Disable Print shortcut
      /// </summary>
      /// <param name="key"></param>
      /// <returns></returns>
      protected override bool HandleKey(Keys key)
      {
         // The || short-circuits, so for exactly Keys.P true is returned and base.HandleKey is
         // never called; every other key gets the base result.
         return key == Keys.P || base.HandleKey(key);
      }
   }
}
