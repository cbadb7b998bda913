/*
 * Dialog that edits one order installment's due date, payment type and fixed-date flag, and shows
 * card payment data when the chosen type needs it. The caller is expected to call Carregar before
 * showing it, since the handlers read the order and installment it stores. Carregar fills the
 * fields, refreshes the warning and loads the payment types. Date changes refresh the warning and
 * reload the types when the date crosses today. Each type change asks Pedido_Parcelas for card
 * data and resizes the form. Salvar sends everything, including that card data, to
 * Pedido_Parcelas.Alterar, closes with OK on success and stays open on failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Faturamento.Faturar;
using static BriveVan.Negocios.Faturamento.Faturar.Pedido_Parcelas;
using BriveVan.Negocios.Faturamento.Caixa;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>Altera vencimento e tipo de pagamento da parcela escolhida do pedido.</summary>
    public class frmPedido_Parcela_Editar : XtraForm
    {
        #region Atributos

        /// <summary>
        /// Order being edited, set only by Carregar. Its Hoje, Recalcular, Vencimento_Efetivo and
        /// Aviso_Vencimento drive the warning, the fixed-date option and the type list.
        /// </summary>
        private Pedido myPedido;
        /// <summary>
        /// Installment being edited, passed to every Pedido_Parcelas call and to the order's
        /// due-date checks.
        /// </summary>
        private Parcela myParcela;
        /// <summary>
        /// True while Carregar fills the fields, so the date and Fixar handlers return at once.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// True while Carregar_Tipos replaces the lookup's data and value, so the type handler
        /// ignores those changes.
        /// </summary>
        private bool myCarregando_Tipos;
        /// <summary>
        /// Card data for the current type and date from Preparar_Cartao. Null hides the card panel.
        /// Salvar passes it to Alterar.
        /// </summary>
        private Lancamentos_Recebimento myCartao;
        private int myAltura_Sem_Cartao;
        /// <summary>
        /// Null until Carregar_Tipos first loads a list, then true when that list was built for a
        /// date of today or earlier.
        /// </summary>
        private bool? myLista_A_Vista;

        #endregion

        #region Construtores

        public frmPedido_Parcela_Editar()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the designer's initial values do not trigger the
            // handlers wired here.
            Inicializar_Componentes();

            // Base height with the card panel hidden. Atualizar_Cartao adds the panel height to
            // this value or shrinks back to it, so it must be read after InitializeComponent and
            // before any card is shown.
            myAltura_Sem_Cartao = this.ClientSize.Height;
        }

        private void Inicializar_Componentes()
        {
            // Binds the form's save action to Salvar through the CALTARIX form extension.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            // The two read-only display fields are skipped by Tab, so focus moves between the
            // editable fields.
            textEdit_Pedido.TabStop = false;
            textEdit_Valor.TabStop  = false;

            // The lookup shows acpa_nome and stores acpa_pkey as EditValue. Both columns must
            // exist in the table from Tipos_Pagamento.
            lookUpEdit_Tipo.Properties.DisplayMember = "acpa_nome";
            lookUpEdit_Tipo.Properties.ValueMember   = "acpa_pkey";
            lookUpEdit_Tipo.Properties.ShowHeader    = false;
            lookUpEdit_Tipo.Properties.Columns.Add(new LookUpColumnInfo("acpa_nome", "Tipo de Pagamento", 300));

            dateEdit_Vencimento.EditValueChanged += (s, e) =>
            {
                if (myCarregando) return;

                // The warning is refreshed on every date change, even when the type list is kept.
                Atualizar_Aviso();

                bool? atual = myLista_A_Vista;
                // The payment type list depends only on whether the date is today or earlier
                // (cash) or later. It is reloaded only when the date crosses that line. While
                // myLista_A_Vista is still null, any date counts as a change.
                if (atual != (dateEdit_Vencimento.DateTime.Date <= myPedido.Hoje))
                {
                    // Passes the user's last choice so the new list keeps it selected when it
                    // contains that key.
                    Carregar_Tipos(myTipo_Escolhido);
                }
            };

            lookUpEdit_Tipo.EditValueChanged += (s, e) =>
            {
                // Carregar_Tipos sets DataSource and EditValue itself. Without this guard it would
                // overwrite myTipo_Escolhido with an empty value whenever the new list lacks the
                // old type.
                if (myCarregando_Tipos) return;

                // A null EditValue becomes an empty string, so the remembered choice is never
                // null.
                myTipo_Escolhido = Convert.ToString(lookUpEdit_Tipo.EditValue ?? string.Empty).Trim();

                // Every real type change queries the card data again and may resize the form.
                Atualizar_Cartao();
            };

            checkEdit_Fixar.CheckedChanged += (s, e) =>
            {
                // If Atualizar_Aviso unchecks the box, this handler runs once more. That second
                // pass finds the box unchecked, so it does not loop.
                if (!myCarregando) Atualizar_Aviso();
            };

            //feriados destacados no calendário
            dateEdit_Vencimento.Properties.HighlightHolidays = true;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns false when the payment types could not be loaded. The error has already been
        /// reported.
        /// </summary>
        public bool Carregar(Pedido objPedido, Parcela objParcela)
        {
            // Stored first, because the explicit calls after the finally read both objects.
            myPedido  = objPedido;
            myParcela = objParcela;

            // Suppresses the date and Fixar handlers while the fields are filled. Atualizar_Aviso
            // and Carregar_Tipos run once, explicitly, after the finally.
            myCarregando = true;
            try
            {
                // pt-BR currency format, e.g. a value of 1234.5 shows as R$ 1.234,50.
                System.Globalization.CultureInfo culture_br = System.Globalization.CultureInfo.GetCultureInfo("pt-BR");
              // E.g. order 15, installment 2 gives "15, parcela 2".
              textEdit_Pedido.Text = string.Format("{0}, parcela {1}", objPedido.Numero, objParcela.Numero);
                textEdit_Valor.Text  = objParcela.Valor.ToString("C2", culture_br);

                // The date picker refuses dates before the order's Hoje.
                dateEdit_Vencimento.Properties.MinDate = objPedido.Hoje;
                //feriados destacados no calendário
                dateEdit_Vencimento.Properties.CellStyleProvider = new Calendario_Feriados_Estilo(objPedido.Calendario);
                // A past due date is moved to today, since MinDate is today.
                dateEdit_Vencimento.DateTime = objParcela.Vencimento < objPedido.Hoje ? objPedido.Hoje : objParcela.Vencimento;
                // Starts from the saved flag. Atualizar_Aviso, called after the finally, may clear
                // and disable it.
                checkEdit_Fixar.Checked      = objParcela.Vencimento_Fixo;

                // Seeds the remembered type with the installment's saved type, so the first list
                // selects it when present.
                myTipo_Escolhido = myParcela.Tipo_Pagamento_ID;
            }
            finally
            {
                myCarregando = false;
            }

            Atualizar_Aviso();

            // Carregar's result is that of the type load. The card panel is refreshed inside it.
            return Carregar_Tipos(myTipo_Escolhido);
        }

        /// <summary>Atualiza o aviso sobre o vencimento escolhido e libera ou não a opção de fixar a data.</summary>
        private void Atualizar_Aviso()
        {
            // Handlers can fire before Carregar has set the order.
            if (myPedido == null) return;

            // The time part is dropped so the comparisons with Hoje are by day only.
            DateTime vencimento = dateEdit_Vencimento.DateTime.Date;

            //à vista (vence hoje): nada a recalcular nem a fixar
            bool a_vencer = vencimento > myPedido.Hoje;

            // True when billing would move a future date, for example off a holiday, unless it is
            // fixed.
            bool ajustaria  = a_vencer && myPedido.Vencimento_Efetivo(vencimento, false, myParcela) != vencimento;
            // Fixar is offered only when the order recalculates due dates. An already fixed date
            // stays editable even if it would no longer be adjusted.
            bool bloqueado  = myPedido.Recalcular && a_vencer && (ajustaria || checkEdit_Fixar.Checked);

            //sem o que proteger: a flag Fixar fica desmarcada e desabilitada para não ser gravada
            if (!bloqueado && checkEdit_Fixar.Checked) checkEdit_Fixar.Checked = false;

            // Example: Recalcular true, a future date with Vencimento_Efetivo equal to it, box
            // unchecked. Then bloqueado is false and the box is disabled. Had the box been
            // checked, it stays enabled.
            checkEdit_Fixar.Enabled = bloqueado;

            bool fixo_efetivo    = checkEdit_Fixar.Checked;
            // Uses the flag after any clearing above, so the warning matches what Salvar would
            // save.
            string sAviso        = myPedido.Aviso_Vencimento(vencimento, fixo_efetivo, myParcela);

            // A non-empty text from Aviso_Vencimento is shown as a blocking warning. An empty text
            // falls back to the fixed informational messages.
            if (sAviso != string.Empty)
            {
                //avisos de bloqueio na cor de alerta
                labelControl_Aviso.Text            = sAviso;
                // The skin's critical color marks blocking warnings. Color.Empty below restores
                // the default.
                labelControl_Aviso.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
            }
            else
            {
                //avisos informativos seguem a cor comum do formulário
                labelControl_Aviso.Appearance.ForeColor = Color.Empty;

                // The due date is today or earlier, which MinDate limits to today.
                if (!a_vencer)
                {
                    labelControl_Aviso.Text = "Parcela à vista: o título vence hoje.";
                }
                else if (!myPedido.Recalcular)
                {
                    labelControl_Aviso.Text = "A condição do pedido não recalcula o vencimento no faturamento: o título vence na data escolhida.";
                }
                else
                {
                    labelControl_Aviso.Text = "Faturando hoje, o título vence na data escolhida.";
                }
            }
        }

        /// <summary>
        /// Last type chosen by the user, or the installment's saved type, trimmed. It survives list
        /// reloads that lack it, so crossing back over today restores it.
        /// </summary>
        private string myTipo_Escolhido = string.Empty;

        /// <summary>
        /// Fetches the types valid for the order and the current date, then selects sTipo_Atual
        /// when the list has it and refreshes the card panel. On any error it reports the error,
        /// returns false and leaves the previous list in place.
        /// </summary>
        private bool Carregar_Tipos(string sTipo_Atual)
        {
            ConexaoSqlClient objConnect = null;

            try
            {
                // Each call opens its own connection, which the finally closes.
                objConnect = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Pedido_Parcelas objPedido_Parcelas = new Pedido_Parcelas(Util.Sessao.Sessao_Atual, objConnect);

                DataTable dtbTipos;
                // Errors come back as a return value. Rethrowing sends them to the single catch
                // that reports them.
                Exception errPagamentos = objPedido_Parcelas.Tipos_Pagamento(myPedido, dateEdit_Vencimento.DateTime, out dtbTipos);
                if (errPagamentos != null)
                {
                    throw errPagamentos;
                }

                foreach (DataRow oLinha in dtbTipos.Rows)
                {
                    // Keys are trimmed so they match the trimmed myTipo_Escolhido and EditValue.
                    oLinha["acpa_pkey"] = oLinha["acpa_pkey"].ToString().Trim();
                }

                myCarregando_Tipos = true;
                try
                {
                    // The list is replaced while myCarregando_Tipos is set, so the handler does
                    // not clear myTipo_Escolhido.
                    lookUpEdit_Tipo.Properties.DataSource = dtbTipos;
                    // Records which kind of list is loaded, so the date handler knows when to
                    // reload.
                    myLista_A_Vista = dateEdit_Vencimento.DateTime.Date <= myPedido.Hoje;

                    // Single quotes are doubled for the DataTable filter, e.g. O'X becomes 'O''X'.
                    bool possui_atual = dtbTipos.Select("acpa_pkey = '" + (sTipo_Atual ?? string.Empty).Trim().Replace("'", "''") + "'").Length > 0;
                    //marca o tipo atual quando a lista possui ele, do contrário fica sem tipo escolhido
                    lookUpEdit_Tipo.EditValue = possui_atual ? (sTipo_Atual ?? string.Empty).Trim() : string.Empty;

                }
                finally
                {
                    myCarregando_Tipos = false;
                }

                // Called directly because the EditValueChanged handler was suppressed above.
                Atualizar_Cartao();

                return true;
            }
            catch (Exception e)
            {
                Util.Erros.Processar_Erro(e);
                // On failure the card panel is not refreshed and myLista_A_Vista keeps its old
                // value.
                return false;
            }
            finally
            {
                // The connection is closed only when it reached the open state.
                if (objConnect != null && objConnect.Estado_Conexao == ConnectionState.Open)
                {
                    objConnect.Fechar();
                }
            }
        }

        /// <summary>
        /// Asks Pedido_Parcelas for card data for the selected type and date, then shows or hides
        /// the card panel and sets the form height from myAltura_Sem_Cartao. Errors are reported
        /// and treated as no card.
        /// </summary>
        private void Atualizar_Cartao()
        {
            ConexaoSqlClient objConnect = null;

            try
            {

                objConnect = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Pedido_Parcelas objPedido_Parcelas = new Pedido_Parcelas(Util.Sessao.Sessao_Atual, objConnect);

                // myCartao is passed by ref and may be replaced or reused. On any error it is
                // cleared, so the panel is hidden.
                Exception errPagamentos = objPedido_Parcelas.Preparar_Cartao(myPedido, myParcela, Convert.ToString(lookUpEdit_Tipo.EditValue ?? string.Empty), dateEdit_Vencimento.DateTime, out myCartao);
                if (errPagamentos != null)
                {
                    throw errPagamentos;
                }

            }
            catch (Exception e)
            {
                myCartao = null;
                Util.Erros.Processar_Erro(e);
            }
            finally
            {
                if (objConnect != null && objConnect.Estado_Conexao == ConnectionState.Open)
                {
                    objConnect.Fechar();
                }
            }

            // This runs after the error handling, so a failed query also takes the hidden-panel
            // branch.
            if (myCartao == null)
            {
                // The control is cleared before it is hidden, so no earlier card entry remains
                // loaded.
                uscCaixa_Recebimento_Cartao1.Carregar(null);
                uscCaixa_Recebimento_Cartao1.Visible = false;
                this.ClientSize = new Size(this.ClientSize.Width, myAltura_Sem_Cartao);
            }
            else
            {
                // The control is initialized with the whole card data before one entry is loaded
                // into it.
                uscCaixa_Recebimento_Cartao1.Inicializar(myCartao);
                // Loads the first card entry, or null when there is none.
                uscCaixa_Recebimento_Cartao1.Carregar(myCartao.Lancamentos.FirstOrDefault(l => l.Cartao));
                uscCaixa_Recebimento_Cartao1.Visible = true;
                // The panel is docked at the bottom, so the form grows by exactly its height.
                this.ClientSize = new Size(this.ClientSize.Width, myAltura_Sem_Cartao + uscCaixa_Recebimento_Cartao1.Height);
            }
        }

        /// <summary>
        /// Saves the date, type, card data and fixed flag in one Alterar call, tagged with the name
        /// "frmPedido_Parcela_Editar.Salvar".
        /// </summary>
        private void Salvar()
        {
            // Paired with Descansar in the finally, so the pair is closed even when Alterar
            // throws.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConnect = null;
            Exception errPagamentos;

            try
            {
                objConnect = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Pedido_Parcelas objPedido_Parcelas = new Pedido_Parcelas(Util.Sessao.Sessao_Atual, objConnect);

                // The fixed flag is saved only while the checkbox is enabled. A disabled box never
                // saves true even if it is checked.
                errPagamentos = objPedido_Parcelas.Alterar(myPedido, myParcela, dateEdit_Vencimento.DateTime.Date, Convert.ToString(lookUpEdit_Tipo.EditValue ?? string.Empty), myCartao, nameof(frmPedido_Parcela_Editar) + '.' + nameof(Salvar), checkEdit_Fixar.Enabled && checkEdit_Fixar.Checked);
            }
            catch (Exception e)
            {
                // A thrown exception and a returned error end up in the same variable, and are
                // reported once after cleanup.
                errPagamentos = e;
            }
            finally
            {
                if (objConnect != null && objConnect.Estado_Conexao == ConnectionState.Open)
                {
                    objConnect.Fechar();
                }

                Util.Trabalho.Descansar();
            }

            // On failure the dialog stays open with the user's edits intact.
            if (errPagamentos != null)
            {
                Util.Erros.Processar_Erro(errPagamentos);
                return;
            }

            // DialogResult OK tells the caller the installment was changed.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Pedido;
        private LayoutControlItem layoutControlItem_Pedido;
        private TextEdit textEdit_Valor;
        private LayoutControlItem layoutControlItem_Valor;
        private DateEdit dateEdit_Vencimento;
        private LayoutControlItem layoutControlItem_Vencimento;
        private LookUpEdit lookUpEdit_Tipo;
        private LayoutControlItem layoutControlItem_Tipo;
        private uscCaixa_Recebimento_Cartao uscCaixa_Recebimento_Cartao1;
        private LabelControl labelControl_Aviso;
        private LayoutControlItem layoutControlItem_Aviso;
        private CheckEdit checkEdit_Fixar;
        private LayoutControlItem layoutControlItem_Fixar;

        /// <summary>
        /// Disposes the designer container's components when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout control fills the form. The card panel, 150 high and hidden, is docked at the
        /// bottom. It is added after the layout control, so it docks first and the layout takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.checkEdit_Fixar = new CheckEdit();
            this.labelControl_Aviso = new LabelControl();
            this.lookUpEdit_Tipo = new LookUpEdit();
            this.dateEdit_Vencimento = new DateEdit();
            this.textEdit_Valor = new TextEdit();
            this.textEdit_Pedido = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem_Pedido = new LayoutControlItem();
            this.layoutControlItem_Valor = new LayoutControlItem();
            this.layoutControlItem_Vencimento = new LayoutControlItem();
            this.layoutControlItem_Tipo = new LayoutControlItem();
            this.layoutControlItem_Aviso = new LayoutControlItem();
            this.layoutControlItem_Fixar = new LayoutControlItem();
            this.uscCaixa_Recebimento_Cartao1 = new uscCaixa_Recebimento_Cartao();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fixar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fixar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEdit_Fixar);
            this.layoutControl1.Controls.Add(this.labelControl_Aviso);
            this.layoutControl1.Controls.Add(this.lookUpEdit_Tipo);
            this.layoutControl1.Controls.Add(this.dateEdit_Vencimento);
            this.layoutControl1.Controls.Add(this.textEdit_Valor);
            this.layoutControl1.Controls.Add(this.textEdit_Pedido);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(760, 0);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Fixar
            // 
            this.checkEdit_Fixar.Location = new Point(12, 94);
            this.checkEdit_Fixar.Name = "checkEdit_Fixar";
            this.checkEdit_Fixar.Properties.Caption = "Manter esta data mesmo em feriado ou fim de semana (o faturamento não muda o vencimento)";
            this.checkEdit_Fixar.Size = new Size(719, 20);
            this.checkEdit_Fixar.StyleController = this.layoutControl1;
            this.checkEdit_Fixar.TabIndex = 3;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Aviso.Location = new Point(12, 60);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new Size(719, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl1;
            this.labelControl_Aviso.TabIndex = 7;
            // 
            // lookUpEdit_Tipo
            // 
            this.lookUpEdit_Tipo.Location = new Point(120, 118);
            this.lookUpEdit_Tipo.Name = "lookUpEdit_Tipo";
            this.lookUpEdit_Tipo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lookUpEdit_Tipo.Size = new Size(611, 20);
            this.lookUpEdit_Tipo.StyleController = this.layoutControl1;
            this.lookUpEdit_Tipo.TabIndex = 4;
            // 
            // dateEdit_Vencimento
            // 
            this.dateEdit_Vencimento.EditValue = null;
            this.dateEdit_Vencimento.Location = new Point(120, 36);
            this.dateEdit_Vencimento.Name = "dateEdit_Vencimento";
            this.dateEdit_Vencimento.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateEdit_Vencimento.Size = new Size(611, 20);
            this.dateEdit_Vencimento.StyleController = this.layoutControl1;
            this.dateEdit_Vencimento.TabIndex = 2;
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new Point(457, 12);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.ReadOnly = true;
            this.textEdit_Valor.Size = new Size(274, 20);
            this.textEdit_Valor.StyleController = this.layoutControl1;
            this.textEdit_Valor.TabIndex = 1;
            // 
            // textEdit_Pedido
            // 
            this.textEdit_Pedido.Location = new Point(120, 12);
            this.textEdit_Pedido.Name = "textEdit_Pedido";
            this.textEdit_Pedido.Properties.ReadOnly = true;
            this.textEdit_Pedido.Size = new Size(300, 20);
            this.textEdit_Pedido.StyleController = this.layoutControl1;
            this.textEdit_Pedido.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem_Pedido,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Vencimento,
            this.layoutControlItem_Aviso,
            this.layoutControlItem_Fixar,
            this.layoutControlItem_Tipo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.Root.Size = new Size(743, 140);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Pedido
            // 
            this.layoutControlItem_Pedido.Control = this.textEdit_Pedido;
            this.layoutControlItem_Pedido.Location = new Point(0, 0);
            this.layoutControlItem_Pedido.Name = "layoutControlItem_Pedido";
            this.layoutControlItem_Pedido.Size = new Size(412, 24);
            this.layoutControlItem_Pedido.Text = "Pedido:";
            this.layoutControlItem_Pedido.TextSize = new Size(96, 13);
            // 
            // layoutControlItem_Valor
            // 
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new Point(412, 0);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new Size(311, 24);
            this.layoutControlItem_Valor.Text = "Valor:";
            this.layoutControlItem_Valor.TextAlignMode = TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor.TextSize = new Size(28, 13);
            this.layoutControlItem_Valor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.dateEdit_Vencimento;
            this.layoutControlItem_Vencimento.Location = new Point(0, 24);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Size = new Size(723, 24);
            this.layoutControlItem_Vencimento.Text = "Vencimento:";
            this.layoutControlItem_Vencimento.TextSize = new Size(96, 13);
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.lookUpEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new Point(0, 106);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new Size(723, 24);
            this.layoutControlItem_Tipo.Text = "Tipo de Pagamento:";
            this.layoutControlItem_Tipo.TextSize = new Size(96, 13);
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new Point(0, 48);
            this.layoutControlItem_Aviso.MaxSize = new Size(0, 34);
            this.layoutControlItem_Aviso.MinSize = new Size(1, 34);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new Size(723, 34);
            this.layoutControlItem_Aviso.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Fixar
            // 
            this.layoutControlItem_Fixar.Control = this.checkEdit_Fixar;
            this.layoutControlItem_Fixar.Location = new Point(0, 82);
            this.layoutControlItem_Fixar.Name = "layoutControlItem_Fixar";
            this.layoutControlItem_Fixar.Size = new Size(723, 24);
            this.layoutControlItem_Fixar.TextVisible = false;
            // 
            // uscCaixa_Recebimento_Cartao1
            // 
            this.uscCaixa_Recebimento_Cartao1.Dock = DockStyle.Bottom;
            this.uscCaixa_Recebimento_Cartao1.Location = new Point(0, -6);
            this.uscCaixa_Recebimento_Cartao1.Name = "uscCaixa_Recebimento_Cartao1";
            this.uscCaixa_Recebimento_Cartao1.Size = new Size(760, 150);
            this.uscCaixa_Recebimento_Cartao1.TabIndex = 1;
            this.uscCaixa_Recebimento_Cartao1.Visible = false;
            // 
            // frmPedido_Parcela_Editar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 144);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.uscCaixa_Recebimento_Cartao1);
            this.Name = "frmPedido_Parcela_Editar";
            this.Text = "Editar Parcela do Pedido";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Fixar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Vencimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fixar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
