// Written from its caller (the part's own missing class): SmartSearchBehavior registers it for an AccordionControl
// and calls SubscribeToComponent/UnsubscribeFromComponent. The accordion stand-in has no item search of its own to
// hook (no search box, no filtering events), so there is nothing to subscribe to.
using DevExpress.Xpf.Accordion;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>
    /// Smart search over an accordion's items.
    /// </summary>
    public class AccordionSmartSearchBehaviorSource : SmartSearchBaseBehaviorSource<AccordionControl> {
        public AccordionSmartSearchBehaviorSource(AccordionControl component) : base(component) { }
        public override void SubscribeToComponent() { }
        public override void UnsubscribeFromComponent() { }
    }
}
