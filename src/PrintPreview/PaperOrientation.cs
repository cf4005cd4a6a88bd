/*
 * Pairs a display name with a landscape flag for an orientation choice.
 */
namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   public class PaperOrientation
   {
      public string Name { get; set; }
      public bool Landscape { get; set; }
   }
}
