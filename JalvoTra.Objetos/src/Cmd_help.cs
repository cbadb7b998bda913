/*
 * Runs the help command. With no arguments it lists every command from CALTARIX_Admin_Service_Cmd
 * ordered by id, printing those that need logon in dark red. With an argument it hands the first
 * one to Exibir_Help, which queries that command's description and usage separately. The full list
 * is queried in both cases.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;

namespace JalvoTra.Objetos
{
    /// <summary>
    /// Fornece informações de uso de um comando
    /// </summary>
    public class Cmd_help : Cmd_Base
    {
        public void Processar_Comando(List<string> argumentos)
        {
            ConexaoSqlClient cnt = null;

            try
            {
                cnt = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                System.Data.DataSet dSet = cnt.Carregar_DataSet("SELECT cpdcmd_id, cpdcmd_desc, cpdcmd_need_logon FROM CALTARIX_Admin_Service_Cmd ORDER BY cpdcmd_id");
                cnt.Fechar();

                if (argumentos.Count == 0)
                {
                    Console.WriteLine("Digite 'help [comando]' para obter ajuda sobre sua sintaxe");
                    Console.WriteLine("Comandos em vermelho não podem ser executados no modo anônimo, exigindo logon");
                    Console.WriteLine();
                    Console.WriteLine("{0,-16}: {1}", "COMANDO", "DESCRIÇÃO");
                    Console.WriteLine("{0,-16}: {1}", "____________", "_________________________");

                    // cpdcmd_need_logon goes through Convert.ToBoolean, so the column must hold a
                    // value that converts to a boolean.
                    foreach (DataRow dr in dSet.Tables[0].Rows)
                    {
                        if (!Convert.ToBoolean(dr["cpdcmd_need_logon"]))
                        {
                            Console.WriteLine("{0,-16}: {1}", dr["cpdcmd_id"], dr["cpdcmd_desc"]);
                        }
                        else
                        {
                            // The colour is reset after each red row, so the next row starts again
                            // from the default colours.
                            Util.Alterar_Forecolor_Console(ConsoleColor.DarkRed);
                            Console.WriteLine("{0,-16}: {1}", dr["cpdcmd_id"], dr["cpdcmd_desc"]);
                            Util.Limpar_Cor_Console();
                        }
                    }

                    Console.WriteLine();
                }
                else
                {
                    // Only the first argument is used, and any further ones are ignored.
                    Exibir_Help(argumentos[0]);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    cnt.Fechar_e_Rollback();
                }
                catch
                {
                }

                Util.Exibir_Erro(ex);
            }
        }
    }
}
