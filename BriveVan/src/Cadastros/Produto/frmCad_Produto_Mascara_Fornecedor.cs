/*
 * A dialog for one supplier-specific code mask and description mask of a product. The caller sets
 * ID, and Produto when needed, then calls Carregar to fill the fields from the stored record.
 * Salvar validates the input, builds a record from ID, Produto, the chosen supplier and both
 * masks, saves it and sets DialogResult to OK. Each method opens its own connection.
 */
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Produto
{
    public partial class frmCad_Produto_Mascara_Fornecedor : DevExpress.XtraEditors.XtraForm
    {
        public frmCad_Produto_Mascara_Fornecedor()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the validator and supplier picker
            // that the designer creates.
            Inicializar_Componentes();
        }

        public clsProduto Produto { get; set; }
        public string ID { get; set; } = string.Empty;

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            // Registers the supplier picker with the validator, so the check at the start of
            // Salvar covers it.
            caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Fornecedor_Persistencia_Simples_Forn.CALTARIX_Controle_CALTARIXPersistencia_Single, "");
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsProduto_Mascara_Fornecedor ProdutoMascaraFornecedor1 = new clsProduto_Mascara_Fornecedor(Util.Sessao.Sessao_Atual, Conexao);

            ProdutoMascaraFornecedor1.ID = ID;

            // If the load fails, the fields and Produto keep their current values, and the
            // connection is still closed.
            if (ProdutoMascaraFornecedor1.Carregar())
            {
                Produto = ProdutoMascaraFornecedor1.Produto;

                uscFiltro_Fornecedor_Persistencia_Simples_Forn.CALTARIX_Fornecedor = ProdutoMascaraFornecedor1.Fornecedor;
                // Once a record is loaded, its supplier can no longer be changed here.
                uscFiltro_Fornecedor_Persistencia_Simples_Forn.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = true;

                textEdit_Codigo.Text = ProdutoMascaraFornecedor1.Codigo;
                textEdit_Descricao.Text = ProdutoMascaraFornecedor1.Descricao;
            }

            Conexao.Fechar();
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao(false)) return;

            // At least one mask is required: both blank or whitespace-only means a warning and no
            // save.
            if (string.IsNullOrWhiteSpace(textEdit_Codigo.Text) && string.IsNullOrWhiteSpace(textEdit_Descricao.Text))
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Pelo menos 1 máscara deve ser especificada (Código e/ou Descrição).");

                textEdit_Codigo.Focus();

                return;
            }

            Util.Trabalho.Iniciar(true);

            try
            {
                CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsProduto_Mascara_Fornecedor ProdutoMascaraFornecedor1 = new clsProduto_Mascara_Fornecedor(Util.Sessao.Sessao_Atual, Conexao);

                ProdutoMascaraFornecedor1.ID = ID;
                ProdutoMascaraFornecedor1.Produto = this.Produto;
                ProdutoMascaraFornecedor1.Fornecedor = uscFiltro_Fornecedor_Persistencia_Simples_Forn.CALTARIX_Fornecedor;
                ProdutoMascaraFornecedor1.Codigo = textEdit_Codigo.Text.Trim();

                ProdutoMascaraFornecedor1.Carregar_Por_Codigo();

                // Set after Carregar_Por_Codigo, so the description typed here is the one saved
                // even if that call loads other values.
                ProdutoMascaraFornecedor1.Descricao = textEdit_Descricao.Text;

                ProdutoMascaraFornecedor1.Salvar();

                Conexao.Fechar();

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On error DialogResult stays unset, so the form stays open.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
    }
}
