/*
 * Keeps a stock ledger of product movements per warehouse and recomputes each product's running
 * balance and weighted average cost through stored procedures. Movimentar checks its inputs and
 * inserts one ledger row carrying the keys of its origin documents. It then calls Recalcular_Custo
 * with the movement date, so the rows returned for that product, warehouse and date get a new
 * running average cost and physical balance. After that it links an optional lot and commits on
 * the shared connection. Carregar reads one row by ID into fields, and the Almoxarifado, Produto
 * and Tipo_Movimento getters load their objects lazily from the stored keys; the Pegar_ methods
 * and Associar_Lote need ID set first.
 */
using BriveVan.Objetos.Cadastro;
using BriveVan.Objetos.Complexos.Estoques;
using BriveVan.Objetos.Complexos.Faturamento;
using BriveVan.Objetos.Complexos.Producao;
using BriveVan.Objetos.Complexos.Servicos;
using BriveVan.Objetos.Complexos.Vendas;
using BriveVan.Objetos.Configuracao.Empresa;
using BriveVan.Objetos.Configuracao.Sistema;
using BriveVan.Objetos.Estoque;
using BriveVan.Objetos.Financeiro;
using BriveVan.Objetos.Frete;
using BriveVan.Objetos.Frete.Manifesto;
using BriveVan.Objetos.Frota;
using BriveVan.Objetos.Nota_Fiscal.Propria;
using BriveVan.Objetos.Nota_Fiscal.Terceiros;
using BriveVan.Objetos.Producao;
using BriveVan.Objetos.Producao.Programacao;
using BriveVan.Objetos.SAT.Coupon;
using BriveVan.Objetos.SPED.EFD;
using BriveVan.Objetos.Vendas;
using BriveVan.Objetos.Vendas.Balcao;
using CALTARIX.Exceptions;
using System;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// One ledger entry; session, connection (myConexao), user (myUsuario) and the
    /// Carregado/myCarregado load flag come from ClasseBase, since they are used here but not
    /// declared.
    /// </summary>
    public class clsKardex : ClasseBase
    {
        /// <summary>
        /// Direction of the entry; it is stored in column kard_tipo as the letters E, S and C,
        /// which Movimentar writes and _Carregar_Campos maps back to these values.
        /// </summary>
        public enum eTipo
        {
            Entrada = 0,
            Saida = 1,
            Cancelamento = 2
        }

        public string Chave_Transferencia_Almoxarifados
        {
            get
            {
                return myChave_Transferencia_Almoxarifados;
            }
        }

        /// <summary>
        /// Loaded on first access from myKard_almx_fkey and cached until Carregar clears it; while
        /// the key is empty the getter returns null. If the shared connection is open the object
        /// reuses it; otherwise it gets its own connection from the connection string, which is
        /// closed right after loading, so the cached object then holds a closed connection.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && myKard_almx_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        /// <summary>
        /// Cost recorded on the row (kard_custo); Recalcular_Custo multiplies it by the quantity
        /// when weighting the average, so it acts as a per-unit cost.
        /// </summary>
        public double Custo_Movimento
        {
            get
            {
                return myCusto_Movimento;
            }
        }

        public double Custo_Medio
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

        /// <summary>
        /// Holds the keys of the documents that produced the entry; Carregar replaces it with a new
        /// object filled from the kard_*_fkey columns.
        /// </summary>
        internal clsKardex_Origem Documento_Origem
        {
            get
            {
                return myDocumento_Origem;
            }
        }

        /// <summary>
        /// Document number; Movimentar may replace the caller's value with the number of an origin
        /// document before storing it.
        /// </summary>
        public string Documento
        {
            get
            {
                return myDocumento;
            }
        }

        public double Quantidade
        {
            get
            {
                return myQuantidade;
            }
        }

        /// <summary>
        /// Same lazy load and connection handling as Almoxarifado, keyed by the product ID in
        /// myKard_prod_fkey; it reloads after Carregar resets the cache.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myKard_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myKard_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myKard_prod_fkey;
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
        /// Same lazy load and connection handling as Almoxarifado, keyed by myKard_moty_fkey.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myKard_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        /// Key of the entry as text; the stored procedures bind it as SqlDbType.Int. Set it before
        /// Carregar, the Pegar_ methods and Associar_Lote; Movimentar overwrites it with the new
        /// key or with an empty string.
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

        private string myID = string.Empty;
        /// <summary>
        /// Foreign keys read from the row; an empty string means no related record, and the
        /// matching getter then returns null instead of loading.
        /// </summary>
        private string myKard_moty_fkey = string.Empty;
        private string myKard_prod_fkey = string.Empty;
        private double myQuantidade = 0D;
        private string myDocumento = string.Empty;
        private string myObservacoes = string.Empty;
        private double myCusto_Medio = 0D;
        private double myCusto_Movimento = 0D;
        private string myKard_almx_fkey = string.Empty;
        private string myChave_Transferencia_Almoxarifados = string.Empty;
        /// <summary>
        /// Movement date is the business date used for cost recalculation; registration date is the
        /// separate timestamp read from kard_regi_date.
        /// </summary>
        private System.DateTime myData_Movimento;
        private System.DateTime myData_Registro;
        private clsTipo_Movimento myTipo_Movimento;
        private eTipo myTipo;
        private clsProduto myProduto;
        private clsKardex_Origem myDocumento_Origem;
        private clsAlmoxarifado myAlmoxarifado;

        /// <summary>
        /// Each constructor builds the origin holder with the same session and connection form as
        /// the base class, so Documento_Origem is not null even before Carregar.
        /// </summary>
        public clsKardex(clsSessao objSessao) : base(objSessao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao);
        }

        public clsKardex(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao, sString_Conexao);
        }

        public clsKardex(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao, objConexao);
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Returns true and fills the fields when a row exists for ID; returns false and leaves the
        /// fields as they were otherwise.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID throws before any database call; errors from the procedure are passed
            // through Erros.Traduzir_Erro.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Router_Carregar_ID = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Carregar_ID");
            Router_Carregar_ID.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(Router_Carregar_ID);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (Router_Carregar_ID.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Router_Carregar_ID.Retorno_DataSet);
            }

            // The row count is captured before the DataSet is disposed, since the result is needed
            // after disposal.
            bool bRetorno = Router_Carregar_ID.Retorno_DataSet.Tables[0].Rows.Count > 0;

            Router_Carregar_ID.Retorno_DataSet.Dispose();
            Router_Carregar_ID = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table; extra rows are ignored.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kard_pkey"].ToString();
            myData_Movimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kard_data"]);
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kard_regi_date"]);
            myKard_moty_fkey = dsQry.Tables[0].Rows[0]["kard_moty_fkey"].ToString();
            // Clearing the cached related objects makes the lazy getters reload them with the new
            // keys.
            myTipo_Movimento = null;
            // Any kard_tipo other than E, S or C leaves myTipo at its previous value.
            if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "E")
                myTipo = eTipo.Entrada;
            else if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "S")
                myTipo = eTipo.Saida;
            else if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "C")
                myTipo = eTipo.Cancelamento;
            myKard_prod_fkey = dsQry.Tables[0].Rows[0]["kard_prod_fkey"].ToString();
            myProduto = null;
            myQuantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["kard_qtde"]);
            myDocumento = dsQry.Tables[0].Rows[0]["kard_docu_numb"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["kard_memo"].ToString();
            myCusto_Movimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["kard_custo"]);
            myKard_almx_fkey = dsQry.Tables[0].Rows[0]["kard_almx_fkey"].ToString();
            myAlmoxarifado = null;

            // A fresh origin object on the current connection replaces any previous one, and its
            // keys are set as plain strings without loading the documents.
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
        /// Inserts one ledger row and recomputes costs. With bCancelamento the type letter is C;
        /// otherwise a non-empty sForcar_Tipo is written as given, and without it the letter
        /// follows the movement type's direction. The quantity itself is never negative, so
        /// direction lives only in the type letter.
        /// </summary>
        public void Movimentar(DateTime dData_Movimento,
                               clsAlmoxarifado objAlmoxarifado,
                               clsProduto objProduto,
                               bool bCancelamento,
                               clsTipo_Movimento objTipo_Movimento,
                               clsKardex_Origem objDocumento_Origem,
                               double dQuantidade,
                               double dCusto_Movimento,
                               string sDocumento,
                               string sObservacoes,
                               Guid? sChave_Transferencia_Almoxarifados,
                               clsLote objLote,
                               string sForcar_Tipo = "")
        {
            // Each required object must exist and carry a key; the warehouse key is later parsed
            // with Guid.Parse, so a non-Guid key throws a FormatException before anything is
            // written.
            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objTipo_Movimento == null || string.IsNullOrWhiteSpace(objTipo_Movimento.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objTipo_Movimento"));
            }

            // Zero is accepted; only negative quantities are rejected.
            if (dQuantidade < 0)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade"));
            }

            // A missing origin becomes an empty holder, so the origin checks below only test its
            // properties.
            if (objDocumento_Origem == null)
            {
                objDocumento_Origem = new clsKardex_Origem(mySessao);
            }

            if (objLote != null)
            {
                // Product IDs are compared case-insensitively through ToUpper.
                if (objLote.Produto.ID.ToUpper() != objProduto.ID.ToUpper())
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objLote"));
                }
            }

            // ID is cleared so callers can see that no entry was written; no transaction is opened
            // on this path.
            if (objProduto.Eh_Produto_Descartavel) //descartável não movimenta nem faz kardex
            {
                myID = string.Empty;
                return;
            }

            EVRANO.Stored_Procedure Router_Inserir_Roteiro = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Salvar_Inserir");
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, dData_Movimento, false);
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_moty_fkey", System.Data.SqlDbType.Char, objTipo_Movimento.Pkey, false);
            if (bCancelamento)
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, "C", false);
            }
            else
            {
                if (sForcar_Tipo == string.Empty)
                {
                    if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                        Router_Inserir_Roteiro.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, "E", false);
                    else if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                        Router_Inserir_Roteiro.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, "S", false);
                }
                else
                {
                    Router_Inserir_Roteiro.Adicionar_Parametro("@kard_tipo", System.Data.SqlDbType.Char, sForcar_Tipo, false);
                }
            }
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_qtde", System.Data.SqlDbType.Decimal, dQuantidade, false);

            // sDocumento is overwritten by each origin that is present, in the order own invoice,
            // third-party invoice, Vale, production order, so the last present one wins; with both
            // an own invoice and a Vale, the Vale number is stored. Acerto, service item and
            // invoice item keys never change it.
            if (objDocumento_Origem.Nota_Fiscal_Propria != null)
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_fiou_fkey", System.Data.SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Propria.Pkey, false);
                sDocumento = objDocumento_Origem.Nota_Fiscal_Propria.Numero;
            }
            else
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_fiou_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
            }

            if (objDocumento_Origem.Nota_Fiscal_Terceiros != null)
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_fiin_fkey", System.Data.SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Terceiros.Pkey, false);
                sDocumento = objDocumento_Origem.Nota_Fiscal_Terceiros.Numero;
            }
            else
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_fiin_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
            }

            if (objDocumento_Origem.Vale != null)
            {
                // The Vale, production order, schedule, Acerto and service item keys go as
                // UniqueIdentifier, so their IDs must parse with Guid.Parse; the invoice keys go
                // as Char.
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_buac_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Vale.ID), false);
                sDocumento = objDocumento_Origem.Vale.Numero;
            }
            else
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_buac_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }

            if (objDocumento_Origem.Ordem_Producao != null)
            {
                sDocumento = objDocumento_Origem.Ordem_Producao.Numero;
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Producao.Pkey), false);
                // The schedule key is sent only together with a production order; without an order
                // both parameters go as DBNull.
                if (objDocumento_Origem.Ordem_Producao_Programacao != null)
                    Router_Inserir_Roteiro.Adicionar_Parametro("@kard_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Producao_Programacao.Pkey), false);
                else
                    Router_Inserir_Roteiro.Adicionar_Parametro("@kard_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }
            else
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_pror_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_prom_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }

            if (objDocumento_Origem.Acerto_Financeiro != null)
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_acer_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Acerto_Financeiro.ID), false);
            }
            else
            {
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_acer_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }


            if (objDocumento_Origem.Ordem_Servico_Item != null)
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Servico_Item.ID), false);
            else
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_osit_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            if (objDocumento_Origem.Nota_Fiscal_Terceiros_Item != null)
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_fiit_fkey", System.Data.SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Terceiros_Item.Pkey, false);
            else
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_fiit_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_docu_numb", System.Data.SqlDbType.Char, sDocumento, false);
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_memo", System.Data.SqlDbType.VarChar, sObservacoes, false);
            // The entry is stamped with the session user from the base class.
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_custo", System.Data.SqlDbType.Decimal, dCusto_Movimento, false);
            Router_Inserir_Roteiro.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);

            if (sChave_Transferencia_Almoxarifados != null)
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_transf_almx_chave", System.Data.SqlDbType.UniqueIdentifier, sChave_Transferencia_Almoxarifados, false);
            else
                Router_Inserir_Roteiro.Adicionar_Parametro("@kard_transf_almx_chave", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            // The procedure's integer return value is read back below as the new entry's ID.
            Router_Inserir_Roteiro.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            try
            {
                // The transaction opened here stays open through the cost recalculation and the
                // lot link and is committed at the end; only a failure of the insert itself rolls
                // back in this block.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(Router_Inserir_Roteiro);
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }

            // ID must be set before the lot link, which refers to this object as its ledger entry.
            myID = Router_Inserir_Roteiro.Retorno_Valor.ToString();

            // The movement date is the reference for recalculation, so a back-dated entry also
            // reprices the rows the recalculation query returns for that date.
            Recalcular_Custo(objAlmoxarifado, objProduto, dData_Movimento);

            // The lot link runs on the same connection and inside the same open transaction as the
            // insert.
            if (objLote != null)
            {
                clsKardex_Lote objKL = new clsKardex_Lote(mySessao, myConexao);
                objKL.Lote = objLote;
                objKL.Kardex = this;
                objKL.Data_Movimento = dData_Movimento;
                objKL.Quantidade = dQuantidade;
                objKL.Inserir();
            }
            myConexao.Transacao_Commit(false);
        }

        /// <summary>
        /// Replays the movements returned by the MF procedure for one product and warehouse,
        /// keeping a running balance and weighted average cost and writing both onto each row. The
        /// starting balance and average come from the MA procedure; with no row both start at zero.
        /// It can also be called on its own to rebuild costs from a date.
        /// </summary>
        public void Recalcular_Custo(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, DateTime dData_Referencia)
        {
            EVRANO.Stored_Procedure Router_Recalcular_Custo_Antes = null, Router_Recalcular_Custo_Depois = null, Router_Recalcular_Custo_SC = null;
            double dQuantidade_Antes = 0, dCusto_Medio_Antes = 0, dQuantidade_Agora = 0, dCusto_Movimento = 0;
            string sTipo_Movimento = string.Empty;

            if (objProduto == null || string.IsNullOrWhiteSpace(objProduto.ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }
            // The warehouse is loaded so its Uso_Terceiros flag is known when cancellations are
            // signed.
            if (!objAlmoxarifado.Carregado)
                objAlmoxarifado.Carregar();

            Router_Recalcular_Custo_Antes = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_MA");
            Router_Recalcular_Custo_Antes.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            Router_Recalcular_Custo_Antes.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, dData_Referencia, false);
            Router_Recalcular_Custo_Antes.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
            myConexao.Carregar_Stored_Procedure(Router_Recalcular_Custo_Antes);
            // Only the first row of the starting query is used, for its Saldo_Fisico and
            // kard_custo_medio.
            if (Router_Recalcular_Custo_Antes.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dQuantidade_Antes = Convert.ToDouble(Router_Recalcular_Custo_Antes.Retorno_DataSet.Tables[0].Rows[0]["Saldo_Fisico"]);
                dCusto_Medio_Antes = Convert.ToDouble(Router_Recalcular_Custo_Antes.Retorno_DataSet.Tables[0].Rows[0]["kard_custo_medio"]);
            }
            else
            {
                dQuantidade_Antes = 0;
                dCusto_Medio_Antes = 0;
            }
            Router_Recalcular_Custo_Depois = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_MF");
            Router_Recalcular_Custo_Depois.Adicionar_Parametro("@kard_prod_fkey", System.Data.SqlDbType.Char, objProduto.ID, false);
            Router_Recalcular_Custo_Depois.Adicionar_Parametro("@kard_data", System.Data.SqlDbType.DateTime, dData_Referencia, false);
            Router_Recalcular_Custo_Depois.Adicionar_Parametro("@kard_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
            myConexao.Carregar_Stored_Procedure(Router_Recalcular_Custo_Depois);
            // When no rows come back, nothing is written and no transaction is opened.
            if (Router_Recalcular_Custo_Depois.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myConexao.Transacao_Begin();
                // Rows are processed in the order the procedure returns them, and the running
                // values depend on that order.
                foreach (System.Data.DataRow Row in Router_Recalcular_Custo_Depois.Retorno_DataSet.Tables[0].Rows)
                {
                    // Stored quantities are non-negative, so the sign is derived here: E adds, S
                    // subtracts, and C depends on the movement type.
                    dQuantidade_Agora = Convert.ToDouble(Row["kard_qtde"]);
                    if (Row["kard_tipo"].ToString().ToUpper() == "S")
                    {
                        dQuantidade_Agora = dQuantidade_Agora * -1;
                    }
                    else if (Row["kard_tipo"].ToString().ToUpper() == "C")
                    {
                        //Na tela de configuração de empresa tem um item chamado "Usar almoxarifado para terceiros"
                        //Se esse item estiver marcado então os almoxarifados estão sendo usados para clientes, 
                        //então a informação de "E" ou "C" precisa ser invertida aqui para não dar problema na situação
                        //em que o cliente tem algum material em garantia. 
                        //Se o cliente estiver realmente devolvendo, então o material sai do depósito novamente
                        //e a entrada é feita na hora que o produto é reparado e enviado de novo pelo cliente 
                        //Caso esse item Usar almoxarifado para terceiros esteja desmarcado, então tudo segue normal 
                        //pois entra como cancelamento e diminui, se não tiver cancelando, aumenta.
                        if(objAlmoxarifado.Uso_Terceiros)
                        {
                            // With Uso_Terceiros the movement type's direction is inverted before
                            // the sign rule below, so a cancelled entry type counts as S and
                            // anything else as E.
                            if (Row["moty_tipo"].ToString().ToUpper() == "E")
                                sTipo_Movimento = "S";
                            else
                                sTipo_Movimento = "E";
                        }
                        else
                        {
                            sTipo_Movimento = Row["moty_tipo"].ToString().ToUpper();
                        }

                        // A cancelled entry lowers the balance and a cancelled exit raises it.
                        // Example without Uso_Terceiros: cancelling a 5-unit entry (moty_tipo E)
                        // gives -5, while cancelling a 5-unit exit keeps +5.
                        if (sTipo_Movimento == "E")
                        {
                            dQuantidade_Agora = dQuantidade_Agora * -1;
                        }
                    }

                    if (Row["kard_tipo"].ToString().ToUpper() == "S")
                    {
                        // Exits from sales or adjustments are repriced at the running average:
                        // when their stored cost differs, the row's kard_custo is updated first
                        // and that average is used. Any other exit, and every non-exit row, keeps
                        // its recorded cost.
                        if ((bool)Row["moty_venda"] || (bool)Row["moty_acerto"])
                        {
                            if (Convert.ToDouble(Row["kard_custo"]) != dCusto_Medio_Antes)
                            {
                                Router_Recalcular_Custo_SC = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_Atualizar_Custo");
                                Router_Recalcular_Custo_SC.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, Convert.ToInt32(Row["kard_pkey"]), false);
                                Router_Recalcular_Custo_SC.Adicionar_Parametro("@kard_custo", System.Data.SqlDbType.Decimal, dCusto_Medio_Antes, false);
                                myConexao.Executar_Stored_Procedure(Router_Recalcular_Custo_SC);
                                dCusto_Movimento = dCusto_Medio_Antes;
                            }
                            else
                            {
                                dCusto_Movimento = Convert.ToDouble(Row["kard_custo"]);
                            }
                        }
                        else
                        {
                            dCusto_Movimento = Convert.ToDouble(Row["kard_custo"]);
                        }
                    }
                    else
                    {
                        dCusto_Movimento = Convert.ToDouble(Row["kard_custo"]);
                    }

                    // Values are rounded to 12 decimals, midpoint away from zero, before
                    // weighting. Example: balance 10 at average 5 plus an entry of 10 at 8 gives
                    // (50 + 80) / 20 = 6.5 and balance 20; a sale of 4 repriced at 6.5 gives (130
                    // - 26) / 16 = 6.5, so exits priced at the average leave it unchanged. A
                    // balance that reaches zero skips the division and keeps 6.5.
                    dQuantidade_Antes = Math.Round(dQuantidade_Antes, 12, MidpointRounding.AwayFromZero);
                    dQuantidade_Agora = Math.Round(dQuantidade_Agora, 12, MidpointRounding.AwayFromZero);
                    dCusto_Medio_Antes = Math.Round(dCusto_Medio_Antes, 12, MidpointRounding.AwayFromZero);
                    dCusto_Movimento = Math.Round(dCusto_Movimento, 12, MidpointRounding.AwayFromZero);
                    dQuantidade_Agora = Math.Round(dQuantidade_Agora, 12, MidpointRounding.AwayFromZero);
                    //Com saldo zerado mantém o último custo médio, para não zerar o custo
                    if ((dQuantidade_Antes + dQuantidade_Agora) != 0)
                        dCusto_Medio_Antes = ((dCusto_Medio_Antes * dQuantidade_Antes) + (dQuantidade_Agora * dCusto_Movimento)) / (dQuantidade_Antes + dQuantidade_Agora);

                    // The balance is updated only after the average, because the formula needs the
                    // previous balance.
                    dQuantidade_Antes += dQuantidade_Agora;

                    // Each row receives the average and balance as they stand after that row, and
                    // they carry forward as the start for the next row.
                    Router_Recalcular_Custo_SC = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_Atualizar_SC");
                    Router_Recalcular_Custo_SC.Adicionar_Parametro("@kard_pkey", System.Data.SqlDbType.Int, Convert.ToInt32(Row["kard_pkey"]), false);
                    Router_Recalcular_Custo_SC.Adicionar_Parametro("@kard_custo_medio", System.Data.SqlDbType.Decimal, dCusto_Medio_Antes, false);
                    Router_Recalcular_Custo_SC.Adicionar_Parametro("@Saldo_Fisico", System.Data.SqlDbType.Decimal, dQuantidade_Antes, false);
                    myConexao.Executar_Stored_Procedure(Router_Recalcular_Custo_SC);
                }
                // One commit covers all row updates made in this run.
                myConexao.Transacao_Commit(false);
            }
        }

        /// <summary>
        /// Returns an own-invoice item with only Pkey set, not loaded, taken from the first row
        /// whose item references this entry; returns null when none exists. ID must be set,
        /// otherwise it throws.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Pegar_Nota_Fiscal_Propria_Item_Relacionada()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Nota_Fiscal_Propria_Item_Relacionada");
            Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada.Adicionar_Parametro("@fiot_kard_fkey", System.Data.SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada);
            if (Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The DataSet is disposed on both branches before returning.
                clsNota_Fiscal_Propria_Item objNFPI = new clsNota_Fiscal_Propria_Item(mySessao);
                objNFPI.Pkey = Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada.Retorno_DataSet.Tables[0].Rows[0]["fiot_pkey"].ToString();
                Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada.Retorno_DataSet.Dispose();
                Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada = null;
                return objNFPI;
            }
            else
            {
                Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada.Retorno_DataSet.Dispose();
                Router_Pegar_Nota_Fiscal_Propria_Item_Relacionada = null;
                return null;
            }
        }

        /// <summary>
        /// Same lookup as the own-invoice version, but for third-party invoice items; it returns an
        /// unloaded item with only Pkey set, or null.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Pegar_Nota_Fiscal_Terceiros_Item_Relacionada()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada");
            Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada.Adicionar_Parametro("@fiit_kard_fkey", System.Data.SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada);
            if (Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsNota_Fiscal_Terceiros_Item objNFTI = new clsNota_Fiscal_Terceiros_Item(mySessao);
                objNFTI.Pkey = Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada.Retorno_DataSet.Tables[0].Rows[0]["fiit_pkey"].ToString();
                Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada.Retorno_DataSet.Dispose();
                Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada = null;
                return objNFTI;
            }
            else
            {
                Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada.Retorno_DataSet.Dispose();
                Router_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada = null;
                return null;
            }
        }

        /// <summary>
        /// Finds the production order allocation whose write-off points at this entry; it returns
        /// an unloaded object with only ID set, or null.
        /// </summary>
        public clsOrdem_Producao_Alocacao Pegar_Ordem_Producao_Alocacao_Relacionada()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Router_Pegar_Ordem_Producao_Alocacao_Relacionada = new EVRANO.Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Ordem_Producao_Alocacao_Relacionada");
            Router_Pegar_Ordem_Producao_Alocacao_Relacionada.Adicionar_Parametro("@prhy_baixa_kard_fkey", System.Data.SqlDbType.Int, myID, false);
            myConexao.Carregar_Stored_Procedure(Router_Pegar_Ordem_Producao_Alocacao_Relacionada);
            if (Router_Pegar_Ordem_Producao_Alocacao_Relacionada.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsOrdem_Producao_Alocacao objOPA = new clsOrdem_Producao_Alocacao(mySessao);
                objOPA.ID = Router_Pegar_Ordem_Producao_Alocacao_Relacionada.Retorno_DataSet.Tables[0].Rows[0]["prhy_pkey"].ToString();
                Router_Pegar_Ordem_Producao_Alocacao_Relacionada.Retorno_DataSet.Dispose();
                Router_Pegar_Ordem_Producao_Alocacao_Relacionada = null;
                return objOPA;
            }
            else
            {
                Router_Pegar_Ordem_Producao_Alocacao_Relacionada.Retorno_DataSet.Dispose();
                Router_Pegar_Ordem_Producao_Alocacao_Relacionada = null;
                return null;
            }
        }

        /// <summary>
        /// Links an already written entry to a lot with the given date, quantity and automatic
        /// flag, on the current connection and without opening a transaction here.
        /// </summary>
        public void Associar_Lote(DateTime dData_Movimento, clsLote objLote, double dQuantidade, bool bLote_Automatico)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Fields are loaded once, so the link refers to an entry whose data has been read.
            if (!Carregado)
                Carregar();

            clsKardex_Lote objKL = new clsKardex_Lote(mySessao, myConexao);
            objKL.Lote = objLote;
            objKL.Kardex = this;
            objKL.Data_Movimento = dData_Movimento;
            objKL.Quantidade = dQuantidade;
            objKL.Automatico = bLote_Automatico;
            objKL.Inserir();
        }
    }
}
