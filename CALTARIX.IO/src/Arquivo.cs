/*
 * Splits a backslash-separated full file path into its parts and returns the one picked by eParte.
 * The file name is the text after the last backslash, and the folder prefix is everything before
 * it. The unit comes from Diretorio.Pegar_Unidade.
 */
using System;
using CALTARIX.Extensions;
using CALTARIXLib;
using CALTARIXLib.DB;
using CALTARIXLib.DB.OleDb;
using CALTARIXLib.DB.SqlServer;
using CALTARIX.Exceptions.IO;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;
using CALTARIXLib.Extensions;


namespace CALTARIX.IO
{
    public static class Arquivo
    {
        public enum eParte
        {
            Unidade,
            Caminho_Sem_Unidade,
            Caminho_Com_Unidade,
            Arquivo
        }

        public static string Pegar_Parte(string sArquivo_Com_Caminho_Completo, eParte Parte)
        {
            string[] vsDivisao = sArquivo_Com_Caminho_Completo.Split('\\');
            string sArquivo = vsDivisao[vsDivisao.Length - 1];
            // The prefix keeps its trailing backslash. A string with no backslash yields itself as
            // the file name and an empty prefix.
            string sCaminho_Com_Unidade = sArquivo_Com_Caminho_Completo.Substring(0, sArquivo_Com_Caminho_Completo.Length - sArquivo.Length);
            string sUnidade = Diretorio.Pegar_Unidade(sCaminho_Com_Unidade, Diretorio.ePegar_Unidade_Formato.Completa);
            // Pegar_Unidade returns empty for a malformed prefix. In that case the whole prefix
            // counts as the path without unit.
            string sCaminho_Sem_Unidade = string.IsNullOrEmpty(sUnidade) ? sCaminho_Com_Unidade : sCaminho_Com_Unidade.Replace(sUnidade, string.Empty);

            if (Parte == eParte.Unidade) return sUnidade;
            if (Parte == eParte.Caminho_Sem_Unidade) return sCaminho_Sem_Unidade;
            if (Parte == eParte.Caminho_Com_Unidade) return sCaminho_Com_Unidade;
            if (Parte == eParte.Arquivo) return sArquivo;
            return string.Empty;
        }
    }
}
