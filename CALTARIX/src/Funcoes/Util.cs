/*
 * Static helpers that convert files to and from Base64 text, collect files matching a search
 * pattern across a folder tree, scramble text, and check a code against a fixed list of two-letter
 * codes. The recursive search fills one shared list: the public method adds the root folder's
 * matches, then the private helper walks the subfolders depth-first. The scrambler treats key and
 * text independently and joins the results. No state is kept besides the read-only code list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Data;
using System.Text;
using CALTARIX.Funcoes;
using System.Security.Authentication;

namespace CALTARIX.Funcoes
{
    public class Util
    {
        public static string Converter_Arquivo_Para_Base64(string sArquivo)
        {
            return Convert.ToBase64String(File.ReadAllBytes(sArquivo));
        }

        public static void Converter_Base64_Para_Arquivo(string sBase64, string sArquivo)
        {
            byte[] conteudo = Convert.FromBase64String(sBase64);
            // FileMode.Create overwrites any existing file, so the output holds only the decoded
            // bytes.
            using (BinaryWriter sw = new BinaryWriter(File.Open(sArquivo, FileMode.Create)))
            {
                sw.Write(conteudo);
            }
        }

        public static List<string> Buscar_Arquivos_Recursivo(String sCaminho, String sExtensao_Arquivos)
        {
            List<string> listArquivos = new List<string>();
            string[] Files_Root = Directory.GetFiles(sCaminho, sExtensao_Arquivos);
            foreach (string Item in Files_Root)
            {
                listArquivos.Add(Item);
            }
            // Root matches come first in the list, followed by subfolder matches in depth-first
            // order.
            _Buscar_Arquivos_Recursivo(listArquivos, sCaminho, sExtensao_Arquivos);
            return listArquivos;
        }

        private static void _Buscar_Arquivos_Recursivo(List<string> listArquivos, String sCaminho, String sExtensao_Arquivos)
        {
            try
            {
                foreach (var pasta in Directory.GetDirectories(sCaminho))
                {
                    try
                    {
                        // If listing or descending into a subfolder throws, the catch below skips
                        // that folder and its whole subtree, and the walk continues with the next
                        // sibling. An error while listing the starting folder's own subfolders
                        // still propagates.
                        string[] Files_Madre = Directory.GetFiles(pasta, sExtensao_Arquivos);
                        foreach (string Item in Files_Madre)
                        {
                            listArquivos.Add(Item);
                        }
                        _Buscar_Arquivos_Recursivo(listArquivos, pasta, sExtensao_Arquivos);
                    }
                    catch (Exception) { }
                }
            }
            catch
            {
                throw;
            }
        }

        private static readonly string[] array_UF = new string[] { "AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO", "MA", "MT", "MS", "MG", "PA", "PB", "PR", "PE", "PI", "RJ", "RN", "RS", "RO", "RR", "SC", "SE", "TO", "SP", "EX" };

        /// <summary>
        /// Converte um texto para texto embaralhado, e usa a chave na embaralhação
        /// </summary>
        /// <param name="sTexto">Texto a ser embaralhado</param>
        /// <param name="sChave">Chave que é usado no embaralhamento</param>
        /// <returns>Retorna um texto embaralhado</returns>
        public static string Converter_Texto_CALTARIXTextoEmbaralhado(string sTexto, string sChave)
        {
            // Each part gets its own random padding, so the same inputs give different output on
            // every call.
            return _Converter_Texto_CALTARIXTextoEmbaralhado(sChave) + _Converter_Texto_CALTARIXTextoEmbaralhado(sTexto);
        }

        //Publico função para converter Textos em CALTARIX_TextoEmbaralhado
        public static string _Converter_Texto_CALTARIXTextoEmbaralhado(string sTexto)
        {
            string retorno = string.Empty;
            // Null, empty or whitespace-only input yields an empty string, so an empty key adds
            // nothing to the result.
            if (string.IsNullOrWhiteSpace(sTexto))
                return retorno;

            Random myRandom = new Random();
            string preRandomString = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                preRandomString = preRandomString + myRandom.Next(0, 9).ToString();
            }
            string posRandomString = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                posRandomString = posRandomString + myRandom.Next(0, 9).ToString();
            }
            // For "AB" with digits 1234 and 5678, this gives "1234AB5678", which the reversal
            // turns into "8765BA4321".
            retorno = preRandomString + sTexto + posRandomString;

            //invertendo a string
            char[] charArray = retorno.ToCharArray();
            Array.Reverse(charArray);
            retorno = new string(charArray);
            //-------------------

            //colocando em Base 64 pra quebrar mais a chave
            for (int i = 0; i < 3; i++)
            {
                // Each pass encodes the UTF-8 bytes of the previous result, so a 10-character
                // ASCII string grows to 16, then 24, then 32 characters.
                retorno = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(retorno));
            }
            //----------------
            return retorno;
        }

        public static bool Eh_UF_Valida(string sUF)
        {
            foreach (string Item in array_UF)
            {
                // The input is upper-cased before the comparison, so "sp" matches "SP".
                if (Item == sUF.ToUpper())
                    return true;
            }
            return false;
        }

    }
}
