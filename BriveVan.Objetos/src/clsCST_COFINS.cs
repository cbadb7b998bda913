/*
 * Holds one COFINS CST record, made of an ID, a description and three flags, loaded by ID through
 * a stored procedure. A static call returns every row over a given connection. The flags come from
 * the cstc_credito, cstc_entrada and cstc_saida columns.
 */
using Exceptions = CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCST_COFINS : ClasseBase
    {
        private string myID = string.Empty;
        private string myDescricao = string.Empty;
        private bool myGera_Credito_Debito;
        private bool myCST_de_Entrada;
        private bool myCST_de_Saida;

        public bool CST_de_Entrada { get => myCST_de_Entrada; set => myCST_de_Entrada = value; }
        public bool CST_de_Saida { get => myCST_de_Saida; set => myCST_de_Saida = value; }
        public bool Gera_Credito_Debito { get => myGera_Credito_Debito; set => myGera_Credito_Debito = value; }
        public string Descricao { get => myDescricao; set => myDescricao = value; }
        public string ID { get => myID; set => myID = value; }

        /// <summary>
        /// Builds an instance with no session, and the cast gives the null the clsSessao type that
        /// the base constructor takes.
        /// </summary>
        public clsCST_COFINS() : base((clsSessao)null) { }
        public clsCST_COFINS(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCST_COFINS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCST_COFINS(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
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
        /// Requires a non-blank ID. When a row is found, returns true and replaces every field from
        /// it. Otherwise returns false with the fields unchanged. Database errors are rethrown
        /// through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            // Verificar os campos obrigatórios
            if (myID.Trim() == string.Empty) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID (COFINS)")); }

            // Carregar
            var objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsCST_COFINS_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID, false);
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
                myID = objSP.Retorno_DataSet.Tables[0].Rows[0]["cstc_pkey"].ToString();
                myDescricao = objSP.Retorno_DataSet.Tables[0].Rows[0]["cstc_descricao"].ToString();
                // Convert.ToBoolean throws on DBNull, so these three columns must be non-null for
                // a load to succeed.
                myGera_Credito_Debito = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["cstc_credito"]);
                myCST_de_Entrada = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["cstc_entrada"]);
                myCST_de_Saida = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["cstc_saida"]);
            }
            // The DataSet is disposed once the row count has been captured.
            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Needs no instance or session and runs on the connection passed in. The DataSet is
        /// returned undisposed, so the caller is responsible for it.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            var objSP = new CALTARIX.Stored_Procedure("sp_clsCST_COFINS_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
