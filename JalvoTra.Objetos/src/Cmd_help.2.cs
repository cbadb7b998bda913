/*
 * Runs the help command. With no arguments it lists every command from the command table, sorted
 * by id, and prints in dark red those that need logon. With an argument it passes the first one to
 * Exibir_Help to show that command's description and usage.
 */
using System;
using System.Collections.Generic;

namespace JalvoTra.Objetos {
    public class Cmd_help : Cmd_Base {
        public void Processar_Comando(List<string> argumentos) {
            EVRANO.ConexaoSqlClient cn = null;
            try {
                cn = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                // The full list is loaded before the arguments are checked, so this query runs
                // even when only one command's help is printed.
                var ds = cn.Carregar_DataSet("SELECT cpdcmd_id, cpdcmd_desc, cpdcmd_need_logon FROM CALTARIX_Admin_Service_Cmd ORDER BY cpdcmd_id");
                cn.Fechar();

                if (argumentos.Count == 0) {
                    Console.WriteLine("Digite 'help [comando]' para obter ajuda sobre sua sintaxe");
                    Console.WriteLine("Comandos em vermelho não podem ser executados no modo anônimo, exigindo logon");
                    Console.WriteLine();

                    // Ids are left-aligned in a 16-character column, so a longer id pushes its
                    // description to the right.
                    Console.WriteLine("{0,-16}: {1}", "COMANDO", "DESCRIÇÃO");
                    Console.WriteLine("{0,-16}: {1}", "____________", "_________________________");
                    foreach (System.Data.DataRow dr in ds.Tables[0].Rows) {
                        if (!Convert.ToBoolean(dr["cpdcmd_need_logon"]))
                            Console.WriteLine("{0,-16}: {1}", dr["cpdcmd_id"], dr["cpdcmd_desc"]);
                        else {
                            Util.Alterar_Forecolor_Console(ConsoleColor.DarkRed);
                            Console.WriteLine("{0,-16}: {1}", dr["cpdcmd_id"], dr["cpdcmd_desc"]);
                            // The colour is reset after each red row, so the next row that needs
                            // no logon prints in the default colour.
                            Util.Limpar_Cor_Console();
                        }
                    }

                    Console.WriteLine();
                }
                else {
                    Exibir_Help(argumentos[0]);
                }
            }
            catch (Exception ex) {
                try { cn.Fechar_e_Rollback(); }
                catch { }
                Util.Exibir_Erro(ex);
            }
        }
    }
}
