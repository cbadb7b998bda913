/*
 * Records an advance against one bill, either granting it (Concessao) or returning it, for a
 * client (Receber) or a supplier, using the Adiantamento_Titulo passed to the constructor. On
 * load, Carregar picks captions from that object's nature and operation, shows the bill figures
 * read-only, and fills the editable fields. The confirm path, Lancar, checks the registered
 * controls, copies screen values back with Transferir_Campos, runs the object's Validar, asks the
 * user with Confirmar, and only then calls Gravar. Each business call goes through _Executar,
 * which lends the object a new connection just for that call. The myCarregando flag is shared
 * between Carregar and the history lookup handler so that loading does not overwrite the statement
 * text.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro.Credito;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Financeiro.Baixa
{
    /// <summary>
    /// DialogResult becomes OK only after Gravar succeeds, so a caller can test it to know whether
    /// myAdiantamento now holds saved data, including its Lote.
    /// </summary>
    public class frmAdiantamento_Titulo : XtraForm
    {
        /// <summary>
        /// Owned by the caller; this form fills it and may save it, but never creates it.
        /// </summary>
        private Adiantamento_Titulo myAdiantamento;
        /// <summary>
        /// Designer-created controls; InitializeComponent sets their positions and fixed defaults,
        /// and Carregar rewrites some captions and texts at run time depending on the operation.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Parceiro;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.TextEdit textEdit_Vencimento;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Emissao;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Liquido;
        private DevExpress.XtraEditors.TextEdit textEdit_Adiantado_Titulo;
        private DevExpress.XtraEditors.TextEdit textEdit_Saldo_Adiantamento;
        private DevExpress.XtraEditors.TextEdit textEdit_Operacao;
        /// <summary>
        /// The designer disables typing in this combo, so its value can only be one of the items
        /// that Carregar adds from Movimentos_Baixa.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento_Baixa;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Bancaria;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Historico_Extrato;
        /// <summary>
        /// The designer text is the supplier wording; Carregar replaces it with the client wording
        /// when the nature is Receber.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso_Banco;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Titulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parceiro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Liquido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adiantado_Titulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saldo_Adiantamento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Baixa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Banco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Bancaria;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Bancario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico_Extrato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso_Banco;
        /// <summary>
        /// Built in InitializeComponent with the components container; the controls registered in
        /// Atualizar_Validacao are checked by CALTARIX_Executar_Validacao at the start of Lancar.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// True only while Carregar runs, including when it fails, because finally resets it; the
        /// history lookup's change handler reads it.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Container that InitializeComponent passes to caltarixValidacao; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Parameterless constructor kept for the designer; the form does nothing useful without an
        /// Adiantamento_Titulo.
        /// </summary>
        public frmAdiantamento_Titulo()
        {
            // Only the designer setup runs here: no button wiring, no masks, and myAdiantamento
            // stays null, so OnLoad returns before Carregar.
            InitializeComponent();
        }

        /// <summary>
        /// The object must be set before InitializeComponent and stays the single source and target
        /// of all field values.
        /// </summary>
        public frmAdiantamento_Titulo( Adiantamento_Titulo objAdiantamento )
        {
            myAdiantamento = objAdiantamento;

            InitializeComponent();
            // Needs the controls that InitializeComponent creates; no data is read yet, because
            // that waits for OnLoad.
            Inicializar_Componentes();
        }

        protected override void OnLoad( EventArgs e )
        {
            // base.OnLoad raises the Load event before Carregar fills any field.
            base.OnLoad( e );

            // Skipped in the designer and when built with the parameterless constructor, which
            // also never runs Inicializar_Componentes.
            if ( Program.IsInDesignMode( this ) || myAdiantamento == null )
                return;

            // Reading data at load time rather than in the constructor means that building the
            // form opens no database connection.
            Carregar();
        }

        private void Inicializar_Componentes()
        {
            // Wires the confirm button to Lancar; this is the only path that saves.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16( this, ExtXtraForm.eTP_Conf.Ok, Lancar, true );

            // Must come after InitializeComponent, which sets this property to null.
            caltarixValidacao.CALTARIX_ParentForm = this;

            // Both memos turn typed text to upper case before Transferir_Campos trims and copies
            // it.
            memoEdit_Observacoes.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            memoEdit_Historico_Extrato.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            // With the 'all' option off, Transferir_Campos reads a single Conta_Bancaria or
            // Historico_Bancario from each lookup, or null.
            caltarixFiltro_Conta_Bancaria.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            // Numeric mask with two decimals, matching the N2 values shown for the bill.
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico( textEdit_Valor, true, "#,###,###,##0.00" );

            // Each user change of bank history replaces the statement text, discarding what was
            // typed.
            caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += ( s, e ) =>
            {
                // Outside Carregar this also fires on changes made from code, not only on user
                // picks, and each time it opens its own connection through
                // Sugerir_Historico_Extrato.
                if ( !myCarregando )
                    Sugerir_Historico_Extrato();
            };
        }

        /// <summary>
        /// Runs once from OnLoad. It fills captions, read-only figures, the movement combo, both
        /// lookups and the default date from one connection, then registers validation.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            Exception objExcecao = null;

            try
            {
                // Paired with Descansar in finally, so the busy state ends even when loading
                // throws.
                Util.Trabalho.Iniciar();
                // While set, the history lookup's change handler is silenced. Loading the filters
                // can raise EditValueChanged, which would otherwise overwrite the statement text
                // during load.
                myCarregando = true;

                // This one connection serves both lookup loads and the server date read, and it is
                // closed in finally.
                objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

                // Any nature other than Receber gets the supplier wording, and any operation other
                // than Concessao gets the return wording.
                bool bCliente = ( myAdiantamento.Natureza == Adiantamento_Titulo.eNatureza.Receber );
                bool bConcessao = ( myAdiantamento.Operacao == Adiantamento_Titulo.eOperacao.Concessao );

                // For example, a supplier bill with Documento "NF10" gives the title "Adiantamento
                // ao Fornecedor - NF10".
                this.Text = ( bCliente ? "Adiantamento de Cliente" : "Adiantamento ao Fornecedor" ) + " - " + myAdiantamento.Documento;
                layoutControlItem_Parceiro.Text = bCliente ? "Cliente:" : "Fornecedor:";
                if ( bCliente )
                    textEdit_Operacao.Text = bConcessao
                        ? "Adiantamento do cliente: o dinheiro entra na conta, o título fica quitado e o valor vira crédito do cliente"
                        : "Devolução ao cliente: o dinheiro sai da conta e o crédito do cliente diminui";
                else
                    textEdit_Operacao.Text = bConcessao
                        ? "Concessão de adiantamento: o título fica quitado e o valor vira saldo de adiantamento"
                        : "Devolução do adiantamento: o dinheiro volta à conta e o saldo de adiantamento diminui";
                layoutControlItem_Saldo_Adiantamento.Text = bCliente ? "Crédito do cliente:" : "Saldo de adiantamento:";
                labelControl_Aviso_Banco.Text = bCliente
                    ? "O lançamento na conta bancária e o da conta de crédito do cliente saem compensados, na data da operação."
                    : "O lançamento na conta bancária e o da conta de adiantamento saem compensados, na data da operação.";

                textEdit_Parceiro.Text = myAdiantamento.Parceiro;
                textEdit_Documento.Text = myAdiantamento.Documento;
                // Fixed day/month/year display regardless of the machine culture.
                textEdit_Vencimento.Text = myAdiantamento.Vencimento.ToString( "dd/MM/yyyy" );
                // N2 uses the current culture's separators, unlike the fixed date pattern just
                // above.
                textEdit_Valor_Emissao.Text = myAdiantamento.Valor_Emissao.ToString( "N2" );
                textEdit_Valor_Liquido.Text = myAdiantamento.Valor_Liquido.ToString( "N2" );
                // Read-only display values; nothing in them is read back on save.
                textEdit_Adiantado_Titulo.Text = myAdiantamento.Adiantado_Pendente.ToString( "N2" );
                textEdit_Saldo_Adiantamento.Text = myAdiantamento.Saldo_Adiantamento.ToString( "N2" );

                // Clearing first keeps the combo's items identical to Movimentos_Baixa.
                comboBoxEdit_Movimento_Baixa.Properties.Items.Clear();
                foreach ( var oMovimento in myAdiantamento.Movimentos_Baixa )
                    comboBoxEdit_Movimento_Baixa.CALTARIX_Adicionar_Item( oMovimento.Key, oMovimento.Value );
                if ( !String.IsNullOrWhiteSpace( myAdiantamento.Movimento_Baixa_ID ) )
                    comboBoxEdit_Movimento_Baixa.CALTARIX_Posicionar_Item( myAdiantamento.Movimento_Baixa_ID );
                // A concession always uses the preselected movement. A single option leaves
                // nothing to choose, so the combo is locked and skipped by Tab.
                comboBoxEdit_Movimento_Baixa.Properties.ReadOnly = ( bConcessao || myAdiantamento.Movimentos_Baixa.Count == 1 );
                comboBoxEdit_Movimento_Baixa.TabStop = !comboBoxEdit_Movimento_Baixa.Properties.ReadOnly;

                // The account lookup is loaded with the Corrente account type only.
                caltarixFiltro_Conta_Bancaria.CALTARIX_Carregar( objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente );
                caltarixFiltro_Historico_Bancario.CALTARIX_Carregar( objConexao );

                // The default date comes from the database server, not the local clock, so the
                // date does not depend on the workstation's clock.
                dateEdit_Data.DateTime = objConexao.Pegar_Data_Servidor().Date;
                // Starts from the amount already held by the object; the mask applied in
                // Inicializar_Componentes controls how it is shown and edited.
                textEdit_Valor.EditValue = myAdiantamento.Valor;
                memoEdit_Observacoes.Text = myAdiantamento.Observacoes;

                // Each control is registered under its layout caption, which serves as the field
                // name the validator works with.
                Atualizar_Validacao();
            }
            catch ( Exception ex )
            {
                // The exception is only stored here, so the finally block can clear the flag, end
                // the busy state and close the connection before anything is shown.
                objExcecao = ex;
            }
            finally
            {
                // Reset in finally so a failed load does not leave the suggestion permanently
                // disabled.
                myCarregando = false;
                Util.Trabalho.Descansar();

                // Fechar is called only for an open connection; a constructor that threw leaves
                // objConexao null and skips it.
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }

            // Same pattern as _Executar: report after cleanup, so a load failure leaves the form
            // open with whatever fields were filled.
            if ( objExcecao != null )
                Util.Erros.Processar_Erro( objExcecao );
        }

        /// <summary>
        /// Used by Transferir_Campos to turn the combo choice into Movimento_Baixa_ID. A selected
        /// item with key "3" returns "3", while no item or key "-1" returns an empty string.
        /// </summary>
        private static String _Pegar_Chave( ComboBoxEdit objCombo )
        {
            var oItem = objCombo.CALTARIX_Pegar_Item();
            // The "-1" key is treated as no choice and becomes an empty ID, just like no selected
            // item.
            if ( oItem == null || oItem.Chave == "-1" )
                return String.Empty;

            return oItem.Chave;
        }

        /// <summary>
        /// Reloads the selected bank history record by ID on a separate connection and puts its
        /// trimmed Descricao into the statement memo. With no selection it returns before any
        /// connection is opened.
        /// </summary>
        private void Sugerir_Historico_Extrato()
        {
            var objHistorico = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            if ( objHistorico == null )
                return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

                // The record is read through the current session, using the connection opened just
                // above.
                var objConsulta = new clsHistorico_Bancario( Util.Sessao.Sessao_Atual, objConexao );
                objConsulta.ID = objHistorico.ID;
                // The text is replaced only when the record loads; otherwise the previous
                // statement text stays.
                if ( objConsulta.Carregar() )
                    memoEdit_Historico_Extrato.Text = objConsulta.Descricao.Trim();
            }
            catch ( Exception ex )
            {
                // Failures are reported here and go no further, so the change handler that called
                // this method never sees an exception.
                Util.Erros.Processar_Erro( ex );
            }
            finally
            {
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Both lookups are registered through their inner SearchLookUpEdit, the same editor whose
        /// EditValueChanged drives the statement suggestion.
        /// </summary>
        private void Atualizar_Validacao()
        {
            // Value and observations are not registered here, so only Validar checks the amount.
            caltarixValidacao.CALTARIX_Adicionar_Controle( comboBoxEdit_Movimento_Baixa, layoutControlItem_Movimento_Baixa.Text );
            caltarixValidacao.CALTARIX_Adicionar_Controle( dateEdit_Data, layoutControlItem_Data.Text );
            caltarixValidacao.CALTARIX_Adicionar_Controle( caltarixFiltro_Conta_Bancaria.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Conta_Bancaria.Text );
            caltarixValidacao.CALTARIX_Adicionar_Controle( caltarixFiltro_Historico_Bancario.CALTARIX_Controle_SearchLookUpEdit, layoutControlItem_Historico_Bancario.Text );
            caltarixValidacao.CALTARIX_Adicionar_Controle( memoEdit_Historico_Extrato, layoutControlItem_Historico_Extrato.Text );
        }

        /// <summary>
        /// Overwrites every editable property of myAdiantamento with the screen values and stamps
        /// the current branch. It reads no database, so Lancar can call it before any connection is
        /// opened.
        /// </summary>
        private void Transferir_Campos()
        {
            myAdiantamento.Movimento_Baixa_ID = _Pegar_Chave( comboBoxEdit_Movimento_Baixa );
            // An empty date is passed on as DateTime.MinValue, and time of day is stripped, so
            // Validar has to reject MinValue.
            myAdiantamento.Data = ( dateEdit_Data.EditValue == null ? DateTime.MinValue : dateEdit_Data.DateTime.Date );
            // The typed amount replaces the one Carregar displayed; Confirmar and the business
            // calls read this value, not the editor.
            myAdiantamento.Valor = textEdit_Valor.CALTARIX_ToDecimal();
            // Surrounding spaces are removed, so "  OBS  " is stored as "OBS".
            myAdiantamento.Observacoes = memoEdit_Observacoes.Text.Trim();

            var objContaBancaria = caltarixFiltro_Conta_Bancaria.Conta_Bancaria;
            // int.MinValue marks "no bank account"; empty string marks "no bank history" below.
            myAdiantamento.Conta_Bancaria_ID = ( objContaBancaria == null ? int.MinValue : objContaBancaria.ID );

            var objHistoricoBancario = caltarixFiltro_Historico_Bancario.Historico_Bancario;
            myAdiantamento.Historico_Bancario_ID = ( objHistoricoBancario == null ? String.Empty : objHistoricoBancario.ID );
            // The designer sets MaxLength 255 on this memo, which limits what the user can type.
            myAdiantamento.Historico_Texto = memoEdit_Historico_Extrato.Text.Trim();
            // With no current branch, the ID becomes empty instead of null.
            myAdiantamento.Filial_ID = Util.Logon.Filial_Atual?.ID ?? String.Empty;
        }

        /// <summary>
        /// Returns true only on an explicit Yes. The text reflects values already copied in by
        /// Transferir_Campos.
        /// </summary>
        private bool Confirmar()
        {
            bool bConcessao = ( myAdiantamento.Operacao == Adiantamento_Titulo.eOperacao.Concessao );
            var oMensagem = new StringBuilder();
            oMensagem.AppendLine( "Título: " + myAdiantamento.Documento + " - " + myAdiantamento.Parceiro );

            bool bCliente = ( myAdiantamento.Natureza == Adiantamento_Titulo.eNatureza.Receber );
            // Sign rule: supplier concession and client return take money out of the account;
            // client concession and supplier return bring money in. Changing either enum meaning
            // flips every message below.
            bool bSaida = ( bConcessao != bCliente );
            if ( bConcessao )
            {
                // The open amount shown is net value minus this advance. For example, net 1,000.00
                // and advance 400.00 show 600.00 still open. It can go negative if the value
                // exceeds the net amount, because nothing here clamps it.
                oMensagem.AppendLine( String.Format( "{0} {1:C2} {2} conta escolhida, em {3:dd/MM/yyyy}, e o título fica com {4:C2} em aberto.",
                    bSaida ? "Sai" : "Entra", myAdiantamento.Valor, bSaida ? "da" : "na", myAdiantamento.Data,
                    myAdiantamento.Valor_Liquido - myAdiantamento.Valor ) );
            }
            else
            {
                // A return leaves the bill unchanged, so no open amount is computed for this
                // message.
                oMensagem.AppendLine( String.Format( "{0} {1:C2} {2} conta escolhida, em {3:dd/MM/yyyy}. O título continua como está.",
                    bSaida ? "Sai" : "Entra", myAdiantamento.Valor, bSaida ? "da" : "na", myAdiantamento.Data ) );
            }

            // Saldo_Adiantamento_Final comes from the business object, so the shown result matches
            // what Gravar will record only if it is computed from the transferred value.
            oMensagem.AppendLine( String.Format( "{0}: de {1:C2} para {2:C2}.",
                bCliente ? "Crédito do cliente" : "Saldo de adiantamento",
                myAdiantamento.Saldo_Adiantamento,
                myAdiantamento.Saldo_Adiantamento_Final ) );
            // The blank line separates the figures from the closing question.
            oMensagem.AppendLine();
            oMensagem.Append( bConcessao
                ? "Confirma a concessão do adiantamento?"
                : "Confirma a devolução do adiantamento?" );

            // Only Yes returns true; any other DialogResult counts as a refusal.
            return ( Util.Mensagem.Exibir_Pergunta_Sim_Nao( oMensagem.ToString() ) == System.Windows.Forms.DialogResult.Yes );
        }

        private void Lancar()
        {
            // This check runs before Transferir_Campos, so a failure here leaves myAdiantamento
            // exactly as it was.
            if ( !caltarixValidacao.CALTARIX_Executar_Validacao() )
                return;

            // From this point the object holds the screen values even if Validar, Confirmar or
            // Gravar later stops the flow.
            Transferir_Campos();

            // Transferir_Campos must run first so that Validar and Confirmar see the values on
            // screen. Validar runs before the question so the user never confirms data that the
            // business rules would reject.
            if ( !_Executar( () => myAdiantamento.Validar() ) )
                return;

            if ( !Confirmar() )
                return;

            // Gravar gets a fresh connection through _Executar. It runs only after the user
            // answered Yes; any No, validation failure or error returns without closing the
            // dialog.
            if ( !_Executar( () => myAdiantamento.Gravar() ) )
                return;

            // Lote is read after Gravar succeeded, so it reflects the saved batch.
            Util.Mensagem.Exibir_Informacao( String.Format( "Adiantamento do título {0} gravado no lote {1}.", myAdiantamento.Documento, myAdiantamento.Lote ) );
            // OK tells the caller that data was saved; closing by any other means leaves the
            // default result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // DialogResult is set before Close, so the caller sees OK when the dialog returns.
            Close();
        }

        /// <summary>
        /// The operation reports failure by returning an Exception instead of throwing. A thrown
        /// exception is caught and treated the same way. Both paths end in Processar_Erro and a
        /// false result.
        /// </summary>
        private bool _Executar( Func<Exception> fOperacao )
        {
            // Shared runner for Validar and Gravar. Each call gets its own connection, busy state
            // and error report, and the result tells Lancar whether to continue.
            ConexaoSqlClient objConexao = null;
            Exception objExcecao = null;

            try
            {
                // Paired with Descansar in finally, so the wait state ends on every path.
                Util.Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
                // The business object borrows this connection only for the one call. It is reset
                // to null in finally, so it never holds a closed connection between Validar and
                // Gravar.
                myAdiantamento.Conexao = objConexao;
                // A null result means success; a returned Exception is handled exactly like a
                // thrown one.
                objExcecao = fOperacao();
            }
            catch ( Exception ex )
            {
                objExcecao = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if ( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                    objConexao.Fechar();

                myAdiantamento.Conexao = null;
            }

            // The error is shown only after finally has ended the busy state and closed the
            // connection, so the message box does not appear under a wait cursor with a connection
            // open.
            if ( objExcecao != null )
            {
                Util.Erros.Processar_Erro( objExcecao );
                return false;
            }

            // Reached only when the operation returned null and did not throw.
            return true;
        }

        /// <summary>
        /// caltarixValidacao was built with the components container, so disposing the container
        /// here also covers it before the base form disposes its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated setup. It creates every control, places them in three groups (bill,
        /// operation, bank) under Root, and sets defaults such as the supplier captions and window
        /// title, which Carregar later replaces for clients. It also leaves
        /// caltarixValidacao.CALTARIX_ParentForm null, which Inicializar_Componentes then sets.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Parceiro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Vencimento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Emissao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Liquido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Adiantado_Titulo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo_Adiantamento = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Operacao = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Movimento_Baixa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.caltarixFiltro_Conta_Bancaria = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Historico_Bancario = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.memoEdit_Historico_Extrato = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Aviso_Banco = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Titulo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Parceiro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Adiantado_Titulo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_Adiantamento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Operacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Operacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimento_Baixa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Banco = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta_Bancaria = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Bancario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso_Banco = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parceiro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Adiantado_Titulo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Adiantamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Operacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Baixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parceiro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adiantado_Titulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Adiantamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Operacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Baixa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Banco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Banco)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Parceiro);
            this.layoutControl_Main.Controls.Add(this.textEdit_Documento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Vencimento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Emissao);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Liquido);
            this.layoutControl_Main.Controls.Add(this.textEdit_Adiantado_Titulo);
            this.layoutControl_Main.Controls.Add(this.textEdit_Saldo_Adiantamento);
            this.layoutControl_Main.Controls.Add(this.textEdit_Operacao);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Movimento_Baixa);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Conta_Bancaria);
            this.layoutControl_Main.Controls.Add(this.caltarixFiltro_Historico_Bancario);
            this.layoutControl_Main.Controls.Add(this.memoEdit_Historico_Extrato);
            this.layoutControl_Main.Controls.Add(this.labelControl_Aviso_Banco);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(760, 460);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Parceiro
            // 
            this.textEdit_Parceiro.Location = new System.Drawing.Point(158, 31);
            this.textEdit_Parceiro.Name = "textEdit_Parceiro";
            this.textEdit_Parceiro.Properties.ReadOnly = true;
            this.textEdit_Parceiro.Size = new System.Drawing.Size(592, 20);
            this.textEdit_Parceiro.StyleController = this.layoutControl_Main;
            this.textEdit_Parceiro.TabIndex = 20;
            this.textEdit_Parceiro.TabStop = false;
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.Location = new System.Drawing.Point(158, 55);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Documento.StyleController = this.layoutControl_Main;
            this.textEdit_Documento.TabIndex = 21;
            this.textEdit_Documento.TabStop = false;
            // 
            // textEdit_Vencimento
            // 
            this.textEdit_Vencimento.Location = new System.Drawing.Point(530, 55);
            this.textEdit_Vencimento.Name = "textEdit_Vencimento";
            this.textEdit_Vencimento.Properties.ReadOnly = true;
            this.textEdit_Vencimento.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Vencimento.StyleController = this.layoutControl_Main;
            this.textEdit_Vencimento.TabIndex = 22;
            this.textEdit_Vencimento.TabStop = false;
            // 
            // textEdit_Valor_Emissao
            // 
            this.textEdit_Valor_Emissao.Location = new System.Drawing.Point(158, 79);
            this.textEdit_Valor_Emissao.Name = "textEdit_Valor_Emissao";
            this.textEdit_Valor_Emissao.Properties.ReadOnly = true;
            this.textEdit_Valor_Emissao.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Valor_Emissao.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Emissao.TabIndex = 23;
            this.textEdit_Valor_Emissao.TabStop = false;
            // 
            // textEdit_Valor_Liquido
            // 
            this.textEdit_Valor_Liquido.Location = new System.Drawing.Point(530, 79);
            this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
            this.textEdit_Valor_Liquido.Properties.ReadOnly = true;
            this.textEdit_Valor_Liquido.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Valor_Liquido.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Liquido.TabIndex = 24;
            this.textEdit_Valor_Liquido.TabStop = false;
            // 
            // textEdit_Adiantado_Titulo
            // 
            this.textEdit_Adiantado_Titulo.Location = new System.Drawing.Point(158, 103);
            this.textEdit_Adiantado_Titulo.Name = "textEdit_Adiantado_Titulo";
            this.textEdit_Adiantado_Titulo.Properties.ReadOnly = true;
            this.textEdit_Adiantado_Titulo.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Adiantado_Titulo.StyleController = this.layoutControl_Main;
            this.textEdit_Adiantado_Titulo.TabIndex = 25;
            this.textEdit_Adiantado_Titulo.TabStop = false;
            // 
            // textEdit_Saldo_Adiantamento
            // 
            this.textEdit_Saldo_Adiantamento.Location = new System.Drawing.Point(530, 103);
            this.textEdit_Saldo_Adiantamento.Name = "textEdit_Saldo_Adiantamento";
            this.textEdit_Saldo_Adiantamento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Saldo_Adiantamento.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Saldo_Adiantamento.Properties.ReadOnly = true;
            this.textEdit_Saldo_Adiantamento.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Saldo_Adiantamento.StyleController = this.layoutControl_Main;
            this.textEdit_Saldo_Adiantamento.TabIndex = 26;
            this.textEdit_Saldo_Adiantamento.TabStop = false;
            // 
            // textEdit_Operacao
            // 
            this.textEdit_Operacao.Location = new System.Drawing.Point(158, 154);
            this.textEdit_Operacao.Name = "textEdit_Operacao";
            this.textEdit_Operacao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Operacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Operacao.Properties.ReadOnly = true;
            this.textEdit_Operacao.Size = new System.Drawing.Size(592, 20);
            this.textEdit_Operacao.StyleController = this.layoutControl_Main;
            this.textEdit_Operacao.TabIndex = 27;
            this.textEdit_Operacao.TabStop = false;
            // 
            // comboBoxEdit_Movimento_Baixa
            // 
            this.comboBoxEdit_Movimento_Baixa.Location = new System.Drawing.Point(158, 178);
            this.comboBoxEdit_Movimento_Baixa.Name = "comboBoxEdit_Movimento_Baixa";
            this.comboBoxEdit_Movimento_Baixa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento_Baixa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Movimento_Baixa.Size = new System.Drawing.Size(592, 20);
            this.comboBoxEdit_Movimento_Baixa.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Movimento_Baixa.TabIndex = 0;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Location = new System.Drawing.Point(158, 202);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Size = new System.Drawing.Size(99, 20);
            this.dateEdit_Data.StyleController = this.layoutControl_Main;
            this.dateEdit_Data.TabIndex = 1;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(615, 202);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Valor.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor.Size = new System.Drawing.Size(135, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Main;
            this.textEdit_Valor.TabIndex = 2;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(158, 226);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(592, 62);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Main;
            this.memoEdit_Observacoes.TabIndex = 3;
            // 
            // caltarixFiltro_Conta_Bancaria
            // 
            this.caltarixFiltro_Conta_Bancaria.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Bancaria.Location = new System.Drawing.Point(158, 319);
            this.caltarixFiltro_Conta_Bancaria.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Bancaria.Name = "caltarixFiltro_Conta_Bancaria";
            this.caltarixFiltro_Conta_Bancaria.Size = new System.Drawing.Size(592, 20);
            this.caltarixFiltro_Conta_Bancaria.TabIndex = 4;
            // 
            // caltarixFiltro_Historico_Bancario
            // 
            this.caltarixFiltro_Historico_Bancario.Historico_Bancario = null;
            this.caltarixFiltro_Historico_Bancario.Location = new System.Drawing.Point(158, 343);
            this.caltarixFiltro_Historico_Bancario.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Bancario.Name = "caltarixFiltro_Historico_Bancario";
            this.caltarixFiltro_Historico_Bancario.Size = new System.Drawing.Size(592, 20);
            this.caltarixFiltro_Historico_Bancario.TabIndex = 5;
            // 
            // memoEdit_Historico_Extrato
            // 
            this.memoEdit_Historico_Extrato.Location = new System.Drawing.Point(158, 367);
            this.memoEdit_Historico_Extrato.Name = "memoEdit_Historico_Extrato";
            this.memoEdit_Historico_Extrato.Properties.MaxLength = 255;
            this.memoEdit_Historico_Extrato.Size = new System.Drawing.Size(592, 57);
            this.memoEdit_Historico_Extrato.StyleController = this.layoutControl_Main;
            this.memoEdit_Historico_Extrato.TabIndex = 6;
            // 
            // labelControl_Aviso_Banco
            // 
            this.labelControl_Aviso_Banco.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso_Banco.Location = new System.Drawing.Point(12, 428);
            this.labelControl_Aviso_Banco.Name = "labelControl_Aviso_Banco";
            this.labelControl_Aviso_Banco.Size = new System.Drawing.Size(738, 13);
            this.labelControl_Aviso_Banco.StyleController = this.layoutControl_Main;
            this.labelControl_Aviso_Banco.TabIndex = 28;
            this.labelControl_Aviso_Banco.Text = "O lançamento na conta bancária e o da conta de adiantamento saem compensados, na d" +
    "ata da operação.";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Titulo,
            this.layoutControlGroup_Operacao,
            this.layoutControlGroup_Banco});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(760, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Titulo
            // 
            this.layoutControlGroup_Titulo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Titulo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Titulo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Parceiro,
            this.layoutControlItem_Documento,
            this.layoutControlItem_Vencimento,
            this.layoutControlItem_Valor_Emissao,
            this.layoutControlItem_Valor_Liquido,
            this.layoutControlItem_Adiantado_Titulo,
            this.layoutControlItem_Saldo_Adiantamento});
            this.layoutControlGroup_Titulo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Titulo.Name = "layoutControlGroup_Titulo";
            this.layoutControlGroup_Titulo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Titulo.Size = new System.Drawing.Size(750, 123);
            this.layoutControlGroup_Titulo.Text = "Título e Adiantamento";
            // 
            // layoutControlItem_Parceiro
            // 
            this.layoutControlItem_Parceiro.Control = this.textEdit_Parceiro;
            this.layoutControlItem_Parceiro.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Parceiro.Name = "layoutControlItem_Parceiro";
            this.layoutControlItem_Parceiro.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Parceiro.Text = "Fornecedor:";
            this.layoutControlItem_Parceiro.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Documento.Text = "Documento:";
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.textEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new System.Drawing.Point(372, 24);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Valor_Emissao
            // 
            this.layoutControlItem_Valor_Emissao.Control = this.textEdit_Valor_Emissao;
            this.layoutControlItem_Valor_Emissao.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Valor_Emissao.Name = "layoutControlItem_Valor_Emissao";
            this.layoutControlItem_Valor_Emissao.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Valor_Emissao.Text = "Valor de emissão:";
            this.layoutControlItem_Valor_Emissao.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Valor_Liquido
            // 
            this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
            this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(372, 48);
            this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
            this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Valor_Liquido.Text = "Valor líquido:";
            this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Adiantado_Titulo
            // 
            this.layoutControlItem_Adiantado_Titulo.Control = this.textEdit_Adiantado_Titulo;
            this.layoutControlItem_Adiantado_Titulo.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Adiantado_Titulo.Name = "layoutControlItem_Adiantado_Titulo";
            this.layoutControlItem_Adiantado_Titulo.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Adiantado_Titulo.Text = "Adiantado por este título:";
            this.layoutControlItem_Adiantado_Titulo.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Saldo_Adiantamento
            // 
            this.layoutControlItem_Saldo_Adiantamento.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Saldo_Adiantamento.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Saldo_Adiantamento.Control = this.textEdit_Saldo_Adiantamento;
            this.layoutControlItem_Saldo_Adiantamento.Location = new System.Drawing.Point(372, 72);
            this.layoutControlItem_Saldo_Adiantamento.Name = "layoutControlItem_Saldo_Adiantamento";
            this.layoutControlItem_Saldo_Adiantamento.Size = new System.Drawing.Size(372, 24);
            this.layoutControlItem_Saldo_Adiantamento.Text = "Saldo de adiantamento:";
            this.layoutControlItem_Saldo_Adiantamento.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlGroup_Operacao
            // 
            this.layoutControlGroup_Operacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Operacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Operacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Operacao,
            this.layoutControlItem_Movimento_Baixa,
            this.layoutControlItem_Data,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Observacoes});
            this.layoutControlGroup_Operacao.Location = new System.Drawing.Point(0, 123);
            this.layoutControlGroup_Operacao.Name = "layoutControlGroup_Operacao";
            this.layoutControlGroup_Operacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Operacao.Size = new System.Drawing.Size(750, 165);
            this.layoutControlGroup_Operacao.Text = "Operação";
            // 
            // layoutControlItem_Operacao
            // 
            this.layoutControlItem_Operacao.Control = this.textEdit_Operacao;
            this.layoutControlItem_Operacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Operacao.Name = "layoutControlItem_Operacao";
            this.layoutControlItem_Operacao.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Operacao.Text = "Operação:";
            this.layoutControlItem_Operacao.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Movimento_Baixa
            // 
            this.layoutControlItem_Movimento_Baixa.Control = this.comboBoxEdit_Movimento_Baixa;
            this.layoutControlItem_Movimento_Baixa.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Movimento_Baixa.Name = "layoutControlItem_Movimento_Baixa";
            this.layoutControlItem_Movimento_Baixa.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Movimento_Baixa.Text = "Movimento financeiro:";
            this.layoutControlItem_Movimento_Baixa.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Data.MaxSize = new System.Drawing.Size(251, 24);
            this.layoutControlItem_Data.MinSize = new System.Drawing.Size(251, 24);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(251, 24);
            this.layoutControlItem_Data.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Data.Text = "Data:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Valor.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(251, 48);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(493, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(32, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(744, 66);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlGroup_Banco
            // 
            this.layoutControlGroup_Banco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Banco.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Banco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Conta_Bancaria,
            this.layoutControlItem_Historico_Bancario,
            this.layoutControlItem_Historico_Extrato,
            this.layoutControlItem_Aviso_Banco});
            this.layoutControlGroup_Banco.Location = new System.Drawing.Point(0, 288);
            this.layoutControlGroup_Banco.Name = "layoutControlGroup_Banco";
            this.layoutControlGroup_Banco.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Banco.Size = new System.Drawing.Size(750, 162);
            this.layoutControlGroup_Banco.Text = "Movimento Bancário";
            // 
            // layoutControlItem_Conta_Bancaria
            // 
            this.layoutControlItem_Conta_Bancaria.Control = this.caltarixFiltro_Conta_Bancaria;
            this.layoutControlItem_Conta_Bancaria.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta_Bancaria.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Bancaria.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Conta_Bancaria.Name = "layoutControlItem_Conta_Bancaria";
            this.layoutControlItem_Conta_Bancaria.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Conta_Bancaria.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Bancaria.Text = "Conta bancária:";
            this.layoutControlItem_Conta_Bancaria.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Historico_Bancario
            // 
            this.layoutControlItem_Historico_Bancario.Control = this.caltarixFiltro_Historico_Bancario;
            this.layoutControlItem_Historico_Bancario.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Historico_Bancario.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico_Bancario.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem_Historico_Bancario.Name = "layoutControlItem_Historico_Bancario";
            this.layoutControlItem_Historico_Bancario.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Historico_Bancario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Bancario.Text = "Histórico bancário:";
            this.layoutControlItem_Historico_Bancario.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Historico_Extrato
            // 
            this.layoutControlItem_Historico_Extrato.Control = this.memoEdit_Historico_Extrato;
            this.layoutControlItem_Historico_Extrato.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Historico_Extrato.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Historico_Extrato.MinSize = new System.Drawing.Size(162, 61);
            this.layoutControlItem_Historico_Extrato.Name = "layoutControlItem_Historico_Extrato";
            this.layoutControlItem_Historico_Extrato.Size = new System.Drawing.Size(744, 61);
            this.layoutControlItem_Historico_Extrato.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico_Extrato.Text = "Histórico no extrato:";
            this.layoutControlItem_Historico_Extrato.TextSize = new System.Drawing.Size(136, 13);
            // 
            // layoutControlItem_Aviso_Banco
            // 
            this.layoutControlItem_Aviso_Banco.Control = this.labelControl_Aviso_Banco;
            this.layoutControlItem_Aviso_Banco.Location = new System.Drawing.Point(0, 109);
            this.layoutControlItem_Aviso_Banco.Name = "layoutControlItem_Aviso_Banco";
            this.layoutControlItem_Aviso_Banco.Size = new System.Drawing.Size(744, 24);
            this.layoutControlItem_Aviso_Banco.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmAdiantamento_Titulo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmAdiantamento_Titulo";
            this.Text = "Adiantamento ao Fornecedor";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parceiro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Adiantado_Titulo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_Adiantamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Operacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento_Baixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Historico_Extrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parceiro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adiantado_Titulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_Adiantamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Operacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento_Baixa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Banco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Bancaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Bancario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso_Banco)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
