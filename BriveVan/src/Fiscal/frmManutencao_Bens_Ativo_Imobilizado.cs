/*
 * Shows fixed-asset records in a read-only grid that is filled from a stored procedure, with
 * ribbon buttons around it. On load the form attaches the button handlers, sets up icons and a
 * close button, then fills the grid. The New button opens an entry dialog modally and reloads the
 * grid once it closes. As written, the Detail and Delete buttons only reload the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BriveVan.Fiscal
{
    public partial class frmManutencao_Bens_Ativo_Imobilizado : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmManutencao_Bens_Ativo_Imobilizado()
        {
            InitializeComponent();
        }


        #region " Metodos e Funções do Form "

        private void frmManutencao_Bens_Ativo_Imobilizado_Load(object sender, EventArgs e)
        {
            // Handlers are attached here at load, because the designer code does not subscribe
            // these buttons' ItemClick events.
            barButtonItem_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Novo_ItemClick);
            barButtonItem_Detalhar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Detalhar_ItemClick);
            barButtonItem_Excluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Excluir_ItemClick);

            Inicializar_Componentes();
            Atualizar_Grid();
        }


        private void barButtonItem_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            Atualizar_Grid();
        }


        private void barButtonItem_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            Atualizar_Grid();
        }


        private void barButtonItem_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new frmBem_Ativo_Imobilizado();
            // ShowDialog blocks until the dialog is closed, so the reload below runs only after
            // that.
            frm.ShowDialog();
            Atualizar_Grid();
        }


        private void Inicializar_Componentes()
        {
            // The image indexes set below point into these collections, so the collections must be
            // assigned first.
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            barButtonItem_Novo.ImageIndex = 9;
            barButtonItem_Novo.LargeImageIndex = 9;

            barButtonItem_Novo.ImageIndex = 3;
            barButtonItem_Novo.LargeImageIndex = 3;

            barButtonItem_Detalhar.ImageIndex = 12;
            barButtonItem_Detalhar.LargeImageIndex = 12;

            barButtonItem_Excluir.ImageIndex = 7;
            barButtonItem_Excluir.LargeImageIndex = 7;

            // The close button is created at run time on the first ribbon page and closes the form
            // through the handler below.
            var barButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0]);
            barButtonItem_Fechar.ItemClick += new ItemClickEventHandler(frmManutencao_Bens_Ativo_Imobilizado_ItemClick);

            gridView_Consulta.OptionsBehavior.Editable = false;
        }


        private void frmManutencao_Bens_Ativo_Imobilizado_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }


        private void Atualizar_Grid()
        {
            // Iniciar and Descansar wrap the query, which calls the stored procedure with no
            // parameters.
            Util.Trabalho.Iniciar(true);

            var conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var sp = new CALTARIX.Stored_Procedure("sp_EVRANO_frmManutencao_Bens_Ativo_Imobilizado_Atualizar_Grid");
            conexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // The first table of the returned DataSet becomes the grid source. Its column names
            // must match the FieldName values the designer gives each grid column, such as
            // batim_codigo_patrimonio.
            gridControl_Ativo.DataSource = sp.Retorno_DataSet.Tables[0];

            Util.Trabalho.Descansar();
        }
        #endregion
    }
}
