/*
 * Maps one supplier's reply to an online quotation onto stored procedures: it saves the reply,
 * loads it by its own ID or by quotation and supplier, and runs a procedure that generates reply
 * items. The quotation ID and supplier key live in two private strings that the Cotacao_Online and
 * Fornecedor setters, _Carregar_Campos and Salvar all share. The related quotation, supplier and
 * attachments are loaded lazily on first read through the shared connection. An empty ID marks an
 * unsaved reply, so Salvar inserts when ID is blank and updates otherwise.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A supplier's reply to an online quotation: payment terms, freight, notes, contact details
    /// and attachments.
    /// </summary>
    public class clsCotacao_Online_Resposta : ClasseBase
    {
        #region Classes

        public clsCotacao_Online Cotacao_Online
        {
            get
            {
                // Loads only when no object is cached and a key is held. If this reply's
                // connection is open, the quotation shares it. Otherwise the quotation is built
                // from the connection string, loaded, and its own connection is closed with
                // Fechar.
                if (myCotacao_Online == null && myCtonl_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCotacao_Online = new clsCotacao_Online(mySessao, myConexao);
                        myCotacao_Online.ID = myCtonl_ID;
                        myCotacao_Online.Carregar();
                    }
                    else
                    {
                        myCotacao_Online = new clsCotacao_Online(mySessao, myConexao.String_Conexao);
                        myCotacao_Online.ID = myCtonl_ID;
                        myCotacao_Online.Carregar();
                        myCotacao_Online.Conexao.Fechar();
                    }

                }
                return myCotacao_Online;
            }
            set
            {
                myCotacao_Online = value;
                // Keeps the stored key in step with the object, because Salvar,
                // Carregar_Por_Fornecedor and Gerar_Itens_Respostas send the key, not the object.
                myCtonl_ID = myCotacao_Online?.ID;
            }
        }
        public clsFornecedor Fornecedor
        {
            get
            {
                // Same lazy pattern as Cotacao_Online, keyed on myDist_Fkey.
                if (myFornecedor == null && myDist_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myDist_Fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myDist_Fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;

            }
            set
            {
                myFornecedor = value;
                // Setting the supplier is how a caller provides the key that
                // Carregar_Por_Fornecedor and Salvar need.
                myDist_Fkey = myFornecedor?.ID;
            }
        }
        /// <summary>
        /// Loads lazily when the list is empty. A reply with no attachments queries the database on
        /// every read, and an unsaved reply returns an empty list.
        /// </summary>
        public List<clsCotacao_Online_Resposta_Anexos> Cotacao_Online_Resposta_Anexos
        {
            get
            {
                if (myCotacao_Resposta_Anexos.Count == 0) _Carregar_Resposta_Anexos();
                return myCotacao_Resposta_Anexos;
            }
        }
        #endregion

        #region Atributos

        /// <summary>
        /// Empty means not yet inserted. Salvar fills it from the insert's return value, and
        /// _Carregar_Campos fills it from corsp_id.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Supplier key, sent as Char by Salvar and Gerar_Itens_Respostas.
        /// </summary>
        private string myDist_Fkey = string.Empty;
        /// <summary>
        /// Quotation ID, held as a string but sent as Int by the two loads and by
        /// Gerar_Itens_Respostas, and as VarChar by Salvar.
        /// </summary>
        private string myCtonl_ID = string.Empty;
        /// <summary>
        /// Data_Criacao and Data_Alteracao are filled only by a load. Salvar does not send them,
        /// and they stay DateTime.MinValue after an insert.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        public string Condicao_Pagamento { get; set; } = string.Empty;
        public string Tipo_Frete { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Read from corsp_contador on load and never sent by Salvar.
        /// </summary>
        public int Contador { get; set; } = 0;

        public string Contato_Nome { get; set; } = string.Empty;
        public string Contato_Telefone { get; set; } = string.Empty;
        public string Contato_Email { get; set; } = string.Empty;

        #endregion


        #region Classe para Objetos
        private clsCotacao_Online myCotacao_Online = null;
        private clsFornecedor myFornecedor = null;
        /// <summary>
        /// Each constructor also assigns a fresh list, so a new object starts with no attachments
        /// and the getter's Count check triggers the first load.
        /// </summary>
        private List<clsCotacao_Online_Resposta_Anexos> myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();

        #endregion

        #region Construtor

        public clsCotacao_Online_Resposta(clsSessao objSessao) : base(objSessao)
        {
            myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();
        }

        /// <summary>
        /// The overloads differ only in the connection source they hand to ClasseBase: none, a
        /// connection string, or an existing connection.
        /// </summary>
        public clsCotacao_Online_Resposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();
        }

        public clsCotacao_Online_Resposta(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            myCotacao_Resposta_Anexos = new List<clsCotacao_Online_Resposta_Anexos>();

        }
        #endregion

        public void Salvar()
        {
            Stored_Procedure objSp;
            // Blank or whitespace ID chooses the insert procedure with an Int return parameter.
            // Any other ID chooses the update procedure keyed by @corsp_id.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSp = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Salvar_Inserir");
                objSp.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSp = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Salvar_Atualizar");
                objSp.Adicionar_Parametro("@corsp_id", System.Data.SqlDbType.Int, ID, false);
            }

            // The eight data parameters are shared by both procedures.
            objSp.Adicionar_Parametro("@corsp_dist_fkey", System.Data.SqlDbType.Char, myDist_Fkey, false);
            objSp.Adicionar_Parametro("@corsp_ctonl_id", System.Data.SqlDbType.VarChar, myCtonl_ID, false);
            objSp.Adicionar_Parametro("@corsp_condicao_pagto", System.Data.SqlDbType.VarChar, Condicao_Pagamento, false);
            objSp.Adicionar_Parametro("@corsp_tipo_frete", System.Data.SqlDbType.VarChar, Tipo_Frete, false);
            objSp.Adicionar_Parametro("@corsp_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);

            objSp.Adicionar_Parametro("@corsp_contato_nome", System.Data.SqlDbType.VarChar, Contato_Nome, false);
            objSp.Adicionar_Parametro("@corsp_contato_telefone", System.Data.SqlDbType.VarChar, Contato_Telefone, false);
            objSp.Adicionar_Parametro("@corsp_contato_email", System.Data.SqlDbType.VarChar, Contato_Email, false);


            // Failures are rethrown through Traduzir_Erro. Because this throws before the ID is
            // assigned, a failed insert leaves ID blank, and calling Salvar again attempts another
            // insert.
            try { myConexao.Executar_Stored_Procedure(objSp); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            // ID is still blank at this point only on the insert path, so an update never replaces
            // ID.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // The procedure's return value becomes the new key; a return of 42 gives ID "42".
                ID = objSp.Retorno_Valor.ToString();
                // Marks the object as loaded even though dates and Contador were not read back
                // from the database.
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // A missing ID is reported as an unfilled ID field, translated like database errors.
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Carregar_ID");
            objSp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);
            try { myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            // With zero rows no field is touched and false is returned, so an object keeps
            // whatever values it already had.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count has been captured in bRetorno.
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRetorno;
        }

        /// <summary>
        /// Finds a supplier's reply to a quotation. Needs both keys set, through the Cotacao_Online
        /// and Fornecedor setters or an earlier load. Returns false when the supplier has not
        /// replied.
        /// </summary>
        public bool Carregar_Por_Fornecedor()
        {
            // The quotation key is checked first, so when both keys are missing the error names
            // the quotation.
            if (string.IsNullOrWhiteSpace(myCtonl_ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Cotação"));

            if (string.IsNullOrWhiteSpace(myDist_Fkey))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID Fornecedor"));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Carregar_Fonecedor");
            // Despite its name, @ID carries the quotation ID here, not the reply ID.
            objSp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myCtonl_ID, false);
            objSp.Adicionar_Parametro("@Dist_Fkey", System.Data.SqlDbType.Char, myDist_Fkey, false);
            try { myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            // On a match, _Carregar_Campos sets ID, so a later Salvar updates this reply instead
            // of inserting a new one.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRetorno;
        }

        /// <summary>
        /// Data_Criacao, Data_Alteracao and corsp_contador are converted without DBNull checks. A
        /// NULL in any of them throws.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Only the first row is read. Any further rows returned by the procedure are ignored.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["corsp_id"].ToString();
            myDist_Fkey = dsQry.Tables[0].Rows[0]["corsp_dist_fkey"].ToString();
            // Clearing the cached supplier forces the Fornecedor getter to reload for the key just
            // read.
            myFornecedor = null;
            myCtonl_ID = dsQry.Tables[0].Rows[0]["corsp_ctonl_id"].ToString();
            // Clearing the cached quotation does the same for the Cotacao_Online getter.
            myCotacao_Online = null;
            Data_Criacao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["corsp_data_criacao"]);
            Data_Alteracao = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["corsp_data_alteracao"]);
            Condicao_Pagamento = dsQry.Tables[0].Rows[0]["corsp_condicao_pagto"].ToString();
            Tipo_Frete = dsQry.Tables[0].Rows[0]["corsp_tipo_frete"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["corsp_observacoes"].ToString();
            Contador = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["corsp_contador"]);

            Contato_Nome = dsQry.Tables[0].Rows[0]["corsp_contato_nome"].ToString();
            Contato_Telefone = dsQry.Tables[0].Rows[0]["corsp_contato_telefone"].ToString();
            Contato_Email = dsQry.Tables[0].Rows[0]["corsp_contato_email"].ToString();

        }


        /// <summary>
        /// Each attachment is loaded by its own Carregar on the shared connection, so one query
        /// runs per attachment. Errors here are not translated, unlike the public loads. Rows are
        /// appended, never cleared.
        /// </summary>
        private void _Carregar_Resposta_Anexos()
        {
            // An unsaved reply returns at once without a query, which is why the getter yields an
            // empty list.
            if (ID == string.Empty) return;
            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Carregar");
            // Attachments are selected by the reply's ID through @corax_corsp_id.
            objSp.Adicionar_Parametro("@corax_corsp_id", System.Data.SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet);

            foreach (System.Data.DataRow I in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                var objCoResp_A = new clsCotacao_Online_Resposta_Anexos(mySessao, myConexao);
                // Only corax_id is taken from each row. The attachment's remaining fields come
                // from its own Carregar.
                objCoResp_A.ID = I["corax_id"].ToString();
                objCoResp_A.Carregar();
                myCotacao_Resposta_Anexos.Add(objCoResp_A);
            }

        }

        /// <summary>
        /// Runs the procedure with this reply's quotation ID and supplier key. Both must be set
        /// before calling. Errors propagate untranslated.
        /// </summary>
        public void Gerar_Itens_Respostas()
        {
            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Resposta_Gerar_Itens_Respostas");
            // The quotation ID is sent as Int under @ctonl_id, and the supplier key as Char under
            // @dist_pkey.
            objSp.Adicionar_Parametro("@ctonl_id", System.Data.SqlDbType.Int, this.myCtonl_ID, false);
            objSp.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, this.myDist_Fkey, false);
            myConexao.Executar_Stored_Procedure(objSp);

        }
    }
}
