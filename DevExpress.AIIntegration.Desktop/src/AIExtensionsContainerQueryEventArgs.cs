/*
 * Carries the request source and the chosen container. The constructor puts Default in place of a
 * null local container, and handlers may assign Container to redirect the request.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.AIIntegration {
    [DXBrowsable(true)]
    public class AIExtensionsContainerQueryEventArgs : EventArgs {
        public AIExtensionsContainerQueryEventArgs(IAIExtensionsContainer localContainer, object source) { 
            Source = source;
            Container = localContainer ?? AIExtensionsContainerDesktop.Default; 
        }
        public object Source { get; }
        public IAIExtensionsContainer Container { get; set; }
    }
}
