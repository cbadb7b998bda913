using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    /// <summary>
    /// Simula o custo das notas de entrada que o tipo de movimento escolhido geraria se a fórmula nova já
    /// estivesse valendo. Não grava nada e reaproveita o mesmo cálculo da importação do XML.
    /// </summary>
    public static class Tipo_Movimento_Custo_Simulador
    {
        /// <summary>
        /// Padrão bem mais largo que o do movimento de uma conta, porque aqui se conta nota de entrada, e uma
        /// nota tem quantos itens tiver. Cinquenta notas, cada uma com seus itens, estimam melhor do que existe.
        /// </summary>
        public const int cntNotas_Padrao = 50;

        /// <summary>Mesmo corte do movimento de uma conta: a regra não olha para trás de um ano.</summary>
        public const int cntMeses_Padrao = 12;

        /// <summary>
        /// Simula a fórmula contra as notas de entrada da filial ativa que usaram o tipo de movimento dado.
        /// Não grava. Quando a fórmula usa o custo médio e o tipo está sem almoxarifado fixo, o saldo vira
        /// zero na simulação — está dito na tela, e é a mesma regra da importação.
        /// </summary>
        public static System.Exception Simular(int iMoty_ID,
                                              string sFormula,
                                              string sFormula_Importacao,
                                              out List<Linha> listLinhas,
                                              out Resumo objResumo,
                                              int iMeses = cntMeses_Padrao,
                                              int iNotas = cntNotas_Padrao,
                                              CALTARIX.ConexaoSqlClient objConexao = null)
        {
            // Both outputs are set before any early return, so a caller always gets an empty list
            // and a zeroed summary even when validation fails.
            listLinhas = new List<Linha>();
            objResumo = new Resumo();

            // A blank or whitespace-only formula stops here with an informational message, before
            // any validation or database access.
            if (string.IsNullOrWhiteSpace(sFormula))
            {
                return new MensagemInformativa_Exception("Escreva a fórmula ou escolha um modelo antes de simular.");
            }

            System.Exception objErro;
            List<string> listTokens;

            /// Valida as duas fórmulas como a tela de produto faz: o custo precisa passar mesmo se for negativo.
            string sFormula_Validada;
            objErro = Custo_Formula.Validar(sFormula, out sFormula_Validada, out listTokens);
            if (objErro != null)
            {
                return objErro;
            }

            // This starts empty so that an omitted import formula leaves Length at zero, which
            // every later check reads as "no import formula".
            string sFormula_Importacao_Validada = string.Empty;
            if (!string.IsNullOrWhiteSpace(sFormula_Importacao))
            {
                objErro = Custo_Formula.Validar(sFormula_Importacao, out sFormula_Importacao_Validada, out listTokens);
                if (objErro != null)
                {
                    // The prefix tells the user which of the two formulas failed. The error is
                    // rewrapped as informational and the original exception is not returned.
                    return new MensagemInformativa_Exception("Fórmula para importação: " + objErro.Message);
                }
            }

            objResumo.Usou_Formula_Importacao = sFormula_Importacao_Validada.Length > 0;

            /// Sem @CUSTO_MEDIO na fórmula não há saldo de almoxarifado para carregar.
            Custo_Formula.Pegar_Tokens_Usados(sFormula_Validada, out listTokens);
            // This flag decides whether a missing average cost is counted and warned about for
            // items priced by the main formula.
            bool bUsa_Custo_Medio = listTokens.Contains("@CUSTO_MEDIO");

            // With no import formula, import items are priced by the main formula, so they inherit
            // its flag.
            bool bUsa_Custo_Medio_Importacao = bUsa_Custo_Medio;
            if (sFormula_Importacao_Validada.Length > 0)
            {
                Custo_Formula.Pegar_Tokens_Usados(sFormula_Importacao_Validada, out listTokens);
                bUsa_Custo_Medio_Importacao = listTokens.Contains("@CUSTO_MEDIO");
            }

            // Only a connection opened here is closed in finally; a caller's connection is left as
            // it was.
            bool bConexao_Criada_Aqui = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada_Aqui = true;
                }

                // The procedure returns one row per invoice item, so one invoice can contribute
                // several rows.
                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_Negocios_Tipo_Movimento_Custo_Simular");
                objSp.Adicionar_Parametro("@moty_id", SqlDbType.Int, iMoty_ID);
                objSp.Adicionar_Parametro("@Meses", SqlDbType.Int, iMeses);
                objSp.Adicionar_Parametro("@Notas", SqlDbType.Int, iNotas);

                objConexao.Carregar_Stored_Procedure(objSp);

                // These sets count distinct invoices: an invoice with five items adds five lines
                // but only one to Notas.
                HashSet<int> setNotas = new HashSet<int>();
                HashSet<int> setNotas_Validadas = new HashSet<int>();

                foreach (DataRow dr in objSp.Retorno_DataSet.Tables[0].Rows)
                {
                    /// Mesmo item que o carregar_nota_fiscal() monta na tela, mais os créditos escriturados.
                    Custo_Entrada_Item objItem = Montar_Item(dr);

                    /// Importação só usa a fórmula da importação quando ela foi preenchida; senão segue a fórmula
                    /// dos demais itens.
                    bool bUsa_Formula_Importacao = objItem.Importacao && sFormula_Importacao_Validada.Length > 0;

                    // The average-cost flag follows the item kind. With no import formula the
                    // import flag already equals the main one, so it always matches the formula
                    // picked.
                    Linha objLinha = Simular_Item(dr,
                                                  objItem,
                                                  bUsa_Formula_Importacao ? sFormula_Importacao_Validada : sFormula_Validada,
                                                  objItem.Importacao ? bUsa_Custo_Medio_Importacao : bUsa_Custo_Medio);

                    listLinhas.Add(objLinha);

                    /// Notas sem item válido ainda contam: o usuário precisa saber que aquela nota foi olhada.
                    setNotas.Add(objLinha.GridCol_Nota_ID);

                    // Validated invoices are the ones whose credits come from the fiscal book.
                    // They are counted apart from Notas.
                    if (objItem.Nota_Validada)
                    {
                        setNotas_Validadas.Add(objLinha.GridCol_Nota_ID);
                    }

                    if (objLinha.Problema)
                    {
                        objResumo.Itens_Com_Problema++;
                    }

                    // This is the same condition as the warning in Simular_Item, so the counter
                    // matches the lines carrying that note.
                    if ((objItem.Importacao ? bUsa_Custo_Medio_Importacao : bUsa_Custo_Medio) &&
                        !objItem.Custo_Medio_Unitario.HasValue)
                    {
                        objResumo.Itens_Sem_Custo_Medio++;
                    }

                    if (objItem.Importacao)
                    {
                        objResumo.Itens_Importacao++;
                    }
                }

                // Itens counts every line, including those flagged Problema.
                objResumo.Notas = setNotas.Count;
                objResumo.Notas_Validadas = setNotas_Validadas.Count;
                objResumo.Itens = listLinhas.Count;

                /// Custo unitário, não valor do item: ICMS e IPI destacados incidem sobre a base do produto, e o
                /// valor do item os traz no mesmo campo do custo. Somar o valor do item contaria o imposto duas
                /// vezes.
                objResumo.Custo_Hoje = listLinhas.Sum(l => l.GridCol_Custo_Hoje);
                // A line whose formula failed adds zero here but its full current cost to
                // Custo_Hoje.
                objResumo.Custo_Novo = listLinhas.Sum(l => l.GridCol_Custo_Novo);

                return null;
            }
            finally
            {
                // The connection is closed only when this call opened it and it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Criada_Aqui)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Monta os insumos do cálculo a partir de uma linha da proc. Os créditos vêm já escriturados na linha: com
        /// a nota validada pelo fiscal, o núcleo usa estes números em vez de calcular pela alíquota da filial. Sem
        /// eles a comparação do imposto recuperável ficaria vazia logo nas notas que mais importam aqui.
        /// </summary>
        private static Custo_Entrada_Item Montar_Item(DataRow dr)
        {
            // Convert.ToDecimal and Convert.ToBoolean throw on DBNull, so the procedure must
            // return every column read here non-null, except Custo_Medio.
            Custo_Entrada_Item objItem = new Custo_Entrada_Item
            {
                Quantidade         = Convert.ToDecimal(dr["fiit_qty"]),
                Unitario           = Convert.ToDecimal(dr["fiit_unit_pric"]),
                ICMS_Destacado     = Convert.ToDecimal(dr["fiit_icms_valor"]),
                IPI_Destacado      = Convert.ToDecimal(dr["fiit_ipi_valor"]),
                ICMS_ST            = Convert.ToDecimal(dr["fiit_subst_trib_rate"]),
                Frete              = Convert.ToDecimal(dr["fiit_fret_rate"]),
                Seguro             = Convert.ToDecimal(dr["fiit_segu_rate"]),
                Despesas           = Convert.ToDecimal(dr["fiit_fina_rate"]),
                Desconto           = Convert.ToDecimal(dr["fiit_desc_rate"]),
                Custo_Medio_Unitario = dr["Custo_Medio"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(dr["Custo_Medio"]),
                Diferenca_ICMS_Percentual = Convert.ToDecimal(dr["fiit_diferenca_icms"]),
                Nota_Validada      = Convert.ToBoolean(dr["fiin_fiscal_validado"]),
                Credito_ICMS_Escriturado   = Convert.ToDecimal(dr["fiit_icms_credito_valor"]),
                Credito_IPI_Escriturado    = Convert.ToDecimal(dr["fiit_ipi_credito_valor"]),
                Credito_PIS_Escriturado    = Convert.ToDecimal(dr["fiit_pis_credito_valor"]),
                Credito_COFINS_Escriturado = Convert.ToDecimal(dr["fiit_cofins_credito_valor"]),

                /// O importador grava o crédito de PIS/COFINS no item mesmo sem tabela em mãos (ex.: 100% em
                /// importação) e calcula custo com esse número na importação. A simulação precisa casar com ele
                /// no campo do PIS/COFINS informado, e não voltar o crédito pela alíquota da filial. Quando
                /// PIS/COFINS da filial estiverem zerados, toda a simulação de "Importação" ficaria igual à tela
                /// de produto, apesar do crédito maior que o item traz.
                Importacao                 = Convert.ToBoolean(dr["Importacao"]),
                Credito_PIS_Informado      = Convert.ToDecimal(dr["fiit_pis_credito_valor"]),
                Credito_COFINS_Informado   = Convert.ToDecimal(dr["fiit_cofins_credito_valor"]),
            };

            /// Alíquota da filial compradora e crédito por crédito que o tipo de movimento aceita. O custo não
            /// pode se recuperar de imposto que a regra manda estornar para perda, e PIS/COFINS seguem a filial.
            objItem.Filial_Regime          = dr["site_cod_reg_trib"].ToString();
            // The branch regime code is turned into text for the grid by Descrever_Regime.
            objItem.Filial_Aliquota_PIS    = Convert.ToDecimal(dr["site_aliquota_pis"]);
            objItem.Filial_Aliquota_COFINS = Convert.ToDecimal(dr["site_aliquota_cofins"]);

            /// Os campos "Calcular X" do tipo de movimento dizem se aquele imposto recuperável volta ao custo de
            /// estoque ou é estornado para uma de perda.
            objItem.Tipo_Credita_ICMS      = Convert.ToBoolean(dr["moty_calc_icms"]);
            objItem.Tipo_Credita_IPI       = Convert.ToBoolean(dr["moty_calc_ipi"]);
            objItem.Tipo_Credita_PIS       = Convert.ToBoolean(dr["moty_calc_pis"]);
            objItem.Tipo_Credita_COFINS    = Convert.ToBoolean(dr["moty_calc_cofins"]);

            return objItem;
        }

        /// <summary>
        /// Simula um item. Quantidade zero ou fórmula falhando viram linha com aviso, nunca derrubam a simulação
        /// inteira: uma nota com um item ruim não pode esconder o impacto do resto.
        /// </summary>
        private static Linha Simular_Item(DataRow dr, Custo_Entrada_Item objItem, string sFormula, bool bUsa_Custo_Medio)
        {
            // An empty invoice type shows only the code. Otherwise code 1234 with type X shows
            // "1234 / X".
            string sTipo_Nota = dr["fiin_type"].ToString();

            Linha objLinha = new Linha
            {
                GridCol_Nota_ID          = Convert.ToInt32(dr["fiin_id"]),
                GridCol_Nota             = sTipo_Nota.Length > 0 ? string.Format("{0} / {1}", dr["fiin_code"], sTipo_Nota) : dr["fiin_code"].ToString(),
                GridCol_Emissao          = dr["fiin_date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["fiin_date"]),
                GridCol_Entrada          = dr["fiin_in___date"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["fiin_in___date"]),
                GridCol_Emitente         = dr["Emitente"].ToString(),
                GridCol_Filial           = string.Format("{0} - {1}",
                                                         dr["site_site"],
                                                         Custo_Credito_Filial.Descrever_Regime(objItem.Filial_Regime)),
                GridCol_Creditos         = objItem.Nota_Validada ? "Livro fiscal" : "Regra da filial",
                GridCol_Codigo           = dr["fiit_prod_bar__code"].ToString(),
                GridCol_Produto          = dr["fiit_prod_desc"].ToString(),
                GridCol_Quantidade       = objItem.Quantidade,
                GridCol_Custo_Hoje_Unitario = Convert.ToDecimal(dr["fiit_unit_cust"]),
                GridCol_Custo_Estoque_Unitario = dr["Custo_Kardex"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(dr["Custo_Kardex"])
            };

            // Rounded to cents with the default decimal rounding (half to even): 3.335 × 3 =
            // 10.005 becomes 10.00.
            objLinha.GridCol_Custo_Hoje = Math.Round(objLinha.GridCol_Custo_Hoje_Unitario * objItem.Quantidade, 2);

            /// Créditos principais para a grade. Aqui nada trava a simulação, então ela roda sempre — inclusive
            /// com custo negativo, que para o usuário é exatamente o caso que ele quer enxergar. O custo final é
            /// validado depois, sobre o resultado.
            Dictionary<string, decimal> dicValores = objItem.Valores();
            // The indexer throws if a key is absent, so Valores must always produce every key read
            // below.
            objLinha.GridCol_Total_Produto = dicValores["@TOTAL_PRODUTO"];
            objLinha.GridCol_ICMS_Destacado = dicValores["@ICMS_DESTACADO"];
            objLinha.GridCol_IPI_Destacado = dicValores["@IPI_DESTACADO"];
            objLinha.GridCol_ICMS_ST = dicValores["@ICMS_ST"];
            objLinha.GridCol_ICMS_Credito = dicValores["@ICMS_CREDITO"];
            objLinha.GridCol_IPI_Credito = dicValores["@IPI_CREDITO"];
            objLinha.GridCol_PIS_Credito = dicValores["@PIS_CREDITO"];
            objLinha.GridCol_COFINS_Credito = dicValores["@COFINS_CREDITO"];
            objLinha.GridCol_Frete = dicValores["@FRETE"];
            objLinha.GridCol_Seguro = dicValores["@SEGURO"];
            objLinha.GridCol_Despesas = dicValores["@DESPESAS"];
            objLinha.GridCol_Desconto = dicValores["@DESCONTO"];
            objLinha.GridCol_Acrescimo_ICMS = dicValores["@ACRESCIMO_ICMS"];
            objLinha.GridCol_Custo_Medio = dicValores["@CUSTO_MEDIO"];

            List<string> listObservacao = new List<string>();

            /// Importação sem crédito algum na filial parece erro da simulação; o aviso explica que é praxe.
            if (objItem.Importacao)
            {
                listObservacao.Add(objItem.Nota_Validada
                    ? "Importação: créditos do livro fiscal."
                    : "Importação: PIS e COFINS pelo crédito informado no item, não pela alíquota da filial.");
            }

            // A zero or negative quantity is flagged, but the formula still runs; its result or
            // error decides the rest of the line.
            if (objItem.Quantidade <= 0)
            {
                objLinha.Problema = true;
                listObservacao.Add("Item sem quantidade: não há custo unitário.");
            }

            // A calculation error is written on the line instead of being returned, so one bad
            // item never aborts the run.
            System.Exception objErro = objItem.Calcular(sFormula, out decimal dCusto_Total, out decimal dCusto_Unitario);

            if (objErro != null)
            {
                objLinha.Problema = true;
                listObservacao.Add("Não calculou: " + objErro.Message);
            }
            else
            {
                // A negative total is still stored and summed into the summary; it is only flagged
                // below.
                objLinha.GridCol_Custo_Novo = dCusto_Total;
                objLinha.GridCol_Custo_Novo_Unitario = dCusto_Unitario;

                /// A nota não grava custo negativo. Sinaliza a linha em vez de barrar a simulação toda.
                if (dCusto_Total < 0)
                {
                    objLinha.Problema = true;
                    listObservacao.Add("Custo negativo: a nota não grava com este custo.");
                }
            }

            // This is a note only: a missing average cost does not set Problema.
            if (bUsa_Custo_Medio && !objItem.Custo_Medio_Unitario.HasValue)
            {
                listObservacao.Add("Sem custo médio anterior no almoxarifado: o custo médio vale zero.");
            }

            // When the calculation fails Custo_Novo stays 0, so the difference is minus the
            // current cost, e.g. current 120.00 gives -120.00 and -100.00%.
            objLinha.GridCol_Diferenca = objLinha.GridCol_Custo_Novo - objLinha.GridCol_Custo_Hoje;

            // A zero current cost leaves the percentage null instead of dividing by zero. For
            // example, 200.00 to 230.00 gives 15.00.
            if (objLinha.GridCol_Custo_Hoje != 0)
            {
                objLinha.GridCol_Diferenca_Percentual = Math.Round((objLinha.GridCol_Diferenca / objLinha.GridCol_Custo_Hoje) * 100, 2);
            }

            // Notes appear in the order added: import, quantity, calculation, average cost.
            objLinha.GridCol_Observacao = string.Join(" ", listObservacao);

            return objLinha;
        }

        /// <summary>
        /// Resultado da simulação: quanto cada nota teria hoje e quanto passaria a ter com a fórmula em teste.
        /// </summary>
        public class Resumo
        {
            public int Notas { get; internal set; }
            public int Itens { get; internal set; }
            public int Notas_Validadas { get; internal set; }
            public int Itens_Com_Problema { get; internal set; }
            public int Itens_Sem_Custo_Medio { get; internal set; }
            public int Itens_Importacao { get; internal set; }
            public bool Usou_Formula_Importacao { get; internal set; }
            public decimal Custo_Hoje { get; internal set; }
            public decimal Custo_Novo { get; internal set; }

            public decimal Diferenca => Custo_Novo - Custo_Hoje;

            /// <summary>
            /// The percentage is null when today's total is zero. For example, 1000.00 to 1050.00
            /// gives 5.00.
            /// </summary>
            public decimal? Diferenca_Percentual => Custo_Hoje == 0 ? (decimal?)null : Math.Round((Diferenca / Custo_Hoje) * 100, 2);
        }

        /// <summary>
        /// Uma linha da simulação. Custo, crédito e totais em moeda nacional, como a nota grava por dentro.
        /// </summary>
        public class Linha
        {
            /// <summary>
            /// Several lines share one invoice ID; Simular counts distinct invoices by this value.
            /// </summary>
            public int GridCol_Nota_ID { get; internal set; }
            public string GridCol_Nota { get; internal set; } = string.Empty;
            public DateTime? GridCol_Emissao { get; internal set; }
            public DateTime? GridCol_Entrada { get; internal set; }
            public string GridCol_Emitente { get; internal set; } = string.Empty;
            public string GridCol_Filial { get; internal set; } = string.Empty;

            /// "Livro fiscal" quando a nota foi validada pelo fiscal e a simulação usa os créditos escriturados;
            /// "Regra da filial" quando ela recalcula o PIS/COFINS pela alíquota padrão da filial.
            public string GridCol_Creditos { get; internal set; } = string.Empty;
            public string GridCol_Codigo { get; internal set; } = string.Empty;
            public string GridCol_Produto { get; internal set; } = string.Empty;
            public decimal GridCol_Quantidade { get; internal set; }
            public decimal GridCol_Custo_Hoje_Unitario { get; internal set; }
            public decimal GridCol_Custo_Hoje { get; internal set; }
            /// <summary>
            /// The ledger unit cost is null when the procedure returns none. It is only displayed
            /// and enters no computation here.
            /// </summary>
            public decimal? GridCol_Custo_Estoque_Unitario { get; internal set; }
            public decimal GridCol_Custo_Novo_Unitario { get; internal set; }
            public decimal GridCol_Custo_Novo { get; internal set; }
            public decimal GridCol_Diferenca { get; internal set; }
            public decimal? GridCol_Diferenca_Percentual { get; internal set; }
            public decimal GridCol_Total_Produto { get; internal set; }
            public decimal GridCol_ICMS_Destacado { get; internal set; }
            public decimal GridCol_IPI_Destacado { get; internal set; }
            public decimal GridCol_ICMS_ST { get; internal set; }
            public decimal GridCol_ICMS_Credito { get; internal set; }
            public decimal GridCol_IPI_Credito { get; internal set; }
            public decimal GridCol_PIS_Credito { get; internal set; }
            public decimal GridCol_COFINS_Credito { get; internal set; }
            public decimal GridCol_Frete { get; internal set; }
            public decimal GridCol_Seguro { get; internal set; }
            public decimal GridCol_Despesas { get; internal set; }
            public decimal GridCol_Desconto { get; internal set; }
            public decimal GridCol_Acrescimo_ICMS { get; internal set; }
            public decimal GridCol_Custo_Medio { get; internal set; }
            public string GridCol_Observacao { get; internal set; } = string.Empty;
            /// <summary>
            /// Set for zero quantity, calculation errors and negative cost.
            /// </summary>
            public bool Problema { get; internal set; }
        }
    }
}
