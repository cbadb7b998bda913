/*
 * Console helpers for colours, coloured error and status output, and masked password entry.
 * Exibir_Erro and Exibir_Texto restore the saved default colours themselves. Callers of the
 * Alterar_ methods must call Limpar_Cor_Console afterward.
 */
using System;

namespace JalvoTra.Objetos {
    internal static class Util {
        #region PROPRIEDADES
        /// <summary>
        /// These are the console colours captured when the static fields initialise. Colour changes
        /// made outside this class later are not picked up.
        /// </summary>
        public static ConsoleColor Default_Backcolor = Console.BackgroundColor;
        public static ConsoleColor Default_Forecolor = Console.ForegroundColor;
        #endregion
        #region METODOS
        public static void Alterar_Cor_Console_Erro() {
            Alterar_Forecolor_Console(ConsoleColor.Red);
        }
        public static void Alterar_Cor_Console(ConsoleColor back, ConsoleColor fore) {
            Console.BackgroundColor = back;
            Console.ForegroundColor = fore;
        }
        public static void Alterar_Backcolor_Console(ConsoleColor back) {
            Console.BackgroundColor = back;
            Console.ForegroundColor = Default_Forecolor;
        }
        /// <summary>
        /// Sets the foreground colour and also resets the background to the saved default.
        /// </summary>
        public static void Alterar_Forecolor_Console(ConsoleColor fore) {
            Console.BackgroundColor = Default_Backcolor;
            Console.ForegroundColor = fore;
        }
        public static void Limpar_Cor_Console() {
            Console.BackgroundColor = Default_Backcolor;
            Console.ForegroundColor = Default_Forecolor;
        }
        public static void Exibir_Erro(string erro) {
            Alterar_Forecolor_Console(ConsoleColor.Red);
            Console.WriteLine(erro);
            Console.WriteLine();
            Limpar_Cor_Console();
        }
        /// <summary>
        /// Only the exception's Message is shown; the stack trace and inner exceptions are not
        /// printed.
        /// </summary>
        public static void Exibir_Erro(Exception ex) {
            Exibir_Erro(ex.Message);
        }
        public static void Exibir_Texto(ConsoleColor forecolor, string texto) {
            Alterar_Forecolor_Console(forecolor);
            Console.WriteLine(texto);
            Limpar_Cor_Console();
        }
        /// <summary>
        /// Reads keys without echoing them and writes one asterisk per character until Enter, which
        /// is not added to the result. Backspace writes "\b \b" and rebuilds pass without its last
        /// character. When pass is empty, the copy loop runs zero times.
        /// </summary>
        public static string Pegar_Password() {
            ConsoleKeyInfo key;
            string pass = string.Empty;

            do {
                key = Console.ReadKey(true);

                if (key.Key == ConsoleKey.Backspace) {
                    Console.Write("\b \b");
                    char[] charArray = pass.ToCharArray();
                    string newpass = "";
                    for (int i = 0; i < pass.Length - 1; i++) {
                        newpass = newpass + charArray[i].ToString();
                    }
                    pass = newpass;
                    continue;
                }

                if (key.Key != ConsoleKey.Enter) {
                    pass += key.KeyChar;
                    Console.Write("*");
                }

            } while (key.Key != ConsoleKey.Enter);

            return pass;
        }
        #endregion
    }
}
