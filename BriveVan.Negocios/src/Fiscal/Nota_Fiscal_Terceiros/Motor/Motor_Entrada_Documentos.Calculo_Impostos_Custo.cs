/*
 * Computes, for each item of an incoming third-party fiscal document, the IPI and ICMS base and
 * value, the tax credits and the entry cost. It also spreads the header freight, insurance,
 * expenses and discount across the items, totals the document, checks manually entered taxes and
 * CT-e references, and saves and loads the pre-note cost and price decisions. Everything works by
 * changing the item and document objects in place, and problems are added to a shared list of
 * messages instead of being thrown. The steps read each other's results: the taxes read the spread
 * fields, ICMS can read the IPI value, and the cost reads the credits. So the spreading should run
 * first, then IPI, then ICMS, then the credits, then the cost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public static partial class Motor_Entrada_Documentos
    {
        private static void Calcular_IPI(Entrada_Documento objEntrada, Entrada_Documento_Item objItem)
        {
            // A rate of zero or below sets both base and value to zero, so a stale base from an
            // earlier run does not stay on the item.
            if (objItem.IPI.Aliquota <= 0)
            {
                objItem.IPI.Base = 0;
                objItem.IPI.Valor = 0;
                return;
            }

            /* Base do IPI = valor do produto (menos o desconto) + frete, quando o
               parâmetro da empresa colocar o frete na base. */
            decimal dBase = objItem.Total_Produto - objItem.Desconto_Rateado;
            if (objEntrada.Frete_na_Base_IPI)
            {
                dBase += objItem.Frete_Rateado;
            }

            // A negative base is clamped to zero before rounding. Example: product 1000.00,
            // discount 50.00, freight 30.00 with the freight flag on gives a base of 980.00, and
            // at 10% the value is 98.00.
            objItem.IPI.Base = Arredondar(Math.Max(dBase, 0));
            objItem.IPI.Valor = Arredondar(objItem.IPI.Base * objItem.IPI.Aliquota / 100);
        }

        private static void Calcular_ICMS(Entrada_Documento objEntrada, Entrada_Documento_Item objItem)
        {
            // Same rule as IPI: with no positive rate, the base and value are zeroed and none of
            // the base additions run.
            if (objItem.ICMS.Aliquota <= 0)
            {
                objItem.ICMS.Base = 0;
                objItem.ICMS.Valor = 0;
                return;
            }

            /* Base do ICMS = valor do produto (menos o desconto), com o frete, as
               despesas, o seguro e o IPI somados quando o parâmetro da empresa
               mandar, e reduzida quando o item tem redução de base. */
            decimal dBase = objItem.Total_Produto - objItem.Desconto_Rateado;
            if (objEntrada.Despesas_na_Base_ICMS) { dBase += objItem.Despesas_Rateado; }
            if (objEntrada.Seguro_na_Base_ICMS) { dBase += objItem.Seguro_Rateado; }
            // This reads whatever IPI value is already on the item, so Calcular_IPI has to run
            // before this method for the ICMS base to include the current IPI.
            if (objEntrada.IPI_na_Base_ICMS) { dBase += objItem.IPI.Valor; }
            if (objEntrada.Frete_na_Base_ICMS) { dBase += objItem.Frete_Rateado; }

            // A reduction strictly between 0 and 100 scales the base down. A reduction of 100 or
            // more zeroes it. Zero or a negative reduction leaves the base unchanged. Example: a
            // base of 1000.00 with a 40% reduction becomes 600.00, and at 18% the value is 108.00.
            if (objItem.ICMS_Reducao_Base > 0 && objItem.ICMS_Reducao_Base < 100)
            {
                dBase *= 1 - (objItem.ICMS_Reducao_Base / 100);
            }
            else if (objItem.ICMS_Reducao_Base >= 100)
            {
                dBase = 0;
            }

            objItem.ICMS.Base = Arredondar(Math.Max(dBase, 0));
            objItem.ICMS.Valor = Arredondar(objItem.ICMS.Base * objItem.ICMS.Aliquota / 100);
        }

        /* Credita os impostos conforme o tipo de movimento do item. Sem tipo de
           movimento não há crédito. O ICMS e o IPI informados à mão ficam como
           foram informados. */
        private static void Calcular_Creditos(Entrada_Documento objEntrada, Entrada_Documento_Item objItem,
            Entrada_Documento_Contexto.Tipo objTipo, Entrada_Documento_Contexto objContexto)
        {
            // Without a movement type, all four credits are replaced with empty tax objects, even
            // ICMS and IPI entered by hand.
            if (objTipo == null)
            {
                objItem.ICMS_Credito = new Entrada_Documento_Imposto();
                objItem.IPI_Credito = new Entrada_Documento_Imposto();
                objItem.PIS_Credito = new Entrada_Documento_Imposto();
                objItem.COFINS_Credito = new Entrada_Documento_Imposto();
                return;
            }

            Tipo_Movimento.Custo_Entrada_Item objCusto = Montar_Custo_Item(objEntrada, objItem, objTipo, objContexto);
            // Nota_Validada is false here and true in Calcular_Custo, so the same cost object is
            // built in both places with a different flag. Here only the credit amounts from
            // Valores are used.
            objCusto.Nota_Validada = false;
            Dictionary<string, decimal> dicValores = objCusto.Valores();
            decimal dBaseCreditoPisCofins = objCusto.Base_Credito_PIS_COFINS();

            if (!objItem.ICMS_IPI_Informados)
            {
                // The dictionary is read by fixed keys, so Valores has to return every one of
                // them. The ICMS credit copies the item's ICMS base and rate, but its value comes
                // from the type's rules.
                if (dicValores["@ICMS_CREDITO"] > 0)
                {
                    objItem.ICMS_Credito = new Entrada_Documento_Imposto
                    {
                        Base = objItem.ICMS.Base,
                        Aliquota = objItem.ICMS.Aliquota,
                        Valor = dicValores["@ICMS_CREDITO"]
                    };
                }
                else
                {
                    objItem.ICMS_Credito = new Entrada_Documento_Imposto();
                }

                if (dicValores["@IPI_CREDITO"] > 0)
                {
                    objItem.IPI_Credito = new Entrada_Documento_Imposto
                    {
                        Base = objItem.IPI.Base,
                        Aliquota = objItem.IPI.Aliquota,
                        Valor = dicValores["@IPI_CREDITO"]
                    };
                }
                else
                {
                    objItem.IPI_Credito = new Entrada_Documento_Imposto();
                }
            }

            /* Importação usa o crédito informado na NF; o resto é pelo regime da
               empresa. */
            objItem.PIS_Credito = Credito_PIS_COFINS(objCusto.Importacao, objItem.PIS_Credito,
                dicValores["@PIS_CREDITO"], dBaseCreditoPisCofins, objContexto.Filial_Aliquota_PIS);
            objItem.COFINS_Credito = Credito_PIS_COFINS(objCusto.Importacao, objItem.COFINS_Credito,
                dicValores["@COFINS_CREDITO"], dBaseCreditoPisCofins, objContexto.Filial_Aliquota_COFINS);
        }

        /// <summary>
        /// Works out one PIS or COFINS credit. A non-positive amount means no credit. For an
        /// import, the base and rate given on the document are kept. Otherwise the base is the
        /// computed PIS/COFINS base, rounded to cents, and the rate is the branch rate. The amount
        /// is always the one the cost rules produced.
        /// </summary>
        private static Entrada_Documento_Imposto Credito_PIS_COFINS(bool bImportacao, Entrada_Documento_Imposto objInformado,
            decimal dValor, decimal dBase, decimal dAliquota_Filial)
        {
            if (dValor <= 0)
            {
                return new Entrada_Documento_Imposto();
            }

            if (bImportacao)
            {
                return new Entrada_Documento_Imposto
                {
                    Base = objInformado.Base,
                    Aliquota = objInformado.Aliquota,
                    Valor = dValor
                };
            }

            return new Entrada_Documento_Imposto
            {
                Base = Arredondar(dBase),
                Aliquota = dAliquota_Filial,
                Valor = dValor
            };
        }

        /* Custo do item pela fórmula de custo de entrada do tipo de movimento.
           Tipo sem fórmula (ou ainda não revisado): na pré-nota segue o cálculo
           atual (valor pago menos os créditos), nos outros documentos usa o
           modelo Lucro Real; nos dois casos com aviso no documento. */
        private static void Calcular_Custo(Entrada_Documento objEntrada, Entrada_Documento_Item objItem,
            Entrada_Documento_Contexto.Tipo objTipo, Entrada_Documento_Contexto objContexto, List<Entrada_Documento_Critica> listCriticas)
        {
            // Cost is zeroed first, so every early return below leaves the item at zero cost.
            objItem.Custo_Total = 0;
            objItem.Custo_Unitario = 0;

            if (objTipo == null)
            {
                return;
            }
            // Only entry types ("E") can cost an incoming item. Both this check and the inactive
            // check add an error and skip the cost.
            if (objTipo.Tipo_ES != "E")
            {
                listCriticas.Add(Erro(objItem.Sequencia, "O tipo de movimento " + objTipo.Nome + " é de saída e não pode ser usado na entrada de nota."));
                return;
            }
            if (objTipo.Inativo)
            {
                listCriticas.Add(Erro(objItem.Sequencia, "O tipo de movimento " + objTipo.Nome + " está inativo."));
                return;
            }

            // Import status comes from the item's CFOP and chooses which of the type's formulas
            // applies.
            bool bImportacao = Tipo_Movimento.Custo_Entrada_Item.CFOP_Importacao(objItem.CFOP);
            string sFormula = Entrada_Documento_Contexto.Formula_do_Item(objTipo, bImportacao);

            if (string.IsNullOrWhiteSpace(sFormula) || !objTipo.Revisado)
            {
                string sMotivo = string.IsNullOrWhiteSpace(sFormula)
                    ? "não tem fórmula de custo de entrada"
                    : "tem fórmula de custo de entrada que ainda não foi revisada";

                if (objEntrada.Origem == Entrada_Documento.eOrigem.Pre_Nota)
                {
                    // This pre-note fallback subtracts only the ICMS, PIS and COFINS credits, not
                    // the IPI credit, and adds freight, insurance, expenses and ST. Example: 1000
                    // - 180 - 16.50 - 76 + 30 - 50 = 707.50, and with a quantity of 10 the unit
                    // cost is 70.75.
                    objItem.Custo_Total = objItem.Total_Produto
                        - objItem.ICMS_Credito.Valor - objItem.PIS_Credito.Valor - objItem.COFINS_Credito.Valor
                        + objItem.Frete_Rateado + objItem.Seguro_Rateado + objItem.Despesas_Rateado + objItem.ICMS_ST.Valor
                        - objItem.Desconto_Rateado;
                    // The unit cost is rounded to 4 places with the default rounding of
                    // Math.Round. A zero quantity gives a unit cost of 0 instead of dividing by
                    // zero.
                    objItem.Custo_Unitario = (objItem.Quantidade > 0) ? Math.Round(objItem.Custo_Total / objItem.Quantidade, 4) : 0;
                    listCriticas.Add(new Entrada_Documento_Critica(Entrada_Documento_Critica.eNivel.Aviso,
                        objItem.Sequencia, "O tipo de movimento " + objTipo.Nome + " " + sMotivo
                        + ". O custo deste item segue o cálculo atual da pré-nota."));
                    return;
                }

                /* Fora da pré-nota, o custo sai pelo modelo Lucro Real. */
                sFormula = Tipo_Movimento.Custo_Formula.Pegar_Modelo("LUCRO_REAL").Formula;
                listCriticas.Add(new Entrada_Documento_Critica(Entrada_Documento_Critica.eNivel.Aviso,
                    objItem.Sequencia, "O tipo de movimento " + objTipo.Nome + " " + sMotivo
                    + ". O custo deste item foi calculado pelo modelo Lucro Real (valor pago menos os créditos)."
                    + " Revise o custo no cadastro de tipos de movimento, botão Custo e Preço."));
            }

            Tipo_Movimento.Custo_Entrada_Item objCusto = Montar_Custo_Item(objEntrada, objItem, objTipo, objContexto);
            objCusto.Nota_Validada = true;
            // The credits written by Calcular_Creditos are passed in as the booked credits, so
            // this method relies on the credits already being set on the item.
            objCusto.Credito_ICMS_Escriturado = objItem.ICMS_Credito.Valor;
            objCusto.Credito_IPI_Escriturado = objItem.IPI_Credito.Valor;
            objCusto.Credito_PIS_Escriturado = objItem.PIS_Credito.Valor;
            objCusto.Credito_COFINS_Escriturado = objItem.COFINS_Credito.Valor;

            decimal dCusto, dCustoUnitario;
            // Calcular reports failure through the returned exception rather than by throwing. The
            // message becomes an error and the cost stays at zero.
            Exception objErro = objCusto.Calcular(sFormula, out dCusto, out dCustoUnitario);
            if (objErro != null)
            {
                listCriticas.Add(Erro(objItem.Sequencia, "Não foi possível calcular o custo pela fórmula do tipo de movimento "
                    + objTipo.Nome + ": " + objErro.Message));
                return;
            }

            // A negative result is rejected as an error, and the item keeps the zero cost set at
            // the start.
            if (dCusto < 0)
            {
                listCriticas.Add(Erro(objItem.Sequencia, string.Format("O custo calculado ficou negativo ({0:N2}). Confira os valores do item e a fórmula do tipo de movimento {1}.", dCusto, objTipo.Nome)));
                return;
            }

            string sProduto_Pkey = (objItem.Produto_Pkey ?? string.Empty).Trim();
            // The warning fires only when the product key is present with a null average cost. A
            // key missing from the dictionary gives no warning, even though the formula also gets
            // null then.
            if (objContexto.Custo_Medio.ContainsKey(sProduto_Pkey) && objContexto.Custo_Medio[sProduto_Pkey] == null)
            {
                listCriticas.Add(new Entrada_Documento_Critica(Entrada_Documento_Critica.eNivel.Aviso, objItem.Sequencia,
                    "O produto não tinha custo médio anterior no almoxarifado da nota, e o custo médio entrou como zero na fórmula."));
            }

            // The cost is written only after the formula ran without an error and gave a
            // non-negative result.
            objItem.Custo_Total = dCusto;
            objItem.Custo_Unitario = dCustoUnitario;
        }

        /* Monta o custo da entrada com os valores da nota e os dados da empresa e
           do tipo de movimento, pra fórmula rodar. */
        private static Tipo_Movimento.Custo_Entrada_Item Montar_Custo_Item(
            Entrada_Documento objEntrada, Entrada_Documento_Item objItem, Entrada_Documento_Contexto.Tipo objTipo,
            Entrada_Documento_Contexto objContexto)
        {
            // The key is trimmed the same way as in Calcular_Custo so that both look up the same
            // entry in Custo_Medio. A missing key leaves the average cost null.
            string sProduto_Pkey = (objItem.Produto_Pkey ?? string.Empty).Trim();
            objContexto.Custo_Medio.TryGetValue(sProduto_Pkey, out decimal? dCusto_Medio);

            return new Tipo_Movimento.Custo_Entrada_Item
            {
                Importacao = Tipo_Movimento.Custo_Entrada_Item.CFOP_Importacao(objItem.CFOP),
                Quantidade = objItem.Quantidade,
                Unitario = objItem.Unitario,
                ICMS_Destacado = objItem.ICMS.Valor,
                IPI_Destacado = objItem.IPI.Valor,
                ICMS_ST = objItem.ICMS_ST.Valor,
                Frete = objItem.Frete_Rateado,
                Seguro = objItem.Seguro_Rateado,
                Despesas = objItem.Despesas_Rateado,
                Desconto = objItem.Desconto_Rateado,
                Diferenca_ICMS_Percentual = objItem.Diferenca_ICMS_Percentual,
                Custo_Medio_Unitario = dCusto_Medio,
                Credito_PIS_Informado = objItem.PIS_Credito.Valor,
                Credito_COFINS_Informado = objItem.COFINS_Credito.Valor,
                Filial_Regime = objContexto.Filial_Regime,
                Filial_Aliquota_PIS = objContexto.Filial_Aliquota_PIS,
                Filial_Aliquota_COFINS = objContexto.Filial_Aliquota_COFINS,
                Tipo_Credita_ICMS = objTipo.Credita_ICMS,
                Tipo_Credita_IPI = objTipo.Credita_IPI,
                Tipo_Credita_PIS = objTipo.Credita_PIS,
                Tipo_Credita_COFINS = objTipo.Credita_COFINS
            };
        }

        /// <summary>
        /// Two places, with midpoints rounded away from zero. For example, 2.345 becomes 2.35,
        /// where banker's rounding would give 2.34.
        /// </summary>
        private static decimal Arredondar(decimal dValor)
        {
            return Math.Round(dValor, 2, MidpointRounding.AwayFromZero);
        }

        /* Rateia o frete, o seguro, as despesas e o desconto da nota entre os
           itens pelo peso do valor do produto, jogando o arredondamento no
           maior item — o resultado fecha no centavo com o que a nota informa. */
        internal static void Ratear(Entrada_Documento objEntrada)
        {
            // When automatic spreading is off, the items keep the spread values they already have,
            // and Totalizar later sums those.
            if (objEntrada == null || !objEntrada.Ratear_Automatico || objEntrada.Itens == null || objEntrada.Itens.Count == 0)
            {
                return;
            }

            Ratear_Valor(objEntrada.Itens, objEntrada.Frete, (objItem, dValor) => objItem.Frete_Rateado = dValor);
            Ratear_Valor(objEntrada.Itens, objEntrada.Seguro, (objItem, dValor) => objItem.Seguro_Rateado = dValor);
            Ratear_Valor(objEntrada.Itens, objEntrada.Despesas, (objItem, dValor) => objItem.Despesas_Rateado = dValor);
            Ratear_Valor(objEntrada.Itens, objEntrada.Desconto, (objItem, dValor) => objItem.Desconto_Rateado = dValor);
        }

        /// <summary>
        /// Each share is the item's fraction of the product total times the amount, rounded to
        /// cents. Example: 100.00 over items of 1000, 2000 and 3000 gives 16.67, 33.33 and 50.00,
        /// which adds up exactly.
        /// </summary>
        private static void Ratear_Valor(List<Entrada_Documento_Item> listItens, decimal dValor, Action<Entrada_Documento_Item, decimal> actDefinir)
        {
            decimal dTotal_Itens = listItens.Sum(i => i.Total_Produto);
            // A non-positive amount, or a product total of zero or less, sets every item's share
            // to zero.
            if (dValor <= 0 || dTotal_Itens <= 0)
            {
                listItens.ForEach(i => actDefinir(i, 0));
                return;
            }

            Dictionary<Entrada_Documento_Item, decimal> dicRateio = listItens.ToDictionary(
                i => i, i => Math.Round(i.Total_Produto / dTotal_Itens * dValor, 2, MidpointRounding.AwayFromZero));

            // The rounding leftover can be positive or negative. Example: 10.00 over three equal
            // items gives 3.33 each, which sums to 9.99, so 0.01 is added to one item.
            decimal dDiferenca = dValor - dicRateio.Values.Sum();
            if (dDiferenca != 0)
            {
                // The leftover goes to the item with the largest product value. On a tie, it goes
                // to the item with the lowest Sequencia, so the result repeats for the same input.
                Entrada_Documento_Item objMaior = listItens.OrderByDescending(i => i.Total_Produto).ThenBy(i => i.Sequencia).First();
                dicRateio[objMaior] += dDiferenca;
            }

            foreach (KeyValuePair<Entrada_Documento_Item, decimal> objRateio in dicRateio)
            {
                actDefinir(objRateio.Key, objRateio.Value);
            }
        }

        /* Soma os itens na nota. Se o usuário informou o total à mão, vale o número
           dele, e o total calculado fica guardado pra auditoria. */
        internal static void Totalizar(Entrada_Documento objEntrada, Entrada_Documento_Contexto objContexto = null)
        {
            if (objEntrada == null)
            {
                return;
            }

            // A null item list is treated as empty, so every total becomes zero instead of
            // failing.
            List<Entrada_Documento_Item> listItens = objEntrada.Itens ?? new List<Entrada_Documento_Item>();

            objEntrada.Total_Produtos = listItens.Sum(i => i.Total_Produto);
            objEntrada.ICMS_Base = listItens.Sum(i => i.ICMS.Base);
            objEntrada.ICMS_Valor = listItens.Sum(i => i.ICMS.Valor);
            objEntrada.ICMS_ST_Base = listItens.Sum(i => i.ICMS_ST.Base);
            objEntrada.ICMS_ST_Valor = listItens.Sum(i => i.ICMS_ST.Valor);
            // Only items with a non-zero IPI value add to the IPI base, so a base left on an
            // untaxed item does not inflate the total.
            objEntrada.IPI_Base = listItens.Where(i => i.IPI.Valor != 0).Sum(i => i.IPI.Base);
            objEntrada.IPI_Valor = listItens.Sum(i => i.IPI.Valor);
            // The header freight, insurance, expenses and discount are overwritten with the sums
            // of the item shares. After Ratear, these sums equal the header amounts to the cent.
            objEntrada.Frete = listItens.Sum(i => i.Frete_Rateado);
            objEntrada.Seguro = listItens.Sum(i => i.Seguro_Rateado);
            objEntrada.Despesas = listItens.Sum(i => i.Despesas_Rateado);
            objEntrada.Desconto = listItens.Sum(i => i.Desconto_Rateado);

            // Freight counts in the total only when it is shown on the document, while insurance
            // and expenses always count. Retained taxes are subtracted. Example: 1000 + 100 IPI +
            // 30 freight shown - 50 discount = 1080.00.
            objEntrada.Total_Nota = Math.Round(objEntrada.Total_Produtos + objEntrada.IPI_Valor + objEntrada.ICMS_ST_Valor
                + (objEntrada.Frete_Destacado_na_Nota ? objEntrada.Frete : 0)
                + objEntrada.Seguro + objEntrada.Despesas - objEntrada.Desconto - objEntrada.Total_Retido, 2);

            // The emitter state code "EX" adds the ICMS value on top of the rounded total.
            if (objContexto != null && objContexto.Emitente_UF == "EX")
            {
                /* Emitente do exterior: o ICMS entra no total da nota. */
                objEntrada.Total_Nota += objEntrada.ICMS_Valor;
            }

            // The computed total is saved before any manual total replaces it, so both values stay
            // available.
            objEntrada.Total_Nota_Calculado = objEntrada.Total_Nota;

            if (objEntrada.Total_Nota_Foi_Informado)
            {
                objEntrada.Total_Nota = Math.Round(objEntrada.Total_Nota_Informado.Value, 2);
            }
        }

        private static void Validar_Informados(Entrada_Documento objEntrada, List<Entrada_Documento_Critica> listCriticas)
        {
            // Only items whose ICMS/IPI were entered by hand are checked, and null items are
            // skipped. One item can get both errors.
            foreach (Entrada_Documento_Item objItem in (objEntrada.Itens ?? new List<Entrada_Documento_Item>()).Where(i => i != null && i.ICMS_IPI_Informados))
            {
                bool bNegativo = new Entrada_Documento_Imposto[] { objItem.ICMS, objItem.IPI, objItem.ICMS_Credito, objItem.IPI_Credito }
                    .Any(i => i != null && (i.Base < 0 || i.Aliquota < 0 || i.Valor < 0));
                if (bNegativo)
                {
                    listCriticas.Add(Erro(objItem.Sequencia, "Os impostos informados à mão não podem ser negativos."));
                }

                // A null credit counts as a rate of 0. Only a rate above 100 fails, so exactly 100
                // is accepted.
                if ((objItem.ICMS_Credito?.Aliquota ?? 0) > 100 || (objItem.IPI_Credito?.Aliquota ?? 0) > 100)
                {
                    listCriticas.Add(Erro(objItem.Sequencia, "A alíquota de um crédito informado à mão passa de 100%."));
                }
            }
        }

        /// <summary>
        /// Builds an error-level message. A null sequence marks a message about the whole document
        /// rather than one item.
        /// </summary>
        private static Entrada_Documento_Critica Erro(int? iItem_Sequencia, string sMensagem)
        {
            return new Entrada_Documento_Critica(Entrada_Documento_Critica.eNivel.Erro, iItem_Sequencia, sMensagem);
        }

        /* Modelos de CT-e: 57 e 67. */
        public static bool Modelo_Com_CTe(string sModelo)
        {
            // The model is trimmed but not otherwise normalized, so "057" does not match.
            string sLimpo = (sModelo ?? string.Empty).Trim();
            return sLimpo == "57" || sLimpo == "67";
        }

        /// <summary>
        /// Runs one stored procedure call per referenced document on the caller's connection,
        /// without a transaction of its own. Blank keys are sent as database NULL and filled keys
        /// are trimmed.
        /// </summary>
        private static void Gravar_CTe(Entrada_Documento objEntrada, clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao)
        {
            if (objEntrada.CTe == null)
            {
                return;
            }

            /* Grava uma nota referenciada por vez. */
            foreach (Entrada_Documento_CTe_Referenciada objRef in objEntrada.CTe.Referenciadas ?? new List<Entrada_Documento_CTe_Referenciada>())
            {
                Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Gravar_CTe_Referenciada");
                objSp.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objNota.Pkey, false);
                objSp.Adicionar_Parametro("@Referenciada_fiin_pkey", SqlDbType.Char, (!string.IsNullOrWhiteSpace(objRef.Nota_Terceiros_Pkey)) ? objRef.Nota_Terceiros_Pkey.Trim() : (object)DBNull.Value, false);
                objSp.Adicionar_Parametro("@Referenciada_fiou_pkey", SqlDbType.Char, (!string.IsNullOrWhiteSpace(objRef.Nota_Propria_Pkey)) ? objRef.Nota_Propria_Pkey.Trim() : (object)DBNull.Value, false);
                objConexao.Executar_Stored_Procedure(objSp);
            }
        }

        private static void Validar_CTe(Entrada_Documento objEntrada, List<Entrada_Documento_Critica> listCriticas)
        {
            if (objEntrada.CTe == null)
            {
                return;
            }

            /* Cada nota referenciada informa só uma nota — de entrada
               (Nota_Terceiros) ou de saída (Nota_Propria), nunca as duas nem
               nenhuma. */
            bool bReferenciadaInvalida = (objEntrada.CTe.Referenciadas ?? new List<Entrada_Documento_CTe_Referenciada>())
                .Any(r => r == null || (string.IsNullOrWhiteSpace(r.Nota_Terceiros_Pkey) == string.IsNullOrWhiteSpace(r.Nota_Propria_Pkey)));

            if (bReferenciadaInvalida)
            {
                listCriticas.Add(Erro(null, "Uma nota referenciada pelo CT-e não foi informada"
                    + " direito: escolha uma nota de entrada ou uma de saída."));
            }
        }

        /* Levanta os itens da pré-nota que pedem decisão de custo e preço de
           venda: itens com custo calculado cujo tipo de movimento pede a
           decisão. A decisão já gravada vale sobre a marcação do tipo; com
           bSo_Sem_Decisao, só entram os itens ainda sem decisão. */
        public static Exception Pre_Nota_Custo_Preco(int iPre_Nota_ID, bool bSo_Sem_Decisao,
            out List<Comum.Produto.Custo_Preco_Entrada_Item> listItens,
            out List<Comum.Produto.Custo_Preco_Entrada.Lista> listListas)
        {
            // The output lists are created before anything can fail, so a caller always gets
            // non-null lists, even on an error.
            listItens = new List<Comum.Produto.Custo_Preco_Entrada_Item>();
            listListas = new List<Comum.Produto.Custo_Preco_Entrada.Lista>();
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Entrada_Documento objEntrada;
                // Each step returns an exception instead of throwing, and the first failure is
                // returned as is. The document is built, then computed, then the context is
                // loaded, so the costs read below are already set.
                Exception objErro = Montar_Por_Pre_Nota(iPre_Nota_ID, DateTime.Now, string.Empty, out objEntrada, objConexao);
                if (objErro != null)
                {
                    return objErro;
                }

                List<Entrada_Documento_Critica> listCriticas;
                objErro = Calcular(objEntrada, out listCriticas, objConexao);
                if (objErro != null)
                {
                    return objErro;
                }

                Entrada_Documento_Contexto objContexto;
                objErro = Entrada_Documento_Contexto.Carregar(objEntrada, out objContexto, objConexao);
                if (objErro != null)
                {
                    return objErro;
                }

                Dictionary<int, Tuple<bool, bool>> dicDecisoes = Pegar_Decisoes_Custo_Preco(iPre_Nota_ID, objConexao);

                foreach (Entrada_Documento_Item objItem in objEntrada.Itens.OrderBy(i => i.Sequencia))
                {
                    // Items without a pre-note item id, or whose unit cost is zero or below, are
                    // left out.
                    if (!objItem.Pre_Nota_Item_ID.HasValue || objItem.Custo_Unitario <= 0)
                    {
                        continue;
                    }

                    Entrada_Documento_Contexto.Tipo objTipo = objContexto.Pegar_Tipo(objItem.Tipo_Movimento_Pkey);
                    // Only types whose Atualizar_Custo equals 2 produce an item. A type that
                    // cannot be found is skipped.
                    if (objTipo == null || objTipo.Atualizar_Custo != 2)
                    {
                        continue;
                    }

                    Tuple<bool, bool> objDecisao;
                    bool bDecidido = dicDecisoes.TryGetValue(objItem.Pre_Nota_Item_ID.Value, out objDecisao);
                    // With bSo_Sem_Decisao, items that already have a saved decision are left out.
                    // Otherwise they are included with the saved choices.
                    if (bSo_Sem_Decisao && bDecidido)
                    {
                        continue;
                    }

                    listItens.Add(new Comum.Produto.Custo_Preco_Entrada_Item
                    {
                        Chave = objItem.Pre_Nota_Item_ID.Value.ToString(),
                        Produto_Pkey = objItem.Produto_Pkey,
                        Quantidade = objItem.Quantidade,
                        Custo_Novo = objItem.Custo_Unitario,
                        Atualizar_Custo = bDecidido ? objDecisao.Item1 : objTipo.Custo_Marcado,
                        Atualizar_Preco = bDecidido ? objDecisao.Item2 : objTipo.Sugerir_Preco
                    });
                }

                // With nothing to show, the method returns no error without building the preview,
                // and the list of lists stays empty.
                if (listItens.Count == 0)
                {
                    return null;
                }

                return Comum.Produto.Custo_Preco_Entrada.Previa(listItens, out listListas, objConexao);
            }
            catch (Exception objException)
            {
                return objException;
            }
            finally
            {
                // The connection is closed on every path, including early returns and caught
                // exceptions, but only while it is open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /* Grava as decisões de custo e preço dos itens da pré-nota. O preço só
           fica marcado junto se o custo for atualizado. */
        public static Exception Gravar_Custo_Preco_Pre_Nota(List<Comum.Produto.Custo_Preco_Entrada_Item> listItens)
        {
            ConexaoSqlClient objConexao = null;
            bool bIniciou = false;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // All items are saved in one transaction, so either every decision is saved or
                // none is.
                objConexao.Transacao_Begin();
                // bIniciou is true only between begin and commit, so the catch block rolls back
                // only a transaction that is still pending.
                bIniciou = true;

                foreach (Comum.Produto.Custo_Preco_Entrada_Item objItem in listItens)
                {
                    Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Custo_Preco_Gravar");
                    // A key that is not a number throws here, which rolls back the decisions
                    // already sent in this call.
                    objSp.Adicionar_Parametro("@pdnfe_det_id", SqlDbType.Int, Convert.ToInt32(objItem.Chave), false);
                    objSp.Adicionar_Parametro("@Atualizar_Custo", SqlDbType.Bit, objItem.Atualizar_Custo, false);
                    // Update price is saved as true only when update cost is also true.
                    objSp.Adicionar_Parametro("@Atualizar_Preco", SqlDbType.Bit, objItem.Atualizar_Custo && objItem.Atualizar_Preco, false);
                    objSp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
                    objConexao.Executar_Stored_Procedure(objSp);
                }

                objConexao.Transacao_Commit(false);
                bIniciou = false;
                return null;
            }
            catch (Exception objException)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bIniciou)
                {
                    objConexao.Transacao_Rollback();
                }
                return objException;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /* Decisões de custo e preço já gravadas na pré-nota, por item:
           (atualizar custo, atualizar preço). */
        private static Dictionary<int, Tuple<bool, bool>> Pegar_Decisoes_Custo_Preco(int iPre_Nota_ID, ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Custo_Preco_Carregar");
            objSp.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, iPre_Nota_ID, false);
            objConexao.Carregar_Stored_Procedure(objSp);

            Dictionary<int, Tuple<bool, bool>> dicDecisoes = new Dictionary<int, Tuple<bool, bool>>();
            foreach (DataRow objLinha in objSp.Retorno_DataSet.Tables[0].Rows)
            {
                // The first table is read. Item1 is update cost and Item2 is update price. If an
                // item id repeats, the last row wins.
                dicDecisoes[Convert.ToInt32(objLinha["pdnfe_det_cp_pdnfe_det_id"])] = Tuple.Create(
                    Convert.ToBoolean(objLinha["pdnfe_det_cp_atualizar_custo"]),
                    Convert.ToBoolean(objLinha["pdnfe_det_cp_atualizar_preco"]));
            }
            return dicDecisoes;
        }

        public static bool Modelo_Energia_Eletrica(string sModelo)
        {
            string sLimpo = (sModelo ?? string.Empty).Trim();
            // Both "6" and "06" are accepted, along with "66". The input is trimmed first and null
            // counts as empty.
            return sLimpo == "6" || sLimpo == "06" || sLimpo == "66";
        }

        public static bool Modelo_Gas(string sModelo)
        {
            return (sModelo ?? string.Empty).Trim() == "28";
        }

        public static bool Modelo_Agua(string sModelo)
        {
            return (sModelo ?? string.Empty).Trim() == "29";
        }

        public static bool Modelo_Com_Energia(string sModelo)
        {
            // True when the model matches any of the electricity, gas or water checks above.
            return Modelo_Energia_Eletrica(sModelo) || Modelo_Gas(sModelo) || Modelo_Agua(sModelo);
        }
    }
}
