/*
 * Shows a dashboard in a viewer that fills the control and loads data asynchronously. Carregar
 * asks the viewer to reload the first data source of the dashboard it currently holds, so a
 * dashboard must be assigned before it is called. Criar_Ribbon records the page's ribbon and adds
 * a close group whose button closes the hosting form.
 */
using DevExpress.XtraBars.Ribbon;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.DashboardWin;
using DevExpress.DataAccess.Excel;
using BriveVan.Dao;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public class uscManutencao_Nota_Terceiros_Resumo_DashboardViewer : UserControl
    {
        RibbonControl myRibbonControl = null;

        private DashboardViewer dashboardViewer;

        private IContainer components = null;

        public uscManutencao_Nota_Terceiros_Resumo_DashboardViewer()
        {
            InitializeComponent();
        }

        public void Carregar()
        {
            try
            {
                // Only the first data source is reloaded. Any other data sources on the dashboard
                // keep their current data.
                this.dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
            }
            catch
            {
            }

        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Fechar;
            BarButtonItem objbarButtonItem_Fechar;

            objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

            objRibbonPageGroup_Fechar.Tag = "##";


            objbarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closing the parent form disposes this control along with it, and the form must exist
            // when the button is clicked.
            objbarButtonItem_Fechar.ItemClick += (object e, ItemClickEventArgs s) => { this.ParentForm.Close(); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AsyncMode set to true lets the viewer process data without blocking the UI thread.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            dashboardViewer = new DashboardViewer(components);
            ((ISupportInitialize)dashboardViewer).BeginInit();
            SuspendLayout();
            // 
            // dashboardViewer
            // 
            dashboardViewer.Appearance.BackColor = Color.FromArgb(160, 160, 160);
            dashboardViewer.Appearance.Options.UseBackColor = true;
            dashboardViewer.AsyncMode = true;
            dashboardViewer.Dock = DockStyle.Fill;
            dashboardViewer.Location = new Point(0, 0);
            dashboardViewer.Name = "dashboardViewer";
            dashboardViewer.Size = new Size(552, 300);
            dashboardViewer.TabIndex = 0;
            // 
            // uscManutencao_Nota_Terceiros_Resumo_DashboardViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dashboardViewer);
            Name = "uscProjeto_Budget_DashboardViewer";
            Size = new Size(552, 300);
            ((ISupportInitialize)dashboardViewer).EndInit();
            ResumeLayout(false);
        }

    }
}
