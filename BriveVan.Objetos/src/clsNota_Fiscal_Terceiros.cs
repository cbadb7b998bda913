/*
 * Loads, caches and saves one incoming fiscal document held as a row of Fiscal_Document_In, using
 * stored procedures and queries on the connection inherited from ClasseBase. Carregar and
 * Carregar_Por_Numero fetch the row and pass it to _Carregar_Campos. That method copies scalar
 * columns directly, but for related records it keeps only their foreign keys and clears the cached
 * objects. Related records (model, branch, movement type, warehouse, SPED codes) and the child
 * lists (items, complementary info, payable titles, referenced notes, linked CT-es) load lazily on
 * first property read. Salvar inserts while ID is still int.MinValue and updates otherwise,
 * reading back the generated ID and Pkey after an insert. Most child loaders key on Pkey, so a
 * record should be loaded or saved before its collections are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using BriveVan.Objetos.NFe;
using BriveVan.Objetos.SPED;
using System.Data;
using System.IO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are used throughout but not declared in this non-partial
    /// class, so they come from ClasseBase. Every child object created here receives the same
    /// session, and while loading it also receives the same connection.
    /// </summary>
    public class clsNota_Fiscal_Terceiros : ClasseBase
    {
        #region Enums e Sub-Classes

        #region Enums

        /// <summary>
        /// Result type of Pegar_Indicador_Forma_Pagamento. The numbers 0, 1 and 2 are set
        /// explicitly, so any code that stores or compares these members as integers depends on
        /// those values staying fixed.
        /// </summary>
        public enum eNFe_IndPag
        {
            A_Vista = 0
            , A_Prazo = 1
            , Outros = 2
        }

        #endregion

        #endregion

        #region Propriedades Públicas

        #region Coleções

        /// <summary>
        /// Null means not loaded yet. The getter fills it on first read and then keeps returning
        /// the same list, so changes callers make to it persist in memory. Nothing in this class
        /// resets it, so a later Carregar does not refresh the items; the same holds for the other
        /// lists below.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros_Item> myItens_Nota;
        public List<clsNota_Fiscal_Terceiros_Item> Itens_Nota
        {
            get
            {
                if (myItens_Nota == null)
                {
                    _Carregar_Itens();
                }

                return myItens_Nota;
            }

        }

        /// <summary>
        /// Filled by _Carregar_Informacoes_Complementares, which queries by Pkey. Reading it while
        /// Pkey is still empty caches the result of a query with an empty key.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros_Info_Complementar> myInformacoes_Complementares;
        public List<clsNota_Fiscal_Terceiros_Info_Complementar> Informacoes_Complementares
        {
            get
            {
                if (myInformacoes_Complementares == null)
                {
                    _Carregar_Informacoes_Complementares();
                }

                return myInformacoes_Complementares;
            }

        }

        /// <summary>
        /// Filled lazily with one clsTitulo_Pagar per row returned for this note's Pkey. It stays
        /// cached for the lifetime of the object.
        /// </summary>
        private List<clsTitulo_Pagar> myTitulos_Pagar;
        public List<clsTitulo_Pagar> Titulos_Pagar
        {
            get
            {
                if (myTitulos_Pagar == null)
                {
                    _Carregar_Titulos();
                }

                return myTitulos_Pagar;
            }

        }

        /// <summary>
        /// Each entry wraps either an own-issued note or another third-party note, never both.
        /// _Carregar_Notas_Referenciadas decides which one when a row carries both keys.
        /// </summary>
        private List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas;
        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas
        {
            get
            {
                if (myNotas_Fiscais_Referenciadas == null)
                {
                    _Carregar_Notas_Referenciadas();
                }
                return myNotas_Fiscais_Referenciadas;
            }
        }

        #endregion

        #region Objetos

        /// <summary>
        /// Every constructor sets this to a fresh, empty emitter and _Carregar_Campos replaces it.
        /// That is why code in this class reads Emitente.Cliente and Emitente.Fornecedor without
        /// first testing Emitente for null.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Emitente Emitente { get; set; }
        /// <summary>
        /// Null on a new object, but after _Carregar_Campos it always holds an object. A row
        /// without a key produces an empty clsChave_Acesso, so a later Salvar sends that object's
        /// Chave_Acesso value instead of DBNull.
        /// </summary>
        public clsChave_Acesso Chave_Acesso { get; set; }

        /// <summary>
        /// Foreign key kept next to the cached SPED object. _Carregar_Campos sets only this key and
        /// nulls the cache, and the getter below turns the key into an object when it is first
        /// needed.
        /// </summary>
        private string myFiin_sccee_id = String.Empty;
        /// <summary>
        /// Returns null when no key is stored. Otherwise it loads the object once. When the shared
        /// connection is open, the lookup reuses it and leaves it open. When it is closed, the
        /// object gets its own connection from the connection string, and that connection is closed
        /// right after Carregar, so nothing stays open. Every lazily loaded reference below follows
        /// this same pattern.
        /// </summary>
        public clsSPED_Classe_Consumo_Energia_Eletrica SPED_Classe_Consumo_Energia_Eletrica
        {
            get
            {
                if (mySPED_Classe_Consumo_Energia_Eletrica == null)
                {
                    if (!String.IsNullOrWhiteSpace(myFiin_sccee_id))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySPED_Classe_Consumo_Energia_Eletrica = new clsSPED_Classe_Consumo_Energia_Eletrica(mySessao, myConexao);
                            mySPED_Classe_Consumo_Energia_Eletrica.ID = myFiin_sccee_id;
                            mySPED_Classe_Consumo_Energia_Eletrica.Carregar();
                        }
                        else
                        {
                            mySPED_Classe_Consumo_Energia_Eletrica = new clsSPED_Classe_Consumo_Energia_Eletrica(mySessao, myConexao.String_Conexao);
                            mySPED_Classe_Consumo_Energia_Eletrica.ID = myFiin_sccee_id;
                            mySPED_Classe_Consumo_Energia_Eletrica.Carregar();
                            mySPED_Classe_Consumo_Energia_Eletrica.Conexao.Fechar();
                        }
                    }
                }

                return mySPED_Classe_Consumo_Energia_Eletrica;
            }
            // Keeps the key in step with the object, so Salvar and later lazy loads see the same
            // ID. Assigning null clears the key, and the getter then returns null instead of
            // loading.
            set
            {
                mySPED_Classe_Consumo_Energia_Eletrica = value;

                if (value != null)
                {
                    myFiin_sccee_id = mySPED_Classe_Consumo_Energia_Eletrica.ID;
                }
                else
                {
                    myFiin_sccee_id = String.Empty;
                }
            }

        }

        /// <summary>
        /// Gas consumption class, loaded lazily and kept in step with its key exactly as the energy
        /// consumption class above.
        /// </summary>
        private string myFiin_sccgs_id = String.Empty;
        public clsSPED_Classe_Consumo_Gas SPED_Classe_Consumo_Gas
        {
            get
            {
                if (mySPED_Classe_Consumo_Gas == null)
                {
                    if (!(String.IsNullOrWhiteSpace(myFiin_sccgs_id)))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySPED_Classe_Consumo_Gas = new clsSPED_Classe_Consumo_Gas(mySessao, myConexao);
                            mySPED_Classe_Consumo_Gas.ID = myFiin_sccgs_id;
                            mySPED_Classe_Consumo_Gas.Carregar();
                        }
                        else
                        {
                            mySPED_Classe_Consumo_Gas = new clsSPED_Classe_Consumo_Gas(mySessao, myConexao.String_Conexao);
                            mySPED_Classe_Consumo_Gas.ID = myFiin_sccgs_id;
                            mySPED_Classe_Consumo_Gas.Carregar();
                            mySPED_Classe_Consumo_Gas.Conexao.Fechar();
                        }
                    }
                }

                return mySPED_Classe_Consumo_Gas;
            }    
            set
            {
                mySPED_Classe_Consumo_Gas = value;

                if (value != null)
                {
                    myFiin_sccgs_id = mySPED_Classe_Consumo_Gas.ID;
                }
                else
                {
                    myFiin_sccgs_id = String.Empty;
                }
            }    
        }

        /// <summary>
        /// Water consumption class, with the same lazy load, connection handling and key
        /// synchronisation as the energy consumption class.
        /// </summary>
        private string myFiin_sccag_id = String.Empty;
        public clsSPED_Classe_Consumo_Agua SPED_Classe_Consumo_Agua
        {
            get
            {
                if (mySPED_Classe_Consumo_Agua == null)
                {
                    if (!String.IsNullOrWhiteSpace(myFiin_sccag_id))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySPED_Classe_Consumo_Agua = new clsSPED_Classe_Consumo_Agua(mySessao, myConexao);
                            mySPED_Classe_Consumo_Agua.ID = myFiin_sccag_id;
                            mySPED_Classe_Consumo_Agua.Carregar();
                        }
                        else
                        {
                            mySPED_Classe_Consumo_Agua = new clsSPED_Classe_Consumo_Agua(mySessao, myConexao.String_Conexao);
                            mySPED_Classe_Consumo_Agua.ID = myFiin_sccag_id;
                            mySPED_Classe_Consumo_Agua.Carregar();
                            mySPED_Classe_Consumo_Agua.Conexao.Fechar();
                        }
                    }
                }

                return mySPED_Classe_Consumo_Agua;
            }    
            set
            {
                mySPED_Classe_Consumo_Agua = value;

                if (value != null)
                {
                    myFiin_sccag_id = mySPED_Classe_Consumo_Agua.ID;
                }
                else
                {
                    myFiin_sccag_id = String.Empty;
                }
            }    
        }

        /// <summary>
        /// Electrical connection type code, loaded lazily from its key the same way; Salvar sends
        /// its ID or NULL.
        /// </summary>
        private string myFiin_sctpl_id = String.Empty;
        public clsSPED_Codigo_Tipo_Ligacao_Eletrica SPED_Codigo_Tipo_Ligacao_Eletrica
        {
            get
            {
                if (mySPED_Codigo_Tipo_Ligacao_Eletrica == null)
                {
                    if (!(String.IsNullOrWhiteSpace(myFiin_sctpl_id)))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySPED_Codigo_Tipo_Ligacao_Eletrica = new clsSPED_Codigo_Tipo_Ligacao_Eletrica(mySessao, myConexao);
                            mySPED_Codigo_Tipo_Ligacao_Eletrica.ID = myFiin_sctpl_id;
                            mySPED_Codigo_Tipo_Ligacao_Eletrica.Carregar();
                        }
                        else
                        {
                            mySPED_Codigo_Tipo_Ligacao_Eletrica = new clsSPED_Codigo_Tipo_Ligacao_Eletrica(mySessao, myConexao.String_Conexao);
                            mySPED_Codigo_Tipo_Ligacao_Eletrica.ID = myFiin_sctpl_id;
                            mySPED_Codigo_Tipo_Ligacao_Eletrica.Carregar();
                            mySPED_Codigo_Tipo_Ligacao_Eletrica.Conexao.Fechar();
                        }
                    }
                }

                return mySPED_Codigo_Tipo_Ligacao_Eletrica;
            }    
            set
            {
                mySPED_Codigo_Tipo_Ligacao_Eletrica = value;

                if (value != null)
                {
                    myFiin_sctpl_id = mySPED_Codigo_Tipo_Ligacao_Eletrica.ID;
                }
                else
                {
                    myFiin_sctpl_id = String.Empty;
                }
            }    
        }

        /// <summary>
        /// Voltage group code, loaded lazily from its key the same way; Salvar sends its ID or
        /// NULL.
        /// </summary>
        private string myFiin_scgrt_id = String.Empty;
        public clsSPED_Codigo_Grupo_Tensao SPED_Codigo_Grupo_Tensao
        {
            get
            {
                if (mySPED_Codigo_Grupo_Tensao == null)
                {
                    if (!(String.IsNullOrWhiteSpace(myFiin_scgrt_id)))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySPED_Codigo_Grupo_Tensao = new clsSPED_Codigo_Grupo_Tensao(mySessao, myConexao);
                            mySPED_Codigo_Grupo_Tensao.ID = myFiin_scgrt_id;
                            mySPED_Codigo_Grupo_Tensao.Carregar();
                        }
                        else
                        {
                            mySPED_Codigo_Grupo_Tensao = new clsSPED_Codigo_Grupo_Tensao(mySessao, myConexao.String_Conexao);
                            mySPED_Codigo_Grupo_Tensao.ID = myFiin_scgrt_id;
                            mySPED_Codigo_Grupo_Tensao.Carregar();
                            mySPED_Codigo_Grupo_Tensao.Conexao.Fechar();
                        }
                    }
                }

                return mySPED_Codigo_Grupo_Tensao;
            }    
            set
            {
                mySPED_Codigo_Grupo_Tensao = value;

                if (value != null)
                {
                    myFiin_scgrt_id = mySPED_Codigo_Grupo_Tensao.ID;
                }
                else
                {
                    myFiin_scgrt_id = String.Empty;
                }
            }    
        }

        /// <summary>
        /// Caches for the SPED lookups. Null means either not loaded yet or no key; the getters
        /// tell the two apart by checking the matching key field.
        /// </summary>
        private clsSPED_Classe_Consumo_Energia_Eletrica mySPED_Classe_Consumo_Energia_Eletrica;
        private clsSPED_Classe_Consumo_Gas mySPED_Classe_Consumo_Gas;
        private clsSPED_Classe_Consumo_Agua mySPED_Classe_Consumo_Agua;
        private clsSPED_Codigo_Tipo_Ligacao_Eletrica mySPED_Codigo_Tipo_Ligacao_Eletrica;
        private clsSPED_Codigo_Grupo_Tensao mySPED_Codigo_Grupo_Tensao;

        /// <summary>
        /// Caches for the reference properties. On insert, Salvar reads myFilial and
        /// myTipo_Movimento directly rather than through their getters. Both must therefore already
        /// hold objects, either assigned through the setters or loaded by an earlier read of the
        /// property.
        /// </summary>
        private clsModelo_Fiscal myModelo;
        private clsFilial myFilial;
        private clsTipo_Movimento myTipo_Movimento;
        private clsAlmoxarifado myAlmoxarifado;

        /// <summary>
        /// Filled by _Carregar_CTes_Vinculados on the first read of CTes_Vinculados.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros> myCTes_Vinculados;
        #endregion

        #region Identificação

        /// <summary>
        /// int.MinValue marks a record that has not been inserted. Salvar uses it to choose between
        /// insert and update, and Carregar treats any negative ID as absent and falls back to Pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Database key, set after an insert or a load. The child-collection loaders, the XML
        /// methods and the payment lookup all query by it.
        /// </summary>
        public string Pkey { get; set; } = String.Empty;

        public string Serie { get; set; } = String.Empty;
        public string Numero { get; set; } = String.Empty;

        public DateTime Data_Emissao { get; set; }
        public DateTime Data_Entrada { get; set; }

        /// <summary>
        /// This getter compares the key only with String.Empty, so a key made of spaces still
        /// triggers a lookup, unlike the whitespace tests used for the SPED references.
        /// </summary>
        private string myFiin_fimo_fkey = String.Empty;
        public clsModelo_Fiscal Modelo
        {
            get
            {
                if (myModelo == null && myFiin_fimo_fkey != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myModelo = new clsModelo_Fiscal(mySessao, myConexao);
                        myModelo.ID = myFiin_fimo_fkey;
                        myModelo.Carregar();
                    }
                    else
                    {
                        myModelo = new clsModelo_Fiscal(mySessao, myConexao.String_Conexao);
                        myModelo.ID = myFiin_fimo_fkey;
                        myModelo.Carregar();
                        myModelo.Conexao.Fechar();
                    }
                }

                return myModelo;
            }
            // Null is not accepted here: the key is read from the new object without a null check,
            // so assigning null throws instead of clearing the key as the other setters do.
            set
            {
                myModelo = value;
                myFiin_fimo_fkey = myModelo.ID;
            }
        }
        #endregion

        #region Empresa

        /// <summary>
        /// Branch key. On insert, Salvar sends myFilial.ID instead of this field, and the update
        /// procedure receives no branch at all.
        /// </summary>
        private string myFiin_site = String.Empty;
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myFiin_site != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myFiin_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myFiin_site;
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
                {
                    myFiin_site = myFilial.ID;
                }
                else
                {
                    myFiin_site = String.Empty;
                }
            }
        }
        #endregion

        #region Frete CT-e

        /// <summary>
        /// IBGE municipality codes of origin and destination. Salvar sends DBNull when a code is
        /// blank or whitespace. _Carregar_Campos reads them back with ToString, so a database NULL
        /// comes back as an empty string.
        /// </summary>
        public string SPED_D100_CTe_Cod_IBGE_Municio_Origem { get; set; } = String.Empty;
        public string SPED_D100_CTe_Cod_IBGE_Municio_Destino { get; set; } = String.Empty;

        #endregion

        #region Outros

        /// <summary>
        /// This reference is looked up by Pkey, whereas Modelo and Filial are looked up by ID.
        /// </summary>
        private string myFiin_moty_fkey = String.Empty;
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myFiin_moty_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myFiin_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myFiin_moty_fkey;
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
                {
                    myFiin_moty_fkey = myTipo_Movimento.Pkey;
                }
                else
                {
                    myFiin_moty_fkey = String.Empty;
                }
            }
        }

        /// <summary>
        /// ICMS, IPI, ISS and ICMS-ST map to the numbered tax columns 1 to 4 in that order. The
        /// same mapping applies to bases and to values, in both Salvar and _Carregar_Campos.
        /// </summary>
        public decimal ICMS_BC { get; set; }
        public decimal IPI_BC { get; set; }
        public decimal ISS_BC { get; set; }
        public decimal ICMS_BC_ST { get; set; }

        public decimal ICMS_Valor { get; set; }
        public decimal IPI_Valor { get; set; }
        public decimal ISS_Valor { get; set; }
        public decimal ICMS_Valor_ST { get; set; }

        public Decimal Total_Produtos_Servicos { get; set; }
        public Decimal Total_Nota { get; set; }

        public decimal Seguro { get; set; }
        public decimal Frete { get; set; }

        public decimal Desconto { get; set; }
        public decimal Despesas_Acessorias { get; set; }

        /// <summary>
        /// Stored as bit columns and sent on both insert and update. This class only stores the
        /// flags; no calculation here uses them.
        /// </summary>
        public bool Despesas_Acessorias_na_Base_ICMS { get; set; }
        public bool Frete_na_Base_ICMS { get; set; }
        public bool Seguro_na_Base_ICMS { get; set; }
        public bool IPI_na_Base_ICMS { get; set; }
        public bool Frete_na_Base_IPI { get; set; }
        public bool Frete_Embutido { get; set; }

        /// <summary>
        /// Set only when a record is loaded. Anexar_XML_NFe writes a new file name to the database
        /// but leaves this property unchanged until the next Carregar.
        /// </summary>
        public string Arquivo_XML_Nome { get; private set; } = String.Empty;

        public string Local_Arquivamento { get; set; } = String.Empty;

        /// <summary>
        /// On insert, Salvar passes this key through Guid.Parse, so it must be valid GUID text or a
        /// FormatException is thrown before the database is reached.
        /// </summary>
        private string myFiin_almx_fkey = String.Empty;
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myFiin_almx_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.Pkey = myFiin_almx_fkey;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.Pkey = myFiin_almx_fkey;
                        myAlmoxarifado.Carregar();
                        myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado;
            }
            set
            {
                myAlmoxarifado = value;

                if (value != null)
                {
                    myFiin_almx_fkey = myAlmoxarifado.Pkey;
                }
                else
                {
                    myFiin_almx_fkey = String.Empty;
                }
            }
        }

        public string Observacoes { get; set; } = String.Empty;

        public bool Possui_Certificado_Qualidade_Atrelado { get; set; }

        public bool Requer_Inspecao_Qualidade { get; set; }
        public bool SPED_Fiscal_Validado { get; set; }

        /// <summary>
        /// Each entry is a fully loaded third-party note. The first read needs Pkey and throws when
        /// it is blank.
        /// </summary>
        public List<clsNota_Fiscal_Terceiros> CTes_Vinculados
        {
            get
            {
                if (myCTes_Vinculados == null)
                {
                    _Carregar_CTes_Vinculados();
                }

                return myCTes_Vinculados;
            }
        }
        #endregion
        #endregion

        #region Construtores

        /// <summary>
        /// The three constructors differ only in how ClasseBase gets its connection: from the
        /// session alone, from a connection string, or from an existing connection. Each one starts
        /// with an empty Emitente.
        /// </summary>
        public clsNota_Fiscal_Terceiros(clsSessao objSessao)
            : base(objSessao)
        {
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();
        }

        public clsNota_Fiscal_Terceiros(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();
        }

        public clsNota_Fiscal_Terceiros(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();
        }
        #endregion

        #region Métodos

        #region Banco de Dados

        #region Salvar/Inserir/Atualizar

        /// <summary>
        /// Builds one stored-procedure call: an insert when ID is int.MinValue, otherwise an update
        /// keyed by fiin_id. Only the insert sends branch, emitter, series, number, warehouse,
        /// entry date and movement type, so this method cannot change those columns after the first
        /// save. The SPED and Modelo values are read through their getters, which may query the
        /// database while the call is being built.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure myStored_Procedure;

            if (ID == int.MinValue)
            {
                #region Stored Procedure Fiscal_Document_In (INSERT)

                myStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Inserir");

                myStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                myStored_Procedure.Adicionar_Parametro("@fiin_site", SqlDbType.Char, myFilial.ID);

                // A client emitter is stored in fiin_cust_fkey together with a fixed distributor
                // code. A supplier emitter is stored in fiin_dist_fkey with NULL as the client.
                // When Cliente is null, Fornecedor is expected to be set.
                if (Emitente.Cliente != null)
                {
                    myStored_Procedure.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, "01000000");
                    myStored_Procedure.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, Emitente.Cliente.ID);
                }
                else
                {
                    myStored_Procedure.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, Emitente.Fornecedor.ID);
                    myStored_Procedure.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, DBNull.Value);
                }

                myStored_Procedure.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, Serie);
                myStored_Procedure.Adicionar_Parametro("@fiin_code", SqlDbType.Char, Numero);
                myStored_Procedure.Adicionar_Parametro("@fiin_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey));
                myStored_Procedure.Adicionar_Parametro("@fiin_in___date", SqlDbType.DateTime, Data_Entrada);
                myStored_Procedure.Adicionar_Parametro("@fiin_moty_fkey", SqlDbType.Char, myTipo_Movimento.Pkey);
                // Fixed classification code sent on every insert; the class has no property for
                // it.
                myStored_Procedure.Adicionar_Parametro("@fiin_clas_fkey", SqlDbType.Char, "0.000");
                #endregion
            }
            else
            {
                #region Stored Procedure Fiscal_Document_In (UPDATE)

                myStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Atualizar");

                //WHERE
                myStored_Procedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, ID);

                #endregion
            }

            // From here on, the parameters are shared by insert and update, so their names must
            // exist in both stored procedures.
            myStored_Procedure.Adicionar_Parametro("@fiin_date", SqlDbType.DateTime, Data_Emissao);

            myStored_Procedure.Adicionar_Parametro("@fiin_tax1_basi", SqlDbType.Decimal, ICMS_BC);
            myStored_Procedure.Adicionar_Parametro("@fiin_tax2_basi", SqlDbType.Decimal, IPI_BC);
            myStored_Procedure.Adicionar_Parametro("@fiin_tax3_basi", SqlDbType.Decimal, ISS_BC);
            myStored_Procedure.Adicionar_Parametro("@fiin_tax4_basi", SqlDbType.Decimal, ICMS_BC_ST);

            myStored_Procedure.Adicionar_Parametro("@fiin_tax1_valu", SqlDbType.Decimal, ICMS_Valor);
            myStored_Procedure.Adicionar_Parametro("@fiin_tax2_valu", SqlDbType.Decimal, IPI_Valor);
            myStored_Procedure.Adicionar_Parametro("@fiin_tax3_valu", SqlDbType.Decimal, ISS_Valor);
            myStored_Procedure.Adicionar_Parametro("@fiin_tax4_valu", SqlDbType.Decimal, ICMS_Valor_ST);

            myStored_Procedure.Adicionar_Parametro("@fiin_prod_valu", SqlDbType.Decimal, Total_Produtos_Servicos);
            myStored_Procedure.Adicionar_Parametro("@fiin_insu_valu", SqlDbType.Decimal, Seguro);
            myStored_Procedure.Adicionar_Parametro("@fiin_tran_valu", SqlDbType.Decimal, Frete);

            myStored_Procedure.Adicionar_Parametro("@fiin_disc_valu", SqlDbType.Decimal, Desconto);
            myStored_Procedure.Adicionar_Parametro("@fiin_disp_valu", SqlDbType.Decimal, Despesas_Acessorias);

            myStored_Procedure.Adicionar_Parametro("@fiin_valu", SqlDbType.Decimal, Total_Nota);

            myStored_Procedure.Adicionar_Parametro("@fiin_doc_arquivo", SqlDbType.Char, Local_Arquivamento);

            myStored_Procedure.Adicionar_Parametro("@fiin_fina_base_icms", SqlDbType.Bit, Despesas_Acessorias_na_Base_ICMS);
            myStored_Procedure.Adicionar_Parametro("@fiin_fret_base_icms", SqlDbType.Bit, Frete_na_Base_ICMS);
            myStored_Procedure.Adicionar_Parametro("@fiin_segu_base_icms", SqlDbType.Bit, Seguro_na_Base_ICMS);
            myStored_Procedure.Adicionar_Parametro("@fiin_ipi_base_icms", SqlDbType.Bit, IPI_na_Base_ICMS);
            myStored_Procedure.Adicionar_Parametro("@fiin_frete_base_ipi", SqlDbType.Bit, Frete_na_Base_IPI);
            myStored_Procedure.Adicionar_Parametro("@fiin_frete_embutido", SqlDbType.Bit, Frete_Embutido);

            // Modelo must resolve to an object. When no model key is stored, the getter returns
            // null and reading .ID throws.
            myStored_Procedure.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, Modelo.ID);

            myStored_Procedure.Adicionar_Parametro("@fiin_memo", SqlDbType.VarChar, Observacoes);

            #region NFe

            // A missing key object is stored as NULL. An existing object sends its Chave_Acesso
            // string as it is, even when that string is empty.
            if (Chave_Acesso != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, Chave_Acesso.Chave_Acesso);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, DBNull.Value);
            }

            myStored_Procedure.Adicionar_Parametro("@fiin_cert_qual", SqlDbType.Bit, Possui_Certificado_Qualidade_Atrelado);
            #endregion

            #region SPED

            #region SPED_Classe_Consumo_Energia_Eletrica

            // Each SPED code becomes NULL when its getter returns null, which happens when no key
            // is stored for it.
            if (SPED_Classe_Consumo_Energia_Eletrica != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sccee_id", SqlDbType.VarChar, SPED_Classe_Consumo_Energia_Eletrica.ID);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sccee_id", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #region SPED_Classe_Consumo_Gas

            if (SPED_Classe_Consumo_Gas != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sccgs_id", SqlDbType.VarChar, SPED_Classe_Consumo_Gas.ID);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sccgs_id", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #region SPED_Classe_Consumo_Agua

            if (SPED_Classe_Consumo_Agua != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sccag_id", SqlDbType.VarChar, SPED_Classe_Consumo_Agua.ID);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sccag_id", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #region SPED_Codigo_Tipo_Ligacao_Eletrica

            if (SPED_Codigo_Tipo_Ligacao_Eletrica != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sctpl_id", SqlDbType.VarChar, SPED_Codigo_Tipo_Ligacao_Eletrica.ID);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sctpl_id", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #region SPED_Codigo_Grupo_Tensao

            if (SPED_Codigo_Grupo_Tensao != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_scgrt_id", SqlDbType.VarChar, SPED_Codigo_Grupo_Tensao.ID);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_scgrt_id", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #endregion

            myStored_Procedure.Adicionar_Parametro("@fiin_inspecao", SqlDbType.Bit, Requer_Inspecao_Qualidade);
            #region Frete CT-e

            #region Cod_IBGE_Municio_Origem

            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(SPED_D100_CTe_Cod_IBGE_Municio_Origem))
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", SqlDbType.VarChar, SPED_D100_CTe_Cod_IBGE_Municio_Origem);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #region Cod_IBGE_Municio_Destino

            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(SPED_D100_CTe_Cod_IBGE_Municio_Destino))
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", SqlDbType.VarChar, SPED_D100_CTe_Cod_IBGE_Municio_Destino);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", SqlDbType.VarChar, DBNull.Value);
            }

            #endregion

            #endregion

            // The acting user is taken from the session, so Salvar needs a session whose Usuario
            // is set.
            myStored_Procedure.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);

            myStored_Procedure.Adicionar_Parametro("@fiin_fiscal_validado", SqlDbType.Bit, SPED_Fiscal_Validado);

            // Database errors are rethrown through Traduzir_Erro, so callers receive the
            // translated exception. On failure nothing below runs, so ID keeps its previous value
            // and an insert can be retried.
            try
            {
                myConexao.Executar_Stored_Procedure(myStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // After an insert, the new ID comes from the @chave return parameter. Pkey is not
            // returned by the insert, so it is read back from Fiscal_Document_In using that ID.
            // myCarregado is set as if the record had been read by Carregar.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(myStored_Procedure.Retorno_Valor);
                myCarregado = true;
                myStored_Procedure = null;

                Pkey = myConexao.Pegar_Campo($"SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {ID}", null).ToString();
            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Returns true and fills the fields when a row is found. Returns false and leaves the
        /// object unchanged when none is. Throws when both Pkey and a non-negative ID are missing.
        /// ID takes precedence: with an ID of 0 or more, Pkey is ignored.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey OU ID"));
            }

            CALTARIX.Stored_Procedure myStored_Procedure;

            // Example: a new object with Pkey set and ID still int.MinValue loads by Pkey. That
            // load stores the real ID, so any later Carregar on the same object goes by ID.
            if (ID >= 0)
            {
                myStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Carregar_ID");
                myStored_Procedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, ID);
            }
            else
            {
                myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_ID");
                myStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                myStored_Procedure = null;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used, even if the procedure returns more
            // than one.
            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return bRetorno;

        }

        /// <summary>
        /// Looks a note up by emitter, series and number. Requires Numero and at least one of
        /// Fornecedor or Cliente. The absent side is sent as an empty string rather than NULL, and
        /// a blank series is sent as an empty string as well. Returns true only when a row was
        /// found and copied.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (String.IsNullOrWhiteSpace(Numero))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Numero"));
            }

            if (Emitente.Fornecedor == null && Emitente.Cliente == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Emitente"));
            }

            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Por_Numero");

            // The single & evaluates both null tests; with no side effects it gives the same
            // result as &&. Exactly one of the three branches runs, because the case where both
            // are null was rejected above.
            if (Emitente.Fornecedor != null & Emitente.Cliente == null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, Emitente.Fornecedor.ID);
                myStored_Procedure.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, String.Empty);
            }
            else if (Emitente.Fornecedor == null & Emitente.Cliente != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, String.Empty);
                myStored_Procedure.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, Emitente.Cliente.ID);
            }
            else if (Emitente.Fornecedor != null & Emitente.Cliente != null)
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, Emitente.Fornecedor.ID);
                myStored_Procedure.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, Emitente.Cliente.ID);
            }

            if (String.IsNullOrWhiteSpace(Serie))
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_type", SqlDbType.Char, String.Empty);
            }
            else
            {
                myStored_Procedure.Adicionar_Parametro("@fiin_type", SqlDbType.Char, Serie);
            }

            myStored_Procedure.Adicionar_Parametro("@fiin_code", SqlDbType.Char, Numero);

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                myStored_Procedure = null;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myStored_Procedure.Retorno_DataSet);
            }

            bool bRetorno = myStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return bRetorno;

        }


        /// <summary>
        /// Copies the first row of the first table into the object. Scalar columns are converted
        /// directly, so a NULL in an int, decimal, date or bit column makes Convert throw
        /// InvalidCastException. Reference columns store only their keys and null the cached
        /// objects, which are then fetched again lazily from the new keys.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before any field is copied, so it is already true if a conversion below throws
            // partway through.
            myCarregado = true;

            #region Identifição

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiin_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiin_pkey"].ToString();

            // Number and series are trimmed, which removes any trailing padding from fixed-width
            // char columns; the model and branch keys are kept as read.
            Numero = dsQry.Tables[0].Rows[0]["fiin_code"].ToString().Trim();


            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiin_date"]);
            Data_Entrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiin_in___date"]);
            #endregion

            #region Emitente

            Emitente = new clsNota_Fiscal_Terceiros_Emitente();

            // An empty fiin_cust_fkey means a supplier emitter; a database NULL also counts,
            // because DBNull converts to an empty string. Any other value means a client emitter.
            // Unlike the other references, the chosen party is loaded at once on the shared
            // connection.
            if (dsQry.Tables[0].Rows[0]["fiin_cust_fkey"].ToString() == String.Empty)
            {
                clsFornecedor objFornecedor = new clsFornecedor(mySessao, myConexao);
                objFornecedor.ID = dsQry.Tables[0].Rows[0]["fiin_dist_fkey"].ToString();
                objFornecedor.Carregar();

                Emitente.Cliente = null;
                Emitente.Fornecedor = objFornecedor;
                Emitente.Eh_Cliente = false;
                Emitente.Eh_Fornecedor = true;
            }
            else
            {
                clsCliente objCliente = new clsCliente(mySessao, myConexao);
                objCliente.ID = dsQry.Tables[0].Rows[0]["fiin_cust_fkey"].ToString();
                objCliente.Carregar();

                Emitente.Cliente = objCliente;
                Emitente.Fornecedor = null;
                Emitente.Eh_Cliente = true;
                Emitente.Eh_Fornecedor = false;
            }

            #endregion

            #region Chave de Acesso

            // The numeric code is taken as the eight characters before the last one, and the check
            // digit as the last character. Example: a key ending in ...123456789 gives
            // Codigo_Numerico 12345678 and Digito_Verificador 9. A last character that is not a
            // digit makes Convert.ToInt16 throw.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiin_nfe_chave_acesso"].ToString()))
            {
                Chave_Acesso = new clsChave_Acesso();
                Chave_Acesso.Chave_Acesso = dsQry.Tables[0].Rows[0]["fiin_nfe_chave_acesso"].ToString();
                Chave_Acesso.Codigo_Numerico = CALTARIX.Funcoes.Texto.Pegar_Direita(Chave_Acesso.Chave_Acesso, 9);
                Chave_Acesso.Codigo_Numerico = CALTARIX.Funcoes.Texto.Pegar_Esquerda(Chave_Acesso.Codigo_Numerico, 8);
                Chave_Acesso.Digito_Verificador = Convert.ToInt16(CALTARIX.Funcoes.Texto.Pegar_Direita(Chave_Acesso.Chave_Acesso, 1));
            }
            else
            {
                Chave_Acesso = new clsChave_Acesso();
            }

            #endregion

            #region Outros

            myFiin_fimo_fkey = dsQry.Tables[0].Rows[0]["fiin_fimo_fkey"].ToString();
            myModelo = null;

            Serie = dsQry.Tables[0].Rows[0]["fiin_type"].ToString().Trim();

            Total_Nota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_valu"]);

            #region NFe

            // Only the XML file name is read here, not the XML itself; Pegar_XML_NFe fetches the
            // content on demand.
            Arquivo_XML_Nome = dsQry.Tables[0].Rows[0]["fiin_nfe_xml_filename"].ToString().Trim();

            #endregion

            myFiin_site = dsQry.Tables[0].Rows[0]["fiin_site"].ToString();
            myFilial = null;

            myFiin_moty_fkey = dsQry.Tables[0].Rows[0]["fiin_moty_fkey"].ToString();
            myTipo_Movimento = null;

            ICMS_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax1_basi"]);
            IPI_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax2_basi"]);
            ISS_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax3_basi"]);
            ICMS_BC_ST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax4_basi"]);

            ICMS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax1_valu"]);
            IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax2_valu"]);
            ISS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax3_valu"]);
            ICMS_Valor_ST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tax4_valu"]);

            Total_Produtos_Servicos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_prod_valu"]);
            Seguro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_insu_valu"]);
            Frete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_tran_valu"]);

            Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_disc_valu"]);
            Despesas_Acessorias = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_disp_valu"]);

            Local_Arquivamento = dsQry.Tables[0].Rows[0]["fiin_doc_arquivo"].ToString();

            Despesas_Acessorias_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fina_base_icms"]);
            Frete_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fret_base_icms"]);
            Seguro_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_segu_base_icms"]);
            IPI_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_ipi_base_icms"]);
            Frete_na_Base_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_frete_base_ipi"]);
            Frete_Embutido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_frete_embutido"]);

            // Salvar sends this key as a uniqueidentifier, so reading it back with ToString yields
            // GUID text that Guid.Parse accepts again. A NULL gives an empty key, and Almoxarifado
            // then returns null.
            myFiin_almx_fkey = dsQry.Tables[0].Rows[0]["fiin_almx_fkey"].ToString();
            myAlmoxarifado = null;

            Observacoes = dsQry.Tables[0].Rows[0]["fiin_memo"].ToString();

            Possui_Certificado_Qualidade_Atrelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_cert_qual"]);

            #region SPED

            #region SPED_Classe_Consumo_Energia_Eletrica

            myFiin_sccee_id = dsQry.Tables[0].Rows[0]["fiin_sccee_id"].ToString();
            mySPED_Classe_Consumo_Energia_Eletrica = null;
            #endregion

            #region SPED_Classe_Consumo_Gas

            myFiin_sccgs_id = dsQry.Tables[0].Rows[0]["fiin_sccgs_id"].ToString();
            mySPED_Classe_Consumo_Gas = null;

            #endregion

            #region SPED_Classe_Consumo_Agua

            myFiin_sccag_id = dsQry.Tables[0].Rows[0]["fiin_sccag_id"].ToString();
            mySPED_Classe_Consumo_Agua = null;

            #endregion

            #region SPED_Codigo_Tipo_Ligacao_Eletrica

            myFiin_sctpl_id = dsQry.Tables[0].Rows[0]["fiin_sctpl_id"].ToString();
            mySPED_Codigo_Tipo_Ligacao_Eletrica = null;

            #endregion

            #region SPED_Codigo_Grupo_Tensao

            myFiin_scgrt_id = dsQry.Tables[0].Rows[0]["fiin_scgrt_id"].ToString();
            mySPED_Codigo_Grupo_Tensao = null;

            #endregion

            #endregion

            Requer_Inspecao_Qualidade = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_inspecao"]);

            #region Frete CT-E

            SPED_D100_CTe_Cod_IBGE_Municio_Origem = dsQry.Tables[0].Rows[0]["fiin_sped_d100_cod_mun_orig"].ToString();
            SPED_D100_CTe_Cod_IBGE_Municio_Destino = dsQry.Tables[0].Rows[0]["fiin_sped_d100_cod_mun_dest"].ToString();

            #endregion

            SPED_Fiscal_Validado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fiscal_validado"]);
            #endregion

        }

        #endregion

        #region Coleções

        /// <summary>
        /// Queries the titles for this Pkey and then loads each one through its own Carregar, so n
        /// titles cost n+1 round trips. Every title is added to the list whether or not its
        /// Carregar found a row.
        /// </summary>
        private void _Carregar_Titulos()
        {
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Titulos");

            myStored_Procedure.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The list is created only after the query succeeds. If the query throws, the field
            // stays null and the next read of Titulos_Pagar tries again.
            myTitulos_Pagar = new List<clsTitulo_Pagar>();

            foreach (DataRow dr in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Pagar objIt = new clsTitulo_Pagar(mySessao, myConexao);
                objIt.Pkey = dr["topa_pkey"].ToString();
                objIt.Carregar();
                myTitulos_Pagar.Add(objIt);
            }

            myStored_Procedure = null;
        }

        /// <summary>
        /// Each row becomes a link object pointing back to this note and to an info record known
        /// only by its trimmed ID. The link's own Carregar decides whether it is kept, so rows that
        /// do not load are left out.
        /// </summary>
        private void _Carregar_Informacoes_Complementares()
        {
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Informacoes_Complementares");

            myStored_Procedure.Adicionar_Parametro("@fincp_fiin_fkey", SqlDbType.Char, this.Pkey);

            myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myInformacoes_Complementares = new List<clsNota_Fiscal_Terceiros_Info_Complementar>();
            clsNota_Fiscal_Terceiros_Info_Complementar objIt;


            foreach (DataRow dr in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                objIt = new clsNota_Fiscal_Terceiros_Info_Complementar(mySessao, myConexao);
                objIt.Nota_Fiscal_Terceiros = this;

                clsInformacao_Complementar_Documento_Fiscal myInformacao = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                myInformacao.ID = dr["fincp_infdf_id"].ToString().Trim();

                objIt.Informacao_Complementar_Documento_Fiscal = myInformacao;

                if (objIt.Carregar())
                {
                    myInformacoes_Complementares.Add(objIt);
                }

            }
        }

        /// <summary>
        /// Loads items one by one in fiit_pkey order. Sequencia numbers only the items that
        /// actually load, so a failed item leaves no gap: with keys A, B and C where B is not
        /// found, A gets 1 and C gets 2. Quotes in Pkey are doubled before it goes into the query
        /// text, and a null Pkey becomes an empty key.
        /// </summary>
        private void _Carregar_Itens()
        {
            StringBuilder myQuery = new StringBuilder();
            DataSet myResultado;
            int iSequencia = 1;

            // The list is assigned before the query runs. If the query throws, an empty list stays
            // cached and later reads return it without querying again.
            myItens_Nota = new List<clsNota_Fiscal_Terceiros_Item>();
            myQuery.Append("SELECT fiit_pkey ");
            myQuery.Append("FROM Fiscal_Document_In_Item ");
            myQuery.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", Pkey?.Replace("'", "''"));
            myQuery.Append("ORDER BY fiit_pkey");

            myResultado = myConexao.Carregar_DataSet(myQuery.ToString());

            foreach (DataRow sRow in myResultado.Tables[0].Rows)
            {
                clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);

                objItem.Pkey = sRow["fiit_pkey"].ToString().Trim();

                if (objItem.Carregar())
                {
                    objItem.Sequencia = iSequencia;
                    iSequencia++;
                    myItens_Nota.Add(objItem);
                }
            }

            myResultado.Dispose();
            myResultado = null;

        }

        /// <summary>
        /// A row pointing at an own-issued note (fiou key) is preferred over one pointing at a
        /// third-party note (fiin key), and rows with neither key are skipped. Each referenced note
        /// is loaded at once, even if its Carregar finds nothing. Its own collections stay lazy, so
        /// loading does not follow references any further.
        /// </summary>
        private void _Carregar_Notas_Referenciadas()
        {
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Notas_Referenciadas");

            myStored_Procedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, this.Pkey);

            myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();

            foreach (DataRow sRow in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Referenciada objIt = null;

                if (!(String.IsNullOrWhiteSpace(sRow["fdirf_referenciada_fiou_fkey"].ToString())))
                {
                    clsNota_Fiscal_Propria myRef_Fou = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    myRef_Fou.Pkey = sRow["fdirf_referenciada_fiou_fkey"].ToString();
                    myRef_Fou.Carregar();

                    objIt = new clsNota_Fiscal_Referenciada();
                    objIt.Nota_Fiscal_Propria = myRef_Fou;

                }
                else if (!(String.IsNullOrWhiteSpace(sRow["fdirf_referenciada_fiin_fkey"].ToString())))
                {
                    // Loading by Pkey works here because the new object's ID is still
                    // int.MinValue.
                    clsNota_Fiscal_Terceiros myRef_Fou = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    myRef_Fou.Pkey = sRow["fdirf_referenciada_fiin_fkey"].ToString();
                    myRef_Fou.Carregar();

                    objIt = new clsNota_Fiscal_Referenciada();
                    objIt.Nota_Fiscal_Terceiros = myRef_Fou;
                }

                if (objIt != null)
                {
                    myNotas_Fiscais_Referenciadas.Add(objIt);
                }

            }

            myStored_Procedure = null;

        }

        #endregion

        #region Funcoes

        /// <summary>
        /// Reads a day count for this Pkey and maps it: below zero gives Outros, zero gives
        /// A_Vista, above zero gives A_Prazo. For example, a count of 30 returns A_Prazo. The
        /// procedure must return at least one row, because Rows[0] is read directly.
        /// </summary>
        public eNFe_IndPag Pegar_Indicador_Forma_Pagamento()
        {
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Pegar_Indicador_Forma_Pagamento");

            myStored_Procedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The count is converted through Int16, so a value outside -32768 to 32767 throws
            // OverflowException.
            int iDias = Convert.ToInt16(myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Dias"]);
            myStored_Procedure = null;

            if (iDias < 0)
            {
                return eNFe_IndPag.Outros;
            }
            else if (iDias == 0)
            {
                return eNFe_IndPag.A_Vista;
            }
            else if (iDias > 0)
            {
                return eNFe_IndPag.A_Prazo;
            }
            // C# requires a return on every path. The three tests above cover every integer, so
            // this line is not reached.
            return eNFe_IndPag.Outros;
        }

        /// <summary>
        /// Returns true with the stored XML text when the column holds non-blank text. Otherwise
        /// returns false with the out value set to null. Requires Pkey, and the procedure must
        /// return at least one row.
        /// </summary>
        public bool Pegar_XML_NFe(out string sArquivoxml)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Pegar_XML_NFe");

            myStored_Procedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                myStored_Procedure = null;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            bool blRetorno = false;

            if (!(String.IsNullOrWhiteSpace(myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fiin_nfe_xml"].ToString())))
            {
                try
                {
                    // The catch guards only this assignment. On failure the out value is an empty
                    // string rather than null, so callers should test the return value, not the
                    // string.
                    sArquivoxml = myStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["fiin_nfe_xml"].ToString();
                    blRetorno = true;
                }
                catch (Exception)
                {
                    sArquivoxml = "";
                    blRetorno = false;
                }

            }
            else
            {
                sArquivoxml = null;
                blRetorno = false;
            }

            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return blRetorno;
        }

        /// <summary>
        /// Reads the file from disk, drops everything before the first nfeProc element, and stores
        /// the text, access key, protocol and bare file name in one procedure call. Example: a file
        /// that starts with an XML declaration followed by &lt;nfeProc versao=...&gt; keeps only
        /// the part from &lt;nfeProc onward.
        /// </summary>
        public void Anexar_XML_NFe(string sArquivo_XML, string sChave_Acesso, string sProtocolo)
        {
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            string sXML = File.ReadAllText(sArquivo_XML);


            // IndexOf > 0 cuts only when something comes before the element. When the element is
            // already at position 0, or is absent, the text is kept whole. The three patterns are
            // tried in order, from a specific attribute down to any attribute.
            if (sXML.IndexOf("<nfeProc xmlns=") > 0)
            {
                sXML = sXML.Substring(sXML.IndexOf("<nfeProc xmlns=")).Trim();
            }
            else if (sXML.IndexOf("<nfeProc versao=") > 0)
            {
                sXML = sXML.Substring(sXML.IndexOf("<nfeProc versao=")).Trim();
            }
            else if (sXML.IndexOf("<nfeProc ") > 0)
            {
                sXML = sXML.Substring(sXML.IndexOf("<nfeProc ")).Trim();
            }

            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexar_XML_NFe");

            myStored_Procedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);
            myStored_Procedure.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, sChave_Acesso);
            myStored_Procedure.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, sProtocolo);
            // The file name is the part after the last backslash, so a\b\nota.xml gives nota.xml;
            // a path written with forward slashes is kept whole.
            myStored_Procedure.Adicionar_Parametro("@fiin_nfe_xml_filename", SqlDbType.VarChar, sArquivo_XML.Split('\\').LastOrDefault<String>());
            myStored_Procedure.Adicionar_Parametro("@fiin_nfe_xml", SqlDbType.Xml, sXML);

            // There is no try/catch here, so database errors reach the caller untranslated, unlike
            // in Salvar and Carregar.
            myConexao.Executar_Stored_Procedure(myStored_Procedure);
        }

        /// <summary>
        /// Uses the same procedure as Pegar_CTes_Por_Chave_Acesso_NFe. This method passes this
        /// note's Pkey with a NULL access key, whereas that one passes only the key. Rows with a
        /// blank fdicd_fiin_fkey, and notes whose Carregar finds nothing, are skipped.
        /// </summary>
        private void _Carregar_CTes_Vinculados()
        {
            if (String.IsNullOrWhiteSpace(this.Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey"));
            }

            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_CTes_Vinculados");

            myStored_Procedure.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, this.Pkey);
            myStored_Procedure.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, DBNull.Value);

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                myStored_Procedure = null;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Assigned only after the query succeeds, so a failed query leaves the field null and
            // the next read retries.
            myCTes_Vinculados = new List<clsNota_Fiscal_Terceiros>();

            foreach (DataRow dr in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                if (!String.IsNullOrWhiteSpace(dr["fdicd_fiin_fkey"].ToString()))
                {
                    clsNota_Fiscal_Terceiros objFiscal_Document_In = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objFiscal_Document_In.Pkey = dr["fdicd_fiin_fkey"].ToString().Trim();

                    if (objFiscal_Document_In.Carregar())
                    {
                        myCTes_Vinculados.Add(objFiscal_Document_In);
                    }
                }
            }

            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;
        }

        public List<clsNota_Fiscal_Terceiros> Pegar_CTes_Por_Chave_Acesso_NFe(string sChave_Acesso)
        {
            if (String.IsNullOrWhiteSpace(sChave_Acesso))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Chave de Acesso"));
            }

            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_CTes_Vinculados");

            myStored_Procedure.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, sChave_Acesso.Trim());

            try
            {
                myConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                myStored_Procedure = null;
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            List<clsNota_Fiscal_Terceiros> myNotas = new List<clsNota_Fiscal_Terceiros>();

            foreach (DataRow dr in myStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                if (!String.IsNullOrWhiteSpace(dr["fdicd_fiin_fkey"].ToString()))
                {
                    clsNota_Fiscal_Terceiros objFiscal_Document_In = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objFiscal_Document_In.Pkey = dr["fdicd_fiin_fkey"].ToString().Trim();

                    if (objFiscal_Document_In.Carregar())
                    {
                        myNotas.Add(objFiscal_Document_In);
                    }
                }
            }

            myStored_Procedure.Retorno_DataSet.Dispose();
            myStored_Procedure = null;

            return myNotas;
        }

        #endregion

        #endregion

        #endregion
    }
}
