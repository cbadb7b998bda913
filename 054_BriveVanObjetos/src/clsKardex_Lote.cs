/*
 * Represents one stock-ledger movement for a specific product lot: the lot, quantity, movement
 * date and dimensions, plus string foreign keys to the parent kardex entry, fiscal notes,
 * production orders and service orders. Each related object is loaded lazily from its key the
 * first time its property is read, and cached afterwards. Inserir validates the entry, opens a
 * transaction on the shared connection, saves the lot, and fills a stored procedure mostly from
 * the parent kardex and its origin document rather than from this object's own link fields. It
 * then executes the procedure, takes the returned key as the ID, recalculates the lot balance and
 * commits. Carregar reads a row back by ID.
 */
using EVRANO;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Session, connection (myConexao) and the loaded flag (myCarregado) are not declared here and
    /// come from ClasseBase; every lazy getter and Inserir depend on them.
    /// </summary>
    public class clsKardex_Lote : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Kept as a string. Carregar refuses to run while it is blank, and Inserir fills it from
        /// the procedure's returned key only when it is blank.
        /// </summary>
        private string myID = string.Empty;
        public string ID { get { return myID; } set { myID = value; } }

        /// <summary>
        /// Product key and lot number together identify the lot; the Lote getter loads nothing
        /// unless both are non-empty.
        /// </summary>
        private string myKlot_prod_fkey = string.Empty;
        private string myKlot_lote_numero_fkey = string.Empty;
        private clsLote myLote = null;
        public clsLote Lote
        {
            get
            {
                // Lazy load happens once: after the first successful read, myLote is no longer
                // null and later reads return the cached object without touching the database.
                if (myLote == null && myKlot_prod_fkey != string.Empty && myKlot_lote_numero_fkey != string.Empty)
                {
                    // With an open shared connection, the lot is loaded on it so it joins whatever
                    // is in progress there; otherwise a separate connection is built from the
                    // connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLote = new clsLote(mySessao, myConexao);
                        myLote.Produto = new clsProduto(mySessao, myConexao);
                        myLote.Produto.ID = myKlot_prod_fkey;
                        myLote.Numero = myKlot_lote_numero_fkey;
                        myLote.Carregar();
                    }
                    else
                    {
                        myLote = new clsLote(mySessao, myConexao.String_Conexao);
                        myLote.Produto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myLote.Produto.ID = myKlot_prod_fkey;
                        myLote.Numero = myKlot_lote_numero_fkey;
                        myLote.Carregar();
                        // Only the lot's own connection from the else branch is closed here, so a
                        // lazy read does not leave an extra connection open; the shared connection
                        // in the first branch stays as it was.
                        myLote.Conexao.Fechar();
                    }
                }

                return myLote;
            }
            set
            {
                // The value must not be null and must have a Produto, since both keys are read
                // from it straight away; copying them keeps the keys in step with the cached
                // object.
                myLote = value;
                myKlot_lote_numero_fkey = myLote.Numero;
                myKlot_prod_fkey = myLote.Produto.ID;
            }
        }

        private DateTime myData_Movimento;
        public DateTime Data_Movimento { get { return myData_Movimento; } set { myData_Movimento = value; } }

        private double myQuantidade = 0;
        /// <summary>
        /// Inserir rejects zero or negative values, so for example 0 or -2.5 stop the insert before
        /// any transaction starts.
        /// </summary>
        public double Quantidade { get { return myQuantidade; } set { myQuantidade = value; } }

        /// <summary>
        /// Sent to the stored procedure as a decimal; both dimensions default to zero and are not
        /// validated.
        /// </summary>
        private double myComprimento = 0;
        public double Comprimento { get { return myComprimento; } set { myComprimento = value; } }
        private double myLargura = 0;
        public double Largura { get { return myLargura; } set { myLargura = value; } }

        public enum eTipo
        {
            Entrada = 0,
            Saida = 1
        }

        private eTipo myTipo;

        private string myObservacoes = string.Empty;

        /// <summary>
        /// Same lazy-load pattern as Lote, but keyed by a single Pkey. Inserir assigns the cached
        /// object directly from the kardex and does not update this key.
        /// </summary>
        private string myKlot_fiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Nothing is loaded while the key is empty, so the getter returns null for a
                // movement with no linked item.
                if (myNota_Fiscal_Propria_Item == null && myKlot_fiot_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.Pkey = myKlot_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myKlot_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                myNota_Fiscal_Propria_Item = value;
                myKlot_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
            }
        }

        /// <summary>
        /// Inserir sends this key from the kardex's origin document and leaves both this key and
        /// its cached object untouched.
        /// </summary>
        private string myKlot_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if (myNota_Fiscal_Propria == null && myKlot_fiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myKlot_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myKlot_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value;
                myKlot_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }
        }

        /// <summary>
        /// Same pattern for the third-party note; Inserir likewise reads it from the kardex's
        /// origin document instead of from this field.
        /// </summary>
        private string myKlot_fiin_fkey = string.Empty;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myKlot_fiin_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.Pkey = myKlot_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myKlot_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                myKlot_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }

        /// <summary>
        /// Inserir overwrites the cached object with the kardex's related item. When that item is
        /// null, the cached value becomes null and the getter can reload it from this key.
        /// </summary>
        private string myKlot_fiit_fkey = string.Empty;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null;
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                if (myNota_Fiscal_Terceiros_Item == null && myKlot_fiit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKlot_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKlot_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros_Item;
            }
            set
            {
                myNota_Fiscal_Terceiros_Item = value;
                myKlot_fiit_fkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }

        /// <summary>
        /// When Inserir takes this order from the origin document, its Pkey must parse as a GUID.
        /// Otherwise Guid.Parse throws and the transaction is rolled back.
        /// </summary>
        private string myKlot_prom_fkey = string.Empty;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                if (myOrdem_Producao_Programacao == null && myKlot_prom_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myKlot_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myKlot_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            set
            {
                myOrdem_Producao_Programacao = value;
                myKlot_prom_fkey = myOrdem_Producao_Programacao.Pkey;
            }
        }

        /// <summary>
        /// Unlike most links here, this one is keyed and loaded by the object's ID rather than its
        /// Pkey.
        /// </summary>
        private string myKlot_prhy_fkey = string.Empty;
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao = null;
        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                if (myOrdem_Producao_Alocacao == null && myKlot_prhy_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                        myOrdem_Producao_Alocacao.ID = myKlot_prhy_fkey;
                        myOrdem_Producao_Alocacao.Carregar();
                    }
                    else
                    {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Alocacao.ID = myKlot_prhy_fkey;
                        myOrdem_Producao_Alocacao.Carregar();
                        myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Alocacao;
            }
            set
            {
                myOrdem_Producao_Alocacao = value;
                myKlot_prhy_fkey = myOrdem_Producao_Alocacao.ID;
            }
        }

        /// <summary>
        /// Inserir sends the service item and its parent service order together, both as GUIDs read
        /// from the origin document.
        /// </summary>
        private string myKlot_osit_fkey = string.Empty;
        private clsOrdem_Servico_Item myOrdem_Servico_Item = null;
        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                if (myOrdem_Servico_Item == null && myKlot_osit_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);
                        myOrdem_Servico_Item.ID = myKlot_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico_Item.ID = myKlot_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico_Item;
            }
            set
            {
                myOrdem_Servico_Item = value;
                myKlot_osit_fkey = myOrdem_Servico_Item.ID;
            }
        }

        private string myKlot_oser_fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;
        /// <summary>
        /// Loaded from Pkey, while the service item above is loaded from ID.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                if (myOrdem_Servico == null && myKlot_oser_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);
                        myOrdem_Servico.Pkey = myKlot_oser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else
                    {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);
                        myOrdem_Servico.Pkey = myKlot_oser_fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico;
            }
            set
            {
                myOrdem_Servico = value;
                myKlot_oser_fkey = myOrdem_Servico.Pkey;
            }
        }
        /// <summary>
        /// The key is set only by the setter below, so a non-empty key means myKardex was assigned
        /// through it. Inserir relies on that when it uses the field directly.
        /// </summary>
        private string myKlot_kard_fkey = string.Empty;
        private clsKardex myKardex = null;
        public clsKardex Kardex
        {
            get
            {
                if (myKardex == null && myKlot_kard_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myKardex = new clsKardex(mySessao, myConexao);
                        myKardex.ID = myKlot_kard_fkey;
                        myKardex.Carregar();
                    }
                    else
                    {
                        myKardex = new clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = myKlot_kard_fkey;
                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }
                }

                return myKardex;
            }
            set
            {
                myKardex = value;
                myKlot_kard_fkey = myKardex.ID;
            }
        }

        /// <summary>
        /// Sent to the stored procedure as a bit and not interpreted anywhere else in this class.
        /// </summary>
        private bool myAutomatico = false;
        public bool Automatico { get { return myAutomatico; } set { myAutomatico = value; } }
        #endregion

        #region Construtores
        /// <summary>
        /// Three ways to build the entry: session only, session plus a connection string, or
        /// session plus an existing connection object that Inserir will use for its transaction.
        /// </summary>
        public clsKardex_Lote(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsKardex_Lote(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsKardex_Lote(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos

        public void Salvar()
        {

        }

        /// <summary>
        /// Same as the overload below with no fallback third-party note item.
        /// </summary>
        public void Inserir()
        {
            Inserir(null);
        }

        public void Inserir(clsNota_Fiscal_Terceiros_Item objItem_Nota_Terceiros_Especifico)
        {
            // Validation runs before Transacao_Begin, so a missing field throws without opening or
            // rolling back a transaction.
            if (string.IsNullOrWhiteSpace(myKlot_kard_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kardex"));

            // Checks the field, not the Lote property, so no lazy load is attempted; the lot must
            // have been assigned with a number and a product.
            if (myLote == null || string.IsNullOrWhiteSpace(myLote.Numero) || myLote.Produto == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Lote"));

            if (myData_Movimento == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Movimento"));

            if (myQuantidade <= 0)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade"));

            EVRANO.Stored_Procedure myStored_Procedure = null;
            try
            {
                // Every write below, including the lot save and the procedure call, runs inside
                // this one transaction; any exception in the block rolls it back and is rethrown
                // translated.
                myConexao.Transacao_Begin();

                // The kardex's product, type and origin document are read next, so it is loaded
                // here if it was not loaded before.
                if (!myKardex.Carregado)
                    myKardex.Carregar();

                // Giving the lot the shared connection makes its save part of the same
                // transaction.
                myLote.Conexao = myConexao;
                myLote.Salvar();

                myStored_Procedure = new EVRANO.Stored_Procedure("sp_clsKardex_Lote_Salvar_Inserir");
                // The procedure returns the new row's key as a uniqueidentifier, read after
                // execution as the new ID.
                myStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
                myStored_Procedure.Adicionar_Parametro("@klot_data", SqlDbType.DateTime, myData_Movimento);
                // The product key sent comes from the kardex's product, not from the lot's
                // product.
                myStored_Procedure.Adicionar_Parametro("@klot_prod_fkey", SqlDbType.Char, myKardex.Produto.ID);
                myStored_Procedure.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, myLote.Numero);
                myStored_Procedure.Adicionar_Parametro("@klot_qtde", SqlDbType.Decimal, myQuantidade);

                // Direction is taken from the kardex: Entrada sends "E" and Saida sends "S". A
                // cancellation reverses the cancelled movement, so cancelling an entry sends "S"
                // and any other cancellation sends "E". Any other kardex type adds no @klot_tipo
                // parameter.
                if (myKardex.Tipo == clsKardex.eTipo.Entrada)
                {
                    myStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "E");
                }
                else if (myKardex.Tipo == clsKardex.eTipo.Saida)
                {
                    myStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "S");
                }
                else if (myKardex.Tipo == clsKardex.eTipo.Cancelamento)
                {
                    if (myKardex.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                        myStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "S");
                    else
                        myStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "E");
                }

                myStored_Procedure.Adicionar_Parametro("@klot_memo", SqlDbType.VarChar, myObservacoes);

                // The kardex's related items replace whatever was cached in this object, so after
                // an insert the properties reflect what was actually stored.
                myNota_Fiscal_Propria_Item = myKardex.Pegar_Nota_Fiscal_Propria_Item_Relacionada();
                if (myNota_Fiscal_Propria_Item != null)
                    myStored_Procedure.Adicionar_Parametro("@klot_fiot_fkey", SqlDbType.Char, myNota_Fiscal_Propria_Item.Pkey);
                else
                    myStored_Procedure.Adicionar_Parametro("@klot_fiot_fkey", SqlDbType.Char, DBNull.Value);

                // Both note headers are read from the origin document, and DBNull is sent when it
                // has none.
                if (myKardex.Documento_Origem.Nota_Fiscal_Propria != null)
                    myStored_Procedure.Adicionar_Parametro("@klot_fiou_fkey", SqlDbType.Char, myKardex.Documento_Origem.Nota_Fiscal_Propria.Pkey);
                else
                    myStored_Procedure.Adicionar_Parametro("@klot_fiou_fkey", SqlDbType.Char, DBNull.Value);

                if (myKardex.Documento_Origem.Nota_Fiscal_Terceiros != null)
                    myStored_Procedure.Adicionar_Parametro("@klot_fiin_fkey", SqlDbType.Char, myKardex.Documento_Origem.Nota_Fiscal_Terceiros.Pkey);
                else
                    myStored_Procedure.Adicionar_Parametro("@klot_fiin_fkey", SqlDbType.Char, DBNull.Value);

                // The kardex's own related item wins. The caller's explicit item is sent only when
                // the kardex has none, and DBNull only when both are null.
                myNota_Fiscal_Terceiros_Item = myKardex.Pegar_Nota_Fiscal_Terceiros_Item_Relacionada();
                if (myNota_Fiscal_Terceiros_Item != null)
                    myStored_Procedure.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, myNota_Fiscal_Terceiros_Item.Pkey);
                else
                {
                    if (objItem_Nota_Terceiros_Especifico != null)
                        myStored_Procedure.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, objItem_Nota_Terceiros_Especifico.Pkey);
                    else
                        myStored_Procedure.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, DBNull.Value);
                }

                // Sent as a uniqueidentifier, so the Pkey is parsed to a Guid first; a non-GUID
                // key raises an exception handled by the catch below.
                if (myKardex.Documento_Origem.Ordem_Producao_Programacao != null)
                    myStored_Procedure.Adicionar_Parametro("@klot_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Producao_Programacao.Pkey));
                else
                    myStored_Procedure.Adicionar_Parametro("@klot_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

                myOrdem_Producao_Alocacao = myKardex.Pegar_Ordem_Producao_Alocacao_Relacionada();
                if (myOrdem_Producao_Alocacao != null)
                    myStored_Procedure.Adicionar_Parametro("@klot_prhy_fkey", SqlDbType.Char, myOrdem_Producao_Alocacao.ID);
                else
                    myStored_Procedure.Adicionar_Parametro("@klot_prhy_fkey", SqlDbType.Char, DBNull.Value);

                // The service item and its service order are always sent as a pair, either both as
                // parsed GUIDs or both as DBNull.
                if (myKardex.Documento_Origem.Ordem_Servico_Item != null)
                {
                    myStored_Procedure.Adicionar_Parametro("@klot_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Servico_Item.ID));
                    myStored_Procedure.Adicionar_Parametro("@klot_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Servico_Item.Ordem_Servico.Pkey));
                }
                else
                {
                    myStored_Procedure.Adicionar_Parametro("@klot_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    myStored_Procedure.Adicionar_Parametro("@klot_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }


                // The kardex ID string is passed as an Int parameter.
                myStored_Procedure.Adicionar_Parametro("@klot_kard_fkey", SqlDbType.Int, myKardex.ID);

                myStored_Procedure.Adicionar_Parametro("@klot_comprimento", SqlDbType.Decimal, myComprimento);
                myStored_Procedure.Adicionar_Parametro("@klot_largura", SqlDbType.Decimal, myLargura);

                myStored_Procedure.Adicionar_Parametro("@klot_auto", SqlDbType.Bit, myAutomatico);

                // Executes within the open transaction; nothing is committed yet.
                myConexao.Executar_Stored_Procedure(myStored_Procedure);
            }
            catch (Exception ex)
            {
                // Any failure before this point, including validation inside the block, lot save,
                // GUID parsing or execution, undoes the lot save as well.
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(ex);
            }

            // The new ID is taken only when the entry had no ID before this call. The lot balance
            // recalculation and the commit always run.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Retorno_Valor holds the @chave value returned by the procedure, stored as its
                // string form.
                myID = myStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }

            try
            {
                // The balance is recalculated inside the same transaction, so the commit covers
                // the lot save, the new movement and the new balance together. A failure here
                // rolls all of them back even though ID may already be set.
                myLote.Recalcular_Saldo();

                myConexao.Transacao_Commit(false);
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row was found and fields were filled. It returns false, without
        /// throwing, when the ID matches nothing.
        /// </summary>
        public bool Carregar()
        {
            // A blank ID is rejected before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure myStored_Procedure = new EVRANO.Stored_Procedure("sp_clsAreas_Fabris_Carregar_ID");
            myStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            // Database errors are translated and rethrown; there is no transaction here to roll
            // back.
            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first table is inspected; with no rows the object is left unchanged and not
            // marked as loaded.
            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }

            // The result is computed before the DataSet is disposed, since the row count cannot be
            // read safely afterwards.
            bool retorno = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;
            return retorno;
        }

        /// <summary>
        /// Marks the object as loaded and refreshes ID from the first row only. Every other
        /// property keeps its current value.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["arfab_id"].ToString();
        }

        #endregion
    }
}
