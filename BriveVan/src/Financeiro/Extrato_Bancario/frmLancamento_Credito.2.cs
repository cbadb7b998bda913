/*
 * Drives a dialog that records a credit or debit against a client's or supplier's credit account,
 * with an optional matching cash entry into a bank account. The form keeps one Lancamento_Credito
 * object, myLancamento, as the single source of balances, chosen cheques and posted values.
 * Control events route through Escolher_Dono, which reloads the owner, or Atualizar_Tela, which
 * pushes typed values into myLancamento and refreshes the screen from it. The myCarregando flag
 * stops programmatic control changes from firing those handlers again. Database work goes through
 * _Executar, which lends myLancamento a fresh connection only for the duration of one call.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Cheques;

using BriveVan.Negocios.Financeiro.Cheques;

using BriveVan.Negocios.Financeiro.Credito;

using BriveVan.Objetos;
using BriveVan.Util;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;

using CALTARIX;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class frmLancamento_Credito : XtraForm
    {
        #region *** Variáveis ***

        /// <summary>
        /// Replaced wholesale by Escolher_Dono when no owner is chosen, so other code must read it
        /// through the field and never cache it.
        /// </summary>
        private Lancamento_Credito myLancamento = new Lancamento_Credito(Sessao.Sessao_Atual);

        /// <summary>
        /// int.MinValue means no initial account; Carregar treats any value of zero or more as an
        /// ID to open.
        /// </summary>
        private int myConta_Inicial_ID = int.MinValue;
        /// <summary>
        /// Set while the form changes controls itself; every event handler returns early when it is
        /// true, which prevents loops and stray owner reloads.
        /// </summary>
        private bool myCarregando = false;

        /// <summary>
        /// Set only by Verificar_Conta_Corrente; when true and cash entry is checked, the amount
        /// comes from the chosen cheques instead of typing.
        /// </summary>
        private bool myConta_Apenas_Cheque = false;
        #endregion

        #region *** Propriedades ***

        /// <summary>
        /// Reads the current myLancamento, so after an owner change it reports the new object's
        /// account, not the one passed to the constructor.
        /// </summary>
        public int Conta_Credito_ID { get => myLancamento.Conta_Credito_ID; }
        #endregion

        #region *** Construtores ***

        /// <summary>
        /// With no argument the form opens empty; with an account ID, Carregar later loads that
        /// account and selects its owner.
        /// </summary>
        public frmLancamento_Credito(int iConta_Credito_ID = int.MinValue)
        {
            myConta_Inicial_ID = iConta_Credito_ID;

            InitializeComponent();

            Inicializar_Componentes();
        }
        #endregion

        #region *** Eventos da Janela ***

        /// <summary>
        /// Loading starts only after the base load has run, and it is skipped in the designer,
        /// where no connection exists.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (Program.IsInDesignMode(this))
                return;

            Carregar();
        }
        #endregion

        #region *** Inicialização dos Componentes ***

        private void Inicializar_Componentes()
        {
            // Hands Lancar to the shared OK/Cancel button setup, so the OK action runs the whole
            // validate, confirm and post sequence.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Conf.Ok_e_Cancelar, Lancar, true);

            caltarixValidacao.CALTARIX_ParentForm = this;

            memoEdit_Historico.Properties.CharacterCasing = CharacterCasing.Upper;
            memoEdit_Historico.Properties.MaxLength = 255;

            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario_Caixa.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Conta_Corrente.CALTARIX_Permitir_Opcao_Todos = false;

            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico();

            //RadioGroupTipo: trocar o tipo zera o dono escolhido
            radioGroup_Tipo.EditValueChanged += (s, e) =>
            {
                // Clearing the two filters below would raise their unload events; the flag makes
                // those events skip, so Escolher_Dono runs once here instead of twice.
                if (myCarregando)
                    return;

                myCarregando = true;

                caltarixFiltro_Cliente.CALTARIX_Cliente = null;
                caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;

                myCarregando = false;

                Escolher_Dono();
            };

            //Filtros de dono (também trocam o dono escolhido)
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => { if (!myCarregando) Escolher_Dono(); };
            // Choosing or clearing a client or supplier triggers a reload of the owner's credit
            // data unless the form itself is making the change.
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) => { if (!myCarregando) Escolher_Dono(); };
            caltarixFiltro_Fornecedor.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => { if (!myCarregando) Escolher_Dono(); };
            caltarixFiltro_Fornecedor.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) => { if (!myCarregando) Escolher_Dono(); };

            //Operação, valor e entrada no caixa refrescam a tela
            radioGroup_Operacao.EditValueChanged += (s, e) => { if (!myCarregando) Atualizar_Tela(); };
            // Each keystroke in the amount recomputes the final balance shown, through
            // Atualizar_Tela.
            textEdit_Valor.EditValueChanged += (s, e) => { if (!myCarregando) Atualizar_Tela(); };
            checkEdit_Entrada_Caixa.CheckedChanged += (s, e) => { if (!myCarregando) Atualizar_Tela(); };

            //Trocar a conta corrente do caixa (ou descartar) limpa os cheques já escolhidos
            caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando)
                    return;

                // Cheques picked for the previous account do not belong to the new one, so they
                // are dropped before the new account's cheque restriction is read.
                myLancamento.Limpar_Cheques();

                Verificar_Conta_Corrente();
                Atualizar_Tela();
            };

            //Botão de escolha dos cheques
            simpleButton_Cheques.Click += (s, e) => { Escolher_Cheques(); };
        }
        #endregion

        #region *** Métodos de Carregamento e Tela ***

        /// <summary>
        /// Opens one connection for all lookups and the optional initial load, keeping myCarregando
        /// true throughout so setting defaults and positioning the owner fires no handlers.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                Trabalho.Iniciar(true);

                myCarregando = true;

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Historico_Bancario_Caixa.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Conta_Corrente.CALTARIX_Carregar(
                    objConexao, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Conta_Corrente);

                // The date comes from the server clock, not the workstation, and the time part is
                // removed.
                dateEdit_Data.DateTime = objConexao.Pegar_Data_Servidor().Date;
                textEdit_Valor.EditValue = 0M;
                radioGroup_Operacao.EditValue = "CREDITAR";
                checkEdit_Entrada_Caixa.Checked = false;

                if (myConta_Inicial_ID >= 0)
                {
                    myLancamento.Conexao = objConexao;

                    // The business call returns its error instead of throwing; it is rethrown so
                    // the catch block reports it like any other failure.
                    Exception objErro2 = myLancamento.Carregar_Por_Conta(myConta_Inicial_ID);

                    if (objErro2 != null)
                        throw (objErro2);

                    // Must run while myCarregando is true; otherwise switching the type radio
                    // would clear the filters and replace the freshly loaded myLancamento.
                    Posicionar_Dono(objConexao);
                }
            }
            catch (Exception exErro)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(exErro);
            }
            finally
            {
                // myLancamento holds the connection only during loading; it is detached before the
                // connection is closed.
                myLancamento.Conexao = null;
                myCarregando = false;
                Trabalho.Descansar();

                if (objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Runs even after a failed load, so labels, visibility and validation still match the
            // defaults.
            Atualizar_Tela();
        }

        /// <summary>
        /// Any type other than Cliente is shown as a supplier. If the owner record cannot be read,
        /// the filter stays empty, but myLancamento keeps the data loaded by account.
        /// </summary>
        private void Posicionar_Dono(ConexaoSqlClient objConexao)
        {
            if (myLancamento.Tipo == Lancamento_Credito.eTipo.Cliente)
            {
                radioGroup_Tipo.EditValue = "CLIENTE";

                clsCliente objCliente = new clsCliente(Sessao.Sessao_Atual, objConexao);

                objCliente.ID = myLancamento.Cliente_ID;

                if (objCliente.Carregar())
                    caltarixFiltro_Cliente.CALTARIX_Cliente = objCliente;
            }
            else
            {
                radioGroup_Tipo.EditValue = "FORNECEDOR";

                clsFornecedor objFornecedor = new clsFornecedor(
                    Sessao.Sessao_Atual, objConexao);

                objFornecedor.ID = myLancamento.Fornecedor_ID;

                if (objFornecedor.Carregar())
                    caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = objFornecedor;
            }
        }

        /// <summary>
        /// A radio group with no value counts as client, matching its designer default.
        /// </summary>
        private bool Eh_Cliente
        {
            get
            {
                return radioGroup_Tipo.EditValue == null
                    || radioGroup_Tipo.EditValue.ToString() == "CLIENTE";
            }
        }

        /// <summary>
        /// An empty or blank ID resets myLancamento to a new, unloaded object, so balances show
        /// blank. Otherwise the matching load runs without the busy indicator; its success result
        /// is ignored and the screen refreshes either way.
        /// </summary>
        private void Escolher_Dono()
        {
            string sID = this.Eh_Cliente
                ? (caltarixFiltro_Cliente.CALTARIX_Cliente?.ID)
                : (caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.ID);

            if (string.IsNullOrWhiteSpace(sID))
            {
                myLancamento = new Lancamento_Credito(Sessao.Sessao_Atual);

                Atualizar_Tela();
            }
            else
            {
                if (this.Eh_Cliente)
                    _Executar(() => myLancamento.Carregar_Cliente(sID), false);
                else
                    _Executar(() => myLancamento.Carregar_Fornecedor(sID), false);

                Atualizar_Tela();
            }
        }

        /// <summary>
        /// Order matters: Operacao and Valor are written into myLancamento before its balances are
        /// read, so Saldo_Final reflects the current entry.
        /// </summary>
        private void Atualizar_Tela()
        {
            myCarregando = true;

            try
            {
                bool bCliente = this.Eh_Cliente;

                //Cliente e fornecedor exclusivos, conforme o tipo
                layoutControlItem_Cliente.Visibility = bCliente
                    ? LayoutVisibility.Always : LayoutVisibility.Never;
                layoutControlItem_Fornecedor.Visibility = bCliente
                    ? LayoutVisibility.Never : LayoutVisibility.Always;

                //Rótulos de crédito (cliente) e débito (fornecedor)
                layoutControlItem_Saldo_Atual.Text = bCliente
                    ? "Saldo credor atual:" : "Saldo devedor atual:";
                layoutControlItem_Saldo_Final.Text = bCliente
                    ? "Saldo credor final:" : "Saldo devedor final:";

                //Valores digitados para o lançamento
                myLancamento.Operacao = this._Operacao();
                myLancamento.Valor = textEdit_Valor.CALTARIX_ToDecimal();

                // Until an owner is loaded, both balance fields stay empty instead of showing
                // zero.
                textEdit_Saldo_Atual.Text = myLancamento.Carregado
                    ? myLancamento.Saldo_Atual.ToString("N2") : string.Empty;
                textEdit_Saldo_Final.Text = myLancamento.Carregado
                    ? myLancamento.Saldo_Final.ToString("N2") : string.Empty;

                //Entrada no caixa só faz sentido no crédito concedido (cliente)
                bool bCaixa_Disponivel = bCliente
                    && myLancamento.Operacao == Lancamento_Credito.eOperacao.Creditar;

                if (!bCaixa_Disponivel)
                    checkEdit_Entrada_Caixa.Checked = false;

                checkEdit_Entrada_Caixa.Enabled = bCaixa_Disponivel;

                caltarixFiltro_Conta_Corrente.Enabled = checkEdit_Entrada_Caixa.Checked;
                caltarixFiltro_Historico_Bancario_Caixa.Enabled = checkEdit_Entrada_Caixa.Checked;

                //Conta que só aceita cheque: a entrada no caixa é pelos cheques escolhidos
                bool bCheque = checkEdit_Entrada_Caixa.Checked && myConta_Apenas_Cheque;

                // Leaving cheque mode, whether by unchecking cash entry or choosing an
                // unrestricted account, drops any cheques already chosen.
                if (!bCheque && myLancamento.Cheques_Caixa != null)
                    myLancamento.Limpar_Cheques();

                layoutControlItem_Botao_Cheques.Visibility = bCheque
                    ? LayoutVisibility.Always : LayoutVisibility.Never;
                layoutControlItem_Cheques.Visibility = bCheque
                    ? LayoutVisibility.Always : LayoutVisibility.Never;

                // In cheque mode the amount is locked because it is derived from the cheques.
                textEdit_Valor.Properties.ReadOnly = bCheque;

                //Com cheques escolhidos, o valor é o soma deles
                if (bCheque)
                {
                    // Example: cheques of 150.00 and 250.00 give 400.00, written both to the
                    // amount field and to myLancamento.Valor, after which the final balance is
                    // read again. With no cheques chosen the sum is 0.
                    decimal dvalor_cheques = myLancamento.Cheques_Escolhidos
                        .Sum(x => x.GridCol_Valor);

                    textEdit_Valor.EditValue = dvalor_cheques;
                    myLancamento.Valor = dvalor_cheques;

                    textEdit_Saldo_Final.Text = myLancamento.Carregado
                        ? myLancamento.Saldo_Final.ToString("N2") : string.Empty;

                    labelControl_Cheques.Text = string.Format(
                        "{0} cheque(s) escolhido(s): {1:C2}",
                        myLancamento.Cheques_Escolhidos.Count, dvalor_cheques);
                }
            }
            finally
            {
                myCarregando = false;
            }

            // Runs after the flag is cleared, so the validator sees the final state of the cash
            // entry box.
            Atualizar_Validacao();
        }

        /// <summary>
        /// Starts from false, so no account, a failed read or an error all leave the form without
        /// the cheque-only restriction. The account is read again from the database rather than
        /// trusting the lookup's object, to get its current Restricao_Cheque.
        /// </summary>
        private void Verificar_Conta_Corrente()
        {
            myConta_Apenas_Cheque = false;

            clsConta_Bancaria objConta = caltarixFiltro_Conta_Corrente.Conta_Bancaria;

            if (objConta == null)
                return;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsConta_Bancaria objConta_Carregada = new clsConta_Bancaria(
                    Sessao.Sessao_Atual, objConexao);

                objConta_Carregada.ID = objConta.ID;

                if (objConta_Carregada.Carregar())
                    myConta_Apenas_Cheque = objConta_Carregada.Restricao_Cheque
                        == clsConta_Bancaria.eRestrCheque.Apenas_Cheque;
            }
            catch (Exception exErro)
            {
                Erros.Processar_Erro(exErro);
            }
            finally
            {
                if (objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Without an account there is nothing to load, so the user is told and nothing else
        /// happens.
        /// </summary>
        private void Escolher_Cheques()
        {
            clsConta_Bancaria objConta = caltarixFiltro_Conta_Corrente.Conta_Bancaria;

            if (objConta == null)
            {
                Mensagem.Exibir_Informacao(
                    "Escolha a conta corrente da entrada no caixa antes dos cheques.");

                return;
            }

            string sRotulo = caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit.Text;

            // Stops here if the cheque load fails; the dialog is not opened over stale data.
            if (!_Executar(() => myLancamento.Carregar_Cheques(objConta.ID, sRotulo), true))
                return;

            // The dialog edits myLancamento.Cheques_Caixa; its result is not checked, and the
            // refresh afterwards recomputes the count and total from whatever was chosen.
            frmSelecao_Cheques objSelecao = new frmSelecao_Cheques(
                myLancamento.Cheques_Caixa, 0M);

            objSelecao.CALTARIX_Titulo = "Cheques do adiantamento - " + sRotulo;
            objSelecao.ShowDialog(this);

            Atualizar_Tela();
        }

        /// <summary>
        /// Only the exact value "DEBITAR" yields a debit; a null or any other value means credit.
        /// </summary>
        private Lancamento_Credito.eOperacao _Operacao()
        {
            return (radioGroup_Operacao.EditValue != null
                    && radioGroup_Operacao.EditValue.ToString() == "DEBITAR") ?
                        Lancamento_Credito.eOperacao.Debitar : Lancamento_Credito.eOperacao.Creditar;
        }

        /// <summary>
        /// Date and history are always required; the cash account and its bank history are required
        /// only while cash entry is checked, and are removed from validation otherwise.
        /// </summary>
        private void Atualizar_Validacao()
        {
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data,
                layoutControlItem_Data.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Historico,
                layoutControlItem_Historico.Text);

            if (checkEdit_Entrada_Caixa.Checked)
            {
                caltarixValidacao.CALTARIX_Adicionar_Controle(
                    caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit,
                    layoutControlItem_Conta_Corrente.Text);
                caltarixValidacao.CALTARIX_Adicionar_Controle(
                    caltarixFiltro_Historico_Bancario_Caixa.CALTARIX_Controle_SearchLookUpEdit,
                    layoutControlItem_Historico_Bancario_Caixa.Text);
            }
            else
            {
                caltarixValidacao.CALTARIX_Remover_Controle(
                    caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit);
                caltarixValidacao.CALTARIX_Remover_Controle(
                    caltarixFiltro_Historico_Bancario_Caixa.CALTARIX_Controle_SearchLookUpEdit);
            }
        }
        #endregion

        #region *** Métodos da Operação ***

        /// <summary>
        /// Copies the controls into myLancamento before business validation. An empty date becomes
        /// DateTime.MinValue, a missing history or cash history becomes an empty string, a missing
        /// account becomes int.MinValue and a missing branch an empty string, leaving the rejection
        /// of blanks to myLancamento.Validar.
        /// </summary>
        private void Transferir_Campos()
        {
            myLancamento.Operacao = this._Operacao();

            myLancamento.Data_Lancamento = dateEdit_Data.EditValue == null
                ? DateTime.MinValue : dateEdit_Data.DateTime.Date;

            myLancamento.Valor = textEdit_Valor.CALTARIX_ToDecimal();
            myLancamento.Historico = memoEdit_Historico.Text.Trim();

            clsHistorico_Bancario objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            myLancamento.Historico_Bancario_ID =
                objHistorico == null ? string.Empty : objHistorico.ID;

            //Entrada no caixa
            myLancamento.Entrada_Caixa = checkEdit_Entrada_Caixa.Checked;

            clsConta_Bancaria objConta = caltarixFiltro_Conta_Corrente.Conta_Bancaria;
            myLancamento.Conta_Corrente_ID =
                objConta == null ? int.MinValue : objConta.ID;

            clsHistorico_Bancario objHistorico_Caixa =
                caltarixFiltro_Historico_Bancario_Caixa.Historico_Bancario;
            myLancamento.Historico_Bancario_Caixa_ID =
                objHistorico_Caixa == null ? string.Empty : objHistorico_Caixa.ID;

            myLancamento.Filial_ID = Logon.Filial_Atual?.ID ?? string.Empty;
        }

        /// <summary>
        /// Builds a summary for the user from myLancamento after Transferir_Campos, so it shows the
        /// amounts that will actually be posted.
        /// </summary>
        private bool Confirmar_Lancamento()
        {
            string sDono = this.Eh_Cliente
                ? "Cliente: " + caltarixFiltro_Cliente.CALTARIX_Cliente?.Fantasia
                : "Fornecedor: " + caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.Fantasia;

            string sOperacao = myLancamento.Operacao
                == Lancamento_Credito.eOperacao.Creditar ? "Creditar" : "Debitar";

            string sSaldo = this.Eh_Cliente ? "Saldo credor" : "Saldo devedor";

            StringBuilder objTexto = new StringBuilder();

            objTexto.AppendLine(sDono);
            objTexto.AppendLine(string.Format("{0} {1:C2}, com data {2:dd/MM/yyyy}.",
                sOperacao, myLancamento.Valor, myLancamento.Data_Lancamento));
            objTexto.AppendLine(string.Format("{0}: de {1:C2} para {2:C2}.",
                sSaldo, myLancamento.Saldo_Atual, myLancamento.Saldo_Final));

            // A negative account ID means no credit account was loaded, so the summary warns that
            // one will be opened.
            if (myLancamento.Conta_Credito_ID < 0)
                objTexto.AppendLine("A conta de crédito ainda não existe e será aberta agora.");

            // Cheque entry is described first, with one posting per cheque; plain cash entry is
            // described only when no cheques were chosen.
            if (myLancamento.Entrada_Caixa && myLancamento.Cheques_Escolhidos.Count > 0)
                objTexto.AppendLine(string.Format(
                    "Entrada de {0} cheque(s), {1:C2}, na conta de cheques escolhida, "
                    + "como adiantamento (um lançamento por cheque).",
                    myLancamento.Cheques_Escolhidos.Count, myLancamento.Valor));
            else if (myLancamento.Entrada_Caixa)
                objTexto.AppendLine(string.Format(
                    "Entrada de {0:C2} na conta corrente escolhida, como adiantamento.",
                    myLancamento.Valor));

            objTexto.AppendLine();
            objTexto.Append("Confirma o lançamento?");

            return Mensagem.Exibir_Pergunta_Sim_Nao(objTexto.ToString())
                == DialogResult.Yes;
        }

        /// <summary>
        /// The order is fixed: control validation, copying fields, business validation, user
        /// confirmation, then posting. Any failure or a No answer leaves the form open with its
        /// data intact.
        /// </summary>
        private void Lancar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            Transferir_Campos();

            if (!_Executar(() => myLancamento.Validar(), true))
                return;

            if (!Confirmar_Lancamento())
                return;

            if (!_Executar(() => myLancamento.Lancar(), true))
                return;

            Mensagem.Exibir_Informacao("Lançamento de crédito gravado.");

            // Closing with OK tells the caller that a posting was written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs one business call that returns an Exception instead of throwing. Both a returned
        /// and a thrown error are shown to the user and give false. bTrabalho controls whether the
        /// busy indicator is shown, and the connection is attached to myLancamento only for this
        /// call and detached afterwards.
        /// </summary>
        private bool _Executar(Func<Exception> fOperacao, bool bTrabalho)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                if (bTrabalho)
                    Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                myLancamento.Conexao = objConexao;

                Exception objErro = fOperacao();

                if (objErro != null)
                {
                    if (bTrabalho)
                        Trabalho.Descansar();

                    Erros.Processar_Erro(objErro);

                    return false;
                }

                return true;
            }
            catch (Exception exErro)
            {
                if (bTrabalho)
                    Trabalho.Descansar();

                Erros.Processar_Erro(exErro);

                return false;
            }
            finally
            {
                if (bTrabalho)
                    Trabalho.Descansar();

                if (objConexao != null
                    && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Detached after closing, so a later call can never reuse a closed connection.
                myLancamento.Conexao = null;
            }
        }
        #endregion
    }
}
