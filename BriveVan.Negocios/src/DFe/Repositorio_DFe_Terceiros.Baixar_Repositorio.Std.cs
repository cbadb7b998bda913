/*
 * Downloads one file from the repository given its full stored path. The path is split into its
 * unit and file name, a connection is opened to the repository that owns that unit, and the file
 * is copied into a local folder. The download is then confirmed by checking that the file exists.
 * The repository connection is closed on every exit path.
 */
using CALTARIX.Extensions;
using CALTARIX.IO;
using System;
using System.Data;
using System.IO;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Métodos

        /// <summary>
        /// Returns null with sArquivo_Local set on success. Unlike the other methods here,
        /// exceptions are not caught inside and propagate to the caller.
        /// </summary>
        public static Exception Baixar_Do_Repositorio(CALTARIX.ConexaoSqlClient objConexao, string sCaminho_Repositorio, string sPasta_Destino, out string sArquivo_Local)
        {
            sArquivo_Local = string.Empty;

            if (sPasta_Destino.CALTARIX_Pegar_Direita(1) != "\\")
                sPasta_Destino += "\\";

            // The stored path is split into its unit part, used to find the repository, and the
            // bare file name, used to download and to build the local path.
            string sUnidade_Completa = Arquivo.Pegar_Parte(sCaminho_Repositorio, Arquivo.eParte.Unidade_Completa);
            string sArquivo = Arquivo.Pegar_Parte(sCaminho_Repositorio, Arquivo.eParte.Arquivo);

            CALTARIX.ConexaoSqlClient objConexao_Repositorio = null;

            try
            {
                objConexao_Repositorio = Repositorio.Pegar_Conexao_Por_Caminho_Completo(objConexao, sUnidade_Completa);
                if (objConexao_Repositorio == null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O repositório de \"" + sUnidade_Completa + "\" não foi localizado. O XML foi gravado num repositório que não está mais cadastrado.");

                Exception excErro = Repositorio.Download_Arquivo(objConexao_Repositorio, sUnidade_Completa, sArquivo, sPasta_Destino);
                if (excErro != null)
                    return excErro;

                string sArquivo_Destino = sPasta_Destino + sArquivo;
                // The existence check turns a download that reported no error but produced no file
                // into an informative error.
                if (!File.Exists(sArquivo_Destino))
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O XML não foi encontrado no repositório (" + sCaminho_Repositorio + "). O arquivo pode ter sido excluído ou movido.");

                sArquivo_Local = sArquivo_Destino;

                return null;
            }
            finally
            {
                // The connection is closed only if it was obtained and is still open, including
                // when an exception is propagating.
                if (objConexao_Repositorio != null && objConexao_Repositorio.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao_Repositorio.Fechar();
            }
        }
        #endregion
    }
}
