/*
 * Hosts the employee module as a tab control with one "Veículos" tab that holds the KM child
 * control. The child's Carregar runs lazily: once on the first Load if that tab starts selected,
 * then again on every later switch to it. Possui_Acesso gates the module on two Logon flags.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace ValroZa.Colaborador
{
    /// <summary>
    /// Módulo Colaborador. Abas por aspecto do trabalho do
    /// colaborador; só a de Veículos (KM) existe.
    /// </summary>
    public class uscColaborador : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>Acesso ao módulo: máquina cadastrada no Diag e colaborador autorizado.</summary>
        internal static bool Possui_Acesso()
        {
            // Both flags must be true; if either is false, access is denied.
            return Util.Logon.Maquina_Segura && Util.Logon.Acesso_Colaborador;
        }

        #region Controls
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Colaborador;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_KM;
        private uscColaborador_KM uscColaborador_KM1;
        #endregion

        /// <summary>
        /// Makes the Load handler's initial Carregar run only once, even if Load fires again.
        /// </summary>
        private bool myCarregado = false;

        public uscColaborador()
        {
            InitializeComponent();

            this.Load += (s, e) =>
            {
                if (myCarregado) return;
                myCarregado = true;
                // o TabPage inicial não dispara PageChanged
                if (xtraTabControl_Colaborador.SelectedTabPage == xtraTabPage_KM)
                    uscColaborador_KM1.Carregar();
            };
            // carrega a aba de Veículos quando é selecionada
            xtraTabControl_Colaborador.SelectedPageChanged += (s, e) =>
            {
                // This fires on every switch to the page, so Carregar can run many times; nothing
                // here prevents repeat calls.
                if (e.Page == xtraTabPage_KM)
                    uscColaborador_KM1.Carregar();
            };
        }


        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Preselects the KM page, which is why the Load handler checks it rather than relying on
        /// SelectedPageChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl_Colaborador = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_KM = new DevExpress.XtraTab.XtraTabPage();
            this.uscColaborador_KM1 = new uscColaborador_KM();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Colaborador)).BeginInit();
            this.xtraTabControl_Colaborador.SuspendLayout();
            this.xtraTabPage_KM.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Colaborador
            // 
            this.xtraTabControl_Colaborador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Colaborador.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Colaborador.Name = "xtraTabControl_Colaborador";
            this.xtraTabControl_Colaborador.SelectedTabPage = this.xtraTabPage_KM;
            this.xtraTabControl_Colaborador.Size = new System.Drawing.Size(1100, 700);
            this.xtraTabControl_Colaborador.TabIndex = 0;
            this.xtraTabControl_Colaborador.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_KM});
            // 
            // xtraTabPage_KM
            // 
            this.xtraTabPage_KM.Controls.Add(this.uscColaborador_KM1);
            this.xtraTabPage_KM.Name = "xtraTabPage_KM";
            this.xtraTabPage_KM.Size = new System.Drawing.Size(1098, 675);
            this.xtraTabPage_KM.Text = "Veículos";
            // 
            // uscColaborador_KM1
            // 
            this.uscColaborador_KM1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscColaborador_KM1.Location = new System.Drawing.Point(0, 0);
            this.uscColaborador_KM1.Name = "uscColaborador_KM1";
            this.uscColaborador_KM1.Size = new System.Drawing.Size(1098, 675);
            this.uscColaborador_KM1.TabIndex = 0;
            // 
            // uscColaborador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Colaborador);
            this.Name = "uscColaborador";
            this.Size = new System.Drawing.Size(1100, 700);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Colaborador)).EndInit();
            this.xtraTabControl_Colaborador.ResumeLayout(false);
            this.xtraTabPage_KM.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

    }
}
