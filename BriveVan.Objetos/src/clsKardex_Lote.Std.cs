/*
 * Records one lot-level stock movement tied to a kardex entry, and reads, inserts and deletes it
 * through stored procedures. Each link to another record is kept as a string key plus a cached
 * object. A property getter loads that object on first access, and _Carregar_Campos refreshes
 * every key from a query row and clears the caches. Inserir checks the kardex, lot and quantity,
 * saves the lot, takes the invoice, production and service-order links from the kardex, runs the
 * insert procedure and recalculates the lot balance inside one transaction. Excluir reloads the
 * row first, so the lot can still be found to recalculate its balance after the delete.
 */
using CALTARIX.Exceptions;
using System;
using CALTARIX;
using System.Data;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos {
    /// <summary>
    /// One movement of a product lot. Its rows are stored as direction "E" or "S", with a quantity
    /// and optional links to invoices, production orders and service orders.
    /// </summary>
    public class clsKardex_Lote : ClasseBase {
        #region "Declarações"
        /// <summary>
        /// Key of this row as a GUID string, returned by the insert procedure or read by
        /// _Carregar_Campos. While it is empty, Inserir treats the object as new, and Carregar and
        /// Excluir refuse to run.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// The lot is identified by a product key and a lot number together. The Lote getter needs
        /// both to be non-empty before it will load anything.
        /// </summary>
        private string myKlot_prod_fkey = string.Empty;
        private string myKlot_lote_numero_fkey = string.Empty;
        /// <summary>
        /// Cache for the Lote property. Inserir reads this field directly, so the lot must have
        /// been assigned through the setter before inserting.
        /// </summary>
        private clsLote myLote = null;
        private decimal myQuantidade = 0m;
        private string myObservacoes = string.Empty;
        /// <summary>
        /// The fields from here down come in pairs: a string key as stored in the row, and a cached
        /// object loaded from that key on demand. A key left empty means the link is absent, and
        /// its getter then returns null.
        /// </summary>
        private string myKlot_fiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        private string myKlot_fiou_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private string myKlot_fiin_fkey = string.Empty;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        private string myKlot_fiit_fkey = string.Empty;
        private clsNota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = null;
        /// <summary>
        /// Date written as klot_data on insert and read back by _Carregar_Campos.
        /// </summary>
        private DateTime myData_Movimento;
        /// <summary>
        /// Set only from the stored "E" or "S" code while loading. Inserir takes the direction from
        /// the kardex instead.
        /// </summary>
        private eTipo myTipo;
        private string myKlot_prom_fkey = string.Empty;
        private clsOrdem_Producao_Programacao myOrdem_Producao_Programacao = null;
        private string myKlot_prhy_fkey = string.Empty;
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao = null;
        private string myKlot_osit_fkey = string.Empty;
        private clsOrdem_Servico_Item myOrdem_Servico_Item = null;
        private string myKlot_oser_fkey = string.Empty;
        private clsOrdem_Servico myOrdem_Servico = null;
        private string myKlot_kard_fkey = string.Empty;
        /// <summary>
        /// Inserir works with this field directly rather than through the getter. It loads the
        /// kardex itself when the kardex is not yet loaded, then uses it to pick the direction and
        /// all document links.
        /// </summary>
        private clsKardex myKardex = null;
        /// <summary>
        /// Stored as the klot_auto bit, with false as the default.
        /// </summary>
        private bool myAutomatico = false;
        /// <summary>
        /// Comprimento and Largura are stored as given and default to 0.
        /// </summary>
        private decimal myComprimento = 0;
        private decimal myLargura = 0;
        #endregion
        #region "Construtor"
        public clsKardex_Lote(clsSessao objSessao) : base(objSessao) {

        }

        public clsKardex_Lote(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {

        }

        /// <summary>
        /// Sharing an existing ConexaoSqlClient lets the lazy getters find it open and load related
        /// records over that same connection.
        /// </summary>
        public clsKardex_Lote(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {

        }
        #endregion
        #region "Propriedades"
        public string ID {
            get { return myID; }
            set { myID = value; }
        }
        /// <summary>
        /// Loads the kardex on first read from myKlot_kard_fkey. If the shared connection is open
        /// it is reused; otherwise the kardex gets its own connection from the same string, and
        /// that connection is closed after loading.
        /// </summary>
        public clsKardex Kardex {
            get {
                // Both conditions matter: a cached object is never reloaded, and an empty key
                // yields null without touching the database.
                if (myKardex == null && myKlot_kard_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myKardex = new clsKardex(mySessao, myConexao);
                        myKardex.ID = myKlot_kard_fkey;
                        myKardex.Carregar();
                    }
                    else {
                        myKardex = new clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = myKlot_kard_fkey;
                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }
                }

                return myKardex;
            }
            // Assigning a kardex also copies its ID into the key, so Inserir's check on
            // myKlot_kard_fkey passes.
            set {
                myKardex = value;

                myKlot_kard_fkey = myKardex.ID;
            }
        }
        /// <summary>
        /// Works like Kardex, but the key is composite. A fresh clsProduto with the stored product
        /// key is attached to the new clsLote before Carregar, so the lot is found by product plus
        /// number.
        /// </summary>
        public clsLote Lote {
            get {
                if (myLote == null && myKlot_prod_fkey != string.Empty & myKlot_lote_numero_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myLote = new clsLote(mySessao, myConexao);
                        myLote.Produto = new clsProduto(mySessao, myConexao);
                        myLote.Produto.Pkey = myKlot_prod_fkey;
                        myLote.Numero = myKlot_lote_numero_fkey;
                        myLote.Carregar();
                    }
                    else {
                        myLote = new clsLote(mySessao, myConexao.String_Conexao);
                        myLote.Produto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myLote.Produto.Pkey = myKlot_prod_fkey;
                        myLote.Numero = myKlot_lote_numero_fkey;
                        myLote.Carregar();
                        myLote.Conexao.Fechar();
                    }
                }

                return myLote;
            }
            // The setter copies both halves of the lot's key, which requires the lot to already
            // carry a Produto.
            set {
                myLote = value;

                myKlot_lote_numero_fkey = myLote.Numero;
                myKlot_prod_fkey = myLote.Produto.Pkey;
            }
        }
        public decimal Quantidade {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }
        /// <summary>
        /// This getter and each of the related-document getters below follow the same pattern:
        /// reuse the open connection if there is one, otherwise load over a private connection and
        /// close it.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item {
            get {
                if (myNota_Fiscal_Propria_Item == null && myKlot_fiot_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.Pkey = myKlot_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myKlot_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set {
                myNota_Fiscal_Propria_Item = value;

                myKlot_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
            }
        }
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria {
            get {
                if (myNota_Fiscal_Propria == null && myKlot_fiou_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myKlot_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myKlot_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set {
                myNota_Fiscal_Propria = value;

                myKlot_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }
        }
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros {
            get {
                if (myNota_Fiscal_Terceiros == null && myKlot_fiin_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.Pkey = myKlot_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myKlot_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
            set {
                myNota_Fiscal_Terceiros = value;

                myKlot_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }
        public clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Terceiros_Item {
            get {
                if (myNota_Fiscal_Terceiros_Item == null && myKlot_fiit_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKlot_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                    }
                    else {
                        myNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros_Item.Pkey = myKlot_fiit_fkey;
                        myNota_Fiscal_Terceiros_Item.Carregar();
                        myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros_Item;
            }
            set {
                myNota_Fiscal_Terceiros_Item = value;

                myKlot_fiit_fkey = myNota_Fiscal_Terceiros_Item.Pkey;
            }
        }
        public DateTime Data_Movimento {
            get { return myData_Movimento; }
            set { myData_Movimento = value; }
        }
        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao {
            get {
                if (myOrdem_Producao_Programacao == null && myKlot_prom_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                        myOrdem_Producao_Programacao.Pkey = myKlot_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                    }
                    else {
                        myOrdem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                        myOrdem_Producao_Programacao.Pkey = myKlot_prom_fkey;
                        myOrdem_Producao_Programacao.Carregar();
                        myOrdem_Producao_Programacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Programacao;
            }
            set {
                myOrdem_Producao_Programacao = value;

                myKlot_prom_fkey = myOrdem_Producao_Programacao.Pkey;
            }
        }
        /// <summary>
        /// The production allocation and service-order item are keyed through ID rather than Pkey.
        /// Their setters likewise copy ID into the stored key.
        /// </summary>
        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao {
            get {
                if (myOrdem_Producao_Alocacao == null && myKlot_prhy_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);

                        myOrdem_Producao_Alocacao.ID = myKlot_prhy_fkey;
                        myOrdem_Producao_Alocacao.Carregar();
                    }
                    else {
                        myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao.String_Conexao);

                        myOrdem_Producao_Alocacao.ID = myKlot_prhy_fkey;
                        myOrdem_Producao_Alocacao.Carregar();
                        myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }

                return myOrdem_Producao_Alocacao;
            }
            set {
                myOrdem_Producao_Alocacao = value;
                myKlot_prhy_fkey = myOrdem_Producao_Alocacao.ID;
            }
        }
        public clsOrdem_Servico_Item Ordem_Servico_Item {
            get {
                if (myOrdem_Servico_Item == null && myKlot_osit_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao);

                        myOrdem_Servico_Item.ID = myKlot_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                    }
                    else {
                        myOrdem_Servico_Item = new clsOrdem_Servico_Item(mySessao, myConexao.String_Conexao);

                        myOrdem_Servico_Item.ID = myKlot_osit_fkey;
                        myOrdem_Servico_Item.Carregar();
                        myOrdem_Servico_Item.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico_Item;
            }
            set {
                myOrdem_Servico_Item = value;

                myKlot_osit_fkey = myOrdem_Servico_Item.ID;
            }
        }
        public clsOrdem_Servico Ordem_Servico {
            get {
                if (myOrdem_Servico == null && myKlot_oser_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao);

                        myOrdem_Servico.Pkey = myKlot_oser_fkey;
                        myOrdem_Servico.Carregar();
                    }
                    else {
                        myOrdem_Servico = new clsOrdem_Servico(mySessao, myConexao.String_Conexao);

                        myOrdem_Servico.Pkey = myKlot_oser_fkey;
                        myOrdem_Servico.Carregar();
                        myOrdem_Servico.Conexao.Fechar();
                    }
                }

                return myOrdem_Servico;
            }
            set {
                myOrdem_Servico = value;

                myKlot_oser_fkey = myOrdem_Servico.Pkey;
            }
        }
        public bool Automatico {
            get { return myAutomatico; }
            set { myAutomatico = value; }
        }

        public decimal Comprimento {
            get { return myComprimento; }
            set { myComprimento = value; }
        }

        public decimal Largura {
            get { return myLargura; }
            set { myLargura = value; }
        }

        /// <summary>
        /// Direction of the movement, matched to the "E" and "S" codes in the klot_tipo column.
        /// </summary>
        public enum eTipo : int {
            Entrada,
            Saida
        }
        #endregion
        #region "Métodos"
        public void Salvar() {

        }
        public void Inserir() {
            Inserir(null);
        }
        /// <summary>
        /// The argument is a fallback third-party invoice item, used only when the kardex yields no
        /// related item of its own. Inserir() passes null, which stores no item link in that case.
        /// </summary>
        public void Inserir(clsNota_Fiscal_Terceiros_Item objItem_Nota_Terceiros_Especifico) {
            // These checks run before any transaction is opened, so a missing kardex key, lot, lot
            // number, lot product or positive quantity fails without touching the database. A
            // quantity of 0 is rejected the same way as a negative one.
            if (string.IsNullOrWhiteSpace(myKlot_kard_fkey)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kardex"));
            }

            if (myLote == null || string.IsNullOrWhiteSpace(myLote.Numero) || myLote.Produto == null) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Lote"));
            }

            if (myData_Movimento == null) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Movimento"));
            }

            if (myQuantidade <= 0) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Quantidade"));
            }

            // Declared outside the try because its return value is read after the block to obtain
            // the new key.
            Stored_Procedure objSP = null;
            try {
                // The lot save and the insert below share this transaction. Any exception inside
                // the try rolls both back before the error is translated and rethrown.
                myConexao.Transacao_Begin();

                // The kardex must be loaded, because its Tipo, Produto and Documento_Origem drive
                // the parameters below.
                if (!myKardex.Carregado) myKardex.Carregar();

                // The lot is switched to this object's connection so that it is saved inside the
                // open transaction.
                myLote.Conexao = myConexao;
                myLote.Salvar();

                objSP = new Stored_Procedure("sp_clsKardex_Lote_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
                objSP.Adicionar_Parametro("@klot_data", SqlDbType.DateTime, myData_Movimento);
                // The product key is taken from the kardex's product, not from the lot's Produto.
                objSP.Adicionar_Parametro("@klot_prod_fkey", SqlDbType.Char, myKardex.Produto.Pkey);
                objSP.Adicionar_Parametro("@klot_lote_numero_fkey", SqlDbType.VarChar, myLote.Numero);
                objSP.Adicionar_Parametro("@klot_qtde", SqlDbType.Decimal, myQuantidade);

                // The direction code follows the kardex type. A Cancelamento reverses its
                // movement's type: for example, cancelling a movement whose Tipo_Movimento is
                // Entrada writes "S", and cancelling any other type writes "E".
                if (myKardex.Tipo == clsKardex.eTipo.Entrada) {
                    objSP.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "E");
                }
                else if (myKardex.Tipo == clsKardex.eTipo.Saida) {
                    objSP.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "S");
                }
                else if (myKardex.Tipo == clsKardex.eTipo.Cancelamento) {
                    if (myKardex.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada) objSP.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "S");
                    else objSP.Adicionar_Parametro("@klot_tipo", SqlDbType.Char, "E");
                }

                objSP.Adicionar_Parametro("@klot_memo", SqlDbType.VarChar, myObservacoes);

                // These lookups overwrite the cached item objects with whatever the kardex
                // reports. The stored keys in myKlot_* are not consulted, and every link that
                // resolves to nothing is sent as DBNull.
                myNota_Fiscal_Propria_Item = myKardex.Pegar_Nota_Fiscal_Propria_Item_Relacionada();
                if (myNota_Fiscal_Propria_Item != null) objSP.Adicionar_Parametro("@klot_fiot_fkey", SqlDbType.Char, myNota_Fiscal_Propria_Item.Pkey);
                else objSP.Adicionar_Parametro("@klot_fiot_fkey", SqlDbType.Char, DBNull.Value);

                if (myKardex.Documento_Origem.Nota_Fiscal_Propria != null) objSP.Adicionar_Parametro("@klot_fiou_fkey", SqlDbType.Char, myKardex.Documento_Origem.Nota_Fiscal_Propria.Pkey);
                else objSP.Adicionar_Parametro("@klot_fiou_fkey", SqlDbType.Char, DBNull.Value);

                if (myKardex.Documento_Origem.Nota_Fiscal_Terceiros != null) objSP.Adicionar_Parametro("@klot_fiin_fkey", SqlDbType.Char, myKardex.Documento_Origem.Nota_Fiscal_Terceiros.Pkey);
                else objSP.Adicionar_Parametro("@klot_fiin_fkey", SqlDbType.Char, DBNull.Value);

                // Priority for the third-party item link: first the item related to the kardex,
                // then the explicit argument, and otherwise DBNull. For example, if the kardex has
                // no related item and objItem_Nota_Terceiros_Especifico has key K, then K is
                // stored.
                myNota_Fiscal_Terceiros_Item = myKardex.Pegar_Nota_Fiscal_Terceiros_Item_Relacionada();
                if (myNota_Fiscal_Terceiros_Item != null) objSP.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, myNota_Fiscal_Terceiros_Item.Pkey);
                else {
                    if (objItem_Nota_Terceiros_Especifico != null) objSP.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, objItem_Nota_Terceiros_Especifico.Pkey);
                    else objSP.Adicionar_Parametro("@klot_fiit_fkey", SqlDbType.Char, DBNull.Value);
                }

                // The production programming and service-order keys are sent as uniqueidentifier,
                // so Guid.Parse runs on them here. A key that is not a GUID raises FormatException
                // inside the try, which triggers the rollback.
                if (myKardex.Documento_Origem.Ordem_Producao_Programacao != null) objSP.Adicionar_Parametro("@klot_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Producao_Programacao.Pkey));
                else objSP.Adicionar_Parametro("@klot_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);

                myOrdem_Producao_Alocacao = myKardex.Pegar_Ordem_Producao_Alocacao_Relacionada();
                if (myOrdem_Producao_Alocacao != null) objSP.Adicionar_Parametro("@klot_prhy_fkey", SqlDbType.Char, myOrdem_Producao_Alocacao.ID);
                else objSP.Adicionar_Parametro("@klot_prhy_fkey", SqlDbType.Char, DBNull.Value);

                // A service-order item brings its parent order with it. Both keys are set together
                // or both are null.
                if (myKardex.Documento_Origem.Ordem_Servico_Item != null) {
                    objSP.Adicionar_Parametro("@klot_osit_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Servico_Item.ID));
                    objSP.Adicionar_Parametro("@klot_oser_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myKardex.Documento_Origem.Ordem_Servico_Item.Ordem_Servico.Pkey));
                }
                else {
                    objSP.Adicionar_Parametro("@klot_osit_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    objSP.Adicionar_Parametro("@klot_oser_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }


                objSP.Adicionar_Parametro("@klot_kard_fkey", SqlDbType.Int, myKardex.ID);
                objSP.Adicionar_Parametro("@klot_comprimento", SqlDbType.Decimal, myComprimento);
                objSP.Adicionar_Parametro("@klot_largura", SqlDbType.Decimal, myLargura);
                objSP.Adicionar_Parametro("@klot_auto", SqlDbType.Bit, myAutomatico);

                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex) {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }



            // The new key is taken only when the object had no ID before the call. The lot balance
            // is then recalculated and the transaction committed. This step sits outside the try,
            // after the procedure has succeeded.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;

                myLote.Recalcular_Saldo();

                myConexao.Transacao_Commit();
            }
        }
        /// <summary>
        /// Loads the row whose key is myID and returns true if one was found. When nothing is
        /// found, it returns false and leaves every field unchanged.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsKardex_Lote_Carregar_ID");
            // Guid.Parse runs outside the try, so an ID that is not a GUID raises FormatException
            // without translation by Erros.
            objSP.Adicionar_Parametro("@klot_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are copied only when a row exists. The DataSet is then disposed because
            // nothing else holds onto it.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }


            bool Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return Retorno;
        }


        /// <summary>
        /// Copies row 0 of the first table into the fields and marks the object as loaded. Nullable
        /// key columns come back as DBNull, whose ToString is an empty string, so absent links end
        /// up as empty keys whose getters return null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["klot_pkey"].ToString();
            myData_Movimento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["klot_data"]);
            myKlot_prod_fkey = dsQry.Tables[0].Rows[0]["klot_prod_fkey"].ToString();
            myKlot_lote_numero_fkey = dsQry.Tables[0].Rows[0]["klot_lote_numero_fkey"].ToString();
            // Every cached object is set to null next to its refreshed key. This stops a getter
            // from returning an object that belongs to a previously loaded row.
            myLote = null;
            myQuantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["klot_qtde"]);
            // A klot_tipo other than "E" or "S" leaves myTipo at its previous value.
            if (dsQry.Tables[0].Rows[0]["klot_tipo"].ToString() == "E") myTipo = eTipo.Entrada;
            else if (dsQry.Tables[0].Rows[0]["klot_tipo"].ToString() == "S") myTipo = eTipo.Saida;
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
            myKlot_kard_fkey = dsQry.Tables[0].Rows[0]["klot_kard_fkey"].ToString();
            myKardex = null;
            myAutomatico = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["klot_auto"]);
            myComprimento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["klot_comprimento"]);
            myLargura = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["klot_largura"]);
        }

        /// <summary>
        /// Deletes this row and recalculates its lot's balance in one transaction. Any failure
        /// rolls back both steps.
        /// </summary>
        public void Excluir() {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // Reloading fills the product and lot-number keys and clears the cached lot. The Lote
            // getter further down can then rebuild the lot from the stored row, not from whatever
            // was assigned in memory.
            Carregar();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsKardex_Lote_Excluir");
            objSP.Adicionar_Parametro("@klot_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try {
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);

                // The balance is recalculated after the delete, so the removed movement no longer
                // counts toward it.
                Lote.Recalcular_Saldo();

                myConexao.Transacao_Commit();
            }
            catch (Exception ex) {
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
    #endregion
}
