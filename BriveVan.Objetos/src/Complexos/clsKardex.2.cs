/*
 * Records stock movements per product and warehouse, reads one movement back by its integer key,
 * and keeps a running physical balance and weighted average cost on each movement row. Movimentar
 * validates its inputs, inserts the row, then calls Recalcular_Custo, which replays every row from
 * the reference date and rewrites the balance and average on each. The optional lot link is
 * written inside that same transaction. Carregar fills the fields through _Carregar_Campos, and
 * the Pegar_* methods, Associar_Lote and Excluir_Lotes all need ID set first. Warehouse, product
 * and movement type are fetched lazily from the stored foreign keys.
 */
using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Bancario.CNAB;
using CALTARIX.Dominio;
using CALTARIX.Exceptions;
using CALTARIX.FCI;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas;
using CALTARIX.NFSe;
using CALTARIX.NFSe.Schemas;
using CALTARIX.SAT;
using CALTARIX.SPED;
using BriveVan.Objetos.Fiscal;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// Objeto que representa os registros de KARDEX
    /// </summary>
    public class clsKardex : ClasseBase
    {
        #region Atributos Privados

        /// <summary>
        /// Integer key of the movement held as text; Carregar and the Pegar_* methods pass it to
        /// Int parameters, and Movimentar sets it from the insert's return value.
        /// </summary>
        private string myID = String.Empty;
        private DateTime myData_Movimento;
        private DateTime myData_Registro;
        private string myKard_moty_fkey = String.Empty;
        private clsTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Until a row is loaded this holds Entrada, the enum's first member and so its default
        /// value.
        /// </summary>
        private clsKardex.eTipo myTipo;
        private string myKard_prod_fkey = String.Empty;
        private clsProduto myProduto;
        private decimal myQuantidade = 0;
        private string myDocumento = String.Empty;
        /// <summary>
        /// Built in every constructor, so it is not null before a load; _Carregar_Campos replaces
        /// it with one bound to the shared connection.
        /// </summary>
        private clsKardex_Origem myDocumento_Origem;
        private string myObservacoes = String.Empty;
        private decimal myCusto_Medio = 0;
        private decimal myCusto_Movimento = 0;
        private string myKard_almx_fkey = String.Empty;
        private clsAlmoxarifado myAlmoxarifado;
        /// <summary>
        /// Holds the transfer GUID as text, or an empty string when the column is DBNull, because
        /// DBNull.ToString returns an empty string.
        /// </summary>
        private string myChave_Transferencia_Almoxarifados = String.Empty;

        #endregion

        #region Propriedades Públicas

        public string Chave_Transferencia_Almoxarifados
        {
            get { return myChave_Transferencia_Almoxarifados; }
        }

        /// <summary>
        /// Lazily loads the warehouse from myKard_almx_fkey on first read and returns null while
        /// that key is empty.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null)
                {
                    if (myKard_almx_fkey != String.Empty)
                    {
                        // An open shared connection is reused so the read joins any transaction in
                        // progress; otherwise a separate connection is made from the connection
                        // string and closed once the record is loaded.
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
                }

                return myAlmoxarifado;
            }
        }

        public decimal Custo_Movimento
        {
            get { return myCusto_Movimento; }
        }

        public decimal Custo_Medio
        {
            get { return myCusto_Medio; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
        }

        internal clsKardex_Origem Documento_Origem
        {
            get { return myDocumento_Origem; }
        }

        public string Documento
        {
            get { return myDocumento; }
        }

        public decimal Quantidade
        {
            get { return myQuantidade; }
        }

        /// <summary>
        /// Same lazy pattern as Almoxarifado, keyed by myKard_prod_fkey; the result is cached until
        /// _Carregar_Campos clears it.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null)
                {
                    if (myKard_prod_fkey != String.Empty)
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
                }
                return myProduto;
            }
        }

        public eTipo Tipo
        {
            get { return myTipo; }
        }

        /// <summary>
        /// Same lazy pattern, keyed by myKard_moty_fkey; null while no key has been loaded.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null)
                {
                    if (myKard_moty_fkey != String.Empty)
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
                }

                return myTipo_Movimento;
            }
        }

        public DateTime Data_Registro
        {
            get { return myData_Registro; }
        }

        public DateTime Data_Movimento
        {
            get { return myData_Movimento; }
        }

        public string ID
        {
            get { return myID; }
            set
            {
                myID = value;
            }
        }

        #region Enumeradores

        /// <summary>
        /// Stored in the kard_tipo column as the single letters E, S and C, which _Carregar_Campos
        /// maps back.
        /// </summary>
        public enum eTipo
        {
            Entrada,
            Saida,
            Cancelamento,
        }

        #endregion

        #endregion

        #region Construtores

        /// <summary>
        /// Each constructor builds the origin object with the same session and connection arguments
        /// it passes to the base class.
        /// </summary>
        public clsKardex(clsSessao objSessao) : base(objSessao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao);
        }

        public clsKardex(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao, sString_Conexao);
        }

        public clsKardex(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            myDocumento_Origem = new clsKardex_Origem(objSessao, objConexao);
        }

        #endregion

        #region Métodos Privados

        private void Salvar()
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Carrega os dados do atributo ID do objeto
        /// </summary>
        /// <returns>
        /// Retorna 'TRUE' quando o objeto for carregado corretamente e 'FALSE'
        /// quando o registro não for encontrado.
        /// </returns>
        public bool Carregar()
        {
            // A blank ID throws the translated exception before any database call is made.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Carregar_ID");
            mySP.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, myID);

            try
            {
                // Database errors are rethrown through Erros.Traduzir_Erro, so callers see
                // translated exceptions rather than raw ones.
                myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.ESP_ComDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read; zero rows leave every field as it was
            // and make the method return false.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(mySP.Retorno_DataSet);
            }

            bool bRetorno = mySP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The data set is disposed only after the row count has been read for the return
            // value.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega as informações na classe
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded, which Associar_Lote checks through Carregado before it
            // decides to reload.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["kard_pkey"].ToString();
            // Convert.ToDateTime and Convert.ToDecimal throw on a DBNull value, so these columns
            // must come back filled; only kard_custo_medio is treated as nullable.
            myData_Movimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kard_data"]);
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["kard_regi_date"]);
            myKard_moty_fkey = dsQry.Tables[0].Rows[0]["kard_moty_fkey"].ToString();
            // Clearing the cached object makes the lazy getter fetch the related record for the
            // newly loaded key instead of returning a stale one.
            myTipo_Movimento = null;
            // Any kard_tipo other than E, S or C leaves myTipo as it was before the call.
            if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "E") myTipo = eTipo.Entrada;
            else if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "S") myTipo = eTipo.Saida;
            else if (dsQry.Tables[0].Rows[0]["kard_tipo"].ToString() == "C") myTipo = eTipo.Cancelamento;
            myKard_prod_fkey = dsQry.Tables[0].Rows[0]["kard_prod_fkey"].ToString();
            myProduto = null;
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["kard_qtde"]);
            myDocumento = dsQry.Tables[0].Rows[0]["kard_docu_numb"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["kard_memo"].ToString();
            myCusto_Movimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["kard_custo"]);
            // A null average cost is read as 0.
            myCusto_Medio = dsQry.Tables[0].Rows[0]["kard_custo_medio"] == DBNull.Value ? 0 : Convert.ToDecimal(dsQry.Tables[0].Rows[0]["kard_custo_medio"]);
            myChave_Transferencia_Almoxarifados = dsQry.Tables[0].Rows[0]["kard_transf_almx_chave"].ToString();
            myKard_almx_fkey = dsQry.Tables[0].Rows[0]["kard_almx_fkey"].ToString();
            myAlmoxarifado = null;


            // Objeto com as incormações que representam as origens do Documento
            myDocumento_Origem = new clsKardex_Origem(mySessao, myConexao);
            // Only the raw foreign-key text is copied into the origin object; DBNull columns
            // become empty strings.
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
        /// Efetua a movimentação no kardex 
        /// </summary>
        public void Movimentar(DateTime dData_Movimento, clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, bool bCancelamento,
            clsTipo_Movimento objTipo_Movimento, clsKardex_Origem objDocumento_Origem, decimal dQuantidade, decimal dCusto_Movimento,
            string sDocumento, string sObservacoes, Guid? sChave_Transferencia_Almoxarifados, clsLote objLote, string sForcar_Tipo = "")
        {
            #region Validações

            // The warehouse, product and movement type must each be non-null and carry a non-blank
            // key; a negative quantity is rejected, while zero passes.
            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objTipo_Movimento == null || String.IsNullOrWhiteSpace(objTipo_Movimento.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objTipo_Movimento"));
            }

            if (dQuantidade < 0)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("dQuantidade"));
            }

            // A missing origin is replaced by an empty one, so every origin check below finds null
            // and sends DBNull for that key.
            if (objDocumento_Origem == null)
            {
                objDocumento_Origem = new clsKardex_Origem(mySessao);
            }

            if (objLote != null)
            {
                // The lot must belong to the product being moved; the keys are compared without
                // regard to case.
                if (objLote.Produto.Pkey.ToUpper() != objProduto.Pkey.ToUpper())
                {
                    throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objLote"));
                }
            }

           #endregion

            // Disposable products write no row, start no transaction and recalculate nothing; ID
            // is cleared so it does not point at a previous movement.
            if (objProduto.Eh_Produto_Descartavel)
            {
                myID = String.Empty;
            }
            else
            { 

                #region Implementação

                Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Salvar_Inserir");
                mySP.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData_Movimento);
                mySP.Adicionar_Parametro("@kard_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey);

                // Cancellation always stores C. Otherwise a non-empty sForcar_Tipo is stored
                // exactly as given, and failing that the movement type decides E or S. A type that
                // is neither adds no @kard_tipo parameter.
                if (bCancelamento)
                {
                    mySP.Adicionar_Parametro("@kard_tipo", SqlDbType.Char, "C");
                }
                else
                {
                    if (sForcar_Tipo == String.Empty)
                    {
                        if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada) mySP.Adicionar_Parametro("@kard_tipo", SqlDbType.Char, "E");
                        else if (objTipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida) mySP.Adicionar_Parametro("@kard_tipo", SqlDbType.Char, "S");
                    }
                    else
                    {
                        mySP.Adicionar_Parametro("@kard_tipo", SqlDbType.Char, sForcar_Tipo);
                    }
                }
                
                mySP.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.Pkey);
                mySP.Adicionar_Parametro("@kard_qtde", SqlDbType.Decimal, dQuantidade);
                // Each origin that is present sends its key and overwrites sDocumento, and later
                // checks win. With both an own invoice and a production order, the stored number
                // is the production order's. Settlement, service-order item and third-party
                // invoice item set only their keys.
                if (objDocumento_Origem.Nota_Fiscal_Propria != null)
                {
                    mySP.Adicionar_Parametro("@kard_fiou_fkey", SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Propria.Pkey);
                    sDocumento = objDocumento_Origem.Nota_Fiscal_Propria.Numero;
                }
                else
                {
                    mySP.Adicionar_Parametro("@kard_fiou_fkey", SqlDbType.Char, DBNull.Value);
                }
                if (objDocumento_Origem.Nota_Fiscal_Terceiros != null)
                {
                    mySP.Adicionar_Parametro("@kard_fiin_fkey", SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Terceiros.Pkey);
                    sDocumento = objDocumento_Origem.Nota_Fiscal_Terceiros.Numero;
                }
                else
                {
                    mySP.Adicionar_Parametro("@kard_fiin_fkey", SqlDbType.Char, DBNull.Value);
                }
                if (objDocumento_Origem.Vale != null)
                {
                    // Guid.Parse throws a FormatException when the ID is not a GUID string, and
                    // that happens before the transaction starts.
                    mySP.Adicionar_Parametro("@kard_buac_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Vale.ID));
                    sDocumento = objDocumento_Origem.Vale.Numero;
                }
                else
                {
                    mySP.Adicionar_Parametro("@kard_buac_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                // The schedule key is sent only together with its production order; without an
                // order both keys go as DBNull even if a schedule is present.
                if (objDocumento_Origem.Ordem_Producao != null)
                {
                    sDocumento = objDocumento_Origem.Ordem_Producao.Numero;
                    mySP.Adicionar_Parametro("@kard_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Producao.Pkey));
                    if (objDocumento_Origem.Ordem_Producao_Programacao != null) 
                        mySP.Adicionar_Parametro("@kard_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Producao_Programacao.Pkey));
                    else
                        mySP.Adicionar_Parametro("@kard_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else
                {
                    mySP.Adicionar_Parametro("@kard_pror_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    mySP.Adicionar_Parametro("@kard_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                if (objDocumento_Origem.Acerto_Financeiro != null)
                {
                    mySP.Adicionar_Parametro("@kard_acer_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Acerto_Financeiro.ID));
                }
                else
                {
                    mySP.Adicionar_Parametro("@kard_acer_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                if (objDocumento_Origem.Ordem_Servico_Item != null)
                    mySP.Adicionar_Parametro("@kard_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objDocumento_Origem.Ordem_Servico_Item.ID));
                else
                    mySP.Adicionar_Parametro("@kard_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                if (objDocumento_Origem.Nota_Fiscal_Terceiros_Item != null)
                    mySP.Adicionar_Parametro("@kard_fiit_fkey", SqlDbType.Char, objDocumento_Origem.Nota_Fiscal_Terceiros_Item.Pkey);
                else
                    mySP.Adicionar_Parametro("@kard_fiit_fkey", SqlDbType.Char, DBNull.Value);
                mySP.Adicionar_Parametro("@kard_docu_numb", SqlDbType.Char, sDocumento);
                mySP.Adicionar_Parametro("@kard_memo", SqlDbType.VarChar, sObservacoes);
                // Stamps the row with the ID of the user in this object's session.
                mySP.Adicionar_Parametro("@kard_cuse_fkey", SqlDbType.Char, myUsuario.ID);
                mySP.Adicionar_Parametro("@kard_custo", SqlDbType.Decimal, dCusto_Movimento);
                mySP.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
                // The transfer key is stored only when the nullable GUID has a value; otherwise
                // the column gets DBNull.
                if (sChave_Transferencia_Almoxarifados.HasValue)
                    mySP.Adicionar_Parametro("@kard_transf_almx_chave", SqlDbType.UniqueIdentifier, sChave_Transferencia_Almoxarifados);
                else 
                    mySP.Adicionar_Parametro("@kard_transf_almx_chave", SqlDbType.UniqueIdentifier, DBNull.Value);

                // The procedure returns the new integer key of the inserted row through this
                // return parameter.
                mySP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                // The transaction stays open after the insert so that the cost recalculation and
                // the lot link below commit together with it. The whole movement is rolled
                // back on error.
                try
                {
                    // If starting the transaction or running the insert throws, the rollback
                    // happens here and the second block is never reached.
                    myConexao.Transacao_Begin();
                    myConexao.Executar_Stored_Procedure(mySP);
                }
                catch (Exception ex)
                {
                    myConexao.Transacao_Rollback();
                    throw Erros.Traduzir_Erro(ex);
                }

                try
                {
                // Setting ID before the lot link matters, because clsKardex_Lote receives this
                // object as its Kardex.
                myID = mySP.Retorno_Valor.ToString();

                // Recalculating from the movement date means a back-dated movement also rewrites
                // the balance and average of every later row.
                Recalcular_Custo(objAlmoxarifado, objProduto, dData_Movimento);

                // Se foi efetuada a movimentação com Lote... grava
                if (objLote != null)
                {
                    // The lot link shares the connection so it joins the open transaction; unlike
                    // Associar_Lote, the Automatico flag is not set here.
                    clsKardex_Lote objKardex_Lote = new clsKardex_Lote(mySessao, myConexao);
                    objKardex_Lote.Lote = objLote;
                    objKardex_Lote.Kardex = this;
                    objKardex_Lote.Data_Movimento = dData_Movimento;
                    objKardex_Lote.Quantidade = dQuantidade;
                    objKardex_Lote.Inserir();
                }

                myConexao.Transacao_Commit();
                }
                catch (Exception ex)
                {
                    // A failure in the recalculation or the lot insert rolls back the movement row
                    // too, then rethrows the translated error.
                    myConexao.Transacao_Rollback();
                    throw Erros.Traduzir_Erro(ex);
                }
                #endregion
            }
        }

        /// <summary>
        /// Efetua o recálculo de custo do kardex
        /// </summary>
        /// <param name="objAlmoxarifado">
        /// Almoxarifado do produto cujo custo será recalculado
        /// </param>
        public void Recalcular_Custo(clsAlmoxarifado objAlmoxarifado, clsProduto objProduto, DateTime dData_Referencia)
        {
            #region Validações

            // The product and warehouse must have keys; the warehouse is loaded when needed so
            // that Uso_Terceiros is read from the stored record.
            if (objProduto == null || String.IsNullOrWhiteSpace(objProduto.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objProduto"));
            }

            if (objAlmoxarifado == null || String.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objAlmoxarifado"));
            }

            if (!objAlmoxarifado.Carregado) objAlmoxarifado.Carregar();

            // Inicializar Variáveis
            decimal dSaldo_Fisico = 0;
            decimal dCusto_Medio = 0;

            #endregion

            #region Implementação

            // Busca maior data base, que tem seu kardex devidamente recalculado
            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_MA");
            mySP.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            mySP.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData_Referencia);
            mySP.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.ESP_ComDataSet);

            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dSaldo_Fisico = Convert.ToDecimal(mySP.Retorno_DataSet.Tables[0].Rows[0]["Saldo_Fisico"]);
                dCusto_Medio = Convert.ToDecimal(mySP.Retorno_DataSet.Tables[0].Rows[0]["kard_custo_medio"]);
            }
            else
            {
                dSaldo_Fisico = 0;
                dCusto_Medio = 0;
            }

            // Busca todos os lançamentos a partir da data base
            mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_MF");
            mySP.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.Pkey);
            mySP.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData_Referencia);
            mySP.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.ESP_ComDataSet);            

            // Set again on every C row before it is read, so no value carries over from one row to
            // the next.
            string sMov_Kard = String.Empty;
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The transaction is opened only when there are rows to replay; with none, nothing
                // is written and nothing is opened.
                myConexao.Transacao_Begin();

                foreach (DataRow dr in mySP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Calcular quantidade com o pelo tipo do movimento
                    decimal dQtde = Convert.ToDecimal(dr["kard_qtde"]);
                    // Exits reduce the balance. Entries and any other letter keep a positive
                    // quantity, and cancellations are handled below.
                    if (dr["kard_tipo"].ToString().ToUpper() == "S")
                    {
                        dQtde = dQtde * (-1);
                    }
                    else if (dr["kard_tipo"].ToString().ToUpper() == "C")
                    {
                        // A cancellation reverses its movement type, so cancelling an entry
                        // reduces stock. For a warehouse used by third parties the direction is
                        // flipped: cancelling an entry there adds stock and cancelling an exit
                        // reduces it.
                        if (objAlmoxarifado.Uso_Terceiros)
                        {
                            if (dr["moty_tipo"].ToString().ToUpper() == "E") sMov_Kard = "S";
                            else sMov_Kard = "E";
                        }
                        else
                        {
                            sMov_Kard = dr["moty_tipo"].ToString().ToUpper();
                        }

                        if (sMov_Kard == "E")
                        {
                            dQtde = dQtde * (-1);
                        }                        
                    }

                    // Calcular custo médio
                    decimal dCusto_Movimento = 0;
                    // Only exits flagged as sale or adjustment are valued at the running average;
                    // a DBNull in either flag column makes the bool cast throw.
                    if (dr["kard_tipo"].ToString().ToUpper() == "S")
                    {
                        if ((bool)dr["moty_venda"] || (bool)dr["moty_acerto"])
                        {
                            // When the stored cost differs from the current average, the row is
                            // rewritten with the average, which keeps later averages in step with
                            // what the exit actually took out.
                            if (Convert.ToDecimal(dr["kard_custo"]) != dCusto_Medio)
                            {
                                Stored_Procedure mySP_Update = new Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_Atualizar_Custo");
                                mySP_Update.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(dr["kard_pkey"]));
                                mySP_Update.Adicionar_Parametro("@kard_custo", SqlDbType.Decimal, dCusto_Medio);
                                myConexao.Executar_Stored_Procedure(mySP_Update);

                                dCusto_Movimento = dCusto_Medio;
                            }
                            else
                            {
                                dCusto_Movimento = Convert.ToDecimal(dr["kard_custo"]);
                            }
                        }
                        else
                        {
                            dCusto_Movimento = Convert.ToDecimal(dr["kard_custo"]);
                        }
                    }
                    else
                    {
                        dCusto_Movimento = Convert.ToDecimal(dr["kard_custo"]);
                    }

                    // Arrendondamento para evitar que o fato de usar números quebrados (diziomas de difícil exatidão) faça com que tente divirdir um número por zero,
                    // pois em algumas vezes foi assim que o erro se estampou... dividindo por zero no custo médio
                    dSaldo_Fisico = Math.Round(dSaldo_Fisico, 12, MidpointRounding.AwayFromZero);
                    dQtde = Math.Round(dQtde, 12, MidpointRounding.AwayFromZero);
                    dCusto_Medio = Math.Round(dCusto_Medio, 12, MidpointRounding.AwayFromZero);
                    dCusto_Movimento = Math.Round(dCusto_Movimento, 12, MidpointRounding.AwayFromZero);
                    dQtde = Math.Round(dQtde, 12, MidpointRounding.AwayFromZero);

                    // Weighted average. With a balance of 10 at 5 and an entry of 5 at 8, the
                    // result is (50 + 40) / 15 = 6. An exit of 3 at the average then gives (90 -
                    // 18) / 12 = 6, so the average stays unchanged. When the new balance would be
                    // zero, the division is skipped and the previous average is kept.
                    if (dSaldo_Fisico + dQtde != Convert.ToDecimal("0.0"))
                        dCusto_Medio = ((dCusto_Medio * dSaldo_Fisico) + (dQtde * dCusto_Movimento)) / (dSaldo_Fisico + dQtde);

                    // The running balance is updated after the average, because the formula needs
                    // the balance from before this movement.
                    dSaldo_Fisico = dSaldo_Fisico + dQtde;

                    // Each replayed row is given the average and balance as they stand after that
                    // row, so a later recalculation can start from any of them.
                    Stored_Procedure mySP_Atualizar = new Stored_Procedure("sp_EVRANO_clsKardex_Recalcular_Custo_Atualizar_SC");
                    mySP_Atualizar.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(dr["kard_pkey"]));
                    mySP_Atualizar.Adicionar_Parametro("@kard_custo_medio", SqlDbType.Decimal, dCusto_Medio);
                    mySP_Atualizar.Adicionar_Parametro("@Saldo_Fisico", SqlDbType.Decimal, dSaldo_Fisico);
                    myConexao.Executar_Stored_Procedure(mySP_Atualizar);
                }

                // Commits only after every row has been updated; no rollback is attempted on this
                // path if an update throws.
                myConexao.Transacao_Commit();
            }
            
            #endregion
        }

        /// <summary>
        /// Retorna o item de nota fiscal própria relacionado ao kardex
        /// </summary>
        public clsNota_Fiscal_Propria_Item Pegar_Nota_Fiscal_Propria_Item_Relacionada()
        {
            #region Validações

            // Needs a loaded or assigned ID, which is passed as the integer key of the movement.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            #region Implementação

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Nota_Fiscal_Propria_Item_Relacionada");
            mySP.Adicionar_Parametro("@fiot_kard_fkey", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.ESP_ComDataSet);

            // Only the first matching row is used. The item returned has just its key set and is
            // not loaded, and it is built with the session alone rather than this object's
            // connection.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(mySessao);
                objItem.Pkey = mySP.Retorno_DataSet.Tables[0].Rows[0]["fiot_pkey"].ToString();

                mySP.Retorno_DataSet.Dispose();
                mySP = null;

                return objItem;
            }
            else
            {
                mySP.Retorno_DataSet.Dispose();
                mySP = null;

                // Null means no own-invoice item refers to this movement.
                return null;
            }

            #endregion
        }

        /// <summary>
        /// Retorna o item de nota fiscal de terceiros relacionado ao kardex
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Pegar_Nota_Fiscal_Terceiros_Item_Relacionada()
        {
            #region Validações

            // Same pattern as the own-invoice lookup, searching third-party invoice items by this
            // movement's key.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            #region Implementação

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Nota_Fiscal_Terceiros_Item_Relacionada");
            mySP.Adicionar_Parametro("@fiit_kard_fkey", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.ESP_ComDataSet);

            // Only the key of the first match is set on the item returned; callers must load it
            // themselves.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(mySessao);
                objItem.Pkey = mySP.Retorno_DataSet.Tables[0].Rows[0]["fiit_pkey"].ToString();

                mySP.Retorno_DataSet.Dispose();
                mySP = null;

                return objItem;
            }
            else
            {
                mySP.Retorno_DataSet.Dispose();
                mySP = null;

                return null;
            }

            #endregion
        }

        /// <summary>
        /// Retorna a alocação de ordem de produção relacionada ao kardex
        /// </summary>
        public clsOrdem_Producao_Alocacao Pegar_Ordem_Producao_Alocacao_Relacionada()
        {
            #region Validações

            // Same pattern again, matching production-order allocations whose baixa column refers
            // to this movement.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            #region Implementação

            Stored_Procedure mySP = new Stored_Procedure("sp_EVRANO_clsKardex_Pegar_Ordem_Producao_Alocacao_Relacionada");
            mySP.Adicionar_Parametro("@prhy_baixa_kard_fkey", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(mySP, eTipo_Retorno_SP.ESP_ComDataSet);

            // The allocation returned carries only its ID, taken from the first row.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsOrdem_Producao_Alocacao objAlocação = new clsOrdem_Producao_Alocacao(mySessao);
                objAlocação.ID = mySP.Retorno_DataSet.Tables[0].Rows[0]["prhy_pkey"].ToString();

                mySP.Retorno_DataSet.Dispose();
                mySP = null;

                return objAlocação;
            }
            else
            {
                mySP.Retorno_DataSet.Dispose();
                mySP = null;

                return null;
            }

            #endregion
        }

        /// <summary>
        /// Relaciona o Kardex com o Lote, controla qual lote entrou e quando saiu
        /// </summary>
        public void Associar_Lote(DateTime dData_Movimento, clsLote objLote, decimal dQuantidade, bool bLote_Automatico)
        {
            #region Validações

            // The movement must already exist; it is loaded when not yet loaded, so the lot record
            // receives a fully populated Kardex.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (!Carregado) this.Carregar();

            #endregion

            #region Implementação           

            // The lot is not checked against the product here, unlike in Movimentar, and the
            // insert runs on the shared connection without its own transaction.
            clsKardex_Lote objKardex_Lote = new clsKardex_Lote(mySessao, myConexao);
            objKardex_Lote.Lote = objLote;
            objKardex_Lote.Kardex = this;
            objKardex_Lote.Data_Movimento = dData_Movimento;
            objKardex_Lote.Quantidade = dQuantidade;
            objKardex_Lote.Automatico = bLote_Automatico;
            objKardex_Lote.Inserir();

            #endregion
        }

        /// <summary>
        /// Exclui os lotes associados ao kardex
        /// </summary>
        public void Excluir_Lotes()
        {
            #region Validações

            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            #endregion

            #region Implementação    
            // int.Parse throws a FormatException when ID is not an integer, which stops the query
            // before it runs.
            string sQry = "SELECT klot_pkey FROM Kardex_Lote WHERE klot_kard_fkey = " + int.Parse(myID);
            DataSet ds = myConexao.Carregar_DataSet(sQry);

            // With no linked lots nothing is deleted and no transaction is opened.
            if (ds.Tables[0].Rows.Count > 0)
            {
                try
                {
                    // All deletions share one transaction, so a failure on any lot rolls back the
                    // ones already deleted.
                    myConexao.Transacao_Begin();

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        clsKardex_Lote objKardex_Lote = new clsKardex_Lote(mySessao, myConexao);
                        objKardex_Lote.ID = dr["klot_pkey"].ToString();
                        objKardex_Lote.Excluir();
                    }

                    myConexao.Transacao_Commit();
                }
                catch (Exception ex)
                {
                    myConexao.Transacao_Rollback();
                    throw Erros.Traduzir_Erro(ex);
                }
            }

            #endregion
        }

        #endregion
    }
}
