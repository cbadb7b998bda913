/*
 * Loads one service-list record, keyed by a string ID, through a stored procedure and copies its
 * description and municipal tax code into the object's fields. Carregar checks the key, runs the
 * query on the base-class connection, fills the fields only when a row comes back, and returns
 * whether one did.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsLista_Servicos : ClasseBase
    {
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        private string myCodigo_Tributacao_Municipio = string.Empty;
        public string Codigo_Tributacao_Municipio
        {
            get
            {
                return myCodigo_Tributacao_Municipio;
            }
            set
            {
                myCodigo_Tributacao_Municipio = value;
            }
        }

        public clsLista_Servicos() : base(null)
        {
        }

        public clsLista_Servicos(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsLista_Servicos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsLista_Servicos(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
        }

        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception when ID is empty or whitespace. Any
        /// error from the procedure is rethrown through Erros.Traduzir_Erro. When no row matches,
        /// it returns false and leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsLista_Servicos_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed on the next line, because the
            // result cannot be taken from it after that.
            bool functionReturnValue = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return functionReturnValue;
        }

        /// <summary>
        /// Reads only row 0, so callers must first check that a row exists. A NULL column becomes
        /// an empty string through DBNull.ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["lisv_pkey"].ToString();
            myCodigo_Tributacao_Municipio = dsQry.Tables[0].Rows[0]["lisv_codigo_tributacao_municipio"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["lisv_descricao"].ToString();
        }
    }
}
