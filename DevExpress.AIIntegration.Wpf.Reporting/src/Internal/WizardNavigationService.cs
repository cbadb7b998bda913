/*
 * Adapts the data wizard's view to the AI wizard navigation interface, forwarding Finish, Previous
 * and Next when the view is a WizardNavigationModel.
 */
using DevExpress.AIIntegration.Reporting.Wizard;
using DevExpress.Data.WizardFramework;
using DevExpress.Xpf.DataAccess.DataSourceWizard;

namespace DevExpress.AIIntegration.Wpf.Reporting.Internal {
    class WizardNavigationService : IAIWizardNavigationService {
        readonly WizardNavigationModel wizardNavigationModel;
        public WizardNavigationService(IWizardView wizardView) {
            // A view of any other type leaves the model null, and then every navigation call does
            // nothing.
            this.wizardNavigationModel = wizardView as WizardNavigationModel;
        }
        public void Finish() {
            wizardNavigationModel?.Finish();
        }

        public void Previous() {
            wizardNavigationModel?.Previous();
        }

        public void Next() {
            wizardNavigationModel?.Next();
        }
    }
}
