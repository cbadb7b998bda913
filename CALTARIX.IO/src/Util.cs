using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Extensions;

namespace CALTARIX.IO
{
    /// <summary>
    /// Essa classe reúne as funções utilitárias para validar, separar e manipular os Caminhos do Repositório.
    /// </summary>
    public static class Util
    {
        #region Constants

        /// <summary>
        /// Essa variável é um const com o conteúdo do símbolo indicador do Repositório.
        /// </summary>
        public const string cntIndicador_Repositorio = "#";

        /// <summary>
        /// Essa variável é um const com o conteúdo do símbolo de fechamento da Unidade.
        /// </summary>
        public const string cntFechamento_Unidade = @":\";

        /// <summary>
        /// Essa variável é um const com os caracteres proibidos nos Caminhos.
        /// </summary>
        public const string cntCaracteres_Proibidos =  @"\/:*?""<>|";

        #endregion

        #region Métodos

        /// <summary>
        /// Essa função é responsável por identificar se possui o formato mínimo do Unidade.
        /// </summary>
        /// <param name="sCaminho_Completo"></param>
        /// <returns></returns>
        internal static bool _Possui_Formato_Valido_Unidade(string sCaminho_Completo)
        {
            /*Validação dos parâmetros recebidos*/
            if (!_Verificar_Formato_Basico(sCaminho_Completo)) { return false; }

            /*Verificando se a Unidade possui valor e se contém apenas números*/
            var Separacao = _Separar_Unidade_do_Caminho(sCaminho_Completo);
            var Unidade = Separacao[0];
            Unidade = Unidade.Replace(cntIndicador_Repositorio, string.Empty);
            // The Unit ends at the first ":\", so only the "#12" prefix is stripped, leaving "12".
            Unidade = Unidade.Replace(cntFechamento_Unidade, string.Empty);
            if (!Unidade.IsNullOrWhiteSpace())
            {
                // This passes only when the extension returns the Unit unchanged.
                if (Unidade.CALTARIX_Pegar_Numeros() != Unidade) { return false; }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Essa função é responsável por identificar se possui o formato mínimo do Caminho.
        /// </summary>
        /// <param name="sCaminho_Completo"></param>
        /// <returns></returns>
        internal static bool _Possui_Formato_Valido_Caminho(string sCaminho_Completo)
        {
            /*Validação dos parâmetros recebidos*/
            if (!_Verificar_Formato_Basico(sCaminho_Completo)) { return false; }

            /*Verificando se o Caminho possui valor e se contém pastas válidas*/
            var Separacao = _Separar_Unidade_do_Caminho(sCaminho_Completo);
            var Caminho = Separacao[1];
            if (!Caminho.IsNullOrWhiteSpace())
            {
                // The list is empty when the first folder is blank or any folder has a forbidden
                // character.
                if (_Pegar_Pastas(Caminho).Count == 0) { return false; }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Essa função é responsável por identificar se possui algum Caracter Proibido dentro de um texto.
        /// </summary>
        /// <param name="sTexto"></param>
        /// <param name="Excecao">Retire um caracter para remover esse caracter da lista de caracter proibido.</param>
        /// <returns></returns>
        internal static bool _Contem_Caracter_Proibido(string sTexto, string Excecao = "")
        {
            /*Definindo as variáveis locais e os valores padrões*/
            bool blnContem_Caracter_Proibido = false;

            foreach (var Caracter in cntCaracteres_Proibidos)
            {
                // The exception only works as a single character; a longer string excludes
                // nothing.
                if (Caracter.ToString() != Excecao)
                {
                    if (sTexto.Contains(Caracter))
                    {
                        blnContem_Caracter_Proibido = true;
                        break;
                    }
                }
            }

            return blnContem_Caracter_Proibido;
        }

        /// <summary>
        /// Essa função é responsável por substituir cada Caracter Proibido de um texto pelo caracter substituto.
        /// </summary>
        /// <param name="sNome"></param>
        /// <param name="cCaracter_Substituto"></param>
        /// <returns></returns>
        public static string Remover_Caracter_Proibido(string sNome, char cCaracter_Substituto)
        {
            /*Definindo as variáveis locais e os valores padrões*/
            string sRetorno = sNome;

            foreach (var Caracter in cntCaracteres_Proibidos)
            {
                // The result is free of forbidden characters only when the substitute is not one
                // of them.
                sRetorno = sRetorno.Replace(Caracter, cCaracter_Substituto);
            }

            /*Retornando o resultado*/
            return sRetorno;
        }

        /// <summary>
        /// Essa função foi desenvolvida para formar um novo caminho substituindo o nome da pasta atual pelo novo nome.
        /// </summary>
        /// <param name="sCaminho_Completo_Sem_Unidade">Esse parâmetro é o caminho que deve ter a pasta atual substituída. </param>
        /// <param name="sNome_Pasta_Atual">Esse parâmetro é a pasta que deve ser substituída. </param>
        /// <param name="sNovo_Nome_Pasta">Esse parâmetro é o novo Nome da Pasta.</param>
        /// <returns></returns>
        public static string Pegar_Novo_Caminho(string sCaminho_Completo_Sem_Unidade, string sNome_Pasta_Atual, string sNovo_Nome_Pasta)
        {
            //Definindo as variáveis locais
            int iIndice_Pasta_Atual = (@"\" + sCaminho_Completo_Sem_Unidade).LastIndexOf(@"\" + sNome_Pasta_Atual + @"\", StringComparison.OrdinalIgnoreCase);

            string Caminho_Novo = string.Empty;
            // Index 0 (the folder is the first one) and -1 (not found) both leave the prefix
            // empty. Everything after the matched folder is dropped: "Docs\Old\Sub\", "Old", "New"
            // gives index 5 and the result "Docs\New\".
            if (iIndice_Pasta_Atual > 0)
            {
                Caminho_Novo = sCaminho_Completo_Sem_Unidade.Substring(0, iIndice_Pasta_Atual);
            }

            return Caminho_Novo + sNovo_Nome_Pasta + @"\";
        }

        /// <summary>
        /// Essa função é responsável por identificar se possui o formato mínimo.
        /// </summary>
        /// <param name="sCaminho_Completo"></param>
        /// <returns></returns>
        internal static bool _Verificar_Formato_Basico(string sCaminho_Completo)
        {
            /*Validação dos parâmetros recebidos*/
            if (sCaminho_Completo.IsNullOrWhiteSpace()) { return false; }
            // The blank check above guarantees at least one character for Substring.
            if (sCaminho_Completo.Substring(0, 1) != cntIndicador_Repositorio) { return false; }
            // Only the first ":\" marks the end of the Unit.
            if (sCaminho_Completo.IndexOf(cntFechamento_Unidade) < 0) { return false; }
            // The path must end with "\", so splitting it always leaves an empty last element.
            if (sCaminho_Completo.CALTARIX_Pegar_Direita(1) != @"\") { return false; }
            return true;
        }

        /// <summary>
        /// Essa função foi desenvolvida para separar o Unidade do Caminho do Diretório.
        /// </summary>
        /// <param name="sCaminho_Completo"></param>
        /// <returns></returns>
        public static List<string> _Separar_Unidade_do_Caminho(string sCaminho_Completo)
        {
            // The +2 keeps the closing ":\" in the Unit, so "#12:\Docs\A\" gives "#12:\" and
            // "Docs\A\". Without ":\" IndexOf gives -1 and the Unit becomes only the first
            // character.
            var Unidade = sCaminho_Completo.Substring(0, sCaminho_Completo.IndexOf(cntFechamento_Unidade) + 2);
            var Caminho = string.Empty;
            // A path made only of the Unit keeps an empty Caminho.
            if (Unidade != sCaminho_Completo)
            {
                Caminho = sCaminho_Completo.Substring(Unidade.Length);
            }
            return new List<string>() { Unidade, Caminho };
        }

        /// <summary>
        /// Essa função foi desenvolvida para pegar cada pasta dentro de um caminho.
        /// </summary>
        /// <param name="sCaminho"></param>
        /// <returns></returns>
        internal static List<string> _Pegar_Pastas(string sCaminho)
        {
            // Splitting on "\" removes every backslash, so only the other forbidden characters can
            // make a folder fail.
            var arrPastas = sCaminho.Split('\\');
            var Pastas = new List<string>();

            for (int iPos = 0; iPos < arrPastas.Length; iPos++)
            {
                // An empty or blank first element means the path started with "\" or had a blank
                // first folder, so the whole path is rejected. Empty elements later on, such as
                // the one after the closing "\", are skipped.
                if (arrPastas[iPos].IsNullOrWhiteSpace() && (iPos == 0))
                {
                    Pastas.Clear();
                    break;
                }
                else if (_Contem_Caracter_Proibido(arrPastas[iPos], "")) { Pastas.Clear(); break; }
                else if (!arrPastas[iPos].IsNullOrWhiteSpace()) { Pastas.Add(arrPastas[iPos]); }
            }

            return Pastas;
        }

        #endregion
    }
}
