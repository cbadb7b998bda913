/*
 * Dialog that fills its whole client area with one attachments control. Carregar opens a
 * connection from the logon connection string and hands it with the note to that control.
 * Afterwards it closes the connection, but only if it is still open.
 */
using CALTARIX;
using CALTARIX.Resources;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.COMEX.Invoice.Negocios;
using BriveVan.Objetos.Enumeracoes;
using BriveVan.Objetos.Fiscal;
using BriveVan.Objetos.Util;
using DevExpress.Charts.Native;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Native.Lines;
using DevExpress.XtraRichEdit.Model;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public partial class frmNota_Fiscal_Terceiros_Anexos : DevExpress.XtraEditors.XtraForm
    {
        private uscNota_Fiscal_Terceiros_Anexos myAnexos = new uscNota_Fiscal_Terceiros_Anexos();

        public frmNota_Fiscal_Terceiros_Anexos()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the icon and the docked control are applied to the
            // finished form.
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Anexo_1);

            myAnexos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myAnexos);
        }
        /// <summary>
        /// The connection is created before the try, so if its constructor throws, the finally
        /// block is never reached.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Terceiros nota)
        {
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                myAnexos.Carregar(objConexao, nota);
            }
            finally
            {
                // Fechar is called only while the state is Open, so a connection that the control
                // closed itself or never opened is left as it is.
                if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
    }
}
