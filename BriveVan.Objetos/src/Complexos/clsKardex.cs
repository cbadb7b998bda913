/*
 * Records and reads stock-ledger rows for a product in a warehouse, always through stored
 * procedures on the shared connection held by the base class. Carregar fetches a row by ID and
 * _Carregar_Campos copies its columns into fields, while the Produto, Almoxarifado and
 * Tipo_Movimento getters turn the stored keys into loaded objects on first access. Movimentar
 * checks its arguments, builds the insert parameters from the origin document, inserts the row,
 * recalculates cost and optionally links a lot, and commits only after all of these. The remaining
 * methods need myID to be set, either through the ID setter, Carregar or Movimentar, and use it to
 * find related note items, production allocations and lot links.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// One ledger movement; the related entities are held both as key strings and as lazily loaded
    /// objects, and the connection inherited from ClasseBase is reused for loads and transactions.
    /// </summary>
    public class clsKardex : ClasseBase
    {
        #region Campos internos
        /// <summary>
        /// Stored in the kard_tipo column as a single character, "E", "S" or "C", which
        /// _Carregar_Campos and Movimentar translate to and from these values.
        /// </summary>
        public enum eTipo
        {
            Entrada = 0,
            Saida = 1,
            Cancelamento = 2
        }

        private DateTime myData_Movimento;
        private DateTime myData_Registro;
        /// <summary>
        /// Cached object for myKard_moty_fkey; it stays null until the Tipo_Movimento getter loads
        /// it, and _Carregar_Campos sets it back to null whenever the key changes.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;
        private eTipo myTipo;
        private clsProduto myProduto;
        private decimal myQuantidade;
        /// <summary>
        /// Non-null after any constructor; _Carregar_Campos replaces it with a new instance bound
        /// to the current connection and fills its key fields directly.
        /// </summary>
        private clsKardex_Origem myDocumento_Origem;
        private decimal myCusto_Medio;
        private decimal myCusto_Movimento;
        private clsAlmoxarifado myAlmoxarifado;

        /// <summary>
        /// Key strings copied from the loaded row; an empty key makes the matching getter return
        /// null instead of loading anything.
        /// </summary>
        private string
            myID = string.Empty,
            myKard_moty_fkey = string.Empty,
            myKard_prod_fkey = string.Empty,
            myDocumento = string.Empty,
            myObservacoes = string.Empty,
            myKard_almx_fkey = string.Empty,
            myChave_Transferencia_Almoxarifados = string.Empty;

        #endregion

        #region Propriedades

        public string Chave_Transferencia_Almoxarifados
        {
            get
            {
                return myChave_Transferencia_Almoxarifados;
            }
        }

        /// <summary>
        /// Loads on first access and caches the result. If the connection is open, the warehouse is
        /// loaded through that same connection, so the load sees the current connection state.
        /// Otherwise a separate connection is built from the connection string, used for the load
        /// and then closed. The result is null when no warehouse key was loaded.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && myKard_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myKard_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myKard_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado;
            }
        }

        public decimal Custo_Movimento
        {
            get
            {
                return myCusto_Movimento;
            }
        }

        public decimal Custo_Medio
        {
            get
            {
                return myCusto_Medio;
            }
        }

        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
        }

        internal clsKardex_Origem Documento_Origem
        {
            get
            {
                return myDocumento_Origem;
            }
        }

        public string Documento
        {
            get
            {
                return myDocumento;
            }
        }

        public decimal Quantidade
        {
            get
            {
                return myQuantidade;
            }
        }

        /// <summary>
        /// Same lazy-load pattern as Almoxarifado, keyed by myKard_prod_fkey; the cache is reset by
        /// _Carregar_Campos.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myKard_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myKard_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myKard_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
        }

        public eTipo Tipo
        {
            get
            {
                return myTipo;
            }
        }

        /// <summary>
        /// Same lazy-load pattern as Almoxarifado, keyed by myKard_moty_fkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myKard_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myKard_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myKard_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
        }

        public DateTime Data_Registro
        {
            get
            {
                return myData_Registro;
            }
        }

        public DateTime Data_Movimento
        {
            get
            {
                return myData_Movimento;
            }
        }

        /// <summary>
        /// Must be set before Carregar, the Pegar_ lookups, Associar_Lote or Excluir_Lotes, each of
        /// which throws when it is blank; Movimentar and _Carregar_Campos overwrite it.
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Each constructor builds the origin object with the same session and the same kind of
        /// connection argument it received.
        /// </summary>
        public clsKardex(clsSessao objSessao)
            : base(objSessao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao);
        }
        public clsKardex(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao, sString_Conexao);
        }
        public clsKardex(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao, objConexao);
        }
        #endregion

        #region Metodos e Funcoes

        private void Salvar()
        {

        }

        /// <summary>
        /// Carrega o objeto kardex pelo ID.
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // A blank or whitespace ID fails here, before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsKardex_Carregar_ID");
            // The string ID is passed as an Int parameter for the lookup procedure.
            spProcedure.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, myID, false);

            try
            {
                // Any failure while running the procedure is rethrown through Erros.Traduzir_Erro.
                myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // Only the first row is mapped. When there are no rows the fields keep their earlier
            // values and the method returns false.
            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProcedure.Retorno_DataSet);
            }

            // The row count is read into returnBool before the DataSet is disposed on the next
            // lines, because the tables can no longer be used after that.
            bool returnBool = (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0);

            spProcedure.Retorno_DataSet.Dispose();
            spProcedure = null;

            return returnBool;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object as loaded.
        /// Every cached related object is set back to null next to its key, so the lazy getters
        /// reload for the new keys instead of returning objects from an earlier row. A NULL key
        /// column becomes an empty string because DBNull.ToString returns an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["kard_pkey"].ToString();
            myData_Movimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kard_data"]);
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kard_regi_date"]);
            myKard_moty_fkey = dsQry.Tables[0].Rows[0]["kard_moty_fkey"].ToString();
            myTipo_Movimento = null;


            // Any code other than "E", "S" or "C" leaves myTipo unchanged, so a first load would
            // keep the default Entrada (0).
            if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "E")
            {
                myTipo = eTipo.Entrada;
            }
            else if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "S")
            {
                myTipo = eTipo.Saida;
            }
            else if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "C")
            {
                myTipo = eTipo.Cancelamento;
            }

            myKard_prod_fkey = dsQry.Tables[0].Rows[0]["kard_prod_fkey"].ToString();
            myProduto = null;
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["kard_qtde"]);
            myDocumento = dsQry.Tables[0].Rows[0]["kard_docu_numb"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["kard_memo"].ToString();

            // The row's kard_custo becomes Custo_Movimento, which is the value Movimentar writes
            // from dCusto_Movimento.
            myCusto_Movimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["kard_custo"]);
            myKard_almx_fkey = dsQry.Tables[0].Rows[0]["kard_almx_fkey"].ToString();
            myAlmoxarifado = null;

            // A new origin object is created so that keys from an earlier load do not remain; its
            // internal key fields are assigned directly from the row.
            myDocumento_Origem = new clsKardex_Origem(mySessao, myConexao);
            myDocumento_Origem.myKard_fiou_fkey = dsQry.Tables[0].Rows[0]["kard_fiou_fkey"].ToString();
            myDocumento_Origem.myKard_fiin_fkey = dsQry.Tables[0].Rows[0]["kard_fiin_fkey"].ToString();
            myDocumento_Origem.myKard_buac_fkey = dsQry.Tables[0].Rows[0]["kard_buac_fkey"].ToString();
            myDocumento_Origem.myKard_pror_fkey = dsQry.Tables[0].Rows[0]["kard_pror_fkey"].ToString();
            myDocumento_Origem.myKard_prom_fkey = dsQry.Tables[0].Rows[0]["kard_prom_fkey"].ToString();
            myDocumento_Origem.myKard_acer_fkey = dsQry.Tables[0].Rows[0]["kard_acer_fkey"].ToString();
            myDocumento_Origem.myKard_osit_fkey = dsQry.Tables[0].Rows[0]["kard_osit_fkey"].ToString();
            myDocumento_Origem.myKard_fiit_fkey = dsQry.Tables[0].Rows[0]["kard_fiit_fkey"].ToString();
        }

        /// <summary>
        /// Método responsável por movimentar o kardex (insert e recalcular o saldo para frente).
        /// </summary>
        /// <param name="dData_Movimento"></param>
        /// <param name="objAlmoxarifado"></param>
        /// <param name="objProduto"></param>
        /// <param name="bCancelamento"></param>
        /// <param name="objTipo_Movimento"></param>
        /// <param name="objDocumento_Origem"></param>
        /// <param name="dQuantidade"></param>
        /// <param name="dCusto_Movimento"></param>
        /// <param name="sDocumento"></param>
        /// <param name="sObservacoes"></param>
        /// <param name="sChave_Transferencia_Almoxarifados">Chave de identificação para a transferência entre almoxarifados</param>
        /// <param name="objLote">Caso o Produto seja movimentado com lote, o lote deve pertencer ao Produto informado</param>
        public void Movimentar(DateTime dData_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, bool bCancelamento, clsTipo_Movimento objTipo_Movimento, clsKardex_Origem objDocumento_Origem, decimal dQuantidade, decimal dCusto_Movimento, string sDocumento, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, string sForcar_Tipo = "")
        {
            // The checks run before any database work and in a fixed order: warehouse, product,
            // movement type, quantity, then lot. The first one that fails throws a translated
            // ParametroInvalido_Exception naming the argument.
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objAlmoxarifado)));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objProduto)));
            }

            if (objTipo_Movimento == null || string.IsNullOrWhiteSpace(objTipo_Movimento.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objTipo_Movimento)));
            }

            // Only negative quantities are rejected, so zero passes. Whether stock goes in or out
            // is set by kard_tipo and not by the sign of the quantity.
            if (dQuantidade < 0)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(dQuantidade)));
            }

            // A null origin is replaced with a new one so that the property checks below can read
            // it without a null origin object.
            if (objDocumento_Origem == null)
            {
                objDocumento_Origem = new clsKardex_Origem(mySessao);
            }

            // A lot must belong to the product being moved. The keys are compared after ToUpper,
            // so a difference only in letter case still matches.
            if (objLote != null && objLote.Produto.Pkey.ToUpper() != objProduto.Pkey.ToUpper())
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objLote)));
            }

            // Disposable products produce no ledger row, no cost recalculation and no lot link.
            // myID is cleared so that later ID-based calls on this object fail their blank-ID
            // check.
            if (objProduto.Eh_Produto_Descartavel)
            {
                myID = string.Empty;
                return;
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsKardex_Salvar_Inserir");
            spProcedure.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, dData_Movimento, false);
            spProcedure.Adicionar_Parametro("@kard_moty_fkey", System.Data.SqlDbType.Char, objTipo_Movimento.Pkey, false);

            // A cancellation always writes "C". Otherwise, with no forced type, Entrada maps to
            // "E" and Saida to "S"; for example bCancelamento false, sForcar_Tipo "" and a Saida
            // movement type gives "S". A non-empty sForcar_Tipo is sent exactly as given. If the
            // movement type is neither Entrada nor Saida and nothing is forced, no @kard_tipo
            // parameter is added.
            if (bCancelamento)
            {
                spProcedure.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, "C", false);
            }
            else if (sForcar_Tipo == string.Empty)
            {
                if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                {
                    spProcedure.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, "E", false);
                }
                else if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    spProcedure.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, "S", false);
                }
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, sForcar_Tipo, false);
            }

            spProcedure.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, objProduto.Pkey, false);
            spProcedure.Adicionar_Parametro("@kard_qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);

            // Every origin key is always sent, as the key or as DBNull. Each origin that is
            // present also overwrites sDocumento, in this order: own note, third-party note,
            // voucher, production order. For example, an origin with both a third-party note and a
            // production order ends with the production order number.
            if (objDocumento_Origem.Nota_Fiscal_Propria != null)
            {
                spProcedure.Adicionar_Parametro("@kard_fiou_fkey", System.Data.SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Propria.Pkey, false);
                sDocumento = objDocumento_Origem.Nota_Fiscal_Propria.Numero;
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_fiou_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
            if (objDocumento_Origem.Nota_Fiscal_Terceiros != null)
            {
                spProcedure.Adicionar_Parametro("@kard_fiin_fkey", System.Data.SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Terceiros.Pkey, false);
                sDocumento = objDocumento_Origem.Nota_Fiscal_Terceiros.Numero;
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_fiin_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
            if (objDocumento_Origem.Vale != null)
            {
                // The voucher, production, financial settlement and service-order keys are parsed
                // into Guids for UniqueIdentifier parameters, while note keys are sent as Char.
                spProcedure.Adicionar_Parametro("@kard_buac_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Vale.ID), false);
                sDocumento = objDocumento_Origem.Vale.Numero;
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_buac_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            if (objDocumento_Origem.Ordem_Producao != null)
            {
                sDocumento = objDocumento_Origem.Ordem_Producao.Numero;
                spProcedure.Adicionar_Parametro("@kard_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Producao.Pkey), false);
                // A production schedule key is only sent when a production order is present; with
                // no order both keys go as DBNull.
                if (objDocumento_Origem.Ordem_Producao_Programacao != null)
                {
                    spProcedure.Adicionar_Parametro("@kard_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Producao_Programacao.Pkey), false);
                }
                else
                {
                    spProcedure.Adicionar_Parametro("@kard_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                spProcedure.Adicionar_Parametro("@kard_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            if (objDocumento_Origem.Acerto_Financeiro != null)
            {
                spProcedure.Adicionar_Parametro("@kard_acer_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Acerto_Financeiro.ID), false);
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_acer_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            if (objDocumento_Origem.Ordem_Servico_Item != null)
            {
                spProcedure.Adicionar_Parametro("@kard_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Servico_Item.ID), false);
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            if (objDocumento_Origem.Nota_Fiscal_Terceiros_Item != null)
            {
                spProcedure.Adicionar_Parametro("@kard_fiit_fkey", System.Data.SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Terceiros_Item.Pkey, false);
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_fiit_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
                // The document number sent is the caller's sDocumento unless one of the origin
                // branches above replaced it.
                spProcedure.Adicionar_Parametro("@kard_docu_numb", System.Data.SqlDbType.Char, sDocumento, false);
            spProcedure.Adicionar_Parametro("@kard_memo", System.Data.SqlDbType.VarChar, sObservacoes, false);
            // The current user's ID from the base class is recorded on the row.
            spProcedure.Adicionar_Parametro("@kard_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            spProcedure.Adicionar_Parametro("@kard_custo", System.Data.SqlDbType.Decimal, dCusto_Movimento, false);
            spProcedure.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
            // The transfer key is optional and a null key is written as DBNull.
            if (sChave_Transferencia_Almoxarifados != null)
            {
                spProcedure.Adicionar_Parametro("@kard_transf_almx_chave", System.Data.SqlDbType.UniqueIdentifier, sChave_Transferencia_Almoxarifados, false);
            }
            else
            {
                spProcedure.Adicionar_Parametro("@kard_transf_almx_chave", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            // The procedure's return value, read after execution, becomes the new ledger ID.
            spProcedure.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            try
            {
                // Only beginning the transaction and running the insert are inside this try; on
                // failure the transaction is rolled back and the error rethrown translated.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(spProcedure);
            }
            catch (Exception Ex)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(Ex);
            }

            // The ID has to be set before the lot link below, because that link receives this
            // object as its Kardex.
            myID = spProcedure.Retorno_Valor.ToString();

            // Costs are recalculated for this product and warehouse from the movement date onward,
            // on the same connection and before the final commit.
            Recalcular_Custo(objAlmoxarifado, objProduto, dData_Movimento);

            if (objLote != null)
            {
                new clsKardex_Lote(mySessao, myConexao)
                {
                    Lote = objLote,
                    Kardex = this,
                    Data_Movimento = dData_Movimento,
                    Quantidade = dQuantidade
                }.Inserir();
            }

            // The commit comes after both the recalculation and the lot link, so all three steps
            // are completed before it is reached.
            myConexao.Transacao_Commit(false);
        }


        /// <summary>
        /// Also callable on its own. It validates product first and then warehouse, the reverse of
        /// Movimentar, runs the recalculation procedure for that pair from dData_Referencia, and
        /// wraps it in its own begin and commit, rolling back and rethrowing translated on failure.
        /// </summary>
        public void Recalcular_Custo(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, DateTime dData_Referencia)
        {
            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objProduto)));
            }

            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objAlmoxarifado)));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_clsKardex_Recalcular_Produto");
            spProcedure.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, objProduto.Pkey, false);
            spProcedure.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
            spProcedure.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, dData_Referencia, false);

            try
            {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(spProcedure);
            }
            catch (Exception Ex)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(Ex);
            }

            myConexao.Transacao_Commit(false);
        }
        /// <summary>
        /// Retorna o item da nota de saída relacionado com esse kardex.
        /// </summary>
        /// <returns></returns>
        public clsNota_Fiscal_Propria_Item Pegar_Nota_Fiscal_Propria_Item_Relacionada()
        {
            // Same blank-ID guard as Carregar.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Nota_Fiscal_Propria_Item_Relacionada");
            spProcedure.Adicionar_Parametro("@fiot_kard_fkey", System.Data.SqlDbType.Int, myID, false);
            // There is no try/catch here, so a procedure error comes out untranslated, unlike in
            // Carregar.
            myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The returned item has only its Pkey set; the caller must load it before reading
                // other fields. Null means no related item was found.
                clsNota_Fiscal_Propria_Item i = new clsNota_Fiscal_Propria_Item(mySessao);
                i.Pkey = spProcedure.Retorno_DataSet.Tables[0].Rows[0]["fiot_pkey"].ToString();

                spProcedure.Retorno_DataSet.Dispose();
                spProcedure = null;

                return i;
            }
            else
            {
                // The DataSet is disposed in both branches before returning.
                spProcedure.Retorno_DataSet.Dispose();
                spProcedure = null;

                return null;
            }
        }

        /// <summary>
        /// Retorna o item da nota de terceiros relacionado com esse kardex.
        /// </summary>
        /// <returns></returns>
        public clsNota_Fiscal_Terceiros_Item Pegar_Nota_Fiscal_Terceiros_Item_Relacionada()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada");
            spProcedure.Adicionar_Parametro("@fiit_kard_fkey", System.Data.SqlDbType.Int, myID, false);
            // Same flow as the own-note lookup, matching on the third-party item's ledger key.
            myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsNota_Fiscal_Terceiros_Item i = new clsNota_Fiscal_Terceiros_Item(mySessao);
                i.Pkey = spProcedure.Retorno_DataSet.Tables[0].Rows[0]["fiit_pkey"].ToString();

                spProcedure.Retorno_DataSet.Dispose();
                spProcedure = null;

                return i;
            }
            else
            {
                spProcedure.Retorno_DataSet.Dispose();
                spProcedure = null;

                return null;
            }
        }

        /// <summary>
        /// Retorna a alocação da ordem de produção relacionada com esse kardex.
        /// </summary>
        /// <returns></returns>
        public clsOrdem_Producao_Alocacao Pegar_Ordem_Producao_Alocacao_Relacionada()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Ordem_Producao_Alocacao_Relacionada");
            spProcedure.Adicionar_Parametro("@prhy_baixa_kard_fkey", System.Data.SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The allocation is identified through ID rather than Pkey; like the other lookups
                // it is returned without being loaded.
                clsOrdem_Producao_Alocacao i = new clsOrdem_Producao_Alocacao(mySessao);
                i.ID = spProcedure.Retorno_DataSet.Tables[0].Rows[0]["prhy_pkey"].ToString();

                spProcedure.Retorno_DataSet.Dispose();
                spProcedure = null;

                return i;
            }
            else
            {
                spProcedure.Retorno_DataSet.Dispose();
                spProcedure = null;

                return null;
            }
        }

        /// <summary>
        /// Links a lot to an existing ledger row. The row is loaded first if it has not been,
        /// although Carregar's result is ignored. The link carries the automatic flag, and no
        /// transaction is opened here.
        /// </summary>
        public void Associar_Lote(DateTime dData_Movimento, clsLote objLote, decimal dQuantidade, bool bLote_Automatico)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            if (!Carregado)
            {
                Carregar();
            }

            new clsKardex_Lote(mySessao, myConexao)
            {
                Lote = objLote,
                Kardex = this,
                Data_Movimento = dData_Movimento,
                Quantidade = dQuantidade,
                Automatico = bLote_Automatico
            }.Inserir();
        }

        public void Excluir_Lotes()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            // The ID must parse as an integer; a non-numeric ID raises the same not-filled
            // exception as a blank one.
            if (!int.TryParse(myID.Trim(), out int iID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            // The parsed integer, not the raw ID string, is concatenated into the query text.
            string sSql = "SELECT klot_pkey FROM Kardex_Lote WHERE klot_kard_fkey = " + iID.ToString();

            var objDataSet = myConexao.Carregar_DataSet(sSql);

            // When no lot links exist nothing happens and no transaction is opened.
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                try
                {
                    myConexao.Transacao_Begin();

                    // Each link is deleted by its own key inside one transaction, so a failure on
                    // any of them rolls back all of the deletions.
                    foreach (DataRow Linha in objDataSet.Tables[0].Rows)
                    {
                        new clsKardex_Lote(mySessao, myConexao)
                        {
                            ID = Linha["klot_pkey"].ToString()
                        }.Excluir();
                    }

                    myConexao.Transacao_Commit(false);
                }
                catch (Exception Ex)
                {
                    myConexao.Transacao_Rollback();
                    throw Erros.Traduzir_Erro(Ex);
                }
            }
        }
        #endregion
    }
}
