/*
 * Builds the folder path where one invoice's attachments are kept. It reads a repository ID from
 * the ERP_REPOS_ANEXO_INVOICE parameter and loads that local repository to get its drive root.
 * Failures come back as the returned Exception instead of being thrown, and the path comes back
 * through sCaminho.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.Data;

namespace BriveVan.Negocios.Faturamento
{
    public class Invoice
    {
        /// <summary>
        /// A null return with an empty sCaminho means no repository is set or it could not be
        /// loaded, so callers must check the path as well as the exception.
        /// </summary>
        public static Exception Pasta_Anexos(int iInvoi_ID, out string sCaminho, ConexaoSqlClient objConexao = null)
        {
            sCaminho = string.Empty;

            // Set only when the connection is created here, so the finally block never closes a
            // connection the caller passed in.
            var bFechar_Conexao = false;
            try
            {
                #region Validar

                // Sem código, não continua
                if (iInvoi_ID <= 0)
                    return new MensagemInformativa_Exception("Salve a invoice para anexar arquivos.");

                #endregion

                #region Conexão

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                #endregion

                #region Pasta de anexos

                var pGaveta = clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_INVOICE", "");

                // Repositório
                string sRepositorioID = (pGaveta.Valor ?? string.Empty).ToString().Trim();

                // Sem repositório, devolve o caminho vazio
                if (sRepositorioID == string.Empty)
                    return null;


                // Carregar repositório
                clsRepositorio_Local objLocal = new clsRepositorio_Local(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sRepositorioID };
                if (!objLocal.Carregar() || objLocal.Unidade_Completa.IsNullOrWhiteSpace())
                    return null;

                // Caminho do arquivo
                sCaminho = $@"{objLocal.Unidade_Completa}{@"ANEXOS\INVOICE\"}{iInvoi_ID}\";

                #endregion

                // For ID 42, sCaminho is Unidade_Completa followed directly by ANEXOS\INVOICE\42\,
                // with no separator added between the two.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }                
        }

    }
}
