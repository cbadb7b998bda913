/*
 * Represents one stored setting that is identified by a key string, optionally tied to a site
 * (clsFilial), and read, written or deleted through stored procedures on a ConexaoSqlClient. The
 * static Pegar overloads are the usual entry point. They check the inputs, build an instance on an
 * open connection, put a fallback in Valor, then call Carregar, which overwrites ID, Valor and the
 * site only when the procedure returns a row. The Filial property loads the site object lazily
 * from the cached site ID. Salvar, Carregar and Excluir each require a non-blank ID first. The
 * many public constants are key strings; most equal their own name without the cnt prefix, and a
 * few are paired with a _Valor_Default string that can serve as Pegar's fallback.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Inherits the session and the connection handling (myConexao, mySessao, myCarregado) from
    /// ClasseBase; each constructor below simply forwards its arguments to the matching base
    /// constructor.
    /// </summary>
    public class clsParametro : ClasseBase
    {
        /// <summary>
        /// The only char constant here, and not a setting key like the strings that follow; it is a
        /// single '}' character used as a separator.
        /// </summary>
        public const char cntTEMP_SEPARADOR_CODBAR = '}';

        public const String cntParam_Caminho_RPT = "REPORT_DIRECTORY";

        #region Payload
        /// <summary>
        /// The value drops the F3 that appears in the constant's name. Lookups go by the string
        /// value, so renaming the constant leaves the stored key unchanged, while editing the
        /// string points every caller at a different row.
        /// </summary>
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_F3_PRODUTO = "ERP_SP_INTERCEPTACAO_FLUXO_PRODUTO";

        #endregion
        #region Motyv2.0
        public const string cntERP_COLETOR_OBRIG_OPONT_COMPLETO = "ERP_COLETOR_OBRIG_OPONT_COMPLETO";
        #endregion
        #region Repositorys Settings
        public const string cntERP_REPOS_ANEXO_CLIENTE = "ERP_REPOS_ANEXO_CLIENTE";
        public const string cntERP_REPOS_ANEXO_PRODUTO = "ERP_REPOS_ANEXO_PRODUTO";
        public const string cntERP_REPOS_ANEXO_FORNECEDOR = "ERP_REPOS_ANEXO_FORNECEDOR";
        public const string cntERP_REPOS_ANEXO_FUNCIONARIO = "ERP_REPOS_ANEXO_FUNCIONARIO";
        public const string cntERP_REPOS_ANEXO_NFP = "ERP_REPOS_ANEXO_NFP";
        public const string cntERP_REPOS_ANEXO_NFP_CABEC = "ERP_REPOS_ANEXO_NFP_CABEC";
        public const string cntERP_REPOS_ANEXO_NFT_CABEC = "ERP_REPOS_ANEXO_NFT_CABEC";
        public const string cntERP_REPOS_ANEXO_SOL_FAT_ITENS = "ERP_REPOS_ANEXO_SOL_FAT_ITENS";
        public const string cntERP_REPOS_ANEXO_COT_ONLINE = "ERP_REPOS_ANEXO_COT_ONLINE";
        public const string cntERP_REPOS_ANEXO_PEDIDO_COMPRA = "ERP_REPOS_ANEXO_PEDIDO_COMPRA";
        public const string cntERP_REPOS_ANEXO_REQUISICAO_COMPRA = "ERP_REPOS_ANEXO_REQUISICAO_COMPRA";
        public const string cntERP_REPOS_ANEXO_ORDEM_SERVICO = "ERP_REPOS_ANEXO_ORDEM_SERVICO";
        public const string cntERP_REPOS_ANEXO_PRE_COTACAO_VENDAS = "ERP_REPOS_ANEXO_PRE_COTACAO_VENDAS";
        public const string cntERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE = "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE";
        public const string cntERP_REPOS_ANEXO_CONTRATO = "ERP_REPOS_ANEXO_CONTRATO";
        public const string cntERP_REPOS_ANEXO_PROJETO = "ERP_REPOS_ANEXO_PROJETO";
        public const string cntERP_REPOS_ANEXO_PAYTRACK = "ERP_REPOS_ANEXO_PAYTRACK";
        public const string cntERP_REPOS_ANEXO_XML_DFE_TERCEIROS = "ERP_REPOS_ANEXO_XML_DFE_TERCEIROS";

        public const string cntERP_REPOS_ANEXO_ORDEM_PRODUCAO = "ERP_REPOS_ANEXO_ORDEM_PRODUCAO";
        public const string cntERP_REPOS_ANEXO_EVENTO_CRM = "ERP_REPOS_ANEXO_EVENTO_CRM";
        public const string cntERP_REPOS_ANEXO_ORCAMENTO = "ERP_REPOS_ANEXO_ORCAMENTO";
        public const string cntERP_REPOS_ANEXO_PEDIDO_VENDA = "ERP_REPOS_ANEXO_PEDIDO_VENDA";

        #endregion
        #region Compras
        public const string cntERP_CPRS_SUFX_ = "ERP_CPRS_SUFX_";
        public const string cntDIST_CRITICIDADE_1 = "DIST_CRITICIDADE_1";
        /// <summary>
        /// A _Valor_Default string is a value, not a key. For example, Pegar(conn,
        /// cntDIST_CRITICIDADE_1, cntDIST_CRITICIDADE_1_Valor_Default) returns an object whose
        /// Valor is "ALTA" whenever the load procedure finds no matching row.
        /// </summary>
        public const string cntDIST_CRITICIDADE_1_Valor_Default = "ALTA";
        public const string cntDIST_CRITICIDADE_2 = "DIST_CRITICIDADE_2";
        public const string cntDIST_CRITICIDADE_2_Valor_Default = "MÉDIA";
        public const string cntDIST_CRITICIDADE_3 = "DIST_CRITICIDADE_3";
        public const string cntDIST_CRITICIDADE_3_Valor_Default = "BAIXA";

        // E-mail do pedido anexo PDF na contrução do e-mail, conforme template configurado abaixo
        public const String cntERP_CPRS_EMAIL_PC_SQL_QRY = "ERP_CPRS_EMAIL_PC_SQL_QRY";
        public const String cntERP_CPRS_EMAIL_PC_TEMPLATE = "ERP_CPRS_EMAIL_PC_TEMPLATE";
        public const String cntERP_CPRS_EMAIL_PC_CONTA = "ERP_CPRS_EMAIL_PC_CONTA";
        public const String cntERP_CPRS_EMAIL_CC = "ERP_CPRS_EMAIL_CC";
        public const String cntERP_CPRS_EMAIL_CCO = "ERP_CPRS_EMAIL_CCO";

        public const string cntERP_CPRS_EMAIL_PDF_MERGE = "ERP_CPRS_EMAIL_PDF_MERGE";
        public const string cntERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO = "ERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO";


        public const string cntERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS = "ERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS";
        public const string cntERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS = "ERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS";


        public const String cntBUYO_ALMX_DEFAULT = "BUYO_ALMX_DEFAULT";
        public const String cntBUYO_ALLOW_EDIT_EMISSAO = "BUYO_ALLOW_EDIT_EMISSAO";
        public const String cntERP_CPRS_ALMX_BY_SITE = "ERP_CPRS_ALMX_BY_SITE";
        public const String cntERP_CPRS_FRETE_DIST_CARR = "ERP_CPRS_FRETE_DIST_CARR";
        public const String cntBUYO_ALLOW_DOC_EDIT = "BUYO_ALLOW_DOC_EDIT";
        public const String cntBUYO_CAFL_DEFAULT = "BUYO_CAFL_DEFAULT";
        public const String cntBUYO_CARR_DEFAULT = "BUYO_CARR_DEFAULT";
        public const String cntBUYO_TALL_DEFAULT = "BUYO_TALL_DEFAULT";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_BUY_ORDER_DEPOIS";
        public const String cntERP_CPRS_CONTATO_OBRIG = "ERP_CPRS_CONTATO_OBRIG";
        public const String cntERP_CPRS_PREV_FIN_LIMITE = "ERP_CPRS_PREV_FIN_LIMITE";


        public const String cntERP_REQU_SUPERV_OBRIGATORIO = "ERP_REQU_SUPERV_OBRIGATORIO";

        public const String cntERP_REQU_COT_ANONIMO = "ERP_REQU_COT_ANONIMO";
        public const String cntERP_REQU_COT_ANONIMO_FATOR = "ERP_REQU_COT_ANONIMO_FATOR";

        // Usar OBS da requisição no pedido
        public const String cntERP_REQU_PC_COPIAR_OBS = "ERP_REQU_PC_COPIAR_OBS";

        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA";                 // NOVA REQUISIÇÃO
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM";     // SUPERV SIM
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO";     // SUPERV NÃO
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL"; // SUPERV CANCELADO
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON";
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON";
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC";
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA"; 
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON"; 
        public const String cntERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON";

        // ControlLine 
        public const string cntERP_CPRS_CTLINE_OFFLINE = "ERP_CPRS_CTLINE_OFFLINE";
        public const string cntERP_CPRS_CTLINE_EMAIL_CONTA = "ERP_CPRS_CTLINE_EMAIL_CONTA";
        public const string cntERP_CPRS_CTLINE_URL_BASE = "ERP_CPRS_CTLINE_URL_BASE";
        public const string cntERP_CPRS_CTLINE_EMAIL_CANC = "ERP_CPRS_CTLINE_EMAIL_CANC";
        public const string cntERP_CPRS_CTLINE_EMAIL_CONCL = "ERP_CPRS_CTLINE_EMAIL_CONCL";
        public const string cntERP_CPRS_CTLINE_EMAIL_DECLN = "ERP_CPRS_CTLINE_EMAIL_DECLN";
        public const string cntERP_CPRS_CTLINE_EMAIL_INICIO = "ERP_CPRS_CTLINE_EMAIL_INICIO";
        public const string cntERP_CPRS_CTLINE_EMAIL_PRORRG = "ERP_CPRS_CTLINE_EMAIL_PRORRG";
        public const string cntERP_CPRS_CTLINE_EMAIL_PERGUNTA = "ERP_CPRS_CTLINE_EMAIL_PERGUNTA";
        public const string cntERP_CPRS_CTLINE_EMAIL_RESPOSTA = "ERP_CPRS_CTLINE_EMAIL_RESPOSTA";
        public const string cntERP_CPRS_CTLINE_MSG_CONCLUSAO = "ERP_CPRS_CTLINE_MSG_CONCLUSAO";
        public const string cntERP_CPRS_CTLINE_MSG_DECLINOU = "ERP_CPRS_CTLINE_MSG_DECLINOU";
        public const string cntERP_CPRS_CTLINE_MSG_ENCERRADO = "ERP_CPRS_CTLINE_MSG_ENCERRADO";
        public const string cntERP_CPRS_CTLINE_MSG_NAOENC= "ERP_CPRS_CTLINE_MSG_NAOENC";
        public const string cntERP_CPRS_CTLINE_DIAS_ENCERR = "ERP_CPRS_CTLINE_DIAS_ENCERR";
        public const string cntERP_CPRS_CTLINE_LOGO = "ERP_CPRS_CTLINE_LOGO";


        #endregion
        #region OFFLINE / Almox
        public const string cntERP_REQ_CONS_SAIDA_MOTY = "ERP_REQ_CONS_SAIDA_MOTY";
        public const string cntERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE = "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE";
        #endregion
        #region WEBQUOT
        public const string cntERP_QUALI_RQ_PV_BX_REGISTRO = "ERP_QUALI_RQ_PV_BX_REGISTRO";

        public const string cntERP_QUALI_NFE_DOWN_ATIVO = "ERP_QUALI_NFE_DOWN_ATIVO";
        public const string cntERP_QUALI_NFE_DOWN_URL = "ERP_QUALI_NFE_DOWN_URL";
        public const string cntERP_QUALI_NFE_DOWN_EMAIL_CONTA = "ERP_QUALI_NFE_DOWN_EMAIL_CONTA";
        public const string cntERP_QUALI_NFE_DOWN_EMAIL_AVISO = "ERP_QUALI_NFE_DOWN_EMAIL_AVISO";
        public const string cntERP_QUALI_NFE_DOWN_MEMO_NFE = "ERP_QUALI_NFE_DOWN_MEMO_NFE";
        public const string cntERP_QUALI_NFE_DOWN_LOGO = "ERP_QUALI_NFE_DOWN_LOGO";
        #endregion
        #region CRM
        public const string cntERP_CRM_CONT_MASK_FONE = "ERP_CRM_CONT_MASK_FONE";
        public const string cntERP_CRM_CONT_MASK_CEL = "ERP_CRM_CONT_MASK_CEL";
        public const string cntERP_CRM_CONT_DEPTOS = "ERP_CRM_CONT_DEPTOS";
        public const string cntERP_CRM_CONT_OBRG_DEPTO = "ERP_CRM_CONT_OBRG_DEPTO";
        public const string cntERP_CRM_CONT_OBRG_CARGO = "ERP_CRM_CONT_OBRG_CARGO";
        public const string cntERP_CRM_CONT_OBRG_FONE = "ERP_CRM_CONT_OBRG_FONE";
        public const string cntERP_CRM_CONT_OBRG_CELULAR = "ERP_CRM_CONT_OBRG_CELULAR";
        public const string cntERP_CRM_CONT_OBRG_EMAIL = "ERP_CRM_CONT_OBRG_EMAIL";
        public const string cntERP_CRM_EMAIL_INT_ONLINE_TEMPLATE = "ERP_CRM_EMAIL_INT_ONLINE_TEMPLATE";
        public const string cntERP_CRM_EMAIL_INT_ONLINE_CONTA = "ERP_CRM_EMAIL_INT_ONLINE_CONTA";
        public const string cntCRM_ALERT_DISABLE = "CRM_ALERT_DISABLE";
        public const string cntERP_CRM_LEMBRETE_DIAS_EXPIRACAO = "ERP_CRM_LEMBRETE_DIAS_EXPIRACAO";
        /// <summary>
        /// Kept as a string because Valor is a String. A caller that needs the number must parse
        /// it, whether the text is this "30" or a stored value.
        /// </summary>
        public const string cntERP_CRM_LEMBRETE_DIAS_EXPIRACAO_Valor_Default = "30";
        public const string cntERP_CRM_EVENTO_TRAVA_PROJETO = "ERP_CRM_EVENTO_TRAVA_PROJETO";
        public const string cntERP_CRM_EVENTO_TRAVA_MINUTOS = "ERP_CRM_EVENTO_TRAVA_MINUTOS";
        /// <summary>
        /// Same pattern as above: "5" becomes Valor only when no row is found, and it still has to
        /// be parsed by the caller.
        /// </summary>
        public const string cntERP_CRM_EVENTO_TRAVA_MINUTOS_Valor_Default = "5";
        public const String cntERP_VISIT_FREE_SELLER = "ERP_VISIT_FREE_SELLER";
        #endregion
        #region FAT
        public const string cntERP_FAT_BLOCK_LIB_STD = "ERP_FAT_BLOCK_LIB_STD";
        public const string cntRELEASE_SELO_VALIDATE = "RELEASE_SELO_VALIDATE";
        public const string cntERP_FAT_NFE_ENTREGA_AUTO = "ERP_FAT_NFE_ENTREGA_AUTO";

        public const string cntFAT_MEMO_REDESPACHO = "FAT_MEMO_REDESPACHO";
        public const string cntERP_FAT_MEMO_REDESPACHO_MASK = "ERP_FAT_MEMO_REDESPACHO_MASK";
        public const string cntERP_FAT_FRETE_PARCIAL_VALOR = "ERP_FAT_FRETE_PARCIAL_VALOR";

        public const string cntERP_FAT_CAIXA_IDENTIF_CARTAO = "ERP_FAT_CAIXA_IDENTIF_CARTAO";

        public const string cntERP_FAT_FIOU_CREATE_SP_FLUXO_APOS = "ERP_FAT_FIOU_CREATE_SP_FLUXO_APOS";
        public const string cntERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES = "ERP_FAT_SOLBP_STATUS_SP_FLUXO_ANTES";
        public const string cntERP_FAT_SOLBP_FLUXO_DEPOIS = "ERP_FAT_SOLBP_FLUXO_DEPOIS";

        public const string cntERP_FAT_UNINFE_SEND_TIME = "ERP_FAT_UNINFE_SEND_TIME";
        
        #endregion

        #region Estoque
        public const string cntSTOCK_LOCK_RETR = "STOCK_LOCK_RETR";

        public const string cntERP_ESTO_TRAN_MAN_AUDITAR = "ERP_ESTO_TRAN_MAN_AUDITAR";

        #endregion

        #region   OP
        public const string cntPRODUCT_MOUNT_FACTORY = "PRODUCT_MOUNT_FACTORY";

        public const string cntERP_WIP_PICKING = "ERP_WIP_PICKING";

        public const string cntERP_PICKING_LOTE = "ERP_PICKING_LOTE";

        public const string cntPRODUCAO_DATA_RETR_BLOCK = "PRODUCAO_DATA_RETR_BLOCK";

        public const string cntPRODUCAO_CUSTO_MANUAL = "PRODUCAO_CUSTO_MANUAL";
        public const string cntOP_DESVIO_POSITIVO = "OP_DESVIO_POSITIVO";
        public const string cntPRODUCAO_CUSTO_IGNORAR_SERVICO = "PRODUCAO_CUSTO_IGNORAR_SERVICO";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT= "ERP_SP_INTERCEPTACAO_FLUXO_PROR_PRINT";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES = "ERP_SP_INTERCEPTACAO_FLUXO_PICKING_LOTE_ANTES";

        #endregion

        #region PCP - Estágios em Comum para Ordem de Produção e Ordem Servico
        public const string cntERP_ROTA_ATRIB_MP_MODO = "ERP_ROTA_ATRIB_MP_MODO";
        #endregion
        #region PCP - OP
        public const string cntERP_PCP_OSIN_CONSUMO_ALMX = "ERP_PCP_OSIN_CONSUMO_ALMX";
        public const string cntERP_PCP_OSIN_CONSUMO_MOTY_ENTR = "ERP_PCP_OSIN_CONSUMO_MOTY_ENTR";
        public const string cntERP_PCP_OSIN_CONSUMO_MOTY_SAID = "ERP_PCP_OSIN_CONSUMO_MOTY_SAID";

        public const string cntPROD_IGNORAR_PV_SYNC = "PROD_IGNORAR_PV_SYNC";

        public const string cntPRODUCT_UPDATE_GAIN = "PRODUCT_UPDATE_GAIN";
        public const string cntPROD_NO_SYNC_DESC_ALIA = "PROD_NO_SYNC_DESC_ALIA";
        public const String cntERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR";
        public const String cntERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS";
        public const String cntERP_CAD_FORN_SALVAR_SP_FLUXO_APOS = "ERP_CAD_FORN_SALVAR_SP_FLUXO_APOS";
        #endregion
        #region FIsc
        public const String cntERP_FSCL_XML_NFE_REPOS_PATH = "ERP_FSCL_XML_NFE_REPOS_PATH";

        public const String cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFE = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFE";
        public const String cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_CTE = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_CTE";
        public const String cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFSE = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA_NFSE";
        public const string cntERP_CAD_CLI_BUSCA_CEP_OBRG = "ERP_CAD_CLI_BUSCA_CEP_OBRG";
        #endregion
        #region D4SIGN
        public const string cntERP_D4SIGN_URL = "ERP_D4SIGN_URL";
        public const string cntERP_D4SIGN_TOKEN_API = "ERP_D4SIGN_TOKEN_API";
        public const string cntERP_D4SIGN_CRYPTKEY = "ERP_D4SIGN_CRYPTKEY";
        public const string cntERP_D4SIGN_COFRE_PADRAO = "ERP_D4SIGN_COFRE_PADRAO";
        public const String cntERP_D4SIGN_PASTA_PV = "ERP_D4SIGN_PASTA_PV";
        #endregion

        #region SIQ Linked Servers
        public const String cntERP_SIQ_LINKEDSERVER = "ERP_SIQ_LINKEDSERVER";
        public const String cntERP_SIQ_DATABASE = "ERP_SIQ_DATABASE";
        public const String cntERP_SIQ_SCHEMA = "ERP_SIQ_SCHEMA";
        public const String cntERP_SIQ_SQL_USER = "ERP_SIQ_SQL_USER";
        public const String cntERP_SIQ_SQL_PASS = "ERP_SIQ_SQL_PASS";
        #endregion

        #region ControlID
        public const string cntERP_CONTROLID_HOST = "ERP_CONTROLID_HOST";
        public const string cntERP_CONTROLID_PORT = "ERP_CONTROLID_PORT";
        public const string cntERP_CONTROLID_USER = "ERP_CONTROLID_USER";
        public const string cntERP_CONTROLID_PASS = "ERP_CONTROLID_PASS";
        #endregion

        #region KAISEN
        public const string cntERP_KAISEN_EMAIL_CONTA = "ERP_KAISEN_EMAIL_CONTA";
        public const string cntERP_KAISEN_EMAIL_TEMPLATE = "ERP_KAISEN_EMAIL_TEMPLATE";
        public const string cntERP_KAISEN_SITUACAO_AGUARDANDO = "ERP_KAISEN_SITUACAO_AGUARDANDO";
        public const string cntERP_KAISEN_SITUACAO_APROVADA = "ERP_KAISEN_SITUACAO_APROVADA";
        public const string cntERP_KAISEN_SITUACAO_REPROVADA = "ERP_KAISEN_SITUACAO_REPROVADA";
        #endregion

        public const String cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA";
        public const String cntERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO = "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO";

        // Portaria de Recebimento 
        public const string cntERP_RECEB_PRENOTA_PORTARIA_DESAB = "ERP_RECEB_PRENOTA_PORTARIA_DESAB";
        public const string cntERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE = "ERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE";
        public const string cntERP_RECEB_PRENOTA_TIPO_COLETA = "ERP_RECEB_PRENOTA_TIPO_COLETA";

        public const string cntERP_FIIN_TOPA_MEMO_PC = "ERP_FIIN_TOPA_MEMO_PC";
        public const string cntERP_FIIN_TOPA_MEMO_NF = "ERP_FIIN_TOPA_MEMO_NF";

        public const String cntERP_DFE_NOT_IMP_RATEIO_XML = "ERP_DFE_NOT_IMP_RATEIO_XML";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS = "ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS";

        public const String cntERP_SEBU_PERMITE_CLI_INATIVO = "ERP_SEBU_PERMITE_CLI_INATIVO";
        public const String cntERP_VENDAS_ORC_WORKDAY_PV = "ERP_VENDAS_ORC_WORKDAY_PV";

        #region 28/03/2022
        public const String cntERP_VENDAS_ORC_CANAL_OBRG = "ERP_VENDAS_ORC_CANAL_OBRG";
        public const String cntERP_VENDAS_ORC_REFCLI_OBRG = "ERP_VENDAS_ORC_REFCLI_OBRG";

        public const String cntERP_VENDAS_PV_REFCLI_OBRG = "ERP_VENDAS_PV_REFCLI_OBRG";

        public const String cntSELO_SEBU_BLOCK_EMISSAO = "SELO_SEBU_BLOCK_EMISSAO";

        public const String cntSELLER_NO_CUSTOM_TALL = "SELLER_NO_CUSTOM_TALL";


        public const String cntSELLER_CARRIER_NOT_OPTIONAL = "SELLER_CARRIER_NOT_OPTIONAL";

        public const String cntSELO_PEDI_CLIE_OBRIG = "SELO_PEDI_CLIE_OBRIG";

        public const String cntERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO = "ERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO";

        public const String cntERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO = "ERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_DEPOIS";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_ITEN = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_ITEN";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_DEPOIS";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_ITEN = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_ITEN";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER_BUDGET = "ERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER_BUDGET";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_PRECO_SELL_ORDER";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER_BUDGET = "ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER_BUDGET";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER = "ERP_SP_INTERCEPTACAO_FLUXO_FORMACAO_PRECO_SELL_ORDER";

        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO = "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO";
        public const string cntERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS = "ERP_SP_INTERCEPTACAO_FLUXO_SEBU_TO_SELO_DEPOIS";


        public const String cntERP_VENDAS_PV_MOTIVO_PRORROG = "ERP_VENDAS_PV_MOTIVO_PRORROG";
        public const String cntERP_VENDAS_PV_CANAL_OBRG = "ERP_VENDAS_PV_CANAL_OBRG";


        public const String cntSELO_PRORROGACAO_LEMBRETE = "SELO_PRORROGACAO_LEMBRETE";
        public const String cntERP_VENDAS_PV_PRORROG_ALT_ENTREGA = "ERP_VENDAS_PV_PRORROG_ALT_ENTREGA";
        public const String cntERP_VENDAS_PV_PRORROG_EVT_OBRG = "ERP_VENDAS_PV_PRORROG_EVT_OBRG";


        public const String cntERP_VENDAS_ORC_TIPO_FRETE = "ERP_VENDAS_ORC_TIPO_FRETE";
        public const String cntERP_VENDAS_PV_TIPO_FRETE = "ERP_VENDAS_PV_TIPO_FRETE";
        public const string cntERP_FINANC_CARTEIRA_INADP_MAIL_CCO = "ERP_FINANC_CARTEIRA_INADP_MAIL_CCO";
        public const string cntERP_FINANC_TOPA_DESC_DEFAULT = "ERP_FINANC_TORE_DESC_DEFAULT";
        public const string cntERP_FINANC_TORE_DESC_DEFAULT = "ERP_FINANC_TOPA_DESC_DEFAULT";

        // setting BNK
        public const String cntOS_CAFL_RECEBER = "OS_CAFL_RECEBER";

        public const String cntCASH_FLOW_DEFAULT = "CASH_FLOW_DEFAULT";
        public const String cntCASH_FLOW_DEFAULT_TOPA = "CASH_FLOW_DEFAULT_TOPA";
        #endregion

        #region 12/07/2022
        public const String cntERP_CULT_DOC01_PF_LABEL = "ERP_CULT_DOC01_PF_LABEL";
        public const String cntERP_CULT_DOC01_PJ_LABEL = "ERP_CULT_DOC01_PJ_LABEL";
        public const String cntERP_CULT_DOC02_PF_LABEL = "ERP_CULT_DOC02_PF_LABEL";
        public const String cntERP_CULT_DOC02_PJ_LABEL = "ERP_CULT_DOC02_PJ_LABEL";
        #endregion
        #region PROJETOS

        #region CalvoRio
        public const String cntCALVORIO_VALOR_PALETE = "CALVORIO_VALOR_PALETE";
        #endregion

        #endregion

        #region Fenvetor
        public const String cntFENVETOR_AGENDA_EMAIL_CC = "FENVETOR_AGENDA_EMAIL_CC";
        #endregion
        #region Projeto
        public const String cntERP_PROJ_VINC_CONC_BLOQ = "ERP_PROJ_VINC_CONC_BLOQ";
        #endregion
        /// <summary>
        /// Lazily turns the cached site ID into a loaded clsFilial. The getter returns the cached
        /// object whenever one exists; otherwise it builds one from mySett_site, or returns null
        /// when no site ID is known.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Both conditions must hold before a load happens. With an empty mySett_site, for
                // example a setting with no site, the getter returns null without touching the
                // database.
                if(myFilial == null && mySett_site != string.Empty)
                {
                    // An open connection is shared with the new clsFilial. A closed one is not,
                    // and the else branch takes over in that case.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        // The ID must be set before Carregar, because the clsFilial load is keyed
                        // on it.
                        myFilial.ID = mySett_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        // Builds the clsFilial from the connection string instead, so it gets its
                        // own connection, and closes that connection right after loading so the
                        // getter leaves nothing open behind it.
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = mySett_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            // Keeps mySett_site in step with the object. Assigning null clears the site ID, so the
            // next get returns null instead of reloading the previous site.
            set
            {
                myFilial = value;
                if (value != null)
                    mySett_site = myFilial.ID;
                else
                    mySett_site = String.Empty;
            }
        }
        /// <summary>
        /// The site ID as text. An empty string means no site. It is written by the Filial setter
        /// and by _Carregar_Campos, and the Filial getter reads it to decide whether to load.
        /// </summary>
        private String mySett_site = string.Empty;
        private clsFilial myFilial = null;
        /// <summary>
        /// The setting key. Salvar, Carregar and Excluir throw CampoNaoPreenchido_Exception when it
        /// is null, empty or whitespace. A successful Carregar replaces it with the stored
        /// sett_pkey.
        /// </summary>
        public String ID { get; set; } = string.Empty;
        /// <summary>
        /// Holds whatever the caller put there until Carregar finds a row. With no row it stays
        /// unchanged, which is how Pegar's sValor_Padrao fallback survives a load.
        /// </summary>
        public String Valor { get; set; } = string.Empty;
        public String Tipo { get; set; } = "S";
        public String Descricao { get; set; } = string.Empty;

        public clsParametro(clsSessao objSessao) : base(objSessao) { }

        public clsParametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Pegar uses this constructor with a null session and the caller's open connection.
        /// </summary>
        public clsParametro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Writes the setting through sp_clsParametro_Salvar_Ou_Inserir, sending key, type,
        /// description, a fixed module, site and value in one call.
        /// </summary>
        public void Salvar()
        {
            // This check runs before any parameter is built, so a blank key never reaches the
            // database.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_Query = new Stored_Procedure("sp_clsParametro_Salvar_Ou_Inserir");
            objSP_Query.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, ID);
            objSP_Query.Adicionar_Parametro("@sett_type", SqlDbType.Char, Tipo);
            objSP_Query.Adicionar_Parametro("@sett_desc", SqlDbType.VarChar, Descricao);
            // The module code is always the literal "ATMOS". Tipo, Descricao and Valor come from
            // the instance.
            objSP_Query.Adicionar_Parametro("@sett_modu", SqlDbType.Char, "ATMOS");
            // The site comes from the myFilial field. A site ID that only _Carregar_Campos wrote
            // into mySett_site is not sent unless Filial has been read or assigned since, and in
            // that case @sett_site is DBNull.
            if (myFilial != null)
                objSP_Query.Adicionar_Parametro("@sett_site", SqlDbType.Char, myFilial.ID);
            else
                objSP_Query.Adicionar_Parametro("@sett_site", SqlDbType.Char, DBNull.Value);

            objSP_Query.Adicionar_Parametro("@sett_valu", SqlDbType.VarChar, Valor);
            // Any failure from the procedure is rethrown through Erros.Traduzir_Erro, so callers
            // see the same translated exception shape as the ID guard produces.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Query);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (String.IsNullOrWhiteSpace(ID))
            {
                this.ID = objSP_Query.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads the row for ID, and for the site when myFilial is set, via
        /// sp_EVRANO_clsParametro_Carregar_ID. Returns true when at least one row came back and
        /// false otherwise; when it returns false, the instance's fields are left as they were.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP_EVRANO_Query = new Stored_Procedure("sp_EVRANO_clsParametro_Carregar_ID");
            objSP_EVRANO_Query.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, ID);
            // A null myFilial sends DBNull as the site, so the lookup is made without a site.
            if (myFilial == null)
                objSP_EVRANO_Query.Adicionar_Parametro("@sett_site", SqlDbType.Char, DBNull.Value);
            else
                objSP_EVRANO_Query.Adicionar_Parametro("@sett_site", SqlDbType.Char, myFilial.ID);
            try
            {
                // Asks for a DataSet result. The code below reads only Tables[0] of that DataSet.
                myConexao.Carregar_Stored_Procedure(objSP_EVRANO_Query, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When several rows match, only the first is applied, because _Carregar_Campos reads
            // Rows[0].
            if (objSP_EVRANO_Query.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP_EVRANO_Query.Retorno_DataSet);
            }
            // The result is computed before the DataSet is disposed on the next line, because
            // after that point the row count should no longer be relied on.
            Boolean bRetorno = (objSP_EVRANO_Query.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // Releases the DataSet, since the values have already been copied into the instance's
            // fields.
            objSP_EVRANO_Query.Retorno_DataSet.Dispose();
            objSP_EVRANO_Query = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the instance and marks it loaded. The
        /// caller must guarantee that at least one row exists, because Rows[0] is read without a
        /// check.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // ID is replaced with the stored key, so any difference between the requested text and
            // the stored key, such as padding or case, shows up here.
            this.ID = (dsQry.Tables[0].Rows[0]["sett_pkey"].ToString());
            this.Valor = dsQry.Tables[0].Rows[0]["sett_valu"].ToString();
            // A DBNull sett_site turns into an empty string through ToString, so a setting without
            // a site leaves mySett_site empty. myFilial is not touched, so a Filial assigned
            // earlier stays as it was.
            mySett_site = dsQry.Tables[0].Rows[0]["sett_site"].ToString();
        }

        /// <summary>
        /// Deletes the setting through sp_clsParametro_Excluir, keyed on ID plus myFilial's ID, or
        /// DBNull when no Filial object is held. The same blank-ID guard and the same error
        /// translation apply as in Salvar.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP_Query = new Stored_Procedure("sp_clsParametro_Excluir");
            objSP_Query.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, ID);
            // Here @sett_site is passed as VarChar, while Salvar and Carregar pass it as Char.
            if (myFilial != null)
                objSP_Query.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, myFilial.ID);
            else
                objSP_Query.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, DBNull.Value);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP_Query);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Loads a setting for one site. It forwards to _Pegar with the given clsFilial, which may
        /// be null.
        /// </summary>
        public static clsParametro Pegar(ConexaoSqlClient objConexao, String sNome_Parametro, clsFilial objFilial, String sValor_Padrao = "")
        {
            return _Pegar(objConexao, sNome_Parametro, objFilial, sValor_Padrao);
        }

        /// <summary>
        /// Loads a setting without a site by passing null as the filial to _Pegar.
        /// </summary>
        public static clsParametro Pegar(ConexaoSqlClient objConexao, String sNome_Parametro, String sValor_Padrao = "")
        {
            return _Pegar(objConexao, sNome_Parametro, null, sValor_Padrao);
        }

        /// <summary>
        /// Validates the inputs, builds an instance, seeds the fallback and loads. The instance is
        /// always returned, whether or not a row was found.
        /// </summary>
        private static clsParametro _Pegar(ConexaoSqlClient objConexao, String sNome_Parametro, clsFilial objFilial, String sValor_Padrao = "")
        {
            // A blank name throws ParametroInvalido_Exception here, before Carregar's own ID check
            // could throw a different exception type.
            if (string.IsNullOrWhiteSpace(sNome_Parametro))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sNome_Parametro"));

            // Requires an already open connection, unlike the Filial getter, which can cope with a
            // closed one. A null or closed connection throws ParametroInvalido_Exception.
            if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConexao"));

            // No session is passed. The instance works only through the caller's connection, which
            // stays owned by the caller.
            clsParametro objParametro = new clsParametro(null, objConexao);
            objParametro.ID = sNome_Parametro;
            // Assigning through the property also copies objFilial.ID into mySett_site, and
            // Carregar then sends that ID as @sett_site.
            if (objFilial != null)
                objParametro.Filial = objFilial;
            // The fallback must be in Valor before Carregar runs. For example, Pegar(conn,
            // cntERP_CRM_EVENTO_TRAVA_MINUTOS, cntERP_CRM_EVENTO_TRAVA_MINUTOS_Valor_Default)
            // returns Valor "5" when no row matches; otherwise it returns the stored sett_valu.
            objParametro.Valor = sValor_Padrao;

            // The Boolean result is dropped, so to the caller a fallback and a stored value look
            // the same in Valor.
            objParametro.Carregar();

            return objParametro;
        }
    }
}
