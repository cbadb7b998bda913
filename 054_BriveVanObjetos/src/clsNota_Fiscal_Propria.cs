/*
 * Loads, saves and updates one outgoing fiscal note through stored procedures. A load reads the
 * header, recipient, delivery, carrier and NF-e data from the first result row, then fills the
 * item, receivable, referenced-note, collection-document and XML-access lists with one query per
 * list plus one load per row. Related records such as branch, series, movement type and carrier
 * are kept as a key string with a cached object that is loaded on first read. Salvar sends only
 * date and dispatch fields. Other methods store NF-e XML, update NF-e or CF-e status, build an
 * access key with its mod-11 check digit, and start cost calculation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria : ClasseBase
    {
        /// <summary>
        /// _Carregar_Campos maps the stored fiou_carr_paid code to these members: E, D and T to the
        /// first three, 3 and 4 to the two Proprio members, and S to Sem_Frete. Any other code
        /// leaves Tipo_Frete at its prior value, which starts as Sem_Frete. The numbers here are
        /// what a cast to int yields, not the stored letters.
        /// </summary>
        public enum eTipoFrete
        {
            Emitente = 0,
            Destinatario = 1,
            Terceiros = 2,
            Proprio_Por_Conta_Remetente = 3,
            Proprio_Por_Conta_Destinatario = 4,
            Sem_Frete = 9
        }
        /// <summary>
        /// The numeric values equal the status codes read from fiou_stat, so a stored 2, 4 or 6
        /// selects the member with that number and any other text becomes Desconhecido. A new
        /// object starts as Aguardando_Impressao.
        /// </summary>
        public enum eNota_Propria_Situacao { Desconhecido = 0, Impressa = 4, Cancelada = 6, Aguardando_Impressao = 2 }
        /// <summary>
        /// Returned by Pegar_Indicador_Forma_Pagamento from the sign of a day count: zero gives
        /// A_Vista, a positive count gives A_Prazo and a negative one gives Outros.
        /// </summary>
        public enum eNFe_IndPag { A_Vista = 0, A_Prazo=1, Outros=2 }

        /// <summary>
        /// Returns the live list, which each load replaces with a new one. Callers can add or
        /// remove entries, but Salvar does not write this list back.
        /// </summary>
        public List<clsDocumento_Arrecadacao_Referenciado> Documentos_Arrecadacao_Referenciados
        {
            get
            {
                return myDocumentos_Arrecadacao_Referenciados;
            }
        }

        /// <summary>
        /// Loads the state on first read from the stored abbreviation myFiou_ex_uf_embarque and
        /// caches it; an empty abbreviation returns null. When the shared connection is open the
        /// lookup reuses it. Otherwise the UF gets its own connection from the connection string,
        /// which is closed right after Carregar so the lookup leaves no connection open. The other
        /// lazy properties below follow this same pattern.
        /// </summary>
        public clsUF Exportacao_Embarque_UF
        {
            get
            {
                if (myExportacao_Embarque_UF == null && myFiou_ex_uf_embarque != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myExportacao_Embarque_UF = new clsUF(mySessao, myConexao);
                        myExportacao_Embarque_UF.Sigla = myFiou_ex_uf_embarque;
                        myExportacao_Embarque_UF.Carregar();
                    }
                    else
                    {
                        myExportacao_Embarque_UF = new clsUF(mySessao, myConexao.String_Conexao);
                        myExportacao_Embarque_UF.Sigla = myFiou_ex_uf_embarque;
                        myExportacao_Embarque_UF.Carregar();
                        myExportacao_Embarque_UF.Conexao.Fechar();
                    }
                }
                return myExportacao_Embarque_UF;
            }
            // The setter copies the new object's Sigla into the key, so a null value throws
            // NullReferenceException.
            set
            {
                myExportacao_Embarque_UF = value;
                myFiou_ex_uf_embarque = myExportacao_Embarque_UF.Sigla;
            }
        }

        /// <summary>
        /// Filled by _Carregar_Titulos with one fully loaded title per row returned for this note's
        /// Pkey; it is empty until a load succeeds.
        /// </summary>
        public List<clsTitulo_Receber> Titulos_Receber
        {
            get
            {
                return myTitulos_Receber;
            }
        }
        /// <summary>
        /// Lazy lookup keyed by myFiou_carr_fkey. _Carregar_Campos clears the cached carrier before
        /// it reads Razao_Social through this getter, so the carrier fetched there always matches
        /// the key just read.
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                if (myTransportadora == null && myFiou_carr_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = myFiou_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = myFiou_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }

                return myTransportadora;
            }
            // Like the other setters, this dereferences value to copy its ID into the key, so
            // assigning null throws.
            set
            {
                myTransportadora = value;
                myFiou_carr_fkey = myTransportadora.ID;
            }
        }

        /// <summary>
        /// Holds the carrier address, documents, vehicle and volume data read from the note row
        /// itself, apart from the carrier master record in Transportadora. Only the constructors
        /// that take a connection or a connection string create it.
        /// </summary>
        public clsNota_Fiscal_Propria_Transporte Transporte
        {
            get
            {
                return myTransporte;
            }
            set
            {
                myTransporte = value;
            }
        }
        /// <summary>
        /// Recomputed on every read by summing each item's Lei_Transparencia_Valor_Total over the
        /// current myItens; with no items loaded it returns 0.
        /// </summary>
        public double Total_Tributos_Lei_Transparencia
        {
            get
            {
                double dValor_Aprox_Impostos = 0;

                foreach (clsNota_Fiscal_Propria_Item objItem in myItens)
                {
                    dValor_Aprox_Impostos += objItem.Lei_Transparencia_Valor_Total;
                }

                return dValor_Aprox_Impostos;
            }
        }

        public List<clsNota_Fiscal_Propria_Acesso_XML> Acesso_XML
        {
            get
            {
                return myAcesso_XML;
            }
        }

        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas
        {
            get
            {
                return myNotas_Fiscais_Referenciadas;
            }
        }

        /// <summary>
        /// Sums Total_Produto_Servico over the items once and caches the result in
        /// myTotal_Quantidade_x_Unitario, so later reads return the cache. Zero means not yet
        /// computed, so a note whose items sum to zero rescans them on each read. Example: items of
        /// 10.0 and 5.5 give 15.5, which is kept for later reads.
        /// </summary>
        public double Total_Quantidade_x_Unitario
        {
            get
            {
                if (myTotal_Quantidade_x_Unitario == 0)
                {
                    foreach (clsNota_Fiscal_Propria_Item objItem in myItens)
                    {
                        myTotal_Quantidade_x_Unitario += objItem.Total_Produto_Servico;
                    }
                }

                return myTotal_Quantidade_x_Unitario;
            }
        }

        /// <summary>
        /// Adds the header totals read from fiou_prod_valu and fiou_serv_valu, not the item values,
        /// so it does not look at myItens.
        /// </summary>
        public double Total_Produtos_Servicos
        {
            get
            {
                return Total_Produtos + Total_Servicos;
            }
        }
        /// <summary>
        /// Replaced by _Carregar_Itens on each load; each entry was loaded on its own by its Pkey.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Item> Itens
        {
            get
            {
                return myItens;
            }
        }
        /// <summary>
        /// Read from fiou_date on load and not sent by Salvar. Gerar_Chave_Acesso writes its
        /// two-digit year followed by its two-digit month into the key.
        /// </summary>
        public DateTime Data_Emissao
        {
            get;
            set;
        }

        /// <summary>
        /// DateTime.MinValue stands for no date: Salvar sends it as DBNull, and _Carregar_Campos
        /// sets it back when the column is null.
        /// </summary>
        public DateTime Data_Saida
        {
            get;
            set;
        }
        /// <summary>
        /// Lazy lookup keyed by myFiou_site. Gerar_Chave_Acesso reads this getter before it uses
        /// the myFilial field, and that read is what fills the field.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && myFiou_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myFiou_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myFiou_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }

                return myFilial;
            }
            set
            {
                myFilial = value;
                myFiou_site = myFilial.ID;
            }
        }
        /// <summary>
        /// Gives the branch key without the database lookup that reading Filial may trigger.
        /// </summary>
        public string Filial_ID => myFiou_site;

        /// <summary>
        /// Lazy lookup keyed by myFiou_seri. Carregar_Por_Numero checks the backing field rather
        /// than this getter, so the series has to be assigned through the setter before that call.
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                if (mySerie_Fiscal == null && myFiou_seri != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                        mySerie_Fiscal.ID = myFiou_seri;
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao);
                        mySerie_Fiscal.ID = myFiou_seri;
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }

                return mySerie_Fiscal;
            }
            set
            {
                mySerie_Fiscal = value;
                myFiou_seri = mySerie_Fiscal.ID;
            }
        }

        /// <summary>
        /// Lazy lookup keyed by myFiou_moty_fkey, which is assigned to the movement type's Pkey,
        /// not to an ID as the other lookups do.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myFiou_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                myFiou_moty_fkey = myTipo_Movimento.Pkey;
            }
        }
        /// <summary>
        /// Gives the movement type key without loading the movement type.
        /// </summary>
        public string Tipo_Movimento_ID => myFiou_moty_fkey;

        /// <summary>
        /// Read-only lazy lookup: the user key comes only from fiou_despacho_cuse_fkey on load.
        /// Atualizar_Alteracao_Despacho writes the session user to the database without touching
        /// this cache, so a new Carregar is needed to see the change.
        /// </summary>
        public clsUsuario Alteracao_Despacho_Usuario
        {
            get
            {
                if (myAlteracao_Despacho_Usuario == null && myFiou_despacho_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAlteracao_Despacho_Usuario = new clsUsuario(mySessao, myConexao);
                        myAlteracao_Despacho_Usuario.ID = myFiou_despacho_cuse_fkey;
                        myAlteracao_Despacho_Usuario.Carregar();
                    }
                    else
                    {
                        myAlteracao_Despacho_Usuario = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myAlteracao_Despacho_Usuario.ID = myFiou_despacho_cuse_fkey;
                        myAlteracao_Despacho_Usuario.Carregar();
                        myAlteracao_Despacho_Usuario.Conexao.Fechar();
                    }
                }

                return myAlteracao_Despacho_Usuario;
            }
        }

        /// <summary>
        /// int.MinValue means no packing list is linked, both here and in the Romaneio_Embarque
        /// getter.
        /// </summary>
        public int Romaneio_Embarque_ID => myFiou_roemb_id;

        /// <summary>
        /// Lazy lookup keyed by the integer myFiou_roemb_id. Unlike the other setters this one
        /// accepts null and then stores the int.MinValue marker, so the getter returns null
        /// afterwards.
        /// </summary>
        public clsRomaneio_Embarque Romaneio_Embarque
        {
            get
            {
                if (myRomaneio_Embarque == null && myFiou_roemb_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myRomaneio_Embarque = new clsRomaneio_Embarque(mySessao, myConexao);
                        myRomaneio_Embarque.ID = myFiou_roemb_id;
                        myRomaneio_Embarque.Carregar();
                    }
                    else
                    {
                        myRomaneio_Embarque = new clsRomaneio_Embarque(mySessao, myConexao.String_Conexao);
                        myRomaneio_Embarque.ID = myFiou_roemb_id;
                        myRomaneio_Embarque.Carregar();
                        myRomaneio_Embarque.Conexao.Fechar();
                    }
                }

                return myRomaneio_Embarque;
            }
            set
            {
                myRomaneio_Embarque = value;
                if (value != null) myFiou_roemb_id = myRomaneio_Embarque.ID;
                else myFiou_roemb_id = int.MinValue;
            }
        }

        /// <summary>
        /// Each myFiou_* key holds a raw foreign key read from the row and pairs with a cached
        /// object. _Carregar_Campos resets that object to null so the matching getter loads it
        /// again on demand. An empty key means no related record, and the getter then returns null.
        /// </summary>
        private string myFiou_site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// Both QR code values have private setters and are filled only by _Carregar_Campos, from
        /// the stored plain and encoded texts.
        /// </summary>
        public string QRCode_URL_Codificada { get; private set; } = string.Empty;
        public string QRCode_URL { get; private set; } = string.Empty;
        public string Exportacao_Local_Embarque { get; set; } = string.Empty;
        public string Observacoes_Lei_Transparencia { get; set; } = string.Empty;
        public string Observacoes_DIFAL { get; set; } = string.Empty;
        /// <summary>
        /// The three DIFAL values are read as 0 when their columns are blank, unlike the other tax
        /// totals, which are converted without a check.
        /// </summary>
        public double DIFAL_vICMSUFRemet { get; set; } = 0;
        public double DIFAL_vICMSUFDest { get; set; } = 0;
        public double DIFAL_vFCPUFDest { get; set; } = 0;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Nosso_Pedido { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_infAdFisco { get; set; } = string.Empty;
        /// <summary>
        /// Empty means not yet saved. Salvar then inserts and fills it from the returned key, and
        /// most other methods throw without it.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks no ID. Carregar searches by ID whenever it is zero or more, ahead of
        /// Pkey.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        string myFiou_nfe_chave_acesso = string.Empty;

        //Movimento Fiscal
        public long ECF_CCF { get; set; } = 0;
        /// <summary>
        /// Both are read only when fiou_ecf_coo is filled. ECF_CCF is then parsed from the document
        /// number after its first three characters.
        /// </summary>
        public long ECF_COO { get; set; } = 0;
        string myFiou_seri = string.Empty;
        clsSerie_Fiscal mySerie_Fiscal = null;

        //ICMS ST
        public double ICMS_ST_Valor_Base { get; set; } = 0;
        public double ICMS_ST_Valor { get; set; } = 0;
        /// <summary>
        /// Read as stored from fiex_ie_st, without trimming.
        /// </summary>
        public string IE_ST { get; set; } = string.Empty;
        public double ICMS_vFCP { get; set; } = 0;
        public double ICMS_vFCPST { get; set; } = 0;

        //PISCOFINS

        public double PIS_Valor { get; set; } = 0;
        public double COFINS_Valor { get; set; } = 0;
        public double PISST_vBC { get; set; } = 0;
        public double PISST_vPIS { get; set; } = 0;
        public double COFINSST_vBC { get; set; } = 0;
        public double COFINSST_vCOFINS { get; set; } = 0;
        //IPI

        public double IPI_Valor { get; set; } = 0;

        //ICMS

        public double ICMS_Valor { get; set; } = 0;
        /// <summary>
        /// ICMS base, value and relief come straight from the header row, not from the items.
        /// </summary>
        public double ICMS_Valor_Base { get; set; } = 0;
        public double ICMS_Desonerado { get; set; } = 0;

        /// <summary>
        /// Holds the movement type's Pkey; an empty value makes Tipo_Movimento return null.
        /// </summary>
        string myFiou_moty_fkey = string.Empty;
        clsTipo_Movimento myTipo_Movimento = null;

        //Itens
        List<clsNota_Fiscal_Propria_Item> myItens = new List<clsNota_Fiscal_Propria_Item>();

        //FRETES
        public eTipoFrete Tipo_Frete { get; set; } = eTipoFrete.Sem_Frete;

        /// <summary>
        /// In _Carregar_Campos this key also decides whether the carrier address and documents are
        /// read from the row or cleared.
        /// </summary>
        string myFiou_carr_fkey = string.Empty;

        clsTransportadora myTransportadora = null;

        //SubTotais
        public double Total_Nota { get; set; } = 0;
        /// <summary>
        /// Set by _Carregar_Campos from the fiou_stat code; Salvar does not send it.
        /// </summary>
        public eNota_Propria_Situacao Situacao { get; set; } = eNota_Propria_Situacao.Aguardando_Impressao;
        public double Total_Servicos { get; set; } = 0;
        public double Total_Produtos { get; set; } = 0;
        public double Total_Desconto { get; set; } = 0;
        public double Total_Despesas_Acessorias { get; set; } = 0;
        public double Total_Seguro { get; set; } = 0;
        public double Total_Frete { get; set; } = 0;
        /// <summary>
        /// Cache for Total_Quantidade_x_Unitario, where 0 means not computed yet.
        /// </summary>
        double myTotal_Quantidade_x_Unitario = 0;

        //Entrega/Transporte
        public clsNota_Fiscal_Propria_Destinatario Destinatario { get; set; } = null;

        //Nota Referenciada
        List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();

        //NFe
        public clsNota_Fiscal_Eletronica Nota_Fiscal_Eletronica { get; set; } = new clsNota_Fiscal_Eletronica();

        /// <summary>
        /// Replaced on each load by _Carregar_Acesso_XML.
        /// </summary>
        List<clsNota_Fiscal_Propria_Acesso_XML> myAcesso_XML = new List<clsNota_Fiscal_Propria_Acesso_XML>();
        /// <summary>
        /// Stays null after the session-only constructor, while _Carregar_Campos writes into it.
        /// </summary>
        clsNota_Fiscal_Propria_Transporte myTransporte = null;
        /// <summary>
        /// Document number kept as text. Gerar_Chave_Acesso uses its last nine characters, and
        /// Carregar_Por_Numero searches by it together with the series.
        /// </summary>
        public string Numero { get; set; } = string.Empty;

        /// <summary>
        /// Trimmed on load; empty means no embarkation state, and Exportacao_Embarque_UF then
        /// returns null.
        /// </summary>
        string myFiou_ex_uf_embarque = string.Empty;
        clsUF myExportacao_Embarque_UF = null;
        List<clsTitulo_Receber> myTitulos_Receber = new List<clsTitulo_Receber>();

        /// <summary>
        /// Like Destinatario and Transporte, stays null after the session-only constructor.
        /// </summary>
        public clsNota_Fiscal_Propria_Entrega Entrega { get; set; } = null;

        public string NFSE_Discriminacao_Servicos { get; set; } = string.Empty;

        List<clsDocumento_Arrecadacao_Referenciado> myDocumentos_Arrecadacao_Referenciados = new List<clsDocumento_Arrecadacao_Referenciado>();

        //Controle de Despacho
        public DateTime Data_Recebimento_no_Destino { get; set; } = DateTime.MinValue;
        public DateTime Data_Saida_Real { get; set; } = DateTime.MinValue;
        public string Tipo_de_Transporte { get; set; } = string.Empty;
        public string Local_de_Partida { get; set; } = string.Empty;
        public string Observacoes_Internas { get; set; } = string.Empty;
        /// <summary>
        /// Private setter: filled only from fiou_despacho_datetime on load, with DateTime.MinValue
        /// when blank.
        /// </summary>
        public DateTime Alteracao_Despacho_Data { get; private set; } = DateTime.MinValue;
        string myFiou_despacho_cuse_fkey = string.Empty;
        clsUsuario myAlteracao_Despacho_Usuario = null;

        /// <summary>
        /// int.MinValue when the row's fiou_roemb_id is DBNull or no packing list was assigned.
        /// </summary>
        int myFiou_roemb_id = int.MinValue;
        clsRomaneio_Embarque myRomaneio_Embarque = null;

        #region Construtores

        /// <summary>
        /// Leaves Destinatario, Transporte and Entrega null, and _Carregar_Campos writes into all
        /// three. An object built this way therefore only suits holding a key, as
        /// Pegar_Notas_Por_Lote_Interno_NFSe does when it does not load.
        /// </summary>
        public clsNota_Fiscal_Propria(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Creates the recipient, transport and delivery parts on the same connection string so
        /// that a later load can fill them.
        /// </summary>
        public clsNota_Fiscal_Propria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            Destinatario = new clsNota_Fiscal_Propria_Destinatario(objSessao, sString_Conexao);
            myTransporte = new clsNota_Fiscal_Propria_Transporte(objSessao, sString_Conexao);
            Entrega = new clsNota_Fiscal_Propria_Entrega(objSessao, sString_Conexao);
        }

        /// <summary>
        /// Passes the same connection object to the three parts; the lazy getters reuse it while it
        /// is open.
        /// </summary>
        public clsNota_Fiscal_Propria(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            Destinatario = new clsNota_Fiscal_Propria_Destinatario(objSessao, objConexao);
            myTransporte = new clsNota_Fiscal_Propria_Transporte(objSessao, objConexao);
            Entrega = new clsNota_Fiscal_Propria_Entrega(objSessao, objConexao);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Inserts when Pkey is blank and otherwise updates by Pkey. Either way only the exit and
        /// receipt dates, real departure date, transport type, departure place and internal notes
        /// are passed. A failure of the procedure is rethrown after going through Traduzir_Erro.
        /// </summary>
        public void Salvar()
        {
            EVRANO.Stored_Procedure objSP;

            if (String.IsNullOrWhiteSpace(Pkey))
            {
                objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Salvar_Inserir");
                // The insert hands back the new key through this return parameter, which is read
                // after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            }

            // DateTime.MinValue is the in-memory no-date marker and is sent as DBNull; the next
            // two dates follow the same rule.
            if (Data_Saida == DateTime.MinValue) objSP.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, DBNull.Value, false);
            else objSP.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, Data_Saida, false);

            if (Data_Recebimento_no_Destino == DateTime.MinValue) objSP.Adicionar_Parametro("@fiou_rece_date", SqlDbType.DateTime, DBNull.Value, false);
            else objSP.Adicionar_Parametro("@fiou_rece_date", SqlDbType.DateTime, Data_Recebimento_no_Destino, false);

            if (Data_Saida_Real == DateTime.MinValue) objSP.Adicionar_Parametro("@fiex_data_saida_real", SqlDbType.DateTime, DBNull.Value, false);
            else objSP.Adicionar_Parametro("@fiex_data_saida_real", SqlDbType.DateTime, Data_Saida_Real, false);

            objSP.Adicionar_Parametro("@fiex_tipo_transporte", SqlDbType.VarChar, Tipo_de_Transporte, false);
            objSP.Adicionar_Parametro("@fiex_local_partida", SqlDbType.VarChar, Local_de_Partida, false);
            objSP.Adicionar_Parametro("@fiou_memo_interno", SqlDbType.VarChar, Observacoes_Internas, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            //Caso seja inclusao
            if (String.IsNullOrWhiteSpace(Pkey))
            {
                // Pkey is still blank here only on the insert path, because nothing above changes
                // it. The returned key becomes Pkey so a second Salvar updates instead of
                // inserting again, and myCarregado marks the object as backed by a row.
                Pkey = (objSP.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Searches by ID when it is zero or more, otherwise by Pkey, and throws when neither is
        /// set. Returns whether a row was found; with no row the fields keep their previous values.
        /// A found row also loads every child list, at one query per child record.
        /// </summary>
        public bool Carregar()
        {
            EVRANO.Stored_Procedure objSP;
            if (String.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey ou ID"));
            }
            else
            {
                // ID wins even when Pkey is also set. An ID of 0 counts as set, because only
                // negative values, including the int.MinValue default, are treated as empty.
                if (!(ID < 0))
                {
                    objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Carregar_ID");
                    objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, ID, false);
                }
                else
                {
                    objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_ID");
                    objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
                }
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // Only the first row is used, inside _Carregar_Campos.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool Valor_Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset is disposed after its row count has been captured, so the return value
            // needs no further access to it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Valor_Retorno;
        }

        /// <summary>
        /// Searches by the access key held in Nota_Fiscal_Eletronica.Chave_Acesso. It throws when
        /// that object or its text is missing, and otherwise returns whether a row matched, with
        /// the same load steps as Carregar.
        /// </summary>
        public bool Carregar_Por_Chave_Acesso()
        {
            if (Nota_Fiscal_Eletronica.Chave_Acesso == null || string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Chave_Acesso"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Chave_Acesso");
            objSP.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);

            }
            bool Valor_Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Valor_Retorno;
        }

        /// <summary>
        /// Searches by the authorization protocol number held in Nota_Fiscal_Eletronica. It throws
        /// when that number is blank and returns whether a row matched.
        /// </summary>
        public bool Carregar_Por_Protocolo()
        {
            if (Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao == null || string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Numero_Protocolo"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Protocolo");
            objSP.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool Valor_Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Valor_Retorno;
        }

        /// <summary>
        /// Needs the series object set through the Serie_Fiscal setter, because the check reads the
        /// backing field, and a non-blank Numero. The series ID and the number are sent as Char
        /// parameters.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (mySerie_Fiscal == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Serie_Fiscal"));
            }
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Numero"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Por_Numero");
            objSP.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, Serie_Fiscal.ID, false);
            objSP.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.Char, Numero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool Valor_Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Valor_Retorno;
        }

        /// <summary>
        /// Copies row 0 of the first table into this object and its parts, then loads the child
        /// lists, which query by the Pkey set at the top. myCarregado is set first, so it is
        /// already true if a later conversion throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiou_pkey"].ToString();
            myFiou_site = dsQry.Tables[0].Rows[0]["fiou_site"].ToString();
            myFilial = null; //Carregar despois, quando necessário
            myFiou_moty_fkey = dsQry.Tables[0].Rows[0]["fiou_moty_fkey"].ToString();

            Numero = dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_date"]);

            // A null date column gives an empty string through ToString and maps to the
            // DateTime.MinValue marker; the other optional dates below use the same check.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_out__date"].ToString())) Data_Saida = DateTime.MinValue;
            else Data_Saida = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_out__date"]);

            myFiou_seri = dsQry.Tables[0].Rows[0]["fiou_seri"].ToString();
            mySerie_Fiscal = null; //Carregar depois, quando necessário

            // The code is trimmed before comparing, so a padded value such as "4 " still gives
            // Impressa.
            if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "2")
                Situacao = eNota_Propria_Situacao.Aguardando_Impressao;
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "4")
                Situacao = eNota_Propria_Situacao.Impressa;
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "6")
                Situacao = eNota_Propria_Situacao.Cancelada;
            else
                Situacao = eNota_Propria_Situacao.Desconhecido;

            // Text columns are trimmed, and a null column becomes an empty string through
            // ToString.
            Observacoes = dsQry.Tables[0].Rows[0]["fiou_memo"].ToString().Trim();
            Nosso_Pedido = dsQry.Tables[0].Rows[0]["fiou_pedido_nosso"].ToString().Trim();
            Pedido_Cliente = dsQry.Tables[0].Rows[0]["fiou_pedido_cliente"].ToString().Trim();
            Observacoes_Lei_Transparencia = dsQry.Tables[0].Rows[0]["fiex_memo_lei_transp"].ToString().Trim();
            Observacoes_DIFAL = dsQry.Tables[0].Rows[0]["fiex_memo_difal"].ToString().Trim();
            Observacoes_infAdFisco = dsQry.Tables[0].Rows[0]["fiex_memo_infAdFisco"].ToString().Trim();

            myFiou_ex_uf_embarque = dsQry.Tables[0].Rows[0]["fiou_ex_uf_embarque"].ToString().Trim();
            myExportacao_Embarque_UF = null; //Carregar depois, quando necessário
            Exportacao_Local_Embarque = dsQry.Tables[0].Rows[0]["fiou_ex_local_embarque"].ToString().Trim();
            NFSE_Discriminacao_Servicos = dsQry.Tables[0].Rows[0]["fiex_nfse_descricao"].ToString().Trim();

            if (dsQry.Tables[0].Rows[0]["fiou_rece_date"].ToString().IsNullOrWhiteSpace()) Data_Recebimento_no_Destino = DateTime.MinValue;
            else Data_Recebimento_no_Destino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_rece_date"]);

            if (dsQry.Tables[0].Rows[0]["fiex_data_saida_real"].ToString().IsNullOrWhiteSpace()) Data_Saida_Real = DateTime.MinValue;
            else Data_Saida_Real = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_data_saida_real"]);

            Tipo_de_Transporte = dsQry.Tables[0].Rows[0]["fiex_tipo_transporte"].ToString().Trim();
            Local_de_Partida = dsQry.Tables[0].Rows[0]["fiex_local_partida"].ToString().Trim();
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["fiou_memo_interno"].ToString().Trim();

            // Only the dispatch user key is kept and the cached user is cleared, so
            // Alteracao_Despacho_Usuario loads that user again on first read.
            myFiou_despacho_cuse_fkey = dsQry.Tables[0].Rows[0]["fiou_despacho_cuse_fkey"].ToString().Trim();
            myAlteracao_Despacho_Usuario = null;

            if (dsQry.Tables[0].Rows[0]["fiou_despacho_datetime"].ToString().IsNullOrWhiteSpace()) Alteracao_Despacho_Data = DateTime.MinValue;
            else Alteracao_Despacho_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_despacho_datetime"]);

            //Romaneio
            if (!dsQry.Tables[0].Rows[0]["fiou_roemb_id"].Equals(DBNull.Value)) myFiou_roemb_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_roemb_id"]);
            else myFiou_roemb_id = int.MinValue;

            // Cleared so that Romaneio_Embarque reloads for the key just read; a DBNull column has
            // already set the int.MinValue marker above.
            myRomaneio_Embarque = null;

            QRCode_URL = dsQry.Tables[0].Rows[0]["fiex_nfe_qrCode"].ToString().Trim();
            QRCode_URL_Codificada = dsQry.Tables[0].Rows[0]["fiex_nfe_qrCode_enc"].ToString().Trim();

            //NFE - Nota Fiscal Eletronica
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_chave_acesso"].ToString()))
            {
                // Splits the stored key with the layout Gerar_Chave_Acesso produces: the last nine
                // characters are the eight-digit code followed by the check digit, so their left
                // eight are the code and the final character is the digit. Example: a key ending
                // in 123456789 gives code 12345678 and digit 9. A blank column still gets a new,
                // empty key object.
                Nota_Fiscal_Eletronica.Chave_Acesso = new NFe.clsChave_Acesso();
                Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso = dsQry.Tables[0].Rows[0]["fiou_nfe_chave_acesso"].ToString();
                Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico = EVRANO.Funcoes.Texto.Pegar_Direita(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, 9);
                Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico = EVRANO.Funcoes.Texto.Pegar_Esquerda(Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico, 8);
                Nota_Fiscal_Eletronica.Chave_Acesso.Digito_Verificador = Convert.ToInt16(EVRANO.Funcoes.Texto.Pegar_Direita(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, 1));
            }
            else Nota_Fiscal_Eletronica.Chave_Acesso = new NFe.clsChave_Acesso();

            // Codes 1 through 7 each select one emission type; a blank or any other code gives
            // Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString()))
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "1")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "2")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_FS;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "3")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SCAN;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "4")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_DPEC;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "5")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_FS_DA;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "6")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_AN;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "7")
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_RS;
            else
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido;

            // 1 gives Producao and 2 gives Homologacao; a blank or any other value gives
            // Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString()))
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString() == "1")
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Producao;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString() == "2")
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao;
            else
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido;

            // Codes 1 to 4 select Normal, Complementar, Ajuste and Devolucao; a blank or any other
            // code gives Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString()))
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "1")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Normal;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "2")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Complementar;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "3")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Ajuste;
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "4")
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Devolucao;
            else
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido;

            // The justification is read only when a contingency date exists; otherwise the date
            // and the justification are both reset.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_date"].ToString()))
            {
                Nota_Fiscal_Eletronica.Contingencia_Data_Entrada = DateTime.MinValue;
                Nota_Fiscal_Eletronica.Contingencia_Justificativa = string.Empty;
            }
            else
            {
                Nota_Fiscal_Eletronica.Contingencia_Data_Entrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_date"]);
                Nota_Fiscal_Eletronica.Contingencia_Justificativa = dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_memo"].ToString().Trim();
            }


            // Only 0 and 1 are mapped. Any other value, null included, leaves Indicador_Consumidor
            // as it was before this load. The buyer presence indicator below behaves the same way
            // for codes outside 0 to 4 and 9.
            if (dsQry.Tables[0].Rows[0]["fiex_nfe_indFinal"].ToString() == "0")
            {
                Nota_Fiscal_Eletronica.Indicador_Consumidor = clsNota_Fiscal_Eletronica.eindFinal.Normal;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indFinal"].ToString() == "1")
            {
                Nota_Fiscal_Eletronica.Indicador_Consumidor = clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final;
            }


            if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "0")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Nao_se_aplica;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "1")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_presencial;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "2")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_pela_Internet;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "3")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_Teleatendimento;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "4")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.NFC_e_em_operacao_com_entrega_a_domicilio;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "9")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_outros;
            }

            // Protocol and batch receipt numbers are copied without trimming; a null column
            // becomes an empty string.
            Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao = dsQry.Tables[0].Rows[0]["fiou_nfe_protocolo"].ToString();
            Nota_Fiscal_Eletronica.Numero_Recibo_Lote = dsQry.Tables[0].Rows[0]["fiou_nfe_lote_recibo"].ToString();

            // A null or non-numeric RPS number makes Convert throw, which is caught and stored as
            // 0; the internal NFS-e batch number below follows the same rule.
            try
            {
                Nota_Fiscal_Eletronica.Numero_RPS = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiex_nfse_numero_rps"]);
            }
            catch
            {
                Nota_Fiscal_Eletronica.Numero_RPS = 0;
            }

            try
            {
                Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiex_nfse_lote_interno"]);
            }
            catch
            {
                Nota_Fiscal_Eletronica.Numero_Lote_NFSe_Interno = 0;
            }
            Nota_Fiscal_Eletronica.Numero_Serie_Equipamento_SAT = dsQry.Tables[0].Rows[0]["fiex_sat_nro_equipamento"].ToString();

            // Informações do ICMS
            IE_ST = dsQry.Tables[0].Rows[0]["fiex_ie_st"].ToString();

            //Carrega Endereco da Entrega
            Destinatario.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fiou_deli_adrr"].ToString();
            Destinatario.Endereco.Numero = dsQry.Tables[0].Rows[0]["fiou_deli_numb"].ToString();
            Destinatario.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fiou_deli_neib"].ToString();
            Destinatario.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fiou_deli_comp"].ToString();
            Destinatario.Endereco.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_deli_zip"].ToString());

            // Country, state and city are each looked up by name or abbreviation on the shared
            // connection. The city lookup receives the state and country already loaded, so those
            // two come first. Unlike the delivery address below, these lookups run even when the
            // columns are blank.
            clsPais objPais_Node = new clsPais(mySessao, myConexao);
            objPais_Node.Nome = dsQry.Tables[0].Rows[0]["fiou_deli_coun"].ToString();
            objPais_Node.Carregar();

            clsUF objUF_Node = new clsUF(mySessao, myConexao);
            objUF_Node.Sigla = dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString();
            objUF_Node.Carregar();

            clsCidade objCidade_Node = new clsCidade(mySessao, myConexao);
            objCidade_Node.Nome = dsQry.Tables[0].Rows[0]["fiou_deli_city"].ToString();
            objCidade_Node.UF = objUF_Node;
            objCidade_Node.Pais = objPais_Node;
            objCidade_Node.Carregar();
            Destinatario.Endereco.Cidade = objCidade_Node;



            // Outside the EX case, fiou_cust_docu_01 is classified by the length of its
            // Pegar_Numeros result: 14 characters give a CNPJ and legal person, 11 give a CPF and
            // natural person, and any other length clears both with Desconhecido.
            if (dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString() != "EX")
            {
                if (EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString()).Length == 14)
                {
                    Destinatario.CNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString());
                    Destinatario.CPF = string.Empty;
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica;
                }
                else if (EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString()).Length == 11)
                {
                    Destinatario.CNPJ = string.Empty;
                    Destinatario.CPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString());
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Fisica;
                }
                else
                {
                    Destinatario.CNPJ = string.Empty;
                    Destinatario.CPF = string.Empty;
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Desconhecido;
                }
            }
            else
            {
                //Caso seja EXTERIOR, nao importa o cpf e cnpj
                Destinatario.CNPJ = string.Empty;
                Destinatario.CPF = string.Empty;
                //fiou_cust_docu_01 aqui e usado para gravar o ID Estrangeiro.
                Destinatario.ID_Estrangeiro = dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().Trim();
                Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Desconhecido;
            }

            // For a legal person, the text ISENTO in any letter case and with spaces around it is
            // kept literally as the IE, and other values go through Pegar_Numeros into IE. For
            // every other person type, the EX branch included, the value goes through
            // Pegar_Numeros into RG.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString()))
            {
                if (Destinatario.Tipo_Pessoa == clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica)
                {
                    if (dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString().Trim().ToUpper() == "ISENTO")
                    {
                        Destinatario.IE = "ISENTO";
                        Destinatario.RG = string.Empty;
                    }
                    else
                    {
                        Destinatario.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString());
                        Destinatario.RG = string.Empty;
                    }
                }
                else
                {
                    Destinatario.IE = string.Empty;
                    Destinatario.RG = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString());
                }
            }
            else
            {
                Destinatario.IE = string.Empty;
                Destinatario.RG = string.Empty;
            }


            // The third document column is copied trimmed into IP. SUFRAMA is run through
            // Pegar_Numeros only when filled and is empty otherwise.
            Destinatario.IP = dsQry.Tables[0].Rows[0]["fiou_cust_docu_03"].ToString().Trim();
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString()))
            {
                Destinatario.SUFRAMA = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString());
            }
            else
            {
                Destinatario.SUFRAMA = string.Empty;
            }

            Destinatario.Razao_Social = dsQry.Tables[0].Rows[0]["fiou_cust_desc"].ToString();

            // A note whose customer key equals this fixed code and that also has a distributor key
            // is loaded as issued to a supplier: the e-mail comes from the supplier column and the
            // supplier record is loaded. Every other note loads the customer record. Eh_Cliente
            // and Eh_Fornecedor end up opposite in both branches.
            if (dsQry.Tables[0].Rows[0]["fiou_cust_fkey"].ToString() == "01000000" &&
                    dsQry.Tables[0].Rows[0]["fiou_dist_fkey"].ToString() != string.Empty)
            {
                Destinatario.Email_NFe = dsQry.Tables[0].Rows[0]["dist_nfe_mail"].ToString().Trim();
                clsFornecedor objFornecedor = new clsFornecedor(mySessao, myConexao);
                objFornecedor.ID = dsQry.Tables[0].Rows[0]["fiou_dist_fkey"].ToString();
                objFornecedor.Carregar();
                Destinatario.Cliente = null;
                Destinatario.Fornecedor = objFornecedor;
                Destinatario.Eh_Cliente = false;
                Destinatario.Eh_Fornecedor = true;
            }
            else
            {
                // The e-mail column may hold several addresses separated by semicolons. Split
                // always returns at least one element, so the step after this branch keeps the
                // text before the first semicolon, trimmed: "a@x; b@y" becomes "a@x".
                Destinatario.Email_NFe = dsQry.Tables[0].Rows[0]["cust_email_nfe"].ToString().Trim();
                clsCliente objCliente = new clsCliente(mySessao, myConexao);
                objCliente.ID = dsQry.Tables[0].Rows[0]["fiou_cust_fkey"].ToString();
                objCliente.Carregar();
                Destinatario.Cliente = objCliente;
                Destinatario.Fornecedor = null;
                Destinatario.Eh_Cliente = true;
                Destinatario.Eh_Fornecedor = false;
            }

            //Pegar somente o primeiro e-mail
            if (Destinatario.Email_NFe.Split(new char[] { ';' }).Length > 0) Destinatario.Email_NFe = Destinatario.Email_NFe.Split(new char[] { ';' })[0].Trim();
            // The phone is stored as the Pegar_Numeros result of fiou_cust_phon.
            Destinatario.Telefone = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_phon"].ToString());

            //Carrega Endereco da Entrega
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fdodl_fiou_fkey"].ToString()))
            {
                // A delivery block exists only when the linked delivery row key is filled. Its
                // document follows the same 14 or 11 character rule as the recipient, but no
                // person type is set.
                if (EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString()).Length == 14)
                {
                    Entrega.CNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString());
                    Entrega.CPF = string.Empty;
                }
                else if (EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString()).Length == 11)
                {
                    Entrega.CNPJ = string.Empty;
                    Entrega.CPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString());
                }
                else
                {
                    Entrega.CNPJ = string.Empty;
                    Entrega.CPF = string.Empty;
                }

                Entrega.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fdodl_entrega_adrr"].ToString();
                Entrega.Endereco.Numero = dsQry.Tables[0].Rows[0]["fdodl_entrega_numb"].ToString();
                Entrega.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fdodl_entrega_neib"].ToString();
                Entrega.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fdodl_entrega_comp"].ToString();
                Entrega.Endereco.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_zip"].ToString());
                Entrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_xNome"].ToString().Trim();
                Entrega.Telefone = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_fone"].ToString());
                Entrega.Email = dsQry.Tables[0].Rows[0]["fdodl_entrega_email"].ToString().Trim();
                Entrega.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_IE"].ToString());


                // Country and state are looked up only when given, while the city lookup always
                // runs with whatever state and country objects were built.
                clsPais objPaisEntrega = new clsPais(mySessao, myConexao);
                objPaisEntrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_pais"].ToString();
                if (!objPaisEntrega.Nome.IsNullOrWhiteSpace()) objPaisEntrega.Carregar();

                clsUF objEstadoEntrega = new clsUF(mySessao, myConexao);
                objEstadoEntrega.Sigla = dsQry.Tables[0].Rows[0]["fdodl_entrega_stat"].ToString();
                if (!objEstadoEntrega.Sigla.IsNullOrWhiteSpace()) objEstadoEntrega.Carregar();

                clsCidade objCidadeEntrega = new clsCidade(mySessao, myConexao);
                objCidadeEntrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_city"].ToString();
                objCidadeEntrega.UF = objEstadoEntrega;
                objCidadeEntrega.Pais = objPaisEntrega;
                objCidadeEntrega.Carregar();
                Entrega.Endereco.Cidade = objCidadeEntrega;
            }
            else
            {
                // Without a delivery block only the documents and address lines are cleared; Nome,
                // Telefone, Email, IE and the city keep what they held from the constructor or an
                // earlier load.
                Entrega.CNPJ = string.Empty;
                Entrega.CPF = string.Empty;
                Entrega.Endereco.Logradouro = string.Empty;
                Entrega.Endereco.Numero = string.Empty;
                Entrega.Endereco.Bairro = string.Empty;
                Entrega.Endereco.Complemento = string.Empty;
                Entrega.Endereco.CEP = string.Empty;
            }

            Total_Frete = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_tran_valu"]);
            Total_Seguro = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_insu_valu"]);
            Total_Despesas_Acessorias = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_desp_acce"]);
            Total_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_disc_valu"]);
            Total_Produtos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_prod_valu"]);
            Total_Servicos = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_serv_valu"]);
            Total_Nota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_valu"]);

            ICMS_Valor_Base = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_tax1_basi_valo"]);
            ICMS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_tax1_valu"]);
            ICMS_Desonerado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ICMS_Desonerado"]);
            IPI_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_tax2_valu"]);

            ICMS_ST_Valor_Base = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_base_icms_subst_trib"]);
            ICMS_ST_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_valor_icms_subst_trib"]);
            ICMS_vFCP = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ICMS_vFCP"]);
            ICMS_vFCPST = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ICMS_vFCPST"]);

            PIS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_pis_valor"]);
            COFINS_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_cofins_valor"]);
            PISST_vBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Total_PISST_vBC"]);
            PISST_vPIS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Total_PISST_vPIS"]);
            COFINSST_vBC = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Total_COFINSST_vBC"]);
            COFINSST_vCOFINS = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Total_COFINSST_vCOFINS"]);

            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vFCPUFDest"].ToString())) DIFAL_vFCPUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiex_icms_vFCPUFDest"]);
            else DIFAL_vFCPUFDest = 0;
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFDest"].ToString())) DIFAL_vICMSUFDest = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFDest"]);
            else DIFAL_vICMSUFDest = 0;
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFRemet"].ToString())) DIFAL_vICMSUFRemet = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFRemet"]);
            else DIFAL_vICMSUFRemet = 0;

            // When the COO column is filled, ECF_CCF is parsed from the document number after its
            // first three characters. A number such as CFE0000123, as written by
            // Atualizar_Nota_CFE, yields 123. A shorter or non-numeric number makes the parse
            // throw, and ECF_CCF becomes 0.
            if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_ecf_coo"].ToString()))
            {
                ECF_COO = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_ecf_coo"]);
                try
                {
                    ECF_CCF = Convert.ToInt64(dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString().Substring(3));
                }
                catch
                {
                    ECF_CCF = 0;
                }
            }
            else
            {
                ECF_COO = 0;
                ECF_CCF = 0;
            }

            // The stored code is trimmed before comparing. There is no final else, so an unknown
            // code keeps the earlier Tipo_Frete.
            if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "E")
            {
                Tipo_Frete = eTipoFrete.Emitente;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "D")
            {
                Tipo_Frete = eTipoFrete.Destinatario;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "T")
            {
                Tipo_Frete = eTipoFrete.Terceiros;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "3")
            {
                Tipo_Frete = eTipoFrete.Proprio_Por_Conta_Remetente;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "4")
            {
                Tipo_Frete = eTipoFrete.Proprio_Por_Conta_Destinatario;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim() == "S")
            {
                Tipo_Frete = eTipoFrete.Sem_Frete;
            }

            // The carrier key is stored and the cached carrier cleared before the block below,
            // whose last step reads Transportadora.Razao_Social and so loads the carrier for this
            // key.
            myFiou_carr_fkey = dsQry.Tables[0].Rows[0]["fiou_carr_fkey"].ToString();
            myTransportadora = null;

            if (!String.IsNullOrWhiteSpace(myFiou_carr_fkey))
            {
                myTransporte.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fiou_carr_adrr"].ToString();
                myTransporte.Endereco.Numero = dsQry.Tables[0].Rows[0]["fiou_carr_numb"].ToString();
                myTransporte.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fiou_carr_neib"].ToString();
                myTransporte.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fiou_carr_comp"].ToString();
                myTransporte.Endereco.CEP = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_zip"].ToString());

                // The country is always the fixed BRASIL record. State and city are loaded only
                // when their text is present, so a blank state or city leaves the transport
                // address city as it was.
                clsPais objPais = new clsPais(mySessao, myConexao);
                objPais.Nome = "BRASIL";
                objPais.Carregar();

                clsUF objUF = new clsUF(mySessao, myConexao);
                objUF.Sigla = dsQry.Tables[0].Rows[0]["fiou_carr_stat"].ToString();

                if (!String.IsNullOrWhiteSpace(objUF.Sigla))
                {
                    objUF.Carregar();
                    clsCidade objCidade = new clsCidade(mySessao, myConexao);
                    objCidade.Nome = dsQry.Tables[0].Rows[0]["fiou_carr_city"].ToString();
                    objCidade.UF = objUF;
                    objCidade.Pais = objPais;
                    if (!String.IsNullOrWhiteSpace(objCidade.Nome))
                    {
                        objCidade.Carregar();
                        myTransporte.Endereco.Cidade = objCidade;
                    }
                }

                // The carrier document follows the same rule as the recipient: a 14-character
                // Pegar_Numeros result is a CNPJ and legal person, 11 is a CPF and natural person,
                // and anything else is Desconhecido.
                if (EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString()).Length == 14)
                {
                    myTransporte.CNPJ = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString());
                    myTransporte.CPF = string.Empty;
                    myTransporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica;
                }
                else if (EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString()).Length == 11)
                {
                    myTransporte.CNPJ = string.Empty;
                    myTransporte.CPF = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString());
                    myTransporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica;
                }
                else
                {
                    myTransporte.CNPJ = string.Empty;
                    myTransporte.CPF = string.Empty;
                    myTransporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Desconhecido;
                }

                // Unlike the recipient, a carrier that is not a legal person keeps the trimmed RG
                // text as stored, without Pegar_Numeros.
                if (!String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString()))
                {

                    if (myTransporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        if (dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim().ToUpper() == "ISENTO")
                        {
                            myTransporte.IE = "ISENTO";
                            myTransporte.RG = string.Empty;
                        }
                        else
                        {
                            myTransporte.IE = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString());
                            myTransporte.RG = string.Empty;
                        }
                    }
                    else
                    {
                        myTransporte.IE = string.Empty;
                        myTransporte.RG = dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim();
                    }
                }
                else
                {
                    myTransporte.IE = string.Empty;
                    myTransporte.RG = string.Empty;
                }


                // Reading Transportadora here runs its lazy load for the key stored above.
                myTransporte.Razao_Social = Transportadora.Razao_Social;
            }
            else
            {
                myTransporte.Endereco.Logradouro = string.Empty;
                myTransporte.Endereco.Numero = string.Empty;
                myTransporte.Endereco.Bairro = string.Empty;
                myTransporte.Endereco.Complemento = string.Empty;
                myTransporte.Endereco.CEP = string.Empty;

                // New empty city, country and state objects replace any earlier address, so the
                // transport part carries no location.
                myTransporte.Endereco.Cidade = new clsCidade(mySessao, myConexao);
                myTransporte.Endereco.Cidade.Pais = new clsPais(mySessao, myConexao);
                myTransporte.Endereco.Cidade.Pais.Nome = string.Empty;

                myTransporte.Endereco.Cidade.UF = new clsUF(mySessao, myConexao);
                myTransporte.Endereco.Cidade.UF.Sigla = string.Empty;

                myTransporte.Endereco.Cidade.Nome = string.Empty;

                myTransporte.CNPJ = string.Empty;
                myTransporte.CPF = string.Empty;
                myTransporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Desconhecido;

                myTransporte.IE = string.Empty;
                myTransporte.RG = string.Empty;

                myTransporte.Razao_Social = string.Empty;
            }

            // Vehicle, volume and weight fields are read whether or not a carrier key is set. The
            // vehicle state only receives its abbreviation and is not loaded.
            myTransporte.Veiculo_Placa = dsQry.Tables[0].Rows[0]["fiou_carr_placa"].ToString().Trim();
            myTransporte.RNTC = dsQry.Tables[0].Rows[0]["fiex_carr_rntc"].ToString().Trim();
            myTransporte.Veiculo_UF = new clsUF(mySessao, myConexao);
            myTransporte.Veiculo_UF.Sigla = dsQry.Tables[0].Rows[0]["fiou_carr_placa_uf"].ToString().Trim();

            int iQuantidade = 0;
            // The quantity is kept as text after a round trip through int: "12" stays 12, while
            // blank, decimal or non-numeric values such as "2.5" become "0".
            if (Int32.TryParse(dsQry.Tables[0].Rows[0]["fiou_carr_qty"].ToString(), out iQuantidade)) myTransporte.Quantidade = iQuantidade.ToString();
            else myTransporte.Quantidade = "0";

            myTransporte.Especie = dsQry.Tables[0].Rows[0]["fiou_carr_espe"].ToString().Trim();
            myTransporte.Marca = dsQry.Tables[0].Rows[0]["fiou_carr_marc"].ToString().Trim();
            myTransporte.Numeros = dsQry.Tables[0].Rows[0]["fiou_carr_nume"].ToString().Trim();

            // A blank weight column becomes 0; the gross weight below follows the same rule.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_peso_liqu"].ToString()))
            {
                myTransporte.Peso_Liquido = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_carr_peso_liqu"]);
            }
            else
            {
                myTransporte.Peso_Liquido = 0;
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_peso_brut"].ToString()))
            {
                myTransporte.Peso_Bruto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["fiou_carr_peso_brut"]);
            }
            else
            {
                myTransporte.Peso_Bruto = 0;
            }

            // The child lists load last because each query uses the Pkey set at the top. Each call
            // replaces its list, so a reload does not duplicate entries.
            _Carregar_Itens();
            _Carregar_Titulos();
            _Carregar_Notas_Referenciadas();
            _Carregar_Documentos_Arrecadacao_Referenciado();
            _Carregar_Acesso_XML();
        }

        /// <summary>
        /// Runs one query for the item keys, then one Carregar per item, so a note with n items
        /// costs n + 1 queries. Errors from this query are not passed through Traduzir_Erro.
        /// </summary>
        private void _Carregar_Itens()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_Itens");
            objSP.Adicionar_Parametro("@fiot_fiou_fkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            myItens = new List<clsNota_Fiscal_Propria_Item>();

            foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                objItem.Pkey = dtRow["fiot_pkey"].ToString();
                objItem.Carregar();
                myItens.Add(objItem);
            }

            objSP = null;
        }

        /// <summary>
        /// Same shape as _Carregar_Itens: one query for the receivable keys, then one load per
        /// title into a new list.
        /// </summary>
        private void _Carregar_Titulos()
        {

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Duplicatas");
            objSP.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            myTitulos_Receber = new List<clsTitulo_Receber>();

            foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
                objTitulo.ID = dtRow["tore_pkey"].ToString();
                objTitulo.Carregar();
                myTitulos_Receber.Add(objTitulo);
            }

            objSP = null;
        }

        /// <summary>
        /// Each row points to one of three sources, checked in order: an own-note key, a
        /// third-party note key, then a standalone access key. The first filled one wins, and a row
        /// with none is skipped. Own notes are fully loaded, which in turn loads their own
        /// references.
        /// </summary>
        private void _Carregar_Notas_Referenciadas()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Notas_Referenciadas");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();

            foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Referenciada objNFR_Referencia = null;

                if (!string.IsNullOrWhiteSpace(dtRow["fdorf_referenciada_fiou_fkey"].ToString()))
                {
                    //Se é nota propria
                    clsNota_Fiscal_Propria objReferencia = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    objReferencia.Pkey = dtRow["fdorf_referenciada_fiou_fkey"].ToString();
                    objReferencia.Carregar();
                    objNFR_Referencia = new clsNota_Fiscal_Referenciada();
                    objNFR_Referencia.Nota_Fiscal_Propria = objReferencia;
                }
                else if (!string.IsNullOrWhiteSpace(dtRow["fdorf_referenciada_fiin_fkey"].ToString()))
                {
                    //Se é nota de terceiro
                    clsNota_Fiscal_Terceiros objReferencia = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objReferencia.Pkey = dtRow["fdorf_referenciada_fiin_fkey"].ToString();
                    objReferencia.Carregar();
                    objNFR_Referencia = new clsNota_Fiscal_Referenciada();
                    objNFR_Referencia.Nota_Fiscal_Terceiros = objReferencia;
                }
                else if (!string.IsNullOrWhiteSpace(dtRow["fdorf_referenciada_chave_acesso_avulsa"].ToString()))
                {
                    //Chave Avulsa
                    objNFR_Referencia = new clsNota_Fiscal_Referenciada();
                    objNFR_Referencia.Chave_Acesso_Manual = dtRow["fdorf_referenciada_chave_acesso_avulsa"].ToString();
                }

                if (objNFR_Referencia != null)
                {
                    myNotas_Fiscais_Referenciadas.Add(objNFR_Referencia);
                }
            }

            objSP = null;
        }

        /// <summary>
        /// The document column is classified by its raw length, without Pegar_Numeros: 11
        /// characters fill CPF, 14 fill CNPJ, and any other length leaves both at the object's
        /// defaults while the name is still added.
        /// </summary>
        private void _Carregar_Acesso_XML()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_Acesso_XML");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            myAcesso_XML = new List<clsNota_Fiscal_Propria_Acesso_XML>();

            foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Acesso_XML objXML = new clsNota_Fiscal_Propria_Acesso_XML();
                if (dtRow["fdoax_cnpj_cpf"].ToString().Length == 11)
                {
                    objXML.CPF = dtRow["fdoax_cnpj_cpf"].ToString();
                    objXML.CNPJ = string.Empty;
                }
                else if (dtRow["fdoax_cnpj_cpf"].ToString().Length == 14)
                {
                    objXML.CPF = string.Empty;
                    objXML.CNPJ = dtRow["fdoax_cnpj_cpf"].ToString();
                }

                objXML.Nome = dtRow["fdoax_nome"].ToString();

                myAcesso_XML.Add(objXML);
            }

            objSP = null;
        }

        /// <summary>
        /// Each row becomes an entry that wraps one payable title loaded by its key.
        /// </summary>
        private void _Carregar_Documentos_Arrecadacao_Referenciado()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Documentos_Arrecadacao_Referenciado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            myConexao.Carregar_Stored_Procedure(objSP);

            myDocumentos_Arrecadacao_Referenciados = new List<clsDocumento_Arrecadacao_Referenciado>();

            foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsDocumento_Arrecadacao_Referenciado objRef = new clsDocumento_Arrecadacao_Referenciado();

                clsTitulo_Pagar objTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                objTitulo_Pagar.ID = dtRow["topa_pkey"].ToString();
                objTitulo_Pagar.Carregar();
                objRef.Titulo_Pagar = objTitulo_Pagar;

                myDocumentos_Arrecadacao_Referenciados.Add(objRef);
            }

            objSP = null;
        }

        /// <summary>
        /// Stores a copy of a sent NF-e XML file for this note. It returns false without touching
        /// the database when the file is missing, and throws when Pkey is blank or the file does
        /// not parse as XML.
        /// </summary>
        public bool Importar_XML_NFe_Enviado(string sCaminho, string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // A folder given without a trailing backslash gets one, so the folder and file name
            // join into one path.
            if (EVRANO.Funcoes.Texto.Pegar_Direita(sCaminho, 1) != "\\") sCaminho = string.Format("{0}\\", sCaminho);

            //Caso o arquivo XML não exista, return;
            if (!File.Exists(string.Format("{0}{1}", sCaminho, sArquivo))) return false;

            System.Xml.XmlDocument docXml = new System.Xml.XmlDocument();
            // With no resolver set, loading does not fetch external resources such as DTDs
            // referenced by the file.
            docXml.XmlResolver = null;

            try
            {
                docXml.Load(string.Format("{0}{1}", sCaminho, sArquivo));
            }
            catch (Exception)
            {
                throw;
            }

            //Grava copia na base
            string sInformacao_Xml = docXml.OuterXml;
            // When the serialized text has anything before the first NFe element with a namespace
            // attribute, such as an XML declaration or an enclosing element, that prefix is cut
            // off. A match at index 0 or no match leaves the text whole.
            if (sInformacao_Xml.IndexOf("<NFe xmlns=") > 0)
                sInformacao_Xml = sInformacao_Xml.Substring(sInformacao_Xml.IndexOf("<NFe xmlns=")).Trim();

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Importar_XML_NFe_Enviado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@fiou_nfe_xml_send_filename", SqlDbType.VarChar, sArquivo, false);
            objSP.Adicionar_Parametro("@fiou_nfe_xml_send", SqlDbType.Xml, sInformacao_Xml, false);

            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;

            return true;
        }

        /// <summary>
        /// Same steps as Importar_XML_NFe_Enviado, but the file name and XML go to the
        /// authorized-XML parameters.
        /// </summary>
        public bool Importar_XML_NFe_Autorizado(string sCaminho, string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            if (EVRANO.Funcoes.Texto.Pegar_Direita(sCaminho, 1) != "\\") sCaminho += "\\";

            //Caso o arquivo XML não exista, retorna false
            if (!File.Exists(sCaminho + sArquivo)) return false;

            //Caso exista, carrega o XML na classe System.Xml.XmlDocument
            System.Xml.XmlDocument docXml = new System.Xml.XmlDocument();
            docXml.XmlResolver = null;

            try
            {
                docXml.Load(sCaminho + sArquivo);
            }
            catch (Exception)
            {
                throw;
            }

            //Grava copia na base
            string sArquivoXML = docXml.OuterXml;
            if (sArquivoXML.IndexOf("<NFe xmlns=") > 0)
                sArquivoXML = sArquivoXML.Substring(sArquivoXML.IndexOf("<NFe xmlns=")).Trim();

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Importar_XML_NFe_Autorizado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, sArquivo, false);
            objSP.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.Xml, sArquivoXML, false);

            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;

            return true;
        }

        /// <summary>
        /// Needs Pkey, a key object with text and a non-blank status, then records the key and the
        /// status for this note.
        /// </summary>
        public void Confirmar_Geracao_NFe(NFe.clsChave_Acesso objChave_Acesso, string sNFE_Situacao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            if (objChave_Acesso == null || string.IsNullOrWhiteSpace(objChave_Acesso.Chave_Acesso))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("objChave_Acesso"));
            }

            if (string.IsNullOrWhiteSpace(sNFE_Situacao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("sNFE_Situacao"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Confirmar_Geracao_NFe");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, objChave_Acesso.Chave_Acesso, false);

            // The e-mail flag is set to true only when the NFE_SEND_MAIL parameter value is
            // exactly "0"; any other value sends false.
            if (clsParametro.Pegar(myConexao, "NFE_SEND_MAIL", "").Valor == "0") objSP.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, true, false);
            else objSP.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, false, false);

            objSP.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, sNFE_Situacao, false);

            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }

        /// <summary>
        /// Needs Pkey and a non-blank status and writes only that status for this note.
        /// </summary>
        public void Atualizar_Situação_NFe(string sNFE_Situacao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(sNFE_Situacao))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("sNFE_Situacao"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Atualizar_Situação_NFe");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, sNFE_Situacao, false);

            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }

        /// <summary>
        /// Removes every occurrence of "CFe" and "CFE" from the key text and stores the document
        /// number as "CFE" plus sNCFE filled by Preencher_Zeros to 7 characters, so 123 gives
        /// CFE0000123. _Carregar_Campos later drops those three letters when it rebuilds ECF_CCF.
        /// sSerieSat is passed as given, without a check.
        /// </summary>
        public void Atualizar_Nota_CFE(string sCFE, string sNCFE, string sSerieSat)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(sCFE))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("sCFE"));
            }

            if (string.IsNullOrWhiteSpace(sNCFE))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("sNCFE"));
            }


            sCFE = sCFE.Replace("CFe", "");
            sCFE = sCFE.Replace("CFE", "");

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Atualizar_Cupom_ChaveCFE");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.Char, "CFE" + EVRANO.Funcoes.Texto.Preencher_Zeros(sNCFE, 7), false);
            objSP.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.Char, sCFE, false);
            objSP.Adicionar_Parametro("@fiex_sat_nro_equipamento", SqlDbType.Char, sSerieSat, false);

            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }

        /// <summary>
        /// Records the current session user as the dispatch editor, so it needs a session with a
        /// user; objects built with a null session, as in Pegar_Notas_Por_Lote_Interno_NFSe, cannot
        /// use it. The dispatch fields already loaded in this object are not refreshed.
        /// </summary>
        public void Atualizar_Alteracao_Despacho()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Atualizar_Alteracao_Despacho");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);
            objSP.Adicionar_Parametro("@fiou_despacho_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Returns the existing key when one is set. Otherwise it builds a new key object without
        /// storing it in Nota_Fiscal_Eletronica, so two calls before the key is saved yield two
        /// different random codes.
        /// </summary>
        public NFe.clsChave_Acesso Gerar_Chave_Acesso()
        {
            string sCodigoNumerico = string.Empty;
            System.Text.StringBuilder sbChave_Acesso = new System.Text.StringBuilder();
            int iCaracter = 0;
            int iRetorno_Digito = 0;

            //Se já tem Chave_Acesso preenchida, retorna-a
            if (Nota_Fiscal_Eletronica.Chave_Acesso != null && !string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
            {
                return Nota_Fiscal_Eletronica.Chave_Acesso;
            }

            // A random number is cut to at most 8 characters and then filled by Preencher_Zeros to
            // 8, so a draw of 4521 is written as 00004521.
            sCodigoNumerico = EVRANO.Funcoes.Texto.Pegar_Esquerda(EVRANO.Funcoes.Numeros.Gerar_Numero_Aleatorio(1, 99999999).ToString(), 8);
            sCodigoNumerico = EVRANO.Funcoes.Texto.Preencher_Zeros(sCodigoNumerico, 8);

            // Parts in order: 2-character state code, year and month, issuer CNPJ, model,
            // 3-character series, last 9 characters of Numero, emission type, then the 8-digit
            // code. With a 14-digit CNPJ and a 2-character model this makes 43 characters before
            // the check digit. Reading Filial here loads myFilial, which the CNPJ line relies on.
            sbChave_Acesso.Append(EVRANO.Funcoes.Texto.Pegar_Esquerda(Filial.Endereco.Cidade.UF.Codigo_IBGE, 2)); //C.UF
            sbChave_Acesso.Append(Data_Emissao.ToString("yyMM")); //AAMM
            sbChave_Acesso.Append(myFilial.CNPJ); //CNPJ EMISSOR
            sbChave_Acesso.Append(Serie_Fiscal.Modelo.ID); //MO
            sbChave_Acesso.Append(EVRANO.Funcoes.Texto.Preencher_Zeros(Serie_Fiscal.Serie, 3)); //SE
            sbChave_Acesso.Append(EVRANO.Funcoes.Texto.Pegar_Direita(Numero, 9)); //NN
            // Series 900 writes 3 as the emission type; every other series writes the numeric
            // value of Tipo_Emissao.
            if (Serie_Fiscal.Serie == "900") sbChave_Acesso.Append("3"); //T
            else sbChave_Acesso.Append(Convert.ToInt32(Nota_Fiscal_Eletronica.Tipo_Emissao).ToString()); //T
            sbChave_Acesso.Append(sCodigoNumerico); //CODIGO NUMERICO

            // Weighted mod-11 check digit: walking back from the last position, the weights run 2
            // through 9 and then restart, so position 43 gets 2, 36 gets 9, 35 gets 2 again, down
            // to position 1 with 4. Positions above 43 fall to default and add nothing, and each
            // character must be a digit or Convert throws.
            for (int iPosicao = sbChave_Acesso.Length; iPosicao >= 1; iPosicao--)
            {
                iCaracter = Convert.ToInt32(sbChave_Acesso.ToString().Substring(iPosicao - 1, 1));
                switch (iPosicao)
                {
                    case 43:
                    case 35:
                    case 27:
                    case 19:
                    case 11:
                    case 3:
                        iRetorno_Digito += iCaracter * 2;
                        break;
                    case 42:
                    case 34:
                    case 26:
                    case 18:
                    case 10:
                    case 2:
                        iRetorno_Digito += iCaracter * 3;
                        break;
                    case 41:
                    case 33:
                    case 25:
                    case 17:
                    case 9:
                    case 1:
                        iRetorno_Digito += iCaracter * 4;
                        break;
                    case 40:
                    case 32:
                    case 24:
                    case 16:
                    case 8:
                        iRetorno_Digito += iCaracter * 5;
                        break;
                    case 39:
                    case 31:
                    case 23:
                    case 15:
                    case 7:
                        iRetorno_Digito += iCaracter * 6;
                        break;
                    case 38:
                    case 30:
                    case 22:
                    case 14:
                    case 6:
                        iRetorno_Digito += iCaracter * 7;
                        break;
                    case 37:
                    case 29:
                    case 21:
                    case 13:
                    case 5:
                        iRetorno_Digito += iCaracter * 8;
                        break;
                    case 36:
                    case 28:
                    case 20:
                    case 12:
                    case 4:
                        iRetorno_Digito += iCaracter * 9;
                        break;
                    default:
                        break;
                }
            }

            // Remainders 0 and 1 give digit 0; any other remainder gives 11 minus it. Example: a
            // weighted sum of 123 leaves remainder 2, so the digit is 9; a sum of 100 leaves 1, so
            // the digit is 0.
            if (iRetorno_Digito % 11 == 0 || iRetorno_Digito % 11 == 1)
            {
                iRetorno_Digito = 0;
            }
            else
            {
                iRetorno_Digito = 11 - iRetorno_Digito % 11;
            }

            // The digit is appended as the last character and also kept in the returned object
            // with the code, matching how _Carregar_Campos later splits a stored key.
            sbChave_Acesso.Append(iRetorno_Digito.ToString());
            NFe.clsChave_Acesso objChave_Acesso = new NFe.clsChave_Acesso();
            objChave_Acesso.Chave_Acesso = sbChave_Acesso.ToString();
            objChave_Acesso.Codigo_Numerico = sCodigoNumerico;
            objChave_Acesso.Digito_Verificador = iRetorno_Digito;
            return objChave_Acesso;
        }

        /// <summary>
        /// Asks the database for a day count for this note's Pkey and maps its sign to a payment
        /// indicator: 30 gives A_Prazo, 0 gives A_Vista and -1 gives Outros. Row 0 is read without
        /// a check, so an empty result throws, and Pkey is not validated first.
        /// </summary>
        public eNFe_IndPag Pegar_Indicador_Forma_Pagamento()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Pegar_Indicador_Forma_Pagamento");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            myConexao.Carregar_Stored_Procedure(objSP);

            int iDias = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Dias"]);

            if (iDias < 0) return eNFe_IndPag.Outros;
            else if (iDias == 0) return eNFe_IndPag.A_Vista;
            else if (iDias > 0) return eNFe_IndPag.A_Prazo;
            else return eNFe_IndPag.Outros;
        }

        /// <summary>
        /// Fetches only the issue date from the database without loading the note, and returns
        /// DateTime.MinValue when no row matches.
        /// </summary>
        public DateTime Pegar_Data_Emissao()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_Data_Emissao");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            DateTime dVALOR = DateTime.MinValue;
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) dVALOR = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);

            //Libera o dataset da memória
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return dVALOR;
        }

        /// <summary>
        /// Returns every note in an internal NFS-e batch. The batch number arrives as a string but
        /// is sent as an Int parameter, so it has to hold an integer. With bRetornar_Carregado each
        /// note gets the shared connection and one full Carregar; otherwise only Pkey is set on a
        /// session-only object. Both kinds get a null session.
        /// </summary>
        public static List<clsNota_Fiscal_Propria> Pegar_Notas_Por_Lote_Interno_NFSe(EVRANO.ConexaoSqlClient objConexao, string sNumero_Lote, bool bRetornar_Carregado)
        {
            List<clsNota_Fiscal_Propria> Valor_Retorno = new List<clsNota_Fiscal_Propria>();

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_Notas_Por_Lote_Interno_NFSe");
            objSP.Adicionar_Parametro("@fiex_nfse_lote_interno", System.Data.SqlDbType.Int, sNumero_Lote, false);

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsNota_Fiscal_Propria objNota_Fiscal_Propria = null;
                    if (bRetornar_Carregado) objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(null, objConexao);
                    else objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(null);

                    objNota_Fiscal_Propria.Pkey = dtRow["fiex_fiou_fkey"].ToString();
                    if (bRetornar_Carregado) objNota_Fiscal_Propria.Carregar();

                    Valor_Retorno.Add(objNota_Fiscal_Propria);

                    objNota_Fiscal_Propria = null;
                }
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Valor_Retorno;
        }

        /// <summary>
        /// Reads the stored authorized XML text. It returns true with the text in sArquivoxml, or
        /// false with null when the column is blank. Row 0 is read without a check, so a missing
        /// note throws.
        /// </summary>
        public bool Pegar_XML_NFe_Autorizado(out string sArquivoxml)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_XML_NFe_Autorizado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            bool bOK = false;
            if (!string.IsNullOrWhiteSpace(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_nfe_xml"].ToString()))
            {

                try
                {
                    sArquivoxml = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_nfe_xml"].ToString();
                    bOK = true;
                }
                catch (Exception)
                {
                    sArquivoxml = "";
                    bOK = false;
                }
            }
            else
            {
                sArquivoxml = null;
                bOK = false;
            }
            //Libera o dataset da memória
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bOK;
        }

        /// <summary>
        /// Runs cost calculation item by item, then on the header. The first query lists the item
        /// keys, and each key gets a new item object whose Apurar_Custo receives the five flags
        /// unchanged. These objects are neither loaded nor added to Itens. An exception from an
        /// item stops the loop before the header update.
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada, bool bExplodir_Ordem_Producao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Apurar_Custo");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            myConexao.Carregar_Stored_Procedure(objSP);

            clsNota_Fiscal_Propria_Item objItem;
            foreach (DataRow dtRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                objItem = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                objItem.Pkey = dtRow["fiot_pkey"].ToString();
                objItem.Apurar_Custo(bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada, bExplodir_Ordem_Producao);
            }

            //Atualiza o cabecalho
            objSP = new EVRANO.Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Apurar_Custo_Atualizar_Apuracoes_Cabecalho");
            // objSP is reused for the header procedure, which takes only the Pkey and runs after
            // every item has been processed.
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        #endregion
    }
}
