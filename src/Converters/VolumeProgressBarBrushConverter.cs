/*
 * Turns five bound numbers into a DrawingBrush that shows a segmented volume meter: bar width,
 * height, fill percentage, gap and segment width. Convert checks them and turns the percentage
 * into a pixel limit. It then draws equal rectangles from left to right up to that limit.
 * GetProgressElementColor colors each rectangle by its position across the whole width, so the
 * color zones stay fixed as the fill changes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Zentevik.GALNENIA.SpeechExec;


namespace SpExec.Controls.Wpf.Common.Converters {
    /// <summary>
    /// Implementation of IMultiValueConverter for binding of sound volume peak value to DrawingBrush, 
    /// which displays rectangles in up to 4 different colors, depending on the percentage completion of the progress bar (represented by the peak value)
    /// </summary>
    public sealed class VolumeProgressBarBrushConverter : IMultiValueConverter {
        public VolumeProgressBarBrushConverter() {
            Trace.LogEnter("VolumeProgressBarBrushConverter", "VolumeProgressBarBrushConverter");
        }

        #region IMultiValueConverter Members

        /// <summary>
        /// The 3rd input parameter is expected to be in [0-100] interval
        /// All other input parameters are in the real screen sizes
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            Trace.LogEnter("VolumeProgressBarBrushConverter", "Convert");

            Type doubleType = typeof(Double);

            // Returns null if any value is missing or is not a boxed double. Because double is
            // sealed, IsAssignableFrom accepts only exact double values, not int or float.
            if ((values == null) || (values.Length != 5) ||

                (values[0] == null) || (values[1] == null) || (values[2] == null) || (values[3] == null) || (values[4] == null) ||

                (!doubleType.IsAssignableFrom(values[0].GetType())) || (!doubleType.IsAssignableFrom(values[1].GetType())) ||

                (!doubleType.IsAssignableFrom(values[2].GetType())) || (!doubleType.IsAssignableFrom(values[3].GetType())) ||

                (!doubleType.IsAssignableFrom(values[4].GetType()))) {
                return null;
            }

            var result = new DrawingBrush();
            var width = System.Convert.ToDouble(values[0]);
            var height = (double)values[1];
            var percentCompletion = (double)values[2];
            var segmentOffset = (double)values[3];
            var segmentWidth = (double)values[4];

            // Turns the percentage into a pixel x-limit; for example, 40 on a width of 200 gives
            // 80.
            percentCompletion = percentCompletion / 100 * width;

            // Viewbox and viewport share one absolute rect with no stretch, so drawing coordinates
            // map one to one onto the element's pixels.
            result.Viewport = result.Viewbox = new Rect(0, 0, width, height);
            result.ViewportUnits = result.ViewboxUnits = BrushMappingMode.Absolute;
            result.TileMode = TileMode.None;
            result.Stretch = Stretch.None;

            double step = segmentWidth + segmentOffset;

            double x = 0.0;
            var dg = new DrawingGroup();
            DrawingContext dc = dg.Open();

            // Each rectangle starts before the limit but is drawn at full segmentWidth, so the
            // last one may run past it. With a limit of 80, a segment width of 4 and a gap of 2,
            // the step is 6 and x = 0, 6, ..., 78 gives 14 rectangles.
            while (x < percentCompletion) {
                Brush brush = new SolidColorBrush(GetProgressElementColor(x, width));
                dc.DrawRectangle(brush, null, new Rect(x, 0.0, segmentWidth, height));
                x += step;
            }

            dc.Close();

            result.Drawing = dg;

            return result;
        }

        /// <summary>
        /// Picks a color by zone: green in the left half, two middle colors for the next two
        /// sixths, and red in the last sixth. For a width of 120 the boundaries are 60, 80 and 100.
        /// </summary>
        private Color GetProgressElementColor(double actX, double width) {
            Trace.LogEnter("VolumeProgressBarBrushConverter", "GetProgressElementColor", "{0}, {1}", actX, width);

            double yellowBegin = width / 2;
            double sixth = width / 6;

            if (actX < yellowBegin) return Color.FromRgb(0, 255, 0);

            if (actX < yellowBegin + sixth) return Color.FromRgb(228, 253, 80);

            if (actX < yellowBegin + sixth * 2) return Color.FromRgb(249, 182, 24);

            return Color.FromRgb(255, 0, 0);
        }

        /// <summary>
        /// Returns null without converting, so the brush cannot be mapped back to values.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            Trace.LogEnter("VolumeProgressBarBrushConverter", "ConvertBack");
            return null;
        }

        #endregion
    }
}
