/*
 * A user control that compares counted serial or lot balances of an inventory with book stock for
 * the same product and lot, and shows them in a grid. A click on the refresh button runs
 * Atualizar_Grid, which builds one of two SQL queries, loads the result and binds its first table
 * to the grid. If the inventory has no stock update date, book stock is summed live from
 * kardex_lote up to Data_Base; otherwise the balances stored on the count lines are read. The
 * radio group can limit either query to rows whose difference is non-zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Inventario;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    public class uscContagem_Num_Serie_Diferencas : DevExpress.XtraEditors.XtraUserControl
    {
        #region Propriedades

        /// <summary>
        /// Cutoff day for the live kardex sum, read only when Inventario.Data_Atualizacao_Estoque
        /// is DateTime.MinValue; the time part is replaced by 23:59:59, so every movement on that
        /// day is counted.
        /// </summary>
        public DateTime Data_Base { get; set; }

        /// <summary>
        /// Must be set before the first refresh: Atualizar_Grid reads its Pkey, Almoxarifado.Pkey,
        /// Restricao_WHERE and Data_Atualizacao_Estoque without null checks.
        /// </summary>
        public clsInventario Inventario { get; set; }

        #endregion

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes works on the grid
        /// view and options panel it creates; the grid stays empty until the refresh button is
        /// clicked.
        /// </summary>
        public uscContagem_Num_Serie_Diferencas()
        {
            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Atualizar_Grid.Click += (s, e) => Atualizar_Grid();
        }

        /// <summary>
        /// Applies the grid display attributes and links the options panel to gridView_Itens at
        /// runtime, since the designer leaves its controlled view null; only the columns, export
        /// and print buttons stay visible.
        /// </summary>
        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridAttrs = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Itens, gridAttrs);

            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Itens;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
        /// O'Brien becomes O''Brien.
        /// </summary>
        private static String Texto_Sql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// The work indicator is started on the grid before querying and released in finally, so it
        /// is released whether the load succeeds or fails.
        /// </summary>
        private void Atualizar_Grid()
        {
            ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Itens);

            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                StringBuilder sb = null;
                DataSet dt = null;

                // MinValue is the condition for the live comparison; any other date switches to
                // the stored kardex balances in the else branch.
                if (Inventario.Data_Atualizacao_Estoque == DateTime.MinValue)
                {
                    sb = new StringBuilder();

                    sb.AppendLine("SELECT");
                    // Each output column takes the kardex side first and falls back to the counted
                    // side, because the FULL OUTER JOIN below leaves one side null for unmatched
                    // rows.
                    sb.AppendLine("    RTRIM(LTRIM(ISNULL(Produto_Retrativo.prod_bar__code, Produto_Estoque.prod_bar__code))) AS prod_bar__code,");
                    sb.AppendLine("    ISNULL(");
                    sb.AppendLine("        (SELECT TOP 1 disp_refe FROM Distributor_Product WHERE disp_prod_fkey = Produto_Retrativo.prod_pkey),");
                    sb.AppendLine("        (SELECT TOP 1 disp_refe FROM Distributor_Product WHERE disp_prod_fkey = Produto_Estoque.prod_pkey)");
                    sb.AppendLine("    ) AS Ref_Forn,");
                    sb.AppendLine("    ISNULL(Produto_Retrativo.prod_desc, Produto_Estoque.prod_desc) AS prod_desc,");
                    sb.AppendLine("    ISNULL(Estoque_Retroativo.estoque_retr_lote, Inventario.ivt1l_lote_numero) AS Lote,");
                    // Missing balances become 0 so the difference is always computable: a lot
                    // counted as 3 with no stock row gives Em_Estoque 0 and Diferenca 3; a lot
                    // with stock 2 that was not counted gives Contado 0 and Diferenca -2.
                    sb.AppendLine("    ISNULL(Inventario.ivt1l_lote_saldo, 0) AS ivt1l_lote_saldo,");
                    sb.AppendLine("    ISNULL(Estoque_Retroativo.estoque_retr_saldo, 0) AS Em_Estoque,");
                    sb.AppendLine("    ISNULL(Inventario.ivt1l_lote_saldo, 0) - ISNULL(Estoque_Retroativo.estoque_retr_saldo, 0) AS Diferenca ");
                    sb.AppendLine("FROM (");
                    sb.AppendLine("    SELECT");
                    sb.AppendLine("        kard_almx_fkey AS estoque_retr_almx_fkey,");
                    sb.AppendLine("        klot_prod_fkey AS estoque_retr_prod_fkey,");
                    sb.AppendLine("        klot_lote_numero_fkey AS estoque_retr_lote,");
                    // Net balance per warehouse, product and lot: 'E' rows add, 'S' rows subtract,
                    // any other type adds 0; e.g. E 10 and S 4 give 6.
                    sb.AppendLine("        SUM(");
                    sb.AppendLine("            CASE");
                    sb.AppendLine("                WHEN klot_tipo = 'E' THEN klot_qtde");
                    sb.AppendLine("                WHEN klot_tipo = 'S' THEN klot_qtde * -1");
                    sb.AppendLine("                ELSE 0");
                    sb.AppendLine("            End");
                    sb.AppendLine("        ) AS estoque_retr_saldo");
                    sb.AppendLine("    From kardex_lote");
                    sb.AppendLine("    INNER JOIN kardex on klot_kard_fkey = kard_pkey");
                    sb.AppendLine("    WHERE");
                    sb.AppendLine("        kard_almx_fkey = '" + Texto_Sql(Inventario.Almoxarifado.Pkey) + "'");
                    sb.AppendLine("        AND klot_data <= '" + this.Data_Base.ToString("yyyy-MM-dd 23:59:59") + "'");
                    sb.AppendLine("    GROUP BY kard_almx_fkey, klot_prod_fkey, klot_lote_numero_fkey");
                    // Only lots with a positive net balance enter the stock side, so a lot at 0 or
                    // below appears only if it was counted.
                    sb.AppendLine("    Having");
                    sb.AppendLine("        SUM(");
                    sb.AppendLine("            CASE");
                    sb.AppendLine("                WHEN klot_tipo = 'E' THEN klot_qtde");
                    sb.AppendLine("                WHEN klot_tipo = 'S' THEN klot_qtde * -1");
                    sb.AppendLine("                ELSE 0");
                    sb.AppendLine("            End");
                    sb.AppendLine("        ) > 0");
                    sb.AppendLine(") AS Estoque_Retroativo ");
                    // Pairs stock and count rows by product and lot number, keeping rows that
                    // exist on only one side.
                    sb.AppendLine("FULL OUTER JOIN (");
                    sb.AppendLine("    SELECT");
                    sb.AppendLine("        Inventory_Count_1.ivt1_prod_fkey,");
                    sb.AppendLine("        Inventory_Count_1_lotes.ivt1l_lote_numero,");
                    sb.AppendLine("        Inventory_Count_1_lotes.ivt1l_lote_saldo");
                    sb.AppendLine("    From Inventory_Count_1_lotes");
                    sb.AppendLine("    INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey");
                    sb.AppendLine("        AND ivt1_inve_fkey = '" + Texto_Sql(Inventario.Pkey) + "'");
                    sb.AppendLine("    ) AS Inventario ON Estoque_Retroativo.estoque_retr_prod_fkey = Inventario.ivt1_prod_fkey AND Estoque_Retroativo.estoque_retr_lote = Inventario.ivt1l_lote_numero ");
                    // Product and family tables are joined once per side so that description,
                    // barcode and the family filter work whichever side of the outer join is
                    // present.
                    sb.AppendLine("LEFT JOIN Product AS Produto_Retrativo ON Estoque_Retroativo.estoque_retr_prod_fkey = Produto_Retrativo.prod_pkey ");
                    sb.AppendLine("LEFT JOIN FamilyL3 AS Fal3_Retroativo ON Produto_Retrativo.prod_fal3_fkey = Fal3_Retroativo.fal3_pkey");
                    sb.AppendLine("LEFT JOIN FamilyL2 AS Fal2_Retroativo ON fal3_fal2_fkey = Fal2_Retroativo.fal2_pkey");
                    sb.AppendLine("LEFT JOIN Product AS Produto_Estoque ON Inventario.ivt1_prod_fkey = Produto_Estoque.prod_pkey ");
                    sb.AppendLine("LEFT JOIN FamilyL3 AS Fal3_Estoque ON Produto_Estoque.prod_fal3_fkey = Fal3_Estoque.fal3_pkey");
                    sb.AppendLine("LEFT JOIN FamilyL2 AS Fal2_Estoque ON Fal3_Estoque.fal3_fal2_fkey = Fal2_Estoque.fal2_pkey");
                    // A condition that is always true, so each optional filter below can start
                    // with AND.
                    sb.AppendLine("WHERE 1 = 1");

                    if (!Inventario.Restricao_WHERE.IsNullOrWhiteSpace())
                    {
                        String restricao_where = Inventario.Restricao_WHERE;

                        // Unqualified family columns in Restricao_WHERE would be ambiguous with
                        // two joined copies, so the column is swapped for an ISNULL over both
                        // sides; only the first of the three names found, in this order, is
                        // rewritten.
                        if (restricao_where.Contains("prod_fal3_fkey"))
                        {
                            restricao_where = restricao_where.Replace("prod_fal3_fkey", "ISNULL(Produto_Retrativo.prod_fal3_fkey, Produto_Estoque.prod_fal3_fkey)");
                        }
                        else if (restricao_where.Contains("fal3_fal2_fkey"))
                        {
                            restricao_where = restricao_where.Replace("fal3_fal2_fkey", "ISNULL(Fal3_Retroativo.fal3_fal2_fkey, Fal3_Estoque.fal3_fal2_fkey)");
                        }
                        else if (restricao_where.Contains("fal2_fal1_fkey"))
                        {
                            restricao_where = restricao_where.Replace("fal2_fal1_fkey", "ISNULL(Fal2_Retroativo.fal2_fal1_fkey, Fal2_Estoque.fal2_fal1_fkey)");
                        }

                        sb.AppendLine("    AND (" + restricao_where + ")");
                    }

                    if (this.radioGroup_Filtro.EditValue.ToString() == "DIFERENCA")
                    {
                        sb.AppendLine("    AND ISNULL(Inventario.ivt1l_lote_saldo, 0) <> ISNULL(Estoque_Retroativo.estoque_retr_saldo, 0)");
                    }
                }
                else
                {
                    // Reads the counted balance and the kardex balance already stored on each
                    // count lot line, filtered by the inventory key alone.
                    sb = new StringBuilder();

                    sb.AppendLine("SELECT");
                    sb.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                    // A product with no distributor reference shows an empty string instead of
                    // null.
                    sb.AppendLine("    ISNULL((SELECT TOP 1 disp_refe FROM Distributor_Product WHERE disp_prod_fkey = ivt1_prod_fkey), '') AS Ref_Forn,");
                    sb.AppendLine("    prod_desc,");
                    sb.AppendLine("    ivt1l_lote_numero AS Lote,");
                    sb.AppendLine("    ivt1l_lote_saldo,");
                    sb.AppendLine("    ivt1l_lote_saldo_kardex AS Em_Estoque,");
                    sb.AppendLine("    ivt1l_lote_saldo - ivt1l_lote_saldo_kardex AS Diferenca ");
                    sb.AppendLine("FROM Inventory_Count_1_Lotes ");
                    sb.AppendLine("INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey ");
                    sb.AppendLine("INNER JOIN Inventory ON ivt1_inve_fkey = inve_pkey ");
                    sb.AppendLine("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey ");
                    sb.AppendLine("WHERE inve_pkey = '" + Texto_Sql(Inventario.Pkey) + "' ");

                    if (this.radioGroup_Filtro.EditValue.ToString() == "DIFERENCA")
                    {
                        sb.AppendLine("    AND (ivt1l_lote_saldo - ivt1l_lote_saldo_kardex) <> 0");
                    }

                    // Rows come sorted by trimmed barcode, then lot number.
                    sb.AppendLine("ORDER BY RTRIM(LTRIM(prod_bar__code)), ivt1l_lote_numero");
                }

                // The grid column FieldNames must match the SQL aliases above, e.g. Lote,
                // Em_Estoque, Diferenca.
                dt = conn.Carregar_DataSet(sb.ToString());

                gridControl_Itens.DataSource = dt.Tables[0];
            }
            catch (Exception ex)
            {
                // The error and this control are passed to caltarixErro for handling.
                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Itens);

                caltarixErro erro = new caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closing is skipped when the connection was never created or is no longer open.
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open)
                    conn.Fechar();

                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Itens);
            }
        }

        #region Designer

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Filtro;
        /// <summary>
        /// Linked to gridView_Itens in Inicializar_Componentes rather than in the designer.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        /// <summary>
        /// Seven bound columns: barcode, supplier reference, description, lot, counted, in stock
        /// and difference, the last three shown with two decimals.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which owns the two popup containers, before
        /// the base control.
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
        /// A top panel docked with the filter radio group and refresh button on the left and the
        /// options panel on the right, above a grid that fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContagem_Num_Serie_Diferencas));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup_Filtro = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filtro.Properties)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Atualizar_Grid);
            this.panelControl1.Controls.Add(this.radioGroup_Filtro);
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(775, 35);
            this.panelControl1.TabIndex = 1;
            // 
            // simpleButton_Atualizar_Grid
            // 
            this.simpleButton_Atualizar_Grid.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Location = new System.Drawing.Point(343, 2);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.Size = new System.Drawing.Size(110, 31);
            this.simpleButton_Atualizar_Grid.TabIndex = 3;
            this.simpleButton_Atualizar_Grid.Text = "Atualizar Grid";
            // 
            // radioGroup_Filtro
            // 
            this.radioGroup_Filtro.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioGroup_Filtro.EditValue = "DIFERENCA";
            this.radioGroup_Filtro.Location = new System.Drawing.Point(2, 2);
            this.radioGroup_Filtro.Name = "radioGroup_Filtro";
            this.radioGroup_Filtro.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Filtro.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Exibir Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DIFERENCA", "Exibir apenas os que possuem diferença")});
            this.radioGroup_Filtro.Size = new System.Drawing.Size(341, 31);
            this.radioGroup_Filtro.TabIndex = 2;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer1);
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(635, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 1;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Location = new System.Drawing.Point(281, 112);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(359, 140);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.Visible = false;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 35);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(775, 491);
            this.gridControl_Itens.TabIndex = 2;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "prod_bar__code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Ref. Forn";
            this.gridColumn2.FieldName = "Ref_Forn";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Produto";
            this.gridColumn3.FieldName = "prod_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 195;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Número de Série";
            this.gridColumn4.FieldName = "Lote";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Contado";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "ivt1l_lote_saldo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 85;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Em Estoque";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Em_Estoque";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 85;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Diferença";
            this.gridColumn7.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Diferenca";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 85;
            // 
            // uscContagem_Num_Serie_Diferencas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.panelControl1);
            this.Name = "uscContagem_Num_Serie_Diferencas";
            this.Size = new System.Drawing.Size(775, 526);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Filtro.Properties)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
