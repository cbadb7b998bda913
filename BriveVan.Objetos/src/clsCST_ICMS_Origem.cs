/*
 * Holds one ICMS origin CST record, an ID with its description, loaded by ID through a stored
 * procedure. A static call returns every row over a given connection.
 */
using Exceptions = CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCST_ICMS_Origem : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;

        public string Descricao { get => myDescricao; set => myDescricao = value; }
        public string ID { get => myID; set => myID = value; }

        /// <summary>
        /// Builds an instance with no session, and the cast gives the null the clsSessao type that
        /// the base constructor takes.
        /// </summary>
        public clsCST_ICMS_Origem() : base((clsSessao)null) { }
        public clsCST_ICMS_Origem(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCST_ICMS_Origem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCST_ICMS_Origem(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades

        #endregion

        #region Inserir / Atualizar / Gravar
        public void Salvar()
        {
        }
        #endregion

        #region Carregar

        /// <summary>
        /// Requires a non-blank ID. When a row is found, returns true and replaces ID and Descricao
        /// from stra_pkey and stra_desc. Otherwise returns false with the fields unchanged. Errors
        /// are rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            // Verificar os campos obrigatórios
            if (myID.Trim() == string.Empty) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID (CST Origem ICMS)")); }

            // Carregar
            var objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCST_ICMS_Origem_Carregar_ID");
            // ID is kept as text but sent as an Int parameter, whereas the other CST lookups send
            // VarChar.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Setar a propriedade informando que carregou
                myCarregado = true;

                // Preencher os campos
                myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["stra_pkey"].ToString();
                myDescricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["stra_desc"].ToString();
            }
            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Needs no instance or session and runs on the connection passed in. The returned DataSet
        /// is not disposed here, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsCST_ICMS_Origem_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
