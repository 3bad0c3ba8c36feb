/*
 * Stacks child elements down the panel, each turned a quarter turn so that its own width runs
 * vertically. MeasureOverride sums the children's widths and takes the largest height, then
 * returns those two values swapped as the panel's width and height. ArrangeOverride places each
 * child at the running offset and gives it a render transform: a 90-degree rotation followed by a
 * shift right by the panel width.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TelriNia.Dynamix.CRM.UserControls
{
    public class SidewaysStackPanel : Panel
    {
        public SidewaysStackPanel()
        {
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            double height = 0.0;
            double width = 0.0;

            foreach (UIElement element in this.Children)
            {
                // Each child is measured with unlimited width, and the panel's available width is
                // offered as its height, since that width becomes the child's vertical extent
                // after rotation.
                element.Measure(new Size(double.PositiveInfinity, availableSize.Width));
                width += element.DesiredSize.Width;
                height = Math.Max(height, element.DesiredSize.Height);
            }

            // For example, children of desired size 100x20 and 50x30 give a sum of 150 and a
            // maximum of 30, so the panel asks for 30 wide by 150 tall.
            return new Size(height, width);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double position = 0.0;

            foreach (UIElement element in this.Children)
            {
                Rect rect = new Rect();
                rect.X = 0;
                rect.Y = position;
                rect.Width = element.DesiredSize.Width;
                // The slot height is the panel width, so after rotation each child fills the panel
                // horizontally.
                rect.Height = finalSize.Width;
                element.Arrange(rect);
                position += element.DesiredSize.Width;

                var rotate = new RotateTransform();
                rotate.Angle = 90.0;
                var move = new TranslateTransform();
                // Rotating about the element's top-left corner swings its content to the left of
                // that corner, and shifting right by the panel width brings it back inside.
                move.X = finalSize.Width;
                var tg = new TransformGroup();
                tg.Children.Add(rotate);
                tg.Children.Add(move);
                element.RenderTransform = tg;
            }

            return finalSize;
        }
    }
}
