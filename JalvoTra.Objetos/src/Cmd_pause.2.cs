/*
 * Prints a message and waits for a single key. Words after a -t flag form a custom message joined
 * by spaces; without them the localized default pause text is shown.
 */
using System;
using System.Collections.Generic;

namespace JalvoTra.Objetos {
    public class Cmd_pause : Cmd_Base {

        private bool myTexto = false;
        /// <summary>
        /// Classe responsável por processar o comando <span class="caltarix_co">pause</span>
        /// </summary>
        
        public void Processar_Comando(List<string> argumentos) {
            // Arguments before -t are ignored. For example, "a b -t fim" prints "fim" once the
            // leading space is trimmed.
            string sTexto = string.Empty;
            foreach (var arg in argumentos) {
                if(arg == "-t")
                    myTexto = true;
                else {
                    if (myTexto) {
                        sTexto += " " + arg;
                    }
                }
            }
            if (string.IsNullOrEmpty(sTexto))
                Console.WriteLine(Idiomas.Idioma.Pause);
            else
                Console.WriteLine(sTexto.Trim());
            Console.ReadKey();
        }
    }
}
