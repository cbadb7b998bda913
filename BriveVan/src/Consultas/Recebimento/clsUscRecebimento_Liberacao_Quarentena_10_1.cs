/*
 * Builds a fixed, read-only six-column layout on a DevExpress grid, then fills it with the first
 * table a stored procedure returns for a date range. The constructor unbinds old data and lays out
 * the columns, so the grid is shaped but empty before any query. Processar can be called any
 * number of times, and each call replaces the grid's data source. The grid control is the only
 * state the two steps share.
 */
namespace BriveVan.Consultas.Recebimento {
    class clsUscRecebimento_Liberacao_Quarentena_10_1 {
        /// <summary>
        /// The grid given to the constructor: Inicializar_Grid reshapes its first view, and
        /// Processar binds results to it.
        /// </summary>
        DevExpress.XtraGrid.GridControl myGrid_Control;

        public clsUscRecebimento_Liberacao_Quarentena_10_1(DevExpress.XtraGrid.GridControl objGrid_Control) {
            myGrid_Control = objGrid_Control;
            // Unbinding first keeps the grid empty until Processar runs, so no earlier table shows
            // under the new columns.
            myGrid_Control.DataSource = null;

            Inicializar_Grid();
        }

        void Inicializar_Grid() {
            DevExpress.XtraGrid.Views.Grid.GridView objView = myGrid_Control.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
            // Clearing columns and group summaries first means a grid that already has a layout
            // gets it replaced, not duplicated.
            objView.Columns.Clear();
            objView.GroupSummary.Clear();
            objView.OptionsBehavior.AutoExpandAllGroups = true;
            objView.OptionsBehavior.Editable = false;
            objView.OptionsView.ShowAutoFilterRow = true;
            // The footer has to be visible for the per-column Average summaries added below to
            // appear.
            objView.OptionsView.ShowFooter = true;

            DevExpress.XtraGrid.Columns.GridColumn objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Nota Entrada";
            // Each FieldName must match a column name in the procedure's result table, or that
            // grid column shows no values.
            objColumn.FieldName = "Nota_Entrada";
            objColumn.Visible = true;
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Emitente";
            objColumn.FieldName = "Fornecedor";
            objColumn.Visible = true;
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Entrada";
            objColumn.FieldName = "Entrada";
            objColumn.Visible = true;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Shows day, month and four-digit year only, so any time part is hidden.
            objColumn.DisplayFormat.FormatString = "dd/MM/yyyy";
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Movimento Entrada";
            objColumn.FieldName = "Movimento_Entrada";
            objColumn.Visible = true;
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Dias Média";
            objColumn.FieldName = "Dias_Avg";
            objColumn.Visible = true;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColumn.DisplayFormat.FormatString = "{0:n2}";
            // The footer averages the column over the rows: rows of 2, 3 and 7 days give Média
            // 4.00, with the current culture's separators.
            objColumn.Summary.Add(DevExpress.Data.SummaryItemType.Average, "Dias_Avg", "Média {0:n2}");
            // The same average is repeated in each group's footer under this column, so grouping
            // by Emitente gives each supplier its own Média.
            objView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Average, "Dias_Avg", objColumn, "Média {0:n2}");
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Dias Máximo";
            objColumn.FieldName = "Dias_Max";
            objColumn.Visible = true;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColumn.DisplayFormat.FormatString = "{0:n2}";
            // This averages the per-row maximums rather than taking their maximum: rows of 5 and 9
            // give Média 7.00.
            objColumn.Summary.Add(DevExpress.Data.SummaryItemType.Average, "Dias_Max", "Média {0:n2}");
            objView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Average, "Dias_Max", objColumn, "Média {0:n2}");
            objView.Columns.Add(objColumn);

        }

        public void Processar(System.DateTime dPeriodo_Inicio, System.DateTime dPeriodo_Fim) {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscRecebimento_Liberacao_Quarentena_10_1_Processar");
            // Both bounds are passed unchanged as DateTime, including any time part, so the
            // procedure decides how the range is bounded.
            objStored_Procedure.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dPeriodo_Inicio, false);
            objStored_Procedure.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dPeriodo_Fim, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.eDataTable);
            // Only the first table of the returned DataSet is bound, and it replaces whatever an
            // earlier call showed.
            myGrid_Control.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            objConexao = null;
            objStored_Procedure = null;
        }
    }
}
