/*
 * Pairs an original text fragment with the text that replaces it.
 */
namespace DevExpress.AIIntegration.Docs.Extensions {
    interface IChangeTextItem {
        string Original { get; }

        string Result { get; }
    }
}
