/*
 * Maps sale-order data to SQL Server stored procedures through two classes.
 * clsPedido_Venda_Duplicata holds one dated installment of an order. Inserir and Atualizar first
 * run _Validar, then add their key parameter, and then share _Adicionar_Parametros. Carregar reads
 * one row and hands it to _Carregar_Campos, which also clears the cached related objects. The
 * payment type, debtor client and order objects are loaded lazily on first read, using the shared
 * connection when it is open. clsPedido_Venda_Exportacao keeps export shipping data keyed only by
 * the order key, and it maps blank or pre-1901 dates to database NULL and back.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BriveVan.Objetos
{//V3.3.15.1
    /// <summary>
    /// Holds one installment of a sale order: sequence, due date, percentage, days, value, and
    /// optional payment type, debtor client and card data. Its state is filled either by the public
    /// setters before Inserir or Atualizar, or by Carregar from the database.
    /// </summary>
    public class clsPedido_Venda_Duplicata : ClasseBase
    {        /* clsPedido_Venda_Duplicata */

        #region Atributos da Classe

        /// <summary>
        /// Raw foreign keys behind the lazy properties below. An empty string means no link;
        /// _Adicionar_Parametros sends such a key as DBNull. Each key is changed only by the
        /// matching object setter or by _Carregar_Campos.
        /// </summary>
        private string mySeto_acpa_fkey = string.Empty;
        private clsTipo_Pagamento myTipo_Pagamento;
        private string mySeto_cust_fkey = string.Empty;
        private clsCliente myCliente_Devedor;
        private string mySeto_selo_fkey = string.Empty;
        private clsPedido_Venda myPedido_Venda;

        #endregion

        #region Propriedades da Classe

        /// ID Pedido_Venda_Duplicata
        public string ID { get; set; } = string.Empty;

        /// seto_sequ int32 (0) Identifica a ordem do pagamento
        public int Ordem { get; set; } = int.MinValue;

        /// seto_date datetime (3) Data de vencimento
        public DateTime Data_Prevista { get; set; } = DateTime.MinValue;

        /// seto_perc float (5) Percentual
        public decimal Percentual { get; set; }

        /// seto_days int32 (0) Dias
        public int Dias { get; set; }

        /// seto_perc_acresc float (5) Identifica o percentual que será acrescentado em cima do total
        public decimal Acrescimo_Percentual { get; set; }

        /// seto_type_days tinyint (0) Identifica o tipo de dias calculado no pagamento - Corridos o Úteis
        public int Tipo_Dias { get; set; } = 1;

        /// seto_acpa_fkey char (5) Identifica o id da Cond de Pagto
        public string Tipo_Pagamento_ID
        {
            // Read-only; to change the key, assign Tipo_Pagamento or reload the row.
            get { return mySeto_acpa_fkey; }
        }
        /* clsTipo_Pagamento */
        public clsTipo_Pagamento Tipo_Pagamento
        {
            get
            {
                // Loads only once, when nothing is cached and a key exists. With an empty key the
                // getter returns whatever is cached, which is null unless the setter assigned an
                // object.
                if (myTipo_Pagamento == null && !mySeto_acpa_fkey.IsNullOrWhiteSpace())
                {
                    // When the shared connection is already open, the lookup reuses it so it runs
                    // on that connection. Otherwise a separate object is built from the connection
                    // string and its connection is closed right after the load.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao);
                        myTipo_Pagamento.ID = mySeto_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                    }
                    else
                    {
                        myTipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao.String_Conexao);
                        myTipo_Pagamento.ID = mySeto_acpa_fkey;
                        myTipo_Pagamento.Carregar();
                        // Closes the connection of the newly created object only; myConexao itself
                        // is left as it was in this branch.
                        myTipo_Pagamento.Conexao.Fechar();
                    }
                }
                return myTipo_Pagamento;
            }
            set
            {
                myTipo_Pagamento = value;
                // Keeps the raw key in step with the object, so a later Inserir or Atualizar sends
                // the new key; assigning null clears it to empty, which is sent as DBNull.
                if (value != null) mySeto_acpa_fkey = myTipo_Pagamento.ID; 
                else mySeto_acpa_fkey = string.Empty;
            }
        }

        /// seto_valu money (0) Valor Previsto
        public decimal Valor_Previsto { get; set; }

        /// seto_cust_fkey char (5) Identifica o cliente devedor
        public string Cliente_Devedor_ID
        {
            get { return mySeto_cust_fkey; }
        }
        /* clsCliente */
        public clsCliente Cliente_Devedor
        {
            get
            {
                // Same lazy pattern as Tipo_Pagamento: load once per key, reuse an open shared
                // connection, otherwise use and then close a connection of the loaded object.
                if (myCliente_Devedor == null && !mySeto_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente_Devedor = new clsCliente(mySessao, myConexao);
                        myCliente_Devedor.ID = mySeto_cust_fkey;
                        myCliente_Devedor.Carregar();
                    }
                    else
                    {
                        myCliente_Devedor = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Devedor.ID = mySeto_cust_fkey;
                        myCliente_Devedor.Carregar();
                        // Closes only the connection of the client object created in this branch.
                        myCliente_Devedor.Conexao.Fechar();
                    }
                }
                return myCliente_Devedor;
            }
            set
            {
                myCliente_Devedor = value;
                if (value != null) mySeto_cust_fkey = myCliente_Devedor.ID; 
                else mySeto_cust_fkey = string.Empty;
            }
        }

        /// seto_selo_fkey uniqueidentifier (21) Pedido de venda
        public string Pedido_Venda_ID
        {
            get { return mySeto_selo_fkey; }
        }
        /* clsPedido_Venda */
        public clsPedido_Venda Pedido_Venda
        {
            get
            {
                // Unlike the other two lookups, the order is identified through Pkey rather than
                // ID, matching the uniqueidentifier key of the order table.
                if (myPedido_Venda == null && !mySeto_selo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySeto_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySeto_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }
                return myPedido_Venda;
            }
            set
            {
                myPedido_Venda = value;
                // Changing the order here only affects a later Inserir; Atualizar does not send
                // the order key.
                if (value != null) mySeto_selo_fkey = myPedido_Venda.Pkey; 
                else mySeto_selo_fkey = string.Empty;
            }
        }
        /// <summary>
        /// Card and rebate values are read-only here: _Carregar_Campos fills them, Inserir resets
        /// them, and Gravar_Cartao changes them only through the database followed by a reload.
        /// </summary>
        public string Bandeira_ID { get; private set; } = string.Empty;
        public int Bandeira_Maquina_ID { get; private set; } = int.MinValue;
        public string Numero_Autorizacao { get; private set; } = string.Empty;
        /// <summary>
        /// Defaults to 1, the same value Inserir restores.
        /// </summary>
        public int Parcela_Final { get; private set; } = 1;
        public string Comprovante_Entrega { get; private set; } = string.Empty;
        public decimal Rebate_Percentual { get; private set; }
        public int Quantidade_Desdobramento { get; private set; }
        #endregion

        #region Metodos Construtores

        /// <summary>
        /// The three constructors mirror those of ClasseBase: session only, session plus connection
        /// string, or session plus an existing connection shared with the caller.
        /// </summary>
        public clsPedido_Venda_Duplicata(clsSessao objSessao) : base(objSessao) { }

        public clsPedido_Venda_Duplicata(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPedido_Venda_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Metodos Publicos

        private void Salvar()
        {
        }

        // Salvar Ponto de Entrada
        public void Inserir()
        {
            // Nao esta preenchido o Pedido de Venda
            if (string.IsNullOrWhiteSpace(mySeto_selo_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido de Venda"));

            // Validar
            _Validar();

            // Stored Procedure
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Inserir");
            // Output slot for the key generated by the procedure; it is read back into ID after
            // execution.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.UniqueIdentifier);
            // Guid.Parse runs before the try block, so a key that is not a GUID raises
            // FormatException directly instead of going through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@seto_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(mySeto_selo_fkey));

            // Adicionandoo os demais paramentros
            _Adicionar_Parametros(objSP);

            // Executa Procedure
            try
            {
                // Runs on the instance connection; the parameters were already filled by
                // _Adicionar_Parametros.
                myConexao.Executar_Stored_Procedure(objSP);
                // The new row key comes only from the return parameter; ID stays empty if the
                // procedure fails.
                ID = objSP.Retorno_Valor.ToString();
                // The insert carries no card fields, so the card-related properties are reset to
                // their defaults instead of rereading the row.
                Bandeira_ID = string.Empty;
                Bandeira_Maquina_ID = int.MinValue;
                Numero_Autorizacao = string.Empty;
                Parcela_Final = 1;
                Comprovante_Entrega = string.Empty;
                Rebate_Percentual = 0M;
                Quantidade_Desdobramento = 0;
                // Marks the instance loaded without a Carregar round trip; the other fields still
                // hold the values that were sent.
                myCarregado = true;
            }
            catch (Exception erro)
            {
                // Errors from the procedure are rethrown through the shared translator, so callers
                // see the same error types as for the validation errors.
                throw Erros.Traduzir_Erro(erro);
            }
        }

        // Atualizar Ponto de Entrada
        public void Atualizar()
        {
            // Nao Esta preenchido o id
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Validar
            _Validar();

            // Stored Procedure
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Salvar_Atualizar");
            // The existing key identifies the row; the order key is not sent, so an update cannot
            // move an installment to another order.
            objSP.Adicionar_Parametro("@seto_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            // Demais parametros
            _Adicionar_Parametros(objSP);

            // Executando Procedure
            try
            {
                // Runs the update; the reload after the try happens only if no exception was
                // raised.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                // Translated errors skip the reload, so in-memory fields keep the unsaved values.
                throw Erros.Traduzir_Erro(erro);
            }

            // Recarregar a Classe
            Carregar();
        }

        /// <summary>
        /// Optional card input for Gravar_Cartao; while it is null, Gravar_Cartao does nothing.
        /// </summary>
        public Cartao_Parcela Cartao_Informado { get; set; }

        /// <summary>
        /// Writes the card data of an already saved installment. ID must be set, so call it after
        /// Inserir, or after Carregar on a row that already exists.
        /// </summary>
        public void Gravar_Cartao()
        {
            if (Cartao_Informado == null)
                return;

            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Builds the split detail as XML elements with no root element. For example, splits
            // (30, 50.5) and (60, 49.5) give <d o="1" dias="30" perc="50.5"/><d o="2" dias="60"
            // perc="49.5"/>. An empty list gives an empty string.
            Cartao_Parcela objCartao = Cartao_Informado;
            StringBuilder xmlDetalhe = new StringBuilder();
            var intOrdemDetalhe = 0;

            // A null Desdobramentos list is treated the same as an empty one.
            foreach (KeyValuePair<int, decimal> dsdParcela in objCartao.Desdobramentos ?? new List<KeyValuePair<int, decimal>>())
            {
                intOrdemDetalhe++;
                // Invariant culture keeps '.' as the decimal separator whatever the session
                // culture is; only numbers are written, so no XML escaping is needed.
                xmlDetalhe.Append("<d o=\"").Append(intOrdemDetalhe.ToString(CultureInfo.InvariantCulture)).Append("\" dias=\"").Append(dsdParcela.Key.ToString(CultureInfo.InvariantCulture)).Append("\" perc=\"").Append(dsdParcela.Value.ToString(CultureInfo.InvariantCulture)).Append("\"/>");
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Gravar_Cartao");
            objSP.Adicionar_Parametro("@seto_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // int.MinValue is the marker for "no card administrator" and is sent as DBNull.
            objSP.Adicionar_Parametro("@crdmg_id", System.Data.SqlDbType.Int, objCartao.Administradora_ID == int.MinValue ? DBNull.Value : (object)objCartao.Administradora_ID);
            // Null brand or authorization text is sent as an empty string, and surrounding spaces
            // are trimmed.
            objSP.Adicionar_Parametro("@crca_pkey", System.Data.SqlDbType.Char, (objCartao.Bandeira_ID ?? string.Empty).Trim());
            objSP.Adicionar_Parametro("@autorizacao", System.Data.SqlDbType.VarChar, (objCartao.Autorizacao ?? string.Empty).Trim());
            // The installment count is at least 1; for example, 0 or -3 is sent as 1.
            objSP.Adicionar_Parametro("@parcelas", System.Data.SqlDbType.Int, Math.Max(1, objCartao.Parcelas));
            objSP.Adicionar_Parametro("@detalhe", System.Data.SqlDbType.Xml, xmlDetalhe.ToString());

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Reloads so that Bandeira_ID, Numero_Autorizacao and the other read-only card
            // properties show the stored row.
            Carregar();
        }

        /// <summary>
        /// Only Ordem and Data_Prevista are required; their sentinel defaults int.MinValue and
        /// DateTime.MinValue mean "not filled". Zero percentages and values pass.
        /// </summary>
        private void _Validar()
        {
            // Verificar se a Ordem esta preenchida
            if (Ordem == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem"));

            // Verificar se a Data prevista esta preenchida
            if (Data_Prevista == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data Prevista"));
        }

        /// <summary>
        /// Shared by Inserir and Atualizar after each has added its own key parameter; both
        /// procedures therefore get the same column set.
        /// </summary>
        private void _Adicionar_Parametros(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@seto_sequ", System.Data.SqlDbType.Int, Ordem);
            objSP.Adicionar_Parametro("@seto_date", System.Data.SqlDbType.DateTime, Data_Prevista);
            // Percentual is a decimal but is sent as SQL Float, matching the column type in the
            // property comment.
            objSP.Adicionar_Parametro("@seto_perc", System.Data.SqlDbType.Float, Percentual);
            objSP.Adicionar_Parametro("@seto_days", System.Data.SqlDbType.Int, Dias);
            objSP.Adicionar_Parametro("@seto_perc_acresc", System.Data.SqlDbType.Float, Acrescimo_Percentual);
            // Tipo_Dias defaults to 1 and is sent as TinyInt, so it must fit in 0 to 255.
            objSP.Adicionar_Parametro("@seto_type_days", System.Data.SqlDbType.TinyInt, Tipo_Dias);
            // Blank payment-type or client keys become DBNull rather than an empty char value.
            objSP.Adicionar_Parametro("@seto_acpa_fkey", System.Data.SqlDbType.Char, !mySeto_acpa_fkey.IsNullOrWhiteSpace() ? (object)mySeto_acpa_fkey : DBNull.Value);
            objSP.Adicionar_Parametro("@seto_valu", System.Data.SqlDbType.Money, Valor_Previsto);
            objSP.Adicionar_Parametro("@seto_cust_fkey", System.Data.SqlDbType.Char, !mySeto_cust_fkey.IsNullOrWhiteSpace() ? (object)mySeto_cust_fkey : DBNull.Value);
        }

        /// <summary>
        /// Deletes by ID and clears myCarregado on success; the property values stay in memory.
        /// </summary>
        public void Excluir()
        {
            // Nao Esta preenchido o id
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Stored procedure
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Excluir");
            objSP.Adicionar_Parametro("@seto_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            // Executando procedure
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = false;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Returns false and leaves every field untouched when no row matches. It throws when ID is
        /// empty or is not a GUID.
        /// </summary>
        public bool Carregar()
        {
            // Nao Esta preenchido o id
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Stored procedure
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Carregar_ID");
            objSP.Adicionar_Parametro("@seto_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            // Executando procedure
            try
            {
                // Requests a DataSet result; only the first table and its first row are used.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Retorno registros
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // Carregar os campos
            if (blnRetorno) _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);

            // Retorno
            objSP.Retorno_DataSet.Dispose();
            // The DataSet is disposed before returning, so nothing from it may be kept beyond
            // _Carregar_Campos.
            return blnRetorno;
        }

        /// <summary>
        /// Only seto_perc_acresc and seto_crdmg_id are checked for NULL. The other numeric and date
        /// columns must not be NULL, since Convert throws InvalidCastException on DBNull.
        /// </summary>
        private void _Carregar_Campos(DataRow dr)
        {
            ID = dr["seto_pkey"].ToString();
            // The sequence value read here is what _Validar later checks against int.MinValue.
            Ordem = Convert.ToInt32(dr["seto_sequ"]);
            Data_Prevista = Convert.ToDateTime(dr["seto_date"]);
            Percentual = Convert.ToDecimal(dr["seto_perc"]);
            Dias = Convert.ToInt32(dr["seto_days"]);

            // Dados vem vazios no banco de dados quando registro é antigo
            Acrescimo_Percentual = !dr["seto_perc_acresc"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["seto_perc_acresc"]) : 0M;

            Tipo_Dias = Convert.ToInt32(dr["seto_type_days"]);
            Valor_Previsto = Convert.ToDecimal(dr["seto_valu"]);
            // ToString on DBNull yields an empty string, so NULL text columns load as empty
            // strings; the brand is also trimmed.
            Bandeira_ID = dr["seto_crca_fkey"].ToString().Trim();
            // A NULL card administrator id maps back to the int.MinValue marker used by
            // Gravar_Cartao.
            Bandeira_Maquina_ID = !dr["seto_crdmg_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["seto_crdmg_id"]) : int.MinValue;
            Numero_Autorizacao = dr["seto_numero_autorizacao"].ToString();
            Parcela_Final = Convert.ToInt32(dr["seto_sequ_final"]);
            Comprovante_Entrega = dr["seto_comprovante_entrega"].ToString();
            Rebate_Percentual = Convert.ToDecimal(dr["seto_rebate_percentual"]);
            Quantidade_Desdobramento = Convert.ToInt32(dr["qtde_desdobramento"]);
            // The order key is not trimmed, unlike the two char keys below.
            mySeto_selo_fkey = dr["seto_selo_fkey"].ToString();
            // Each key is reset together with its cached object, so the next lazy read loads the
            // object for the new key instead of returning a stale one.
            myPedido_Venda = null;
            mySeto_acpa_fkey = (dr["seto_acpa_fkey"].ToString()).Trim();
            myTipo_Pagamento = null;
            mySeto_cust_fkey = (dr["seto_cust_fkey"].ToString()).Trim();
            myCliente_Devedor = null;
            myCarregado = true;
        }

        /// <summary>
        /// Reads the installment keys of one order, then runs a separate Carregar for each key, so
        /// N rows cost N+1 procedure calls. An order with no rows gives an empty list.
        /// </summary>
        public static List<clsPedido_Venda_Duplicata> Carregar_Por_Pedido(clsSessao objSessao, ConexaoSqlClient objConexao, string sPedido_Pkey)
        {
            // Nao esta preenchido o Pedido de Venda
            if (string.IsNullOrWhiteSpace(sPedido_Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido de Venda"));

            // Stored Procedure
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Carregar_Por_Pedido");
            objSP.Adicionar_Parametro("@seto_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPedido_Pkey));

            // Executando SP
            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Lista de Retorno
            List<clsPedido_Venda_Duplicata> objRetorno = new List<clsPedido_Venda_Duplicata>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Every item shares objConexao, so their lazy lookups also take the
                // open-connection path while it stays open.
                clsPedido_Venda_Duplicata duplicata = new clsPedido_Venda_Duplicata(objSessao, objConexao);
                duplicata.ID = dr["seto_pkey"].ToString();
                // The return value is not checked; a row deleted between the two queries gives an
                // item holding only its ID.
                duplicata.Carregar();
                objRetorno.Add(duplicata);
            }

            // Retorno
            objSP.Retorno_DataSet.Dispose();
            return objRetorno;
        }

        /// <summary>
        /// Runs the rebate calculation for a whole order in the database. Instances already in
        /// memory keep their previous Rebate_Percentual until Carregar is called again.
        /// </summary>
        public static void Calcular_Rebate(ConexaoSqlClient objConexao, string sPedido_Pkey)
        {
            // Nao esta preenchido o Pedido de Venda
            if (string.IsNullOrWhiteSpace(sPedido_Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido de Venda"));

            // Stored Procedure
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Duplicata_Calcular_Rebate");
            objSP.Adicionar_Parametro("@seto_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPedido_Pkey));

            // Executando SP
            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Card input consumed by Gravar_Cartao. In Desdobramentos, each pair's key is written as
        /// the days and its value as the percentage, in list order.
        /// </summary>
        public class Cartao_Parcela
        {
            /// <summary>
            /// int.MinValue means no administrator was chosen and is sent as DBNull.
            /// </summary>
            public int Administradora_ID { get; set; } = int.MinValue;
            public string Bandeira_ID { get; set; } = string.Empty;
            public string Autorizacao { get; set; } = string.Empty;
            public int Parcelas { get; set; } = 1;
            public List<KeyValuePair<int, decimal>> Desdobramentos { get; set; } = new List<KeyValuePair<int, decimal>>();
        }

        #endregion

    }//fim clsPedido_Venda_Duplicata

    /// <summary>
    /// Implementação de Dados Exportação na Venda, clsPedido_Venda_Exportacao
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order_Exportacao", "seloe_selo_fkey", true)]
    public class clsPedido_Venda_Exportacao : ClasseBaseV2<clsPedido_Venda_Exportacao>
    {
        #region Atributos da Classe

        /// <summary>
        /// Identifica o pedido de venda
        /// </summary>
        [CALTARIX_CampometaDado("seloe_selo_fkey")]
        public string Pedido_Venda_Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Identifica o tipo de transporte, tabela utilizada: atmaTiposTransporteExportacao
        /// </summary>
        public string Tipo_Transporte { get; set; } = string.Empty;

        /// <summary>
        /// Identifica o nome do tipo de transporte - Descrição
        /// </summary>
        public string Tipo_Transporte_Nome { get; set; } = string.Empty;

        /// <summary>
        /// Indica a data prevista para o embarque, não está associada ao Embarque, tabela de Embarque ainda não criada.
        /// </summary>
        public DateTime Data_Partida { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Indica a data prevista da chegada, não está associada ao Embarque, tabela de Embarque ainda não criada.
        /// </summary>
        public DateTime Data_Chegada { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data prevista para emissão da invoice, não está associada ao Embarque, tabela de Embarque ainda não criada.
        /// </summary>
        public DateTime Data_Invoice { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Aviso de embarque, não está associada ao Embarque, tabela de Embarque ainda não criada.
        /// </summary>
        public string Aviso_Embarque { get; set; } = string.Empty;

        /// <summary>
        /// Origem do embarque - Cidade/Estado/País, não está associada ao Embarque, tabela de Embarque ainda não criada.
        /// </summary>
        public string Embarque_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Destino do embarque - Cidade/Estado/País, não está associada ao Embarque, tabela de Embarque ainda não criada.
        /// </summary>
        public string Embarque_Destino { get; set; } = string.Empty;

        /// <summary>
        /// Navio de embarque.
        /// </summary>
        public string Embarque_Navio { get; set; } = string.Empty;

        /// <summary>
        /// Campo de observações das condições adicionais para exportação.
        /// </summary>
        public string Observacoes_Condicoes_Adicionais { get; set; } = string.Empty;

        /// <summary>
        /// Campo de observações da condição de pagamento para exportação.
        /// </summary>
        public string Observacoes_Condicoes_Pagamento { get; set; } = string.Empty;

        /// <summary>
        /// Campo de observações da política de reclamação para exportação.
        /// </summary>
        public string Observacoes_Politica_Reclamacao { get; set; } = string.Empty;

        /// <summary>
        /// Campo de observações da transferência de pagamento na exportação
        /// </summary>
        public string Observacoes_Transferencia_Pagamento { get; set; } = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor Padrão,  Herda da classe ClasseBaseV2
        /// </summary>
        /// <param name="objSessao">Propriedades da Sessão</param>
        public clsPedido_Venda_Exportacao(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor com string de conexão, Herda da classe ClasseBaseV2
        /// </summary>
        /// <param name="objSessao">Propriedade da sessão</param>
        /// <param name="sString_Conexao">Instancia ja criada ou pegar informação das configurações do ambiente</param>
        public clsPedido_Venda_Exportacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor com conexão, Herda da classe ClasseBaseV2
        /// </summary>
        /// <param name="objSessao">Propriedade da sessão</param>
        /// <param name="objConexao">Instancia ja recebida</param>
        public clsPedido_Venda_Exportacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Loads the export data for Pedido_Venda_Pkey. myCarregado is set even when no row exists,
        /// so only the return value shows whether a row was found.
        /// </summary>
        public bool Carregar()
        {
            if(Pedido_Venda_Pkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pedido_Venda_Pkey)));

            // The order key is the only key; Guid.Parse runs before the try block, so an invalid
            // key throws FormatException untranslated.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Exportacao_Carregar");
            objSP.Adicionar_Parametro("@seloe_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pedido_Venda_Pkey));

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Retorno
            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;


            if (blnRetorno)
            {
                DataRow row = objSP.Retorno_DataSet.Tables[0].Rows[0];

                // Text columns use ToString, so a NULL value becomes an empty string.
                Tipo_Transporte = row["seloe_tipo_transporte"].ToString();
                Tipo_Transporte_Nome = row["seloe_tipo_transporte_nome"].ToString();

                // Dates go through _Pegar_Data, so NULL and year-1900-or-earlier values come back
                // as DateTime.MinValue.
                Data_Partida = _Pegar_Data(row["seloe_data_partida"]);
                Data_Chegada = _Pegar_Data(row["seloe_data_chegada"]);
                Data_Invoice = _Pegar_Data(row["seloe_data_invoice"]);

                Aviso_Embarque = row["seloe_aviso_embarque"].ToString();
                Embarque_Origem = row["seloe_embarque_origem"].ToString();
                Embarque_Destino = row["seloe_embarque_destino"].ToString();
                Embarque_Navio = row["seloe_embarque_navio"].ToString();

                Observacoes_Condicoes_Adicionais = row["seloe_obs_condicoes_adicionais"].ToString();
                Observacoes_Condicoes_Pagamento = row["seloe_obs_condicoes_pagamento"].ToString();
                Observacoes_Politica_Reclamacao = row["seloe_obs_politica_reclamacao"].ToString();
                Observacoes_Transferencia_Pagamento = row["seloe_obs_transf_pagamento"].ToString();
            }

            // The DataSet is disposed only on the normal path; the fields were copied out above.
            objSP.Retorno_DataSet.Dispose();

            myCarregado = true;
            return blnRetorno;
        }


        /// <summary>
        /// Sends every field in one call keyed by the order; unlike Carregar, this method does not
        /// change myCarregado.
        /// </summary>
        public void Salvar()
        {
            if (Pedido_Venda_Pkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Pedido_Venda_Pkey)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Exportacao_Salvar");
            objSP.Adicionar_Parametro("@seloe_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pedido_Venda_Pkey));
            objSP.Adicionar_Parametro("@seloe_tipo_transporte", System.Data.SqlDbType.VarChar, Tipo_Transporte);
            objSP.Adicionar_Parametro("@seloe_tipo_transporte_nome", System.Data.SqlDbType.VarChar, Tipo_Transporte_Nome);
            // Unset dates are sent through _Nulo as DBNull instead of DateTime.MinValue, which SQL
            // DateTime cannot hold.
            objSP.Adicionar_Parametro("@seloe_data_partida", System.Data.SqlDbType.DateTime, _Nulo(Data_Partida));
            objSP.Adicionar_Parametro("@seloe_data_chegada", System.Data.SqlDbType.DateTime, _Nulo(Data_Chegada));
            objSP.Adicionar_Parametro("@seloe_aviso_embarque", System.Data.SqlDbType.VarChar, Aviso_Embarque);
            objSP.Adicionar_Parametro("@seloe_embarque_origem", System.Data.SqlDbType.VarChar, Embarque_Origem);
            objSP.Adicionar_Parametro("@seloe_embarque_destino", System.Data.SqlDbType.VarChar, Embarque_Destino);
            objSP.Adicionar_Parametro("@seloe_embarque_navio", System.Data.SqlDbType.VarChar, Embarque_Navio);
            objSP.Adicionar_Parametro("@seloe_data_invoice", System.Data.SqlDbType.DateTime, _Nulo(Data_Invoice));
            objSP.Adicionar_Parametro("@seloe_obs_condicoes_adicionais", System.Data.SqlDbType.VarChar, Observacoes_Condicoes_Adicionais);
            objSP.Adicionar_Parametro("@seloe_obs_condicoes_pagamento", System.Data.SqlDbType.VarChar, Observacoes_Condicoes_Pagamento);
            objSP.Adicionar_Parametro("@seloe_obs_politica_reclamacao", System.Data.SqlDbType.VarChar, Observacoes_Politica_Reclamacao);
            objSP.Adicionar_Parametro("@seloe_obs_transf_pagamento", System.Data.SqlDbType.VarChar, Observacoes_Transferencia_Pagamento);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch(Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Treats MinValue and any year of 1900 or earlier as "no date". For example, a date in
        /// 1900 is sent as DBNull, while a date in 1901 is sent as is.
        /// </summary>
        private static object _Nulo(DateTime valor)
        {
            return valor != DateTime.MinValue && valor.Year > 1900 ? (object)valor : DBNull.Value;
        }

        /// <summary>
        /// Inverse of _Nulo: NULL or years up to 1900 read as DateTime.MinValue, so a blank date
        /// saved by Salvar loads back as blank.
        /// </summary>
        private static DateTime _Pegar_Data(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
                return DateTime.MinValue;

            DateTime dt = Convert.ToDateTime(valor);
            return dt.Year > 1900 ? dt : DateTime.MinValue;
        }

        #endregion

    }//fim da classe clsPedido_Venda_Exportacao
}//fim da namespace
