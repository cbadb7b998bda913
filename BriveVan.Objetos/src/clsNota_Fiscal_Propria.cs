/*
 * Holds one issued fiscal note header and moves it to and from the database through stored
 * procedures on the shared CALTARIX connection. Four Carregar entry points each run one query and
 * pass its first row to _Carregar_Campos. That method fills the scalar fields, the
 * Nota_Fiscal_Eletronica state, the recipient, delivery and transport objects and the raw
 * "Gravado" snapshots. When Carregar_Colecoes is true it then fills the item, receivable,
 * referenced-note, collection-document and XML-access lists, with one extra query per row. Linked
 * records are kept as key strings and loaded lazily on first read. The remaining methods write NFe
 * status, store XML files, build an access key ending in a modulo 11 check digit, and start cost
 * calculation.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// mySessao, myConexao and myCarregado come from ClasseBase. myCarregado is set to true at the
    /// start of every field load and after a successful insert in Salvar. Every database call goes
    /// through myConexao, so related objects built here share that connection whenever it is open.
    /// </summary>
    public class clsNota_Fiscal_Propria : ClasseBase
    {
        #region "Campos e enumeradores"
        /// <summary>
        /// The numeric values are the same codes stored in fiou_stat. _Carregar_Campos compares the
        /// trimmed text "2", "4", "6" or "8" and maps any other text to Desconhecido. A new object
        /// starts as Aguardando_Impressao.
        /// </summary>
        public enum eNota_Propria_Situacao
        {
            Desconhecido = 0,
            Impressa = 4,
            Cancelada = 6,
            Aguardando_Impressao = 2,
            Devolvida_Com_NF_Cliente = 8
        }

        /// <summary>
        /// _Carregar_Campos does not read these by number. It maps the letters E, D, T and S and
        /// the digits 3 and 4 in fiou_carr_paid onto these members. A new object starts with
        /// Sem_Frete.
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
        /// Returned by Pegar_Indicador_Forma_Pagamento, which picks a member from the sign of a day
        /// count that the database returns for the note.
        /// </summary>
        public enum eNFe_IndPag
        {
            A_Vista = 0,
            A_Prazo = 1,
            Outros = 2
        }

        //Códigos das agregações, eu precisa eles privados/nulos para conseguir fazer o método "nothing" no Get
        private clsFilial myFilial = null;
        /// <summary>
        /// Carregar_Por_Numero reads this field directly, not the lazy property. The series object
        /// must therefore already exist, set through Serie_Fiscal or created by an earlier read of
        /// it, before that search is called. _Carregar_Campos sets it back to null.
        /// </summary>
        private clsSerie_Fiscal mySerie_Fiscal = null;
        private clsTipo_Movimento myTipo_Movimento = null;

        /// <summary>
        /// Cache for Total_Quantidade_x_Unitario. Zero is read as "not yet computed", so an item
        /// sum that is really zero is summed again on every read.
        /// </summary>
        private decimal myTotal_Quantidade_x_Unitario = 0;
        private clsVendedor myVendedor = null;
        private clsVendedor myVendedor_2 = null;
        private clsVendedor myVendedor_Efetivo = null;

        private clsUsuario myAlteracao_Despacho_Usuario = null;
        private clsRomaneio_Embarque myRomaneio_Embarque = null;
        private clsUsuario myUsuario_Criacao = null;
        private clsUsuario myUsuario_Alteracao = null;

        /// <summary>
        /// Foreign-key strings behind the lazy properties. An empty string means there is no link,
        /// and the getters skip the database in that case. _Carregar_Campos writes each key and
        /// then nulls the matching cached object, so the next read loads the record for the new
        /// key.
        /// </summary>
        private string myFiou_carr_fkey = string.Empty;
        private string myFiou_sell_fkey = string.Empty;
        private string myFiou_sell2_fkey = string.Empty;
        private string myFiou_sell_fkey_efet = string.Empty;
        /// <summary>
        /// Holds the state abbreviation (Sigla), not a numeric ID. Exportacao_Embarque_UF looks the
        /// UF up by this text.
        /// </summary>
        private string myFiou_ex_uf_embarque = string.Empty;

        //DIFAL (EC 87/2015)
        public decimal DIFAL_vICMSUFRemet { get; set; }
        public decimal DIFAL_vICMSUFDest { get; set; }

        public decimal DIFAL_vFCPUFDest { get; set; }

        private clsTransportadora myTransportadora = null;

        #endregion

        #region "Agregacoes"

        /// <summary>
        /// _Carregar_Documentos_Arrecadacao_Referenciado replaces this list with a new instance on
        /// every load. A reference taken earlier from the property keeps the old contents.
        /// </summary>
        private List<clsDocumento_Arrecadacao_Referenciado> myDocumentos_Arrecadacao_Referenciados = new List<clsDocumento_Arrecadacao_Referenciado>();
        public List<clsDocumento_Arrecadacao_Referenciado> Documentos_Arrecadacao_Referenciados => myDocumentos_Arrecadacao_Referenciados;

        private clsUF myExportacao_Embarque_UF = null;
        /// <summary>
        /// The lookup is by Sigla. The setter reads value.Sigla, so assigning null throws. Setting
        /// Exportacao_Embarque_UF_Sigla changes the key but not a UF object already cached here,
        /// which keeps being returned until a field load clears it. When the connection is closed,
        /// the UF gets its own connection from the connection string, and that connection is closed
        /// right after loading.
        /// </summary>
        public clsUF Exportacao_Embarque_UF { get { if (myExportacao_Embarque_UF == null && myFiou_ex_uf_embarque != string.Empty) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myExportacao_Embarque_UF = new clsUF(mySessao, myConexao); myExportacao_Embarque_UF.Sigla = myFiou_ex_uf_embarque; myExportacao_Embarque_UF.Carregar(); } else { myExportacao_Embarque_UF = new clsUF(mySessao, myConexao.String_Conexao); myExportacao_Embarque_UF.Sigla = myFiou_ex_uf_embarque; myExportacao_Embarque_UF.Carregar(); myExportacao_Embarque_UF.Conexao.Fechar(); } } return myExportacao_Embarque_UF; } set { myExportacao_Embarque_UF = value; myFiou_ex_uf_embarque = myExportacao_Embarque_UF.Sigla; } }
        public decimal Total_Despesas_Importacao { get; set; }
        /// <summary>
        /// A null value is stored as an empty string. That keeps the empty-key test in the lazy
        /// getter above working.
        /// </summary>
        public string Exportacao_Embarque_UF_Sigla { get { return myFiou_ex_uf_embarque; } set { myFiou_ex_uf_embarque = value == null ? string.Empty : value; } }

        /// <summary>
        /// Filled by _Carregar_Titulos with one fully loaded receivable per row. The list is
        /// replaced on each load.
        /// </summary>
        private List<clsTitulo_Receber> myTitulos_Receber = new List<clsTitulo_Receber>();
        public List<clsTitulo_Receber> Titulos_Receber => myTitulos_Receber;

        /// <summary>
        /// The lookup is by the carrier ID. Assigning null clears both the cached object and the
        /// key. _Carregar_Campos reads Razao_Social through this getter right after resetting the
        /// cache, which forces a fresh load of the carrier.
        /// </summary>
        public clsTransportadora Transportadora { get { if (myTransportadora == null && myFiou_carr_fkey != string.Empty) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myTransportadora = new clsTransportadora(mySessao, myConexao); myTransportadora.ID = myFiou_carr_fkey; myTransportadora.Carregar(); } else { myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao); myTransportadora.ID = myFiou_carr_fkey; myTransportadora.Carregar(); myTransportadora.Conexao.Fechar(); } } return myTransportadora; } set { myTransportadora = value; myFiou_carr_fkey = myTransportadora == null ? string.Empty : myTransportadora.ID; } }
        /// <summary>
        /// Created only by the two constructors that take a connection. _Carregar_Campos writes
        /// into its Endereco and document fields, so it must not be null when a load runs.
        /// </summary>
        public clsNota_Fiscal_Propria_Transporte Transporte { get; set; }

        /// <summary>
        /// Each of the two seller properties caches the object from _Carregar_Vendedor and keeps
        /// its own key. Assigning null empties that key.
        /// </summary>
        public clsVendedor Vendedor { get { if (myVendedor == null && myFiou_sell_fkey != string.Empty) { myVendedor = _Carregar_Vendedor(myFiou_sell_fkey); } return myVendedor; } set { myVendedor = value; myFiou_sell_fkey = value == null ? string.Empty : value.ID; } }
        public clsVendedor Vendedor_2 { get { if (myVendedor_2 == null && myFiou_sell2_fkey != string.Empty) { myVendedor_2 = _Carregar_Vendedor(myFiou_sell2_fkey); } return myVendedor_2; } set { myVendedor_2 = value; myFiou_sell2_fkey = value == null ? string.Empty : value.ID; } }
        /// <summary>
        /// Read-only. Its key is set only when _Carregar_Campos reads the optional column
        /// fiou_sell_fkey_efet.
        /// </summary>
        public clsVendedor Vendedor_Efetivo { get { if (myVendedor_Efetivo == null && myFiou_sell_fkey_efet != string.Empty) { myVendedor_Efetivo = _Carregar_Vendedor(myFiou_sell_fkey_efet); } return myVendedor_Efetivo; } }
        /// <summary>
        /// Shared loader for the three seller properties. If myConexao is open it reuses it.
        /// Otherwise the seller opens its own connection from the connection string and closes it
        /// after Carregar, so no extra connection stays open.
        /// </summary>
        private clsVendedor _Carregar_Vendedor(string sSell_Pkey)
        {
            clsVendedor ret_obj = null;
            if (myConexao.Estado_Conexao == ConnectionState.Open)
            {
                ret_obj = new clsVendedor(mySessao, myConexao);
                ret_obj.ID = sSell_Pkey;
                ret_obj.Carregar();
            }
            else
            {
                ret_obj = new clsVendedor(mySessao, myConexao.String_Conexao);
                ret_obj.ID = sSell_Pkey;
                ret_obj.Carregar();
                ret_obj.Conexao.Fechar();
            }
            return ret_obj;
        }

        /// <summary>
        /// Sums the items' Lei_Transparencia_Valor_Total on every read, with no cache. It returns 0
        /// when the item list is empty, for example if collections were not loaded.
        /// </summary>
        public decimal Total_Tributos_Lei_Transparencia
        {
            get
            {
                decimal ret_vlr = 0;
                foreach (clsNota_Fiscal_Propria_Item objItem in myItens)
                {
                    ret_vlr += objItem.Lei_Transparencia_Valor_Total;
                }
                return ret_vlr;
            }
        }
        /// <summary>
        /// Replaced by _Carregar_Acesso_XML on each load. Each entry holds a CPF or a CNPJ, chosen
        /// by length, and a name.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Acesso_XML> myAcesso_XML = new List<clsNota_Fiscal_Propria_Acesso_XML>();
        public List<clsNota_Fiscal_Propria_Acesso_XML> Acesso_XML { get { return myAcesso_XML; } }
        /// <summary>
        /// Set only when fiou_ecf_coo has a value. ECF_CCF is then cut from the note number,
        /// otherwise both are 0.
        /// </summary>
        public long ECF_CCF { get; set; }
        public long ECF_COO { get; set; }
        /// <summary>
        /// The first result table of _Carregar_Notas_Referenciadas fills this list.
        /// Notas_Fiscais_Referenciadas_gPagAntecipado below is filled from the second table.
        /// </summary>
        private List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();
        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas => myNotas_Fiscais_Referenciadas;
        private List<clsNota_Fiscal_Referenciada> myNotas_Fiscais_Referenciadas_gPagAntecipado = new List<clsNota_Fiscal_Referenciada>();
        public List<clsNota_Fiscal_Referenciada> Notas_Fiscais_Referenciadas_gPagAntecipado => myNotas_Fiscais_Referenciadas_gPagAntecipado;
        public decimal ICMS_ST_Valor_Base { get; set; }
        public decimal ICMS_ST_Valor { get; set; }
        public decimal ICMS_vFCP { get; set; }
        public decimal ICMS_vFCPST { get; set; }
        public decimal ICMS_vBCFCP { get; set; }
        public decimal ICMS_vBCFCPST { get; set; }
        public decimal PIS_Valor { get; set; }
        public decimal COFINS_Valor { get; set; }
        public decimal PISST_vBC { get; set; }
        public decimal PISST_vPIS { get; set; }
        public decimal COFINSST_vBC { get; set; }
        public decimal COFINSST_vCOFINS { get; set; }
        public decimal IPI_Valor { get; set; }
        public decimal IPI_Devolvido
        {
            get; set;
        }
        public decimal PIS_Valor_Base
        {
            get; set;
        }
        public decimal COFINS_Valor_Base
        {
            get; set;
        }
        public decimal ISSQN_Valor
        {
            get; set;
        }
        public decimal IBSCBS_Valor_Base
        {
            get; set;
        }
        public decimal IBS_UF_Valor
        {
            get; set;
        }
        public decimal IBS_Municipio_Valor
        {
            get; set;
        }
        public decimal CBS_Valor
        {
            get; set;
        }

        // Retenções de Tributos Federais
        public decimal Retencao_PIS { get; set; }
        public decimal Retencao_COFINS { get; set; }
        public decimal Retencao_CSLL { get; set; }
        public decimal Retencao_IRRF_Base { get; set; }
        public decimal Retencao_IRRF { get; set; }
        public decimal Retencao_Previdencia_Base { get; set; }
        public decimal Retencao_Previdencia { get; set; }

        // ISSQN retido pelo cliente
        public bool Cliente_Retem_ISSQN { get; set; }
        /// <summary>
        /// These tax and total fields are copied from the header row by _Carregar_Campos. None of
        /// them is recalculated from the items here.
        /// </summary>
        public decimal ICMS_Valor { get; set; }
        public decimal ICMS_Valor_Base { get; set; }
        public decimal ICMS_Desonerado { get; set; }
        public decimal Total_Nota { get; set; }
        public decimal Total_Servicos { get; set; }
        /// <summary>
        /// Sums Total_Produto_Servico over the loaded items on the first read with a non-zero
        /// result, then returns the cached value. For example, items of 10.00 and 5.50 give 15.50
        /// once, and later reads return 15.50 without looping. The cache is not cleared here when
        /// the items change.
        /// </summary>
        public decimal Total_Quantidade_x_Unitario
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
        /// Adds the two stored header totals and does not look at the items. For example,
        /// Total_Produtos 100 plus Total_Servicos 20 gives 120.
        /// </summary>
        public decimal Total_Produtos_Servicos
        {
            get
            {
                return Total_Produtos + Total_Servicos;
            }
        }
        public decimal Total_Produtos { get; set; }
        public decimal Total_Desconto { get; set; }
        public decimal Total_Despesas_Acessorias { get; set; }
        public decimal Total_Seguro { get; set; }
        public decimal Total_Frete { get; set; }
        /// <summary>
        /// Replaced by _Carregar_Itens on each load. Each element was loaded through its own
        /// Carregar call.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Item> myItens = new List<clsNota_Fiscal_Propria_Item>();
        public List<clsNota_Fiscal_Propria_Item> Itens => myItens;
        public clsNota_Fiscal_Propria_Destinatario Destinatario { get; set; }
        public DateTime Data_Emissao { get; set; }
        public DateTime Data_Saida { get; set; }
        private string myFiou_site = string.Empty;
        public string Filial_ID => myFiou_site;
        /// <summary>
        /// Branch lookup by ID with the same open-or-private-connection rule as the other lazy
        /// getters. Assigning null clears the key. Gerar_Chave_Acesso reads this property before it
        /// uses myFilial, which is what fills the cache.
        /// </summary>
        public clsFilial Filial { get { if (myFilial == null && myFiou_site != string.Empty) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myFilial = new clsFilial(mySessao, myConexao); myFilial.ID = myFiou_site; myFilial.Carregar(); } else { myFilial = new clsFilial(mySessao, myConexao.String_Conexao); myFilial.ID = myFiou_site; myFilial.Carregar(); myFilial.Conexao.Fechar(); } } return myFilial; } set { myFilial = value; if (value != null) { myFiou_site = myFilial.ID; } else { myFiou_site = string.Empty; } } }
        private string myFiou_seri = string.Empty;
        public string Serie_Fiscal_ID => myFiou_seri;
        /// <summary>
        /// The setter reads mySerie_Fiscal.ID, so assigning null throws. The getter loads the
        /// series by ID when only the key is known.
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal { get { if (mySerie_Fiscal == null && myFiou_seri != string.Empty) { if (myConexao.Estado_Conexao == ConnectionState.Open) { mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao); mySerie_Fiscal.ID = myFiou_seri; mySerie_Fiscal.Carregar(); } else { mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao); mySerie_Fiscal.ID = myFiou_seri; mySerie_Fiscal.Carregar(); mySerie_Fiscal.Conexao.Fechar(); } } return mySerie_Fiscal; } set { mySerie_Fiscal = value; myFiou_seri = mySerie_Fiscal.ID; } }
        private string myFiou_moty_fkey = string.Empty;
        public clsTipo_Movimento Tipo_Movimento { get { if (myTipo_Movimento == null && myFiou_moty_fkey != string.Empty) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao); myTipo_Movimento.Pkey = myFiou_moty_fkey; myTipo_Movimento.Carregar(); } else { myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao); myTipo_Movimento.Pkey = myFiou_moty_fkey; myTipo_Movimento.Carregar(); myTipo_Movimento.Conexao.Fechar(); } } return myTipo_Movimento; } set { myTipo_Movimento = value; myFiou_moty_fkey = myTipo_Movimento.Pkey; } }
        public string Tipo_Movimento_ID => myFiou_moty_fkey;
        public clsNota_Fiscal_Propria_Entrega Entrega { get; set; }
        private string myFiou_despacho_cuse_fkey = string.Empty;
        /// <summary>
        /// Read-only. The key comes only from fiou_despacho_cuse_fkey during a load.
        /// Atualizar_Alteracao_Despacho writes the session user to the database but does not
        /// refresh this property until the next load.
        /// </summary>
        public clsUsuario Alteracao_Despacho_Usuario { get { if (myAlteracao_Despacho_Usuario == null && myFiou_despacho_cuse_fkey != string.Empty) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myAlteracao_Despacho_Usuario = new clsUsuario(mySessao, myConexao); myAlteracao_Despacho_Usuario.ID = myFiou_despacho_cuse_fkey; myAlteracao_Despacho_Usuario.Carregar(); } else { myAlteracao_Despacho_Usuario = new clsUsuario(mySessao, myConexao.String_Conexao); myAlteracao_Despacho_Usuario.ID = myFiou_despacho_cuse_fkey; myAlteracao_Despacho_Usuario.Carregar(); myAlteracao_Despacho_Usuario.Conexao.Fechar(); } } return myAlteracao_Despacho_Usuario; } }
        public DateTime Alteracao_Despacho_Data { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// int.MinValue means "no shipment list". The Romaneio_Embarque getter tests for this value
        /// rather than an empty string, and assigning null sets it back.
        /// </summary>
        private int myFiou_roemb_id = int.MinValue;
        public int Romaneio_Embarque_ID => myFiou_roemb_id;
        public clsRomaneio_Embarque Romaneio_Embarque { get { if (myRomaneio_Embarque == null && myFiou_roemb_id != int.MinValue) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myRomaneio_Embarque = new clsRomaneio_Embarque(mySessao, myConexao); myRomaneio_Embarque.ID = myFiou_roemb_id; myRomaneio_Embarque.Carregar(); } else { myRomaneio_Embarque = new clsRomaneio_Embarque(mySessao, myConexao.String_Conexao); myRomaneio_Embarque.ID = myFiou_roemb_id; myRomaneio_Embarque.Carregar(); myRomaneio_Embarque.Conexao.Fechar(); } } return myRomaneio_Embarque; } set { myRomaneio_Embarque = value; if (value != null) { myFiou_roemb_id = myRomaneio_Embarque.ID; } else { myFiou_roemb_id = int.MinValue; } } }
        public string CFOP { get; set; } = string.Empty;
        public string Natureza_Operacao { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Atualizacao { get; private set; } = DateTime.MinValue;
        private string myFiou_cuse_fkey = string.Empty;
        public string Usuario_Criacao_ID => myFiou_cuse_fkey;
        /// <summary>
        /// Unlike the other getters, this one and Usuario_Alteracao skip the load when the key is
        /// only whitespace, not just when it is empty.
        /// </summary>
        public clsUsuario Usuario_Criacao { get { if (myUsuario_Criacao == null && !myFiou_cuse_fkey.IsNullOrWhiteSpace()) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myUsuario_Criacao = new clsUsuario(mySessao, myConexao); myUsuario_Criacao.ID = myFiou_cuse_fkey; myUsuario_Criacao.Carregar(); } else { myUsuario_Criacao = new clsUsuario(mySessao, myConexao.String_Conexao); myUsuario_Criacao.ID = myFiou_cuse_fkey; myUsuario_Criacao.Carregar(); myUsuario_Criacao.Conexao.Fechar(); } } return myUsuario_Criacao; } }
        private string myFiex_upda_cuse_fkey = string.Empty;
        public string Usuario_Alteracao_ID => myFiex_upda_cuse_fkey;
        public clsUsuario Usuario_Alteracao { get { if (myUsuario_Alteracao == null && !myFiex_upda_cuse_fkey.IsNullOrWhiteSpace()) { if (myConexao.Estado_Conexao == ConnectionState.Open) { myUsuario_Alteracao = new clsUsuario(mySessao, myConexao); myUsuario_Alteracao.ID = myFiex_upda_cuse_fkey; myUsuario_Alteracao.Carregar(); } else { myUsuario_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao); myUsuario_Alteracao.ID = myFiex_upda_cuse_fkey; myUsuario_Alteracao.Carregar(); myUsuario_Alteracao.Conexao.Fechar(); } } return myUsuario_Alteracao; } }
        // --- campos básicos do cabeçalho ---
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks "no ID". Carregar uses the ID whenever it is 0 or more and falls back
        /// to Pkey otherwise.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string IE_ST { get; set; } = string.Empty;
        public string Observacoes_DIFAL { get; set; } = string.Empty;
        public string QRCode_URL_Codificada { get; private set; } = string.Empty;
        public string QRCode_URL { get; private set; } = string.Empty;
        public string Exportacao_Local_Embarque { get; set; } = string.Empty;
        public string Observacoes_Lei_Transparencia { get; set; } = string.Empty;
        public string Pedido_Cliente { get; set; } = string.Empty;
        public string Nosso_Pedido { get; set; } = string.Empty;
        public string Certificado_Qualidade { get; set; } = string.Empty;
        public string NSU { get; set; } = string.Empty;
        public DateTime NSU_Data { get; set; } = DateTime.MinValue;
        public string Arquivamento { get; set; } = string.Empty;
        public string Tipo_Pedido_Venda_ID { get; set; } = string.Empty;
        public string Troca_Selo_ID { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_2 { get; set; } = string.Empty;
        public string Observacoes_infAdFisco { get; set; } = string.Empty;
        /// <summary>
        /// Each Gravado object is replaced during a load with the trimmed raw column text. Unlike
        /// Destinatario, Entrega and Transporte, they hold no parsed documents or loaded city
        /// objects. Their setters are private, so only a load changes them.
        /// </summary>
        public clsNota_Fiscal_Propria_Destinatario_Gravado Destinatario_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Destinatario_Gravado();
        public string Presenca_Comprador_Gravado { get; set; } = string.Empty;
        public clsNota_Fiscal_Propria_Entrega_Gravado Entrega_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Entrega_Gravado();
        public clsNota_Fiscal_Propria_Transporte_Gravado Transporte_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Transporte_Gravado();
        public clsNota_Fiscal_Propria_NFe_Gravado NFe_Gravado { get; private set; } = new clsNota_Fiscal_Propria_NFe_Gravado();
        public clsNota_Fiscal_Propria_Cobranca_Gravado Cobranca_Gravado { get; private set; } = new clsNota_Fiscal_Propria_Cobranca_Gravado();
        public eTipoFrete Tipo_Frete { get; set; } = eTipoFrete.Sem_Frete;
        public eNota_Propria_Situacao Situacao { get; set; } = eNota_Propria_Situacao.Aguardando_Impressao;
        /// <summary>
        /// Carregar_Por_Chave_Acesso and Carregar_Por_Protocolo read their search value from this
        /// object, so the caller fills it before those calls. A load overwrites most of its fields.
        /// </summary>
        public clsNota_Fiscal_Eletronica Nota_Fiscal_Eletronica { get; set; } = new clsNota_Fiscal_Eletronica();
        public DateTime Data_Impressao { get; set; } = DateTime.MinValue;
        public string CFOPs_Consolidados { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string NFSE_Discriminacao_Servicos { get; set; } = string.Empty;
        public DateTime Data_Recebimento_no_Destino { get; set; } = DateTime.MinValue;
        public DateTime Data_Saida_Real { get; set; } = DateTime.MinValue;
        public string Tipo_de_Transporte { get; set; } = string.Empty;
        public string Local_de_Partida { get; set; } = string.Empty;
        public string Observacoes_Internas { get; set; } = string.Empty;
        public string Observacoes_Fatura { get; set; } = string.Empty;
        /// <summary>
        /// When true, which is the default, every field load also runs the five collection loaders
        /// at its end. Each of them issues one query per row. Clear it before Carregar to load only
        /// the header.
        /// </summary>
        public bool Carregar_Colecoes { get; set; } = true;
        #endregion

        #region "Construtor"
        /// <summary>
        /// This constructor leaves Destinatario, Transporte and Entrega null. _Carregar_Campos
        /// writes into all three, so loading needs one of the two constructors below.
        /// </summary>
        public clsNota_Fiscal_Propria(clsSessao objSessao) : base(objSessao) { }
        /// <summary>
        /// The child objects get the connection string and not a live connection, matching the
        /// closed-connection branch of the lazy getters.
        /// </summary>
        public clsNota_Fiscal_Propria(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            Destinatario = new clsNota_Fiscal_Propria_Destinatario(objSessao, sString_Conexao);
            Transporte = new clsNota_Fiscal_Propria_Transporte(objSessao, sString_Conexao);
            Entrega = new clsNota_Fiscal_Propria_Entrega(objSessao, sString_Conexao);
        }
        /// <summary>
        /// The child objects share objConexao. This is the constructor used for related notes
        /// loaded from a row.
        /// </summary>
        public clsNota_Fiscal_Propria(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            Destinatario = new clsNota_Fiscal_Propria_Destinatario(objSessao, objConexao);
            Transporte = new clsNota_Fiscal_Propria_Transporte(objSessao, objConexao);
            Entrega = new clsNota_Fiscal_Propria_Entrega(objSessao, objConexao);
        }
        #endregion

        #region "Manipulação DB"
        /// <summary>
        /// Inserts when Pkey is blank and updates otherwise. On update, only the key and the fields
        /// added after the branch are sent. Branch, series, recipient, movement, CFOP, nature and
        /// emission date are therefore written only at insert time.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(Pkey))
            {
                objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Salvar_Inserir");
                // The insert procedure returns the new key through this output parameter of up to
                // 18 characters. It is copied into Pkey after the call.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 18);

                objSP.Adicionar_Parametro("@fiou_site", SqlDbType.Char, Filial_ID);
                objSP.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, Serie_Fiscal_ID);

                // The supplier takes precedence over the client. If neither is set, no recipient
                // parameters are added at all.
                if (Destinatario.Fornecedor != null)
                {
                    // When the recipient is a supplier, this fixed customer key is stored and the
                    // supplier goes in the dist column. _Carregar_Campos checks for the same
                    // literal, together with a non-empty fiou_dist_fkey, to restore a supplier
                    // recipient.
                    objSP.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.Char, "01000000");
                    objSP.Adicionar_Parametro("@fiou_dist_fkey", SqlDbType.Char, Destinatario.Fornecedor.ID);
                }
                else if (Destinatario.Cliente != null)
                {
                    objSP.Adicionar_Parametro("@fiou_cust_fkey", SqlDbType.Char, Destinatario.Cliente.ID);
                    objSP.Adicionar_Parametro("@fiou_dist_fkey", SqlDbType.Char, DBNull.Value);
                }
                objSP.Adicionar_Parametro("@fiou_moty_fkey", SqlDbType.Char, Tipo_Movimento_ID);
                objSP.Adicionar_Parametro("@fiou_clas_fkey", SqlDbType.Char, CFOP);
                objSP.Adicionar_Parametro("@fiou_clas_desc", SqlDbType.Char, Natureza_Operacao);
                objSP.Adicionar_Parametro("@fiou_date", SqlDbType.DateTime, Data_Emissao);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            }

            // DateTime.MinValue is the "no date" value throughout the class. It is sent as DBNull
            // so the column stays NULL rather than getting the minimum date. The same rule holds
            // for the two dates below, and _Carregar_Campos turns NULL back into MinValue.
            if (Data_Saida == DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@fiou_out__date", SqlDbType.DateTime, Data_Saida);
            }

            if (Data_Recebimento_no_Destino == DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@fiou_rece_date", SqlDbType.DateTime, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@fiou_rece_date", SqlDbType.DateTime, Data_Recebimento_no_Destino);
            }

            if (Data_Saida_Real == DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@fiex_data_saida_real", SqlDbType.DateTime, DBNull.Value);
            }
            else
            {
                objSP.Adicionar_Parametro("@fiex_data_saida_real", SqlDbType.DateTime, Data_Saida_Real);
            }
            objSP.Adicionar_Parametro("@fiex_tipo_transporte", SqlDbType.VarChar, Tipo_de_Transporte);
            objSP.Adicionar_Parametro("@fiex_local_partida", SqlDbType.VarChar, Local_de_Partida);
            objSP.Adicionar_Parametro("@fiou_memo_interno", SqlDbType.VarChar, Observacoes_Internas);

            // Any error from the procedure is passed through Erros.Traduzir_Erro before it is
            // thrown again. Pkey and myCarregado stay unchanged in that case.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Pkey was blank before the call, so this is the insert path. The generated key is
            // stored so that a later Salvar on the same object takes the update path.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                Pkey = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when a row was found and copied into the object. With no row, it returns
        /// false and the object keeps its current values. Errors from the procedure go through
        /// Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            // The search needs a Pkey or an ID of 0 or more. Both start unset, blank and
            // int.MinValue.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey ou ID"));
            }

            Stored_Procedure objSP;
            // The ID wins when both are set. For example, ID 0 with a Pkey filled in still
            // searches by ID 0.
            if (ID >= 0)
            {
                objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Carregar_ID");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, ID);
            }
            else
            {
                objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_ID");
                objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            }
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // _Carregar_Campos reads Rows[0], so it runs only when the first table has a row.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool ret_bol = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is released here. It is not used after the row count is taken.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return ret_bol;
        }

        /// <summary>
        /// Same flow as Carregar, but the search is by
        /// Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso. A missing key object or a blank key
        /// throws before the query.
        /// </summary>
        public bool Carregar_Por_Chave_Acesso()
        {
            if (Nota_Fiscal_Eletronica.Chave_Acesso == null || string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Chave_Acesso"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Chave_Acesso");
            objSP.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso);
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

            bool ret_bol = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return ret_bol;
        }
        /// <summary>
        /// Searches by the authorization protocol number in Nota_Fiscal_Eletronica. A null or blank
        /// protocol throws before the query.
        /// </summary>
        public bool Carregar_Por_Protocolo()
        {
            if (Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao == null || string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero_Protocolo"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Protocolo");
            objSP.Adicionar_Parametro("@fiou_nfe_protocolo", SqlDbType.VarChar, Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao);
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
            bool ret_bol = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret_bol;
        }

        /// <summary>
        /// Searches by series plus note number. Both must be present, and the series is read from
        /// the cached field (see mySerie_Fiscal).
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (mySerie_Fiscal == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Serie_Fiscal"));
            }
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Por_Numero");
            objSP.Adicionar_Parametro("@fiou_seri", SqlDbType.Char, mySerie_Fiscal.ID);
            objSP.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.Char, Numero);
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

            bool ret_bol = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return ret_bol;
        }

        /// <summary>
        /// Copies the first row of the first table into the object. Columns read directly by name
        /// must exist in the result, because DataRow throws when a column name is missing. Columns
        /// that only some procedures return go through _Pegar_Coluna_Opcional or a Columns.Contains
        /// check. Convert.ToInt32, ToDecimal and ToDateTime throw on DBNull, so a column converted
        /// directly must not be NULL.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiou_pkey"].ToString();
            // Every lazy link follows this pattern: the key is written, then the cached object is
            // nulled so the next property read loads the record for the new key.
            myFiou_site = dsQry.Tables[0].Rows[0]["fiou_site"].ToString();
            myFilial = null;
            myFiou_moty_fkey = dsQry.Tables[0].Rows[0]["fiou_moty_fkey"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_date"]);
            // DBNull.ToString() gives an empty string, so a NULL date is detected here and stored
            // as DateTime.MinValue instead of being converted.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_out__date"].ToString()))
            {
                Data_Saida = DateTime.MinValue;
            }
            else
            {
                Data_Saida = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_out__date"]);
            }
            myFiou_seri = dsQry.Tables[0].Rows[0]["fiou_seri"].ToString();
            mySerie_Fiscal = null;
            CFOP = dsQry.Tables[0].Rows[0]["fiou_clas_fkey"].ToString().Trim();
            Natureza_Operacao = dsQry.Tables[0].Rows[0]["fiou_clas_desc"].ToString().Trim();

            // The trimmed status text is matched against the enum's own codes. For example, "6"
            // gives Cancelada, and an empty or unknown code gives Desconhecido.
            if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "2")
                this.Situacao = clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao;
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "4")
                this.Situacao = clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa;
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "6")
                this.Situacao = clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada;
            else if (dsQry.Tables[0].Rows[0]["fiou_stat"].ToString().Trim() == "8")
                this.Situacao = clsNota_Fiscal_Propria.eNota_Propria_Situacao.Devolvida_Com_NF_Cliente;
            else
                this.Situacao = clsNota_Fiscal_Propria.eNota_Propria_Situacao.Desconhecido;

            // This column is optional. When it is absent or blank, the print date is
            // DateTime.MinValue.
            if (dsQry.Tables[0].Columns.Contains("fiou_prin_date") && !string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_prin_date"].ToString()))
            {
                Data_Impressao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_prin_date"]);
            }
            else
            {
                Data_Impressao = DateTime.MinValue;
            }

            // The three seller keys are optional columns. When a column is missing its key is
            // empty, and the matching property then returns null without a query.
            myFiou_sell_fkey = _Pegar_Coluna_Opcional(dsQry, "fiou_sell_fkey");
            myVendedor = null;
            myFiou_sell2_fkey = _Pegar_Coluna_Opcional(dsQry, "fiou_sell2_fkey");
            myVendedor_2 = null;
            myFiou_sell_fkey_efet = _Pegar_Coluna_Opcional(dsQry, "fiou_sell_fkey_efet");
            myVendedor_Efetivo = null;

            if (dsQry.Tables[0].Columns.Contains("CFOPs_Consolidados"))
            {
                CFOPs_Consolidados = dsQry.Tables[0].Rows[0]["CFOPs_Consolidados"].ToString().Trim();
            }
            else
            {
                CFOPs_Consolidados = string.Empty;
            }
            Observacoes = dsQry.Tables[0].Rows[0]["fiou_memo"].ToString().Trim();
            if (dsQry.Tables[0].Columns.Contains("fiou_memo2"))
            {
                Observacoes_2 = dsQry.Tables[0].Rows[0]["fiou_memo2"].ToString().Trim();
            }
            else
            {
                Observacoes_2 = string.Empty;
            }
            Nosso_Pedido = dsQry.Tables[0].Rows[0]["fiou_pedido_nosso"].ToString().Trim();
            Pedido_Cliente = dsQry.Tables[0].Rows[0]["fiou_pedido_cliente"].ToString().Trim();
            Certificado_Qualidade = _Pegar_Coluna_Opcional(dsQry, "fiou_num_cert_qualidade");
            NSU = _Pegar_Coluna_Opcional(dsQry, "fiou_nsu");
            // The date is converted only when the optional column exists and holds text. Otherwise
            // NSU_Data is MinValue.
            if (_Pegar_Coluna_Opcional(dsQry, "fiou_nsu_date") == string.Empty)
            {
                NSU_Data = DateTime.MinValue;
            }
            else
            {
                NSU_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_nsu_date"]);
            }
            Arquivamento = _Pegar_Coluna_Opcional(dsQry, "fiou_arquivamento");
            Tipo_Pedido_Venda_ID = _Pegar_Coluna_Opcional(dsQry, "fiou_sopo_fkey");
            Troca_Selo_ID = _Pegar_Coluna_Opcional(dsQry, "fiex_troca_selo_fkey");
            // Import expenses default to 0 when the optional column is missing or NULL.
            if (_Pegar_Coluna_Opcional(dsQry, "fiex_valor_despesas_importacao") == string.Empty)
            {
                Total_Despesas_Importacao = 0;
            }
            else
            {
                Total_Despesas_Importacao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_valor_despesas_importacao"]);
            }
            Observacoes_Lei_Transparencia = dsQry.Tables[0].Rows[0]["fiex_memo_lei_transp"].ToString().Trim();
            Observacoes_DIFAL = dsQry.Tables[0].Rows[0]["fiex_memo_difal"].ToString().Trim();
            Observacoes_infAdFisco = dsQry.Tables[0].Rows[0]["fiex_memo_infAdFisco"].ToString().Trim();
            // The key of the shipping UF is the trimmed abbreviation, and the cached UF object is
            // cleared right after.
            myFiou_ex_uf_embarque = dsQry.Tables[0].Rows[0]["fiou_ex_uf_embarque"].ToString().Trim();
            myExportacao_Embarque_UF = null;
            Exportacao_Local_Embarque = dsQry.Tables[0].Rows[0]["fiou_ex_local_embarque"].ToString().Trim();
            NFSE_Discriminacao_Servicos = dsQry.Tables[0].Rows[0]["fiex_nfse_descricao"].ToString().Trim();
            // Arrival date and real departure date use the same rule: NULL or blank gives
            // DateTime.MinValue.
            if (dsQry.Tables[0].Rows[0]["fiou_rece_date"].ToString().IsNullOrWhiteSpace())
            {
                Data_Recebimento_no_Destino = DateTime.MinValue;
            }
            else
            {
                Data_Recebimento_no_Destino = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_rece_date"]);
            }

            if (dsQry.Tables[0].Rows[0]["fiex_data_saida_real"].ToString().IsNullOrWhiteSpace())
            {
                Data_Saida_Real = DateTime.MinValue;
            }
            else
            {
                Data_Saida_Real = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_data_saida_real"]);
            }
            Tipo_de_Transporte = dsQry.Tables[0].Rows[0]["fiex_tipo_transporte"].ToString().Trim();
            Local_de_Partida = dsQry.Tables[0].Rows[0]["fiex_local_partida"].ToString().Trim();
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["fiou_memo_interno"].ToString().Trim();
            Observacoes_Fatura = _Pegar_Coluna_Opcional(dsQry, "fiou_tall_memo");
            // The dispatch user key and time are only read here. Atualizar_Alteracao_Despacho
            // writes them on the database side.
            myFiou_despacho_cuse_fkey = dsQry.Tables[0].Rows[0]["fiou_despacho_cuse_fkey"].ToString().Trim();
            myAlteracao_Despacho_Usuario = null;
            if (dsQry.Tables[0].Rows[0]["fiou_despacho_datetime"].ToString().IsNullOrWhiteSpace())
            {
                Alteracao_Despacho_Data = DateTime.MinValue;
            }
            else
            {
                Alteracao_Despacho_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_despacho_datetime"]);
            }
            // NULL is tested directly because Convert.ToInt32 would throw on DBNull. A missing
            // shipment list becomes the int.MinValue sentinel.
            if (!dsQry.Tables[0].Rows[0]["fiou_roemb_id"].Equals(DBNull.Value))
            {
                myFiou_roemb_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_roemb_id"]);
            }
            else
            {
                myFiou_roemb_id = int.MinValue;
            }
            myRomaneio_Embarque = null;
            // The creation and update dates are assigned only when present. Otherwise the previous
            // value stays, which is MinValue on a fresh object.
            if (!dsQry.Tables[0].Rows[0]["fiex_regi_date"].ToString().IsNullOrWhiteSpace())
            {
                Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_regi_date"]);
            }
            if (!dsQry.Tables[0].Rows[0]["fiex_upda_date"].ToString().IsNullOrWhiteSpace())
            {
                Data_Atualizacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiex_upda_date"]);
            }

            // These user keys are stored untrimmed. The Usuario getters skip the load only when
            // the key is null or whitespace.
            myFiou_cuse_fkey = dsQry.Tables[0].Rows[0]["fiou_cuse_fkey"].ToString();
            myUsuario_Criacao = null;
            myFiex_upda_cuse_fkey = dsQry.Tables[0].Rows[0]["fiex_upda_cuse_fkey"].ToString();
            myUsuario_Alteracao = null;

            QRCode_URL = dsQry.Tables[0].Rows[0]["fiex_nfe_qrCode"].ToString().Trim();
            QRCode_URL_Codificada = dsQry.Tables[0].Rows[0]["fiex_nfe_qrCode_enc"].ToString().Trim();

            #region "Nota Eletronica"
            // Nota_Fiscal_Eletronica always gets a new Chave_Acesso object, filled when the column
            // has text and empty otherwise. Gerar_Chave_Acesso returns a stored non-blank key
            // instead of building a new one.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_chave_acesso"].ToString()))
            {
                Nota_Fiscal_Eletronica.Chave_Acesso = new NFe.clsChave_Acesso();
                Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso = dsQry.Tables[0].Rows[0]["fiou_nfe_chave_acesso"].ToString();
                // The right 9 characters, cut to their left 8, give the 8 characters just before
                // the final check digit. The last character becomes Digito_Verificador. For a key
                // ending in ...123456789, the code is "12345678" and the digit is 9. This mirrors
                // the order used in Gerar_Chave_Acesso.
                Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico = Texto.Pegar_Direita(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, 9);
                Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico = Texto.Pegar_Esquerda(Nota_Fiscal_Eletronica.Chave_Acesso.Codigo_Numerico, 8);
                Nota_Fiscal_Eletronica.Chave_Acesso.Digito_Verificador = Convert.ToInt16(Texto.Pegar_Direita(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso, 1));
            }
            else
            {
                Nota_Fiscal_Eletronica.Chave_Acesso = new NFe.clsChave_Acesso();
            }
            // The stored text is matched against "1" to "7". Blank or any other text gives
            // Desconhecido. Gerar_Chave_Acesso later writes Desconhecido as "1" in a new key.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString()))
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "1")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "2")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_FS;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "3")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SCAN;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "4")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_DPEC;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "5")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_FS_DA;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "6")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_AN;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_tipo_emissao"].ToString() == "7")
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Contingencia_SVC_RS;
            }
            else
            {
                Nota_Fiscal_Eletronica.Tipo_Emissao = clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido;
            }
            // "1" gives Producao and "2" gives Homologacao. Blank or other text gives
            // Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString()))
            {
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString() == "1")
            {
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Producao;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_ambiente"].ToString() == "2")
            {
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao;
            }
            else
            {
                Nota_Fiscal_Eletronica.Tipo_Ambiente = clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido;
            }
            // The codes "1" to "6" map to the six purposes in order. Blank or other text gives
            // Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString()))
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "1")
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Normal;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "2")
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Complementar;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "3")
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Ajuste;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "4")
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Devolucao;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "5")
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Nota_Credito;
            }
            else if (dsQry.Tables[0].Rows[0]["fiou_nfe_finalidade"].ToString() == "6")
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Nota_Debito;
            }
            else
            {
                Nota_Fiscal_Eletronica.Finalidade = clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido;
            }
            //---
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_date"].ToString()))
            {
                // Without a contingency date, the justification is cleared too. The memo column is
                // read only when a date exists.
                Nota_Fiscal_Eletronica.Contingencia_Data_Entrada = DateTime.MinValue;
                Nota_Fiscal_Eletronica.Contingencia_Justificativa = string.Empty;
            }
            else
            {
                Nota_Fiscal_Eletronica.Contingencia_Data_Entrada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_date"]);
                Nota_Fiscal_Eletronica.Contingencia_Justificativa = dsQry.Tables[0].Rows[0]["fiou_nfe_contingencia_memo"].ToString().Trim();
            }
            //---
            if (dsQry.Tables[0].Rows[0]["fiex_nfe_indFinal"].ToString() == "0")
            {
                // Only "0" and "1" are mapped. Any other text, including NULL, leaves
                // Indicador_Consumidor as it was before the load.
                Nota_Fiscal_Eletronica.Indicador_Consumidor = clsNota_Fiscal_Eletronica.eindFinal.Normal;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indFinal"].ToString() == "1")
            {
                Nota_Fiscal_Eletronica.Indicador_Consumidor = clsNota_Fiscal_Eletronica.eindFinal.Consumidor_Final;
            }
            // The intermediary fields are reset before the optional column check. A result set
            // without these columns therefore leaves Nao_Informado and empty strings, not values
            // from an earlier load.
            Nota_Fiscal_Eletronica.Intermediador_Indicador = clsNota_Fiscal_Eletronica.eindIntermed.Nao_Informado;
            Nota_Fiscal_Eletronica.Intermediador_CNPJ = string.Empty;
            Nota_Fiscal_Eletronica.Intermediador_idCadIntTran = string.Empty;

            // Inside this block, "0" gives Sem_Intermediador and "1" gives Com_Intermediador. Any
            // other text keeps Nao_Informado. The CNPJ and registry id columns are each checked
            // separately.
            if (dsQry.Tables[0].Columns.Contains("fiex_nfe_indIntermed"))
            {
                string final_intermed = dsQry.Tables[0].Rows[0]["fiex_nfe_indIntermed"].ToString().Trim();

                if (final_intermed == "0")
                {
                    Nota_Fiscal_Eletronica.Intermediador_Indicador = clsNota_Fiscal_Eletronica.eindIntermed.Sem_Intermediador;
                }
                else if (final_intermed == "1")
                {
                    Nota_Fiscal_Eletronica.Intermediador_Indicador = clsNota_Fiscal_Eletronica.eindIntermed.Com_Intermediador;
                }

                Nota_Fiscal_Eletronica.Intermediador_CNPJ = dsQry.Tables[0].Columns.Contains("fiex_nfe_intermed_CNPJ")
                    ? dsQry.Tables[0].Rows[0]["fiex_nfe_intermed_CNPJ"].ToString().Trim()
                    : string.Empty;

                Nota_Fiscal_Eletronica.Intermediador_idCadIntTran = dsQry.Tables[0].Columns.Contains("fiex_nfe_intermed_idCadIntTran")
                    ? dsQry.Tables[0].Rows[0]["fiex_nfe_intermed_idCadIntTran"].ToString().Trim()
                    : string.Empty;
            }
            // The raw presence code is kept as text. The mapping below covers "0" to "5" and "9",
            // and any other value leaves Presenca_Comprador unchanged.
            Presenca_Comprador_Gravado = dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString().Trim();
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
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "5")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_presencial_fora_do_estabelecimento;
            }
            else if (dsQry.Tables[0].Rows[0]["fiex_nfe_indPres"].ToString() == "9")
            {
                Nota_Fiscal_Eletronica.Presenca_Comprador = clsNota_Fiscal_Eletronica.eindPres.Operacao_nao_presencial_outros;
            }
            //---
            Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao = dsQry.Tables[0].Rows[0]["fiou_nfe_protocolo"].ToString();
            Nota_Fiscal_Eletronica.Numero_Recibo_Lote = dsQry.Tables[0].Rows[0]["fiou_nfe_lote_recibo"].ToString();
            // A NULL or non-numeric RPS number makes Convert throw. That error is caught and the
            // number becomes 0. The internal NFS-e batch number below follows the same rule.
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
            // These strings are copied as they are, without Trim. NULL becomes an empty string.
            Nota_Fiscal_Eletronica.Numero_Serie_Equipamento_SAT = dsQry.Tables[0].Rows[0]["fiex_sat_nro_equipamento"].ToString();
            IE_ST = dsQry.Tables[0].Rows[0]["fiex_ie_st"].ToString();
            Nota_Fiscal_Eletronica.tpNFCredito = dsQry.Tables[0].Rows[0]["fiex_tpNFCredito"].ToString();
            Nota_Fiscal_Eletronica.tpNFDebito = dsQry.Tables[0].Rows[0]["fiex_tpNFDebito"].ToString();
            #endregion

            #region "Destinatário"
            // The recipient address is taken from the fields stored on the note, not from the
            // client or supplier record loaded further below.
            Destinatario.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fiou_deli_adrr"].ToString();
            Destinatario.Endereco.Numero = dsQry.Tables[0].Rows[0]["fiou_deli_numb"].ToString();
            Destinatario.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fiou_deli_neib"].ToString();
            Destinatario.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fiou_deli_comp"].ToString();
            Destinatario.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_deli_zip"].ToString());

            // Country, UF and city are resolved by name and abbreviation through three separate
            // queries on the shared connection. The city lookup is given the loaded UF and
            // country.
            clsPais objPais = new clsPais(mySessao, myConexao);
            objPais.Nome = dsQry.Tables[0].Rows[0]["fiou_deli_coun"].ToString();
            objPais.Carregar();

            clsUF objUF = new clsUF(mySessao, myConexao);
            objUF.Sigla = dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString();
            objUF.Carregar();

            clsCidade objCidade = new clsCidade(mySessao, myConexao);
            objCidade.Nome = dsQry.Tables[0].Rows[0]["fiou_deli_city"].ToString();
            objCidade.UF = objUF;
            objCidade.Pais = objPais;
            objCidade.Carregar();

            Destinatario.Endereco.Cidade = objCidade;

            // For recipients with UF "EX", the first document is kept trimmed as a foreign ID, and
            // the type of person stays Desconhecido.
            if (dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString() != "EX")
            {
                // CNPJ is tried first: 14 characters after CALTARIX_Pegar_CNPJ_Sem_Formatacao give
                // Pessoa_Juridica. Next, 11 characters after Texto.Pegar_Numeros give a CPF and
                // Pessoa_Fisica, as with "123.456.789-09". Any other length clears all documents
                // and sets Desconhecido.
                if (dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao().Length == 14)
                {
                    Destinatario.CNPJ = dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    Destinatario.CPF = string.Empty;
                    Destinatario.ID_Estrangeiro = string.Empty;
                    Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Pessoa_Juridica;
                }
                else if (Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString()).Length == 11)
                {
                    Destinatario.CNPJ = string.Empty;
                    Destinatario.CPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString());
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
                Destinatario.CNPJ = string.Empty;
                Destinatario.CPF = string.Empty;
                Destinatario.ID_Estrangeiro = dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().Trim();
                Destinatario.Tipo_Pessoa = clsNota_Fiscal_Propria_Destinatario.eTipo_Pessoa.Desconhecido;
            }
            // The second document is read as IE only for a Pessoa_Juridica. "isento" in any case
            // is normalized to "ISENTO", and other text goes through Texto.Pegar_Numeros. For
            // every other type of person it becomes the RG. A blank value clears both.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString()))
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
                        Destinatario.IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString());
                        Destinatario.RG = string.Empty;
                    }
                }
                else
                {
                    Destinatario.IE = string.Empty;
                    Destinatario.RG = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString());
                }
            }
            else
            {
                Destinatario.IE = string.Empty;
                Destinatario.RG = string.Empty;
            }
            // The third document column is copied trimmed into Destinatario.IP.
            Destinatario.IP = dsQry.Tables[0].Rows[0]["fiou_cust_docu_03"].ToString().Trim();

            // SUFRAMA goes through Texto.Pegar_Numeros when present and is empty otherwise.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString()))
            {
                Destinatario.SUFRAMA = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString());
            }
            else
            {
                Destinatario.SUFRAMA = string.Empty;
            }
            Destinatario.Razao_Social = dsQry.Tables[0].Rows[0]["fiou_cust_desc"].ToString();
            // The fixed customer key written by Salvar for supplier recipients, together with a
            // non-empty supplier key, selects the supplier branch. It then reads the supplier NFe
            // e-mail column and loads the supplier. All other rows load the client named by
            // fiou_cust_fkey, including rows with an empty key.
            if (dsQry.Tables[0].Rows[0]["fiou_cust_fkey"].ToString() == "01000000" && dsQry.Tables[0].Rows[0]["fiou_dist_fkey"].ToString() != string.Empty)
            {
                Destinatario.Email_NFe = dsQry.Tables[0].Rows[0]["dist_nfe_mail"].ToString().Trim();
                
                var objFornecedor = new clsFornecedor(mySessao, myConexao);
                objFornecedor.ID = dsQry.Tables[0].Rows[0]["fiou_dist_fkey"].ToString();
                objFornecedor.Carregar();

                Destinatario.Cliente = null;
                Destinatario.Fornecedor = objFornecedor;
                Destinatario.Eh_Cliente = false;
                Destinatario.Eh_Fornecedor = true;
            }
            else
            {
                Destinatario.Email_NFe = dsQry.Tables[0].Rows[0]["cust_email_nfe"].ToString().Trim();

                var objCliente = new clsCliente(mySessao, myConexao);
                objCliente.ID = dsQry.Tables[0].Rows[0]["fiou_cust_fkey"].ToString();
                objCliente.Carregar();

                Destinatario.Cliente = objCliente;
                Destinatario.Fornecedor = null;
                Destinatario.Eh_Cliente = true;
                Destinatario.Eh_Fornecedor = false;
            }

            //Separar por ponto e vírgula e pega o primeiro email

            if (Destinatario.Email_NFe.Split(';').Length > 0)
            {
                // Split always yields at least one element, so only the text before the first ';'
                // is kept. For example, "first; second" becomes "first".
                Destinatario.Email_NFe = Destinatario.Email_NFe.Split(';')[0].Trim();
            }

            // The phone is reduced through Texto.Pegar_Numeros. The snapshot that follows keeps
            // the same columns as trimmed raw text for comparison or display.
            Destinatario.Telefone = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_cust_phon"].ToString());
            Destinatario_Gravado = new clsNota_Fiscal_Propria_Destinatario_Gravado();
            Destinatario_Gravado.Razao_Social = dsQry.Tables[0].Rows[0]["fiou_cust_desc"].ToString().Trim();
            Destinatario_Gravado.Documento_1 = dsQry.Tables[0].Rows[0]["fiou_cust_docu_01"].ToString().Trim();
            Destinatario_Gravado.Documento_2 = dsQry.Tables[0].Rows[0]["fiou_cust_docu_02"].ToString().Trim();
            Destinatario_Gravado.Documento_3 = dsQry.Tables[0].Rows[0]["fiou_cust_docu_03"].ToString().Trim();
            Destinatario_Gravado.SUFRAMA = dsQry.Tables[0].Rows[0]["fiou_cust_suframa"].ToString().Trim();
            Destinatario_Gravado.Telefone = dsQry.Tables[0].Rows[0]["fiou_cust_phon"].ToString().Trim();
            Destinatario_Gravado.Logradouro = dsQry.Tables[0].Rows[0]["fiou_deli_adrr"].ToString().Trim();
            Destinatario_Gravado.Numero = dsQry.Tables[0].Rows[0]["fiou_deli_numb"].ToString().Trim();
            Destinatario_Gravado.Complemento = dsQry.Tables[0].Rows[0]["fiou_deli_comp"].ToString().Trim();
            Destinatario_Gravado.Bairro = dsQry.Tables[0].Rows[0]["fiou_deli_neib"].ToString().Trim();
            Destinatario_Gravado.CEP = dsQry.Tables[0].Rows[0]["fiou_deli_zip"].ToString().Trim();
            Destinatario_Gravado.Cidade = dsQry.Tables[0].Rows[0]["fiou_deli_city"].ToString().Trim();
            Destinatario_Gravado.UF = dsQry.Tables[0].Rows[0]["fiou_deli_stat"].ToString().Trim();
            Destinatario_Gravado.Pais = dsQry.Tables[0].Rows[0]["fiou_deli_coun"].ToString().Trim();
            #endregion

            #region "Entrega"
            // A new snapshot is created on every load. Existe stays at its initial value when the
            // note has no delivery row (fdodl_fiou_fkey blank).
            Entrega_Gravado = new clsNota_Fiscal_Propria_Entrega_Gravado();
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fdodl_fiou_fkey"].ToString()))
            {
                Entrega_Gravado.Existe = true;
                Entrega_Gravado.Identificacao = _Pegar_Coluna_Opcional(dsQry, "fdodl_entrega_identificacao");
                Entrega_Gravado.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_xNome"].ToString().Trim();
                Entrega_Gravado.Documento = dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString().Trim();
                Entrega_Gravado.IE = dsQry.Tables[0].Rows[0]["fdodl_entrega_IE"].ToString().Trim();
                Entrega_Gravado.Telefone = dsQry.Tables[0].Rows[0]["fdodl_entrega_fone"].ToString().Trim();
                Entrega_Gravado.Email = dsQry.Tables[0].Rows[0]["fdodl_entrega_email"].ToString().Trim();
                Entrega_Gravado.Logradouro = dsQry.Tables[0].Rows[0]["fdodl_entrega_adrr"].ToString().Trim();
                Entrega_Gravado.Numero = dsQry.Tables[0].Rows[0]["fdodl_entrega_numb"].ToString().Trim();
                Entrega_Gravado.Complemento = dsQry.Tables[0].Rows[0]["fdodl_entrega_comp"].ToString().Trim();
                Entrega_Gravado.Bairro = dsQry.Tables[0].Rows[0]["fdodl_entrega_neib"].ToString().Trim();
                Entrega_Gravado.CEP = dsQry.Tables[0].Rows[0]["fdodl_entrega_zip"].ToString().Trim();
                Entrega_Gravado.Cidade = dsQry.Tables[0].Rows[0]["fdodl_entrega_city"].ToString().Trim();
                Entrega_Gravado.UF = dsQry.Tables[0].Rows[0]["fdodl_entrega_stat"].ToString().Trim();
                Entrega_Gravado.Pais = dsQry.Tables[0].Rows[0]["fdodl_entrega_pais"].ToString().Trim();
            }
            // The delivery-location object is filled only when the joined delivery row exists. Its
            // document uses the same 14-or-11 rule as the recipient, but no type of person is set.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fdodl_fiou_fkey"].ToString()))
            {
                if (dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao().Length == 14)
                {
                    Entrega.CNPJ = dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    Entrega.CPF = string.Empty;
                }
                else if (Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString()).Length == 11)
                {
                    Entrega.CNPJ = string.Empty;
                    Entrega.CPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_cpf_cnpj"].ToString());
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
                Entrega.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_zip"].ToString());
                Entrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_xNome"].ToString().Trim();
                Entrega.Telefone = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_fone"].ToString());
                Entrega.Email = dsQry.Tables[0].Rows[0]["fdodl_entrega_email"].ToString().Trim();
                Entrega.IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fdodl_entrega_IE"].ToString());

                // Country and UF are loaded only when their text is non-blank. The city query runs
                // in either case, with whatever UF and country objects were built.
                clsPais objPaisEntrega = new clsPais(mySessao, myConexao);
                objPaisEntrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_pais"].ToString();
                if (!objPaisEntrega.Nome.IsNullOrWhiteSpace())
                {
                    objPaisEntrega.Carregar();

                }

                clsUF objUFEntrega = new clsUF(mySessao, myConexao);
                objUFEntrega.Sigla = dsQry.Tables[0].Rows[0]["fdodl_entrega_stat"].ToString();
                if (!objUFEntrega.Sigla.IsNullOrWhiteSpace())
                {
                    objUFEntrega.Carregar();

                }

                clsCidade objCidadeEntrega = new clsCidade(mySessao, myConexao);
                objCidadeEntrega.Nome = dsQry.Tables[0].Rows[0]["fdodl_entrega_city"].ToString();
                objCidadeEntrega.UF = objUFEntrega;
                objCidadeEntrega.Pais = objPaisEntrega;
                objCidadeEntrega.Carregar();
                Entrega.Endereco.Cidade = objCidadeEntrega;
            }
            else
            {
                // Without a delivery row, the documents and address text are cleared. The previous
                // city object and the name, phone, e-mail and IE fields are left as they were.
                Entrega.CNPJ = string.Empty;
                Entrega.CPF = string.Empty;
                Entrega.Endereco.Logradouro = string.Empty;
                Entrega.Endereco.Numero = string.Empty;
                Entrega.Endereco.Bairro = string.Empty;
                Entrega.Endereco.Complemento = string.Empty;
                Entrega.Endereco.CEP = string.Empty;
            }
            #endregion

            #region "Valores"
            // These totals are converted directly, so the procedure must return them non-NULL.
            // Convert.ToDecimal throws on DBNull.
            Total_Frete = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tran_valu"]);
            Total_Seguro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_insu_valu"]);
            Total_Despesas_Acessorias = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_desp_acce"]);
            Total_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_disc_valu"]);
            Total_Produtos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_prod_valu"]);
            Total_Servicos = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_serv_valu"]);
            Total_Nota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_valu"]);
            ICMS_Valor_Base = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tax1_basi_valo"]);
            ICMS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tax1_valu"]);
            ICMS_Desonerado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ICMS_Desonerado"]);
            IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_tax2_valu"]);
            ICMS_ST_Valor_Base = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_base_icms_subst_trib"]);
            ICMS_ST_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_valor_icms_subst_trib"]);
            ICMS_vFCP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ICMS_vFCP"]);
            ICMS_vFCPST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["ICMS_vFCPST"]);
            // Optional totals, including the IBS/CBS values and the federal withholdings, become 0
            // when the column is missing or NULL. _Pegar_Decimal_Opcional tests for both cases.
            ICMS_vBCFCP = _Pegar_Decimal_Opcional(dsQry, "Total_vBCFCP");
            ICMS_vBCFCPST = _Pegar_Decimal_Opcional(dsQry, "Total_vBCFCPST");
            PIS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_pis_valor"]);
            COFINS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_cofins_valor"]);
            PIS_Valor_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_pis_valor_bc");
            COFINS_Valor_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_cofins_valor_bc");
            ISSQN_Valor = _Pegar_Decimal_Opcional(dsQry, "fiou_tax3_valu");
            IPI_Devolvido = _Pegar_Decimal_Opcional(dsQry, "Total_vIPIDevol");
            IBSCBS_Valor_Base = _Pegar_Decimal_Opcional(dsQry, "Total_gIBSCBS_vBC");
            IBS_UF_Valor = _Pegar_Decimal_Opcional(dsQry, "Total_vIBSUF");
            IBS_Municipio_Valor = _Pegar_Decimal_Opcional(dsQry, "Total_vIBSMun");
            CBS_Valor = _Pegar_Decimal_Opcional(dsQry, "Total_vCBS");
            Retencao_PIS = _Pegar_Decimal_Opcional(dsQry, "fiou_pis_valor_retido_fonte");
            Retencao_COFINS = _Pegar_Decimal_Opcional(dsQry, "fiou_cofins_valor_retido_fonte");
            Retencao_CSLL = _Pegar_Decimal_Opcional(dsQry, "fiou_csll_valor_retido_fonte");
            Retencao_IRRF_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_irrf_valor_retido_fonte_bc");
            Retencao_IRRF = _Pegar_Decimal_Opcional(dsQry, "fiou_irrf_valor_retido_fonte");
            Retencao_Previdencia_Base = _Pegar_Decimal_Opcional(dsQry, "fiou_prev_valor_retido_fonte_bc");
            Retencao_Previdencia = _Pegar_Decimal_Opcional(dsQry, "fiou_prev_valor_retido_fonte");
            // The flag is true for the text "TRUE" in any case or for "1". "True" from a bit
            // column passes the ToUpper test, and a missing column gives false.
            string sClienteRetemISSQN = _Pegar_Coluna_Opcional(dsQry, "cust_retem_issqn");
            Cliente_Retem_ISSQN = sClienteRetemISSQN.ToUpper() == "TRUE" || sClienteRetemISSQN == "1";
            // The PIS-ST and COFINS-ST totals are required columns and must not be NULL.
            PISST_vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_PISST_vBC"]);
            PISST_vPIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_PISST_vPIS"]);
            COFINSST_vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_COFINSST_vBC"]);
            COFINSST_vCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["Total_COFINSST_vCOFINS"]);

            // Each of the three DIFAL amounts defaults to 0 when its column is NULL or blank.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vFCPUFDest"].ToString()))
            {
                DIFAL_vFCPUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_icms_vFCPUFDest"]);
            }
            else
            {
                DIFAL_vFCPUFDest = 0;
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFDest"].ToString()))
            {
                DIFAL_vICMSUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFDest"]);
            }
            else
            {
                DIFAL_vICMSUFDest = 0;
            }

            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFRemet"].ToString()))
            {
                DIFAL_vICMSUFRemet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiex_icms_vICMSUFRemet"]);
            }
            else
            {
                DIFAL_vICMSUFRemet = 0;
            }

            // ECF numbers are set only when a COO is stored. Otherwise both are 0.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_ecf_coo"].ToString()))
            {
                ECF_COO = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiou_ecf_coo"]);
                try
                {
                    // The CCF is the note number after its first three characters. For "ABC000123"
                    // that is "000123", which gives 123. A shorter number or non-digits throw, and
                    // the catch turns that into 0.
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
            #endregion

            #region "Transporte"
            // The raw transport snapshot copies the stored carrier columns trimmed. Quantity and
            // weights go through _Pegar_Decimal, so NULL becomes 0.
            Transporte_Gravado = new clsNota_Fiscal_Propria_Transporte_Gravado();
            Transporte_Gravado.Tipo_Frete = dsQry.Tables[0].Rows[0]["fiou_carr_paid"].ToString().Trim();
            Transporte_Gravado.Documento_1 = dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString().Trim();
            Transporte_Gravado.Documento_2 = dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim();
            Transporte_Gravado.Logradouro = dsQry.Tables[0].Rows[0]["fiou_carr_adrr"].ToString().Trim();
            Transporte_Gravado.Numero = dsQry.Tables[0].Rows[0]["fiou_carr_numb"].ToString().Trim();
            Transporte_Gravado.Complemento = dsQry.Tables[0].Rows[0]["fiou_carr_comp"].ToString().Trim();
            Transporte_Gravado.Bairro = dsQry.Tables[0].Rows[0]["fiou_carr_neib"].ToString().Trim();
            Transporte_Gravado.CEP = dsQry.Tables[0].Rows[0]["fiou_carr_zip"].ToString().Trim();
            Transporte_Gravado.Cidade = dsQry.Tables[0].Rows[0]["fiou_carr_city"].ToString().Trim();
            Transporte_Gravado.UF = dsQry.Tables[0].Rows[0]["fiou_carr_stat"].ToString().Trim();
            // Same text test as Cliente_Retem_ISSQN: "TRUE" in any case or "1" gives true, and a
            // missing column gives false.
            string sClienteRetira = _Pegar_Coluna_Opcional(dsQry, "fiex_cust_retira");
            Transporte_Gravado.Cliente_Retira = sClienteRetira.ToUpper() == "TRUE" || sClienteRetira == "1";
            Transporte_Gravado.RNTC = dsQry.Tables[0].Rows[0]["fiex_carr_rntc"].ToString().Trim();
            Transporte_Gravado.Placa = dsQry.Tables[0].Rows[0]["fiou_carr_placa"].ToString().Trim();
            Transporte_Gravado.Placa_UF = dsQry.Tables[0].Rows[0]["fiou_carr_placa_uf"].ToString().Trim();
            Transporte_Gravado.Marca = dsQry.Tables[0].Rows[0]["fiou_carr_marc"].ToString().Trim();
            Transporte_Gravado.Especie = dsQry.Tables[0].Rows[0]["fiou_carr_espe"].ToString().Trim();
            Transporte_Gravado.Numeros = dsQry.Tables[0].Rows[0]["fiou_carr_nume"].ToString().Trim();
            Transporte_Gravado.Quantidade = _Pegar_Decimal(dsQry, "fiou_carr_qty");
            Transporte_Gravado.Peso_Bruto = _Pegar_Decimal(dsQry, "fiou_carr_peso_brut");
            Transporte_Gravado.Peso_Liquido = _Pegar_Decimal(dsQry, "fiou_carr_peso_liqu");

            Transporte_Gravado.Motorista_Nome = _Pegar_Coluna_Opcional(dsQry, "fiou_carr_motorista_nome");
            Transporte_Gravado.Motorista_RG = _Pegar_Coluna_Opcional(dsQry, "fiou_carr_motorista_rg"); 
            #endregion

            #region "Cobrança"
            // Every billing column is optional, so result sets without them give empty strings.
            Cobranca_Gravado = new clsNota_Fiscal_Propria_Cobranca_Gravado();
            Cobranca_Gravado.Logradouro = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_adrr");
            Cobranca_Gravado.Numero = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_numb");
            Cobranca_Gravado.Complemento = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_comp");
            Cobranca_Gravado.Bairro = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_neib");
            Cobranca_Gravado.Cidade = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_city");
            Cobranca_Gravado.CEP = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_zip");
            Cobranca_Gravado.UF = _Pegar_Coluna_Opcional(dsQry, "fiou_bill_stat");
            #endregion

            #region "NFe"
            // Keeps the NFe status columns as raw text and dates. Missing or NULL dates become
            // DateTime.MinValue through _Pegar_Data_Opcional.
            NFe_Gravado = new clsNota_Fiscal_Propria_NFe_Gravado();
            NFe_Gravado.Ambiente = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_ambiente");
            NFe_Gravado.Tipo_Emissao = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_tipo_emissao");
            NFe_Gravado.Finalidade = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_finalidade");
            NFe_Gravado.tpNFDebito = _Pegar_Coluna_Opcional(dsQry, "fiex_tpNFDebito");
            NFe_Gravado.tpNFCredito = _Pegar_Coluna_Opcional(dsQry, "fiex_tpNFCredito");
            NFe_Gravado.Chave_Acesso = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_chave_acesso");
            NFe_Gravado.Lote_Numero = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_lote_numero");
            NFe_Gravado.Lote_Recibo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_lote_recibo");
            NFe_Gravado.Lote_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_lote_datetime");
            NFe_Gravado.Protocolo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_protocolo");
            NFe_Gravado.Protocolo_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_protocolo_datetime");
            NFe_Gravado.Protocolo_Denegacao = _Pegar_Coluna_Opcional(dsQry, "fiex_nfe_protocolo_denegacao");
            NFe_Gravado.Protocolo_Denegacao_Data = _Pegar_Data_Opcional(dsQry, "fiex_nfe_protocolo_denegacao_datetime");
            NFe_Gravado.XML_Arquivo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_xml_filename");
            // Counts as attached only when a file name is stored, the XML column is in the result,
            // and its value is not NULL. The cancellation flag below uses the same three
            // conditions.
            NFe_Gravado.XML_Anexado = NFe_Gravado.XML_Arquivo != string.Empty && dsQry.Tables[0].Columns.Contains("fiou_nfe_xml") && !dsQry.Tables[0].Rows[0]["fiou_nfe_xml"].Equals(DBNull.Value);
            NFe_Gravado.Situacao = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_situacao");
            NFe_Gravado.QRCode = _Pegar_Coluna_Opcional(dsQry, "fiex_nfe_qrCode");
            NFe_Gravado.NFSe_URL = _Pegar_Coluna_Opcional(dsQry, "fiex_nfse_url");
            NFe_Gravado.Cancelamento_Solicitado_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_ped_canc_date");
            NFe_Gravado.Cancelamento_Protocolo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_canc_protocolo");
            NFe_Gravado.Cancelamento_Data = _Pegar_Data_Opcional(dsQry, "fiou_nfe_canc_datetime");
            NFe_Gravado.Cancelamento_XML_Arquivo = _Pegar_Coluna_Opcional(dsQry, "fiou_nfe_canc_xml_filename");
            NFe_Gravado.Cancelamento_XML_Anexado = NFe_Gravado.Cancelamento_XML_Arquivo != string.Empty && dsQry.Tables[0].Columns.Contains("fiou_nfe_canc_xml") && !dsQry.Tables[0].Rows[0]["fiou_nfe_canc_xml"].Equals(DBNull.Value);
            #endregion

            #region "Transporte (tipo carregar do destinatário)"
            // The letters E, D, T and S and the digits 3 and 4 are matched after Trim. Any other
            // value leaves Tipo_Frete as it was, which is Sem_Frete on a fresh object.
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
            // The carrier key is stored untrimmed and the cache is cleared. The Transportadora
            // read near the end of this block therefore queries the carrier for this key.
            myFiou_carr_fkey = dsQry.Tables[0].Rows[0]["fiou_carr_fkey"].ToString();
            myTransportadora = null;
            if (!string.IsNullOrWhiteSpace(myFiou_carr_fkey))
            {
                Transporte.Endereco.Logradouro = dsQry.Tables[0].Rows[0]["fiou_carr_adrr"].ToString();
                Transporte.Endereco.Numero = dsQry.Tables[0].Rows[0]["fiou_carr_numb"].ToString();
                Transporte.Endereco.Bairro = dsQry.Tables[0].Rows[0]["fiou_carr_neib"].ToString();
                Transporte.Endereco.Complemento = dsQry.Tables[0].Rows[0]["fiou_carr_comp"].ToString();
                Transporte.Endereco.CEP = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_zip"].ToString());
                // The transport country is always loaded by the fixed name "BRASIL". The UF query
                // runs only for a non-blank abbreviation, and the city query only for a non-blank
                // city name as well. Otherwise Transporte.Endereco.Cidade keeps its previous
                // value.
                objPais = new clsPais(mySessao, myConexao);
                objPais.Nome = "BRASIL";
                objPais.Carregar();
                objUF = new clsUF(mySessao, myConexao);
                objUF.Sigla = dsQry.Tables[0].Rows[0]["fiou_carr_stat"].ToString();
                if (!string.IsNullOrWhiteSpace(objUF.Sigla))
                {
                    objUF.Carregar();
                    objCidade = new clsCidade(mySessao, myConexao);
                    objCidade.Nome = dsQry.Tables[0].Rows[0]["fiou_carr_city"].ToString();
                    objCidade.UF = objUF;
                    objCidade.Pais = objPais;
                    if (!string.IsNullOrWhiteSpace(objCidade.Nome))
                    {
                        objCidade.Carregar();
                        Transporte.Endereco.Cidade = objCidade;
                    }
                }
                // Same document rule as the recipient. 14 characters without formatting give
                // Pessoa_Juridica, 11 digits give Pessoa_Fisica, anything else gives Desconhecido.
                if (dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao().Length == 14)
                {
                    Transporte.CNPJ = dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString().CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    Transporte.CPF = string.Empty;
                    Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica;
                }
                else if (Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString()).Length == 11)
                {
                    Transporte.CNPJ = string.Empty;
                    Transporte.CPF = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_01"].ToString());
                    Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica;
                }
                else
                {
                    Transporte.CNPJ = string.Empty;
                    Transporte.CPF = string.Empty;
                    Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Desconhecido;
                }
                // For a Pessoa_Juridica the second document becomes the IE, with "ISENTO"
                // normalized. For anything else it becomes the RG, which here is kept trimmed, not
                // reduced to digits. Blank clears both.
                if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString()))
                {
                    if (Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        if (dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim().ToUpper() == "ISENTO")
                        {
                            Transporte.IE = "ISENTO";
                            Transporte.RG = string.Empty;
                        }
                        else
                        {
                            Transporte.IE = Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString());
                            Transporte.RG = string.Empty;
                        }
                    }
                    else
                    {
                        Transporte.IE = string.Empty;
                        Transporte.RG = dsQry.Tables[0].Rows[0]["fiou_carr_docu_02"].ToString().Trim();
                    }
                }
                else
                {
                    Transporte.IE = string.Empty;
                    Transporte.RG = string.Empty;
                }
                // Reads the carrier through the lazy property, which runs a query here because the
                // cache was just cleared. The company name comes from the carrier record, not from
                // the note row.
                Transporte.Razao_Social = Transportadora.Razao_Social;
            }
            else
            {
                // Without a carrier, the address, documents and name are cleared. The city is
                // replaced by empty City, UF and Country objects, so code reading Cidade.UF.Sigla
                // or Cidade.Pais.Nome gets empty strings instead of null.
                Transporte.Endereco.Logradouro = string.Empty;
                Transporte.Endereco.Numero = string.Empty;
                Transporte.Endereco.Bairro = string.Empty;
                Transporte.Endereco.Complemento = string.Empty;
                Transporte.Endereco.CEP = string.Empty;
                Transporte.Endereco.Cidade = new clsCidade(mySessao, myConexao);
                Transporte.Endereco.Cidade.Pais = new clsPais(mySessao, myConexao);
                Transporte.Endereco.Cidade.Pais.Nome = string.Empty;
                Transporte.Endereco.Cidade.UF = new clsUF(mySessao, myConexao);
                Transporte.Endereco.Cidade.UF.Sigla = string.Empty;
                Transporte.Endereco.Cidade.Nome = string.Empty;
                Transporte.CNPJ = string.Empty;
                Transporte.CPF = string.Empty;
                Transporte.Tipo_Pessoa = clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Desconhecido;
                Transporte.IE = string.Empty;
                Transporte.RG = string.Empty;
                Transporte.Razao_Social = string.Empty;
            }

            // Plate, RNTC, plate UF, packing fields and weights are copied whether or not there is
            // a carrier. The plate UF object is built from its abbreviation but not loaded.
            Transporte.Veiculo_Placa = dsQry.Tables[0].Rows[0]["fiou_carr_placa"].ToString().Trim();
            Transporte.RNTC = dsQry.Tables[0].Rows[0]["fiex_carr_rntc"].ToString().Trim();
            Transporte.Veiculo_UF = new clsUF(mySessao, myConexao);
            Transporte.Veiculo_UF.Sigla = dsQry.Tables[0].Rows[0]["fiou_carr_placa_uf"].ToString().Trim();
            // The quantity is kept as text and must parse as a plain integer. "12" gives "12",
            // while "", "abc" or a value with decimals such as "2.5" gives "0".
            int quantidade = 0;
            if (int.TryParse(dsQry.Tables[0].Rows[0]["fiou_carr_qty"].ToString(), out quantidade))
            {
                Transporte.Quantidade = quantidade.ToString();
            }
            else
            {
                Transporte.Quantidade = "0";
            }
            Transporte.Especie = dsQry.Tables[0].Rows[0]["fiou_carr_espe"].ToString().Trim();
            Transporte.Marca = dsQry.Tables[0].Rows[0]["fiou_carr_marc"].ToString().Trim();
            Transporte.Numeros = dsQry.Tables[0].Rows[0]["fiou_carr_nume"].ToString().Trim();
            // Net and gross weight default to 0 when NULL or blank. Otherwise they are converted
            // to decimal.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_peso_liqu"].ToString()))
            {
                Transporte.Peso_Liquido = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_carr_peso_liqu"]);
            }
            else
            {
                Transporte.Peso_Liquido = 0;
            }
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiou_carr_peso_brut"].ToString()))
            {
                Transporte.Peso_Bruto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiou_carr_peso_brut"]);
            }
            else
            {
                Transporte.Peso_Bruto = 0;
            }
            #endregion

            // The collection loaders run last, after Pkey is set from the row, because each one
            // queries by Pkey.
            if (Carregar_Colecoes)
            {
                _Carregar_Itens();
                _Carregar_Titulos();
                _Carregar_Notas_Referenciadas();
                _Carregar_Documentos_Arrecadacao_Referenciado();
                _Carregar_Acesso_XML();
            }
        }

        /// <summary>
        /// Returns the trimmed text of an optional column in the first row. It returns an empty
        /// string both when the column is absent and when its value is NULL, because
        /// DBNull.ToString() is empty.
        /// </summary>
        private string _Pegar_Coluna_Opcional(DataSet dsQry, string sColuna)
        {
            if (!dsQry.Tables[0].Columns.Contains(sColuna))
            {
                return string.Empty;
            }

            return dsQry.Tables[0].Rows[0][sColuna].ToString().Trim();
        }
        /// <summary>
        /// Goes through _Pegar_Coluna_Opcional first, so a missing, NULL or blank column returns
        /// DateTime.MinValue without Convert.ToDateTime running on it.
        /// </summary>
        private DateTime _Pegar_Data_Opcional(DataSet dsQry, string sColuna)
        {
            if (_Pegar_Coluna_Opcional(dsQry, sColuna) == string.Empty)
            {
                return DateTime.MinValue;
            }

            return Convert.ToDateTime(dsQry.Tables[0].Rows[0][sColuna]);
        }
        /// <summary>
        /// Same guard as _Pegar_Data_Opcional, returning 0 for a missing, NULL or blank column.
        /// Non-numeric text still makes Convert.ToDecimal throw.
        /// </summary>
        private decimal _Pegar_Decimal_Opcional(DataSet dsQry, string sColuna)
        {
            if (_Pegar_Coluna_Opcional(dsQry, sColuna) == string.Empty)
            {
                return 0;
            }

            return Convert.ToDecimal(dsQry.Tables[0].Rows[0][sColuna]);
        }
        /// <summary>
        /// For columns that must exist: the indexer throws if the name is missing, while NULL or
        /// blank returns 0.
        /// </summary>
        private decimal _Pegar_Decimal(DataSet dsQry, string sColuna)
        {
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0][sColuna].ToString()))
            {
                return 0;
            }

            return Convert.ToDecimal(dsQry.Tables[0].Rows[0][sColuna]);
        }

        /// <summary>
        /// Gets the item keys for this note, then loads each item with its own Carregar call, so N
        /// items cost N+1 queries. Errors are not passed through Erros.Traduzir_Erro here.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_Itens");
            objSP.Adicionar_Parametro("@fiot_fiou_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // A new list object replaces the old one instead of clearing it. Lists obtained
            // earlier from Itens are not changed.
            myItens = new List<clsNota_Fiscal_Propria_Item>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                objItem.Pkey = objRow["fiot_pkey"].ToString();
                objItem.Carregar();
                myItens.Add(objItem);
            }
            objSP = null;
        }
        /// <summary>
        /// Same pattern for receivables: one key query, then one Carregar per title, collected into
        /// a new list.
        /// </summary>
        private void _Carregar_Titulos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Duplicatas");
            objSP.Adicionar_Parametro("@tore_fiou_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myTitulos_Receber = new List<clsTitulo_Receber>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao, myConexao);
                objTitulo.Pkey = objRow["tore_pkey"].ToString();
                objTitulo.Carregar();
                myTitulos_Receber.Add(objTitulo);
            }
            objSP = null;
        }
        /// <summary>
        /// The procedure returns two tables, and both are required. Table 0 links notes by key and
        /// fills Notas_Fiscais_Referenciadas. Table 1 links notes by numeric ID and fills
        /// Notas_Fiscais_Referenciadas_gPagAntecipado.
        /// </summary>
        private void _Carregar_Notas_Referenciadas()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Carregar_Notas_Referenciadas");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            //Primeira tabela
            myNotas_Fiscais_Referenciadas = new List<clsNota_Fiscal_Referenciada>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Referenciada objNFRef = null;
                // Exactly one source is taken per row, in this order: an own note, a third-party
                // note, then a manually typed access key. A row with none of the three adds
                // nothing.
                if (!string.IsNullOrWhiteSpace(objRow["fdorf_referenciada_fiou_fkey"].ToString()))
                {
                    // The referenced own note is loaded with the default Carregar_Colecoes of
                    // true, so its items, titles and references are loaded as well.
                    clsNota_Fiscal_Propria objNota_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    objNota_Propria.Pkey = objRow["fdorf_referenciada_fiou_fkey"].ToString();
                    objNota_Propria.Carregar();
                    objNFRef = new clsNota_Fiscal_Referenciada();
                    objNFRef.Nota_Fiscal_Propria = objNota_Propria;
                }
                else if (!string.IsNullOrWhiteSpace(objRow["fdorf_referenciada_fiin_fkey"].ToString()))
                {
                    clsNota_Fiscal_Terceiros objNota_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objNota_Terceiros.Pkey = objRow["fdorf_referenciada_fiin_fkey"].ToString();
                    objNota_Terceiros.Carregar();
                    objNFRef = new clsNota_Fiscal_Referenciada();
                    objNFRef.Nota_Fiscal_Terceiros = objNota_Terceiros;
                }
                else if (!string.IsNullOrWhiteSpace(objRow["fdorf_referenciada_chave_acesso_avulsa"].ToString()))
                {
                    objNFRef = new clsNota_Fiscal_Referenciada();
                    objNFRef.Chave_Acesso_Manual = objRow["fdorf_referenciada_chave_acesso_avulsa"].ToString();
                }
                if (objNFRef != null)
                {
                    myNotas_Fiscais_Referenciadas.Add(objNFRef);
                }
            }
            //Segunda tabela (gPagAntecipado)
            myNotas_Fiscais_Referenciadas_gPagAntecipado = new List<clsNota_Fiscal_Referenciada>();
            // Here the links are numeric IDs, so NULL is tested with DBNull rather than by text.
            // Own notes are then loaded through the ID path of Carregar.
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[1].Rows)
            {
                clsNota_Fiscal_Referenciada objNFRef = null;
                if (!objRow["gPagAntecipado_referenciada_fiou_id"].Equals(DBNull.Value))
                {
                    clsNota_Fiscal_Propria objNota_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                    objNota_Propria.ID = Convert.ToInt32(objRow["gPagAntecipado_referenciada_fiou_id"]);
                    objNota_Propria.Carregar();
                    objNFRef = new clsNota_Fiscal_Referenciada();
                    objNFRef.Nota_Fiscal_Propria = objNota_Propria;
                }
                else if (!objRow["gPagAntecipado_referenciada_fiin_id"].Equals(DBNull.Value))
                {
                    clsNota_Fiscal_Terceiros objNota_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                    objNota_Terceiros.ID = Convert.ToInt32(objRow["gPagAntecipado_referenciada_fiin_id"]);
                    objNota_Terceiros.Carregar();
                    objNFRef = new clsNota_Fiscal_Referenciada();
                    objNFRef.Nota_Fiscal_Terceiros = objNota_Terceiros;
                }
                else if (!string.IsNullOrWhiteSpace(objRow["gPagAntecipado_referenciada_chave_acesso_avulsa"].ToString()))
                {
                    objNFRef = new clsNota_Fiscal_Referenciada();
                    objNFRef.Chave_Acesso_Manual = objRow["gPagAntecipado_referenciada_chave_acesso_avulsa"].ToString();
                }
                if (objNFRef != null)
                {
                    myNotas_Fiscais_Referenciadas_gPagAntecipado.Add(objNFRef);
                }
            }
        }
        /// <summary>
        /// Builds one entry per authorized document row, without further queries.
        /// </summary>
        private void _Carregar_Acesso_XML()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_Acesso_XML");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myAcesso_XML = new List<clsNota_Fiscal_Propria_Acesso_XML>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Acesso_XML objAcessoXml = new clsNota_Fiscal_Propria_Acesso_XML();
                // The document text goes to CPF at 11 characters and to CNPJ at 14. For other
                // lengths neither field is assigned, so they keep whatever the entry's constructor
                // gave them.
                if (objRow["fdoax_cnpj_cpf"].ToString().Length == 11)
                {
                    objAcessoXml.CPF = objRow["fdoax_cnpj_cpf"].ToString();
                    objAcessoXml.CNPJ = string.Empty;
                }
                else if (objRow["fdoax_cnpj_cpf"].ToString().Length == 14)
                {
                    objAcessoXml.CPF = string.Empty;
                    objAcessoXml.CNPJ = objRow["fdoax_cnpj_cpf"].ToString();
                }
                objAcessoXml.Nome = objRow["fdoax_nome"].ToString();
                myAcesso_XML.Add(objAcessoXml);
            }
            objSP = null;
        }
        /// <summary>
        /// Each row names a payable title, which is loaded with its own query and wrapped in a
        /// referenced collection document.
        /// </summary>
        private void _Carregar_Documentos_Arrecadacao_Referenciado()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Carregar_Documentos_Arrecadacao_Referenciado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            myDocumentos_Arrecadacao_Referenciados = new List<clsDocumento_Arrecadacao_Referenciado>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsDocumento_Arrecadacao_Referenciado objNFRef = new clsDocumento_Arrecadacao_Referenciado();

                clsTitulo_Pagar objTituloPagar = new clsTitulo_Pagar(mySessao, myConexao);
                objTituloPagar.Pkey = objRow["topa_pkey"].ToString();
                objTituloPagar.Carregar();
                objNFRef.Titulo_Pagar = objTituloPagar;

                myDocumentos_Arrecadacao_Referenciados.Add(objNFRef);
            }
            objSP = null;
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Stores a sent NFe XML file for this note. It returns false when the file does not exist
        /// and true once the procedure runs. A Pkey is required.
        /// </summary>
        public bool Importar_XML_NFe_Enviado(string sCaminho, string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Adds a trailing backslash to the folder so that path and file name can be joined
            // directly. For example, C:\xml plus nota.xml gives C:\xml\nota.xml.
            if (Texto.Pegar_Direita(sCaminho, 1) != @"\")
            {
                sCaminho = string.Format(@"{0}\", sCaminho);
            }
            if (!System.IO.File.Exists(string.Format(@"{0}{1}", sCaminho, sArquivo)))
            {
                return false;
            }
            System.Xml.XmlDocument objXML = new System.Xml.XmlDocument();
            // With XmlResolver null, XmlDocument does not fetch external resources such as a DTD
            // while loading the file.
            objXML.XmlResolver = null;
            try
            {
                objXML.Load(string.Format(@"{0}{1}", sCaminho, sArquivo));
            }
            catch (Exception)
            {
                throw;
            }
            string sXML_Send = objXML.OuterXml;
            // When "<NFe xmlns=" appears after the start, everything before it is dropped and the
            // rest up to the end of the text is kept. At index 0 or when it is absent, the XML
            // stays whole.
            if (sXML_Send.IndexOf(@"<NFe xmlns=") > 0)
            {
                sXML_Send = sXML_Send.Substring(sXML_Send.IndexOf(@"<NFe xmlns=")).Trim();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Importar_XML_NFe_Enviado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@fiou_nfe_xml_send_filename", SqlDbType.VarChar, sArquivo);
            objSP.Adicionar_Parametro("@fiou_nfe_xml_send", SqlDbType.Xml, sXML_Send);
            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
            return true;
        }
        /// <summary>
        /// Same steps as Importar_XML_NFe_Enviado, but the text goes into the authorized XML file
        /// name and column.
        /// </summary>
        public bool Importar_XML_NFe_Autorizado(string sCaminho, string sArquivo)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (Texto.Pegar_Direita(sCaminho, 1) != @"\")
            {
                sCaminho = sCaminho + @"\";
            }
            if (!System.IO.File.Exists(sCaminho + sArquivo))
            {
                return false;
            }
            System.Xml.XmlDocument objXML = new System.Xml.XmlDocument();
            objXML.XmlResolver = null;
            try
            {
                objXML.Load(sCaminho + sArquivo);
            }
            catch (Exception)
            {
                throw;
            }
            string sXML = objXML.OuterXml;
            if (sXML.IndexOf(@"<NFe xmlns=") > 0)
            {
                sXML = sXML.Substring(sXML.IndexOf(@"<NFe xmlns=")).Trim();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Importar_XML_NFe_Autorizado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@fiou_nfe_xml_filename", SqlDbType.VarChar, sArquivo);
            objSP.Adicionar_Parametro("@fiou_nfe_xml", SqlDbType.Xml, sXML);
            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
            return true;
        }
        /// <summary>
        /// Requires a Pkey, a non-blank access key and a status text, each checked before the
        /// procedure runs. The key and status are written together with the e-mail flag.
        /// </summary>
        public void Confirmar_Geracao_NFe(NFe.clsChave_Acesso objChave_Acesso, string sNFE_Situacao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (objChave_Acesso == null || string.IsNullOrWhiteSpace(objChave_Acesso.Chave_Acesso))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objChave_Acesso"));
            }
            if (string.IsNullOrWhiteSpace(sNFE_Situacao))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNFE_Situacao"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Confirmar_Geracao_NFe");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.VarChar, objChave_Acesso.Chave_Acesso);
            // The e-mail bit is true only when parameter NFE_SEND_MAIL equals "0". Any other value
            // gives false.
            if (clsParametro.Pegar(myConexao, "NFE_SEND_MAIL", "").Valor == "0")
                objSP.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, true);
            else
                objSP.Adicionar_Parametro("@fiou_nfe_email", SqlDbType.Bit, false);
            objSP.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, sNFE_Situacao);
            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }

        /// <summary>
        /// Writes only the NFe status text for this note. It needs a Pkey and a non-blank status.
        /// </summary>
        public void Atualizar_Situação_NFe(string sNFE_Situacao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (string.IsNullOrWhiteSpace(sNFE_Situacao))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNFE_Situacao"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Atualizar_Situação_NFe");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@fiou_nfe_situacao", SqlDbType.VarChar, sNFE_Situacao);
            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }
        /// <summary>
        /// Stores an electronic coupon key, number and equipment serial on this note. The serial is
        /// not checked for blank.
        /// </summary>
        public void Atualizar_Nota_CFE(string sCFE, string sNCFE, string sSerieSat)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            if (string.IsNullOrWhiteSpace(sCFE))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sCFE"));
            }
            if (string.IsNullOrWhiteSpace(sNCFE))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNCFE"));
            }
            // Removes the "CFe" and "CFE" markers from the key text, wherever they appear, before
            // it is stored.
            sCFE = sCFE.Replace("CFe", "");
            sCFE = sCFE.Replace("CFE", "");
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Atualizar_Cupom_ChaveCFE");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            // The number is zero-filled to 7 and prefixed with "CFE". For example, "45" becomes
            // "CFE0000045". The three-character prefix is the part _Carregar_Campos skips with
            // Substring(3) when it derives ECF_CCF.
            objSP.Adicionar_Parametro("@fiou_docu_numb", SqlDbType.Char, "CFE" + Texto.Preencher_Zeros(sNCFE, 7));
            objSP.Adicionar_Parametro("@fiou_nfe_chave_acesso", SqlDbType.Char, sCFE);
            objSP.Adicionar_Parametro("@fiex_sat_nro_equipamento", SqlDbType.Char, sSerieSat);
            myConexao.Executar_Stored_Procedure(objSP);
            objSP = null;
        }
        /// <summary>
        /// Sends the current session user as the dispatch user. A session with a user is required,
        /// so objects created with a null session cannot use it.
        /// </summary>
        public void Atualizar_Alteracao_Despacho()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Atualizar_Alteracao_Despacho");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            objSP.Adicionar_Parametro("@fiou_despacho_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Builds the key from these segments in order: the first 2 characters of the branch UF's
        /// IBGE code, the yyMM of Data_Emissao, the branch CNPJ, the series model ID, the series
        /// zero-filled to 3, the right 9 characters of Numero, one emission-type character and an
        /// 8-character random code. A check digit closes the key. The result is returned and not
        /// stored on this object.
        /// </summary>
        public NFe.clsChave_Acesso Gerar_Chave_Acesso()
        {
            string sCodigoNumerico = string.Empty;
            System.Text.StringBuilder sbChave = new System.Text.StringBuilder();
            int iNumero = 0;
            int iDig_Verif = 0;
            //Se a NF-e já possui uma chave de acesso, não gera outra
            if (Nota_Fiscal_Eletronica.Chave_Acesso != null && !string.IsNullOrWhiteSpace(Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
            {
                return Nota_Fiscal_Eletronica.Chave_Acesso;
            }
            //Calcular código numérico
            sCodigoNumerico = Texto.Pegar_Esquerda((Numeros.Gerar_Numero_Aleatorio(1, 99999999)).ToString(), 8);
            // The random value from 1 to 99999999 is cut to 8 characters and zero-filled to 8. For
            // example, 4521 becomes "00004521". This is the same 8-character block that
            // _Carregar_Campos later reads back as Codigo_Numerico.
            sCodigoNumerico = Texto.Preencher_Zeros(sCodigoNumerico, 8);
            sbChave.Append(Texto.Pegar_Esquerda(Filial.Endereco.Cidade.UF.Codigo_IBGE, 2));
            sbChave.Append(Data_Emissao.ToString("yyMM"));
            // myFilial is already loaded here because the Filial property was read on the line
            // before. Moving this line above it would leave the field null.
            sbChave.Append(myFilial.CNPJ);
            sbChave.Append(Serie_Fiscal.Modelo.ID);
            sbChave.Append(Texto.Preencher_Zeros(Serie_Fiscal.Serie, 3));
            sbChave.Append(Texto.Pegar_Direita(this.Numero, 9));
            // Series "900" always writes "3" as the emission type. Otherwise Desconhecido is
            // written as "1", and any other type as its integer enum value.
            if (Serie_Fiscal.Serie == "900")
            {
                sbChave.Append("3");
            }
            else if (Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Desconhecido)
            {
                sbChave.Append("1");
            }
            else
            {
                sbChave.Append(((int)Nota_Fiscal_Eletronica.Tipo_Emissao).ToString());
            }
            sbChave.Append(sCodigoNumerico);
            //Cálculo do dígito verificador - módulo 11
            int iSoma = 0;
            // Walks the key from right to left with weights 2 to 9, repeated: position 43 gets 2,
            // 42 gets 3, up to 36 with 9, then 35 starts again at 2. Only positions 1 to 43 have
            // weights, so the loop expects a 43-character body. The segment lengths come from the
            // branch and series data.
            for (int i = sbChave.Length; i >= 1; --i)
            {
                // Subtracting 48, the code of '0', turns the digit character into its value. For
                // example, '7' becomes 7.
                iNumero = sbChave[i - 1] - 48;
                if (i.ToString() == "43" || i.ToString() == "35" || i.ToString() == "27" || i.ToString() == "19" ||
                    i.ToString() == "11" || i.ToString() == "3")
                {
                    iSoma += iNumero * 2;
                }
                else if (i.ToString() == "42" || i.ToString() == "34" || i.ToString() == "26" || i.ToString() == "18" ||
                    i.ToString() == "10" || i.ToString() == "2")
                {
                    iSoma += iNumero * 3;
                }
                else if (i.ToString() == "41" || i.ToString() == "33" || i.ToString() == "25" || i.ToString() == "17" ||
                    i.ToString() == "9" || i.ToString() == "1")
                {
                    iSoma += iNumero * 4;
                }
                else if (i.ToString() == "40" || i.ToString() == "32" || i.ToString() == "24" || i.ToString() == "16" ||
                    i.ToString() == "8")
                {
                    iSoma += iNumero * 5;
                }
                else if (i.ToString() == "39" || i.ToString() == "31" || i.ToString() == "23" || i.ToString() == "15" ||
                    i.ToString() == "7")
                {
                    iSoma += iNumero * 6;
                }
                else if (i.ToString() == "38" || i.ToString() == "30" || i.ToString() == "22" || i.ToString() == "14" ||
                    i.ToString() == "6")
                {
                    iSoma += iNumero * 7;
                }
                else if (i.ToString() == "37" || i.ToString() == "29" || i.ToString() == "21" || i.ToString() == "13" ||
                    i.ToString() == "5")
                {
                    iSoma += iNumero * 8;
                }
                else if (i.ToString() == "36" || i.ToString() == "28" || i.ToString() == "20" || i.ToString() == "12" ||
                    i.ToString() == "4")
                {
                    iSoma += iNumero * 9;
                }
            }
            // Modulo 11: remainders 0 and 1 give check digit 0, and any other remainder r gives 11
            // − r. For example, a sum of 123 leaves 2, so the digit is 9, while a sum of 100
            // leaves 1 and gives 0.
            if (iSoma % 11 == 0 || iSoma % 11 == 1)
            {
                iDig_Verif = 0;
            }
            else
            {
                iDig_Verif = 11 - (iSoma % 11);
            }
            sbChave.Append(iDig_Verif.ToString());
            // The random code and the check digit are returned together with the full key, so the
            // caller can store all three. Nota_Fiscal_Eletronica is not changed here.
            return new NFe.clsChave_Acesso() { Chave_Acesso = sbChave.ToString(), Codigo_Numerico = sCodigoNumerico, Digito_Verificador = iDig_Verif };
        }

        /// <summary>
        /// Reads a day count for this note and picks the payment indicator from its sign. The first
        /// table must have a row with a non-NULL "Dias", or Rows[0] or Convert.ToInt32 throws.
        /// </summary>
        public eNFe_IndPag Pegar_Indicador_Forma_Pagamento()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Pegar_Indicador_Forma_Pagamento");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Negative gives Outros, zero gives A_Vista and positive gives A_Prazo. For example,
            // 30 days gives A_Prazo. Since these tests cover every integer, the last return is
            // only a fallback.
            int iDias = Convert.ToInt32(objSP.Retorno_DataSet.Tables[0].Rows[0]["Dias"]);
            if (iDias < 0)
            {
                return eNFe_IndPag.Outros;
            }
            if (iDias == 0)
            {
                return eNFe_IndPag.A_Vista;
            }
            if (iDias > 0)
            {
                return eNFe_IndPag.A_Prazo;
            }
            return eNFe_IndPag.Outros;
        }

        /// <summary>
        /// Queries the stored emission date alone, without loading the note. It returns
        /// DateTime.MinValue when no row exists and leaves Data_Emissao unchanged.
        /// </summary>
        public DateTime Pegar_Data_Emissao()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_Data_Emissao");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            DateTime ret_dtm = DateTime.MinValue;
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                ret_dtm = Convert.ToDateTime(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_date"]);
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return ret_dtm;
        }

        /// <summary>
        /// Lists the notes in an internal NFS-e batch. With bRetornar_Carregado false, each note is
        /// built with only a null session and its Pkey. Such notes have no connection-created
        /// children, so they cannot be loaded later through this object. With true, each note gets
        /// objConexao and is fully loaded.
        /// </summary>
        public static List<clsNota_Fiscal_Propria> Pegar_Notas_Por_Lote_Interno_NFSe(ConexaoSqlClient objConexao, string sNumero_Lote, bool bRetornar_Carregado)
        {
            List<clsNota_Fiscal_Propria> lstRetorno = new List<clsNota_Fiscal_Propria>();
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_Notas_Por_Lote_Interno_NFSe");
            // The batch number arrives as text but is sent as an Int parameter, so its conversion
            // happens when the procedure runs.
            objSP.Adicionar_Parametro("@fiex_nfse_lote_interno", SqlDbType.Int, sNumero_Lote);
            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    clsNota_Fiscal_Propria objNota;
                    // The notes are created with a null session. Members that read
                    // mySessao.Usuario, such as Atualizar_Alteracao_Despacho, cannot work on them.
                    if (bRetornar_Carregado)
                    {
                        objNota = new clsNota_Fiscal_Propria(null, objConexao);
                    }
                    else
                    {
                        objNota = new clsNota_Fiscal_Propria(null);
                    }
                    objNota.Pkey = objRow["fiex_fiou_fkey"].ToString();
                    if (bRetornar_Carregado)
                    {
                        objNota.Carregar();
                    }
                    lstRetorno.Add(objNota);
                }
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return lstRetorno;
        }

        /// <summary>
        /// Returns true and the stored authorized XML text in sArquivoxml when the column has text.
        /// With blank or NULL it returns false and sets sArquivoxml to null. The first table must
        /// have a row.
        /// </summary>
        public bool Pegar_XML_NFe_Autorizado(out string sArquivoxml)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Pegar_XML_NFe_Autorizado");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            bool ret_bol = false;
            if (!string.IsNullOrWhiteSpace(objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_nfe_xml"].ToString()))
            {
                try
                {
                    sArquivoxml = objSP.Retorno_DataSet.Tables[0].Rows[0]["fiou_nfe_xml"].ToString();
                    ret_bol = true;
                }
                catch (Exception)
                {

                    sArquivoxml = "";
                    ret_bol = false;
                }
               
            }
            else
            {
                sArquivoxml = null;
                ret_bol = false;
            }

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return ret_bol;
        }

        /// <summary>
        /// Loads only the item keys, then runs each item's own Apurar_Custo with the same five
        /// flags, without loading the items first.
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada, bool bExplodir_Ordem_Producao)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Apurar_Custo");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item objItem = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                objItem.Pkey = objRow["fiot_pkey"].ToString();
                objItem.Apurar_Custo(bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada, bExplodir_Ordem_Producao);
            }
            // The header procedure runs once, after every item has been processed, so it works on
            // the item results just written. Running it before the loop would update the header
            // from older item values.
            objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Apurar_Custo_Atualizar_Apuracoes_Cabecalho");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, Pkey);
            myConexao.Executar_Stored_Procedure(objSP);
        } 
        #endregion
    }
}
