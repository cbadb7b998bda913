/*
 * Persists a sales-order release request and loads it back through SQL Server stored procedures,
 * keeping its items, a status history log and links to a user, a sales order and a Romaneio.
 * Saving a new request inserts the header, then its items and a first log entry, then an optional
 * follow-up procedure, all in one transaction. Loading fills the fields from one row and then
 * loads each item separately. Status and priority changes write the new value and a log entry in
 * one transaction, and a status change can first be checked by a procedure named in a system
 * parameter.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using static BriveVan.Objetos.clsPedido_Venda_Solicitacao_Liberacao;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Each linked object is held as a raw key string plus a cached object that is loaded on first
    /// access. _Carregar_Campos replaces the keys and clears the cached objects, so the next access
    /// reloads them by the new keys.
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Liberacao : ClasseBase
    {
        /// <summary>
        /// Values are written as numbers: a TinyInt on insert and an Int on a status change. The
        /// enum overload of Alterar_Situacaoo accepts only the first four values, so Faturado
        /// cannot be set through it.
        /// </summary>
        public enum ePedido_Venda_Solicitacao_Liberacao_Situacao
        {
            Pendente = 0,
            Em_Andamento = 1,
            Liberado = 2,
            Cancelado = 3,
            Faturado = 4
        }

        #region Propriedades

        public string ID { get; set; } = string.Empty;
        public DateTime Data_Solicitacao { get; set; } = DateTime.Now;
        
        /// <summary>
        /// Only the update path of Salvar writes this value; an insert leaves the column to the
        /// procedure.
        /// </summary>
        public DateTime Data_Invoice { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Key of the requesting user; it is written on insert only, and the update procedure does
        /// not receive it.
        /// </summary>
        private string mySolbp_solicitante_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Solicitante = null;
        /// <summary>
        /// Loads on first read when a key is set. With the shared connection open, the user is
        /// loaded through it and can take part in a running transaction. Otherwise a new connection
        /// is built from the connection string and closed after loading. The setter copies the key
        /// from value.ID and has no null branch.
        /// </summary>
        public clsUsuario Usuario_Solicitante
        {
            get
            {
                if (myUsuario_Solicitante == null && mySolbp_solicitante_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Solicitante = new clsUsuario(myConexao);
                        myUsuario_Solicitante.ID = mySolbp_solicitante_cuse_fkey;
                        myUsuario_Solicitante.Carregar();
                    }
                    else
                    {
                        myUsuario_Solicitante = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Solicitante.ID = mySolbp_solicitante_cuse_fkey;
                        myUsuario_Solicitante.Carregar();
                        myUsuario_Solicitante.Conexao.Fechar();
                    }
                }
                return myUsuario_Solicitante;
            }
            set
            {
                myUsuario_Solicitante = value;
                mySolbp_solicitante_cuse_fkey = myUsuario_Solicitante.ID;
            }
        }
        
        
        /// <summary>
        /// Key of the linked sales order, kept as text; Salvar parses it as a GUID before sending
        /// it.
        /// </summary>
        private string mySolbp_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda = null;
        /// <summary>
        /// Loads and caches in the same way as Usuario_Solicitante, but through the order's Pkey.
        /// Setting null clears the key, so the next Salvar sends DBNull for it.
        /// </summary>
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                if (myPedido_Venda == null && mySolbp_selo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySolbp_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySolbp_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }
                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                if (value != null)
                    mySolbp_selo_fkey = myPedido_Venda.Pkey;
                else
                    mySolbp_selo_fkey = string.Empty;
            }
        }
        
        
        /// <summary>
        /// The setter is private, so only _Carregar_Campos changes it. Status changes made by
        /// Alterar_Situacaoo are written to the database but not to this property until the record
        /// is loaded again.
        /// </summary>
        public ePedido_Venda_Solicitacao_Liberacao_Situacao Situacao { get; private set; } = ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente;
        /// <summary>
        /// Items are saved by Salvar only on insert; after a load this list is rebuilt by
        /// Carregar_Itens.
        /// </summary>
        public List<clsPedido_Venda_Solicitacao_Liberacao_Item> Itens { get; set; } = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();

        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Nota { get; set; } = string.Empty;
        public string Observacoes_Internas_Nota { get; set; } = string.Empty;
        public int Prioridade { get; set; } = 0;
        public DateTime Data_Limite { get; set; } = DateTime.Now;

        public string Transporte_Especie { get; set; } = string.Empty;
        public string Transporte_Numeros { get; set; } = string.Empty;

        /// <summary>
        /// Backing fields for the transport values are hidden from the debugger; the properties
        /// read and write them directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTransporte_Peso_Liquido = 0;
        public decimal Transporte_Peso_Liquido { get => myTransporte_Peso_Liquido; set => myTransporte_Peso_Liquido = value; }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTransporte_Peso_Bruto = 0;
        public decimal Transporte_Peso_Bruto { get => myTransporte_Peso_Bruto; set => myTransporte_Peso_Bruto = value; }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal myTransporte_Quantidade = 0;
        public decimal Transporte_Quantidade { get => myTransporte_Quantidade; set => myTransporte_Quantidade = value; }
        public string Tipo_Transporte { get; set; } = string.Empty;
        public string Local_Partida { get; set; } = string.Empty;
        
        /// <summary>
        /// Key of the linked Romaneio, also parsed as a GUID by Salvar.
        /// </summary>
        private string mySolbp_roma_fkey = string.Empty;
        private clsRomaneio myRomaneio = null;
        /// <summary>
        /// Loads and caches in the same way as Pedido_Venda, but through the Romaneio's ID.
        /// </summary>
        public clsRomaneio Romaneio
        {
            get
            {
                if (myRomaneio == null && mySolbp_roma_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRomaneio = new clsRomaneio(mySessao, myConexao);
                        myRomaneio.ID = mySolbp_roma_fkey;
                        myRomaneio.Carregar();
                    }
                    else
                    {
                        myRomaneio = new clsRomaneio(mySessao, myConexao.String_Conexao);
                        myRomaneio.ID = mySolbp_roma_fkey;
                        myRomaneio.Carregar();
                        myRomaneio.Conexao.Fechar();
                    }
                }
                return myRomaneio;
            }
            set
            {
                myRomaneio = value;
                if (value != null)
                    mySolbp_roma_fkey = myRomaneio.ID;
                else
                    mySolbp_roma_fkey = string.Empty;
            }
        }
        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// The three constructors differ only in the connection passed to ClasseBase: none, a
        /// connection string, or an existing ConexaoSqlClient that can be shared with a running
        /// transaction.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Only the insert sends the request date, requester and status; the status is
                // normally the default Pendente, since the property has a private setter.
                objSP.Adicionar_Parametro("@solbp_data_solicitacao", SqlDbType.DateTime, Data_Solicitacao);
                objSP.Adicionar_Parametro("@solbp_solicitante_cuse_fkey", SqlDbType.Char, mySolbp_solicitante_cuse_fkey);
                objSP.Adicionar_Parametro("@solbp_situacao", SqlDbType.TinyInt, (int)Situacao);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Atualizar");
                objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
                objSP.Adicionar_Parametro("@solbp_data_invoice", SqlDbType.DateTime, Data_Invoice);
            }
            // Parameters from here on are sent by both the insert and the update.
            objSP.Adicionar_Parametro("@solbp_data_limite", SqlDbType.DateTime, Data_Limite);
            objSP.Adicionar_Parametro("@solbp_prioridade", SqlDbType.Int, Prioridade);
            
            // A blank key is sent as DBNull. Any other key must parse as a GUID, because
            // Guid.Parse runs here, before any transaction is opened.
            if (!string.IsNullOrWhiteSpace(mySolbp_selo_fkey))
                objSP.Adicionar_Parametro("@solbp_selo_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(mySolbp_selo_fkey));
            else
                objSP.Adicionar_Parametro("@solbp_selo_fkey", SqlDbType.UniqueIdentifier, System.DBNull.Value);

            if (!string.IsNullOrWhiteSpace(mySolbp_roma_fkey))
                objSP.Adicionar_Parametro("@solbp_roma_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(mySolbp_roma_fkey));
            else
                objSP.Adicionar_Parametro("@solbp_roma_fkey", SqlDbType.UniqueIdentifier, System.DBNull.Value);

            objSP.Adicionar_Parametro("@solbp_observacoes", SqlDbType.VarChar, Observacoes);
            objSP.Adicionar_Parametro("@solbp_observacoes_nota", SqlDbType.VarChar, Observacoes_Nota);
            objSP.Adicionar_Parametro("@solbp_observacoes_internas", SqlDbType.VarChar, Observacoes_Internas_Nota);

            objSP.Adicionar_Parametro("@solbp_especie", SqlDbType.VarChar, Transporte_Especie);
            objSP.Adicionar_Parametro("@solbp_numeros", SqlDbType.VarChar, Transporte_Numeros);
            objSP.Adicionar_Parametro("@solbp_peso_bruto", SqlDbType.Decimal, Transporte_Peso_Bruto);
            objSP.Adicionar_Parametro("@solbp_peso_liquido", SqlDbType.Decimal, Transporte_Peso_Liquido);
            objSP.Adicionar_Parametro("@solbp_quantidade", SqlDbType.Decimal, Transporte_Quantidade);
            objSP.Adicionar_Parametro("@solbp_tipo_transporte", SqlDbType.VarChar, Tipo_Transporte);
            objSP.Adicionar_Parametro("@solbp_local_partida", SqlDbType.VarChar, Local_Partida);

            // ID and the loaded flag are saved so that a failed insert can restore them, leaving
            // ID blank and letting a retry insert again.
            string sID_Anterior = ID;
            bool bCarregado_Anterior = myCarregado;
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);

                // Only an insert continues past this point: the new ID has to be known before the
                // items and the log can refer to this request.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;

                    // Each item receives this request as its parent and is saved on the same
                    // connection, so all the items belong to the same transaction.
                    foreach (var item in Itens)
                    {
                        item.Pedido_Venda_Solicitacao_Liberacao = this;
                        item.Salvar();
                    }

                    // The first log entry records the starting status, the server date and the
                    // session user myUsuario, with empty observations.
                    clsPedido_Venda_Solicitacao_Liberacao_Log log = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao);
                    log.Data = myConexao.Pegar_Data_Servidor();
                    log.Observacoes = string.Empty;
                    log.Situacao = (int)Situacao;
                    log.Solicitacao_Liberacao = this;
                    log.Usuario = myUsuario;
                    log.Salvar();

                    // Optional procedure named by the ERP_FAT_SOLBP_FLUXO_DEPOIS parameter; an
                    // empty value skips it.
                    string param = clsParametro.Pegar(myConexao, "ERP_FAT_SOLBP_FLUXO_DEPOIS", "").Valor.ToString();

                    if (!param.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            Stored_Procedure spFluxoPCP = new Stored_Procedure(param);
                            var RIGHT = param.CALTARIX_Pegar_Direita(3);
                            // Only procedure names ending in V01 receive @solbp_id and @sessa_id;
                            // any other name is called with no parameters.
                            if (RIGHT == "V01")
                            {
                                spFluxoPCP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
                                spFluxoPCP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                            }
                            myConexao.Executar_Stored_Procedure(spFluxoPCP);
                        }
                        catch (Exception ex)
                        {
                            // Failures of the follow-up procedure are rolled back and rethrown to
                            // the outer catch below, which restores ID and the loaded flag.
                            myConexao.Transacao_Rollback();
                            throw Erros.Traduzir_Erro(ex);
                        }
                    }
                }

                // The commit covers the header, items, log and follow-up procedure together.
                myConexao.Transacao_Commit();
            }
            catch (Exception ex)
            {
                ID = sID_Anterior;
                myCarregado = bCarregado_Anterior;
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }

            // After a successful commit ID has already been set inside the transaction, so this
            // block only assigns it if ID is still blank at this point.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        /// <summary>
        /// Requires ID. Returns true when the procedure finds a row and copies it into the fields.
        /// Returns false when no row is found and leaves every field unchanged. Database errors are
        /// translated by Erros.Traduzir_Erro and rethrown.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Reads row 0 of table 0. The columns are converted directly, so a column whose value
        /// cannot be converted makes the load throw partway through, after some fields are already
        /// set.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            // Itens is null until Carregar_Itens rebuilds it at the end; code reading it during
            // the load sees null.
            Itens = null;
            ID = dsQry.Tables[0].Rows[0]["solbp_id"].ToString();

            mySolbp_solicitante_cuse_fkey = dsQry.Tables[0].Rows[0]["solbp_solicitante_cuse_fkey"].ToString();
            myUsuario_Solicitante = null;

            mySolbp_selo_fkey = dsQry.Tables[0].Rows[0]["solbp_selo_fkey"].ToString();
            myPedido_Venda = null;

            Data_Solicitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_solicitacao"]);
            Data_Limite = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_limite"]);
            // Read through Convert.ToInt16, so the stored value must fit in a short even though
            // the property is an int.
            Prioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["solbp_prioridade"]);
            Observacoes = dsQry.Tables[0].Rows[0]["solbp_observacoes"].ToString();
            Observacoes_Nota = dsQry.Tables[0].Rows[0]["solbp_observacoes_nota"].ToString();
            Observacoes_Internas_Nota = dsQry.Tables[0].Rows[0]["solbp_observacoes_internas"].ToString();

            Transporte_Especie = dsQry.Tables[0].Rows[0]["solbp_especie"].ToString();
            Transporte_Numeros = dsQry.Tables[0].Rows[0]["solbp_numeros"].ToString();
            Transporte_Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbp_peso_liquido"]);
            Transporte_Peso_Bruto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbp_peso_bruto"]);
            Transporte_Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbp_quantidade"]);

            Situacao = (ePedido_Venda_Solicitacao_Liberacao_Situacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["solbp_situacao"]);
            mySolbp_roma_fkey = dsQry.Tables[0].Rows[0]["solbp_roma_fkey"].ToString();
            myRomaneio = null;

            Tipo_Transporte = dsQry.Tables[0].Rows[0]["solbp_tipo_transporte"].ToString();
            Local_Partida = dsQry.Tables[0].Rows[0]["solbp_local_partida"].ToString();
            Data_Invoice = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_invoice"]);

            // The items are loaded last, because their procedure is called with the ID set above.
            Carregar_Itens();
        }

        /// <summary>
        /// One procedure returns the item IDs, and each item is then loaded by its own Carregar
        /// call, so N items take N + 1 database calls, all on the shared connection.
        /// </summary>
        private void Carregar_Itens()
        {
            Itens = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Carregar_Itens");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao_Item objItem = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao, myConexao);
                objItem.ID = objRow["solbi_id"].ToString();
                objItem.Carregar();

                Itens.Add(objItem);
            }
        }

        /// <summary>
        /// Accepts only Pendente, Em_Andamento, Liberado and Cancelado. Faturado, or any number
        /// cast to the enum outside 0 to 3, is thrown as an invalid parameter. The result is null
        /// on success, or the refusal or error returned by the pre-check in _Alterar_Situacao.
        /// </summary>
        public Exception Alterar_Situacaoo(ePedido_Venda_Solicitacao_Liberacao_Situacao eSituacao, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente
                && eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Em_Andamento
                    && eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Liberado
                        && eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Cancelado)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("eSituacao"));
            }

            return _Alterar_Situacao((int)eSituacao, sObservacoes, objUsuario);
        }

        /// <summary>
        /// Sends status.ID without a range check, so any status row can be the target, including
        /// values outside the enum.
        /// </summary>
        public Exception Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Status status, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            return _Alterar_Situacao(status.ID, sObservacoes, objUsuario);
        }

        /// <summary>
        /// Returns null on success. A blocked or failed pre-check is returned as an Exception
        /// instead of being thrown, so callers must check the result. Errors in the update itself
        /// are thrown.
        /// </summary>
        private Exception _Alterar_Situacao(int iSituacao, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            // The pre-check procedure is named by the ERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES
            // parameter and runs outside any transaction; an empty value skips it.
            string param = clsParametro.Pegar(myConexao, "ERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES", "").Valor.ToString();

            if (!param.IsNullOrWhiteSpace())
            {
                try
                {
                    objSP = new Stored_Procedure(param);
                    var RIGHT = param.CALTARIX_Pegar_Direita(3);
                    // As in Salvar, the V01 suffix decides whether parameters are passed; here the
                    // target status is also sent as @DESTINO_solst_id.
                    if (RIGHT == "V01")
                    {
                        objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
                        objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
                        objSP.Adicionar_Parametro("@DESTINO_solst_id", SqlDbType.Int, iSituacao);
                    }
                    
                    myConexao.Carregar_Stored_Procedure(objSP);
                    
                    // When the procedure returns a table, row 0 must hold sucesso and mensagem. If
                    // sucesso is false, mensagem becomes the returned
                    // MensagemInformativa_Exception and nothing is changed. A table with no rows
                    // throws, and that exception is caught and returned.
                    if(objSP.Retorno_DataSet.Tables.Count > 0)
                    {
                        if (!Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["sucesso"]))
                        {
                            return new MensagemInformativa_Exception(objSP.Retorno_DataSet.Tables[0].Rows[0]["mensagem"].ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }

            objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Situacao");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@solbp_situacao", SqlDbType.Int, iSituacao);

            // The status update and its log entry are committed together. Errors from this point
            // on roll the transaction back and are thrown, not returned.
            myConexao.Transacao_Begin();

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                clsPedido_Venda_Solicitacao_Liberacao_Log log = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao);
                log.Data = myConexao.Pegar_Data_Servidor();
                // sObservacoes must not be null, because Trim is called on it; a null throws
                // inside the transaction, which is rolled back.
                log.Observacoes = sObservacoes.Trim();
                log.Situacao = iSituacao;
                log.Solicitacao_Liberacao = this;
                log.Usuario = objUsuario;
                log.Salvar();

                myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }

            return null;
        }

        /// <summary>
        /// Changes only the priority and logs the old and new values. The in-memory Prioridade is
        /// not updated, so it keeps the old value until the record is loaded again.
        /// </summary>
        public void Alterar_Prioriade(int iPrioridade, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Loading first makes Prioridade hold the stored value for the log text. For example,
            // a change from 2 to 5 logs "Prioridade alterada de 2 para 5".
            if (!Carregado)
                Carregar();

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Prioridade");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@solbp_prioridade", SqlDbType.Int, iPrioridade);

            myConexao.Transacao_Begin();
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                clsPedido_Venda_Solicitacao_Liberacao_Log log = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao);
                log.Data = myConexao.Pegar_Data_Servidor();
                log.Observacoes = string.Format("Prioridade alterada de {0} para {1}", Prioridade.ToString(), iPrioridade.ToString());
                // The log entry keeps the current status, so the history shows a priority change
                // without a status change.
                log.Situacao = (int)Situacao;
                log.Solicitacao_Liberacao = this;
                log.Usuario = objUsuario;
                log.Salvar();

                myConexao.Transacao_Commit();
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Builds one line that groups item orders by NCM, in the order the procedure returns the
        /// rows. "#" marks where the next separator goes. If the first two rows share NCM A with
        /// orders 1 and 2 and the third has NCM B with order 3, the text becomes "A Item 1, 2 - B
        /// Item 3". With no rows the result is an empty string.
        /// </summary>
        public string Pegar_Resumo_NCM()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Pegar_Resumo_NCM");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(objSP);

            string sNCM = string.Empty;
            string sProcessando = "#";

            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // The value is compared only with the previous row's, so the same NCM appears as
                // two groups if its rows are not adjacent.
                if (objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() != sNCM)
                {
                    sNCM = objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
                    // The length test tells the first group (text still just "#") from later ones,
                    // which are prefixed with " - ".
                    if (sProcessando.Length > 1)
                        sProcessando = sProcessando.Replace("#", " - " + objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                    else
                        sProcessando = sProcessando.Replace("#", objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                }
                else
                {
                    sProcessando = sProcessando.Replace("#", ", ");
                }

                sProcessando += objRow["seli_orde"].ToString() + "#";

            }

            // Removes the trailing marker left after the last order.
            sProcessando = sProcessando.Replace("#", string.Empty);
            return sProcessando;
        }

        /// <summary>
        /// Runs a single procedure with no transaction and no log entry, linking the request to
        /// objInvoice.ID; Data_Invoice is not changed in memory.
        /// </summary>
        public void Associar_Invoice(clsInvoice objInvoice)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Associar_Invoice");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@solbp_invoi_id", SqlDbType.Int, objInvoice.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Writes the observations directly, with no transaction or log entry; the Observacoes
        /// property keeps its old value until the record is loaded again.
        /// </summary>
        public void Alterar_Observacoes(string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Observacoes");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@solbp_observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(objSP);
        }



        #endregion Métodos
    }
}
