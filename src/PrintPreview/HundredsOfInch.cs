namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   /// <summary>
   /// Immutable length in hundredths of an inch, which is the unit that System.Drawing printing
   /// uses for margins and paper sizes.
   /// </summary>
   public class HundredsOfInch
   {
      private readonly double mValue;

      private HundredsOfInch(double value)
      {
         mValue = value;
      }

      public double Value => mValue;

      public static HundredsOfInch FromHundredsOfInch(double value)
      {
         return new HundredsOfInch(value);
      }

      public static HundredsOfInch FromMillimeter(double value)
      {
         // 1 inch is 25.4 mm; for example, 25.4 mm becomes 100.
         return new HundredsOfInch(value / 25.4 * 100);
      }

      public double ToMillimeter()
      {
         return (mValue / 100) * 25.4;
      }

      public static HundredsOfInch FromCentimeter(double value)
      {
         return new HundredsOfInch(value / 2.54 * 100);
      }

      public double ToCentimeter()
      {
         // Same as ToMillimeter divided by 10; for example, 254 becomes 6.45 cm.
         return (mValue / 100) * 25.4 / 10;
      }

      /// <summary>
      /// Converts Hundreds of an Inch in Device Independent Points
      /// </summary>
      /// <remarks>DIP = 96th of an inch = 100th of inch * 96 / 100</remarks>
      /// <returns></returns>
      public double ToDip()
      {
         // For example, 100 (one inch) becomes 96 DIPs.
         return (mValue * 96 / 100);
      }
   }
}
