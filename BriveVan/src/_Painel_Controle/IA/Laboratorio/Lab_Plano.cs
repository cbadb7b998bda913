/*
 * Turns a JSON plan written by a language model into a report over a DataTable: Ler pulls the
 * outermost JSON object out of the reply and parses it into lists of filters, groupings, values,
 * calculations, orderings and a limit; Conferir checks that plan against the source columns and
 * the fixed vocabularies and returns every problem as text; Executar runs the plan in memory.
 * Executar keeps the source rows that pass every filter. It then either copies them as a listing
 * or accumulates each value per group and per cross-column label, recording the result column
 * names in a Mapa_Resultado. Terminar adds calculations in two passes around the sort, applies the
 * result filters and the limit, and returns null with Erro_Execucao set when it fails. Executar
 * expects Conferir to have returned an empty string first; for example, a calculation that names
 * no known value would index the value lists with -1. Hoje is the shared reference date for day
 * counts and overdue bands.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    /* O modelo de linguagem não escreve SQL. Ele lê o dicionário e devolve o PLANO:
     * o que entra no filtro, o que agrupa, o que soma e o que calcula em cima. Este arquivo
     * ENTENDE esse plano (Ler), CONFERE (Conferir): campo, operador e função fora do conjunto
     * fechado abaixo não rodam, e EXECUTA (Executar) em memória sobre o DataTable da origem. */
    class Lab_Plano
    {
        /// <summary>
        /// Ler sets this to false only when "possivel" is an explicit JSON false; a missing or
        /// non-boolean value leaves it true. When it is false, Conferir returns no problems at all.
        /// </summary>
        public bool Possivel = true;
        public string Explicacao = string.Empty;
        public string Nao_Atendido = string.Empty;
        /// <summary>
        /// Source-row filters, combined with AND: a row must pass every one, and an empty list lets
        /// every row through.
        /// </summary>
        public List<Filtro> Filtros = new List<Filtro>();
        /// <summary>
        /// Each dimension contributes one label to a row's group key, and one string column to the
        /// result, in this same order.
        /// </summary>
        public List<Dimensao> Agrupar = new List<Dimensao>();
        /// <summary>
        /// Conferir accepts at most one cross dimension, and Executar only uses the first; its
        /// labels become extra columns for each value.
        /// </summary>
        public List<Dimensao> Colunas = new List<Dimensao>();
        /// <summary>
        /// Position matters: a value's index is part of the accumulator key and selects its entries
        /// in Mapa_Resultado.Total and Cruzadas.
        /// </summary>
        public List<Valor> Valores = new List<Valor>();
        /// <summary>
        /// Each calculation refers to a value by that value's title, resolved through
        /// Indice_Do_Valor.
        /// </summary>
        public List<Calculo> Calculos = new List<Calculo>();
        /// <summary>
        /// These run after sorting and after the second calculation pass, so they can filter on
        /// calculated columns such as the rank.
        /// </summary>
        public List<Filtro> Filtros_Resultado = new List<Filtro>();
        public List<Ordem> Ordenar = new List<Ordem>();
        /// <summary>
        /// Zero means no limit; Ler only stores positive numbers.
        /// </summary>
        public int Limite = 0;

        /* Erro do Executar: o plano pode filtrar o resultado por coluna que não existe nele
         * ou pedir uma variação que as colunas cruzadas não permitem. */
        public string Erro_Execucao = string.Empty;

        /* Data de referência: "dias_ate_hoje" e a dimensão por faixa de atraso comparam contra ela. */
        public DateTime Hoje = DateTime.Today;

        /// <summary>
        /// True when the plan neither totals nor groups anything. Executar then returns the
        /// filtered source rows themselves instead of a grouped table.
        /// </summary>
        public bool Listagem
        {
            get
            {
                return Valores.Count == 0 && Agrupar.Count == 0 && Colunas.Count == 0;
            }
        }

        /// <summary>
        /// Collects every problem rather than stopping at the first, and joins them with new lines;
        /// an empty string means the plan can run. For example, a grouping with no values plus an
        /// unknown operator yields two lines.
        /// </summary>
        public string Conferir(DataTable dtOrigem)
        {
            List<string> lstProblemas = new List<string>();

            if (!Possivel)
                return string.Empty;

            if (Valores.Count == 0 && (Agrupar.Count > 0 || Colunas.Count > 0))
                lstProblemas.Add("O plano agrupa mas não diz o que totalizar (valores vazio).");

            if (Listagem && Calculos.Count > 0)
                lstProblemas.Add("Cálculos precisam de um valor totalizado, e o plano só lista linhas.");

            if (Colunas.Count > 1)
                lstProblemas.Add("O plano cruza mais de uma dimensão em colunas. Só uma é aceita.");

            // The operator is checked even when the field is missing, so one filter can report two
            // problems.
            foreach (Filtro objFiltro in Filtros)
            {
                Conferir_Campo(dtOrigem, objFiltro.Campo, "filtro", lstProblemas);

                if (!cntOperadores.Contains(objFiltro.Operador))
                    lstProblemas.Add("Operador desconhecido no filtro de " + objFiltro.Campo + ": " + objFiltro.Operador + ".");
            }

            /* O campo não é conferido: é coluna do resultado, e o cálculo acima pode ter acabado
             * de criar. Terminar diz o nome quando não acha. */
            foreach (Filtro objFiltro in Filtros_Resultado)
            {
                if (!cntOperadores.Contains(objFiltro.Operador))
                    lstProblemas.Add("Operador desconhecido no filtro do resultado em " + objFiltro.Campo + ": " + objFiltro.Operador + ".");
            }

            // When the field is missing, the period check is skipped, because Columns[...] would
            // return no column to type-check.
            foreach (Dimensao objDimensao in Agrupar.Concat(Colunas))
            {
                if (!Conferir_Campo(dtOrigem, objDimensao.Campo, "agrupamento", lstProblemas))
                    continue;

                // The empty string belongs to cntPeriodos, so a dimension without a period always
                // passes; any named period, even "dia", requires a date column.
                if (!cntPeriodos.Contains(objDimensao.Periodo))
                    lstProblemas.Add("Período desconhecido em " + objDimensao.Campo + ": " + objDimensao.Periodo + ".");
                else if (objDimensao.Periodo.Length > 0 && Tipo(dtOrigem.Columns[objDimensao.Campo]) != "data")
                    lstProblemas.Add("Período só vale para data, e " + objDimensao.Campo + " não é data.");
            }

            foreach (Valor objValor in Valores)
            {
                if (!cntFuncoes.Contains(objValor.Funcao))
                {
                    lstProblemas.Add("Função desconhecida: " + objValor.Funcao + ".");
                    continue;
                }

                if (!cntTransformacoes.Contains(objValor.Transformacao))
                {
                    lstProblemas.Add("Transformação desconhecida: " + objValor.Transformacao + ".");
                    continue;
                }

                // A count with no field counts grouped rows, so there is no column to check. Ler
                // keeps fieldless values only when their function is contagem.
                if (objValor.Campo.Length == 0 && objValor.Funcao == "contagem")
                    continue;

                if (!Conferir_Campo(dtOrigem, objValor.Campo, "valor", lstProblemas))
                    continue;

                string sTipo = Tipo(dtOrigem.Columns[objValor.Campo]);

                // The transformation is checked first because it turns a date into a decimal day
                // count, so soma or media over a date column is accepted when combined with
                // dias_ate_hoje.
                if (objValor.Transformacao == "dias_ate_hoje")
                {
                    if (sTipo != "data")
                        lstProblemas.Add("dias_ate_hoje só vale para data, e " + objValor.Campo + " não é data.");
                }
                else if ((objValor.Funcao == "soma" || objValor.Funcao == "media") && sTipo != "numero")
                    lstProblemas.Add(objValor.Funcao + " só vale para número, e " + objValor.Campo + " não é número.");
            }

            foreach (Calculo objCalculo in Calculos)
            {
                // This is resolved before the type check, but it is only used when the type is
                // known.
                int iIndice = Indice_Do_Valor(objCalculo.Valor);

                if (!cntCalculos.Contains(objCalculo.Tipo))
                    lstProblemas.Add("Cálculo desconhecido: " + objCalculo.Tipo + ".");
                else if (iIndice < 0)
                    lstProblemas.Add("O cálculo " + objCalculo.Tipo + " usa \"" + objCalculo.Valor + "\", que não é o título de nenhum valor do plano.");
                else if (objCalculo.Tipo == "variacao" && Colunas.Count == 0)
                    lstProblemas.Add("A variação compara duas colunas cruzadas, e o plano não cruza nenhuma dimensão em colunas.");
                else if (objCalculo.Tipo != "ranking" && objCalculo.Tipo != "variacao"
                         && Valores[iIndice].Funcao != "soma" && Valores[iIndice].Funcao != "contagem")
                    lstProblemas.Add(objCalculo.Tipo + " só vale sobre soma ou contagem, e \"" + objCalculo.Valor + "\" não é.");
            }

            return string.Join(Environment.NewLine, lstProblemas);
        }

        /// <summary>
        /// Adds a message naming where the field was used, and returns whether the column exists so
        /// callers can skip checks that need its type.
        /// </summary>
        private static bool Conferir_Campo(DataTable dtOrigem, string sCampo, string sOnde, List<string> lstProblemas)
        {
            if (dtOrigem.Columns.Contains(sCampo))
                return true;

            lstProblemas.Add("Campo inexistente no " + sOnde + ": \"" + sCampo + "\".");
            return false;
        }

        /// <summary>
        /// Collapses the column's CLR type into the three categories used by the checks, labels and
        /// filters; any type not listed here, such as bool, counts as "texto".
        /// </summary>
        public static string Tipo(DataColumn objColuna)
        {
            Type dtTipo = objColuna.DataType;

            if (dtTipo == typeof(decimal) || dtTipo == typeof(double) || dtTipo == typeof(float) ||
                dtTipo == typeof(int) || dtTipo == typeof(long) || dtTipo == typeof(short))
                return "numero";

            if (dtTipo == typeof(DateTime))
                return "data";

            return "texto";
        }

        /// <summary>
        /// lstLinhas supplies the candidate rows, and their columns are looked up through dtOrigem.
        /// iLinhas_Usadas is the count after the source filters. The return value is null when
        /// Terminar fails, with Erro_Execucao explaining why.
        /// </summary>
        public DataTable Executar(DataTable dtOrigem, IList<DataRow> lstLinhas, out int iLinhas_Usadas)
        {
            Erro_Execucao = string.Empty;

            // Each filter resolves its column from dtOrigem; Filtros.All is true for an empty
            // list, so no filter keeps every row.
            List<DataRow> lstSelecionadas = lstLinhas.Where(delegate (DataRow drLinha) { return Filtros.All(delegate (Filtro objFiltro) { return Passa(drLinha, dtOrigem.Columns[objFiltro.Campo], objFiltro); }); }).ToList();
            iLinhas_Usadas = lstSelecionadas.Count;

            DataTable dtResultado;
            if (Listagem)
            {
                // Clone copies only the schema, and ImportRow copies each selected row's values
                // into it.
                DataTable dtLinhas = dtOrigem.Clone();
                foreach (DataRow drLinha in lstSelecionadas)
                    dtLinhas.ImportRow(drLinha);

                // An empty map gives Terminar no group or total columns, so ordering and result
                // filters can only match source column names directly.
                dtResultado = Terminar(dtLinhas, new Mapa_Resultado());
            }
            else
            {
                Dimensao objCruzada = Colunas.FirstOrDefault();
                // Group key to label array. Because the comparison ignores case, labels that
                // differ only in case merge into one group, keeping the spelling seen first.
                Dictionary<string, string[]> dicGrupos = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
                Dictionary<string, Acumulador> dicAcumulos = new Dictionary<string, Acumulador>(StringComparer.OrdinalIgnoreCase);
                // The sorted set fixes the order of the cross columns by label, so month labels in
                // yyyy-MM form come out in calendar order.
                SortedSet<string> lstCruzadas = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);

                foreach (DataRow drLinha in lstSelecionadas)
                {
                    // When Agrupar is empty, every row gets the same empty key, and the result is
                    // a single total row.
                    string[] arrGrupo = Agrupar.Select(delegate (Dimensao d) { return Rotulo(drLinha[d.Campo], d.Periodo); }).ToArray();
                    // The unit separator joins labels, so two different groups can only collide if
                    // a label itself contains that character.
                    string sGrupo = string.Join("\x1F", arrGrupo);

                    if (!dicGrupos.ContainsKey(sGrupo))
                        dicGrupos[sGrupo] = arrGrupo;

                    // The empty destination is the total; with a cross dimension, each value is
                    // also added to that label's cell, so the total column sums all the cross
                    // columns.
                    List<string> lstDestinos = new List<string> { string.Empty };

                    if (objCruzada != null)
                    {
                        string sValor = Rotulo(drLinha[objCruzada.Campo], objCruzada.Periodo);
                        // Rotulo already turns null into "(vazio)"; this catches blank text, so
                        // empty text and null land in the same cross column.
                        if (sValor.Length == 0)
                            sValor = "(vazio)";
                        lstCruzadas.Add(sValor);
                        lstDestinos.Add(sValor);
                    }

                    for (int iValor = 0; iValor < Valores.Count; iValor++)
                    {
                        // The row's value is computed once and then added to the total and the
                        // cross destination alike.
                        object objValor = Valor_Da_Linha(drLinha, Valores[iValor]);

                        foreach (string sDestino in lstDestinos)
                        {
                            // For example, group "Norte", cross label "A" and value 0 give
                            // "Norte\x1EA\x1E0", and the total for that group gives
                            // "Norte\x1E\x1E0".
                            string sChave = sGrupo + "\x1E" + sDestino + "\x1E" + iValor;

                            if (!dicAcumulos.TryGetValue(sChave, out Acumulador objAcumulo))
                            {
                                objAcumulo = new Acumulador();
                                dicAcumulos[sChave] = objAcumulo;
                            }

                            objAcumulo.Somar(objValor);
                        }
                    }
                }

                dtResultado = new DataTable("Resultado");
                Mapa_Resultado objMapa = new Mapa_Resultado();

                foreach (Dimensao objDimensao in Agrupar)
                {
                    // The column is named after the source caption plus the period, such as
                    // "Vencimento (mes)", and is typed string because it holds labels.
                    string sColuna = Nome_Unico(dtResultado, dtOrigem.Columns[objDimensao.Campo].Caption + (objDimensao.Periodo.Length > 0 ? " (" + objDimensao.Periodo + ")" : string.Empty));
                    dtResultado.Columns.Add(sColuna, typeof(string));
                    objMapa.Agrupar.Add(sColuna);
                }

                // For each value, its cross columns are added first and its total column last, and
                // the names are recorded in the map by value index.
                for (int iValor = 0; iValor < Valores.Count; iValor++)
                {
                    Valor objValor = Valores[iValor];
                    string sTitulo = Titulo_Do_Valor(objValor);
                    Type dtTipo = Tipo_Resultado(dtOrigem, objValor);
                    List<KeyValuePair<string, string>> lstDaFunc = new List<KeyValuePair<string, string>>();

                    if (objCruzada != null)
                    {
                        // With two values and cross labels A and B, the columns become "soma X A",
                        // "soma X B", then "soma X Total", and the same for the second value.
                        foreach (string sCruzada in lstCruzadas)
                        {
                            /* Com um valor só o título da coluna é o rótulo cruzado. Com dois,
                             * o título do valor vai na frente para as colunas não se confundirem. */
                            string sNome = Nome_Unico(dtResultado, Valores.Count == 1 ? sCruzada : sTitulo + " " + sCruzada);
                            dtResultado.Columns.Add(sNome, dtTipo);
                            lstDaFunc.Add(new KeyValuePair<string, string>(sCruzada, sNome));
                        }
                    }

                    string sTotal = Nome_Unico(dtResultado, objCruzada != null ? sTitulo + " Total" : sTitulo);
                    dtResultado.Columns.Add(sTotal, dtTipo);

                    objMapa.Total.Add(sTotal);
                    objMapa.Cruzadas.Add(lstDaFunc);
                }

                // There is one row per group. A group/cross pair with no rows has no accumulator,
                // so that cell stays DBNull rather than zero.
                foreach (KeyValuePair<string, string[]> kpGrupo in dicGrupos)
                {
                    DataRow drRow = dtResultado.NewRow();

                    for (int iColuna = 0; iColuna < objMapa.Agrupar.Count; iColuna++)
                        drRow[objMapa.Agrupar[iColuna]] = kpGrupo.Value[iColuna];

                    for (int iValor = 0; iValor < Valores.Count; iValor++)
                    {
                        // This rebuilds the same destinations used when accumulating, with the
                        // cross labels plus the empty label for the total, so the key format must
                        // match the one used when summing.
                        List<KeyValuePair<string, string>> lstDestinos = new List<KeyValuePair<string, string>>(objMapa.Cruzadas[iValor])
                        {
                            new KeyValuePair<string, string>(string.Empty, objMapa.Total[iValor])
                        };

                        foreach (KeyValuePair<string, string> kpDestino in lstDestinos)
                        {
                            if (dicAcumulos.TryGetValue(kpGrupo.Key + "\x1E" + kpDestino.Key + "\x1E" + iValor, out Acumulador objAcumulo))
                                drRow[kpDestino.Value] = objAcumulo.Resultado(Valores[iValor].Funcao, Valores[iValor].Campo.Length == 0);
                        }
                    }

                    dtResultado.Rows.Add(drRow);
                }

                dtResultado = Terminar(dtResultado, objMapa);
            }

            return dtResultado;
        }

        /* "contagem" sem campo conta o que foi agrupado, e por isso nunca entra nulo como não
         * preenchido. "dias_ate_hoje" troca a data pela quantidade de dias entre hoje e ela. */
        private object Valor_Da_Linha(DataRow drLinha, Valor objValor)
        {
            // A constant 1 is never null, so every row counts as filled.
            if (objValor.Campo.Length == 0)
                return 1;

            object objCampo = drLinha[objValor.Campo];

            if (objValor.Transformacao == "dias_ate_hoje")
                return objCampo is DateTime dtData ? (object)(decimal)(Hoje - dtData.Date).Days : DBNull.Value;

            return objCampo;
        }

        private Type Tipo_Resultado(DataTable dtOrigem, Valor objValor)
        {
            // Both counts come out of Acumulador as long.
            if (objValor.Funcao == "contagem" || objValor.Funcao == "contagem_distinta")
                return typeof(long);

            /* Soma e média saem número por definição; o mínimo e o máximo conservam o tipo
             * (data, texto) da coluna e a conferência recusou soma e média sobre elas. */
            if (objValor.Funcao == "soma" || objValor.Funcao == "media" || objValor.Transformacao == "dias_ate_hoje")
                return typeof(decimal);

            // For minimo and maximo this keeps the source type, so a date column yields date
            // extremes.
            return dtOrigem.Columns[objValor.Campo].DataType;
        }

        /// <summary>
        /// The steps run in this order: order-independent calculations, the sort into a new table,
        /// order-dependent calculations, result filters, then the limit. A failure at any step
        /// returns null, with Erro_Execucao set by that step.
        /// </summary>
        private DataTable Terminar(DataTable dtResultado, Mapa_Resultado objMapa)
        {
            Dictionary<string, string> dicCalculos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // The first pass runs percentual and variacao, whose values do not depend on row
            // order, so the sort can use them.
            if (!Aplicar_Calculos(dtResultado, objMapa, dicCalculos, false))
                return null;

            List<string> lstOrdem = new List<string>();

            foreach (Ordem objOrdem in Ordenar)
            {
                // An ordering that matches no column is skipped without an error.
                string sColuna = Coluna_Do_Resultado(dtResultado, objMapa, dicCalculos, objOrdem.Por);

                if (sColuna != null)
                    lstOrdem.Add("[" + sColuna.Replace("]", "\\]") + "] " + (objOrdem.Direcao == "desc" ? "DESC" : "ASC"));
            }

            // With no usable ordering, the rows sort by the grouping columns ascending; a listing
            // has none of them, so it keeps the source row order.
            if (lstOrdem.Count == 0)
                lstOrdem.AddRange(objMapa.Agrupar.Select(delegate (string sNome) { return "[" + sNome.Replace("]", "\\]") + "] ASC"; }));

            DataView dvOrdenado = new DataView(dtResultado);
            if (lstOrdem.Count > 0)
                dvOrdenado.Sort = string.Join(", ", lstOrdem);

            // ToTable builds a new table in the view's order, and the later steps all work on that
            // copy.
            DataTable dtOrdenado = dvOrdenado.ToTable();

            // This carries the "calculo" marker from the first-pass columns over to the same-named
            // columns of the sorted copy.
            foreach (DataColumn dtColuna in dtResultado.Columns)
            {
                if (dtColuna.ExtendedProperties.ContainsKey("calculo"))
                    dtOrdenado.Columns[dtColuna.ColumnName].ExtendedProperties["calculo"] = true;
            }

            // The second pass sees the final order, so the cumulative percentage, ABC class and
            // position follow the requested sort; it reuses dicCalculos, so both passes' names are
            // found later.
            if (!Aplicar_Calculos(dtOrdenado, objMapa, dicCalculos, true))
                return null;

            // Filters run after ranking, so a filter such as Posição at most 10 keeps the first
            // ten ranked rows. Several filters combine with AND.
            foreach (Filtro objFiltro in Filtros_Resultado)
            {
                string sColuna = Coluna_Do_Resultado(dtOrdenado, objMapa, dicCalculos, objFiltro.Campo);

                if (sColuna == null)
                {
                    Erro_Execucao = "O filtro do resultado usa \"" + objFiltro.Campo + "\", que não é coluna do resultado. Colunas: " + string.Join(", ", dtOrdenado.Columns.Cast<DataColumn>().Select(delegate (DataColumn c) { return c.ColumnName; })) + ".";
                    return null;
                }

                DataColumn dtFiltro = dtOrdenado.Columns[sColuna];

                // Removing from the end keeps the indices of the rows not yet visited valid.
                for (int iRow = dtOrdenado.Rows.Count - 1; iRow >= 0; iRow--)
                {
                    if (!Passa(dtOrdenado.Rows[iRow], dtFiltro, objFiltro))
                        dtOrdenado.Rows.RemoveAt(iRow);
                }
            }

            if (Limite > 0)
            {
                // The extra rows are cut from the end, so the first Limite rows of the sorted and
                // filtered table remain.
                while (dtOrdenado.Rows.Count > Limite)
                    dtOrdenado.Rows.RemoveAt(dtOrdenado.Rows.Count - 1);
            }

            return dtOrdenado;
        }

        /* O nome do plano acha a coluna pela dimensão agrupada, pelo valor (coluna total),
         * pelo cálculo e, por último, pelo nome da própria coluna do resultado. */
        private string Coluna_Do_Resultado(DataTable dtResultado, Mapa_Resultado objMapa, Dictionary<string, string> dicCalculos, string sNome)
        {
            int iAgrupar = Agrupar.FindIndex(delegate (Dimensao d) { return string.Equals(d.Campo, sNome, StringComparison.OrdinalIgnoreCase); });

            // The Agrupar index only counts when the map has that many entries, and a listing's
            // map has none.
            if (iAgrupar >= 0 && iAgrupar < objMapa.Agrupar.Count)
                return objMapa.Agrupar[iAgrupar];

            int iValor = Indice_Do_Valor(sNome);

            if (iValor >= 0 && iValor < objMapa.Total.Count)
                return objMapa.Total[iValor];

            if (dicCalculos.TryGetValue(sNome, out string sCalculo))
                return sCalculo;

            // This returns the column's actual spelling, which Sort and the later lookups then
            // use.
            if (dtResultado.Columns.Contains(sNome))
                return dtResultado.Columns[sNome].ColumnName;

            return null;
        }

        /// <summary>
        /// A value without a title is named by its function and field, such as "soma Valor", or
        /// just "contagem" when it has no field.
        /// </summary>
        private static string Titulo_Do_Valor(Valor objValor)
        {
            return objValor.Titulo.Length > 0 ? objValor.Titulo : objValor.Funcao + (objValor.Campo.Length > 0 ? " " + objValor.Campo : string.Empty);
        }

        /// <summary>
        /// A name matches a value's title, explicit or derived, or its field when the value has no
        /// explicit title; the first match wins, and -1 means no match.
        /// </summary>
        private int Indice_Do_Valor(string sValor)
        {
            return Valores.FindIndex(delegate (Valor v) { return string.Equals(Titulo_Do_Valor(v), sValor, StringComparison.OrdinalIgnoreCase) || (v.Titulo.Length == 0 && string.Equals(v.Campo, sValor, StringComparison.OrdinalIgnoreCase)); });
        }

        /* Os cálculos passam duas vezes (antes e depois da ordenação, que troca de tabela) e cada
         * passada só aplica os seus, porque a ABC e o ranking mudam de valor quando muda a ordem. */
        private bool Aplicar_Calculos(DataTable dtResultado, Mapa_Resultado objMapa, Dictionary<string, string> dicCalculos, bool bNa_Ordem)
        {
            foreach (Calculo objCalculo in Calculos)
            {
                // A calculation runs only in the pass that matches it: one listed in
                // cntCalculos_Na_Ordem runs when bNa_Ordem is true, and any other runs when it is
                // false.
                if (cntCalculos_Na_Ordem.Contains(objCalculo.Tipo) != bNa_Ordem)
                    continue;

                int iIndice = Indice_Do_Valor(objCalculo.Valor);
                // The index is not rechecked here; Conferir has already rejected calculations that
                // name no value.
                string sColunaTotal = objMapa.Total[iIndice];
                string sTitulo = Titulo_Do_Valor(Valores[iIndice]);

                if (objCalculo.Tipo == "variacao")
                {
                    if (!Aplicar_Variacao(dtResultado, objMapa.Cruzadas[iIndice], objCalculo, sTitulo, dicCalculos))
                        return false;

                    continue;
                }

                // The total covers every row present at this point, before the result filters and
                // the limit, so percentages stay shares of the whole grouped total.
                decimal dcTotal = 0;
                foreach (DataRow drRow in dtResultado.Rows)
                {
                    if (drRow[sColunaTotal] != DBNull.Value)
                        dcTotal += Convert.ToDecimal(drRow[sColunaTotal]);
                }

                Type dtTipoCalculo = typeof(decimal);
                string sTituloCalculo;
                switch (objCalculo.Tipo)
                {
                    case "percentual":
                        sTituloCalculo = "% de " + sTitulo;
                        break;
                    case "percentual_acumulado":
                        sTituloCalculo = "% acumulado de " + sTitulo;
                        break;
                    case "classe_abc":
                        sTituloCalculo = "Classe ABC";
                        dtTipoCalculo = typeof(string);
                        break;
                    default:
                        sTituloCalculo = "Posição";
                        dtTipoCalculo = typeof(long);
                        break;
                }

                // A title from the plan replaces the default name; either way, Nome_Unico avoids a
                // clash with existing columns.
                string sColuna = Nome_Unico(dtResultado, objCalculo.Titulo.Length > 0 ? objCalculo.Titulo : sTituloCalculo);
                DataColumn dtNova = dtResultado.Columns.Add(sColuna, dtTipoCalculo);
                dtNova.ExtendedProperties["calculo"] = true;

                // The column can be found under its final name, its default title and the plan's
                // title, so orderings and filters may use any of them.
                dicCalculos[sColuna] = sColuna;
                dicCalculos[sTituloCalculo] = sColuna;
                if (objCalculo.Titulo.Length > 0)
                    dicCalculos[objCalculo.Titulo] = sColuna;

                // Each band is the cumulative percentage at which the next class starts; with no
                // bands, 80 and 95 give three classes.
                List<decimal> lstFaixas = objCalculo.Faixas.Count > 0 ? objCalculo.Faixas : new List<decimal> { 80, 95 };
                decimal dcAcumulado = 0;
                long iPosicao = 0;

                foreach (DataRow drRow in dtResultado.Rows)
                {
                    decimal dcValor = drRow[sColunaTotal] == DBNull.Value ? 0 : Convert.ToDecimal(drRow[sColunaTotal]);
                    // This is the cumulative share before the current row is added, so the row
                    // that crosses a band still belongs to the earlier class.
                    decimal dcAnterior = dcTotal == 0 ? 0 : dcAcumulado / dcTotal * 100;
                    dcAcumulado += dcValor;
                    iPosicao++;

                    switch (objCalculo.Tipo)
                    {
                        case "percentual":
                            // Each row's share of the total, rounded to two decimals; a zero total
                            // gives 0 instead of a division by zero.
                            drRow[sColuna] = dcTotal == 0 ? 0 : Math.Round(dcValor / dcTotal * 100, 2);
                            break;
                        case "percentual_acumulado":
                            // For values 50, 30, 15 and 5 out of 100, this gives 50, 80, 95 and
                            // 100.
                            drRow[sColuna] = dcTotal == 0 ? 0 : Math.Round(dcAcumulado / dcTotal * 100, 2);
                            break;
                        case "classe_abc":
                            // The class letter is 'A' plus the number of bands already reached.
                            // With the same values, the prior shares 0, 50, 80 and 95 against
                            // bands 80 and 95 give A, A, B, C.
                            drRow[sColuna] = ((char)('A' + lstFaixas.Count(delegate (decimal dcFaixa) { return dcAnterior >= dcFaixa; }))).ToString();
                            break;
                        default:
                            // The position is the 1-based row order at this pass, so equal values
                            // still get different positions.
                            drRow[sColuna] = iPosicao;
                            break;
                    }
                }
            }

            return true;
        }

        /* O resultado só tem uma cruzada (Conferir recusa duas), então as colunas cruzadas
         * são todas do mesmo valor e o De e o Para casam pelo rótulo delas. */
        private bool Aplicar_Variacao(DataTable dtResultado, List<KeyValuePair<string, string>> lstCruzadas, Calculo objCalculo, string sTitulo_Valor, Dictionary<string, string> dicCalculos)
        {
            // With fewer than two columns there is nothing to compare, and the early return also
            // keeps First and Last in Coluna_Cruzada from running on an empty list.
            if (lstCruzadas.Count < 2)
            {
                Erro_Execucao = "A variação precisa de pelo menos duas colunas cruzadas, e o resultado tem " + lstCruzadas.Count + ".";
                return false;
            }

            // An empty De or Para selects the first or last column; a label that matches nothing
            // yields null and the error below.
            string sColunaDe = Coluna_Cruzada(lstCruzadas, objCalculo.De, true);
            string sColunaPara = Coluna_Cruzada(lstCruzadas, objCalculo.Para, false);

            if (sColunaDe == null || sColunaPara == null)
            {
                Erro_Execucao = "A variação compara \"" + objCalculo.De + "\" com \"" + objCalculo.Para + "\", e as colunas cruzadas são: " + string.Join(", ", lstCruzadas.Select(delegate (KeyValuePair<string, string> c) { return c.Key; })) + ".";
                return false;
            }

            // The plain difference gets its own column, next to the percentage, and can be ordered
            // or filtered by name.
            string sDiferenca = Nome_Unico(dtResultado, "Diferença de " + sTitulo_Valor);
            dtResultado.Columns.Add(sDiferenca, typeof(decimal));
            dicCalculos[sDiferenca] = sDiferenca;

            string sPercentual = "Variação % de " + sTitulo_Valor;
            string sColuna = Nome_Unico(dtResultado, objCalculo.Titulo.Length > 0 ? objCalculo.Titulo : sPercentual);
            DataColumn dtNova = dtResultado.Columns.Add(sColuna, typeof(decimal));
            dtNova.ExtendedProperties["calculo"] = true;

            dicCalculos[sColuna] = sColuna;
            dicCalculos[sPercentual] = sColuna;
            if (objCalculo.Titulo.Length > 0)
                dicCalculos[objCalculo.Titulo] = sColuna;

            foreach (DataRow drRow in dtResultado.Rows)
            {
                decimal dcDe = drRow[sColunaDe] == DBNull.Value ? 0 : Convert.ToDecimal(drRow[sColunaDe]);
                decimal dcPara = drRow[sColunaPara] == DBNull.Value ? 0 : Convert.ToDecimal(drRow[sColunaPara]);

                drRow[sDiferenca] = dcPara - dcDe;
                // The base is the absolute value of De, so the sign follows the direction of
                // change: De 200 and Para 150 give -50 and -25.00, and De -100 and Para -50 give
                // 50 and +50.00. When De is zero, the percentage is DBNull.
                drRow[sColuna] = dcDe == 0 ? (object)DBNull.Value : Math.Round((dcPara - dcDe) / Math.Abs(dcDe) * 100, 2);
            }

            return true;
        }

        /* Quando o cálculo não nomeia o período, vale a primeira coluna cruzada ("de")
         * e a última ("para"). */
        private static string Coluna_Cruzada(List<KeyValuePair<string, string>> lstCruzadas, string sRotulo, bool bPrimeira)
        {
            // Labels are compared ignoring case, matching the comparer that built the cross
            // columns.
            if (sRotulo.Length == 0)
                return bPrimeira ? lstCruzadas.First().Value : lstCruzadas.Last().Value;

            foreach (KeyValuePair<string, string> kpCruzada in lstCruzadas)
            {
                if (string.Equals(kpCruzada.Key, sRotulo, StringComparison.OrdinalIgnoreCase))
                    return kpCruzada.Value;
            }

            return null;
        }

        /// <summary>
        /// Appends a counter from 2 until the name is free: with "Total" taken, the result is
        /// "Total 2", then "Total 3". A blank name starts from "Coluna".
        /// </summary>
        private static string Nome_Unico(DataTable dtResultado, string sNome)
        {
            string sBase = string.IsNullOrWhiteSpace(sNome) ? "Coluna" : sNome.Trim();
            string sAtual = sBase;

            for (int iSufixo = 2; dtResultado.Columns.Contains(sAtual); iSufixo++)
                sAtual = sBase + " " + iSufixo;

            return sAtual;
        }

        /* O mês é formatado no texto (yyyy-MM) para o rótulo sair igual em qualquer
         * cultura, e tem que bater caractere por caractere com os da variação comparada. */
        private string Rotulo(object objValor, string sPeriodo)
        {
            // Null becomes a visible label, so it forms its own group instead of merging with
            // other rows.
            if (objValor == null || objValor == DBNull.Value)
                return "(vazio)";

            if (objValor is DateTime dtData)
            {
                switch (sPeriodo)
                {
                    case "semana":
                        // (DayOfWeek + 6) % 7 is the number of days since Monday, with Sunday
                        // giving 6 and Wednesday giving 2, so each week is labelled by its Monday.
                        return dtData.Date.AddDays(-(((int)dtData.DayOfWeek + 6) % 7)).ToString("yyyy-MM-dd");
                    case "mes":
                        return dtData.ToString("yyyy-MM");
                    case "trimestre":
                        // For example, month 5 gives (4 / 3) + 1 = 2, so the label reads "-T2"
                        // after the year.
                        return dtData.Year + "-T" + (((dtData.Month - 1) / 3) + 1);
                    case "ano":
                        return dtData.Year.ToString();
                    case "faixa_atraso":
                        // The band is based on how many days the date lies before Hoje; today and
                        // future dates count as not yet due.
                        return Faixa_Atraso((Hoje - dtData.Date).Days);
                }

                // With no period, or "dia", the label is the calendar day, so times within a day
                // group together.
                return dtData.ToString("yyyy-MM-dd");
            }

            if (objValor is decimal || objValor is double || objValor is float)
                return Convert.ToDecimal(objValor).ToString("0.00", CultureInfo.InvariantCulture);

            return objValor.ToString().Trim();
        }

        /* Prefixo numérico para a ordem alfabética do texto seguir a ordem das faixas. */
        private static string Faixa_Atraso(int iDias)
        {
            // Each band includes its upper bound: 30 days gives "2) 1 a 30 dias", and 31 gives "3)
            // 31 a 60 dias".
            if (iDias <= 0) return "1) A vencer";
            if (iDias <= 30) return "2) 1 a 30 dias";
            if (iDias <= 60) return "3) 31 a 60 dias";
            if (iDias <= 90) return "4) 61 a 90 dias";
            if (iDias <= 180) return "5) 91 a 180 dias";
            return "6) Acima de 180 dias";
        }

        /* Nulo e texto vazio contam como vazio. O operador casa a forma que o modelo recebe
         * do dicionário: intervalo inclusivo, igualdade e diferente, e comparação por data
         * quando a coluna é data. */
        private static bool Passa(DataRow drLinha, DataColumn objColuna, Filtro objFiltro)
        {
            object objValor = drLinha[objColuna];
            // Text made only of spaces counts as empty as well.
            bool bVazio = objValor == null || objValor == DBNull.Value || objValor.ToString().Trim().Length == 0;

            /* vazio e preenchido valem para qualquer tipo de coluna e ignoram o valor do filtro. */
            if (objFiltro.Operador == "vazio")
                return bVazio;

            if (objFiltro.Operador == "preenchido")
                return !bVazio;

            // Empty values fail every other operator, including "diferente".
            if (bVazio)
                return false;

            string sTipo = Tipo(objColuna);
            int iPrimeiro;
            int iSegundo = 0;

            if (sTipo == "numero")
            {
                // If the first bound cannot be parsed, the filter rejects every row instead of
                // comparing against zero.
                if (!decimal.TryParse(objFiltro.Valor, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal dcPrimeiro))
                    return false;

                // Valor2 only matters for "entre"; when it does not parse, the second bound stays
                // 0.
                decimal.TryParse(objFiltro.Valor2, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal dcSegundo);
                decimal dcValor = Convert.ToDecimal(objValor);
                iPrimeiro = dcValor.CompareTo(dcPrimeiro);
                iSegundo = dcValor.CompareTo(dcSegundo);
            }
            else if (sTipo == "data")
            {
                /* o valor do filtro chega como ano-mês-dia. */
                if (!DateTime.TryParseExact(objFiltro.Valor, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtPrimeiro))
                    return false;

                // When Valor2 does not parse, the second bound stays at DateTime's default value.
                DateTime.TryParseExact(objFiltro.Valor2, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtSegundo);
                // The time of day is dropped so that equality works on whole days, just as the
                // filter values do.
                DateTime dtValor = ((DateTime)objValor).Date;
                iPrimeiro = dtValor.CompareTo(dtPrimeiro);
                iSegundo = dtValor.CompareTo(dtSegundo);
            }
            else
            {
                string sTexto = objValor.ToString().Trim();

                // For text, "contem" is answered here, before any comparison.
                if (objFiltro.Operador == "contem")
                    return sTexto.IndexOf(objFiltro.Valor, StringComparison.OrdinalIgnoreCase) >= 0;

                // Text comparisons are ordinal and ignore case, so "maior" and "menor" follow
                // character-code order, not culture order.
                iPrimeiro = string.Compare(sTexto, objFiltro.Valor.Trim(), StringComparison.OrdinalIgnoreCase);
                iSegundo = string.Compare(sTexto, objFiltro.Valor2.Trim(), StringComparison.OrdinalIgnoreCase);
            }

            switch (objFiltro.Operador)
            {
                case "igual":
                    return iPrimeiro == 0;
                case "diferente":
                    return iPrimeiro != 0;
                case "maior":
                    return iPrimeiro > 0;
                case "maior_igual":
                    return iPrimeiro >= 0;
                case "menor":
                    return iPrimeiro < 0;
                case "menor_igual":
                    return iPrimeiro <= 0;
                case "entre":
                    return iPrimeiro >= 0 && iSegundo <= 0;
                case "contem":
                    // Only number and date columns reach this case, after the filter value has
                    // parsed; it searches the value's default text form.
                    return objValor.ToString().IndexOf(objFiltro.Valor, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            // Any operator not handled here rejects the row.
            return false;
        }

        /* O que o modelo escreve no JSON de cada item: aqui o que cair fora do conjunto
         * rejeita o plano inteiro, porque valor meio traduzido vira conta errada sem aviso. */
        public static readonly string[] cntOperadores = new string[] { "igual", "diferente", "maior", "maior_igual", "menor", "menor_igual", "contem", "entre", "vazio", "preenchido" };
        /// <summary>
        /// The empty string means "no period"; both Conferir and Rotulo treat it as the plain
        /// value.
        /// </summary>
        public static readonly string[] cntPeriodos = new string[] { "", "dia", "semana", "mes", "trimestre", "ano", "faixa_atraso" };
        public static readonly string[] cntFuncoes = new string[] { "soma", "contagem", "contagem_distinta", "media", "minimo", "maximo" };
        public static readonly string[] cntTransformacoes = new string[] { "", "dias_ate_hoje" };
        public static readonly string[] cntCalculos = new string[] { "percentual", "percentual_acumulado", "classe_abc", "ranking", "variacao" };
        /// <summary>
        /// The calculations whose results depend on row order; Aplicar_Calculos runs them in the
        /// second pass, on the sorted table.
        /// </summary>
        private static readonly string[] cntCalculos_Na_Ordem = new string[] { "percentual_acumulado", "classe_abc", "ranking" };

        /// <summary>
        /// Returns null with sErro filled in when no valid JSON object is found. Otherwise it
        /// returns a plan that has been parsed but not yet checked, with periods, functions,
        /// operators and types lowercased and field names kept as written.
        /// </summary>
        public static Lab_Plano Ler(string sTexto, out string sErro)
        {
            sErro = string.Empty;

            sTexto = sTexto ?? string.Empty;

            // Taking the first '{' and the last '}' drops any prose or code fences around the
            // object, so "Plano: {...} fim" parses just the braces.
            int iInicio = sTexto.IndexOf('{');
            int iFim = sTexto.LastIndexOf('}');

            if (iInicio < 0 || iFim <= iInicio)
            {
                sErro = "A resposta não traz um objeto JSON.";
                return null;
            }

            string sJson = sTexto.Substring(iInicio, iFim - iInicio + 1);
            JObject objJson;

            try
            {
                objJson = JObject.Parse(sJson);
            }
            catch (Exception ex)
            {
                sErro = "O JSON da resposta é inválido: " + ex.Message;
                return null;
            }

            // List fields that are missing or not arrays read as empty, but an array holding a
            // non-object item rejects the whole reply.
            foreach (string sLista in new string[] { "filtros", "agrupar", "colunas", "valores", "calculos", "filtros_resultado", "ordenar" })
            {
                if (Lista(objJson[sLista]).Any(delegate (JToken t) { return t.Type != JTokenType.Object; }))
                {
                    sErro = "A lista \"" + sLista + "\" da resposta traz item que não é objeto.";
                    return null;
                }
            }

            Lab_Plano objPlano = new Lab_Plano();

            objPlano.Possivel = objJson["possivel"] == null || objJson["possivel"].Type != JTokenType.Boolean || (bool)objJson["possivel"];
            objPlano.Explicacao = Texto(objJson["explicacao"]);
            objPlano.Nao_Atendido = Texto(objJson["nao_atendido"]);

            foreach (JToken objToken in Lista(objJson["filtros"]))
                objPlano.Filtros.Add(Ler_Filtro(objToken, "campo"));

            foreach (JToken objToken in Lista(objJson["agrupar"]))
                objPlano.Agrupar.Add(new Dimensao { Campo = Texto(objToken["campo"]), Periodo = Texto(objToken["periodo"]).ToLowerInvariant() });

            foreach (JToken objToken in Lista(objJson["colunas"]))
                objPlano.Colunas.Add(new Dimensao { Campo = Texto(objToken["campo"]), Periodo = Texto(objToken["periodo"]).ToLowerInvariant() });

            foreach (JToken objToken in Lista(objJson["valores"]))
                objPlano.Valores.Add(new Valor { Campo = Texto(objToken["campo"]), Funcao = Texto(objToken["funcao"]).ToLowerInvariant(), Titulo = Texto(objToken["titulo"]), Transformacao = Texto(objToken["transformacao"]).ToLowerInvariant() });

            /* A faixa pode vir como número ou texto; só entra a que fica entre 0 e 100
             * (exclusive), e as faixas ficam em ordem crescente. */
            foreach (JToken objToken in Lista(objJson["calculos"]))
            {
                Calculo objCalculo = new Calculo { Tipo = Texto(objToken["tipo"]).ToLowerInvariant(), Valor = Texto(objToken["valor"]), Titulo = Texto(objToken["titulo"]), De = Texto(objToken["de"]), Para = Texto(objToken["para"]) };

                foreach (JToken objFaixa in Lista(objToken["faixas"]))
                {
                    // A band may arrive as a JSON number or as text; values at or outside 0 and
                    // 100 are dropped, and duplicates are kept.
                    if (decimal.TryParse(objFaixa.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal dcFaixa) && dcFaixa > 0 && dcFaixa < 100)
                        objCalculo.Faixas.Add(dcFaixa);
                }

                objCalculo.Faixas.Sort();
                objPlano.Calculos.Add(objCalculo);
            }

            foreach (JToken objToken in Lista(objJson["filtros_resultado"]))
                objPlano.Filtros_Resultado.Add(Ler_Filtro(objToken, "coluna"));

            foreach (JToken objToken in Lista(objJson["ordenar"]))
                objPlano.Ordenar.Add(new Ordem { Por = Texto(objToken["por"]), Direcao = Texto(objToken["direcao"]).ToLowerInvariant() == "desc" ? "desc" : "asc" });

            // A fractional or non-numeric limit does not parse, so Limite stays 0.
            if (objJson["limite"] != null && int.TryParse(objJson["limite"].ToString(), out int iLimite) && iLimite > 0)
                objPlano.Limite = iLimite;

            /* Item sem campo não filtra, agrupa nem calcula nada. */
            objPlano.Filtros.RemoveAll(delegate (Filtro f) { return f.Campo.Length == 0; });
            objPlano.Agrupar.RemoveAll(delegate (Dimensao d) { return d.Campo.Length == 0; });
            objPlano.Colunas.RemoveAll(delegate (Dimensao d) { return d.Campo.Length == 0; });
            // A value without a field survives only as a count, which Valor_Da_Linha then turns
            // into one per row.
            objPlano.Valores.RemoveAll(delegate (Valor v) { return v.Campo.Length == 0 && v.Funcao != "contagem"; });
            objPlano.Calculos.RemoveAll(delegate (Calculo c) { return c.Tipo.Length == 0; });
            objPlano.Filtros_Resultado.RemoveAll(delegate (Filtro f) { return f.Campo.Length == 0; });
            objPlano.Ordenar.RemoveAll(delegate (Ordem o) { return o.Por.Length == 0; });

            return objPlano;
        }

        /// <summary>
        /// Source filters name their field under "campo" and result filters under "coluna"; either
        /// way it is stored in Campo.
        /// </summary>
        private static Filtro Ler_Filtro(JToken objItem, string sNome_Campo)
        {
            return new Filtro { Campo = Texto(objItem[sNome_Campo]), Operador = Texto(objItem["operador"]).ToLowerInvariant(), Valor = Texto(objItem["valor"]), Valor2 = Texto(objItem["valor2"]) };
        }

        /// <summary>
        /// JSON null and missing keys both become the empty string, and other tokens are read as
        /// trimmed text.
        /// </summary>
        private static string Texto(JToken objToken)
        {
            return objToken == null || objToken.Type == JTokenType.Null ? string.Empty : objToken.ToString().Trim();
        }

        private static IEnumerable<JToken> Lista(JToken objToken)
        {
            // Anything that is not an array is treated as an empty list, so a malformed list
            // contributes no items.
            if (objToken == null || objToken.Type != JTokenType.Array)
                return Enumerable.Empty<JToken>();
            return objToken.Children();
        }

        /// <summary>
        /// Valor2 is only read as the upper bound of "entre".
        /// </summary>
        internal class Filtro
        {
            public string Campo = string.Empty;
            public string Operador = string.Empty;
            public string Valor = string.Empty;
            public string Valor2 = string.Empty;
        }

        /// <summary>
        /// Periodo is empty for plain values or one of cntPeriodos applied to a date column.
        /// </summary>
        internal class Dimensao
        {
            public string Campo = string.Empty;
            public string Periodo = string.Empty;
        }

        internal class Valor
        {
            public string Campo = string.Empty;
            public string Funcao = string.Empty;
            public string Titulo = string.Empty;

            /* "dias_ate_hoje": métrica convertida antes de agregar, com a data de Hoje
             * por baixo (a diferença de dias pelo TimeSpan). */
            public string Transformacao = string.Empty;
        }

        /// <summary>
        /// Por can be a grouping field, a value's title or field, a calculation's title, or a
        /// result column name, resolved in that order by Coluna_Do_Resultado.
        /// </summary>
        internal class Ordem
        {
            public string Por = string.Empty;
            public string Direcao = "asc";
        }

        /// <summary>
        /// Valor holds the title of the value the calculation works on, not a number.
        /// </summary>
        internal class Calculo
        {
            public string Tipo = string.Empty;
            public string Valor = string.Empty;
            public string Titulo = string.Empty;

            /* Percentual em que cada classe começa ("faixas": [80, 95] divide em A, B e C).
             * Vazio vale 80 e 95. */
            public List<decimal> Faixas = new List<decimal>();

            /* variacao compara duas colunas cruzadas: De e Para são rótulos da dimensão de
             * colunas, e a diferença e o percentual saem de Para menos De. */
            public string De = string.Empty;
            public string Para = string.Empty;
        }

        /// <summary>
        /// There is one per group, destination and value, fed every selected row of that group
        /// through Somar.
        /// </summary>
        private class Acumulador
        {
            public long Linhas = 0;
            public long Preenchidos = 0;
            public decimal Soma = 0;
            public object Minimo = null;
            public object Maximo = null;
            public HashSet<string> Distintos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            public void Somar(object objValor)
            {
                // Linhas counts every row, nulls included; Preenchidos counts only non-null
                // values.
                Linhas++;

                if (objValor == null || objValor == DBNull.Value)
                    return;

                Preenchidos++;
                // Distinct values are compared as invariant text, ignoring case, so "abc" and
                // "ABC" count once.
                Distintos.Add(Convert.ToString(objValor, CultureInfo.InvariantCulture));

                // Only convertible non-text, non-date values add to the sum, so a sum over a text
                // or date column stays 0.
                if (objValor is IConvertible && !(objValor is string) && !(objValor is DateTime))
                    Soma += Convert.ToDecimal(objValor);

                // Minimum and maximum use the object's own comparison, which keeps dates and text
                // as their native type.
                if (Minimo == null || Comparer<object>.Default.Compare(objValor, Minimo) < 0)
                    Minimo = objValor;

                if (Maximo == null || Comparer<object>.Default.Compare(objValor, Maximo) > 0)
                    Maximo = objValor;
            }

            /// <summary>
            /// For example, with Soma 10 and Preenchidos 4, "media" returns 2.50; when nothing was
            /// filled, media, minimo and maximo return DBNull.
            /// </summary>
            public object Resultado(string sFuncao, bool bCampo_Vazio)
            {
                switch (sFuncao)
                {
                    case "soma":
                        return Soma;
                    case "contagem":
                        // A fieldless count returns every row, and a count over a field returns
                        // only the filled values.
                        return bCampo_Vazio ? Linhas : Preenchidos;
                    case "contagem_distinta":
                        return (long)Distintos.Count;
                    case "media":
                        return Preenchidos == 0 ? (object)DBNull.Value : Math.Round(Soma / Preenchidos, 2);
                    case "minimo":
                        return Minimo ?? (object)DBNull.Value;
                    case "maximo":
                        return Maximo ?? (object)DBNull.Value;
                }

                return DBNull.Value;
            }
        }

        /* Nomes das colunas do resultado: as do agrupamento, a total de cada valor e,
         * por valor, as cruzadas (rótulo e nome da coluna). */
        private class Mapa_Resultado
        {
            public List<string> Agrupar = new List<string>();
            public List<string> Total = new List<string>();
            /// <summary>
            /// Cruzadas holds, per value index, the (label, column name) pairs in sorted label
            /// order; it is empty for every value when there is no cross dimension.
            /// </summary>
            public List<List<KeyValuePair<string, string>>> Cruzadas = new List<List<KeyValuePair<string, string>>>();
        }
    }
}
