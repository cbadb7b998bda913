/*
 * Fills a tabbed control with one page per host row that is flagged visible, each page holding a
 * uscFTP_Arquivos set up with that row's host, user and password and started at its remote
 * directory. The constructor builds the empty tab control first, then loads the host rows and adds
 * the pages.
 */
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;

using BriveVan.Global;




namespace ValroZa.FTP
{
    public class uscFTP : UserControl
    {
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private uscFTP_Arquivos myFTP_Suporte = new uscFTP_Arquivos();
        private uscFTP_Arquivos myFTP_Updates = new uscFTP_Arquivos();

        public uscFTP()
        {
            // Must run before Inicializar_Componentes, which adds pages to xtraTabControl and
            // needs it to exist.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            ConexaoSqlClient lConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            DataSet lDSSMTP = GlobalUtil.CALTARIXAdmin.Pegar_Hosts(lConexao);
            // The rows are already in the DataSet, so the connection is closed before the loop
            // reads them.
            lConexao.Fechar();

            foreach (DataRow lConta in lDSSMTP.Tables[0].Rows)
            {
                // Rows whose visibility flag is false get no tab.
                if (Convert.ToBoolean(lConta["cahost_visivel_brinobex"]))
                {
                    string lHost = lConta["cahost_host"].ToString();
                    string lUser = lConta["cahost_user"].ToString();
                    // The stored password value goes through Pegar_FTP_Pass before the file
                    // control receives it.
                    string lPass = GlobalUtil.CALTARIXAdmin.Pegar_FTP_Pass(lConta["cahost_pass"].ToString());
                    string lRemote_Dir = lConta["cahost_remote_dir"].ToString();

                    DevExpress.XtraTab.XtraTabPage lTab = new DevExpress.XtraTab.XtraTabPage() { Text = lConta["cahost_nome"].ToString() };
                    uscFTP_Arquivos lUsc = new uscFTP_Arquivos();
                    lUsc.Dock = System.Windows.Forms.DockStyle.Fill;
                    lUsc.Host = lHost;
                    lUsc.User = lUser;
                    lUsc.Pass = lPass;
                    // Host, User and Pass are set first, so navigation starts with the row's
                    // credentials.
                    lUsc.Navegar(lRemote_Dir);

                    lTab.Controls.Add(lUsc);
                    xtraTabControl.TabPages.Add(lTab);
                }
            }
            // With zero visible hosts the control stays empty and no page is selected.
            if (xtraTabControl.TabPages.Count > 0) xtraTabControl.SelectedTabPage = xtraTabControl.TabPages[0];
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();

            ((System.ComponentModel.ISupportInitialize)(xtraTabControl)).BeginInit();

            this.SuspendLayout();

            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.Size = new System.Drawing.Size(849, 623);
            this.xtraTabControl.TabIndex = 1;

            // 
            // uscFTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Name = "uscFTP";
            this.Size = new System.Drawing.Size(849, 623);

            ((System.ComponentModel.ISupportInitialize)(xtraTabControl)).EndInit();

            this.ResumeLayout(false);
        }

        #endregion
    }
}
