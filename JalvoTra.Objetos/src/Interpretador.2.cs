/*
 * Runs one command line at a time. ParseText splits the text into space-separated tokens, keeping
 * double-quoted groups together. The first token is looked up in the command table to confirm it
 * exists and to see whether it needs logon. A switch then creates the matching Cmd_ object and
 * passes it the remaining tokens. The exit command raises DoExit, and Exibir_Info_Compilacao
 * prints the banner, with the large logo only on its first call.
 */
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Text;

namespace JalvoTra.Objetos {
    public class Interpretador {
        #region EVENTOS
        /// <summary>
        /// Raised with a null sender and empty EventArgs when exit runs. Nothing happens if no
        /// handler is attached.
        /// </summary>
        public event EventHandler<EventArgs> DoExit;
        #endregion

        #region PROPRIEDADES
        private bool myShowLogo = true;
        private static List<string> myComandos = new List<string>();
        #endregion

        #region CONSTRUTORES
        public Interpretador() {}

        #endregion

        #region METODOS
        /// <summary>
        /// The first call prints the logo and title and then clears myShowLogo. Later calls print
        /// the title followed by Assembly_Copyright. infoHelp adds the line about help and exit.
        /// </summary>
        public void Exibir_Info_Compilacao(bool infoHelp = false) {
            if (myShowLogo) {
                Util.Alterar_Forecolor_Console(ConsoleColor.Blue);
                Console.WriteLine("                 ,▄▄▄▄▄▄▄▄▄▄▄▄                                                   ");
                Console.WriteLine("            ▄▄███████████████████▄▄       Copyright © CALTARIX Sistemas. 1998 - 2023  ");
                Console.WriteLine("         ▄████████████▀▀▀▀▀▀▀▀███████▄       ValnoTra 6.0 #ATMOS                  ");
                Console.WriteLine("       ▄████████▀▀                 ▀▀███,                                        ");
                Console.WriteLine("     ▄███████▀     ▄▄▄█████▀▀ⁿ^        ▀██                                       ");
                Console.WriteLine("   ,██████▀`   ▄█████▀▀                   ▀▄                                     ");
                Console.WriteLine("  ,██████   ,█████▀                         L                                    ");
                Console.WriteLine("  █████▀  ,█████▀                                                                ");
                Console.WriteLine(" █████▀  ▄████▀                                                                  ");
                Console.WriteLine(" █████  ▄████             ▄▄███████████▌ ██████████████▄,   ▐██████████████▄     ");
                Console.WriteLine(" ████  ▐████▌          ▄███████████████ ▐████████████████▌  ██████████████████   ");
                Console.WriteLine(" ████  █████          ███████▀          ██████     ▀██████ ▐█████`     `▀██████  ");
                Console.WriteLine(" ████  ████▌         ██████▀            █████▌     ▄██████ ██████        ██████▌ ");
                Console.WriteLine(" ▐███  ████▌        ▐██████            ▐█████████████████  █████▌        ██████▌ ");
                Console.WriteLine("  ▀██▌ █████        ▐█████▌            ███████████████▀▀  ▐█████         ██████  ");
                Console.WriteLine("   ▀██  ████▌       ▐██████           ▐█████▀▀▀▀▀▀▀-      ██████        ██████▀  ");
                Console.WriteLine("    ▀██ ▀████▄       ███████▄         ██████             ▐█████▌    ,▄███████▀   ");
                Console.WriteLine("      ▀█ ╙█████       ▀█████████████▌ █████▌             ██████████████████▀     ");
                Console.WriteLine("        ▀, ▀████▄       ▀▀██████████ ▐█████`             █████████████▀▀▀        ");
                Console.WriteLine("             ▀█████▄                                                             ");
                Console.WriteLine("               `▀█████▄▄                                                         ");
                Console.WriteLine("                    -▀▀▀▀▀▀▀▀                                                    ");
                Console.WriteLine();
            }
            Util.Alterar_Forecolor_Console(ConsoleColor.Blue);
            Console.WriteLine(GlobalUtil.Titulo_Sistema + " | " + GlobalUtil.Compilacao);
            if (!myShowLogo) {
                Console.WriteLine(GlobalUtil.Assembly_Copyright);
            } else 
                myShowLogo = false;
            Console.WriteLine();
            if (infoHelp) {
                Console.WriteLine("Digite 'help' para obter a lista de comandos e 'exit' para encerrar.");
                Console.WriteLine();
            }
            Util.Limpar_Cor_Console();
        }

        public void Processar_Comando(string sArgumentos) {
            // Quoted tokens keep their inner spaces; for example, echo "a b" c gives the tokens
            // echo, a b and c.
            List<string> argumentos = new List<string>(ParseText(sArgumentos, ' ', '"'));
            // ParseText yields at least one token for any non-null text, and an empty line yields
            // one empty token. So this branch is reached only when the line is null.
            if (argumentos.Count == 0) {
                Util.Alterar_Forecolor_Console(ConsoleColor.Red);
                Console.WriteLine(string.Format(Idiomas.Idioma.InvalidCommand, string.Empty));
                Console.WriteLine();
                Util.Limpar_Cor_Console();
                return;
            }

            string cntComando = argumentos[0];
            argumentos.RemoveAt(0); //REMOVE O COMANDO DA LISTA DE ARGUMENTOS
            // Every command, including clear and exit, must have a row in the command table before
            // the switch is reached. A command missing from the table is rejected even if a case
            // below exists for it.
            EVRANO.ConexaoSqlClient cn = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            var ds = cn.Carregar_DataSet($"SELECT cpdcmd_need_logon FROM CALTARIX_Admin_Service_Cmd WHERE cpdcmd_id = '{cntComando.Replace("'", "''")}'");
            cn.Fechar();

            if (ds.Tables[0].Rows.Count == 0) {
                Util.Exibir_Erro(string.Format(Idiomas.Idioma.InvalidCommand, cntComando));
                return;
            }

            // A true need-logon column with no user logged on stops the command with the
            // logon-required message.
            if (Convert.ToBoolean(ds.Tables[0].Rows[0]["cpdcmd_need_logon"]) && GlobalUtil.Logon.Usuario_Logado == null) {
                Util.Exibir_Erro(string.Format(Idiomas.Idioma.LogonObrigatorio, cntComando));
                return;
            }

            // entry is typed as the base, but each case casts it back to its concrete type. Those
            // classes declare their own Processar_Comando without overriding the base's empty one,
            // so a call through the base type would do nothing.
            Cmd_Base entry; // não feri o encapsulamento
            switch (cntComando) {
                case "clear":
                Console.Clear();
                break;
                case "exit":
                DoExit?.Invoke(null, new EventArgs());
                break;
                case "echo":
                // echo prints the raw line from index 4, so quotes and inner spacing are kept.
                // TrimStart with an empty array removes leading whitespace, e.g. "echo   oi"
                // prints "oi".
                Console.WriteLine(sArgumentos.Substring(4).TrimStart(new char[] { }));
                break;
                case "help":
                // help reprints the title block before its listing, without the help hint.
                Exibir_Info_Compilacao(false);
                entry = new Cmd_help();
                (entry as Cmd_help).Processar_Comando(argumentos);
                break;
                case "caltarix-wget":
                entry = new Cmd_caltarix_wget();
                (entry as Cmd_caltarix_wget).Processar_Comando(argumentos);
                break;
                case "caltarix-zip-file":
                entry = new Cmd_caltarix_zip_file();
                (entry as Cmd_caltarix_zip_file).Processar_Comando(argumentos);
                break;
                case "caltarix-zip-folder":
                entry = new Cmd_caltarix_zip_folder();
                (entry as Cmd_caltarix_zip_folder).Processar_Comando(argumentos);
                break;
                case "caltarix-logon":
                entry = new Cmd_caltarix_logon();
                (entry as Cmd_caltarix_logon).Processar_Comando(argumentos);
                break;
                case "caltarix-logoff":
                entry = new Cmd_caltarix_logoff();
                (entry as Cmd_caltarix_logoff).Processar_Comando();
                break;
                case "pause":
                entry = new Cmd_pause();
                (entry as Cmd_pause).Processar_Comando(argumentos);
                break;
                case "caltarix-db-list":
                entry = new Cmd_caltarix_db_list();
                (entry as Cmd_caltarix_db_list).Processar_Comando();
                break;
                // Reached for ids that exist in the command table but have no case here.
                default:
                Util.Exibir_Erro(string.Format(Idiomas.Idioma.InvalidCommand, cntComando));
                break;
            }
        }

        /// <summary>
        /// A qualifier opens a quoted run only at the start of the line or after a delimiter. It
        /// closes the run only before a delimiter or the end of the line, and both of these
        /// qualifiers are dropped. Any other qualifier is kept as a literal character. Delimiters
        /// inside a run stay in the token, and an unclosed run continues to the end of the line.
        /// Consecutive delimiters yield empty tokens, e.g. "a  b" gives a, an empty token, and b.
        /// </summary>
        public static IEnumerable<string> ParseText(string line, char delimiter, char textQualifier) {
            if (line == null)
                yield break;

            char prevChar = '\0';
            char nextChar = '\0';
            char currentChar = '\0';
            bool inString = false;

            StringBuilder token = new StringBuilder();
            for (int i = 0; i < line.Length; i++) {
                currentChar = line[i];
                if (i > 0)
                    prevChar = line[i - 1];
                else
                    prevChar = '\0';
                if (i + 1 < line.Length)
                    nextChar = line[i + 1];
                else
                    nextChar = '\0';

                if (currentChar == textQualifier && (prevChar == '\0' || prevChar == delimiter) && !inString) 
                    inString = true;
                else if (currentChar == textQualifier && (nextChar == '\0' || nextChar == delimiter) && inString)
                    inString = false;
                else if (currentChar == delimiter && !inString) {
                    yield return token.ToString();
                    // Remove empties the builder in place, so the next token starts from nothing.
                    token = token.Remove(0, token.Length);
                }
                else
                    token = token.Append(currentChar);
                
            }
            // The last token is always yielded, even when it is empty, as after a trailing
            // delimiter.
            yield return token.ToString();
        }
        #endregion

    }
}
