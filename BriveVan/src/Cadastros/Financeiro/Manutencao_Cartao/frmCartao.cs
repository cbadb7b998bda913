/*
 * Edits one card record: its conta, final, active flag, titular, bandeira, validade, three days of
 * the month, limit and notes. Carregar opens a connection, fills the lookups, and then either
 * starts a new record or loads an existing one before Escrever_Tela copies it into the editors.
 * Salvar goes the other way: control validation, then Ler_Tela, then myCadastro.Validar, a
 * confirmation prompt, and Gravar on a fresh connection. myCadastro is the shared state between
 * all of these, and its Conexao is set only for the length of each database call. Callers set ID
 * before Carregar and read it back after DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Cartao;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Cartao
{
    public partial class frmCartao : XtraForm
    {
        /// <summary>
        /// Combo key that means no bandeira; Ler_Tela stores it as an empty Bandeira_ID.
        /// </summary>
        private const string cntSem_Bandeira = "-1";

        /// <summary>
        /// Int32.MinValue marks a new record, so Carregar calls Novo instead of Carregar(ID); after
        /// a successful save it holds the saved card's ID.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;

        private Cadastro_Cartao myCadastro = new Cadastro_Cartao(Util.Sessao.Sessao_Atual);

        public frmCartao()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Focus is deferred to Shown because a control cannot take focus before the form is
            // visible.
            this.Shown += (s, e) => textEdit_Final.Focus();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            caltarixFiltro_Conta.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Conta.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Final);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public bool Carregar()
        {
            ConexaoSqlClient lConexao = null;

            try
            {
                lConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Conta.CALTARIX_Carregar(lConexao, Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                caltarixFiltro_Funcionario.CALTARIX_Carregar_Todos(lConexao);
                caltarixFiltro_Funcionario.CALTARIX_Controle_SearchLookUpEdit.Properties.NullText = "Sem titular";
                comboBoxEdit_Bandeira.CALTARIX_Carregar_Bandeira_Cartao(lConexao, true, "<SEM BANDEIRA>");
                
                myCadastro.Conexao = lConexao;

                Exception lErro = null;

                if (ID == Int32.MinValue)
                {
                    lErro = myCadastro.Novo();
                }
                else
                {
                    lErro = myCadastro.Carregar(ID);

                    // An informative exception makes Carregar return false instead of throwing, so
                    // the caller can skip showing the form; any other error is thrown below.
                    if (lErro is MensagemInformativa_Exception)
                        return false;
                }

                if (lErro != null)
                    throw lErro;

                Escrever_Tela();

                return true;
            }
            finally
            {
                // Runs on every exit, including return false and exceptions: the connection is
                // closed only if open, and myCadastro is left without a connection between calls.
                if (lConexao != null && lConexao.Estado_Conexao == ConnectionState.Open)
                    lConexao.Fechar();
                myCadastro.Conexao = null;
            }
        }

        private void Escrever_Tela()
        {
            clsConta_Bancaria_Cartao lCartao = myCadastro.Cartao;

            // Sentinel values (Int32.MinValue, blank text, DateTime.MinValue) leave the matching
            // editor at its empty designer default.
            if (lCartao.Conta_Bancaria_ID != Int32.MinValue)
                caltarixFiltro_Conta.CALTARIX_Controle_SearchLookUpEdit.EditValue = lCartao.Conta_Bancaria_ID;

            textEdit_Final.Text = lCartao.Final;

            toggleSwitch_Ativo.IsOn = lCartao.Ativo;

            if (!String.IsNullOrWhiteSpace(lCartao.Funcionario_ID))
                caltarixFiltro_Funcionario.CALTARIX_Controle_SearchLookUpEdit.EditValue = lCartao.Funcionario_ID;

            if (!String.IsNullOrWhiteSpace(lCartao.Bandeira_ID))
                comboBoxEdit_Bandeira.CALTARIX_Posicionar_Item(lCartao.Bandeira_ID, -1);

            if (lCartao.Validade != DateTime.MinValue)
                dateEdit_Validade.DateTime = lCartao.Validade;

            caltarixTextEditNumero_Limite.Valor = lCartao.Limite;

            // Dia_Tela turns the unset value Int32.MinValue into 0, the spin's lowest value; for
            // example, MinValue shows as 0 and 15 shows as 15.
            spinEdit_Dia_Fechamento.Value = Dia_Tela(lCartao.Dia_Fechamento);
            spinEdit_Dia_Vencimento.Value = Dia_Tela(lCartao.Dia_Vencimento);
            spinEdit_Melhor_Dia_Compra.Value = Dia_Tela(lCartao.Melhor_Dia_Compra);

            memoEdit_Observacoes.Text = lCartao.Observacoes;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Ler_Tela()
        {
            clsConta_Bancaria_Cartao lCartao = myCadastro.Cartao;

            object lContaID = caltarixFiltro_Conta.CALTARIX_Controle_SearchLookUpEdit.EditValue;
            object lFuncionarioID = caltarixFiltro_Funcionario.CALTARIX_Controle_SearchLookUpEdit.EditValue;
            string lBandeiraID = comboBoxEdit_Bandeira.CALTARIX_Pegar_Item().Chave;

            // A null lookup becomes Int32.MinValue, the same sentinel Escrever_Tela skips, so an
            // empty field round-trips unchanged.
            lCartao.Conta_Bancaria_ID = lContaID == null ? Int32.MinValue : Convert.ToInt32(lContaID);
            lCartao.Final = textEdit_Final.Text.Trim();
            lCartao.Ativo = toggleSwitch_Ativo.IsOn;

            lCartao.Funcionario_ID = lFuncionarioID == null ? String.Empty : lFuncionarioID.ToString();
            lCartao.Bandeira_ID = lBandeiraID == cntSem_Bandeira ? String.Empty : lBandeiraID;
            // An empty date is stored as DateTime.MinValue, which Escrever_Tela later leaves out
            // of the editor.
            lCartao.Validade = dateEdit_Validade.EditValue == null ? DateTime.MinValue : dateEdit_Validade.DateTime;
            lCartao.Limite = caltarixTextEditNumero_Limite.Valor;

            lCartao.Dia_Fechamento = Dia_Objeto(spinEdit_Dia_Fechamento.Value);
            lCartao.Dia_Vencimento = Dia_Objeto(spinEdit_Dia_Vencimento.Value);
            lCartao.Melhor_Dia_Compra = Dia_Objeto(spinEdit_Melhor_Dia_Compra.Value);

            lCartao.Observacoes = memoEdit_Observacoes.Text.Trim();
        }

        private decimal Dia_Tela(int iDia)
        {
            return (decimal)(iDia == Int32.MinValue ? 0 : iDia);
        }

        private int Dia_Objeto(decimal dDia)
        {
            // Reverses Dia_Tela: 0 becomes Int32.MinValue, so a day never entered stays unset; the
            // spins disallow fractions, so the conversion sees whole numbers.
            return dDia == 0m ? Int32.MinValue : Convert.ToInt32(dDia);
        }

        private void Salvar()
        {
            // Control validation runs before Ler_Tela, so values are copied only from filled
            // controls; the record's own rules run next, on the copied values.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            Ler_Tela();

            Exception lErro = myCadastro.Validar();

            if (lErro != null)
            {
                Util.Erros.Processar_Erro(lErro);
                return;
            }

            // Passes an empty string for a new record and the card's final for an edit, to the
            // confirmation prompt.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myCadastro.Inclusao ? String.Empty : myCadastro.Cartao.Final) == DialogResult.No)
                return;

            // Inclusao is captured before Gravar so the message check below uses the mode the save
            // started in.
            bool lInclusao = myCadastro.Inclusao;
            ConexaoSqlClient lConexao = null;
            Exception lErroGravar = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                lConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myCadastro.Conexao = lConexao;

                lErroGravar = myCadastro.Gravar(Name);
            }
            catch (Exception e)
            {
                // A thrown exception joins the returned-error path, so both show an error, keep
                // the form open, and still close the connection.
                lErroGravar = e;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (lConexao != null && lConexao.Estado_Conexao == ConnectionState.Open)
                    lConexao.Fechar();
                myCadastro.Conexao = null;
            }

            if (lErroGravar != null)
            {
                Util.Erros.Processar_Erro(lErroGravar);
                return;
            }

            // For an edit, Gravou false means nothing changed; the warning is shown, but the form
            // still closes with OK.
            if (!lInclusao && !myCadastro.Gravou)
                Util.Mensagem.Exibir_Aviso("Nenhum campo foi alterado, então nada foi gravado.");

            ID = myCadastro.Cartao.ID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
