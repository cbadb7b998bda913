/*
 * Runs a cost simulation for one movement type and shows the result as a grid of item rows plus a
 * text summary. The caller sets Tipo_Movimento_ID, Formula and Formula_Importacao, then calls
 * Carregar. Carregar writes the formula label, calls Tipo_Movimento_Custo_Simulador.Simular inside
 * a busy bracket, binds the returned Linha list to the grid and hands the Resumo to Exibir_Resumo.
 * Exibir_Resumo builds the summary text and chooses its warning or info style. The constructor
 * sets up a read-only grid with per-user layouts, highlights flagged rows, and opens a row's nota
 * on double-click.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtLabelControl;
using static BriveVan.Negocios.Fiscal.Tipo_Movimento.Tipo_Movimento_Custo_Simulador;

namespace BriveVan.Cadastros.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Panel that runs a cost formula simulation for one movement type and shows per-item rows,
    /// footer totals and a text summary with warnings.
    /// </summary>
    public class uscTipo_Movimento_Custo_Simulador : DevExpress.XtraEditors.XtraUserControl
    {
        #region [Inicialização]
            /// <summary>
            /// Necessário para designer.
            /// </summary>
            private IContainer components = null;
            /// <summary>
            /// Saved grid layouts are stored under this fixed ID; changing it leaves users' saved
            /// layouts behind.
            /// </summary>
            private const string myGrid_Layout_ID = "6F1D2C4B-8A3E-4F7D-9B12-5C7E3A0D9E41";
        #endregion

        #region [Eventos]
            public uscTipo_Movimento_Custo_Simulador()
            {
                InitializeComponent();
                // Runs after InitializeComponent because it configures the controls the designer
                // creates.
                Inicializar_Componentes();
            }

            /// <summary>
            /// Attaches RowStyle and DoubleClick handlers, so it must run once per instance; a
            /// second call would attach each handler again and run Abrir_Nota twice per
            /// double-click.
            /// </summary>
            private void Inicializar_Componentes()
            {
                // The formula label gets the default informative style once; the summary label's
                // style set here is only a start, since Exibir_Resumo restyles it on each
                // successful run.
                labelControl_Formula.CALTARIX_Estilo_Informativo();
                labelControl_Resumo.CALTARIX_Estilo_Informativo(eTipo_Informativo.Informacao, eEstilo_Informativo.Fundo_Destacado);

                // The auto-filter row turned on here is one of the non-data rows the RowStyle
                // handler below must tolerate.
                gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
                });
                // The options bar acts on whatever view is assigned here; of its buttons only
                // Colunas, Exportar and Imprimir are turned on.
                caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = gridView_Itens;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Colunas = true;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = false;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Expandir = false;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Exportar = true;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Imprimir = true;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Marcar = false;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Processar = false;
                caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Recolher = false;
                // Layouts are loaded after the view is attached and the buttons are set, and they
                // are per logged-in user.
                caltarixOpcoesGridView_Itens.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

                // The handler runs for each row as it is drawn, so a row's colour follows its
                // Problema flag as returned by Simular; rows without the flag keep the normal
                // appearance.
                gridView_Itens.RowStyle += (s, e) =>
                {
                    // GetRow gives no Linha for rows that are not data rows, such as the
                    // auto-filter row shown by this view, so the cast can yield null.
                    Linha objRow = gridView_Itens.GetRow(e.RowHandle) as Linha;
                    if (objRow == null || !objRow.Problema) return;
                    e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
                    // HighPriority lets the warning color take precedence over the column
                    // appearances.
                    e.HighPriority = true;
                };
                // Abrir_Nota acts on the focused row, not on the point that was clicked.
                gridView_Itens.DoubleClick += (s, e) => Abrir_Nota();
            }
        #endregion

        #region [Propriedades]
            /// <summary>
            /// Carregar passes these values to Simular as they are, so the caller sets them before
            /// calling it.
            /// </summary>
            public int Tipo_Movimento_ID { get; set; } = int.MinValue;
            /// <summary>
            /// May be null; Carregar shows null as empty text but passes the value to Simular
            /// unchanged.
            /// </summary>
            public string Formula { get; set; } = string.Empty;
            /// <summary>
            /// A value that is only whitespace counts as absent for the label, yet it is still
            /// passed to Simular as given.
            /// </summary>
            public string Formula_Importacao { get; set; } = string.Empty;
        #endregion

        #region [Métodos]
            /// <summary>
            /// Roda a simulação e preenche o grid e o resumo.
            /// </summary>
            public bool Carregar()
            {
                // A null Formula is shown as empty. The import formula is shown only when it has
                // text.
                labelControl_Formula.Text = $"Fórmula simulada: {(Formula ?? string.Empty).Trim()}";
                // Example: Formula " A+B " and an empty import formula give the label "Fórmula
                // simulada: A+B" with no import part.
                if (!string.IsNullOrWhiteSpace(Formula_Importacao))
                    labelControl_Formula.Text += $"     Para importação: {Formula_Importacao.Trim()}";

                // The three locals start as null, so a throw inside Simular leaves them null; they
                // are read only when excErro stays null.
                Exception excErro = null;
                List<Linha> objItens = null;
                Resumo objResumo = null;
                // Descansar sits in finally so the busy state always ends, even when Simular
                // throws.
                Util.Trabalho.Iniciar();
                try
                {
                    // Simular reports failure by returning an exception as well as by throwing, so
                    // both paths end in excErro. The 12 and 50 passed here are repeated literally
                    // in the summary texts of Exibir_Resumo; change them together or the text will
                    // describe a different window than the one simulated.
                    excErro = Tipo_Movimento_Custo_Simulador.Simular(Tipo_Movimento_ID, Formula, Formula_Importacao, out objItens, out objResumo, 12, 50);
                }
                catch (Exception exc) { excErro = exc; }
                finally { Util.Trabalho.Descansar(); }
                // On failure the grid and summary keep whatever the previous run left, and the out
                // values are not read.
                if (excErro != null)
                {
                    // Returning false tells the caller that the grid and summary were not
                    // refreshed by this call.
                    Util.Erros.Processar_Erro(excErro);
                    return false;
                }
                // The grid's footer totals are computed by the grid itself over these rows, apart
                // from the Resumo totals shown in the label.
                gridControl_Itens.DataSource = objItens;
                Exibir_Resumo(objResumo);
                return true;
            }

            /// <summary>
            /// Builds the text as a list of lines: the counts line, the cost line, then zero to two
            /// warning lines. The label's style depends only on whether any warning line was added.
            /// </summary>
            private void Exibir_Resumo(Resumo objResumo)
            {
                // Only called after a successful Simular, so objResumo is expected to be non-null
                // here. With zero items there are no totals worth showing, so the method stops
                // after the warning.
                if (objResumo.Itens == 0)
                {
                    labelControl_Resumo.CALTARIX_Estilo_Informativo(eTipo_Informativo.Alerta, eEstilo_Informativo.Fundo_Destacado);
                    // The {12} is a literal placed in the text; it is not read from what Simular
                    // used.
                    labelControl_Resumo.Text = $"Nenhuma nota de terceiros usou este tipo de movimento nos últimos {12} meses. Não há o que simular.";
                    return;
                }

                // Example: Notas 3, Itens 10, Notas_Validadas 2 give "3 notas e 10 itens dos
                // últimos 12 meses (no máximo as 50 notas mais recentes). 2 notas com os créditos
                // do livro fiscal, as outras pela regra de crédito da filial."
                List<string> objLinhas = new List<string>();
                objLinhas.Add($"{objResumo.Notas} notas e {objResumo.Itens} itens dos últimos {12} meses " +
                              $"(no máximo as {50} notas mais recentes). " +
                              $"{objResumo.Notas_Validadas} notas com os créditos do livro fiscal, " +
                              $"as outras pela regra de crédito da filial.");
                // When Diferenca_Percentual is null the sentence simply ends after the absolute
                // difference.
                objLinhas.Add($"Custo hoje {objResumo.Custo_Hoje:N2}. Custo novo {objResumo.Custo_Novo:N2}. " +
                              $"Diferença {objResumo.Diferenca:N2}" +
                              (objResumo.Diferenca_Percentual != null ? $" ({objResumo.Diferenca_Percentual.Value:N2}%)." : "."));
                // The import note is appended to the first line, the one counting notas and itens,
                // not added as a line of its own.
                if (objResumo.Itens_Importacao > 0)
                    objLinhas[0] += objResumo.Usou_Formula_Importacao
                        ? $" {objResumo.Itens_Importacao} itens de importação, pela fórmula para importação."
                        : $" {objResumo.Itens_Importacao} itens de importação, pela fórmula principal (sem fórmula para importação).";

                // Warnings are kept in their own list so that their count can choose between the
                // Alerta and Informacao styles below.
                List<string> objPendencias = new List<string>();
                // These are the same rows the RowStyle handler paints in the warning colour when
                // they carry Problema.
                if (objResumo.Itens_Com_Problema > 0)
                    objPendencias.Add($"{objResumo.Itens_Com_Problema} itens não calcularam ou ficaram com custo negativo, destacados no grid (veja a coluna Observação).");
                // Count of items whose average cost was taken as zero, which can move Custo_Novo
                // for those items.
                if (objResumo.Itens_Sem_Custo_Medio > 0)
                    objPendencias.Add($"{objResumo.Itens_Sem_Custo_Medio} itens sem custo médio anterior no almoxarifado: nesses o custo médio vale zero.");
                objLinhas.AddRange(objPendencias);

                // The style is set on every run, because a previous run with zero items may have
                // left the label in warning style.
                labelControl_Resumo.CALTARIX_Estilo_Informativo(objPendencias.Count > 0 ? eTipo_Informativo.Alerta : eTipo_Informativo.Informacao, eEstilo_Informativo.Fundo_Destacado);
                // Example: counts, costs and one warning give three lines and the Alerta style;
                // with no warnings, two lines and the Informacao style.
                labelControl_Resumo.Text = string.Join(Environment.NewLine, objLinhas);
            }

            /// <summary>
            /// Abre a nota da linha em foco na Tela_Nota_Fiscal_Entrada.
            /// </summary>
            private void Abrir_Nota()
            {
                // No Linha when nothing is focused or the focus is on a non-data row; then nothing
                // opens.
                Linha objRow = gridView_Itens.GetFocusedRow() as Linha;
                if (objRow == null) return;

                // The nota ID is read from the row object, so it works even though its column is
                // hidden by default. Errors come back as a return value and are reported here
                // rather than thrown.
                Exception excErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Entrada(this.FindForm(), objRow.GridCol_Nota_ID);
                // Navigation errors are reported and the control stays as it was; nothing is
                // thrown to the grid's DoubleClick event.
                if (excErro != null) Util.Erros.Processar_Erro(excErro);
            }
        #endregion

        #region [Designer generated code]
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // Only managed components held in components are released here; the controls added
                // to Controls are disposed by the base class.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Component Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Formula = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.caltarixOpcoesGridView_Itens = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nota_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Entrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Creditos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Hoje_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Hoje = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Estoque_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Novo_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Novo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Diferenca_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Total_Produto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Destacado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Destacado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_ST = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ICMS_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_IPI_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PIS_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_COFINS_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Frete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Seguro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acrescimo_ICMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo_Medio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Formula = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Opcoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Formula);
            this.layoutControl1.Controls.Add(this.labelControl_Resumo);
            this.layoutControl1.Controls.Add(this.caltarixOpcoesGridView_Itens);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 600);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Formula
            // 
            this.labelControl_Formula.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Formula.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Formula.Name = "labelControl_Formula";
            this.labelControl_Formula.Size = new System.Drawing.Size(996, 20);
            this.labelControl_Formula.StyleController = this.layoutControl1;
            this.labelControl_Formula.TabIndex = 4;
            this.labelControl_Formula.Text = "Fórmula";
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Location = new System.Drawing.Point(2, 26);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(996, 56);
            this.labelControl_Resumo.StyleController = this.layoutControl1;
            this.labelControl_Resumo.TabIndex = 5;
            this.labelControl_Resumo.Text = "Resumo";
            // 
            // caltarixOpcoesGridView_Itens
            // 
            this.caltarixOpcoesGridView_Itens.Location = new System.Drawing.Point(635, 86);
            this.caltarixOpcoesGridView_Itens.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixOpcoesGridView_Itens.Name = "caltarixOpcoesGridView_Itens";
            this.caltarixOpcoesGridView_Itens.Size = new System.Drawing.Size(363, 32);
            this.caltarixOpcoesGridView_Itens.TabIndex = 6;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(2, 122);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(996, 476);
            this.gridControl_Itens.TabIndex = 7;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nota_ID,
            this.gridColumn_Nota,
            this.gridColumn_Emissao,
            this.gridColumn_Entrada,
            this.gridColumn_Emitente,
            this.gridColumn_Filial,
            this.gridColumn_Creditos,
            this.gridColumn_Codigo,
            this.gridColumn_Produto,
            this.gridColumn_Quantidade,
            this.gridColumn_Custo_Hoje_Unitario,
            this.gridColumn_Custo_Hoje,
            this.gridColumn_Custo_Estoque_Unitario,
            this.gridColumn_Custo_Novo_Unitario,
            this.gridColumn_Custo_Novo,
            this.gridColumn_Diferenca,
            this.gridColumn_Diferenca_Percentual,
            this.gridColumn_Observacao,
            this.gridColumn_Total_Produto,
            this.gridColumn_ICMS_Destacado,
            this.gridColumn_IPI_Destacado,
            this.gridColumn_ICMS_ST,
            this.gridColumn_ICMS_Credito,
            this.gridColumn_IPI_Credito,
            this.gridColumn_PIS_Credito,
            this.gridColumn_COFINS_Credito,
            this.gridColumn_Frete,
            this.gridColumn_Seguro,
            this.gridColumn_Despesas,
            this.gridColumn_Desconto,
            this.gridColumn_Acrescimo_ICMS,
            this.gridColumn_Custo_Medio});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            this.gridView_Itens.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Nota_ID
            // 
            this.gridColumn_Nota_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Nota_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Nota_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Nota_ID.Caption = "ID da Nota";
            this.gridColumn_Nota_ID.FieldName = "GridCol_Nota_ID";
            this.gridColumn_Nota_ID.Name = "gridColumn_Nota_ID";
            this.gridColumn_Nota_ID.Width = 70;
            // 
            // gridColumn_Nota
            // 
            this.gridColumn_Nota.Caption = "Nota / Série";
            this.gridColumn_Nota.FieldName = "GridCol_Nota";
            this.gridColumn_Nota.Name = "gridColumn_Nota";
            this.gridColumn_Nota.Visible = true;
            this.gridColumn_Nota.VisibleIndex = 0;
            this.gridColumn_Nota.Width = 110;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 1;
            this.gridColumn_Emissao.Width = 85;
            // 
            // gridColumn_Entrada
            // 
            this.gridColumn_Entrada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Entrada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Entrada.Caption = "Entrada";
            this.gridColumn_Entrada.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Entrada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Entrada.FieldName = "GridCol_Entrada";
            this.gridColumn_Entrada.Name = "gridColumn_Entrada";
            this.gridColumn_Entrada.Visible = true;
            this.gridColumn_Entrada.VisibleIndex = 2;
            this.gridColumn_Entrada.Width = 85;
            // 
            // gridColumn_Emitente
            // 
            this.gridColumn_Emitente.Caption = "Emitente";
            this.gridColumn_Emitente.FieldName = "GridCol_Emitente";
            this.gridColumn_Emitente.Name = "gridColumn_Emitente";
            this.gridColumn_Emitente.Visible = true;
            this.gridColumn_Emitente.VisibleIndex = 3;
            this.gridColumn_Emitente.Width = 180;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 4;
            this.gridColumn_Filial.Width = 150;
            // 
            // gridColumn_Creditos
            // 
            this.gridColumn_Creditos.Caption = "Créditos";
            this.gridColumn_Creditos.FieldName = "GridCol_Creditos";
            this.gridColumn_Creditos.Name = "gridColumn_Creditos";
            this.gridColumn_Creditos.Visible = true;
            this.gridColumn_Creditos.VisibleIndex = 5;
            this.gridColumn_Creditos.Width = 100;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 6;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Produto
            // 
            this.gridColumn_Produto.Caption = "Produto";
            this.gridColumn_Produto.FieldName = "GridCol_Produto";
            this.gridColumn_Produto.Name = "gridColumn_Produto";
            this.gridColumn_Produto.Visible = true;
            this.gridColumn_Produto.VisibleIndex = 7;
            this.gridColumn_Produto.Width = 260;
            // 
            // gridColumn_Quantidade
            // 
            this.gridColumn_Quantidade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Quantidade.Caption = "Qtde";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.000#";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "GridCol_Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Quantidade", "{0:#,##0.00######}")});
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 8;
            this.gridColumn_Quantidade.Width = 85;
            // 
            // gridColumn_Custo_Hoje_Unitario
            // 
            this.gridColumn_Custo_Hoje_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Hoje_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Hoje_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Hoje_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Hoje_Unitario.Caption = "Custo Unit. Hoje";
            this.gridColumn_Custo_Hoje_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Custo_Hoje_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Hoje_Unitario.FieldName = "GridCol_Custo_Hoje_Unitario";
            this.gridColumn_Custo_Hoje_Unitario.Name = "gridColumn_Custo_Hoje_Unitario";
            this.gridColumn_Custo_Hoje_Unitario.Visible = true;
            this.gridColumn_Custo_Hoje_Unitario.VisibleIndex = 9;
            this.gridColumn_Custo_Hoje_Unitario.Width = 105;
            // 
            // gridColumn_Custo_Hoje
            // 
            this.gridColumn_Custo_Hoje.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Hoje.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Hoje.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Hoje.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Hoje.Caption = "Custo Hoje";
            this.gridColumn_Custo_Hoje.DisplayFormat.FormatString = "N2";
            this.gridColumn_Custo_Hoje.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Hoje.FieldName = "GridCol_Custo_Hoje";
            this.gridColumn_Custo_Hoje.Name = "gridColumn_Custo_Hoje";
            this.gridColumn_Custo_Hoje.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Hoje", "{0:N2}")});
            this.gridColumn_Custo_Hoje.Visible = true;
            this.gridColumn_Custo_Hoje.VisibleIndex = 10;
            this.gridColumn_Custo_Hoje.Width = 110;
            // 
            // gridColumn_Custo_Estoque_Unitario
            // 
            this.gridColumn_Custo_Estoque_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Estoque_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Estoque_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Estoque_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Estoque_Unitario.Caption = "Custo Unit. no Estoque";
            this.gridColumn_Custo_Estoque_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Custo_Estoque_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Estoque_Unitario.FieldName = "GridCol_Custo_Estoque_Unitario";
            this.gridColumn_Custo_Estoque_Unitario.Name = "gridColumn_Custo_Estoque_Unitario";
            this.gridColumn_Custo_Estoque_Unitario.Visible = true;
            this.gridColumn_Custo_Estoque_Unitario.VisibleIndex = 11;
            this.gridColumn_Custo_Estoque_Unitario.Width = 120;
            // 
            // gridColumn_Custo_Novo_Unitario
            // 
            this.gridColumn_Custo_Novo_Unitario.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Novo_Unitario.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Novo_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Novo_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Novo_Unitario.Caption = "Custo Unit. Novo";
            this.gridColumn_Custo_Novo_Unitario.DisplayFormat.FormatString = "#,##0.0000######";
            this.gridColumn_Custo_Novo_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Novo_Unitario.FieldName = "GridCol_Custo_Novo_Unitario";
            this.gridColumn_Custo_Novo_Unitario.Name = "gridColumn_Custo_Novo_Unitario";
            this.gridColumn_Custo_Novo_Unitario.Visible = true;
            this.gridColumn_Custo_Novo_Unitario.VisibleIndex = 12;
            this.gridColumn_Custo_Novo_Unitario.Width = 105;
            // 
            // gridColumn_Custo_Novo
            // 
            this.gridColumn_Custo_Novo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Novo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Novo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Novo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Novo.Caption = "Custo Novo";
            this.gridColumn_Custo_Novo.DisplayFormat.FormatString = "N2";
            this.gridColumn_Custo_Novo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Novo.FieldName = "GridCol_Custo_Novo";
            this.gridColumn_Custo_Novo.Name = "gridColumn_Custo_Novo";
            this.gridColumn_Custo_Novo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Novo", "{0:N2}")});
            this.gridColumn_Custo_Novo.Visible = true;
            this.gridColumn_Custo_Novo.VisibleIndex = 13;
            this.gridColumn_Custo_Novo.Width = 110;
            // 
            // gridColumn_Diferenca
            // 
            this.gridColumn_Diferenca.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Diferenca.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca.Caption = "Diferença";
            this.gridColumn_Diferenca.DisplayFormat.FormatString = "N2";
            this.gridColumn_Diferenca.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca.FieldName = "GridCol_Diferenca";
            this.gridColumn_Diferenca.Name = "gridColumn_Diferenca";
            this.gridColumn_Diferenca.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Diferenca", "{0:N2}")});
            this.gridColumn_Diferenca.Visible = true;
            this.gridColumn_Diferenca.VisibleIndex = 14;
            this.gridColumn_Diferenca.Width = 110;
            // 
            // gridColumn_Diferenca_Percentual
            // 
            this.gridColumn_Diferenca_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Diferenca_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Diferenca_Percentual.Caption = "% Diferença";
            this.gridColumn_Diferenca_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Diferenca_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Diferenca_Percentual.FieldName = "GridCol_Diferenca_Percentual";
            this.gridColumn_Diferenca_Percentual.Name = "gridColumn_Diferenca_Percentual";
            this.gridColumn_Diferenca_Percentual.Visible = true;
            this.gridColumn_Diferenca_Percentual.VisibleIndex = 15;
            this.gridColumn_Diferenca_Percentual.Width = 85;
            // 
            // gridColumn_Observacao
            // 
            this.gridColumn_Observacao.Caption = "Observação";
            this.gridColumn_Observacao.FieldName = "GridCol_Observacao";
            this.gridColumn_Observacao.Name = "gridColumn_Observacao";
            this.gridColumn_Observacao.Visible = true;
            this.gridColumn_Observacao.VisibleIndex = 16;
            this.gridColumn_Observacao.Width = 300;
            // 
            // gridColumn_Total_Produto
            // 
            this.gridColumn_Total_Produto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Total_Produto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Produto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Total_Produto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Total_Produto.Caption = "@TOTAL_PRODUTO";
            this.gridColumn_Total_Produto.DisplayFormat.FormatString = "N2";
            this.gridColumn_Total_Produto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Total_Produto.FieldName = "GridCol_Total_Produto";
            this.gridColumn_Total_Produto.Name = "gridColumn_Total_Produto";
            this.gridColumn_Total_Produto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Produto", "{0:N2}")});
            this.gridColumn_Total_Produto.Width = 110;
            // 
            // gridColumn_ICMS_Destacado
            // 
            this.gridColumn_ICMS_Destacado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Destacado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Destacado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Destacado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Destacado.Caption = "@ICMS_DESTACADO";
            this.gridColumn_ICMS_Destacado.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_Destacado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Destacado.FieldName = "GridCol_ICMS_Destacado";
            this.gridColumn_ICMS_Destacado.Name = "gridColumn_ICMS_Destacado";
            this.gridColumn_ICMS_Destacado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_ICMS_Destacado", "{0:N2}")});
            this.gridColumn_ICMS_Destacado.Width = 110;
            // 
            // gridColumn_IPI_Destacado
            // 
            this.gridColumn_IPI_Destacado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_IPI_Destacado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Destacado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Destacado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Destacado.Caption = "@IPI_DESTACADO";
            this.gridColumn_IPI_Destacado.DisplayFormat.FormatString = "N2";
            this.gridColumn_IPI_Destacado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Destacado.FieldName = "GridCol_IPI_Destacado";
            this.gridColumn_IPI_Destacado.Name = "gridColumn_IPI_Destacado";
            this.gridColumn_IPI_Destacado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_IPI_Destacado", "{0:N2}")});
            this.gridColumn_IPI_Destacado.Width = 110;
            // 
            // gridColumn_ICMS_ST
            // 
            this.gridColumn_ICMS_ST.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_ST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_ST.Caption = "@ICMS_ST";
            this.gridColumn_ICMS_ST.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_ST.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_ST.FieldName = "GridCol_ICMS_ST";
            this.gridColumn_ICMS_ST.Name = "gridColumn_ICMS_ST";
            this.gridColumn_ICMS_ST.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_ICMS_ST", "{0:N2}")});
            this.gridColumn_ICMS_ST.Width = 100;
            // 
            // gridColumn_ICMS_Credito
            // 
            this.gridColumn_ICMS_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_ICMS_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_ICMS_Credito.Caption = "@ICMS_CREDITO";
            this.gridColumn_ICMS_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_ICMS_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_ICMS_Credito.FieldName = "GridCol_ICMS_Credito";
            this.gridColumn_ICMS_Credito.Name = "gridColumn_ICMS_Credito";
            this.gridColumn_ICMS_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_ICMS_Credito", "{0:N2}")});
            this.gridColumn_ICMS_Credito.Width = 110;
            // 
            // gridColumn_IPI_Credito
            // 
            this.gridColumn_IPI_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_IPI_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_IPI_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_IPI_Credito.Caption = "@IPI_CREDITO";
            this.gridColumn_IPI_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_IPI_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_IPI_Credito.FieldName = "GridCol_IPI_Credito";
            this.gridColumn_IPI_Credito.Name = "gridColumn_IPI_Credito";
            this.gridColumn_IPI_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_IPI_Credito", "{0:N2}")});
            this.gridColumn_IPI_Credito.Width = 100;
            // 
            // gridColumn_PIS_Credito
            // 
            this.gridColumn_PIS_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_PIS_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_PIS_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_PIS_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_PIS_Credito.Caption = "@PIS_CREDITO";
            this.gridColumn_PIS_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_PIS_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PIS_Credito.FieldName = "GridCol_PIS_Credito";
            this.gridColumn_PIS_Credito.Name = "gridColumn_PIS_Credito";
            this.gridColumn_PIS_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_PIS_Credito", "{0:N2}")});
            this.gridColumn_PIS_Credito.Width = 100;
            // 
            // gridColumn_COFINS_Credito
            // 
            this.gridColumn_COFINS_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_COFINS_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_COFINS_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_COFINS_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_COFINS_Credito.Caption = "@COFINS_CREDITO";
            this.gridColumn_COFINS_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_COFINS_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_COFINS_Credito.FieldName = "GridCol_COFINS_Credito";
            this.gridColumn_COFINS_Credito.Name = "gridColumn_COFINS_Credito";
            this.gridColumn_COFINS_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_COFINS_Credito", "{0:N2}")});
            this.gridColumn_COFINS_Credito.Width = 110;
            // 
            // gridColumn_Frete
            // 
            this.gridColumn_Frete.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Frete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Frete.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Frete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Frete.Caption = "@FRETE";
            this.gridColumn_Frete.DisplayFormat.FormatString = "N2";
            this.gridColumn_Frete.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Frete.FieldName = "GridCol_Frete";
            this.gridColumn_Frete.Name = "gridColumn_Frete";
            this.gridColumn_Frete.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Frete", "{0:N2}")});
            this.gridColumn_Frete.Width = 90;
            // 
            // gridColumn_Seguro
            // 
            this.gridColumn_Seguro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Seguro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Seguro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Seguro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Seguro.Caption = "@SEGURO";
            this.gridColumn_Seguro.DisplayFormat.FormatString = "N2";
            this.gridColumn_Seguro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Seguro.FieldName = "GridCol_Seguro";
            this.gridColumn_Seguro.Name = "gridColumn_Seguro";
            this.gridColumn_Seguro.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Seguro", "{0:N2}")});
            this.gridColumn_Seguro.Width = 90;
            // 
            // gridColumn_Despesas
            // 
            this.gridColumn_Despesas.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Despesas.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Despesas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Despesas.Caption = "@DESPESAS";
            this.gridColumn_Despesas.DisplayFormat.FormatString = "N2";
            this.gridColumn_Despesas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Despesas.FieldName = "GridCol_Despesas";
            this.gridColumn_Despesas.Name = "gridColumn_Despesas";
            this.gridColumn_Despesas.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Despesas", "{0:N2}")});
            this.gridColumn_Despesas.Width = 90;
            // 
            // gridColumn_Desconto
            // 
            this.gridColumn_Desconto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Desconto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Desconto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Desconto.Caption = "@DESCONTO";
            this.gridColumn_Desconto.DisplayFormat.FormatString = "N2";
            this.gridColumn_Desconto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Desconto.FieldName = "GridCol_Desconto";
            this.gridColumn_Desconto.Name = "gridColumn_Desconto";
            this.gridColumn_Desconto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Desconto", "{0:N2}")});
            this.gridColumn_Desconto.Width = 90;
            // 
            // gridColumn_Acrescimo_ICMS
            // 
            this.gridColumn_Acrescimo_ICMS.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Acrescimo_ICMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Acrescimo_ICMS.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Acrescimo_ICMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Acrescimo_ICMS.Caption = "@ACRESCIMO_ICMS";
            this.gridColumn_Acrescimo_ICMS.DisplayFormat.FormatString = "N2";
            this.gridColumn_Acrescimo_ICMS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Acrescimo_ICMS.FieldName = "GridCol_Acrescimo_ICMS";
            this.gridColumn_Acrescimo_ICMS.Name = "gridColumn_Acrescimo_ICMS";
            this.gridColumn_Acrescimo_ICMS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Acrescimo_ICMS", "{0:N2}")});
            this.gridColumn_Acrescimo_ICMS.Width = 110;
            // 
            // gridColumn_Custo_Medio
            // 
            this.gridColumn_Custo_Medio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Custo_Medio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Medio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Custo_Medio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Custo_Medio.Caption = "@CUSTO_MEDIO";
            this.gridColumn_Custo_Medio.DisplayFormat.FormatString = "N2";
            this.gridColumn_Custo_Medio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo_Medio.FieldName = "GridCol_Custo_Medio";
            this.gridColumn_Custo_Medio.Name = "gridColumn_Custo_Medio";
            this.gridColumn_Custo_Medio.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Custo_Medio", "{0:N2}")});
            this.gridColumn_Custo_Medio.Width = 110;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Formula,
            this.layoutControlItem_Resumo,
            this.emptySpaceItem_Opcoes,
            this.layoutControlItem_Opcoes,
            this.layoutControlItem_Itens});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 600);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Formula
            // 
            this.layoutControlItem_Formula.Control = this.labelControl_Formula;
            this.layoutControlItem_Formula.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Formula.Name = "layoutControlItem_Formula";
            this.layoutControlItem_Formula.Size = new System.Drawing.Size(1000, 24);
            this.layoutControlItem_Formula.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Formula.TextVisible = false;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1000, 60);
            this.layoutControlItem_Resumo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // emptySpaceItem_Opcoes
            // 
            this.emptySpaceItem_Opcoes.Location = new System.Drawing.Point(0, 84);
            this.emptySpaceItem_Opcoes.Name = "emptySpaceItem_Opcoes";
            this.emptySpaceItem_Opcoes.Size = new System.Drawing.Size(633, 36);
            // 
            // layoutControlItem_Opcoes
            // 
            this.layoutControlItem_Opcoes.Control = this.caltarixOpcoesGridView_Itens;
            this.layoutControlItem_Opcoes.Location = new System.Drawing.Point(633, 84);
            this.layoutControlItem_Opcoes.MaxSize = new System.Drawing.Size(367, 36);
            this.layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(367, 36);
            this.layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            this.layoutControlItem_Opcoes.Size = new System.Drawing.Size(367, 36);
            this.layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Opcoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Opcoes.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            this.layoutControlItem_Itens.Control = this.gridControl_Itens;
            this.layoutControlItem_Itens.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            this.layoutControlItem_Itens.Size = new System.Drawing.Size(1000, 480);
            this.layoutControlItem_Itens.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Itens.TextVisible = false;
            // 
            // uscTipo_Movimento_Custo_Simulador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTipo_Movimento_Custo_Simulador";
            this.Size = new System.Drawing.Size(1000, 600);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Itens)).EndInit();
            this.ResumeLayout(false);
            }

            #endregion

            private DevExpress.XtraLayout.LayoutControl layoutControl1;
            private DevExpress.XtraLayout.LayoutControlGroup Root;
            private DevExpress.XtraEditors.LabelControl labelControl_Formula;
            private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
            /// <summary>
            /// Options bar bound to gridView_Itens in Inicializar_Componentes; it loads and saves
            /// that view's layouts under myGrid_Layout_ID.
            /// </summary>
            private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Itens;
            private DevExpress.XtraGrid.GridControl gridControl_Itens;
            /// <summary>
            /// ShowFooter is on, so each column with a Sum summary item shows its total under the
            /// grid.
            /// </summary>
            private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
            /// <summary>
            /// This column is not set Visible, so it starts hidden; the Colunas button can show it,
            /// and Abrir_Nota reads GridCol_Nota_ID from the row either way.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota_ID;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Entrada;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emitente;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Creditos;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto;
            /// <summary>
            /// Quantity uses a footer sum with up to eight decimals, a different format from the N2
            /// sums of the money columns.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Hoje_Unitario;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Hoje;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Estoque_Unitario;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Novo_Unitario;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Novo;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca;
            /// <summary>
            /// Unlike the absolute cost and difference columns, this percentage column has no
            /// footer sum.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Diferenca_Percentual;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacao;
            /// <summary>
            /// Columns from here to Custo_Medio start hidden, have @-style captions and carry
            /// footer sums, so they appear with totals once shown through the Colunas button.
            /// </summary>
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Produto;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Destacado;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Destacado;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_ST;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ICMS_Credito;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IPI_Credito;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PIS_Credito;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_COFINS_Credito;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Frete;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Seguro;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesas;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acrescimo_ICMS;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo_Medio;
            private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formula;
            private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
            private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Opcoes;
            private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
            private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        #endregion
    }
}
