/*
 * Saves and loads a complementary-information entry for fiscal documents: an integer ID, a code
 * and a description, stored through stored procedures on the inherited myConexao. Salvar inserts
 * when ID is blank and reads back the generated key, or else updates the record whose ID it holds.
 * Carregar and Carregar_Por_Codigo fetch by ID or by code and share _Carregar_Campos to copy the
 * first returned row into the fields. Pegar_Proximo_Codigo asks the connection for the next code
 * of the underlying table.
 */
using static CALTARIX.ConexaoSqlClient;
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsInformacao_Complementar_Documento_Fiscal : ClasseBase
    {
        #region [ ATRIBUTOS ]

        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;

        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region [ CONSTRUTORES ]

        /// <summary>
        /// Passes a null session to the base class; the cast gives the null literal the clsSessao
        /// parameter type.
        /// </summary>
        public clsInformacao_Complementar_Documento_Fiscal() : base((clsSessao)null) { }
        public clsInformacao_Complementar_Documento_Fiscal(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsInformacao_Complementar_Documento_Fiscal(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsInformacao_Complementar_Documento_Fiscal(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region [ MÉTODOS ]
        public void Salvar()
        {
            Stored_Procedure oSp;
            if (String.IsNullOrWhiteSpace(myID))
            {
                oSp = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Salvar_Inserir");

                // On insert the new Int key comes back through @chave and is read from
                // Retorno_Valor after execution.
                oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                oSp = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Salvar_Atualizar");

                // The update targets the record by myID, sent as an Int parameter.
                oSp.Adicionar_Parametro("@infdf_id", SqlDbType.Int, myID);
            }

            // Unlike the key, the code and description are sent on both insert and update, so
            // Salvar can change the code of a saved record.
            oSp.Adicionar_Parametro("@infdf_codigo", SqlDbType.VarChar, myCodigo);
            oSp.Adicionar_Parametro("@infdf_descricao", SqlDbType.VarChar, myDescricao);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // myID is not touched before this point, so it is blank only after an insert.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = oSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires ID. It fills the fields and returns true only when a row is found. The DataSet
        /// is disposed afterwards, since only the copied values are kept.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Carregar_ID");

            cmdTemp.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdTemp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdTemp.Retorno_DataSet);
            }

            bool bRetorno = cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdTemp.Retorno_DataSet.Dispose();
            cmdTemp = null;

            return bRetorno;
        }

        /// <summary>
        /// Looks the entry up by code. A found row also replaces myID, so a following Salvar
        /// updates that record instead of inserting.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(myCodigo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_EVRANO_clsInformacao_Complementar_Documento_Fiscal_Carregar_Codigo");

            // The code is text (saved as VarChar), so it is sent as VarChar.
            cmdTemp.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo);

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdTemp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdTemp.Retorno_DataSet);
            }

            bool bRetorno = cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdTemp.Retorno_DataSet.Dispose();
            cmdTemp = null;

            return bRetorno;
        }

        /// <summary>
        /// Only the first row of the first table is read, and DBNull columns become empty strings
        /// through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["infdf_id"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["infdf_codigo"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["infdf_descricao"].ToString();

        }

        /// <summary>
        /// Delegates to the connection helper with the table and column names and a third argument
        /// of 0. The result is returned, not stored in Codigo.
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            return this.myConexao.Pegar_Proximo_Codigo("Informacao_Complementar_Documento_Fiscal", "infdf_codigo", 0);
        }
        #endregion
    }
}
