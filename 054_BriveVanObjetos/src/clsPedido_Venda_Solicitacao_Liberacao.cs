/*
 * Keeps a request to release a sales order in step with the database through stored procedures,
 * using the connection and session inherited from ClasseBase. Salvar inserts or updates the header
 * row; on insert it also saves every item and a first log entry inside one transaction. Carregar
 * reads the header row into the fields through _Carregar_Campos, which then reloads the items one
 * by one. The related user, sales order and Romaneio are kept as key strings and only loaded when
 * first read. Status and priority changes write a log entry in the same transaction, while
 * observations and invoice updates run as single procedure calls.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsPedido_Venda_Solicitacao_Liberacao : ClasseBase
    {
        /// <summary>
        /// Key of the requesting user as read from or sent to the database. It is kept in step with
        /// myUsuario_Solicitante by the property setter, and _Carregar_Campos resets the cached
        /// object whenever it reloads this key.
        /// </summary>
        private string mySolbp_solicitante_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Solicitante = null;
        public clsUsuario Usuario_Solicitante
        {
            get
            {
                // Loads the user only on the first read after the key changes. With an empty key
                // no query runs and null is returned.
                if (myUsuario_Solicitante == null && mySolbp_solicitante_cuse_fkey != string.Empty)
                {
                    // If the shared connection is already open, it is reused. This lets the load
                    // take part in any transaction running on it.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Solicitante = new clsUsuario(myConexao);
                        myUsuario_Solicitante.ID = mySolbp_solicitante_cuse_fkey;
                        myUsuario_Solicitante.Carregar();
                    }
                    else
                    {
                        // Otherwise the user gets its own connection built from the connection
                        // string, which is closed right after loading so nothing stays open. The
                        // loaded object keeps that closed connection.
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
                // Setting the object also sets the key that Salvar sends, so the two never
                // disagree. Assigning null clears the key, and later reads then return null
                // without touching the database.
                myUsuario_Solicitante = value;
                if (value != null)
                    mySolbp_solicitante_cuse_fkey = myUsuario_Solicitante.ID;
                else
                {
                    mySolbp_solicitante_cuse_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Sales order key, parsed as a GUID by Salvar. A non-empty value that is not a GUID makes
        /// Guid.Parse throw before any transaction starts.
        /// </summary>
        private string mySolbp_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda = null;
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // Same lazy pattern as Usuario_Solicitante: the key must be non-empty and no
                // object cached yet. The sales order is loaded by Pkey rather than ID.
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
                        // A private connection built from the string is closed after Carregar so
                        // the read leaves no open connection behind.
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
                // Keeps mySolbp_selo_fkey equal to the assigned order's Pkey. Null stores an empty
                // key, which Salvar sends as DBNull.
                myPedido_Venda = value;
                if (value != null)
                    mySolbp_selo_fkey = myPedido_Venda.Pkey;
                else
                {
                    mySolbp_selo_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Romaneio key, also sent by Salvar as a UniqueIdentifier and therefore required to be
        /// empty or a GUID string.
        /// </summary>
        string mySolbp_roma_fkey = string.Empty;
        clsRomaneio myRomaneio = null;
        public clsRomaneio Romaneio
        {
            get
            {
                // Loaded by ID on first read, through the shared connection when open or a
                // temporary one that is closed afterwards.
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
                // Null clears the key, so the next save writes DBNull to @solbp_roma_fkey.
                myRomaneio = value;
                if (value != null)
                    mySolbp_roma_fkey = myRomaneio.ID;
                else
                {
                    mySolbp_roma_fkey = string.Empty;
                }
            }
        }

        public string Observacoes_Nota { get; set; } = string.Empty;
        public string Observacoes_Internas_Nota { get; set; } = string.Empty;

        public string Transporte_Especie { get; set; } = string.Empty;
        public string Transporte_Numeros { get; set; } = string.Empty;
        public double Transporte_Peso_Liquido { get; set; } = 0;
        public double Transporte_Peso_Bruto { get; set; } = 0;
        public double Transporte_Quantidade { get; set; } = 0;

        /// <summary>
        /// Only _Carregar_Campos can change this value. A new object is saved as Pendente, and the
        /// Alterar_Situacao methods change the row but leave this in-memory value as it was until
        /// the next Carregar.
        /// </summary>
        public ePedido_Venda_Solicitacao_Liberacao_Situacao Situacao { get; private set; } = ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente;

        /// <summary>
        /// Saved only on insert by Salvar. _Carregar_Campos sets it to null before reading the row,
        /// and Carregar_Itens replaces it with a fresh list.
        /// </summary>
        public List<clsPedido_Venda_Solicitacao_Liberacao_Item> Itens { get; set; } = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();

        public string Observacoes { get; set; } = string.Empty;

        public int Prioridade { get; set; } = 0;

        /// <summary>
        /// Both dates default to the moment the object is built, so a new request saved without
        /// setting them records its construction time.
        /// </summary>
        public DateTime Data_Limite { get; set; } = DateTime.Now;

        public DateTime Data_Solicitacao { get; set; } = DateTime.Now;

        /// <summary>
        /// Database key held as text. An empty or blank value means the request is not yet stored,
        /// which makes Salvar insert and makes the other methods throw
        /// CampoNaoPreenchido_Exception.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Tipo_Transporte { get; set; } = string.Empty;
        public string Local_Partida { get; set; } = string.Empty;
        /// <summary>
        /// Sent only on update. On insert the procedure receives no invoice date at all.
        /// </summary>
        public DateTime Data_Invoice { get; set; } = DateTime.MinValue;

        #region Construtores

        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion

        #region Métodos

        /// <summary>
        /// Chooses insert or update from ID. Parameters that only apply to one path are added in
        /// the branches, and the common ones after them, so both procedures receive the shared set.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure Procedure;

            if (string.IsNullOrWhiteSpace(ID))
            {
                // @chave is a return parameter. After the call its value becomes the new ID.
                Procedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Inserir");

                Procedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

                Procedure.Adicionar_Parametro("@solbp_data_solicitacao", System.Data.SqlDbType.DateTime, (object)Data_Solicitacao, false);
                Procedure.Adicionar_Parametro("@solbp_solicitante_cuse_fkey", System.Data.SqlDbType.Char, (object)mySolbp_solicitante_cuse_fkey, false);

                // Situacao is cast to int and sent as TinyInt, so the enum values 0 to 4 fit.
                Procedure.Adicionar_Parametro("@solbp_situacao", System.Data.SqlDbType.TinyInt, (object)(int)this.Situacao, false);
            }
            else
            {
                Procedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Atualizar");
                Procedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)ID, false);
                Procedure.Adicionar_Parametro("@solbp_data_invoice", System.Data.SqlDbType.DateTime, (object)Data_Invoice, false);
            }

            Procedure.Adicionar_Parametro("@solbp_data_limite", System.Data.SqlDbType.DateTime, (object)this.Data_Limite, false);
            Procedure.Adicionar_Parametro("@solbp_prioridade", System.Data.SqlDbType.Int, (object)Prioridade, false);

            // An empty or blank key is sent as DBNull rather than as an empty GUID, keeping the
            // link column unset.
            if (!string.IsNullOrWhiteSpace(mySolbp_selo_fkey))
                Procedure.Adicionar_Parametro("@solbp_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, (object)Guid.Parse(mySolbp_selo_fkey), false);
            else
                Procedure.Adicionar_Parametro("@solbp_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, (object)DBNull.Value, false);

            if (!string.IsNullOrWhiteSpace(mySolbp_roma_fkey))
                Procedure.Adicionar_Parametro("@solbp_roma_fkey", System.Data.SqlDbType.UniqueIdentifier, (object)Guid.Parse(mySolbp_roma_fkey), false);
            else
                Procedure.Adicionar_Parametro("@solbp_roma_fkey", System.Data.SqlDbType.UniqueIdentifier, (object)DBNull.Value, false);

            Procedure.Adicionar_Parametro("@solbp_observacoes", System.Data.SqlDbType.VarChar, (object)Observacoes, false);
            Procedure.Adicionar_Parametro("@solbp_observacoes_nota", System.Data.SqlDbType.VarChar, (object)Observacoes_Nota, false);
            Procedure.Adicionar_Parametro("@solbp_observacoes_internas", System.Data.SqlDbType.VarChar, (object)Observacoes_Internas_Nota, false);

            Procedure.Adicionar_Parametro("@solbp_especie", System.Data.SqlDbType.VarChar, (object)Transporte_Especie, false);
            Procedure.Adicionar_Parametro("@solbp_numeros", System.Data.SqlDbType.VarChar, (object)Transporte_Numeros, false);
            Procedure.Adicionar_Parametro("@solbp_peso_bruto", System.Data.SqlDbType.Decimal, (object)Transporte_Peso_Bruto, false);
            Procedure.Adicionar_Parametro("@solbp_peso_liquido", System.Data.SqlDbType.Decimal, (object)Transporte_Peso_Liquido, false);
            Procedure.Adicionar_Parametro("@solbp_quantidade", System.Data.SqlDbType.Decimal, (object)Transporte_Quantidade, false);
            Procedure.Adicionar_Parametro("@solbp_tipo_transporte", System.Data.SqlDbType.VarChar, (object)Tipo_Transporte, false);
            Procedure.Adicionar_Parametro("@solbp_local_partida", System.Data.SqlDbType.VarChar, (object)Local_Partida, false);

            // Snapshot taken before the transaction so the catch can restore both values if
            // anything inside fails.
            string sID_Anterior = ID;
            bool bCarregado_Anterior = myCarregado;
            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(Procedure);


                // An empty ID here means the insert path ran. ID is assigned before the items and
                // log are saved, since each of them receives this object and is saved after it has
                // its new key.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    ID = Procedure.Retorno_Valor.ToString();
                    myCarregado = true;

                    // Items are saved only when the header is inserted. On update the Itens list
                    // is not written.
                    foreach (clsPedido_Venda_Solicitacao_Liberacao_Item objItem in this.Itens)
                    {
                        objItem.Pedido_Venda_Solicitacao_Liberacao = this;
                        objItem.Salvar();
                    }

                    // The first log entry records the initial status with the server time, no
                    // observations, and the session user held in myUsuario rather than the
                    // requester.
                    clsPedido_Venda_Solicitacao_Liberacao_Log objLog = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao);
                    objLog.Data = myConexao.Pegar_Data_Servidor();
                    objLog.Observacoes = string.Empty;
                    objLog.Situacao = (int)this.Situacao;
                    objLog.Solicitacao_Liberacao = this;
                    objLog.Usuario = myUsuario;
                    objLog.Salvar();
                }
                myConexao.Transacao_Commit(false);
            }
            catch (Exception EE)
            {
                // The rollback undoes the header, the items and the log together, so a failed
                // insert leaves nothing behind. ID and myCarregado get back their values from
                // before the save.
                ID = sID_Anterior;
                myCarregado = bCarregado_Anterior;
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(EE);
            }

            // Runs only after a successful commit and only if ID is still blank, filling it from
            // the procedure's return value.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists and its fields were loaded, and false when
        /// the procedure returns no row, in which case the fields are left untouched.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                // A blank ID is rejected before any database call.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Carregar_ID");
            objProcedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, (object)ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProcedure, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }

            catch (Exception EE)
            {
                throw Erros.Traduzir_Erro(EE);
            }
            // Only the first row of the first table is used. Row count zero skips field loading
            // but is still reported as false below.
            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool Retorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once fields and items have been read from it.
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return Retorno;
        }

        /// <summary>
        /// Copies the first row into the fields and drops cached related objects so their getters
        /// reload them from the new keys. It ends by reloading the items, so one Carregar issues
        /// one query for the header, one for the item list and one per item.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            // Itens is cleared first. If reading a later column throws, the list stays null rather
            // than holding items from an earlier load.
            Itens = null;

            ID = dsQry.Tables[0].Rows[0]["solbp_id"].ToString();

            mySolbp_solicitante_cuse_fkey = dsQry.Tables[0].Rows[0]["solbp_solicitante_cuse_fkey"].ToString();
            myUsuario_Solicitante = null;

            mySolbp_selo_fkey = dsQry.Tables[0].Rows[0]["solbp_selo_fkey"].ToString();
            myPedido_Venda = null;

            Data_Solicitacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_solicitacao"]);
            Data_Limite = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_limite"]);
            Prioridade = Convert.ToInt16(dsQry.Tables[0].Rows[0]["solbp_prioridade"]);
            Observacoes = dsQry.Tables[0].Rows[0]["solbp_observacoes"].ToString();
            Observacoes_Nota = dsQry.Tables[0].Rows[0]["solbp_observacoes_nota"].ToString();
            Observacoes_Internas_Nota = dsQry.Tables[0].Rows[0]["solbp_observacoes_internas"].ToString();

            Transporte_Especie = dsQry.Tables[0].Rows[0]["solbp_especie"].ToString();
            Transporte_Numeros = dsQry.Tables[0].Rows[0]["solbp_numeros"].ToString();
            Transporte_Peso_Liquido = Convert.ToDouble(dsQry.Tables[0].Rows[0]["solbp_peso_liquido"]);
            Transporte_Peso_Bruto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["solbp_peso_bruto"]);
            Transporte_Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["solbp_quantidade"]);

            // The stored number is cast straight to the enum, so a value of 4 comes back as
            // Faturado even though the enum overload of Alterar_Situacao does not accept it.
            Situacao = (ePedido_Venda_Solicitacao_Liberacao_Situacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["solbp_situacao"]);

            mySolbp_roma_fkey = dsQry.Tables[0].Rows[0]["solbp_roma_fkey"].ToString();
            myRomaneio = null;

            Tipo_Transporte = dsQry.Tables[0].Rows[0]["solbp_tipo_transporte"].ToString();
            Local_Partida = dsQry.Tables[0].Rows[0]["solbp_local_partida"].ToString();
            Data_Invoice = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_invoice"]);

            Carregar_Itens();
        }

        /// <summary>
        /// Runs the item list procedure for this ID and then loads each item separately by its
        /// solbi_id. A request with no items ends with an empty list, not null.
        /// </summary>
        private void Carregar_Itens()
        {
            this.Itens = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();

            EVRANO.Stored_Procedure objProcedure = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Carregar_Itens");
            objProcedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)this.ID, false);

            myConexao.Carregar_Stored_Procedure(objProcedure);

            foreach (System.Data.DataRow objRow in objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao_Item objItem = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao, myConexao);
                objItem.ID = objRow["solbi_id"].ToString();
                objItem.Carregar();

                this.Itens.Add(objItem);
            }
        }

        /// <summary>
        /// Only Pendente, Em_Andamento, Liberado and Cancelado are accepted; Faturado and any
        /// undefined number cast to the enum raise ParametroInvalido_Exception.
        /// </summary>
        public void Alterar_Situacao(ePedido_Venda_Solicitacao_Liberacao_Situacao eSituacao, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente &&
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Em_Andamento &&
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Liberado &&
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Cancelado
                )
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("eSituacao"));
            }

            _Alterar_Situacao((int)eSituacao, sObservacoes, objUsuario);
        }

        /// <summary>
        /// Takes the status number from status.ID without checking it against the enum, so any
        /// value the procedure accepts can be stored this way, including Faturado. A null status
        /// throws NullReferenceException.
        /// </summary>
        public void Alterar_Situacao(clsPedido_Venda_Solicitacao_Status status, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            _Alterar_Situacao(status.ID, sObservacoes, objUsuario);
        }

        /// <summary>
        /// Shared by both public overloads. It repeats the ID check because callers cannot reach it
        /// without one but the rule still holds here.
        /// </summary>
        private void _Alterar_Situacao(int iSituacao, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Procedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Situacao");
            Procedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)ID, false);
            Procedure.Adicionar_Parametro("@solbp_situacao", System.Data.SqlDbType.Int, (object)iSituacao, false);

            // The status update and its log entry share one transaction so that a status change is
            // never stored without its log. A failure rolls the transaction back and propagates.
            myConexao.Transacao_Begin();

            try
            {
                myConexao.Executar_Stored_Procedure(Procedure);

                clsPedido_Venda_Solicitacao_Liberacao_Log objLog = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao);
                objLog.Data = myConexao.Pegar_Data_Servidor();
                // Observations are trimmed before logging. A null sObservacoes throws inside the
                // try, which rolls the status change back.
                objLog.Observacoes = sObservacoes.Trim();
                objLog.Situacao = iSituacao;
                objLog.Solicitacao_Liberacao = this;
                objLog.Usuario = objUsuario;
                objLog.Salvar();

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Loads the request first if needed, because the log message below reads the current
        /// Prioridade as the old value.
        /// </summary>
        public void Alterar_Prioriade(int iPrioridade, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!Carregado)
                Carregar();

            EVRANO.Stored_Procedure Procedure = new EVRANO.Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Prioridade");
            Procedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)ID, false);
            Procedure.Adicionar_Parametro("@solbp_prioridade", System.Data.SqlDbType.Int, (object)iPrioridade, false);

            myConexao.Transacao_Begin();

            try
            {
                myConexao.Executar_Stored_Procedure(Procedure);

                clsPedido_Venda_Solicitacao_Liberacao_Log objLog = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao);
                objLog.Data = myConexao.Pegar_Data_Servidor();
                // For example, changing priority 2 to 5 logs "Prioridade alterada de 2 para 5".
                // The in-memory Prioridade keeps 2 until the object is reloaded.
                objLog.Observacoes = string.Format("Prioridade alterada de {0} para {1}", this.Prioridade.ToString(), iPrioridade.ToString());
                // The log keeps the current in-memory status, since only the priority changes.
                objLog.Situacao = (int)Situacao;
                objLog.Solicitacao_Liberacao = this;
                objLog.Usuario = objUsuario;
                objLog.Salvar();

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Builds one text line that groups item order numbers by NCM code. The "#" marks where the
        /// next separator goes and is removed at the end. Example with rows (123456, 1), (123456,
        /// 2), (7890, 3): "123456 Item 1#", then "123456 Item 1, 2#", then "123456 Item 1, 2 - 7890
        /// Item 3#", returned as "123456 Item 1, 2 - 7890 Item 3". No rows gives an empty string.
        /// </summary>
        public string Pegar_Resumo_NCM()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Procedure = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Pegar_Resumo_NCM");
            Procedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)ID, false);

            myConexao.Carregar_Stored_Procedure(Procedure);

            string sNcm = string.Empty;
            string sRetorno = "#";

            foreach (System.Data.DataRow objRow in Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Rows are walked in the order the procedure returns them, and a code starts a new
                // group only when it differs from the previous row's code. The same code in two
                // non-adjacent runs therefore appears twice. Codes are compared after
                // CALTARIX_Pegar_Numeros, so codes that differ only in punctuation fall into one group.
                if (objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() != sNcm)
                {
                    // The length test tells the first group from later ones: while sRetorno is
                    // still just "#", no " - " prefix is added.
                    if (sRetorno.Length > 1)
                        sRetorno = sRetorno.Replace("#", " - " + objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");
                    else
                        sRetorno = sRetorno.Replace("#", objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() + " Item ");

                    sNcm = objRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
                }
                else
                {
                    // The same code as the previous row adds only a comma before the next order
                    // number.
                    sRetorno = sRetorno.Replace("#", ", ");
                }

                // Each row appends its order number followed by a new marker, so exactly one "#"
                // is present before each replacement.
                sRetorno += objRow["seli_orde"].ToString() + "#";
            }

            sRetorno = sRetorno.Replace("#", string.Empty);

            return sRetorno;
        }

        /// <summary>
        /// Links the request to an invoice with one procedure call, with no transaction or log
        /// entry and without changing Data_Invoice in memory.
        /// </summary>
        public void Associar_Invoice(clsInvoice objInvoice)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Procedure = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Associar_Invoice");
            Procedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)ID, false);
            Procedure.Adicionar_Parametro("@solbp_invoi_id", System.Data.SqlDbType.Int, (object)objInvoice.ID, false);

            myConexao.Executar_Stored_Procedure(Procedure);
        }

        /// <summary>
        /// Writes only the observations column. The in-memory Observacoes is not updated and no log
        /// entry is written.
        /// </summary>
        public void Alterar_Observacoes(string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Procedure = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Observacoes");
            Procedure.Adicionar_Parametro("@solbp_id", System.Data.SqlDbType.Int, (object)ID, false);
            Procedure.Adicionar_Parametro("@solbp_observacoes", System.Data.SqlDbType.VarChar, (object)sObservacoes, false);

            myConexao.Executar_Stored_Procedure(Procedure);
        }
        #endregion

        #region Classes internas

        /// <summary>
        /// The numeric values are what the database stores in solbp_situacao and what the log
        /// entries record, so reordering them would change the meaning of stored rows.
        /// </summary>
        public enum ePedido_Venda_Solicitacao_Liberacao_Situacao : int
        {
            Pendente = 0,
            Em_Andamento = 1,
            Liberado = 2,
            Cancelado = 3,
            Faturado = 4
        }

        #endregion
    }
}
