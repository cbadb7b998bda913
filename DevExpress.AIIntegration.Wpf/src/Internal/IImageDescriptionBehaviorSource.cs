/*
 * Declares a single call that returns an image as raw bytes.
 */
namespace DevExpress.AIIntegration.Wpf.Internal {
    public interface IImageDescriptionBehaviorSource {
        byte[] GetImage();
    }
}
