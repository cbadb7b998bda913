/*
 * Edits one manufacturer record in a dialog. Carregar fills the text boxes from the record chosen
 * by ID, and Salvar validates the name and trade-name boxes and writes all fields back before
 * closing with OK. Fechar closes with Cancel. The Load handler binds Salvar and Fechar to the
 * form's confirm and cancel actions through Util.Guidelines and registers the fields to validate.
 * ID must be set before Carregar or Salvar runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Fabricantes
{
    public partial class frmFabricante : XtraForm
    {
        /// <summary>
        /// Chooses the record that Carregar reads and Salvar writes. It starts as an empty string.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public frmFabricante()
        {
            InitializeComponent();
        }

        #region Controles principais
        //------------------------------------------------------------------
        // Carregar formulário
        //------------------------------------------------------------------
        private void frmFabricante_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }

        //------------------------------------------------------------------
        // Inicializar componentes
        //------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this,
                                                     Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                                                     Util.Guidelines.eTipo_Acao_Confirmacao.Salvar,
                                                     Util.Guidelines.eTipo_Acao_Desistencia.Fechar,
                                                     () => Salvar(),
                                                     () => Fechar());

            // Only the name and trade-name boxes are registered with the validator.
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Fantasia, "");
            // Runs with false here, while Salvar runs with true and saves only when that call
            // returns true.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        #endregion

        #region Controle de registro
        //------------------------------------------------------------------
        // Carregar registro
        //------------------------------------------------------------------
        public void Carregar()
        {
            // Uses the connection string here, whereas Salvar passes a ConexaoSqlClient that it
            // closes itself.
            clsFabricante cl = new clsFabricante(Util.Sessao.Sessao_Atual,
                                               Util.Logon.String_Conexao);
            cl.ID = this.ID;
            cl.Carregar();

            // The code is only displayed: its box is read-only and Salvar never copies it back.
            this.textEdit_Codigo.Text = cl.Codigo;
            this.textEdit_Nome.Text = cl.Razao_Social;
            this.textEdit_Fantasia.Text = cl.Fantasia;
            this.textEdit_Telefone.Text = cl.Telefone;
            this.textEdit_Fax.Text = cl.Fax;
            this.textEdit_Internet.Text = cl.Internet;
            this.textEdit_Email.Text = cl.Email;


            // Validation runs again so its state matches the newly loaded values.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        //------------------------------------------------------------------
        // Salvar registro
        //------------------------------------------------------------------
        private void Salvar()
        {
            CALTARIX.ConexaoSqlClient cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // If validation fails, nothing is saved and the form stays open.
                if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
                {
                    clsFabricante fa = new clsFabricante(Util.Sessao.Sessao_Atual,
                                                         cn);
                    fa.ID = this.ID;
                    fa.Razao_Social = this.textEdit_Nome.Text;
                    fa.Fantasia = this.textEdit_Fantasia.Text;
                    fa.Telefone = this.textEdit_Telefone.Text;
                    fa.Fax = this.textEdit_Fax.Text;
                    fa.Internet = this.textEdit_Internet.Text;
                    fa.Email = this.textEdit_Email.Text;

                    // Replaces the name set above with its trimmed text. The other fields are
                    // saved exactly as typed.
                    fa.Razao_Social = this.textEdit_Nome.Text.Trim();
                    fa.Salvar();

                    // OK tells the caller the save finished. An exception skips this line, goes to
                    // Util.Erros.Processar_Erro and leaves the form open.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Runs on success and failure alike, closing the connection only if it was left
                // open.
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open) cn.Fechar();
            }
        }

        //------------------------------------------------------------------
        // Fechar
        //------------------------------------------------------------------
        private void Fechar()
        {
            // Cancel tells the caller that nothing was saved.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
