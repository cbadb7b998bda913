/*
 * Builds a fixed, read-only grid layout and fills it with the first table a stored procedure
 * returns for a date range. Each row carries both an entry side (note, issuer, date, movement) and
 * an exit side (date, quantity, movement, return note), plus Dias, Codigo and Descricao. The
 * constructor unbinds old data and lays out the columns. Processar can then be run repeatedly, and
 * each call replaces the grid's data source. Unlike the layout in
 * clsUscRecebimento_Liberacao_Quarentena_10_1, this one carries a single Dias value per row rather
 * than an average and a maximum.
 */
namespace BriveVan.Consultas.Recebimento {
    class clsUscRecebimento_Liberacao_Quarentena_10_2 {
        /// <summary>
        /// The grid given to the constructor: Inicializar_Grid reshapes its first view, and
        /// Processar binds results to it.
        /// </summary>
        DevExpress.XtraGrid.GridControl myGrid_Control;

        public clsUscRecebimento_Liberacao_Quarentena_10_2(DevExpress.XtraGrid.GridControl objGrid_Control) {
            myGrid_Control = objGrid_Control;
            // Unbinding first keeps the grid empty until Processar runs, so no earlier table shows
            // under the new columns.
            myGrid_Control.DataSource = null;

            Inicializar_Grid();
        }

        void Inicializar_Grid() {
            // The control's first view has to be a GridView, because every step below uses it.
            DevExpress.XtraGrid.Views.Grid.GridView objView = myGrid_Control.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
            // Clearing first means re-running the layout replaces existing columns and group
            // summaries instead of adding duplicates.
            objView.Columns.Clear();
            objView.GroupSummary.Clear();
            objView.OptionsBehavior.AutoExpandAllGroups = true;
            objView.OptionsBehavior.Editable = false;
            objView.OptionsView.ShowAutoFilterRow = true;
            // The footer has to be visible for the Dias average below to show.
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
            objColumn.Caption = "Saida";
            objColumn.FieldName = "Saida";
            objColumn.Visible = true;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            objColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Uses the same date-only format as Entrada, so entry and exit dates line up in one
            // style.
            objColumn.DisplayFormat.FormatString = "dd/MM/yyyy";
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Quantidade";
            objColumn.FieldName = "Qtde";
            objColumn.Visible = true;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Four decimals, so a quantity of 2.5 shows as 2.5000. Quantidade has no footer or
            // group summary.
            objColumn.DisplayFormat.FormatString = "{0:n4}";
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Movimento Saída";
            objColumn.FieldName = "Movimento_Saida";
            objColumn.Visible = true;
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Dias";
            objColumn.FieldName = "Dias";
            objColumn.Visible = true;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColumn.DisplayFormat.FormatString = "{0:n2}";
            // Dias is the only column with a summary: rows of 1, 4 and 10 days give Média 5.00 in
            // the footer.
            objColumn.Summary.Add(DevExpress.Data.SummaryItemType.Average, "Dias", "Média {0:n2}");
            // The same average is repeated in each group's footer under the Dias column, so
            // grouping by Emitente gives each supplier its own Média.
            objView.GroupSummary.Add(DevExpress.Data.SummaryItemType.Average, "Dias", objColumn, "Média {0:n2}");
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "NF Devolução";
            objColumn.FieldName = "NF_Devolucao";
            objColumn.Visible = true;
            // The columns from NF Devolução to the end are plain text with no format, alignment or
            // summary.
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Codigo";
            objColumn.FieldName = "Codigo";
            objColumn.Visible = true;
            objView.Columns.Add(objColumn);

            objColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            objColumn.Caption = "Descrição";
            objColumn.FieldName = "Descricao";
            objColumn.Visible = true;
            objView.Columns.Add(objColumn);
        }

        public void Processar(System.DateTime dPeriodo_Inicio, System.DateTime dPeriodo_Fim) {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure name is fixed to this class, and Processar expects it to return at
            // least one result set.
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscRecebimento_Liberacao_Quarentena_10_2_Processar");
            objStored_Procedure.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dPeriodo_Inicio, false);
            // Both bounds are passed unchanged as DateTime, including any time part, so the
            // procedure decides how the range is bounded.
            objStored_Procedure.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dPeriodo_Fim, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.eDataTable);
            // Only the first table of the returned DataSet is bound, and it replaces whatever an
            // earlier call showed.
            myGrid_Control.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Fechar is called only after binding, and the grid keeps its own reference to the
            // table once the locals are cleared.
            objConexao.Fechar();
            objConexao = null;
            objStored_Procedure = null;
        }
    }
}
