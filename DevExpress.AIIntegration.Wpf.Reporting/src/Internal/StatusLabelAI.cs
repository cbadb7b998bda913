/*
 * A Label that animates its text with a moving fade. On load it replaces Foreground with a
 * horizontal gradient built from the nearest solid foreground color, with a half-transparent band
 * in the middle. It then slides the gradient across the text every 1.5 seconds, repeating forever.
 * After load, a new Foreground rebuilds the gradient unless the new value is itself a
 * LinearGradientBrush. Unloading stops the animation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    internal class StatusLabelAI : Label {
        private static readonly Duration AnimationDuration = new Duration(TimeSpan.FromSeconds(1.5));
        private TranslateTransform? brushTranslate;

        static StatusLabelAI() {
            // Routes every Foreground change, including inherited ones, to OnForegroundChanged.
            ForegroundProperty.OverrideMetadata(typeof(StatusLabelAI), new FrameworkPropertyMetadata(null, (d, e) => ((StatusLabelAI)d).OnForegroundChanged()));
        }

        public StatusLabelAI() {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }
        void OnForegroundChanged() {
            // The gradient check keeps UpdateBrush's own assignment from re-entering this handler.
            // Before load, OnLoaded builds the brush instead.
            if (Foreground is LinearGradientBrush || !IsLoaded) return;

            UpdateBrush();
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            UpdateBrush();
            StartAnimation();
        }
        void OnUnloaded(object sender, RoutedEventArgs e) {
            StopAnimation();
        }
        void UpdateBrush() {
            StopAnimation();

            Color baseColor = ResolveBaseColor();
            // Halves only the alpha, so an opaque color (A = 255) gives A = 127 in the middle
            // band.
            var transparentColor = Color.FromArgb((byte)(baseColor.A / 2), baseColor.R, baseColor.G, baseColor.B);

            // The offset is relative to the label's width, so -1.5 puts the band (stop 0.5) at
            // -1.0, off the left edge. Animating to 1.5 carries it to 2.0, past the right edge.
            brushTranslate = new TranslateTransform(-1.5, 0);

            var brush = new LinearGradientBrush {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(1, 0),
                MappingMode = BrushMappingMode.RelativeToBoundingBox,
                RelativeTransform = brushTranslate,
                GradientStops = new GradientStopCollection {
                    new GradientStop(baseColor, 0.0),
                    new GradientStop(baseColor, 0.35),
                    new GradientStop(transparentColor, 0.50),
                    new GradientStop(baseColor, 0.65),
                    new GradientStop(baseColor, 1.0)
                }
            };

            Foreground = brush;

            StartAnimation();
        }
        Color ResolveBaseColor() {
            // Starts at the label itself, so an inherited solid Foreground wins. Once its own
            // Foreground is the gradient, the walk moves on to visual parents.
            for(DependencyObject? obj = this; obj != null; obj = VisualTreeHelper.GetParent(obj)) {
                if(obj is Control c && c.Foreground is SolidColorBrush scb)
                    return scb.Color;
                if(obj is TextBlock tb && tb.Foreground is SolidColorBrush tbscb)
                    return tbscb.Color;
            }

            if(SystemColors.ControlTextBrush is SolidColorBrush sysBrush)
                return sysBrush.Color;

            return Colors.Black;
        }
        void StartAnimation() {
            if(brushTranslate == null) return;

            // Each call starts a fresh animation, replacing any animation already on X.
            DoubleAnimation? animation = new DoubleAnimation(-1.5, 1.5, AnimationDuration) { RepeatBehavior = RepeatBehavior.Forever };
            brushTranslate.BeginAnimation(TranslateTransform.XProperty, animation);
        }
        void StopAnimation() {
            // Passing null removes the animation, so X falls back to its base value of -1.5.
            brushTranslate?.BeginAnimation(TranslateTransform.XProperty, null);
        }
    }
}
