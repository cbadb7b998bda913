/*
 * Attaches Smart Search to a window. The static constructor maps ThemedWindow to a ribbon-based
 * source and AccordionControl to an accordion-based source. OnAttached builds the source matching
 * the associated object and subscribes it, and OnDetaching unsubscribes it and drops it. The
 * ItemDescription attached property holds per-element text that defaults to an empty string.
 */
using DevExpress.AIIntegration.Wpf.Internal;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Ribbon;
using System.Windows;
using DevExpress.Xpf.Accordion;

namespace DevExpress.AIIntegration.Wpf {
    /// <summary>
	/// A behavior that attaches Smart Search to a <see cref="DevExpress.Xpf.Core.ThemedWindow"/>.
	/// </summary>
    [TargetType(typeof(ThemedWindow))]
    public class SmartSearchBehavior : AIBehavior {
        public static readonly DependencyProperty ItemDescriptionProperty;

        /// <summary>
        /// Set in OnAttached and cleared in OnDetaching.
        /// </summary>
        ISmartSearchBehaviorSource BehaviorSource { get; set; }

        public static void SetItemDescription(DependencyObject element, string value) {
            element.SetValue(ItemDescriptionProperty, value);
        }
        /// <summary>
        /// Returns null for a null element; otherwise it returns the stored value, which is an
        /// empty string unless one was set.
        /// </summary>
        public static string GetItemDescription(DependencyObject element) {
            if (element == null)
                return null;
            string value = (string)element.GetValue(ItemDescriptionProperty);
            return value;
        }

        static SmartSearchBehavior() {
            RegisterBehaviorSource<ThemedWindow, SmartSearchBehavior>(window => new RibbonSmartSearchBehaviorSource(window));
            RegisterBehaviorSource<AccordionControl, SmartSearchBehavior>(accordion => new AccordionSmartSearchBehaviorSource(accordion));
            // Registered with plain PropertyMetadata and no inheritance option, so a value applies
            // only to the element it is set on.
            ItemDescriptionProperty = DependencyProperty.RegisterAttached("ItemDescription", typeof(string), typeof(SmartSearchBehavior), new PropertyMetadata(string.Empty));
        }

        protected override void OnAttached() {
            base.OnAttached();
            BehaviorSource = (ISmartSearchBehaviorSource)CreateBehaviorSourceForDescendant(base.AssociatedObject, this);
            BehaviorSource.SubscribeToComponent();
        }
        /// <summary>
        /// The null check lets detaching proceed when no source was assigned.
        /// </summary>
        protected override void OnDetaching() {
            if (BehaviorSource != null) {
                BehaviorSource.UnsubscribeFromComponent();
            }
            BehaviorSource = null;
            base.OnDetaching();
        }
    }
}
