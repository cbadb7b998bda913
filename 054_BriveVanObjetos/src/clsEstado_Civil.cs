#region Usings

using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace BriveVan.Objetos
{
    /// <summary>
    /// clsEstado_Civil
    /// </summary>
    public class clsEstado_Civil : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// string ID
        /// </summary>
        public string ID
        {
            // The key is a string and is sent as Char. Empty means not set.
            get;
            set;
        } = string.Empty;


        /// <summary>
        /// string Descricao
        /// </summary>
        public string Descricao
        {
            get;
            set;
        } = string.Empty;
        #endregion

        #region Construtores

        /// <summary>
        /// A classe Estado_Civil possui vários construtores.  
        ///  Esse construtor apenas insere os valores padrões.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        public clsEstado_Civil(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="sString_Conexao">String que será utilizada para buscar a conexão aberta com o banco de dados.</param>
        public clsEstado_Civil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="objSessao">Contém a sessão aberta entre o programa e o banco de dados.</param>
        /// <param name="objConexao">Conexão aberta com o banco de dados que será utilizada para buscar os dados relacionados a classe.</param>
        public clsEstado_Civil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsávl por salvar as alterações realizadas na variável.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Método responsável por carregar as variáveis da classe.
        /// </summary>
        public bool Carregar()
        {
            // A null, empty or whitespace ID throws before the procedure is called.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure stpLoad = new Stored_Procedure("sp_clsEstado_Civil_Carregar_ID");

            stpLoad.Adicionar_Parametro("@mars_pkey", SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(stpLoad, ConexaoSqlClient.eTipo_Retorno_SP.TABELA_VARIAVEIS);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // A missing row returns false and leaves Descricao as it was.
            if (stpLoad.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stpLoad.Retorno_DataSet);
            }

            bool hasData = stpLoad.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before disposing, because the result depends on it.
            stpLoad.Retorno_DataSet.Dispose();
            stpLoad = null;

            return hasData;
        }


        /// <summary>
        /// Método responsável por transferir os valores do DataSet para as variáveis da classe.
        /// </summary>
        /// <param name="dsQry">DataSet contendo os dados do banco.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is used. The ID takes the stored key value as returned.
            ID = dsQry.Tables[0].Rows[0]["mars_pkey"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["mars_desc"].ToString();

            myCarregado = true;
        }


        /// <summary>
        /// Método carregar as informações de todos os itens.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Uses the given connection, not an instance. The returned DataSet belongs to the
            // caller, and exceptions propagate without translation.
            Stored_Procedure stpLoad = new Stored_Procedure("sp_clsEstado_Civil_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(stpLoad);

            return stpLoad.Retorno_DataSet;
        }
        #endregion
    }
}
