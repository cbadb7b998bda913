/*
 * A user control for building the instalments of a bill. The top panel holds a payment-condition
 * lookup, the instalment count, the first due date, the interval and its unit, the non-working-day
 * rule and the issue-date option. Below it, an editable grid is bound to a list of
 * Titulo_Parcelado_Parcela supplied by the caller. The control computes no instalments itself:
 * buttons, lookup picks and grid edits raise events, and the host's handlers read the public
 * properties and change the bound list. The host calls Configurar to load the lookup and Carregar
 * to bind the list, then calls Atualizar and Mostrar_Totais after each change. Confirmar_Edicao
 * must run before the list is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum {

    /// <summary>
    /// <para>Tela de parcelas de um título parcelado.</para>
    /// <para>Permite: montar as parcelas pela condição de pagamento ou pela quantidade de parcelas, 1º vencimento e intervalo; ou editar emissão/dias/vencimentos/valores manualmente na grade.</para>
    /// </summary>
    public class uscTitulo_Parcelado_Parcelas : XtraUserControl {

        #region Campos / Propriedades

        /// <summary>Condição de pagamento.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Condicao_ID => caltarixFiltro_Condicao_Pagto.Condicao_Pagamento?.ID ?? string.Empty;

        /// <summary>Quantidade de parcelas.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Quantidade => Inteiro(textEdit_Quantidade);

        /// <summary>1º vencimento.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime Primeiro_Vencimento => dateEdit_Primeiro_Vencimento.EditValue == null ? DateTime.MinValue : dateEdit_Primeiro_Vencimento.DateTime.Date;

        /// <summary>Intervalo para o próximo vencimento.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Intervalo => Inteiro(textEdit_Intervalo);

        /// <summary>Unidade do intervalo para o próximo vencimento (mês, semana, dia ou ano).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datas_Repeticao.eUnidade Unidade_Intervalo => (Datas_Repeticao.eUnidade)Convert.ToInt32(imageComboBoxEdit_Unidade.EditValue);

        /// <summary>Ajuste para o dia útil (Manter a data, Antecipar ou Prorrogar).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Datas_Repeticao.eDia_Util Ajuste_Dia_Util => (Datas_Repeticao.eDia_Util)Convert.ToInt32(imageComboBoxEdit_Dia_Util.EditValue);

        /// <summary>Indica que a emissão acompanha os vencimentos (competência) em vez de ser a mesma em todas as parcelas.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Emissao_Acompanha => Convert.ToInt32(imageComboBoxEdit_Emissao.EditValue) == 1;

        /// <summary>Indica que ao escolher a condição de pagamento a aplicação é disparada automaticamente.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Aplicar_Condicao_Ao_Escolher { get; set; } = true;

        /// <summary>Parcela focada na grade.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Titulo_Parcelado_Parcela Parcela_Focada => gridView_Parcelas.GetFocusedRow() as Titulo_Parcelado_Parcela;

        #endregion

        #region Eventos

        /// <summary>Aplicar uma condição de pagamento em cima dos parâmetros.</summary>
        public event EventHandler Aplicar_Condicao;

        /// <summary>Dividir o valor pelas parcelas.</summary>
        public event EventHandler Dividir;

        /// <summary>Criar uma nova linha na grade.</summary>
        public event EventHandler Nova_Linha;

        /// <summary>Excluir a linha focada na grade.</summary>
        public event EventHandler Excluir_Linha;

        /// <summary>Fazer quando a opção de emissão for alterada.</summary>
        public event EventHandler Emissao_Alterada;

        /// <summary>Fazer quando a emissão, os dias ou o vencimento forem alterados na grade.</summary>
        public event EventHandler Data_Alterada;

        /// <summary>Fazer quando o valor for alterado na grade.</summary>
        public event EventHandler Valor_Alterado;

        #endregion

        #region Construtores

        /// <summary>
        /// Builds the designer controls and then fills defaults and wires events. The
        /// payment-condition lookup is only loaded later, in Configurar.
        /// </summary>
        public uscTitulo_Parcelado_Parcelas() {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the controls created there.
            Inicializar_Componentes();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Fills the combo boxes and default values, and wires control events to the public events
        /// this control raises.
        /// </summary>
        private void Inicializar_Componentes() {

            // parâmetros do parcelamento
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "##0"); textEdit_Quantidade.EditValue = 2m;
            // Both numeric fields default to decimal values, which Inteiro reads back through
            // Convert.ToDecimal. With the monthly unit set below, the defaults give 2 instalments
            // one month apart.
            textEdit_Intervalo.CALTARIX_Ajustar_Campo_Numerico(true, "##0"); textEdit_Intervalo.EditValue = 1m;
            // Each item stores the enum's integer value as EditValue, and Unidade_Intervalo casts
            // it back, so the item values must match the enum.
            imageComboBoxEdit_Unidade.Properties.Items.Add(new ImageComboBoxItem("Mês", (int)Datas_Repeticao.eUnidade.Mes));
            imageComboBoxEdit_Unidade.Properties.Items.Add(new ImageComboBoxItem("Semana", (int)Datas_Repeticao.eUnidade.Semana));
            imageComboBoxEdit_Unidade.Properties.Items.Add(new ImageComboBoxItem("Dia", (int)Datas_Repeticao.eUnidade.Dia));
            imageComboBoxEdit_Unidade.Properties.Items.Add(new ImageComboBoxItem("Ano", (int)Datas_Repeticao.eUnidade.Ano));
            // Defaults to a monthly interval.
            imageComboBoxEdit_Unidade.EditValue = (int)Datas_Repeticao.eUnidade.Mes;
            // This uses the same int-to-enum round trip as the unit combo, since Ajuste_Dia_Util
            // casts EditValue back to eDia_Util. The item values must therefore stay aligned with
            // that enum.
            imageComboBoxEdit_Dia_Util.Properties.Items.Add(new ImageComboBoxItem("Manter a data", (int)Datas_Repeticao.eDia_Util.Manter));
            imageComboBoxEdit_Dia_Util.Properties.Items.Add(new ImageComboBoxItem("Antecipar para o dia útil anterior", (int)Datas_Repeticao.eDia_Util.Antecipar));
            imageComboBoxEdit_Dia_Util.Properties.Items.Add(new ImageComboBoxItem("Prorrogar para o próximo dia útil", (int)Datas_Repeticao.eDia_Util.Prorrogar));
            // Defaults to keeping the date on non-working days.
            imageComboBoxEdit_Dia_Util.EditValue = (int)Datas_Repeticao.eDia_Util.Manter;

            // emissão acompanha os vencimentos (competência)?
            imageComboBoxEdit_Emissao.Properties.Items.Add(new ImageComboBoxItem("A mesma em todas as parcelas", 0));
            // Emissao_Acompanha compares this value with 1, so the 0/1 values must stay as they
            // are.
            imageComboBoxEdit_Emissao.Properties.Items.Add(new ImageComboBoxItem("Acompanha os vencimentos (competência)", 1));
            // The default is set before the EditValueChanged handler below is attached, so this
            // initial value does not raise Emissao_Alterada.
            imageComboBoxEdit_Emissao.EditValue = 0;
            // Fires on every change, including values set from code such as in Fixar_Emissao.
            imageComboBoxEdit_Emissao.EditValueChanged += (s, e) => Emissao_Alterada?.Invoke(this, EventArgs.Empty);

            // botões / condição de pagamento
            simpleButton_Aplicar_Condicao.Click += (s, e) => Aplicar_Condicao?.Invoke(this, EventArgs.Empty);
            // A lookup pick raises the same Aplicar_Condicao event as the button, so one host
            // handler serves both paths.
            caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => {
                // Applies the condition only when the user picks it in the lookup, which is when
                // the lookup has focus. Values set from code do not trigger it, and setting
                // Aplicar_Condicao_Ao_Escolher to false turns it off.
                if(Aplicar_Condicao_Ao_Escolher && caltarixFiltro_Condicao_Pagto.CALTARIX_Controle_SearchLookUpEdit.ContainsFocus) {
                    // Clearing the lookup leaves Condicao_ID empty, so nothing is applied.
                    if(!string.IsNullOrWhiteSpace(Condicao_ID)) Aplicar_Condicao?.Invoke(this, EventArgs.Empty);
                }
            };
            // Every event is raised with EventArgs.Empty. Handlers must read what they need from
            // the public properties or from Parcela_Focada. Parcela_Focada is null when the
            // focused row is not a Titulo_Parcelado_Parcela.
            simpleButton_Dividir.Click += (s, e) => Dividir?.Invoke(this, EventArgs.Empty);
            simpleButton_Nova_Linha.Click += (s, e) => Nova_Linha?.Invoke(this, EventArgs.Empty);
            simpleButton_Excluir_Linha.Click += (s, e) => Excluir_Linha?.Invoke(this, EventArgs.Empty);

            // grid de parcelas
            gridView_Parcelas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            });
            // Only these four columns are passed as editable.
            gridView_Parcelas.CALTARIX_Definir_Campos_Editaveis(gridColumn_Emissao.FieldName, gridColumn_Dias.FieldName, gridColumn_Vencimento.FieldName, gridColumn_Valor.FieldName);
            // This mask applies only while the Valor cell is being edited. Outside editing, the
            // column shows its {0:C2} display format.
            repositoryItemTextEdit_Valor.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");
            // This event fires for grid edits after the cell value has been changed, so handlers
            // that read the bound list see the new value.
            gridView_Parcelas.CellValueChanged += (s, e) => {
                // The test compares column objects, not field names, so renaming a FieldName does
                // not break this routing.
                if(e.Column == gridColumn_Valor) {
                    // Refreshes the footer sum before Valor_Alterado runs, so the grid already
                    // shows the new total while handlers recompute the running totals.
                    gridView_Parcelas.UpdateTotalSummary();
                    Valor_Alterado?.Invoke(this, EventArgs.Empty);
                } else if(e.Column == gridColumn_Emissao || e.Column == gridColumn_Dias || e.Column == gridColumn_Vencimento) {
                    // All three date columns raise a single event with no column information. The
                    // handler has to re-derive dates from the row values rather than knowing which
                    // cell changed.
                    Data_Alterada?.Invoke(this, EventArgs.Empty);
                }
            };

            // avisos em destaque
            gridView_Parcelas.RowStyle += (s, e) => {
                // Negative handles are not data rows, so there is no instalment to check.
                if(e.RowHandle < 0) return;
                // Rows with a warning text are highlighted. The grid does not refresh the colour
                // by itself when Aviso changes; it updates on the next refresh.
                if(gridView_Parcelas.GetRow(e.RowHandle) is Titulo_Parcelado_Parcela row && !string.IsNullOrEmpty(row.Aviso)) {
                    // Sets a pale orange background. UseBackColor must also be set, or the
                    // appearance ignores the BackColor.
                    e.Appearance.BackColor = Color.FromArgb(255, 235, 200);
                    e.Appearance.Options.UseBackColor = true;
                }
            };

            // alinhar rodapé com as colunas
            gridView_Parcelas.CustomDrawFooterCell += (s, e) => {
                // Footer totals use the same horizontal alignment as their column header, so the
                // Valor sum lines up to the right.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        /// <summary>Configurações iniciais (chamar antes de usar o usercontrol).</summary>
        public Exception Configurar() {
            // Returns the exception instead of throwing, and null on success, so the caller
            // decides how to report it.
            ConexaoSqlClient objConexao = null;
            // Everything that can fail sits inside the try, so any failure reaches the caller as
            // the returned exception.
            try {
                // Opens a connection from the logged-in user's connection string held in
                // Util.Logon.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Turns off the "all" option before loading, so the lookup lists only real
                // conditions and Condicao_ID maps to a single one.
                caltarixFiltro_Condicao_Pagto.CALTARIX_Permitir_Opcao_Todos = false;
                // Loads the lookup in the mode that lists only sales conditions, through the
                // connection opened above.
                caltarixFiltro_Condicao_Pagto.CALTARIX_Carregar(objConexao, BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas, false);
                // A null return means the lookup loaded. The connection is still closed by the
                // finally block.
                return null;
            } catch(Exception ex) {
                // The caller receives the exception and decides whether to show it. Nothing is
                // rethrown here.
                return ex;
            } finally {
                // Closes the connection only if it is open, which also covers a failure while it
                // was being created.
                if(objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>Bloquear a troca da emissão (mantém em "Mesma em todas as parcelas").</summary>
        public void Fixar_Emissao() {
            // Resets the option to "same in all instalments" before hiding it. If the value was 1,
            // this raises Emissao_Alterada.
            imageComboBoxEdit_Emissao.EditValue = 0;
            // Hides the layout item rather than just the editor, so its label goes too and the
            // layout can reclaim the space.
            layoutControlItem_Emissao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Hides the issue-date column as well, since the date can no longer vary per
            // instalment.
            gridColumn_Emissao.Visible = false;
        }

        /// <summary>Preencher o primeiro vencimento com base em uma data (se não estiver preenchido).</summary>
        public void Sugerir_Primeiro_Vencimento(DateTime dData) {
            // Only fills an empty field, so a date already chosen by the user is kept.
            if(dateEdit_Primeiro_Vencimento.EditValue == null) dateEdit_Primeiro_Vencimento.DateTime = dData;
        }

        /// <summary>Carregar as parcelas na grade.</summary>
        public void Carregar(List<Titulo_Parcelado_Parcela> listParcelas) {
            // Binds the caller's list itself, so grid edits change those instances. A List<T>
            // raises no change notifications, so the grid must be refreshed by hand.
            gridControl_Parcelas.DataSource = listParcelas;
            // Rebinding the same list again also works. Later changes to an already bound list
            // should go through Atualizar instead.
            gridControl_Parcelas.RefreshDataSource();
        }

        /// <summary>Recarrega a grade e recalcula os totais.</summary>
        public void Atualizar() {
            // Use after the caller changed the bound list (values, rows added or removed), since
            // the grid does not see those changes on its own.
            gridControl_Parcelas.RefreshDataSource();
            // Recomputes both footer summaries, the row count under Parcela and the sum under
            // Valor, which are not kept current by RefreshDataSource alone.
            gridView_Parcelas.UpdateTotalSummary();
        }

        /// <summary>Exibir o total já lançado entre as parcelas e o restante para completar o valor do título.</summary>
        public void Mostrar_Totais(decimal dLancado, decimal dPendente) {
            // N2 follows the current culture. Under a Brazilian culture, 1500 and 0 show as "Total
            // lançado 1.500,00, pendente 0,00", matching the designer's default text.
            labelControl_Totais.Text = string.Format("Total lançado {0:N2}, pendente {1:N2}", dLancado, dPendente);
            // Any non-zero pending amount is shown in red, including a negative one when the
            // instalments exceed the bill. For example, a bill of 1000.00 with 1000.01 entered
            // gives a pending amount of -0.01, shown in red.
            labelControl_Totais.Appearance.ForeColor = dPendente == 0 ? Color.Empty : Color.Red;
        }

        /// <summary>Confirmar a edição da grade.</summary>
        public void Confirmar_Edicao() {
            // Call this before reading the list. CloseEditor writes the value being typed into the
            // row, and UpdateCurrentRow commits the row; otherwise the last edited cell can be
            // lost.
            gridView_Parcelas.CloseEditor();
            // The order matters. Committing the row before closing the editor would leave out the
            // value still held in the open cell editor.
            gridView_Parcelas.UpdateCurrentRow();
        }

        /// <summary>
        /// Null or DBNull gives 0. Other values go through decimal, and Convert.ToInt32 rounds half
        /// to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private static int Inteiro(TextEdit objTexto) => (objTexto.EditValue == null || objTexto.EditValue == System.DBNull.Value) ? 0 : Convert.ToInt32(Convert.ToDecimal(objTexto.EditValue));

        #endregion

        #region Designer

        /// <summary>
        /// Container for designer components, disposed in Dispose when it has been set.
        /// </summary>
        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        /// <summary>
        /// The payment-condition filter. Condicao_ID reads its Condicao_Pagamento, and the
        /// auto-apply handler listens to the EditValueChanged of its inner search lookup.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao_Pagto;
        private SimpleButton simpleButton_Aplicar_Condicao;
        private TextEdit textEdit_Quantidade;
        private DateEdit dateEdit_Primeiro_Vencimento;
        private TextEdit textEdit_Intervalo;
        private ImageComboBoxEdit imageComboBoxEdit_Unidade;
        private SimpleButton simpleButton_Dividir;
        private ImageComboBoxEdit imageComboBoxEdit_Dia_Util;
        private ImageComboBoxEdit imageComboBoxEdit_Emissao;
        /// <summary>
        /// The grid control hosts gridView_Parcelas as its main view and owns the repository items
        /// the cell editors use.
        /// </summary>
        private GridControl gridControl_Parcelas;
        private SimpleButton simpleButton_Nova_Linha;
        private SimpleButton simpleButton_Excluir_Linha;
        private LabelControl labelControl_Totais;
        private GridView gridView_Parcelas;
        /// <summary>
        /// The Parcela column carries a Count summary, so the footer shows how many instalments the
        /// list has.
        /// </summary>
        private GridColumn gridColumn_Parcela;
        /// <summary>
        /// Fixar_Emissao hides this column together with layoutControlItem_Emissao.
        /// </summary>
        private GridColumn gridColumn_Emissao;
        private GridColumn gridColumn_Dias;
        private GridColumn gridColumn_Vencimento;
        /// <summary>
        /// The Valor column carries the Sum summary that the CellValueChanged handler refreshes
        /// before raising Valor_Alterado.
        /// </summary>
        private GridColumn gridColumn_Valor;
        private GridColumn gridColumn_Documento;
        private GridColumn gridColumn_Descricao;
        /// <summary>
        /// The text in this column is what RowStyle tests to highlight a row.
        /// </summary>
        private GridColumn gridColumn_Aviso;
        private RepositoryItemDateEdit repositoryItemDateEdit_Emissao;
        private RepositoryItemDateEdit repositoryItemDateEdit_Vencimento;
        private RepositoryItemTextEdit repositoryItemTextEdit_Dias;
        private RepositoryItemTextEdit repositoryItemTextEdit_Valor;
        private LayoutControlGroup layoutControlGroup_Montar;
        private LayoutControlItem layoutControlItem_Condicao_Pagto;
        private LayoutControlItem layoutControlItem_Aplicar_Condicao;
        private LayoutControlItem layoutControlItem_Quantidade;
        private LayoutControlItem layoutControlItem_Primeiro_Vencimento;
        private LayoutControlItem layoutControlItem_Intervalo;
        private LayoutControlItem layoutControlItem_Unidade;
        private LayoutControlItem layoutControlItem_Dividir;
        private LayoutControlItem layoutControlItem_Dia_Util;
        private LayoutControlItem layoutControlItem_Emissao;
        private LayoutControlItem layoutControlItem_Parcelas;
        private LayoutControlItem layoutControlItem_Nova_Linha;
        private LayoutControlItem layoutControlItem_Excluir_Linha;
        private LayoutControlItem layoutControlItem_Totais;
        /// <summary>
        /// The empty space fills the right-hand column below the two row buttons, so the buttons
        /// stay at the top beside the grid.
        /// </summary>
        private EmptySpaceItem emptySpaceItem_Botoes;

        /// <summary>
        /// Container components are disposed first. Base disposal then handles the child controls,
        /// including the layout control and the grid.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every component is created first, then bracketed by BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, so properties are applied together without intermediate
        /// layout passes. Button SVG images come from the resource file by key, so control names
        /// used in those keys must stay in step with the resources.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(uscTitulo_Parcelado_Parcelas));
            layoutControl1 = new LayoutControl();
            caltarixFiltro_Condicao_Pagto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            simpleButton_Aplicar_Condicao = new SimpleButton();
            textEdit_Quantidade = new TextEdit();
            dateEdit_Primeiro_Vencimento = new DateEdit();
            textEdit_Intervalo = new TextEdit();
            imageComboBoxEdit_Unidade = new ImageComboBoxEdit();
            simpleButton_Dividir = new SimpleButton();
            imageComboBoxEdit_Dia_Util = new ImageComboBoxEdit();
            imageComboBoxEdit_Emissao = new ImageComboBoxEdit();
            gridControl_Parcelas = new GridControl();
            gridView_Parcelas = new GridView();
            gridColumn_Parcela = new GridColumn();
            gridColumn_Emissao = new GridColumn();
            repositoryItemDateEdit_Emissao = new RepositoryItemDateEdit();
            gridColumn_Dias = new GridColumn();
            repositoryItemTextEdit_Dias = new RepositoryItemTextEdit();
            gridColumn_Vencimento = new GridColumn();
            repositoryItemDateEdit_Vencimento = new RepositoryItemDateEdit();
            gridColumn_Valor = new GridColumn();
            repositoryItemTextEdit_Valor = new RepositoryItemTextEdit();
            gridColumn_Documento = new GridColumn();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Aviso = new GridColumn();
            simpleButton_Nova_Linha = new SimpleButton();
            simpleButton_Excluir_Linha = new SimpleButton();
            labelControl_Totais = new LabelControl();
            Root = new LayoutControlGroup();
            layoutControlGroup_Montar = new LayoutControlGroup();
            layoutControlItem_Condicao_Pagto = new LayoutControlItem();
            layoutControlItem_Aplicar_Condicao = new LayoutControlItem();
            layoutControlItem_Quantidade = new LayoutControlItem();
            layoutControlItem_Primeiro_Vencimento = new LayoutControlItem();
            layoutControlItem_Intervalo = new LayoutControlItem();
            layoutControlItem_Unidade = new LayoutControlItem();
            layoutControlItem_Dividir = new LayoutControlItem();
            layoutControlItem_Dia_Util = new LayoutControlItem();
            layoutControlItem_Emissao = new LayoutControlItem();
            layoutControlItem_Parcelas = new LayoutControlItem();
            layoutControlItem_Nova_Linha = new LayoutControlItem();
            layoutControlItem_Excluir_Linha = new LayoutControlItem();
            emptySpaceItem_Botoes = new EmptySpaceItem();
            layoutControlItem_Totais = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEdit_Quantidade.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Primeiro_Vencimento.Properties).BeginInit();
            ((ISupportInitialize)dateEdit_Primeiro_Vencimento.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)textEdit_Intervalo.Properties).BeginInit();
            ((ISupportInitialize)imageComboBoxEdit_Unidade.Properties).BeginInit();
            ((ISupportInitialize)imageComboBoxEdit_Dia_Util.Properties).BeginInit();
            ((ISupportInitialize)imageComboBoxEdit_Emissao.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Parcelas).BeginInit();
            ((ISupportInitialize)gridView_Parcelas).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit_Emissao).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit_Emissao.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Dias).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit_Vencimento).BeginInit();
            ((ISupportInitialize)repositoryItemDateEdit_Vencimento.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit_Valor).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Montar).BeginInit();
            ((ISupportInitialize)layoutControlItem_Condicao_Pagto).BeginInit();
            ((ISupportInitialize)layoutControlItem_Aplicar_Condicao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Quantidade).BeginInit();
            ((ISupportInitialize)layoutControlItem_Primeiro_Vencimento).BeginInit();
            ((ISupportInitialize)layoutControlItem_Intervalo).BeginInit();
            ((ISupportInitialize)layoutControlItem_Unidade).BeginInit();
            ((ISupportInitialize)layoutControlItem_Dividir).BeginInit();
            ((ISupportInitialize)layoutControlItem_Dia_Util).BeginInit();
            ((ISupportInitialize)layoutControlItem_Emissao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Parcelas).BeginInit();
            ((ISupportInitialize)layoutControlItem_Nova_Linha).BeginInit();
            ((ISupportInitialize)layoutControlItem_Excluir_Linha).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Botoes).BeginInit();
            ((ISupportInitialize)layoutControlItem_Totais).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixFiltro_Condicao_Pagto);
            layoutControl1.Controls.Add(simpleButton_Aplicar_Condicao);
            layoutControl1.Controls.Add(textEdit_Quantidade);
            layoutControl1.Controls.Add(dateEdit_Primeiro_Vencimento);
            layoutControl1.Controls.Add(textEdit_Intervalo);
            layoutControl1.Controls.Add(imageComboBoxEdit_Unidade);
            layoutControl1.Controls.Add(simpleButton_Dividir);
            layoutControl1.Controls.Add(imageComboBoxEdit_Dia_Util);
            layoutControl1.Controls.Add(imageComboBoxEdit_Emissao);
            layoutControl1.Controls.Add(gridControl_Parcelas);
            layoutControl1.Controls.Add(simpleButton_Nova_Linha);
            layoutControl1.Controls.Add(simpleButton_Excluir_Linha);
            layoutControl1.Controls.Add(labelControl_Totais);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(540, 361, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(960, 389);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Condicao_Pagto
            // 
            caltarixFiltro_Condicao_Pagto.Condicao_Pagamento = null;
            caltarixFiltro_Condicao_Pagto.Location = new Point(144, 33);
            caltarixFiltro_Condicao_Pagto.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Condicao_Pagto.Name = "caltarixFiltro_Condicao_Pagto";
            caltarixFiltro_Condicao_Pagto.Size = new Size(601, 20);
            caltarixFiltro_Condicao_Pagto.TabIndex = 0;
            // 
            // simpleButton_Aplicar_Condicao
            // 
            simpleButton_Aplicar_Condicao.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Aplicar_Condicao.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Aplicar_Condicao.ImageOptions.SvgImage");
            simpleButton_Aplicar_Condicao.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Aplicar_Condicao.Location = new Point(749, 33);
            simpleButton_Aplicar_Condicao.Name = "simpleButton_Aplicar_Condicao";
            simpleButton_Aplicar_Condicao.Size = new Size(199, 22);
            simpleButton_Aplicar_Condicao.StyleController = layoutControl1;
            simpleButton_Aplicar_Condicao.TabIndex = 1;
            simpleButton_Aplicar_Condicao.Text = "Aplicar Condição";
            // 
            // textEdit_Quantidade
            // 
            textEdit_Quantidade.Location = new Point(144, 59);
            textEdit_Quantidade.Name = "textEdit_Quantidade";
            textEdit_Quantidade.Size = new Size(77, 20);
            textEdit_Quantidade.StyleController = layoutControl1;
            textEdit_Quantidade.TabIndex = 2;
            // 
            // dateEdit_Primeiro_Vencimento
            // 
            dateEdit_Primeiro_Vencimento.EditValue = null;
            dateEdit_Primeiro_Vencimento.Location = new Point(303, 59);
            dateEdit_Primeiro_Vencimento.Name = "dateEdit_Primeiro_Vencimento";
            dateEdit_Primeiro_Vencimento.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Primeiro_Vencimento.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dateEdit_Primeiro_Vencimento.Size = new Size(131, 20);
            dateEdit_Primeiro_Vencimento.StyleController = layoutControl1;
            dateEdit_Primeiro_Vencimento.TabIndex = 3;
            // 
            // textEdit_Intervalo
            // 
            textEdit_Intervalo.Location = new Point(480, 59);
            textEdit_Intervalo.Name = "textEdit_Intervalo";
            textEdit_Intervalo.Size = new Size(141, 20);
            textEdit_Intervalo.StyleController = layoutControl1;
            textEdit_Intervalo.TabIndex = 4;
            // 
            // imageComboBoxEdit_Unidade
            // 
            imageComboBoxEdit_Unidade.Location = new Point(625, 59);
            imageComboBoxEdit_Unidade.Name = "imageComboBoxEdit_Unidade";
            imageComboBoxEdit_Unidade.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            imageComboBoxEdit_Unidade.Size = new Size(120, 20);
            imageComboBoxEdit_Unidade.StyleController = layoutControl1;
            imageComboBoxEdit_Unidade.TabIndex = 5;
            // 
            // simpleButton_Dividir
            // 
            simpleButton_Dividir.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Dividir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Dividir.ImageOptions.SvgImage");
            simpleButton_Dividir.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Dividir.Location = new Point(749, 59);
            simpleButton_Dividir.Name = "simpleButton_Dividir";
            simpleButton_Dividir.Size = new Size(199, 22);
            simpleButton_Dividir.StyleController = layoutControl1;
            simpleButton_Dividir.TabIndex = 6;
            simpleButton_Dividir.Text = "Dividir Automático";
            // 
            // imageComboBoxEdit_Dia_Util
            // 
            imageComboBoxEdit_Dia_Util.Location = new Point(144, 85);
            imageComboBoxEdit_Dia_Util.Name = "imageComboBoxEdit_Dia_Util";
            imageComboBoxEdit_Dia_Util.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            imageComboBoxEdit_Dia_Util.Size = new Size(334, 20);
            imageComboBoxEdit_Dia_Util.StyleController = layoutControl1;
            imageComboBoxEdit_Dia_Util.TabIndex = 7;
            // 
            // imageComboBoxEdit_Emissao
            // 
            imageComboBoxEdit_Emissao.Location = new Point(529, 85);
            imageComboBoxEdit_Emissao.Name = "imageComboBoxEdit_Emissao";
            imageComboBoxEdit_Emissao.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            imageComboBoxEdit_Emissao.Size = new Size(419, 20);
            imageComboBoxEdit_Emissao.StyleController = layoutControl1;
            imageComboBoxEdit_Emissao.TabIndex = 8;
            // 
            // gridControl_Parcelas
            // 
            gridControl_Parcelas.Location = new Point(4, 117);
            gridControl_Parcelas.MainView = gridView_Parcelas;
            gridControl_Parcelas.Name = "gridControl_Parcelas";
            gridControl_Parcelas.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemDateEdit_Emissao, repositoryItemDateEdit_Vencimento, repositoryItemTextEdit_Dias, repositoryItemTextEdit_Valor });
            gridControl_Parcelas.Size = new Size(891, 251);
            gridControl_Parcelas.TabIndex = 9;
            gridControl_Parcelas.ViewCollection.AddRange(new BaseView[] { gridView_Parcelas });
            // 
            // gridView_Parcelas
            // 
            gridView_Parcelas.Columns.AddRange(new GridColumn[] { gridColumn_Parcela, gridColumn_Emissao, gridColumn_Dias, gridColumn_Vencimento, gridColumn_Valor, gridColumn_Documento, gridColumn_Descricao, gridColumn_Aviso });
            gridView_Parcelas.GridControl = gridControl_Parcelas;
            gridView_Parcelas.Name = "gridView_Parcelas";
            // 
            // gridColumn_Parcela
            // 
            gridColumn_Parcela.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Parcela.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Parcela.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Parcela.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Parcela.Caption = "Parcela";
            gridColumn_Parcela.FieldName = "Parcela";
            gridColumn_Parcela.Name = "gridColumn_Parcela";
            gridColumn_Parcela.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count, "Parcela", "{0}") });
            gridColumn_Parcela.Visible = true;
            gridColumn_Parcela.VisibleIndex = 0;
            gridColumn_Parcela.Width = 55;
            // 
            // gridColumn_Emissao
            // 
            gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Emissao.Caption = "Emissão";
            gridColumn_Emissao.ColumnEdit = repositoryItemDateEdit_Emissao;
            gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Emissao.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Emissao.FieldName = "Emissao";
            gridColumn_Emissao.Name = "gridColumn_Emissao";
            gridColumn_Emissao.Visible = true;
            gridColumn_Emissao.VisibleIndex = 1;
            gridColumn_Emissao.Width = 85;
            // 
            // repositoryItemDateEdit_Emissao
            // 
            repositoryItemDateEdit_Emissao.AutoHeight = false;
            repositoryItemDateEdit_Emissao.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEdit_Emissao.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEdit_Emissao.Name = "repositoryItemDateEdit_Emissao";
            // 
            // gridColumn_Dias
            // 
            gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Dias.Caption = "Dias";
            gridColumn_Dias.ColumnEdit = repositoryItemTextEdit_Dias;
            gridColumn_Dias.FieldName = "Dias";
            gridColumn_Dias.Name = "gridColumn_Dias";
            gridColumn_Dias.Visible = true;
            gridColumn_Dias.VisibleIndex = 2;
            gridColumn_Dias.Width = 50;
            // 
            // repositoryItemTextEdit_Dias
            // 
            repositoryItemTextEdit_Dias.AutoHeight = false;
            repositoryItemTextEdit_Dias.Name = "repositoryItemTextEdit_Dias";
            // 
            // gridColumn_Vencimento
            // 
            gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Vencimento.Caption = "Vencimento";
            gridColumn_Vencimento.ColumnEdit = repositoryItemDateEdit_Vencimento;
            gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento.DisplayFormat.FormatType = FormatType.DateTime;
            gridColumn_Vencimento.FieldName = "Vencimento";
            gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            gridColumn_Vencimento.Visible = true;
            gridColumn_Vencimento.VisibleIndex = 3;
            gridColumn_Vencimento.Width = 85;
            // 
            // repositoryItemDateEdit_Vencimento
            // 
            repositoryItemDateEdit_Vencimento.AutoHeight = false;
            repositoryItemDateEdit_Vencimento.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEdit_Vencimento.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            repositoryItemDateEdit_Vencimento.Name = "repositoryItemDateEdit_Vencimento";
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.ColumnEdit = repositoryItemTextEdit_Valor;
            gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            gridColumn_Valor.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum, "Valor", "{0:C2}") });
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 4;
            gridColumn_Valor.Width = 95;
            // 
            // repositoryItemTextEdit_Valor
            // 
            repositoryItemTextEdit_Valor.AutoHeight = false;
            repositoryItemTextEdit_Valor.Name = "repositoryItemTextEdit_Valor";
            // 
            // gridColumn_Documento
            // 
            gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 5;
            gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Descricao
            // 
            gridColumn_Descricao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Descricao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gridColumn_Descricao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Descricao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "Descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 6;
            gridColumn_Descricao.Width = 250;
            // 
            // gridColumn_Aviso
            // 
            gridColumn_Aviso.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Aviso.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            gridColumn_Aviso.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Aviso.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            gridColumn_Aviso.Caption = "Aviso";
            gridColumn_Aviso.FieldName = "Aviso";
            gridColumn_Aviso.Name = "gridColumn_Aviso";
            gridColumn_Aviso.Visible = true;
            gridColumn_Aviso.VisibleIndex = 7;
            gridColumn_Aviso.Width = 200;
            // 
            // simpleButton_Nova_Linha
            // 
            simpleButton_Nova_Linha.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            simpleButton_Nova_Linha.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Nova_Linha.ImageOptions.SvgImage");
            simpleButton_Nova_Linha.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Nova_Linha.Location = new Point(899, 117);
            simpleButton_Nova_Linha.Name = "simpleButton_Nova_Linha";
            simpleButton_Nova_Linha.Size = new Size(57, 50);
            simpleButton_Nova_Linha.StyleController = layoutControl1;
            simpleButton_Nova_Linha.TabIndex = 10;
            simpleButton_Nova_Linha.Text = "Nova\r\nLinha";
            // 
            // simpleButton_Excluir_Linha
            // 
            simpleButton_Excluir_Linha.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            simpleButton_Excluir_Linha.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Excluir_Linha.ImageOptions.SvgImage");
            simpleButton_Excluir_Linha.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Excluir_Linha.Location = new Point(899, 171);
            simpleButton_Excluir_Linha.Name = "simpleButton_Excluir_Linha";
            simpleButton_Excluir_Linha.Size = new Size(57, 50);
            simpleButton_Excluir_Linha.StyleController = layoutControl1;
            simpleButton_Excluir_Linha.TabIndex = 11;
            simpleButton_Excluir_Linha.Text = "Excluir\r\nLinha";
            // 
            // labelControl_Totais
            // 
            labelControl_Totais.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl_Totais.Location = new Point(4, 372);
            labelControl_Totais.Name = "labelControl_Totais";
            labelControl_Totais.Size = new Size(952, 13);
            labelControl_Totais.StyleController = layoutControl1;
            labelControl_Totais.TabIndex = 12;
            labelControl_Totais.Text = "Total lançado 0,00, pendente 0,00";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlGroup_Montar, layoutControlItem_Parcelas, layoutControlItem_Nova_Linha, layoutControlItem_Excluir_Linha, emptySpaceItem_Botoes, layoutControlItem_Totais });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(960, 389);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Montar
            // 
            layoutControlGroup_Montar.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Condicao_Pagto, layoutControlItem_Aplicar_Condicao, layoutControlItem_Quantidade, layoutControlItem_Primeiro_Vencimento, layoutControlItem_Intervalo, layoutControlItem_Unidade, layoutControlItem_Dividir, layoutControlItem_Dia_Util, layoutControlItem_Emissao });
            layoutControlGroup_Montar.Location = new Point(0, 0);
            layoutControlGroup_Montar.Name = "layoutControlGroup_Montar";
            layoutControlGroup_Montar.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlGroup_Montar.Size = new Size(956, 113);
            layoutControlGroup_Montar.Text = "Montar as parcelas";
            // 
            // layoutControlItem_Condicao_Pagto
            // 
            layoutControlItem_Condicao_Pagto.Control = caltarixFiltro_Condicao_Pagto;
            layoutControlItem_Condicao_Pagto.Location = new Point(0, 0);
            layoutControlItem_Condicao_Pagto.Name = "layoutControlItem_Condicao_Pagto";
            layoutControlItem_Condicao_Pagto.Size = new Size(737, 26);
            layoutControlItem_Condicao_Pagto.Text = "Condição de Pagamento:";
            layoutControlItem_Condicao_Pagto.TextSize = new Size(120, 13);
            // 
            // layoutControlItem_Aplicar_Condicao
            // 
            layoutControlItem_Aplicar_Condicao.Control = simpleButton_Aplicar_Condicao;
            layoutControlItem_Aplicar_Condicao.Location = new Point(737, 0);
            layoutControlItem_Aplicar_Condicao.MaxSize = new Size(203, 26);
            layoutControlItem_Aplicar_Condicao.MinSize = new Size(203, 26);
            layoutControlItem_Aplicar_Condicao.Name = "layoutControlItem_Aplicar_Condicao";
            layoutControlItem_Aplicar_Condicao.Size = new Size(203, 26);
            layoutControlItem_Aplicar_Condicao.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Aplicar_Condicao.TextVisible = false;
            // 
            // layoutControlItem_Quantidade
            // 
            layoutControlItem_Quantidade.Control = textEdit_Quantidade;
            layoutControlItem_Quantidade.Location = new Point(0, 26);
            layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            layoutControlItem_Quantidade.Size = new Size(213, 26);
            layoutControlItem_Quantidade.Text = "Parcelas:";
            layoutControlItem_Quantidade.TextSize = new Size(120, 13);
            // 
            // layoutControlItem_Primeiro_Vencimento
            // 
            layoutControlItem_Primeiro_Vencimento.Control = dateEdit_Primeiro_Vencimento;
            layoutControlItem_Primeiro_Vencimento.Location = new Point(213, 26);
            layoutControlItem_Primeiro_Vencimento.Name = "layoutControlItem_Primeiro_Vencimento";
            layoutControlItem_Primeiro_Vencimento.Size = new Size(213, 26);
            layoutControlItem_Primeiro_Vencimento.Text = "1º Vencimento:";
            layoutControlItem_Primeiro_Vencimento.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Primeiro_Vencimento.TextSize = new Size(73, 13);
            layoutControlItem_Primeiro_Vencimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Intervalo
            // 
            layoutControlItem_Intervalo.Control = textEdit_Intervalo;
            layoutControlItem_Intervalo.Location = new Point(426, 26);
            layoutControlItem_Intervalo.Name = "layoutControlItem_Intervalo";
            layoutControlItem_Intervalo.Size = new Size(187, 26);
            layoutControlItem_Intervalo.Text = "A cada:";
            layoutControlItem_Intervalo.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Intervalo.TextSize = new Size(37, 13);
            layoutControlItem_Intervalo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Unidade
            // 
            layoutControlItem_Unidade.Control = imageComboBoxEdit_Unidade;
            layoutControlItem_Unidade.Location = new Point(613, 26);
            layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
            layoutControlItem_Unidade.Size = new Size(124, 26);
            layoutControlItem_Unidade.TextVisible = false;
            // 
            // layoutControlItem_Dividir
            // 
            layoutControlItem_Dividir.Control = simpleButton_Dividir;
            layoutControlItem_Dividir.Location = new Point(737, 26);
            layoutControlItem_Dividir.MaxSize = new Size(203, 26);
            layoutControlItem_Dividir.MinSize = new Size(203, 26);
            layoutControlItem_Dividir.Name = "layoutControlItem_Dividir";
            layoutControlItem_Dividir.Size = new Size(203, 26);
            layoutControlItem_Dividir.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Dividir.TextVisible = false;
            // 
            // layoutControlItem_Dia_Util
            // 
            layoutControlItem_Dia_Util.Control = imageComboBoxEdit_Dia_Util;
            layoutControlItem_Dia_Util.Location = new Point(0, 52);
            layoutControlItem_Dia_Util.Name = "layoutControlItem_Dia_Util";
            layoutControlItem_Dia_Util.Size = new Size(470, 24);
            layoutControlItem_Dia_Util.Text = "Dia não útil:";
            layoutControlItem_Dia_Util.TextSize = new Size(120, 13);
            // 
            // layoutControlItem_Emissao
            // 
            layoutControlItem_Emissao.Control = imageComboBoxEdit_Emissao;
            layoutControlItem_Emissao.Location = new Point(470, 52);
            layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            layoutControlItem_Emissao.Size = new Size(470, 24);
            layoutControlItem_Emissao.Text = "Emissão:";
            layoutControlItem_Emissao.TextAlignMode = TextAlignModeItem.AutoSize;
            layoutControlItem_Emissao.TextSize = new Size(42, 13);
            layoutControlItem_Emissao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Parcelas
            // 
            layoutControlItem_Parcelas.Control = gridControl_Parcelas;
            layoutControlItem_Parcelas.Location = new Point(0, 113);
            layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
            layoutControlItem_Parcelas.Size = new Size(895, 255);
            layoutControlItem_Parcelas.TextVisible = false;
            // 
            // layoutControlItem_Nova_Linha
            // 
            layoutControlItem_Nova_Linha.Control = simpleButton_Nova_Linha;
            layoutControlItem_Nova_Linha.Location = new Point(895, 113);
            layoutControlItem_Nova_Linha.MaxSize = new Size(61, 54);
            layoutControlItem_Nova_Linha.MinSize = new Size(61, 54);
            layoutControlItem_Nova_Linha.Name = "layoutControlItem_Nova_Linha";
            layoutControlItem_Nova_Linha.Size = new Size(61, 54);
            layoutControlItem_Nova_Linha.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem_Nova_Linha.TextVisible = false;
            // 
            // layoutControlItem_Excluir_Linha
            // 
            layoutControlItem_Excluir_Linha.Control = simpleButton_Excluir_Linha;
            layoutControlItem_Excluir_Linha.Location = new Point(895, 167);
            layoutControlItem_Excluir_Linha.Name = "layoutControlItem_Excluir_Linha";
            layoutControlItem_Excluir_Linha.Size = new Size(61, 54);
            layoutControlItem_Excluir_Linha.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            emptySpaceItem_Botoes.Location = new Point(895, 221);
            emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            emptySpaceItem_Botoes.Size = new Size(61, 147);
            // 
            // layoutControlItem_Totais
            // 
            layoutControlItem_Totais.Control = labelControl_Totais;
            layoutControlItem_Totais.Location = new Point(0, 368);
            layoutControlItem_Totais.Name = "layoutControlItem_Totais";
            layoutControlItem_Totais.Size = new Size(956, 17);
            layoutControlItem_Totais.TextVisible = false;
            // 
            // uscTitulo_Parcelado_Parcelas
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscTitulo_Parcelado_Parcelas";
            Size = new Size(960, 389);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEdit_Quantidade.Properties).EndInit();
            ((ISupportInitialize)dateEdit_Primeiro_Vencimento.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dateEdit_Primeiro_Vencimento.Properties).EndInit();
            ((ISupportInitialize)textEdit_Intervalo.Properties).EndInit();
            ((ISupportInitialize)imageComboBoxEdit_Unidade.Properties).EndInit();
            ((ISupportInitialize)imageComboBoxEdit_Dia_Util.Properties).EndInit();
            ((ISupportInitialize)imageComboBoxEdit_Emissao.Properties).EndInit();
            ((ISupportInitialize)gridControl_Parcelas).EndInit();
            ((ISupportInitialize)gridView_Parcelas).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit_Emissao.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit_Emissao).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Dias).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit_Vencimento.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)repositoryItemDateEdit_Vencimento).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit_Valor).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlGroup_Montar).EndInit();
            ((ISupportInitialize)layoutControlItem_Condicao_Pagto).EndInit();
            ((ISupportInitialize)layoutControlItem_Aplicar_Condicao).EndInit();
            ((ISupportInitialize)layoutControlItem_Quantidade).EndInit();
            ((ISupportInitialize)layoutControlItem_Primeiro_Vencimento).EndInit();
            ((ISupportInitialize)layoutControlItem_Intervalo).EndInit();
            ((ISupportInitialize)layoutControlItem_Unidade).EndInit();
            ((ISupportInitialize)layoutControlItem_Dividir).EndInit();
            ((ISupportInitialize)layoutControlItem_Dia_Util).EndInit();
            ((ISupportInitialize)layoutControlItem_Emissao).EndInit();
            ((ISupportInitialize)layoutControlItem_Parcelas).EndInit();
            ((ISupportInitialize)layoutControlItem_Nova_Linha).EndInit();
            ((ISupportInitialize)layoutControlItem_Excluir_Linha).EndInit();
            ((ISupportInitialize)emptySpaceItem_Botoes).EndInit();
            ((ISupportInitialize)layoutControlItem_Totais).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
