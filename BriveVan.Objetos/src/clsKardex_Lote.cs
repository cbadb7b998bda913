/*
 * Records and reads movements of stock for a product lot through stored procedures on a shared
 * ConexaoSqlClient. Each movement is tied to a kardex entry and, optionally, to the fiscal
 * invoices, production orders and service orders it came from. Each related object is held twice:
 * as a string key, and as an instance that is loaded from that key the first time it is read.
 * Inserir checks the kardex, lot and quantity, then in one transaction saves the lot, inserts the
 * row with keys taken from the kardex's source document, recalculates the lot balance and commits.
 * Carregar fills every field from the row found by ID, and Excluir reloads that row, deletes it
 * and recalculates the lot balance in its own transaction.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are not declared here and come from ClasseBase. Each
    /// constructor hands the session to the base together with nothing, a connection string or an
    /// existing connection.
    /// </summary>
    public class clsKardex_Lote : ClasseBase
    {
        #region Enumerados
        /// <summary>
        /// Direction read back from klot_tipo on load. This is a separate enum from
        /// clsKardex.eTipo, which also has Cancelamento; Inserir decides the written direction from
        /// the kardex, not from this enum.
        /// </summary>
        public enum eTipo
        {
            Entrada, Saida
        }
        #endregion // Enumerados

        #region Atributos de Propriedades

        private DateTime myData_Movimento;

        private clsLote myLote;

        private decimal myQuantidade;

        /// <summary>
        /// Set only by _Carregar_Campos and no property exposes it. If klot_tipo is neither "E" nor
        /// "S", the previous value is kept.
        /// </summary>
        private eTipo myTipo;

        // clsNota_Fiscal_Propria_Item
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item;

        // clsNota_Fiscal_Propria
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        // clsNota_Fiscal_Terceiros
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;

        // clsNota_Fiscal_Terceiros_Item
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item;

        // clsOrdem_Producao_Programacao
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao;

        // clsOrdem_Producao_Alocacao
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao;

        // clsOrdem_Servico_Item
        private clsOrdem_Servico_Item myOrdem_Servico_Item;

        // clsOrdem_Servico
        private clsOrdem_Servico myOrdem_Servico;

        // clsKardex
        private clsKardex myKardex;

        private bool myAutomatico;

        /// <summary>
        /// Lot dimensions stored in klot_comprimento and klot_largura next to the quantity. They
        /// are passed through unchanged on insert and on load.
        /// </summary>
        private decimal myComprimento;
        private decimal myLargura;

        #endregion // Atributos de Propriedades

        #region Propriedades

        public clsKardex Kardex
        {
            // Lazy load: the kardex is built and loaded only when no instance is cached and the
            // key is non-empty, and later reads return the cached instance. Example: after
            // Carregar sets myKlot_kard_fkey, the first read loads the kardex and a second read
            // makes no database call. With an empty key the getter returns null.
            get
            {
                if (myKardex == null && myKlot_kard_fkey != string.Empty)
                {
                    // While the shared connection is open, the kardex loads on it, so it sees the
                    // same session and any open transaction.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myKardex = new clsKardex(mySessao, myConexao);
                        myKardex.ID = myKlot_kard_fkey;
                        myKardex.Carregar();
                    }
                    else
                    {
                        // Otherwise the kardex gets its own connection from the connection string,
                        // and that connection is closed after the load. myConexao's state is left
                        // as it was.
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
                // Stores the object and copies its ID into the key so both stay in step. A null
                // value throws when its ID is read.
                myKardex = value;
                myKlot_kard_fkey = myKardex.ID;
            }
        }

        public clsLote Lote
        {
            get
            {
                // A lot is identified by two keys, product and lot number, and nothing is loaded
                // unless both are non-empty.
                if (myLote == null && myKlot_prod_fkey != string.Empty && myKlot_lote_numero_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLote = new clsLote(mySessao, myConexao);
                        // The product is attached with only its key set, so the lot's Carregar can
                        // look the lot up by product and number.
                        myLote.Produto = new clsProduto(mySessao, myConexao) { Pkey = myKlot_prod_fkey };
                        myLote.Numero = myKlot_lote_numero_fkey;
                        myLote.Carregar();
                    }
                    else
                    {
                        myLote = new clsLote(mySessao, myConexao.String_Conexao);
                        // The product also gets its own connection from the connection string in
                        // this branch, matching the lot it belongs to.
                        myLote.Produto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myLote.Produto.Pkey = myKlot_prod_fkey;
                        myLote.Numero = myKlot_lote_numero_fkey;
                        myLote.Carregar();
                        myLote.Conexao.Fechar();
                    }
                }

                return myLote;
            }
            set
            {
                // Copies both parts of the lot's identity into the keys. The lot and its Produto
                // must both be non-null, or reading them throws.
                myLote = value;
                myKlot_lote_numero_fkey = myLote.Numero;
                myKlot_prod_fkey = myLote.Produto.Pkey;
            }
        }



        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Same lazy pattern as Kardex, keyed by myKlot_fiot_fkey and loaded through Pkey.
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
                // Keeps myKlot_fiot_fkey equal to the assigned item's Pkey.
                myKlot_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
            }
        }

        #region Nota_Fiscal_Terceiros_Item

        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_fiit_fkey.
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
        #endregion

        public clsOrdem_Servico_Item Ordem_Servico_Item
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_osit_fkey but loaded through the item's ID
                // property rather than Pkey.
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

        public clsOrdem_Servico Ordem_Servico
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_oser_fkey.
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

        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_prom_fkey.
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

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_fiin_fkey.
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

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_fiou_fkey.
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

        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            get
            {
                // Same lazy pattern, keyed by myKlot_prhy_fkey and loaded through ID.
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


        public decimal Comprimento
        {
            get { return myComprimento; }
            set { myComprimento = value; }
        }

        /// <summary>
        /// Inserir rejects any value of zero or below.
        /// </summary>
        public decimal Quantidade
        {
            get
            {
                return myQuantidade;
            }
            set
            {
                myQuantidade = value;
            }
        }

        public decimal Largura
        {
            get { return myLargura; }
            set { myLargura = value; }
        }

        public DateTime Data_Movimento
        {
            get
            {
                return myData_Movimento;
            }
            set
            {
                myData_Movimento = value;
            }
        }

        /// <summary>
        /// Text form of the klot_pkey GUID. Carregar and Excluir run it through Guid.Parse, so a
        /// string that is not a GUID throws FormatException.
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

        public bool Automatico
        {
            get { return myAutomatico; }
            set { myAutomatico = value; }
        }

        #endregion // Propriedades

        #region Atributos de Classe

        /// <summary>
        /// All keys start empty, which is what the lazy getters test, so a new object loads nothing
        /// until keys are set by a setter or by _Carregar_Campos.
        /// </summary>
        private string myID = string.Empty;
        private string myKlot_prod_fkey = string.Empty;
        private string myKlot_lote_numero_fkey = string.Empty;
        private string myObservacoes = string.Empty;

        private string myKlot_fiot_fkey = string.Empty;

        private string myKlot_fiou_fkey = string.Empty;

        private string myKlot_fiin_fkey = string.Empty;

        private string myKlot_fiit_fkey = string.Empty;

        private string myKlot_prom_fkey = string.Empty;

        private string myKlot_prhy_fkey = string.Empty;

        private string myKlot_osit_fkey = string.Empty;

        private string myKlot_oser_fkey = string.Empty;

        /// <summary>
        /// Text form of the kardex ID. Inserir tests it to decide whether a kardex was assigned.
        /// </summary>
        private string myKlot_kard_fkey = string.Empty;

        #endregion // Atributos de Classe

        #region Construtores

        public clsKardex_Lote(clsSessao objSessao) : base(objSessao) { }

        public clsKardex_Lote(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsKardex_Lote(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion // Construtores

        #region Métodos

        public void Salvar()
        {

        }

        /// <summary>
        /// Same as the overload below, with no specific third-party invoice item to fall back on.
        /// </summary>
        public void Inserir()
        {
            Inserir(null);
        }

        /// <summary>
        /// Inserts the movement and updates the lot balance in one transaction. The third-party
        /// invoice item passed in is used only when the kardex has no related item of its own. When
        /// the ID was blank before the call, the new key is stored in ID afterwards.
        /// </summary>
        public void Inserir(clsNota_Fiscal_Terceiros_Item objItem_Nota_Terceiros_Especifico)
        {
            // The check is on the key string, but the body reads the myKardex field directly. So
            // the kardex is expected to have been assigned through the Kardex setter, which fills
            // both.
            if (string.IsNullOrWhiteSpace(myKlot_kard_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kardex"));
            }

            // The lot must be assigned with a number and a product, because its Salvar and
            // Recalcular_Saldo run inside the transaction.
            if (myLote == null || string.IsNullOrWhiteSpace(myLote.Numero) || myLote.Produto == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Lote"));
            }

            // Values such as 0 or -2 are reported as a missing Quantidade.
            if (myQuantidade <= 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade"));
            }

            Stored_Procedure objStored_Procedure = null;
            try
            {

                // Abrir transação para poder dar rollback se der erro no kardex
                myConexao.Transacao_Begin();

                // The kardex must be loaded before its Produto, Tipo, Tipo_Movimento and
                // Documento_Origem are read below.
                if (!myKardex.Carregado)
                {
                    myKardex.Carregar();
                }

                // The lot is pointed at myConexao so its save runs on the connection whose
                // transaction was just begun and is rolled back together with the insert.
                myLote.Conexao = myConexao;

                myLote.Salvar();

                objStored_Procedure = new Stored_Procedure("sp_clsKardex_Lote_Salvar_Inserir");

                // The stored procedure returns the new row key in @chave, and it is read after the
                // try block.
                objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);

                objStored_Procedure.Adicionar_Parametro("@klot_data", SqlDbType.DateTime, myData_Movimento, false);

                // The product key comes from the kardex's product, not from the lot's Produto.
                objStored_Procedure.Adicionar_Parametro("@klot_prod_fkey", SqlDbType.Char, myKardex.Produto.Pkey, false);

                objStored_Procedure.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, myLote.Numero, false);

                objStored_Procedure.Adicionar_Parametro("@klot_qtde", SqlDbType.Decimal, myQuantidade, false);

                // Direction written to klot_tipo: an entry kardex writes "E" and an exit kardex
                // writes "S". A cancellation reverses the direction of its movement type, so
                // cancelling an entry movement writes "S" and cancelling any other writes "E".
                if (myKardex.Tipo == clsKardex.eTipo.Entrada)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "E", false);
                }
                else if (myKardex.Tipo == clsKardex.eTipo.Saida)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "S", false);
                }
                else if (myKardex.Tipo == clsKardex.eTipo.Cancelamento)
                {
                    if (myKardex.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                    {
                        objStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "S", false);
                    }
                    else
                    {
                        objStored_Procedure.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "E", false);
                    }
                }

                objStored_Procedure.Adicionar_Parametro("@klot_memo", SqlDbType.VarChar, myObservacoes, false);

                // The related item is kept in the field, so the Nota_Fiscal_Propria_Item getter
                // returns it without reloading. When there is none, DBNull is sent instead.
                myNota_Fiscal_Propria_Item = myKardex.Pegar_Nota_Fiscal_Propria_Item_Relacionada();
                if (myNota_Fiscal_Propria_Item != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiot_fkey", SqlDbType.Char, myNota_Fiscal_Propria_Item.Pkey, false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiot_fkey", SqlDbType.Char, DBNull.Value, false);
                }

                // Each document key from Documento_Origem is sent as is when that document exists
                // and as DBNull when it does not.
                if (myKardex.Documento_Origem.Nota_Fiscal_Propria != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiou_fkey", SqlDbType.Char, myKardex.Documento_Origem.Nota_Fiscal_Propria.Pkey, false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiou_fkey", SqlDbType.Char, DBNull.Value, false);
                }

                #region Seta os campos referentes a Nota Fiscal de Entrada

                if (myKardex.Documento_Origem.Nota_Fiscal_Terceiros != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiin_fkey", SqlDbType.Char, myKardex.Documento_Origem.Nota_Fiscal_Terceiros.Pkey, false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiin_fkey", SqlDbType.Char, DBNull.Value, false);
                }

                // Priority for klot_fiit_fkey: the item the kardex relates to, then the caller's
                // specific item, then DBNull.
                myNota_Fiscal_Terceiros_Item = myKardex.Pegar_Nota_Fiscal_Terceiros_Item_Relacionada();
                if (myNota_Fiscal_Terceiros_Item != null)
                {
                    #region Seta os campos referentes a Nota Fiscal de Entrada/Item
                    objStored_Procedure.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, myNota_Fiscal_Terceiros_Item.Pkey, false);
                }
                else if (objItem_Nota_Terceiros_Especifico != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, objItem_Nota_Terceiros_Especifico.Pkey, false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, DBNull.Value, false);
                }
                #endregion
                #endregion

                #region Seta os campos referentes a Ordem de Produção
                // Guid.Parse throws FormatException on a Pkey that is not a GUID. The catch below
                // turns that into a rollback and a translated error.
                if (myKardex.Documento_Origem.Ordem_Producao_Programacao != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Producao_Programacao.Pkey), false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                // Cached like the invoice item above, so the Ordem_Producao_Alocacao getter
                // returns it directly.
                myOrdem_Producao_Alocacao = myKardex.Pegar_Ordem_Producao_Alocacao_Relacionada();
                if (myOrdem_Producao_Alocacao != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_prhy_fkey", SqlDbType.Char, myOrdem_Producao_Alocacao.ID, false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_prhy_fkey", SqlDbType.Char, DBNull.Value, false);
                }

                #endregion

                #region Campos referentes a Ordem de Serviço Item

                // A service item provides two keys: its own ID and the Pkey of the service order
                // it belongs to. Both are parsed as GUIDs, and both become DBNull when there is no
                // item.
                if (myKardex.Documento_Origem.Ordem_Servico_Item != null)
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Servico_Item.ID), false);
                    objStored_Procedure.Adicionar_Parametro("@klot_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Servico_Item.Ordem_Servico.Pkey), false);
                }
                else
                {
                    objStored_Procedure.Adicionar_Parametro("@klot_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                    objStored_Procedure.Adicionar_Parametro("@klot_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }

                #endregion

                // The kardex key goes out as an integer parameter, unlike the GUID and char keys
                // above.
                objStored_Procedure.Adicionar_Parametro("@klot_kard_fkey", SqlDbType.Int, myKardex.ID, false);

                objStored_Procedure.Adicionar_Parametro("@klot_comprimento", SqlDbType.Decimal, myComprimento, false);
                objStored_Procedure.Adicionar_Parametro("@klot_largura", SqlDbType.Decimal, myLargura, false);
                objStored_Procedure.Adicionar_Parametro("@klot_auto", SqlDbType.Bit, myAutomatico, false);

                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception erro)
            {
                // Every failure from the transaction start through the insert is rolled back and
                // rethrown translated, so ID is not set and no balance is recalculated.
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(erro);
            }

            // The new key comes from the @chave return parameter only when myID was blank before
            // the call, so Carregado is set only for a fresh insert. The recalculation and the
            // commit always run.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // The object then counts as loaded with the key the database generated, without a
                // further Carregar.
                myID = objStored_Procedure.Retorno_Valor.ToString();
                myCarregado = true;
            }

            try
            {
                // The balance is recalculated before the commit. If it fails, the inserted row and
                // the lot save are rolled back too, so the row and the balance never disagree.
                myLote.Recalcular_Saldo();

                // Finalizar transação
                myConexao.Transacao_Commit(false);
            }
            catch (Exception erro)
            {
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(erro);
            }
        }


        #region Carregar
        /// <summary>
        /// Loads the row whose klot_pkey equals ID and returns true when it exists. When no row is
        /// found it returns false and leaves every field unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsKardex_Lote_Carregar_ID");

            // Guid.Parse runs before the try block, so a malformed ID throws FormatException
            // directly, not through Erros.Traduzir_Erro.
            objStored_Procedure.Adicionar_Parametro("@klot_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                // The result is read as a DataSet, and only its first table is used below.
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Data_Set);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            var eRetorno = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the row count has been taken for the return
            // value.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return eRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. It expects a row to exist,
        /// which Carregar checks before calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before any column is read. If a later conversion throws,
            // the object stays marked as loaded.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["klot_pkey"].ToString();

            // Convert.ToDateTime throws InvalidCastException on DBNull, so the row must have a
            // movement date. The same holds for the quantity, auto flag and dimension columns
            // below.
            myData_Movimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["klot_data"]);

            // A null key column arrives as DBNull, whose ToString is an empty string. An empty key
            // makes the matching lazy getter return null without touching the database.
            myKlot_prod_fkey = dsQry.Tables[0].Rows[0]["klot_prod_fkey"].ToString();
            myKlot_lote_numero_fkey = dsQry.Tables[0].Rows[0]["klot_lote_numero_fkey"].ToString();
            // Each cached object is dropped as its key is replaced, so the next read of the
            // property reloads it from the new key and never returns an object left over from
            // before.
            myLote = null;

            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["klot_qtde"]);

            // Only "E" and "S" are recognised; any other value leaves myTipo as it was.
            if (dsQry.Tables[0].Rows[0]["klot_tipo"].ToString() == "E")
            {
                myTipo = eTipo.Entrada;
            }
            else if (dsQry.Tables[0].Rows[0]["klot_tipo"].ToString() == "S")
            {
                myTipo = eTipo.Saida;
            }

            myObservacoes = dsQry.Tables[0].Rows[0]["klot_memo"].ToString();

            myKlot_fiot_fkey = dsQry.Tables[0].Rows[0]["klot_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;

            myKlot_fiou_fkey = dsQry.Tables[0].Rows[0]["klot_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;

            myKlot_fiin_fkey = dsQry.Tables[0].Rows[0]["klot_fiin_fkey"].ToString();
            myNota_Fiscal_Terceiros = null;

            myKlot_fiit_fkey = dsQry.Tables[0].Rows[0]["klot_fiit_fkey"].ToString();
            myNota_Fiscal_Terceiros_Item = null;

            myKlot_prom_fkey = dsQry.Tables[0].Rows[0]["klot_prom_fkey"].ToString();
            myOrdem_Producao_Programacao = null;

            myKlot_prhy_fkey = dsQry.Tables[0].Rows[0]["klot_prhy_fkey"].ToString();
            myOrdem_Producao_Alocacao = null;

            myKlot_osit_fkey = dsQry.Tables[0].Rows[0]["klot_osit_fkey"].ToString();
            myOrdem_Servico_Item = null;

            myKlot_oser_fkey = dsQry.Tables[0].Rows[0]["klot_oser_fkey"].ToString();
            myOrdem_Servico = null;

            // Reloaded from text, so the Kardex getter can fetch the kardex this movement belongs
            // to on demand.
            myKlot_kard_fkey = dsQry.Tables[0].Rows[0]["klot_kard_fkey"].ToString();
            myKardex = null;

            myAutomatico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["klot_auto"]);

            myComprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["klot_comprimento"]);
            myLargura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["klot_largura"]);
    }
    #endregion


    /// <summary>
    /// Deletes the movement by ID and recalculates the balance of its lot in a single transaction.
    /// </summary>
    public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The row is reloaded first so the lot keys are current and the Lote getter can load
            // the lot whose balance must change.
            Carregar();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsKardex_Lote_Excluir");

            // The ID read through the property after the reload is the one sent to the delete
            // procedure.
            objStored_Procedure.Adicionar_Parametro("@klot_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                // Abrir transação pois ao excluir kardex lote precisa remover pelo menos o saldo do lote
                myConexao.Transacao_Begin();

                myConexao.Executar_Stored_Procedure(objStored_Procedure);

                // Runs after the delete, so the recalculated balance no longer counts this
                // movement. Reading Lote may load the lot at this point.
                Lote.Recalcular_Saldo();

                myConexao.Transacao_Commit(false);
            }
            catch (Exception erro)
            {
                // A failure in the delete or the recalculation undoes both, and the error is
                // rethrown translated.
                myConexao.Transacao_Rollback();

                throw Erros.Traduzir_Erro(erro);
            }
        }
        #endregion // Métodos
    }
}
