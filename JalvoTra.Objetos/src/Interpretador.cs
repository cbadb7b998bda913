/*
 * Splits one typed line into words, honouring double quotes, and sends it to the class that
 * handles the command. The name is first looked up in CALTARIX_Admin_Service_Cmd. Unknown names
 * are rejected, and names flagged cpdcmd_need_logon are refused while no user is logged on. Only
 * names that pass this check and also have a case in the switch are run. Exit is passed to the
 * host through the DoExit event. Exibir_Info_Compilacao prints the banner and build line, with the
 * large logo only the first time.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace JalvoTra.Objetos
{
    public class Interpretador
    {
        #region "Membros"
        private static List<string> myComandos = new List<string>();
        private bool myShowLogo = true;

        /// <summary>
        /// Raised with a null sender for the exit command; the subscriber decides how the program
        /// ends.
        /// </summary>
        public event EventHandler<EventArgs> DoExit;
        #endregion

        #region "Métodos"
        public void Exibir_Info_Compilacao(bool infoHelp = false)
        {
            if (myShowLogo)
            {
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
            Console.WriteLine(BriveVan.Global.GlobalUtil.Titulo_Sistema + " | " + BriveVan.Global.GlobalUtil.Compilacao);

            if (!myShowLogo)
            {
                Console.WriteLine(BriveVan.Global.GlobalUtil.Assembly_Copyright);
            }
            else
            {
                myShowLogo = false;
            }

            Console.WriteLine();

            // infoHelp adds the line that points the user to help and exit.
            if (infoHelp)
            {
                Console.WriteLine("Digite 'help' para obter a lista de comandos e 'exit' para encerrar.");
                Console.WriteLine();
            }

            Util.Limpar_Cor_Console();
        }

        public void Processar_Comando(string sArgumentos)
        {
            // Space is the delimiter and the double quote groups words. For example, zip "a b" c
            // gives zip, a b and c.
            List<string> argumentos = ParseText(sArgumentos, ' ', '"').ToList<string>();

            // ParseText yields nothing only for a null line. An empty line gives one empty token,
            // which is then looked up like any other name.
            if (argumentos.Count == 0)
            {
                Util.Alterar_Forecolor_Console(ConsoleColor.Red);
                Console.WriteLine(string.Format(Objetos.Idiomas.Idioma.InvalidCommand, String.Empty));
                Console.WriteLine();
                Util.Limpar_Cor_Console();
                return;
            }

            string comando = argumentos[0];
            // The command name is removed, so each handler receives only its own arguments.
            argumentos.RemoveAt(0);

            //Verificando se o comando existe e se pode ou não ser executado de forma anônima

            ConexaoSqlClient cnt = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            // Quotes in the name are doubled before it is embedded in the SQL literal, as in
            // Exibir_Help.
            DataSet ds = cnt.Carregar_DataSet("SELECT cpdcmd_need_logon FROM CALTARIX_Admin_Service_Cmd WHERE cpdcmd_id = '" + comando.Replace("'", "''") + "'");
            cnt.Fechar();

            if (ds.Tables[0].Rows.Count == 0)
            {
                Util.Exibir_Erro(string.Format(Objetos.Idiomas.Idioma.InvalidCommand, comando));
                return;
            }

            // The logon flag is checked here, once for every command, so the handlers below do not
            // repeat the check.
            if (Convert.ToBoolean(ds.Tables[0].Rows[0]["cpdcmd_need_logon"]))
            {
                if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado == null)
                {
                    Util.Exibir_Erro(string.Format(Objetos.Idiomas.Idioma.LogonObrigatorio, comando));
                    return;
                }
            }

            // The switch is reached only for names found in the table. A table entry with no case
            // here falls to default and is reported as invalid.
            switch (comando)
            {
                case "clear":
                    Console.Clear();
                    break;

                case "exit":
                    DoExit?.Invoke(null, new EventArgs());
                    return;

                case "echo":
                    // echo prints the raw line after its first four characters, so quotes and
                    // inner spacing stay as typed. For example, echo  "hi"  x prints "hi"  x.
                    Console.WriteLine(sArgumentos.Substring(4).TrimStart());
                    return;

                case "help":
                    // help prints the banner, without the help hint, before its listing.
                    Exibir_Info_Compilacao();
                    new Cmd_help().Processar_Comando(argumentos);
                    break;

                case "caltarix-wget":
                    new Cmd_caltarix_wget().Processar_Comando(argumentos);
                    break;

                case "caltarix-zip-file":
                    new Cmd_caltarix_zip_file().Processar_Comando(argumentos);
                    break;

                case "caltarix-zip-folder":
                    new Cmd_caltarix_zip_folder().Processar_Comando(argumentos);
                    break;

                case "caltarix-logon":
                    new Cmd_caltarix_logon().Processar_Comando(argumentos);
                    break;

                case "caltarix-logoff":
                    // This handler takes no arguments, so anything after the name is ignored.
                    new Cmd_caltarix_logoff().Processar_Comando();
                    break;

                case "pause":
                    new Cmd_pause().Processar_Comando(argumentos);
                    break;

                case "caltarix-db-list":
                    // Like logoff, this handler takes no arguments.
                    new Cmd_caltarix_db_list().Processar_Comando();
                    break;

                default:
                    {
                        Util.Exibir_Erro(string.Format(Objetos.Idiomas.Idioma.InvalidCommand, comando));
                        break;
                    }
            }
        }

        /// <summary>
        /// Splits a line on delimiter and keeps text between qualifiers as one token. A qualifier
        /// opens a quoted token only at the start of the line or right after a delimiter. It closes
        /// one only at the end of the line or right before a delimiter. Qualifiers anywhere else
        /// stay as ordinary characters. Every delimiter outside quotes ends a token, so two spaces
        /// in a row give an empty token. An unclosed quote makes the rest of the line, spaces
        /// included, one token.
        /// </summary>
        public static IEnumerable<string> ParseText(string line, char delimiter, char textQualifier)
        {
            if (line == null)
            {
                yield break;
            }
            else
            {
                // '\0' stands for the positions before the first character and after the last, and
                // the quote rules treat those as token boundaries.
                char prevChar = '\0';
                char nextChar = '\0';
                char currentChar = '\0';
                bool inString = false;

                var token = new StringBuilder();

                for (int i = 0; i < line.Length; i++)
                {
                    currentChar = line[i];

                    if (i > 0)
                    {
                        prevChar = line[i - 1];
                    }
                    else
                    {
                        prevChar = '\0';
                    }

                    if (i + 1 < line.Length)
                    {
                        nextChar = line[i + 1];
                    }
                    else
                    {
                        nextChar = '\0';
                    }

                    if (currentChar == textQualifier && (prevChar == '\0' || prevChar == delimiter) && !inString)
                    {
                        inString = true;
                        continue;
                    }

                    if (currentChar == textQualifier && (nextChar == '\0' || nextChar == delimiter) && inString)
                    {
                        inString = false;
                        continue;
                    }

                    if (currentChar == delimiter && !inString)
                    {
                        yield return token.ToString();
                        // The same builder is cleared and reused for the next token.
                        token = token.Remove(0, token.Length);
                        continue;
                    }

                    token = token.Append(currentChar);
                }

                // The final token is always yielded, so a trailing delimiter gives an empty last
                // token.
                yield return token.ToString();
            }
        }
        #endregion
    }
}
