/*
 * Draws custom grid lines over a WPF Grid: after the base render it strokes a horizontal line at
 * every row offset, a vertical line at every column offset and a border around the whole area.
 * Drawing happens only when ShowCustomGridLines and SnapsToDevicePixels are both true.
 * GridLineThickness counts device pixels and is converted to device-independent units, and a
 * guideline set around each stroke snaps it to the pixel grid.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace Soldevio.Desktop
{
    public class GridEx : Grid
    {
        public static readonly DependencyProperty ShowCustomGridLinesProperty;
        public static readonly DependencyProperty GridLineBrushProperty;
        public static readonly DependencyProperty GridLineThicknessProperty;

        public bool ShowCustomGridLines
        {
            get { return (bool)GetValue(ShowCustomGridLinesProperty); }
            set { SetValue(ShowCustomGridLinesProperty, value); }
        }

        public Brush GridLineBrush
        {
            get { return (Brush)GetValue(GridLineBrushProperty); }
            set { SetValue(GridLineBrushProperty, value); }
        }

        public double GridLineThickness
        {
            get { return (double)GetValue(GridLineThicknessProperty); }
            set { SetValue(GridLineThicknessProperty, value); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            // The base call paints the grid background first, so the lines are drawn over it.
            base.OnRender(dc);

            if (ShowCustomGridLines && this.SnapsToDevicePixels)
            {
                var presentationSource = PresentationSource.FromVisual(this);
                Matrix deviceTransform = presentationSource.CompositionTarget.TransformToDevice;
                // M11 is the horizontal device scale. At 144 DPI it is 1.5, so one device pixel is
                // about 0.667 units, and a GridLineThickness of 2 gives a pen about 1.333 units
                // wide.
                double pixelWidth = 1.0 / deviceTransform.M11;

                Pen pen = new Pen(GridLineBrush, GridLineThickness * pixelWidth);
                // Each guideline is offset by half the pen width, which puts the stroke's edge
                // rather than its center on a pixel boundary.
                double dpiAdjust = pen.Thickness / 2;
                
                foreach (RowDefinition rowInfo in this.RowDefinitions)
                {
                    GuidelineSet guidelineSetH = new GuidelineSet();
                    guidelineSetH.GuidelinesX.Add(0.0 + dpiAdjust);
                    guidelineSetH.GuidelinesX.Add(this.ActualWidth + dpiAdjust);
                    guidelineSetH.GuidelinesY.Add(rowInfo.Offset + dpiAdjust);
                    dc.PushGuidelineSet(guidelineSetH);

                    dc.DrawLine(pen, new Point(0, rowInfo.Offset), new Point(this.ActualWidth, rowInfo.Offset));

                    // Each guideline set is popped right after its own line, so it never affects
                    // the next line.
                    dc.Pop();
                }

                foreach (ColumnDefinition columnInfo in this.ColumnDefinitions)
                {
                    GuidelineSet guidelineSetV = new GuidelineSet();
                    guidelineSetV.GuidelinesX.Add(columnInfo.Offset + dpiAdjust);
                    guidelineSetV.GuidelinesX.Add(0.0 + dpiAdjust);
                    guidelineSetV.GuidelinesY.Add(this.ActualHeight + dpiAdjust);
                    dc.PushGuidelineSet(guidelineSetV);

                    dc.DrawLine(pen, new Point(columnInfo.Offset, 0), new Point(columnInfo.Offset, ActualHeight));

                    dc.Pop();
                }

                Rect borderRect = new Rect(0.0, 0.0, this.ActualWidth, this.ActualHeight);

                GuidelineSet guidelineSetR = new GuidelineSet();
                guidelineSetR.GuidelinesX.Add(borderRect.Left + dpiAdjust);
                guidelineSetR.GuidelinesX.Add(borderRect.Right + dpiAdjust);
                guidelineSetR.GuidelinesY.Add(borderRect.Top + dpiAdjust);
                guidelineSetR.GuidelinesY.Add(borderRect.Bottom + dpiAdjust);

                dc.PushGuidelineSet(guidelineSetR);

                // The transparent fill leaves the cells visible, so only the pen outline is drawn.
                dc.DrawRectangle(Brushes.Transparent, pen, borderRect);

                dc.Pop();
            }
        }

        /// <summary>
        /// The defaults are false, black and 1.0. Overriding DefaultStyleKey makes WPF look up
        /// styles keyed by GridEx rather than by Grid.
        /// </summary>
        static GridEx()
        {
            ShowCustomGridLinesProperty = DependencyProperty.Register("ShowCustomGridLines", typeof(bool), typeof(GridEx), new UIPropertyMetadata(false));
            GridLineBrushProperty = DependencyProperty.Register("GridLineBrush", typeof(Brush), typeof(GridEx), new UIPropertyMetadata(Brushes.Black));
            GridLineThicknessProperty = DependencyProperty.Register("GridLineThickness", typeof(double), typeof(GridEx), new UIPropertyMetadata(1.0));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GridEx), new FrameworkPropertyMetadata(typeof(GridEx)));
        }
    }
}
