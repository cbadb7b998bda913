/*
 * Builds the quality-record summary dashboard from its designer layout, then swaps in the query
 * text whenever the SQL data source validates its custom query, so every chart and filter reads
 * rows for the period and document held in this class's properties.
 */
using CALTARIX;
using System;
namespace BriveVan.Qualidade.Registro_Qualidade {
    public partial class dashManutencao_RQ_Resumo : DevExpress.DashboardCommon.Dashboard {

        /// <summary>
        /// The handler reads these three values each time it runs, so set them before the dashboard
        /// loads data; unset, the minimum date and empty text are passed through as they are.
        /// </summary>
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        public string Documento { get; set; } = string.Empty;

        public dashManutencao_RQ_Resumo() {
            InitializeComponent();

            dashboardSqlDataSource1.ValidateCustomSqlQuery += DashboardSqlDataSource1_ValidateCustomSqlQuery;
        }

        private void DashboardSqlDataSource1_ValidateCustomSqlQuery(object sender, DevExpress.DataAccess.ValidateCustomSqlQueryEventArgs e) {
            var sp = new CALTARIX.Stored_Procedure("sp_uscManutencao_RQ_Sintetico_Atualizar_Grid");
            sp.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Data_Inicial, false);
            sp.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Data_Final, false);
            sp.Adicionar_Parametro("@rrqd_docu_numb", System.Data.SqlDbType.VarChar, Documento, false);
            // This overwrites the designer's EXEC, which has fixed dates, with one built from the
            // three parameters.
            e.CustomSqlQuery.Sql = sp.Pegar_TSQL_EXEC();
            e.Valid = true;
        }
    }
}
