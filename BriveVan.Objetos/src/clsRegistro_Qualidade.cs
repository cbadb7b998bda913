/*
 * Maps one quality record row to an object that is inserted, updated, loaded, deleted and closed
 * through stored procedures on the connection and session held by ClasseBase (myConexao,
 * mySessao). Each related record is kept as a key field plus a cached object that its property
 * getter loads only on first read, reusing the shared connection when it is open or opening a
 * private one otherwise. Salvar inserts when ID is blank, creating a GUID and, if needed, a daily
 * document number from Pegar_Proximo_Numero; otherwise it updates. Carregar reads the record from
 * the first result table and any closing record from the second. The two Baixar methods load the
 * record first if needed and refuse to run when a closing record exists or Registro_Ocorrencia is
 * set.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsRegistro_Qualidade : ClasseBase
    {
        #region [__Propriedades__]

        /// <summary>
        /// Blank means the record has not been saved yet, and Salvar uses that to choose insert or
        /// update. Any non-blank value must parse as a Guid, because Salvar, Carregar, Excluir and
        /// both Baixar methods pass it through Guid.Parse.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public DateTime Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Key of the origin warehouse, written only by the Almoxarifado_Origem setter and by
        /// _Carregar_Campos. Empty means no warehouse.
        /// </summary>
        private string myRrqd_origem_almx_fkey = string.Empty;

        public string Almoxarifado_Origem_ID
        {
            get { return myRrqd_origem_almx_fkey; }
        }

        private clsAlmoxarifado myAlmoxarifado_Origem;

        /// <summary>
        /// Lazy reference: the getter queries the database only while the cache is null and the key
        /// is not blank, so a blank key always gives null and a loaded object is not reread later.
        /// The setter keeps cache and key in step: a non-null value copies its Pkey into the key,
        /// and null clears the key to empty. Every other related-object property below follows this
        /// same pattern.
        /// </summary>
        public clsAlmoxarifado Almoxarifado_Origem
        {
            get
            {
                if (myAlmoxarifado_Origem == null)
                    if (!myRrqd_origem_almx_fkey.IsNullOrWhiteSpace())
                    {
                        // With the shared connection open, the related object is built on that
                        // same connection. Otherwise it gets its own connection built from the
                        // connection string, which is closed again once loading is done.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myAlmoxarifado_Origem = new clsAlmoxarifado(mySessao, myConexao);
                            myAlmoxarifado_Origem.Pkey = myRrqd_origem_almx_fkey;
                            myAlmoxarifado_Origem.Carregar();
                        }
                        else
                        {
                            myAlmoxarifado_Origem = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                            myAlmoxarifado_Origem.Pkey = myRrqd_origem_almx_fkey;
                            myAlmoxarifado_Origem.Carregar();
                            // Closes only the private connection opened for this load. The shared
                            // connection is never touched here.
                            myAlmoxarifado_Origem.Conexao.Fechar();
                        }
                    }
                return myAlmoxarifado_Origem;
            }
            set
            {
                myAlmoxarifado_Origem = value;
                if (value != null)
                    myRrqd_origem_almx_fkey = myAlmoxarifado_Origem.Pkey;
                else
                    myRrqd_origem_almx_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Issuer key. Empty means no issuer, and Salvar then sends NULL.
        /// </summary>
        private string myRrqd_abertura_empl_fkey = string.Empty;

        public string Emitente_ID
        {
            get { return myRrqd_abertura_empl_fkey; }
        }

        private clsFuncionario myEmitente;

        /// <summary>
        /// Same lazy pattern as Almoxarifado_Origem, except the employee is identified by its ID
        /// property instead of Pkey.
        /// </summary>
        public clsFuncionario Emitente
        {
            get
            {
                if (myEmitente == null)
                    if (!myRrqd_abertura_empl_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myEmitente = new clsFuncionario(mySessao, myConexao);
                            myEmitente.ID = myRrqd_abertura_empl_fkey;
                            myEmitente.Carregar();
                        }
                        else
                        {
                            myEmitente = new clsFuncionario(mySessao, myConexao.String_Conexao);
                            myEmitente.ID = myRrqd_abertura_empl_fkey;
                            myEmitente.Carregar();
                            myEmitente.Conexao.Fechar();
                        }
                    }
                return myEmitente;
            }
            set
            {
                myEmitente = value;
                if (value != null)
                    myRrqd_abertura_empl_fkey = myEmitente.ID;
                else
                    myRrqd_abertura_empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Document number. If it is still blank on insert, Salvar fills it from
        /// Pegar_Proximo_Numero. Updates never send it.
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Product key. It is sent on insert only, and as-is even when it is empty.
        /// </summary>
        private string myRrqd_prod_fkey = string.Empty;

        public string Produto_ID
        {
            get { return myRrqd_prod_fkey; }
        }

        private clsProduto myProduto;

        /// <summary>
        /// Lazy product reference keyed by Pkey. Changing it after the first save is not persisted,
        /// because the update procedure does not receive the product key.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null)
                    if (!myRrqd_prod_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myProduto = new clsProduto(mySessao, myConexao);
                            myProduto.Pkey = myRrqd_prod_fkey;
                            myProduto.Carregar();
                        }
                        else
                        {
                            myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                            myProduto.Pkey = myRrqd_prod_fkey;
                            myProduto.Carregar();
                            myProduto.Conexao.Fechar();
                        }
                    }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myRrqd_prod_fkey = myProduto.Pkey;
                else
                    myRrqd_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Defaults to decimal.MinValue and is sent unchanged on insert, so callers must set a real
        /// quantity first. Updates do not send it.
        /// </summary>
        public decimal Quantidade { get; set; } = decimal.MinValue;

        /// <summary>
        /// Lot number. On insert a blank value is sent as NULL instead of an empty string.
        /// </summary>
        public string Lote_Numero { get; set; } = string.Empty;

        public string Descricao_Problema { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to 0 and is sent on both insert and update.
        /// </summary>
        public decimal Peso_Liquido { get; set; }

        public string Transporte_Especie { get; set; } = string.Empty;

        /// <summary>
        /// Carrier key. Empty means none.
        /// </summary>
        private string myRrqd_carr_fkey = string.Empty;

        public string Transportadora_ID
        {
            get { return myRrqd_carr_fkey; }
        }

        private clsTransportadora myTransportadora;

        /// <summary>
        /// Lazy carrier reference identified by ID. Salvar reads this property, not the key, so
        /// saving can trigger the load.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null)
                    if (!myRrqd_carr_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTransportadora = new clsTransportadora(mySessao, myConexao);
                            myTransportadora.ID = myRrqd_carr_fkey;
                            myTransportadora.Carregar();
                        }
                        else
                        {
                            myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                            myTransportadora.ID = myRrqd_carr_fkey;
                            myTransportadora.Carregar();
                            myTransportadora.Conexao.Fechar();
                        }
                    }
                return myTransportadora;
            }
            set
            {
                myTransportadora = value;
                if (value != null)
                    myRrqd_carr_fkey = myTransportadora.ID;
                else
                    myRrqd_carr_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Non-conformity key. Empty means none.
        /// </summary>
        private string myRrqd_ncon_fkey = string.Empty;

        public string Nao_Conformidade_ID
        {
            get { return myRrqd_ncon_fkey; }
        }

        private clsNao_Conformidade myNao_Conformidade;

        /// <summary>
        /// Lazy non-conformity reference identified by ID, with the same rules as the other
        /// references.
        /// </summary>
        public clsNao_Conformidade Nao_Conformidade
        {
            get
            {
                if (myNao_Conformidade == null)
                    if (!myRrqd_ncon_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myNao_Conformidade = new clsNao_Conformidade(mySessao, myConexao);
                            myNao_Conformidade.ID = myRrqd_ncon_fkey;
                            myNao_Conformidade.Carregar();
                        }
                        else
                        {
                            myNao_Conformidade = new clsNao_Conformidade(mySessao, myConexao.String_Conexao);
                            myNao_Conformidade.ID = myRrqd_ncon_fkey;
                            myNao_Conformidade.Carregar();
                            myNao_Conformidade.Conexao.Fechar();
                        }
                    }
                return myNao_Conformidade;
            }
            set
            {
                myNao_Conformidade = value;
                if (value != null)
                    myRrqd_ncon_fkey = myNao_Conformidade.ID;
                else
                    myRrqd_ncon_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Defect cause key held as an int, with int.MinValue meaning none. It is not an empty
        /// string like the string keys.
        /// </summary>
        private int myrrqd_cadef_id = int.MinValue;

        public int Causas_Defeito_ID
        {
            get { return myrrqd_cadef_id; }
        }

        private clsCausas_Defeito myCausas_Defeito;

        /// <summary>
        /// The getter turns the int key into the string ID (key 7 becomes ID "7"). The setter
        /// converts the object's ID back with CALTARIX_ToInt32, and null sets the key back to
        /// int.MinValue.
        /// </summary>
        public clsCausas_Defeito Causas_Defeito
        {
            get
            {
                if (myCausas_Defeito == null)
                    if (myrrqd_cadef_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myCausas_Defeito = new clsCausas_Defeito(mySessao, myConexao);
                            myCausas_Defeito.ID = myrrqd_cadef_id.ToString();
                            myCausas_Defeito.Carregar();
                        }
                        else
                        {
                            myCausas_Defeito = new clsCausas_Defeito(mySessao, myConexao.String_Conexao);
                            myCausas_Defeito.ID = myrrqd_cadef_id.ToString();
                            myCausas_Defeito.Carregar();
                            myCausas_Defeito.Conexao.Fechar();
                        }
                    }
                return myCausas_Defeito;
            }
            set
            {
                myCausas_Defeito = value;
                if (value != null)
                    myrrqd_cadef_id = myCausas_Defeito.ID.CALTARIX_ToInt32(0, string.Empty);
                else
                    myrrqd_cadef_id = int.MinValue;
            }
        }

        /// <summary>
        /// Factory area key held as a string. Empty means none.
        /// </summary>
        private string myRrqd_arfab_id = string.Empty;

        public string Area_Fabril_ID
        {
            get { return myRrqd_arfab_id; }
        }

        private clsAreas_Fabris myArea_Fabril;

        /// <summary>
        /// Lazy factory area reference identified by ID.
        /// </summary>
        public clsAreas_Fabris Area_Fabril
        {
            get
            {
                if (myArea_Fabril == null)
                    if (!myRrqd_arfab_id.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myArea_Fabril = new clsAreas_Fabris(mySessao, myConexao);
                            myArea_Fabril.ID = myRrqd_arfab_id;
                            myArea_Fabril.Carregar();
                        }
                        else
                        {
                            myArea_Fabril = new clsAreas_Fabris(mySessao, myConexao.String_Conexao);
                            myArea_Fabril.ID = myRrqd_arfab_id;
                            myArea_Fabril.Carregar();
                            myArea_Fabril.Conexao.Fechar();
                        }
                    }
                return myArea_Fabril;
            }
            set
            {
                myArea_Fabril = value;
                if (value != null)
                    myRrqd_arfab_id = myArea_Fabril.ID;
                else
                    myRrqd_arfab_id = string.Empty;
            }
        }

        /// <summary>
        /// Origin sales order item key, with int.MinValue meaning none. On insert this origin takes
        /// precedence over all the others.
        /// </summary>
        private int myRrqd_origem_seli_id = int.MinValue;

        public int Origem_Pedido_Venda_Item_ID
        {
            get { return myRrqd_origem_seli_id; }
        }

        private clsPedido_Venda_Item myPedido_Venda_Item;

        /// <summary>
        /// Lazy reference whose key is an int ID. A null assignment sets the key back to
        /// int.MinValue, which the getter and Salvar both read as no origin.
        /// </summary>
        public clsPedido_Venda_Item Origem_Pedido_Venda_Item
        {
            get
            {
                if (myPedido_Venda_Item == null)
                    if (myRrqd_origem_seli_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                            myPedido_Venda_Item.ID = myRrqd_origem_seli_id;
                            myPedido_Venda_Item.Carregar();
                        }
                        else
                        {
                            myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                            myPedido_Venda_Item.ID = myRrqd_origem_seli_id;
                            myPedido_Venda_Item.Carregar();
                            myPedido_Venda_Item.Conexao.Fechar();
                        }
                    }
                return myPedido_Venda_Item;
            }
            set
            {
                myPedido_Venda_Item = value;
                if (value != null)
                    myRrqd_origem_seli_id = myPedido_Venda_Item.ID;
                else
                    myRrqd_origem_seli_id = int.MinValue;
            }
        }

        /// <summary>
        /// Origin production order key, with int.MinValue meaning none. On insert it is used only
        /// when no sales item origin is set.
        /// </summary>
        private int myRrqd_origem_pror_id = int.MinValue;

        public int Origem_Ordem_Producao_ID
        {
            get { return myRrqd_origem_pror_id; }
        }

        private clsOrdem_Producao myOrigem_Ordem_Producao;

        /// <summary>
        /// Lazy production order reference identified by its int ID.
        /// </summary>
        public clsOrdem_Producao Origem_Ordem_Producao
        {
            get
            {
                if (myOrigem_Ordem_Producao == null)
                    if (myRrqd_origem_pror_id != int.MinValue)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myOrigem_Ordem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                            myOrigem_Ordem_Producao.ID = myRrqd_origem_pror_id;
                            myOrigem_Ordem_Producao.Carregar();
                        }
                        else
                        {
                            myOrigem_Ordem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                            myOrigem_Ordem_Producao.ID = myRrqd_origem_pror_id;
                            myOrigem_Ordem_Producao.Carregar();
                            myOrigem_Ordem_Producao.Conexao.Fechar();
                        }
                    }
                return myOrigem_Ordem_Producao;
            }
            set
            {
                myOrigem_Ordem_Producao = value;
                if (value != null)
                    myRrqd_origem_pror_id = myOrigem_Ordem_Producao.ID;
                else
                    myRrqd_origem_pror_id = int.MinValue;
            }
        }

        /// <summary>
        /// Origin third-party invoice item key. Empty means none. On insert it is used only when
        /// neither int origin is set.
        /// </summary>
        private string myRrqd_origem_fiit_fkey = string.Empty;

        public string Origem_Nota_Fiscal_Terceiros_Item_ID
        {
            get { return myRrqd_origem_fiit_fkey; }
        }

        private clsNota_Fiscal_Terceiros_Item myOrigem_Nota_Fiscal_Terceiros_Item;

        /// <summary>
        /// Lazy invoice item reference keyed by Pkey.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item Origem_Nota_Fiscal_Terceiros_Item
        {
            get
            {
                if (myOrigem_Nota_Fiscal_Terceiros_Item == null)
                    if (!myRrqd_origem_fiit_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myOrigem_Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                            myOrigem_Nota_Fiscal_Terceiros_Item.Pkey = myRrqd_origem_fiit_fkey;
                            myOrigem_Nota_Fiscal_Terceiros_Item.Carregar();
                        }
                        else
                        {
                            myOrigem_Nota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao.String_Conexao);
                            myOrigem_Nota_Fiscal_Terceiros_Item.Pkey = myRrqd_origem_fiit_fkey;
                            myOrigem_Nota_Fiscal_Terceiros_Item.Carregar();
                            myOrigem_Nota_Fiscal_Terceiros_Item.Conexao.Fechar();
                        }
                    }
                return myOrigem_Nota_Fiscal_Terceiros_Item;
            }
            set
            {
                myOrigem_Nota_Fiscal_Terceiros_Item = value;
                if (value != null)
                    myRrqd_origem_fiit_fkey = myOrigem_Nota_Fiscal_Terceiros_Item.Pkey;
                else
                    myRrqd_origem_fiit_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Origin production schedule key. On insert it is used only when the three other origins
        /// are all unset, and it must then parse as a Guid.
        /// </summary>
        private string myRrqd_origem_prom_fkey = string.Empty;

        public string Origem_Ordem_Producao_Programacao_ID
        {
            get { return myRrqd_origem_prom_fkey; }
        }

        private clsOrdem_Producao_Programacao myOrigem_Ordem_Producao_Programacao;

        /// <summary>
        /// Lazy production schedule reference keyed by Pkey.
        /// </summary>
        public clsOrdem_Producao_Programacao Origem_Ordem_Producao_Programacao
        {
            get
            {
                if (myOrigem_Ordem_Producao_Programacao == null)
                    if (!myRrqd_origem_prom_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myOrigem_Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
                            myOrigem_Ordem_Producao_Programacao.Pkey = myRrqd_origem_prom_fkey;
                            myOrigem_Ordem_Producao_Programacao.Carregar();
                        }
                        else
                        {
                            myOrigem_Ordem_Producao_Programacao = new clsOrdem_Producao_Programacao(mySessao, myConexao.String_Conexao);
                            myOrigem_Ordem_Producao_Programacao.Pkey = myRrqd_origem_prom_fkey;
                            myOrigem_Ordem_Producao_Programacao.Carregar();
                            myOrigem_Ordem_Producao_Programacao.Conexao.Fechar();
                        }
                    }
                return myOrigem_Ordem_Producao_Programacao;
            }
            set
            {
                myOrigem_Ordem_Producao_Programacao = value;
                if (value != null)
                    myRrqd_origem_prom_fkey = myOrigem_Ordem_Producao_Programacao.Pkey;
                else
                    myRrqd_origem_prom_fkey = string.Empty;
            }
        }

        public bool Requer_Prorrogacao { get; set; }

        /// <summary>
        /// Closing record, set only by _Carregar_Campos from the second result table. Null means
        /// none was found, and both Baixar methods treat a non-null value as already closed.
        /// </summary>
        public clsRegistro_Qualidade_Baixa Registro_Baixa { get; private set; }
        /// <summary>
        /// Filled by _Carregar_Campos. Salvar never sends this property: inserts always write false
        /// and updates omit it.
        /// </summary>
        public bool Registro_Ocorrencia { get; set; }

        #endregion [__Propriedades__]

        #region [__Enums__]

        public enum eOrigem
        {
            Livre = 0,

            /// <summary>
            /// Validar antes de utilizar a referencia de Origem_Pedido_Venda_Item
            /// Pois pode ser nula se o RQ for de Origem_Ordem_Producao
            /// </summary>
            Pedido_Venda = 1,
        }

        #endregion [__Enums__]

        #region [__Construtores__]

        /// <summary>
        /// The cast picks the base constructor overload that takes a clsSessao, so the object is
        /// created with a null session.
        /// </summary>
        public clsRegistro_Qualidade() : base((clsSessao)null)
        {
        }

        public clsRegistro_Qualidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsRegistro_Qualidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsRegistro_Qualidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion [__Construtores__]

        /// <summary>
        /// Builds one stored-procedure call. The insert branch adds the parameters only an insert
        /// sends, the update branch adds only the key, and both then share the common parameters
        /// below. Fields handled only in the insert branch (origins, Numero, product, quantity,
        /// lot) keep their stored values on later saves.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                spSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Salvar_Inserir");
                // The key is created on the client before the call, so the new ID exists even
                // before the insert runs. If the procedure then fails, ID stays set and the next
                // Salvar will attempt an update.
                ID = Guid.NewGuid().ToString();
                spSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
                // At most one origin is written, chosen in the order sales item, production order,
                // invoice item, schedule. For example, with both the sales item and production
                // order keys set, only the sales item key is sent and the production order
                // parameter is NULL.
                if (myRrqd_origem_seli_id != int.MinValue)
                {
                    spSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, myRrqd_origem_seli_id);
                    spSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (myRrqd_origem_pror_id != int.MinValue)
                {
                    spSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, myRrqd_origem_pror_id);
                    spSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (!myRrqd_origem_fiit_fkey.IsNullOrWhiteSpace())
                {
                    spSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, myRrqd_origem_fiit_fkey);
                    spSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                else if (!myRrqd_origem_prom_fkey.IsNullOrWhiteSpace())
                {
                    spSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
                    // Guid.Parse throws a FormatException here if the schedule key is not a valid
                    // GUID.
                    spSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myRrqd_origem_prom_fkey));
                }
                else
                {
                    spSP.Adicionar_Parametro("@rrqd_origem_seli_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_pror_id", SqlDbType.Int, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_fiit_fkey", SqlDbType.Char, DBNull.Value);
                    spSP.Adicionar_Parametro("@rrqd_origem_prom_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }

                // The number is generated on the same connection only when the caller has not
                // supplied one.
                if (Numero.IsNullOrWhiteSpace())
                    Numero = Pegar_Proximo_Numero(myConexao);
                spSP.Adicionar_Parametro("@rrqd_docu_numb", SqlDbType.VarChar, Numero);
                spSP.Adicionar_Parametro("@rrqd_prod_fkey", SqlDbType.Char, myRrqd_prod_fkey);
                spSP.Adicionar_Parametro("@rrqd_qtde", SqlDbType.Decimal, Quantidade);
                if (!Lote_Numero.IsNullOrWhiteSpace())
                    spSP.Adicionar_Parametro("@rrqd_lote_numero_fkey", SqlDbType.VarChar, Lote_Numero);
                else
                    spSP.Adicionar_Parametro("@rrqd_lote_numero_fkey", SqlDbType.VarChar, DBNull.Value);
                // New records always start with this numeric column and @rrqd_prmd_fkey NULL, and
                // with the occurrence flag false whatever Registro_Ocorrencia holds.
                spSP.Adicionar_Parametro("@rrqd_joke_numeric_01", SqlDbType.Decimal, DBNull.Value);
                spSP.Adicionar_Parametro("@rrqd_registro_ocorrencia", SqlDbType.Bit, false);
                spSP.Adicionar_Parametro("@rrqd_prmd_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                // Only the key goes in here. Everything from this point on is shared by insert and
                // update.
                spSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Salvar_Atualizar");
                spSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }
            spSP.Adicionar_Parametro("@rrqd_regi_date", SqlDbType.DateTime, Emissao);
            // The test reads the property, not the key, so the getter may load the carrier,
            // possibly over a private connection. The key is sent only when that load gives an
            // object. The issuer, non-conformity, defect cause, factory area and warehouse checks
            // below work the same way.
            if (Transportadora != null)
                spSP.Adicionar_Parametro("@rrqd_carr_fkey", SqlDbType.Char, myRrqd_carr_fkey);
            else
                spSP.Adicionar_Parametro("@rrqd_carr_fkey", SqlDbType.Char, DBNull.Value);
            if (Emitente != null)
                spSP.Adicionar_Parametro("@rrqd_abertura_empl_fkey", SqlDbType.Char, myRrqd_abertura_empl_fkey);
            else
                spSP.Adicionar_Parametro("@rrqd_abertura_empl_fkey", SqlDbType.Char, DBNull.Value);
            spSP.Adicionar_Parametro("@rrqd_problema_detectado", SqlDbType.VarChar, Descricao_Problema);
            if (Nao_Conformidade != null)
                spSP.Adicionar_Parametro("@rrqd_ncon_fkey", SqlDbType.Char, myRrqd_ncon_fkey);
            else
                spSP.Adicionar_Parametro("@rrqd_ncon_fkey", SqlDbType.Char, DBNull.Value);
            // Sends the int key kept in the field, not the related object's ID string.
            if (Causas_Defeito != null)
                spSP.Adicionar_Parametro("@rrqd_cadef_id", SqlDbType.Int, myrrqd_cadef_id);
            else
                spSP.Adicionar_Parametro("@rrqd_cadef_id", SqlDbType.Int, DBNull.Value);
            if (Area_Fabril != null)
                spSP.Adicionar_Parametro("@rrqd_arfab_id", SqlDbType.Int, myRrqd_arfab_id);
            else
                spSP.Adicionar_Parametro("@rrqd_arfab_id", SqlDbType.Int, DBNull.Value);
            spSP.Adicionar_Parametro("@rrqd_peso_liquido", SqlDbType.Decimal, Peso_Liquido);
            spSP.Adicionar_Parametro("@rrqd_carr_espe", SqlDbType.VarChar, Transporte_Especie);
            // The warehouse key comes from the loaded object's Pkey and must parse as a Guid.
            if (Almoxarifado_Origem != null)
                spSP.Adicionar_Parametro("@rrqd_origem_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado_Origem.Pkey));
            else
                spSP.Adicionar_Parametro("@rrqd_origem_almx_fkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            spSP.Adicionar_Parametro("@rrqd_requer_prorrogacao", SqlDbType.Bit, Requer_Prorrogacao);
            // Any exception from the call is passed to Erros.Traduzir_Erro, and the result of that
            // call is thrown instead.
            try
            {
                myConexao.Executar_Stored_Procedure(spSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = spSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs a non-blank ID. Returns true and fills every field when the first result table has
        /// a row. When no row is found it returns false and leaves the current field values as they
        /// were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            Stored_Procedure spSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Carregar_ID");
            spSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                // The DataSet return type puts all result tables in Retorno_DataSet. Table 0 holds
                // the record and table 1 the closing rows read by _Carregar_Campos.
                myConexao.Carregar_Stored_Procedure(spSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // The row count is read again after loading to build the return value, and only then
            // is the DataSet disposed.
            if (spSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(spSP.Retorno_DataSet);
            bool retorno = spSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spSP.Retorno_DataSet.Dispose();
            spSP = null;

            return retorno;
        }

        /// <summary>
        /// Copies the first row of table 0 into the object and marks it loaded. Each related
        /// reference is cleared before its key is written, because assigning null through a setter
        /// also empties the key; the reverse order would wipe the key just read. DBNull.ToString()
        /// gives an empty string, so null string keys become "none" without an explicit test.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["rrqd_pkey"].ToString();
            // Convert.ToDateTime and Convert.ToDecimal throw on DBNull, so the date, quantity and
            // weight columns must not be null.
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rrqd_regi_date"]);
            Emitente = null;
            myRrqd_abertura_empl_fkey = dsQry.Tables[0].Rows[0]["rrqd_abertura_empl_fkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["rrqd_docu_numb"].ToString();
            Produto = null;
            myRrqd_prod_fkey = dsQry.Tables[0].Rows[0]["rrqd_prod_fkey"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rrqd_qtde"]);
            Lote_Numero = dsQry.Tables[0].Rows[0]["rrqd_lote_numero_fkey"].ToString();
            Descricao_Problema = dsQry.Tables[0].Rows[0]["rrqd_problema_detectado"].ToString();
            Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rrqd_peso_liquido"]);
            Transporte_Especie = dsQry.Tables[0].Rows[0]["rrqd_carr_espe"].ToString();
            // The carrier and warehouse caches are cleared through their fields, which has the
            // same effect as the null-setter path used for the other references.
            myTransportadora = null;
            myRrqd_carr_fkey = dsQry.Tables[0].Rows[0]["rrqd_carr_fkey"].ToString();
            myAlmoxarifado_Origem = null;
            myRrqd_origem_almx_fkey = dsQry.Tables[0].Rows[0]["rrqd_origem_almx_fkey"].ToString();
            Nao_Conformidade = null;
            myRrqd_ncon_fkey = dsQry.Tables[0].Rows[0]["rrqd_ncon_fkey"].ToString();
            Area_Fabril = null;
            myRrqd_arfab_id = dsQry.Tables[0].Rows[0]["rrqd_arfab_id"].ToString();
            Causas_Defeito = null;
            // Int keys need an explicit DBNull test because Convert.ToInt32 throws on DBNull. A
            // null column maps to the int.MinValue sentinel.
            if (!dsQry.Tables[0].Rows[0]["rrqd_cadef_id"].Equals(DBNull.Value))
                myrrqd_cadef_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rrqd_cadef_id"]);
            else
                myrrqd_cadef_id = int.MinValue;

            Origem_Pedido_Venda_Item = null;
            if (!dsQry.Tables[0].Rows[0]["rrqd_origem_seli_id"].Equals(DBNull.Value))
                myRrqd_origem_seli_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rrqd_origem_seli_id"]);
            else
                myRrqd_origem_seli_id = int.MinValue;
            Origem_Ordem_Producao = null;
            if (!dsQry.Tables[0].Rows[0]["rrqd_origem_pror_id"].Equals(DBNull.Value))
                myRrqd_origem_pror_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rrqd_origem_pror_id"]);
            else
                myRrqd_origem_pror_id = int.MinValue;
            Origem_Nota_Fiscal_Terceiros_Item = null;
            if (!dsQry.Tables[0].Rows[0]["rrqd_origem_fiit_fkey"].Equals(DBNull.Value))
                myRrqd_origem_fiit_fkey = dsQry.Tables[0].Rows[0]["rrqd_origem_fiit_fkey"].ToString();
            else
                myRrqd_origem_fiit_fkey = string.Empty;
            Origem_Ordem_Producao_Programacao = null;
            if (!dsQry.Tables[0].Rows[0]["rrqd_origem_prom_fkey"].Equals(DBNull.Value))
                myRrqd_origem_prom_fkey = dsQry.Tables[0].Rows[0]["rrqd_origem_prom_fkey"].ToString();
            else
                myRrqd_origem_prom_fkey = string.Empty;

            // Convert.ToBoolean also throws on DBNull, so both flag columns must hold values.
            Requer_Prorrogacao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rrqd_requer_prorrogacao"]);
            Registro_Ocorrencia = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rrqd_registro_ocorrencia"]);

            // Table 1 must be present in the result. If it has no rows there is no closing record,
            // and Registro_Baixa is left null.
            if (dsQry.Tables[1].Rows.Count == 0)
            {
                Registro_Baixa = null;
                return;
            }

            // Only the first closing row is used. It is loaded right away on the shared
            // connection, so loading a record also loads its closing record.
            Registro_Baixa = new clsRegistro_Qualidade_Baixa(mySessao, myConexao);
            Registro_Baixa.ID = dsQry.Tables[1].Rows[0]["rqdd_pkey"].ToString();
            Registro_Baixa.Carregar();
        }

        /// <summary>
        /// Needs a non-blank ID. The object's fields, including ID, are left unchanged after the
        /// delete, and procedure errors go through Erros.Traduzir_Erro.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            Stored_Procedure spSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Excluir");
            spSP.Adicionar_Parametro("@rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            try
            {
                myConexao.Executar_Stored_Procedure(spSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Builds a document number from the server's date in ddMMyy form plus a counter with no
        /// padding. The counter starts at one more than the number of records registered that day,
        /// between 00:00:00 and 23:59:59. Each candidate is checked against existing numbers and
        /// the counter goes up until a free one is found. For example, with prefix D and 9 records
        /// today, D10 is tried first, then D11 if D10 already exists.
        /// </summary>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao)
        {
            // The server's clock is used, not the local one, so the day and prefix match the
            // database's day.
            DateTime dtcData = objConexao.Pegar_Data_Servidor();
            string sSql = "SELECT COUNT(0) AS Total FROM RQD WHERE rrqd_regi_date" +
                " BETWEEN '" + dtcData.ToString("yyyy-MM-dd 00:00:00") +
                "' AND '" + dtcData.ToString("yyyy-MM-dd 23:59:59") + "'";
            int iTotal = Convert.ToInt32(
                objConexao.Carregar_DataSet(sSql).Tables[0].Rows[0]["Total"]);

            // Starting at count + 1 means the first record of a day gets counter 1.
            iTotal += 1;
            string sPrevPedido = string.Empty;
            bool bAchou;
            // The loop only stops on a candidate with no match, which covers gaps left by deleted
            // records or by numbers supplied by callers.
            do
            {
                bAchou = true;
                sPrevPedido = string.Format("{0:ddMMyy}{1}", dtcData, iTotal);
                sSql = "SELECT COUNT(0) AS Total FROM RQD WHERE rrqd_docu_numb = '" + sPrevPedido + "'";
                if (Convert.ToInt32(objConexao.Carregar_DataSet(sSql).Tables[0].Rows[0]["Total"]) > 0)
                {
                    iTotal += 1;
                    bAchou = false;
                }
            } while (!bAchou);
            return (sPrevPedido);
        }

        /// <summary>
        /// Loads the record first if it is not loaded yet, then refuses with a translated
        /// CampoNaoPreenchido_Exception when a closing record exists or the occurrence flag is set.
        /// Returns null on success. Procedure errors are rethrown unchanged, not translated, and
        /// never returned. The object's Registro_Baixa and Registro_Ocorrencia are not refreshed
        /// afterwards, so call Carregar to see the new state.
        /// </summary>
        public Exception Baixar_Como_Registro_Simples()
        {
            if (!this.Carregado)
                this.Carregar();

            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            if (Registro_Baixa != null || this.Registro_Ocorrencia)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("O RQ já se encontra baixado"));

            try
            {
                var spSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixar_Como_Registro_Simples");
                // Unlike the other calls in this class, this parameter name has no leading "@".
                spSP.Adicionar_Parametro("rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

                this.myConexao.Executar_Stored_Procedure(spSP);

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same preconditions, load-first behaviour and error handling as
        /// Baixar_Como_Registro_Simples, but it calls the procedure for closing the record as scrap
        /// without movement. The in-memory state is likewise not refreshed after the call.
        /// </summary>
        public Exception Baixar_Como_Sucata_Sem_Movimento()
        {
            if (!this.Carregado)
                this.Carregar();

            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            if (Registro_Baixa != null || this.Registro_Ocorrencia)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("O RQ já se encontra baixado"));

            try
            {
                // The record key is the only parameter this procedure receives.
                var spSP = new Stored_Procedure("sp_clsRegistro_Qualidade_Baixar_Como_Sucata_Sem_Movimento");
                spSP.Adicionar_Parametro("rrqd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

                this.myConexao.Executar_Stored_Procedure(spSP);

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
