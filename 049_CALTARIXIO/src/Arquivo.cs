/*
 * Splits a backslash-separated file path into one requested part: unit, folder path with or
 * without the unit, or file name. Diretorio.Pegar_Unidade finds the unit prefix.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos.Repositorio;
using EVRANO;
using CALTARIX.Exceptions.IO;

namespace CALTARIX.IO
{
    public static class Arquivo
    {
        public enum eParte
        {
            Unidade = 0,
            Caminho_Sem_Unidade = 1,
            Caminho_Com_Unidade = 2,
            Arquivo = 3
        }

        public static string Pegar_Parte(string sArquivo_Com_Caminho_Completo, eParte Parte)
        {
            var partes = sArquivo_Com_Caminho_Completo.Split('\\');
            var sNomeArquivo = partes[partes.Length - 1];
            // The text after the last backslash is the file name. If the path ends in a backslash
            // that text is empty and the whole input is kept as the folder path; otherwise the
            // name text is replaced away, so "X:\Docs\rel.txt" gives "X:\Docs\".
            var sCaminho = sNomeArquivo.Length == 0 ? sArquivo_Com_Caminho_Completo : sArquivo_Com_Caminho_Completo.Replace(sNomeArquivo, string.Empty);
            var sCaminho_Unidade = Diretorio.Pegar_Unidade(sCaminho, Diretorio.ePegar_Unidade_Formato.Completa);
            // Pegar_Unidade returns empty for a path it rejects as invalid, so the folder path is
            // then kept whole.
            var sCaminho_Sem_Unidade = string.IsNullOrEmpty(sCaminho_Unidade) ? sCaminho : sCaminho.Replace(sCaminho_Unidade, string.Empty);

            if (Parte == eParte.Unidade) return sCaminho_Unidade;
            else if (Parte == eParte.Caminho_Sem_Unidade) return sCaminho_Sem_Unidade;
            else if (Parte == eParte.Caminho_Com_Unidade) return sCaminho;
            else if (Parte == eParte.Arquivo) return sNomeArquivo;
            else return string.Empty;
        }
    }
}
