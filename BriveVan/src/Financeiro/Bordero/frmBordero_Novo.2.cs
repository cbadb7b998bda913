/*
 * Shows the titles of a payment borderô that the caller has already built, lets the user change
 * each title's value to liquidate, and then generates the borderô. The constructor binds the grid
 * to the borderô's Itens list, loads its observations and sets the top alert from
 * Itens_Em_Conflito. Grid handlers check each edit through Bordero_Titulo.Validar_Valor_Liberado,
 * restyle rows by value and conflict, and refresh the footer totals and the alert after every
 * change. Salvar commits any pending edit, requires at least one liberated title and asks for
 * confirmation. It then lends a new connection to the borderô, calls Gerar, and closes the form
 * with OK on success.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Bordero;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Bordero
{
    public class frmBordero_Novo : DevExpress.XtraEditors.XtraForm
    {
        #region ----------------------------------- PROPRIEDADES ----------------------------------- //
        /// <summary>
        /// The borderô being generated. The grid, the alert, the confirmation dialog and Salvar all
        /// read this instance, and Salvar sets its Conexao only for the duration of Gerar.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Bordero.Bordero myBordero;
        /// <summary>
        /// Caps the conflict lines in the confirmation dialog. For example, with 15 conflicts the
        /// dialog lists 12 of them and adds "... e mais 3 título(s)".
        /// </summary>
        private const int cntMaximo_Conflitos_Listados = 12;

        public string Bordero_Numero
        {
            // Returns an empty string instead of throwing when no borderô is held.
            get { return myBordero == null ? string.Empty : myBordero.Numero; }
        }
        #endregion

        #region -------------------------------------- INIT ---------------------------------------- //
        /// <summary>
        /// objBordero must not be null, because the constructor reads its Itens and Observacoes
        /// right away.
        /// </summary>
        public frmBordero_Novo(BriveVan.Negocios.Financeiro.Bordero.Bordero objBordero)
        {
            myBordero = objBordero;

            // Controls must exist before Inicializar_Componentes attaches handlers to them, so
            // this call has to come first.
            InitializeComponent();
            Inicializar_Componentes();

            // The grid edits the Bordero_Titulo objects in Itens directly, so
            // Quantidade_Titulos_Liberados and Itens_Em_Conflito see the typed values.
            gridControl_Bordero.DataSource = myBordero.Itens;
            memoEdit_Observacoes.Text = myBordero.Observacoes;
            // Replaces the designer's generic alert text, or hides the label when there are no
            // conflicts.
            Atualizar_Alerta();
        }

        /// <summary>
        /// Counts Itens_Em_Conflito and hides the label when the count is zero. Otherwise it picks
        /// the singular or plural text; for example, a count of 3 gives "ATENÇÃO: 3 títulos
        /// destacados...". It runs at construction and after every cell value change.
        /// </summary>
        private void Atualizar_Alerta()
        {
            int cntTitulo_Em_Conflito = myBordero.Itens_Em_Conflito.Count;

            labelControl_Alerta.Visible = cntTitulo_Em_Conflito > 0;

            if (cntTitulo_Em_Conflito == 0)
                return;

            if (cntTitulo_Em_Conflito == 1)
                labelControl_Alerta.Text = "ATENÇÃO: 1 título destacado na lista abaixo já consta em outro Borderô de Pagamento e pode gerar pagamento em duplicidade. Role a lista para ver o detalhe. Para resolver, zere o valor a liquidar do título e ele ficará de fora deste borderô.";
            else
                labelControl_Alerta.Text = string.Format("ATENÇÃO: {0} títulos destacados na lista abaixo já constam em outro Borderô de Pagamento e podem gerar pagamento em duplicidade. Role a lista para ver o detalhe de cada um. Para resolver, zere o valor a liquidar dos títulos que não devem entrar e eles ficarão de fora deste borderô.", cntTitulo_Em_Conflito);
        }

        #region ---------------------------------------- Componentes ---------------------------------------- //
        private void Inicializar_Componentes()
        {
            // Passes Salvar to the CALTARIX extension together with the save-button configuration.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.btn_Salvar, Salvar, true);

            // Makes the grid editable with an auto filter row and a footer for totals, and turns
            // off the group panel, search panel and selection checkboxes.
            ExtGridView.GridView_Atributos myGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,

                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            gridView_Bordero.CALTARIX_Ajustar_UI(myGridView_Atributos);

            // -------------------------------------------------------------------------------------------
            // Ao abrir o editor do "Valor a Liquidar", marca todo o conteúdo.
            // -------------------------------------------------------------------------------------------
            gridView_Bordero.ShownEditor += (s, e) =>
            {
                // Only the Valor a Liquidar column gets select-all. Every other column is
                // read-only anyway.
                if (gridView_Bordero.FocusedColumn != gridColumn_Valor_Liberado)
                    return;

                // The cast gives null when the active editor is not a TextEdit, and then nothing
                // happens. Selecting all lets a typed number replace the old value instead of
                // being appended to it.
                DevExpress.XtraEditors.TextEdit objTextEdit = gridView_Bordero.ActiveEditor as DevExpress.XtraEditors.TextEdit;
                if (objTextEdit != null)
                    objTextEdit.SelectAll();
            };

            // -------------------------------------------------------------------------------------------
            // Valida o valor digitado no "Valor a Liquidar"; se inválido, a célula não aceita e exibe a mensagem.
            // -------------------------------------------------------------------------------------------
            gridView_Bordero.ValidatingEditor += (s, e) =>
            {
                if (gridView_Bordero.FocusedColumn != gridColumn_Valor_Liberado)
                    return;

                // Returns early when the focused row is not a Bordero_Titulo, leaving the value
                // unchecked.
                Bordero_Titulo myTitulo = gridView_Bordero.GetFocusedRow() as Bordero_Titulo;
                if (myTitulo == null)
                    return;

                decimal vlrDigitado;
                try
                {
                    // Text that cannot be converted throws and is rejected below. A null value
                    // becomes 0 instead of throwing, so an empty cell reaches
                    // Validar_Valor_Liberado as zero.
                    vlrDigitado = Convert.ToDecimal(e.Value);
                }
                catch
                {
                    e.Valid = false;
                    e.ErrorText = "Valor inválido.";
                    return;
                }

                // The business rule lives in Bordero_Titulo, which returns an Exception instead of
                // throwing. Its message becomes the cell's error, and the edit is refused until
                // the value is valid.
                Exception objErro = myTitulo.Validar_Valor_Liberado(vlrDigitado);
                if (objErro != null)
                {
                    e.Valid = false;
                    e.ErrorText = objErro.Message;
                }
            };

            // -------------------------------------------------------------------------------------------
            // Destaque visual por linha: título em outro borderô (pode duplicar) e título zerado não
            // entra no borderô (mantido visível para o usuário reavaliar e restaurar o valor).
            // -------------------------------------------------------------------------------------------
            gridView_Bordero.RowStyle += (s, e) =>
            {
                // Negative handles do not point at data rows, so they keep the default look.
                if (e.RowHandle < 0)
                    return;

                Bordero_Titulo myTitulo = gridView_Bordero.GetRow(e.RowHandle) as Bordero_Titulo;
                if (myTitulo == null)
                    return;

                // A value of zero or less takes precedence over conflict. A conflicting title that
                // has been zeroed shows gray strikeout, not red.
                if (myTitulo.GridCol_Valor_Liberado <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                    e.Appearance.FontStyleDelta = FontStyle.Strikeout;
                }
                else if (myTitulo.GridCol_Em_Conflito)
                {
                    e.Appearance.BackColor = Color.MistyRose;
                    e.Appearance.ForeColor = Color.Red;
                }
            };
            // -------------------------------------------------------------------------------------------
            // Ao zerar o valor de um título (ou restaurar), atualiza os totalizadores e o alerta no topo.
            // -------------------------------------------------------------------------------------------
            gridView_Bordero.CellValueChanged += (s, e) =>
            {
                // The footer sums do not refresh on their own after the bound object changes, so
                // they are recalculated here along with the alert.
                gridView_Bordero.UpdateTotalSummary();
                Atualizar_Alerta();
            };

            // -------------------------------------------------------------------------------------------
            // Totalizadores do rodapé alinhados com a mesma justificação das colunas (valores à direita).
            // -------------------------------------------------------------------------------------------
            gridView_Bordero.CustomDrawFooterCell += (s, e) =>
            {
                // Each footer cell copies its column header's alignment, so the totals for the two
                // value columns, whose headers are set to Far, appear on the right.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }
        #endregion
        #endregion

        #region -------------------------------- PRIVATE METHODS ----------------------------------- //
        /// <summary>
        /// Builds one Yes/No message with a conflict section and a zeroed-title section, each only
        /// when it applies. It returns true only when the user answers Yes.
        /// </summary>
        private bool Confirmar_Geracao()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            var lstTitulo_Em_Conflito = myBordero.Itens_Em_Conflito;
            if (lstTitulo_Em_Conflito.Count > 0)
            {
                sb.AppendLine(string.Format("{0} título(s) já constam em outro Borderô de Pagamento que ainda pode gerar pagamento:", lstTitulo_Em_Conflito.Count));
                sb.AppendLine();

                // The loop stops at whichever is smaller, the list size or
                // cntMaximo_Conflitos_Listados.
                for (int i = 0; i < lstTitulo_Em_Conflito.Count && i < cntMaximo_Conflitos_Listados; i++)
                {
                    Bordero_Titulo objTitulo = lstTitulo_Em_Conflito[i];
                    // Tells the user whether the other borderô is already approved or still
                    // waiting for approval.
                    string situacao = objTitulo.GridCol_Conflito_Aprovado ? "já aprovado" : "aguardando aprovação";
                    sb.AppendLine("   • " + objTitulo.GridCol_Documento + " - " + objTitulo.GridCol_Beneficiario + " - Borderô " + objTitulo.GridCol_Conflito_Bordero + " (" + situacao + ")");
                }

                if (lstTitulo_Em_Conflito.Count > cntMaximo_Conflitos_Listados)
                    sb.AppendLine(string.Format("   ... e mais {0} título(s). Veja o detalhe em cada linha destacada do grid.", lstTitulo_Em_Conflito.Count - cntMaximo_Conflitos_Listados));

                sb.AppendLine();
                sb.AppendLine("Incluí-los aqui pode gerar pagamento em duplicidade.");
                sb.AppendLine();
            }

            // Zeroed titles are derived as all items minus the liberated ones. For example, 10
            // items with 7 liberated gives 3.
            int cntTitulo_Zerado = myBordero.Itens.Count - myBordero.Quantidade_Titulos_Liberados;
            if (cntTitulo_Zerado > 0)
            {
                sb.AppendLine(string.Format("{0} título(s) estão com valor a liquidar zerado e não entrarão no borderô.", cntTitulo_Zerado));
                sb.AppendLine();
            }

            sb.Append("Confirma a geração do Borderô de Pagamento?");

            return Util.Mensagem.Exibir_Pergunta_Sim_Nao(sb.ToString()) == DialogResult.Yes;
        }

        private void Salvar()
        {
            // Closing the editor and posting the row pushes a value still being typed into the
            // Bordero_Titulo. Without this, the count and Gerar would miss the last edit.
            gridView_Bordero.CloseEditor();
            gridView_Bordero.UpdateCurrentRow();

            // The observations are copied back before any check, so they are kept on the borderô
            // even if the save stops early.
            myBordero.Observacoes = memoEdit_Observacoes.Text.Trim();

            // Stops before the confirmation and the connection when no title has a positive value
            // to liquidate.
            if (myBordero.Quantidade_Titulos_Liberados == 0)
            {
                Util.Mensagem.Exibir_Aviso("Ao menos um título deve ter valor a liquidar superior a zero.");
                return;
            }

            if (!Confirmar_Geracao())
                return;

            ConexaoSqlClient objConexao = null;
            try
            {
                // Starts the busy indicator, which Descansar in the finally block ends on every
                // exit path.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is lent to the borderô for Gerar only and is cleared in finally.
                myBordero.Conexao = objConexao;

                // Gerar reports failure by returning an exception. The error is processed and the
                // form stays open so the user can retry.
                Exception objException = myBordero.Gerar();
                if (objException != null)
                {
                    Util.Erros.Processar_Erro(objException);
                    return;
                }

                // Setting DialogResult before Close lets the caller tell a generated borderô from
                // a cancelled one.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception objException)
            {
                Util.Erros.Processar_Erro(objException);
            }
            finally
            {
                Util.Trabalho.Descansar();
                // Closes the connection only when it actually opened, because construction or
                // Gerar may have failed earlier.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                myBordero.Conexao = null;
            }
        }
        #endregion

        #region ---------------------------------- Windows Designer generated code ------------------//
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private DevExpress.XtraGrid.GridControl gridControl_Bordero;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bordero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liquido;
        /// <summary>
        /// The only editable column, since the other four set AllowEdit to false. The ShownEditor,
        /// ValidatingEditor and RowStyle handlers all key on it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Liberado;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Valor_Liberado;
        private DevExpress.XtraEditors.PanelControl panelControl_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl_Observacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        /// <summary>
        /// Docked at the top and wraps vertically. Atualizar_Alerta shows it only while conflicts
        /// exist.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl_Alerta;

        /// <summary>
        /// Lays out the grid to fill the form between the top alert and the bottom observations
        /// panel. The grid shows a preview line from GridCol_Conflito under each row, which is the
        /// per-title detail the alert tells the user to scroll for. The value editor uses a numeric
        /// n2 mask, and the footer counts beneficiaries and sums both value columns over all rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBordero_Novo));
            this.gridControl_Bordero = new DevExpress.XtraGrid.GridControl();
            this.gridView_Bordero = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Beneficiario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Liberado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit_Valor_Liberado = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelControl_Observacoes = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Observacoes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Alerta = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor_Liberado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).BeginInit();
            this.panelControl_Observacoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            this.SuspendLayout();

            this.gridControl_Bordero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Bordero.Location = new System.Drawing.Point(0, 30);
            this.gridControl_Bordero.MainView = this.gridView_Bordero;
            this.gridControl_Bordero.Name = "gridControl_Bordero";
            this.gridControl_Bordero.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Valor_Liberado});
            this.gridControl_Bordero.Size = new System.Drawing.Size(929, 350);
            this.gridControl_Bordero.TabIndex = 0;
            this.gridControl_Bordero.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bordero});

            this.gridView_Bordero.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Documento,
            this.gridColumn_Vencimento,
            this.gridColumn_Beneficiario,
            this.gridColumn_Valor_Liquido,
            this.gridColumn_Valor_Liberado});
            this.gridView_Bordero.GridControl = this.gridControl_Bordero;
            this.gridView_Bordero.Name = "gridView_Bordero";
            this.gridView_Bordero.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Bordero.OptionsView.ShowFooter = true;
            this.gridView_Bordero.OptionsView.ShowPreview = true;
            this.gridView_Bordero.PreviewFieldName = "GridCol_Conflito";

            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 0;
            this.gridColumn_Documento.Width = 120;

            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 1;
            this.gridColumn_Vencimento.Width = 90;

            this.gridColumn_Beneficiario.Caption = "Beneficiário";
            this.gridColumn_Beneficiario.FieldName = "GridCol_Beneficiario";
            this.gridColumn_Beneficiario.Name = "gridColumn_Beneficiario";
            this.gridColumn_Beneficiario.OptionsColumn.AllowEdit = false;
            this.gridColumn_Beneficiario.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Beneficiario", "{0} títulos no borderô...")});
            this.gridColumn_Beneficiario.Visible = true;
            this.gridColumn_Beneficiario.VisibleIndex = 2;
            this.gridColumn_Beneficiario.Width = 300;

            this.gridColumn_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liquido.Caption = "Valor Líquido";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Liquido.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Liquido.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn_Valor_Liquido.Name = "gridColumn_Valor_Liquido";
            this.gridColumn_Valor_Liquido.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Liquido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Liquido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.AllRows, "GridCol_Valor_Liquido", "{0:C2}")});
            this.gridColumn_Valor_Liquido.Visible = true;
            this.gridColumn_Valor_Liquido.VisibleIndex = 3;
            this.gridColumn_Valor_Liquido.Width = 120;

            this.gridColumn_Valor_Liberado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Liberado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Liberado.Caption = "Valor a Liquidar";
            this.gridColumn_Valor_Liberado.ColumnEdit = this.repositoryItemTextEdit_Valor_Liberado;
            this.gridColumn_Valor_Liberado.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Liberado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Liberado.FieldName = "GridCol_Valor_Liberado";
            this.gridColumn_Valor_Liberado.Name = "gridColumn_Valor_Liberado";
            this.gridColumn_Valor_Liberado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Liberado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.AllRows, "GridCol_Valor_Liberado", "{0:C2}")});
            this.gridColumn_Valor_Liberado.Visible = true;
            this.gridColumn_Valor_Liberado.VisibleIndex = 4;
            this.gridColumn_Valor_Liberado.Width = 120;

            this.repositoryItemTextEdit_Valor_Liberado.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit_Valor_Liberado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit_Valor_Liberado.AutoHeight = false;
            this.repositoryItemTextEdit_Valor_Liberado.Mask.BeepOnError = true;
            this.repositoryItemTextEdit_Valor_Liberado.Mask.EditMask = "n2";
            this.repositoryItemTextEdit_Valor_Liberado.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit_Valor_Liberado.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEdit_Valor_Liberado.Name = "repositoryItemTextEdit_Valor_Liberado";

            this.panelControl_Observacoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Observacoes.Controls.Add(this.memoEdit_Observacoes);
            this.panelControl_Observacoes.Controls.Add(this.labelControl_Observacoes);
            this.panelControl_Observacoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Observacoes.Location = new System.Drawing.Point(0, 380);
            this.panelControl_Observacoes.Name = "panelControl_Observacoes";
            this.panelControl_Observacoes.Size = new System.Drawing.Size(929, 84);
            this.panelControl_Observacoes.TabIndex = 1;

            this.memoEdit_Observacoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(4, 22);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(921, 58);
            this.memoEdit_Observacoes.TabIndex = 0;

            this.labelControl_Observacoes.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Observacoes.Name = "labelControl_Observacoes";
            this.labelControl_Observacoes.Size = new System.Drawing.Size(63, 13);
            this.labelControl_Observacoes.TabIndex = 1;
            this.labelControl_Observacoes.Text = "Observações";

            this.labelControl_Alerta.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Alerta.Appearance.Options.UseBackColor = true;
            this.labelControl_Alerta.Appearance.Options.UseTextOptions = true;
            this.labelControl_Alerta.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Alerta.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Alerta.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Alerta.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Alerta.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Alerta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl1.ImageOptions.SvgImage")));
            this.labelControl_Alerta.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Alerta.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Alerta.Name = "labelControl_Alerta";
            this.labelControl_Alerta.Size = new System.Drawing.Size(929, 30);
            this.labelControl_Alerta.TabIndex = 20;
            this.labelControl_Alerta.Text = "ATENÇÃO! Existem alertas em um ou mais títulos que precisam ser observados antes " +
    "de prosseguir.";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 464);
            this.Controls.Add(this.gridControl_Bordero);
            this.Controls.Add(this.labelControl_Alerta);
            this.Controls.Add(this.panelControl_Observacoes);
            this.Name = "frmBordero_Novo";
            this.Text = "Novo Borderô de Pagamento";

            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bordero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bordero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Valor_Liberado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).EndInit();
            this.panelControl_Observacoes.ResumeLayout(false);
            this.panelControl_Observacoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
