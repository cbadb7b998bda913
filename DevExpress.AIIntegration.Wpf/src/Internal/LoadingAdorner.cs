/*
 * Shows a busy overlay over a WPF element while that element is disabled and, if asked, dimmed,
 * and lets callers replace the overlay with a text message that a mouse click dismisses. The
 * constructor saves state and adds the adorner. ShowMessage swaps the adorner through the
 * element's dispatcher, and Dispose re-enables the element, restores its opacity and removes the
 * adorner. A helper class in the same file places menu or bar items under a shared AI root item,
 * reusing or replacing items matched by their caption text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using System.Windows.Media;
using System.Linq;
using DevExpress.AIIntegration.Wpf.Internal;
using System.Collections.Generic;

namespace DevExpress.AIIntegration.Wpf.Internal {
    class LoadingAdorner : IDisposable {
        FrameworkElement adornedElement;
        AdornerLayer adornerLayer;
        Adorner adornerContainer;
        /// <summary>
        /// True only while the message adorner is shown; it makes a mouse-down on the adorner call
        /// Dispose, so the loading animation itself cannot be clicked away.
        /// </summary>
        bool isShowingMessage;
        double originalOpacity;
        readonly bool decreaseOpacity;
        /// <summary>
        /// Multiplicative dimming factor: an element at opacity 1.0 drops to 0.55 and one at 0.8
        /// drops to 0.44; Dispose restores the saved original value exactly.
        /// </summary>
        readonly double adornedElementOpacityDecrease = 0.55;

        public LoadingAdorner(FrameworkElement adornedElement, bool decreaseOpacity) 
            :this(adornedElement, decreaseOpacity, CreateProgressImageElement()) {
        }
        public LoadingAdorner(FrameworkElement adornedElement, bool decreaseOpacity, object content) {
            this.adornedElement = adornedElement;
            this.decreaseOpacity = decreaseOpacity;
            if(decreaseOpacity)
                SetOpacity();

            // The element stays disabled until Dispose, even when no adorner layer is found; in
            // that case nothing is drawn but input is still blocked.
            this.adornedElement.IsEnabled = false;
            this.adornerLayer = AdornerLayer.GetAdornerLayer(this.adornedElement);
            this.adornerContainer = CreateAdorner(this.adornedElement, content);
            adornerLayer?.Add(adornerContainer);
        }
        Adorner CreateAdorner(UIElement adornedElement, object content) {
            var result = new AdornerContainer(adornedElement, content);
            // The same handler is attached to every adorner created, including the message
            // adorner, so the flag decides whether a click closes the overlay.
            result.MouseDown += (s, e) => {
                if(isShowingMessage)
                    Dispose();
            };
            return result;
        }
        public void ShowMessage(string message) {
            // Runs on the element's UI thread so ShowMessage can be called from a background task;
            // the old adorner is removed before the new one is built and added.
            adornedElement.Dispatcher.Invoke(() => {
                isShowingMessage = true;
                adornerLayer?.Remove(adornerContainer);
                var messageElement = CreateMessageElement(message);
                this.adornerContainer = CreateAdorner(adornedElement, messageElement);
                adornerLayer?.Add(adornerContainer);
            });
        }
        public void Dispose() {
            this.isShowingMessage = false;
            this.adornerLayer?.Remove(adornerContainer);
            this.adornedElement.IsEnabled = true;
            if(decreaseOpacity) {
                // Puts back the opacity saved at construction, overwriting any opacity change made
                // while the overlay was shown.
                RestoreOpacity();
            }
        }

        #region Create animation element
        static FrameworkElement CreateProgressImageElement() {
            Grid rootContainer = new Grid();
            // A transparent brush, unlike a null background, is hit-testable in WPF, so clicks on
            // empty parts of the overlay still reach the adorner.
            rootContainer.Background = new SolidColorBrush(Colors.Transparent);
            var progressImage = new ProgressImageAI();
            progressImage.HorizontalAlignment = HorizontalAlignment.Center;
            progressImage.VerticalAlignment = VerticalAlignment.Center;
            progressImage.MaxWidth = 100;
            progressImage.MaxHeight = 100;
            rootContainer.Children.Add(progressImage);
            return rootContainer;
        }
        FrameworkElement CreateMessageElement(string message) {
            Grid rootElement = new Grid();
            rootElement.Background = new SolidColorBrush(Colors.Transparent);
            // The 1:3:1 star columns give the text the middle three fifths; for a 500 px element
            // the middle column is 300 px, and the 10 px margins leave 280 px for wrapping.
            rootElement.MaxWidth = adornedElement.RenderSize.Width;
            rootElement.ColumnDefinitions.Add(new ColumnDefinition() {
                Width = new GridLength(1, GridUnitType.Star)
            });
            rootElement.ColumnDefinitions.Add(new ColumnDefinition() {
                Width = new GridLength(3, GridUnitType.Star)
            });
            rootElement.ColumnDefinitions.Add(new ColumnDefinition() {
                Width = new GridLength(1, GridUnitType.Star)
            });
            // The text uses the theme palette's Foreground brush, so it matches the colour of the
            // progress animation.
            var palette = SvgPaletteHelper.GetSvgPalette(this.adornedElement);
            var foreground = palette["Foreground"];
            var messageElement = new TextBlock() {
                Text = message,
                FontWeight = FontWeights.Bold,
                Foreground = foreground,
                Margin = new Thickness(10),
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            rootElement.Children.Add(messageElement);
            Grid.SetColumn(messageElement, 1);
            return rootElement;
        }
        #endregion

        void SetOpacity() {
            originalOpacity = adornedElement.Opacity;
            adornedElement.Opacity = originalOpacity * adornedElementOpacityDecrease;
        }
        void RestoreOpacity() {
            adornedElement.Opacity = originalOpacity;
        }
    }

    static class MenuCustomizationHelper {
        public static readonly ItemInfo rootItem = new ItemInfo() {
            Caption = DevExpress.AIIntegration.Localization.AIIntegrationLocalizer.GetString(DevExpress.AIIntegration.Localization.AIIntegrationStringId.MenuRootItem),
            Icon = new DXImageExtension("SvgImages/Miscellaneous/AI.svg").ProvideValue(null) as ImageSource
        };

        public static MenuItem EnsureItem(System.Windows.Controls.ItemsControl menu, ItemInfo itemInfo, bool recreate = false) {
            // The AI root item is never recreated; only the child item honours recreate, so
            // existing siblings under the root survive.
            var rootMenuItem = EnsureItem(menu, rootItem.ConvertToMenuItem());
            return EnsureItem(rootMenuItem, itemInfo.ConvertToMenuItem(), recreate);
        }
        static MenuItem EnsureItem(System.Windows.Controls.ItemsControl menu, MenuItem item, bool recreate = false) {
            // Items match by string header text; a header that is not a string becomes null, and
            // two nulls compare equal.
            var existingItem = menu.Items.OfType<MenuItem>()
                .FirstOrDefault(mi
                => string.Equals(mi.Header as string, item.Header as string));

            if(existingItem != null) {
                // A recreated item is removed and the new one is appended at the end, so its
                // position in the menu can change.
                if(recreate) {
                    menu.Items.Remove(existingItem);
                } else {
                    return existingItem;
                }
            }
            menu.Items.Add(item);
            return item;
        }

        public static BarItem EnsureItem(DevExpress.Xpf.Bars.CommonBarItemCollection menu, ItemInfo itemInfo, bool recreate = false) {
            // The cast needs any existing item that has the root caption to be a BarSubItem.
            var rootMenuItem = (DevExpress.Xpf.Bars.BarSubItem)EnsureItem(menu, rootItem.ConvertToBarButtonItem(true));
            return EnsureItem(rootMenuItem.Items, itemInfo.ConvertToBarButtonItem(false), recreate);
        }
        static BarItem EnsureItem(DevExpress.Xpf.Bars.CommonBarItemCollection collection, BarItem item, bool recreate = false) {
            var existingItem = collection.OfType<BarItem>().FirstOrDefault(i
                => string.Equals(i.Content as string, item.Content as string));

            if(existingItem != null) {
                if(recreate) {
                    collection.Remove(existingItem);
                } else {
                    return existingItem;
                }
            }
            collection.Add(item);
            return item;
        }
    }
}
