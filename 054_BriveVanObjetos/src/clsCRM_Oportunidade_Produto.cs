using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Esta classe representa a tabela: [crm_Oportunidade_Produto].
    /// </summary>
    public class clsCRM_Oportunidade_Produto : ClasseBase
    {
        #region Campos

        /// <summary>
        /// Este campo representa o campo: [crmpo_id] da tabela:
        ///                                [crm_Oportunidade_Produto].
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Este campo representa o campo: [crmpo_nome] da tabela:
        ///                                [crm_Oportunidade_Produto].
        /// </summary>
        public string Nome { get; set; } = string.Empty;
        #endregion

        #region Construtores

        public clsCRM_Oportunidade_Produto(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsCRM_Oportunidade_Produto(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Can be built with a session only, with a connection string, or with an existing
        /// ConexaoSqlClient. All three pass straight to ClasseBase, which keeps them for this
        /// object's database calls.
        /// </summary>
        public clsCRM_Oportunidade_Produto(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Procedimentos internos

        public void Salvar()
        {
        }

        #endregion

        #region Procedimentos gerais

        public void Carregar()
        {
        }

        #endregion
    }
}
