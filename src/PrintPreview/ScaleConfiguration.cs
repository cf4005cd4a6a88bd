/*
 * Pairs a ScaleType with a display name taken from the PrintPreview resource class.
 */
namespace Vector.ITE.ApplicationReusables.PrintPreview
{
    public class ScaleConfiguration
    {
        public ScaleConfiguration(ScaleType scaleType)
        {
            ScaleType = scaleType;
        }

        public ScaleType ScaleType { get; private set; }

        public string Name
        {
            get
            {
                switch (ScaleType)
                {
                    case ScaleType.NoScaling:
                        return PrintPreview.ScaleConfiguration_NoScaling;

                    case ScaleType.FitContentToPagesWidth:
                        return PrintPreview.ScaleConfiguration_FitContentToPageWidth;

                    case ScaleType.FitContentToSinglePage:
                        return PrintPreview.ScaleConfiguration_FitContentToSinglePage;

                    case ScaleType.CustomScaling:
                        return PrintPreview.ScaleConfiguration_CustomScaling;
                }

                // A ScaleType value outside the four handled cases gets an empty name rather than
                // an exception.
                return string.Empty;
            }
        }
    }
}
