/*
 * Abstract base for the console commands. It holds a logon flag and an empty virtual
 * Processar_Comando. Exibir_Help looks up a command id in the command table and prints that
 * command's description and usage; if no row matches, it prints the invalid-command message.
 */
using System;
using System.Collections.Generic;

namespace JalvoTra.Objetos {
    public abstract class Cmd_Base {
        protected bool Exige_Logon { get; set; }

        protected virtual void Processar_Comando(List<string> argumentos) {}

        public void Exibir_Help(string comando) {
            EVRANO.ConexaoSqlClient cn = null;
            try {
                cn = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                // Single quotes are doubled so the id stays one SQL string literal. A null id
                // interpolates as an empty literal.
                var ds = cn.Carregar_DataSet($"SELECT cpdcmd_desc, cpdcmd_usage FROM CALTARIX_Admin_Service_Cmd WHERE cpdcmd_id = '{comando?.Replace("'", "''")}'");
                cn.Fechar();

                if (ds.Tables[0].Rows.Count == 0) {
                    Util.Exibir_Erro(string.Format(Idiomas.Idioma.InvalidCommand, comando));
                    return;
                }

                Console.WriteLine(ds.Tables[0].Rows[0]["cpdcmd_desc"]);
                Console.WriteLine();
                Console.WriteLine(ds.Tables[0].Rows[0]["cpdcmd_usage"]);
                Console.WriteLine();
            }
            catch (Exception ex) {
                try { cn.Fechar_e_Rollback(); }
                catch { }
                Util.Exibir_Erro(ex);
            }
        }
    }
}
