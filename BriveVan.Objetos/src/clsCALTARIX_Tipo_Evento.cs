/*
 * Holds one event type row, a text ID and a name, and loads it by ID through a stored procedure on
 * the inherited connection. clsCALTARIX_Evento creates instances with only the ID set when
 * inserting, and builds and loads one from its stored key when its Tipo_Evento getter is read.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCALTARIX_Tipo_Evento:ClasseBase
    {
        #region "Propriedades Próprias"
        #region "ID"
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
        #endregion
        #region "Nome"
        private string myNome = string.Empty;
        public string Nome
        {
            get
            {
                return myNome;
            }
            set
            {
                myNome = value;
            }
        }
        #endregion
        #endregion
        #region "Construtores"
        public clsCALTARIX_Tipo_Evento(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsCALTARIX_Tipo_Evento(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsCALTARIX_Tipo_Evento(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion
        #region "Métodos Padrões de Interface"
        /// <summary>
        /// Throws when the ID is blank. Otherwise it returns true only when the procedure returns
        /// at least one row, and only then are the fields overwritten. The returned DataSet is
        /// disposed before returning, and every database error is rethrown through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")); ;
            }
            bool bPossui_Dados = false;
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Tipo_Evento_Carregar_ID");
            objSP.Adicionar_Parametro("@cpdtv_id", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception objErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Aqui que o bicho pega, definindo os dados na classe
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bPossui_Dados = !(objSP.Retorno_DataSet.Tables[0].Rows.Count == 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bPossui_Dados;
        }

        /// <summary>
        /// Reads only the first row and marks the instance as loaded. A NULL name becomes an empty
        /// string through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cpdtv_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["cpdtv_nome"].ToString();
        }
        #endregion
    }
}
