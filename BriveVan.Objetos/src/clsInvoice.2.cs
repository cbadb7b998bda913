/*
 * Maps one invoice record to SQL Server stored procedures. Salvar inserts or updates the record,
 * Carregar and Carregar_Por_Numero fill the properties from the first returned row, and Excluir
 * deletes it by ID. All database work goes through the connection myConexao, and exceptions from
 * the save, load and delete calls are rethrown after passing through Erros.Traduzir_Erro. After a
 * load, the delivery and billing contacts are held only as key strings, and they become clsContato
 * objects the first time their properties are read. The release requests are likewise fetched on
 * the first read of Solicitacoes_Liberacao.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The session, the connection and the myCarregado flag used below are not declared in this
    /// class, so they come from its base class chain.
    /// </summary>
    public class clsInvoice : ClasseBase
    {
        #region PROPRIEDADES
        #region COMUNS
        /// <summary>
        /// A blank value means the invoice has no database row yet. Salvar then inserts instead of
        /// updating and stores the key returned by the procedure here.
        /// </summary>
        public string ID { get; set; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myValor_Embalagem = default(decimal);
        public decimal Valor_Embalagem
        {
            get { return myValor_Embalagem; }
            set { myValor_Embalagem = value; }
        }
        /// <summary>
        /// Holds the delivery contact's key as text. _Carregar_Campos fills it, and Salvar falls
        /// back to it when no clsContato object has been loaded or assigned.
        /// </summary>
        private string myInvoi_entrega_cont_id = string.Empty;
        private clsContato myContato_Entrega = null;
        public clsContato Contato_Entrega
        {
            get
            {
                // Loads only once. A cached object or a blank key skips the database, so after a
                // load a blank invoi_entrega_cont_id column makes this return null.
                if (myContato_Entrega == null && !myInvoi_entrega_cont_id.IsNullOrWhiteSpace())
                {
                    // When the invoice's own connection is already open, the contact shares it.
                    // Otherwise the contact gets its own connection from the same connection
                    // string, and that connection is closed right after the load so a property
                    // read leaves nothing open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContato_Entrega = new clsContato(mySessao, myConexao);                        
                        myContato_Entrega.ID = myInvoi_entrega_cont_id;
                        myContato_Entrega.Carregar();
                    }
                    else
                    {
                        myContato_Entrega = new clsContato(mySessao, myConexao.String_Conexao);                        
                        myContato_Entrega.ID = myInvoi_entrega_cont_id;
                        myContato_Entrega.Carregar();
                        myContato_Entrega.Conexao.Fechar();
                    }
                }
                return myContato_Entrega;
            }
            set
            {
                // Keeps the key in step with the object, so Salvar writes the assigned contact's
                // ID, or DBNull when null is assigned.
                myContato_Entrega = value;
                if (value != null)
                    myInvoi_entrega_cont_id = myContato_Entrega.ID;
                else
                    myInvoi_entrega_cont_id = string.Empty;
            }
        }
        private string myInvoi_cobranca_cont_id = string.Empty;
        private clsContato myContato_Cobranca = null;
        public clsContato Contato_Cobranca
        {
            get
            {
                // Same lazy load as Contato_Entrega, but for the billing contact: an open
                // connection is shared, otherwise a separate connection is used for the load and
                // closed afterwards.
                if (myContato_Cobranca == null && !myInvoi_cobranca_cont_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContato_Cobranca = new clsContato(mySessao, myConexao);
                        myContato_Cobranca.ID = myInvoi_cobranca_cont_id;
                        myContato_Cobranca.Carregar();
                    }
                    else
                    {
                        myContato_Cobranca = new clsContato(mySessao, myConexao.String_Conexao);
                        myContato_Cobranca.ID = myInvoi_cobranca_cont_id;
                        myContato_Cobranca.Carregar();
                        myContato_Cobranca.Conexao.Fechar();
                    }
                }
                return myContato_Cobranca;
            }
            set
            {
                // Assigning null clears the stored key as well, so Salvar then writes DBNull for
                // the billing contact.
                myContato_Cobranca = value;
                if (value != null)
                    myInvoi_cobranca_cont_id = myContato_Cobranca.ID;
                else
                    myInvoi_cobranca_cont_id = string.Empty;
            }
        }
        private List<clsPedido_Venda_Solicitacao_Liberacao> mySolicitacoes_Liberacao;
        /// <summary>
        /// Read-only list filled on first access by _Carregar_Solicitacoes and cached afterwards.
        /// _Carregar_Campos does not reset it, so loading a different invoice into the same object
        /// later keeps the earlier list.
        /// </summary>
        public List<clsPedido_Venda_Solicitacao_Liberacao> Solicitacoes_Liberacao
        {
            get
            {
                if (mySolicitacoes_Liberacao == null)
                    _Carregar_Solicitacoes();
                return mySolicitacoes_Liberacao;
            }
        }
        #endregion

        public string Numero { get; set; } = string.Empty;
        public string Tipo_Transporte { get; set; } = string.Empty;
        public string Local_Partida { get; set; } = string.Empty;
        public DateTime Emissao { get; set; } = DateTime.MinValue;

        public string Entrega_Logradouro { get; set; } = string.Empty;
        public string Entrega_Numero { get; set; } = string.Empty;
        public string Entrega_Complemento { get; set; } = string.Empty;
        public string Entrega_Bairro { get; set; } = string.Empty;
        public string Entrega_Cidade { get; set; } = string.Empty;
        public string Entrega_Pais { get; set; } = string.Empty;
        public string Entrega_Zip { get; set; } = string.Empty;

        public string Cobranca_Logradouro { get; set; } = string.Empty;
        public string Cobranca_Numero { get; set; } = string.Empty;
        public string Cobranca_Complemento { get; set; } = string.Empty;
        public string Cobranca_Bairro { get; set; } = string.Empty;
        public string Cobranca_Cidade { get; set; } = string.Empty;
        public string Cobranca_Pais { get; set; } = string.Empty;
        public string Cobranca_Zip { get; set; } = string.Empty;
        
        public string Observacoes_Gerais { get; set; } = string.Empty;
        public string Observacoes_de_Pagamento { get; set; } = string.Empty;
        
        /// <summary>
        /// Only _Carregar_Campos sets this, from invoi_contador. Salvar sends no parameter for it,
        /// so its value is only ever read from the database.
        /// </summary>
        public int Contador { get; private set; } = 0;
        public string Destinatario { get; set; } = string.Empty;

        public string Observacoes_Internas { get; set; } = string.Empty;

        #endregion

        #region CONSTRUTORES
        public clsInvoice(clsSessao objSessao) : base (objSessao)
        {

        }
        public clsInvoice(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsInvoice(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region METODOS UNICOS
        /// <summary>
        /// Inserts or updates depending on whether ID is blank, sending every property as a stored
        /// procedure parameter.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objStored_Procedure;

            // A blank ID selects the insert procedure, whose @chave return parameter carries the
            // new key. Otherwise the update procedure addresses the row by @invoi_id.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStored_Procedure = new Stored_Procedure("sp_clsInvoice_Salvar_Inserir");
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored_Procedure = new Stored_Procedure("sp_clsInvoice_Salvar_Atualizar");
                objStored_Procedure.Adicionar_Parametro("@invoi_id", SqlDbType.Int, ID, false);
            }
            // These parameters are shared by both procedures. Note that Observacoes_Gerais travels
            // as @invoi_observacoes and Valor_Embalagem as @invoi_package.
            objStored_Procedure.Adicionar_Parametro("@invoi_numero", SqlDbType.VarChar, Numero, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_tipo_transporte", SqlDbType.VarChar, Tipo_Transporte, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_local_partida", SqlDbType.VarChar, Local_Partida, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_emissao", SqlDbType.DateTime, Emissao, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_logradouro", SqlDbType.VarChar, Entrega_Logradouro, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_numero", SqlDbType.VarChar, Entrega_Numero, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_complemento", SqlDbType.VarChar, Entrega_Complemento, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_bairro", SqlDbType.VarChar, Entrega_Bairro, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_cidade", SqlDbType.VarChar, Entrega_Cidade, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_pais", SqlDbType.VarChar, Entrega_Pais, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_entrega_zip", SqlDbType.VarChar, Entrega_Zip, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_logradouro", SqlDbType.VarChar, Cobranca_Logradouro, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_numero", SqlDbType.VarChar, Cobranca_Numero, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_complemento", SqlDbType.VarChar, Cobranca_Complemento, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_bairro", SqlDbType.VarChar, Cobranca_Bairro, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_cidade", SqlDbType.VarChar, Cobranca_Cidade, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_pais", SqlDbType.VarChar, Cobranca_Pais, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_zip", SqlDbType.VarChar, Cobranca_Zip, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_observacoes", SqlDbType.VarChar, Observacoes_Gerais, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_destinatario", SqlDbType.VarChar, Destinatario, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_package", SqlDbType.Decimal, Valor_Embalagem, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_observacoes_pagto", SqlDbType.VarChar, Observacoes_de_Pagamento, false);
            // The contact key is chosen in this order: a loaded or assigned clsContato wins, then
            // the key kept from the last load, and DBNull only if both are absent. This lets a
            // save keep the contact without ever reading Contato_Entrega.
            if (myContato_Entrega != null)
                objStored_Procedure.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, myContato_Entrega.ID, false);
            else if (!string.IsNullOrWhiteSpace(myInvoi_entrega_cont_id))
                objStored_Procedure.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, myInvoi_entrega_cont_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, DBNull.Value, false);
            // Same three-way choice for the billing contact, using the object, then
            // myInvoi_cobranca_cont_id, then DBNull.
            if (myContato_Cobranca != null)
                objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, myContato_Cobranca.ID, false);
            else if (!string.IsNullOrWhiteSpace(myInvoi_cobranca_cont_id))
                objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, myInvoi_cobranca_cont_id, false);
            else
                objStored_Procedure.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, DBNull.Value, false);
            objStored_Procedure.Adicionar_Parametro("@invoi_observacoes_internas", SqlDbType.VarChar, Observacoes_Internas, false);


            // Any failure is rethrown as the exception returned by Erros.Traduzir_Erro. After a
            // failed insert ID stays blank, because the assignment below is never reached.
            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank only on the insert path, so this reads the @chave return value.
            // For example, a returned 42 becomes ID "42", and a second Salvar call then takes the
            // update branch instead of inserting again.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Fetches the row keyed by ID and returns true if one was found. With no row the
        /// properties are left as they were and false is returned. A blank ID throws before any
        /// database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsInvoice_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // _Carregar_Campos reads only the first row of the first table, even if the procedure
            // returns more.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after the row count has been taken. By then
            // _Carregar_Campos has already copied the values out into the properties.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Looks the invoice up by Numero instead of ID. A match overwrites ID with the row's key,
        /// so a later Salvar or Excluir acts on the row that was found.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (string.IsNullOrWhiteSpace(Numero)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero")); }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsInvoice_Carregar_Por_Numero");

            objStored_Procedure.Adicionar_Parametro("@invoi_numero", SqlDbType.VarChar, Numero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return bRetorno;
        }        

        /// <summary>
        /// Deletes the row keyed by ID. The object's properties, ID included, keep their values
        /// afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsInvoice_Excluir");

            objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        #endregion

        #region METODOS AUXILIARES
        /// <summary>
        /// Copies the first row into the properties and marks the object loaded. Text columns go
        /// through ToString, so a database null becomes an empty string. invoi_emissao,
        /// invoi_contador and invoi_package go through Convert, which throws on a database null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["invoi_id"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["invoi_numero"].ToString();
            Tipo_Transporte = dsQry.Tables[0].Rows[0]["invoi_tipo_transporte"].ToString();
            Local_Partida = dsQry.Tables[0].Rows[0]["invoi_local_partida"].ToString();
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["invoi_emissao"]);
            Entrega_Logradouro = dsQry.Tables[0].Rows[0]["invoi_entrega_logradouro"].ToString();
            Entrega_Numero = dsQry.Tables[0].Rows[0]["invoi_entrega_numero"].ToString();
            Entrega_Complemento = dsQry.Tables[0].Rows[0]["invoi_entrega_complemento"].ToString();
            Entrega_Bairro = dsQry.Tables[0].Rows[0]["invoi_entrega_bairro"].ToString();
            Entrega_Cidade = dsQry.Tables[0].Rows[0]["invoi_entrega_cidade"].ToString();
            Entrega_Pais = dsQry.Tables[0].Rows[0]["invoi_entrega_pais"].ToString();
            Entrega_Zip = dsQry.Tables[0].Rows[0]["invoi_entrega_zip"].ToString();
            Cobranca_Logradouro = dsQry.Tables[0].Rows[0]["invoi_cobranca_logradouro"].ToString();
            Cobranca_Numero = dsQry.Tables[0].Rows[0]["invoi_cobranca_numero"].ToString();
            Cobranca_Complemento = dsQry.Tables[0].Rows[0]["invoi_cobranca_complemento"].ToString();
            Cobranca_Bairro = dsQry.Tables[0].Rows[0]["invoi_cobranca_bairro"].ToString();
            Cobranca_Cidade = dsQry.Tables[0].Rows[0]["invoi_cobranca_cidade"].ToString();
            Cobranca_Pais = dsQry.Tables[0].Rows[0]["invoi_cobranca_pais"].ToString();
            Cobranca_Zip = dsQry.Tables[0].Rows[0]["invoi_cobranca_zip"].ToString();
            Observacoes_Gerais = dsQry.Tables[0].Rows[0]["invoi_observacoes"].ToString();
            Observacoes_de_Pagamento = dsQry.Tables[0].Rows[0]["invoi_observacoes_pagto"].ToString();
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["invoi_contador"]);
            Destinatario = dsQry.Tables[0].Rows[0]["invoi_destinatario"].ToString();
            Valor_Embalagem = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["invoi_package"]);
            // Only the contact keys are read here. Clearing the cached objects makes the next read
            // of Contato_Entrega or Contato_Cobranca load the contact for the new key rather than
            // return one left from an earlier load.
            myInvoi_entrega_cont_id = dsQry.Tables[0].Rows[0]["invoi_entrega_cont_id"].ToString();
            myContato_Entrega = null;
            myInvoi_cobranca_cont_id = dsQry.Tables[0].Rows[0]["invoi_cobranca_cont_id"].ToString();
            myContato_Cobranca = null;
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["invoi_observacoes_Internas"].ToString();
        }

        /// <summary>
        /// Runs the request procedure for the current ID, then builds one
        /// clsPedido_Venda_Solicitacao_Liberacao per returned row. Each one gets its ID from
        /// solbp_id and runs its own Carregar, so n rows cost n further database calls, all on this
        /// invoice's connection.
        /// </summary>
        private void _Carregar_Solicitacoes()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsInvoice_Carregar_Solicitacoes");
            objStored_Procedure.Adicionar_Parametro("@invoi_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // The list is created even when no rows come back. An invoice without requests
            // therefore yields an empty list, and the getter does not query again.
            mySolicitacoes_Liberacao = new List<clsPedido_Venda_Solicitacao_Liberacao>();
            foreach (DataRow drwSol in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao objSolic = new clsPedido_Venda_Solicitacao_Liberacao(mySessao, myConexao);
                objSolic.ID = drwSol["solbp_id"].ToString();
                objSolic.Carregar();
                mySolicitacoes_Liberacao.Add(objSolic);
            }
        }
        #endregion
    }
}
