namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1090, PIS/COFINS detail. Decimals use fixed places: money and the reduction
    /// percentage at 2, rates and per-unit values at 4, and quantity at 3.
    /// </summary>
    public class Registro_1090
    {
        /// <summary>
        /// 	CST
        /// </summary>
        public int? CST_PIS_COFINS { get; set; }

        /// <summary>
        /// 	Base de Crédito
        /// </summary>
        public BaseCreditoPISCOFINS? Base_Credito_PIS_COFINS { get; set; }

        /// <summary>
        /// 	Código da Natureza da Receita
        /// </summary>
        public int? Natureza_Receita { get; set; }

        /// <summary>
        /// 	Valor Contabil
        /// </summary>
        public decimal? Valor_Contabil { get; set; }

        /// <summary>
        /// 	Exclusões
        /// </summary>
        public decimal? Exclusoes_PIS_COFINS { get; set; }

        /// <summary>
        /// 	Alíquota do PIS
        /// </summary>
        public decimal? Aliquota_PIS { get; set; }

        /// <summary>
        /// 	Alíquota do COFINS
        /// </summary>
        public decimal? Aliquota_COFINS { get; set; }

        /// <summary>
        /// 	Quantidade Tributada
        /// </summary>
        public decimal? Quantidade_Tributada { get; set; }

        /// <summary>
        /// 	Alíquota do PIS (em especie)
        /// </summary>
        public decimal? Valor_Unidade_PIS { get; set; }

        /// <summary>
        /// 	Aliquota do COFINS (em especie)
        /// </summary>
        public decimal? Valor_Unidade_COFINS { get; set; }

        /// <summary>
        /// 	Valor de Contribuição do PIS
        /// </summary>
        public decimal? Valor_PIS { get; set; }

        /// <summary>
        /// 	Valor de Contribuição do COFINS
        /// </summary>
        public decimal? Valor_COFINS { get; set; }

        /// <summary>
        /// 	Natureza do Frete vinculado ao PIS/COFINS
        /// </summary>
        public NaturezaFretePISCOFINS? Natureza_Frete_PIS_COFINS { get; set; }

        /// <summary>
        /// 	Ato declaratorio – Numero da Habilitação
        /// </summary>
        public string Numero_Processo_Ato { get; set; }

        /// <summary>
        /// 	Origem – Ato Declaratório
        /// </summary>
        public OrigemProcesso? Origem_Processo { get; set; }

        /// <summary>
        /// 	Vinculo - Natureza do Crédito
        /// </summary>
        public VinculoCredito? Vinculo_Credito { get; set; }

        /// <summary>
        /// 	Percentual de Redução da Base de Cálculo
        /// </summary>
        public decimal? Percentual_Reducao_Base_Calculo { get; set; }

        /// <summary>
        /// 	Código de Recolhimento - PIS
        /// </summary>
        public string Codigo_Recolhimento_PIS { get; set; }

        /// <summary>
        /// 	Código de Recolhimento - COFINS
        /// </summary>
        public string Codigo_Recolhimento_COFINS { get; set; }

        /// <summary>
        /// A null gives an empty string. pt-BR is always used, so the separator is a comma whatever
        /// the machine culture, and "F" adds no thousands grouping. 1234.5 at 2 places gives
        /// "1234,50", and 0.0165 at 4 gives "0,0165". Extra places are rounded off.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";

            // Converte o número para string com o número exato de casas decimais
            return valor.Value.ToString($"F{casasDecimais}", new System.Globalization.CultureInfo("pt-BR"));
        }



        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1090";



        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1090()
        {
        }



        /// <summary>
        /// There are nineteen columns after the id, in a fixed order, and moving a step moves every
        /// later column. Enum fields write their numeric code, and a null writes an empty column.
        /// </summary>
        public override string ToString()
        {
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";


            // CST PIS/COFINS
            lvarString += CST_PIS_COFINS + "|";

            // Base de crédito
            lvarString += (int?)Base_Credito_PIS_COFINS + "|";



            // Natureza da receita
            lvarString += Natureza_Receita + "|";

            // Valor contábil
            lvarString += FormatarDecimal(Valor_Contabil, 2) + "|";

            // Exclusões
            lvarString += FormatarDecimal(Exclusoes_PIS_COFINS, 2) + "|";

            // Alíquota do PIS
            lvarString += FormatarDecimal(Aliquota_PIS, 4) + "|";

            // Alíquota do COFINS
            lvarString += FormatarDecimal(Aliquota_COFINS, 4) + "|";

            // Quantidade tributada
            lvarString += FormatarDecimal(Quantidade_Tributada, 3) + "|";

            // Valor por unidade - PIS
            lvarString += FormatarDecimal(Valor_Unidade_PIS, 4) + "|";

            // Valor por unidade - COFINS
            lvarString += FormatarDecimal(Valor_Unidade_COFINS, 4) + "|";

            // Valor do PIS
            lvarString += FormatarDecimal(Valor_PIS, 2) + "|";

            // Valor do COFINS
            lvarString += FormatarDecimal(Valor_COFINS, 2) + "|";

            // Natureza do frete
            lvarString += (int?)Natureza_Frete_PIS_COFINS + "|";

            // Número do processo / ato
            lvarString += Numero_Processo_Ato + "|";

            // Origem do processo
            lvarString += (int?)Origem_Processo + "|";

            // Vínculo do crédito
            lvarString += (int?)Vinculo_Credito + "|";

            // Percentual de redução da base de cálculo
            lvarString += FormatarDecimal(Percentual_Reducao_Base_Calculo, 2) + "|";

            // Código de recolhimento - PIS
            lvarString += Codigo_Recolhimento_PIS + "|";

            // Código de recolhimento - COFINS
            lvarString += Codigo_Recolhimento_COFINS + "|";

            return lvarString;
        }


        /// <summary>
        /// The codes are sparse and are written as their numbers, so they must stay as assigned.
        /// </summary>
        public enum BaseCreditoPISCOFINS
        {
            /// <summary>
            /// 	Aquisição de serviços utilizados como insumo
            /// </summary>
            AquisicaoServicosInsumo = 3,
            /// <summary>
            /// 	Armazenagem de mercadoria e frete na operação de venda
            /// </summary>
            ArmazenagemMercadoriaFrete = 7,
            /// <summary>
            /// 	Outras operações com direito a crédito
            /// </summary>
            OutrasOperacoesCredito = 13,
            /// <summary>
            /// 	Atividades de Transporte de Cargas - Subcontratação
            /// </summary>
            AtividadesTransporteCargas = 14,
        }
        /// <summary>
        /// VendaOnusVendedor is 0, so it writes "0". That is distinct from a null freight nature,
        /// which writes an empty column.
        /// </summary>
        public enum NaturezaFretePISCOFINS
        {
            /// <summary>
            /// Venda - ONUS:Vendedor
            /// </summary>
            VendaOnusVendedor = 0,
            /// <summary>
            ///  Venda - ÔNUS:Comprador/Adquirente
            /// </summary>
            VendaOnusAdquirente = 1,
            /// <summary>
            /// Compra para comercialização (Geradores de crédito) ou Serviços tomados
            /// </summary>
            CompraGeradoresCredito = 2,
            /// <summary>
            /// Compra para comercialização (Não Geradores de crédito) ou Serviços tomados
            /// </summary>
            CompraNaoGeradoresCredito = 3,
            /// <summary>
            /// Transferencia de Produtos Acabados - Estabelecimento – Depósito
            /// </summary>
            TransferenciaProdutosAcabados = 4,
        }
        /// <summary>
        /// This enum is separate from the OrigemProcesso in Registro_1083. It has no 0 member and
        /// writes 1, 3 or 9.
        /// </summary>
        public enum OrigemProcesso
        {
            /// <summary>
            /// Justiça Federal
            /// </summary>
            JusticaFederal = 1,
            /// <summary>
            /// Receita Federal
            /// </summary>
            ReceitaFederal = 3,
            /// <summary>
            ///  Outros
            /// </summary>
            Outros = 9,
        }
        /// <summary>
        /// Written as numbers, with 99 for other credits.
        /// </summary>
        public enum VinculoCredito
        {
            /// <summary>
            /// 	Crédito com alíquota básica
            /// </summary>
            CreditoAliquotaBasica = 1,
            /// <summary>
            /// 	Crédito com alíquota diferenciada
            /// </summary>
            CreditoAliquotaDiferenciada = 2,
            /// <summary>
            /// 	Crédito por aquisição - embalagem para revenda
            /// </summary>
            CreditoAquisicaoEmbalagem = 5,
            /// <summary>
            /// 	Crédito presumido - Agroindústria
            /// </summary>
            CreditoPresumidoAgroindustria = 6,
            /// <summary>
            /// 	Crédito - Importação
            /// </summary>
            CreditoImportacao = 8,
            /// <summary>
            /// 	Outros crédito
            /// </summary>
            OutrosCreditos = 99,
        }
    }
}
