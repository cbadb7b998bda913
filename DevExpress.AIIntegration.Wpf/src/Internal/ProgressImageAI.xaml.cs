/*
 * Renders the animated AI progress image in colours taken from the current theme. Once loaded,
 * ProgressImageAI gets a palette from SvgPaletteHelper and builds its image source from the AI
 * animation resource; the loading overlay's message text takes its Foreground brush from the same
 * helper. SvgPaletteHelper looks up a theme-specific palette resource, using the lightweight-theme
 * key or the standard brush key. It falls back to a palette painted in one colour when no theme
 * name is set or the lookup finds no WpfSvgPalette.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Data.Images;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Utils.Themes;

namespace DevExpress.AIIntegration.Wpf.Internal {
    public partial class ProgressImageAI : Image {
        public ProgressImageAI() {
            InitializeComponent();
        }

        /// <summary>
        /// Building the source on Loaded rather than in the constructor lets the resource lookup
        /// see the element's place in the tree and its theme.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            UpdateImage();
        }
        
        void UpdateImage() {
            var palette = SvgPaletteHelper.GetSvgPalette(this);
            this.Source = WpfSvgRenderer.CreateImageSource(
                AIImageResources.AIAnimationIcon, null, palette, null, null, true);
        }
    }

    public static class SvgPaletteHelper {
        public static WpfSvgPalette GetSvgPalette(FrameworkElement element) {
            WpfSvgPalette palette = null;
            var themeName = CommonThemeHelper.GetThemeName(element);
            if(!string.IsNullOrEmpty(themeName)) {
                palette = CompatibilitySettings.UseLightweightThemes ? GetSvgPaletteLigthweight(element, themeName) : GetSvgPaletteBase(element, themeName);
            }
            // Both a missing theme name and a lookup that yields no WpfSvgPalette end here.
            if(palette == null) {
                return GetDefaultSvgPalette(element, themeName);
            }
            return palette;
        }

        static WpfSvgPalette GetDefaultSvgPalette(FrameworkElement element, string themeName) {
            var paletteColorThemeKey = new PaletteColorThemeKeyExtension() { ResourceKey = "Custom.Blue", ThemeName = themeName };
            // A found resource must be a Color for the cast to succeed; when nothing is found,
            // CornflowerBlue is used instead.
            var palletBaseColor = element.TryFindResource(paletteColorThemeKey);
            var paletteColor = (palletBaseColor != null) ? (Color)palletBaseColor : Colors.CornflowerBlue;
            return CreatePalette(paletteColor);
        }

        static WpfSvgPalette CreatePalette(Color color) {
            var brush = new SolidColorBrush(color);
            // Freezing makes the single brush shared by all seven keys unchangeable and usable
            // from any thread.
            brush.Freeze();
            var palette = new WpfSvgPalette();
            palette.BeginInit();
            // Every star part and the Foreground key get the same colour, so message text drawn
            // with this palette matches the animation.
            palette["star-1"] = brush;
            palette["star-2"] = brush;
            palette["star-3"] = brush;
            palette["star-4"] = brush;
            palette["star-5"] = brush;
            palette["star-6"] = brush;
            palette["Foreground"] = brush;
            palette.EndInit();
            return palette;
        }
        static WpfSvgPalette GetSvgPaletteLigthweight(FrameworkElement element, string themeName) {
            LWKeyExtension lwKey = new LWKeyExtension("Brushes.AIWaitIndicatorSvgPalette");
            lwKey.ThemeName = themeName;
            // ProvideValue turns the lightweight key description into the actual resource key
            // object that TryFindResource expects.
            object key = lwKey.ProvideValue(null);
            object resource = element.TryFindResource(key);
            return (resource as WpfSvgPalette);
        }

        static WpfSvgPalette GetSvgPaletteBase(FrameworkElement element, string themeName) {
            BrushesThemeKeyExtension brushKey = new BrushesThemeKeyExtension
            {
                ResourceKey = BrushesThemeKeys.AIWaitIndicatorSvgPalette,
                ThemeName = themeName
            };
            object key = brushKey.ProvideValue(null);
            object resource = element.TryFindResource(key);
            return (resource as WpfSvgPalette);
        }
    }
}
