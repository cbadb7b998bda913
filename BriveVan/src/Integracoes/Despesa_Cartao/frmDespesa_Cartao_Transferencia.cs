/*
 * Shows a dialog that previews the transfers built from a list of card expense rows, lets the user
 * set the source account and history and edit each row's document and history text, and then
 * validates and saves them. Exibir loads a Despesa_Cartao_Transferencia from the given rows, then
 * Mostrar binds its items to the grid and fills the two lookups. Changing either lookup sends both
 * values back through Cabecalho_Alterado, and confirming runs Gerar: captcha, then Validar, then
 * Gravar, each inside Executar. The myCarregando flag keeps lookup events from acting until
 * Mostrar has finished loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Integracao.Despesa_Cartao;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan.Integracoes.Despesa_Cartao
{
    /// <summary>
    /// Exibir creates the form inside a using block and reads its outcome from myTransferencia once
    /// ShowDialog returns.
    /// </summary>
    public class frmDespesa_Cartao_Transferencia : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Origem;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico;
        private DevExpress.XtraGrid.GridControl gridControl_Previa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Previa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;
        /// <summary>
        /// Gerar checks this captcha before doing anything. A new one is drawn after each failure
        /// and after each header change.
        /// </summary>
        private BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha caltarixCaptcha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Historico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Captcha;

        /// <summary>
        /// Holds the loaded items, the header values and the Geradas/Falhas results. The grid is
        /// bound to its Itens list, so cell edits write straight into the items that Validar and
        /// Gravar read.
        /// </summary>
        private Despesa_Cartao_Transferencia myTransferencia = new Despesa_Cartao_Transferencia();
        /// <summary>
        /// Stays true while Mostrar pushes the loaded account and history into the lookups, because
        /// those assignments raise EditValueChanged and would otherwise run Cabecalho_Alterado
        /// before the form is ready.
        /// </summary>
        private bool myCarregando = true;

        public frmDespesa_Cartao_Transferencia()
        {
            // InitializeComponent must run first, because Inicializar_Componentes hooks events on
            // the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Maps the cancel button to Cancelar and the process button to Gerar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Processar, Gerar, false);

            // Turns on editing for the whole view; the next call narrows it by field name to the
            // document and history columns.
            gridView_Previa.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                                            {
                                                Editavel = DevExpress.Utils.DefaultBoolean.True,
                                                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                                                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                                                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                                            });
            gridView_Previa.CALTARIX_Definir_Campos_Editaveis(gridColumn_Documento.FieldName,
                                                         gridColumn_Historico.FieldName);

            // Each editor is registered in the grid's RepositoryItems and then set as the column's
            // ColumnEdit.
            RepositoryItemTextEdit xRep_Documento = new RepositoryItemTextEdit();
            // Caps the typed document text at 20 characters.
            xRep_Documento.MaxLength = 20;
            gridControl_Previa.RepositoryItems.Add(xRep_Documento);
            gridColumn_Documento.ColumnEdit = xRep_Documento;

            RepositoryItemTextEdit xRep_Historico = new RepositoryItemTextEdit();
            // Caps the typed history text at 255 characters.
            xRep_Historico.MaxLength = 255;
            gridControl_Previa.RepositoryItems.Add(xRep_Historico);
            gridColumn_Historico.ColumnEdit = xRep_Historico;

            // Only edits in the history column set Historico_Editado; document edits leave the
            // flag untouched.
            gridView_Previa.CellValueChanged += (s, e) =>
                                                {
                                                    if (e.Column != gridColumn_Historico) return;

                                                    // GetRow can return null, for example for a handle
                                                    // with no data row behind it; the as-cast also
                                                    // yields null for any other row type.
                                                    Despesa_Cartao_Transferencia.Item xItem
                                                            = gridView_Previa.GetRow(e.RowHandle) as Despesa_Cartao_Transferencia.Item;
                                                    if (xItem != null) xItem.Historico_Editado = true;
                                                };
            // Both lookups share one handler, which always re-reads both controls, so changing
            // either one resends the pair.
            caltarixFiltro_Conta_Origem.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Cabecalho_Alterado();
            caltarixFiltro_Historico.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Cabecalho_Alterado();
            // Enter in the captcha runs the same path as the confirm button, including the captcha
            // check.
            caltarixCaptcha.CALTARIX_Enter += (s, e) => Gerar();
        }

        /// <summary>
        /// Returns true only when at least one transfer was generated. If Carregar returns an
        /// error, the dialog is never shown and false is returned.
        /// </summary>
        public static bool Exibir(IWin32Window owner,
                                  List<int> listLinhas)
        {
            // The using block disposes the form only after Geradas has been read below.
            using (frmDespesa_Cartao_Transferencia xForm = new frmDespesa_Cartao_Transferencia())
            {
                Exception xEx = null;
                try
                {
                    Util.Trabalho.Iniciar(true);

                    // Carregar reports failure by returning an exception; a thrown one still
                    // propagates, after the finally block runs.
                    xEx = xForm.myTransferencia.Carregar(listLinhas);
                }
                finally
                {
                    // In finally so the busy indicator is closed even when Carregar throws.
                    Util.Trabalho.Descansar();
                }
                if (xEx != null)
                {
                    Util.Erros.Processar_Erro(xEx);
                    return false;
                }

                xForm.Mostrar();
                xForm.ShowDialog(owner);
                // The result comes from Geradas, not from DialogResult. Closing with Cancel after
                // nothing was generated gives 0, so false; 2 of 3 lines generated gives true.
                return xForm.myTransferencia.Geradas > 0;
            }
        }

        private void Mostrar()
        {
            gridControl_Previa.DataSource = myTransferencia.Itens;
            // N2 formats Total with two decimals and the current culture's separators; under
            // pt-BR, a Total of 1234.5 shows as 1.234,50.
            labelControl_Resumo.Text = $"{myTransferencia.Itens.Count} transferência(s) serão geradas, compensadas, somando {myTransferencia.Total:N2}.";

            CALTARIX.ConexaoSqlClient xConexao = null;
            try
            {
                // One connection is opened and shared by both lookup loads, then closed in
                // finally.
                xConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Conta_Origem.CALTARIX_Carregar(xConexao, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente);
                caltarixFiltro_Historico.CALTARIX_Carregar(xConexao);

                // A negative Conta_Origem_ID means no account was loaded. Otherwise a
                // clsConta_Bancaria carrying only that ID is handed to the lookup so it selects
                // the matching entry.
                if (myTransferencia.Conta_Origem_ID >= 0) caltarixFiltro_Conta_Origem.Conta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual) { ID = myTransferencia.Conta_Origem_ID };
                if (!string.IsNullOrWhiteSpace(myTransferencia.Historico_ID)) caltarixFiltro_Historico.CALTARIX_Controle_SearchLookUpEdit.EditValue = myTransferencia.Historico_ID;
            }
            catch (Exception ex)
            {
                // Lookup loading errors are reported, but the dialog still opens.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes only a connection that actually opened; a failed constructor leaves
                // xConexao null.
                if (xConexao?.Estado_Conexao == ConnectionState.Open) xConexao.Fechar();
            }

            // Cleared even when loading the lookups failed, so later user changes always reach
            // Cabecalho_Alterado.
            myCarregando = false;
            // The first captcha is drawn only after the grid and lookups are filled.
            caltarixCaptcha.CALTARIX_Sortear();
        }

        private void Cabecalho_Alterado()
        {
            // Returns during Mostrar's lookup assignments, which raise EditValueChanged.
            if (myCarregando) return;

            // Commits any cell still being edited into its item first, so the typed text is not
            // lost when the header is reapplied and the grid refreshed.
            gridView_Previa.CloseEditor();

            // Reads the current selections; either one is null when its lookup has nothing chosen.
            BriveVan.Objetos.clsConta_Bancaria xConta = caltarixFiltro_Conta_Origem.Conta_Bancaria;
            BriveVan.Objetos.clsHistorico_Bancario xHistorico = caltarixFiltro_Historico.Historico_Bancario;

            Exception xEx = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                // No account is passed as int.MinValue and no history as an empty string; Mostrar
                // likewise treats a negative Conta_Origem_ID as no account.
                xEx = myTransferencia.Definir_Cabecalho(xConta == null ? int.MinValue : xConta.ID,
                                                        xHistorico == null ? string.Empty : xHistorico.ID);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            // A failure here is only reported; the grid and captcha are still refreshed below.
            if (xEx != null) Util.Erros.Processar_Erro(xEx);

            // Redraws the rows from the bound items, so any values Definir_Cabecalho changed on
            // them become visible.
            gridView_Previa.RefreshData();
            // A fresh captcha after every header change makes the user confirm against the values
            // now shown.
            caltarixCaptcha.CALTARIX_Sortear();
        }

        private void Cancelar()
        {
            // Setting DialogResult before Close lets Exibir see a cancel. Its return value still
            // depends only on Geradas.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs one step with the form disabled. A thrown exception is caught and returned, so the
        /// caller handles it the same way as a returned one. The form is re-enabled in finally.
        /// </summary>
        private Exception Executar(string sAviso,
                                   Func<Exception> objEtapa)
        {
            Exception xEx = null;

            // While disabled, neither the process button nor captcha Enter can start a second
            // step.
            Enabled = false;
            try
            {
                // Uses Itens.Count as the progress total, which the Progresso callback set in
                // Gerar reports against.
                Util.Trabalho.Progresso.Iniciar(Text, sAviso, myTransferencia.Itens.Count, true);

                // Because the step's result is assigned to xEx, a returned exception and a caught
                // thrown one reach the caller the same way.
                xEx = objEtapa.Invoke();
            }
            catch (Exception ex)
            {
                xEx = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                Enabled = true;
            }
            return xEx;
        }

        /// <summary>
        /// Runs the confirmation in order: captcha, validation, save, then a report built from
        /// Geradas and Falhas. It closes the dialog only when at least one transfer was saved.
        /// </summary>
        private void Gerar()
        {
            // Commits a pending cell edit so Validar and Gravar see the latest document and
            // history text.
            gridView_Previa.CloseEditor();

            // A wrong captcha answer just returns, leaving the current captcha and the grid as
            // they are.
            if (!caltarixCaptcha.CALTARIX_Conferir()) return;

            // Set before both steps so Validar and Gravar report into the progress window that
            // Executar opens with Itens.Count as total.
            myTransferencia.Progresso = (sAviso,
                                         iAtual,
                                         iTotal) => Util.Trabalho.Progresso.Atualizar(sAviso, iAtual, iTotal);

            // Validar is passed as a method group matching Func<Exception>; nothing is saved
            // unless it returns null.
            Exception xEx = Executar("Conferindo as linhas", myTransferencia.Validar);
            // An informative exception is shown as a plain warning, not as an error; the dialog
            // stays open with a new captcha.
            if (xEx is CALTARIX.Exceptions.MensagemInformativa_Exception)
            {
                Util.Mensagem.Exibir_Aviso_Longo(xEx.Message);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }
            // Any other validation failure is reported as an error, and Gravar does not run.
            if (xEx != null)
            {
                Util.Erros.Processar_Erro(xEx);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            // Gravar receives the form's Name, which InitializeComponent sets to
            // "frmDespesa_Cartao_Transferencia".
            xEx = Executar("Gerando as transferências", () => myTransferencia.Gravar(Name));
            // An exception from Gravar leaves the dialog open with a fresh captcha; the Geradas
            // and Falhas messages below are skipped.
            if (xEx != null)
            {
                Util.Erros.Processar_Erro(xEx);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            // Puts each failure reason on its own line; the messages below use this text only when
            // at least one line failed.
            string xFalhas = string.Join(Environment.NewLine, myTransferencia.Falhas);

            // With nothing generated the dialog stays open so the user can act on the listed
            // reasons.
            if (myTransferencia.Geradas == 0)
            {
                Util.Mensagem.Exibir_Aviso_Longo("Nenhuma transferência foi gerada. Motivo por linha:" +
                                                 Environment.NewLine + Environment.NewLine + xFalhas);
                caltarixCaptcha.CALTARIX_Sortear();
                return;
            }

            // A short toast when every line succeeded; otherwise the long warning lists each
            // failed line.
            if (myTransferencia.Falhas.Count == 0)
            {
                this.CALTARIX_Exibir_Toast(string.Format("{0} transferência(s) gerada(s) a partir de {1}.", myTransferencia.Geradas, myTransferencia.Conta_Origem),
                                          2);
            }
            else
            {
                // Example: with Geradas 4 and one failure, the text reads "4 transferência(s)
                // gerada(s) a partir de …", then on a new line "1 linha(s) não geraram…", followed
                // by a blank line and that one reason.
                Util.Mensagem.Exibir_Aviso_Longo(string.Format("{0} transferência(s) gerada(s) a partir de {1}.{2}{3} linha(s) não geraram e continuam na lista. Motivo por linha:{4}{5}{6}",
                                                               myTransferencia.Geradas,
                                                               myTransferencia.Conta_Origem,
                                                               Environment.NewLine,
                                                               myTransferencia.Falhas.Count,
                                                               Environment.NewLine,
                                                               Environment.NewLine,
                                                               xFalhas));
            }
            // Any partial success closes the dialog with OK.
            DialogResult = DialogResult.OK;
            // Once closed, Exibir returns true because Geradas is above zero.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when it exists, then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each column's FieldName must match a property name on the bound
        /// items, and the history column binds Historico_Texto, which the CellValueChanged handler
        /// recognises by the column object rather than by its name.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Conta_Origem = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixFiltro_Historico = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Bancario_searchLookUpEdit();
            this.gridControl_Previa = new DevExpress.XtraGrid.GridControl();
            this.gridView_Previa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixCaptcha = new BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Conta_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Historico = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Captcha = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Captcha)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Conta_Origem);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Historico);
            this.layoutControl1.Controls.Add(this.gridControl_Previa);
            this.layoutControl1.Controls.Add(this.caltarixCaptcha);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1100, 640);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(38, 13);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 0;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // caltarixFiltro_Conta_Origem
            // 
            this.caltarixFiltro_Conta_Origem.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Conta_Origem.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Origem.Location = new System.Drawing.Point(119, 29);
            this.caltarixFiltro_Conta_Origem.Name = "caltarixFiltro_Conta_Origem";
            this.caltarixFiltro_Conta_Origem.Size = new System.Drawing.Size(969, 20);
            this.caltarixFiltro_Conta_Origem.TabIndex = 1;
            // 
            // caltarixFiltro_Historico
            // 
            this.caltarixFiltro_Historico.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Historico.Historico_Bancario = null;
            this.caltarixFiltro_Historico.Location = new System.Drawing.Point(119, 53);
            this.caltarixFiltro_Historico.Name = "caltarixFiltro_Historico";
            this.caltarixFiltro_Historico.Size = new System.Drawing.Size(969, 20);
            this.caltarixFiltro_Historico.TabIndex = 2;
            // 
            // gridControl_Previa
            // 
            this.gridControl_Previa.Location = new System.Drawing.Point(12, 93);
            this.gridControl_Previa.MainView = this.gridView_Previa;
            this.gridControl_Previa.Name = "gridControl_Previa";
            this.gridControl_Previa.Size = new System.Drawing.Size(1076, 403);
            this.gridControl_Previa.TabIndex = 3;
            this.gridControl_Previa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Previa});
            // 
            // gridView_Previa
            // 
            this.gridView_Previa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Usuario,
            this.gridColumn_Conta_Destino,
            this.gridColumn_Valor,
            this.gridColumn_Documento,
            this.gridColumn_Historico});
            this.gridView_Previa.GridControl = this.gridControl_Previa;
            this.gridView_Previa.Name = "gridView_Previa";
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 90;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 1;
            this.gridColumn_Usuario.Width = 170;
            // 
            // gridColumn_Conta_Destino
            // 
            this.gridColumn_Conta_Destino.Caption = "Conta de Destino";
            this.gridColumn_Conta_Destino.FieldName = "Conta_Destino";
            this.gridColumn_Conta_Destino.Name = "gridColumn_Conta_Destino";
            this.gridColumn_Conta_Destino.Visible = true;
            this.gridColumn_Conta_Destino.VisibleIndex = 2;
            this.gridColumn_Conta_Destino.Width = 120;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 3;
            this.gridColumn_Valor.Width = 90;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 4;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Historico
            // 
            this.gridColumn_Historico.Caption = "Histórico do Extrato";
            this.gridColumn_Historico.FieldName = "Historico_Texto";
            this.gridColumn_Historico.Name = "gridColumn_Historico";
            this.gridColumn_Historico.Visible = true;
            this.gridColumn_Historico.VisibleIndex = 5;
            this.gridColumn_Historico.Width = 400;
            // 
            // caltarixCaptcha
            // 
            this.caltarixCaptcha.Location = new System.Drawing.Point(12, 500);
            this.caltarixCaptcha.Name = "caltarixCaptcha";
            this.caltarixCaptcha.Size = new System.Drawing.Size(1076, 128);
            this.caltarixCaptcha.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Conta_Origem,
            this.layoutControlItem_Historico,
            this.layoutControlItem_Previa,
            this.layoutControlItem_Captcha});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1100, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1080, 17);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // layoutControlItem_Conta_Origem
            // 
            this.layoutControlItem_Conta_Origem.Control = this.caltarixFiltro_Conta_Origem;
            this.layoutControlItem_Conta_Origem.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Conta_Origem.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Conta_Origem.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Conta_Origem.Name = "layoutControlItem_Conta_Origem";
            this.layoutControlItem_Conta_Origem.Size = new System.Drawing.Size(1080, 24);
            this.layoutControlItem_Conta_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta_Origem.Text = "Conta de origem:";
            this.layoutControlItem_Conta_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Conta_Origem.TextSize = new System.Drawing.Size(102, 13);
            this.layoutControlItem_Conta_Origem.TextToControlDistance = 5;
            // 
            // layoutControlItem_Historico
            // 
            this.layoutControlItem_Historico.Control = this.caltarixFiltro_Historico;
            this.layoutControlItem_Historico.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem_Historico.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Historico.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Historico.Name = "layoutControlItem_Historico";
            this.layoutControlItem_Historico.Size = new System.Drawing.Size(1080, 24);
            this.layoutControlItem_Historico.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Historico.Text = "Histórico:";
            this.layoutControlItem_Historico.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Historico.TextSize = new System.Drawing.Size(102, 13);
            this.layoutControlItem_Historico.TextToControlDistance = 5;
            // 
            // layoutControlItem_Previa
            // 
            this.layoutControlItem_Previa.Control = this.gridControl_Previa;
            this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
            this.layoutControlItem_Previa.Size = new System.Drawing.Size(1080, 423);
            this.layoutControlItem_Previa.Text = "Prévia (as transferências que serão geradas):";
            this.layoutControlItem_Previa.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Previa.TextSize = new System.Drawing.Size(220, 13);
            // 
            // layoutControlItem_Captcha
            // 
            this.layoutControlItem_Captcha.Control = this.caltarixCaptcha;
            this.layoutControlItem_Captcha.Location = new System.Drawing.Point(0, 488);
            this.layoutControlItem_Captcha.MaxSize = new System.Drawing.Size(0, 132);
            this.layoutControlItem_Captcha.MinSize = new System.Drawing.Size(104, 132);
            this.layoutControlItem_Captcha.Name = "layoutControlItem_Captcha";
            this.layoutControlItem_Captcha.Size = new System.Drawing.Size(1080, 132);
            this.layoutControlItem_Captcha.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Captcha.TextVisible = false;
            // 
            // frmDespesa_Cartao_Transferencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmDespesa_Cartao_Transferencia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerar Transferências das Despesas de Cartão";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Historico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Captcha)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
