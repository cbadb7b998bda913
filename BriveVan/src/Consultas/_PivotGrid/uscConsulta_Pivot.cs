// Written from their caller: frmConsultas_PivotGrid, the query centre's pivot-table twin, names these six panels in its tree
// and its click and refresh chains (creates the node's type, places it, calls its Atualizar_Grid); no part holds them. Each
// shows its own procedure's rows (sp_EVRANO_[panel]_Atualizar_Grid, the name the panels' procedures follow) for the period in
// a CALTARIXPivotTable, and opens them in a window of their own through clsPivotGrid_Util.Exibir_Tela_Cheia.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Consultas._PivotGrid
{
    /// <summary>
    /// Hidden from the designer toolbox. The constructor is protected and takes a title, so
    /// instances come only from the subclasses at the end of this file. Each subclass sets its
    /// caption, and its class name selects its stored procedure.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscConsulta_Pivot : UserControl
    {
        private readonly PanelControl panelControl_Filtros = new PanelControl();
        private readonly BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo objFiltro_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
        private readonly SimpleButton simpleButton_Tela_Cheia = new SimpleButton();
        private readonly BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable evranoPivotTable_Consulta = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
        /// <summary>
        /// Caption given by the subclass. It is read only when the full-screen window opens.
        /// </summary>
        private readonly string myTitulo;

        protected uscConsulta_Pivot(string sTitulo)
        {
            myTitulo = sTitulo;
            panelControl_Filtros.Dock = DockStyle.Top;
            panelControl_Filtros.Height = 32;
            LabelControl objLabel = new LabelControl();
            objLabel.Text = "Período:";
            objLabel.Location = new System.Drawing.Point(6, 9);
            objFiltro_Periodo.CALTARIX_Exibir_CheckEdit = false;
            objFiltro_Periodo.Location = new System.Drawing.Point(60, 6);
            objFiltro_Periodo.Size = new System.Drawing.Size(180, 20);
            simpleButton_Tela_Cheia.Text = "Tela Cheia";
            simpleButton_Tela_Cheia.Location = new System.Drawing.Point(260, 4);
            simpleButton_Tela_Cheia.Click += new EventHandler(simpleButton_Tela_Cheia_Click);
            panelControl_Filtros.Controls.AddRange(new Control[] { objLabel, objFiltro_Periodo, simpleButton_Tela_Cheia });
            evranoPivotTable_Consulta.Dock = DockStyle.Fill;
            // The pivot is added before the filter panel. WinForms lays out docked controls from
            // the last one added back to the first, so the panel takes its 32-pixel strip at the
            // top and the Fill pivot gets the rest. If the two Add calls are swapped, the pivot
            // covers the panel.
            Controls.Add(evranoPivotTable_Consulta);
            Controls.Add(panelControl_Filtros);
            Size = new System.Drawing.Size(888, 560);
            Load += new EventHandler(uscConsulta_Pivot_Load);
        }

        private void uscConsulta_Pivot_Load(object sender, EventArgs e)
        {
            // Both ends keep the current time of day, so the default window runs from exactly 30
            // days ago to now, not from midnight. These values are what Atualizar_Grid sends until
            // the user changes them.
            objFiltro_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            objFiltro_Periodo.CALTARIX_Data_Final = DateTime.Now;
        }

        private void simpleButton_Tela_Cheia_Click(object sender, EventArgs e)
        {
            // Returns without a message while the pivot's data source is null, so the button does
            // nothing in that state.
            if (evranoPivotTable_Consulta.CALTARIX_DataSource == null)
                return;

            clsPivotGrid_Util.Exibir_Tela_Cheia(evranoPivotTable_Consulta, myTitulo);
        }

        public void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            // The procedure name comes from the runtime type, not from the title. Example: a
            // uscEstoque_Kardex instance calls sp_EVRANO_uscEstoque_Kardex_Atualizar_Grid, so
            // renaming a subclass changes which procedure it calls.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_" + GetType().Name + "_Atualizar_Grid");

            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Final, false);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Only the first result set is shown, and any further tables the procedure returns are
            // ignored.
            evranoPivotTable_Consulta.Carregar_Campos(objSP.Retorno_DataSet.Tables[0], 7);

            objConexao.Fechar();
        }
    }
}

namespace BriveVan.Consultas._PivotGrid.Nota_Fiscal_Propria
{
    public class uscFaturamento_Sintetico : uscConsulta_Pivot { public uscFaturamento_Sintetico() : base("Faturamento Sintético") { } }

    public class uscFaturamento_Analitico : uscConsulta_Pivot { public uscFaturamento_Analitico() : base("Faturamento Analítico") { } }
}

namespace BriveVan.Consultas._PivotGrid.Pedido_Venda
{
    public class uscPedido_Venda_Sintetico : uscConsulta_Pivot { public uscPedido_Venda_Sintetico() : base("Pedido de Venda Sintético") { } }

    public class uscPedido_Venda_Analitico : uscConsulta_Pivot { public uscPedido_Venda_Analitico() : base("Pedido de Venda Analítico") { } }
}

namespace BriveVan.Consultas._PivotGrid.Financeiro
{
    public class uscFinanceiro_Fluxo_Caixa : uscConsulta_Pivot { public uscFinanceiro_Fluxo_Caixa() : base("Movimentos de Baixa - Fluxo de Caixa") { } }
}

namespace BriveVan.Consultas._PivotGrid.Estoque
{
    public class uscEstoque_Kardex : uscConsulta_Pivot { public uscEstoque_Kardex() : base("Movimento de Estoque - Ficha Kardex") { } }
}
