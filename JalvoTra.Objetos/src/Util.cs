/*
 * Console helpers shared by the commands: colour changes, coloured messages and masked password
 * input. The default colours are read from the console when the class is initialised, and every
 * reset goes back to them. Colours set outside these helpers are therefore not restored.
 */
using System;

namespace JalvoTra.Objetos
{
    internal static class Util
    {
        public static ConsoleColor Default_Backcolor = Console.BackgroundColor;
        public static ConsoleColor Default_Forecolor = Console.ForegroundColor;

        public static void Alterar_Cor_Console_Erro()
        {
            Util.Alterar_Forecolor_Console(ConsoleColor.Red);
        }

        public static void Alterar_Cor_Console(ConsoleColor back, ConsoleColor fore)
        {
            Console.BackgroundColor = back;
            Console.ForegroundColor = fore;
        }

        public static void Alterar_Backcolor_Console(ConsoleColor back)
        {
            Console.BackgroundColor = back;
            Console.ForegroundColor = Default_Forecolor;
        }

        /// <summary>
        /// Changing only the foreground also puts the background back to its default, so an earlier
        /// background change is lost.
        /// </summary>
        public static void Alterar_Forecolor_Console(ConsoleColor fore)
        {
            Console.BackgroundColor = Default_Backcolor;
            Console.ForegroundColor = fore;
        }

        public static void Limpar_Cor_Console()
        {
            Console.BackgroundColor = Default_Backcolor;
            Console.ForegroundColor = Default_Forecolor;
        }

        /// <summary>
        /// The message is printed in red with a blank line after it, and the colours are then reset
        /// to the defaults.
        /// </summary>
        public static void Exibir_Erro(string erro)
        {
            Util.Alterar_Forecolor_Console(ConsoleColor.Red);
            Console.WriteLine(erro);
            Console.WriteLine();
            Util.Limpar_Cor_Console();
        }

        /// <summary>
        /// Only the exception's Message is shown, without its type or stack trace.
        /// </summary>
        public static void Exibir_Erro(Exception ex)
        {
            Util.Exibir_Erro(ex.Message);
        }

        public static void Exibir_Texto(ConsoleColor forecolor, string texto)
        {
            Util.Alterar_Forecolor_Console(forecolor);
            Console.WriteLine(texto);
            Util.Limpar_Cor_Console();
        }

        /// <summary>
        /// Reads keys without echoing them and prints an asterisk for each accepted key until Enter
        /// is pressed. Backspace erases one asterisk on screen and rebuilds the result without its
        /// last character. For example, typing a, b, Backspace, c returns "ac". Enter itself is
        /// never added to the result.
        /// </summary>
        public static string Pegar_Password()
        {
            ConsoleKeyInfo input;
            var key = string.Empty;

            do
            {
                input = Console.ReadKey(true);

                if (input.Key != ConsoleKey.Backspace && input.Key != ConsoleKey.Enter)
                {
                    key += input.KeyChar;
                    Console.Write("*");
                }
                else
                {
                    if (input.Key == ConsoleKey.Backspace)
                    {
                        Console.Write("\b \b");
                        char[] sPass = key.ToCharArray();
                        string Final = "";

                        for (int i = 0; i < key.Length - 1; i++)
                        {
                            Final = Final + sPass[i];
                        }

                        key = Final;
                    }
                }
            }
            while (input.Key != ConsoleKey.Enter);

            return key;
        }
    }
}
