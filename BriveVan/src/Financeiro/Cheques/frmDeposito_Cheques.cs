/*
 * A dialog that moves a batch of cheques from one account into another in a single deposit, with
 * Deposito_Cheques holding the state. The two-argument constructor creates that object and wires
 * the events. OnLoad then runs Carregar, which fills the filters, takes the date from the server
 * and, when an origin is suggested, builds the pile of cheques through Definir_Origem. Changing
 * the origin rebuilds the pile, the selection dialog marks cheques in it, and the grid and total
 * are refilled from Escolhidos. Depositar copies the fields in, then validates, confirms and
 * records. The deposit object has a connection only while an operation runs.
 */
namespace BriveVan.Financeiro.Cheques
{
    using CALTARIX;
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Componentes.Filtros;
    using BriveVan.Objetos;
    using BriveVan.Negocios.Financeiro.Cheques;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Depositar cheques em massa: vários cheques, de uma só vez, no mesmo depósito.
    /// Sai de uma conta de cheques e entra em outra conta.
    /// Cada cheque gera o próprio lançamento nas duas contas, e o saldo delas é recalculado.
    /// </summary>
    public class frmDeposito_Cheques : XtraForm
    {
        #region "Atributos e propriedades"

        /// <summary>
        /// Holds the origin, the pile of cheques, the chosen cheques, their total and the deposit
        /// fields. Only the two-argument constructor creates it, so every method that reads it
        /// assumes that constructor was used.
        /// </summary>
        private Deposito_Cheques myDeposito;

        /// <summary>
        /// Controls built by InitializeComponent. Some layout item captions are reused later as the
        /// names given to the validator for required fields.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Origem;
        private CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Destino;
        private DateEdit dateEdit_Data_Extrato;
        private TextEdit textEdit_Documento;
        private CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private MemoEdit memoEdit_Historico_Extrato;
        private CheckEdit checkEdit_Incluir_Dados_Cheque;
        private CheckEdit checkEdit_Compensado;
        private SimpleButton simpleButton_Cheques;
        private LabelControl labelControl_Total;
        private DevExpress.XtraGrid.GridControl gridControl_Cheques;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cheques;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bom_Para;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Deposito;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Incluir_Dados_Cheque;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Compensado;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cheques;

        /// <summary>
        /// Created with the components container. It holds the required controls registered in
        /// Inicializar_Componentes, and Depositar runs it before any value is copied into
        /// myDeposito.
        /// </summary>
        private CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Int32.MinValue means no suggestion. Carregar presets the origin only for values of zero
        /// or more, so any negative ID is ignored.
        /// </summary>
        private Int32 myOrigem_Sugerida_ID = Int32.MinValue;
        /// <summary>
        /// Passed to Definir_Origem only from Carregar. Trocar_Origem and Escolher_Cheques pass an
        /// empty string instead.
        /// </summary>
        private String myCheque_Sugerido = String.Empty;

        private Boolean myCarregando = false; // evita recarregar os cheques enquanto a tela se monta

        /// <summary>
        /// Disposed in Dispose, which also disposes the validator component registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion "Atributos e propriedades"

        #region "Construtores"

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public frmDeposito_Cheques()
        {
            // Must run before anything touches the controls, which is why the other constructor
            // chains to this one.
            this.InitializeComponent();
        }

        /// <summary>
        /// Only this constructor creates myDeposito and wires the events. A form built with the
        /// parameterless constructor shows its controls, but OnLoad skips loading.
        /// </summary>
        public frmDeposito_Cheques(Int32 iOrigem_Sugerida_ID, String sCheque_Sugerido)
            : this()
        {
            this.myOrigem_Sugerida_ID = iOrigem_Sugerida_ID;
            // A null suggestion is stored as empty so later calls always receive a string.
            this.myCheque_Sugerido = sCheque_Sugerido ?? String.Empty;

            // Cria a classe após inicializar os componentes
            this.myDeposito = new Deposito_Cheques(Util.Sessao.Sessao_Atual);

            // Desenha a tela de depósitos
            this.Inicializar_Componentes();
        }

        #endregion "Construtores"

        #region "Métodos"

        /// <summary>
        /// The Load event is raised by the base call before any data is fetched.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Nada a carregar durante o desenho da tela (Designer)
            if (Program.IsInDesignMode(this))
                return;

            // The parameterless constructor leaves myDeposito null. Without this guard, Carregar
            // would dereference it when the form is opened that way.
            if (this.myDeposito == null)
                return;

            // Carrega informações dos filtros e as sugeridas
            this.Carregar();
        }

        #endregion "Métodos"

        #region "Configurações iniciais"

        // Aqui você coloca todas as customizações de interface do usuário do formulário (XtraForm)
        private void Inicializar_Componentes()
        {
            // Botões de acesso ao form
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, () => this.Depositar(), true);

            // Determina o form para validação
            this.caltarixValidacao.CALTARIX_ParentForm = this;

            // Maiúsculas, para o que é digitado no extrato
            this.textEdit_Documento.Properties.CharacterCasing = CharacterCasing.Upper;
            this.memoEdit_Historico_Extrato.Properties.CharacterCasing = CharacterCasing.Upper;

            // Custódia e banco do depósito não são opcionais
            this.caltarixFiltro_Conta_Origem.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Conta_Destino.CALTARIX_Permitir_Opcao_Todos = false;
            // The history filter also hides its option for all, because Transferir_Campos passes a
            // single history ID to the deposit.
            this.caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

            // Both options start checked on every opening of the form.
            this.checkEdit_Incluir_Dados_Cheque.Checked = true;
            // Both values are copied into myDeposito by Transferir_Campos only when Depositar
            // runs.
            this.checkEdit_Compensado.Checked = true;

            // Ajusta o grid
            ExtGridView.GridView_Atributos att = new ExtGridView.GridView_Atributos();
            // The grid is read-only, so the set of cheques changes only through Escolher_Cheques.
            att.Editavel = DevExpress.Utils.DefaultBoolean.False;
            att.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            att.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            att.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            att.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            this.gridView_Cheques.CALTARIX_Ajustar_UI(att);

            // Trocar a conta de origem recarrega os cheques da nova custódia
            this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // This also fires while Carregar fills or presets the filter. Trocar_Origem
                // ignores those calls because myCarregando is set.
                this.Trocar_Origem();
            };

            // Usar uma operação do histórico preenche o texto do extrato
            this.caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                // Fires on every change of selection. When the selection becomes empty,
                // Sugerir_Historico_Extrato returns without touching the text.
                this.Sugerir_Historico_Extrato();
            };

            // O botão e o duplo clique no grid abrem a escolha dos cheques
            this.simpleButton_Cheques.Click += (s, e) =>
            {
                this.Escolher_Cheques();
            };

            // A double click anywhere on the view reopens the selection, even on an empty grid.
            this.gridView_Cheques.DoubleClick += (s, e) =>
            {
                this.Escolher_Cheques();
            };

            // Controles que precisam de definição obrigatória
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Conta_Origem.Text);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Conta_Destino.Text);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Data_Extrato, this.layoutControlItem_Data_Extrato.Text);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit, this.layoutControlItem_Historico_Bancario.Text);
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.memoEdit_Historico_Extrato, this.layoutControlItem_Historico_Extrato.Text);
        }

        #endregion "Configurações iniciais"

        #region "Métodos auxiliares"

        #region "Carregamento"

        // Preenche os filtros, a data e a custódia sugerida.
        private void Carregar()
        {
            // Collects either the error returned by Definir_Origem or a thrown one, so the error
            // is shown only once, after cleanup.
            Exception ex = null;
            ConexaoSqlClient cnn = null;

            try
            {
                // Paired with Descansar in finally, so it is undone even when loading throws.
                Util.Trabalho.Iniciar(true);

                // This flag is raised before the filters are filled, so that the EditValueChanged
                // events fired while the origin account is loaded or preset do not run
                // Trocar_Origem.
                this.myCarregando = true;

                // One connection serves the three filter loads, the server date and the origin
                // preset. It is closed in finally.
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Both account filters load the same account type with the same arguments, so
                // origin and destination offer the same list.
                this.caltarixFiltro_Conta_Origem.CALTARIX_Carregar(cnn, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente, null);
                this.caltarixFiltro_Conta_Destino.CALTARIX_Carregar(cnn, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente, null);
                this.caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(cnn);

                // The date comes from the database server, not the local clock. It is both the
                // default and the upper limit, so a statement date can never be later than the
                // server's today.
                DateTime dHoje = cnn.Pegar_Data_Servidor().Date;
                this.dateEdit_Data_Extrato.DateTime = dHoje;
                this.dateEdit_Data_Extrato.Properties.MaxDate = dHoje;

                // Conta de origem sugerida na abertura da tela
                if (this.myOrigem_Sugerida_ID >= 0)
                {
                    clsConta_Bancaria conta = new clsConta_Bancaria(Util.Sessao.Sessao_Atual, cnn);
                    conta.ID = this.myOrigem_Sugerida_ID;
                    // If the suggested account cannot be loaded, the filter stays empty and no
                    // error is reported.
                    if (conta.Carregar())
                    {
                        // Because the change event is suppressed here, the explicit call below is
                        // the only one that builds the pile for the preset origin, and the only
                        // one that receives the suggested cheque.
                        this.caltarixFiltro_Conta_Origem.Conta_Bancaria = conta;

                        // Set right before the call that needs it. The finally block clears it
                        // again.
                        this.myDeposito.Conexao = cnn;
                        // Definir_Origem reports failure by returning an Exception rather than
                        // throwing. The result is kept in ex and shown after the finally block.
                        ex = this.myDeposito.Definir_Origem(conta.ID, this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.Text, this.myCheque_Sugerido);
                    }
                }
            }
            catch (Exception exCatch)
            {
                // A throw ends loading at that point, so the later steps, such as the date or the
                // preset, may not have run.
                ex = exCatch;
            }
            finally
            {
                // The flag is cleared in finally, so that later changes by the user reach
                // Trocar_Origem even when loading failed.
                this.myCarregando = false;

                Util.Trabalho.Descansar();

                // Closed only when open, so a failure while opening does not raise a second error
                // inside finally.
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();

                // The deposit must not keep a connection that is closed just above. This runs even
                // when Conexao was never set.
                this.myDeposito.Conexao = null;
            }

            // The grid and the total are refreshed before any error is shown, so the screen
            // already reflects whatever Definir_Origem managed to build.
            this.Atualizar_Cheques();

            // A returned error and a thrown one are reported the same way.
            if (ex != null)
                Util.Erros.Processar_Erro(ex);
        }

        // Sugere o texto do extrato de acordo com a operação do histórico bancário escolhido
        private void Sugerir_Historico_Extrato()
        {
            // The filter's object supplies only the ID. The description is read fresh from the
            // database below.
            clsHistorico_Bancario objHistorico = this.caltarixFiltro_Historico_Bancario.Historico_Bancario;
            // With no history selected, the statement text is left unchanged.
            if (objHistorico == null)
                return;

            ConexaoSqlClient cnn = null;

            try
            {
                // Uses its own connection rather than _Executar, since myDeposito takes no part in
                // this lookup.
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsHistorico_Bancario hist = new clsHistorico_Bancario(Util.Sessao.Sessao_Atual, cnn);
                hist.ID = objHistorico.ID;

                // The history is reloaded through its own connection, and its description replaces
                // any text already typed in the statement field.
                if (hist.Carregar())
                    this.memoEdit_Historico_Extrato.Text = hist.Descricao.Trim();
            }
            catch (Exception ex)
            {
                // On failure, the statement text keeps whatever it held before.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();
            }
        }

        #endregion "Carregamento"

        #region "Escolha dos cheques"

        // Troca a custódia: o depósito remonta os cheques pela nova origem
        private void Trocar_Origem()
        {
            // Loading, and the origin preset done inside it, must not trigger a rebuild.
            if (this.myCarregando)
                return;

            // Example: clearing the filter gives Int32.MinValue. If the deposit already has
            // MinValue as its origin, the check below returns. Otherwise Definir_Origem is called
            // with MinValue.
            clsConta_Bancaria objOrigem = this.caltarixFiltro_Conta_Origem.Conta_Bancaria;
            // When no origin is selected, Int32.MinValue is passed on as the ID.
            Int32 iOrigem_ID = (objOrigem == null ? Int32.MinValue : objOrigem.ID);

            // Reselecting the account already in use does not rebuild the pile of cheques.
            if (iOrigem_ID == this.myDeposito.Origem_ID)
                return;

            // A manual change of origin carries no suggested cheque, so an empty string is passed.
            this._Executar(() => this.myDeposito.Definir_Origem(iOrigem_ID, this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.Text, ""));
            // Refreshed even when Definir_Origem failed, so the grid shows whatever the deposit
            // holds after the attempt.
            this.Atualizar_Cheques();
        }

        // Abre a escolha dos cheques da conta de origem
        private void Escolher_Cheques()
        {
            // The dialog needs an origin, so without one the user only gets a message.
            clsConta_Bancaria objOrigem = this.caltarixFiltro_Conta_Origem.Conta_Bancaria;
            if (objOrigem == null)
            {
                Util.Mensagem.Exibir_Informacao("Escolha a conta de cheques de onde os cheques saem.");
                return;
            }

            // Garante que a pilha corresponde à conta atual de origem
            if (!this._Executar(() => this.myDeposito.Definir_Origem(objOrigem.ID, this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.Text, "")))
            {
                // On failure the dialog is not opened, and the grid is refreshed so it matches the
                // deposit's current state.
                this.Atualizar_Cheques();
                return;
            }

            // The dialog works on the deposit's own Cheques collection. What it marks there is
            // what Escolhidos later shows.
            frmSelecao_Cheques tela =
                new frmSelecao_Cheques(this.myDeposito.Cheques, 0.00M);

            // The title shows the origin account's display text, the same text passed to
            // Definir_Origem.
            tela.CALTARIX_Titulo = "Cheques a depositar - " + this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.Text;
            // The dialog result is not checked.
            tela.ShowDialog(this);

            // The grid is refreshed however the dialog was closed, because the selection may have
            // changed in either case.
            this.Atualizar_Cheques();
        }

        // Preenche o grid com os cheques escolhidos e atualiza o total
        private void Atualizar_Cheques()
        {
            // The collection is assigned again on each call, and RefreshData makes the view reread
            // it even when it is the same instance.
            this.gridControl_Cheques.DataSource = this.myDeposito.Escolhidos;
            this.gridView_Cheques.RefreshData();

            // For example, 3 cheques totalling 1500 show the count 3 followed by the total in the
            // current culture's currency format with two decimals.
            this.labelControl_Total.Text = String.Format("{0} cheque(s) escolhido(s): {1:C2}", this.myDeposito.Escolhidos.Count, this.myDeposito.Total);
        }

        #endregion "Escolha dos cheques"

        #region "Gravação"

        // Joga os campos da tela no objeto de negócio
        private void Transferir_Campos()
        {
            // With no destination, Int32.MinValue is passed on, and Validar decides whether it is
            // accepted.
            clsConta_Bancaria objDestino = this.caltarixFiltro_Conta_Destino.Conta_Bancaria;

            this.myDeposito.Destino_ID = (objDestino == null ? Int32.MinValue : objDestino.ID);
            // An empty date becomes DateTime.MinValue, and Validar decides whether that is
            // accepted. Any time part is dropped.
            this.myDeposito.Data_Movimento = (this.dateEdit_Data_Extrato.EditValue == null ? DateTime.MinValue : this.dateEdit_Data_Extrato.DateTime.Date);
            // Trimmed, so a document of only spaces reaches the deposit as an empty string.
            this.myDeposito.Documento = this.textEdit_Documento.Text.Trim();

            clsHistorico_Bancario objHistorico = this.caltarixFiltro_Historico_Bancario.Historico_Bancario;
            // With no bank history selected, an empty ID is passed.
            this.myDeposito.Historico_Bancario_ID = (objHistorico == null ? String.Empty : objHistorico.ID);

            // Trimmed like the document. The editor already limits it to 255 characters in upper
            // case.
            this.myDeposito.Historico_Texto = this.memoEdit_Historico_Extrato.Text.Trim();
            this.myDeposito.Incluir_Dados_Cheque = this.checkEdit_Incluir_Dados_Cheque.Checked;
            this.myDeposito.Compensado = this.checkEdit_Compensado.Checked;
        }

        // Confirma a gravação, informando o que será feito. Retorno S/N
        private Boolean Confirmar_Deposito()
        {
            // Built from myDeposito rather than from the controls, so the message shows exactly
            // the values that were validated.
            StringBuilder sm = new StringBuilder();

            // The message shows the date as dd/MM/yyyy and the total in the current currency
            // format. The ending of the first line depends on Compensado.
            sm.AppendLine(String.Format(
                "Depositar {0} cheque(s), total de {1:C2}, em {2:dd/MM/yyyy}",
                this.myDeposito.Escolhidos.Count,
                this.myDeposito.Total,
                this.myDeposito.Data_Movimento) +
                (this.myDeposito.Compensado ? ", compensado:" : ", a compensar no extrato:"));
            sm.AppendLine("Sai de: " + this.caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.Text);
            sm.AppendLine("Entra em: " + this.caltarixFiltro_Conta_Destino.CALTARIX_Controle_SearchLookUpEdit.Text);
            // Only text shown to the user. Nothing in this form enforces the rule it describes.
            sm.AppendLine("Cada cheque gera o próprio lançamento nas duas contas, e o saldo delas é recalculado a partir desse dia.");
            sm.AppendLine();
            sm.Append("Confirma o depósito?");

            // Only Yes confirms. No, or closing the question, returns false and nothing is
            // recorded.
            return (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sm.ToString()) == DialogResult.Yes);
        }

        /// <summary>
        /// Botão Gravar (Save)
        /// </summary>
        private void Depositar()
        {
            // Executa a validação
            if (!this.caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // Fields are copied before Validar and Confirmar_Deposito, because both read the
            // values from myDeposito and not from the controls.
            this.Transferir_Campos();

            // Regras do negócio
            if (!this._Executar(() => this.myDeposito.Validar()))
                return;

            // The question is asked only after validation passed, so the count, total, date and
            // compensation state it shows are the values that will be recorded.
            if (!this.Confirmar_Deposito())
                return;

            // Grava o depósito
            if (!this._Executar(() => this.myDeposito.Gravar()))
            {
                // Em caso de erro, atualiza a lista de cheques da tela
                this.Atualizar_Cheques();
                // The form stays open with every field intact, so the user can correct the input
                // and press the button again.
                return;
            }

            // DialogResult is set to OK only after Gravar returned no error, so a caller sees OK
            // only when the deposit was recorded.
            this.DialogResult = DialogResult.OK;

            // Sucesso
            this.Close();
        }

        #endregion "Gravação"

        // Executa uma operação do depósito com a conexão aberta, usando um try/catch/finally.
        // Mostra o erro devolvido ou lançado; retorna true quando não houve erro
        private Boolean _Executar(Func<Exception> fOperacao)
        {
            // Collects both a returned and a thrown error, so the caller gets a single boolean and
            // the message is shown once.
            Exception ex = null;
            ConexaoSqlClient cnn = null;

            try
            {
                // Paired with Descansar in finally, so it is undone even when the operation
                // throws.
                Util.Trabalho.Iniciar(true);

                // A new connection for each operation. None is kept between calls.
                cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The deposit uses this connection only during fOperacao. The finally block clears
                // it afterwards.
                this.myDeposito.Conexao = cnn;
                // Operations report failure by returning an Exception. A null result means
                // success.
                ex = fOperacao();
            }
            catch (Exception exCatch)
            {
                // Thrown errors are handled the same way as returned ones.
                ex = exCatch;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // The connection is closed only if it is open, so a failure while creating it does
                // not raise a second error here.
                if (cnn != null && cnn.Estado_Conexao == ConnectionState.Open)
                    cnn.Fechar();

                // The connection is detached in every case, so no later call on myDeposito uses a
                // closed connection.
                this.myDeposito.Conexao = null;
            }

            // The error is shown after cleanup, so the connection is already closed while the
            // message is on screen.
            if (ex != null)
            {
                // Mensagem de erro
                Util.Erros.Processar_Erro(ex);
                // Callers stop their own flow on false. Depositar, for example, skips the
                // confirmation and the close.
                return false;
            }

            // True only when the operation neither returned nor threw an error.
            return true;
        }

        #endregion "Métodos auxiliares"

        /// <summary>
        /// Disposes the components container, which owns the validator. The base call then disposes
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs whether disposing is true or false, as Form requires.
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Builds two layout groups, one for the deposit fields and one for the chosen cheques.
        /// Grid columns bind to GridCol_ fields of the items in Escolhidos. Documento is limited to
        /// 20 characters and the statement text to 255. The date's upper limit is set later by
        /// Carregar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Conta_Origem = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Conta_Destino = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.dateEdit_Data_Extrato = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit_Incluir_Dados_Cheque = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Compensado = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Cheques = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Total = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Cheques = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cheques = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bom_Para = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Deposito = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Incluir_Dados_Cheque = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Compensado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Cheques = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Botao_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cheques = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Incluir_Dados_Cheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Deposito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Destino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir_Dados_Cheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cheques)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Origem);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Destino);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Extrato);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Incluir_Dados_Cheque);
            this.layoutControl_Main.Controls.Add(this.checkEdit_Compensado);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Cheques);
            this.layoutControl_Main.Controls.Add(this.labelControl_Total);
            this.layoutControl_Main.Controls.Add(this.gridControl_Cheques);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(760, 500);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // caltarixFiltro_Conta_Origem
            // 
            this.caltarixFiltro_Conta_Origem.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Origem.Location = new System.Drawing.Point(121, 31);
            this.caltarixFiltro_Conta_Origem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Origem.Name = "caltarixFiltro_Conta_Origem";
            this.caltarixFiltro_Conta_Origem.Size = new System.Drawing.Size(629, 20);
            this.caltarixFiltro_Conta_Origem.TabIndex = 0;
            // 
            // caltarixFiltro_Conta_Destino
            // 
            this.caltarixFiltro_Conta_Destino.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Destino.Location = new System.Drawing.Point(121, 55);
            this.caltarixFiltro_Conta_Destino.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Destino.Name = "caltarixFiltro_Conta_Destino";
            this.caltarixFiltro_Conta_Destino.Size = new System.Drawing.Size(629, 20);
            this.caltarixFiltro_Conta_Destino.TabIndex = 1;
            // 
            // dateEdit_Data_Extrato
            // 
            this.dateEdit_Data_Extrato.EditValue = null;
            this.dateEdit_Data_Extrato.Location = new System.Drawing.Point(121, 79);
            this.dateEdit_Data_Extrato.Name = "dateEdit_Data_Extrato";
            this.dateEdit_Data_Extrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Size = new System.Drawing.Size(113, 20);
            this.dateEdit_Data_Extrato.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Extrato.TabIndex = 2;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(301, 79);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.Size = new System.Drawing.Size(449, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 3;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(121, 103);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(629, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 4;
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(121, 127);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(629, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 5;
            // 
            // checkEdit_Incluir_Dados_Cheque
            // 
            this.checkEdit_Incluir_Dados_Cheque.Location = new System.Drawing.Point(10, 188);
            this.checkEdit_Incluir_Dados_Cheque.Name = "checkEdit_Incluir_Dados_Cheque";
            this.checkEdit_Incluir_Dados_Cheque.Properties.Caption = "Incluir banco, agência e número do cheque no histórico";
            this.checkEdit_Incluir_Dados_Cheque.Size = new System.Drawing.Size(366, 19);
            this.checkEdit_Incluir_Dados_Cheque.StyleController = this.layoutControl_Main;
            this.checkEdit_Incluir_Dados_Cheque.TabIndex = 6;
            // 
            // checkEdit_Compensado
            // 
            this.checkEdit_Compensado.Location = new System.Drawing.Point(380, 188);
            this.checkEdit_Compensado.Name = "checkEdit_Compensado";
            this.checkEdit_Compensado.Properties.Caption = "Movimento já compensado";
            this.checkEdit_Compensado.Size = new System.Drawing.Size(370, 19);
            this.checkEdit_Compensado.StyleController = this.layoutControl_Main;
            this.checkEdit_Compensado.TabIndex = 7;
            // 
            // simpleButton_Cheques
            // 
            this.simpleButton_Cheques.Location = new System.Drawing.Point(10, 238);
            this.simpleButton_Cheques.Name = "simpleButton_Cheques";
            this.simpleButton_Cheques.Size = new System.Drawing.Size(156, 22);
            this.simpleButton_Cheques.StyleController = this.layoutControl_Main;
            this.simpleButton_Cheques.TabIndex = 8;
            this.simpleButton_Cheques.Text = "Escolher cheques...";
            // 
            // labelControl_Total
            // 
            this.labelControl_Total.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Total.Appearance.Options.UseFont = true;
            this.labelControl_Total.Location = new System.Drawing.Point(170, 242);
            this.labelControl_Total.Name = "labelControl_Total";
            this.labelControl_Total.Size = new System.Drawing.Size(580, 13);
            this.labelControl_Total.StyleController = this.layoutControl_Main;
            this.labelControl_Total.TabIndex = 9;
            // 
            // gridControl_Cheques
            // 
            this.gridControl_Cheques.Location = new System.Drawing.Point(10, 264);
            this.gridControl_Cheques.MainView = this.gridView_Cheques;
            this.gridControl_Cheques.Name = "gridControl_Cheques";
            this.gridControl_Cheques.Size = new System.Drawing.Size(740, 226);
            this.gridControl_Cheques.TabIndex = 10;
            this.gridControl_Cheques.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cheques});
            // 
            // gridView_Cheques
            // 
            this.gridView_Cheques.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Banco,
            this.gridColumn_Agencia,
            this.gridColumn_Conta,
            this.gridColumn_Numero,
            this.gridColumn_Emitente,
            this.gridColumn_Bom_Para,
            this.gridColumn_Valor});
            this.gridView_Cheques.GridControl = this.gridControl_Cheques;
            this.gridView_Cheques.Name = "gridView_Cheques";
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 0;
            this.gridColumn_Banco.Width = 55;
            // 
            // gridColumn_Agencia
            // 
            this.gridColumn_Agencia.Caption = "Agência";
            this.gridColumn_Agencia.FieldName = "GridCol_Agencia";
            this.gridColumn_Agencia.Name = "gridColumn_Agencia";
            this.gridColumn_Agencia.Visible = true;
            this.gridColumn_Agencia.VisibleIndex = 1;
            this.gridColumn_Agencia.Width = 60;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 2;
            this.gridColumn_Conta.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 3;
            this.gridColumn_Numero.Width = 70;
            // 
            // gridColumn_Emitente
            // 
            this.gridColumn_Emitente.Caption = "Emitente";
            this.gridColumn_Emitente.FieldName = "GridCol_Emitente";
            this.gridColumn_Emitente.Name = "gridColumn_Emitente";
            this.gridColumn_Emitente.Visible = true;
            this.gridColumn_Emitente.VisibleIndex = 4;
            this.gridColumn_Emitente.Width = 250;
            // 
            // gridColumn_Bom_Para
            // 
            this.gridColumn_Bom_Para.Caption = "Bom para";
            this.gridColumn_Bom_Para.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Bom_Para.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bom_Para.FieldName = "GridCol_Bom_Para";
            this.gridColumn_Bom_Para.Name = "gridColumn_Bom_Para";
            this.gridColumn_Bom_Para.Visible = true;
            this.gridColumn_Bom_Para.VisibleIndex = 5;
            this.gridColumn_Bom_Para.Width = 80;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 6;
            this.gridColumn_Valor.Width = 90;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Deposito,
            this.layoutControlGroup_Cheques});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(760, 500);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Deposito
            // 
            this.layoutControlGroup_Deposito.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Deposito.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Deposito.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta_Origem,
            this.layoutControlItem_Conta_Destino,
            this.layoutControlItem_Data_Extrato,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato,
            this.layoutControlItem_Incluir_Dados_Cheque,
            this.layoutControlItem_Compensado});
            this.layoutControlGroup_Deposito.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Deposito.Name = "layoutControlGroup_Deposito";
            this.layoutControlGroup_Deposito.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Deposito.Size = new System.Drawing.Size(750, 207);
            this.layoutControlGroup_Deposito.Text = "Depósito de Cheques";
            // 
            // layoutControlItem_Conta_Origem
            // 
            this.layoutControlItem_Conta_Origem.Control = this.caltarixFiltro_Conta_Origem;
            this.layoutControlItem_Conta_Origem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta_Origem.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Origem.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Origem.Name = "layoutControlItem_Conta_Origem";
            this.layoutControlItem_Conta_Origem.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Conta_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Origem.Text = "Sai de (custódia):";
            this.layoutControlItem_Conta_Origem.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Conta_Destino
            // 
            this.layoutControlItem_Conta_Destino.Control = this.caltarixFiltro_Conta_Destino;
            this.layoutControlItem_Conta_Destino.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Conta_Destino.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Destino.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Destino.Name = "layoutControlItem_Conta_Destino";
            this.layoutControlItem_Conta_Destino.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Conta_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Destino.Text = "Entra em:";
            this.layoutControlItem_Conta_Destino.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Data_Extrato
            // 
            this.layoutControlItem_Data_Extrato.Control = this.dateEdit_Data_Extrato;
            this.layoutControlItem_Data_Extrato.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Data_Extrato.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Data_Extrato.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.Name = "layoutControlItem_Data_Extrato";
            this.layoutControlItem_Data_Extrato.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Extrato.Text = "Data no extrato:";
            this.layoutControlItem_Data_Extrato.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(228, 48);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(516, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Documento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Historico_Extrato.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new System.Drawing.Size(132, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(744, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Incluir_Dados_Cheque
            // 
            this.layoutControlItem_Incluir_Dados_Cheque.Control = this.checkEdit_Incluir_Dados_Cheque;
            this.layoutControlItem_Incluir_Dados_Cheque.Location = new System.Drawing.Point(0, 157);
            this.layoutControlItem_Incluir_Dados_Cheque.Name = "layoutControlItem_Incluir_Dados_Cheque";
            this.layoutControlItem_Incluir_Dados_Cheque.Size = new System.Drawing.Size(370, 23);
            this.layoutControlItem_Incluir_Dados_Cheque.TextVisible = false;
            // 
            // layoutControlItem_Compensado
            // 
            this.layoutControlItem_Compensado.Control = this.checkEdit_Compensado;
            this.layoutControlItem_Compensado.Location = new System.Drawing.Point(370, 157);
            this.layoutControlItem_Compensado.Name = "layoutControlItem_Compensado";
            this.layoutControlItem_Compensado.Size = new System.Drawing.Size(374, 23);
            this.layoutControlItem_Compensado.TextVisible = false;
            // 
            // layoutControlGroup_Cheques
            // 
            this.layoutControlGroup_Cheques.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Cheques.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Cheques.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Botao_Cheques,
            this.layoutControlItem_Total,
            this.layoutControlItem_Cheques});
            this.layoutControlGroup_Cheques.Location = new System.Drawing.Point(0, 207);
            this.layoutControlGroup_Cheques.Name = "layoutControlGroup_Cheques";
            this.layoutControlGroup_Cheques.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Cheques.Size = new System.Drawing.Size(750, 283);
            this.layoutControlGroup_Cheques.Text = "Cheques do depósito";
            // 
            // layoutControlItem_Botao_Cheques
            // 
            this.layoutControlItem_Botao_Cheques.Control = this.simpleButton_Cheques;
            this.layoutControlItem_Botao_Cheques.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Botao_Cheques.MaxSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Botao_Cheques.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Botao_Cheques.Name = "layoutControlItem_Botao_Cheques";
            this.layoutControlItem_Botao_Cheques.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem_Botao_Cheques.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botao_Cheques.TextVisible = false;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.labelControl_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(160, 0);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(584, 26);
            this.layoutControlItem_Total.TextVisible = false;
            // 
            // layoutControlItem_Cheques
            // 
            this.layoutControlItem_Cheques.Control = this.gridControl_Cheques;
            this.layoutControlItem_Cheques.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Cheques.Name = "layoutControlItem_Cheques";
            this.layoutControlItem_Cheques.Size = new System.Drawing.Size(744, 230);
            this.layoutControlItem_Cheques.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmDeposito_Cheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmDeposito_Cheques";
            this.Text = "Depósito de Cheques";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Incluir_Dados_Cheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Compensado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Deposito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Destino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir_Dados_Cheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Compensado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cheques)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion "Windows Form Designer generated code"
    }
}
