/*
 * Maps a bank history entry to stored procedures for insert, update and load by ID or by code. It
 * also asks the connection for the next free code. All fields live in private backing fields
 * behind plain properties. The myID field decides whether Salvar inserts or updates. Both load
 * paths share _Carregar, which copies the first returned row into those fields.
 * Pegar_Proximo_Codigo lets a caller fill Codigo before the first save.
 */
using System;

using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa um histórico bancário.
    /// </summary>
    public class clsHistorico_Bancario : ClasseBase
    {
        #region Propriedades
        public string Codigo_Historico_Contabil
        {
            get
            {
                return this.myCodigo_Historico_Contabil;
            }
            set
            {
                this.myCodigo_Historico_Contabil = value;
            }
        }

        public string Complemento
        {
            get
            {
                return this.myComplemento;
            }
            set
            {
                this.myComplemento = value;
            }
        }

        public string Codigo
        {
            get
            {
                return this.myCodigo;
            }
            set
            {
                this.myCodigo = value;
            }
        }

        public string Descricao
        {
            get
            {
                return this.myDescricao;
            }
            set
            {
                this.myDescricao = value;
            }
        }

        public string Observacoes
        {
            get
            {
                return this.myObservacoes;
            }
            set
            {
                this.myObservacoes = value;
            }
        }

        /// <summary>
        /// An empty ID means the entry has not been saved yet; Salvar then inserts it and stores
        /// the key generated by the database here.
        /// </summary>
        public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        #endregion

        #region Variaveis privadas
        private string myID = string.Empty;
        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        private string myComplemento = string.Empty;
        private string myObservacoes = string.Empty;
        private string myCodigo_Historico_Contabil = string.Empty;
        #endregion

        #region Construtores
        public clsHistorico_Bancario(clsSessao objSessao) :
            base(objSessao)
        {
        }

        public clsHistorico_Bancario(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }

        public clsHistorico_Bancario(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// Code is sent only when inserting; the update branch passes the key and the descriptive
        /// fields, so a changed Codigo is not sent on update.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (String.IsNullOrWhiteSpace(this.myID))
            {
                objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Salvar_Inserir");

                // The inserted row's key is returned through this 3-character return parameter and
                // read back after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 3);
                objSP.Adicionar_Parametro("@hifn_code", System.Data.SqlDbType.VarChar, myCodigo);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@hifn_pkey", System.Data.SqlDbType.Char, myID);
            }

            objSP.Adicionar_Parametro("@hifn_desc", System.Data.SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@hifn_codigo_historico_contabil", System.Data.SqlDbType.VarChar, myCodigo_Historico_Contabil);
            objSP.Adicionar_Parametro("@hifn_complemento", System.Data.SqlDbType.VarChar, myComplemento);
            objSP.Adicionar_Parametro("@hifn_observacoes", System.Data.SqlDbType.VarChar, myObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only a fresh insert copies the returned key into myID and marks the object as
            // loaded; an update leaves both unchanged.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns whether a row with this ID exists; when none does, the current field values are
        /// left as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Carregar_ID");

            // The key is sent as an Int parameter even though myID is a string, so the value must
            // be convertible to an integer.
            objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.L2Tabelas);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Fields are copied only when a row came back, and the same count then gives the
            // result.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objSP.Retorno_DataSet);
            }


            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The returned DataSet is disposed once its data has been copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Looks the entry up by its code instead of its key, and also fills myID, so a following
        /// Salvar updates the row that was found.
        /// </summary>
        public Boolean Carregar_Por_Codigo()
        {
            if (String.IsNullOrWhiteSpace(myCodigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsHistorico_Bancario_Carregar_Codigo");

            objSP.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, myCodigo);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.L2Tabelas);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objSP.Retorno_DataSet);
            }


            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields without trimming;
        /// DBNull.ToString yields an empty string, so null columns become empty strings.
        /// </summary>
        private void _Carregar(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            this.myID = dsQry.Tables[0].Rows[0]["hifn_pkey"].ToString();
            this.myCodigo = dsQry.Tables[0].Rows[0]["hifn_code"].ToString();
            this.myDescricao = dsQry.Tables[0].Rows[0]["hifn_desc"].ToString();
            this.myCodigo_Historico_Contabil = dsQry.Tables[0].Rows[0]["hifn_codigo_historico_contabil"].ToString();
            this.myComplemento = dsQry.Tables[0].Rows[0]["hifn_complemento"].ToString();
            this.myObservacoes = dsQry.Tables[0].Rows[0]["hifn_observacoes"].ToString();
        }

        /// <summary>
        /// Asks the connection for the next code for the hifn_code column of
        /// Historicos_Financeiros, three characters wide; the result is only returned and is not
        /// stored in Codigo.
        /// </summary>
        public string Pegar_Proximo_Codigo()
        {
            return myConexao.Pegar_Proximo_Codigo("Historicos_Financeiros", "hifn_code", 3);
        }

        #endregion
    }
}
