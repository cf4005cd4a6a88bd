/*
 * Represents one page chosen for printing by its 1-based page number, with equality, hashing and
 * ordering all based on that number, so pages can be compared, sorted or used as hash keys.
 */
using System;

namespace Vector.ITE.ApplicationReusables.PrintPreview
{
   public class PageToPrint : IComparable
   {
      public PageToPrint(int pageNumber)
      {
         PageNumber = pageNumber;
      }

      public int PageNumber { get; set; }
      /// <summary>
      /// Zero-based position for the source paginator; page 3 gives index 2.
      /// </summary>
      public int Index => PageNumber - 1;

      protected bool Equals(PageToPrint other)
      {
         return PageNumber == other.PageNumber;
      }

      public override bool Equals(object obj)
      {
         if (ReferenceEquals(null, obj)) return false;
         if (ReferenceEquals(this, obj)) return true;
         // Exact type comparison, so a derived instance never equals a base instance.
         if (obj.GetType() != GetType()) return false;
         return Equals((PageToPrint)obj);
      }

      public override int GetHashCode()
      {
         return PageNumber;
      }

      public static bool operator ==(PageToPrint left, PageToPrint right)
      {
         return Equals(left, right);
      }

      public static bool operator !=(PageToPrint left, PageToPrint right)
      {
         return !Equals(left, right);
      }

      public int CompareTo(object other)
      {
         var otherPage = other as PageToPrint;
         if (otherPage != null) return PageNumber.CompareTo(otherPage.PageNumber);
         // Any other non-null argument goes to int.CompareTo(object), which throws
         // ArgumentException unless it is a boxed int; null returns 1.
         return other != null ? PageNumber.CompareTo(other) : 1;
      }
   }
}
