/*
 * Wizard page for choosing a report type: a caller supplies the options through the interface's
 * Initialize and learns of each new ReportType selection through the interface's ReportTypeChanged
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.AIIntegration.Reporting.Wizard;
using DevExpress.AIIntegration.Reporting.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.DataAccess.DataSourceWizard;
using DevExpress.Xpf.Reports.UserDesigner.Localization;
using DevExpress.Xpf.Reports.UserDesigner.ReportWizard;

namespace DevExpress.AIIntegration.Wpf.Reporting {
	[POCOViewModel]
	public class AIChooseReportTypePage : WizardPageBase, IAIChooseReportTypePageView, IReportWizardPage {
		public override string Description { get { return ReportDesignerLocalizer.GetString(ReportDesignerStringId.WizardAreYouGoingToWorkWithTable); } }
		public IEnumerable<IReportType> ReportTypes { get; set; }
		protected void OnReportTypeChanged() { reportTypeChanged.Do(x => x(this, EventArgs.Empty)); }
		/// <summary>
		/// Being virtual lets the POCO view model proxy add change notification and call
		/// OnReportTypeChanged by naming convention.
		/// </summary>
		public virtual IReportType ReportType { get; set; }
		void IAIChooseReportTypePageView.Initialize(IEnumerable<IReportType> reportTypes) { ReportTypes = reportTypes; }
		event EventHandler reportTypeChanged;
		/// <summary>
		/// Explicit interface event that stores handlers in the private field, so
		/// OnReportTypeChanged raises them.
		/// </summary>
		event EventHandler IAIChooseReportTypePageView.ReportTypeChanged { add { reportTypeChanged += value; } remove { reportTypeChanged -= value; } }
	}
}
