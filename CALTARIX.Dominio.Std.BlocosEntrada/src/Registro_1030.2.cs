using System;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// # Lançamentos extras podem ser utilizados para comprovação fiscal nas fiscalizações da SEFAZ/SC. 
    /// Este registro é utilizado para detalhar o que o contribuinte está importando como entrada. 
    /// Ex: Lançamento por Cupom Fiscal.
    /// </summary>
    /// <remarks>
    /// # Lançamentos extras podem ser utilizados para comprovação fiscal nas fiscalizações da SEFAZ/SC. 
    /// Este registro é utilizado para detalhar o que o contribuinte está importando como entrada. 
    /// Ex: Lançamento por Cupom Fiscal.
    /// </remarks>
    public class Registro_1030
    {
        /// <summary>
        /// Indica o valor e tipo de referência usado como base de cálculo do ICMS-ST
        /// Descrição
        /// Númerico, tamanho: 1
        /// Valores possíveis:
        /// 
        /// 0 = Tabelado
        /// 1 = Negativa
        /// 2 = Positiva
        /// 3 = Neutra
        /// 4 = Margem de Valor Agregado
        /// 5 = Pauta
        /// </summary>
        public enum ReferenciaBaseCalculo
        {
            Tabelado = 0,
            Negativa = 1,
            Positiva = 2,
            Neutra = 3,
            MargemValorAgregado = 4,
            Pauta = 5,
        }

        /// <summary>
        /// Código do tipo de base de crédito presente na tabela padrão #
        /// </summary>
        public enum BaseCredito
        {
            /// <summary>
            /// No value is assigned after the first member, so each member is one more than the one
            /// before it. Inserting or reordering members shifts every later code.
            /// </summary>
            AquisicaoBensRevenda = 1,
            AquisicaoBensInsumo,
            AquisicaoServicosInsumo,
            EnergiaEletricaTermica,
            AluguelPredios,
            AluguelMaquinasEquipamentos,
            ArmazenagemMercadoriaFrete,
            ContraprestacoesArrendamento,
            MaquinasEquipamentosDepreciacao,
            MaquinasEquipamentosAquisicao,
            AmortizacaoEdificacoesBenfeitorias,
            DevolucaoVendasNaoCumulativa,
            OutrasOperacoesCredito,
            TransporteCargas,
            AtividadeImobiliariaCustoIncorrido,
            AtividadeImobiliariaCustoOrcado,
            PrestacaoServicosLimpeza,
            EstoqueAberturaBens
        }

        /// <summary>
        /// Especifica o código do tipo do veículo presente na tabela padrão #
        /// Descrição
        /// Numérico, tamanho: 1
        /// Valores possíveis:
        /// 1 - Táxi
        /// 3 - Produtor Agropecuário
        /// 4 - Frotista/Locadora
        /// 5 - Diplomático Consular
        /// 6 - Utilitários - Amazônia Ocidental
        /// 7 - SUFRAMA
        /// 8 - Venda Órgão Público
        /// 9 - Outros
        /// 10 - Deficiente Condutos
        /// 11 - Deficiente Não Condutor
        /// 12 - Órgão de Fomento Agropecuário
        /// 90 - Solicitado Fisco
        /// </summary>
        public enum CodigoTipo
        {
            Taxi = 1,
            ProdutorAgropecuario = 3,
            FrotistaLocadora = 4,
            DiplomaticoConsular = 5,
            UtilitariosAmazoniaOcidental = 6,
            SUFRAMA = 7,
            VendaOrgaoPublico = 8,
            Outros = 9,
            DeficienteCondutos = 10,
            DeficienteNaoCondutor = 11,
            OrgaoFomentoAgropecuario = 12,
            SolicitadoFisco = 90
        }

        /// <summary>
        /// Campo indica o tipo de operação do veículo presente na tabela padrão #
        /// Descrição
        /// Alfanumérico, tamanho: 1
        /// Valores possíveis:
        /// 0 - Concessionária
        /// 1 - Faturamento
        /// 2 - Venda
        /// 99 - Outras
        /// </summary>
        public enum TipoOperacaoVeiculo
        {
            Concessionaria = 0,
            Faturamento = 1,
            Venda = 2,
            Outras = 99,
        }

        /// <summary>
        /// Written as its number in the line: 1 or 2, or empty when not set.
        /// </summary>
        public enum TipoLancamento
        {
            /// <summary>
            /// Produto vinculado a nota fiscal
            /// </summary>
            ProdutoVinculadoNota = 1,
            
            /// <summary>
            /// Lançamento extra
            /// </summary>
            LancamentoExtra = 2,
        }

        /// <summary>
        /// Backing field for Identificador, so the setter can cap it at 60 characters.
        /// </summary>
        private string _identificador;

        /// <summary>
        /// Identificação Registro 1030. Valor padrão: "1030".
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1030";

        /// <summary>
        /// Código do Item Informado na Apuração da Nota
        /// 
        /// Alfanumérico, Obrigatório, Tamanho: 30
        /// </summary>
        public string Codigo_Produto { get; set; }

        /// <summary>
        /// Quantidade em Unidade do Item Comercializado
        /// 
        /// Decimal, Obrigatório, Tamanho: 15,2
        /// </summary>
        public decimal? Quantidade { get; set; }

        /// <summary>
        /// Valor Total da Quantidade do Item Multiplicada pelo Valor Unitário
        /// 
        /// Decimal, Obrigatório, Tamanho: 15,2
        /// </summary>
        public decimal? Valor_Total { get; set; }

        /// <summary>
        /// Valor Total do IPI do Item
        /// 
        /// Decimal, Obrigatório, Tamanho: 15,2
        /// </summary>
        public decimal? Valor_IPI { get; set; }

        /// <summary>
        /// Base de Cálculo do Item
        /// 
        /// Decimal, Obrigatório, Tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo { get; set; }

        /// <summary>
        /// C(Cupom), 1 – Produto vinculado a nota fiscal, 2 - Lançamento extra. Não obrigatório.
        /// Alfanumérico, tamanho: variável
        /// </summary>
        public TipoLancamento? Tipo_Lancamento { get; set; }

        /// <summary>
        /// Data da saída/geração do documento fiscal de acordo com o tipo de lançamento
        /// </summary>
        public DateTime? Data { get; set; }

        /// <summary>
        /// Número de identificação da Declaração de Importação. Não obrigatório.
        /// Alfanumérico, tamanho: variável
        /// </summary>
        public string Numero_DI { get; set; }

        /// <summary>
        /// Código da Situação Tributária do Item.
        /// 
        /// Numérico, Obrigatório, Tamanho: Variável
        /// 
        /// @list {Para ICMS (Com média e Fora), consultar os Códigos de Situação Tributária do ICMS}
        /// @list {Para IPI, consultar os Códigos de Situação Tributária do IPI}
        /// @list {Para ISS e ISS Fixo, consultar os Códigos de Situação Tributária do ISS}
        /// @list {Para COFINS, consultar os Códigos de Situação Tributária do PIS/PASEP e COFINS}
        /// @list {Para PIS, consultar os Códigos de Situação Tributária do PIS/PASEP e COFINS}
        /// </summary>
        public int? Codigo_Situacao_Tributaria { get; set; }

        /// <summary>
        /// 12 Valor Bruto do Produto
        /// Valor Total da Quantidade do Item Multiplicada pelo Valor Unitário sem Desconto
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Bruto_Produto { get; set; }

        /// <summary>
        /// Valor de Desconto do Produto
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Desconto { get; set; }

        /// <summary>
        /// Base de Cálculo do ICMS
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo_ICMS { get; set; }

        /// <summary>
        /// Base de Cálculo do ICMS_ST
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo_ICMS_ST { get; set; }

        /// <summary>
        /// Alíquota do ICMS
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? Aliquota_ICMS { get; set; }

        /// <summary>
        /// #Indica se o item é incentivado
        /// S (Sim), N (Não) | Opcional, Tamanho: 1
        /// </summary>
        public bool? Produto_Incentivado { get; set; }

        /// <summary>
        /// Tipo de Apuração do Código do Produto
        /// 
        /// Numérico, opcional, tamanho: 1
        /// 
        /// 1 - Quando o produto estiver escriturado no inventário, considerar a média aritmética do valor por ele constante em cada período de apuração (mensal);
        /// 2 - Quando o produto não estiver inventariado, mas estiver contabilmente registrado pela inclusão em estoque na conta “Mercadorias”, considerar a média aritmética ponderada do valor médio apurado ao longo do ano, pelo contribuinte, mediante a aplicação de critério que corresponda com maior exatidão a variação efetivamente ocorrida em suas existências em cada período de apuração (mensal) de tributos internos. A utilização desse valor deve alcançar todos os períodos da vigência da carga média e a opção por esse valor deve ser adotada durante um ano, na primeira declaração de carga média transmitida no ano calendário, como se segue:
        /// Janeiro e fevereiro – maior valor entre a média do mês anterior e do período de janeiro a fevereiro do ano em curso;
        /// De março a dezembro – média do período de janeiro ao mês anterior.
        /// 3 - Produto inventariado, mas utilizado como insumo;
        /// 4 - Produto não inventariado e não incorporado contabilmente como "Mercadorias";
        /// 5 - Aplicação o disposto no artigo 177 do RICMS-SC/2001, para produtos ou serviços similares;
        /// </summary>
        public int? Codigo_Apuracao { get; set; }

        /// <summary>
        /// Valor do frete
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Frete { get; set; }

        /// <summary>
        /// Valor do seguro
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Seguro { get; set; }

        /// <summary>
        /// Valor de outras despesas acessórias
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Despesas_Acessorias { get; set; }

        /// <summary>
        /// Quantidade de Gasolina no Item
        /// Decimal, opcional, tamanho: 15,3
        /// </summary>
        public decimal? Quantidade_Gasolina { get; set; }

        /// <summary>
        /// Valor do ICMS lançado na nota fiscal
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_ICMS { get; set; }

        /// <summary>
        /// Valor do ICMS_ST lançado na nota fiscal
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_SUBTRI { get; set; }

        /// <summary>
        /// Valor do Isentas para entendimento no IPI
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Isentas_IPI { get; set; }

        /// <summary>
        /// Valor Outras para entendimento no IPI
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Outras_IPI { get; set; }

        /// <summary>
        /// Percentual de ICMS Próprio, deve ser informado quando é utilizado de base a MVA sem ajuste
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? ICMS_NFP { get; set; }

        /// <summary>
        /// Valor Unitário do Item
        /// Decimal, opcional, tamanho: 15,6
        /// </summary>
        public decimal? Valor_Unitario { get; set; }

        /// <summary>
        /// Percentual de ICMS ST, utilizado quando o produto possui substituição tributária.
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? Aliquota_Substituicao_Tributaria { get; set; }

        /// <summary>
        /// Código de Tributação do IPI
        /// 
        /// Numérico, Opcional, Tamanho: 2
        /// 
        /// Exclusiva para TIPO_NOTA 1 ou 12 e operação de import (origem RE) ou operação e saída (origem SA)
        /// Valores possíveis:
        /// 
        /// 0 -> IPI pelo Valor
        /// 1 -> IPI pela Quantidade
        /// 2 -> IPI pela Vendida
        /// 3 -> IPI Pauta Não Proporcional
        /// 4 -> IPI por Assinatura
        /// 5 -> IPI Pauta Proporcional
        /// 6 -> IPI ST-A1
        /// 7 -> IPI ST-B
        /// 8 -> IPI ST-UC
        /// 9 -> IPI ST-A
        /// 10 -> IPI Proporcional
        /// 11 -> IPI ST-De Faz_A
        /// 12 -> IPI ST-De Faz_AX
        /// 13 -> IPI ST-De Faz_AX1
        /// 14 -> IPI ST-De Faz_AX2
        /// 15 -> IPI ST-De Faz_AX3
        /// 16 -> IPI ST-De Faz_AY
        /// 17 -> IPI ST-De Faz_AZ
        /// 66 -> 66 - Trânsito aduaneiro de mercadoria estrangeira importada e desembaraçada para a ZF, ou para a sua Área de Livre Comércio e despachada sob o regime de manifesto de carga, capataz volante ou conhecimento de transporte, para ser transposta para as declarações de admissão nos regimes aduaneiros especiais de "depósitos alfandegados de mercadorias estrangeiras", de “admissão temporária” ou para a nacionalização nos termos do "caput do artigo 9º do Decreto-lei 288/67", com alterações do Decreto-lei 500/69
        /// </summary>
        public int? Codigo_Tributacao_IPI { get; set; }

        /// <summary>
        /// Alíquota do IPI
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? Aliquota_IPI { get; set; }

        /// <summary>
        /// Base de Cálculo do ISSQN
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo_ISSQN { get; set; }

        /// <summary>
        /// Alíquota do ISSQN
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? Aliquota_ISSQN { get; set; }

        /// <summary>
        /// Valor total do ISSQN – Multiplicar Base de Cálculo* Percentual do ISS presente no 
        /// Item do Serviço da LC 116/03 e da Lei Municipal; devem ser consultados no Link 
        /// Classificação de Serviços – LC 116/03 “http://www.planalto.gov.br/ccivil_03/leis/LCP/Lcp116.htm"
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_ISSQN { get; set; }

        /// <summary>
        /// CFOP da operação/prestação, válido apenas para efeito de cálculo de imposto na DCTFWeb. Não obrigatório. Alfanumérico, tamanho: 4
        /// </summary>
        public string CFOP { get; set; }

        /// <summary>
        /// Série de Fabricação do ECF
        /// Alfanumérico, tamanho: 20
        /// </summary>
        public string Serie_Fabricacao_ECF { get; set; }

        /// <summary>
        /// Alíquota do PIS
        /// Decimal, opcional, tamanho: 5,4
        /// </summary>
        public decimal? Aliquota_PIS { get; set; }

        /// <summary>
        /// Valor do PIS
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_PIS { get; set; }

        /// <summary>
        /// Alíquota do COFINS
        /// Decimal, opcional, tamanho: 5,4
        /// </summary>
        public decimal? Aliquota_COFINS { get; set; }

        /// <summary>
        /// Valor do COFINS
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_COFINS { get; set; }

        /// <summary>
        /// Valor Custo Unitário * Quantidade
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Custo_Total_Produto { get; set; }

        /// <summary>
        /// Código que identifica o produto no Cadastro de Operação/Tributação de Produtos para o código DPelo descrito na Tabela 4.3.10. do Sped Fiscal
        /// Numérico, opcional, tamanho: 2
        /// </summary>
        public int? CST_PIS { get; set; }

        /// <summary>
        /// Base de Cálculo do PIS Cumulativo
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo_PIS { get; set; }

        /// <summary>
        /// Código que identifica o produto no Cadastro de Operação/Tributação de Produtos para o código DPelo descrito na Tabela 4.3.10. do SPED – Campo CST_COFINS
        /// Numérico, opcional, tamanho: 2
        /// </summary>
        public int? CST_COFINS { get; set; }

        /// <summary>
        /// Base de Cálculo do COFINS Cumultativo
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo_COFINS { get; set; }

        /// <summary>
        /// Número do chassi de Identificação do Veículo
        /// Alfanumérico, opcional, tamanho: 17
        /// </summary>
        public string Chassi_Veiculo { get; set; }

        /// <summary>
        /// Especifica o tipo de operação do veículo presente na tabela padrão #
        /// 0 - Concessionária
        /// 1 - Faturamento
        /// 2 - Venda
        /// 99 - Outras
        /// </summary>
        public TipoOperacaoVeiculo? Tipo_Operacao_Veiculo { get; set; }

        /// <summary>
        /// Número de Lote do Medicamento
        /// Alfanumérico, opcional, tamanho: 20
        /// </summary>
        public string Lote_Medicamento { get; set; }

        /// <summary>
        /// Quantidade de Itens do Item no Lote do Medicamento
        /// Numérico, opcional, tamanho: 10
        /// </summary>
        public int? Quantidade_Item_Lote_Medicamento { get; set; }

        /// <summary>
        /// Data de Validade do Item do Medicamento
        /// </summary>
        public DateTime? Data_Validade { get; set; }

        /// <summary>
        /// Data da Fabricação do Item do Medicamento
        /// </summary>
        public DateTime? Data_Fabricacao_Medicamento { get; set; }

        /// <summary>
        /// Indica o valor e tipo de referência usado como base de cálculo do ICMS-ST presente na tabela padrão #
        /// Númerico, tamanho: 1
        /// 0 = Tabelado
        /// 1 = Negativa
        /// 2 = Positiva
        /// 3 = Neutra
        /// 4 = Margem de Valor Agregado
        /// 5 = Pauta
        /// </summary>
        public ReferenciaBaseCalculo? Referencia_Base_Calculo { get; set; }

        /// <summary>
        /// Somatório do campo VMED_MAX informado no registro LB2 quando existirem LOTES
        /// Decimal, opcional, tamanho: 18,2
        /// </summary>
        public decimal? Valor_Tabelado_Maximo { get; set; }

        /// <summary>
        /// Número de Série de Fabricação da Arma
        /// Alfanumérico, opcional, tamanho: 20
        /// </summary>
        public string Numero_Serie_Arma { get; set; }

        /// <summary>
        /// Número de Série de Fabricação do Cano
        /// Alfanumérico, opcional, tamanho: 20
        /// </summary>
        public string Numero_Serie_Cano { get; set; }
        
        /// <summary>
        /// Enquadramento do Código de Situação Tributária do IPI.
        /// Alfanumérico, opcional, tamanho: 3
        /// </summary>
        public string Enquadramento_IPI { get; set; }

        /// <summary>
        /// Define que o produto existe fisicamente no contribuinte, por isso será apropriado no inventario
        /// Númerico, opcional, tamanho: 1
        /// 
        /// S (Sim), N (Não)
        /// </summary>
        public bool? Movimentacao_Fisica_Produto { get; set; }

        /// <summary>
        /// Unidade Comercializada na escrita fiscal do Item
        /// Alfanumérico, opcional, tamanho: 6
        /// </summary>
        public string Unidade_Comercializada { get; set; }

        /// <summary>
        /// Complemento de CFOP – Utilizado para carros PCD com motorista e sem motorista, numérico, 
        /// opcional, Tamanho: 2 – 0, 1, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 90 – Cod. do Item no TIT (imprimir em 1030) 
        /// para este campo é obrigatório quando o CFOP for 5102, 5101, 6102 ou 6101, e deve conter valor igual 99
        /// </summary>
        public int? Complemento_CFOP_CAT_17_99 { get; set; }

        /// <summary>
        /// Identificador do tanque utilizado para abastecimento de combustível. Utilizado para Emissão pelo Regime do PDA
        /// Númerico, opcional, tamanho: 1
        /// </summary>
        public int? Tanque_Combustivel { get; set; }

        /// <summary>
        /// Valor contábil
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Contabil_Produto { get; set; }

        /// <summary>
        /// Quantidade Tributada do PIS em Unidade
        /// Decimal, opcional, tamanho: 16,3
        /// </summary>
        public decimal? Quantidade_Tributada_PIS_Unidade { get; set; }

        /// <summary>
        /// Valor por Unidade de PIS Unidade
        /// Decimal, opcional, tamanho: 16,4
        /// </summary>
        public decimal? Valor_Unidade_PIS_Unidade { get; set; }

        /// <summary>
        /// Valor do PIS em Unidade
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_PIS_Unidade { get; set; }

        /// <summary>
        /// Quantidade de COFINS Tributada na Unidade
        /// Decimal, opcional, tamanho: 16,3
        /// </summary>
        public decimal? Quantidade_Tributada_COFINS_Unidade { get; set; }

        /// <summary>
        /// Valor por Unidade de COFINS Unidade
        /// Decimal, opcional, tamanho: 16,4
        /// </summary>
        public decimal? Valor_Unidade_COFINS_Unidade { get; set; }

        /// <summary>
        /// Valor do COFINS Unidade
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_COFINS_Unidade { get; set; }

        /// <summary>
        /// Base de Crédito
        /// Número que indica a base de crédito do item, caso ele seja um item caracterizado como bem de exportação presente na tabela padrão #
        /// Númerico, tamanho: 3
        /// </summary>
        public BaseCredito? Base_Credito { get; set; }

        /// <summary>
        /// Número da Nota/CCF – Caso exista no registro não haverá lançamento de nota de entrada
        /// Numérico, opcional, tamanho: 6
        /// </summary>
        public int? Numero_Nota_Reducao_Z_Cupom_Devolvido { get; set; }

        /// <summary>
        /// Descrição Complementar do Item da Nota de Complementar
        /// Alfanumérico, opcional, tamanho: 120
        /// </summary>
        public string Descricao_Complementar { get; set; }

        /// <summary>
        /// CST do PIS na Nota Devolvida
        /// </summary>
        public int? Nota_Devolvida_CST_PIS { get; set; }

        /// <summary>
        /// CST do COFINS na Nota Devolvida
        /// </summary>
        public int? Nota_Devolvida_CST_COFINS { get; set; }

        /// <summary>
        /// Natureza do Crédito PIS
        /// </summary>
        public int? Vinculo_Credito_PIS { get; set; }

        /// <summary>
        /// Natureza do Crédito de COFINS
        /// </summary>
        public int? Vinculo_Credito_COFINS { get; set; }

        /// <summary>
        /// Valor do PIS a ser excluído da Base de Cálculo do ICMS ST
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Exclusao_PIS { get; set; }

        /// <summary>
        /// Valor do COFINS a ser excluído da Base de ICMS ST
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Exclusao_COFINS { get; set; }

        /// <summary>
        /// Base de Cálculo do ICMS Carga Média
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Base_Calculo_ICMS_Carga_Media { get; set; }

        /// <summary>
        /// Alíquota do ICMS no Cálculo da Carga Média
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? Aliquota_ICMS_Carga_Media { get; set; }

        /// <summary>
        /// Valor do Cálculo do ICMS na Carga Média
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_ICMS_Carga_Media { get; set; }

        /// <summary>
        /// Número de Série da Máquina da Nota/ECF/CCF devolvido – Caso exista no registro não haverá lançamento de nota de entrada no RISETFU
        /// Numérico, opcional, tamanho: 9
        /// </summary>
        public int? Numero_Serie_Maquina_ECF_Devolvido { get; set; }

        /// <summary>
        /// Percentual da Redução da Base de Cálculo do PIS e COFINS
        /// Decimal, opcional, tamanho: 5,2
        /// </summary>
        public decimal? PIS_COFINS_Percentual_Reducao_Base_Calculo { get; set; }

        /// <summary>
        /// Código de Recolhimento do PIS da Nota Devolvida
        /// Numérico, opcional, tamanho: 4
        /// </summary>
        public int? Codigo_Recolhimento_PIS_Nota_Devolvida { get; set; }

        /// <summary>
        /// Código de Recolhimento do COFINS da Nota Devolvida
        /// Numérico, opcional, tamanho: 4
        /// </summary>
        public int? Codigo_Recolhimento_COFINS_Nota_Devolvida { get; set; }

        /// <summary>
        /// Código de Recolhimento do PIS
        /// Numérico, opcional, tamanho: 4
        /// </summary>
        public int? Codigo_Recolhimento_PIS { get; set; }

        /// <summary>
        /// Código de Recolhimento do COFINS
        /// Numérico, opcional, tamanho: 4
        /// </summary>
        public int? Codigo_Recolhimento_COFINS { get; set; }
        
        /// <summary>
        /// Crédito Presumido de PIS
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Credito_Presumido_PIS { get; set; }

        /// <summary>
        /// Crédito Presumido de COFINS
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Credito_Presumido_COFINS { get; set; }
        
        /// <summary>
        /// Base de Cálculo do ICMS_ST AT
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? ICMS_ST_Antecipacao_Total_Base_Calculo { get; set; }

        /// <summary>
        /// Alíquota do ICMS ST AT
        /// Decimal, opcional, tamanho: 5,4
        /// </summary>
        public decimal? ICMS_ST_Antecipacao_Total_Aliquota { get; set; }

        /// <summary>
        /// Valor do ICMS ST AT
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? ICMS_ST_Antecipacao_Total_Valor { get; set; }
        
        /// <summary>
        /// Este indicador identifica o Código de Recolhimento de IPI. Utilizado Somente 
        /// para emissão de notas de entrada com o tipo de apuração informado no campo 
        /// ID_CODIGO_APURACAO igual a 2. Assim será mandado no campo de apuração a 
        /// quantidade desembalada, e este código, como sendo genérico.
        /// 
        /// - 0402: Indústria por desembalagem de produtos sob monopólio da União
        /// - 9999: IPI – Substituição Tributária
        /// </summary>
        public string Codigo_Recolhimento_IPI { get; set; }

        /// <summary>
        /// Written as a plain integer with no padding, so any leading zeros are lost.
        /// </summary>
        public int? Codigo_CEST { get; set; }

        /// <summary>
        /// Base de Cálculo do ICMS ST retido na saída deste item, caso ele tenha saído de um contribuinte com ST retido
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? ICMS_ST_Retido_Base_Calculo { get; set; }

        /// <summary>
        /// Valor do ICMS-ST retido na saída deste item, caso ele tenha saído de um contribuinte com ST retido
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? ICMS_ST_Retido_Valor { get; set; }

        /// <summary>
        /// Define se o XML possui a TAG de ICMS-ST retido utilizada para informar qual o valor do retido na venda anterior
        /// Númerico, tamanho: 1
        /// 
        /// S (Sim), N (Não)
        /// </summary>
        public bool? ICMS_ST_Retido_Possui_Tag_XML { get; set; }

        /// <summary>
        /// Identificador único de itens utilizado para permitir o vínculo com outros blocos do SPED, como o Bloco H – Inventário Físico, quando ocorrer o inventário dos produtos em determinado momento
        /// Alfanumérico, opcional, tamanho: 60
        /// </summary>
        public string Identificador
        {
            get => _identificador;
            // Keeps at most the first 60 characters; null prints as an empty field.
            set => _identificador = value?.Length > 60 ? value.Substring(0, 60) : value;
        }
        
        /// <summary>
        /// Valor de ICMS Próprio para Notas com Origem Emissão em Regimes/Tipo de Operação/Fora/CRT Múltiplas/Desonerado etc
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? ICMS_Proprio_Substituto_Valor { get; set; }
        
        /// <summary>
        /// Valor do ICMS Desonerado, Origens: AB,SA,SN,EF/Etc
        /// Decimal, opcional, tamanho: 15,2
        /// </summary>
        public decimal? Valor_Desonerado { get; set; }

        /// <summary>
        /// Código do tipo do veículo presente na tabela padrão #
        /// 
        /// Valores possíveis:
        /// 
        /// 1 - Táxi
        /// 3 - Produtor Agropecuário
        /// 4 - Frotista/Locadora
        /// 5 - Diplomático Consular
        /// 6 - Utilitários - Amazônia Ocidental
        /// 7 - SUFRAMA
        /// 8 - Venda Órgão Público
        /// 9 - Outros
        /// 10 - Deficiente Condutos
        /// 11 - Deficiente Não Condutor
        /// 12 - Órgão de Fomento Agropecuário
        /// 90 - Solicitado Fisco
        /// </summary>
        public CodigoTipo? Codigo { get; set; }

        /// <summary>
        /// Número que representa campo Código de Detalhamento de IPI pelo fabricante: Numérico, tamanho: 6
        /// </summary>
        public decimal? Codigo_Decimal { get; set; }

        /// <summary>
        /// Quantidade Tributada do ICMS Monofásico FN
        /// </summary>
        public decimal? ICMS_Monofasico_Quantidade_Tributada { get; set; }

        /// <summary>
        /// Alíquota Fixa do ICMS Monofásico FN
        /// </summary>
        public decimal? ICMS_Monofasico_Aliquota_Fixa { get; set; }

        /// <summary>
        /// Valor do Índice ICMS Monofásico FN
        /// </summary>
        public decimal? ICMS_Monofasico_Valor { get; set; }

        /// <summary>
        /// Percentual Único de Diferenciação de Alíquota Interna FN
        /// </summary>
        public decimal? ICMS_Monofasico_FCV { get; set; }
        
        /// <summary>
        /// Turns a flag into "S" for true and "N" for false, and into an empty field when it is
        /// null.
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            return valor == null ? "" : (valor.Value ? "S" : "N");
        }

        /// <summary>
        /// pt-BR fixed-point format with the decimals passed in: 12.3456 with 4 decimals becomes
        /// "12,3456", and rounding happens when the value has more digits than that.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (valor == null) return "";
            return valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR"));
        }

        /// <summary>
        /// The order of fields in this line is the record layout; every later column depends on the
        /// position of the ones before it. Each null field still writes its pipe, so an almost
        /// empty item still produces the full number of columns.
        /// </summary>
        public override string ToString()
        {
            string registro = "|";
            registro += this.Identificacao_Registro + "|";
            registro += this.Codigo_Produto + "|";
            registro += this.FormatarDecimal(Quantidade, 2) + "|";
            registro += this.FormatarDecimal(Valor_Total, 2) + "|";
            registro += this.FormatarDecimal(Valor_IPI, 2) + "|";
            registro += this.FormatarDecimal(Base_Calculo, 2) + "|";
            registro += (int?)this.Tipo_Lancamento + "|";
            // Dates are written as day/month/year, for example 05/03/2024, with the format fixed
            // here. A null date leaves an empty field.
            registro += (this.Data != null ? this.Data.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : null) + "|";
            registro += this.Numero_DI + "|";
            registro += this.Codigo_Situacao_Tributaria + "|";
            registro += this.FormatarDecimal(Valor_Bruto_Produto, 2) + "|";
            registro += this.FormatarDecimal(Valor_Desconto, 2) + "|";
            registro += this.FormatarDecimal(Base_Calculo_ICMS, 2) + "|";
            registro += this.FormatarDecimal(Base_Calculo_ICMS_ST, 2) + "|";
            registro += this.FormatarDecimal(Aliquota_ICMS, 2) + "|";
            registro += this.ConverterBooleanParaString(Produto_Incentivado) + "|";
            registro += this.Codigo_Apuracao + "|";
            registro += this.FormatarDecimal(Valor_Frete, 2) + "|";
            registro += this.FormatarDecimal(Valor_Seguro, 2) + "|";
            registro += this.FormatarDecimal(Valor_Despesas_Acessorias, 2) + "|";
            // Gasoline quantity uses three decimals, unlike the two-decimal quantity near the
            // start of the line.
            registro += this.FormatarDecimal(Quantidade_Gasolina, 3) + "|";
            registro += this.FormatarDecimal(Valor_ICMS, 2) + "|";
            registro += this.FormatarDecimal(Valor_SUBTRI, 2) + "|";
            registro += this.FormatarDecimal(Valor_Isentas_IPI, 2) + "|";
            registro += this.FormatarDecimal(Valor_Outras_IPI, 2) + "|";
            registro += this.FormatarDecimal(ICMS_NFP, 2) + "|";
            // The unit value keeps six decimals, so 1.5 becomes "1,500000".
            registro += this.FormatarDecimal(Valor_Unitario, 6) + "|";
            registro += this.FormatarDecimal(Aliquota_Substituicao_Tributaria, 2) + "|";
            registro += this.Codigo_Tributacao_IPI + "|";
            registro += this.FormatarDecimal(Aliquota_IPI, 2) + "|";
            registro += this.FormatarDecimal(Base_Calculo_ISSQN, 2) + "|";
            registro += this.FormatarDecimal(Aliquota_ISSQN, 2) + "|";
            registro += this.FormatarDecimal(Valor_ISSQN, 2) + "|";
            // A null CFOP prints as an empty field.
            registro += this.CFOP?.ToString() + "|";
            registro += this.Serie_Fabricacao_ECF + "|";
            // PIS and COFINS rates use four decimals, as do the anticipation ST rate and the
            // monophasic ICMS values further down; the other rates use two.
            registro += this.FormatarDecimal(Aliquota_PIS, 4) + "|";
            registro += this.FormatarDecimal(Valor_PIS, 2) + "|";
            registro += this.FormatarDecimal(Aliquota_COFINS, 4) + "|";
            registro += this.FormatarDecimal(Valor_COFINS, 2) + "|";
            registro += this.FormatarDecimal(Custo_Total_Produto, 2) + "|";
            registro += this.CST_PIS + "|";
            registro += this.FormatarDecimal(Base_Calculo_PIS, 2) + "|";
            registro += this.CST_COFINS + "|";
            registro += this.FormatarDecimal(Base_Calculo_COFINS, 2) + "|";
            registro += this.Chassi_Veiculo + "|";
            registro += (int?)this.Tipo_Operacao_Veiculo + "|";
            registro += this.Lote_Medicamento + "|";
            registro += this.Quantidade_Item_Lote_Medicamento + "|";
            registro += (this.Data_Validade != null ? this.Data_Validade.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : null) + "|";
            registro += (this.Data_Fabricacao_Medicamento != null ? this.Data_Fabricacao_Medicamento.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : null) + "|";
            registro += (int?)this.Referencia_Base_Calculo + "|";
            registro += this.FormatarDecimal(Valor_Tabelado_Maximo, 2) + "|";
            registro += this.Numero_Serie_Arma + "|";
            registro += this.Numero_Serie_Cano + "|";
            registro += this.Enquadramento_IPI + "|";
            registro += this.ConverterBooleanParaString(Movimentacao_Fisica_Produto) + "|";
            registro += this.Unidade_Comercializada + "|";
            registro += this.Complemento_CFOP_CAT_17_99 + "|";
            registro += this.Tanque_Combustivel + "|";
            registro += this.FormatarDecimal(Valor_Contabil_Produto, 2) + "|";
            // Per-unit quantities take three decimals and per-unit values take four, following the
            // sizes in the property comments.
            registro += this.FormatarDecimal(Quantidade_Tributada_PIS_Unidade, 3) + "|";
            registro += this.FormatarDecimal(Valor_Unidade_PIS_Unidade, 4) + "|";
            registro += this.FormatarDecimal(Valor_PIS_Unidade, 2) + "|";
            registro += this.FormatarDecimal(Quantidade_Tributada_COFINS_Unidade, 3) + "|";
            registro += this.FormatarDecimal(Valor_Unidade_COFINS_Unidade, 4) + "|";
            registro += this.FormatarDecimal(Valor_COFINS_Unidade, 2) + "|";
            // Prints the credit base as its number, which comes from the implicit numbering
            // starting at 1, so reordering the BaseCredito members changes the output.
            registro += (int?)this.Base_Credito + "|";
            registro += this.Numero_Nota_Reducao_Z_Cupom_Devolvido + "|";
            registro += this.Descricao_Complementar + "|";
            registro += this.Nota_Devolvida_CST_PIS + "|";
            registro += this.Nota_Devolvida_CST_COFINS + "|";
            registro += this.Vinculo_Credito_PIS + "|";
            registro += this.Vinculo_Credito_COFINS + "|";
            registro += this.FormatarDecimal(Exclusao_PIS, 2) + "|";
            registro += this.FormatarDecimal(Exclusao_COFINS, 2) + "|";
            registro += this.FormatarDecimal(Base_Calculo_ICMS_Carga_Media, 2) + "|";
            registro += this.FormatarDecimal(Aliquota_ICMS_Carga_Media, 2) + "|";
            registro += this.FormatarDecimal(Valor_ICMS_Carga_Media, 2) + "|";
            registro += this.Numero_Serie_Maquina_ECF_Devolvido + "|";
            registro += this.FormatarDecimal(PIS_COFINS_Percentual_Reducao_Base_Calculo, 2) + "|";
            registro += this.Codigo_Recolhimento_PIS_Nota_Devolvida + "|";
            registro += this.Codigo_Recolhimento_COFINS_Nota_Devolvida + "|";
            registro += this.Codigo_Recolhimento_PIS + "|";
            registro += this.Codigo_Recolhimento_COFINS + "|";
            registro += this.FormatarDecimal(Credito_Presumido_PIS, 2) + "|";
            registro += this.FormatarDecimal(Credito_Presumido_COFINS, 2) + "|";
            registro += this.FormatarDecimal(ICMS_ST_Antecipacao_Total_Base_Calculo, 2) + "|";
            registro += this.FormatarDecimal(ICMS_ST_Antecipacao_Total_Aliquota, 4) + "|";
            registro += this.FormatarDecimal(ICMS_ST_Antecipacao_Total_Valor, 2) + "|";
            registro += this.Codigo_Recolhimento_IPI + "|";
            registro += this.Codigo_CEST + "|";
            registro += this.FormatarDecimal(ICMS_ST_Retido_Base_Calculo, 2) + "|";
            registro += this.FormatarDecimal(ICMS_ST_Retido_Valor, 2) + "|";
            registro += this.ConverterBooleanParaString(ICMS_ST_Retido_Possui_Tag_XML) + "|";
            registro += this.Identificador + "|";
            registro += this.FormatarDecimal(ICMS_Proprio_Substituto_Valor, 2) + "|";
            registro += this.FormatarDecimal(Valor_Desonerado, 2) + "|";
            // Prints the vehicle type code as a number, for example 90 for SolicitadoFisco, or an
            // empty field when it is null.
            registro += (int?)this.Codigo + "|";
            // Codigo_Decimal is written with two decimals, for example 123456 becomes "123456,00".
            registro += this.FormatarDecimal(Codigo_Decimal, 2) + "|";
            registro += this.FormatarDecimal(ICMS_Monofasico_Quantidade_Tributada, 4) + "|";
            registro += this.FormatarDecimal(ICMS_Monofasico_Aliquota_Fixa, 4) + "|";
            registro += this.FormatarDecimal(ICMS_Monofasico_Valor, 2) + "|";
            registro += this.FormatarDecimal(ICMS_Monofasico_FCV, 4) + "|";
            // The last field is still followed by a pipe, like every other field.
            return registro;
        }
    }
}
