/*
 * Holds one CST PIS record (an ID, a description and three flags) and reads it by key through a
 * stored procedure run on the inherited myConexao. Carregar needs ID filled first. It copies the
 * first row of the first result table into the fields and marks the object loaded through the
 * inherited myCarregado. The static Carregar_Todos needs no instance: it runs on a connection the
 * caller supplies and returns the whole result set.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCST_PIS : ClasseBase
    {
        public bool CST_de_Entrada
        {
            get { return myCST_de_Entrada; }
            set { myCST_de_Entrada = value; }
        }

        public bool CST_de_Saida
        {
            get { return myCST_de_Saida; }
            set { myCST_de_Saida = value; }
        }

        public bool Gera_Credito_Debito
        {
            get { return myGera_Credito_Debito; }
            set { myGera_Credito_Debito = value; }
        }

        public string Descricao
        {
            get { return this.myDescricao; }
            set { this.myDescricao = value; }
        }

        public string ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }

        private string myID                 = String.Empty;
        private string myDescricao          = String.Empty;
        /// <summary>
        /// These flags stay false until Carregar finds a row; they then come from cstp_credito,
        /// cstp_entrada and cstp_saida.
        /// </summary>
        private bool   myGera_Credito_Debito;
        private bool   myCST_de_Entrada;
        private bool   myCST_de_Saida;

        public clsCST_PIS() : base((clsSessao)null) { }
        public clsCST_PIS(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsCST_PIS(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsCST_PIS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public void Salvar()
        {
        }

        /// <summary>
        /// Returns true and overwrites every field when a row is found; with no row the fields are
        /// left as they were and false is returned. A blank ID throws before the database is
        /// touched.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == String.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID (PIS)"));

            Stored_Procedure objSQL = new Stored_Procedure("sp_EVRANO_clsCST_PIS_Carregar_ID");
            objSQL.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, myID);

            // Any failure of the call is translated by Erros.Traduzir_Erro and rethrown.
            try { myConexao.Carregar_Stored_Procedure(objSQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
                        
            // Only the first row is used. A DBNull in any flag column makes Convert.ToBoolean
            // throw.
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado                 = true;
                myID                        = objSQL.Retorno_DataSet.Tables[0].Rows[0]["cstp_pkey"                 ].ToString();
                myDescricao                 = objSQL.Retorno_DataSet.Tables[0].Rows[0]["cstp_descricao"       ].ToString();
                myGera_Credito_Debito       = Convert.ToBoolean(objSQL.Retorno_DataSet.Tables[0].Rows[0]["cstp_credito"]);
                myCST_de_Entrada            = Convert.ToBoolean(objSQL.Retorno_DataSet.Tables[0].Rows[0]["cstp_entrada"     ]);
                myCST_de_Saida              = Convert.ToBoolean(objSQL.Retorno_DataSet.Tables[0].Rows[0]["cstp_saida"]);
            }

            // Read before the DataSet is disposed below, because the tables are not used
            // afterwards.
            bool bRetorna = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            //-----------------------------------
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;
            //-----------------------------------
            return bRetorna;
        }

        /// <summary>
        /// Runs on the given connection, not an instance's; the returned DataSet is not disposed
        /// here, so disposing it is up to the caller.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSQL = new Stored_Procedure("sp_clsCST_PIS_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSQL);
            //--------------------------------------------------
            return objSQL.Retorno_DataSet;
        }
    }
}
