/*
 * A dialog for editing one product type record, where the public ID property is the state shared
 * with the caller in both directions. The caller sets ID and can call Carregar to fill the fields
 * from clsTipo_Produto before showing the form. On load, the confirm and cancel actions are bound
 * to Salvar and Fechar, and the name field is registered for validation. Salvar validates, writes
 * the fields back through clsTipo_Produto, stores the resulting ID and closes with OK. Fechar
 * closes with Cancel.
 */
namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Produto
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using CALTARIX;

    using BriveVan.Objetos;

    using static BriveVan.Util;

    public partial class frmTipo_Produto: XtraForm
    {
        #region PROPRIEDADES

        /// <summary>
        /// Read by Carregar to pick the record, and overwritten by Salvar once saving succeeds, so
        /// the caller can read it after an OK result.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        #endregion
        public frmTipo_Produto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Define o que fazer quando carregar o formulario.
        /// </summary>
        private void frmTipo_Produto_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        #region METODOS DE INICIALIZACAO

        /// <summary>
        /// Inicializa os componentes do form
        /// </summary>
        private void Inicializar_Componentes()
        {
            Guidelines.Ajustar_UI_Tela_Alreraa(this,
                                                Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                                                Guidelines.eTipo_Acao_Confirmacao.Salvar,
                                                Guidelines.eTipo_Acao_Desistencia.Fechar,
                                                () => Salvar(), () => Fechar());
            //Validações 
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            // Validation runs again with true in Salvar, whose result decides whether saving
            // happens.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

        }

        /// <summary>
        /// Carrega as informações 
        /// </summary>
        public void Carregar()
        {
            var objTipo_Produto = new clsTipo_Produto(Sessao.Sessao_Atual, Logon.String_Conexao);
            objTipo_Produto.ID = ID;
            // ID must be set before this call, because it is copied into the object just above.
            objTipo_Produto.Carregar();

            textEdit_Codigo.Text = objTipo_Produto.ID;
            textEdit_Nome.Text = objTipo_Produto.Nome;
            textEdit_Codigo_Loja_Virtual.Text = objTipo_Produto.Codigo_Loja_Virtual_01;

            // Rerun after the fields are filled so validation reflects the loaded values.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Salva as informacoes digitadas 
        /// </summary>
        private void Salvar()
        {
            // Created outside the try so the finally block can close it even when saving throws.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                //Caso tenha validado ele deixa salvar
                if(caltarixValidacao.CALTARIX_Executar_Validacao(true))
                {
                    var objTipo_Produto = new clsTipo_Produto(Sessao.Sessao_Atual, objConexao);
                    // The code box is read-only, so this sends back whatever Carregar placed
                    // there.
                    objTipo_Produto.ID = textEdit_Codigo.Text;
                    objTipo_Produto.Nome = textEdit_Nome.Text;
                    objTipo_Produto.Codigo_Loja_Virtual_01 = textEdit_Codigo_Loja_Virtual.Text;
                    objTipo_Produto.Salvar();

                    ID = objTipo_Produto.ID;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch(Exception e)
            {
                // On failure the error goes to Erros.Processar_Erro, and the form stays open with
                // DialogResult unchanged.
                Erros.Processar_Erro(e, null);
            }
            finally
            {
                if(objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Fecha o form caso o usuario desista
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }

}
