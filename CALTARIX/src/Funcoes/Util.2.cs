/*
 * File and folder utilities, a reversible text scrambling into repeated Base64, and a membership
 * check against a fixed list of two-letter codes. Buscar_Arquivos_Recursivo collects the files of
 * the root folder and then hands the same list to a depth-first helper that appends files from
 * each subfolder. Converter_Texto_CALTARIXTextoEmbaralhado encodes the key and the text separately
 * with the same helper and concatenates the two results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CALTARIX.Funcoes
{
    public class Util
    {
        /// <summary>
        /// Reads the whole file into memory before encoding, so memory use grows with file size.
        /// </summary>
        public static string Converter_Arquivo_Para_Base64(string sArquivo)
        {
            byte[] bytes = File.ReadAllBytes(sArquivo);

            return Convert.ToBase64String(bytes);
        }

        public static void Converter_Base64_Para_Arquivo(string sBase64, string sArquivo)
        {
            // Decoding happens before the file is opened, so invalid Base64 throws without
            // touching an existing file. FileMode.Create truncates any existing file at that path.
            byte[] bytes = Convert.FromBase64String(sBase64);
            using (var imageFile = new BinaryWriter(File.Open(sArquivo, FileMode.Create)))
            {
                imageFile.Write(bytes);
            }
        }

        /// <summary>
        /// sExtensao_Arquivos is a Directory.GetFiles search pattern, such as "*.xml". Files of the
        /// root folder come first, followed by subfolders in depth-first order. Errors while
        /// listing the root folder are thrown to the caller.
        /// </summary>
        public static List<string> Buscar_Arquivos_Recursivo(string sCaminho, string sExtensao_Arquivos)
        {
            List<string> listArquivos = new List<string>();

            foreach (string sArquivo in Directory.GetFiles(sCaminho, sExtensao_Arquivos))
            {
                listArquivos.Add(sArquivo);
            }

            _Buscar_Arquivos_Recursivo(listArquivos, sCaminho, sExtensao_Arquivos);

            return listArquivos;
        }
        
        private static void _Buscar_Arquivos_Recursivo(List<string> listArquivos, string sCaminho, string sExtensao_Arquivos)
        {

            try
            {
                foreach (string folder in Directory.GetDirectories(sCaminho))
                {
                    // An exception while reading a subfolder skips the rest of that subtree
                    // silently. Files already added from it stay in the list.
                    try
                    {
                        foreach (string sArquivo in Directory.GetFiles(folder, sExtensao_Arquivos))
                        {
                            listArquivos.Add(sArquivo);
                        }
                        _Buscar_Arquivos_Recursivo(listArquivos, folder, sExtensao_Arquivos);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
                // The rethrow only reaches the public caller for the root folder. At deeper
                // levels, the parent's inner catch swallows it.
                throw;
            }

        }

        public static string Converter_Texto_CALTARIXTextoEmbaralhado(string sTexto, string sChave)
        {
            return _Converter_Texto_CALTARIXTextoEmbaralhado(sChave) + _Converter_Texto_CALTARIXTextoEmbaralhado(sTexto);
        }

        /// <summary>
        /// Surrounds the text with two four-character runs of random digits from 0 to 8, reverses
        /// the whole string, and then Base64-encodes its UTF-8 bytes three times. For example, "AB"
        /// with fills "1234" and "5678" becomes "8765BA4321" before encoding. The random fills make
        /// the output differ on every call. Blank input returns "".
        /// </summary>
        public static string _Converter_Texto_CALTARIXTextoEmbaralhado(string sTexto)
        {
            string sRetorno = string.Empty;
            if (string.IsNullOrWhiteSpace(sTexto))            
                return sRetorno;            

            Random rand = new Random();
            string sPreenche1 = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                sPreenche1 += rand.Next(0, 9).ToString();
            }
            string sPreenche2 = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                sPreenche2 += rand.Next(0, 9).ToString();
            }

            sRetorno = sPreenche1 + sTexto + sPreenche2;

            char[] ch = sRetorno.ToCharArray();

            Array.Reverse(ch);

            sRetorno = new string(ch);

            for (int i = 0; i < 3; i++)
            {
                byte[] textBytes = Encoding.UTF8.GetBytes(sRetorno);
                sRetorno = Convert.ToBase64String(textBytes);
            }

            return sRetorno;
        }

        /// <summary>
        /// Holds 28 two-letter codes. The comparison against them is exact and case-sensitive.
        /// </summary>
        private static readonly string[] array_UF = {"AC", "AL", "AP", "AM", "BA", "CE", "DF", "ES", "GO", "MA", "MT", "MS", "MG", "PA",  "PB", "PR", "PE", "PI", "RJ", "RN", "RS", "RO", "RR", "SC", "SE", "TO", "SP", "EX"};

        /// <summary>
        /// Uppercases the argument with the current culture but does not trim it, so "sp" matches
        /// and " SP" does not. A null argument throws.
        /// </summary>
        public static bool Eh_UF_Valida(string sUF)
        {
            foreach (string sConsultarUF in array_UF)
            {
                if (sConsultarUF == sUF.ToUpper())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
