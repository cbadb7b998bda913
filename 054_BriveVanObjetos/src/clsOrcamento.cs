/*
 * Maps one sales budget row to an object that can be loaded through a stored procedure, saved as
 * an insert or an update, and asked for its related records on demand. Each related record is held
 * as a private key, mostly a string and once an int, plus a cached object. _Carregar_Campos fills
 * the keys and clears the caches. Each related-record getter builds and loads its object from the
 * key the first time it is read, and the setters that exist write the key back from the assigned
 * object. Salvar sends the keys rather than the objects, except for the previous revision, which
 * it reads from its cache. The static helpers update single columns or fetch a next number on a
 * connection the caller supplies.
 */
using System;
using System.Data;

using EVRANO;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

using BriveVan.Objetos.SPED;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A new instance starts unsaved: ID is Int32.MinValue, Pkey is empty and every key is empty.
    /// Salvar treats that state as an insert, and Carregar refuses to run until ID or Pkey is
    /// filled. myConexao, mySessao, myUsuario and myCarregado are not declared in this class and
    /// are used throughout, so they come from ClasseBaseV2. The connection the constructor hands to
    /// the base is the one each lazy getter tests for ConnectionState.Open.
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order_Budget", "sebu_id", false)]
    public class clsOrcamento : ClasseBaseV2<clsOrcamento>
    {
        /// <summary>
        /// Gives the raw customer key without touching the database, so callers that need only the
        /// key avoid the load the Cliente getter would run.
        /// </summary>
        public string Cliente_ID { get { return mySebu_Cust_Fkey; } }
        /// <summary>
        /// Loads the customer the first time it is read and caches it until _Carregar_Campos clears
        /// the cache or the setter replaces it. When the key is empty nothing is loaded and null is
        /// returned.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // The null test on the cache means repeated reads cost a single query. This getter
                // compares the key with String.Empty only, so a key made of spaces still triggers
                // a load. Most of the other getters use IsNullOrWhiteSpace instead.
                if (myCliente == null && mySebu_Cust_Fkey != String.Empty)
                {
                    // With the shared connection already open, the child object reuses it. This
                    // branch must not close that connection, which is why only the other branch
                    // calls Fechar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = mySebu_Cust_Fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With the shared connection closed, the child opens its own connection
                        // from the connection string and closes it right after Carregar. The
                        // cached object is therefore left with a closed connection for any later
                        // calls made on it.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = mySebu_Cust_Fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }

                return myCliente;
            }
            // The cache takes the assigned instance and the key is copied from its ID, so Salvar
            // writes the new customer without reloading it. This setter has no null branch, unlike
            // the setters that follow, and always reads value.ID.
            set
            {
                myCliente = value;
                mySebu_Cust_Fkey = myCliente.ID;
            }
        }

        public string Cliente_Final_Indireto_ID { get { return mySebu_final_cust_fkey; } }
        /// <summary>
        /// Uses the same load-and-cache rule as Cliente, keyed by mySebu_final_cust_fkey, and also
        /// compares the key with String.Empty only. The link is optional: a blank key reaches
        /// Salvar as DBNull.
        /// </summary>
        public clsCliente Cliente_Final_Indireto
        {
            get
            {
                if (myCliente_Final_Indireto == null && mySebu_final_cust_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao);
                        myCliente_Final_Indireto.ID = mySebu_final_cust_fkey;
                        myCliente_Final_Indireto.Carregar();
                    }
                    else
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Final_Indireto.ID = mySebu_final_cust_fkey;
                        myCliente_Final_Indireto.Carregar();
                        myCliente_Final_Indireto.Conexao.Fechar();
                    }
                }

                return myCliente_Final_Indireto;
            }
            set
            {
                myCliente_Final_Indireto = value;
                mySebu_final_cust_fkey = myCliente_Final_Indireto.ID;
            }
        }

        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && !mySebu_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = mySebu_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = mySebu_carr_fkey;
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
                    mySebu_carr_fkey = myTransportadora.ID;
                else
                    mySebu_carr_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loads the second carrier as a clsTransportadora from its own key, with a cache separate
        /// from Transportadora. If both keys hold the same carrier ID, reading both properties
        /// loads two separate instances. A null assignment gives an empty key, which Salvar sends
        /// as DBNull.
        /// </summary>
        public clsTransportadora Redespacho
        {
            get
            {
                if (myRedespacho == null && !mySebu_redespacho_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao);
                        myRedespacho.ID = mySebu_redespacho_carr_fkey;
                        myRedespacho.Carregar();
                    }
                    else
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myRedespacho.ID = mySebu_redespacho_carr_fkey;
                        myRedespacho.Carregar();
                        myRedespacho.Conexao.Fechar();
                    }
                }

                return myRedespacho;
            }
            set
            {
                myRedespacho = value;
                if (value != null)
                    mySebu_redespacho_carr_fkey = myRedespacho.ID;
                else
                    mySebu_redespacho_carr_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Gives the main seller's raw key, which Salvar sends as it is, with no DBNull fallback.
        /// </summary>
        public string Vendedor_1_ID { get { return mySebu_Sell_Fkey; } }
        /// <summary>
        /// Loads the main seller lazily. Unlike sellers 2 to 4, an empty key reaches the database
        /// as an empty string, not DBNull. The seller's rate and share are kept separately in
        /// Comissao_Aliquota_V1 and Comissao_Participacao_V1.
        /// </summary>
        public clsVendedor Vendedor_1
        {
            get
            {
                if (myVendedor_1 == null && !mySebu_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao);
                        myVendedor_1.ID = mySebu_Sell_Fkey;
                        myVendedor_1.Carregar();
                    }
                    else
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_1.ID = mySebu_Sell_Fkey;
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }

                return myVendedor_1;
            }
            set
            {
                myVendedor_1 = value;
                if (value != null)
                    mySebu_Sell_Fkey = myVendedor_1.ID;
                else
                    mySebu_Sell_Fkey = string.Empty;
            }
        }

        public string Vendedor_2_ID { get { return mySebu_Sell2_Fkey; } }
        /// <summary>
        /// Sellers 2, 3 and 4 share this pattern: a null assignment leaves an empty key, and Salvar
        /// turns that key into DBNull for its parameter. Each seller has its own cache, so reading
        /// one does not load the others.
        /// </summary>
        public clsVendedor Vendedor_2
        {
            get
            {
                if (myVendedor_2 == null && !mySebu_Sell2_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao);
                        myVendedor_2.ID = mySebu_Sell2_Fkey;
                        myVendedor_2.Carregar();
                    }
                    else
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_2.ID = mySebu_Sell2_Fkey;
                        myVendedor_2.Carregar();
                        myVendedor_2.Conexao.Fechar();
                    }
                }

                return myVendedor_2;
            }
            set
            {
                myVendedor_2 = value;
                if (value != null)
                    mySebu_Sell2_Fkey = myVendedor_2.ID;
                else
                    mySebu_Sell2_Fkey = string.Empty;
            }
        }

        public string Vendedor_3_ID { get { return mySebu_Sell3_Fkey; } }
        public clsVendedor Vendedor_3
        {
            get
            {
                if (myVendedor_3 == null && !mySebu_Sell3_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao);
                        myVendedor_3.ID = mySebu_Sell3_Fkey;
                        myVendedor_3.Carregar();
                    }
                    else
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_3.ID = mySebu_Sell3_Fkey;
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }

                return myVendedor_3;
            }
            set
            {
                myVendedor_3 = value;
                if (value != null)
                    mySebu_Sell3_Fkey = myVendedor_3.ID;
                else
                    mySebu_Sell3_Fkey = string.Empty;
            }
        }

        public string Vendedor_4_ID { get { return mySebu_Sell4_Fkey; } }
        /// <summary>
        /// Fourth seller. Its setter and its branch in Salvar mirror those of Vendedor_2 and
        /// Vendedor_3.
        /// </summary>
        public clsVendedor Vendedor_4
        {
            get
            {
                if (myVendedor_4 == null && !mySebu_Sell4_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao);
                        myVendedor_4.ID = mySebu_Sell4_Fkey;
                        myVendedor_4.Carregar();
                    }
                    else
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_4.ID = mySebu_Sell4_Fkey;
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }

                return myVendedor_4;
            }
            set
            {
                myVendedor_4 = value;
                if (value != null)
                    mySebu_Sell4_Fkey = myVendedor_4.ID;
                else
                    mySebu_Sell4_Fkey = string.Empty;
            }
        }

        public string myVendedor_Emitente_ID { get { return mySebu_efet_fkey; } }
        /// <summary>
        /// Loads the issuing seller as the same clsVendedor type as the other sellers, but from a
        /// separate key. Salvar sends that key without a DBNull fallback, so clearing this property
        /// saves an empty string.
        /// </summary>
        public clsVendedor Vendedor_Emitente
        {
            get
            {
                if (myVendedor_Emitente == null && !mySebu_efet_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao);
                        myVendedor_Emitente.ID = mySebu_efet_fkey;
                        myVendedor_Emitente.Carregar();
                    }
                    else
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_Emitente.ID = mySebu_efet_fkey;
                        myVendedor_Emitente.Carregar();
                        myVendedor_Emitente.Conexao.Fechar();
                    }
                }

                return myVendedor_Emitente;
            }
            set
            {
                myVendedor_Emitente = value;
                if (value != null)
                    mySebu_efet_fkey = myVendedor_Emitente.ID;
                else
                    mySebu_efet_fkey = string.Empty;
            }
        }

        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && !mySebu_Site.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = mySebu_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = mySebu_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                myFilial = value;
                if (value != null)
                    mySebu_Site = myFilial.ID;
                else
                    mySebu_Site = string.Empty;
            }
        }

        public string Tipo_Movimento_ID { get { return mySebu_Moty_Fkey; } }
        /// <summary>
        /// Addresses clsTipo_Movimento by Pkey rather than ID, for both the load and the copy back
        /// in the setter. Salvar sends the key as it is, so a cleared value is saved as an empty
        /// string.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !mySebu_Moty_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = mySebu_Moty_Fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = mySebu_Moty_Fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    mySebu_Moty_Fkey = myTipo_Movimento.Pkey;
                else
                    mySebu_Moty_Fkey = string.Empty;
            }
        }

        public string Usuario_Ultima_Alteracao_ID { get { return mySebu_cuse_fkey; } }
        /// <summary>
        /// Has no setter: only _Carregar_Campos sets its key, from sebu_cuse_fkey. Salvar ignores
        /// that key and sends myUsuario.ID, so this object reflects the last load, not the user of
        /// the last save.
        /// </summary>
        public clsUsuario Usuario_Ultima_Alteracao
        {
            get
            {
                if (myUsuario_Ultima_Alteracao == null && !mySebu_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao);
                        myUsuario_Ultima_Alteracao.ID = mySebu_cuse_fkey;
                        myUsuario_Ultima_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Ultima_Alteracao.ID = mySebu_cuse_fkey;
                        myUsuario_Ultima_Alteracao.Carregar();
                        myUsuario_Ultima_Alteracao.Conexao.Fechar();
                    }
                }

                return myUsuario_Ultima_Alteracao;
            }
        }

        public string Serie_Fiscal_ID { get { return mySebu_seri; } }
        /// <summary>
        /// Loads the fiscal series lazily by ID. Salvar sends its key unconditionally, so clearing
        /// the series saves an empty string rather than DBNull.
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                if (mySerie_Fiscal == null && !mySebu_seri.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                        mySerie_Fiscal.ID = mySebu_seri;
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao);
                        mySerie_Fiscal.ID = mySebu_seri;
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }

                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;
                if (value != null)
                    mySebu_seri = mySerie_Fiscal.ID;
                else
                    mySebu_seri = string.Empty;
            }
        }

        public string Condicao_Pagamento_ID { get { return mySebu_tall_fkey; } }
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !mySebu_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = mySebu_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = mySebu_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }

                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                    mySebu_tall_fkey = myCondicao_Pagamento.ID;
                else
                    mySebu_tall_fkey = string.Empty;
            }
        }

        public string Conta_Fluxo_Caixa_ID { get { return mySebu_cafl_fkey; } }
        /// <summary>
        /// Optional cash-flow account. A blank key becomes DBNull in Salvar, which stores nothing
        /// else from this object.
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null && !mySebu_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = mySebu_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = mySebu_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }

                return myConta_Fluxo_Caixa;
            }
            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    mySebu_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    mySebu_cafl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Exposes the stored freight code without loading anything; this code is itself the key.
        /// </summary>
        public string SPED_Tipo_Frete_Sigla { get { return mySebu_carr_paid; } }
        /// <summary>
        /// Found by Sigla through Carregar_Por_Sigla instead of by ID, so the setter copies Sigla
        /// back, not an ID. Salvar sends the code with no DBNull fallback, so a null assignment
        /// saves an empty string.
        /// </summary>
        public SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                if (mySPED_Tipo_Frete == null && !mySebu_carr_paid.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Tipo_Frete = new SPED.clsSPED_Tipo_Frete(mySessao, myConexao);
                        mySPED_Tipo_Frete.Sigla = mySebu_carr_paid;
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                    }
                    else
                    {
                        mySPED_Tipo_Frete = new SPED.clsSPED_Tipo_Frete(mySessao, myConexao.String_Conexao);
                        mySPED_Tipo_Frete.Sigla = mySebu_carr_paid;
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                        mySPED_Tipo_Frete.Conexao.Fechar();
                    }
                }

                return mySPED_Tipo_Frete;
            }
            set
            {
                mySPED_Tipo_Frete = value;
                if (value != null)
                    mySebu_carr_paid = mySPED_Tipo_Frete.Sigla;
                else
                    mySebu_carr_paid = string.Empty;
            }
        }

        public string Moeda_Estrangeira_ID { get { return mySebu_mone_fkey; } }
        /// <summary>
        /// Optional foreign currency. A blank key is sent as DBNull. The three *_Moeda_Estrangeira
        /// amounts are saved whether or not a currency is set.
        /// </summary>
        public clsMoeda Moeda_Estrangeira
        {
            get
            {
                if (myMoeda_Estrangeira == null && !mySebu_mone_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao);
                        myMoeda_Estrangeira.ID = mySebu_mone_fkey;
                        myMoeda_Estrangeira.Carregar();
                    }
                    else
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda_Estrangeira.ID = mySebu_mone_fkey;
                        myMoeda_Estrangeira.Carregar();
                        myMoeda_Estrangeira.Conexao.Fechar();
                    }
                }

                return myMoeda_Estrangeira;
            }
            set
            {
                myMoeda_Estrangeira = value;
                if (value != null)
                    mySebu_mone_fkey = myMoeda_Estrangeira.ID;
                else
                    mySebu_mone_fkey = string.Empty;
            }
        }

        public string CRM_Canal_Relacionamento_ID { get { return mySebu_cana_fkey; } }
        public clsCRM_Canal CRM_Canal_Relacionamento
        {
            get
            {
                if (myCRM_Canal_Relacionamento == null && !mySebu_cana_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao);
                        myCRM_Canal_Relacionamento.ID = mySebu_cana_fkey;
                        myCRM_Canal_Relacionamento.Carregar();
                    }
                    else
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
                        myCRM_Canal_Relacionamento.ID = mySebu_cana_fkey;
                        myCRM_Canal_Relacionamento.Carregar();
                        myCRM_Canal_Relacionamento.Conexao.Fechar();
                    }
                }

                return myCRM_Canal_Relacionamento;
            }
            set
            {
                myCRM_Canal_Relacionamento = value;
                if (value != null)
                    mySebu_cana_fkey = myCRM_Canal_Relacionamento.ID;
                else
                    mySebu_cana_fkey = string.Empty;
            }
        }

        public string Revisao_Anterior_ID { get { return mySebu_revisao_anterior; } }
        public clsOrcamento Revisao_Anterior
        {
            get
            {
                if (myRevisao_Anterior == null && !mySebu_revisao_anterior.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRevisao_Anterior = new clsOrcamento(mySessao, myConexao);
                        myRevisao_Anterior.Pkey = mySebu_revisao_anterior;
                        myRevisao_Anterior.Carregar();
                    }
                    else
                    {
                        myRevisao_Anterior = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myRevisao_Anterior.Pkey = mySebu_revisao_anterior;
                        myRevisao_Anterior.Carregar();
                        myRevisao_Anterior.Conexao.Fechar();
                    }
                }

                return myRevisao_Anterior;
            }
        }

        public string Revisao_Proxima_ID { get { return mySebu_revisao_proxima; } }
        /// <summary>
        /// Has no setter. _Carregar_Campos fills its key, Salvar sends no parameter for it, and
        /// nothing in this class writes it.
        /// </summary>
        public clsOrcamento Revisao_Proxima
        {
            get
            {
                if (myRevisao_Proxima == null && !mySebu_revisao_proxima.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRevisao_Proxima = new clsOrcamento(mySessao, myConexao);
                        myRevisao_Proxima.Pkey = mySebu_revisao_proxima;
                        myRevisao_Proxima.Carregar();
                    }
                    else
                    {
                        myRevisao_Proxima = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myRevisao_Proxima.Pkey = mySebu_revisao_proxima;
                        myRevisao_Proxima.Carregar();
                        myRevisao_Proxima.Conexao.Fechar();
                    }
                }

                return myRevisao_Proxima;
            }
        }

        public string Tipo_Pedido_Venda_ID { get { return mySebu_sopo_fkey; } }
        /// <summary>
        /// Optional sales-order type. A blank key becomes DBNull in Salvar.
        /// </summary>
        public clsTipo_Pedido_Venda Tipo_Pedido_Venda
        {
            get
            {
                if (myTipo_Pedido_Venda == null && !mySebu_sopo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao);
                        myTipo_Pedido_Venda.ID = mySebu_sopo_fkey;
                        myTipo_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao.String_Conexao);
                        myTipo_Pedido_Venda.ID = mySebu_sopo_fkey;
                        myTipo_Pedido_Venda.Carregar();
                        myTipo_Pedido_Venda.Conexao.Fechar();
                    }
                }

                return myTipo_Pedido_Venda;
            }
            set
            {
                myTipo_Pedido_Venda = value;
                if (value != null)
                    mySebu_sopo_fkey = myTipo_Pedido_Venda.ID;
                else
                    mySebu_sopo_fkey = string.Empty;
            }
        }

        public string CRM_Previsao_Fechamento_Prazo_ID { get { return mySebu_cpfpz_id; } }
        /// <summary>
        /// Keeps the key as a string and sends it as Char, or as DBNull when blank. The static
        /// Atualizar_CRM_Previsao_Fechamento_Prazo writes the same column from the object's ID as
        /// an Int instead, without touching this instance.
        /// </summary>
        public clsCRM_Previsao_Fechamento_Prazo CRM_Previsao_Fechamento_Prazo
        {
            get
            {
                if (myCRM_Previsao_Fechamento_Prazo == null && !mySebu_cpfpz_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao);
                        myCRM_Previsao_Fechamento_Prazo.ID = mySebu_cpfpz_id;
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao.String_Conexao);
                        myCRM_Previsao_Fechamento_Prazo.ID = mySebu_cpfpz_id;
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                        myCRM_Previsao_Fechamento_Prazo.Conexao.Fechar();
                    }
                }

                return myCRM_Previsao_Fechamento_Prazo;
            }
            set
            {
                myCRM_Previsao_Fechamento_Prazo = value;
                if (value != null)
                    mySebu_cpfpz_id = myCRM_Previsao_Fechamento_Prazo.ID;
                else
                    mySebu_cpfpz_id = string.Empty;
            }
        }

        public string CRM_Previsao_Fechamento_Probabilidade_ID { get { return mySebu_cpfpb_id; } }
        /// <summary>
        /// Works like CRM_Previsao_Fechamento_Prazo: a string key sent as Char or DBNull here, and
        /// an int ID in the matching static updater.
        /// </summary>
        public clsCRM_Previsao_Fechamento_Probabilidade CRM_Previsao_Fechamento_Probabilidade
        {
            get
            {
                if (myCRM_Previsao_Fechamento_Probabilidade == null && !mySebu_cpfpb_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao);
                        myCRM_Previsao_Fechamento_Probabilidade.ID = mySebu_cpfpb_id;
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao);
                        myCRM_Previsao_Fechamento_Probabilidade.ID = mySebu_cpfpb_id;
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                        myCRM_Previsao_Fechamento_Probabilidade.Conexao.Fechar();
                    }
                }

                return myCRM_Previsao_Fechamento_Probabilidade;
            }
            set
            {
                myCRM_Previsao_Fechamento_Probabilidade = value;
                if (value != null)
                    mySebu_cpfpb_id = myCRM_Previsao_Fechamento_Probabilidade.ID;
                else
                    mySebu_cpfpb_id = string.Empty;
            }
        }

        /// <summary>
        /// Raw int key, where Int32.MinValue means no transport profile.
        /// </summary>
        public int Perfil_Transporte_ID { get { return mySebu_ptran_id; } }
        /// <summary>
        /// An int cannot be empty, so Int32.MinValue stands for none. For example, assigning null
        /// sets the key to MinValue, Salvar sends DBNull, and a DBNull column is loaded back as
        /// MinValue. The getter loads only when the key differs from MinValue.
        /// </summary>
        public clsPerfil_Transporte Perfil_Transporte
        {
            get
            {
                if (myPerfil_Transporte == null && mySebu_ptran_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao);
                        myPerfil_Transporte.ID = mySebu_ptran_id;
                        myPerfil_Transporte.Carregar();
                    }
                    else
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao.String_Conexao);
                        myPerfil_Transporte.ID = mySebu_ptran_id;
                        myPerfil_Transporte.Carregar();
                        myPerfil_Transporte.Conexao.Fechar();
                    }
                }

                return myPerfil_Transporte;
            }
            set
            {
                myPerfil_Transporte = value;
                if (value != null)
                    mySebu_ptran_id = myPerfil_Transporte.ID;
                else
                    mySebu_ptran_id = Int32.MinValue;
            }
        }

        /// <summary>
        /// Int32.MinValue marks a record not yet inserted. Salvar inserts on that value and then
        /// stores the key the procedure returns. When ID and Pkey are both set, Carregar uses ID.
        /// </summary>
        public Int32 ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Holds GUID text. Salvar replaces it with a new GUID on insert. Carregar, the revision
        /// getters through Carregar, and the static updaters all pass it through Guid.Parse, which
        /// throws FormatException for text that is not a GUID.
        /// </summary>
        [CALTARIX_CampometaDado("sebu_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Sent only in the insert branch of Salvar, so it has to be set before the first save;
        /// later updates do not change the stored number.
        /// </summary>
        public String Numero { get; set; } = string.Empty;
        /// <summary>
        /// Sent on every save with no MinValue check, unlike Data_Solicitacao.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means not informed, and Salvar sends it as DBNull.
        /// </summary>
        public DateTime Data_Solicitacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Filled by _Carregar_Campos from sebu_ipi_valo. Salvar sends no parameter for it.
        /// </summary>
        public Double Valor_IPI { get; set; } = 0.0;
        public Double Valor_Despesas_Acessorias { get; set; } = 0.0;
        public Double Valor_Frete { get; set; } = 0.0;
        public Double Valor_Seguro { get; set; } = 0.0;
        /// <summary>
        /// Sent as Float, while freight, insurance, extra costs and discount value go as Money.
        /// </summary>
        public Double Valor_Total { get; set; } = 0.0;
        /// <summary>
        /// The discount percentage and discount value are stored independently, and nothing here
        /// derives one from the other.
        /// </summary>
        public Double Desconto_Percentual { get; set; } = 0.0;
        public Double Desconto_Valor { get; set; } = 0.0;
        /// <summary>
        /// Each note maps to exactly one column in both Salvar and _Carregar_Campos. An empty note
        /// is saved as an empty string, not as DBNull.
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Internas { get; set; } = string.Empty;
        public string Observacoes_Ordem_Producao { get; set; } = string.Empty;
        public string Observacoes_Local_Retirada { get; set; } = string.Empty;
        public string Observacoes_ICMS { get; set; } = string.Empty;
        public string Observacoes_IPI { get; set; } = string.Empty;
        public string Observacoes_Prazo_Entrega { get; set; } = string.Empty;
        public string Observacoes_Certificado_Qualidade { get; set; } = string.Empty;
        public string Observacoes_Garantia { get; set; } = string.Empty;
        public string Observacoes_Embalagem { get; set; } = string.Empty;
        public string Observacoes_Comissao { get; set; } = string.Empty;
        public string Observacoes_Validade { get; set; } = string.Empty;
        /// <summary>
        /// The defaults are ICMS included and IPI not included. Both values go to bit columns and
        /// come back through Convert.ToBoolean.
        /// </summary>
        public Boolean Imprimir_Unitario_ICMS_Incluso { get; set; } = true;
        public Boolean Imprimir_Unitario_IPI_Incluso { get; set; } = false;
        public string Cliente_Consumidor_Nome { get; set; } = string.Empty;
        public string Cliente_Consumidor_Telefone { get; set; } = string.Empty;
        public string Contato_Cliente { get; set; } = string.Empty;
        public string Contato_Interno { get; set; } = string.Empty;
        /// <summary>
        /// Plate and plate state are sent as Char. Only the carrier address number and state are
        /// trimmed on load; these two are not.
        /// </summary>
        public string Transporte_Veiculo_Placa { get; set; } = string.Empty;
        public string Transporte_Veiculo_Placa_UF { get; set; } = string.Empty;
        /// <summary>
        /// Quantity and both weights are doubles here but are sent as Decimal parameters.
        /// </summary>
        public Double Transporte_Quantidade { get; set; } = 0.0;
        public string Transporte_Especie { get; set; } = string.Empty;
        public string Transporte_Marca { get; set; } = string.Empty;
        public string Transporte_Numeros { get; set; } = string.Empty;
        public Double Transporte_Peso_Bruto { get; set; } = 0.0;
        public Double Transporte_Peso_Liquido { get; set; } = 0.0;
        public string Transporte_Obs_Frete { get; set; } = string.Empty;
        public Boolean Transporte_Cliente_Retira_EX_Works { get; set; } = false;
        /// <summary>
        /// The carrier address is stored on the budget itself, apart from the Transportadora
        /// object. On load, Numero and UF are trimmed because they come from Char columns.
        /// </summary>
        public string Transportadora_Endereco_Logradouro { get; set; } = string.Empty;
        public string Transportadora_Endereco_Numero { get; set; } = string.Empty;
        public string Transportadora_Endereco_Complemento { get; set; } = string.Empty;
        public string Transportadora_Endereco_CEP { get; set; } = string.Empty;
        public string Transportadora_Endereco_Bairro { get; set; } = string.Empty;
        public string Transportadora_Endereco_Cidade { get; set; } = string.Empty;
        public string Transportadora_Endereco_UF { get; set; } = string.Empty;
        public string Transportadora_Endereco_CPF_CNPJ { get; set; } = string.Empty;
        public string Transportadora_Endereco_IE { get; set; } = string.Empty;
        public string Entrega_Endereco_Logradouro { get; set; } = string.Empty;
        public string Entrega_Endereco_Numero { get; set; } = string.Empty;
        public string Entrega_Endereco_Compplemento { get; set; } = string.Empty;
        public string Entrega_Endereco_CEP { get; set; } = string.Empty;
        public string Entrega_Endereco_Bairro { get; set; } = string.Empty;
        public string Entrega_Endereco_Cidade { get; set; } = string.Empty;
        public string Entrega_Endereco_UF { get; set; } = string.Empty;
        public string Entrega_Endereco_Pais { get; set; } = string.Empty;
        /// <summary>
        /// Both Existe_Pedido_Internet and Salvar use this value; the first requires it to be
        /// filled.
        /// </summary>
        public string Numero_Pedido_Internet { get; set; } = string.Empty;
        /// <summary>
        /// These amounts are sent on every save, even when no foreign currency is set.
        /// </summary>
        public Double Frete_Valor_Moeda_Estrangeira { get; set; } = 0.0;
        public Double Seguro_Valor_Moeda_Estrangeira { get; set; } = 0.0;
        public Double Despesa_Acessoria_Valor_Moeda_Estrangeira { get; set; } = 0.0;
        /// <summary>
        /// Each seller has a rate saved as ..._comissao_perc. Nothing here checks the rate against
        /// whether that seller is set.
        /// </summary>
        public Double Comissao_Aliquota_V1 { get; set; } = 0.0;
        public Double Comissao_Aliquota_V2 { get; set; } = 0.0;
        public Double Comissao_Aliquota_V3 { get; set; } = 0.0;
        public Double Comissao_Aliquota_V4 { get; set; } = 0.0;
        /// <summary>
        /// A new budget starts with a share of 100 for seller 1 and 0 for the others, saved as
        /// ..._participacao_perc. These shares are separate from the fixed base percentages that
        /// Salvar sends.
        /// </summary>
        public Double Comissao_Participacao_V1 { get; set; } = 100.0;
        public Double Comissao_Participacao_V2 { get; set; } = 0.0;
        public Double Comissao_Participacao_V3 { get; set; } = 0.0;
        public Double Comissao_Participacao_V4 { get; set; } = 0.0;
        public string Referencia_Cliente { get; set; } = string.Empty;

        #region Lazy Loading

        /// <summary>
        /// Each pair holds the raw key, read from or written to the row, and the object cached from
        /// it. The cache stays null until a getter loads it or a setter assigns it.
        /// </summary>
        private string mySebu_Cust_Fkey = string.Empty;
        private clsCliente myCliente = null;

        private string mySebu_final_cust_fkey = string.Empty;
        private clsCliente myCliente_Final_Indireto = null;

        private string mySebu_carr_fkey = string.Empty;
        private clsTransportadora myTransportadora = null;

        private string mySebu_redespacho_carr_fkey = string.Empty;
        private clsTransportadora myRedespacho = null;

        private string mySebu_Sell_Fkey = String.Empty;
        private clsVendedor myVendedor_1 = null;

        private string mySebu_Sell2_Fkey = String.Empty;
        private clsVendedor myVendedor_2 = null;

        private string mySebu_Sell3_Fkey = String.Empty;
        private clsVendedor myVendedor_3 = null;

        private string mySebu_Sell4_Fkey = String.Empty;
        private clsVendedor myVendedor_4 = null;

        private string mySebu_efet_fkey = string.Empty;
        private clsVendedor myVendedor_Emitente = null;

        private string mySebu_Site = String.Empty;
        private clsFilial myFilial = null;

        private string mySebu_Moty_Fkey = String.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;

        private string mySebu_cuse_fkey = String.Empty;
        private clsUsuario myUsuario_Ultima_Alteracao = null;

        private string mySebu_seri = string.Empty;
        private clsSerie_Fiscal mySerie_Fiscal = null;

        private string mySebu_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;

        private string mySebu_cafl_fkey = string.Empty;
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;

        private string mySebu_carr_paid = string.Empty;
        private SPED.clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;

        private string mySebu_mone_fkey = string.Empty;
        private clsMoeda myMoeda_Estrangeira = null;

        private string mySebu_cana_fkey = string.Empty;
        private clsCRM_Canal myCRM_Canal_Relacionamento = null;

        private string mySebu_revisao_anterior = string.Empty;
        private clsOrcamento myRevisao_Anterior = null;

        private string mySebu_revisao_proxima = string.Empty;
        private clsOrcamento myRevisao_Proxima = null;

        private string mySebu_sopo_fkey = string.Empty;
        private clsTipo_Pedido_Venda myTipo_Pedido_Venda = null;

        private string mySebu_cpfpz_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Prazo myCRM_Previsao_Fechamento_Prazo = null;

        private string mySebu_cpfpb_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Probabilidade myCRM_Previsao_Fechamento_Probabilidade = null;

        /// <summary>
        /// Int32.MinValue here plays the role an empty string plays for the other keys.
        /// </summary>
        private int mySebu_ptran_id = Int32.MinValue;
        private clsPerfil_Transporte myPerfil_Transporte = null;
        #endregion

        /// <summary>
        /// The ConexaoSqlClient overload lets the lazy getters reuse the caller's connection while
        /// it is open. The other two overloads leave the connection to the base class.
        /// </summary>
        public clsOrcamento(clsSessao objSessao) : base(objSessao) { }
        public clsOrcamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrcamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Marks revisao_anterior as this budget's previous revision, then saves. Only its Pkey is
        /// copied into a placeholder built with a null session, because Salvar reads nothing else
        /// from myRevisao_Anterior. Reading Revisao_Anterior afterwards returns that placeholder
        /// instead of loading. revisao_anterior must not be null, since its Pkey is read directly.
        /// </summary>
        public void Salvar(clsOrcamento revisao_anterior)
        {
            this.myRevisao_Anterior = new clsOrcamento(null);
            this.myRevisao_Anterior.Pkey = revisao_anterior.Pkey;

            this.Salvar();
        }

        /// <summary>
        /// Chooses insert or update from ID, adds each column as a stored-procedure parameter, runs
        /// the procedure, and stores the returned key on insert. Blank optional keys are sent as
        /// DBNull, and some columns get fixed values whatever the object holds.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure myQy;

            // For example, a new object has ID Int32.MinValue and goes to the insert procedure. If
            // that procedure returns 42 in @chave, ID becomes 42, and the next Salvar runs the
            // update with @sebu_id 42.
            if (this.ID == Int32.MinValue)
            {
                myQy = new Stored_Procedure("sp_clsOrcamento_Salvar_Inserir");
                myQy.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // A new GUID is made here, overwriting any Pkey set earlier, for instance by
                // Existe_Pedido_Internet. It is parsed back so the parameter carries a Guid value.
                this.Pkey = System.Guid.NewGuid().ToString();
                myQy.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey));
                // The branch key goes into two parameters and the number into a third, and all
                // three exist only on insert.
                myQy.Adicionar_Parametro("@sebu_site", SqlDbType.Char, mySebu_Site);
                myQy.Adicionar_Parametro("@sebu_site_2", SqlDbType.Char, mySebu_Site);
                myQy.Adicionar_Parametro("@sebu_docu_numb", SqlDbType.VarChar, Numero);
            }
            else
            {
                myQy = new Stored_Procedure("sp_clsOrcamento_Salvar_Atualizar");
                // The update finds the row by ID alone; Pkey, branch and number are not sent.
                myQy.Adicionar_Parametro("@sebu_id", SqlDbType.Int, ID);
            }

            // The saving user comes from myUsuario, not from Usuario_Ultima_Alteracao, so each
            // save records whoever performs it.
            myQy.Adicionar_Parametro("@sebu_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            // The customer and movement-type keys are sent as they are, so an empty key reaches
            // the procedure as an empty string.
            myQy.Adicionar_Parametro("@sebu_cust_fkey", SqlDbType.Char, mySebu_Cust_Fkey);
            myQy.Adicionar_Parametro("@sebu_moty_fkey", SqlDbType.Char, mySebu_Moty_Fkey);

            // Optional keys follow this pattern: blank or whitespace gives DBNull, anything else
            // is sent as Char.
            if (!mySebu_final_cust_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_final_cust_fkey", SqlDbType.Char, mySebu_final_cust_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_final_cust_fkey", SqlDbType.Char, DBNull.Value);

            myQy.Adicionar_Parametro("@sebu_seri", SqlDbType.Char, mySebu_seri);
            // Data_Emissao is sent as it is, so an unset value goes as DateTime.MinValue.
            myQy.Adicionar_Parametro("@sebu_regi_date", SqlDbType.DateTime, Data_Emissao);
            myQy.Adicionar_Parametro("@sebu_valu", SqlDbType.Float, Valor_Total);
            myQy.Adicionar_Parametro("@sebu_desp_acce", SqlDbType.Money, Valor_Despesas_Acessorias);

            // An unset request date (MinValue) is turned into DBNull instead of being sent as a
            // date.
            if (Data_Solicitacao != DateTime.MinValue)
                myQy.Adicionar_Parametro("@sebu_data_solicitacao", SqlDbType.DateTime, Data_Solicitacao);
            else
                myQy.Adicionar_Parametro("@sebu_data_solicitacao", SqlDbType.DateTime, DBNull.Value);

            myQy.Adicionar_Parametro("@sebu_disc_perc", SqlDbType.Float, Desconto_Percentual);
            myQy.Adicionar_Parametro("@sebu_disc_valo", SqlDbType.Money, Desconto_Valor);
            myQy.Adicionar_Parametro("@sebu_carr_valo", SqlDbType.Money, Valor_Frete);
            myQy.Adicionar_Parametro("@sebu_seguro_valo", SqlDbType.Money, Valor_Seguro);
            // Seller 1 has no DBNull fallback, while the three optional sellers below do.
            myQy.Adicionar_Parametro("@sebu_sell_fkey", SqlDbType.Char, mySebu_Sell_Fkey);

            if (!mySebu_Sell2_Fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_sell2_fkey", SqlDbType.Char, mySebu_Sell2_Fkey);
            else
                myQy.Adicionar_Parametro("@sebu_sell2_fkey", SqlDbType.Char, DBNull.Value);

            if (!mySebu_Sell3_Fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_sell3_fkey", SqlDbType.Char, mySebu_Sell3_Fkey);
            else
                myQy.Adicionar_Parametro("@sebu_sell3_fkey", SqlDbType.Char, DBNull.Value);

            if (!mySebu_Sell4_Fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_sell4_fkey", SqlDbType.Char, mySebu_Sell4_Fkey);
            else
                myQy.Adicionar_Parametro("@sebu_sell4_fkey", SqlDbType.Char, DBNull.Value);

            // A constant false, not read from any property.
            myQy.Adicionar_Parametro("@sebu_sepa", SqlDbType.Bit, false);
            // The issuing seller's key is sent as it is, with no blank check.
            myQy.Adicionar_Parametro("@sebu_sell_efet_fkey", SqlDbType.Char, mySebu_efet_fkey);

            if (!mySebu_tall_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_tall_fkey", SqlDbType.Char, mySebu_tall_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_tall_fkey", SqlDbType.Char, DBNull.Value);

            // A fixed literal account key, sent on every save whatever the object holds.
            myQy.Adicionar_Parametro("@sebu_acco_fkey", SqlDbType.Char, "01001001");

            if (!mySebu_cafl_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_cafl_fkey", SqlDbType.Char, mySebu_cafl_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_cafl_fkey", SqlDbType.Char, DBNull.Value);

            if (!mySebu_carr_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_carr_fkey", SqlDbType.Char, mySebu_carr_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_carr_fkey", SqlDbType.Char, DBNull.Value);

            // The freight code from SPED_Tipo_Frete is sent as the raw string, with no blank
            // check.
            myQy.Adicionar_Parametro("@sebu_carr_paid", SqlDbType.Char, mySebu_carr_paid);
            myQy.Adicionar_Parametro("@sebu_carr_placa", SqlDbType.Char, Transporte_Veiculo_Placa);
            myQy.Adicionar_Parametro("@sebu_carr_placa_uf", SqlDbType.Char, Transporte_Veiculo_Placa_UF);
            myQy.Adicionar_Parametro("@sebu_carr_adrr", SqlDbType.VarChar, Transportadora_Endereco_Logradouro);
            myQy.Adicionar_Parametro("@sebu_carr_numb", SqlDbType.Char, Transportadora_Endereco_Numero);
            myQy.Adicionar_Parametro("@sebu_carr_comp", SqlDbType.VarChar, Transportadora_Endereco_Complemento);
            myQy.Adicionar_Parametro("@sebu_carr_zip", SqlDbType.Char, Transportadora_Endereco_CEP);
            myQy.Adicionar_Parametro("@sebu_carr_neib", SqlDbType.VarChar, Transportadora_Endereco_Bairro);
            myQy.Adicionar_Parametro("@sebu_carr_city", SqlDbType.VarChar, Transportadora_Endereco_Cidade);
            myQy.Adicionar_Parametro("@sebu_carr_stat", SqlDbType.Char, Transportadora_Endereco_UF);
            myQy.Adicionar_Parametro("@sebu_carr_docu_01", SqlDbType.VarChar, Transportadora_Endereco_CPF_CNPJ);
            myQy.Adicionar_Parametro("@sebu_carr_docu_02", SqlDbType.VarChar, Transportadora_Endereco_IE);
            // Doubles are passed as Decimal parameters; any rounding follows the stored
            // procedure's column types.
            myQy.Adicionar_Parametro("@sebu_carr_qty", SqlDbType.Decimal, Transporte_Quantidade);
            myQy.Adicionar_Parametro("@sebu_carr_espe", SqlDbType.VarChar, Transporte_Especie);
            myQy.Adicionar_Parametro("@sebu_carr_marc", SqlDbType.VarChar, Transporte_Marca);
            myQy.Adicionar_Parametro("@sebu_carr_nume", SqlDbType.VarChar, Transporte_Numeros);
            myQy.Adicionar_Parametro("@sebu_carr_peso_brut", SqlDbType.Decimal, Transporte_Peso_Bruto);
            myQy.Adicionar_Parametro("@sebu_carr_peso_liqu", SqlDbType.Decimal, Transporte_Peso_Liquido);
            myQy.Adicionar_Parametro("@sebu_carr_memo", SqlDbType.VarChar, Transporte_Obs_Frete);
            myQy.Adicionar_Parametro("@sebu_cust_retira", SqlDbType.Bit, Transporte_Cliente_Retira_EX_Works);
            myQy.Adicionar_Parametro("@sebu_contato_cliente", SqlDbType.VarChar, Contato_Cliente);
            myQy.Adicionar_Parametro("@sebu_contato_interno", SqlDbType.VarChar, Contato_Interno);

            if (!mySebu_mone_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_mone_fkey", SqlDbType.Char, mySebu_mone_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_mone_fkey", SqlDbType.Char, DBNull.Value);

            myQy.Adicionar_Parametro("@sebu_memo", SqlDbType.VarChar, Observacoes);
            myQy.Adicionar_Parametro("@sebu_memo_op", SqlDbType.VarChar, Observacoes_Ordem_Producao);
            myQy.Adicionar_Parametro("@sebu_local_retirada", SqlDbType.VarChar, Observacoes_Local_Retirada);
            myQy.Adicionar_Parametro("@sebu_memo_icms", SqlDbType.VarChar, Observacoes_ICMS);
            myQy.Adicionar_Parametro("@sebu_memo_ipi", SqlDbType.VarChar, Observacoes_IPI);
            myQy.Adicionar_Parametro("@sebu_prazo_entrega", SqlDbType.VarChar, Observacoes_Prazo_Entrega);
            myQy.Adicionar_Parametro("@sebu_certificado", SqlDbType.VarChar, Observacoes_Certificado_Qualidade);
            myQy.Adicionar_Parametro("@sebu_embalagem", SqlDbType.VarChar, Observacoes_Embalagem);
            myQy.Adicionar_Parametro("@sebu_garantia", SqlDbType.VarChar, Observacoes_Garantia);
            myQy.Adicionar_Parametro("@sebu_comissao_memo", SqlDbType.VarChar, Observacoes_Comissao);
            myQy.Adicionar_Parametro("@sebu_validade", SqlDbType.VarChar, Observacoes_Validade);

            // A constant zero, not taken from the object.
            myQy.Adicionar_Parametro("@sebu_fina_perc", SqlDbType.Decimal, 0);

            // Reads the cached revision object, not mySebu_revisao_anterior. See Revisao_Anterior
            // for when this cache is null.
            if (myRevisao_Anterior != null)
                myQy.Adicionar_Parametro("@sebu_revisao_anterior", SqlDbType.UniqueIdentifier, myRevisao_Anterior.Pkey);
            else
                myQy.Adicionar_Parametro("@sebu_revisao_anterior", SqlDbType.UniqueIdentifier, DBNull.Value);

            myQy.Adicionar_Parametro("@sebu_print_icms_incluso", SqlDbType.Bit, this.Imprimir_Unitario_ICMS_Incluso);
            myQy.Adicionar_Parametro("@sebu_print_ipi_incluso", SqlDbType.Bit, this.Imprimir_Unitario_IPI_Incluso);

            // Fixed base percentages of 100, 0, 0 and 0. They do not come from
            // Comissao_Participacao_V1 to V4, which are sent further down.
            myQy.Adicionar_Parametro("@sebu_cust_comissao_base_perc", SqlDbType.Decimal, 100);
            myQy.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v2", SqlDbType.Decimal, 0);
            myQy.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v3", SqlDbType.Decimal, 0);
            myQy.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v4", SqlDbType.Decimal, 0);

            if (!mySebu_sopo_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_sopo_fkey", SqlDbType.Char, mySebu_sopo_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_sopo_fkey", SqlDbType.Char, DBNull.Value);

            // The foreign-currency amounts are sent unconditionally.
            myQy.Adicionar_Parametro("@sebu_carr_valo_moeda_estrangeira", SqlDbType.Money, this.Frete_Valor_Moeda_Estrangeira);
            myQy.Adicionar_Parametro("@sebu_desp_acce_moeda_estrangeira", SqlDbType.Money, this.Despesa_Acessoria_Valor_Moeda_Estrangeira);
            myQy.Adicionar_Parametro("@sebu_seguro_moeda_estrangeira", SqlDbType.Money, this.Seguro_Valor_Moeda_Estrangeira);

            myQy.Adicionar_Parametro("@sebu_cust_deli_adrr", SqlDbType.VarChar, Entrega_Endereco_Logradouro);
            myQy.Adicionar_Parametro("@sebu_cust_deli_numb", SqlDbType.VarChar, Entrega_Endereco_Numero);
            myQy.Adicionar_Parametro("@sebu_cust_deli_comp", SqlDbType.VarChar, Entrega_Endereco_Compplemento);
            myQy.Adicionar_Parametro("@sebu_cust_deli_zip", SqlDbType.VarChar, Entrega_Endereco_CEP);
            myQy.Adicionar_Parametro("@sebu_cust_deli_neib", SqlDbType.VarChar, Entrega_Endereco_Bairro);
            myQy.Adicionar_Parametro("@sebu_cust_deli_city", SqlDbType.VarChar, Entrega_Endereco_Cidade);
            myQy.Adicionar_Parametro("@sebu_cust_deli_stat", SqlDbType.Char, Entrega_Endereco_UF);
            myQy.Adicionar_Parametro("@sebu_cust_deli_coun", SqlDbType.VarChar, Entrega_Endereco_Pais);

            myQy.Adicionar_Parametro("@sebu_memo_interno", SqlDbType.VarChar, Observacoes_Internas);
            myQy.Adicionar_Parametro("@sebu_cust_desc", SqlDbType.VarChar, Cliente_Consumidor_Nome);
            myQy.Adicionar_Parametro("@sebu_cust_phon", SqlDbType.VarChar, Cliente_Consumidor_Telefone);
            // A constant DBNull, independent of the object.
            myQy.Adicionar_Parametro("@sebu_pobe_fkey", SqlDbType.Char, DBNull.Value);

            if (!mySebu_cana_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_cana_fkey", SqlDbType.Char, mySebu_cana_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_cana_fkey", SqlDbType.Char, DBNull.Value);

            // A constant DBNull, followed by each seller's rate and share taken from the
            // properties.
            myQy.Adicionar_Parametro("@sebu_clend_id", SqlDbType.Int, DBNull.Value);
            myQy.Adicionar_Parametro("@sebu_sell_1_comissao_perc", SqlDbType.Decimal, this.Comissao_Aliquota_V1);
            myQy.Adicionar_Parametro("@sebu_sell_2_comissao_perc", SqlDbType.Decimal, this.Comissao_Aliquota_V2);
            myQy.Adicionar_Parametro("@sebu_sell_3_comissao_perc", SqlDbType.Decimal, this.Comissao_Aliquota_V3);
            myQy.Adicionar_Parametro("@sebu_sell_4_comissao_perc", SqlDbType.Decimal, this.Comissao_Aliquota_V4);
            myQy.Adicionar_Parametro("@sebu_sell_1_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V1);
            myQy.Adicionar_Parametro("@sebu_sell_2_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V2);
            myQy.Adicionar_Parametro("@sebu_sell_3_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V3);
            myQy.Adicionar_Parametro("@sebu_sell_4_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V4);

            if (!mySebu_redespacho_carr_fkey.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_redespacho_carr_fkey", SqlDbType.Char, mySebu_redespacho_carr_fkey);
            else
                myQy.Adicionar_Parametro("@sebu_redespacho_carr_fkey", SqlDbType.Char, DBNull.Value);

            // Turns the int sentinel into DBNull. Otherwise the profile ID goes as an Int.
            if (mySebu_ptran_id != Int32.MinValue)
                myQy.Adicionar_Parametro("@sebu_ptran_id", SqlDbType.Int, mySebu_ptran_id);
            else
                myQy.Adicionar_Parametro("@sebu_ptran_id", SqlDbType.Int, DBNull.Value);

            // Constants sent on every save and not read from any property.
            myQy.Adicionar_Parametro("@sebu_data_fat_programado", SqlDbType.DateTime, DBNull.Value);
            myQy.Adicionar_Parametro("@sebu_emitente_comissao_cust_fkey", SqlDbType.Char, DBNull.Value);
            myQy.Adicionar_Parametro("@sebu_emitente_comissao_percentual", SqlDbType.Decimal, 0);
            myQy.Adicionar_Parametro("@sebu_cust_deli_cpf_cnpj", SqlDbType.VarChar, string.Empty);
            myQy.Adicionar_Parametro("@sebu_cust_deli_entrega_xml", SqlDbType.Bit, false);
            myQy.Adicionar_Parametro("@sebu_cust_deli_ident", SqlDbType.VarChar, string.Empty);
            myQy.Adicionar_Parametro("@sebu_crass_id", SqlDbType.Int, DBNull.Value);
            myQy.Adicionar_Parametro("@sebu_orca_refe", SqlDbType.VarChar, this.Referencia_Cliente);
            myQy.Adicionar_Parametro("@sebu_bupo_fkey", SqlDbType.Char, DBNull.Value);
            myQy.Adicionar_Parametro("@sebu_nome_pgto", SqlDbType.VarChar, string.Empty);
            myQy.Adicionar_Parametro("@sebu_aprovado", SqlDbType.Bit, 1);
            
            // Sent as Char here, while Existe_Pedido_Internet sends the same value as VarChar.
            myQy.Adicionar_Parametro("@sebu_pedido_internet_id", SqlDbType.Char, this.Numero_Pedido_Internet);

            if (!mySebu_cpfpz_id.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_cpfpz_id", SqlDbType.Char, mySebu_cpfpz_id);
            else
                myQy.Adicionar_Parametro("@sebu_cpfpz_id", SqlDbType.Char, DBNull.Value);

            if (!mySebu_cpfpb_id.IsNullOrWhiteSpace())
                myQy.Adicionar_Parametro("@sebu_cpfpb_id", SqlDbType.Char, mySebu_cpfpb_id);
            else
                myQy.Adicionar_Parametro("@sebu_cpfpb_id", SqlDbType.Char, DBNull.Value);

            // EXECUTAR O ACESSO BANCO.
            try
            {
                // A failure is translated through Erros.Traduzir_Erro and rethrown. ID stays as it
                // was, but on insert Pkey already holds the new GUID.
                myConexao.Executar_Stored_Procedure(myQy);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // APÓS A EXECUÇÃO DO BANCO.
            if (this.ID == Int32.MinValue)
            {
                // ID is set only after the procedure succeeds, from the @chave return value.
                // myCarregado is set on insert only; the update path leaves it unchanged.
                this.ID = Convert.ToInt32(myQy.Retorno_Valor);
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Loads by ID, or by Pkey when ID is unset, through one procedure that gets the unused key
        /// as DBNull. If a row is found it overwrites every field and returns true. Otherwise it
        /// leaves the object unchanged and returns false.
        /// </summary>
        public bool Carregar()
        {
            // VALIDAR OS CAMPOS INFORMADOS.
            if (String.IsNullOrWhiteSpace(this.Pkey) && this.ID == Int32.MinValue)
            {
                // Fails before any query when neither key is set, through the same error
                // translation the database calls use.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            Stored_Procedure myQy = new Stored_Procedure("sp_clsOrcamento_Carregar_ID");

            if (this.ID != Int32.MinValue)
            {
                // ID wins when both keys are set, so a stale Pkey is ignored.
                myQy.Adicionar_Parametro("@sebu_id", SqlDbType.Int, this.ID);
                myQy.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            else
            {
                myQy.Adicionar_Parametro("@sebu_id", SqlDbType.Int, DBNull.Value);
                // Guid.Parse runs outside the try block, so a malformed Pkey throws
                // FormatException untranslated.
                myQy.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.Pkey));
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(myQy, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // Only the first table is read. When several rows come back, _Carregar_Campos uses the
            // first.
            if (myQy.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQy.Retorno_DataSet);
            }

            var ret = myQy.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed, because nothing is read from
            // it afterwards.
            myQy.Retorno_DataSet.Dispose();
            myQy = null;

            return ret;
        }

        /// <summary>
        /// Copies the first row into the properties and keys. DBNull text columns become empty
        /// strings through ToString, which the IsNullOrWhiteSpace checks then treat as absent.
        /// Numeric, date and bool columns go through Convert and need a value in the row.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow myRow;
            myRow = dsQry.Tables[0].Rows[0];


            // ID and Pkey are both taken from the row, so a load by Pkey also fills ID and later
            // saves take the update path.
            this.ID = Convert.ToInt32(myRow["sebu_id"]);
            this.Pkey = myRow["sebu_pkey"].ToString();
            this.Data_Emissao = Convert.ToDateTime(myRow["sebu_regi_date"]);
            this.Data_Solicitacao = Convert.ToDateTime(myRow["sebu_data_solicitacao"]);
            this.Numero = myRow["sebu_docu_numb"].ToString();
            this.Contato_Cliente = myRow["sebu_contato_cliente"].ToString();
            this.Contato_Interno = myRow["sebu_contato_interno"].ToString();
            this.Valor_IPI = Convert.ToDouble(myRow["sebu_ipi_valo"]);
            this.Valor_Despesas_Acessorias = Convert.ToDouble(myRow["sebu_desp_acce"]);
            this.Valor_Frete = Convert.ToDouble(myRow["sebu_carr_valo"]);
            this.Valor_Seguro = Convert.ToDouble(myRow["sebu_seguro_valo"]);
            this.Desconto_Percentual = Convert.ToDouble(myRow["sebu_disc_perc"]);
            this.Desconto_Valor = Convert.ToDouble(myRow["sebu_disc_valo"]);
            this.Valor_Total = Convert.ToDouble(myRow["sebu_valu"]);

            this.Observacoes = myRow["sebu_memo"].ToString();
            this.Observacoes_Internas = myRow["sebu_memo_interno"].ToString();
            this.Observacoes_Ordem_Producao = myRow["sebu_memo_op"].ToString();
            this.Observacoes_Local_Retirada = myRow["sebu_local_retirada"].ToString();
            this.Observacoes_ICMS = myRow["sebu_memo_icms"].ToString();
            this.Observacoes_IPI = myRow["sebu_memo_ipi"].ToString();
            this.Observacoes_Embalagem = myRow["sebu_embalagem"].ToString();
            this.Observacoes_Garantia = myRow["sebu_garantia"].ToString();
            this.Observacoes_Comissao = myRow["sebu_comissao_memo"].ToString();
            this.Observacoes_Certificado_Qualidade = myRow["sebu_certificado"].ToString();
            this.Observacoes_Prazo_Entrega = myRow["sebu_prazo_entrega"].ToString();
            this.Observacoes_Validade = myRow["sebu_validade"].ToString();
            this.Imprimir_Unitario_ICMS_Incluso = Convert.ToBoolean(myRow["sebu_print_icms_incluso"]);
            this.Imprimir_Unitario_IPI_Incluso = Convert.ToBoolean(myRow["sebu_print_ipi_incluso"]);
            this.Numero_Pedido_Internet = myRow["sebu_pedido_internet_id"].ToString();

            this.Cliente_Consumidor_Nome = myRow["sebu_cust_desc"].ToString();
            this.Cliente_Consumidor_Telefone = myRow["sebu_cust_phon"].ToString();

            this.Transporte_Veiculo_Placa = myRow["sebu_carr_placa"].ToString();
            this.Transporte_Veiculo_Placa_UF = myRow["sebu_carr_placa_uf"].ToString();
            this.Transporte_Quantidade = Convert.ToDouble(myRow["sebu_carr_qty"]);
            this.Transporte_Especie = myRow["sebu_carr_espe"].ToString();
            this.Transporte_Marca = myRow["sebu_carr_marc"].ToString();
            this.Transporte_Numeros = myRow["sebu_carr_nume"].ToString();
            this.Transporte_Peso_Bruto = Convert.ToDouble(myRow["sebu_carr_peso_brut"]);
            this.Transporte_Peso_Liquido = Convert.ToDouble(myRow["sebu_carr_peso_liqu"]);
            this.Transporte_Obs_Frete = myRow["sebu_carr_memo"].ToString();
            this.Transporte_Cliente_Retira_EX_Works = Convert.ToBoolean(myRow["sebu_cust_retira"]);
            this.Transportadora_Endereco_Logradouro = myRow["sebu_carr_adrr"].ToString();
            // Char columns come back padded with spaces, so Numero and UF are trimmed.
            this.Transportadora_Endereco_Numero = myRow["sebu_carr_numb"].ToString().Trim();
            this.Transportadora_Endereco_Complemento = myRow["sebu_carr_comp"].ToString();
            this.Transportadora_Endereco_CEP = myRow["sebu_carr_zip"].ToString();

            this.Transportadora_Endereco_Bairro = myRow["sebu_carr_neib"].ToString();
            this.Transportadora_Endereco_Cidade = myRow["sebu_carr_city"].ToString();
            this.Transportadora_Endereco_UF = myRow["sebu_carr_stat"].ToString().Trim();
            this.Transportadora_Endereco_CPF_CNPJ = myRow["sebu_carr_docu_01"].ToString();
            this.Transportadora_Endereco_IE = myRow["sebu_carr_docu_02"].ToString();

            this.Entrega_Endereco_Logradouro = myRow["sebu_cust_deli_adrr"].ToString();
            this.Entrega_Endereco_Numero = myRow["sebu_cust_deli_numb"].ToString();
            this.Entrega_Endereco_Compplemento = myRow["sebu_cust_deli_comp"].ToString();
            this.Entrega_Endereco_CEP = myRow["sebu_cust_deli_zip"].ToString();
            this.Entrega_Endereco_Bairro = myRow["sebu_cust_deli_neib"].ToString();
            this.Entrega_Endereco_Cidade = myRow["sebu_cust_deli_city"].ToString();
            this.Entrega_Endereco_UF = myRow["sebu_cust_deli_stat"].ToString();
            this.Entrega_Endereco_Pais = myRow["sebu_cust_deli_coun"].ToString();

            this.Referencia_Cliente = myRow["sebu_orca_refe"].ToString();

            this.Frete_Valor_Moeda_Estrangeira = Convert.ToDouble(myRow["sebu_carr_valo_moeda_estrangeira"]);
            this.Despesa_Acessoria_Valor_Moeda_Estrangeira = Convert.ToDouble(myRow["sebu_desp_acce_moeda_estrangeira"]);
            this.Seguro_Valor_Moeda_Estrangeira = Convert.ToDouble(myRow["sebu_seguro_moeda_estrangeira"]);

            this.Comissao_Aliquota_V1 = Convert.ToDouble(myRow["sebu_sell_1_comissao_perc"]);
            this.Comissao_Aliquota_V2 = Convert.ToDouble(myRow["sebu_sell_2_comissao_perc"]);
            this.Comissao_Aliquota_V3 = Convert.ToDouble(myRow["sebu_sell_3_comissao_perc"]);
            this.Comissao_Aliquota_V4 = Convert.ToDouble(myRow["sebu_sell_4_comissao_perc"]);
            this.Comissao_Participacao_V1 = Convert.ToDouble(myRow["sebu_sell_1_participacao_perc"]);
            this.Comissao_Participacao_V2 = Convert.ToDouble(myRow["sebu_sell_2_participacao_perc"]);
            this.Comissao_Participacao_V3 = Convert.ToDouble(myRow["sebu_sell_3_participacao_perc"]);
            this.Comissao_Participacao_V4 = Convert.ToDouble(myRow["sebu_sell_4_participacao_perc"]);

            #region Lazy Loading
            // Each key is replaced and its cache cleared, so an object read under the previous row
            // is not returned for the new one. For example, reloading a different budget into the
            // same instance forces Cliente to load the new customer on its next read.
            this.mySebu_Cust_Fkey = myRow["sebu_cust_fkey"].ToString();
            this.myCliente = null;

            this.mySebu_final_cust_fkey = myRow["sebu_final_cust_fkey"].ToString();
            this.myCliente_Final_Indireto = null;

            this.mySebu_carr_fkey = myRow["sebu_carr_fkey"].ToString();
            this.myTransportadora = null;

            this.mySebu_redespacho_carr_fkey = myRow["sebu_redespacho_carr_fkey"].ToString();
            this.myRedespacho = null;

            this.mySebu_Sell_Fkey = myRow["sebu_sell_fkey"].ToString();
            this.myVendedor_1 = null;
            this.mySebu_Sell2_Fkey = myRow["sebu_sell2_fkey"].ToString();
            this.myVendedor_2 = null;
            this.mySebu_Sell3_Fkey = myRow["sebu_sell3_fkey"].ToString();
            this.myVendedor_3 = null;
            this.mySebu_Sell4_Fkey = myRow["sebu_sell4_fkey"].ToString();
            this.myVendedor_4 = null;

            this.mySebu_efet_fkey = myRow["sebu_sell_efet_fkey"].ToString();
            this.myVendedor_Emitente = null;

            this.mySebu_Site = myRow["sebu_site"].ToString();
            this.myFilial = null;

            this.mySebu_Moty_Fkey = myRow["sebu_moty_fkey"].ToString();
            this.myTipo_Movimento = null;

            this.mySebu_carr_paid = myRow["sebu_carr_paid"].ToString();
            this.mySPED_Tipo_Frete = null;

            this.mySebu_cafl_fkey = myRow["sebu_cafl_fkey"].ToString();
            this.myConta_Fluxo_Caixa = null;

            this.mySebu_tall_fkey = myRow["sebu_tall_fkey"].ToString();
            this.myCondicao_Pagamento = null;

            this.mySebu_seri = myRow["sebu_seri"].ToString();
            this.mySerie_Fiscal = null;

            this.mySebu_mone_fkey = myRow["sebu_mone_fkey"].ToString();
            this.myMoeda_Estrangeira = null;

            this.mySebu_cuse_fkey = myRow["sebu_cuse_fkey"].ToString();
            this.myUsuario_Ultima_Alteracao = null;

            this.mySebu_cana_fkey = myRow["sebu_cana_fkey"].ToString();
            this.myCRM_Canal_Relacionamento = null;

            this.mySebu_sopo_fkey = myRow["sebu_sopo_fkey"].ToString();
            this.myTipo_Pedido_Venda = null;

            this.mySebu_cpfpz_id = myRow["sebu_cpfpz_id"].ToString();
            this.myCRM_Previsao_Fechamento_Prazo = null;

            this.mySebu_cpfpb_id = myRow["sebu_cpfpb_id"].ToString();
            this.myCRM_Previsao_Fechamento_Probabilidade = null;

            // Clearing myRevisao_Anterior here means a later Salvar sends DBNull for the previous
            // revision unless Revisao_Anterior is read first.
            this.mySebu_revisao_anterior = myRow["sebu_revisao_anterior"].ToString();
            this.myRevisao_Anterior = null;
            this.mySebu_revisao_proxima = myRow["sebu_revisao_proxima"].ToString();
            this.myRevisao_Proxima = null;

            // The int key cannot go through ToString like the string keys, so DBNull is checked
            // explicitly and mapped to Int32.MinValue.
            if (!myRow["sebu_ptran_id"].Equals(DBNull.Value))
                mySebu_ptran_id = Convert.ToInt32(myRow["sebu_ptran_id"]);
            else
                mySebu_ptran_id = Int32.MinValue;

            this.myPerfil_Transporte = null;
            #endregion

            // Marked as loaded only after every field has been assigned, so a conversion error
            // leaves myCarregado unchanged.
            this.myCarregado = true;
        }

        /// <summary>
        /// Looks for a budget with this Numero_Pedido_Internet. On a match it copies only that
        /// budget's Pkey. If ID is still unset, a following Carregar then loads the full record by
        /// that Pkey; other fields stay untouched here.
        /// </summary>
        public bool Existe_Pedido_Internet()
        {
            // VALIDAR OS CAMPOS INFORMADOS.
            if (String.IsNullOrWhiteSpace(this.Numero_Pedido_Internet))
            {
                // Fails before querying when Numero_Pedido_Internet is blank.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }

            Stored_Procedure myQy = new Stored_Procedure("sp_EVRANO_clsOrcamento_Existe_Pedido_Internet");

            myQy.Adicionar_Parametro("@sebu_pedido_internet_id", SqlDbType.VarChar, this.Numero_Pedido_Internet);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQy, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // With several matches, the first row's Pkey is taken.
            if (myQy.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this.Pkey = myQy.Retorno_DataSet.Tables[0].Rows[0]["sebu_pkey"].ToString();
            }

            var ret = myQy.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myQy.Retorno_DataSet.Dispose();
            myQy = null;

            return ret;
        }

        /// <summary>
        /// Updates a single column without going through any instance. It runs on the caller's
        /// connection, parses sID as a GUID, and lets exceptions propagate without
        /// Erros.Traduzir_Erro. No cached clsOrcamento is refreshed.
        /// </summary>
        public static void Atualizar_Posicao_Orcamento(ConexaoSqlClient objConexao, string sID, clsPosicao_Orcamento objPosicao)
        {
            Stored_Procedure myQy = new Stored_Procedure("sp_clsOrcamento_Atualizar_Posicao_Orcamento");
            myQy.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sID));
            // The position is passed by its ID as Char.
            myQy.Adicionar_Parametro("@bupo_pkey", SqlDbType.Char, objPosicao.ID);
            objConexao.Executar_Stored_Procedure(myQy);
        }

        /// <summary>
        /// Writes the prazo column from the object's int ID, by the budget's GUID, on the caller's
        /// connection.
        /// </summary>
        public static void Atualizar_CRM_Previsao_Fechamento_Prazo(ConexaoSqlClient objConexao, string sID, clsCRM_Previsao_Fechamento_Prazo objCRM_Previsao_Fechamento_Prazo)
        {
            Stored_Procedure myQy = new Stored_Procedure("sp_clsOrcamento_Atualizar_CRM_Previsao_Fechamento_Prazo");
            myQy.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sID));
            myQy.Adicionar_Parametro("@cpfpz_id", SqlDbType.Int, objCRM_Previsao_Fechamento_Prazo.ID);
            objConexao.Executar_Stored_Procedure(myQy);
        }

        /// <summary>
        /// Writes the probability column from the object's int ID. Like its siblings, it does not
        /// translate errors.
        /// </summary>
        public static void Atualizar_CRM_Previsao_Fechamento_Probabilidade(ConexaoSqlClient objConexao, string sID, clsCRM_Previsao_Fechamento_Probabilidade objCRM_Previsao_Fechamento_Probabilidade)
        {
            Stored_Procedure myQy = new Stored_Procedure("sp_clsOrcamento_Atualizar_CRM_Previsao_Fechamento_Probabilidade");
            myQy.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sID));
            myQy.Adicionar_Parametro("@cpfpb_id", SqlDbType.Int, objCRM_Previsao_Fechamento_Probabilidade.ID);
            objConexao.Executar_Stored_Procedure(myQy);
        }

        /// <summary>
        /// Needs the cached myFilial, not just the key. After Carregar, myFilial is null even
        /// though mySebu_Site is set, so this throws unless Filial was read or assigned first. It
        /// delegates to clsPedido_Compra.Pegar_Proximo_Numero on this object's connection.
        /// </summary>
        public string Pegar_Proximo_Numero()
        {
            if (this.myFilial == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            }
            return clsPedido_Compra.Pegar_Proximo_Numero(this.myConexao, this.myFilial);
        }

        /// <summary>
        /// Runs the numbering procedure for the given branch and returns Proximo_Numero from the
        /// first row as a string. With no rows, Rows[0] throws, and errors are not translated here.
        /// </summary>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao, clsFilial objFilial)
        {
            Stored_Procedure myQy = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Proximo_Numero");
            myQy.Adicionar_Parametro("@buyo_site", SqlDbType.Char, objFilial.ID);

            objConexao.Carregar_Stored_Procedure(myQy, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            return myQy.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }
    }
}
