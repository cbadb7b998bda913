/*
 * Maps one marital-status row, identified by a character key, to an object that can be loaded by
 * key. A static helper also returns every row as a raw dataset. Saving has no effect.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsEstado_Civil : ClasseBase
    {

        #region "Propriedades"

        public string ID
        {
            get; set;
        } = string.Empty;

        public string Descricao
        {
            get; set;
        } = string.Empty;
        #endregion

        #region "Construtores"

        /// <summary>
        /// Construtor que herda a sessão e cria uma conexão a partir do web.config
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstado_Civil(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor que herda a sessão e utiliza a string de conexão passada
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstado_Civil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor que herda a sessão e conexão passadas
        /// </summary>
        /// <param name="objSessao"></param>
        public clsEstado_Civil(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Procedimentos e Funcoes"

        public void Salvar()
        {

        }



        /// <summary>
        /// Fetches the row whose mars_pkey equals ID and returns whether one matched; the fields
        /// are left untouched when none did.
        /// </summary>
        public bool Carregar()
        {
            // Verifica os campos obrigatórios
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEstado_Civil_Carregar_ID");
            // The key is bound as Char, matching its use as a text key rather than a number.
            objSP.Adicionar_Parametro("@mars_pkey", System.Data.SqlDbType.Char, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // The dataset is read first and disposed afterwards, so the result flag is taken
            // before disposal.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }
        #endregion

        #region "Métodos Privados"

        /// <summary>
        /// Reads the first row only, so it depends on Carregar having seen at least one row; the
        /// loaded flag is set after both fields are copied.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.ID = dsQry.Tables[0].Rows[0]["mars_pkey"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["mars_desc"].ToString();
            myCarregado = true;
        }

        /// <summary>
        /// Static list query that needs no instance: it runs on the connection given and returns
        /// the dataset undisposed, so the caller owns it.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsEstado_Civil_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
        #endregion

    }
}
