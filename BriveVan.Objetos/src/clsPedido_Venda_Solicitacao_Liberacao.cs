/*
 * Represents a release request for a sales order and keeps it in step with the database through
 * stored procedures. Each field mirrors a solbp_ column, and links to the sales order, requesting
 * user and romaneio are stored as key strings, with the related objects built on first access.
 * Salvar inserts when ID is blank and updates otherwise; an insert also saves the items, writes a
 * log entry and can run a follow-up procedure named in a parameter, all in one transaction. Status
 * changes can first run a check procedure named in a parameter, which may veto the change, before
 * updating and logging. Most operations require ID to be set, either by a successful insert or by
 * the caller before Carregar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Bancario;
using CALTARIX.Bancario.CNAB;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Holds one request row plus its items. Related objects are cached in private fields and
    /// rebuilt from the key strings whenever those caches are null.
    /// </summary>
    public class clsPedido_Venda_Solicitacao_Liberacao : ClasseBase
    {
        #region ENUM
        /// <summary>
        /// Alterar_Situacaoo with this enum accepts only the first four values; passing Faturado
        /// (4) throws ParametroInvalido_Exception.
        /// </summary>
        public enum ePedido_Venda_Solicitacao_Liberacao_Situacao : int
        {
            /// <summary>
            /// Solicitação criada, mas ainda não enviada.
            /// </summary>
            Pendente = 0,
            /// <summary>
            /// Solicitação enviada para liberação.
            /// </summary>
            Em_Andamento = 1,
            /// <summary>
            /// Solicitação autorizada e pronta para uso.
            /// </summary>
            Liberado = 2,
            /// <summary>
            /// Solicitação cancelada.
            /// </summary>
            Cancelado = 3,
            Faturado = 4
        }
        #endregion

        #region CAMPOS
        /// <summary>
        /// Cache for the requesting user; _Carregar_Campos sets it to null so the next getter call
        /// reloads it from the new key.
        /// </summary>
        private clsUsuario myUsuario_Solicitante;
        private clsPedido_Venda myPedido_Venda;
        private clsRomaneio myRomaneio;

        /// <summary>
        /// Holds the integer key as text. Empty or whitespace means the row has not been inserted
        /// yet, which makes Salvar choose the insert procedure.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Both dates start at the client clock when the object is built; Carregar overwrites them
        /// with stored values.
        /// </summary>
        public DateTime Data_Limite { get; set; } = DateTime.Now;
        public DateTime Data_Solicitacao { get; set; } = DateTime.Now;

        /// <summary>
        /// Key of the requesting user, sent to the insert procedure as Char; empty means no user is
        /// linked.
        /// </summary>
        private string mySolbp_solicitante_cuse_fkey = string.Empty;
        /// <summary>
        /// Key of the sales order; an empty string means no link and makes Salvar send DBNull. A
        /// non-empty value must be GUID text, because Salvar runs it through Guid.Parse, which
        /// throws FormatException on other text.
        /// </summary>
        private string mySolbp_selo_fkey = string.Empty;
        /// <summary>
        /// Key of the romaneio, handled the same way as the sales order key: empty sends DBNull,
        /// otherwise it must parse as a GUID.
        /// </summary>
        private string mySolbp_roma_fkey = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Nota { get; set; } = string.Empty;
        public string Observacoes_Internas_Nota { get; set; } = string.Empty;
        public string Transporte_Especie { get; set; } = string.Empty;
        public string Transporte_Numeros { get; set; } = string.Empty;
        public decimal Transporte_Peso_Liquido { get; set; }
        public decimal Transporte_Peso_Bruto { get; set; }
        public decimal Transporte_Quantidade { get; set; }
        /// <summary>
        /// Only _Carregar_Campos assigns this. An insert sends its current value, which is Pendente
        /// (0) on a new object. The status change methods write the database and log but leave this
        /// property as it was until Carregar runs again.
        /// </summary>
        public ePedido_Venda_Solicitacao_Liberacao_Situacao Situacao { get; private set; }
        public int Prioridade { get; set; }
        public string Tipo_Transporte { get; set; } = string.Empty;
        public string Local_Partida { get; set; } = string.Empty;
        /// <summary>
        /// Sent only by the update branch of Salvar; the insert procedure does not receive it.
        /// </summary>
        public DateTime Data_Invoice { get; set; } = DateTime.MinValue;
        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Salvar saves these items only on insert. _Carregar_Campos sets the list to null and then
        /// Carregar_Itens replaces it with a fresh list.
        /// </summary>
        public List<clsPedido_Venda_Solicitacao_Liberacao_Item> Itens { get; set; } = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();
        /// <summary>
        /// Loads the sales order on first read when a key is present; with an empty key it returns
        /// null. If the shared connection is open it is reused; otherwise the order gets its own
        /// connection from the connection string, which is closed right after loading.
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
            // Keeps the key string in step with the object; assigning null clears the key so
            // Salvar sends DBNull.
            set
            {
                myPedido_Venda = value;
                if (value != null)
                {
                    mySolbp_selo_fkey = myPedido_Venda.Pkey;
                }
                else
                {
                    mySolbp_selo_fkey = string.Empty;
                }
            }
        }
        /// <summary>
        /// Same lazy pattern as Pedido_Venda, but the user is built with the connection or
        /// connection string only, without the session.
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
            // Copies the ID of the assigned user into the key that Salvar sends as
            // @solbp_solicitante_cuse_fkey.
            set
            {
                myUsuario_Solicitante = value;
                mySolbp_solicitante_cuse_fkey = myUsuario_Solicitante.ID;
            }
        }
        /// <summary>
        /// Same lazy pattern as Pedido_Venda, keyed by the romaneio key string and assigned to the
        /// romaneio's ID.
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
            // Keeps the romaneio key in step with the object; null clears it.
            set
            {
                myRomaneio = value;
                if (value != null)
                {
                    mySolbp_roma_fkey = myRomaneio.ID;
                }
                else
                {
                    mySolbp_roma_fkey = string.Empty;
                }
            }
        }
        #endregion

        #region CONTRUTOR
        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Passing an existing connection lets items and logs built from myConexao share it, and so
        /// share the transaction Salvar opens.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Builds one procedure call: the insert variant receives a return parameter, the request
        /// date, the requester and the situation, and the update variant receives the ID and
        /// invoice date. Both then receive the shared columns, and the call runs in a transaction.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Inserir");
                // The procedure returns the new key here; it is read into ID after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@solbp_data_solicitacao", SqlDbType.DateTime, Data_Solicitacao, false);
                objSP.Adicionar_Parametro("@solbp_solicitante_cuse_fkey", SqlDbType.Char, mySolbp_solicitante_cuse_fkey, false);
                objSP.Adicionar_Parametro("@solbp_situacao", SqlDbType.TinyInt, (int)Situacao, false);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Atualizar");
                objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@solbp_data_invoice", SqlDbType.DateTime, Data_Invoice, false);
            }
            objSP.Adicionar_Parametro("@solbp_data_limite", SqlDbType.DateTime, Data_Limite, false);
            objSP.Adicionar_Parametro("@solbp_prioridade", SqlDbType.Int, Prioridade, false);
            // A blank key becomes DBNull; otherwise the text is parsed as a GUID to match the
            // UniqueIdentifier parameter.
            if (!string.IsNullOrWhiteSpace(mySolbp_selo_fkey))
            {
                objSP.Adicionar_Parametro("@solbp_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySolbp_selo_fkey), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@solbp_selo_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            if (!string.IsNullOrWhiteSpace(mySolbp_roma_fkey))
            {
                objSP.Adicionar_Parametro("@solbp_roma_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySolbp_roma_fkey), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@solbp_roma_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            objSP.Adicionar_Parametro("@solbp_observacoes", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@solbp_observacoes_nota", SqlDbType.VarChar, Observacoes_Nota, false);
            objSP.Adicionar_Parametro("@solbp_observacoes_internas", SqlDbType.VarChar, Observacoes_Internas_Nota, false);
            objSP.Adicionar_Parametro("@solbp_especie", SqlDbType.VarChar, Transporte_Especie, false);
            objSP.Adicionar_Parametro("@solbp_numeros", SqlDbType.VarChar, Transporte_Numeros, false);
            objSP.Adicionar_Parametro("@solbp_peso_bruto", SqlDbType.Decimal, Transporte_Peso_Bruto, false);
            objSP.Adicionar_Parametro("@solbp_peso_liquido", SqlDbType.Decimal, Transporte_Peso_Liquido, false);
            objSP.Adicionar_Parametro("@solbp_quantidade", SqlDbType.Decimal, Transporte_Quantidade, false);
            objSP.Adicionar_Parametro("@solbp_tipo_transporte", SqlDbType.VarChar, Tipo_Transporte, false);
            objSP.Adicionar_Parametro("@solbp_local_partida", SqlDbType.VarChar, Local_Partida, false);

            //Tenta salvar
            string sID_Anterior = ID;
            // ID and the loaded flag are saved so that a failed insert puts the object back in its
            // unsaved state instead of leaving it with a key whose row was rolled back.
            bool bCarregado_Anterior = myCarregado;
            try
            {
                // The header, the items, the log and the follow-up procedure all run in this one
                // transaction, so any failure among them undoes every step.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);
                // ID is still blank here only on the insert path, so items, the log and the
                // follow-up procedure run only when a new row is created.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    //Pegando ID gerado
                    ID = objSP.Retorno_Valor.ToString();
                    myCarregado = true;

                    //Salvando os itens
                    foreach (var item in Itens)
                    {
                        // Items receive this object as their parent after ID has been set, so each
                        // item is saved against the newly generated key.
                        item.Pedido_Venda_Solicitacao_Liberacao = this;
                        item.Salvar();
                    }

                    //Inserindo log
                    clsPedido_Venda_Solicitacao_Liberacao_Log log = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao)
                    {
                        Data = myConexao.Pegar_Data_Servidor(),
                        Observacoes = string.Empty,
                        Situacao = (int)Situacao,
                        Solicitacao_Liberacao = this,
                        Usuario = myUsuario
                    };
                    // Records the initial situation with the server time and the session user
                    // myUsuario, not the requester.
                    log.Salvar();

                    // A blank parameter value skips the follow-up. If the procedure name ends in
                    // "V01", as in a name like "sp_fluxo_V01", it receives @solbp_id and
                    // @sessa_id; any other name is executed with no parameters.
                    string ParamSP = clsParametro.Pegar(myConexao, "ERP_FAT_SOLBP_FLUXO_DEPOIS", "").Valor.ToString();
                    if (!ParamSP.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            var variable = new Stored_Procedure(ParamSP);
                            if (ParamSP.CALTARIX_Pegar_Direita(3) == "V01") //inclusao
                            {
                                variable.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
                                variable.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                            }
                            myConexao.Executar_Stored_Procedure(variable);
                        }
                        catch (Exception ex)
                        {
                            // The translated error then reaches the outer catch, which restores ID
                            // and the loaded flag before throwing again.
                            myConexao.Transacao_Rollback();
                            throw Exceptions.Erros.Traduzir_Erro(ex);
                        }

                    }
                }
                // Commit happens only after every step above has succeeded.
                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                ID = sID_Anterior;
                myCarregado = bCarregado_Anterior;
                myConexao.Transacao_Rollback();
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            //Pegando ID gerado
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Requires ID and loads the row and its items. It returns false when the procedure finds
        /// no row, and in that case no field changes. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }
        /// <summary>
        /// Reads only the first row of the first table. Cached related objects are cleared so their
        /// getters reload from the new keys. Prioridade goes through Convert.ToInt16, so a stored
        /// value above 32767 throws OverflowException. The situation is cast without a range check,
        /// so an unknown stored number becomes an unnamed enum value.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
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
            Transporte_Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbp_peso_liquido"]);
            Transporte_Peso_Bruto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbp_peso_bruto"]);
            Transporte_Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["solbp_quantidade"]);
            Situacao = (ePedido_Venda_Solicitacao_Liberacao_Situacao)Convert.ToInt16(dsQry.Tables[0].Rows[0]["solbp_situacao"]);
            mySolbp_roma_fkey = dsQry.Tables[0].Rows[0]["solbp_roma_fkey"].ToString();
            myRomaneio = null;
            Tipo_Transporte = dsQry.Tables[0].Rows[0]["solbp_tipo_transporte"].ToString();
            Local_Partida = dsQry.Tables[0].Rows[0]["solbp_local_partida"].ToString();
            Data_Invoice = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["solbp_data_invoice"]);
            // Items are always reloaded last, after ID holds the stored key they are queried by.
            Carregar_Itens();
        }
        /// <summary>
        /// Fetches only the item IDs and then calls Carregar on each item, so three item rows cost
        /// four procedure calls: one for the list and one per item.
        /// </summary>
        private void Carregar_Itens()
        {
            Itens = new List<clsPedido_Venda_Solicitacao_Liberacao_Item>();
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Carregar_Itens");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);
            foreach (System.Data.DataRow sqlRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsPedido_Venda_Solicitacao_Liberacao_Item objSolicitacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(mySessao, myConexao);
                objSolicitacao_Item.ID = sqlRow["solbi_id"].ToString();
                objSolicitacao_Item.Carregar();
                Itens.Add(objSolicitacao_Item);
            }
        }
        /// <summary>
        /// Alterar a situação para um dos valores do ENUM ePedido_Venda_Solicitacao_Liberacao_Situacao.
        /// </summary>
        /// <param name="eSituacao"></param>
        public Exception Alterar_Situacaoo(ePedido_Venda_Solicitacao_Liberacao_Situacao eSituacao, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Only Pendente, Em_Andamento, Liberado and Cancelado pass. The overload taking
            // clsPedido_Venda_Solicitacao_Status passes status.ID with no such check.
            if (eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente &&
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Em_Andamento &&
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Liberado &&
                eSituacao != ePedido_Venda_Solicitacao_Liberacao_Situacao.Cancelado)
            { 
                throw Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception("eSituacao"));
            }
            // A null result means the change was applied. A non-null result means the check
            // procedure refused the change or failed, and nothing was written.
            return _Alterar_Situacao((int)eSituacao, sObservacoes, objUsuario);
        }

        public Exception Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Status status, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Any status.ID is forwarded as is, including values outside the enum.
            return _Alterar_Situacao(status.ID, sObservacoes, objUsuario);
        }

        /// <summary>
        /// Altera a situação, executando antes o fluxo configurado em parâmetro.
        /// </summary>
        /// <param name="iSituacao"></param>
        private Exception _Alterar_Situacao(int iSituacao, string sObservacoes, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;

            // A blank parameter value skips the check. A procedure name ending in "V01" also
            // receives the destination situation as @DESTINO_solst_id. This call runs before, and
            // outside, the transaction opened below.
            string ParamSPAlteracao = clsParametro.Pegar(myConexao, "ERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES", "").Valor.ToString();
            if (!ParamSPAlteracao.IsNullOrWhiteSpace())
            {
                try
                {
                    objSP = new Stored_Procedure(ParamSPAlteracao);
                    if (ParamSPAlteracao.CALTARIX_Pegar_Direita(3)=="V01") //inclusao
                    {
                        objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
                        objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
                        objSP.Adicionar_Parametro("@DESTINO_solst_id", SqlDbType.Int, iSituacao, false);
                    }

                    // If the result has a table and its first row's "sucesso" is false, the method
                    // returns an informative exception carrying "mensagem". A result with no
                    // tables counts as approval.
                    myConexao.Carregar_Stored_Procedure(objSP);

                    // verficar se sp obteve sucesso;
                    if (objSP.Retorno_DataSet.Tables.Count > 0 && 
                        !Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["sucesso"]))
                        return new MensagemInformativa_Exception(objSP.Retorno_DataSet.Tables[0].Rows[0]["mensagem"].ToString());
                }
                catch (Exception ex)
                {
                    // Failures of the check procedure are returned, not thrown, so callers must
                    // inspect the return value; errors in the update below are thrown instead.
                    return ex;
                }
            }

            // The situation update and its log entry share one transaction.
            objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Situacao");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@solbp_situacao", SqlDbType.Int, iSituacao, false);
            myConexao.Transacao_Begin();
            try
            {
                // The log stores the trimmed observations and the given user rather than the
                // session user, so sObservacoes must not be null; a null value throws inside this
                // block and rolls back the update.
                myConexao.Executar_Stored_Procedure(objSP);
                //Inserindo log
                clsPedido_Venda_Solicitacao_Liberacao_Log log = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao)
                {
                    Data = myConexao.Pegar_Data_Servidor(),
                    Observacoes = sObservacoes.Trim(),
                    Situacao = iSituacao,
                    Solicitacao_Liberacao = this,
                    Usuario = objUsuario
                };
                log.Salvar();
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Rolls back and rethrows the original exception untranslated, unlike Salvar and
                // Carregar, which pass errors through Traduzir_Erro.
                myConexao.Transacao_Rollback();
                throw;
            }

            // The in-memory Situacao still holds the old value at this point.
            return null;
        }
        /// <summary>
        /// Alterar a prioridade da solicitação.
        /// </summary>
        /// <param name="iPrioridade"></param>
        public void Alterar_Prioriade(int iPrioridade, clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Loading first makes Prioridade hold the stored value, which the log message needs as
            // the "from" value.
            if (!Carregado)
            {
                Carregar();
            }
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_EVRANO_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Prioridade");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@solbp_prioridade", SqlDbType.Int, iPrioridade, false);
            myConexao.Transacao_Begin();
            try
            {
                // With a stored priority of 2 and iPrioridade 5, the log reads "Prioridade
                // alterada de 2 para 5". The log keeps the current Situacao, and the Prioridade
                // property is not set to the new value.
                myConexao.Executar_Stored_Procedure(objSP);
                //Inserindo log
                clsPedido_Venda_Solicitacao_Liberacao_Log log = new clsPedido_Venda_Solicitacao_Liberacao_Log(mySessao, myConexao)
                {
                    Data = myConexao.Pegar_Data_Servidor(),
                    Observacoes = string.Format("Prioridade alterada de {0} para {1}", Prioridade.ToString(), iPrioridade.ToString()),
                    Situacao = (int)Situacao,
                    Solicitacao_Liberacao = this,
                    Usuario = objUsuario
                };
                log.Salvar();
                myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Any failure in the update or the log undoes both, and the exception is rethrown
                // as is.
                myConexao.Transacao_Rollback();
                throw;
            }
        }
        /// <summary>
        /// Builds a one-line summary of item order numbers grouped by fiscal classification,
        /// keeping only the classification's digits. "#" marks where the next separator goes. Rows
        /// with the same classification form one group only when they are adjacent, so grouping
        /// depends on the order the procedure returns.
        /// </summary>
        public string Pegar_Resumo_NCM()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Pegar_Resumo_NCM");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            string ncm_inicial = string.Empty;
            String resumo = "#";
            foreach (System.Data.DataRow sqlRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // For rows (12345678, 1), (12345678, 2), (87654321, 3), the steps are: "#", then
                // "12345678 Item 1#", then "12345678 Item 1, 2#", then "12345678 Item 1, 2 -
                // 87654321 Item 3#".
                if (sqlRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() != ncm_inicial)
                {
                    ncm_inicial = sqlRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
                    // Length is 1 only before the first row, when resumo is just "#", so only the
                    // first group omits the leading " - ".
                    if (resumo.Length > 1)
                    {
                        resumo = resumo.Replace("#", " - " + sqlRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() +
                            " Item ");
                    }
                    else
                    {
                        resumo = resumo.Replace("#", sqlRow["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros() +
                            " Item ");
                    }
                }
                else
                {
                    resumo = resumo.Replace("#", ", ");
                }
                resumo += sqlRow["seli_orde"].ToString() + "#";
            }
            // Removes the trailing marker, giving "12345678 Item 1, 2 - 87654321 Item 3" in the
            // example; with no rows the result is an empty string.
            resumo = resumo.Replace("#", string.Empty);
            return resumo;
        }
        /// <summary>
        /// Runs a single procedure with no transaction or log entry and leaves Data_Invoice
        /// unchanged in memory.
        /// </summary>
        public void Associar_Invoice(clsInvoice objInvoice)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Associar_Invoice");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@solbp_invoi_id", SqlDbType.Int, objInvoice.ID, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Writes only the observations column, with no log entry. The Observacoes property keeps
        /// its old text until the next Carregar.
        /// </summary>
        public void Alterar_Observacoes(string sObservacoes)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Alterar_Observacoes");
            objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, ID, false);
            objSP.Adicionar_Parametro("@solbp_observacoes", SqlDbType.VarChar, sObservacoes, false);
            myConexao.Executar_Stored_Procedure(objSP);
        }
        #endregion
    }
}
