/*
 * Maps one incoming fiscal document row in the Fiscal_Document_In table to an object that can be
 * inserted, updated and reloaded through stored procedures that take one parameter per header
 * column. Loading copies the scalar header fields from the first returned row. Related records
 * (branch, movement type, warehouse, fiscal model, SPED classification codes) are each held as a
 * key string plus a cached object, fetched the first time the property is read. Child lists
 * (items, complementary information, payable titles, referenced notes, linked CTes) are also
 * filled on first access and filtered by Pkey, so Pkey must be set, normally by Carregar or
 * Salvar, before they are read. Separate helpers attach an NFe XML file to a saved record, read
 * that XML back, and derive a payment indicator from a day count returned by the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Objetos.NFe;
using BriveVan.Objetos.SPED;



namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado are not declared in this class and come from ClasseBase.
    /// Every loader and lazy getter here reads them, so the base constructor chosen decides which
    /// connection later queries use.
    /// </summary>
    public class clsNota_Fiscal_Terceiros : ClasseBase
    {
        #region Variaveis Privadas

        /// <summary>
        /// Lazy caches: each list stays null until its property is first read, then is filled once
        /// and reused. Nothing in this class sets them back to null, and _Carregar_Campos does not
        /// touch them, so once filled a list keeps its contents for the life of the object.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros_Item> myItens_Nota;
        private List<clsNota_Fiscal_Terceiros_Info_Complementar> myInformacoes_Complementares;
        private List<clsTitulo_Pagar> myTitulos_Pagar;
        private List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas;

        #endregion

        #region Propriedades - SPED

        /// <summary>
        /// IBGE municipality codes for the SPED D100 record. Salvar sends a blank or whitespace
        /// value as NULL, and _Carregar_Campos turns NULL back into an empty string, because DBNull
        /// converts to an empty string.
        /// </summary>
        public string SPED_D100_CTe_Cod_IBGE_Municio_Origem { get; set; } = string.Empty;

        public string SPED_D100_CTe_Cod_IBGE_Municio_Destino { get; set; } = string.Empty;

        #endregion

        #region Propriedades - Itens, Informações Complementares, Títulos e Notas Referenciadas

        /// <summary>
        /// Filled on first read by _Carregar_Items with the Pkey current at that moment. If Pkey is
        /// still empty, the query runs with an empty key and whatever it returns is cached for all
        /// later reads.
        /// </summary>
        public List<clsNota_Fiscal_Terceiros_Item> Itens_Nota
        {
            get
            {
                if (myItens_Nota == null)
                    _Carregar_Itens();

                return myItens_Nota;
            }
        }

        /// <summary>
        /// Filled on first read by _Carregar_Informacoes_Complementares, filtered by Pkey. Only
        /// entries whose own Carregar returns true are kept.
        /// </summary>
        public List<clsNota_Fiscal_Terceiros_Info_Complementar> Informacoes_Complementares
        {
            get
            {
                if (myInformacoes_Complementares == null)
                    _Carregar_Informacoes_Complementares();

                return myInformacoes_Complementares;
            }
        }

        /// <summary>
        /// Filled on first read by _Carregar_Titulos. Unlike the other lists, the result of each
        /// title's Carregar is not checked, so every row the procedure returns yields an entry.
        /// </summary>
        public List<clsTitulo_Pagar> Titulos_Pagar
        {
            get
            {
                if (myTitulos_Pagar == null)
                    _Carregar_Titulos();

                return myTitulos_Pagar;
            }
        }

        /// <summary>
        /// Filled on first read by _Carregar_Notas_Referenciadas. Each entry wraps either an own
        /// note or another third-party note, never both.
        /// </summary>
        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas
        {
            get
            {
                if (myNotas_Fiscais_Referenciadas == null)
                    _Carregar_Notas_Referenciadas();

                return myNotas_Fiscais_Referenciadas;
            }
        }

        #endregion

        #region Propriedades - Objetos "Subordinados"

        /// <summary>
        /// Lazy reference pattern shared by every related-object property below. The key string is
        /// what Salvar sends and _Carregar_Campos receives, and the object field is a cache built
        /// from that key on demand.
        /// </summary>
        private string myFiin_sccee_id = string.Empty;
        private SPED.clsSPED_Classe_Consumo_Energia_Eletrica mySPED_Classe_Consumo_Energia_Eletrica = null;
        /// <summary>
        /// The getter loads only when nothing is cached and the key is not blank. An open shared
        /// connection is reused. Otherwise the object is built from the same connection string and
        /// its own connection is closed right after Carregar. A failed Carregar still leaves the
        /// new object cached, so later reads do not query again.
        /// </summary>
        public SPED.clsSPED_Classe_Consumo_Energia_Eletrica SPED_Classe_Consumo_Energia_Eletrica
        {
            get
            {
                if (mySPED_Classe_Consumo_Energia_Eletrica == null && !myFiin_sccee_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return mySPED_Classe_Consumo_Energia_Eletrica;
            }
            // Assigning an object also copies its ID into the key. Assigning null clears the key,
            // so the next read returns null instead of reloading the previous value.
            set
            {
                mySPED_Classe_Consumo_Energia_Eletrica = value;
                if (value != null)
                    myFiin_sccee_id = mySPED_Classe_Consumo_Energia_Eletrica.ID;
                else
                    myFiin_sccee_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy load and setter logic as the electric energy class, keyed by myFiin_sccgs_id.
        /// </summary>
        private string myFiin_sccgs_id = string.Empty;
        private SPED.clsSPED_Classe_Consumo_Gas mySPED_Classe_Consumo_Gas = null;
        public SPED.clsSPED_Classe_Consumo_Gas SPED_Classe_Consumo_Gas
        {
            get
            {
                // A blank key means no gas class is linked. The getter then returns null, and
                // Salvar sends NULL for it.
                if (mySPED_Classe_Consumo_Gas == null && !myFiin_sccgs_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return mySPED_Classe_Consumo_Gas;
            }
            set
            {
                mySPED_Classe_Consumo_Gas = value;
                if (value != null)
                    myFiin_sccgs_id = mySPED_Classe_Consumo_Gas.ID;
                else
                    myFiin_sccgs_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern for the water consumption class, keyed by myFiin_sccag_id.
        /// </summary>
        private string myFiin_sccag_id = string.Empty;
        private SPED.clsSPED_Classe_Consumo_Agua mySPED_Classe_Consumo_Agua = null;
        public SPED.clsSPED_Classe_Consumo_Agua SPED_Classe_Consumo_Agua
        {
            get
            {
                // Loads only when no object is cached and the key has text. Both branches set ID
                // before Carregar, because the loaded object looks itself up by that ID.
                if (mySPED_Classe_Consumo_Agua == null && !myFiin_sccag_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return mySPED_Classe_Consumo_Agua;
            }
            set
            {
                mySPED_Classe_Consumo_Agua = value;
                if (value != null)
                    myFiin_sccag_id = mySPED_Classe_Consumo_Agua.ID;
                else
                    myFiin_sccag_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern for the electrical connection type code, keyed by myFiin_sctpl_id.
        /// </summary>
        private string myFiin_sctpl_id = string.Empty;
        private SPED.clsSPED_Codigo_Tipo_Ligacao_Eletrica mySPED_Codigo_Tipo_Ligacao_Eletrica = null;
        public SPED.clsSPED_Codigo_Tipo_Ligacao_Eletrica SPED_Codigo_Tipo_Ligacao_Eletrica
        {
            get
            {
                if (mySPED_Codigo_Tipo_Ligacao_Eletrica == null && !myFiin_sctpl_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return mySPED_Codigo_Tipo_Ligacao_Eletrica;
            }
            set
            {
                mySPED_Codigo_Tipo_Ligacao_Eletrica = value;
                if (value != null)
                    myFiin_sctpl_id = mySPED_Codigo_Tipo_Ligacao_Eletrica.ID;
                else
                    myFiin_sctpl_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern for the voltage group code, keyed by myFiin_scgrt_id.
        /// </summary>
        private string myFiin_scgrt_id = string.Empty;
        private SPED.clsSPED_Codigo_Grupo_Tensao mySPED_Codigo_Grupo_Tensao = null;
        public SPED.clsSPED_Codigo_Grupo_Tensao SPED_Codigo_Grupo_Tensao
        {
            get
            {
                if (mySPED_Codigo_Grupo_Tensao == null && !myFiin_scgrt_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

                return mySPED_Codigo_Grupo_Tensao;
            }
            set
            {
                mySPED_Codigo_Grupo_Tensao = value;
                if (value != null)
                    myFiin_scgrt_id = mySPED_Codigo_Grupo_Tensao.ID;
                else
                    myFiin_scgrt_id = string.Empty;
            }
        }

        #endregion

        #region Propriedades - Informações referentes as chaves do Banco de Dados

        /// <summary>
        /// int.MinValue marks an unsaved record. Salvar inserts while ID holds it and updates
        /// otherwise. Carregar uses ID when it is 0 or more and falls back to Pkey when it is
        /// negative.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Text key of the row, filled from fiin_pkey after an insert or a load. The child-list
        /// loaders, the XML helpers and Pegar_Indicador_Forma_Pagamento all filter by it rather
        /// than by ID.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Holds either a supplier or a client as issuer. Salvar checks Cliente first, so on insert
        /// a set client takes precedence over a set supplier.
        /// </summary>
        public BriveVan.Objetos.clsNota_Fiscal_Terceiros_Emitente Emitente { get; set; } = null;

        #endregion

        #region Propriedades - Informações referentes ao Cabeçalho da Nota

        public string Serie { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Local_Arquivamento { get; set; } = string.Empty;
        public DateTime Data_Emissao { get; set; }
        public DateTime Data_Entrada { get; set; }

        /// <summary>
        /// Valor (em reais) total da nota
        /// </summary>
        public decimal Total_Nota { get; set; }

        /// <summary>
        /// Informa se as despesas acessórias devem ser acrescentadas na Base do ICMS
        /// </summary>
        public bool Despesas_Acessorias_na_Base_ICMS { get; set; } = false;
        /// <summary>
        /// Informa se o frete devem ser acrescentado na Base do ICMS
        /// </summary>
        public bool Frete_na_Base_ICMS { get; set; } = false;
        /// <summary>
        /// Informa se o seguro devem ser acrescentado na Base do ICMS
        /// </summary>
        public bool Seguro_na_Base_ICMS { get; set; } = false;
        /// <summary>
        /// Informa se o valor do IPI deve ser acrescentado na Base do ICMS
        /// </summary>
        public bool IPI_na_Base_ICMS { get; set; } = false;
        /// <summary>
        /// Informa se o frete deve ser acrescentado na Base do IPI
        /// </summary>
        public bool Frete_na_Base_IPI { get; set; } = false;

        /// <summary>
        /// O frete está embutido na Nota Fiscal
        /// </summary>
        public bool Frete_Embutido { get; set; } = false;

        /// <summary>
        /// Fiscal model key. Salvar reads Modelo.ID on both insert and update, so a model must be
        /// resolvable, either assigned directly or through this key, before saving.
        /// </summary>
        private string myFiin_fimo_fkey = string.Empty;
        private clsModelo_Fiscal myModelo = null;
        /// <summary>
        /// Modelo Fiscal da Nota Fiscal
        /// </summary>
        public clsModelo_Fiscal Modelo
        {
            // Same open-or-own-connection load as the SPED properties, keyed by ID and skipped
            // when the key equals string.Empty.
            get
            {
                if (myModelo == null && myFiin_fimo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
            set
            {
                myModelo = value;
                if (value != null)
                    myFiin_fimo_fkey = myModelo.ID;
                else
                    myFiin_fimo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// After _Carregar_Campos this is a non-null object even when the row has no access key, so
        /// Salvar takes its non-null branch and sends whatever Chave_Acesso the object holds.
        /// </summary>
        public NFe.clsChave_Acesso Chave_Acesso { get; set; } = null;

        #endregion

        #region Propriedades - Arquivos XML

        /// <summary>
        /// Set only from fiin_nfe_xml_filename during a load. Anexar_XML_NFe writes a file name to
        /// the database but does not update this property, so a Carregar is needed to see the new
        /// name.
        /// </summary>
        public string Arquivo_XML_Nome { get; private set; } = string.Empty;

        #endregion

        #region Propriedades - Informações referentes ao Rodapé da Nota

        /// <summary>
        /// Branch key. On insert, Salvar reads the backing field myFilial instead of the Filial
        /// property, so a new note's branch must be assigned through the setter rather than left to
        /// the lazy load.
        /// </summary>
        private string myFiin_site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// Filial vinculada a Nota Fiscal
        /// </summary>
        public clsFilial Filial
        {
            // Loads the branch by ID with the same connection handling as the other lazy getters.
            // An empty key returns null.
            get
            {
                if (myFilial == null && myFiin_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                    myFiin_site = myFilial.ID;
                else
                    myFiin_site = string.Empty;
            }
        }

        /// <summary>
        /// Movement type key. Unlike most references it is matched by Pkey, not ID, and on insert
        /// Salvar reads the backing field myTipo_Movimento directly, so the object must be assigned
        /// before the first save.
        /// </summary>
        private string myFiin_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// Tipo de Movimento vinculado a Nota Fiscal
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            // Looks the movement type up by Pkey. The key is checked with IsNullOrWhiteSpace, so a
            // whitespace-only key counts as absent.
            get
            {
                if (myTipo_Movimento == null && !myFiin_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                    myFiin_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myFiin_moty_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Base de Cálculo (em reais) do ICMS consignada na Nota Fiscal
        /// </summary>
        public decimal ICMS_BC { get; set; }

        /// <summary>
        /// Base de Cálculo (em reais) do IPI consignada na Nota Fiscal
        /// </summary>
        public decimal IPI_BC { get; set; }

        /// <summary>
        /// Base de Cálculo (em reais) do ISS consignada na Nota Fiscal
        /// </summary>
        public decimal ISS_BC { get; set; }

        /// <summary>
        /// Base de Cálculo (em reais) do ICMS ST consignada na Nota Fiscal
        /// </summary>
        public decimal ICMS_BC_ST { get; set; }

        /// <summary>
        /// Valor (em reais) do ICMS consagrado na Nota Fiscal
        /// </summary>
        public decimal ICMS_Valor { get; set; }

        /// <summary>
        /// Valor (em reais) de IPI consignada na Nota Fiscal
        /// </summary>
        public decimal IPI_Valor { get; set; }

        /// <summary>
        /// Valor (em reais) de ISS conconsignada na Nota Fiscal
        /// </summary>
        public decimal ISS_Valor { get; set; }

        /// <summary>
        /// Valor (em reais) de ICMS ST consignada na Nota Fiscal
        /// </summary>
        public decimal ICMS_Valor_ST { get; set; }

        /// <summary>
        /// Total de Produtos e Serviços consignada na Nota Fiscal
        /// </summary>
        public decimal Total_Produtos_Servicos { get; set; }

        /// <summary>
        /// Seguro contido na Nota Fiscal
        /// </summary>
        public decimal Seguro { get; set; }

        /// <summary>
        /// Frete consignado na Nota Fiscal
        /// </summary>
        public decimal Frete { get; set; }

        /// <summary>
        /// Desconto da Nota Fiscal
        /// </summary>
        public decimal Desconto { get; set; }

        /// <summary>
        /// Despesas Acessórias da Nota Fiscal
        /// </summary>
        public decimal Despesas_Acessorias { get; set; }

        /// <summary>
        /// Warehouse key. On insert Salvar reads Almoxarifado through this property and passes its
        /// Pkey to Guid.Parse, so the key must be GUID text or an exception is raised before the
        /// procedure runs.
        /// </summary>
        private string myFiin_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;
        /// <summary>
        /// Almoxarifado vinculado a Nota Fiscal
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            // Loads the warehouse by Pkey. The open-or-own-connection choice matches the other
            // references.
            get
            {
                if (myAlmoxarifado == null && !myFiin_almx_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                    myFiin_almx_fkey = myAlmoxarifado.Pkey;
                else
                    myFiin_almx_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Observação da Nota Fiscal
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Informa se a Nota Fiscal tem Certificado de Qualidade
        /// </summary>
        public bool Possui_Certificado_Qualidade_Atrelado { get; set; } = false;

        /// <summary>
        /// Cache for CTes linked to this note, filled on first read by _Carregar_CTes_Vinculados.
        /// That loader throws when Pkey is blank instead of caching an empty list, so the cache
        /// stays null and the next read tries again.
        /// </summary>
        private List<clsNota_Fiscal_Terceiros> myCTes_Vinculados;
        public List<clsNota_Fiscal_Terceiros> CTes_Vinculados
        {
            get
            {
                if (myCTes_Vinculados == null)
                    _Carregar_CTes_Vinculados();

                return myCTes_Vinculados;
            }
        }

        public bool Requer_Inspecao_Qualidade { get; set; } = false;

        public bool SPED_Fiscal_Validado { get; set; } = false;

        #endregion

        /// <summary>
        /// Every constructor creates an empty issuer, so Emitente is not null right after
        /// construction. The three overloads differ only in how ClasseBase gets its connection:
        /// from the session alone, from a connection string, or from an existing connection.
        /// </summary>
        public clsNota_Fiscal_Terceiros(clsSessao objSessao) : base(objSessao)
        {
            Emitente = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Emitente();
        }

        public clsNota_Fiscal_Terceiros(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            Emitente = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Emitente();
        }

        public clsNota_Fiscal_Terceiros(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            Emitente = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Emitente();
        }

        /// <summary>
        /// Inserts when ID is int.MinValue and updates otherwise. The insert-only parameters
        /// (branch, issuer, series, number, warehouse, entry date, movement type) come first, then
        /// both paths add the same value, flag and SPED parameters. So the update procedure never
        /// receives series, number, issuer, branch or warehouse, and those columns cannot be
        /// changed through Salvar.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objCmdSQL;

            if (ID == int.MinValue)
            {
                objCmdSQL = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Inserir");
                // The insert procedure hands back the new integer key through this return
                // parameter. After execution it becomes ID.
                objCmdSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objCmdSQL.Adicionar_Parametro("@fiin_site", SqlDbType.Char, myFilial.ID);

                // The issuer columns are exclusive. A client issuer sends a fixed supplier key
                // literal plus the client key. A supplier issuer sends its own key with a NULL
                // client key. When Cliente is null, Emitente.Fornecedor is dereferenced, so one of
                // the two must be set.
                if (Emitente.Cliente != null)
                {
                    objCmdSQL.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, "01000000");
                    objCmdSQL.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, Emitente.Cliente.ID);
                }
                else
                {
                    objCmdSQL.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, Emitente.Fornecedor.ID);
                    objCmdSQL.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, DBNull.Value);
                }

                objCmdSQL.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, Serie);
                objCmdSQL.Adicionar_Parametro("@fiin_code", SqlDbType.Char, Numero);
                // Guid.Parse raises for text that is not a GUID, and the property getter may first
                // load the warehouse from its key.
                objCmdSQL.Adicionar_Parametro("@fiin_almx_fkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(Almoxarifado.Pkey));
                objCmdSQL.Adicionar_Parametro("@fiin_in___date", SqlDbType.DateTime, Data_Entrada);
                objCmdSQL.Adicionar_Parametro("@fiin_moty_fkey", SqlDbType.Char, myTipo_Movimento.Pkey);
                // Fixed classification key literal sent on every insert.
                objCmdSQL.Adicionar_Parametro("@fiin_clas_fkey", SqlDbType.Char, "0.000");
            }
            else
            {
                objCmdSQL = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Atualizar");
                objCmdSQL.Adicionar_Parametro("@fiin_id", SqlDbType.Int, ID);
            }

            // Parameters from here on are shared by insert and update, so each save rewrites all
            // header values and flags with the object's current state.
            objCmdSQL.Adicionar_Parametro("@fiin_date", SqlDbType.DateTime, Data_Emissao);
            objCmdSQL.Adicionar_Parametro("@fiin_tax1_basi", SqlDbType.Decimal, ICMS_BC);
            objCmdSQL.Adicionar_Parametro("@fiin_tax2_basi", SqlDbType.Decimal, IPI_BC);
            objCmdSQL.Adicionar_Parametro("@fiin_tax3_basi", SqlDbType.Decimal, ISS_BC);
            objCmdSQL.Adicionar_Parametro("@fiin_tax4_basi", SqlDbType.Decimal, ICMS_BC_ST);
            objCmdSQL.Adicionar_Parametro("@fiin_tax1_valu", SqlDbType.Decimal, ICMS_Valor);
            objCmdSQL.Adicionar_Parametro("@fiin_tax2_valu", SqlDbType.Decimal, IPI_Valor);
            objCmdSQL.Adicionar_Parametro("@fiin_tax3_valu", SqlDbType.Decimal, ISS_Valor);
            objCmdSQL.Adicionar_Parametro("@fiin_tax4_valu", SqlDbType.Decimal, ICMS_Valor_ST);
            objCmdSQL.Adicionar_Parametro("@fiin_prod_valu", SqlDbType.Decimal, Total_Produtos_Servicos);
            objCmdSQL.Adicionar_Parametro("@fiin_insu_valu", SqlDbType.Decimal, Seguro);
            objCmdSQL.Adicionar_Parametro("@fiin_tran_valu", SqlDbType.Decimal, Frete);
            objCmdSQL.Adicionar_Parametro("@fiin_disc_valu", SqlDbType.Decimal, Desconto);
            objCmdSQL.Adicionar_Parametro("@fiin_disp_valu", SqlDbType.Decimal, Despesas_Acessorias);
            objCmdSQL.Adicionar_Parametro("@fiin_valu", SqlDbType.Decimal, Total_Nota);
            objCmdSQL.Adicionar_Parametro("@fiin_doc_arquivo", SqlDbType.Char, Local_Arquivamento);
            objCmdSQL.Adicionar_Parametro("@fiin_fina_base_icms", SqlDbType.Bit, Despesas_Acessorias_na_Base_ICMS);
            objCmdSQL.Adicionar_Parametro("@fiin_fret_base_icms", SqlDbType.Bit, Frete_na_Base_ICMS);
            objCmdSQL.Adicionar_Parametro("@fiin_segu_base_icms", SqlDbType.Bit, Seguro_na_Base_ICMS);
            objCmdSQL.Adicionar_Parametro("@fiin_ipi_base_icms", SqlDbType.Bit, IPI_na_Base_ICMS);
            objCmdSQL.Adicionar_Parametro("@fiin_frete_base_ipi", SqlDbType.Bit, Frete_na_Base_IPI);
            objCmdSQL.Adicionar_Parametro("@fiin_frete_embutido", SqlDbType.Bit, Frete_Embutido);
            // Read through the property, which may trigger a database load of the model just to
            // obtain its ID.
            objCmdSQL.Adicionar_Parametro("@fiin_fimo_fkey", SqlDbType.VarChar, Modelo.ID);
            objCmdSQL.Adicionar_Parametro("@fiin_memo", SqlDbType.VarChar, Observacoes);


            // With no access key object, the column is set to NULL rather than an empty string.
            if (Chave_Acesso != null)
                objCmdSQL.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, Chave_Acesso.Chave_Acesso);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, DBNull.Value);

            objCmdSQL.Adicionar_Parametro("@fiin_cert_qual", SqlDbType.Bit, Possui_Certificado_Qualidade_Atrelado);

            // Each SPED property is read through its getter. A stored key with no cached object
            // therefore causes a load here only to read back the ID, and a blank key gives NULL.
            if (SPED_Classe_Consumo_Energia_Eletrica != null)
                objCmdSQL.Adicionar_Parametro("@fiin_sccee_id", SqlDbType.VarChar, SPED_Classe_Consumo_Energia_Eletrica.ID);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_sccee_id", SqlDbType.VarChar, DBNull.Value);

            if (SPED_Classe_Consumo_Gas != null)
                objCmdSQL.Adicionar_Parametro("@fiin_sccgs_id", SqlDbType.VarChar, SPED_Classe_Consumo_Gas.ID);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_sccgs_id", SqlDbType.VarChar, DBNull.Value);

            if (SPED_Classe_Consumo_Agua != null)
                objCmdSQL.Adicionar_Parametro("@fiin_sccag_id", SqlDbType.VarChar, SPED_Classe_Consumo_Agua.ID);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_sccag_id", SqlDbType.VarChar, DBNull.Value);

            if (SPED_Codigo_Tipo_Ligacao_Eletrica != null)
                objCmdSQL.Adicionar_Parametro("@fiin_sctpl_id", SqlDbType.VarChar, SPED_Codigo_Tipo_Ligacao_Eletrica.ID);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_sctpl_id", SqlDbType.VarChar, DBNull.Value);

            if (SPED_Codigo_Grupo_Tensao != null)
                objCmdSQL.Adicionar_Parametro("@fiin_scgrt_id", SqlDbType.VarChar, SPED_Codigo_Grupo_Tensao.ID);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_scgrt_id", SqlDbType.VarChar, DBNull.Value);

            objCmdSQL.Adicionar_Parametro("@fiin_inspecao", SqlDbType.Bit, Requer_Inspecao_Qualidade);

            // Whitespace-only municipality codes are stored as NULL, which matches the load side
            // turning NULL into an empty string.
            if (!SPED_D100_CTe_Cod_IBGE_Municio_Origem.IsNullOrWhiteSpace())
                objCmdSQL.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", SqlDbType.VarChar, SPED_D100_CTe_Cod_IBGE_Municio_Origem);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", SqlDbType.VarChar, DBNull.Value);

            if (!SPED_D100_CTe_Cod_IBGE_Municio_Destino.IsNullOrWhiteSpace())
                objCmdSQL.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", SqlDbType.VarChar, SPED_D100_CTe_Cod_IBGE_Municio_Destino);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", SqlDbType.VarChar, DBNull.Value);

            // Sends the current session user's ID with every insert and update.
            objCmdSQL.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao.Usuario.ID);
            objCmdSQL.Adicionar_Parametro("@fiin_fiscal_validado", SqlDbType.Bit, SPED_Fiscal_Validado);

            // If execution fails, the exception is translated and rethrown, and ID keeps
            // int.MinValue on a failed insert, so the next Salvar tries an insert again.
            try
            {
                myConexao.Executar_Stored_Procedure(objCmdSQL);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // ID can still be int.MinValue here only on the insert path, so this block runs once
            // per new record.
            if (ID == int.MinValue)
            {
                // Return value of the insert procedure converted to int. The object is marked
                // loaded because its fields now match the saved row.
                ID = Convert.ToInt32(objCmdSQL.Retorno_Valor);
                myCarregado = true;

                // A second query reads the text key for the new integer ID. The interpolated value
                // is an int, so it cannot carry quotes into the SQL.
                Pkey = myConexao.Pegar_Campo($"SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {ID}", null).ToString();
            }
        }

        /// <summary>
        /// Returns true and fills the object when a row is found. When no row is found it returns
        /// false and leaves every property as it was. An ID of 0 or more takes precedence over
        /// Pkey, so loading by Pkey needs a negative ID, for example the initial int.MinValue.
        /// </summary>
        public bool Carregar()
        {
            // Fails only when neither key is usable: a blank Pkey together with a negative ID.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey OU ID"));
            }

            Stored_Procedure objCmdSQL;

            if (ID >= 0)
            {
                objCmdSQL = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Carregar_ID");
                objCmdSQL.Adicionar_Parametro("@fiin_id", SqlDbType.Int, ID);
            }
            else
            {
                // Pkey lookup: the Pkey text is passed as the @ID parameter.
                objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_ID");
                objCmdSQL.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmdSQL);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // _Carregar_Campos reads Rows[0] without checking, so it is only called after
            // confirming the first table has a row.
            if (objCmdSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmdSQL.Retorno_DataSet);
            }

            bool Retorno = (objCmdSQL.Retorno_DataSet.Tables[0].Rows.Count > 0) ? true : false;

            // The DataSet is disposed only on the success path. When the procedure throws, control
            // leaves at the catch above.
            objCmdSQL.Retorno_DataSet.Dispose();
            objCmdSQL = null;

            return Retorno;
        }

        /// <summary>
        /// Carregar a partir dos campos "Número", "Série" e "Emitente/Tomador"
        /// </summary>
        /// <returns>Um booleano com TRUE se a Nota Fiscal foi carregada e FALSE caso contrário</returns>
        public bool Carregar_Por_Numero()
        {
            // Finds a note by number, optional series and issuer instead of by key. Number and at
            // least one of supplier or client are required, and on success the object is filled
            // exactly as Carregar does.
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            if (Emitente.Fornecedor == null && Emitente.Cliente == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Emitente"));
            }

            Stored_Procedure objCmdSQL;

            objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Por_Numero");

            // The three branches cover every case left after the check above. A missing party is
            // sent as an empty string, not NULL as in Salvar. With both parties set, both keys are
            // sent. The single & evaluates both comparisons, which gives the same truth values as
            // && here.
            if ((Emitente.Fornecedor != null & Emitente.Cliente == null))
            {
                objCmdSQL.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, Emitente.Fornecedor.ID);
                objCmdSQL.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, string.Empty);
            }
            else if ((Emitente.Fornecedor == null & Emitente.Cliente != null))
            {
                objCmdSQL.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, string.Empty);
                objCmdSQL.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, Emitente.Cliente.ID);
            }
            else if ((Emitente.Fornecedor != null & Emitente.Cliente != null))
            {
                objCmdSQL.Adicionar_Parametro("@fiin_dist_fkey", SqlDbType.Char, Emitente.Fornecedor.ID);
                objCmdSQL.Adicionar_Parametro("@fiin_cust_fkey", SqlDbType.Char, Emitente.Cliente.ID);
            }

            // A blank series is sent as an empty string, so series can be omitted from the search.
            if (string.IsNullOrWhiteSpace(Serie))
                objCmdSQL.Adicionar_Parametro("@fiin_type", SqlDbType.Char, string.Empty);
            else
                objCmdSQL.Adicionar_Parametro("@fiin_type", SqlDbType.Char, Serie);

            objCmdSQL.Adicionar_Parametro("@fiin_code", SqlDbType.Char, Numero);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmdSQL);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            if (objCmdSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmdSQL.Retorno_DataSet);
            }

            bool Retorno = (objCmdSQL.Retorno_DataSet.Tables[0].Rows.Count > 0) ? true : false;

            objCmdSQL.Retorno_DataSet.Dispose();
            objCmdSQL = null;

            return Retorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the object and marks it loaded; callers
        /// have already checked that a row exists. Numeric and boolean columns go through Convert,
        /// which raises InvalidCastException on DBNull, so those columns must hold values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiin_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiin_pkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["fiin_code"].ToString().Trim();
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiin_date"]);
            Data_Entrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiin_in___date"]);

            // The issuer is rebuilt from scratch, so a supplier or client set before the call is
            // replaced, as Carregar_Por_Numero does after its search.
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();

            // An empty client key, including NULL because DBNull converts to an empty string,
            // means the issuer is a supplier. The issuer is loaded immediately on the shared
            // connection, not lazily, so each Carregar costs one more query.
            if (dsQry.Tables[0].Rows[0]["fiin_cust_fkey"].ToString() == string.Empty)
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

            // A blank or NULL access key column still gives an empty key object rather than null.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiin_nfe_chave_acesso"].ToString()))
            {
                Chave_Acesso = new BriveVan.Objetos.NFe.clsChave_Acesso();
                Chave_Acesso.Chave_Acesso = dsQry.Tables[0].Rows[0]["fiin_nfe_chave_acesso"].ToString();

                // Codigo_Numerico is the eight characters before the last one. For a key ending in
                // 123456789, the right nine characters give 123456789, the left eight of those
                // give 12345678, and the check digit reads the final 9.
                Chave_Acesso.Codigo_Numerico = Texto.Pegar_Direita(Chave_Acesso.Chave_Acesso, 9);
                Chave_Acesso.Codigo_Numerico = Texto.Pegar_Esquerda(Chave_Acesso.Codigo_Numerico, 8);
                // Convert.ToInt16 on the last character raises FormatException if it is not a
                // digit.
                Chave_Acesso.Digito_Verificador = Convert.ToInt16(Texto.Pegar_Direita(Chave_Acesso.Chave_Acesso, 1));
            }
            else
                Chave_Acesso = new BriveVan.Objetos.NFe.clsChave_Acesso();

            // Each related key is replaced and its cached object cleared, so the lazy getters
            // reload from the new key instead of returning an object left over from an earlier
            // load or assignment.
            myFiin_fimo_fkey = dsQry.Tables[0].Rows[0]["fiin_fimo_fkey"].ToString();
            myModelo = null;
            // Series, number and XML file name are trimmed. Archive location and notes keep the
            // stored text unchanged.
            Serie = dsQry.Tables[0].Rows[0]["fiin_type"].ToString().Trim();
            Total_Nota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiin_valu"]);
            Arquivo_XML_Nome = dsQry.Tables[0].Rows[0]["fiin_nfe_xml_filename"].ToString().Trim();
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
            myFiin_almx_fkey = dsQry.Tables[0].Rows[0]["fiin_almx_fkey"].ToString();
            myAlmoxarifado = null;
            Observacoes = dsQry.Tables[0].Rows[0]["fiin_memo"].ToString();
            Possui_Certificado_Qualidade_Atrelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_cert_qual"]);

            // The SPED keys follow the same rule: new key, cleared cache. A NULL column becomes an
            // empty key, which the getters treat as no link.
            myFiin_sccee_id = dsQry.Tables[0].Rows[0]["fiin_sccee_id"].ToString();
            mySPED_Classe_Consumo_Energia_Eletrica = null;
            myFiin_sccgs_id = dsQry.Tables[0].Rows[0]["fiin_sccgs_id"].ToString();
            mySPED_Classe_Consumo_Gas = null;
            myFiin_sccag_id = dsQry.Tables[0].Rows[0]["fiin_sccag_id"].ToString();
            mySPED_Classe_Consumo_Agua = null;
            myFiin_sctpl_id = dsQry.Tables[0].Rows[0]["fiin_sctpl_id"].ToString();
            mySPED_Codigo_Tipo_Ligacao_Eletrica = null;
            myFiin_scgrt_id = dsQry.Tables[0].Rows[0]["fiin_scgrt_id"].ToString();
            mySPED_Codigo_Grupo_Tensao = null;

            Requer_Inspecao_Qualidade = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_inspecao"]);

            // Read with ToString rather than Convert, so NULL codes load as empty strings instead
            // of throwing.
            SPED_D100_CTe_Cod_IBGE_Municio_Origem = dsQry.Tables[0].Rows[0]["fiin_sped_d100_cod_mun_orig"].ToString();
            SPED_D100_CTe_Cod_IBGE_Municio_Destino = dsQry.Tables[0].Rows[0]["fiin_sped_d100_cod_mun_dest"].ToString();

            SPED_Fiscal_Validado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fiscal_validado"]);
        }

        /// <summary>
        /// Gets the title keys with one procedure, then loads each title with its own Carregar on
        /// the shared connection. So n titles cost n+1 round trips. Errors here are not passed
        /// through Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Titulos()
        {
            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Titulos");
            objCmdSQL.Adicionar_Parametro("@topa_fiin_fkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objCmdSQL);

            // The list is created only after the query succeeds. If the call throws, the cache
            // stays null and the next read of Titulos_Pagar retries.
            myTitulos_Pagar = new List<clsTitulo_Pagar>();

            foreach (DataRow objLinha in objCmdSQL.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(mySessao, myConexao);
                objTitulo.Pkey = objLinha["topa_pkey"].ToString();
                objTitulo.Carregar();

                myTitulos_Pagar.Add(objTitulo);
            }

            objCmdSQL = null;
        }

        /// <summary>
        /// Loads the complementary-information links for this Pkey. Each returned row is turned
        /// into a link object that is kept only if it loads.
        /// </summary>
        private void _Carregar_Informacoes_Complementares()
        {
            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Informacoes_Complementares");
            objCmdSQL.Adicionar_Parametro("@fincp_fiin_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objCmdSQL);

            myInformacoes_Complementares = new List<clsNota_Fiscal_Terceiros_Info_Complementar>();

            foreach (DataRow linha in objCmdSQL.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Terceiros_Info_Complementar objInformacao = new clsNota_Fiscal_Terceiros_Info_Complementar(mySessao, myConexao);
                // Back-reference to this note. The link's Carregar works from the note it belongs
                // to and the information ID set below.
                objInformacao.Nota_Fiscal_Terceiros = this;

                clsInformacao_Complementar_Documento_Fiscal objInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                // The information record's ID is trimmed before use. The record is assigned
                // unloaded and left for the link's Carregar to resolve.
                objInformacao_Complementar_Documento_Fiscal.ID = linha["fincp_infdf_id"].ToString().Trim();
                objInformacao.Informacao_Complementar_Documento_Fiscal = objInformacao_Complementar_Documento_Fiscal;

                // Rows whose link fails to load are silently dropped, so the list can be shorter
                // than the procedure's result.
                if (objInformacao.Carregar())
                {
                    myInformacoes_Complementares.Add(objInformacao);
                }
            }
        }

        /// <summary>
        /// Loads item keys with a plain query rather than a stored procedure, then loads each item
        /// separately on the shared connection.
        /// </summary>
        private void _Carregar_Itens()
        {
            StringBuilder myQuery = new StringBuilder();
            DataSet objDataSet;
            // i counts only items that load, so Sequencia runs 1, 2, 3 with no gaps. If the second
            // of three rows fails to load, the other two get 1 and 2.
            int i = 1;

            myItens_Nota = new List<BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item>();

            myQuery.Append("SELECT fiit_pkey ");
            myQuery.Append("FROM Fiscal_Document_In_Item ");
            // The key is embedded in the SQL text with single quotes doubled, and null is treated
            // as empty. For a Pkey of ab'c the filter becomes 'ab''c'.
            myQuery.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", (Pkey ?? string.Empty).Replace("'", "''"));
            // Ordering by item key fixes which item receives each sequence number below, so the
            // numbering is repeatable between loads.
            myQuery.Append("ORDER BY fiit_pkey");

            objDataSet = myConexao.Carregar_DataSet(myQuery.ToString());

            foreach (DataRow objLinha in objDataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Terceiros_Item objItem = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                objItem.Pkey = objLinha["fiit_pkey"].ToString().Trim();
                if (objItem.Carregar())
                {
                    objItem.Sequencia = i;
                    i++;

                    myItens_Nota.Add(objItem);
                }
            }

            objDataSet.Dispose();
            objDataSet = null;
        }

        /// <summary>
        /// Builds the referenced-note list for this Pkey. Each row names at most one own note or
        /// one third-party note, which is loaded in full before being wrapped.
        /// </summary>
        private void _Carregar_Notas_Referenciadas()
        {
            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Notas_Referenciadas");
            objCmdSQL.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, this.Pkey);

            myConexao.Carregar_Stored_Procedure(objCmdSQL);

            myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();

            foreach (DataRow objLinha in objCmdSQL.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Referenciada objNota_Fiscal_Referenciada = null;

                // An own-note reference takes priority. The third-party column is checked only
                // when the own-note column is blank, and rows with both blank are dropped.
                if (!string.IsNullOrWhiteSpace(objLinha["fdirf_referenciada_fiou_fkey"].ToString()))
                {
                    clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    objNota_Fiscal_Propria.Pkey = objLinha["fdirf_referenciada_fiou_fkey"].ToString();
                    // The result of this Carregar is not checked, so a missing own note still
                    // produces an entry whose note has only Pkey set.
                    objNota_Fiscal_Propria.Carregar();

                    objNota_Fiscal_Referenciada = new clsNota_Fiscal_Referenciada();
                    objNota_Fiscal_Referenciada.Nota_Fiscal_Propria = objNota_Fiscal_Propria;
                }
                else if (!string.IsNullOrWhiteSpace(objLinha["fdirf_referenciada_fiin_fkey"].ToString()))
                {
                    // A new instance on the same connection. Its Carregar does not read its child
                    // lists, so loading a reference does not cascade into that note's own
                    // references.
                    clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros_Referenciada = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objNota_Fiscal_Terceiros_Referenciada.Pkey = objLinha["fdirf_referenciada_fiin_fkey"].ToString();
                    objNota_Fiscal_Terceiros_Referenciada.Carregar();

                    objNota_Fiscal_Referenciada = new clsNota_Fiscal_Referenciada();
                    objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros = objNota_Fiscal_Terceiros_Referenciada;
                }

                if (objNota_Fiscal_Referenciada != null)
                {
                    myNotas_Fiscais_Referenciadas.Add(objNota_Fiscal_Referenciada);
                }
            }

            objCmdSQL = null;
        }

        /// <summary>
        /// The numeric values match the NFe indPag codes: 0 cash, 1 on credit, 2 other.
        /// </summary>
        public enum eNFe_IndPag
        {
            A_Vista = 0,
            A_Prazo = 1,
            Outros = 2
        }

        /// <summary>
        /// Informação do campo Indicador da Forma de Pagamento
        /// </summary>
        public eNFe_IndPag Pegar_Indicador_Forma_Pagamento()
        {
            // Reads the Dias column of the first row returned for this Pkey and classifies it by
            // sign: 0 gives A_Vista, 30 gives A_Prazo, -1 gives Outros. The procedure must return
            // at least one row with a non-null value that fits in Int16, otherwise Rows[0] or
            // Convert throws. Errors are not translated.
            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Pegar_Indicador_Forma_Pagamento");
            objCmdSQL.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objCmdSQL);
            int Retorno = Convert.ToInt16(objCmdSQL.Retorno_DataSet.Tables[0].Rows[0]["Dias"]);

            if (Retorno < 0)
                return eNFe_IndPag.Outros;
            else if (Retorno == 0)
                return eNFe_IndPag.A_Vista;
            else if (Retorno > 0)
                return eNFe_IndPag.A_Prazo;
            else
                return eNFe_IndPag.Outros;
        }

        /// <summary>
        /// Carrega o XML da NFe e popula na variável
        /// </summary>
        /// <param name="sArquivoxml">Variavel string para armazenar o XML da NFe</param>
        /// <returns>Retorna true doi encontrado e gravado na variável com sucesso, ou false se ocorreu alguma falha, ou não foi encontrado o arquivo</returns>
        public bool Pegar_XML_NFe(out string sArquivoxml)
        {
            // Reads the stored NFe XML for this Pkey. The blank-key check reports the field as ID
            // even though Pkey is what is tested.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Pegar_XML_NFe");
            objCmdSQL.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmdSQL);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            bool Retorno = false;

            // Blank or NULL XML gives an out value of null and false. Otherwise the text and true.
            // If the inner read throws, the out value is an empty string instead of null, so
            // callers should rely on the return value.
            if (!string.IsNullOrWhiteSpace(objCmdSQL.Retorno_DataSet.Tables[0].Rows[0]["fiin_nfe_xml"].ToString()))
            {
                try
                {
                    sArquivoxml = objCmdSQL.Retorno_DataSet.Tables[0].Rows[0]["fiin_nfe_xml"].ToString();
                    Retorno = true;
                }
                catch (Exception)
                {
                    sArquivoxml = "";
                    Retorno = false;
                }
            }
            else
            {
                sArquivoxml = null;
                Retorno = false;
            }

            // Rows[0] above requires the procedure to return a row even when no XML is stored. An
            // empty result throws before this point.
            objCmdSQL.Retorno_DataSet.Dispose();
            objCmdSQL = null;

            return Retorno;
        }

        /// <summary>
        /// Grava o anexo do arquivo XML caso os dados da nota estejam corretos
        /// </summary>
        public void Anexar_XML_NFe(string sArquivo_XML, string sChave_Acesso, string sProtocolo)
        {
            // Requires a saved record, meaning a non-blank Pkey. Reads the whole file at
            // sArquivo_XML as text, cuts off anything before the nfeProc root, and stores the
            // access key, protocol, bare file name and XML in one call. File errors and database
            // errors here are not translated.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            string sArquivo_XML_Valor = System.IO.File.ReadAllText(sArquivo_XML);

            // Three spellings of the opening tag are tried in order. The cut happens only when the
            // tag is found after position 0. For '<?xml version="1.0"?><nfeProc versao=...', the
            // first search returns -1, the second finds the tag, and everything before it is
            // dropped. A file that starts with the tag, or has none, is stored whole.
            if ((sArquivo_XML_Valor.IndexOf("<nfeProc xmlns=")) > 0)
                sArquivo_XML_Valor = sArquivo_XML_Valor.Substring(sArquivo_XML_Valor.IndexOf("<nfeProc xmlns=")).Trim();
            else if ((sArquivo_XML_Valor.IndexOf("<nfeProc versao=")) > 0)
                sArquivo_XML_Valor = sArquivo_XML_Valor.Substring(sArquivo_XML_Valor.IndexOf("<nfeProc versao=")).Trim();
            else if ((sArquivo_XML_Valor.IndexOf("<nfeProc ")) > 0)
                sArquivo_XML_Valor = sArquivo_XML_Valor.Substring(sArquivo_XML_Valor.IndexOf("<nfeProc ")).Trim();

            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexar_XML_NFe");
            objCmdSQL.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);
            objCmdSQL.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, sChave_Acesso);
            objCmdSQL.Adicionar_Parametro("@fiin_nfe_protocolo", SqlDbType.VarChar, sProtocolo);
            // Only backslash is treated as a separator. C:\notas\a.xml becomes a.xml, while a path
            // written with forward slashes is stored as given.
            objCmdSQL.Adicionar_Parametro("@fiin_nfe_xml_filename", SqlDbType.VarChar, sArquivo_XML.Split('\\').LastOrDefault());
            // Sent as SqlDbType.Xml, so the server has to accept the content as XML for the call
            // to succeed.
            objCmdSQL.Adicionar_Parametro("@fiin_nfe_xml", SqlDbType.Xml, sArquivo_XML_Valor);

            myConexao.Executar_Stored_Procedure(objCmdSQL);
        }

        /// <summary>
        /// Realiza a carga de CTes's vinculados a NFe.
        /// </summary>
        private void _Carregar_CTes_Vinculados()
        {
            // Loads the CTes linked to this note. Unlike the other list loaders it checks Pkey
            // first and translates database errors.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));
            }

            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_CTes_Vinculados");
            objCmdSQL.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, Pkey);
            // This call sends Pkey with a NULL access key. Pegar_CTes_Por_Chave_Acesso_NFe calls
            // the same procedure with only the access key.
            objCmdSQL.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, DBNull.Value);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmdSQL);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // Created after the query succeeds, so a failed call leaves the cache null and the
            // next read retries.
            myCTes_Vinculados = new List<BriveVan.Objetos.clsNota_Fiscal_Terceiros>();

            foreach (DataRow objLinha in objCmdSQL.Retorno_DataSet.Tables[0].Rows)
            {
                // Rows without a CTe key are skipped, and a CTe is added only when its own
                // Carregar finds its row by Pkey.
                if (string.IsNullOrWhiteSpace(objLinha["fdicd_fiin_fkey"].ToString()))
                    continue;

                clsNota_Fiscal_Terceiros objCTe = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                // The key is trimmed before use. The new instance keeps ID at int.MinValue, so its
                // Carregar looks it up by Pkey.
                objCTe.Pkey = objLinha["fdicd_fiin_fkey"].ToString().Trim();

                if (objCTe.Carregar())
                {
                    myCTes_Vinculados.Add(objCTe);
                }
            }

            objCmdSQL.Retorno_DataSet.Dispose();
            objCmdSQL = null;
        }

        /// <summary>
        /// Realiza a carga de CTe's que estão ligados a uma Nota de Entrada de mercadoria através da Chave de Acesso da NFe informada.
        /// </summary>
        /// <param name="sChave_Acesso">A chave de acesso da NFe que será usada no filtro para recuperar os CTe's.</param>
        /// <returns>Uma lista com todos os CTe's encontrados na carga, vazia se nenhum for encontrado.</returns>
        public List<clsNota_Fiscal_Terceiros> Pegar_CTes_Por_Chave_Acesso_NFe(string sChave_Acesso)
        {
            // Uses nothing of this instance but its session and connection. Each call queries
            // again and returns a new list that is not cached in CTes_Vinculados. The key is
            // trimmed before sending, and blank input throws.
            if (string.IsNullOrWhiteSpace(sChave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave de Acesso"));
            }

            Stored_Procedure objCmdSQL = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_CTes_Vinculados");
            // Only the access key parameter is added here; @fiin_pkey is left out.
            objCmdSQL.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, sChave_Acesso.Trim());

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmdSQL);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            List<clsNota_Fiscal_Terceiros> objRetorno = new List<BriveVan.Objetos.clsNota_Fiscal_Terceiros>();

            foreach (DataRow objLinha in objCmdSQL.Retorno_DataSet.Tables[0].Rows)
            {
                // Same filtering as _Carregar_CTes_Vinculados: blank CTe keys are skipped, and
                // unloadable CTes are left out.
                if (string.IsNullOrWhiteSpace(objLinha["fdicd_fiin_fkey"].ToString()))
                    continue;

                clsNota_Fiscal_Terceiros objCTe = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                objCTe.Pkey = objLinha["fdicd_fiin_fkey"].ToString().Trim();

                if (objCTe.Carregar())
                {
                    objRetorno.Add(objCTe);
                }
            }

            objCmdSQL.Retorno_DataSet.Dispose();
            objCmdSQL = null;

            // An empty list, not null, is returned when nothing matches.
            return objRetorno;
        }
    }
}
