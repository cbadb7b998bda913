/*
 * Builds one tab per FTP host that clsHost_Storage lists and allows to show, each holding a
 * uscFTP_Arquivos set up with Definir_Host and then sent to the host's remote folder. Hosts whose
 * setup throws are skipped, and their names and messages are shown together in a single warning
 * after the loop. The constructor runs InitializeComponent first, because that is where the tab
 * control is created.
 */
using BriveVan.Global;
using BriveVan.Negocios.Backup;
using System;
using System.Data;
using System.Windows.Forms;
using static Util.Mensagem;

namespace ValroZa.FTP
{
    public class uscFTP : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;

        uscFTP_Arquivos myFTP_Suporte = new uscFTP_Arquivos();
        uscFTP_Arquivos myFTP_Updates = new uscFTP_Arquivos();

        private void Inicializar_Componentes()
        {
            DataTable l_Tabela = clsHost_Storage.Listar();
            System.Collections.Generic.List<string> falhas = new System.Collections.Generic.List<string>();
            // An empty filter keeps every row, and sorting by cahost_id sets the tab order.
            foreach (DataRow r_Linha in l_Tabela.Select(string.Empty, "cahost_id"))
            {
                if (clsHost_Storage.Exibir_Storage(r_Linha) && clsHost_Storage.Tipo(r_Linha["cahost_tipo"].ToString()) == BriveVan.Objetos.Backup.clsBackup_Destino.eTipo.FTP)
                {
                    uscFTP_Arquivos f = new uscFTP_Arquivos();
                    f.Dock = DockStyle.Fill;
                    try
                    {
                        f.Definir_Host(r_Linha);
                    }
                    catch (Exception ex)
                    {
                        // The control never reaches a tab, so it is disposed here. The loop then
                        // moves on to the next host.
                        f.Dispose();
                        falhas.Add(string.Format("{0}: {1}", r_Linha["cahost_nome"], ex.Message));
                        continue;
                    }
                    xtraTabControl.TabPages.Add(r_Linha["cahost_nome"].ToString()).Controls.Add(f);
                    // Navegar is only reached for hosts whose Definir_Host call succeeded.
                    f.Navegar(r_Linha["cahost_remote_dir"].ToString());
                }
            }
            // The count check avoids indexing an empty collection when no host qualifies.
            if (xtraTabControl.TabPages.Count > 0)
                xtraTabControl.SelectedTabPage = xtraTabControl.TabPages[0];
            if (falhas.Count > 0)
                Exibir_Aviso("Hosts que não abriram no Storage (confira a senha na Administração do Time, aba Hosts de Storage):\n\n" + string.Join("\n", falhas));
        }

        public uscFTP()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).BeginInit();
            SuspendLayout();
            xtraTabControl.Dock = DockStyle.Fill;
            xtraTabControl.Location = new System.Drawing.Point(0, 0);
            xtraTabControl.Name = "xtraTabControl";
            xtraTabControl.Size = new System.Drawing.Size(849, 623);
            xtraTabControl.TabIndex = 1;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControl);
            Name = "uscFTP";
            Size = new System.Drawing.Size(849, 623);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl).EndInit();
            ResumeLayout(false);
        }
    }
}
