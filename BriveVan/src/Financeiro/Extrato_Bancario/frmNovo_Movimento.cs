/*
 * A dialog that takes a manual bank movement (credit or debit, date, document, amount, bank
 * history and statement text) for the account already set on the Novo_Movimento object it
 * receives, and posts it. The constructor keeps that object, builds the controls, sets up
 * validation and routes the Ok button to Lancar. OnLoad calls Carregar, which fills the history
 * lookup, shows the account and sets the date default and upper limit from the server clock.
 * Picking a bank history copies its full description into the memo. Lancar runs the screen
 * validation, copies the fields into the object with Transferir_Campos, then calls Validar, asks
 * for confirmation and calls Gravar, each through _Executar. Every database step opens its own
 * connection and closes it in a finally block if it is still open, so no connection is kept
 * between steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Edits only the Novo_Movimento held in myMovimento, and returns DialogResult.OK only after
    /// Gravar has succeeded.
    /// </summary>
    public class frmNovo_Movimento : DevExpress.XtraEditors.XtraForm
    {
        #region Variáveis locais
        //--//

        Novo_Movimento myMovimento;

        //--//
        #endregion



        #region Controles de interface
        //--//

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Read-only and out of the tab order; Transferir_Campos never copies it back to the
        /// movement.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Conta;
        /// <summary>
        /// Its item values are the strings "CREDITO" and "DEBITO", which Carregar and
        /// Transferir_Campos compare as literals.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Natureza;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Extrato;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        /// <summary>
        /// Its Historico_Bancario property is the current selection, read both by
        /// Sugerir_Historico_Extrato and by Transferir_Campos.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico_Extrato;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Natureza;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;
        /// <summary>
        /// Only the controls registered in Inicializar_Componentes are checked when Lancar calls
        /// CALTARIX_Executar_Validacao.
        /// </summary>
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private System.ComponentModel.IContainer components = null;

        //--//
        #endregion



        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objMovimento">Objeto que representa o movimento.</param>
        public frmNovo_Movimento(Novo_Movimento objMovimento)
        {
            // The movement must be stored before Carregar runs from OnLoad, which reads
            // Conta_Descricao from it.
            myMovimento = objMovimento;
            // Must run before Inicializar_Componentes, which sets properties and attaches handlers
            // on the controls created here.
            InitializeComponent();
            // Also connects the Ok button to Lancar, so posting is reachable only through that
            // button.
            Inicializar_Componentes();
        }



        /// <summary>
        /// OnLoad.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnLoad(EventArgs e)
        {
            //--//

            base.OnLoad(e);

            // In the designer there is no logon or database, so loading is skipped.
            if (Program.IsInDesignMode(this)) return;

            //--//

            Carregar();
        }



        /// <summary>
        /// Rotina que inicializa os componentes de tela.
        /// </summary>
        void Inicializar_Componentes()
        {
            //--//

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Lancar, true);

            // The validator needs its parent form before controls are registered.
            caltarixValidacao.CALTARIX_ParentForm = this;

            // -----------------------------------------
            textEdit_Documento.Properties.CharacterCasing = CharacterCasing.Upper;

            // -----------------------------------------
            memoEdit_Historico_Extrato.Properties.CharacterCasing = CharacterCasing.Upper;

            // -----------------------------------------
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;

            // -----------------------------------------
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // -----------------------------------------
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate
            {
                // Each change of the bank history opens its own connection to fetch the full
                // description.
                Sugerir_Historico_Extrato();
            };

            // -----------------------------------------
            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Data_Extrato, layoutControlItem_Data_Extrato.Text);
            // Documento is not registered, so it may be left empty. Date, amount, bank history and
            // statement text are required.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Valor, layoutControlItem_Valor.Text);
            // The search editor inside the filter is registered, not the filter control itself.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit,
                                                layoutControlItem_Historico_Bancario.Text);
            caltarixValidacao.CALTARIX_Adicionar_Controle(memoEdit_Historico_Extrato, layoutControlItem_Historico_Extrato.Text);
        }



        /// <summary>
        /// Rotina de carregamento inicial da tela.
        /// </summary>
        void Carregar()
        {
            //--//

            Exception error = null;

            // Declared outside the try so that the finally block can still reach it when the
            // constructor or a later call throws.
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                // Starts the busy state, which the finally block ends with Descansar.
                Util.Trabalho.Iniciar();

                // This connection serves only this load and is closed before the method returns.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // -----------------------------------------
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(myConexao);

                // Runs only if the history lookup loaded without throwing; after a failure the
                // account box stays blank.
                textEdit_Conta.Text = myMovimento.Conta_Descricao;

                // The date comes from the database server rather than the local clock, so a
                // workstation with a wrong clock cannot move the default or the limit.
                DateTime myDataServidor = myConexao.Pegar_Data_Servidor().Date;

                // Sets the default to the server's today; the time part was removed with .Date
                // above.
                dateEdit_Data_Extrato.DateTime = myDataServidor;
                // MaxDate keeps the user from picking a day after the server's today, so no entry
                // can be posted in the future.
                dateEdit_Data_Extrato.Properties.MaxDate = myDataServidor;

                // These values set the defaults after the server date is known. "CREDITO" must
                // match a RadioGroupItem value.
                radioGroup_Natureza.EditValue = "CREDITO";
                // A decimal literal, so the numeric editor starts at zero with the
                // "#,###,###,##0.00" mask set in Inicializar_Componentes.
                textEdit_Valor.EditValue = 0M;
            }
            catch (Exception xError)
            {
                // Caught instead of thrown, so the cleanup below runs before the message is shown.
                error = xError;
            }
            finally
            {
                // Descansar is in finally so every Iniciar is paired with it, even when loading
                // fails.
                Util.Trabalho.Descansar();

                // Closes only an open connection; one that never opened is left as it is.
                if (myConexao != null)
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                        myConexao.Fechar();
            }

            // Same ordering: the busy state ends and the connection closes before the error
            // message appears.
            if (error != null) Util.Erros.Processar_Erro(error);
        }



        /// <summary>
        /// Sugere o texto de histórico do extrato a partir do histórico bancario selecionado.
        /// </summary>
        void Sugerir_Historico_Extrato()
        {
            // Only the ID of this selection is used; the full record is loaded again below.
            Objetos.clsHistorico_Bancario myHistorico_Bancario = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            // Clearing the selection leaves the current memo text as it is.
            if (myHistorico_Bancario == null) return;

            // Unlike Carregar, this path does not call Util.Trabalho.Iniciar, so no busy state is
            // shown during the lookup.
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                // A new connection for each selection change, closed in the finally block.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // -----------------------------------------
                Objetos.clsHistorico_Bancario myHistoricoCompleto = new Objetos.clsHistorico_Bancario(Util.Sessao.Sessao_Atual,
                                                                                                      myConexao);
                // Only the ID is copied; Carregar then fills Descricao from the database using the
                // session and connection given above.
                myHistoricoCompleto.ID = myHistorico_Bancario.ID;

                // The suggestion replaces whatever the user typed in the memo each time the
                // selection changes, but only when the full record loads.
                if (myHistoricoCompleto.Carregar())
                    memoEdit_Historico_Extrato.Text = myHistoricoCompleto.Descricao.Trim();
            }
            catch (Exception exError)
            {
                // Errors here are reported immediately, because this runs from an editor event and
                // there is no caller to return them to.
                Util.Erros.Processar_Erro(exError);
            }
            finally
            {
                // The same close-if-open check as in Carregar, run whether or not the load
                // succeeded.
                if (myConexao != null)
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                        myConexao.Fechar();
            }
        }



        /// <summary>
        /// Transfere os valores da tela para o objeto Novo_Movimento.
        /// </summary>
        void Transferir_Campos()
        {
            // The string must match the RadioGroupItem value "DEBITO". Any other value, including
            // null, is treated as a credit.
            myMovimento.Natureza = (radioGroup_Natureza.EditValue?.ToString() == "DEBITO")
                                       ? Novo_Movimento.eNatureza.Debito
                                       : Novo_Movimento.eNatureza.Credito;

            // An empty date editor becomes DateTime.MinValue instead of throwing, which leaves
            // rejecting it to Validar.
            myMovimento.Data_Movimento = dateEdit_Data_Extrato.EditValue == null ? DateTime.MinValue : dateEdit_Data_Extrato.DateTime.Date;

            // Trimmed and may end up empty, because Documento is not registered with the
            // validator; the editor already upper-cases it and caps it at 20 characters.
            myMovimento.Documento = textEdit_Documento.Text.Trim();

            // Turns the masked text into a decimal for Validar and for the confirmation message.
            myMovimento.Valor = textEdit_Valor.CALTARIX_ToDecimal();

            // Read again here rather than kept from Sugerir_Historico_Extrato, so the ID always
            // matches what is selected at the moment Lancar runs.
            Objetos.clsHistorico_Bancario myHistorico_Bancario = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            // With no history selected the ID is an empty string, not null.
            myMovimento.Historico_Bancario_ID = myHistorico_Bancario == null ? string.Empty : myHistorico_Bancario.ID;

            // Saves the memo as it stands, which may be the suggested text or the user's edit, at
            // most 255 characters and upper-cased.
            myMovimento.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();
        }



        /// <summary>
        /// Confirma o lançamento do movimento.
        /// </summary>
        /// <returns>Indica se prosseguiu com o lançamento.</returns>
        bool Confirmar_Movimento()
        {
            // The lowercase word placed into the message; any nature other than Credito reads as
            // "débito".
            string mySentido = myMovimento.Natureza == Novo_Movimento.eNatureza.Credito ? "crédito" : "débito";

            StringBuilder mySB = new StringBuilder();
            // Conta_Descricao is read from the movement itself, not from the read-only box on
            // screen.
            mySB.AppendLine("Conta: " + myMovimento.Conta_Descricao);
            // The amount uses the current culture's currency format with two decimals, while the
            // date format is fixed. For example, 1500 on 5 March 2024 shows as "... de <currency>
            // 1.500,00 ... em 05/03/2024" under pt-BR.
            mySB.AppendLine(string.Format("Lançar um {0} de {1:C2}, compensado, em {2:dd/MM/yyyy}.",
                                          mySentido,
                                          myMovimento.Valor,
                                          myMovimento.Data_Movimento));
            // Tells the user that the account balance is recalculated from the movement date
            // onward.
            mySB.AppendLine("O saldo da conta é recalculado a partir desse dia.");

            // A blank line separates the summary from the question.
            mySB.AppendLine();
            mySB.Append("Confirma o movimento?");

            // Only a Yes answer counts as confirmation; any other result returns false and Lancar
            // stops before Gravar.
            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(mySB.ToString()) == DialogResult.Yes;
        }



        /// <summary>
        /// Executa o lançamento do movimento manual.
        /// </summary>
        void Lancar()
        {
            //--//

            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            // Must come before Validar, which checks the fields on myMovimento and not the
            // controls.
            Transferir_Campos();

            // Business validation runs before the confirmation, so the summary only ever shows
            // values that passed it. Gravar runs only after the user answers Yes.
            if (!_Executar(() => myMovimento.Validar())) return;

            // Declining leaves the form open with the values already copied into myMovimento, but
            // nothing saved.
            if (!Confirmar_Movimento()) return;

            // Gravar runs on a new connection, not the one Validar used, because _Executar closes
            // its connection each time.
            if (!_Executar(() => myMovimento.Gravar())) return;

            // The dialog returns OK only after Gravar succeeds. Every earlier return leaves it
            // open with nothing saved.
            this.DialogResult = DialogResult.OK;
            // Close is reached only on the success path, after DialogResult has been set to OK.
            this.Close();
        }



        /// <summary>
        /// Executa uma operação de negócio (Validar ou Gravar), gerenciando a conexão.
        /// </summary>
        /// <param name="fOperacao">Operação a executar.</param>
        /// <returns>Indica se a operação não gerou erro.</returns>
        bool _Executar(Func<Exception> fOperacao)
        {
            //--//

            Exception error = null;
            // Declared outside the try so that the finally block can both close it and detach it
            // from the movement.
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                // The busy state covers connection setup and the operation itself.
                Util.Trabalho.Iniciar();

                // If the constructor throws, myConexao stays null and the finally block skips
                // closing it.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The movement borrows this connection only for the one operation. It is closed
                // and detached in the finally block.
                myMovimento.Conexao = myConexao;

                // The operation reports failure by returning an Exception rather than throwing.
                // Both that and a thrown exception end in the same error handling below.
                error = fOperacao();
            }
            catch (Exception xError)
            {
                // Also catches failures raised before the operation runs, such as while creating
                // the connection.
                error = xError;
            }
            finally
            {
                // Always paired with the Iniciar above, whatever the outcome.
                Util.Trabalho.Descansar();

                // Closes only if the connection is still open when the operation ends.
                if (myConexao != null)
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                        myConexao.Fechar();

                // Clearing the reference keeps the movement from holding a closed connection
                // between Validar and Gravar.
                myMovimento.Conexao = null;
            }

            // The error is shown only after the finally block, so the busy indicator is already
            // stopped and the connection closed while the message is open.
            if (error != null) { Util.Erros.Processar_Erro(error); return false; }
            else return true;
        }



        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        /// <param name="disposing">Valor padrão.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds non-visual parts such as caltarixValidacao and is released only on
            // an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base form then releases the controls and the window itself.
            base.Dispose(disposing);
        }



        #region Código gerado pelo Windows Forms Designer
        /// <summary>
        /// Configura os componentes de interface.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Conta = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Natureza = new DevExpress.XtraEditors.RadioGroup();
            this.dateEdit_Data_Extrato = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Movimento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Natureza = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Data_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Valor = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Conta);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Natureza);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data_Extrato);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(560, 220);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Conta
            // 
            this.textEdit_Conta.Location = new System.Drawing.Point(128, 36);
            this.textEdit_Conta.Name = "textEdit_Conta";
            this.textEdit_Conta.Properties.ReadOnly = true;
            this.textEdit_Conta.Size = new System.Drawing.Size(422, 20);
            this.textEdit_Conta.StyleController = this.layoutControl_Main;
            this.textEdit_Conta.TabIndex = 6;
            this.textEdit_Conta.TabStop = false;
            // 
            // radioGroup_Natureza
            // 
            this.radioGroup_Natureza.EditValue = "CREDITO";
            this.radioGroup_Natureza.Location = new System.Drawing.Point(128, 60);
            this.radioGroup_Natureza.Name = "radioGroup_Natureza";
            this.radioGroup_Natureza.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Natureza.Properties.Columns = 2;
            this.radioGroup_Natureza.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Natureza.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CREDITO", "Crédito"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DEBITO", "Débito")});
            this.radioGroup_Natureza.Size = new System.Drawing.Size(169, 22);
            this.radioGroup_Natureza.StyleController = this.layoutControl_Main;
            this.radioGroup_Natureza.TabIndex = 0;
            // 
            // dateEdit_Data_Extrato
            // 
            this.dateEdit_Data_Extrato.EditValue = null;
            this.dateEdit_Data_Extrato.Location = new System.Drawing.Point(128, 86);
            this.dateEdit_Data_Extrato.Name = "dateEdit_Data_Extrato";
            this.dateEdit_Data_Extrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Extrato.Size = new System.Drawing.Size(106, 20);
            this.dateEdit_Data_Extrato.StyleController = this.layoutControl_Main;
            this.dateEdit_Data_Extrato.TabIndex = 1;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(301, 86);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.MaxLength = 20;
            this.textEdit_Documento.Size = new System.Drawing.Size(249, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 2;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(128, 110);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Size = new System.Drawing.Size(106, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 3;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(128, 134);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(422, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 4;
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(128, 158);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(422, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Movimento});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(560, 220);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Movimento
            // 
            this.layoutControlGroup_Movimento.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Movimento.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Movimento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta,
            this.layoutControlItem_Natureza,
            this.emptySpaceItem_Natureza,
            this.layoutControlItem_Data_Extrato,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Valor,
            this.emptySpaceItem_Valor,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato});
            this.layoutControlGroup_Movimento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            this.layoutControlGroup_Movimento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Movimento.Size = new System.Drawing.Size(550, 210);
            this.layoutControlGroup_Movimento.Text = "Movimento Bancário";
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.Control = this.textEdit_Conta;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Conta.Text = "Conta bancária:";
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Natureza
            // 
            this.layoutControlItem_Natureza.Control = this.radioGroup_Natureza;
            this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Natureza.MaxSize = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Natureza.MinSize = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            this.layoutControlItem_Natureza.Size = new System.Drawing.Size(291, 26);
            this.layoutControlItem_Natureza.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Natureza.Text = "Natureza:";
            this.layoutControlItem_Natureza.TextSize = new System.Drawing.Size(106, 13);
            // 
            // emptySpaceItem_Natureza
            // 
            this.emptySpaceItem_Natureza.Location = new System.Drawing.Point(291, 24);
            this.emptySpaceItem_Natureza.Name = "emptySpaceItem_Natureza";
            this.emptySpaceItem_Natureza.Size = new System.Drawing.Size(253, 26);
            // 
            // layoutControlItem_Data_Extrato
            // 
            this.layoutControlItem_Data_Extrato.Control = this.dateEdit_Data_Extrato;
            this.layoutControlItem_Data_Extrato.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem_Data_Extrato.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Data_Extrato.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.Name = "layoutControlItem_Data_Extrato";
            this.layoutControlItem_Data_Extrato.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Data_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data_Extrato.Text = "Data no extrato:";
            this.layoutControlItem_Data_Extrato.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(228, 50);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(58, 13);
            this.layoutControlItem_Documento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem_Valor.MaxSize = new System.Drawing.Size(228, 0);
            this.layoutControlItem_Valor.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItem_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(106, 13);
            // 
            // emptySpaceItem_Valor
            // 
            this.emptySpaceItem_Valor.Location = new System.Drawing.Point(228, 74);
            this.emptySpaceItem_Valor.Name = "emptySpaceItem_Valor";
            this.emptySpaceItem_Valor.Size = new System.Drawing.Size(316, 24);
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(106, 13);
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem_Historico_Extrato.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new System.Drawing.Size(132, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(544, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(106, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmNovo_Movimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 220);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmNovo_Movimento";
            this.Text = "Novo Movimento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
