/*
 * Hosts the contract attachments user control in a centred form. The constructor builds the
 * designer layout, then docks one uscContrato_Main_Anexos instance over the whole client area.
 * Carregar hands the contract to that control.
 */
using System.Windows.Forms;

using DevExpress.Utils.Helpers;
using DevExpress.XtraGrid.Columns;
using CALTARIX.Resources;
using DevExpress.XtraRichEdit;
using BriveVan.Negocios.Servicos;
using CALTARIX.IO;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class frmContrato_Anexos : DevExpress.XtraEditors.XtraForm
    {
        uscContrato_Main_Anexos myAnexos = new uscContrato_Main_Anexos();

        //-------------------------------------------------------------------------
        /// <summary>
        /// Contrutor padrão
        /// </summary>
        public frmContrato_Anexos()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer's size and title are set before the
            // attachments control is docked over them.
            Inicializar_Componentes();
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Inicializa os componentes da janela
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);
            myAnexos.Dock = DockStyle.Fill;
            Controls.Add(myAnexos);
        }

        //----------------------------------------------------------------------------------------------------
        /// <summary>
        /// Carrega o objeto
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsContrato objContrato)
        {
            // The form stores nothing itself; all loading happens in the docked control.
            myAnexos.Carregar(objContrato);
        }
    }
}
