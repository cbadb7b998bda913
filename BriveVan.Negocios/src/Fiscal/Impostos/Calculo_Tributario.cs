/*
 * Computes the taxes of a fiscal document's items (ICMS, ICMS-ST, IPI, ISSQN, PIS/COFINS, IBS/CBS)
 * and derives the note totals and observation texts from them. A caller adds
 * Calculo_Tributario_Item objects and calls one of the Calcular overloads; each overload loads the
 * Filial and the Tipo de Movimento, fills the destination data and then runs _Calcular. _Calcular
 * resolves each rate and CST per item through priority chains that combine the movement type's
 * linked fiscal exception, the fiscal map row matched in Moviment_Type_Exception, the per-product
 * rule and the product register, and restores values informed on the items after each tax group.
 * It then spreads freight, expenses, insurance and discount over the items, picks CFOPs, collects
 * memo histories, and sets cBenef, IBS/CBS and the approximate-tax text. Totals and observations
 * are computed from the items each time they are read, so they only make sense after Calcular.
 */
namespace BriveVan.Negocios.Fiscal.Impostos
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;

    using CALTARIX;
    using CALTARIX.Extensions;
    using BriveVan.Global;
    using BriveVan.Objetos;

    /// <summary>
    /// The instance keeps state between calls: the item list, the product-rule cache, the linked
    /// exception row and the memo list. Each Calcular rebuilds or resets all of these except the
    /// item list, which only grows through Adicionar_Item.
    /// </summary>
    public class Calculo_Tributario : ClasseBaseConexao
    {
        #region [ ENUMERADORES E VARIAVEIS INTERNAS ]

        /// <summary>
        /// Hifs_ID key for the ISSQN withholding text, which does not come from Historicos_Fiscais.
        /// _Adicionar_Observacao_Direta dedupes by id, so only one text with this key is kept per
        /// calculation.
        /// </summary>
        private const int HIFS_ID_OBSERVACAO_DIRETA = 0;
        /// <summary>
        /// Key for the IPI devolução text. Like the key above it is not positive, so
        /// _Montar_Observacao prints the text as it is and never runs _Resolver_Formulas on it.
        /// </summary>
        private const int HIFS_ID_OBSERVACAO_IPI_DEVOLUCAO = -1;

        /// <summary>
        /// Reloaded from the database by _Inicializar_Filial on every Calcular. The ISS, memo,
        /// cBenef, transparency and IBS/CBS steps read it, so it must be set before _Calcular runs.
        /// </summary>
        private clsFilial myFilial;
        /// <summary>
        /// Loaded by _Inicializar_Tipo_Movimento. Total_Nota checks it for null because totals can
        /// be read before any Calcular.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;

        /// <summary>
        /// Read from ERP_ADD_DA_BASE_PIS_COFINS on each _Calcular and copied to every item. It is
        /// true only when the parameter's trimmed value is exactly "1".
        /// </summary>
        private bool myAdicionar_Despesas_Base_PIS_COFINS;
        private bool myAdicionar_FCPST_Base_PIS_COFINS;
        private bool myRetirar_ICMS_Base_PIS_COFINS;

        /// <summary>
        /// Cached Historicos_Fiscais row of the movement type's linked exception.
        /// _Pegar_Excecao_Vinculada_Linha reads it on first use.
        /// </summary>
        private DataRow myExcecao_Vinculada_Linha;
        /// <summary>
        /// Kept apart from the row because null is also a valid cached answer (no exception, or no
        /// row found). Null alone therefore cannot mean "not read yet".
        /// </summary>
        private bool myExcecao_Vinculada_Lida;

        /// <summary>
        /// Whether Product_Historicos_Fiscais exists. It is checked once per _Calcular and handed
        /// to each Calculo_Tributario_Regra_Produto built in that run.
        /// </summary>
        private bool myTabela_Regra_Produto_Existe;
        /// <summary>
        /// Set at the start of _Ajustar_IBS_CBS. _Carregar_Mapa_Fiscal_RT returns at once while it
        /// is false, so that check has to run before the map load.
        /// </summary>
        private bool myMapa_RT_Disponivel;
        /// <summary>
        /// Set together with the map flag. When false, no cClassTrib lookup runs and
        /// pRedIBS/pRedCBS stay zero for every item.
        /// </summary>
        private bool myTabela_cClassTrib_Disponivel;

        // Origens de mercadoria importada (alíquota interestadual de 4%)
        private List<string> myCST_A_Importados = new List<string>(new string[] { "1", "2", "3", "8" });

        /// <summary>
        /// Memo entries kept in insertion order. That order is the order in which their texts
        /// appear in Observacao_1 and Observacao_2.
        /// </summary>
        private List<Calculo_Tributario_Memo> myHistoricos = new List<Calculo_Tributario_Memo>();
        /// <summary>
        /// Maps Hifs_ID to print position 1 or 2. An entry whose id is missing here is never
        /// printed by _Montar_Observacao.
        /// </summary>
        private Dictionary<int, int> myHistoricos_Posicao = new Dictionary<int, int>();

        /// <summary>
        /// Product rules keyed by product Pkey only. This works because _Inicializar_Regras_Produto
        /// clears the cache at the start of each _Calcular, and the movement type and UFs passed to
        /// each rule stay fixed within one run.
        /// </summary>
        private Dictionary<string, Calculo_Tributario_Regra_Produto> myRegras_Produto = new Dictionary<string, Calculo_Tributario_Regra_Produto>();

        // CST do PIS/COFINS que dispensam contribuição. Se o CST retornado pela regra
        // estiver neste conjunto, a alíquota calculada é zerada.
        // 04 = Operação com Suspensão da Contribuição; 06 = Alíquota Zero; 07 = Isenta;
        // 08 = Sem Incidência; 09 = Com Suspensão da Contribuição.
        private static readonly string[] myCST_PIS_COFINS_Sem_Contribuicao = new string[]
        {
            "04", "06", "07", "08", "09"
        };

        // Cultura fixa para formatação de números nas observações fiscais (independente das
        // configurações regionais do SO). Resultado estável: "1.234,56" e "R$ 1.234,56".
        private static readonly System.Globalization.CultureInfo myCultura_BR =
            new System.Globalization.CultureInfo("pt-BR");

        /// <summary>
        /// Modo de cálculo do percentual aproximado de tributos (Lei da Transparência - IBPT).
        /// </summary>
        public enum eLei_Transparencia_Modo
        {
            /// <summary>
            /// Also the mode that stays when the movement type has Lei_Transparencia off; in that
            /// case no item rate is set and no observation is built.
            /// </summary>
            Desligada = 0,       // não sai Lei da Transparência nesta nota
            /// <summary>
            /// Chosen when the Filial has a positive site_aliquota_transparencia, and also as the
            /// fallback that uses each product's own rate when no IBPT rows exist.
            /// </summary>
            Percentual_Unico = 1, // usa uma alíquota única (da Filial ou do Produto)
            /// <summary>
            /// Chosen only when the Filial rate is zero and Tabela_Lei_Transparencia exists with at
            /// least one row; rates are then split into federal, state and municipal.
            /// </summary>
            Tabela_IBPT = 2,      // tabela Tabela_Lei_Transparencia carregada - texto completo por NCM
        }

        #endregion

        #region [ PROPRIEDADES PUBLICAS ]

        /// <summary>
        /// Estado de Origem (Emitente)
        /// </summary>
        public string UF_Origem
        {
            // Overwritten from the Filial address by _Inicializar_Filial in every Calcular
            // overload, so a value assigned before Calcular does not survive it.
            get { return _UF_Origem; }
            set { _UF_Origem = value; }
        }

        private string _UF_Origem = string.Empty;

        /// <summary>
        /// Estado de Destino ("dentro" ou "fora" do Estado da Filial conforme configuração do CFOP)
        /// </summary>
        public string UF_Destino { get; set; } = string.Empty;

        /// <summary>
        /// Município de Origem (Emitente)
        /// </summary>
        public string Municipio_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Each Calcular overload sets this: from the client, false for a supplier, or from the NFP
        /// destination's client. It filters mtex_cf in the map query, drives the DIFAL partilha
        /// decision and feeds the IBS/CBS non-contributor flag.
        /// </summary>
        public bool Nao_Contribuinte_ICMS { get; set; }
        /// <summary>
        /// Copied to each item in _Calcular. The supplier overload always forces it to false.
        /// </summary>
        public bool Retem_ISSQN_Fonte { get; set; }
        public bool Destinatario_SimplesNacional { get; set; }
        /// <summary>
        /// Derived from the Filial regime. When true, the interstate ICMS rate and the default
        /// interstate base are both taken as 0, and Observacao_DIFAL returns the
        /// MEMO_DIFAL_LIMINAR_SIMPLES text instead of the computed one.
        /// </summary>
        public bool Emitente_ICMS_Simples_Nacional { get; set; }

        /// <summary>
        /// Inscrição SUFRAMA do Destinatário
        /// </summary>
        public string Destinatario_SUFRAMA { get; set; } = string.Empty;

        /// <summary>
        /// When it equals Pais_Origem the CFOP is chosen by UF; otherwise CFOP_Operacao_Exterior is
        /// used. An empty value falls back to Pais_Origem in _Calcular.
        /// </summary>
        public string Pais_Destino { get; set; } = string.Empty;
        public string Pais_Origem { get; set; } = string.Empty;
        /// <summary>
        /// MinValue means "not informed"; in that case _Ajustar_IBS_CBS asks the server for the
        /// date used in the rate lookup.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Set by every Calcular overload. When false on a movement that debits ICMS, the items
        /// keep the ICMS rates, bases and CSTs they brought with them.
        /// </summary>
        private bool myReajustar_ICMS { get; set; }
        /// <summary>
        /// When false, the whole PIS/COFINS block of _Calcular is skipped. The NFP overload always
        /// sets it to true.
        /// </summary>
        private bool myReajustar_PIS_COFINS { get; set; }

        /// <summary>
        /// Item order matters: the last item absorbs the rounding residue in _Ratear, and the ITEM
        /// numbers in memo texts come from list positions.
        /// </summary>
        private List<Calculo_Tributario_Item> myItens = new List<Calculo_Tributario_Item>();

        /// <summary>
        /// Total em Produtos (Itens que contam no Total)
        /// </summary>
        public decimal Total_Produto
        {
            // Sums Total_Produto over every item in myItens, with no filter; an empty list gives
            // 0.
            get
            {
                decimal iValor = 0m;

                foreach (Calculo_Tributario_Item item in myItens)
                {
                    iValor += item.Total_Produto;
                }

                return iValor;
            }
        }

        /// <summary>
        /// Total em Serviços (Itens que contam no Total)
        /// </summary>
        public decimal Total_Servico
        {
            // Same loop as Total_Produto, summing Total_Servico.
            get
            {
                decimal iValor = 0m;

                foreach (Calculo_Tributario_Item item in myItens)
                {
                    iValor += item.Total_Servico;
                }

                return iValor;
            }
        }

        /// <summary>
        /// Total em Produtos + Serviços (Itens que contam no Total)
        /// </summary>
        public decimal Total_Produto_e_Servico
        {
            // Product plus service per item. _Ratear uses this total as the denominator of each
            // item's share.
            get
            {
                decimal iValor = 0m;

                foreach (Calculo_Tributario_Item item in myItens)
                {
                    iValor += item.Total_Produto + item.Total_Servico;
                }

                return iValor;
            }
        }

        /// <summary>
        /// Total em Frete
        /// </summary>
        public decimal Total_Frete { get; set; }

        /// <summary>
        /// Total em Despesas Acessórias
        /// </summary>
        public decimal Total_Despesas_Acessorias { get; set; }

        /// <summary>
        /// Total em Seguros
        /// </summary>
        public decimal Total_Seguro { get; set; }

        /// <summary>
        /// Total em Desconto
        /// </summary>
        public decimal Total_Desconto { get; set; }

        /// <summary>
        /// Total em Desconto de ICMS para Órgãos Públicos
        /// </summary>
        public decimal Desconto_ICMS
        {
            // Adds up each item's ICMS discount for public bodies; Total_Nota subtracts this
            // amount.
            get
            {
                decimal iValor = 0m;

                foreach (Calculo_Tributario_Item item in myItens)
                {
                    iValor += item.Saida_ICMS_Valor_Descontado_Orgaos_Publicos;
                }

                return iValor;
            }
        }

        /// <summary>
        /// Total em ICMS (Itens que contam no Total)
        /// </summary>
        public decimal ICMS_Valor
        {
            // Sums Saida_ICMS_Valor over the items. Items with CST 51 are left out of this total.
            get
            {
                decimal iValor = 0m;

                foreach (Calculo_Tributario_Item item in myItens)
        {
                    if (item.CST_ICMS != "51")
            {
                        iValor += item.Saida_ICMS_Valor;
            }
        }

                return iValor;
            }
        }

        /// <summary>
        /// Helper privado: aplica <paramref name="valor"/> em cada item e soma os resultados.
        /// </summary>
        private decimal _Somar(Func<Calculo_Tributario_Item, decimal> valor)
        {
            // Shared loop behind most totals. It applies the selector to each item and adds the
            // results; an empty list gives 0.
            decimal iTotal = 0m;
            foreach (Calculo_Tributario_Item item in myItens)
            {
                iTotal += valor(item);
            }
            return iTotal;
        }

        public decimal Base_ICMS_Valor
        {
            get { return _Somar(i => i.Saida_ICMS_BC_Valor); }
        }

        public decimal Base_ICMS_ST_Valor
        {
            get { return _Somar(i => i.Saida_ICMS_BC_ST_Valor); }
        }

        public decimal ICMS_ST_Valor
        {
            get { return _Somar(i => i.Saida_ICMS_ST_Valor); }
        }

        public decimal ICMS_FCPST_Valor
        {
            // For each item, the ST base getter is evaluated before Saida_ICMS_vFCPST. The base
            // value is discarded, and only vFCPST is summed.
            get { return _Somar(i => { _ = i.Saida_ICMS_BC_ST_Valor; return i.Saida_ICMS_vFCPST; }); }
        }

        /// <summary>
        /// Total em Base do IPI (Itens que contam no Total)
        /// </summary>
        public decimal Base_IPI_Valor
        {
            get { return _Somar(i => i.Saida_IPI_BC_Valor); }
        }

        /// <summary>
        /// Total em IPI
        /// </summary>
        public decimal IPI_Valor
        {
            get { return _Somar(i => i.Saida_IPI_Valor); }
        }

        /// <summary>
        /// Total de IPI devolvido pelo cliente
        /// </summary>
        public decimal IPI_Devolvido_Valor
        {
            // Sums each item's IPI_vIPIDevol. Total_Nota adds this to the note total next to
            // IPI_Valor.
            get { return _Somar(i => i.IPI_vIPIDevol); }
        }

        /// <summary>
        /// Total em Base de ISSQN
        /// </summary>
        public decimal Base_ISS_Valor
        {
            get { return _Somar(i => i.Saida_ISS_BC_Valor); }
        }

        /// <summary>
        /// Total em ISSQN
        /// </summary>
        public decimal ISS_Valor
        {
            get { return _Somar(i => i.Saida_ISS_Valor); }
        }

        /// <summary>
        /// Total em ISSQN Retido na Fonte
        /// </summary>
        public decimal ISS_Valor_Retido_Fonte
        {
            // Used both by Total_Nota_Liquido_Retencao and by the memo step, which adds the ISSQN
            // withholding text only when this sum is above zero.
            get { return _Somar(i => i.Saida_ISS_Valor_Retido_Fonte); }
        }

        /// <summary>
        /// Total em PIS (Base)
        /// </summary>
        public decimal Base_PIS_Valor
        {
            get { return _Somar(i => i.Saida_PIS_BC_Valor); }
        }

        /// <summary>
        /// Total em PIS
        /// </summary>
        public decimal PIS_Valor
        {
            get { return _Somar(i => i.Saida_PIS_Valor); }
        }

        /// <summary>
        /// Total em COFINS (Base)
        /// </summary>
        public decimal Base_COFINS_Valor
        {
            get { return _Somar(i => i.Saida_COFINS_BC_Valor); }
        }

        /// <summary>
        /// Total em COFINS
        /// </summary>
        public decimal COFINS_Valor
        {
            get { return _Somar(i => i.Saida_COFINS_Valor); }
        }

        // =================================================================
        // DIFAL - Partilha Não Contribuinte (Emenda Constitucional 87/2015)
        // =================================================================
        public decimal Partilha_vFCPUFDest
        {
            // DIFAL partilha sums. Observacao_DIFAL prints these values.
            get { return _Somar(i => i.Saida_ICMS_Partilha_vFCPUFDest); }
        }

        public decimal Partilha_vICMSUFDest
        {
            // Observacao_DIFAL returns an empty text unless this total is above zero.
            get { return _Somar(i => i.Saida_ICMS_Partilha_vICMSUFDest); }
        }

        /// <summary>
        /// vICMSUFRemet - parcela da partilha do Estado de Origem.
        /// </summary>
        public decimal Partilha_vICMSUFRemet
        {
            get { return _Somar(i => i.Saida_ICMS_Partilha_vICMSUFRemet); }
        }

        // =================================================================
        // DESONERAÇÃO ZFM (Zona Franca de Manaus)
        // =================================================================
        public decimal Desoneracao_ZFM_ICMS
        {
            // Subtracted in Total_Nota and substituted for @ZFM_ICMS in memo texts.
            get { return _Somar(i => i.Saida_Desoneracao_ZFM_ICMS); }
        }

        public decimal Desoneracao_ZFM_PIS
        {
            get { return _Somar(i => i.Saida_Desoneracao_ZFM_PIS); }
        }

        public decimal Desoneracao_ZFM_COFINS
        {
            get { return _Somar(i => i.Saida_Desoneracao_ZFM_COFINS); }
        }

        // =================================================================
        // IBS / CBS (TOTALIZADORES - LEI COMPLEMENTAR 214/2025)
        // =================================================================
        /// <summary>
        /// Somatório da Base de Cálculo de IBS/CBS de todos os itens
        /// </summary>
        public decimal IBSCBS_vBC
        {
            // IBS/CBS totals are plain sums of what each item computes from the rates, CST and
            // cClassTrib set in _Ajustar_IBS_CBS.
            get { return _Somar(i => i.Saida_IBSCBS_vBC); }
        }

        /// <summary>
        /// Somatório do IBS gerado de todos os itens
        /// </summary>
        public decimal IBSCBS_vIBS
        {
            get { return _Somar(i => i.Saida_IBSCBS_vIBS); }
        }

        /// <summary>
        /// Somatório do CBS gerado de todos os itens
        /// </summary>
        public decimal IBSCBS_vCBS
        {
            get { return _Somar(i => i.Saida_IBSCBS_vCBS); }
        }

        public decimal Total_Nota
        {
            get
            {
                // Local copy taken once, so the FCP-ST sum runs only once for the formula below.
                decimal ICMS_FCPST_Valor = this.ICMS_FCPST_Valor;

                // Example: products 1.000,00, no services, discount 50,00, freight 30,00, IPI
                // 100,00, ST 80,00, FCP-ST 10,00, and nothing else, gives 1000 - 50 + 30 + 100 +
                // 80 + 10 = 1.170,00.
                decimal iTotal = Total_Produto + Total_Servico - Total_Desconto + Total_Frete + Total_Despesas_Acessorias + Total_Seguro + IPI_Valor + ICMS_ST_Valor + ICMS_FCPST_Valor + IPI_Devolvido_Valor;

                // ISS enters the total only when a movement type is loaded and marks ISS as
                // embedded. Before any Calcular, myTipo_Movimento is null and ISS is left out.
                if (myTipo_Movimento != null && myTipo_Movimento.ISS_Embutido_Total_Nota)
                {
                    iTotal += ISS_Valor;
                }

                // ICMS de Órgãos Públicos reduz o total (benefício fiscal concedido ao cliente)
                // Importante: NÃO subtrai ISS_Valor_Retido_Fonte do Total. Ver <c>Total_Nota_Liquido_Retencao</c>
                // para o valor líquido a receber.
                iTotal -= Desconto_ICMS;

                // Desoneração ZFM: a desoneração reduz o valor a receber.
                iTotal -= Desoneracao_ZFM_ICMS;

                return iTotal;
            }
        }

        /// <summary>
        /// Total da Nota líquido da Retenção na Fonte do ISSQN.
        /// Este é o valor a ser efetivamente recebido. Não deve ser usado para totalizadores
        /// fiscais, pois esses devem refletir o valor antes da retenção.
        /// </summary>
        public decimal Total_Nota_Liquido_Retencao
        {
            // Example: a Total_Nota of 1.170,00 with 20,00 of ISS withheld gives 1.150,00.
            get { return Total_Nota - ISS_Valor_Retido_Fonte; }
        }

        /// <summary>
        /// Total em Base para o rateio da Partilha ICMS para o Estado de Destino
        /// </summary>
        public decimal Partilha_vBCUFDest
        {
            get { return _Somar(i => i.Saida_ICMS_Partilha_vBCUFDest); }
        }

        /// <summary>
        /// Item referente ao IPI que não gera crédito e é movido para despesas
        /// </summary>
        public bool IPI_Devolucao_Em_Despesas { get; set; }

        /// <summary>
        /// Item do IPI que foi enviado para despesas
        /// </summary>
        public decimal IPI_Movido_Para_Despesas { get; private set; }

        /// <summary>
        /// Sum of the IPI bases captured by _Mover_IPI_Para_Despesas before the items' IPI was
        /// cleared. IPI_Devolucao_Observacao prints it.
        /// </summary>
        public decimal IPI_Base_Movida_Para_Despesas { get; private set; }

        public string IPI_Devolucao_Observacao
        {
            get
            {
                // Empty when no IPI was moved. The memo step checks the same condition before
                // adding this text.
                if (IPI_Movido_Para_Despesas <= 0m)
                {
                    return string.Empty;
                }

                // Example: a moved base of 1234.5 gives "Base de Cálculo do IPI: R$ 1.234,50
                // conforme Art 254 Inciso 6o. RIPI/2010.".
                return "Base de Cálculo do IPI: " + _Formatar_Moeda(IPI_Base_Movida_Para_Despesas) + " conforme Art 254 Inciso 6o. RIPI/2010.";
            }
        }

        #endregion

        #region [ CONSTRUTORES ]

        /// <summary>
        /// Loads nothing by itself; the Filial, movement type and destination data only arrive with
        /// Calcular.
        /// </summary>
        public Calculo_Tributario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region [ METODOS PUBLICOS ]

        /// <summary>
        /// Inclui um novo item para ser calculado
        /// </summary>
        /// <param name="item"></param>
        public void Adicionar_Item(Calculo_Tributario_Item item)
        {
            // Appended as it is, with no duplicate check. The NFP overload of Calcular also
            // appends here, after any items already added.
            myItens.Add(item);
        }

        #endregion

        #region [ METODOS PRIVADOS ]

        /// <summary>
        /// Lê os parâmetros de composição da base do PIS/COFINS
        /// </summary>
        private void _Ler_Configuracoes_PIS_COFINS()
        {
            // Each flag is on only when the parameter's trimmed value is exactly "1"; "0" is
            // passed to clsParametro.Pegar as the default.
            myAdicionar_Despesas_Base_PIS_COFINS = clsParametro.Pegar(myConexao, "ERP_ADD_DA_BASE_PIS_COFINS", "0").Valor.Trim() == "1";
            myAdicionar_FCPST_Base_PIS_COFINS = clsParametro.Pegar(myConexao, "ERP_ADD_FCPST_BASE_PIS_COFINS", "0").Valor.Trim() == "1";
            myRetirar_ICMS_Base_PIS_COFINS = clsParametro.Pegar(myConexao, "ERP_NOT_ICMS_BASE_PIS_COFINS", "0").Valor.Trim() == "1";
        }

        /// <summary>
        /// Inicializar Informações de Filial
        /// </summary>
        private void _Inicializar_Filial(string sID)
        {
            // A fresh clsFilial is always loaded by ID, so only the ID of the caller's object is
            // used.
            myFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            { var withBlock = myFilial; withBlock.ID = sID; withBlock.Carregar(); }

            // Origin data come from the Filial address and overwrite any UF_Origem,
            // Municipio_Origem and Pais_Origem set earlier. The city name is upper-cased before it
            // is copied to items.
            UF_Origem = myFilial.Endereco.UF;
            Municipio_Origem = myFilial.Endereco.Cidade_Nome.ToUpper();
            Pais_Origem = myFilial.Endereco.Cidade.Pais_Nome;
            // True only for the Simples_Nacional regime code; every other regime gives false.
            Emitente_ICMS_Simples_Nacional = myFilial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional;
        }

        /// <summary>
        /// Inicializar Informações de Tipo de Movimento
        /// </summary>
        private void _Inicializar_Tipo_Movimento(string sID)
        {
            // Loaded fresh by Pkey, the same way as the Filial.
            myTipo_Movimento = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myTipo_Movimento.Pkey = sID;
            myTipo_Movimento.Carregar();
            // Resetting the cache makes _Pegar_Excecao_Vinculada_Linha read the new movement
            // type's exception instead of returning the previous movement type's row.
            myExcecao_Vinculada_Lida = false;
            myExcecao_Vinculada_Linha = null;
        }

        /// <summary>
        /// Lê (uma única vez por Tipo de Movimento) a linha do Histórico Fiscal da Exceção Vinculada
        /// </summary>
        private DataRow _Pegar_Excecao_Vinculada_Linha()
        {
            // Runs the query only on the first call. It marks the row as read even when nothing is
            // found, so later calls return the same row or null without querying again.
            if (!myExcecao_Vinculada_Lida)
            {
                myExcecao_Vinculada_Lida = true;

                if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null)
                {
                    // The id goes through Convert.ToInt32 before it is formatted into the SQL
                    // text, so the query only ever receives a number.
                    DataSet ds = myConexao.Carregar_DataSet(string.Format("SELECT * FROM Historicos_Fiscais WHERE hifs_id = {0}", Convert.ToInt32(myTipo_Movimento.Excecao_Fiscal_Vinculada.ID)));
                    // When no row is found, the cached value stays null.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        myExcecao_Vinculada_Linha = ds.Tables[0].Rows[0];
                    }
                }
            }

            return myExcecao_Vinculada_Linha;
        }

        /// <summary>
        /// Calcula os impostos dos itens para a Filial e o Tipo de Movimento informados
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, clsFilial filial, clsTipo_Movimento tipo_movimento)
        {
            // Every overload follows the same order: store the reajuste flags, load the Filial and
            // the movement type, fill the destination data, then call _Calcular. This one sets no
            // destination, so UF_Destino and Pais_Destino keep their current values, and empty
            // values fall back to the Filial's.
            myReajustar_ICMS = bReajustar_ICMS;
            myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;

            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);

            _Calcular();
        }

        /// <summary>
        /// Calcula os impostos dos itens tendo um Cliente como destinatário
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, clsFilial filial, clsTipo_Movimento tipo_movimento, clsCliente cliente)
        {
            myReajustar_ICMS = bReajustar_ICMS;
            myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;

            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);

            // The client is reloaded from the database by ID; only the ID of the caller's object
            // is used.
            clsCliente cli = new clsCliente(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            { var withBlock = cli; withBlock.ID = cliente.ID; withBlock.Carregar(); }

            // The destination is taken from the commercial address. The client also supplies the
            // contributor, ISSQN withholding, Simples Nacional and SUFRAMA data.
            UF_Destino = cli.Endereco_Comercial.UF;
            Pais_Destino = cli.Endereco_Comercial.Cidade.Pais_Nome;
            Nao_Contribuinte_ICMS = cli.Nao_Contribuinte_ICMS;
            Retem_ISSQN_Fonte = cli.ISSQN_Retido_Fonte;
            Destinatario_SimplesNacional = cli.Simples_Nacional;
            Destinatario_SUFRAMA = cli.SUFRAMA;

            _Calcular();
        }

        /// <summary>
        /// Calcula os impostos dos itens tendo um Fornecedor como destinatário
        /// </summary>
        public void Calcular(bool bReajustar_ICMS, bool bReajustar_PIS_COFINS, clsFilial filial, clsTipo_Movimento tipo_movimento, clsFornecedor fornecedor)
        {
            myReajustar_ICMS = bReajustar_ICMS;
            myReajustar_PIS_COFINS = bReajustar_PIS_COFINS;

            _Inicializar_Filial(filial.ID);
            _Inicializar_Tipo_Movimento(tipo_movimento.Pkey);

            // The supplier is reloaded by ID the same way as the client.
            clsFornecedor frn = new clsFornecedor(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            { var withBlock = frn; withBlock.ID = fornecedor.ID; withBlock.Carregar(); }

            UF_Destino = frn.Endereco_Comercial.UF;
            Pais_Destino = frn.Endereco_Comercial.Cidade.Pais_Nome;

            // A supplier destination is always treated as an ICMS contributor without ISSQN
            // withholding, so the DIFAL partilha for non-contributors is never switched on here.
            Nao_Contribuinte_ICMS = false;
            Retem_ISSQN_Fonte = false;
            Destinatario_SimplesNacional = frn.Simples_Nacional;
            Destinatario_SUFRAMA = frn.SUFRAMA;

            _Calcular();
        }

        /// <summary>
        /// Carrega os itens da Nota Fiscal Própria (NFP) e calcula os impostos
        /// </summary>
        public void Calcular(clsNota_Fiscal_Propria nota_fiscal_propria)
        {
            // OBS: nesse tipo de 'Calcular' não faço o reajuste de ICMS pois a Nota Gerada não deverá sofrer alterações na base de cálculo do ICMS, apenas operações no PIS/COFINS
            myReajustar_ICMS = false;
            // For an NFP, PIS/COFINS is always recalculated, while ICMS rates and bases keep the
            // values copied from the NFP items.
            myReajustar_PIS_COFINS = true;

            // The NFP is reloaded by Pkey and ID. Its Filial, movement type, destination and items
            // all come from this load.
            clsNota_Fiscal_Propria nfp = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            { var withBlock = nfp; withBlock.Pkey = nota_fiscal_propria.Pkey; withBlock.ID = nota_fiscal_propria.ID; withBlock.Carregar(); }

            _Inicializar_Filial(nfp.Filial_ID);
            _Inicializar_Tipo_Movimento(nfp.Tipo_Movimento_ID);

            // Destination data come from the NFP destinatário's address and from its client
            // register.
            UF_Destino = nfp.Destinatario.Endereco.UF;
            Pais_Destino = nfp.Destinatario.Endereco.Cidade.Pais_Nome; // NF-E
            Nao_Contribuinte_ICMS = nfp.Destinatario.Cliente.Nao_Contribuinte_ICMS;
            Retem_ISSQN_Fonte = nfp.Destinatario.Cliente.ISSQN_Retido_Fonte;
            Destinatario_SimplesNacional = nfp.Destinatario.Cliente.Simples_Nacional;
            Destinatario_SUFRAMA = nfp.Destinatario.Cliente.SUFRAMA;

            foreach (clsNota_Fiscal_Propria_Item nfpi in nfp.Itens)
            {
                // Each NFP item becomes a calculation item. Its stored rates, quantity, price and
                // CSTs are copied in before the recalculation runs.
                Calculo_Tributario_Item item = new Calculo_Tributario_Item(nfpi, this.mySessao, this.myConexao);

                item.ICMS_Aliquota = nfpi.ICMS_Aliquota;
                // The NFP stores a reduction while the item stores a base percentage. For example,
                // a 20% reduction gives a base of 80.
                item.ICMS_BaseCalculo_Aliquota = 100m - nfpi.ICMS_Reducao_Aliquota;
                item.IPI_Aliquota = nfpi.IPI_Aliquota;
                item.ISS_Aliquota = nfpi.ISS_Aliquota;

                item.Quantidade = nfpi.Quantidade;
                item.Unitario = nfpi.Valor_Unitario;

                // Null CST references become empty strings. Later steps treat an empty string as
                // "not set" and may fill it from the map, the rule or the product.
                item.CST_Origem = nfpi.CST_ICMS_Origem != null ? nfpi.CST_ICMS_Origem.ID : string.Empty;
                item.CST_ICMS = nfpi.CST_ICMS != null ? nfpi.CST_ICMS.ID : string.Empty;
                item.CSOSN = nfpi.CSOSN != null ? nfpi.CSOSN.ID : string.Empty;

                item.Soma_No_Total_NF = nfpi.Item_Entra_Total_Nota;

                item.IPI_pDevol = nfpi.ImpostoDevol_pDevol;
                item.IPI_vIPIDevol = nfpi.ImpostoDevol_vIPIDevol;
                // A null cBenef becomes empty, which lets _Ajustar_cBenef fill it from the map or
                // the product.
                item.cBenef = nfpi.cBenef ?? string.Empty;

                // NFP items are appended after any items already in the list.
                Adicionar_Item(item);
            }

            _Calcular();
        }

        // REGRAS VIA PRODUTO -----------------------------------

        private void _Inicializar_Regras_Produto()
        {
            // Cleared on every calculation, so rules built for another movement type or UF pair
            // are never reused.
            myRegras_Produto.Clear();
            // 1 when the table exists. The check runs once per _Calcular, not once per item.
            myTabela_Regra_Produto_Existe = Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('Product_Historicos_Fiscais') IS NULL THEN 0 ELSE 1 END", null)) == 1;
        }

        private Calculo_Tributario_Regra_Produto _Regra_Produto(Calculo_Tributario_Item item)
        {
            // The rule is looked up by product Pkey. It is built on first use and then shared by
            // all items of the same product in this run.
            string produtoId = item.Produto.Pkey;
            Calculo_Tributario_Regra_Produto regra;

            if (!myRegras_Produto.TryGetValue(produtoId, out regra))
            {
                // Built with the current movement type, origin and destination UFs, and the
                // table-existence flag.
                regra = new Calculo_Tributario_Regra_Produto(myConexao, myTabela_Regra_Produto_Existe, produtoId, myTipo_Movimento.Pkey, UF_Origem, UF_Destino);
                myRegras_Produto[produtoId] = regra;
            }

            return regra;
        }

        private void _Aplicar_CFOP_Regra_Produto(Calculo_Tributario_Item item, string sColuna_CFOP, string sColuna_Descricao)
        {
            // Only sale/billing movements take CFOPs from the product rule; any other movement
            // returns without changes.
            if (!myTipo_Movimento.Movimento_de_Venda_Faturamento)
            {
                return;
            }

            // Every sale row is visited, and each non-empty CFOP overwrites the previous one. The
            // last row with a CFOP in that column wins, and rows with an empty CFOP change
            // nothing.
            foreach (DataRow dr in _Regra_Produto(item).Linhas_Venda)
            {
                string sCFOP = Calculo_Tributario_Regra_Produto.Texto(dr, sColuna_CFOP);
                if (sCFOP != string.Empty)
                {
                    item.CFOP = sCFOP;
                    item.CFOP_Natureza_Operacao = Calculo_Tributario_Regra_Produto.Texto(dr, sColuna_Descricao);
                }
            }
        }

        /// <summary>
        /// Main pipeline, and its step order matters. The map must load before the rate and CST
        /// chains, the IPI rate must be set before IPI is moved to expenses, the rateio must run
        /// before totals are read by the memo step, and the CFOP override must follow the
        /// first-pass CFOP.
        /// </summary>
        private void _Calcular()
        {
            // Sem Estado de Destino informado, prevalece o Estado da Filial como Estado de Destino
            if (UF_Destino.IsNullOrWhiteSpace())
            {
                // Example: with a Filial in SP and no destination informed, UF_Destino becomes
                // "SP" and the operation is treated as internal.
                UF_Destino = UF_Origem;
            }

            // Sem País de Destino informado, prevalece o País da Filial como País de Destino
            if (Pais_Destino.IsNullOrWhiteSpace())
            {
                Pais_Destino = Pais_Origem;
            }

            // Must run before any _Regra_Produto call below, because it clears the cache and sets
            // the table flag.
            _Inicializar_Regras_Produto();

            _Ler_Configuracoes_PIS_COFINS();

            // The partilha for non-contributors is switched on only for a sale movement to a
            // non-contributor in another UF; every other case leaves it false.
            bool bFornecedor_Calcular_Partilha_Destino_Nao_Contribuinte = false;
            if (!myTipo_Movimento.Movimento_de_Venda_Faturamento)
            {
                bFornecedor_Calcular_Partilha_Destino_Nao_Contribuinte = false;
            }
            else if (Nao_Contribuinte_ICMS && UF_Destino != UF_Origem)
            {
                bFornecedor_Calcular_Partilha_Destino_Nao_Contribuinte = true;
            }


            // First pass: copies the note-level context to each item and picks the default CFOP
            // from the movement type.
            foreach (Calculo_Tributario_Item item in myItens)
            {
                item.Filial = myFilial;
                item.Municipio_Origem = Municipio_Origem;
                item.Destinatario_SimplesNacional = Destinatario_SimplesNacional;
                item.Emitente_ICMS_Simples_Nacional = Emitente_ICMS_Simples_Nacional;
                item.Calcular_Partilha_Nao_Contribuinte = bFornecedor_Calcular_Partilha_Destino_Nao_Contribuinte;

                item.UF_Origem = UF_Origem;
                item.UF_Destino = UF_Destino;
                item.Tipo_Movimento = myTipo_Movimento;

                item.MOTY_FRETE_na_Base_ICMS = myTipo_Movimento.Frete_Base_ICMS;
                item.MOTY_FRETE_na_Base_IPI = myTipo_Movimento.Frete_Base_IPI;

                item.MOTY_Calcular_ICMS_ST = myTipo_Movimento.Calcular_ICMS_ST;

                item.Adicionar_Despesas_Base_PIS_COFINS = myAdicionar_Despesas_Base_PIS_COFINS;
                item.Adicionar_FCPST_Base_PIS_COFINS = myAdicionar_FCPST_Base_PIS_COFINS;
                item.Retirar_ICMS_Base_PIS_COFINS = myRetirar_ICMS_Base_PIS_COFINS;

                item.Retem_ISSQN_Fonte = Retem_ISSQN_Fonte;

                // Default nature of operation. It may later be replaced by the map, the exception
                // or the product rule.
                item.CFOP_Natureza_Operacao = myTipo_Movimento.Natureza_Operacao;

                // Same country and same UF uses CFOP_Interno; same country and a different UF uses
                // CFOP_Interestadual; a different country uses CFOP_Operacao_Exterior.
                if (Pais_Origem == Pais_Destino)
                {
                    if (item.UF_Origem == item.UF_Destino)
                    {
                        item.CFOP = myTipo_Movimento.CFOP_Interno;
                    }
                    else
                    {
                        item.CFOP = myTipo_Movimento.CFOP_Interestadual;
                    }
                }
                else
                {
                    item.CFOP = myTipo_Movimento.CFOP_Operacao_Exterior;
                }
            }

            // Must run before the rate chains below, which read item.Mapa_Fiscal_Aplicado.
            _Carregar_Mapa_Fiscal();

            // When the movement does not debit/credit ICMS, the else branch zeroes the rate, base
            // and IVA of every item instead.
            if (myTipo_Movimento.Debitar_Creditar_ICMS)
            {
                // When UF_Destino is "EX", no ICMS rate, base or ST adjustment is made here, and
                // items keep their values.
                if (UF_Destino != "EX")
                {
                    // Without reajuste, rates and bases keep the items' values, but the ST
                    // adjustment below still runs.
                    if (myReajustar_ICMS)
                    {
                        foreach (Calculo_Tributario_Item item in myItens)
                        {
                            // Services get no ICMS: rate, base and IVA are zeroed, CST is set to
                            // origin 0 and 41, CSOSN to 400, and the product chains are skipped.
                            if (item.Eh_Servico)
                            {
                                item.ICMS_Aliquota = 0m;
                                item.ICMS_BaseCalculo_Aliquota = 0m;
                                item.IVA_Aliquota = 0m;
                                item.CST_Origem = "0";
                                item.CST_ICMS = "41";
                                item.CSOSN = "400";
                                continue;
                            }

                            decimal resultado_produto_pkey_ICMS_Aliquota = item.Produto.ICMS_Aliquota;
                            // Interstate table rate for the item's NCM, or 0 for a Simples
                            // Nacional emitter. It is fetched for every product item, even when
                            // the operation is internal.
                            decimal resultado_Product_Origem_Tributacao_Interestadual_ICMS_Aliquota = Emitente_ICMS_Simples_Nacional ? 0m : UtilFiscal.Pegar_Aliquota_Interestadual(myConexao, UF_Origem, UF_Destino, item.NCM);
                            
                            // Rate priority: the exception's forced rate, then the map rate, then
                            // the product rule's hifs_icms, then a choice by operation type.
                            if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_ICMS_Aliquota)
                            {
                                item.ICMS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.ICMS_Aliquota;
                            }
                            else if (item.Mapa_Fiscal_Aplicado.ICMS_Aliquota != -1m)
                            {
                                // A map rate of -1 is treated as absent and falls through to the
                                // product rule.
                                item.ICMS_Aliquota = item.Mapa_Fiscal_Aplicado.ICMS_Aliquota;
                            }
                            else
                            {
                                // A null from the rule means the rule has no value for this field,
                                // and the chain moves on to the operation-type defaults.
                                decimal? regra_produto = _Regra_Produto(item).Campo_Decimal("hifs_icms");
                                if (regra_produto.HasValue)
                                {
                                    item.ICMS_Aliquota = regra_produto.Value;
                                }
                                else if (UF_Destino != UF_Origem)
                                {
                                    // Interstate with no rule value: imported origins 1, 2, 3 and
                                    // 8 get 4%, any other origin gets the interstate table rate.
                                    // For example, origin "2" from SP to MG gives 4 whatever the
                                    // NCM table says.
                                    if (myCST_A_Importados.Contains(item.CST_Origem))
                                    {
                                        item.ICMS_Aliquota = 4m;
                                    }
                                    else
                                    {
                                        item.ICMS_Aliquota = resultado_Product_Origem_Tributacao_Interestadual_ICMS_Aliquota;
                                    }
                                }
                                else
                                {
                                    // Internal operations with no exception, map or rule value use
                                    // the product register rate.
                                    item.ICMS_Aliquota = resultado_produto_pkey_ICMS_Aliquota;
                                }
                            }

                            decimal resultado_produto_pkey_ICMS_Base_Calculo = item.Produto.ICMS_Base_Calculo;
                            // The default interstate base is the full 100%, or 0% for a Simples
                            // Nacional emitter.
                            decimal resultado_Mapa_Fiscal_Aplicado_ICMS_Base_Calculo = 100m;

                            if (Emitente_ICMS_Simples_Nacional)
                            {
                                resultado_Mapa_Fiscal_Aplicado_ICMS_Base_Calculo = 0m;
                            }

                            // Base priority mirrors the rate: the exception's forced base, the map
                            // (-1 means absent), the rule's hifs_base_icms, then 100/0 for
                            // interstate or the product's base for internal operations.
                            if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_ICMS_BC_Aliquota)
                            {
                                item.ICMS_BaseCalculo_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.ICMS_BC_Aliquota;
                            }
                            else if (item.Mapa_Fiscal_Aplicado.ICMS_Base != -1m)
                            {
                                item.ICMS_BaseCalculo_Aliquota = item.Mapa_Fiscal_Aplicado.ICMS_Base;
                            }
                            else
                            {
                                decimal? regra_produto = _Regra_Produto(item).Campo_Decimal("hifs_base_icms");
                                if (regra_produto.HasValue)
                                {
                                    item.ICMS_BaseCalculo_Aliquota = regra_produto.Value;
                                }
                                else if (UF_Destino != UF_Origem)
                                {
                                    item.ICMS_BaseCalculo_Aliquota = resultado_Mapa_Fiscal_Aplicado_ICMS_Base_Calculo;
                                }
                                else
                                {
                                    item.ICMS_BaseCalculo_Aliquota = resultado_produto_pkey_ICMS_Base_Calculo;
                                }
                            }
                        }
                    }

                    // Runs for every debiting, non-export movement, with or without reajuste; the
                    // method itself returns when ST is off.
                    _Ajustar_ICMS_ST_Sem_Excecao_Do_Mapa();
                }
            }
            else
            {
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    // IVA is zeroed too, so no ST margin remains on a movement that does not debit
                    // ICMS.
                    item.ICMS_BaseCalculo_Aliquota = 0m;
                    item.ICMS_Aliquota = 0m;
                    item.IVA_Aliquota = 0m;
                }
            }

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // By C# precedence, the condition below reads: not debiting ICMS, or (not "EX" and
                // reajuste on and a product item). Non-debiting movements therefore resolve CSTs
                // even for services and exports.
                bool bNaoDebita_ICMS = !myTipo_Movimento.Debitar_Creditar_ICMS;

                // As alterações de CST podem ocorrer em operações como "Depósito de Mercadorias"/"Outras Operações de Saída"
                if (bNaoDebita_ICMS || UF_Destino != "EX" && myReajustar_ICMS && !item.Eh_Servico)
                {
                    // Código da origem das mercadorias
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS_Origem != null)
                    {
                        // Origin priority: the exception's origin, the map's CST_A, the rule's
                        // hifs_trib_situ_a, then the item's own origin. The product's origin is
                        // used only when the item's is empty.
                        item.CST_Origem = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS_Origem.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CST_A.IsNullOrWhiteSpace())
                    {
                        item.CST_Origem = item.Mapa_Fiscal_Aplicado.CST_A;
                    }
                    else if (_Regra_Produto(item).Campo("hifs_trib_situ_a") != string.Empty)
                    {
                        // The rule object comes from the per-product cache, so the repeated
                        // _Regra_Produto call reuses the same object.
                        item.CST_Origem = _Regra_Produto(item).Campo("hifs_trib_situ_a");
                    }
                    else if (item.CST_Origem.IsNullOrWhiteSpace())
                    {
                        item.CST_Origem = item.Produto.CST_Origem != null ? item.Produto.CST_Origem.ID : string.Empty;
                    }

                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS != null)
                    {
                        // CST priority: the exception, the map's CST_B, the movement type's CST
                        // (only when not debiting), the rule's hifs_trib_situ_b, the item's own
                        // value, then the product's.
                        item.CST_ICMS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_ICMS.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CST_B.IsNullOrWhiteSpace())
                    {
                        item.CST_ICMS = item.Mapa_Fiscal_Aplicado.CST_B;
                    }
                    else if (bNaoDebita_ICMS && myTipo_Movimento.CST_ICMS != null)
            {
                        // Reached only by non-debiting movements that have a CST of their own; a
                        // debiting movement falls through to the rule.
                        item.CST_ICMS = myTipo_Movimento.CST_ICMS.ID;
            }
                    else if (_Regra_Produto(item).Campo("hifs_trib_situ_b") != string.Empty)
                    {
                        item.CST_ICMS = _Regra_Produto(item).Campo("hifs_trib_situ_b");
                    }
                    else if (item.CST_ICMS.IsNullOrWhiteSpace())
                    {
                        item.CST_ICMS = item.Produto.CST_ICMS != null ? item.Produto.CST_ICMS.ID : string.Empty;
                    }

                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CSOSN != null)
                    {
                        // CSOSN follows the same order as CST_ICMS, and the movement type's CSOSN
                        // is used only when ICMS is not debited.
                        item.CSOSN = myTipo_Movimento.Excecao_Fiscal_Vinculada.CSOSN.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CSOSN.IsNullOrWhiteSpace())
                    {
                        item.CSOSN = item.Mapa_Fiscal_Aplicado.CSOSN;
                    }
                    else if (bNaoDebita_ICMS && myTipo_Movimento.CSOSN != null)
                    {
                        item.CSOSN = myTipo_Movimento.CSOSN.ID;
                    }
                    else if (_Regra_Produto(item).Campo("hifs_cson_fkey") != string.Empty)
                    {
                        item.CSOSN = _Regra_Produto(item).Campo("hifs_cson_fkey");
                    }
                    else if (item.CSOSN.IsNullOrWhiteSpace())
                    {
                        item.CSOSN = item.Produto.CSOSN != null ? item.Produto.CSOSN.ID : string.Empty;
                    }
                }
            }

            // Restores the values informed on the items for the ICMS fields right after that
            // group's resolution. The later tax groups make their own calls for their own fields.
            _Reaplicar_Informados(
                Calculo_Tributario_Item.eCampo_Informado.ICMS_Aliquota,
                Calculo_Tributario_Item.eCampo_Informado.ICMS_BaseCalculo_Aliquota,
                Calculo_Tributario_Item.eCampo_Informado.IVA_Aliquota,
                Calculo_Tributario_Item.eCampo_Informado.CST_Origem,
                Calculo_Tributario_Item.eCampo_Informado.CST_ICMS,
                                                   Calculo_Tributario_Item.eCampo_Informado.CSOSN);

            // IPI
            if (myTipo_Movimento.Debitar_Creditar_IPI)
            {
                // The IPI chain runs only when the movement debits/credits IPI.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.MOTY_IPI_na_Base_ICMS = myTipo_Movimento.IPI_na_Base_ICMS;

                    // The enquadramento code comes from the product register, or is empty when the
                    // product has none.
                    if (item.Produto.SPED_Codigo_Enquadramento_IPI != null)
            {
                        item.CENQ_IPI = item.Produto.SPED_Codigo_Enquadramento_IPI.ID;
            }
                    else
            {
                        item.CENQ_IPI = string.Empty;
            }

                    // Rate priority: the exception's forced rate, the map (-1 means absent), the
                    // rule's hifs_aliquota_ipi, then the product register.
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_IPI_Aliquota)
                    {
                        item.IPI_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.IPI_Aliquota;
                    }
                    else if (item.Mapa_Fiscal_Aplicado.IPI_Aliquota != -1m)
                    {
                        item.IPI_Aliquota = item.Mapa_Fiscal_Aplicado.IPI_Aliquota;
                    }
                    else
                    {
                        decimal? regra_produto = _Regra_Produto(item).Campo_Decimal("hifs_aliquota_ipi");
                        item.IPI_Aliquota = regra_produto.HasValue ? regra_produto.Value : item.Produto.IPI_Aliquota;
                    }

                    // CST_IPI priority: the exception, the map, the rule's hifs_csti_fkey, the
                    // item's own value, then the product's.
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_IPI != null)
                    {
                        item.CST_IPI = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_IPI.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CST_IPI.IsNullOrWhiteSpace())
                    {
                        item.CST_IPI = item.Mapa_Fiscal_Aplicado.CST_IPI;
                    }
                    else if (_Regra_Produto(item).Campo("hifs_csti_fkey") != string.Empty)
                    {
                        item.CST_IPI = _Regra_Produto(item).Campo("hifs_csti_fkey");
                    }
                    else if (item.CST_IPI.IsNullOrWhiteSpace())
                    {
                        item.CST_IPI = item.Produto.CST_IPI != null ? item.Produto.CST_IPI.ID : string.Empty;
                    }
                }
            }
            else
            {
                // For non-debiting IPI, the rate is 0 and the CST comes from the movement type
                // (empty if it has none). The enquadramento comes from the movement type, then the
                // product, then empty. MOTY_IPI_na_Base_ICMS is not set in this branch.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.IPI_Aliquota = 0m;
                    item.CST_IPI = myTipo_Movimento.CST_IPI != null ? myTipo_Movimento.CST_IPI.ID : string.Empty;

                    if (myTipo_Movimento.SPED_Codigo_Enquadramento_IPI != null)
                    {
                        item.CENQ_IPI = myTipo_Movimento.SPED_Codigo_Enquadramento_IPI.ID;
                    }
                    else if (item.Produto.SPED_Codigo_Enquadramento_IPI != null)
                    {
                        item.CENQ_IPI = item.Produto.SPED_Codigo_Enquadramento_IPI.ID;
            }
                    else
            {
                        item.CENQ_IPI = string.Empty;
            }
        }
            }

            // Informed IPI rate, CST and enquadramento are restored after both branches.
            _Reaplicar_Informados(
                Calculo_Tributario_Item.eCampo_Informado.IPI_Aliquota,
                Calculo_Tributario_Item.eCampo_Informado.CST_IPI,
                Calculo_Tributario_Item.eCampo_Informado.CENQ_IPI);

            // ISSQN
            if (!myTipo_Movimento.Calcular_ISS)
            {
                // With ISS off, every item's ISS rate is zeroed.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.ISS_Aliquota = 0m;
                }
            }
            else if (myFilial.Aliquota_ISSQN > 0m)
            {
                // A positive Filial rate is given to every item; with a zero Filial rate, items
                // keep their own ISS rate.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.ISS_Aliquota = myFilial.Aliquota_ISSQN;
                }
            }

            _Reaplicar_Informados(Calculo_Tributario_Item.eCampo_Informado.ISS_Aliquota);

            // PIS/COFINS
            if (myReajustar_PIS_COFINS)
            {
                // Each item resolves PIS, then COFINS, then reapplies informed values, and only
                // then zeroes rates by CST. A CST such as 06 therefore ends with a 0 rate even if
                // a rate was informed.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    // When PIS is debited, rate priority is the exception's forced rate, the map
                    // (-1 means absent), the rule's hifs_aliquota_pis, then the product.
                    if (myTipo_Movimento.Debitar_Creditar_PIS)
                    {
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_PIS_Aliquota)
                        {
                            item.PIS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.PIS_Aliquota;
                        }
                        else if (item.Mapa_Fiscal_Aplicado.PIS_Aliquota != -1m)
                        {
                            item.PIS_Aliquota = item.Mapa_Fiscal_Aplicado.PIS_Aliquota;
                        }
                        else
                        {
                            decimal? regra_produto = _Regra_Produto(item).Campo_Decimal("hifs_aliquota_pis");
                            item.PIS_Aliquota = regra_produto.HasValue ? regra_produto.Value : item.Produto.PIS_Aliquota;
                        }
                    }
                    else
                    {
                        // When PIS is not debited, the rate is 0 and the movement type's CST is
                        // used. The CST chain below can still replace it with an exception, map or
                        // rule CST.
                        item.PIS_Aliquota = 0m;
                        item.CST_PIS = myTipo_Movimento.CST_PIS != null ? myTipo_Movimento.CST_PIS.ID : string.Empty;
                    }

                    // CST_PIS priority: the exception, the map, the rule's hifs_cstp_fkey, the
                    // item's own value, then the product's.
                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_PIS != null)
                    {
                        item.CST_PIS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_PIS.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CST_PIS.IsNullOrWhiteSpace())
                    {
                        item.CST_PIS = item.Mapa_Fiscal_Aplicado.CST_PIS;
                    }
                    else if (_Regra_Produto(item).Campo("hifs_cstp_fkey") != string.Empty)
                    {
                        item.CST_PIS = _Regra_Produto(item).Campo("hifs_cstp_fkey");
                    }
                    else if (item.CST_PIS.IsNullOrWhiteSpace())
                    {
                        item.CST_PIS = item.Produto.CST_PIS != null ? item.Produto.CST_PIS.ID : string.Empty;
                    }

                    // COFINS repeats the PIS logic with its own movement flag, exception fields,
                    // map fields and rule columns.
                    if (myTipo_Movimento.Debitar_Creditar_COFINS)
                    {
                        if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.Forcar_COFINS_Aliquota)
                        {
                            item.COFINS_Aliquota = myTipo_Movimento.Excecao_Fiscal_Vinculada.COFINS_Aliquota;
                        }
                        else if (item.Mapa_Fiscal_Aplicado.COFINS_Aliquota != -1m)
                        {
                            item.COFINS_Aliquota = item.Mapa_Fiscal_Aplicado.COFINS_Aliquota;
                        }
                        else
                        {
                            decimal? regra_produto = _Regra_Produto(item).Campo_Decimal("hifs_aliquota_cofins");
                            item.COFINS_Aliquota = regra_produto.HasValue ? regra_produto.Value : item.Produto.COFINS_Aliquota;
                        }
                    }
                    else
                    {
                        item.COFINS_Aliquota = 0m;
                        item.CST_COFINS = myTipo_Movimento.CST_COFINS != null ? myTipo_Movimento.CST_COFINS.ID : string.Empty;
                    }

                    if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_COFINS != null)
                    {
                        item.CST_COFINS = myTipo_Movimento.Excecao_Fiscal_Vinculada.CST_COFINS.ID;
                    }
                    else if (!item.Mapa_Fiscal_Aplicado.CST_COFINS.IsNullOrWhiteSpace())
                    {
                        item.CST_COFINS = item.Mapa_Fiscal_Aplicado.CST_COFINS;
                    }
                    else if (_Regra_Produto(item).Campo("hifs_cstc_fkey") != string.Empty)
                    {
                        item.CST_COFINS = _Regra_Produto(item).Campo("hifs_cstc_fkey");
                    }
                    else if (item.CST_COFINS.IsNullOrWhiteSpace())
                    {
                        item.CST_COFINS = item.Produto.CST_COFINS != null ? item.Produto.CST_COFINS.ID : string.Empty;
                    }

                    item.Reaplicar_Informados(
                        Calculo_Tributario_Item.eCampo_Informado.PIS_Aliquota,
                        Calculo_Tributario_Item.eCampo_Informado.CST_PIS,
                        Calculo_Tributario_Item.eCampo_Informado.COFINS_Aliquota,
                        Calculo_Tributario_Item.eCampo_Informado.CST_COFINS);

                    // PIS/COFINS: zera alíquota se o CST não gera contribuição
                    _Zerar_Aliquota_PIS_COFINS_Por_CST(item);
                }
            }

            // Spreads the note-level values over the items first, because _Mover_IPI_Para_Despesas
            // adds to the expenses and spreads them again.
            _Ratear();
            _Mover_IPI_Para_Despesas();

            // CFOP Alternativo via Historico de Operações por Produto
            foreach (Calculo_Tributario_Item item in myItens)
            {
                // Second CFOP pass. Internal operations try the map's CFOP_NoEstado, then the
                // exception's CFOP_Dentro_UF, then the rule's hifs_cfop_alternativo; interstate
                // operations try the matching ForaEstado, Fora_UF and hifs_cfop_outs sources. When
                // none applies, the first-pass CFOP stays.
                if (Pais_Origem == Pais_Destino)
                {
                    if (UF_Origem == UF_Destino)
                    {
                        if (!item.Mapa_Fiscal_Aplicado.CFOP_NoEstado.IsNullOrWhiteSpace())
                        {
                            item.CFOP = item.Mapa_Fiscal_Aplicado.CFOP_NoEstado;
                            item.CFOP_Natureza_Operacao = item.Mapa_Fiscal_Aplicado.CFOP_Descricao_NoEstado;
                        }
                        else if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Dentro_UF != null)
                        {
                            item.CFOP = myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Dentro_UF.ID;
                            item.CFOP_Natureza_Operacao = myTipo_Movimento.Excecao_Fiscal_Vinculada.Natureza_Operacao_Dentro_UF;
                        }
                        else
                        {
                            _Aplicar_CFOP_Regra_Produto(item, "hifs_cfop_alternativo", "hifs_cfop_desc");
                        }
                    }
                    else
                    {
                        if (!item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado.IsNullOrWhiteSpace())
                        {
                            item.CFOP = item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado;
                            item.CFOP_Natureza_Operacao = item.Mapa_Fiscal_Aplicado.CFOP_Descricao_ForaEstado;
                        }
                        else if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null && myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Fora_UF != null)
                        {
                            item.CFOP = myTipo_Movimento.Excecao_Fiscal_Vinculada.CFOP_Fora_UF.ID;
                            item.CFOP_Natureza_Operacao = myTipo_Movimento.Excecao_Fiscal_Vinculada.Natureza_Operacao_Fora_UF;
                        }
                        else
                        {
                            _Aplicar_CFOP_Regra_Produto(item, "hifs_cfop_outs", "hifs_cfop_outs_desc");
                        }
                    }
                }
                else
                {
                    // A different country always uses the movement type's export CFOP and nature,
                    // with no map or rule override.
                    item.CFOP = myTipo_Movimento.CFOP_Operacao_Exterior;
                    item.CFOP_Natureza_Operacao = myTipo_Movimento.Natureza_Operacao;
                }
            }

            // Informed CFOPs are restored after both passes.
            _Reaplicar_Informados(Calculo_Tributario_Item.eCampo_Informado.CFOP);

            // Descontos de Órgãos Públicos / Zona Franca de Manaus
            if (myTipo_Movimento.Descontar_ICMS_Orgaos_Publicos || myTipo_Movimento.Descontar_Zona_Franca_ICMS || myTipo_Movimento.Descontar_Zona_Franca_PIS || myTipo_Movimento.Descontar_Zona_Franca_COFINS)
            {
                // The discount flags are copied only when at least one discount is enabled;
                // otherwise items keep the flags they already had.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.MOTY_Descontar_ICMS_Orgaos_Publicos = myTipo_Movimento.Descontar_ICMS_Orgaos_Publicos;
                    item.MOTY_Descontar_Zona_Franca_ICMS = myTipo_Movimento.Descontar_Zona_Franca_ICMS;
                    item.MOTY_Descontar_Zona_Franca_PIS = myTipo_Movimento.Descontar_Zona_Franca_PIS;
                    item.MOTY_Descontar_Zona_Franca_COFINS = myTipo_Movimento.Descontar_Zona_Franca_COFINS;
                }
            }

            // Complemento do Histórico - Memo -----------------------------------------------------------------
            myHistoricos.Clear();
            // The memo is rebuilt from scratch on each calculation. The insertion order below is
            // the print order: ISSQN withheld, IPI devolução, linked exception, map histories,
            // product sale histories, then the Filial exception.
            myHistoricos_Posicao.Clear();

            // The ISSQN text is added only when it is configured and the withheld total is
            // positive. @ISSQN_VALOR becomes currency, for example 20 becomes "R$ 20,00".
            if (!myTipo_Movimento.ISSQN_Retido_Fonte_Observacao.IsNullOrWhiteSpace() && ISS_Valor_Retido_Fonte > 0m)
            {
                // The position comes from the movement type, and the id is the direct-observation
                // key 0.
                _Adicionar_Observacao_Direta(
                    myTipo_Movimento.ISSQN_Retido_Fonte_Observacao.Replace("@ISSQN_VALOR", _Formatar_Moeda(ISS_Valor_Retido_Fonte)),
                    myTipo_Movimento.ISSQN_Retido_Fonte_Observacao_Posicao,
                    0);
            }

            if (IPI_Movido_Para_Despesas > 0m)
            {
                // The IPI devolução text always goes to position 1 under id -1.
                _Adicionar_Observacao_Direta(IPI_Devolucao_Observacao, 1, HIFS_ID_OBSERVACAO_IPI_DEVOLUCAO);
            }

            if (myTipo_Movimento.Excecao_Fiscal_Vinculada != null)
            {
                _Adicionar_HIstorico(myTipo_Movimento.Excecao_Fiscal_Vinculada.ID);
            }

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // Map histories are added only for items whose matched map row has an id and a
                // non-empty description; duplicates are dropped inside _Adicionar_HIstorico.
                if (!item.Mapa_Fiscal_Aplicado.Hifs_Pkey.IsNullOrWhiteSpace() && !item.Mapa_Fiscal_Aplicado.Historico.IsNullOrWhiteSpace())
                {
                    _Adicionar_HIstorico(item.Mapa_Fiscal_Aplicado.Hifs_Pkey);
                }
            }

            // Replica os Históricos do Produto (Operação de Venda)
            // A regra de venda por UF de destino ja e aplicada em <Calculo_Tributario_Regra_Produto>
            if (myTipo_Movimento.Movimento_de_Venda_Faturamento)
            {
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    // Each sale row of each item's product rule contributes its prhi_hifs_id
                    // history.
                    foreach (DataRow dr in _Regra_Produto(item).Linhas_Venda)
                {
                        _Adicionar_HIstorico(dr["prhi_hifs_id"].ToString());
                    }
                }
            }

            // Exceção fiscal da Filial, quando cadastrada.
            if (myFilial.Excecao_Fiscal != null)
            {
                // The Filial's exception history is added last, after all item histories.
                _Adicionar_HIstorico(myFilial.Excecao_Fiscal.ID);
            }

            // cBenef is resolved first, and the informed cBenef values are restored afterwards.
            _Ajustar_cBenef();
            _Reaplicar_Informados(Calculo_Tributario_Item.eCampo_Informado.cBenef);

            // Ajustar IBS CBS
            _Ajustar_IBS_CBS(Nao_Contribuinte_ICMS && !bFornecedor_Calcular_Partilha_Destino_Nao_Contribuinte);

            // Last step, because it reads Total_Produto and the per-item values computed above.
            _Ajustar_Lei_Transparencia();

        }

        // ========================================================
        // RATEIO de frete/despesa/seguro/desconto por item, proporcional ao total
        // do item (produto + serviço). Os itens 1..N-1 recebem o valor arredondado
        // em 2 casas; o último item absorve o resíduo para fechar a soma total.
        // ========================================================
        private void _Ratear()
        {
            // The denominator is taken once and does not change during the loop.
            decimal iProdutoServicoTotal = Total_Produto_e_Servico;

            decimal iFreteAcumulado = 0m;
            decimal iDespesaAcumulada = 0m;
            decimal iSeguroAcumulado = 0m;
            decimal iDescontoAcumulado = 0m;

            for (int x = 1; x <= myItens.Count; x++) // Faz o rateio em ordem porque o ultimo item deve receber os ajustes
            {
                Calculo_Tributario_Item item = myItens[x - 1];

                decimal iPercentual_Item;

                // When the product+service total is zero or negative, no item is touched, so
                // values from an earlier rateio stay on the items.
                if (iProdutoServicoTotal > 0m)
                {
                    // Reset first, so a note-level value that is now zero leaves zero on each
                    // item.
                    item.Frete_Rateado = 0m;
                    item.Despesas_Acessorias_Rateado = 0m;
                    item.Seguro_Rateado = 0m;
                    item.Desconto_Rateado = 0m;

                    if (Total_Frete > 0m)
                    {
                        iPercentual_Item = 0m;

                        // A single item receives the whole value, with no rounding.
                        if (myItens.Count == 1)
                        {
                            iPercentual_Item = Total_Frete;
                        }
                        else if (x < myItens.Count)
                        {
                            // Todos os itens recebem o calculo do rateado, menos o ultimo que fica com residuo (Pode ser positivo ou negativo)
                            iPercentual_Item = (item.Total_Produto + item.Total_Servico) / iProdutoServicoTotal * Total_Frete;
                            // Example: with three items of 100,00 each and freight of 10,00, items
                            // 1 and 2 get 3,33 each, and the third gets 10,00 - 6,66 = 3,34.
                            iPercentual_Item = Math.Round(iPercentual_Item, 2, MidpointRounding.AwayFromZero);

                            iFreteAcumulado += iPercentual_Item;
                        }
                        else if ((myItens.Count > 1) && (x == myItens.Count))
                        {
                            // The last item takes what is left, so the item shares always add up
                            // exactly to Total_Frete.
                            iPercentual_Item = Total_Frete - iFreteAcumulado;
                        }

                        item.Frete_Rateado = iPercentual_Item;
                    }

                    // Expenses, insurance and discount below follow the same scheme as freight,
                    // each with its own accumulator.
                    if (Total_Despesas_Acessorias > 0m)
                    {
                        iPercentual_Item = 0m;

                        if (myItens.Count == 1)
                        {
                            iPercentual_Item = Total_Despesas_Acessorias;
                        }
                        else if (x < myItens.Count)
                        {
                            // Todos os itens recebem o calculo do rateado, menos o ultimo que fica com residuo (Pode ser positivo ou negativo)
                            iPercentual_Item = (item.Total_Produto + item.Total_Servico) / iProdutoServicoTotal * Total_Despesas_Acessorias;
                            iPercentual_Item = Math.Round(iPercentual_Item, 2, MidpointRounding.AwayFromZero);

                            iDespesaAcumulada += iPercentual_Item;
                        }
                        else if ((myItens.Count > 1) && (x == myItens.Count))
                        {
                            iPercentual_Item = Total_Despesas_Acessorias - iDespesaAcumulada;
                        }

                        item.Despesas_Acessorias_Rateado = iPercentual_Item;
                    }

                    if (Total_Seguro > 0m)
                    {
                        iPercentual_Item = 0m;

                        if (myItens.Count == 1)
                        {
                            iPercentual_Item = Total_Seguro;
                        }
                        else if (x < myItens.Count)
                        {
                            // Todos os itens recebem o calculo do rateado, menos o ultimo que fica com residuo (Pode ser positivo ou negativo)
                            iPercentual_Item = (item.Total_Produto + item.Total_Servico) / iProdutoServicoTotal * Total_Seguro;
                            iPercentual_Item = Math.Round(iPercentual_Item, 2, MidpointRounding.AwayFromZero);

                            iSeguroAcumulado += iPercentual_Item;
                        }
                        else if ((myItens.Count > 1) && (x == myItens.Count))
                        {
                            iPercentual_Item = Total_Seguro - iSeguroAcumulado;
                        }

                        item.Seguro_Rateado = iPercentual_Item;
                    }

                    if (Total_Desconto > 0m)
                    {
                        iPercentual_Item = 0m;

                        if (myItens.Count == 1)
                        {
                            iPercentual_Item = Total_Desconto;
                        }
                        else if (x < myItens.Count)
                        {
                            // Todos os itens recebem o calculo do rateado, menos o ultimo que fica com residuo (Pode ser positivo ou negativo)
                            iPercentual_Item = (item.Total_Produto + item.Total_Servico) / iProdutoServicoTotal * Total_Desconto;
                            iPercentual_Item = Math.Round(iPercentual_Item, 2, MidpointRounding.AwayFromZero);

                            iDescontoAcumulado += iPercentual_Item;
                        }
                        else if (myItens.Count > 1 && x == myItens.Count)
                        {
                            iPercentual_Item = Total_Desconto - iDescontoAcumulado;
                        }

                        item.Desconto_Rateado = iPercentual_Item;
                    }
                }
            }
        }

        /// <summary>
        /// Reset first, so a call with the option off or with no IPI reports zero moved.
        /// </summary>
        private void _Mover_IPI_Para_Despesas()
        {
            IPI_Movido_Para_Despesas = 0m;
            IPI_Base_Movida_Para_Despesas = 0m;

            if (!IPI_Devolucao_Em_Despesas)
            {
                return;
            }

            // The IPI sum is taken before the items are cleared, since the clearing would lose it.
            decimal iIPI = _Somar(i => i.Saida_IPI_Valor);
            if (iIPI <= 0m)
            {
                return;
            }

            // The base is captured for IPI_Devolucao_Observacao.
            decimal iBase = _Somar(i => i.Saida_IPI_BC_Valor);

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // Each item clears its own IPI through the item method.
                item.Zerar_IPI_Para_Devolucao_Em_Despesas();
            }

            IPI_Movido_Para_Despesas = iIPI;
            IPI_Base_Movida_Para_Despesas = iBase;
            // The IPI becomes an accessory expense; for example, 100,00 of IPI raises
            // Total_Despesas_Acessorias by 100,00.
            Total_Despesas_Acessorias += iIPI;

            // The rateio runs again so that the added expense is spread over the items.
            _Ratear();
        }

        /// <summary>
        /// Zera a alíquota de PIS/COFINS quando o CST resolvido consta no conjunto de
        /// CST que dispensam contribuição (04 Suspensão, 06 Alíquota Zero, 07 Isenta,
        /// 08 Sem Incidência, 09 Com Suspensão).
        /// </summary>
        private void _Zerar_Aliquota_PIS_COFINS_Por_CST(Calculo_Tributario_Item item)
        {
            // The CST is trimmed and null is treated as empty. Matching is exact text, so "6" does
            // not match "06".
            if (myCST_PIS_COFINS_Sem_Contribuicao.Contains((item.CST_PIS ?? string.Empty).Trim()))
            {
                item.PIS_Aliquota = 0m;
            }
            if (myCST_PIS_COFINS_Sem_Contribuicao.Contains((item.CST_COFINS ?? string.Empty).Trim()))
            {
                item.COFINS_Aliquota = 0m;
            }
        }

        /// <summary>
        /// Prepara um texto para ser usado entre aspas simples num comando SQL
        /// </summary>
        private static string _SQL_Texto(string sValor)
        {
            // Doubles single quotes for use inside a quoted SQL literal; null becomes empty.
            return (sValor ?? string.Empty).Replace("'", "''");
        }

        private void _Carregar_Mapa_Fiscal()
        {
            // The shared WHERE part is built once; each item then adds its own manufactured
            // condition.
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // Estado
            if (UF_Destino == UF_Origem)
            {
                // Internal operations match rows with 'S', 'D' or the origin UF code; interstate
                // operations match 'S', 'F' or the destination UF code.
                sbSQL.Append("mtex_uf IN ('S', 'D', '" + _SQL_Texto(UF_Origem) + "') AND ");
            }
            else
            {
                sbSQL.Append("mtex_uf IN ('S', 'F', '" + _SQL_Texto(UF_Destino) + "') AND ");
}

            // Condicao Cliente
            if (Destinatario_SimplesNacional)
            {
                // A Simples Nacional destination matches 'S' or 'I' rows, any other matches 'N' or
                // 'I'. The same S/N/I pattern is used for non-contributor and manufactured below.
                sbSQL.Append("mtex_sn IN ('S', 'I') AND ");
            }
            else
            {
                sbSQL.Append("mtex_sn IN ('N', 'I') AND ");
            }

            // Condicao IE
            if (Nao_Contribuinte_ICMS)
            {
                sbSQL.Append("mtex_cf IN ('S', 'I') AND ");
            }
            else
            {
                sbSQL.Append("mtex_cf IN ('N', 'I') AND ");
            }

            // Keeps rows with no Filial and rows for this Filial.
            sbSQL.Append("(ISNULL(mtex_filial, '') = '' OR ISNULL(mtex_filial, '') = '" + _SQL_Texto(myFilial.ID) + "') AND ");

            foreach (Calculo_Tributario_Item item in myItens)
            {
                string sSQL_PF;
                // A manufactured item matches 'S' or 'I' rows, any other matches 'N' or 'I'.
                if (item.Fabricado)
                {
                    sSQL_PF = string.Format("{0} mtex_pf IN ('S', 'I')", sbSQL);
                }
                else
                {
                    sSQL_PF = string.Format("{0} mtex_pf IN ('N', 'I')", sbSQL);

                }

                System.Text.StringBuilder sbSQL_NCM_Origem = new System.Text.StringBuilder();
                // One query runs per item, joining each map row to its Historicos_Fiscais record.
                sbSQL_NCM_Origem.Append("SELECT Historicos_Fiscais.*, mtex_ncm, mtex_origem, mtex_diferenciador_fiscal ");
                sbSQL_NCM_Origem.Append("FROM Moviment_Type_Exception ");
                sbSQL_NCM_Origem.Append("INNER JOIN Historicos_Fiscais ON mtex_hifs_id = hifs_id ");
                sbSQL_NCM_Origem.Append("WHERE mtex_moty_fkey = '" + _SQL_Texto(myTipo_Movimento.Pkey) + "' AND " + sSQL_PF);
                // Rows are sorted longest-first by the length of the UF code, so a two-letter UF
                // row comes ahead of the one-letter S/D/F codes. Ties are broken by NCM length,
                // then origin length, then differentiator length.
                sbSQL_NCM_Origem.Append(" ORDER BY LEN(ISNULL(mtex_uf, '')) DESC, LEN(ISNULL(mtex_ncm, '')) DESC, LEN(ISNULL(mtex_origem, '')) DESC, LEN(ISNULL(mtex_diferenciador_fiscal, '')) DESC");

                // Rows are read in sort order, and the loop below decides which one applies to
                // this item.
                DataSet dsData = myConexao.Carregar_DataSet(sbSQL_NCM_Origem.ToString());
                foreach (DataRow dr in dsData.Tables[0].Rows)
                {
                    // A fresh map object is created for every row visited, so a row that fails the
                    // checks below discards anything set from earlier rows.
                    item.Mapa_Fiscal_Aplicado = new clsMapa_Fiscal_Aplicado();

                    string sNCM = dr["mtex_ncm"].ToString().CALTARIX_Pegar_Numeros();
                    string sOrigem = dr["mtex_origem"].ToString().Trim();
                    string sDiferenciador = dr["mtex_diferenciador_fiscal"].ToString().Trim();

                    // An empty NCM, origin or differentiator in a row matches any item; otherwise
                    // it must equal the item's value. The NCM is compared after
                    // CALTARIX_Pegar_Numeros on both sides.
                    if (sNCM == string.Empty || sNCM == item.NCM.CALTARIX_Pegar_Numeros())
                    {
                        if (sOrigem == string.Empty || sOrigem == item.CST_Origem)
                        {
                            if (sDiferenciador == string.Empty || sDiferenciador == item.Diferenciador_Fiscal)
                            {
                                // The first row in sort order that passes all three checks is
                                // applied, and the loop then ends.
                                item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa = true;

                                item.Mapa_Fiscal_Aplicado.Hifs_Pkey = dr["hifs_id"].ToString();

                                if (!dr["hifs_cfop_alternativo"].ToString().IsNullOrWhiteSpace())
                                {
                                    item.Mapa_Fiscal_Aplicado.CFOP_NoEstado = dr["hifs_cfop_alternativo"].ToString();
                                    item.Mapa_Fiscal_Aplicado.CFOP_Descricao_NoEstado = dr["hifs_cfop_desc"].ToString();
                                }

                                if (!dr["hifs_cfop_outs"].ToString().IsNullOrWhiteSpace())
                                {
                                    item.Mapa_Fiscal_Aplicado.CFOP_ForaEstado = dr["hifs_cfop_outs"].ToString();
                                    item.Mapa_Fiscal_Aplicado.CFOP_Descricao_ForaEstado = dr["hifs_cfop_outs_desc"].ToString();
                                }

                                // A null rate column is not copied, so the map object keeps its
                                // own value for that rate.
                                if (!dr["hifs_base_icms"].Equals(DBNull.Value))
                                {
                                    item.Mapa_Fiscal_Aplicado.ICMS_Base = Convert.ToDecimal(dr["hifs_base_icms"]);
                                }

                                if (!dr["hifs_icms"].Equals(DBNull.Value))
                                {
                                    item.Mapa_Fiscal_Aplicado.ICMS_Aliquota = Convert.ToDecimal(dr["hifs_icms"]);
                                }

                                if (!dr["hifs_aliquota_pis"].Equals(DBNull.Value))
                                {
                                    item.Mapa_Fiscal_Aplicado.PIS_Aliquota = Convert.ToDecimal(dr["hifs_aliquota_pis"]);
                                }

                                if (!dr["hifs_aliquota_cofins"].Equals(DBNull.Value))
                                {
                                    item.Mapa_Fiscal_Aplicado.COFINS_Aliquota = Convert.ToDecimal(dr["hifs_aliquota_cofins"]);
                                }

                                if (!dr["hifs_aliquota_ipi"].Equals(DBNull.Value))
                                {
                                    item.Mapa_Fiscal_Aplicado.IPI_Aliquota = Convert.ToDecimal(dr["hifs_aliquota_ipi"]);
                                }

                                item.Mapa_Fiscal_Aplicado.Historico = dr["hifs_desc"].ToString();

                                // CSTs are copied as text; an empty one lets the chains in
                                // _Calcular fall through to the next source.
                                item.Mapa_Fiscal_Aplicado.CSOSN = dr["hifs_cson_fkey"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_A = dr["hifs_trib_situ_a"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_B = dr["hifs_trib_situ_b"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_PIS = dr["hifs_cstp_fkey"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_COFINS = dr["hifs_cstc_fkey"].ToString();
                                item.Mapa_Fiscal_Aplicado.CST_IPI = dr["hifs_csti_fkey"].ToString();
                                // cBenef is read only when the column exists in the result.
                                if (dr.Table.Columns.Contains("hifs_cBenef")) item.Mapa_Fiscal_Aplicado.cBenef = dr["hifs_cBenef"].ToString().Trim();

                                // ST flags are taken from the matched row and later take
                                // precedence over the exception and the rule in
                                // _Ajustar_ICMS_ST_Sem_Excecao_Do_Mapa.
                                item.Calcular_ICMS_ST_Padrao = Convert.ToBoolean(dr["hifs_icms_st_padrao"]);
                                item.Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado = Convert.ToBoolean(dr["hifs_icms_st_ignorar_iva_ajustado"]);
                                item.Calcular_ICMS_ST_Diferencial = Convert.ToBoolean(dr["hifs_icms_st_diferencial"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_1 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_2 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_2"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_3 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_3"]);
                                item.Calcular_ICMS_ST_Diferencial_Especial_4 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_4"]);
                                item.Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS = Convert.ToBoolean(dr["hifs_icms_st_ignorar_reducao_icms"]);

                                // The ST base percentage for the item comes straight from the
                                // matched row.
                                item.ICMS_ST_BaseCalculo_Aliquota = Convert.ToDecimal(dr["hifs_icms_st_base_icms"]);

                                // Regra ICMS-ST - Diferencial via Alíquota Específica
                                item.DIFAL_Aliquota_Especifica = Convert.ToDecimal(dr["hifs_difal_aliq_especifica"]);

                                // Regra ICMS-ST - Formula - Diferencial e Normal
                                item.Calcular_ICMS_ST_Diferencial_Formula = dr["hifs_mpfor_id"].ToString();
                                item.Calcular_ICMS_ST_Normal_Formula = dr["hifs_st_mpfor_id"].ToString();

                                // Regra IPI - Formula
                                item.Calcular_IPI_Formula = dr["hifs_ipi_mpfor_id"].ToString();

                                // Regra PIS - Formula
                                item.Calcular_PIS_Formula = dr["hifs_pis_mpfor_id"].ToString();

                                // Regra COFINS - Formula
                                item.Calcular_COFINS_Formula = dr["hifs_cofins_mpfor_id"].ToString();

                                // With no IVA in the row, the loop ends here and item.IVA_Aliquota
                                // keeps its previous value.
                                if (dr["hifs_iva"].Equals(DBNull.Value))
                                {
                        break;
                    }

                                item.IVA_Aliquota = Convert.ToDecimal(dr["hifs_iva"]);

                                // The loop ends after the first full match.
                                break;
                            }
                        }
                    }

                    // Reached only for a row that failed one of the checks.
                    item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa = false;
                }
            }
        }

        private void _Ajustar_ICMS_ST_Sem_Excecao_Do_Mapa()
        {
            // Called only inside the debiting, non-export branch; does nothing when the movement
            // has ST off.
            if (!myTipo_Movimento.Calcular_ICMS_ST)
            {
                return;
            }

            // The cached row is read once per movement type.
            DataRow drExcecao = _Pegar_Excecao_Vinculada_Linha();

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // Items matched by the map keep the ST settings set in _Carregar_Mapa_Fiscal.
                if (item.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa)
                {
                    continue;
                }

                // With a linked exception row, the ST flags and base come from that row, and IVA
                // comes from the row or from the product when the row's IVA is null. The product
                // rule is not consulted.
                if (drExcecao != null)
                {
                    item.Calcular_ICMS_ST_Padrao = Convert.ToBoolean(drExcecao["hifs_icms_st_padrao"]);
                    item.Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado = Convert.ToBoolean(drExcecao["hifs_icms_st_ignorar_iva_ajustado"]);
                    item.Calcular_ICMS_ST_Diferencial = Convert.ToBoolean(drExcecao["hifs_icms_st_diferencial"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_1 = Convert.ToBoolean(drExcecao["hifs_icms_st_diferencial_com_base_ajustada"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_2 = Convert.ToBoolean(drExcecao["hifs_icms_st_diferencial_com_base_ajustada_2"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_3 = Convert.ToBoolean(drExcecao["hifs_icms_st_diferencial_com_base_ajustada_3"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_4 = Convert.ToBoolean(drExcecao["hifs_icms_st_diferencial_com_base_ajustada_4"]);
                    item.Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS = Convert.ToBoolean(drExcecao["hifs_icms_st_ignorar_reducao_icms"]);
                    item.ICMS_ST_BaseCalculo_Aliquota = drExcecao["hifs_icms_st_base_icms"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(drExcecao["hifs_icms_st_base_icms"]);

                    if (!drExcecao["hifs_iva"].Equals(DBNull.Value))
                    {
                        item.IVA_Aliquota = Convert.ToDecimal(drExcecao["hifs_iva"]);
                    }
                    else
                    {
                        item.IVA_Aliquota = item.Produto.IVA;
                    }

                    continue;
                }

                // With no exception, the product's IVA is used, and standard ST is turned on when
                // that IVA is positive. The product rule's ST row, when present, then replaces the
                // flags.
                item.IVA_Aliquota = item.Produto.IVA;

                if (item.Produto.IVA > 0m)
                {
                    item.Calcular_ICMS_ST_Padrao = true;
                }

                DataRow dr = _Regra_Produto(item).Linha_ST;
                if (dr != null)
                {
                    item.Calcular_ICMS_ST_Padrao = Convert.ToBoolean(dr["hifs_icms_st_padrao"]);
                    item.Calcular_ICMS_ST_Padrao_Ignorar_IVA_Ajustado = Convert.ToBoolean(dr["hifs_icms_st_ignorar_iva_ajustado"]);
                    item.Calcular_ICMS_ST_Diferencial = Convert.ToBoolean(dr["hifs_icms_st_diferencial"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_1 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_2 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_2"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_3 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_3"]);
                    item.Calcular_ICMS_ST_Diferencial_Especial_4 = Convert.ToBoolean(dr["hifs_icms_st_diferencial_com_base_ajustada_4"]);
                    item.Calcular_ICMS_ST_Padrao_Ignorar_Reducao_Base_ICMS = Convert.ToBoolean(dr["hifs_icms_st_ignorar_reducao_icms"]);
                    item.ICMS_ST_BaseCalculo_Aliquota = dr["hifs_icms_st_base_icms"].Equals(DBNull.Value) ? 0m : Convert.ToDecimal(dr["hifs_icms_st_base_icms"]);

                    // The rule's IVA replaces the product's only when it is positive.
                    if (!dr["hifs_iva"].Equals(DBNull.Value) && Convert.ToDecimal(dr["hifs_iva"]) > 0m)
                    {
                        item.IVA_Aliquota = Convert.ToDecimal(dr["hifs_iva"]);
                    }
                }
            }
        }

        /// <summary>
        /// Descobre o cBenef final de cada item: cBenef do Mapa Fiscal; se não houver e o item
        /// estiver sem cBenef, usa o cBenef do cadastro do Produto; caso contrário mantém o
        /// valor já informado no item.
        /// </summary>
        private void _Ajustar_cBenef()
        {
            // The column check runs once per call.
            bool bTemCampoProduto = Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN COL_LENGTH('Product', 'prod_cbenef') IS NULL THEN 0 ELSE 1 END", null)) == 1;

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // Priority: the map's cBenef; then, when the item's is empty, the product's
                // prod_cbenef (or empty if the column does not exist); otherwise the item's own
                // value, trimmed.
                if (!item.Mapa_Fiscal_Aplicado.cBenef.IsNullOrWhiteSpace())
                {
                    item.cBenef = item.Mapa_Fiscal_Aplicado.cBenef;
                }
                else if (item.cBenef.IsNullOrWhiteSpace())
                {
                    // One query runs per item that needs it, and a null result becomes empty.
                    item.cBenef = bTemCampoProduto
                        ? (myConexao.Pegar_Campo("SELECT ISNULL(prod_cbenef, '') FROM Product WHERE prod_pkey = '" + item.Produto.Pkey.Replace("'", "''") + "'", null) ?? string.Empty).ToString().Trim()
                        : string.Empty;
                }
                else
                {
                    item.cBenef = item.cBenef.Trim();
                }
            }
        }

        private void _Reaplicar_Informados(params Calculo_Tributario_Item.eCampo_Informado[] campos)
        {
            // Applies the same field list to every item.
            foreach (Calculo_Tributario_Item item in myItens)
            {
                item.Reaplicar_Informados(campos);
            }
        }

        #endregion

        #region [ LEI DA TRANSPARÊNCIA - PERCENTUAL APROXIMADO DE TRIBUTOS ]

        /// <summary>
        /// Modo de cálculo do percentual aproximado de tributos (Lei 12.741/2012).
        /// Ver <see cref="eLei_Transparencia_Modo"/> para os valores possíveis.
        /// </summary>
        public eLei_Transparencia_Modo Lei_Transparencia_Modo { get; private set; }

        /// <summary>
        /// Observação da Lei da Transparência montada no último cálculo
        /// </summary>
        public string Observacao_Lei_Transparencia { get; private set; } = string.Empty;

        /// <summary>Total em tributos federal+estadual+municipal aproximado da nota</summary>
        public decimal Lei_Transparencia_Valor
        {
            get
            {
                // Sum of each item's approximate-tax value, computed from the rates set by
                // _Ajustar_Lei_Transparencia.
                return _Somar(i => i.Saida_Lei_Transparencia_Valor);
            }
        }

        /// <summary>
        /// Calcula o modo e os valores de Lei da Transparência p/ todos os itens e monta a
        /// observação correspondente.
        /// </summary>
        private void _Ajustar_Lei_Transparencia()
        {
            // Output and rates are reset first, so a disabled movement type leaves no observation
            // and no stale rates on the items.
            Observacao_Lei_Transparencia = string.Empty;
            Lei_Transparencia_Modo = eLei_Transparencia_Modo.Desligada;

            // Reset alíquotas p/ todos os itens (recálculo seguro).
            foreach (Calculo_Tributario_Item item in myItens)
            {
                item.Lei_Transparencia_Aliquota = 0m;
                item.Lei_Transparencia_Aliquota_Federal = 0m;
                item.Lei_Transparencia_Aliquota_Estadual = 0m;
                item.Lei_Transparencia_Aliquota_Municipal = 0m;
            }

            if (!myTipo_Movimento.Lei_Transparencia)
            {
                return; // Tipo Movimento desabilitou - não gera observação.
            }

            // Alíquota única cadastrada na Filial tem prioridade sobre as demais fontes.
            object o_aliq_filial = myConexao.Pegar_Campo("SELECT ISNULL(site_aliquota_transparencia, 0) FROM Site WHERE site_code = '" + myFilial.ID.Replace("'", "''") + "'", null);
            // A null or DBNull result counts as 0, which means no Filial rate.
            decimal aliq_filial = (o_aliq_filial == null || o_aliq_filial is DBNull) ? 0m : Convert.ToDecimal(o_aliq_filial);
            bool usarTabelaIBPT = false;

            // A positive Filial rate wins over both the IBPT table and the product rates.
            if (aliq_filial > 0m)
            {
                Lei_Transparencia_Modo = eLei_Transparencia_Modo.Percentual_Unico;
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.Lei_Transparencia_Aliquota = aliq_filial;
                }
            }
            else if (Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('Tabela_Lei_Transparencia') IS NULL THEN 0 WHEN EXISTS (SELECT 1 FROM Tabela_Lei_Transparencia) THEN 1 ELSE 0 END", null)) == 1)
            {
                // Chosen when the table exists and has at least one row.
                usarTabelaIBPT = true;
                Lei_Transparencia_Modo = eLei_Transparencia_Modo.Tabela_IBPT;
                // Cache NCM -> DataRow p/ evitar N consultas se vários itens tiverem o mesmo NCM.
                Dictionary<string, DataRow> cacheTRU = new Dictionary<string, DataRow>();
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    // Items with an empty NCM get no rates and contribute nothing.
                    string sNCM = item.NCM.CALTARIX_Pegar_Numeros();
                    if (sNCM == string.Empty) continue;

                    DataRow dr;
                    if (!cacheTRU.TryGetValue(sNCM, out dr))
                    {
                        // One query runs per distinct NCM, for ltra_tipo 0 rows only, and the
                        // first row found is used.
                        DataSet ds = myConexao.Carregar_DataSet("SELECT TOP 1 ltra_aliquota_federal_nacional, ltra_aliquota_federal_importado, ltra_aliquota_estadual, ltra_aliquota_municipal FROM Tabela_Lei_Transparencia WHERE ltra_codigo = '" + sNCM + "' AND ltra_tipo = 0");
                        dr = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0] : null;
                        cacheTRU[sNCM] = dr; // null também é cacheado (NCM não encontrado → não consulta de novo).
                    }

                    if (dr != null)
                    {
                        // The federal column is chosen by the product register's origin, not by
                        // item.CST_Origem. Origins 0, 3, 4 and 5 use the national rate; any other
                        // value, including empty, uses the imported rate.
                        string cstOrigem = item.Produto.CST_Origem != null ? item.Produto.CST_Origem.ID.Trim() : string.Empty;
                        string colFederal = (cstOrigem == "0" || cstOrigem == "3" || cstOrigem == "4" || cstOrigem == "5") ? "ltra_aliquota_federal_nacional" : "ltra_aliquota_federal_importado";
                        item.Lei_Transparencia_Aliquota_Federal = _Decimal(dr[colFederal]);
                        item.Lei_Transparencia_Aliquota_Estadual = _Decimal(dr["ltra_aliquota_estadual"]);
                        item.Lei_Transparencia_Aliquota_Municipal = _Decimal(dr["ltra_aliquota_municipal"]);
                    }
                }
            }
            else
            {
                // Sem tabela IBPT: alíquota única do produto.
                Lei_Transparencia_Modo = eLei_Transparencia_Modo.Percentual_Unico;
                // Fallback that gives each item the transparency rate from its product register.
                foreach (Calculo_Tributario_Item item in myItens)
                {
                    item.Lei_Transparencia_Aliquota = item.Produto.Lei_Transparencia_Aliquota;
                }
            }

            decimal totalProduto = Total_Produto;
            // With no product value there is no observation, although the mode and item rates stay
            // set.
            if (totalProduto <= 0m)
            {
                return; // Sem produto na nota - observação inválida.
            }

            if (!usarTabelaIBPT)
            {
                // Modo simples (alíquota única)
                decimal valorTotal = Math.Round(Lei_Transparencia_Valor, 2, MidpointRounding.AwayFromZero);
                // Example: a tax total of 150,00 over products of 1.000,00 gives "[Val Aprox
                // Tributos R$ 150,00 (15,00%)]". Services are not in the denominator.
                Observacao_Lei_Transparencia = "[Val Aprox Tributos " + _Formatar_Moeda(valorTotal) + " (" + _Formatar_Numero((valorTotal / totalProduto) * 100m) + "%)]";
                return;
            }

            // Modo IBPT - valores federal, estadual e municipal com a fonte e a chave da tabela.
            decimal vFed = _Somar(i => i.Saida_Lei_Transparencia_Valor_Federal);
            // Per-level sums, computed by the items from the federal, state and municipal rates
            // set above.
            decimal vEst = _Somar(i => i.Saida_Lei_Transparencia_Valor_Estadual);
            decimal vMun = _Somar(i => i.Saida_Lei_Transparencia_Valor_Municipal);

            string sFonte = string.Empty;
            string sChave = string.Empty;
            // Source and key come from the first row of the table, whatever its NCM.
            DataSet dsHeader = myConexao.Carregar_DataSet("SELECT TOP 1 ltra_fonte, ltra_chave FROM Tabela_Lei_Transparencia");
            if (dsHeader.Tables[0].Rows.Count > 0)
            {
                sFonte = dsHeader.Tables[0].Rows[0]["ltra_fonte"].ToString();
                // The federal value is always printed; state and municipal values are printed only
                // when positive. For example, 80 federal and 120 state give "[Trib aprox R$: 80,00
                // Fed, 120,00 Est - FONTE: " followed by the source and key.
                sChave = dsHeader.Tables[0].Rows[0]["ltra_chave"].ToString();
            }

            // Layout IBPT: [Trib aprox R$: x,xx Fed, y,yy Est, z,zz Mun - FONTE: {fonte} {chave}]
            Observacao_Lei_Transparencia = "[Trib aprox R$: " + _Formatar_Numero(vFed) + " Fed" + (vEst > 0m ? ", " + _Formatar_Numero(vEst) + " Est" : string.Empty) + (vMun > 0m ? ", " + _Formatar_Numero(vMun) + " Mun" : string.Empty) + " - FONTE: " + sFonte + " " + sChave + "]";
        }

        /// <summary>Converte campo DataRow em decimal de forma segura (DBNull → 0).</summary>
        private static decimal _Decimal(object o)
        {
            // Null or DBNull gives 0; any other value is converted.
            return (o == null || o is DBNull) ? 0m : Convert.ToDecimal(o);
        }

        /// <summary>Formata o número com 2 casas no padrão brasileiro ("1.234,56").</summary>
        private static string _Formatar_Numero(decimal d)
        {
            // Example: 1234.565 rounds away from zero to 1234.57 and prints "1.234,57"; a negative
            // value prints with a leading minus.
            return Math.Round(d, 2, MidpointRounding.AwayFromZero).ToString("#,##0.00", myCultura_BR);
        }

        /// <summary>Formata o valor como moeda ("R$ 1.234,56" / "-R$ 1.234,56").</summary>
        private static string _Formatar_Moeda(decimal d)
        {
            // The sign goes before the symbol; for example, -5 prints "-R$ 5,00".
            return (d < 0m ? "-" : string.Empty) + "R$ " + _Formatar_Numero(Math.Abs(d));
        }

        #endregion

        #region [ IBS / CBS ]
        // Seleciona, para cada item, a regra de Mapa Fiscal (IBS/CBS) mais específica
        // e guarda o CST e o cClassTrib encontrados no Mapa Fiscal Aplicado do item.
        private void _Carregar_Mapa_Fiscal_RT(bool bNao_Contribuinte_Silenciado)
        {
            // Depends on the availability flag being set earlier in _Ajustar_IBS_CBS.
            if (!myMapa_RT_Disponivel) return; // Tabela/procedure ainda não existem no banco.
            foreach (Calculo_Tributario_Item item in myItens)
            {
                // One procedure call runs per item, with that item's NCM, origin, differentiator
                // and manufactured flag.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_MapaFiscal_RT_SelecionarRegra");
                sp.Adicionar_Parametro("@MotyId", SqlDbType.Int, myTipo_Movimento.ID, false);
                sp.Adicionar_Parametro("@Filial", SqlDbType.VarChar, myFilial.ID, false);
                // CNPJ do destinatário não é informado neste cálculo.
                sp.Adicionar_Parametro("@CnpjDest", SqlDbType.VarChar, DBNull.Value, false);
                sp.Adicionar_Parametro("@UfEmit", SqlDbType.Char, UF_Origem, false);
                sp.Adicionar_Parametro("@UfDest", SqlDbType.Char, UF_Destino, false);
                sp.Adicionar_Parametro("@Dest_SN", SqlDbType.Char, Destinatario_SimplesNacional ? "S" : "N", false);
                // The non-contributor value sent is the one passed in by _Calcular, which is on
                // only when the destination is a non-contributor and the partilha is off.
                sp.Adicionar_Parametro("@Dest_NC", SqlDbType.Char, bNao_Contribuinte_Silenciado ? "S" : "N", false);
                sp.Adicionar_Parametro("@Produto_PF", SqlDbType.Char, item.Fabricado ? "S" : "N", false);
                sp.Adicionar_Parametro("@NcmItem", SqlDbType.VarChar, item.NCM, false);
                sp.Adicionar_Parametro("@OrigemItem", SqlDbType.Char, (item.CST_Origem ?? string.Empty).Trim(), false);
                sp.Adicionar_Parametro("@DifFiscal", SqlDbType.VarChar, (item.Diferenciador_Fiscal ?? string.Empty).Trim(), false);

                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the first returned row is used; no row leaves the map's IBS/CBS CST and
                // cClassTrib as they were.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = sp.Retorno_DataSet.Tables[0].Rows[0];
                    item.Mapa_Fiscal_Aplicado.IBSCBS_CST = dr["mpfis_regra_IBSCBS_cstic_id"].ToString().Trim();
                    item.Mapa_Fiscal_Aplicado.IBSCBS_cClassTrib = dr["mpfis_regra_IBSCBS_cClassTrib"].ToString().Trim();
                }
                // The returned DataSet is disposed after each item.
                sp.Retorno_DataSet.Dispose();
            }
        }

        /// <summary>
        /// Calcula e grava nos itens os campos de IBS/CBS (LC 214/2025): alíquotas vigentes
        /// (IBS UF/Mun e CBS), CST e cClassTrib (Tipo de Movimento, Produto ou Mapa Fiscal),
        /// percentuais de redução e o grupo de tributação regular (gTribRegular).
        /// </summary>
        private void _Ajustar_IBS_CBS(bool bNao_Contribuinte_Silenciado)
        {
            // Both availability checks run on every call.
            myMapa_RT_Disponivel = Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('Mapa_Fiscal') IS NULL OR OBJECT_ID('sp_Negocios_MapaFiscal_RT_SelecionarRegra') IS NULL THEN 0 ELSE 1 END", null)) == 1;
            myTabela_cClassTrib_Disponivel = Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('SPED_NFe_cClassTrib_IBS_CBS') IS NULL THEN 0 ELSE 1 END", null)) == 1;

            _Carregar_Mapa_Fiscal_RT(bNao_Contribuinte_Silenciado);

            // These defaults are used when the rate procedure is missing or returns no row.
            decimal pIBSUF = 0.1m; // Alíquota padrão IBS Estadual (0,1%).
            decimal pIBSMun = 0m;
            decimal pCBS = 0.9m;   // Alíquota padrão CBS (0,9%).
            if (Convert.ToInt32(myConexao.Pegar_Campo("SELECT CASE WHEN OBJECT_ID('sp_Negocios_IBSCBS_Aliquotas') IS NULL THEN 0 ELSE 1 END", null)) == 1)
            {
                Stored_Procedure spAli = new Stored_Procedure("sp_Negocios_IBSCBS_Aliquotas");

                // The emission date, or the server date when Data_Emissao was not informed.
                spAli.Adicionar_Parametro("@data", SqlDbType.DateTime, (Data_Emissao == DateTime.MinValue) ? myConexao.Pegar_Data_Servidor() : Data_Emissao, false);
                spAli.Adicionar_Parametro("@uf", SqlDbType.Char, UF_Origem, false);
                // The municipality is sent as null, so the municipal IBS rate comes only from what
                // the procedure returns.
                spAli.Adicionar_Parametro("@municipio", SqlDbType.VarChar, DBNull.Value, false);

                myConexao.Carregar_Stored_Procedure(spAli, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                if (spAli.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow drAli = spAli.Retorno_DataSet.Tables[0].Rows[0];
                    pIBSUF = Convert.ToDecimal(drAli["pIBSUF"]);
                    pIBSMun = Convert.ToDecimal(drAli["pIBSMun"]);
                    pCBS = Convert.ToDecimal(drAli["pCBS"]);
                }
                spAli.Retorno_DataSet.Dispose();
            }

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // The same vigente rates are given to every item of the note.
                item.IBSCBS_Aliquota_IBS_UF_Vigente = pIBSUF;
                item.IBSCBS_Aliquota_IBS_Mun_Vigente = pIBSMun;
                item.IBSCBS_Aliquota_CBS_Vigente = pCBS;

                item.MOTY_Calcular_IBS = myTipo_Movimento.Calcular_IBS;
                item.MOTY_Calcular_CBS = myTipo_Movimento.Calcular_CBS;

                // CST priority: the map first, then the movement type, then the product. The same
                // order applies to cClassTrib, and informed values are restored right after.
                item.IBSCBS_CST = !myTipo_Movimento.IBSCBS_CST.IsNullOrWhiteSpace() ? myTipo_Movimento.IBSCBS_CST : (item.Produto.CST_IBS_CBS_ID ?? string.Empty).Trim();
                if (!item.Mapa_Fiscal_Aplicado.IBSCBS_CST.IsNullOrWhiteSpace()) item.IBSCBS_CST = item.Mapa_Fiscal_Aplicado.IBSCBS_CST;

                item.IBSCBS_cClassTrib = !myTipo_Movimento.IBSCBS_cClassTrib.IsNullOrWhiteSpace() ? myTipo_Movimento.IBSCBS_cClassTrib : (item.Produto.IBS_CBS_cClassTrib_ID ?? string.Empty).Trim();
                if (!item.Mapa_Fiscal_Aplicado.IBSCBS_cClassTrib.IsNullOrWhiteSpace()) item.IBSCBS_cClassTrib = item.Mapa_Fiscal_Aplicado.IBSCBS_cClassTrib;

                // Reaplica os valores informados manualmente no item.
                item.Reaplicar_Informados(
                    Calculo_Tributario_Item.eCampo_Informado.IBSCBS_CST,
                    Calculo_Tributario_Item.eCampo_Informado.IBSCBS_cClassTrib);

                // Quando o cClassTrib indica gTribRegular, o grupo recebe o CST/cClassTrib do Produto.
                // pRedIBS/pRedCBS vêm do cadastro do cClassTrib.
                item.IBSCBS_gTribRegular_CSTReg = string.Empty;
                // Reset on every run, so an item whose cClassTrib lookup finds nothing does not
                // keep values from an earlier calculation.
                item.IBSCBS_gTribRegular_cClassTribReg = string.Empty;
                item.IBSCBS_pRedIBS = 0m;
                item.IBSCBS_pRedCBS = 0m;

                // The lookup runs only when the item has a cClassTrib and the table exists.
                if (!item.IBSCBS_cClassTrib.IsNullOrWhiteSpace() && myTabela_cClassTrib_Disponivel)
                {
                    DataSet dsCT = myConexao.Carregar_DataSet(
                        "SELECT cltrib_ind_gTribRegular, cltrib_pRedIBS, cltrib_pRedCBS " +
                        "FROM SPED_NFe_cClassTrib_IBS_CBS WHERE cltrib_cClassTrib = '" + item.IBSCBS_cClassTrib.Replace("'", "''") + "'");

                    if (dsCT.Tables[0].Rows.Count > 0)
                    {
                        DataRow drCT = dsCT.Tables[0].Rows[0];

                        // A null indicator counts as false.
                        bool indGTribRegular = !drCT["cltrib_ind_gTribRegular"].Equals(System.DBNull.Value)
                                               && Convert.ToBoolean(drCT["cltrib_ind_gTribRegular"]);

                        if (indGTribRegular)
                        {
                            // The gTribRegular group takes the product's CST and cClassTrib, even
                            // when the item's own values came from the map or the movement type.
                            item.IBSCBS_gTribRegular_CSTReg = (item.Produto.CST_IBS_CBS_ID ?? string.Empty).Trim();
                            item.IBSCBS_gTribRegular_cClassTribReg = (item.Produto.IBS_CBS_cClassTrib_ID ?? string.Empty).Trim();
                        }

                        // A null reduction counts as 0.
                        item.IBSCBS_pRedIBS = drCT["cltrib_pRedIBS"].Equals(System.DBNull.Value)
                                              ? 0m : Convert.ToDecimal(drCT["cltrib_pRedIBS"]);
                        item.IBSCBS_pRedCBS = drCT["cltrib_pRedCBS"].Equals(System.DBNull.Value)
                                              ? 0m : Convert.ToDecimal(drCT["cltrib_pRedCBS"]);
                    }
                }
            }
        }
        #endregion

        #region [ MEMO / HISTORICO DA NOTA FISCAL ]
        /// <summary>
        /// Adiciona um Texto ao Historico/Memo da Nota (respeita a posição configurada no Histórico Fiscal)
        /// </summary>
        private void _Adicionar_HIstorico(string Hifs_ID)
        {
            // Convert.ToInt32 throws for an id that is not numeric. An id already in the memo is
            // ignored.
            if (myHistoricos.Any(p => p.Hifs_ID == Convert.ToInt32(Hifs_ID)))
            {
                return;
            }

            // Reads the description and the print position of the history.
            DataSet ds = myConexao.Carregar_DataSet(string.Format("SELECT hifs_desc, hifs_add_memo_to FROM Historicos_Fiscais WHERE hifs_id = {0}", Convert.ToInt32(Hifs_ID)));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            string sHistorico = ds.Tables[0].Rows[0]["hifs_desc"].ToString().Trim();
            // The same text under a different id is skipped; the comparison ignores case.
            if (myHistoricos.Any(p => string.Equals(p.Historico, sHistorico, StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }

            Calculo_Tributario_Memo memo = new Calculo_Tributario_Memo();
            memo.Hifs_ID = Convert.ToInt32(Hifs_ID);
            memo.Historico = sHistorico;
            myHistoricos.Add(memo);

            object objPosicao = ds.Tables[0].Rows[0]["hifs_add_memo_to"];
            // Position 2 only when hifs_add_memo_to is 2; null or any other value gives position
            // 1.
            myHistoricos_Posicao[memo.Hifs_ID] = !(objPosicao is DBNull) && Convert.ToInt32(objPosicao) == 2 ? 2 : 1;
        }

        public string Observacao_1
        {
            // Texts for position 1 are joined with CRLF in memo order.
            get { return _Montar_Observacao(1); }
        }

        public string Observacao_2
        {
            get { return _Montar_Observacao(2); }
        }

        public string Observacao_DIFAL
        {
            get
            {
                // DIFAL text appears only when the destination share is positive.
                if (Partilha_vICMSUFDest <= 0m)
                {
                    return string.Empty; // Nada de DIFAL a Observar
                }

                // Emitente do Simples Nacional: o texto vem do parâmetro MEMO_DIFAL_LIMINAR_SIMPLES.
                if (Emitente_ICMS_Simples_Nacional)
                {
                    // A Simples Nacional emitter gets the parameter text as it is, which may be
                    // empty.
                    string sLiminarSN = (clsParametro.Pegar(myConexao, "MEMO_DIFAL_LIMINAR_SIMPLES", string.Empty).Valor ?? string.Empty).Trim();
                    return sLiminarSN;
                }

                // REGIME NORMAL - DIFAL EC 87/2015 com vFCPUFDest separado.
                string memo = "[DIFAL EC 87/2015. BASE (vBCUFDest) " + _Formatar_Moeda(Partilha_vBCUFDest) + " - UF ORIGEM " + _Formatar_Moeda(Partilha_vICMSUFRemet) + " (0%) - UF DESTINO " + _Formatar_Moeda(Partilha_vICMSUFDest) + " (100%)";

                // The FCP share is appended only when positive. Example: base 1.000,00,
                // destination share 60,00, FCP 20,00 gives "[DIFAL EC 87/2015. BASE (vBCUFDest) R$
                // 1.000,00 - UF ORIGEM R$ 0,00 (0%) - UF DESTINO R$ 60,00 (100%) - FCP UF DESTINO
                // R$ 20,00]".
                if (Partilha_vFCPUFDest > 0m)
                {
                    memo += " - FCP UF DESTINO " + _Formatar_Moeda(Partilha_vFCPUFDest);
                }

                memo += "]";
                return memo;
            }
        }

        private void _Adicionar_Observacao_Direta(string sTexto, int iPosicao, int iHifs_ID = HIFS_ID_OBSERVACAO_DIRETA)
        {
            // A null text is treated as empty, and an empty text after trimming is not added.
            sTexto = (sTexto ?? string.Empty).Trim();
            if (sTexto == string.Empty || myHistoricos.Any(p => p.Hifs_ID == iHifs_ID))
            {
                return;
            }

            myHistoricos.Add(new Calculo_Tributario_Memo() { Hifs_ID = iHifs_ID, Historico = sTexto });
            // Any position other than 2 is stored as 1.
            myHistoricos_Posicao[iHifs_ID] = iPosicao == 2 ? 2 : 1;
        }

        private string _Montar_Observacao(int iPosicao)
        {
            // Collects the texts for one position in memo order.
            List<string> lstTextos = new List<string>();

            foreach (Calculo_Tributario_Memo memo in myHistoricos)
            {
                int iPosicaoProcurada;
                if (myHistoricos_Posicao.TryGetValue(memo.Hifs_ID, out iPosicaoProcurada) && iPosicaoProcurada == iPosicao)
                {
                    // Ids 0 and below are printed as they are; histories from the table go through
                    // _Resolver_Formulas.
                    string sTextoFinal = memo.Hifs_ID <= 0 ? memo.Historico : _Resolver_Formulas(memo.Historico);
                    if (sTextoFinal != string.Empty)
                    {
                        lstTextos.Add(sTextoFinal);
                    }
                }
            }

            // A text resolved to empty is dropped, so no blank line is left between entries.
            return string.Join("\r\n", lstTextos);
        }

        private string _Resolver_Formulas(string sTexto)
        {
            // Texts without '@' are returned unchanged.
            if (sTexto.IndexOf('@') < 0)
            {
                return sTexto;
            }

            // @FONTE_% e @FONTE_$ são substituídos por zero.
            sTexto = sTexto.Replace("@FONTE_%", _Formatar_Numero(0m) + "%");
            // @FONTE_% becomes "0,00%" and @FONTE_$ becomes "R$ 0,00".
            sTexto = sTexto.Replace("@FONTE_$", _Formatar_Moeda(0m));

            // Lists per-unit ST values for each item with ST base and quantity above zero.
            if (sTexto.Contains("@ST_DETALHE_ITEM_HORIZONTAL"))
            {
                StringBuilder sbST_Detalhe = new StringBuilder();
                for (int iItem = 0; iItem < myItens.Count; iItem++)
                {
                    Calculo_Tributario_Item item = myItens[iItem];
                    if (item.Saida_ICMS_BC_ST_Valor > 0m && item.Quantidade > 0m)
                    {
                        // Example: item 1 with ST base 1.000,00, ST 180,00 and quantity 10 gives
                        // "[ITEM 1: B. CALC. ICMS RETIDO: R$ 100,00/VALOR ICMS RETIDO: R$ 18,00]".
                        sbST_Detalhe.Append(string.Format("[ITEM {0}: B. CALC. ICMS RETIDO: {1}/VALOR ICMS RETIDO: {2}]", iItem + 1, _Formatar_Moeda(item.Saida_ICMS_BC_ST_Valor / item.Quantidade), _Formatar_Moeda(item.Saida_ICMS_ST_Valor / item.Quantidade)));
                    }
                }
                sTexto = sTexto.Replace("@ST_DETALHE_ITEM_HORIZONTAL", sbST_Detalhe.ToString());
            }
            else if (!sTexto.Contains("@ST_DETALHE_ITEM_VERTICAL") && sTexto.Contains("@SIMPLES_TRANSF_CRED_ICMS_VALOR"))
            {
                // This branch runs only without the horizontal marker, without the vertical
                // marker, and with the SIMPLES value marker.
                decimal iAliquota;
                // Commas become dots before parsing; if the parse fails, the rate is 0, and the
                // text is later dropped.
                decimal.TryParse(clsParametro.Pegar(myConexao, "@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", myFilial, "0").Valor.Trim().Replace(",", "."), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out iAliquota);
                iAliquota = Math.Round(iAliquota, 2, MidpointRounding.AwayFromZero);
                sTexto = sTexto.Replace("@@SIMPLES_TRANSF_CRED_ICMS_ALIQ", _Formatar_Numero(iAliquota) + "% ");

                // Example: a parameter of "1,25" becomes 1.25; with 1.000,00 of CSOSN 101/201
                // products the value is 12,50.
                decimal iValor_Total_CSOSN_Transferencia_Credito = (iAliquota / 100m) * _Total_Produto_CSOSN_Transferencia_Credito();

                if (Math.Round(iValor_Total_CSOSN_Transferencia_Credito, 2, MidpointRounding.AwayFromZero) > 0)
                {
                    sTexto = sTexto.Replace("@SIMPLES_TRANSF_CRED_ICMS_VALOR", _Formatar_Moeda(iValor_Total_CSOSN_Transferencia_Credito));
                }
                else
                {
                    // When the value rounds to zero, the whole text is dropped and
                    // _Montar_Observacao skips it.
                    return string.Empty;
                }
            }

            // Desoneração ZFM: marcadores substituídos pelos valores desonerados.
            sTexto = sTexto.Replace("@ZFM_ICMS", _Formatar_Moeda(Desoneracao_ZFM_ICMS));
            // ZFM markers are replaced with the desonerated totals in every text that reaches this
            // point.
            sTexto = sTexto.Replace("@ZFM_PIS", _Formatar_Moeda(Desoneracao_ZFM_PIS));
            sTexto = sTexto.Replace("@ZFM_COFINS", _Formatar_Moeda(Desoneracao_ZFM_COFINS));
            // @SUFRAMA - Substitui pela inscrição SUFRAMA do destinatário.
            sTexto = sTexto.Replace("@SUFRAMA", (Destinatario_SUFRAMA ?? string.Empty).Trim());

            // Markers not listed here stay in the text unchanged.
            return sTexto;
        }

        private decimal _Total_Produto_CSOSN_Transferencia_Credito()
        {
            // The denominator is products plus services, the same one _Ratear uses.
            decimal iTotal = 0m;
            decimal iProdutoTotal_Mais_Servico = Total_Produto + Total_Servico;

            foreach (Calculo_Tributario_Item item in myItens)
            {
                // Only items with CSOSN 101 or 201 count.
                if (item.CSOSN != "101" && item.CSOSN != "201")
                {
                    continue;
                }

                decimal iTotalDescontoRateado = 0m;
                decimal iTotalFreteRateado = 0m;

                if (Total_Desconto > 0m && iProdutoTotal_Mais_Servico > 0m)
                {
                    // The shares are rounded here without the last-item residue, so for three
                    // items of 100,00 each and a discount of 10,00, every item gets 3,33.
                    iTotalDescontoRateado = myItens.Count == 1 ? Total_Desconto : Math.Round(((item.Total_Produto + item.Total_Servico) / iProdutoTotal_Mais_Servico) * Total_Desconto, 2, MidpointRounding.AwayFromZero);
                }

                if (Total_Frete > 0m && iProdutoTotal_Mais_Servico > 0m)
                {
                    iTotalFreteRateado = myItens.Count == 1 ? Total_Frete : Math.Round(((item.Total_Produto + item.Total_Servico) / iProdutoTotal_Mais_Servico) * Total_Frete, 2, MidpointRounding.AwayFromZero); ;
                }

                // Adds each counted item's products, minus its discount share, plus its freight
                // share; services are not added.
                iTotal += item.Total_Produto - iTotalDescontoRateado + iTotalFreteRateado;
            }

            return iTotal;
        }

        #endregion
    }
}
