/*
 * Holds the type codes shared by the repository code and resolves the repository base folder for
 * third-party DF-e XML. The base comes from the repository named in the
 * ERP_REPOS_ANEXO_XML_DFE_TERCEIROS parameter.
 */
using CALTARIX.Extensions;

namespace BriveVan.Negocios.DFe
{
    public static partial class Repositorio_DFe_Terceiros
    {
        #region Constantes

        /// <summary>
        /// These values are stored as the registered type and, in lowercase, form the suffix of
        /// repository file names, such as "-nfe.xml".
        /// </summary>
        public const string cntTipo_NFe = "NFE";
        public const string cntTipo_NFCe = "NFCE";
        public const string cntTipo_CTe = "CTE";
        public const string cntTipo_NFSe = "NFSE";

        #endregion

        #region Métodos

        /// <summary>
        /// Returns an empty string when the parameter is blank or its repository record cannot be
        /// loaded. Callers treat empty as "not configured".
        /// </summary>
        public static string Pegar_Caminho_Base(CALTARIX.ConexaoSqlClient objConexao)
        {
            string sRepositorio = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_REPOS_ANEXO_XML_DFE_TERCEIROS", "").Valor;
            if (sRepositorio.IsNullOrWhiteSpace())
                return string.Empty;

            BriveVan.Objetos.Repositorio.clsRepositorio_Local objRepositorio = new BriveVan.Objetos.Repositorio.clsRepositorio_Local(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objRepositorio.ID = sRepositorio;
            if (!objRepositorio.Carregar())
                return string.Empty;

            // The result ends in a backslash, so date folders and file names can be appended by
            // concatenation.
            return objRepositorio.Unidade_Completa + "ANEXOS\\DFe TERCEIROS\\";
        }

        #endregion
    }
}
