/*
 * Keeps one invoice record in sync with the database through stored procedures that run on the
 * connection held by ClasseBase. Salvar inserts or updates depending on whether ID is empty.
 * Carregar and Carregar_Por_Numero copy the first returned row into the properties through
 * _Carregar_Campos, and Excluir deletes by ID. The delivery and billing contacts are stored as ID
 * strings and turned into clsContato objects only when their properties are first read. The list
 * of release requests is also built on first read. Salvar, Carregar, Carregar_Por_Numero and
 * Excluir pass database exceptions through Erros.Traduzir_Erro before rethrowing them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Data;
using CALTARIX.Exceptions;

using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsInvoice : ClasseBase
    {
        #region Atributos
        /// <summary>
        /// An empty or whitespace ID marks a record not yet inserted. Salvar relies on this to
        /// choose between insert and update, and fills ID from the insert's return value.
        /// </summary>
        public string ID { get; set; }
        public string Numero { get; set; } = string.Empty;
        public string Tipo_Transporte { get; set; } = string.Empty;
        public string Local_Partida { get; set; } = string.Empty;
        /// <summary>
        /// Stays at DateTime.MinValue until set or loaded, and Salvar sends whatever value it
        /// holds.
        /// </summary>
        public DateTime Emissao { get; set; } = System.DateTime.MinValue;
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
        /// Only _Carregar_Campos sets this, from invoi_contador. Salvar never sends it, so it is
        /// read-only from this class's point of view.
        /// </summary>
        public int Contador { get; private set; }
        public string Destinatario { get; set; } = string.Empty;
        public decimal Valor_Embalagem { get; set; }
        private string myInvoi_entrega_cont_id = string.Empty;
        private clsContato myContato_Entrega;
        private string myInvoi_cobranca_cont_id = string.Empty;
        private clsContato myContato_Cobranca;
        public string Observacoes_Internas { get; set; } = string.Empty;
        public clsContato Contato_Entrega
        {
            get
            {
                // The contact is loaded only when nothing is cached and a key exists. With an
                // empty key the getter returns null, and once loaded the object is reused until
                // _Carregar_Campos or the setter replaces it.
                if (myContato_Entrega == null && this.myInvoi_entrega_cont_id.IsNullOrWhiteSpace() == false)
                {
                    // If this invoice's connection is already open, the contact shares it.
                    // Otherwise the contact gets its own connection from the connection string,
                    // which is closed right after loading so no extra connection stays open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // Assigning an object also copies its ID into the stored key, so Salvar writes
                // that contact. Assigning null clears the key, and Salvar then sends DBNull.
                myContato_Entrega = value;
                if (value != null)
                {
                    myInvoi_entrega_cont_id = myContato_Entrega.ID;
                }
                else
                {
                    myInvoi_entrega_cont_id = string.Empty;
                }
            }
        }
        public clsContato Contato_Cobranca
        {
            get
            {
                // Same lazy load as Contato_Entrega, using the billing key. It shares the
                // connection when it is open, otherwise it opens a separate one and closes it
                // after Carregar.
                if (myContato_Cobranca == null && myInvoi_cobranca_cont_id.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // Keeps myInvoi_cobranca_cont_id matched to the assigned object. The contact's ID
                // is read at assignment time, so a contact saved later with a new ID is not picked
                // up here.
                myContato_Cobranca = value;
                if (value != null)
                {
                    myInvoi_cobranca_cont_id = myContato_Cobranca.ID;
                }
                else
                {
                    myInvoi_cobranca_cont_id = string.Empty;
                }
            }
        }

        /// <summary>
        /// Built once, on the first read of Solicitacoes_Liberacao. _Carregar_Campos does not reset
        /// it, so it keeps the requests of whichever ID was current at that first read.
        /// </summary>
        private List<clsPedido_Venda_Solicitacao_Liberacao> mySolicitacoes_Liberacao;
        public List<clsPedido_Venda_Solicitacao_Liberacao> Solicitacoes_Liberacao
        {
            get
            {
                // The null check means the stored procedure runs only on the first access. Later
                // reads return the same list instance.
                if (mySolicitacoes_Liberacao == null)
                {
                    _Carregar_Solicitacoes();
                }
                return mySolicitacoes_Liberacao;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// All three constructors only forward to ClasseBase: with the session alone, with a
        /// connection string, or with an existing connection to share.
        /// </summary>
        public clsInvoice(clsSessao objSessao) : base(objSessao) { }
        public clsInvoice(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsInvoice(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos publicos
        public void Salvar()
        {
            Stored_Procedure objSP;

            // No ID means insert. That procedure gets a return parameter @chave, while the update
            // procedure instead gets the existing key as @invoi_id.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsInvoice_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsInvoice_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@invoi_id", SqlDbType.Int, this.ID, false);
            }

            // Both procedures receive the same field parameters from here on, so a new column must
            // be added once here and also read in _Carregar_Campos.
            objSP.Adicionar_Parametro("@invoi_numero", SqlDbType.VarChar, Numero, false);
            objSP.Adicionar_Parametro("@invoi_tipo_transporte", SqlDbType.VarChar, Tipo_Transporte, false);
            objSP.Adicionar_Parametro("@invoi_local_partida", SqlDbType.VarChar, Local_Partida, false);
            objSP.Adicionar_Parametro("@invoi_emissao", SqlDbType.DateTime, Emissao, false);
            objSP.Adicionar_Parametro("@invoi_entrega_logradouro", SqlDbType.VarChar, Entrega_Logradouro, false);
            objSP.Adicionar_Parametro("@invoi_entrega_numero", SqlDbType.VarChar, Entrega_Numero, false);
            objSP.Adicionar_Parametro("@invoi_entrega_complemento", SqlDbType.VarChar, Entrega_Complemento, false);
            objSP.Adicionar_Parametro("@invoi_entrega_bairro", SqlDbType.VarChar, Entrega_Bairro, false);
            objSP.Adicionar_Parametro("@invoi_entrega_cidade", SqlDbType.VarChar, Entrega_Cidade, false);
            objSP.Adicionar_Parametro("@invoi_entrega_pais", SqlDbType.VarChar, Entrega_Pais, false);
            objSP.Adicionar_Parametro("@invoi_entrega_zip", SqlDbType.VarChar, Entrega_Zip, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_logradouro", SqlDbType.VarChar, Cobranca_Logradouro, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_numero", SqlDbType.VarChar, Cobranca_Numero, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_complemento", SqlDbType.VarChar, Cobranca_Complemento, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_bairro", SqlDbType.VarChar, Cobranca_Bairro, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_cidade", SqlDbType.VarChar, Cobranca_Cidade, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_pais", SqlDbType.VarChar, Cobranca_Pais, false);
            objSP.Adicionar_Parametro("@invoi_cobranca_zip", SqlDbType.VarChar, Cobranca_Zip, false);
            objSP.Adicionar_Parametro("@invoi_observacoes", SqlDbType.VarChar, Observacoes_Gerais, false);
            objSP.Adicionar_Parametro("@invoi_destinatario", SqlDbType.VarChar, Destinatario, false);
            objSP.Adicionar_Parametro("@invoi_package", SqlDbType.Decimal, Valor_Embalagem, false);
            objSP.Adicionar_Parametro("@invoi_observacoes_pagto", SqlDbType.VarChar, Observacoes_de_Pagamento, false);
            // An empty contact key is sent as DBNull rather than as an empty string, since the
            // parameter is typed Int.
            if (string.IsNullOrWhiteSpace(this.myInvoi_entrega_cont_id) == false)
                objSP.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, this.myInvoi_entrega_cont_id, false);
            else
                objSP.Adicionar_Parametro("@invoi_entrega_cont_id", SqlDbType.Int, System.DBNull.Value, false);
            if (string.IsNullOrWhiteSpace(this.myInvoi_cobranca_cont_id) == false)
                objSP.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, this.myInvoi_cobranca_cont_id, false);
            else
                objSP.Adicionar_Parametro("@invoi_cobranca_cont_id", SqlDbType.Int, System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@invoi_observacoes_internas", SqlDbType.VarChar, Observacoes_Internas, false);

            try
            {
                // Any failure is rethrown as the exception returned by Erros.Traduzir_Erro. ID
                // stays empty after a failed insert, so a retry still inserts.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only after an insert is ID filled from the procedure's return value. For example, a
            // return of 42 makes ID "42", so the next Salvar updates that record. An update leaves
            // ID and myCarregado untouched.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs ID to be set, and throws a translated CampoNaoPreenchido_Exception naming "ID"
        /// otherwise. Returns true when a row was found. On false the properties keep their
        /// previous values.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_clsInvoice_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.SqlDataAdapter);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table's first row is used. Extra rows are ignored.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset is disposed only after _Carregar_Campos has copied every value out of
            // it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bExiste;
        }

        /// <summary>
        /// Same flow as Carregar, but keyed by Numero. ID is overwritten from the found row, so
        /// later Salvar and Excluir calls act on that record.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (String.IsNullOrWhiteSpace(this.Numero))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsInvoice_Carregar_Por_Numero");
            objSP.Adicionar_Parametro("@invoi_numero", SqlDbType.VarChar, Numero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.SqlDataAdapter);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bExiste = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bExiste;
        }

        /// <summary>
        /// Deletes by ID and leaves this object's ID and fields as they were. Calling Salvar
        /// afterwards would therefore run the update procedure, not an insert.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsInvoice_Excluir");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex2)
            {
                throw Erros.Traduzir_Erro(ex2);
            }
        }
        #endregion

        #region Privados
        /// <summary>
        /// The caller must guarantee at least one row, because row 0 is read unconditionally.
        /// Setting myCarregado first marks the object as loaded even if a later conversion throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["invoi_id"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["invoi_numero"].ToString();
            Tipo_Transporte = dsQry.Tables[0].Rows[0]["invoi_tipo_transporte"].ToString();
            Local_Partida = dsQry.Tables[0].Rows[0]["invoi_local_partida"].ToString();
            // Convert.ToDateTime, Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so
            // invoi_emissao, invoi_contador and invoi_package must hold values. Text columns
            // instead become empty strings via ToString.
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
            // A NULL contact column turns into an empty string here, which makes the
            // Contato_Entrega getter return null.
            this.myInvoi_entrega_cont_id = dsQry.Tables[0].Rows[0]["invoi_entrega_cont_id"].ToString();
            // Clearing the cached contact forces the getter to reload it from the new key. Without
            // this, loading another invoice would keep showing the previous contact.
            myContato_Entrega = null;
            this.myInvoi_cobranca_cont_id = dsQry.Tables[0].Rows[0]["invoi_cobranca_cont_id"].ToString();
            myContato_Cobranca = null;
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["invoi_observacoes_Internas"].ToString();
        }
       
         
        /// <summary>
        /// Runs one query for the request keys, then one Carregar per request, so there is one
        /// database round trip per row plus one. Errors here are not passed through
        /// Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Solicitacoes()
        {
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsInvoice_Carregar_Solicitacoes");

            objSP.Adicionar_Parametro("@invoi_id", SqlDbType.Int, this.ID, false);

            this.myConexao.Carregar_Stored_Procedure(objSP);

            // A fresh list replaces the field before the loop, so an invoice with no requests
            // yields an empty list rather than null.
            mySolicitacoes_Liberacao = new List<clsPedido_Venda_Solicitacao_Liberacao>();
            foreach (System.Data.DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each request shares this invoice's session and connection, and is filled by its
                // own Carregar from the solbp_id key.
                clsPedido_Venda_Solicitacao_Liberacao SL = new clsPedido_Venda_Solicitacao_Liberacao(this.mySessao, this.myConexao);
                SL.ID = dr["solbp_id"].ToString();
                SL.Carregar();
                mySolicitacoes_Liberacao.Add(SL);
            }
        }
        #endregion

    }
}
