/*
 * Validates and takes apart repository paths of the form "#", optional digits, ":\", then folders
 * each ending in "\", such as "#01:\CALTARIX\Digitar\". _Verificar_Formato_Basico runs first in
 * both public-facing checks, and it guarantees the ":\" that _Separar_Unidade_do_Caminho needs.
 * The unit part is then checked for digits only, and the folder part goes to _Pegar_Pastas, which
 * rejects empty leading segments and forbidden characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX.Std.Extensions;

namespace CALTARIX.IO
{
    public static class Util
    {
        public const string cntIndicador_Repositorio = "#";
        public const string cntFechamento_Unidade = @":\";
        /// <summary>
        /// Verbatim string, so the doubled quote is one character: backslash, slash, colon,
        /// asterisk, question mark, quote, less-than, greater-than and pipe.
        /// </summary>
        public const string cntCaracteres_Proibidos = @"\/:*?""<>|";

        internal static bool _Possui_Formato_Valido_Unidade(string sCaminho_Completo)
        {
            if(!_Verificar_Formato_Basico(sCaminho_Completo))
            {
                return false;
            }

            var sUnidade = _Separar_Unidade_do_Caminho(sCaminho_Completo)[0];

            //Remove o repositório e, sendo ele existente, certifica que não contém caractere diferente de números.
            sUnidade = sUnidade.Replace(cntIndicador_Repositorio, string.Empty);
            // "#01:\" becomes "01"; "#:\" becomes empty and is rejected below.
            sUnidade = sUnidade.Replace(cntFechamento_Unidade, string.Empty);
            
            if(!sUnidade.IsNullOrWhiteSpace())
            {
                if(sUnidade.CALTARIX_Pegar_Numeros() != sUnidade)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        internal static bool _Possui_Formato_Valido_Caminho(string sCaminho_Completo)
        {
            if(!_Verificar_Formato_Basico(sCaminho_Completo))
            {
                return false;
            }

            // Index 1 is the folder text after the unit, or empty when nothing follows ":\".
            var sCaminho = _Separar_Unidade_do_Caminho(sCaminho_Completo)[1];
            if (!sCaminho.IsNullOrWhiteSpace())
            {
                var lstPastas = _Pegar_Pastas(sCaminho);
                if(lstPastas.Count == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Excecao is compared with each forbidden character as a one-character string, so passing
        /// ":" lets colons through; the default empty string skips none.
        /// </summary>
        internal static bool _Contem_Caracter_Proibido(string sTexto, string Excecao = "")
        {
            bool bContem = false;
            foreach (var cCaracter in cntCaracteres_Proibidos)
            {
                if (cCaracter.ToString() != Excecao)
                {
                    if (sTexto.Contains(cCaracter))
                    {
                        bContem = true;
                        break;
                    }
                }
            }
            return bContem;
        }

        /// <summary>
        /// Each of the forbidden characters is replaced in turn, so "a/b:c" with '_' gives "a_b_c".
        /// </summary>
        public static string Remover_Caracter_Proibido(string sNome, char cCaracter_Substituto)
        {
            var _sNewNome = sNome;

            foreach (var cCaracter in cntCaracteres_Proibidos)
            {
                _sNewNome = _sNewNome.Replace(cCaracter, cCaracter_Substituto);
            }

            return _sNewNome;
        }

        internal static bool _Verificar_Formato_Basico(string sCaminho_Completo)
        {
            //Sem preenchimento
            if(sCaminho_Completo.IsNullOrWhiteSpace())
            {
                return false;
            }
            //Primeiro caractere sem ser o repositório
            else if(sCaminho_Completo.Substring(0, 1) != cntIndicador_Repositorio)
            {
                return false;
            }
            //Sem unidade
            else if(sCaminho_Completo.IndexOf(cntFechamento_Unidade) < 0)
            {
                return false;
            }
            //Sem \ no final do caminho
            else if(sCaminho_Completo.CALTARIX_Pegar_Direita(1) != @"\")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        internal static List<string> _Separar_Unidade_do_Caminho(string sCaminho_Completo)
        {
            //Unidade do caminho, ex: #01:\ ou #:\
            var sUnidade = sCaminho_Completo.Substring(0, sCaminho_Completo.IndexOf(cntFechamento_Unidade) + 2);
            
            //Pastas do caminho, ex: CALTARIX\Digitar\
            var sPastas = string.Empty;
            if(sUnidade != sCaminho_Completo)
            {
                sPastas = sCaminho_Completo.Substring(sUnidade.Length);
            }

            return new List<string>() { sUnidade, sPastas };
        }

        internal static List<string> _Pegar_Pastas(string sCaminho)
        {
            // "A\B\" splits into "A", "B" and a trailing empty entry, which the check below drops.
            var arrPastas = sCaminho.Split('\\');

            var lstPastas = new List<string>();
            for(int i = 0; i < arrPastas.Length; i++)
            {
                //Se o primeiro valor for branco
                if(arrPastas[i].IsNullOrWhiteSpace() && i == 0)
                {
                    lstPastas.Clear();
                    break;
                }

                //Caminhos com caracteres proibidos
                if(_Contem_Caracter_Proibido(arrPastas[i]))
                {
                    lstPastas.Clear();
                    break;
                }

                // Empty middle entries, as in "A\\B\", are skipped without making the path
                // invalid.
                if (!arrPastas[i].IsNullOrWhiteSpace()) lstPastas.Add(arrPastas[i]);
            }
            
            return lstPastas;
        }
    }
}
