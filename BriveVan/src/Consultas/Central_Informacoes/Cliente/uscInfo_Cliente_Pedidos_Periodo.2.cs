/*
 * Shows a customer's sales orders for a period and branch in a read-only grid, and opens a chosen
 * order in its own information form. The constructor takes the customer, builds the designer
 * layout, styles the grid and wires the order button. The host first calls
 * CALTARIX_Aplicar_Contexto, which only stores the dates and branch in fields. It then calls
 * CALTARIX_Atualizar, which passes those fields and the customer to a stored procedure and binds
 * the table it returns. The button handler reads the selo_id of whatever row has focus after that
 * binding.
 */
using BriveVan.Componentes;

using BriveVan.Componentes.Extensoes;

using System;

using System.Data.SqlClient;

using System.Windows.Forms;

using DevExpress.XtraEditors;

using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    public class uscInfo_Cliente_Pedidos_Periodo : DevExpress.XtraEditors.XtraUserControl, Central_Informacoes.IInfo_Contexto
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so every refresh queries the same
        /// customer.
        /// </summary>
        private clsCliente myCliente;

        /// <summary>
        /// Stays DateTime.MinValue until CALTARIX_Aplicar_Contexto runs, and is then passed to the
        /// procedure as given.
        /// </summary>
        private System.DateTime myData_Inicial = DateTime.MinValue;

        private System.DateTime myData_Final = DateTime.MinValue;

        /// <summary>
        /// Null until a context is applied, and the host may also pass null, so every reader must
        /// allow for it.
        /// </summary>
        private clsFilial myFilial = null;

        public uscInfo_Cliente_Pedidos_Periodo(clsCliente cliente)
        {
            // The customer must be set before any refresh, because CALTARIX_Atualizar reads
            // myCliente.ID without a null check.
            myCliente = cliente;
            // InitializeComponent must run first, because Inicializar_Componentes and the handler
            // below use gridView_Consulta, caltarixOpcoesGridView_Principal and
            // simpleButton_Info_Pedido, which are null until the designer code creates them.
            InitializeComponent();
            Inicializar_Componentes();
            // Attached once per instance; the focused-row check inside is the only guard before an
            // order is opened.
            simpleButton_Info_Pedido.Click += (s, e) =>
            {
                // A negative handle means no data row is focused (empty grid or a group row), so
                // there is no order ID to open.
                if (gridView_Consulta.FocusedRowHandle < 0)
                    return;

                Util.Trabalho.Iniciar(true);
                // Only ID is set on this order object before it is handed to frmInfo_PV.Carregar.
                clsPedido_Venda pedido = new clsPedido_Venda(null);
                // The order is identified by the hidden selo_id column of the focused row, so that
                // column must stay in the grid's column set even when it is not visible.
                pedido.ID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("selo_id"));
                // A new form is created on each click and shown modally, so this panel waits until
                // the user closes it.
                Central_Informacoes.Pedido_Venda.frmInfo_PV frm_ = new Pedido_Venda.frmInfo_PV();
                frm_.Carregar(pedido);
                // The busy indicator is ended before ShowDialog, because the dialog blocks until
                // closed and the wait state would otherwise stay on the whole time.
                Util.Trabalho.Descansar();
                frm_.ShowDialog();
            };

        }

        /// <summary>
        /// Applies the shared grid styling and binds the options bar to the grid, once, after the
        /// designer layout exists. The grid is made non-editable, and the footer is shown so that
        /// the summaries that InitializeComponent defines on the order, value and balance columns
        /// are visible.
        /// </summary>
        void Inicializar_Componentes()
        {
            
            //---> GridView
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });

            //---> Opções
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            // This overrides the designer settings, so the export, print and column buttons are
            // shown for the main grid.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // The mark, unmark, edit and process buttons stay hidden to match a grid that is
            // read-only and has no selection checkboxes; expand and collapse are hidden as well.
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
        /// Always true, so this panel always takes a period and a branch from the surrounding
        /// information screen.
        /// </summary>
        public bool CALTARIX_Usa_Periodo
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always true, like CALTARIX_Usa_Periodo, so the host is expected to supply a branch
        /// through CALTARIX_Aplicar_Contexto.
        /// </summary>
        public bool CALTARIX_Usa_Filial
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only stores the context; the grid is reloaded only when CALTARIX_Atualizar is called
        /// afterwards.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            // Values are kept exactly as given: no order between the two dates is enforced, and a
            // null branch stays null.
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        /// <summary>
        /// Runs the stored procedure with the stored customer, period and branch, and replaces the
        /// grid's DataSource with its first table. On any exception the grid keeps its previous
        /// DataSource, because that assignment is the last step of the try block.
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            // The busy state begins before the connection is built, so a failing connection
            // constructor is still covered by the finally block that ends it.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient Conexao = null;
            try
            {
                // A new connection is built from the logon connection string on every refresh and
                // is not kept between calls.
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var Parametros = new CALTARIX.Stored_Procedure("sp_uscInfo_Cliente_Pedidos_Periodo_Atualiza_Grid");
                // The stored procedure gets the customer ID, period bounds and branch exactly as
                // last set by CALTARIX_Aplicar_Contexto; if that was never called, both dates are
                // still DateTime.MinValue.
                Parametros.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, myCliente.ID);
                Parametros.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, myData_Inicial);
                Parametros.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, myData_Final);
                // A null branch is sent as DBNull so the procedure receives SQL NULL rather than
                // failing on myFilial.ID.
                Parametros.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, myFilial == null ? DBNull.Value : (object)myFilial.ID);
                // The procedure runs here; its result is read back through
                // Parametros.Retorno_DataSet on the next line.
                Conexao.Carregar_Stored_Procedure(Parametros);
                // Only the first result table is bound; the grid columns expect fields such as
                // selo_id, selo_valu and Saldo_A_Faturar by name, so renaming them in the
                // procedure leaves the matching columns empty.
                gridControl_Consulta.DataSource = Parametros.Retorno_DataSet.Tables[0];
            }

            catch (Exception ex)
            {
                // The busy state is ended here and again in finally, so it is released on both the
                // success and the error path.
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                // The exception is handed to Util.Erros.Processar_Erro and not rethrown, so the
                // host's call returns normally.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it reached the Open state; a failure in the
                // constructor leaves Conexao null and skips the close.
                if (Conexao != null && Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    Conexao.Fechar();
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, then lets the
        /// base class dispose the child controls.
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
        /// Designer-built layout: an options panel holding the info label, the order button and the
        /// options bar, and a grid whose twelve columns bind by FieldName to the procedure's
        /// columns. Texts, sizes and summary kinds come from the resource file. Under {0:N2} a
        /// Perc_Faturado of 87.456 shows as 87.46, under {0:N0} a Qtde_Itens of 12 shows as 12, and
        /// Valor and Saldo_A_Faturar use two-decimal currency.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Pedidos_Periodo));
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Info_Pedido = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Perc_Faturado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_A_Faturar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_selo_id = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_Opcoes.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes.Controls.Add(this.simpleButton_Info_Pedido);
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
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton_Info_Pedido
            // 
            this.simpleButton_Info_Pedido.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Info_Pedido.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.simpleButton_Info_Pedido, "simpleButton_Info_Pedido");
            this.simpleButton_Info_Pedido.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Info_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Info_Pedido.ImageOptions.SvgImage")));
            this.simpleButton_Info_Pedido.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Info_Pedido.Name = "simpleButton_Info_Pedido";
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
            this.gridColumn_Pedido,
            this.gridColumn_Emissao,
            this.gridColumn_Situacao,
            this.gridColumn_Vendedor,
            this.gridColumn_Valor,
            this.gridColumn_Perc_Faturado,
            this.gridColumn_Saldo_A_Faturar,
            this.gridColumn_Qtde_Itens,
            this.gridColumn_Dias,
            this.gridColumn_Filial,
            this.gridColumn_Tipo_Movimento,
            this.gridColumn_selo_id});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Pedido
            // 
            this.gridColumn_Pedido.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Pedido, "gridColumn_Pedido");
            this.gridColumn_Pedido.FieldName = "selo_docu_numb";
            this.gridColumn_Pedido.Name = "gridColumn_Pedido";
            this.gridColumn_Pedido.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Pedido.Summary"))), resources.GetString("gridColumn_Pedido.Summary1"), resources.GetString("gridColumn_Pedido.Summary2"))});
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
            this.gridColumn_Emissao.FieldName = "selo_regi_date";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.OptionsColumn.FixedWidth = true;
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
            // gridColumn_Vendedor
            // 
            resources.ApplyResources(this.gridColumn_Vendedor, "gridColumn_Vendedor");
            this.gridColumn_Vendedor.FieldName = "Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Valor, "gridColumn_Valor");
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "selo_valu";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Valor.Summary"))), resources.GetString("gridColumn_Valor.Summary1"), resources.GetString("gridColumn_Valor.Summary2"))});
            // 
            // gridColumn_Perc_Faturado
            // 
            this.gridColumn_Perc_Faturado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Perc_Faturado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Perc_Faturado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Perc_Faturado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Perc_Faturado, "gridColumn_Perc_Faturado");
            this.gridColumn_Perc_Faturado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Perc_Faturado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Perc_Faturado.FieldName = "Perc_Faturado";
            this.gridColumn_Perc_Faturado.Name = "gridColumn_Perc_Faturado";
            this.gridColumn_Perc_Faturado.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Saldo_A_Faturar
            // 
            this.gridColumn_Saldo_A_Faturar.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_A_Faturar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_A_Faturar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_A_Faturar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Saldo_A_Faturar, "gridColumn_Saldo_A_Faturar");
            this.gridColumn_Saldo_A_Faturar.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Saldo_A_Faturar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_A_Faturar.FieldName = "Saldo_A_Faturar";
            this.gridColumn_Saldo_A_Faturar.Name = "gridColumn_Saldo_A_Faturar";
            this.gridColumn_Saldo_A_Faturar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_A_Faturar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn_Saldo_A_Faturar.Summary"))), resources.GetString("gridColumn_Saldo_A_Faturar.Summary1"), resources.GetString("gridColumn_Saldo_A_Faturar.Summary2"))});
            // 
            // gridColumn_Qtde_Itens
            // 
            this.gridColumn_Qtde_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Qtde_Itens, "gridColumn_Qtde_Itens");
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Qtde_Itens.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Itens.FieldName = "Qtde_Itens";
            this.gridColumn_Qtde_Itens.Name = "gridColumn_Qtde_Itens";
            this.gridColumn_Qtde_Itens.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumn_Dias, "gridColumn_Dias");
            this.gridColumn_Dias.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Dias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Dias.FieldName = "Dias_Desde_Emissao";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Filial
            // 
            resources.ApplyResources(this.gridColumn_Filial, "gridColumn_Filial");
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_Tipo_Movimento
            // 
            resources.ApplyResources(this.gridColumn_Tipo_Movimento, "gridColumn_Tipo_Movimento");
            this.gridColumn_Tipo_Movimento.FieldName = "Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.Name = "gridColumn_Tipo_Movimento";
            this.gridColumn_Tipo_Movimento.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn_selo_id
            // 
            resources.ApplyResources(this.gridColumn_selo_id, "gridColumn_selo_id");
            this.gridColumn_selo_id.FieldName = "selo_id";
            this.gridColumn_selo_id.Name = "gridColumn_selo_id";
            // 
            // uscInfo_Cliente_Pedidos_Periodo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Name = "uscInfo_Cliente_Pedidos_Periodo";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Info_Pedido;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Perc_Faturado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_A_Faturar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_selo_id;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
