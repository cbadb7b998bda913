/*
 * Hosts arbitrary content on the WPF adorner layer above an adorned element by wrapping it in a
 * ContentPresenter, which is the adorner's only visual child. The presenter is measured against
 * the given constraint but arranged to the adorned element's current render size at the origin, so
 * the content is laid out over the element's full area.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
namespace DevExpress.AIIntegration.Wpf.Internal {
    public class AdornerContainer : Adorner {
        readonly VisualCollection visuals;
        readonly ContentPresenter contentPresenter;
        public AdornerContainer(UIElement adornedElement, object content) : base(adornedElement) {
            visuals = new VisualCollection(this);
            contentPresenter = new ContentPresenter();
            visuals.Add(contentPresenter);
            Content = content;
        }
        public object Content {
            get { return contentPresenter.Content; }
            set { contentPresenter.Content = value; }
        }
        protected override Size MeasureOverride(Size constraint) {
            contentPresenter.Measure(constraint);
            return contentPresenter.DesiredSize;
        }
        protected override Size ArrangeOverride(Size finalSize) {
            // The size offered by layout is discarded and the adorned element's own render size is
            // used instead.
            finalSize = this.AdornedElement.RenderSize;
            contentPresenter.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            return contentPresenter.RenderSize;
        }
        protected override Visual GetVisualChild(int index) {
            return visuals[index];
        }
        protected override int VisualChildrenCount {
            get { return visuals.Count; }
        }
    }
}
