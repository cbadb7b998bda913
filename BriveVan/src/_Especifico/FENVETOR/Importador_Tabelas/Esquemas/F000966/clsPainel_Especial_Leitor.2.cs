/*
 * Reads a factory price worksheet laid out as free-form blocks and turns it into flat destination
 * rows. Ler finds the sheet, then Ler_Tabela visits each used row once. It classifies the row by
 * its first cell and fills a shared clsTabela with the product name, mattress columns,
 * measurements, lettered variants, square-metre prices, direct measurements and the electrical box
 * price. The Montar_ methods then read that table in a fixed order and append rows to one list,
 * and Multiplicar_Versoes repeats the whole list once per listed model option. Prices are tied to
 * mattresses by column position, so mattresses must be declared before the rows that refer to
 * them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966
{
    // OBJETIVO DA CLASSE: ler a aba "PreçosFabrica" e entregar as linhas no formato único
    public static class clsPainel_Especial_Leitor
    {
        // CONSTANTES
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Cama = "CAMA";
        private const string cntTipo_Cabeceira = "CABECEIRA";
        private const string cntTipo_Acessorio = "ACESSORIO";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";
        private const string cntUnidade_Metro = "M²";
        private const string cntDescricao_Caixa = "CAIXA ELETRICA 4X2 OU 4X4";
        /// <summary>
        /// Height in centimetres given to a bed row when no "= total X height" cell was read for
        /// its mattress.
        /// </summary>
        private const double cntAltura_Padrao = 120;

        // OBJETIVO DO MÉTODO: converter toda a aba do Excel em linhas prontas para o destino
        public static List<clsLinha_Destino> Ler(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // Pegar_Planilha throws when no sheet is found, so every later step can assume a
            // worksheet; the used range bounds both the row scan and the column scan.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // All parsing happens here in one pass; the builders below only read the resulting
            // table.
            clsTabela objTabela = Ler_Tabela(objPlanilha, objIntervalo);

            // The name is required because every output row uses it as product name and supplier
            // reference, and the square-metre description lookup is keyed by it.
            if (objTabela.Nome == null)
                throw new Exception("O título com o nome do produto (CAMAS E PAINÉIS ESPECIAIS \"NOME\") não foi encontrado na planilha de origem.");

            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            // The order of these calls fixes the order of the output rows: beds, then square-metre
            // headboards, then direct-measure headboards, and last the electrical box accessory.
            Montar_Camas(objTabela, objContexto, listLinhas);
            Montar_Cabeceiras_Metro(objTabela, objContexto, listLinhas);
            Montar_Medidas_Diretas(objTabela, objContexto, listLinhas);
            Montar_Caixa_Eletrica(objTabela, objContexto, listLinhas);

            // A sheet with a title but no recognised prices stops here instead of returning an
            // empty import.
            if (listLinhas.Count == 0)
                throw new Exception("Nenhuma cama ou cabeceira com preço foi encontrada na planilha de origem.");

            // The list comes back untouched when at most one model is listed.
            return Multiplicar_Versoes(objTabela, listLinhas);
        }


        // LEITURA DA PLANILHA
        // OBJETIVO DO MÉTODO: percorrer as linhas da aba interpretando cada bloco conhecido
        private static clsTabela Ler_Tabela(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Shared accumulator: each branch below writes into it, and later rows can depend on
            // what earlier rows stored, such as mattress columns or the square-metre price.
            clsTabela objTabela = new clsTabela();
            // A central or side panel header row sets this, and it stays set for all following
            // rows. Direct measurement rows are only recognised after such a header, and a later
            // header switches the mode.
            string sTipoMetro = null;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // Cells come back with their real sheet column, which is what links prices to
                // mattresses.
                List<clsCelula> listCelulas = Pegar_Linha(objPlanilha, objIntervalo, iLinha);
                if (listCelulas.Count == 0)
                    continue;

                clsCelula objPrimeira = listCelulas[0];
                // Accent-stripped upper case lets checks such as "PAINEIS LATERAIS" match "Painéis
                // laterais".
                string sPrimeira = Normalizar(objPrimeira.Texto);

                // Every row is searched for the title until one is found. The first matching cell
                // wins, and the row is still classified by the branches below.
                if (objTabela.Nome == null)
                {
                    foreach (clsCelula objCelula in listCelulas)
                    {
                        Match objMatch = myRegex_Titulo.Match(Normalizar(objCelula.Texto));
                        if (objMatch.Success)
                        {
                            // The pattern requires quotes around the name; the captured name is
                            // trimmed and upper-cased.
                            objTabela.Nome = objMatch.Groups["nome"].Value.Trim().ToUpper();
                            break;
                        }
                    }
                }

                // The version search stops once a row has raised the count above one. Example:
                // "MODELO 1/2/3" captures "1/2/3", whose three digits set Versoes to 3.
                if (objTabela.Versoes == 1)
                {
                    foreach (clsCelula objCelula in listCelulas)
                    {
                        Match objMatch = myRegex_Versoes.Match(Normalizar(objCelula.Texto));
                        if (objMatch.Success)
                            objTabela.Versoes = Regex.Matches(objMatch.Groups["lista"].Value, @"\d").Count;
                    }
                }

                // Mattress header rows must come before measurement and variant rows, because
                // those rows look up mattresses by column.
                if (sPrimeira.StartsWith("PRODUTO:"))
                {
                    Ler_Colchoes(objTabela, listCelulas);
                    continue;
                }

                // A row that starts with a measurement label goes to Ler_Medidas even when no
                // mattress is known yet; its cells are then ignored.
                if (sPrimeira.Contains("MEDIDAS") || sPrimeira.StartsWith("LAT."))
                {
                    Ler_Medidas(objTabela, listCelulas);
                    continue;
                }

                // The raw trimmed text is matched, so the letter must be an upper-case A to D
                // followed by ")". For example, "B) Tecido liso" becomes a variant with letter B.
                Match objVariante = myRegex_Variante.Match(objPrimeira.Texto.Trim());
                if (objVariante.Success)
                {
                    Ler_Variante(objTabela, listCelulas, objVariante);
                    continue;
                }

                // OBJETIVO DO BLOCO: linhas soltas com lista de laterais também pertencem às medidas
                if (objTabela.Colchoes.Count > 0 && Tem_Lista(listCelulas))
                {
                    Ler_Medidas(objTabela, listCelulas);
                    continue;
                }

                // OBJETIVO DO BLOCO: a linha das caixas elétricas pode trazer também o preço por metro
                if (sPrimeira.StartsWith("CAIXAS ELETRICAS"))
                {
                    // The leftmost number in the row becomes the box price, and the same row may
                    // still supply a square-metre price if it mentions "POR M".
                    objTabela.Caixa_Eletrica = Pegar_Primeiro_Numero(listCelulas);
                    Ler_Metro_Solto(objTabela, listCelulas);
                    continue;
                }

                // Covers rows where the price comes first and the label follows it. Unlike
                // Ler_Metro_Solto, this assignment replaces any square-metre price already stored.
                if (objPrimeira.Numero.HasValue)
                {
                    string sRestante = Normalizar(Juntar_Textos(listCelulas));
                    if (sRestante.Contains("METRO QUADRADO"))
                    {
                        objTabela.Metro_Quadrado = objPrimeira.Numero;
                        continue;
                    }

                    if (sRestante.Contains("CAIXA ELETRICA"))
                    {
                        objTabela.Caixa_Eletrica = objPrimeira.Numero;
                        continue;
                    }
                }

                // Header rows only switch the direct-measure mode and produce no rows themselves.
                if (sPrimeira.StartsWith("PAINEL CENTRAL") || sPrimeira.StartsWith("CABECEIRA CENTRAL"))
                {
                    sTipoMetro = "CENTRAL";
                    continue;
                }

                if (sPrimeira.StartsWith("PAINEIS LATERAIS") || sPrimeira.StartsWith("CABECEIRAS LATERAIS"))
                {
                    sTipoMetro = "LATERAIS";
                    continue;
                }

                if (sTipoMetro != null)
                {
                    // Example: a first cell "1,60 x 1,20 m (lisa)" normalises to "1,60 X 1,20 M
                    // (LISA)", giving width 160, height 120 and qualifier "LISA", with the row's
                    // first number as the price. A row that does not match falls through to
                    // Ler_Metro_Solto.
                    Match objMedidaDireta = myRegex_Medida.Match(Normalizar(objPrimeira.Texto).Trim());
                    double? nPrecoDireto = Pegar_Primeiro_Numero(listCelulas);

                    if (objMedidaDireta.Success && nPrecoDireto.HasValue)
                    {
                        objTabela.Medidas_Diretas.Add(new clsMedida_Direta(sTipoMetro,
                            Converter_Centimetro(objMedidaDireta.Groups["largura"].Value),
                            Converter_Centimetro(objMedidaDireta.Groups["altura"].Value),
                            objMedidaDireta.Groups["qualificador"].Value.Trim().ToUpper(),
                            nPrecoDireto.Value));
                        continue;
                    }
                }

                // Any row not claimed above is still checked for a loose square-metre price.
                Ler_Metro_Solto(objTabela, listCelulas);
            }

            return objTabela;
        }

        // OBJETIVO DO MÉTODO: ler a linha "PRODUTO:" com as medidas declaradas de cada colchão
        private static void Ler_Colchoes(clsTabela objTabela, List<clsCelula> listCelulas)
        {
            // Each cell is tested on its own, so one row can declare several mattresses, and the
            // declaring cell's column becomes the mattress key. Example: "Colchão 1,38 x 1,88"
            // gives width 138 and length 188.
            foreach (clsCelula objCelula in listCelulas)
            {
                Match objMatch = myRegex_Colchao.Match(Normalizar(objCelula.Texto));
                if (!objMatch.Success)
                    continue;

                objTabela.Colchoes.Add(new clsColchao(objCelula.Coluna,
                    Converter_Centimetro(objMatch.Groups["largura"].Value),
                    Converter_Centimetro(objMatch.Groups["comprimento"].Value)));
            }
        }

        // OBJETIVO DO MÉTODO: ler o bloco das medidas reais, ligando cada valor ao colchão da mesma coluna
        private static void Ler_Medidas(clsTabela objTabela, List<clsCelula> listCelulas)
        {
            // Cells left of the first mattress column have no owner and are skipped; every other
            // cell is given to the nearest mattress at or to its left.
            foreach (clsCelula objCelula in listCelulas)
            {
                clsColchao objColchao = Pegar_Colchao(objTabela, objCelula.Coluna);
                if (objColchao == null)
                    continue;

                string sTexto = Normalizar(objCelula.Texto);

                // The patterns are tried in this order, and the first match ends the work on that
                // cell. Example: "= 2,10 x 1,20" sets Total to 210 and Altura to 120.
                Match objSomada = myRegex_Somada.Match(sTexto);
                if (objSomada.Success)
                {
                    objColchao.Total = Converter_Centimetro(objSomada.Groups["total"].Value);
                    objColchao.Altura = Converter_Centimetro(objSomada.Groups["altura"].Value);
                    continue;
                }

                // Example: "Central: 1,50" sets Central to 150.
                Match objCentral = myRegex_Central.Match(sTexto);
                if (objCentral.Success)
                {
                    objColchao.Central = Converter_Centimetro(objCentral.Groups["central"].Value);
                    continue;
                }

                Match objLista = myRegex_Lista.Match(sTexto);
                if (objLista.Success)
                {
                    // A later list for the same mattress replaces the earlier one rather than
                    // adding to it. Example: "0,30 / 0,40" gives side values 30 and 40.
                    objColchao.Laterais.Clear();
                    foreach (string sParte in Regex.Split(objLista.Groups["lista"].Value, @"\s*/\s*"))
                        objColchao.Laterais.Add(Converter_Centimetro(sParte));
                }
            }
        }

        // OBJETIVO DO MÉTODO: ler uma variante descrita na planilha e os preços associados a cada coluna
        private static void Ler_Variante(clsTabela objTabela, List<clsCelula> listCelulas, Match objVariante)
        {
            // The letter and text come from the row's first cell; the prices come from the numeric
            // cells of the same row.
            clsVariante objNova = new clsVariante(objVariante.Groups["letra"].Value, objVariante.Groups["texto"].Value);

            foreach (clsCelula objCelula in listCelulas)
            {
                if (!objCelula.Numero.HasValue)
                    continue;

                // OBJETIVO DO BLOCO: o número na coluna vizinha ao "m²" é o preço por metro quadrado
                if (Tem_Metro_Ao_Lado(listCelulas, objCelula))
                {
                    // A variant keeps its own square-metre price only while the table has no
                    // general one. The number is skipped either way, so it is never read as a
                    // mattress price.
                    if (!objTabela.Metro_Quadrado.HasValue)
                        objNova.Preco_Metro = objCelula.Numero;
                    continue;
                }

                // Prices are keyed by the owning mattress column, so when two numbers fall under
                // the same mattress, only the rightmost one remains.
                clsColchao objColchao = Pegar_Colchao(objTabela, objCelula.Coluna);
                if (objColchao != null)
                    objNova.Precos[objColchao.Coluna] = objCelula.Numero.Value;
            }

            // A lettered row with no usable price is dropped.
            if (objNova.Preco_Metro.HasValue || objNova.Precos.Count > 0)
                objTabela.Variantes.Add(objNova);
        }

        // OBJETIVO DO MÉTODO: pegar o preço por metro quadrado de uma linha que fala em "POR M"
        private static void Ler_Metro_Solto(clsTabela objTabela, List<clsCelula> listCelulas)
        {
            // The first loose square-metre price stored stays; later rows cannot replace it here.
            if (objTabela.Metro_Quadrado.HasValue)
                return;

            string sTexto = Normalizar(Juntar_Textos(listCelulas));
            // Normalised text lets "por m²" or "Por metro" pass. The numbers still need an "m²"
            // text cell to their right, and the last such number in the row is the one kept.
            if (!sTexto.Contains("POR M"))
                return;

            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Numero.HasValue && Tem_Metro_Ao_Lado(listCelulas, objCelula))
                    objTabela.Metro_Quadrado = objCelula.Numero;
            }
        }


        // MONTAGEM DAS LINHAS
        // OBJETIVO DO MÉTODO: montar uma linha de cama para cada colchão e cada jeito de cobrir
        private static void Montar_Camas(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            // Builds one row for each variant, each mattress priced in that variant and each
            // resolved width. A mattress with no price in a variant produces nothing for that
            // variant.
            foreach (clsVariante objVariante in objTabela.Variantes)
            {
                foreach (clsColchao objColchao in objTabela.Colchoes)
                {
                    if (!objVariante.Precos.ContainsKey(objColchao.Coluna))
                        continue;

                    double nPreco = objVariante.Precos[objColchao.Coluna];
                    string sDescricao = Montar_Texto_Variante(objVariante);

                    // Pegar_Larguras returns at least one entry, possibly null, so every priced
                    // mattress yields at least one row; the mattress length goes into the depth
                    // field.
                    foreach (double? nLargura in Pegar_Larguras(objColchao))
                    {
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cama, objTabela.Nome, sDescricao,
                            nLargura, objColchao.Comprimento, objColchao.Altura ?? cntAltura_Padrao, nPreco, cntUnidade));
                    }
                }
            }
        }

        // OBJETIVO DO MÉTODO: gerar as linhas das cabeceiras tratadas por metro quadrado
        private static void Montar_Cabeceiras_Metro(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            foreach (clsVariante objVariante in objTabela.Variantes)
            {
                if (!objVariante.Preco_Metro.HasValue)
                    continue;

                // Square-metre rows from variants carry no dimensions and use the M² unit.
                listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cabeceira, objTabela.Nome, Montar_Texto_Variante(objVariante),
                    null, null, null, objVariante.Preco_Metro, cntUnidade_Metro));
            }

            if (!objTabela.Metro_Quadrado.HasValue)
                return;

            // Products named in the fixed table get their own description; any other name gets the
            // generic one.
            string sDescricao = myDescricoes_Metro.ContainsKey(objTabela.Nome)
                ? myDescricoes_Metro[objTabela.Nome]
                : "CABECEIRA AVULSA POR M²";

            listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cabeceira, objTabela.Nome, sDescricao,
                null, null, null, objTabela.Metro_Quadrado, cntUnidade_Metro));
        }

        // OBJETIVO DO MÉTODO: gerar as linhas das cabeceiras com medidas escritas diretamente no preço
        private static void Montar_Medidas_Diretas(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            foreach (clsMedida_Direta objMedida in objTabela.Medidas_Diretas)
            {
                // OBJETIVO DO BLOCO: o par de laterais vai sem qualificador
                string sDescricao = objMedida.Modo == "LATERAIS"
                    ? "PAR DE LATERAIS"
                    : Juntar("CABECEIRA CENTRAL", objMedida.Qualificador);

                // Example: a CENTRAL entry with qualifier "LISA" is described as "CABECEIRA
                // CENTRAL, LISA"; with an empty qualifier, Juntar leaves just "CABECEIRA CENTRAL".
                // Depth stays empty.
                listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cabeceira, objTabela.Nome, sDescricao,
                    objMedida.Largura, null, objMedida.Altura, objMedida.Preco, cntUnidade));
            }
        }

        // OBJETIVO DO MÉTODO: gerar a linha de acessório da caixa elétrica, quando houver
        private static void Montar_Caixa_Eletrica(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            // The box row appears only when a box price was read, either from the "CAIXAS
            // ELETRICAS" row or from a leading number followed by "caixa eletrica".
            if (!objTabela.Caixa_Eletrica.HasValue)
                return;

            listLinhas.Add(Montar_Linha(objContexto, cntTipo_Acessorio, objTabela.Nome, cntDescricao_Caixa,
                null, null, null, objTabela.Caixa_Eletrica, cntUnidade));
        }

        // OBJETIVO DO MÉTODO: repetir cada linha para cada modelo listado na planilha
        private static List<clsLinha_Destino> Multiplicar_Versoes(clsTabela objTabela, List<clsLinha_Destino> listLinhas)
        {
            if (objTabela.Versoes <= 1)
                return listLinhas;

            List<clsLinha_Destino> listTotal = new List<clsLinha_Destino>();

            // Copies are grouped by option: all rows for option 1, then all rows for option 2, and
            // so on. Example: 10 rows with Versoes 3 give 30 rows, and "A) TECIDO" becomes "A)
            // TECIDO, OPÇÃO 1".
            for (int iPasso = 1; iPasso <= objTabela.Versoes; iPasso++)
            {
                foreach (clsLinha_Destino objLinha in listLinhas)
                {
                    // Each option gets a new object, so changing its description leaves the other
                    // options' rows alone.
                    clsLinha_Destino objCopia = Copiar(objLinha);
                    objCopia.Descricao_Acabamento = Juntar(objCopia.Descricao_Acabamento, string.Format("OPÇÃO {0}", iPasso));
                    listTotal.Add(objCopia);
                }
            }

            return listTotal;
        }


        // REGRAS AUXILIARES
        // OBJETIVO DO MÉTODO: resolver as larguras de uma cama, tratando total, central e laterais
        private static List<double?> Pegar_Larguras(clsColchao objColchao)
        {
            List<double?> listLarguras = new List<double?>();

            // An explicit summed total takes precedence over any central or side calculation.
            if (objColchao.Total.HasValue)
            {
                listLarguras.Add(objColchao.Total);
                return listLarguras;
            }

            double? nCentral = objColchao.Central;
            // When no central was read, the fixed table may supply one for the declared width.
            // Example: a mattress declared 1,38 wide has width 138 and gets a central of 150.
            if (nCentral == null && objColchao.Largura != null && myCentral_Padrao.ContainsKey(objColchao.Largura.Value))
                nCentral = myCentral_Padrao[objColchao.Largura.Value];

            if (nCentral == null)
            {
                // With no central at all, the bed still gets one row, with an empty width.
                listLarguras.Add(null);
                return listLarguras;
            }

            if (objColchao.Laterais.Count == 0)
            {
                listLarguras.Add(nCentral);
                return listLarguras;
            }

            // Each side value is counted on both sides of the central. Example: central 150 with
            // sides 30 and 40 gives widths 210 and 230; a side that failed to parse counts as 0.
            foreach (double? nLateral in objColchao.Laterais)
                listLarguras.Add(nCentral + (nLateral ?? 0) * 2);

            return listLarguras;
        }

        // OBJETIVO DO MÉTODO: montar o texto curto da variante com a letra na frente
        private static string Montar_Texto_Variante(clsVariante objVariante)
        {
            // Example: "Tecido liso conforme foto." becomes "Tecido liso ." after the first
            // replace, "Tecido liso." after the second, and "TECIDO LISO" after trimming. The
            // method then returns "A) TECIDO LISO".
            string sTexto = objVariante.Texto;
            sTexto = Regex.Replace(sTexto, @"\s*conforme\s+foto\s*", " ", RegexOptions.IgnoreCase);
            sTexto = Regex.Replace(sTexto, @"\s+([,.;:])", "$1");
            sTexto = Regex.Replace(sTexto, @"\s+", " ").Trim().Trim(',', '.', ':', '-').ToUpper();
            sTexto = Trocar_Painel(sTexto);

            return objVariante.Letra + ") " + sTexto;
        }

        // OBJETIVO DO MÉTODO: grafar a variação de "painel" como "cabeceira" em qualquer posição do texto
        public static string Trocar_Painel(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return sTexto;

            // Word boundaries leave longer words untouched, so "PAINÉIS" becomes "CABECEIRAS" and
            // "PAINEL" becomes "CABECEIRA".
            string sFinal = Regex.Replace(sTexto, @"\bPAIN[EÉ]IS\b", "CABECEIRAS", RegexOptions.IgnoreCase);
            return Regex.Replace(sFinal, @"\bPAINEL\b", cntTipo_Cabeceira, RegexOptions.IgnoreCase);
        }

        // OBJETIVO DO MÉTODO: montar uma linha de destino preenchendo os campos padrão
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome, string sDescricao,
            double? nLargura, double? nProfundidade, double? nAltura, double? nCusto, string sUnidade)
        {
            // Supplier code and name come from the context, the product name doubles as the
            // supplier reference, and every row goes under the QUARTOS product line.
            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Tipo_Produto = sTipo;
            objLinha.Nome_Produto = sNome;
            objLinha.Referencia_Fornecedor = sNome;
            objLinha.Descricao_Acabamento = sDescricao;
            objLinha.Largura = nLargura;
            objLinha.Profundidade = nProfundidade;
            objLinha.Altura = nAltura;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = sUnidade;
            objLinha.Custo = nCusto;

            return objLinha;
        }

        // OBJETIVO DO MÉTODO: copiar uma linha preenchida para depois alterar apenas a descrição
        private static clsLinha_Destino Copiar(clsLinha_Destino objLinha)
        {
            // Copies each property that Montar_Linha sets; a property set there but not copied
            // here would be missing from the option copies.
            clsLinha_Destino objCopia = new clsLinha_Destino();
            objCopia.Codigo_Fornecedor = objLinha.Codigo_Fornecedor;
            objCopia.Fornecedor = objLinha.Fornecedor;
            objCopia.Tipo_Produto = objLinha.Tipo_Produto;
            objCopia.Nome_Produto = objLinha.Nome_Produto;
            objCopia.Referencia_Fornecedor = objLinha.Referencia_Fornecedor;
            objCopia.Descricao_Acabamento = objLinha.Descricao_Acabamento;
            objCopia.Largura = objLinha.Largura;
            objCopia.Profundidade = objLinha.Profundidade;
            objCopia.Altura = objLinha.Altura;
            objCopia.Linha_Produto = objLinha.Linha_Produto;
            objCopia.Unidade = objLinha.Unidade;
            objCopia.Custo = objLinha.Custo;

            return objCopia;
        }


        // LEITURA DO EXCEL
        // OBJETIVO DO MÉTODO: localizar a aba de preços de fábrica pelo nome
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The exact name is tried first, ignoring surrounding spaces and case.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // As a fallback, the first sheet whose accent-stripped upper-case name contains
            // "FABRICA" is used, so a name such as "Preços Fábrica" also matches.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        // OBJETIVO DO MÉTODO: ler as células com número ou texto de uma linha do intervalo
        private static List<clsCelula> Pegar_Linha(Worksheet objPlanilha, CellRange objIntervalo, int iLinha)
        {
            List<clsCelula> listCelulas = new List<clsCelula>();

            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

                // Numeric cells keep only their value, with empty text. Text cells keep their
                // displayed text with whitespace collapsed and no number. Empty and other cells
                // are left out, so list positions do not match columns.
                if (objCelula.Value.IsNumeric)
                {
                    listCelulas.Add(new clsCelula(iColuna, string.Empty, objCelula.Value.NumericValue));
                    continue;
                }

                if (!objCelula.Value.IsText)
                    continue;

                string sTexto = Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
                if (sTexto.Length > 0)
                    listCelulas.Add(new clsCelula(iColuna, sTexto, null));
            }

            return listCelulas;
        }

        // OBJETIVO DO MÉTODO: juntar os textos de uma linha em uma frase única
        private static string Juntar_Textos(List<clsCelula> listCelulas)
        {
            List<string> listPartes = new List<string>();

            foreach (clsCelula objCelula in listCelulas)
            {
                // Numeric cells have empty text and are skipped, so the phrase holds only the
                // row's words.
                if (objCelula.Texto.Length > 0)
                    listPartes.Add(objCelula.Texto);
            }

            return string.Join(" ", listPartes);
        }

        // OBJETIVO DO MÉTODO: retornar o primeiro número encontrado na linha
        private static double? Pegar_Primeiro_Numero(List<clsCelula> listCelulas)
        {
            // Returns the leftmost numeric cell, or null when the row has none.
            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Numero.HasValue)
                    return objCelula.Numero;
            }

            return null;
        }

        // OBJETIVO DO MÉTODO: verificar se a linha traz alguma lista de laterais entre os textos
        private static bool Tem_Lista(List<clsCelula> listCelulas)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                if (myRegex_Lista.IsMatch(Normalizar(objCelula.Texto)))
                    return true;
            }

            return false;
        }

        // OBJETIVO DO MÉTODO: verificar se o número está ao lado de um "m²"
        private static bool Tem_Metro_Ao_Lado(List<clsCelula> listCelulas, clsCelula objValor)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                // Only the first text cell to the right decides, and numeric cells in between are
                // passed over because their text is empty. Example: 85 | 90 | "m²" marks both
                // numbers.
                if (objCelula.Coluna <= objValor.Coluna)
                    continue;

                if (objCelula.Texto.Length == 0)
                    continue;

                // The match is anchored at the start, so "m² central" counts but "por m²" does
                // not.
                return Regex.IsMatch(objCelula.Texto, @"^m²|^M²|^m2\b", RegexOptions.IgnoreCase);
            }

            return false;
        }

        // OBJETIVO DO MÉTODO: localizar o colchão dono de uma coluna pela medida declarada mais próxima à esquerda
        private static clsColchao Pegar_Colchao(clsTabela objTabela, int iColuna)
        {
            // Picks the mattress with the greatest column that is not past the given one. Example:
            // with mattresses at columns 2 and 5, column 4 gives the one at 2, column 7 the one at
            // 5, and column 1 none.
            clsColchao objResultado = null;

            foreach (clsColchao objColchao in objTabela.Colchoes)
            {
                if (objColchao.Coluna <= iColuna && (objResultado == null || objColchao.Coluna > objResultado.Coluna))
                    objResultado = objColchao;
            }

            return objResultado;
        }

        // OBJETIVO DO MÉTODO: juntar partes de texto ignorando os vazios e as repetições
        private static string Juntar(params string[] arrPartes)
        {
            List<string> listPartes = new List<string>();

            foreach (string sParte in arrPartes)
            {
                // Null and empty parts are skipped and exact repeats are kept once, so Juntar("A",
                // "", "A") yields "A".
                if (string.IsNullOrEmpty(sParte))
                    continue;

                if (!listPartes.Contains(sParte))
                    listPartes.Add(sParte);
            }

            return string.Join(", ", listPartes);
        }


        // CONVERSÕES E NORMALIZAÇÃO
        // OBJETIVO DO MÉTODO: converter uma medida em metros (com vírgula) para centímetros inteiros
        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;

            // The comma is turned into a dot before an invariant parse, so "1,38" and "1.38" both
            // read as 1.38 and become 138; text that does not parse gives null.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
                return null;

            return Math.Round(nValor * 100);
        }

        // OBJETIVO DO MÉTODO: deixar o texto em maiúsculas e sem acentos
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaractere in sTexto)
            {
                // Each character is decomposed on its own and only its base character is kept, so
                // "É" becomes "E", "Ç" becomes "C", and the length is unchanged.
                string sDecomposto = cCaractere.ToString().Normalize(NormalizationForm.FormD);
                objBuilder.Append(char.ToUpper(sDecomposto[0]));
            }

            return objBuilder.ToString();
        }


        // EXPRESSÕES REGULARES
        private static readonly Regex myRegex_Titulo = new Regex(@"^CAMAS\s+(?:E\s+PAINEIS\s+)?ESPECIAIS\s+[""'](?<nome>[^""']+)[""']");
        /// <summary>
        /// These patterns run on normalised text, except the variant pattern, which sees the raw
        /// trimmed text; decimal parts accept either a comma or a dot.
        /// </summary>
        private static readonly Regex myRegex_Colchao = new Regex(@"COLCHAO\s+(?<largura>\d+[.,]\d+)\s*X\s*(?<comprimento>\d+[.,]\d+)");
        private static readonly Regex myRegex_Variante = new Regex(@"^(?<letra>[A-D])\)\s*(?<texto>.+)$");
        private static readonly Regex myRegex_Central = new Regex(@"CENTRAL:\s*(?<central>\d+[.,]\d+)");
        private static readonly Regex myRegex_Somada = new Regex(@"=\s*(?<total>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)");
        private static readonly Regex myRegex_Lista = new Regex(@"(?<lista>\d+[.,]\d+(?:\s*/\s*\d+[.,]\d+)+)");
        /// <summary>
        /// The trailing "M" and the parenthesised qualifier are optional, but the whole cell must
        /// be the measurement.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)\s*M?\s*(?:\((?<qualificador>[^)]*)\))?$");
        /// <summary>
        /// Requires at least two single digits separated by slashes.
        /// </summary>
        private static readonly Regex myRegex_Versoes = new Regex(@"MODELO\s+(?<lista>\d(?:\s*/\s*\d)+)");

        // OBJETIVO DO CAMPO: descrições fixas que a tabela de origem pede para certos produtos
        private static readonly Dictionary<string, string> myDescricoes_Metro = new Dictionary<string, string>
        {
            { "ALITA", "ESTOFADO COM CABECEIRA PLANA" },
            { "ANTIGUA", "CABECEIRA CENTRAL / LATERAIS POR M²" },
            { "ARIEL", "ESTOFADO COM CABECEIRA BIPARTIDA" },
            { "ATHENAS", "PLACAS ALMOFADADAS AVULSAS" },
            { "DIX", "PLACAS ALMOFADADAS AVULSAS" },
            { "MINOS", "PLACAS ALMOFADADAS AVULSAS" },
            { "TEBAS", "PLACAS ALMOFADADAS AVULSAS" }
        };

        // OBJETIVO DO CAMPO: centrais omitidas pela planilha nas larguras padrão da fábrica
        private static readonly Dictionary<double, double> myCentral_Padrao = new Dictionary<double, double>
        {
            { 138, 150 },
            { 158, 170 },
            { 193, 205 }
        };
        // OBJETIVO DA CLASSE: guardar os blocos já interpretados da aba antes de gerar as linhas
        private class clsTabela
        {
            /// <summary>
            /// Versoes starts at 1, which means a single model and also keeps the version search in
            /// Ler_Tabela active.
            /// </summary>
            public clsTabela()
            {
                Colchoes = new List<clsColchao>();
                Variantes = new List<clsVariante>();
                Medidas_Diretas = new List<clsMedida_Direta>();
                Versoes = 1;
            }

            public string Nome { get; set; }
            public List<clsColchao> Colchoes { get; private set; }
            public List<clsVariante> Variantes { get; private set; }
            public List<clsMedida_Direta> Medidas_Diretas { get; private set; }
            /// <summary>
            /// General square-metre price; once it is set, variant and loose square-metre prices
            /// read afterwards are not stored.
            /// </summary>
            public double? Metro_Quadrado { get; set; }
            public double? Caixa_Eletrica { get; set; }
            public int Versoes { get; set; }
        }

        // OBJETIVO DA CLASSE: representar um colchão nas medidas declaradas da planilha
        private class clsColchao
        {
            /// <summary>
            /// Coluna is the column of the declaring cell and keys this mattress in every variant's
            /// prices; all measures are in centimetres.
            /// </summary>
            public clsColchao(int iColuna, double? nLargura, double? nComprimento)
            {
                Coluna = iColuna;
                Largura = nLargura;
                Comprimento = nComprimento;
                Laterais = new List<double?>();
            }

            public int Coluna { get; private set; }
            public double? Largura { get; private set; }
            public double? Comprimento { get; private set; }
            public double? Central { get; set; }
            public double? Total { get; set; }
            public double? Altura { get; set; }
            /// <summary>
            /// Entries are nullable because a side value may fail to parse; Pegar_Larguras treats
            /// such entries as 0.
            /// </summary>
            public List<double?> Laterais { get; private set; }
        }

        // OBJETIVO DA CLASSE: representar uma cobertura descrita pela fábrica e seus preços
        private class clsVariante
        {
            public clsVariante(string sLetra, string sTexto)
            {
                Letra = sLetra;
                Texto = sTexto;
                Precos = new Dictionary<int, double>();
            }

            public string Letra { get; private set; }
            public string Texto { get; private set; }
            /// <summary>
            /// Keyed by the owning mattress column, not by the column of the price cell.
            /// </summary>
            public Dictionary<int, double> Precos { get; private set; }
            public double? Preco_Metro { get; set; }
        }

        // OBJETIVO DA CLASSE: representar uma medida escrita diretamente no preço da cabeceira
        private class clsMedida_Direta
        {
            /// <summary>
            /// Modo holds "CENTRAL" or "LATERAIS", taken from the last header row seen.
            /// </summary>
            public clsMedida_Direta(string sModo, double? nLargura, double? nAltura, string sQualificador, double nPreco)
            {
                Modo = sModo;
                Largura = nLargura;
                Altura = nAltura;
                Qualificador = sQualificador;
                Preco = nPreco;
            }

            public string Modo { get; private set; }
            public double? Largura { get; private set; }
            public double? Altura { get; private set; }
            public string Qualificador { get; private set; }
            public double Preco { get; private set; }
        }

        // OBJETIVO DA CLASSE: representar uma célula útil da aba com sua coluna real
        private class clsCelula
        {
            /// <summary>
            /// Coluna is the absolute sheet column; Texto is empty for numeric cells and Numero is
            /// null for text cells.
            /// </summary>
            public clsCelula(int iColuna, string sTexto, double? nNumero)
            {
                Coluna = iColuna;
                Texto = sTexto;
                Numero = nNumero;
            }

            public int Coluna { get; private set; }
            public string Texto { get; private set; }
            public double? Numero { get; private set; }
        }
    }
}
