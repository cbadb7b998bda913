/*
 * Hosts a DevExpress DashboardViewer that fills the whole control and lets the host refresh its
 * data and add a Close button to a ribbon. The host passes a ribbon page to Criar_Ribbon and calls
 * Carregar to reload the viewer's data, and the two calls can come in either order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.DashboardWin;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using static CALTARIX.Winforms.Util.Funcoes_RibbonControl;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros {
    public class uscManutencao_Nota_Terceiros_Resumo_DashboardViewer : System.Windows.Forms.UserControl {

        #region Publicos

        public uscManutencao_Nota_Terceiros_Resumo_DashboardViewer() {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads only the first data source. Any failure, including no dashboard or no data
        /// source being loaded, is swallowed.
        /// </summary>
        public void Carregar() {
            // Carrega o dashboardView
            try {
                dashboardViewer.ReloadDataSource(dashboardViewer.Dashboard.DataSources[0]);
            } catch {
                //Ignora
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage) {

            // Stores the ribbon that owns the given page. A null page throws here, before any
            // group is created.
            myRibbonControl = objRibbonPage.Ribbon;

            //Cria o Group Fechar
            RibbonPageGroup grupo = Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupo.Tag = "##";//Grupo fixo
            grupo.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s) {
                // ParentForm is null when the control is not on a form, so this click would throw.
                this.ParentForm.Close();
            };
        }

        #endregion

        #region Variaveis

        RibbonControl myRibbonControl;

        private IContainer components = null;
        private DashboardViewer dashboardViewer;

        #endregion

        #region Designer

        /// <summary>
        /// The components container owns the dashboardViewer, so disposing it also releases the
        /// viewer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AsyncMode makes the viewer process its data off the UI thread.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dashboardViewer = new DashboardViewer(this.components);
            ((ISupportInitialize)(this.dashboardViewer)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboardViewer
            // 
            this.dashboardViewer.Appearance.BackColor = Color.FromArgb(160, 160, 160);
            this.dashboardViewer.Appearance.Options.UseBackColor = true;
            this.dashboardViewer.AsyncMode = true;
            this.dashboardViewer.Dock = DockStyle.Fill;
            this.dashboardViewer.Location = new Point(0, 0);
            this.dashboardViewer.Name = "dashboardViewer";
            this.dashboardViewer.Size = new Size(552, 300);
            this.dashboardViewer.TabIndex = 0;
            // 
            // uscManutencao_Nota_Terceiros_Resumo_DashboardViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dashboardViewer);
            this.Name = "uscProjeto_Budget_DashboardViewer";
            this.Size = new Size(552, 300);
            ((ISupportInitialize)(this.dashboardViewer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
