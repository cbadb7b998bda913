/*
 * Shows the receivable bills of one customer in a read-only DevExpress grid. The constructor keeps
 * the customer, builds the designer controls, applies the grid and toolbar options, and wires the
 * detail button. The host first passes a branch to CALTARIX_Aplicar_Contexto, then calls
 * CALTARIX_Atualizar. That method runs a stored procedure for the customer and branch and binds
 * the first returned table to the grid. The detail button then opens the bill screen for the
 * focused row's tore_id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using static BriveVan.Util;
using BriveVan.Componentes;

namespace BriveVan.Consultas.Central_Informacoes.Cliente {
    /// <summary>
    /// Receivable bills panel for a single customer, filtered only by the branch set through
    /// CALTARIX_Aplicar_Contexto and loaded on CALTARIX_Atualizar.
    /// </summary>
    public class uscInfo_Cliente_Titulos : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto {
        private clsCliente myCliente;

        /// <summary>
        /// Part of IInfo_Contexto; false matches CALTARIX_Aplicar_Contexto discarding both dates.
        /// </summary>
        public bool CALTARIX_Usa_Periodo {
            get { return false; }
        }

        /// <summary>
        /// True because myFilial is the only context value this control keeps and sends to the
        /// query.
        /// </summary>
        public bool CALTARIX_Usa_Filial {
            get { return true; }
        }

        /// <summary>
        /// The customer is stored before the controls are built, and CALTARIX_Atualizar reads its
        /// ID, so it must not be null.
        /// </summary>
        public uscInfo_Cliente_Titulos(clsCliente cliente) {
            myCliente = cliente;
            InitializeComponent();
            // Must follow InitializeComponent, because it dereferences gridView_Consulta and the
            // toolbar, which stay null until the designer code creates them.
            Inicializar_Componentes();

            simpleButton_Detalhar_Titulo.Click += (s, e) => {
                // A negative handle means no data row is focused, such as an empty grid or a group
                // row, so the button does nothing.
                if (gridView_Consulta.FocusedRowHandle < 0) return;
                // Convert.ToInt32 throws if the focused row's tore_id is DBNull or not numeric.
                int idTitulo = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("tore_id"));
                // Navegacao_Rapida returns its failure as an Exception instead of throwing, so the
                // result is checked here. FindForm() yields the form that contains this control,
                // or null if it sits on none.
                Exception ex = Navegacao_Rapida.Detalhar_Tela_Titulo_Receber(FindForm(), idTitulo, false);
                if (ex != null) Erros.Processar_Erro(ex, null);
            };
        }

        private void Inicializar_Componentes() {
            // Editavel False and no checkbox selection make the grid display-only, which is why
            // the toolbar below hides its mark, unmark, edit and process buttons.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False, Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False, Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True, Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false, Permitir_Filtrar_Coluna = true
            };
            // The grid options are applied in code after InitializeComponent so they override the
            // designer settings; the toolbar then gets the view to control, exposing only the
            // column chooser, export and print buttons.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, atributos);
            // The designer leaves this as null, so without this line the column, export and print
            // buttons would have no view to act on.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>
        /// Holds the last branch passed in and is reused by every later CALTARIX_Atualizar until
        /// the context is applied again; null until then.
        /// </summary>
        private clsFilial myFilial = null;

        /// <summary>
        /// Only stores the branch and loads nothing, so the host must call CALTARIX_Atualizar
        /// afterwards for the grid to reflect it.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial) {
            // The date range is ignored because CALTARIX_Usa_Periodo is false; only the branch
            // filters this list.
            myFilial = objFilial;
        }

        public void CALTARIX_Atualizar() {
            // Started before the connection is opened so the indicator covers the whole query; the
            // finally block releases it.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            // Declared outside the try so the finally block can still reach it to close it.
            ConexaoSqlClient myConexao = null;
            try {
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                Stored_Procedure myProc = new Stored_Procedure("sp_uscInfo_Cliente_Titulos_Atualiza_Grid");

                // A null myCliente throws here; the catch below reports it and the grid is left
                // unchanged.
                myProc.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, myCliente.ID, false);
                // With no branch in context the parameter goes as DBNull, and the procedure is
                // then expected to return bills for every branch of the customer.
                myProc.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, myFilial != null ? (object)myFilial.ID : DBNull.Value, false);

                // Runs the procedure on this connection; its rows are then read from
                // myProc.Retorno_DataSet, not returned by this call.
                myConexao.Carregar_Stored_Procedure(myProc);
                // Only the first result table is bound; the column field names in
                // InitializeComponent must match its column names, including tore_id, which the
                // detail button reads.
                gridControl_Consulta.DataSource = myProc.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex) {
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                // Errors are reported rather than rethrown. Because DataSource is assigned only
                // after a successful load, a failed refresh leaves the previous rows on screen.
                // For example, a branch change followed by a failing query still shows the old
                // branch's bills.
                Erros.Processar_Erro(ex, null);
            }
            finally {
                // The close is guarded because construction of the connection may have thrown,
                // leaving it null, or the stored procedure may have failed before the connection
                // opened.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();
                // The busy indicator is released here on every path, so on failure it is also
                // released once in the catch before the error is reported; both calls are needed
                // for the indicator to clear before the error dialog and after a successful load.
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container on explicit disposal; base.Dispose then disposes the
        /// child controls added in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar_Titulo;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Atraso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Faixa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Original;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Carteira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Forma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        /// <summary>
        /// The detail button reads tore_id from the focused row by field name, so the lookup
        /// depends on that field name in the result table, not on this column object.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_tore_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_fiou_id;

        /// <summary>
        /// Captions, sizes, layout and summary types come from the resource file through
        /// ApplyResources, so changing a column's caption or summary means editing the resources,
        /// not this method. Layout is suspended while the controls are built and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Titulos));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Detalhar_Titulo = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Titulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Atraso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Faixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Forma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_tore_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_fiou_id = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Detalhar_Titulo);
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Principal);
            resources.ApplyResources(this.panelControl_Opcoes, "panelControl_Opcoes");
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton_Detalhar_Titulo
            // 
            this.simpleButton_Detalhar_Titulo.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Detalhar_Titulo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.simpleButton_Detalhar_Titulo, "simpleButton_Detalhar_Titulo");
            this.simpleButton_Detalhar_Titulo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar_Titulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhar_Titulo.ImageOptions.SvgImage")));
            this.simpleButton_Detalhar_Titulo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Detalhar_Titulo.Name = "simpleButton_Detalhar_Titulo";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            resources.ApplyResources(this.caltarixOpcoesGridView_Principal, "caltarixOpcoesGridView_Principal");
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            // 
            // gridControl_Consulta
            // 
            resources.ApplyResources(this.gridControl_Consulta, "gridControl_Consulta");
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Titulo,
            this.gridColumn_Situacao,
            this.gridColumn_Vencimento,
            this.gridColumn_Dias_Atraso,
            this.gridColumn_Faixa,
            this.gridColumn_Vendedor,
            this.gridColumn_Saldo,
            this.gridColumn_Valor_Original,
            this.gridColumn_Emissao,
            this.gridColumn_Nota,
            this.gridColumn_Pedido,
            this.gridColumn_Carteira,
            this.gridColumn_Forma,
            this.gridColumn_Filial,
            this.gridColumn_tore_id,
            this.gridColumn_fiou_id});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn_Titulo
            // 
            resources.ApplyResources(this.gridColumn_Titulo, "gridColumn_Titulo");
            this.gridColumn_Titulo.FieldName = "tore_docu_numb";
            this.gridColumn_Titulo.Name = "gridColumn_Titulo";
            this.gridColumn_Titulo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Titulo.Summary"))), resources.GetString("gridColumn_Titulo.Summary1"), resources.GetString("gridColumn_Titulo.Summary2"))});
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Situacao, "gridColumn_Situacao");
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Vencimento, "gridColumn_Vencimento");
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "tore_due__date";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Dias_Atraso
            // 
            this.gridColumn_Dias_Atraso.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias_Atraso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias_Atraso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Dias_Atraso, "gridColumn_Dias_Atraso");
            this.gridColumn_Dias_Atraso.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias_Atraso.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias_Atraso.FieldName = "Dias_Atraso";
            this.gridColumn_Dias_Atraso.Name = "gridColumn_Dias_Atraso";
            this.gridColumn_Dias_Atraso.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Faixa
            // 
            resources.ApplyResources(this.gridColumn_Faixa, "gridColumn_Faixa");
            this.gridColumn_Faixa.FieldName = "Faixa";
            this.gridColumn_Faixa.Name = "gridColumn_Faixa";
            this.gridColumn_Faixa.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Vendedor
            // 
            resources.ApplyResources(this.gridColumn_Vendedor, "gridColumn_Vendedor");
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Saldo, "gridColumn_Saldo");
            this.gridColumn_Saldo.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "Saldo_Aberto";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Saldo.Summary"))), resources.GetString("gridColumn_Saldo.Summary1"), resources.GetString("gridColumn_Saldo.Summary2"))});
            // 
            // gridColumn_Valor_Original
            // 
            this.gridColumn_Valor_Original.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Original.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Original.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Original.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor_Original, "gridColumn_Valor_Original");
            this.gridColumn_Valor_Original.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor_Original.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Original.FieldName = "Valor_Original";
            this.gridColumn_Valor_Original.Name = "gridColumn_Valor_Original";
            this.gridColumn_Valor_Original.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Original.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor_Original.Summary"))), resources.GetString("gridColumn_Valor_Original.Summary1"), resources.GetString("gridColumn_Valor_Original.Summary2"))});
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Emissao, "gridColumn_Emissao");
            this.gridColumn_Emissao.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "tore_prin_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Nota
            // 
            resources.ApplyResources(this.gridColumn_Nota, "gridColumn_Nota");
            this.gridColumn_Nota.FieldName = "Nota";
            this.gridColumn_Nota.Name = "gridColumn_Nota";
            this.gridColumn_Nota.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Pedido
            // 
            resources.ApplyResources(this.gridColumn_Pedido, "gridColumn_Pedido");
            this.gridColumn_Pedido.FieldName = "Pedido";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Carteira
            // 
            resources.ApplyResources(this.gridColumn_Carteira, "gridColumn_Carteira");
            this.gridColumn_Carteira.FieldName = "Carteira";
            this.gridColumn_Carteira.Name = "gridColumn_Carteira";
            this.gridColumn_Carteira.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Forma
            // 
            resources.ApplyResources(this.gridColumn_Forma, "gridColumn_Forma");
            this.gridColumn_Forma.FieldName = "Forma_Pagamento";
            this.gridColumn_Forma.Name = "gridColumn_Forma";
            this.gridColumn_Forma.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Filial
            // 
            resources.ApplyResources(this.gridColumn_Filial, "gridColumn_Filial");
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_tore_id
            // 
            resources.ApplyResources(this.gridColumn_tore_id, "gridColumn_tore_id");
            this.gridColumn_tore_id.FieldName = "tore_id";
            this.gridColumn_tore_id.Name = "gridColumn_tore_id";
            // 
            // gridColumn_fiou_id
            // 
            resources.ApplyResources(this.gridColumn_fiou_id, "gridColumn_fiou_id");
            this.gridColumn_fiou_id.FieldName = "fiou_id";
            this.gridColumn_fiou_id.Name = "gridColumn_fiou_id";
            // 
            // uscInfo_Cliente_Titulos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Cliente_Titulos";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
