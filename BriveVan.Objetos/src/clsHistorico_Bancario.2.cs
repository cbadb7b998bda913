/*
 * Maps one bank history record between its fields and SQL Server stored procedures run on the
 * myConexao inherited from ClasseBase. Salvar chooses the insert or update procedure by whether
 * myID is blank. After an insert it copies the returned key into myID, so the next Salvar updates
 * that record. Carregar and Carregar_Por_Codigo each run a lookup procedure and, when a row comes
 * back, pass the DataSet to _Carregar, which overwrites every field from the first row. Database
 * failures are rethrown after going through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsHistorico_Bancario : ClasseBase
    {
        #region [ ATRIBUTOS ]

        /// <summary>
        /// A blank myID marks an unsaved record: Salvar inserts on it and Carregar refuses it.
        /// </summary>
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myComplemento = string.Empty;
        private string myObservacoes = string.Empty;
        private string myCodigo_Historico_Contabil = string.Empty;

        public string Codigo_Historico_Contabil
        {
            get { return myCodigo_Historico_Contabil; }
            set { myCodigo_Historico_Contabil = value; }
        }

        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }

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

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }
        #endregion

        #region [ CONSTRUTORES ]

        public clsHistorico_Bancario(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsHistorico_Bancario(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsHistorico_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region [ MÉTODOS ]
        public void Salvar()
        {
            Stored_Procedure oSp;
            if (String.IsNullOrWhiteSpace(myID))
            {
                oSp = new Stored_Procedure("sp_clsHistorico_Bancario_Salvar_Inserir");

                // On insert the new key comes back through @chave as a 3-character Char value and
                // is read from Retorno_Valor after execution.
                oSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 3);
                // The code is sent only on insert and the update procedure receives none, so
                // Salvar does not write a changed Codigo on a saved record.
                oSp.Adicionar_Parametro("@hifn_code", SqlDbType.VarChar, myCodigo);
            }
            else
            {
                oSp = new Stored_Procedure("sp_clsHistorico_Bancario_Salvar_Atualizar");

                oSp.Adicionar_Parametro("@hifn_pkey", SqlDbType.Char, myID);
            }

            // These four fields are sent on both insert and update.
            oSp.Adicionar_Parametro("@hifn_desc", SqlDbType.VarChar, myDescricao);
            oSp.Adicionar_Parametro("@hifn_codigo_historico_contabil", SqlDbType.VarChar, myCodigo_Historico_Contabil);
            oSp.Adicionar_Parametro("@hifn_complemento", SqlDbType.VarChar, myComplemento);
            oSp.Adicionar_Parametro("@hifn_observacoes", SqlDbType.VarChar, myObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Nothing above assigns myID, so it is still blank only on the insert path. The
            // returned key then becomes the ID and the object counts as loaded.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = oSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires ID. When a row is returned it fills every field and returns true. With no row
        /// it returns false and leaves the fields and myCarregado as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsHistorico_Bancario_Carregar_ID");

            cmdTemp.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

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
                _Carregar(cmdTemp.Retorno_DataSet);
            }

            bool bRetorno = cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed before returning because only the values copied by _Carregar
            // are kept.
            cmdTemp.Retorno_DataSet.Dispose();
            cmdTemp = null;

            return bRetorno;
        }

        /// <summary>
        /// Same flow as Carregar but keyed by Codigo, sent as VarChar. A found row also replaces
        /// myID, so a later Salvar updates that record instead of inserting.
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(myCodigo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));

            Stored_Procedure cmdTemp = new Stored_Procedure("sp_clsHistorico_Bancario_Carregar_Codigo");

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
                _Carregar(cmdTemp.Retorno_DataSet);
            }

            bool bRetorno = cmdTemp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdTemp.Retorno_DataSet.Dispose();
            cmdTemp = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. ToString turns a DBNull column into an
        /// empty string, so null columns become blank fields.
        /// </summary>
        private void _Carregar(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["hifn_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["hifn_code"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["hifn_desc"].ToString();
            myCodigo_Historico_Contabil = dsQry.Tables[0].Rows[0]["hifn_codigo_historico_contabil"].ToString();
            myComplemento = dsQry.Tables[0].Rows[0]["hifn_complemento"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["hifn_observacoes"].ToString();

        }

        /// <summary>
        /// Delegates to the connection helper with the table Historicos_Financeiros, the column
        /// hifn_code and the argument 3. The result is returned, not stored in Codigo.
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            return this.myConexao.Pegar_Proximo_Codigo("Historicos_Financeiros", "hifn_code", 3);
        }
        #endregion
    }
}
