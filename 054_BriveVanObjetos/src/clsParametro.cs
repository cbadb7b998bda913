using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// One system setting identified by a key and optionally tied to a branch. It is read and
    /// written through stored procedures on the inherited connection.
    /// </summary>
    public class clsParametro : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// The setting key. It must not be blank for Salvar, Carregar or Excluir.
        /// </summary>
        public String ID { get; set; } = String.Empty;
        public String Valor { get; set; } = String.Empty;
        public String Tipo { get; set; } = "S";
        public String Descricao { get; set; } = String.Empty;

        /// <summary>
        /// Coloquei esta propriedade, para funcionar como o site, a depender do nome do parâmetro
        /// </summary>
        private String mySett_site = String.Empty;

        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                // The branch is loaded lazily, only when a site code is known and nothing is
                // cached yet. With an empty site code the getter returns null.
                if (myFilial == null && this.mySett_site != String.Empty)
                {
                    // On an open connection the branch shares it and stays open. Otherwise the
                    // branch gets its own connection from the string, which is closed straight
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        this.myFilial.ID = this.mySett_site;
                        this.myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        this.myFilial.ID = this.mySett_site;
                        this.myFilial.Carregar();
                        this.myFilial.Conexao.Fechar();
                    }
                }

                return this.myFilial;
            }
            set
            {
                this.myFilial = value;
                // This keeps the site code in step with the object, so a later read does not
                // reload a different branch. Setting null clears the code.
                if (value != null) this.mySett_site = this.myFilial.ID;
                else this.mySett_site = String.Empty;
            }
        }

        #endregion Propriedades

        #region Constantes

        /// <summary>
        /// A character constant rather than a key name. It is not used anywhere in this class.
        /// </summary>
        public const char cntTEMP_SEPARADOR_CODBAR = '}';

        public const string cntParam_Caminho_RPT = "REPORT_DIRECTORY";

        // Indica o caminho/diretório onde os documentos anexos dos clientes (CRM) serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_CLIENTE = "ERP_REPOS_ANEXO_CLIENTE";

        // Indica o caminho/diretório onde os documentos anexos dos produtos serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_PRODUTO = "ERP_REPOS_ANEXO_PRODUTO";

        // Indica o caminho/diretório onde os XMLs das nfps serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_NFP = "ERP_REPOS_ANEXO_NFP";

        // Indica o caminho/diretório onde os PDFs de cotações online serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_COT_ONLINE = "ERP_REPOS_ANEXO_COT_ONLINE";

        // Indica o caminho/diretório onde os PDFs de pedidos de compra serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_PEDIDO_COMPRA = "ERP_REPOS_ANEXO_PEDIDO_COMPRA";

        // Indica o caminho/diretório onde as requisições de compra e a anexos desta serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_REQUISICAO_COMPRA = "ERP_REPOS_ANEXO_REQUISICAO_COMPRA";

        // Indica o caminho/diretório onde as ordens de serviço e seus anexos serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_ORDEM_SERVICO = "ERP_REPOS_ANEXO_ORDEM_SERVICO";

        // Indica o caminho/diretório onde os PDFs de pré-cotações de venda serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_PRE_COTACAO_VENDAS = "ERP_REPOS_ANEXO_PRE_COTACAO_VENDAS";

        // Indica o caminho/diretório onde as imagens dos produtos a serem publicas no WordPress serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE = "ERP_REPOS_ANEXO_PRODUTO_WOOCOMMERCE";

        // Indica o caminho/diretório onde os contratos de projeto, e seus respectivos anexos, serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_CONTRATO = "ERP_REPOS_ANEXO_CONTRATO";

        // Indica o caminho/diretório onde os projetos, e seus respectivos anexos, serão armazenados. Pode ser um local de rede (iniciando por duas "//"). ATENÇÃO: esta pasta deve existir previamente ao uso desta funcionalidade. Mesmo quando alteramos este parâmetro, a pasta deve existir previamente
        public const string cntERP_REPOS_ANEXO_PROJETO = "ERP_REPOS_ANEXO_PROJETO";

        public const string cntERP_REPOS_ANEXO_PAYTRACK = "ERP_REPOS_ANEXO_PAYTRACK";

        public const string cntERP_REPOS_ANEXO_XML_DFE_TERCEIROS = "ERP_REPOS_ANEXO_XML_DFE_TERCEIROS";

        public const string cntERP_REPOS_ANEXO_ORDEM_PRODUCAO = "ERP_REPOS_ANEXO_ORDEM_PRODUCAO";

        public const string cntERP_REPOS_ANEXO_EVENTO_CRM = "ERP_REPOS_ANEXO_EVENTO_CRM";

        // Sufixo dos parâmetros de cada site (filial) para o envio do e-mail quando da criação de um PC que se refere à cotação online. Os parâmetros de cada filial serão: ERP_CPRS_EMAIL_PC_SUFX_1, ERP_CPRS_EMAIL_PC_SUFX_2, ..., ERP_CPRS_EMAIL_PC_SUFX_n, onde "n" é o código da filial. Para esta filial, você deve preencher os parâmetros seguintes: "ERP_CPRS_EMAIL_PC_1_CONTA", "ERP_CPRS_EMAIL_CC_1" e "ERP_CPRS_EMAIL_CCO_1"
        public const string cntERP_CPRS_SUFX_ = "ERP_CPRS_SUFX_";

        public const string cntDIST_CRITICIDADE_1 = "DIST_CRITICIDADE_1";
        /// <summary>
        /// Value used when DIST_CRITICIDADE_1 is not configured, if it is passed as sValor_Padrao
        /// to Pegar.
        /// </summary>
        public const string cntDIST_CRITICIDADE_1_Valor_Default = "ALTA";

        public const string cntDIST_CRITICIDADE_2 = "DIST_CRITICIDADE_2";
        public const string cntDIST_CRITICIDADE_2_Valor_Default = "MÉDIA";

        public const string cntDIST_CRITICIDADE_3 = "DIST_CRITICIDADE_3";
        public const string cntDIST_CRITICIDADE_3_Valor_Default = "BAIXA";

        public const string cntERP_CPRS_EMAIL_PC_SQL_QRY = "ERP_CPRS_EMAIL_PC_SQL_QRY";
        public const string cntERP_CPRS_EMAIL_PC_TEMPLATE = "ERP_CPRS_EMAIL_PC_TEMPLATE";
        public const string cntERP_CPRS_EMAIL_PC_CONTA = "ERP_CPRS_EMAIL_PC_CONTA";
        // Lista de e-mails separados por vírgula que serão colocados sempre no campo CC (cópia) dos e-mails enviados na rota Cotações Online
        public const string cntERP_CPRS_EMAIL_CC = "ERP_CPRS_EMAIL_CC";
        // Lista de e-mails separados por vírgula que serão colocados sempre no campo CCo (cópia oculta) dos e-mails enviados na rota Cotações Online
        public const string cntERP_CPRS_EMAIL_CCO = "ERP_CPRS_EMAIL_CCO";

        /// <summary>
        /// Habilita o Merge do relatório em caso de ser marcado no Sp_Fluxo
        /// </summary>
        public const string cntERP_CPRS_EMAIL_PDF_MERGE = "ERP_CPRS_EMAIL_PDF_MERGE";
        /// <summary>
        ///  Após executar o sp_email
        /// </summary>
        public const string cntERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO = "ERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO";
        /// <summary>
        ///  Nome da SP de Fluxo que será chamada após o processo de e-mail ser finalizado
        /// </summary>
        public const string cntERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS = "ERP_CPRS_EMAIL_INTERNO_SP_FLUXO_APOS";
        /// <summary>
        /// Habilita uso da Sp_Fluxo aps o envio de e-mail para o fornecedor
        /// </summary>
        public const string cntERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS = "ERP_CPRS_CONF_ENVIO_FORN_SP_FLUXO_APOS";

        public const string cntBUYO_ALMX_DEFAULT = "BUYO_ALMX_DEFAULT";

        //S = Habilitado edição data emissão na tela de ordens de compra
        public const string cntBUYO_ALLOW_EDIT_EMISSAO = "BUYO_ALLOW_EDIT_EMISSAO";

        public const string cntERP_CPRS_ALMX_BY_SITE = "ERP_CPRS_ALMX_BY_SITE";

        //S = Habilitado edição documento na tela de ordens de compra
        public const string cntBUYO_ALLOW_DOC_EDIT = "BUYO_ALLOW_DOC_EDIT";

        public const string cntERP_REQU_SUPERV_OBRIGATORIO = "ERP_REQU_SUPERV_OBRIGATORIO";
        public const string cntERP_REQU_COT_ANONIMO = "ERP_REQU_COT_ANONIMO";
        // Fator de acréscimo (multiplicação) de todas as cotações anônimas
        public const string cntERP_REQU_COT_ANONIMO_FATOR = "ERP_REQU_COT_ANONIMO_FATOR";

        //Situação de nova requisição de compra
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA";
        //Situação de requisição de compra que possibilita a criação de cotação online
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM";
        //Situação de requisição de compra que pemite que seja desfeita a aprovação do compras
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO";
        //Situação de requisição de compra quando a mesma é cancelada
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL";
        //Parâmetro que indica a situação da requisição de compra quando a mesma tem uma cotação online criada
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON";
        //Parâmetro que indica a situação da requisição de compra quando a mesma teve sua cotação online encerrada
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON";
        //Situação de requisição de compra quando gera o pedido de compras
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC = "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_PC";

        //Situação de nova cotação online de venda
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA";
        //Parâmetro que indica a situação da requisição de compra quando a mesma tem uma cotação online criada
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON";
        //Parâmetro que indica a situação da requisição de compra quando a mesma teve sua cotação online encerrada
        public const string cntERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON = "ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON";
        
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
        public const string cntERP_CPRS_CTLINE_MSG_NAOENC = "ERP_CPRS_CTLINE_MSG_NAOENC";
        public const string cntERP_CPRS_CTLINE_DIAS_ENCERR = "ERP_CPRS_CTLINE_DIAS_ENCERR";
        public const string cntERP_CPRS_CTLINE_LOGO = "ERP_CPRS_CTLINE_LOGO";

        public const string cntERP_REQ_CONS_SAIDA_ALMX = "ERP_REQ_CONS_SAIDA_ALMX";
        public const string cntERP_REQ_CONS_SAIDA_MOTY = "ERP_REQ_CONS_SAIDA_MOTY";
        public const string cntERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE = "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE";

        public const string cntERP_QUALI_RQ_PV_BX_REGISTRO = "ERP_QUALI_RQ_PV_BX_REGISTRO";

        public const string cntERP_QUALI_NFE_DOWN_ATIVO = "ERP_QUALI_NFE_DOWN_ATIVO";

        public const string cntERP_QUALI_NFE_DOWN_URL = "ERP_QUALI_NFE_DOWN_URL";

        public const string cntERP_QUALI_NFE_DOWN_EMAIL_CONTA = "ERP_QUALI_NFE_DOWN_EMAIL_CONTA";

        public const string cntERP_QUALI_NFE_DOWN_EMAIL_AVISO = "ERP_QUALI_NFE_DOWN_EMAIL_AVISO";

        public const string cntERP_QUALI_NFE_DOWN_MEMO_NFE = "ERP_QUALI_NFE_DOWN_MEMO_NFE";

        public const string cntERP_QUALI_NFE_DOWN_LOGO = "ERP_QUALI_NFE_DOWN_LOGO";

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

        public const string cntERP_VISIT_FREE_SELLER = "ERP_VISIT_FREE_SELLER";

        //Desabilita liberação da nota via web nas funções STD entregue ou checkout
        public const string cntERP_FAT_BLOCK_LIB_STD = "ERP_FAT_BLOCK_LIB_STD";

        //Indica se emite a segunda note automática após checkout/entregue os itens de uma NF
        public const string cntERP_FAT_NFE_ENTREGA_AUTO = "ERP_FAT_NFE_ENTREGA_AUTO";

        public const string cntFAT_MEMO_REDESPACHO = "FAT_MEMO_REDESPACHO";

        public const string cntERP_FAT_MEMO_REDESPACHO_MASK = "ERP_FAT_MEMO_REDESPACHO_MASK";

        public const string cntERP_FAT_FRETE_PARCIAL_VALOR = "ERP_FAT_FRETE_PARCIAL_VALOR";

        //Nome do campo instrução no cartão, que indica a bandeira do cartão (VISA, MASTER,ELO, AXE ou OUTRAS)
        public const string cntERP_FAT_CAIXA_IDENTIF_CARTAO = "ERP_FAT_CAIXA_IDENTIF_CARTAO";

        //Nome da SP (pelo banco e filial) de fluxo que será chamada após a criação de FIOU pelo portal no contas a receber para atualizar as baixas com dados da adquirente
        public const string cntERP_FAT_FIOU_CREATE_SP_FLUXO_APOS = "ERP_FAT_FIOU_CREATE_SP_FLUXO_APOS";

        //Record 6000 IB> Carrega itens jamais transferidos nos streams da transferencia original S/N
        public const string cntERP_ESTO_TRAN_MAN_AUDITAR = "ERP_ESTO_TRAN_MAN_AUDITAR";

        // Esta rotina verifica a estrutura de cada componente da lista de materiais de um kit/montagem e verifica se os sub-componentes desta possuem estruturas de componentes definidas (custos desconhecidos)
        public const string cntPRODUCT_MOUNT_FACTORY = "PRODUCT_MOUNT_FACTORY";

        // Trava que verifica se os componentes de uma OP existem em seus estoques para efetuar o picking
        public const string cntERP_WIP_PICKING = "ERP_WIP_PICKING";

        // Trava a alteração da data de retroativos contábeis por período não pertencente a filial
        public const string cntPRODUCAO_DATA_RETR_BLOCK = "PRODUCAO_DATA_RETR_BLOCK";

        // Processar Custo Médio Manual por tipo processamento 1=Controle de Estoque sem estrutura 2=Controle de Estoque com estrutura 3=Açoes Atividade Economica 4=Geracao Lote 5=Saldo Unificado XA ja existe, 6=contaitem no formulario tipo 3
        public const string cntPRODUCAO_CUSTO_MANUAL = "PRODUCAO_CUSTO_MANUAL";

        //Permite retornar sobras positivas de OP
        public const string cntOP_DESVIO_POSITIVO = "OP_DESVIO_POSITIVO";

        //Influencia no custo de envio de Estoque na movimentação Almx 100=>999
        public const string cntPRODUCAO_CUSTO_IGNORAR_SERVICO = "PRODUCAO_CUSTO_IGNORAR_SERVICO";

        // Indica o almoxarifado de consumo da ordem de produção (alimentar)
        public const string cntERP_PCP_OSIN_CONSUMO_ALMX = "ERP_PCP_OSIN_CONSUMO_ALMX";

        // Indica o movimento que será gerado na entrada do produto alimentado
        public const string cntERP_PCP_OSIN_CONSUMO_MOTY_ENTR = "ERP_PCP_OSIN_CONSUMO_MOTY_ENTR";

        // Indica o movimento que será gerado na baixa do produto alimentado
        public const string cntERP_PCP_OSIN_CONSUMO_MOTY_SAID = "ERP_PCP_OSIN_CONSUMO_MOTY_SAID";

        //Mantêm preço de venda na alreraização de produtos
        public const string cntPROD_IGNORAR_PV_SYNC = "PROD_IGNORAR_PV_SYNC";

        //Atualizar Flag_Atualizar_Gain (Stored Procedure)
        public const string cntPRODUCT_UPDATE_GAIN = "PRODUCT_UPDATE_GAIN";

        //Ignora descrição / alias na rota alreraização Cadastro de Produtos
        public const string cntPROD_NO_SYNC_DESC_ALIA = "PROD_NO_SYNC_DESC_ALIA";

        //Download XMLS da NFE
        public const string cntERP_FSCL_XML_NFE_REPOS_PATH = "ERP_FSCL_XML_NFE_REPOS_PATH";

        //Record 4391 Trava passagem de saldo permitindo somente cálculo
        public const string cntSTOCK_LOCK_RETR = "STOCK_LOCK_RETR";

        // Verifica se existe CEP obrigatório para cadastro e/ou edição do cadastro do cliente (MAX-3)
        public const string cntERP_CAD_CLI_BUSCA_CEP_OBRG = "ERP_CAD_CLI_BUSCA_CEP_OBRG";

        // Indica a URL da API D4Sign
        public const string cntERP_D4SIGN_URL = "ERP_D4SIGN_URL";

        // Indica o token utilizado na API D4Sign
        public const string cntERP_D4SIGN_TOKEN_API = "ERP_D4SIGN_TOKEN_API";

        // Indica se a chave utilizada no acesso à API D4Sign
        public const string cntERP_D4SIGN_CRYPTKEY = "ERP_D4SIGN_CRYPTKEY";

        // Indica o cofre da D4Sign onde serão armazenados os documentos dos pedido de venda
        public const string cntERP_D4SIGN_COFRE_PADRAO = "ERP_D4SIGN_COFRE_PADRAO";

        // Indica a pasta onde serão armazenados os documentos dos pedidos de venda
        public const string cntERP_D4SIGN_PASTA_PV = "ERP_D4SIGN_PASTA_PV";

        public const string cntERP_KAISEN_EMAIL_CONTA = "ERP_KAISEN_EMAIL_CONTA";
        public const string cntERP_KAISEN_EMAIL_TEMPLATE = "ERP_KAISEN_EMAIL_TEMPLATE";

        public const string cntERP_KAISEN_SITUACAO_AGUARDANDO = "ERP_KAISEN_SITUACAO_AGUARDANDO";
        public const string cntERP_KAISEN_SITUACAO_APROVADA = "ERP_KAISEN_SITUACAO_APROVADA";
        public const string cntERP_KAISEN_SITUACAO_REPROVADA = "ERP_KAISEN_SITUACAO_REPROVADA";

        public const string cntERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA = "ERP_FSCL_MANIFESTACAO_ULTIMA_CONSULTA";
        public const string cntERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO = "ERP_FSCL_MANIFESTACAO_INTERVALO_MINIMO";

        public const string cntERP_RECEB_PRENOTA_PORTARIA_DESAB = "ERP_RECEB_PRENOTA_PORTARIA_DESAB";
        public const string cntERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE = "ERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE";
        public const string cntERP_RECEB_PRENOTA_TIPO_COLETA = "ERP_RECEB_PRENOTA_TIPO_COLETA";

        public const string cntERP_FIIN_TOPA_MEMO_PC = "ERP_FIIN_TOPA_MEMO_PC";
        public const string cntERP_FIIN_TOPA_MEMO_NF = "ERP_FIIN_TOPA_MEMO_NF";

        // É obrigatório o workday somente se o cliente for do tipo: Clientes - Tipo Pes.: Pessoa Física) e (Regiao: Predominância do Débito Automático
        public const string cntERP_VENDAS_ORC_WORKDAY_PV = "ERP_VENDAS_ORC_WORKDAY_PV";
        public const string cntERP_VENDAS_ORC_CANAL_OBRG = "ERP_VENDAS_ORC_CANAL_OBRG";
        public const string cntERP_VENDAS_ORC_REFCLI_OBRG = "ERP_VENDAS_ORC_REFCLI_OBRG";
        public const string cntERP_VENDAS_PV_REFCLI_OBRG = "ERP_VENDAS_PV_REFCLI_OBRG";

        public const string cntSELO_SEBU_BLOCK_EMISSAO = "SELO_SEBU_BLOCK_EMISSAO";

        //Remove vendedores com volume 00-00-0000 - 00-00-0000
        public const string cntSELLER_NO_CUSTOM_TALL = "SELLER_NO_CUSTOM_TALL";

        public const string cntERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO = "ERP_VENDAS_PRE_COTACAO_CLIENTE_SP_FLUXO";

        public const string cntERP_VENDAS_PV_MOTIVO_PRORROG = "ERP_VENDAS_PV_MOTIVO_PRORROG";

        public const string cntERP_VENDAS_PV_CANAL_OBRG = "ERP_VENDAS_PV_CANAL_OBRG";

        public const string cntSELO_PRORROGACAO_LEMBRETE = "SELO_PRORROGACAO_LEMBRETE";

        public const string cntERP_VENDAS_PV_PRORROG_ALT_ENTREGA = "ERP_VENDAS_PV_PRORROG_ALT_ENTREGA";


        /// <summary>
        /// Indica a conta de e-mail que será utilizada como CCO do e-mail enviado pela rota: Carteira Clientes Inadimplentes
        /// </summary>
        public const string cntERP_FINANC_CARTEIRA_INADP_MAIL_CCO = "ERP_FINANC_CARTEIRA_INADP_MAIL_CCO";

        /// <summary>
        /// The constant named TOPA holds the TORE key string.
        /// </summary>
        public const string cntERP_FINANC_TOPA_DESC_DEFAULT = "ERP_FINANC_TORE_DESC_DEFAULT";

        /// <summary>
        /// The constant named TORE holds the TOPA key string, the reverse of the one above.
        /// </summary>
        public const string cntERP_FINANC_TORE_DESC_DEFAULT = "ERP_FINANC_TOPA_DESC_DEFAULT";

        public const string cntOS_CAFL_RECEBER = "OS_CAFL_RECEBER";

        public const string cntCASH_FLOW_DEFAULT = "CASH_FLOW_DEFAULT";

        public const string cntCASH_FLOW_DEFAULT_TOPA = "CASH_FLOW_DEFAULT_TOPA";


        //Quando marcado S, utiliza label da empresa na tela de cadastro de clientes e fornecedores - Pessoa Física 
        public const string cntERP_CULT_DOC01_PF_LABEL = "ERP_CULT_DOC01_PF_LABEL";

        //Quando marcado S, utiliza label da empresa na tela de cadastro de clientes e fornecedores - Pessoa Jurídica 
        public const string cntERP_CULT_DOC01_PJ_LABEL = "ERP_CULT_DOC01_PJ_LABEL";

        //Quando marcado S, utiliza label da empresa na tela de cadastro de clientes e fornecedores - Pessoa Física 
        public const string cntERP_CULT_DOC02_PF_LABEL = "ERP_CULT_DOC02_PF_LABEL";

        //Quando marcado S, utiliza label da empresa na tela de cadastro de clientes e fornecedores - Pessoa Jurídica
        public const string cntERP_CULT_DOC02_PJ_LABEL = "ERP_CULT_DOC02_PJ_LABEL";

        //Valor do frete calculado por palete para as etiquetas de despacho
        public const string cntCALVORIO_VALOR_PALETE = "CALVORIO_VALOR_PALETE";

        //Indica e-mail que será copiado por padrão ao solicitar agendamento no portal transportador
        public const string cntFENVETOR_AGENDA_EMAIL_CC = "FENVETOR_AGENDA_EMAIL_CC";

        #endregion Constantes

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="objSessao">Referência da Sessão do Usuário</param>
        public clsParametro(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor para utilizar em rotinas de ERPc
        /// </summary>
        /// <param name="objSessao">Referência da Sessão do Usuário</param>
        /// <param name="sString_Conexao">String de Conexão que será utilizanda</param>
        public clsParametro(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor Parametrizado
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsParametro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Inserts or updates the setting for this key and branch through
        /// sp_clsParametro_Salvar_Ou_Inserir. The module is always sent as "ATMOS".
        /// </summary>
        public void Salvar()
        {
            // A blank ID is rejected before any call to the database.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsParametro_Salvar_Ou_Inserir");

            objSP.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, this.ID);
            objSP.Adicionar_Parametro("@sett_type", SqlDbType.Char, this.Tipo);
            objSP.Adicionar_Parametro("@sett_desc", SqlDbType.VarChar, this.Descricao);
            objSP.Adicionar_Parametro("@sett_modu", SqlDbType.Char, "ATMOS");
            // Only myFilial is read here, not the Filial getter. A site code loaded by Carregar
            // but not yet turned into a branch object is therefore saved with a NULL site.
            if (this.myFilial != null) objSP.Adicionar_Parametro("@sett_site", SqlDbType.Char, this.myFilial.ID);
            else objSP.Adicionar_Parametro("@sett_site", SqlDbType.Char, DBNull.Value);
            objSP.Adicionar_Parametro("@sett_valu", SqlDbType.VarChar, this.Valor);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (String.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Looks up the setting by key and branch, and returns true only when a row is found.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsParametro_Carregar_ID");

            objSP.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, this.ID);
            // The field is read directly so that no branch is lazily loaded. When no branch has
            // been set, the lookup uses a NULL site.
            if (myFilial == null) objSP.Adicionar_Parametro("@sett_site", SqlDbType.Char, DBNull.Value);
            else objSP.Adicionar_Parametro("@sett_site", SqlDbType.Char, myFilial.ID);

            try
            {
                // The connection has to be open for the procedure to run. On a miss the result set
                // has no rows, and the fields keep whatever they held before the call.
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // When no row matches, Valor is left unchanged. Through _Pegar that means it still
            // holds the default passed by the caller.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The result is worked out before the DataSet is disposed just below, because the
            // tables cannot be read after that.
            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }

        /// <summary>
        /// Assumes a DataSet with at least one row in its first table. The caller checks this
        /// first.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            // Only the first row is read. If the procedure returns more than one row for a key and
            // branch, the rest are ignored.
            this.ID = dsQry.Tables[0].Rows[0]["sett_pkey"].ToString();
            this.Valor = dsQry.Tables[0].Rows[0]["sett_valu"].ToString();
            // The branch code is written only to the backing field, and myFilial is not reset. An
            // already loaded Filial keeps its old value. A null Filial is loaded lazily from this
            // code on its next read.
            this.mySett_site = dsQry.Tables[0].Rows[0]["sett_site"].ToString();
        }

        /// <summary>
        /// Deletes the setting for this key and branch. When no branch object is set, a NULL site
        /// is passed.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsParametro_Excluir");

            objSP.Adicionar_Parametro("@sett_pkey", SqlDbType.VarChar, this.ID);

            // As in Salvar, only an assigned branch object counts, not a site code that was merely
            // loaded.
            if (this.myFilial != null) objSP.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, this.myFilial.ID);
            else objSP.Adicionar_Parametro("@sett_site", SqlDbType.VarChar, DBNull.Value);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Reads a setting for a given branch, with sValor_Padrao as the fallback value.
        /// </summary>
        public static clsParametro Pegar(ConexaoSqlClient objConexao, String sNome_Parametro, clsFilial objFilial, String sValor_Padrao = "")
        {
            return _Pegar(objConexao, sNome_Parametro, objFilial, sValor_Padrao);
        }

        /// <summary>
        /// Reads a setting with no branch, that is with a NULL site.
        /// </summary>
        public static clsParametro Pegar(ConexaoSqlClient objConexao, String sNome_Parametro, String sValor_Padrao = "")
        {
            return _Pegar(objConexao, sNome_Parametro, null, sValor_Padrao);
        }

        /// <summary>
        /// This returns a clsParametro built with no session on the caller's connection. The
        /// connection must already be open, and the object's Valor falls back to sValor_Padrao when
        /// no row is found. Example: with no row for key X and a default of "N", Valor is "N" and
        /// Carregar returns false, but that result is not passed back to the caller.
        /// </summary>
        private static clsParametro _Pegar(ConexaoSqlClient objConexao, String sNome_Parametro, clsFilial objFilial, String sValor_Padrao = "")
        {
            if (String.IsNullOrWhiteSpace(sNome_Parametro))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("sNome_Parametro"));
            }

            // Carregar runs on this connection and does not open it, so a closed or null
            // connection is rejected here with a parameter error.
            if (objConexao == null || objConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("objConexao"));
            }

            clsParametro objParametro = new clsParametro(null, objConexao);

            objParametro.ID = sNome_Parametro;
            // The Filial setter also copies the branch ID into mySett_site. Without a Filial the
            // setting is looked up with a NULL site.
            if (objFilial != null) objParametro.Filial = objFilial;
            // The default has to be assigned before Carregar, because Carregar overwrites Valor
            // only when a row exists.
            objParametro.Valor = sValor_Padrao;
            objParametro.Carregar();

            return objParametro;
        }
        #endregion Métodos
    }
}
