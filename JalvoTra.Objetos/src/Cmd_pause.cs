/*
 * Waits for a key press after printing a message. The message is the default pause text, or else
 * the words after a -t flag joined by single spaces.
 */
using System;
using System.Collections.Generic;

namespace JalvoTra.Objetos
{
    public class Cmd_pause : Cmd_Base
    {
        #region "Membros"
        private bool myTexto;
        #endregion

        #region "Subrotinas"
        public void Processar_Comando(List<string> argumentos)
        {
            string msg = string.Empty;

            // Words before -t are ignored. For example, a -t press any key prints "press any key"
            // once the leading space is trimmed.
            foreach (string s in argumentos)
            {
                if (s == "-t")
                {
                    myTexto = true;
                }
                else
                {
                    if (myTexto)
                    {
                        msg = msg + " " + s;
                    }
                }
            }

            if (string.IsNullOrEmpty(msg))
            {
                Console.WriteLine(Idiomas.Idioma.Pause);
            }
            else
            {
                Console.WriteLine(msg.Trim());
            }

            Console.ReadKey();
        }
        #endregion
    }
}
