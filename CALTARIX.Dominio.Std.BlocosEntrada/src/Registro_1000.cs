using System;
using System.Collections.Generic;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro Principal
    /// </summary>
    public class Registro_1000
    {
        /// <summary>
        /// For the enums written as numbers in ToString, these numeric values go into the line
        /// unchanged. Renumbering a member changes the output. Gaps such as 3, 7, 13, 14 and the
        /// order 10, 1 in TipoDocumentoImportacao are the codes that are written, not a sequence.
        /// </summary>
        public enum BaseCreditoPISCOFINS : int { AquisicaoServicosInsumo = 3, ArmazenagemFrete = 7, OutrasOperacoesCredito = 13, TransporteCargas = 14, }
        public enum CSTIPI : int { EntradaComRecuperacaoCredito = 0, EntradaTributadaAliquotaZero = 1, EntradaIsenta = 2, EntradaNaoTributada = 3, EntradaImune = 4, EntradaComSuspensao = 5, OutrasEntradas = 49 }
        public enum ClassificacaoServicosEFDReinf : int { LimpezaConservacao = 100000001, VigilanciaSeguranca = 100000002, ConstrucaoCivil = 100000003, ServicosNaturezaRural = 100000004, Digitacao = 100000005, PreparacaoDados = 100000006, Acabamento = 100000007, Embalagem = 100000008, Acondicionamento = 100000009, Cobranca = 100000010, ColetaReciclagem = 100000011, Copa = 100000012, Hotelaria = 100000013, CorteServicosPublicos = 100000014, Distribuicao = 100000015, TreinamentoEnsino = 100000016, EntregaDocumentos = 100000017, LigacaoMedidores = 100000018, LeituraMedidores = 100000019, ManutencaoInstalacoes = 100000020, Montagem = 100000021, OperacaoMaquinas = 100000022, OperacaoPedagio = 100000023, OperacaoTransportePassageiros = 100000024, PortariaRecepcao = 100000025, RecepcaoTriagem = 100000026, PromocaoVendas = 100000027, SecretariaExpediente = 100000028, Saude = 100000029, TelefoniaMarketing = 100000030, TrabalhoTemporario = 100000031 }
        /// <summary>
        /// EmitenteNotaFiscal, FatoGerador, ModalidadeFrete and ResponsavelFETHAB are written as
        /// letters by their converters. For these enums the numeric values never reach the line.
        /// </summary>
        public enum EmitenteNotaFiscal : int { Proprio = 0, Terceiros = 1 }
        public enum FatoGerador : int { Emissao = 0, Pagamento = 1, Emissao_Nota_Fiscal = Emissao }
        public enum IndicativoPrestacaoServicoEFDReinf : int { NaoObraConstrucaoCivil = 0, ObraConstrucaoCivilEmpreitadaTotal = 1, ObraConstrucaoCivilEmpreitadaParcial = 2 }
        public enum ModalidadeFrete : int { CIF = 0, FOB = 1, SemFrete = 2, Terceiros = 3, TransporteProprioRemetente = 4, TransporteProprioDestinatario = 5, Contratacao_Frete_Conta_Emitente = CIF }
        public enum ModalidadeImportacao : int { ComDireitoCredito = 1, Compensacao = 2, RegimeEspecial = 3, SemDireitoCredito = 4, OutrasSituacoesSemCredito = 5 }
        public enum NaturezaFretePISCOFINS : int { VendaOnusVendedor = 0, VendaOnusAdquirente = 1, CompraGeradoresCredito = 2, CompraNaoGeradoresCredito = 3, TransferenciaAcabados = 4, TransferenciaElaboracao = 5, Outras = 9 }
        public enum OrigemProcesso : int { JusticaFederal = 1, ReceitaFederal = 3, Outros = 9 }
        public enum ResponsavelFETHAB : int { Empresa = 0, Cliente = 1 }
        public enum SituacaoNota : int { DocumentoRegular = 0, DocumentoRegularExtemporaneo = 1, DocumentoCancelado = 2, DocumentoFiscalComplementar = 6, NFeDenegado = 7, NFeNumeracaoInutilizada = 8, DocumentoRegimeEspecial = 9, DocumentoComplementarExtemporaneo = 10, Regular = DocumentoRegular }
        public enum TipoCTe : int { Normal = 0, ComplementoValores = 1, AnulacaoDebito = 2 }
        public enum TipoDocumentoImportacao : int { DeclaracaoImportacao = 10, DeclaracaoSimplificada = 1 }
        public enum TipoServico : int { TransporteCargas = 1, TransportePassageiros = 2 }
        public enum TipoTitulo : int { Duplicata = 0, Cheque = 1, Promissoria = 2, Recibo = 3, Outros = 99 }

        /// <summary>
        /// These fields back the two string properties that truncate to 255 characters on
        /// assignment.
        /// </summary>
        private string _numero_documento_arrecadacao;
        private string _identificacao;

        /// <summary>
        /// Identificação do Registro: 1000
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1000";

        /// <summary>
        /// Código da espécie
        /// </summary>
        public string Tab_Codigo_Especie { get; set; }

        /// <summary>
        /// Each of these lists is assigned once in the constructor and exposed only through a
        /// get-only property, so the list instance never changes for the life of the record.
        /// </summary>
        private List<Registro_1010> mvarRegistros_1010;

        private List<Registro_1015> mvarRegistros_1015;

        private List<Registro_1020> mvarRegistros_1020;

        private List<Registro_1030> mvarRegistros_1030;

        private List<Registro_1040> mvarRegistros_1040;

        private List<Registro_1060> mvarRegistros_1060;

        private List<Registro_1070> mvarRegistros_1070;

        private List<Registro_1081> mvarRegistros_1081;

        private List<Registro_1082> mvarRegistros_1082;

        private List<Registro_1083> mvarRegistros_1083;

        private List<Registro_1084> mvarRegistros_1084;

        private List<Registro_1090> mvarRegistros_1090;

        private List<Registro_1097> mvarRegistros_1097;

        private List<Registro_1200> mvarRegistros_1200;

        private List<Registro_1300> mvarRegistros_1300;

        private List<Registro_1500> mvarRegistros_1500;

        /// <summary>
        /// Every child list is created here, and the properties below are get-only. The Registros_
        /// properties therefore never return null. Callers add children by changing the returned
        /// list, not by replacing it.
        /// </summary>
        public Registro_1000()
        {
            mvarRegistros_1010 = new List<Registro_1010>();
            mvarRegistros_1015 = new List<Registro_1015>();
            mvarRegistros_1020 = new List<Registro_1020>();
            mvarRegistros_1030 = new List<Registro_1030>();
            mvarRegistros_1040 = new List<Registro_1040>();
            mvarRegistros_1060 = new List<Registro_1060>();
            mvarRegistros_1070 = new List<Registro_1070>();
            mvarRegistros_1081 = new List<Registro_1081>();
            mvarRegistros_1082 = new List<Registro_1082>();
            mvarRegistros_1083 = new List<Registro_1083>();
            mvarRegistros_1084 = new List<Registro_1084>();
            mvarRegistros_1090 = new List<Registro_1090>();
            mvarRegistros_1097 = new List<Registro_1097>();
            mvarRegistros_1200 = new List<Registro_1200>();
            mvarRegistros_1300 = new List<Registro_1300>();
            mvarRegistros_1500 = new List<Registro_1500>();
        }

        /// <summary>
        /// Obtém o codiesp baseado no código da espécie
        /// </summary>
        public static int? ObterCodiEsp(string codigoModelo)
        {
            // Null and empty inputs return null before the switch. ToString then writes that case
            // as "0".
            if (string.IsNullOrEmpty(codigoModelo))
                return null;

            // Matching is exact and case-sensitive. Inputs such as "1b", " 55" or "055" reach the
            // default branch and yield null.
            switch (codigoModelo)
            {
                case "1": return 1;
                case "1B": return 2;
                case "2": return 3;
                case "2D": return 4;
                case "2E": return 5;
                case "4": return 6;
                case "6": return 7;
                case "7": return 8;
                case "8": return 9;
                case "8B": return 10;
                case "9": return 11;
                case "10": return 12;
                case "11": return 13;
                case "13": return 14;
                case "14": return 15;
                case "15": return 16;
                case "16": return 17;
                case "17": return 18;
                case "18": return 19;
                case "20": return 20;
                case "21": return 21;
                case "22": return 22;
                case "23": return 23;
                case "24": return 24;
                case "25": return 25;
                case "26": return 26;
                // "29" maps to 27 and "28" maps to 28. The returned numbers follow neither the
                // codes themselves nor their order.
                case "29": return 27;
                case "28": return 28;
                case "30": return 29;
                case "31": return 30;
                // "3", "3A" and "3B" receive 31 to 33, after the entry for "31", rather than
                // numbers next to "2".
                case "3": return 31;
                case "3A": return 32;
                case "3B": return 33;
                case "XX": return 35;
                // From this entry on, the returned numbers are no longer consecutive. For example,
                // 34, 37, 39 and 40 are never returned.
                case "55": return 36;
                case "57": return 38;
                case "65": return 41;
                // "ZZ" and "42" both map to 42, so the original model code cannot be recovered
                // from the number alone.
                case "ZZ": return 42;
                case "42": return 42;
                case "45": return 45;
                case "62": return 62;
                case "66": return 66;
                case "67": return 67;
                default: return null;
            }
        }

        /// <summary>
        /// Código da espécie
        /// </summary>
        public string Codigo_Especie
        {
            // This property shares storage with Tab_Codigo_Especie, so setting either one changes
            // both.
            get { return Tab_Codigo_Especie; }
            set { Tab_Codigo_Especie = value; }
        }

        /// <summary>
        /// Inscrição do fornecedor
        /// </summary>
        public string Inscricao_Fornecedor { get; set; }

        /// <summary>
        /// Código exclusão Arquivo/Nota Fiscal
        /// </summary>
        public int? Codigo_Exclusao_DIEF { get; set; }

        /// <summary>
        /// Código Acumulador
        /// </summary>
        public int? Codigo_Acumulador { get; set; }

        /// <summary>
        /// CFOP
        /// </summary>
        public int? CFOP { get; set; }

        /// <summary>
        /// Segmento
        /// </summary>
        public int? Segmento { get; set; }

        /// <summary>
        /// Número do documento
        /// </summary>
        public long? Numero_Documento { get; set; }

        /// <summary>
        /// Série do documento
        /// </summary>
        public string Serie { get; set; }

        /// <summary>
        /// Número do documento final
        /// </summary>
        public long? Numero_Documento_Final { get; set; }

        /// <summary>
        /// Data de entrada no estabelecimento
        /// </summary>
        public DateTime? Data_Entrada { get; set; }

        /// <summary>
        /// Data de emissão
        /// </summary>
        public DateTime? Data_Emissao { get; set; }

        /// <summary>
        /// Valor contábil
        /// </summary>
        public decimal? Valor_Contabil { get; set; }

        /// <summary>
        /// Valor Dedução Exclusão da DIEF
        /// </summary>
        public decimal? Valor_Exclusao_DIEF { get; set; }

        /// <summary>
        /// Observação
        /// </summary>
        public string Observacao { get; set; }

        /// <summary>
        /// Modalidade do Frete
        /// </summary>
        public ModalidadeFrete? Modalidade_Frete { get; set; }

        /// <summary>
        /// Emitida por
        /// </summary>
        public EmitenteNotaFiscal? Emitente_Nota_Fiscal { get; set; }

        /// <summary>
        /// CFOP Estendido
        /// </summary>
        public int? CFOP_Estendido { get; set; }

        /// <summary>
        /// Código Transferência Crédito ICMS
        /// </summary>
        public int? Codigo_Transferencia_Credito { get; set; }

        /// <summary>
        /// Recolhimento ISS retido
        /// </summary>
        public string Codigo_Recolhimento_ISS_Retido { get; set; }

        /// <summary>
        /// Recolhimento IRRF
        /// </summary>
        public string Codigo_Recolhimento_IRRF { get; set; }

        /// <summary>
        /// Cod. obs. lanç. outros crédito e débitos ICMS e Dados do documento de arrecadação
        /// </summary>
        public int? Codigo_Observacao { get; set; }

        /// <summary>
        /// Data do visto da SEFAZ na transferência de crédito
        /// </summary>
        public DateTime? Data_Visto_Transferencia_Credito { get; set; }

        /// <summary>
        /// Fato gerador CRF
        /// </summary>
        public FatoGerador? Fato_Gerador_CRF { get; set; }

        /// <summary>
        /// Fato gerador IRRF
        /// </summary>
        public FatoGerador? Fato_Gerador_IRRF { get; set; }

        /// <summary>
        /// Valor do Frete do Documento Fiscal
        /// </summary>
        public decimal? Valor_Frete { get; set; }

        /// <summary>
        /// Valor do Seguro do Documento Fiscal
        /// </summary>
        public decimal? Valor_Seguro { get; set; }

        /// <summary>
        /// Valor de Despesas Acessórias
        /// </summary>
        public decimal? Valor_Despesas { get; set; }

        /// <summary>
        /// Valor do PIS
        /// </summary>
        public decimal? Valor_PIS { get; set; }

        /// <summary>
        /// Código Antecipação Tributária
        /// </summary>
        public int? Codigo_Antecipacao_Tributaria { get; set; }

        /// <summary>
        /// Valor da COFINS
        /// </summary>
        public decimal? Valor_COFINS { get; set; }

        /// <summary>
        /// Valor do DARE + IMPOSTO
        /// </summary>
        public decimal? Valor_DARE { get; set; }

        /// <summary>
        /// Alíquota do DARE + IMPOSTO
        /// </summary>
        public decimal? Aliquota_DARE { get; set; }

        /// <summary>
        /// Valor Base de Cálculo De Retenção De ICMS-ST
        /// </summary>
        public int? Valor_Base_Calculo_ICMS_ST { get; set; }

        /// <summary>
        /// Entradas e/ou Aquisições com isenção no ICMS
        /// </summary>
        public decimal? Entradas_Saidas_Isenta { get; set; }

        /// <summary>
        /// Outras Entradas/Aquisições Isentas ou de Alíquota "Zero"
        /// </summary>
        public decimal? Outras_Entradas_Isentas { get; set; }

        /// <summary>
        /// Valor de Base de Cálculo de retenção de ICMS sobre Serviços de Transporte
        /// </summary>
        public decimal? Valor_Transporte_Base { get; set; }

        /// <summary>
        /// Código de Ressarcimento de imposto
        /// </summary>
        public int? Codigo_Ressarcimento { get; set; }

        /// <summary>
        /// Valor das Mercadorias (Produtos, bens ou serviços tributados isentos ou não tributados)
        /// </summary>
        public decimal? Valor_Produtos { get; set; }

        /// <summary>
        /// Município de Origem (Estado/Município) 
        /// </summary>
        public int? Municipio_Origem { get; set; }

        /// <summary>
        /// Situação da Nota
        /// </summary>
        public SituacaoNota? Situacao_Nota { get; set; }

        /// <summary>
        /// Situação tributária
        /// </summary>
        public int? Codigo_Situacao_Tributaria { get; set; }

        /// <summary>
        /// Sub-SÉrie
        /// </summary>
        public int? Sub_Serie { get; set; }

        /// <summary>
        /// Inscrição Estadual do Fornecedor (na situação EPeF)
        /// </summary>
        public string Inscricao_Estadual_Fornecedor { get; set; }

        /// <summary>
        /// Inscrição Municipal do Fornecedor (na situação EPeF)
        /// </summary>
        public string Inscricao_Municipal_Fornecedor { get; set; }

        /// <summary>
        /// Código de operação da prestação de serviço
        /// </summary>
        public string Codigo_Operacao_Prestacao { get; set; }

        /// <summary>
        /// Valor Deduzido da Receita Tributável
        /// </summary>
        public decimal? Valor_Deduzido_Receita_Tributavel { get; set; }

        /// <summary>
        /// Competência
        /// </summary>
        public DateTime? Competencia { get; set; }

        /// <summary>
        /// Operação
        /// </summary>
        public int? Operacao { get; set; }

        /// <summary>
        /// Número do Parecer Fiscal
        /// </summary>
        public string Numero_Parecer_Fiscal { get; set; }

        /// <summary>
        /// Data do Parecer Fiscal
        /// </summary>
        public DateTime? Data_Parecer_Fiscal { get; set; }

        /// <summary>
        /// Número da Declaração de Importação
        /// </summary>
        public string Numero_Declaracao_Importacao { get; set; }

        /// <summary>
        /// Possui benefício fiscal
        /// </summary>
        public bool? Possui_Beneficio_Fiscal { get; set; }

        /// <summary>
        /// Chave da NFe
        /// </summary>
        public string Chave_NFe { get; set; }

        /// <summary>
        /// Código de Recolhimento do FETHAB
        /// </summary>
        public string Codigo_Recolhimento_FETHAB { get; set; }

        /// <summary>
        /// Responsável pelo FETHAB
        /// </summary>
        public ResponsavelFETHAB? Responsavel_FETHAB { get; set; }

        /// <summary>
        /// CFOP do documento fiscal
        /// </summary>
        public int? CFOP_Documento_Fiscal { get; set; }

        /// <summary>
        /// Tipo de CTe
        /// </summary>
        public TipoCTe? Tipo_CTe { get; set; }

        /// <summary>
        /// CTe Referência
        /// </summary>
        public string CTe_Referencia { get; set; }

        /// <summary>
        /// Modalidade de Importação
        /// </summary>
        public ModalidadeImportacao? Modalidade_Importacao { get; set; }

        /// <summary>
        /// Código da Informação Complementar do Documento
        /// </summary>
        public int? Codigo_Informacao_Complementar { get; set; }

        /// <summary>
        /// Informação Complementar do Documento
        /// </summary>
        public string Informacao_Complementar { get; set; }

        /// <summary>
        /// Classe de Consumo
        /// </summary>
        public int? Classe_Consumo { get; set; }

        /// <summary>
        /// Tipo de Ligação
        /// </summary>
        public int? Tipo_Ligacao { get; set; }

        /// <summary>
        /// Grupo de Tensão
        /// </summary>
        public int? Grupo_Tensao { get; set; }

        /// <summary>
        /// Tipo de Assinante
        /// </summary>
        public int? Tipo_Assinante { get; set; }

        /// <summary>
        /// Consumo de KWH
        /// </summary>
        public int? KWH_Consumido { get; set; }

        /// <summary>
        /// Valor Fornecido/Consumido
        /// </summary>
        public decimal? Valor_Fornecido_Consumido { get; set; }

        /// <summary>
        /// Valor Cobrado de Terceiros
        /// </summary>
        public decimal? Valor_Cobrado_Terceiros { get; set; }

        /// <summary>
        /// Código de Tipo de Documento Importação
        /// </summary>
        public TipoDocumentoImportacao? Tipo_Documento_Importacao { get; set; }

        /// <summary>
        /// Número do Ato de Concessão do Drawback
        /// </summary>
        public string Numero_Ato_Drawback { get; set; }

        /// <summary>
        /// Código da Natureza Frete Para Contribuições PIS/COFINS
        /// </summary>
        public NaturezaFretePISCOFINS? Natureza_Frete_PIS_COFINS { get; set; }

        /// <summary>
        /// CST do PIS e COFINS
        /// </summary>
        public int? CST_PIS_COFINS { get; set; }

        /// <summary>
        /// Código da Base de Apuração de Crédito de PIS/COFINS
        /// </summary>
        public BaseCreditoPISCOFINS? Base_Credito_PIS_COFINS { get; set; }

        /// <summary>
        /// Valor das Prestações de Serviços
        /// </summary>
        public decimal? Valor_Servicos_PIS_COFINS { get; set; }

        /// <summary>
        /// Base de Cálculo do PIS e COFINS
        /// </summary>
        public decimal? Base_Calculo_PIS_COFINS { get; set; }

        /// <summary>
        /// Alíquota do PIS
        /// </summary>
        public decimal? Aliquota_PIS { get; set; }

        /// <summary>
        /// Alíquota da COFINS
        /// </summary>
        public decimal? Aliquota_COFINS { get; set; }

        /// <summary>
        /// Chave da NFSe
        /// </summary>
        public string Chave_NFSe { get; set; }

        /// <summary>
        /// Número do processo ou ato concessório
        /// </summary>
        public string Numero_Processo_Ato { get; set; }

        /// <summary>
        /// Código da Origem do Processo
        /// </summary>
        public OrigemProcesso? Origem_Processo { get; set; }

        /// <summary>
        /// Data da Escrituração
        /// </summary>
        public DateTime? Data_Escrituracao { get; set; }

        /// <summary>
        /// CFPS(Codigo de natureza de operações de prestação de serviços de transporte)
        /// </summary>
        public int? CFPS { get; set; }

        /// <summary>
        /// Natureza de Receita do PIS e COFINS
        /// </summary>
        public int? Natureza_Receita_PIS_COFINS { get; set; }

        /// <summary>
        /// CST do IPI
        /// </summary>
        public CSTIPI? CST_IPI { get; set; }

        /// <summary>
        /// Lançamentos A T_SCP
        /// </summary>
        public int? Lancamentos_SCP { get; set; }

        /// <summary>
        /// Tipo de Serviços de Transportes
        /// </summary>
        public TipoServico? Tipo_Servico { get; set; }

        /// <summary>
        /// Município de Destino de Ocorrência do Fato Gerador - [ Estado/Município ]
        /// </summary>
        public int? Municipio_Destino { get; set; }

        /// <summary>
        /// Pedágio
        /// </summary>
        public decimal? Pedagio { get; set; }

        /// <summary>
        /// Valor de IPI
        /// </summary>
        public decimal? Valor_IPI { get; set; }

        /// <summary>
        /// ICMS-ST
        /// </summary>
        public decimal? ICMS_ST { get; set; }

        /// <summary>
        /// Classificação dos Serviços EFD-Reinf
        /// </summary>
        public ClassificacaoServicosEFDReinf? Classificacao_Servicos_EFD_Reinf { get; set; }

        /// <summary>
        /// Indicativo de Prestação Serviço Obra Construção Civil EFD-Reinf
        /// </summary>
        public IndicativoPrestacaoServicoEFDReinf? Indicativo_Prestacao_Servico_EFD_Reinf { get; set; }

        /// <summary>
        /// Número do Documento de Arrecadação
        /// </summary>
        public string Numero_Documento_Arrecadacao
        {
            get { return _numero_documento_arrecadacao; }
            // Values longer than 255 characters keep only their first 255 characters; a
            // 300-character value is stored as its first 255. Null stays null, and shorter values
            // are stored unchanged.
            set { _numero_documento_arrecadacao = (value == null ? null : (value.Length > 255 ? value.Substring(0, 255) : value)); }
        }

        /// <summary>
        /// Tipo de Título
        /// </summary>
        public TipoTitulo? Tipo_Titulo { get; set; }

        public string Identificacao
        {
            get { return _identificacao; }
            // Same 255-character cap and null handling as Numero_Documento_Arrecadacao.
            set { _identificacao = (value == null ? null : (value.Length > 255 ? value.Substring(0, 255) : value)); }
        }

        public decimal? ICMS_Desonerado { get; set; }

        public decimal? IPI_Devolucao { get; set; }

        public List<Registro_1010> Registros_1010
        {
            get { return mvarRegistros_1010; }
        }

        public List<Registro_1015> Registros_1015
        {
            get { return mvarRegistros_1015; }
        }

        public List<Registro_1020> Registros_1020
        {
            get { return mvarRegistros_1020; }
        }

        public List<Registro_1030> Registros_1030
        {
            get { return mvarRegistros_1030; }
        }

        public List<Registro_1040> Registros_1040
        {
            get { return mvarRegistros_1040; }
        }

        public List<Registro_1060> Registros_1060
        {
            get { return mvarRegistros_1060; }
        }

        public List<Registro_1070> Registros_1070
        {
            get { return mvarRegistros_1070; }
        }

        public List<Registro_1081> Registros_1081
        {
            get { return mvarRegistros_1081; }
        }

        public List<Registro_1082> Registros_1082
        {
            get { return mvarRegistros_1082; }
        }

        public List<Registro_1083> Registros_1083
        {
            get { return mvarRegistros_1083; }
        }

        public List<Registro_1084> Registros_1084
        {
            get { return mvarRegistros_1084; }
        }

        public List<Registro_1090> Registros_1090
        {
            get { return mvarRegistros_1090; }
        }

        public List<Registro_1097> Registros_1097
        {
            get { return mvarRegistros_1097; }
        }

        public List<Registro_1200> Registros_1200
        {
            get { return mvarRegistros_1200; }
        }

        public List<Registro_1300> Registros_1300
        {
            get { return mvarRegistros_1300; }
        }

        public List<Registro_1500> Registros_1500
        {
            get { return mvarRegistros_1500; }
        }

        /// <summary>
        /// Returns "S" for true, "N" for false and an empty field for null.
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            if (valor.HasValue)
            {
                return valor.Value ? "S" : "N";
            }
            return "";
        }

        /// <summary>
        /// Maps each member to the single letter written in the line.
        /// </summary>
        private string ConverterModalidadeFreteParaString(ModalidadeFrete? modalidade)
        {
            if (!modalidade.HasValue)
                return "";

            switch (modalidade.Value)
            {
                case ModalidadeFrete.CIF: return "C";
                case ModalidadeFrete.FOB: return "F";
                case ModalidadeFrete.SemFrete: return "S";
                case ModalidadeFrete.Terceiros: return "T";
                case ModalidadeFrete.TransporteProprioRemetente: return "R";
                case ModalidadeFrete.TransporteProprioDestinatario: return "D";
                default: return "";
            }
        }

        private string ConverterEmitenteNotaFiscalParaString(EmitenteNotaFiscal? emitente)
        {
            if (!emitente.HasValue)
                return "";

            switch (emitente.Value)
            {
                case EmitenteNotaFiscal.Proprio: return "P";
                case EmitenteNotaFiscal.Terceiros: return "T";
                default: return "";
            }
        }

        private string ConverterFatoGeradorParaString(FatoGerador? fato)
        {
            if (!fato.HasValue)
                return "";

            switch (fato.Value)
            {
                case FatoGerador.Emissao: return "E";
                case FatoGerador.Pagamento: return "P";
                default: return "";
            }
        }

        private string ConverterResponsavelFETHABParaString(ResponsavelFETHAB? responsavel)
        {
            if (!responsavel.HasValue)
                return "";

            switch (responsavel.Value)
            {
                case ResponsavelFETHAB.Empresa: return "E";
                case ResponsavelFETHAB.Cliente: return "C";
                default: return "";
            }
        }

        /// <summary>
        /// Returns an empty field for null, so a missing amount leaves the field blank rather than
        /// writing "0,00".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";

            // The pt-BR culture makes the decimal separator a comma, and the "F" format adds no
            // thousands separator. With two places, 1234.5 becomes "1234,50" and 1234567 becomes
            // "1234567,00". Values with more decimals are rounded to casasDecimais. Because the
            // culture is fixed here, the thread culture does not affect amounts.
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }

        public override string ToString()
        {
            // The line opens with "|", and every field appends its own trailing "|". An empty
            // record therefore still has all separators, and each field's position is fixed by the
            // order of these statements. Inserting, removing or reordering a statement shifts
            // every field after it.
            string linha = "|";

            // Campos principais
            linha += Identificacao_Registro + "|";
            // An empty, null or unmapped species code is written as "0", not as an empty field.
            // Any code that ObterCodiEsp does not recognise therefore still produces a value in
            // this position.
            linha += (ObterCodiEsp(Tab_Codigo_Especie)?.ToString() ?? "0") + "|";
            // Text fields are appended as they are, and null becomes an empty field. A value that
            // contains "|" would split into extra fields and misalign the rest of the line.
            linha += Inscricao_Fornecedor + "|";
            linha += (Codigo_Exclusao_DIEF?.ToString() ?? "") + "|";
            linha += (Codigo_Acumulador?.ToString() ?? "") + "|";
            linha += (CFOP?.ToString() ?? "") + "|";
            linha += (Segmento?.ToString() ?? "") + "|";
            linha += (Numero_Documento?.ToString() ?? "") + "|";
            linha += Serie + "|";
            linha += (Numero_Documento_Final?.ToString() ?? "") + "|";
            // In a custom date format, "/" stands for the culture's date separator, so the dates
            // are written under the invariant culture to keep the slashes whatever the thread
            // culture. The same applies to every other "dd/MM/yyyy" field in this method.
            linha += (Data_Entrada?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? "") + "|";
            linha += (Data_Emissao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? "") + "|";
            linha += FormatarDecimal(Valor_Contabil, 2) + "|";
            linha += FormatarDecimal(Valor_Exclusao_DIEF, 2) + "|";
            linha += Observacao + "|";
            // The letter converters write one letter per member; for example, FOB is written as
            // "F". They write an empty field for null and for any number that matches no member.
            linha += ConverterModalidadeFreteParaString(Modalidade_Frete) + "|";
            linha += ConverterEmitenteNotaFiscalParaString(Emitente_Nota_Fiscal) + "|";
            linha += (CFOP_Estendido?.ToString() ?? "") + "|";
            linha += (Codigo_Transferencia_Credito?.ToString() ?? "") + "|";
            linha += Codigo_Recolhimento_ISS_Retido + "|";
            linha += Codigo_Recolhimento_IRRF + "|";
            linha += (Codigo_Observacao?.ToString() ?? "") + "|";
            linha += (Data_Visto_Transferencia_Credito?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? "") + "|";
            linha += ConverterFatoGeradorParaString(Fato_Gerador_CRF) + "|";
            linha += ConverterFatoGeradorParaString(Fato_Gerador_IRRF) + "|";
            // A value of exactly zero is written as a bare "0" instead of "0,00". Only frete,
            // seguro and despesas get this rule. A null value fails the comparison and falls
            // through to FormatarDecimal, which returns an empty field, so a null amount and a
            // zero amount still produce different output.
            linha += (Valor_Frete == 0 ? "0|" : FormatarDecimal(Valor_Frete, 2) + "|");
            // Same rule as for frete: zero is written as "0", null as an empty field, and any
            // other amount with two decimal places.
            linha += (Valor_Seguro == 0 ? "0|" : FormatarDecimal(Valor_Seguro, 2) + "|");
            // Same rule as for frete: zero is written as "0", null as an empty field, and any
            // other amount with two decimal places.
            linha += (Valor_Despesas == 0 ? "0|" : FormatarDecimal(Valor_Despesas, 2) + "|");
            linha += FormatarDecimal(Valor_PIS, 2) + "|";
            linha += (Codigo_Antecipacao_Tributaria?.ToString() ?? "") + "|";
            linha += FormatarDecimal(Valor_COFINS, 2) + "|";
            linha += FormatarDecimal(Valor_DARE, 2) + "|";
            linha += FormatarDecimal(Aliquota_DARE, 2) + "|";
            // This field is an int, so it is written as a whole number with no comma and no
            // decimal places, unlike the decimal amounts around it.
            linha += (Valor_Base_Calculo_ICMS_ST?.ToString() ?? "") + "|";
            linha += FormatarDecimal(Entradas_Saidas_Isenta, 2) + "|";
            linha += FormatarDecimal(Outras_Entradas_Isentas, 2) + "|";
            linha += FormatarDecimal(Valor_Transporte_Base, 2) + "|";
            linha += (Codigo_Ressarcimento?.ToString() ?? "") + "|";
            linha += FormatarDecimal(Valor_Produtos, 2) + "|";
            linha += (Municipio_Origem?.ToString() ?? "") + "|";
            // Enums without a letter converter are written as their numeric value; for example,
            // DocumentoCancelado is written as "2". A number cast into the enum that matches no
            // member is also written as that number.
            linha += (((int?)Situacao_Nota)?.ToString() ?? "") + "|";
            linha += (Codigo_Situacao_Tributaria?.ToString() ?? "") + "|";
            linha += (Sub_Serie?.ToString() ?? "") + "|";
            linha += Inscricao_Estadual_Fornecedor + "|";
            linha += Inscricao_Municipal_Fornecedor + "|";
            linha += Codigo_Operacao_Prestacao + "|";
            linha += FormatarDecimal(Valor_Deduzido_Receita_Tributavel, 2) + "|";
            linha += (Competencia?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? "") + "|";
            linha += (Operacao?.ToString() ?? "") + "|";
            linha += Numero_Parecer_Fiscal + "|";
            linha += (Data_Parecer_Fiscal?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? "") + "|";
            linha += Numero_Declaracao_Importacao + "|";
            // Written as "S", "N" or an empty field.
            linha += ConverterBooleanParaString(Possui_Beneficio_Fiscal) + "|";
            linha += Chave_NFe + "|";
            linha += Codigo_Recolhimento_FETHAB + "|";
            linha += ConverterResponsavelFETHABParaString(Responsavel_FETHAB) + "|";
            linha += (CFOP_Documento_Fiscal?.ToString() ?? "") + "|";
            linha += (((int?)Tipo_CTe)?.ToString() ?? "") + "|";
            linha += CTe_Referencia + "|";
            linha += (((int?)Modalidade_Importacao)?.ToString() ?? "") + "|";
            linha += (Codigo_Informacao_Complementar?.ToString() ?? "") + "|";
            linha += Informacao_Complementar + "|";
            linha += (Classe_Consumo?.ToString() ?? "") + "|";
            linha += (Tipo_Ligacao?.ToString() ?? "") + "|";
            linha += (Grupo_Tensao?.ToString() ?? "") + "|";
            linha += (Tipo_Assinante?.ToString() ?? "") + "|";
            linha += (KWH_Consumido?.ToString() ?? "") + "|";
            linha += FormatarDecimal(Valor_Fornecido_Consumido, 2) + "|";
            linha += FormatarDecimal(Valor_Cobrado_Terceiros, 2) + "|";
            linha += (((int?)Tipo_Documento_Importacao)?.ToString() ?? "") + "|";
            linha += Numero_Ato_Drawback + "|";
            linha += (((int?)Natureza_Frete_PIS_COFINS)?.ToString() ?? "") + "|";
            linha += (CST_PIS_COFINS?.ToString() ?? "") + "|";
            linha += (((int?)Base_Credito_PIS_COFINS)?.ToString() ?? "") + "|";
            linha += FormatarDecimal(Valor_Servicos_PIS_COFINS, 2) + "|";
            linha += FormatarDecimal(Base_Calculo_PIS_COFINS, 2) + "|";
            linha += FormatarDecimal(Aliquota_PIS, 2) + "|";
            linha += FormatarDecimal(Aliquota_COFINS, 2) + "|";
            linha += Chave_NFSe + "|";
            linha += Numero_Processo_Ato + "|";
            linha += (((int?)Origem_Processo)?.ToString() ?? "") + "|";
            linha += (Data_Escrituracao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) ?? "") + "|";
            linha += (CFPS?.ToString() ?? "") + "|";
            linha += (Natureza_Receita_PIS_COFINS?.ToString() ?? "") + "|";
            linha += (((int?)CST_IPI)?.ToString() ?? "") + "|";
            linha += (Lancamentos_SCP?.ToString() ?? "") + "|";
            linha += (((int?)Tipo_Servico)?.ToString() ?? "") + "|";
            linha += (Municipio_Destino?.ToString() ?? "") + "|";
            linha += FormatarDecimal(Pedagio, 2) + "|";
            linha += FormatarDecimal(Valor_IPI, 2) + "|";
            linha += FormatarDecimal(ICMS_ST, 2) + "|";
            // The full numeric code is written; for example, LimpezaConservacao is written as
            // "100000001".
            linha += (((int?)Classificacao_Servicos_EFD_Reinf)?.ToString() ?? "") + "|";
            linha += (((int?)Indicativo_Prestacao_Servico_EFD_Reinf)?.ToString() ?? "") + "|";
            // This value was already capped at 255 characters by its setter.
            linha += Numero_Documento_Arrecadacao + "|";
            linha += (((int?)Tipo_Titulo)?.ToString() ?? "") + "|";
            // This value was already capped at 255 characters by its setter.
            linha += Identificacao + "|";
            linha += FormatarDecimal(ICMS_Desonerado, 2) + "|";
            linha += FormatarDecimal(IPI_Devolucao, 2) + "|";

            // Only this record's own fields are written. The child records held in the Registros_
            // lists are not part of this line and must be written separately.
            return linha;
        }
    }
}
