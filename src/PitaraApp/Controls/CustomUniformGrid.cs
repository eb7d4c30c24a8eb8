/*
 * Keeps a uniform grid's column count equal to how many whole items of ItemWidth fit in its
 * current width, recomputing on each size change and after template application. Also defines an
 * index range whose bounds are both inclusive.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PitaraApp.Controls
{
    public class CustomUniformGrid : UniformGrid
    {
        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register(nameof(ItemWidth), typeof(double), typeof(CustomUniformGrid));


        public double ItemWidth
        {
            get { return (double)GetValue(ItemWidthProperty); }
            set { SetValue(ItemWidthProperty, value); }
        }

        public CustomUniformGrid()
        {
            // Removing before adding leaves exactly one handler attached.
            SizeChanged -= CustomUniformGrid_SizeChanged;
            SizeChanged += CustomUniformGrid_SizeChanged;
        }

        public override void OnApplyTemplate()
        {

            SizeChanged -= CustomUniformGrid_SizeChanged;
            SizeChanged += CustomUniformGrid_SizeChanged;
            base.OnApplyTemplate();
            // Forces a recompute without waiting for a resize; the handler ignores its null
            // arguments.
            CustomUniformGrid_SizeChanged(null, null);
        }

        void CustomUniformGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The cast truncates: width 350 with ItemWidth 100 gives 3.5, so 3 columns.
            int columns = (int)(ActualWidth / ItemWidth);
            if (columns != Columns)
            {
                Columns = columns;
            }
        }
    }

    public struct ItemRange
    {
        public int StartIndex { get; }
        public int EndIndex { get; }

        public ItemRange(int startIndex, int endIndex)
        {
            StartIndex = startIndex;
            EndIndex = endIndex;
        }

        public bool Contains(int itemIndex)
        {
            // Both ends count: range 2 to 5 contains 2 and 5.
            return (itemIndex >= StartIndex) && (itemIndex <= EndIndex);
        }
    }
}
