// Written from its caller: frmSQL_Explorer puts it in its "Log" tab and, for the chosen query, sets the event codes it lists
// (CALTARIX_MSG_ID_SQL_IN, a comma list of eEventos IDs) and the key the events were registered with (CALTARIX_Chave_Especifica,
// the query's ID), then calls CALTARIX_Carregar; CALTARIX_Limpar empties it. No part holds it. It lists the security events
// (CALTARIX_Evento, with the session's user from CALTARIX_Sessao, the tables Util.Seguranca.Registrar_Evento writes and
// SQLQuery_Util reads), newest first.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Data.SqlClient;

namespace BriveVan.Componentes.CALTARIXSeguranca
{
    [System.ComponentModel.ToolboxItem(false)]
    public class CALTARIXSegurancaLog : UserControl
    {
        private readonly GridControl gridControl_Log = new GridControl();
        private readonly GridView gridView_Log = new GridView();

        /// <summary>Event codes to list, as a comma list of numbers ("12, 13, 14").</summary>
        public string CALTARIX_MSG_ID_SQL_IN { get; set; } = string.Empty;

        /// <summary>Key the events were registered with; empty lists them all.</summary>
        public string CALTARIX_Chave_Especifica { get; set; } = string.Empty;

        public CALTARIXSegurancaLog()
        {
            gridControl_Log.MainView = gridView_Log;
            gridControl_Log.ViewCollection.Add(gridView_Log);
            gridView_Log.GridControl = gridControl_Log;
            gridView_Log.OptionsBehavior.Editable = false;
            gridView_Log.OptionsView.ShowAutoFilterRow = true;
            gridControl_Log.Dock = DockStyle.Fill;
            Controls.Add(gridControl_Log);
        }

        public void CALTARIX_Limpar()
        {
            gridControl_Log.DataSource = null;
        }

        public void CALTARIX_Carregar()
        {
            int[] iCodigos = CALTARIX_MSG_ID_SQL_IN.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s.Trim())).ToArray();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            SqlCommand objComando = objConexao.Abrir_Conexao().CreateCommand();
            string sFiltro = "1 = 1";
            if (iCodigos.Length > 0)
                sFiltro = "cpdev_msg_id IN (" + string.Join(", ", iCodigos.Select((i, q) => "@msg" + q)) + ")";
            for (int q = 0; q < iCodigos.Length; q++)
                objComando.Parameters.AddWithValue("@msg" + q, iCodigos[q]);
            if (!string.IsNullOrEmpty(CALTARIX_Chave_Especifica))
            {
                sFiltro += " AND cpdev_chave = @chave";
                objComando.Parameters.AddWithValue("@chave", CALTARIX_Chave_Especifica);
            }
            objComando.CommandText = "SELECT cpdev_data AS Data, cpdev_msg_id AS Evento, sessa_cuse_fkey AS Usuario, cpdev_chave AS Chave " +
                                     "FROM CALTARIX_Evento INNER JOIN CALTARIX_Sessao ON sessa_id = cpdev_sessa_id WHERE " + sFiltro + " ORDER BY cpdev_data DESC";

            DataTable dtLog = new DataTable();
            new SqlDataAdapter(objComando).Fill(dtLog);
            gridControl_Log.DataSource = dtLog;
            objConexao.Fechar();
        }
    }
}
