/*
 * Maps one row of the Fiscal_Document_In table, an incoming fiscal document, to an object that is
 * read and written only through the stored procedures and queries below, over the connection held
 * by ClasseBase. Salvar inserts when ID still holds Int32.MinValue and updates otherwise. Carregar
 * and Carregar_Por_Numero fill the fields through _Carregar_Campos, which keeps related records as
 * raw keys and clears their cached objects. Each related-object property then loads its object on
 * first read. The four collections are built once, keyed by Pkey, so Pkey has to be set by a load
 * or an insert before they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CALTARIX.Exceptions;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Values sit in auto-properties, while each related record is kept as a key field beside a
    /// cached object. Setting a related property updates both; loading fills the key and leaves the
    /// object null until it is read.
    /// </summary>
    public class clsNota_Fiscal_Terceiros : ClasseBase
    {
        /// <summary>
        /// Result of Pegar_Indicador_Forma_Pagamento. A negative day count maps to Outros, zero to
        /// A_Vista and a positive count to A_Prazo.
        /// </summary>
        public enum eNFe_IndPag
        {
            A_Vista = 0,
            A_Prazo = 1,
            Outros = 2
        }

        /// <summary>
        /// A null list means it has not been loaded yet. _Carregar_Campos does not reset these four
        /// fields, so a list read before a later Carregar keeps the earlier contents.
        /// </summary>
        private List<BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item> myItens_Nota = null;
        private List<BriveVan.Objetos.clsNota_Fiscal_Terceiros_Info_Complementar> myInformacoes_Complementares = null;
        private List<BriveVan.Objetos.clsTitulo_Pagar> myTitulos_Pagar = null;
        private List<BriveVan.Objetos.clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas = null;

        /// <summary>
        /// On first read the list is filled by _Carregar_Items from Pkey and then cached. Later
        /// reads return the same instance, so changes made to it stay in memory only.
        /// </summary>
        public List<BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item> Itens_Nota
        {
            get
            {
                if (myItens_Nota == null)
                    _Carregar_Itens();

                return myItens_Nota;
            }
        }

        /// <summary>
        /// On first read the list is built by _Carregar_Informacoes_Complementares from Pkey and
        /// then reused.
        /// </summary>
        public List<BriveVan.Objetos.clsNota_Fiscal_Terceiros_Info_Complementar> Informacoes_Complementares
        {
            get
            {
                if (myInformacoes_Complementares == null)
                    _Carregar_Informacoes_Complementares();

                return myInformacoes_Complementares;
            }
        }

        /// <summary>
        /// On first read the list is built by _Carregar_Titulos from Pkey and then reused.
        /// </summary>
        public List<BriveVan.Objetos.clsTitulo_Pagar> Titulos_Pagar
        {
            get
            {
                if (myTitulos_Pagar == null)
                    _Carregar_Titulos();

                return myTitulos_Pagar;
            }
        }

        /// <summary>
        /// On first read the list is built by _Carregar_Notas_Referenciadas from Pkey and then
        /// reused.
        /// </summary>
        public List<BriveVan.Objetos.clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas
        {
            get
            {
                if (myNotas_Fiscais_Referenciadas == null)
                    _Carregar_Notas_Referenciadas();

                return myNotas_Fiscais_Referenciadas;
            }
        }

        /// <summary>
        /// Key behind SPED_Classe_Consumo_Energia_Eletrica. _Carregar_Campos fills it from
        /// fiin_sccee_id, and the setter keeps it in step with the cached object.
        /// </summary>
        private string myFiin_sccee_id = string.Empty;
        private BriveVan.Objetos.SPED.clsSPED_Classe_Consumo_Energia_Eletrica mySPED_Classe_Consumo_Energia_Eletrica = null;
        /// <summary>
        /// The getter loads the object only when nothing is cached and the key is not blank. If the
        /// shared connection is open, it is reused. Otherwise the object gets its own connection
        /// from the connection string, and that connection is closed straight after Carregar.
        /// Because Salvar reads this property, saving a document that has only the key set triggers
        /// this load.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Classe_Consumo_Energia_Eletrica SPED_Classe_Consumo_Energia_Eletrica
        {
            get
            {
                if (mySPED_Classe_Consumo_Energia_Eletrica == null && !(myFiin_sccee_id).IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySPED_Classe_Consumo_Energia_Eletrica = new SPED.clsSPED_Classe_Consumo_Energia_Eletrica(mySessao, myConexao);
                        mySPED_Classe_Consumo_Energia_Eletrica.ID = myFiin_sccee_id;
                        mySPED_Classe_Consumo_Energia_Eletrica.Carregar();
                    }
                    else
                    {
                        mySPED_Classe_Consumo_Energia_Eletrica = new SPED.clsSPED_Classe_Consumo_Energia_Eletrica(mySessao, myConexao.String_Conexao);
                        mySPED_Classe_Consumo_Energia_Eletrica.ID = myFiin_sccee_id;
                        mySPED_Classe_Consumo_Energia_Eletrica.Carregar();
                        mySPED_Classe_Consumo_Energia_Eletrica.Conexao.Fechar();
                    }
                }

                return mySPED_Classe_Consumo_Energia_Eletrica;
            }
            // Assigning null also clears the key, so Salvar later sends DBNull for @fiin_sccee_id.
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
        /// Key behind SPED_Classe_Consumo_Gas, filled from fiin_sccgs_id by _Carregar_Campos.
        /// </summary>
        private string myFiin_sccgs_id = string.Empty;
        private BriveVan.Objetos.SPED.clsSPED_Classe_Consumo_Gas mySPED_Classe_Consumo_Gas = null;
        /// <summary>
        /// Follows the same lazy pattern as SPED_Classe_Consumo_Energia_Eletrica: load on first
        /// read when the key is not blank, and close a private connection if one was opened.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Classe_Consumo_Gas SPED_Classe_Consumo_Gas
        {
            get
            {
                if (mySPED_Classe_Consumo_Gas == null && !(myFiin_sccgs_id).IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySPED_Classe_Consumo_Gas = new SPED.clsSPED_Classe_Consumo_Gas(mySessao, myConexao);
                        mySPED_Classe_Consumo_Gas.ID = myFiin_sccgs_id;
                        mySPED_Classe_Consumo_Gas.Carregar();
                    }
                    else
                    {
                        mySPED_Classe_Consumo_Gas = new SPED.clsSPED_Classe_Consumo_Gas(mySessao, myConexao.String_Conexao);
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
        /// Key behind SPED_Classe_Consumo_Agua, filled from fiin_sccag_id by _Carregar_Campos.
        /// </summary>
        private string myFiin_sccag_id = string.Empty;
        private BriveVan.Objetos.SPED.clsSPED_Classe_Consumo_Agua mySPED_Classe_Consumo_Agua = null;
        /// <summary>
        /// Loads lazily from myFiin_sccag_id, exactly as the energy property does. The setter
        /// clears the key when given null.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Classe_Consumo_Agua SPED_Classe_Consumo_Agua
        {
            get
            {
                if (mySPED_Classe_Consumo_Agua == null && !(myFiin_sccag_id).IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySPED_Classe_Consumo_Agua = new SPED.clsSPED_Classe_Consumo_Agua(mySessao, myConexao);
                        mySPED_Classe_Consumo_Agua.ID = myFiin_sccag_id;
                        mySPED_Classe_Consumo_Agua.Carregar();
                    }
                    else
                    {
                        mySPED_Classe_Consumo_Agua = new SPED.clsSPED_Classe_Consumo_Agua(mySessao, myConexao.String_Conexao);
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
        /// Key behind SPED_Codigo_Tipo_Ligacao_Eletrica, filled from fiin_sctpl_id by
        /// _Carregar_Campos.
        /// </summary>
        private string myFiin_sctpl_id = string.Empty;
        private BriveVan.Objetos.SPED.clsSPED_Codigo_Tipo_Ligacao_Eletrica mySPED_Codigo_Tipo_Ligacao_Eletrica = null;
        /// <summary>
        /// Loads lazily from myFiin_sctpl_id with the same open-or-private connection choice as the
        /// other SPED properties.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Codigo_Tipo_Ligacao_Eletrica SPED_Codigo_Tipo_Ligacao_Eletrica
        {
            get
            {
                if (mySPED_Codigo_Tipo_Ligacao_Eletrica == null && !(myFiin_sctpl_id).IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySPED_Codigo_Tipo_Ligacao_Eletrica = new SPED.clsSPED_Codigo_Tipo_Ligacao_Eletrica(mySessao, myConexao);
                        mySPED_Codigo_Tipo_Ligacao_Eletrica.ID = myFiin_sctpl_id;
                        mySPED_Codigo_Tipo_Ligacao_Eletrica.Carregar();
                    }
                    else
                    {
                        mySPED_Codigo_Tipo_Ligacao_Eletrica = new SPED.clsSPED_Codigo_Tipo_Ligacao_Eletrica(mySessao, myConexao.String_Conexao);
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
        /// Key behind SPED_Codigo_Grupo_Tensao, filled from fiin_scgrt_id by _Carregar_Campos.
        /// </summary>
        private string myFiin_scgrt_id = string.Empty;
        private BriveVan.Objetos.SPED.clsSPED_Codigo_Grupo_Tensao mySPED_Codigo_Grupo_Tensao = null;
        /// <summary>
        /// Loads lazily from myFiin_scgrt_id. Salvar sends its ID, or DBNull when the property
        /// yields null.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Codigo_Grupo_Tensao SPED_Codigo_Grupo_Tensao
        {
            get
            {
                if (mySPED_Codigo_Grupo_Tensao == null && !(myFiin_scgrt_id).IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySPED_Codigo_Grupo_Tensao = new SPED.clsSPED_Codigo_Grupo_Tensao(mySessao, myConexao);
                        mySPED_Codigo_Grupo_Tensao.ID = myFiin_scgrt_id;
                        mySPED_Codigo_Grupo_Tensao.Carregar();
                    }
                    else
                    {
                        mySPED_Codigo_Grupo_Tensao = new SPED.clsSPED_Codigo_Grupo_Tensao(mySessao, myConexao.String_Conexao);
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

        /// <summary>
        /// Salvar sends a blank value as DBNull, and a load turns a NULL column back into an empty
        /// string.
        /// </summary>
        public string SPED_D100_CTe_Cod_IBGE_Municio_Origem { get; set; } = string.Empty;
        public string SPED_D100_CTe_Cod_IBGE_Municio_Destino { get; set; } = string.Empty;

        /// <summary>
        /// Int32.MinValue marks an unsaved document. Salvar inserts while ID equals it, and
        /// Carregar looks up by ID only when ID &gt;= 0.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Pkey is a separate key from the numeric ID. After an insert, Salvar reads it back from
        /// fiin_pkey. The collections and the XML methods all query by Pkey.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// On insert, a non-null Cliente takes precedence over Fornecedor. _Carregar_Campos always
        /// replaces this object and sets exactly one of the two.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Emitente Emitente { get; set; } = null;
        public string Serie { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public double Total_Nota { get; set; } = 0;

        public DateTime Data_Emissao { get; set; }
        public DateTime Data_Entrada { get; set; }

        /// <summary>
        /// Each key field is paired with the cached object after it. _Carregar_Campos writes the
        /// key and nulls the object, so the property getter reloads from the new key.
        /// </summary>
        private string myFiin_fimo_fkey = string.Empty;
        private clsModelo_Fiscal myModelo = null;
        private string myFiin_site = string.Empty;
        private clsFilial myFilial = null;
        private string myFiin_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        private string myFiin_almx_fkey = string.Empty;
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Unlike the SPED properties, the getter tests the key only against string.Empty, not for
        /// blank text. The setter takes the key straight from the assigned object's ID.
        /// </summary>
        public clsModelo_Fiscal Modelo
        {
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
                myFiin_fimo_fkey = myModelo.ID;
            }
        }

        /// <summary>
        /// Loads lazily from myFiin_site. Salvar reads myFilial directly rather than this getter,
        /// so on insert a Filial must already be cached.
        /// </summary>
        public clsFilial Filial
        {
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
        /// Loads lazily by the related object's Pkey, not its ID. On insert, Salvar reads
        /// myTipo_Movimento directly, so the object has to be cached by then.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !(myFiin_moty_fkey).IsNullOrWhiteSpace())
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
        /// Loads lazily by Pkey. Salvar parses that Pkey with Guid.Parse, so a key that is not a
        /// GUID makes an insert throw FormatException.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (myAlmoxarifado == null && !(myFiin_almx_fkey).IsNullOrWhiteSpace())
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
        /// Tax bases and values line up with numbered columns: tax1 is ICMS, tax2 IPI, tax3 ISS and
        /// tax4 ICMS ST, both in Salvar and in _Carregar_Campos. They are held as double but sent
        /// as Decimal parameters.
        /// </summary>
        public double ICMS_BC { get; set; } = 0;
        public double IPI_BC { get; set; } = 0;
        public double ISS_BC { get; set; } = 0;
        public double ICMS_BC_ST { get; set; } = 0;
        public double ICMS_Valor { get; set; } = 0;
        public double IPI_Valor { get; set; } = 0;
        public double ISS_Valor { get; set; } = 0;
        public double ICMS_Valor_ST { get; set; } = 0;

        public double Total_Produtos_Servicos { get; set; } = 0;
        public double Seguro { get; set; } = 0;
        public double Frete { get; set; } = 0;
        public double Desconto { get; set; } = 0;
        public double Despesas_Acessorias { get; set; } = 0;

        public string Local_Arquivamento { get; set; } = string.Empty;

        /// <summary>
        /// These flags are stored as bit columns and read back with Convert.ToBoolean, so a NULL
        /// column throws on load.
        /// </summary>
        public bool Despesas_Acessorias_na_Base_ICMS { get; set; } = false;
        public bool Frete_na_Base_ICMS { get; set; } = false;
        public bool Seguro_na_Base_ICMS { get; set; } = false;
        public bool IPI_na_Base_ICMS { get; set; } = false;
        public bool Frete_na_Base_IPI { get; set; } = false;
        public bool Frete_Embutido { get; set; } = false;
        
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Salvar sends DBNull when this is null. After any load it is never null, because
        /// _Carregar_Campos creates an empty instance when the column is blank.
        /// </summary>
        public NFe.clsChave_Acesso Chave_Acesso { get; set; } = null;

        /// <summary>
        /// Only _Carregar_Campos sets this. Anexar_XML_NFe writes the column but leaves this
        /// property as it was until the next load.
        /// </summary>
        public string Arquivo_XML_Nome { get; private set; } = string.Empty;

        public bool Possui_Certificado_Qualidade_Atrelado { get; set; } = false;
        public bool Requer_Inspecao_Qualidade { get; set; } = false;
        public bool SPED_Fiscal_Validado { get; set; } = false;

        /// <summary>
        /// All three constructors pass through to ClasseBase and start with an empty Emitente. That
        /// lets Salvar and Carregar_Por_Numero read Emitente.Cliente and Emitente.Fornecedor
        /// without a null check.
        /// </summary>
        public clsNota_Fiscal_Terceiros(clsSessao objSessao) : base(objSessao)
        {
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();
        }

        public clsNota_Fiscal_Terceiros(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();
        }

        public clsNota_Fiscal_Terceiros(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            Emitente = new clsNota_Fiscal_Terceiros_Emitente();
        }

        /// <summary>
        /// Chooses the insert or update procedure from the ID sentinel. Site, emitter, series,
        /// number, warehouse, entry date, movement type and a fixed class value are sent only on
        /// insert, so an update never changes them. The remaining parameters are shared by both
        /// procedures.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (ID == System.Int32.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Inserir");
                // Output parameter that carries the new fiin_id back to the code after the execute
                // call.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                objSP.Adicionar_Parametro("@fiin_site", System.Data.SqlDbType.Char, myFilial.ID);
                // When Cliente is set, the customer key is sent together with the fixed supplier
                // key shown here. Otherwise Fornecedor.ID is sent and the customer key is DBNull.
                if (Emitente.Cliente != null)
                {
                    objSP.Adicionar_Parametro("@fiin_dist_fkey", System.Data.SqlDbType.Char, "01000000");
                    objSP.Adicionar_Parametro("@fiin_cust_fkey", System.Data.SqlDbType.Char, Emitente.Cliente.ID);
                }
                else
                {
                    objSP.Adicionar_Parametro("@fiin_dist_fkey", System.Data.SqlDbType.Char, Emitente.Fornecedor.ID);
                    objSP.Adicionar_Parametro("@fiin_cust_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);
                }
                objSP.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.VarChar, Serie);
                objSP.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.Char, Numero);
                // Reads through the Almoxarifado getter, so a warehouse known only by key is
                // loaded here before its Pkey is parsed.
                objSP.Adicionar_Parametro("@fiin_almx_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Almoxarifado.Pkey));
                objSP.Adicionar_Parametro("@fiin_in___date", System.Data.SqlDbType.DateTime, Data_Entrada);
                objSP.Adicionar_Parametro("@fiin_moty_fkey", System.Data.SqlDbType.Char, myTipo_Movimento.Pkey);
                objSP.Adicionar_Parametro("@fiin_clas_fkey", System.Data.SqlDbType.Char, "0.000");
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Atualizar");
                objSP.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, ID);
            }
            // Every parameter from here on is added on both the insert path and the update path.
            objSP.Adicionar_Parametro("@fiin_date", System.Data.SqlDbType.DateTime, Data_Emissao);
            objSP.Adicionar_Parametro("@fiin_tax1_basi", System.Data.SqlDbType.Decimal, ICMS_BC);
            objSP.Adicionar_Parametro("@fiin_tax2_basi", System.Data.SqlDbType.Decimal, IPI_BC);
            objSP.Adicionar_Parametro("@fiin_tax3_basi", System.Data.SqlDbType.Decimal, ISS_BC);
            objSP.Adicionar_Parametro("@fiin_tax4_basi", System.Data.SqlDbType.Decimal, ICMS_BC_ST);
            objSP.Adicionar_Parametro("@fiin_tax1_valu", System.Data.SqlDbType.Decimal, ICMS_Valor);
            objSP.Adicionar_Parametro("@fiin_tax2_valu", System.Data.SqlDbType.Decimal, IPI_Valor);
            objSP.Adicionar_Parametro("@fiin_tax3_valu", System.Data.SqlDbType.Decimal, ISS_Valor);
            objSP.Adicionar_Parametro("@fiin_tax4_valu", System.Data.SqlDbType.Decimal, ICMS_Valor_ST);
            objSP.Adicionar_Parametro("@fiin_prod_valu", System.Data.SqlDbType.Decimal, Total_Produtos_Servicos);
            objSP.Adicionar_Parametro("@fiin_insu_valu", System.Data.SqlDbType.Decimal, Seguro);
            objSP.Adicionar_Parametro("@fiin_tran_valu", System.Data.SqlDbType.Decimal, Frete);
            objSP.Adicionar_Parametro("@fiin_disc_valu", System.Data.SqlDbType.Decimal, Desconto);
            objSP.Adicionar_Parametro("@fiin_disp_valu", System.Data.SqlDbType.Decimal, Despesas_Acessorias);
            objSP.Adicionar_Parametro("@fiin_valu", System.Data.SqlDbType.Decimal, Total_Nota);
            objSP.Adicionar_Parametro("@fiin_doc_arquivo", System.Data.SqlDbType.Char, Local_Arquivamento);
            objSP.Adicionar_Parametro("@fiin_fina_base_icms", System.Data.SqlDbType.Bit, Despesas_Acessorias_na_Base_ICMS);
            objSP.Adicionar_Parametro("@fiin_fret_base_icms", System.Data.SqlDbType.Bit, Frete_na_Base_ICMS);
            objSP.Adicionar_Parametro("@fiin_segu_base_icms", System.Data.SqlDbType.Bit, Seguro_na_Base_ICMS);
            objSP.Adicionar_Parametro("@fiin_ipi_base_icms", System.Data.SqlDbType.Bit, IPI_na_Base_ICMS);
            objSP.Adicionar_Parametro("@fiin_frete_base_ipi", System.Data.SqlDbType.Bit, Frete_na_Base_IPI);
            objSP.Adicionar_Parametro("@fiin_frete_embutido", System.Data.SqlDbType.Bit, Frete_Embutido);
            // Reads through the Modelo getter, so a model known only by key is loaded here.
            objSP.Adicionar_Parametro("@fiin_fimo_fkey", System.Data.SqlDbType.VarChar, Modelo.ID);
            objSP.Adicionar_Parametro("@fiin_memo", System.Data.SqlDbType.VarChar, Observacoes);
            // A missing access key is stored as NULL rather than as an empty string.
            if (Chave_Acesso != null)
                objSP.Adicionar_Parametro("@fiin_nfe_chave_acesso", System.Data.SqlDbType.VarChar, Chave_Acesso.Chave_Acesso);
            else
                objSP.Adicionar_Parametro("@fiin_nfe_chave_acesso", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            objSP.Adicionar_Parametro("@fiin_cert_qual", System.Data.SqlDbType.Bit, Possui_Certificado_Qualidade_Atrelado);
            // Each of the five SPED properties is read through its getter, which may load it. When
            // the getter yields null, the column is written as DBNull.
            if (SPED_Classe_Consumo_Energia_Eletrica != null)
                objSP.Adicionar_Parametro("@fiin_sccee_id", System.Data.SqlDbType.VarChar, SPED_Classe_Consumo_Energia_Eletrica.ID);
            else
                objSP.Adicionar_Parametro("@fiin_sccee_id", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            if (SPED_Classe_Consumo_Gas != null)
                objSP.Adicionar_Parametro("@fiin_sccgs_id", System.Data.SqlDbType.VarChar, SPED_Classe_Consumo_Gas.ID);
            else
                objSP.Adicionar_Parametro("@fiin_sccgs_id", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            if (SPED_Classe_Consumo_Agua != null)
                objSP.Adicionar_Parametro("@fiin_sccag_id", System.Data.SqlDbType.VarChar, SPED_Classe_Consumo_Agua.ID);
            else
                objSP.Adicionar_Parametro("@fiin_sccag_id", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            if (SPED_Codigo_Tipo_Ligacao_Eletrica != null)
                objSP.Adicionar_Parametro("@fiin_sctpl_id", System.Data.SqlDbType.VarChar, SPED_Codigo_Tipo_Ligacao_Eletrica.ID);
            else
                objSP.Adicionar_Parametro("@fiin_sctpl_id", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            if (SPED_Codigo_Grupo_Tensao != null)
                objSP.Adicionar_Parametro("@fiin_scgrt_id", System.Data.SqlDbType.VarChar, SPED_Codigo_Grupo_Tensao.ID);
            else
                objSP.Adicionar_Parametro("@fiin_scgrt_id", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            objSP.Adicionar_Parametro("@fiin_inspecao", System.Data.SqlDbType.Bit, Requer_Inspecao_Qualidade);
            // Blank IBGE municipality codes become DBNull. Any other text is passed through
            // unchanged.
            if (!(SPED_D100_CTe_Cod_IBGE_Municio_Origem).IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", System.Data.SqlDbType.VarChar, SPED_D100_CTe_Cod_IBGE_Municio_Origem);
            else
                objSP.Adicionar_Parametro("@fiin_sped_d100_cod_mun_orig", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            if (!(SPED_D100_CTe_Cod_IBGE_Municio_Destino).IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", System.Data.SqlDbType.VarChar, SPED_D100_CTe_Cod_IBGE_Municio_Destino);
            else
                objSP.Adicionar_Parametro("@fiin_sped_d100_cod_mun_dest", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            // The session user is recorded with every save.
            objSP.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            objSP.Adicionar_Parametro("@fiin_fiscal_validado", System.Data.SqlDbType.Bit, SPED_Fiscal_Validado);
            // Failures are rethrown through Erros.Traduzir_Erro. ID stays at Int32.MinValue after
            // a failed insert, so calling Salvar again tries the insert again.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // This check still sees the sentinel on the insert path, because ID is assigned only
            // in this block.
            if (ID == System.Int32.MinValue)
            {
                // Marks the object loaded and reads Pkey back by the new integer ID. The ID is
                // formatted into the query as a number.
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
                Pkey = myConexao.Pegar_Campo(string.Format("SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {0}", ID)).ToString();
            }
        }
        /// <summary>
        /// Needs a Pkey or a non-negative ID, and ID wins when both are present. For example, ID =
        /// Int32.MinValue with Pkey set uses the Pkey procedure. Returns true only when a row came
        /// back. When no row comes back, the fields keep their previous values. The returned
        /// DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey OU ID"));
            }

            Stored_Procedure objSP;
            if (ID >= 0)
            {
                objSP = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Carregar_ID");
                objSP.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_ID");
                objSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, Pkey);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // _Carregar_Campos reads only the first row, even if the procedure returns more than
            // one.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is taken before the DataSet is disposed, because Retorno_DataSet is
            // not read after Dispose.
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }
        /// <summary>
        /// Looks up a document by Numero, its emitter and its series. Numero must be set, and at
        /// least one of Fornecedor or Cliente must be set. A missing side of the emitter is sent as
        /// an empty string rather than DBNull. Returns true when a row came back and filled the
        /// fields.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            if (Emitente.Fornecedor == null && Emitente.Cliente == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Emitente"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Por_Numero");
            // The non-short-circuit & evaluates both null checks, which have no side effects.
            // Together with the earlier guard, one of the three branches always matches.
            if (Emitente.Fornecedor != null & Emitente.Cliente == null)
            {
                objSP.Adicionar_Parametro("@fiin_dist_fkey", System.Data.SqlDbType.Char, Emitente.Fornecedor.ID);
                objSP.Adicionar_Parametro("@fiin_cust_fkey", System.Data.SqlDbType.Char, string.Empty);
            }
            else if (Emitente.Fornecedor == null & Emitente.Cliente != null)
            {
                objSP.Adicionar_Parametro("@fiin_dist_fkey", System.Data.SqlDbType.Char, string.Empty);
                objSP.Adicionar_Parametro("@fiin_cust_fkey", System.Data.SqlDbType.Char, Emitente.Cliente.ID);
            }
            else if (Emitente.Fornecedor != null & Emitente.Cliente != null)
            {
                objSP.Adicionar_Parametro("@fiin_dist_fkey", System.Data.SqlDbType.Char, Emitente.Fornecedor.ID);
                objSP.Adicionar_Parametro("@fiin_cust_fkey", System.Data.SqlDbType.Char, Emitente.Cliente.ID);
            }
            // A blank Serie is sent as an empty string, so the procedure decides how an absent
            // series matches.
            if (string.IsNullOrWhiteSpace(Serie))
                objSP.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.Char, string.Empty);
            else
                objSP.Adicionar_Parametro("@fiin_type", System.Data.SqlDbType.Char, Serie);
            objSP.Adicionar_Parametro("@fiin_code", System.Data.SqlDbType.Char, Numero);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of dsQry into the object and sets myCarregado. It rebuilds Emitente
        /// and loads the emitting supplier or customer right away. Every other related record is
        /// stored only as a key, and its cached object is nulled so the next read loads it again.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiin_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiin_pkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["fiin_code"].ToString().Trim();
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiin_date"]);
            Data_Entrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiin_in___date"]);

            Emitente = new clsNota_Fiscal_Terceiros_Emitente();

            // DBNull.ToString() returns an empty string, so a NULL fiin_cust_fkey also takes this
            // supplier branch.
            if (dsQry.Tables[0].Rows[0]["fiin_cust_fkey"].ToString() == string.Empty)
            {
                // Unlike the lazy properties, the emitter is loaded immediately on the shared
                // connection.
                clsFornecedor cForn = new clsFornecedor(mySessao, myConexao);
                cForn.ID = dsQry.Tables[0].Rows[0]["fiin_dist_fkey"].ToString();
                cForn.Carregar();

                Emitente.Cliente = null;
                Emitente.Fornecedor = cForn;
                Emitente.Eh_Cliente = false;
                Emitente.Eh_Fornecedor = true;
            }
            else
            {
                clsCliente cCli = new clsCliente(mySessao, myConexao);
                cCli.ID = dsQry.Tables[0].Rows[0]["fiin_cust_fkey"].ToString();
                cCli.Carregar();

                Emitente.Cliente = cCli;
                Emitente.Fornecedor = null;
                Emitente.Eh_Cliente = true;
                Emitente.Eh_Fornecedor = false;
            }

            // Codigo_Numerico is cut from the end of the key with Pegar_Direita(9) and then
            // Pegar_Esquerda(8). Digito_Verificador comes from Pegar_Direita(1) passed to
            // Convert.ToInt16, which throws FormatException if that piece is not numeric.
            if (!System.String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiin_nfe_chave_acesso"].ToString()))
            {
                Chave_Acesso = new BriveVan.Objetos.NFe.clsChave_Acesso();
                Chave_Acesso.Chave_Acesso = dsQry.Tables[0].Rows[0]["fiin_nfe_chave_acesso"].ToString();
                Chave_Acesso.Codigo_Numerico = Chave_Acesso.Chave_Acesso.Pegar_Direita(9);
                Chave_Acesso.Codigo_Numerico = Chave_Acesso.Codigo_Numerico.Pegar_Esquerda(8);
                Chave_Acesso.Digito_Verificador = Convert.ToInt16(Chave_Acesso.Chave_Acesso.Pegar_Direita(1));
            }
            else
                Chave_Acesso = new BriveVan.Objetos.NFe.clsChave_Acesso();

            // The model key is stored and the cached Modelo cleared. The next read of Modelo loads
            // the record for this key.
            myFiin_fimo_fkey = dsQry.Tables[0].Rows[0]["fiin_fimo_fkey"].ToString();
            myModelo = null;

            Serie = dsQry.Tables[0].Rows[0]["fiin_type"].ToString().Trim();
            Total_Nota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_valu"]);

            Arquivo_XML_Nome = dsQry.Tables[0].Rows[0]["fiin_nfe_xml_filename"].ToString().Trim();

            // Filial and Tipo_Movimento are stored as keys here. Salvar's insert path reads their
            // cached fields, but the update path does not send them.
            myFiin_site = dsQry.Tables[0].Rows[0]["fiin_site"].ToString();
            myFilial = null;

            myFiin_moty_fkey = dsQry.Tables[0].Rows[0]["fiin_moty_fkey"].ToString();
            myTipo_Movimento = null;

            ICMS_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax1_basi"]);
            IPI_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax2_basi"]);
            ISS_BC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax3_basi"]);
            ICMS_BC_ST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax4_basi"]);

            ICMS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax1_valu"]);
            IPI_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax2_valu"]);
            ISS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax3_valu"]);
            ICMS_Valor_ST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tax4_valu"]);

            Total_Produtos_Servicos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_prod_valu"]);
            Seguro = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_insu_valu"]);
            Frete = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_tran_valu"]);
            Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_disc_valu"]);
            Despesas_Acessorias = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiin_disp_valu"]);

            Local_Arquivamento = dsQry.Tables[0].Rows[0]["fiin_doc_arquivo"].ToString();

            Despesas_Acessorias_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fina_base_icms"]);
            Frete_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fret_base_icms"]);
            Seguro_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_segu_base_icms"]);
            IPI_na_Base_ICMS = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_ipi_base_icms"]);
            Frete_na_Base_IPI = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_frete_base_ipi"]);
            Frete_Embutido = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_frete_embutido"]);

            // Holds the warehouse key as text. Salvar parses it as a GUID only when inserting.
            myFiin_almx_fkey = dsQry.Tables[0].Rows[0]["fiin_almx_fkey"].ToString();
            myAlmoxarifado = null;

            Observacoes = dsQry.Tables[0].Rows[0]["fiin_memo"].ToString();

            Possui_Certificado_Qualidade_Atrelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_cert_qual"]);

            // Each of the five SPED keys is copied as text, and its cached object is cleared for a
            // lazy reload.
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
            // NULL municipality codes come back as empty strings, which Salvar turns into DBNull
            // again.
            SPED_D100_CTe_Cod_IBGE_Municio_Origem = dsQry.Tables[0].Rows[0]["fiin_sped_d100_cod_mun_orig"].ToString();
            SPED_D100_CTe_Cod_IBGE_Municio_Destino = dsQry.Tables[0].Rows[0]["fiin_sped_d100_cod_mun_dest"].ToString();
            SPED_Fiscal_Validado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["fiin_fiscal_validado"]);
        }
        /// <summary>
        /// Runs the procedure with Pkey and builds a fresh list. Then it loads each payable title
        /// one at a time from its topa_pkey, in row order. There is no try/catch here, so database
        /// errors surface without Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Titulos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Titulos");
            objSP.Adicionar_Parametro("@topa_fiin_fkey", System.Data.SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myTitulos_Pagar = new List<clsTitulo_Pagar>();

            foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Pagar cTi = new clsTitulo_Pagar(mySessao, myConexao);
                cTi.ID = objLinha["topa_pkey"].ToString();
                cTi.Carregar();

                myTitulos_Pagar.Add(cTi);
            }

            objSP = null;
        }
        /// <summary>
        /// Each row names a complementary-information record by fincp_infdf_id. Each wrapper gets a
        /// back-reference to this document before Carregar runs. Rows whose Carregar returns false
        /// are dropped from the list.
        /// </summary>
        private void _Carregar_Informacoes_Complementares()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Informacoes_Complementares");
            objSP.Adicionar_Parametro("@fincp_fiin_fkey", System.Data.SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myInformacoes_Complementares = new List<clsNota_Fiscal_Terceiros_Info_Complementar>();

            foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Terceiros_Info_Complementar cInfo = new clsNota_Fiscal_Terceiros_Info_Complementar(mySessao, myConexao);

                cInfo.Nota_Fiscal_Terceiros = this;

                clsInformacao_Complementar_Documento_Fiscal cInfo_Comp = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                cInfo_Comp.ID = objLinha["fincp_infdf_id"].ToString().Trim();
                cInfo.Informacao_Complementar_Documento_Fiscal = cInfo_Comp;

                if (cInfo.Carregar())
                {
                    myInformacoes_Complementares.Add(cInfo);
                }
            }
        }

        /// <summary>
        /// Selects item keys for this Pkey, ordered by fiit_pkey, and loads each item. Sequencia
        /// counts only items whose Carregar succeeds. For example, with rows A, B and C where B
        /// fails to load, A gets 1 and C gets 2.
        /// </summary>
        private void _Carregar_Itens()
        {
            StringBuilder sQry = new StringBuilder();
            System.Data.DataSet dsQry;
            int x = 1;

            myItens_Nota = new List<BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item>();

            sQry.Append("SELECT fiit_pkey ");
            sQry.Append("FROM Fiscal_Document_In_Item ");
            // Pkey is embedded in the query text with single quotes doubled. A null Pkey is
            // treated as an empty string.
            sQry.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", (Pkey ?? string.Empty).Replace("'", "''"));
            sQry.Append("ORDER BY fiit_pkey");

            dsQry = myConexao.Carregar_DataSet(sQry.ToString());

            foreach (System.Data.DataRow objLinha in dsQry.Tables[0].Rows)
            {
                clsNota_Fiscal_Terceiros_Item cItem = new clsNota_Fiscal_Terceiros_Item(mySessao, myConexao);
                cItem.Pkey = objLinha["fiit_pkey"].ToString().Trim();

                if (cItem.Carregar())
                {
                    cItem.Sequencia = x;
                    x++;
                    myItens_Nota.Add(cItem);
                }
            }

            dsQry.Dispose();
            dsQry = null;
        }

        /// <summary>
        /// For each row, an own-issued document key is checked first. If both keys are filled, the
        /// own document wins, and rows with neither key are skipped. A referenced third-party
        /// document is loaded through Carregar. Its ID is still Int32.MinValue, so that load takes
        /// the Pkey procedure.
        /// </summary>
        private void _Carregar_Notas_Referenciadas()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Carregar_Notas_Referenciadas");
            objSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();

            foreach (System.Data.DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Referenciada cRef = null;
                if (!string.IsNullOrWhiteSpace(objLinha["fdirf_referenciada_fiou_fkey"].ToString()))
                {
                    clsNota_Fiscal_Propria cNF = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    cNF.Pkey = objLinha["fdirf_referenciada_fiou_fkey"].ToString();
                    cNF.Carregar();
                    cRef = new clsNota_Fiscal_Referenciada();
                    cRef.Nota_Fiscal_Propria = cNF;
                }
                else if (!string.IsNullOrWhiteSpace(objLinha["fdirf_referenciada_fiin_fkey"].ToString()))
                {
                    clsNota_Fiscal_Terceiros cNF = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    cNF.Pkey = objLinha["fdirf_referenciada_fiin_fkey"].ToString();
                    cNF.Carregar();
                    cRef = new clsNota_Fiscal_Referenciada();
                    cRef.Nota_Fiscal_Terceiros = cNF;
                }

                if (cRef != null)
                {
                    myNotas_Fiscais_Referenciadas.Add(cRef);
                }
            }

            objSP = null;
        }

        /// <summary>
        /// Reads Dias from the first row returned for this Pkey and maps it with a sign test. For
        /// example, -1 gives Outros, 0 gives A_Vista and 30 gives A_Prazo. Convert.ToInt16 limits
        /// the value to the Int16 range.
        /// </summary>
        public eNFe_IndPag Pegar_Indicador_Forma_Pagamento()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Pegar_Indicador_Forma_Pagamento");
            objSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            int iRetorno = Convert.ToInt16(objSP.Retorno_DataSet.Tables[0].Rows[0]["Dias"]);

            if (iRetorno < 0)
                return eNFe_IndPag.Outros;
            else if (iRetorno == 0)
                return eNFe_IndPag.A_Vista;
            else if (iRetorno > 0)
                return eNFe_IndPag.A_Prazo;
            else
                return eNFe_IndPag.Outros;
        }

        /// <summary>
        /// Requires Pkey and reads fiin_nfe_xml from the first returned row. When that column has
        /// non-blank text, it is written to sArquivoxml and the method returns true. A blank or
        /// NULL column gives null and false. The DataSet is disposed before returning.
        /// </summary>
        public bool Pegar_XML_NFe(out string sArquivoxml)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Pegar_XML_NFe");
            objSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, Pkey);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            bool bRetorno = false;
            if (!string.IsNullOrWhiteSpace(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiin_nfe_xml"].ToString()))
            {
                try
                {

                    sArquivoxml = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiin_nfe_xml"].ToString();
                    bRetorno = true;

                }
                catch (Exception)
                {
                    sArquivoxml = "";
                    bRetorno = false;
                }
            }
            else
            {
                sArquivoxml = null;
                bRetorno = false;
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads the XML file at sArquivo_XML from disk and stores its text with the access key,
        /// the protocol and the file name. Requires Pkey. The procedure call has no try/catch, so
        /// its errors surface without Erros.Traduzir_Erro.
        /// </summary>
        public void Anexar_XML_NFe(string sArquivo_XML, string sChave_Acesso, string sProtocolo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            // The three nfeProc patterns are tried in order, and the text is cut to start at the
            // first match. IndexOf > 0 means a match found after position 0. Text that already
            // starts with the tag, or lacks all three patterns, is stored whole.
            string sArquivo = System.IO.File.ReadAllText(sArquivo_XML);

            // O campo que é esperado conter o XML já precisa ter sido removido qualquer comentário xml e também não pode conter a declaração xml do arquivo que abrigava o XML
            if (sArquivo.IndexOf("<nfeProc xmlns=") > 0)
                sArquivo = sArquivo.Substring(sArquivo.IndexOf("<nfeProc xmlns=")).Trim();
            else if (sArquivo.IndexOf("<nfeProc versao=") > 0)
                sArquivo = sArquivo.Substring(sArquivo.IndexOf("<nfeProc versao=")).Trim();
            else if (sArquivo.IndexOf("<nfeProc ") > 0)
                sArquivo = sArquivo.Substring(sArquivo.IndexOf("<nfeProc ")).Trim();

            // The file name is the part after the last backslash. For example, "dir\\nota.xml"
            // gives "nota.xml", and a path without backslashes is kept as it is. The XML text is
            // sent as an Xml-typed parameter.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Anexar_XML_NFe");
            objSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@fiin_nfe_chave_acesso", System.Data.SqlDbType.VarChar, sChave_Acesso);
            objSP.Adicionar_Parametro("@fiin_nfe_protocolo", System.Data.SqlDbType.VarChar, sProtocolo);
            objSP.Adicionar_Parametro("@fiin_nfe_xml_filename", System.Data.SqlDbType.VarChar, sArquivo_XML.Split('\\').LastOrDefault());
            objSP.Adicionar_Parametro("@fiin_nfe_xml", System.Data.SqlDbType.Xml, sArquivo);
            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
