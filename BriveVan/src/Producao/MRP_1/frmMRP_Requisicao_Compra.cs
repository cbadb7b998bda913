/*
 * Form that hosts a purchase-requisition grid, which callers fill through Adicionar, and on save
 * writes one requisition per grid item inside a single database transaction. The grid is built in
 * Inicializar_Componentes and loaded when the form is shown. Salvar stamps every requisition with
 * the same server date, reference text and observations.
 */
using CALTARIX.Resources.Idiomas;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan.Producao.MRP_1
{
    public partial class frmMRP_Requisicao_Compra : XtraForm
    {
        private Compras.Manutencao_Requisicao_Compra.uscRequisicao_Compra_Multiplo_Grid Requisicao_Compra_Multiplo_Grid;

        public frmMRP_Requisicao_Compra()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Loading waits for Shown, so the grid is already docked inside the visible form.
            Shown += (s, e) =>
            {
                Requisicao_Compra_Multiplo_Grid.CALTARIX_Carregar();
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            Requisicao_Compra_Multiplo_Grid = new Compras.Manutencao_Requisicao_Compra.uscRequisicao_Compra_Multiplo_Grid();
            Requisicao_Compra_Multiplo_Grid.Dock = DockStyle.Fill;
            Requisicao_Compra_Multiplo_Grid.CALTARIX_Habilitar_Edicao();
            xtraUserControl_Grid.Controls.Add(Requisicao_Compra_Multiplo_Grid);
        }

        public void Adicionar(Compras.Manutencao_Requisicao_Compra.uscRequisicao_Compra_Multiplo_Grid.Item item)
        {
            Requisicao_Compra_Multiplo_Grid.CALTARIX_Adicionar(item);
        }

        private void Salvar()
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00039) == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            var Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                Conexao.Transacao_Begin();

                // Read once, so every requisition in the batch gets an identical emission date.
                var Data_Servidor = Conexao.Pegar_Data_Servidor();

                foreach (var Req in Requisicao_Compra_Multiplo_Grid.Itens)
                {
                    var Compra = new clsRequisicao_Compra(Util.Sessao.Sessao_Atual, Conexao);
                    Compra.Data_Entrega = Req.Entrega;
                    Compra.Emissao = Data_Servidor;
                    Compra.Observacoes = memoEdit_Observacoes.Text;
                    // Only the key is set on the product; no product lookup happens here.
                    Compra.Produto = new clsProduto(null) { Pkey = Req.Prod_Pkey };
                    Compra.Quantidade = Req.Quantidade;
                    Compra.Lote_Grupo = textEdit_Referencia.Text;
                    Compra.Salvar();
                }

                Conexao.Transacao_Commit(false);
            }
            finally
            {
                // Runs on success and on exception; an exception skips the commit and propagates,
                // so the toast and close below are reached only after a successful commit.
                Conexao.Fechar_e_Rollback();

                Util.Trabalho.Descansar();
            }

            System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, "Requisições geradas com sucesso!");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
