/*
 * Edits one record of the Cadastro_Carteira_Titulo business object in a dialog. Carregar opens a
 * connection, starts a new record or loads the one named by ID, and fills the controls through
 * Escrever_Tela. Some controls copy the screen back into myCadastro.Carteira when they change, and
 * then Atualizar_Estado refreshes the enabled controls and the divergence list. Salvar checks the
 * name, runs the business validation and asks for confirmation. It then writes the record over a
 * new connection and closes the form with OK. Each connection lives for a single call and is
 * detached from myCadastro in a finally block.
 */
using BriveVan.Componentes.Extensoes;
namespace BriveVan.Cadastros.Financeiro.Manutencao_Carteira_Titulo
{
    public partial class frmCarteira_Titulo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A blank or whitespace value starts a new record; after a successful save it holds the
        /// saved record's ID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Set while Escrever_Tela fills the controls, so change events raised by those assignments
        /// don't read half-filled controls back into the record.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// The only business object the form uses; its Conexao is set only during Carregar and
        /// Salvar.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Carteira.Cadastro_Carteira_Titulo myCadastro = new BriveVan.Negocios.Financeiro.Carteira.Cadastro_Carteira_Titulo(Util.Sessao.Sessao_Atual);

        public frmCarteira_Titulo()
        {
            InitializeComponent();

            Inicializar_Componentes();

            Shown += (s, e) => textEdit_Nome.Focus();
        }

        private void Inicializar_Componentes()
        {
            // Wires the OK button to Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            // The name box is registered with the validator that Salvar runs before anything else.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, string.Empty);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            textEdit_Dias_Fluxo.CALTARIX_Ajustar_Campo_Numerico(true, "##0");

            // Only these three controls update the record as they change; the name, isolation and
            // cash-flow fields are read only when Salvar calls Ler_Tela.
            checkEdit_Sem_Cor.CheckedChanged += (s, e) => Mudou_Campo();
            checkEdit_Descontados.CheckedChanged += (s, e) => Mudou_Campo();

            caltarixFiltro_Financeira.Leave += (s, e) => Mudou_Campo();
        }

        public bool Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = objConexao;

                System.Exception objErro;

                if (string.IsNullOrWhiteSpace(ID)) objErro = myCadastro.Novo();
                else
                {
                    objErro = myCadastro.Carregar(ID);
                    // An informative message returns false without throwing, so the caller can
                    // skip showing the form; any other error is thrown after the finally block
                    // runs.
                    if (objErro is CALTARIX.Exceptions.MensagemInformativa_Exception) return false;
                }

                if (objErro != null) throw objErro;

                Escrever_Tela(objConexao);

                return true;
            }
            finally
            {
                // Closes the connection only if it is still open, whether the load succeeded or
                // failed.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                myCadastro.Conexao = null;
            }
        }

        private void Escrever_Tela(CALTARIX.ConexaoSqlClient objConexao)
        {
            myCarregando = true;

            try
            {
                var objCarteira = myCadastro.Carteira;

                // A new record has no code until it is written.
                textEdit_Codigo.Text = myCadastro.Inclusao ? "Gerado ao gravar" : objCarteira.Codigo.Trim();
                textEdit_Nome.Text = objCarteira.Nome.Trim();

                // A Cor_Win32 of zero or less means no color, e.g. 0 checks "Sem cor" and empties
                // the picker.
                checkEdit_Sem_Cor.Checked = objCarteira.Cor_Win32 <= 0;
                colorPickEdit_Cor.Color = objCarteira.Cor_Win32 > 0 ? System.Drawing.ColorTranslator.FromWin32(objCarteira.Cor_Win32) : System.Drawing.Color.Empty;

                checkEdit_Descontados.Checked = objCarteira.Descontados;

                // Cleared first, so the picker stays empty if the linked supplier cannot be
                // loaded.
                caltarixFiltro_Financeira.CALTARIX_Fornecedor = null;

                if (!string.IsNullOrWhiteSpace(objCarteira.Financeira_ID))
                {
                    var objFinanceira = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);

                    objFinanceira.ID = objCarteira.Financeira_ID;

                    if (objFinanceira.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.ID)) caltarixFiltro_Financeira.CALTARIX_Fornecedor = objFinanceira;
                }

                checkEdit_Isolada.Checked = objCarteira.Isolada;

                textEdit_Dias_Fluxo.EditValue = objCarteira.Dias_Fluxo;

                checkEdit_Ignorar_Fluxo.Checked = objCarteira.Ignorar_Fluxo;
            }
            finally
            {
                // Reset in finally, so a failed load does not leave the change handlers blocked.
                myCarregando = false;
            }

            Atualizar_Estado();
        }

        private void Ler_Tela()
        {
            var objCarteira = myCadastro.Carteira;

            objCarteira.Nome = textEdit_Nome.Text.Trim();

            // The color is stored as a Win32 value, e.g. pure red becomes 255, and Escrever_Tela
            // turns it back into a color because it is above zero.
            objCarteira.Cor_Win32 = checkEdit_Sem_Cor.Checked || colorPickEdit_Cor.Color.IsEmpty ? 0 : System.Drawing.ColorTranslator.ToWin32(colorPickEdit_Cor.Color);

            objCarteira.Descontados = checkEdit_Descontados.Checked;
            objCarteira.Financeira_ID = caltarixFiltro_Financeira.CALTARIX_Fornecedor == null ? string.Empty : caltarixFiltro_Financeira.CALTARIX_Fornecedor.ID.Trim();

            objCarteira.Isolada = checkEdit_Isolada.Checked;
            objCarteira.Dias_Fluxo = textEdit_Dias_Fluxo.CALTARIX_ToInt32(0);
            objCarteira.Ignorar_Fluxo = checkEdit_Ignorar_Fluxo.Checked;
        }

        private void Mudou_Campo()
        {
            if (myCarregando) return;

            Ler_Tela();

            Atualizar_Estado();
        }

        private void Atualizar_Estado()
        {
            colorPickEdit_Cor.Enabled = !checkEdit_Sem_Cor.Checked;
            // The picker also stays enabled when a supplier is already set, so it can still be
            // cleared after "Descontados" is unchecked.
            caltarixFiltro_Financeira.Enabled = checkEdit_Descontados.Checked || caltarixFiltro_Financeira.CALTARIX_Fornecedor != null;

            // The divergences are computed from the record rather than the controls, so they
            // reflect the last Ler_Tela.
            var objDivergencias = BriveVan.Negocios.Financeiro.Carteira.Cadastro_Carteira_Titulo.Divergencias(myCadastro.Carteira);

            memoEdit_Divergencias.Text = string.Join(System.Environment.NewLine, objDivergencias);
            layoutControlItem_Divergencias.Visibility = objDivergencias.Count > 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            Ler_Tela();

            var objAviso = myCadastro.Validar();

            if (objAviso != null)
            {
                Util.Erros.Processar_Erro(objAviso);

                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? string.Empty : myCadastro.Carteira.Codigo.Trim()) == System.Windows.Forms.DialogResult.No) return;

            // Captured before Gravar, so the closing message matches the mode in which the save
            // started.
            var booIncluir = myCadastro.Inclusao;

            CALTARIX.ConexaoSqlClient objConexao = null;

            System.Exception objErro;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = objConexao;

                // Errors that Gravar returns and exceptions it throws both end up in objErro and
                // share one reporting path.
                objErro = myCadastro.Gravar(Name);
            }
            catch (System.Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                myCadastro.Conexao = null;
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);

                return;
            }

            if (booIncluir) Util.Mensagem.Exibir_Informacao("Carteira incluída com o código " + myCadastro.Carteira.Codigo.Trim() + ".");
            else if (!myCadastro.Gravou) Util.Mensagem.Exibir_Aviso("Nenhum campo foi alterado, então nada foi gravado.");

            // Exposes the saved record's ID to the caller, including the one generated for a new
            // record.
            ID = myCadastro.Carteira.ID;
            DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }
    }
}
