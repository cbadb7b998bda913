/*
 * Asks an AI extension for a text description of an Office image, sending the image bytes as
 * Base64, and wraps the outcome as either a description or an error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.AIIntegration.Extensions;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;

namespace DevExpress.AIIntegration.Desktop { 
    public class OfficeImageDescriptionService : IImageDescriptionService {
        public async Task<DescriptionResult> Describe(OfficeImage image) {
            #region static
            // A null image, missing bytes or no available extension each return null instead of a
            // DescriptionResult.
            if (image == null) return null;
            byte[] imageBytes = image.GetImageBytes(image.RawFormat);
            if (imageBytes == null) return null;
            // The image serves both as the container provider and as the event source.
            var container = AIExtensionsContainerDesktop.RaiseQueryIAIExtensionsContainer(image, image);
            var extension = AIIntegration.CreateGenerateImageDescriptionExtension(container);
            if (extension == null) return null;
            var imageRequest = new GenerateImageDescriptionRequest(Convert.ToBase64String(imageBytes));
            string error;
            try {
                var alternativeText = await extension.ExecuteAsync(imageRequest, CancellationToken.None);
                if (alternativeText.IsCompleted)
                    return new DescriptionResult(description: alternativeText, error: null);
                // An incomplete response and a thrown exception both end in a result with no
                // description, carrying the error text.
                error = alternativeText;
            }
            catch (Exception e) {
                error = e.Message;
            }
            return new DescriptionResult(null, error);
            #endregion #static
        }
    }
}
