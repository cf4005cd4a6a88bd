using System.Drawing;

namespace Vector.ITE.SharedResources.Generic
{
    /// <summary>
    /// The common images of the user interface, looked up by index.
    /// </summary>
    public class MainImageList
    {
        #region // nested types

        /// <summary>
        /// The images of the list.
        /// </summary>
        public enum IconIndex
        {
            /// <summary>
            /// Arrow pointing down, hovered look.
            /// </summary>
            ArrowDownHover,

            /// <summary>
            /// Arrow pointing up, hovered look.
            /// </summary>
            ArrowUpHover
        }

        #endregion // nested types

        #region // fields

        private const int ImageSize = 16;

        private static readonly MainImageList sInstance = new MainImageList();

        #endregion // fields

        #region // constructor

        private MainImageList()
        {
        }

        #endregion // constructor

        #region // properties

        /// <summary>
        /// Gets the one instance.
        /// </summary>
        public static MainImageList Instance
        {
            get
            {
                return sInstance;
            }
        }

        #endregion // properties

        #region // public methods

        /// <summary>
        /// Gets a new image for the index; the caller owns it.
        /// The art of the images is not part of this library, so every index gives a transparent
        /// 16x16 placeholder.
        /// </summary>
        /// <param name="index">The image wanted.</param>
        /// <returns>A new image.</returns>
        public Image GetImage(IconIndex index)
        {
            // A new 32 bpp ARGB bitmap is fully transparent.
            return new Bitmap(ImageSize, ImageSize);
        }

        #endregion // public methods
    }
}
