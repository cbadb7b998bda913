namespace CALTARIX.IO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CALTARIX.Extensions;

    public static class Util
    {
        /// <summary>
        /// Constante que indica que a existência do caminho
        /// </summary>
        public const string cntIndicador_Repositorio = "#";

        /// <summary>
        /// Constante que serve para o fechamento da unidade
        /// </summary>
        public const string cntFechamento_Unidade = ":\\";

        /// <summary>
        /// Constante que serve para listar os apenas caracteres que são proibidos para o windows
        /// </summary>
        public const string cntCaracteres_Proibidos = "\\/:*?\"<>|";

        /// <summary>
        /// Método que verifica se o padrão da unidade é válido
        /// </summary>
        /// <param name="sCaminho_Completo">Recebe o caminho completo da unidade</param>
        internal static bool _Possui_Formato_Valido_Unidade(string sCaminho_Completo)
        {
            if (!_Verificar_Formato_Basico(sCaminho_Completo))
                return false;

            string sUnidade = _Separar_Unidade_do_Caminho(sCaminho_Completo)[0];

            // Removing the marker and the closing leaves just the drive identifier for the digit
            // check.
            sUnidade = sUnidade.Replace(cntIndicador_Repositorio, string.Empty);
            sUnidade = sUnidade.Replace(cntFechamento_Unidade, string.Empty);

            if (!(sUnidade.IsNullOrWhiteSpace()))
            {
                // Only a drive made entirely of digits passes, e.g. "#12:\\" gives "12". Any
                // letter or sign makes the number-only copy differ.
                if (sUnidade.CALTARIX_Pegar_Numeros() != sUnidade)
                    return false;

                return true;
            }
            else
                return false; //Se estiver tudo vazio irá dar erro no formato
        }


        /// <summary>
        /// Método que verifica se o padrão da unidade é válido
        /// </summary>
        /// <param name="sCaminho_Completo">Recebe o caminho completo da unidade</param>
        internal static bool _Possui_Formato_Valido_Caminho(string sCaminho_Completo)
        {
            if (!_Verificar_Formato_Basico(sCaminho_Completo))
                return false;

            string sCaminho = _Separar_Unidade_do_Caminho(sCaminho_Completo)[1];

            if (!(sCaminho.IsNullOrWhiteSpace()))
            {
                if (_Pegar_Pastas(sCaminho).Count == 0)
                    return false;

                return true;
            }
            else
                return false; //Se estiver tudo vazio irá dar erro no formato
        }


        /// <summary>
        /// Método que busca os caracters que são proibidos do texto
        /// </summary>
        /// <param name="sTexto">Texto que será verificado</param>
        /// <param name="Excecao">Caracter que será ignorado na verificação</param>
        internal static bool _Contem_Caracter_Proibido(string sTexto, string Excecao = "")
        {
            bool bEncontrou = false;

            foreach (char cCaracter in cntCaracteres_Proibidos)
            {
                // Excecao is compared with single characters, so only a one-character value can
                // exclude anything. The default "" excludes nothing.
                if (cCaracter.ToString() != Excecao)
                {
                    if (sTexto.Contains(cCaracter))
                    {
                        bEncontrou = true;
                        break; //Bateu um caractere proibido, encerra
                    }
                }
            }

            return bEncontrou;
        }


        /// <summary>
        /// Método que substitui os caracteres proibidos do nome
        /// </summary>
        /// <param name="sNome">Nome que será tratado</param>
        /// <param name="cCaracter_Substituto">Caracter que substituirá os caracteres proibidos</param>
        public static string Remover_Caracter_Proibido(string sNome, char cCaracter_Substituto)
        {
            string sNovo_Nome = sNome;

            // Backslash and slash are also replaced, so a whole path passed in loses its
            // separators.
            foreach (char cCaracter in cntCaracteres_Proibidos)
                sNovo_Nome = sNovo_Nome.Replace(cCaracter, cCaracter_Substituto);

            return sNovo_Nome;
        }


        /// <summary>
        /// Método que remove o pedaço do caminho até a última ocorrência de pasta 
        /// </summary>
        /// <param name="sCaminho_Completo_Sem_Unidade">Caminho completo sem a unidade. Ex: "PRO38/@BINsCXMDEThYt3FUZ3Xpgg/"</param>
        /// <param name="sNome_Pasta_Atual">Nome da pasta que será pesquisada. Ex: "@BINsCXMDEThYt3FUZ3Xpgg</param>
        /// <param name="sNovo_Nome_Pasta">Nome da nova pasta. Ex: "TESTE" </param>
        /// <returns>Novo caminho sem a unidade. Ex: "PRO38/TESTE/k</returns>
        public static string Pegar_Novo_Caminho(string sCaminho_Completo_Sem_Unidade, string sNome_Pasta_Atual, string sNovo_Nome_Pasta)
        {
            // The search includes the backslashes on both sides so that only a whole segment name
            // matches, and LastIndexOf picks the deepest occurrence. Letter case is ignored.
            int iPos_Inicial = ("\\" + sCaminho_Completo_Sem_Unidade).LastIndexOf("\\" + sNome_Pasta_Atual + "\\", StringComparison.OrdinalIgnoreCase);

            string sNovo_Caminho = string.Empty;
            // A match at position 0 and no match at all (-1) both leave the prefix empty, so the
            // result is just the new name plus "\\". Everything after the matched folder is
            // dropped, e.g. "A\\B\\C\\" with "B" and "X" gives "A\\X\\".
            if (iPos_Inicial > 0)
                sNovo_Caminho = sCaminho_Completo_Sem_Unidade.Substring(0, iPos_Inicial);

            return sNovo_Caminho + sNovo_Nome_Pasta + "\\";
        }


        /// <summary>
        /// Método que verifica o formato basíco do caminho para buscar os dados
        /// </summary>
        /// <param name="sCaminho_Completo">Caminho completo para pesquisa</param>
        internal static bool _Verificar_Formato_Basico(string sCaminho_Completo)
        {
            // The order matters: the null or blank test must come first so that Substring(0, 1)
            // never runs on an empty string.
            if (sCaminho_Completo.IsNullOrWhiteSpace())
                return false;
            else if (sCaminho_Completo.Substring(0, 1) != cntIndicador_Repositorio)
                return false;
            else if (sCaminho_Completo.IndexOf(cntFechamento_Unidade) < 0) //Não possui o até os ":\\\" que define a unidade, deve passar por este teste
                return false;
            else if (sCaminho_Completo.CALTARIX_Pegar_Direita(1) != "\\")
                return false;
            else
                return true;
        }


        /// <summary>
        /// Método que pega o ID da unidade corrente
        /// </summary>
        /// <param name="sCaminho_Completo">Recebe o caminho completo da unidade</param>
        public static List<string> _Separar_Unidade_do_Caminho(string sCaminho_Completo)
        {
            // Keeps everything up to and including the two characters of ":\\", e.g. "#12:\\A\\"
            // gives "#12:\\" and "A\\". Callers must check the format first: with no ":\\" the
            // index is -1 and the length becomes 1, so only the "#" is cut off.
            string sUnidade = sCaminho_Completo.Substring(0, sCaminho_Completo.IndexOf(cntFechamento_Unidade) + 2);
            string sCaminho = string.Empty;

            // When the path is only the drive, the folder part stays empty, which the folder check
            // rejects.
            if (sUnidade != sCaminho_Completo) //Ex: "#PRO38:\\" ao invés de "#PRO38:\\*.*" 
                sCaminho = sCaminho_Completo.Substring(sUnidade.Length);

            return new List<string>() { sUnidade, sCaminho };
        }


        /// <summary>
        /// Método que pega as pastas e monta uma coleção de caminhos
        /// </summary>
        /// <param name="sCaminho">Recebe o caminho completo da unidade</param>
        internal static List<string> _Pegar_Pastas(string sCaminho)
        {
            string[] sPastas = sCaminho.Split('\\');

            var colPastas = new List<string>();
            for (int iIdx = 0; iIdx < sPastas.Length; iIdx++)
            {
                // A leading backslash after the drive, as in "#12:\\\\A\\", makes the first
                // segment empty, and the whole path is then treated as having no folders.
                if (sPastas[iIdx].IsNullOrWhiteSpace() && iIdx == 0)
                {
                    colPastas.Clear();
                    break;
                }

                // One forbidden character in any segment discards every folder already collected,
                // so callers see zero folders instead of a partial list.
                if (_Contem_Caracter_Proibido(sPastas[iIdx]))
                {
                    colPastas.Clear();
                    break;
                }

                // Empty segments elsewhere, including the one after the required trailing
                // backslash, are skipped rather than rejected.
                if (!(sPastas[iIdx].IsNullOrWhiteSpace()))
                    colPastas.Add(sPastas[iIdx]);
            }

            return colPastas;
        }
    }
}
