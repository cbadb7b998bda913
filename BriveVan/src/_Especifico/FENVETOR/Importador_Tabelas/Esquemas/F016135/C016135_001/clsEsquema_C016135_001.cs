/*
 * Turns the price rows of one spreadsheet tab into destination product lines. Processar finds the
 * tab and the header row, then splits the rows below into blocks separated by rows with nothing in
 * columns C to L. Processar_Bloco reads each block's name, type texts, measures, seat height and
 * per-row prices, resolves one type for the whole block, and hands each price row to Montar_Preco.
 * Montar_Preco writes one line per width, covering, varnish and finish that has a price in its
 * column. The name carries across blocks through a ref string, and types already seen per name are
 * kept in a dictionary shared by the whole run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F016135.C016135_001
{
    // Esquema_C016135_001
    // FENVETOR - tabela LINBRASIL, aba "Nacional Tabela".
    // Cada linha com preço vira um produto por verniz, acabamento (colunas G a L) e revestimento.
    public class clsEsquema_C016135_001 : IEsquema
    {

        #region Declaração de variáveis

        /// <summary>
        /// Returned by Codigo, the IEsquema member that identifies this scheme.
        /// </summary>
        public const string cntCodigo = "016135_001";

        /// <summary>
        /// Matched against sheet names after trimming and ignoring case under the current culture;
        /// Pegar_Planilha falls back to a partial match if no name is equal.
        /// </summary>
        private const string cntPlanilha_Origem = "Nacional Tabela";

        // Linhas em que se procura o cabeçalho.
        private const int cntLinhas_Cabecalho = 12;

        /// <summary>
        /// Every line is produced once per varnish, so each priced finish gives two lines, and the
        /// varnish text opens the description.
        /// </summary>
        private static readonly string[] myVernizes = { "VERNIZ FOSCO", "VERNIZ 20%" };

        /// <summary>
        /// Coluna is a zero-based worksheet column (6 = G … 11 = L) compared with
        /// clsPreco_Coluna.Coluna. Two finishes share column 7, so a price in H yields two lines
        /// with the same cost and different descriptions.
        /// </summary>
        private static readonly clsAcabamento[] myAcabamentos = new clsAcabamento[] {
            new clsAcabamento(6, "A (1,2,102,NOG)"),
            new clsAcabamento(7, "B (#3)"),
            new clsAcabamento(7, "C(#5- EBANIZADO)"),
            new clsAcabamento(8, "FREIJÓ"),
            new clsAcabamento(9, "IMBUIA VERNIZ"),
            new clsAcabamento(10, "IMBUIA STAIN"),
            new clsAcabamento(11, "CEREJEIRA")
        };

        /// <summary>
        /// These three constants are copied into every line by Montar_Linha.
        /// </summary>
        private const string cntDesign = "SERGIO RODRIGUES";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Pegar_Tipo does not record a type with this value in the per-name dictionary.
        /// </summary>
        private const string cntTipo_Acessorio = "ACESSORIO";

        /// <summary>
        /// Kept as text with a comma decimal and set only when Eh_Estofado holds; other lines get
        /// an empty IPI.
        /// </summary>
        private const string cntIPI_Estofado = "0,0325";

        #endregion

        #region Carregamento de propriedades

        public string Codigo { get { return cntCodigo; } }

        #endregion

        #region Processar

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listResultado = new List<clsLinha_Destino>();
            // Throws when no tab matches, so nothing is read from a wrong sheet.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // BottomRowIndex of the used range is the inclusive last row that the loops below
            // visit.
            CellRange objUsado = objPlanilha.GetUsedRange();

            // Shared by reference with every block: a block whose column C has no uppercase name
            // keeps the previous block's name, and the first blocks get an empty name until one
            // appears.
            string sNome = string.Empty;
            // Tipo já visto de uma referência: reaproveita quando o nome aparece sem tipo.
            Dictionary<string, string> dicTipo_Produto = new Dictionary<string, string>();

            // Throws if the header is not in the first rows, so scanning always starts just below
            // it.
            int iLinha = Pegar_Primeira_Linha(objPlanilha, objUsado);
            while (iLinha <= objUsado.BottomRowIndex)
            {
                // Blank rows between blocks are skipped one at a time.
                if (!Tem_Conteudo(objPlanilha, iLinha))
                {
                    iLinha++;
                    continue;
                }

                // Example: rows 10 to 12 have content and row 13 is blank, so the block is 10..12
                // and iLinha stops at 13, which the next pass skips.
                int iInicio_Bloco = iLinha;
                while (iLinha <= objUsado.BottomRowIndex && Tem_Conteudo(objPlanilha, iLinha)) iLinha++;
                int iFim_Bloco = iLinha - 1;

                // Blocks are handed over in sheet order, which is what lets the name and the
                // remembered types flow from earlier blocks to later ones.
                Processar_Bloco(objPlanilha, iInicio_Bloco, iFim_Bloco, objContexto, ref sNome, dicTipo_Produto, listResultado);
            }

            // A sheet whose blocks all lack prices is treated as an error, not as an empty result.
            if (listResultado.Count == 0)
            {
                throw new Exception("Nenhum produto com preço foi encontrado na planilha de origem.");
            }

            return listResultado;
        }

        /// <summary>
        /// Exact name first, then the first tab in workbook order whose normalized name has TABELA
        /// but not MARKUP.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // Correspondência parcial, sem confundir com a tabela de markup.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Normalizar drops accents and uppercases, so "Tabela Nacional" contains TABELA.
                string sNome = Normalizar(objPlanilha.Name);
                if (sNome.Contains("TABELA") && !sNome.Contains("MARKUP"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // Os dados começam na linha seguinte ao cabeçalho (colunas D e E).
        private static int Pegar_Primeira_Linha(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Window of cntLinhas_Cabecalho rows from the top of the used range, clipped to its
            // bottom. Example: top row 0 gives rows 0 to 11.
            int iFim = objIntervalo.TopRowIndex + cntLinhas_Cabecalho - 1;
            if (iFim > objIntervalo.BottomRowIndex) iFim = objIntervalo.BottomRowIndex;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= iFim; iLinha++)
            {
                // Column D must contain DIMENSOES (from "Dimensões" after accent removal) and
                // column E must contain COURO on the same row.
                if (Normalizar(Pegar_Texto(objPlanilha, iLinha, 3)).Contains("DIMENSOES")
                    && Normalizar(Pegar_Texto(objPlanilha, iLinha, 4)).Contains("COURO"))
                {
                    // The row after the header is the first data row.
                    return iLinha + 1;
                }
            }

            throw new Exception("O cabeçalho desta planilha não é o da LINBRASIL: faltam as colunas \"Dimensões centímetros\" e \"Couro/Tecido\" nas primeiras linhas.");
        }

        // Quebra de bloco é por linha vazia (colunas C a L).
        private static bool Tem_Conteudo(Worksheet objPlanilha, int iLinha)
        {
            // Columns A and B are ignored, so text only there neither starts nor extends a block.
            for (int iColuna = 2; iColuna <= 11; iColuna++)
            {
                if (Pegar_Texto(objPlanilha, iLinha, iColuna).Length > 0) return true;
            }

            return false;
        }

        // Fórmula se resolve para o valor de exibição; espaços repetidos viram um só.
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // An empty cell yields an empty string, which callers use as "nothing here".
            if (objCelula.Value.IsEmpty) return string.Empty;

            // DisplayText is the formatted value as shown, so formulas give their result; line
            // breaks and runs of spaces collapse to one space.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Only numeric cell values count; numbers stored as text give null and are not treated
            // as prices.
            if (!objCelula.Value.IsNumeric) return null;

            double nValor = objCelula.Value.NumericValue;
            // Zero or negative values are read as "no price", so those columns yield no lines.
            return nValor > 0 ? (double?)nValor : null;
        }

        /// <summary>
        /// Reads every row of the block first and only then builds lines, because the type and
        /// qualifier come from all the rows together and apply to every price row.
        /// </summary>
        private static void Processar_Bloco(Worksheet objPlanilha
                                    , int iInicio
                                    , int iFim
                                    , clsEsquema_Contexto objContexto
                                    , ref string sNome
                                    , Dictionary<string, string> dicTipo_Produto
                                    , List<clsLinha_Destino> listLinhas)
        {
            List<string> listTextos = new List<string>();
            List<clsMedida> listMedidas = new List<clsMedida>();
            List<clsPreco> listPrecos = new List<clsPreco>();
            // If several rows carry a seat height, the last one read is used.
            string sAssento = string.Empty;

            for (int iLinha = iInicio; iLinha <= iFim; iLinha++)
            {
                // Column C holds the model name or type texts.
                string sNome_Valor = Pegar_Texto(objPlanilha, iLinha, 2);
                if (sNome_Valor.Length > 0)
                {
                    // The name test runs first and accepts any fully uppercase text that is not a
                    // measure, so a type written in capitals becomes the name. Only text with a
                    // lowercase letter reaches the type list.
                    if (Eh_Nome(sNome_Valor) && Ler_Medida(iLinha, sNome_Valor) == null)
                    {
                        // O último nome lido vale para as linhas seguintes.
                        sNome = sNome_Valor;
                    }
                    else if (Ler_Medida(iLinha, sNome_Valor) == null)
                    {
                        // Texto que não é nome nem medida: tipo ou qualificador.
                        listTextos.Add(sNome_Valor);
                    }
                }

                // Column D holds measures or the seat height; text that is neither is ignored.
                string sDescricao_Valor = Pegar_Texto(objPlanilha, iLinha, 3);
                if (sDescricao_Valor.Length > 0)
                {
                    clsMedida objMedida = Ler_Medida(iLinha, sDescricao_Valor);
                    if (objMedida != null)
                    {
                        listMedidas.Add(objMedida);
                    }
                    else
                    {
                        // Altura do assento ("SEAT H:60").
                        Match objMatch_Assento = myRegex_Assento.Match(Normalizar(sDescricao_Valor));
                        if (objMatch_Assento.Success)
                        {
                            // Example: "SEAT H:60" gives "ASSENTO 60 CM"; a decimal such as "45,5"
                            // is kept as written.
                            sAssento = "ASSENTO " + objMatch_Assento.Groups[1].Value + " CM";
                        }
                    }
                }

                // Any positive number in G to L marks a price row; column E of the same row is its
                // variant.
                List<clsPreco_Coluna> listColunas = Ler_Precos(objPlanilha, iLinha);
                if (listColunas.Count > 0)
                {
                    // Por linha, pois mais de um preço pode ser para uma única medida.
                    listPrecos.Add(new clsPreco(iLinha, listColunas, Pegar_Texto(objPlanilha, iLinha, 4)));
                }
            }

            // A block without prices adds no lines and does not call Pegar_Tipo, but a name it set
            // in sNome still carries to later blocks.
            if (listPrecos.Count == 0) return;

            // Resolved once per block and shared by all of its price rows.
            clsTipo objTipo = Pegar_Tipo(sNome, listTextos, dicTipo_Produto);
            string sQualificador = Montar_Qualificador(objTipo, listTextos);

            foreach (clsPreco objPreco in listPrecos)
            {
                Montar_Preco(objContexto, sNome, objTipo, sQualificador, sAssento, objPreco
                            , Pegar_Medidas(objPreco, listPrecos, listMedidas), false, listLinhas);
            }

            // Medidas que sobram sem preço viram linhas sem custo, uma por medida.
            foreach (clsMedida objMedida in Pegar_Medidas_Sem_Preco(listPrecos, listMedidas))
            {
                // Leftover measures reuse the last price row only for its variant and its priced
                // columns; bSem_Custo makes Custo null, so the number of lines still depends on
                // which columns that row had priced.
                Montar_Preco(objContexto, sNome, objTipo, sQualificador, sAssento, listPrecos.Last()
                            , new List<clsMedida>() { objMedida }, true, listLinhas);
            }
        }

        /// <summary>
        /// Not anchored, so it matches anywhere in the normalized text; group 1 is the height
        /// number.
        /// </summary>
        private static readonly Regex myRegex_Assento = new Regex(@"SEAT\s*H\s*:?\s*(\d+[.,]?\d*)");

        private static void Montar_Preco(clsEsquema_Contexto objContexto
                                        , string sNome
                                        , clsTipo objTipo
                                        , string sQualificador
                                        , string sAssento
                                        , clsPreco objPreco
                                        , List<clsMedida> listMedidas
                                        , bool bSem_Custo
                                        , List<clsLinha_Destino> listLinhas)
        {
            // Text block, coverings and IPI depend only on the block and this row's variant, so
            // they are worked out once per price row.
            string sTexto_Bloco = Montar_Texto_Bloco(objTipo, sQualificador, objPreco.Variante, sAssento);
            string[] arrRevestimentos = Pegar_Revestimentos(sTexto_Bloco, objPreco.Variante);
            string sIPI = Eh_Estofado(sTexto_Bloco, objPreco.Variante) ? cntIPI_Estofado : string.Empty;

            // Uma linha por medida, revestimento, verniz e acabamento com preço na sua coluna.
            foreach (clsMedida objMedida in Desdobrar(listMedidas))
            {
                foreach (string sRevestimento in arrRevestimentos)
                {
                    foreach (string sVerniz in myVernizes)
                    {
                        foreach (clsAcabamento objAcabamento in myAcabamentos)
                        {
                            // Finishes with no price in this row are skipped. Example: one measure
                            // with widths 100 and 200, one covering, a row priced in G and H gives
                            // 2 widths × 2 varnishes × 3 finishes (A from G, B and C from H) = 12
                            // lines.
                            clsPreco_Coluna objPreco_Coluna = objPreco.Colunas.FirstOrDefault(obj => obj.Coluna == objAcabamento.Coluna);
                            if (objPreco_Coluna == null) continue;

                            listLinhas.Add(Montar_Linha(objContexto
                                                      , objTipo.Para
                                                      , sNome
                                                      , Montar_Descricao(sVerniz, sTexto_Bloco, objAcabamento.Descricao)
                                                      , sRevestimento
                                                      , objMedida
                                                      , bSem_Custo ? null : (double?)objPreco_Coluna.Valor
                                                      , sIPI));
                        }
                    }
                }
            }
        }

        // Com uma única linha de preço, ela vale para todas as medidas.
        private static List<clsMedida> Pegar_Medidas(clsPreco objPreco, List<clsPreco> listPrecos, List<clsMedida> listMedidas)
        {
            if (listMedidas.Count == 0)
            {
                // With no measures, the single null makes Montar_Preco write one set of lines with
                // no dimensions.
                return new List<clsMedida>() { null };
            }

            if (listPrecos.Count == 1)
            {
                // One price row takes every measure in the block.
                return listMedidas;
            }

            // Menos medidas que preços: sem correspondência segura, usa a primeira medida.
            if (listMedidas.Count < listPrecos.Count)
            {
                // Each price row gets the first measure, so no measure is turned into a cost-free
                // line by Pegar_Medidas_Sem_Preco.
                return new List<clsMedida>() { listMedidas[0] };
            }

            // Otherwise a price row takes the measures on its own row. Example: prices on rows 5
            // and 6, measures on 5, 6 and 7 give 5→5 and 6→6; row 7 is left for the cost-free
            // pass. A price row with no measure on its row falls back to the first measure.
            List<clsMedida> listCorrespondente = listMedidas.Where(obj => obj.Linha == objPreco.Linha).ToList();
            return listCorrespondente.Count > 0 ? listCorrespondente : new List<clsMedida>() { listMedidas[0] };
        }

        // Com mais medidas que preços, as medidas de linhas sem preço ficam sem custo.
        private static List<clsMedida> Pegar_Medidas_Sem_Preco(List<clsPreco> listPrecos, List<clsMedida> listMedidas)
        {
            // Mirrors Pegar_Medidas: with one price row or no surplus measures, every measure was
            // already used or skipped.
            if (listPrecos.Count <= 1 || listMedidas.Count <= listPrecos.Count)
            {
                return new List<clsMedida>();
            }

            // Measures on rows that carry no price.
            return listMedidas.Where(objMedida => !listPrecos.Any(objPreco => objPreco.Linha == objMedida.Linha)).ToList();
        }

        // Uma medida por largura; nula fica como está.
        private static List<clsMedida> Desdobrar(List<clsMedida> listMedidas)
        {
            List<clsMedida> listResultado = new List<clsMedida>();
            foreach (clsMedida objMedida in listMedidas)
            {
                // A null passes through so the loops in Montar_Preco still run once for a block
                // without measures.
                if (objMedida == null)
                {
                    listResultado.Add(null);
                    continue;
                }

                // Splits widths lists and joined diameters into single measures.
                listResultado.AddRange(objMedida.Desdobrar());
            }

            return listResultado;
        }

        // Preços nas colunas G a L, arredondados para inteiro.
        private static List<clsPreco_Coluna> Ler_Precos(Worksheet objPlanilha, int iLinha)
        {
            List<clsPreco_Coluna> listResultado = new List<clsPreco_Coluna>();

            // Columns 6 to 11 are G to L, the same indices the finishes use.
            for (int iColuna = 6; iColuna <= 11; iColuna++)
            {
                double? nValor = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (nValor.HasValue)
                {
                    // Away from zero, so 1234.5 becomes 1235 rather than the even 1234; the column
                    // index is kept for matching against finishes.
                    listResultado.Add(new clsPreco_Coluna(iColuna, Math.Round(nValor.Value, MidpointRounding.AwayFromZero)));
                }
            }

            return listResultado;
        }

        #endregion

        #region Ler_Medida

        // (100X200X300)X80X75: várias larguras com a mesma profundidade e altura.
        private static Regex myRegex_Lista = new Regex(@"^\(([^)]+)\)\s*X\s*(\d+[.,]?\d*)\s*X\s*(\d+[.,]?\d*)");

        // Faixa de larguras (180 TO 220 X 90 X 75): vale a primeira.
        private static Regex myRegex_Faixa = new Regex(@"^(\d+[.,]?\d*)\s*TO\s*(\d+[.,]?\d*)\s*X\s*(\d+[.,]?\d*)\s*X\s*(\d+[.,]?\d*)");

        // 1245X1145X750: largura, profundidade e altura.
        private static Regex myRegex_Medida = new Regex(@"^(\d+[.,]?\d*)\s*X\s*(\d+[.,]?\d*)\s*X\s*(\d+[.,]?\d*)");

        // Diâmetro e altura, sem largura: Ø55 x 31H, Ø65 + Ø42 x 41.
        private static Regex myRegex_Diametro = new Regex(@"[Øø]\s*(\d+[.,]?\d*)");
        /// <summary>
        /// RightToLeft finds the last "X number", so "Ø65 + Ø42 X 41" gives 41 as the height; the
        /// optional H is not captured.
        /// </summary>
        private static Regex myRegex_Altura = new Regex(@"X\s*(\d+[.,]?\d*)\s*H?", RegexOptions.RightToLeft);

        /// <summary>
        /// Patterns are tried in order (list of widths, width range, diameters, plain W×D×H) and
        /// the first that yields a measure wins; null means the text is not a measure.
        /// </summary>
        private static clsMedida Ler_Medida(int iLinha, string sTexto)
        {
            // Uppercasing turns a lowercase "x" separator into the "X" the patterns expect.
            string sValor = Normalizar(sTexto);

            Match objMatch_Lista = myRegex_Lista.Match(sValor);
            if (objMatch_Lista.Success)
            {
                List<double?> listLarguras = new List<double?>();
                // Example: "(100X200X300)X80X75" gives widths 100, 200 and 300 with depth 80 and
                // height 75; parts that do not parse are skipped.
                foreach (string sParte in objMatch_Lista.Groups[1].Value.Split('X'))
                {
                    double? nValor = Converter(sParte);
                    if (nValor.HasValue) listLarguras.Add(nValor);
                }

                // If no width parses, the text falls through to the other patterns.
                if (listLarguras.Count > 0)
                {
                    return new clsMedida(iLinha, listLarguras, Converter(objMatch_Lista.Groups[2].Value), Converter(objMatch_Lista.Groups[3].Value));
                }
            }

            Match objMatch_Faixa = myRegex_Faixa.Match(sValor);
            if (objMatch_Faixa.Success)
            {
                // Only the first width is kept and group 2 is ignored. Example: "180 TO 220 X 90 X
                // 75" gives width 180, depth 90, height 75.
                return new clsMedida(iLinha, new List<double?>() { Converter(objMatch_Faixa.Groups[1].Value) }
                                    , Converter(objMatch_Faixa.Groups[3].Value), Converter(objMatch_Faixa.Groups[4].Value));
            }

            MatchCollection objMatchs_Diametro = myRegex_Diametro.Matches(sValor);
            if (objMatchs_Diametro.Count > 0)
            {
                Match objMatch_Altura = myRegex_Altura.Match(sValor);
                double? nAltura = objMatch_Altura.Success ? Converter(objMatch_Altura.Groups[1].Value) : (double?)null;

                // Cada diâmetro vira uma medida com a mesma altura.
                List<clsMedida> listMedidas = new List<clsMedida>();
                foreach (Match objMatch in objMatchs_Diametro)
                {
                    // The diameter goes into Profundidade with a null width. Example: "Ø65 + Ø42 X
                    // 41" gives depth 65 and depth 42, both with height 41, joined into one
                    // measure.
                    listMedidas.Add(new clsMedida(iLinha, new List<double?>() { null }, Converter(objMatch.Groups[1].Value), nAltura));
                }

                return clsMedida.Juntar(listMedidas);
            }

            Match objMatch_Medida = myRegex_Medida.Match(sValor);
            if (objMatch_Medida.Success)
            {
                return new clsMedida(iLinha, new List<double?>() { Converter(objMatch_Medida.Groups[1].Value) }
                                    , Converter(objMatch_Medida.Groups[2].Value), Converter(objMatch_Medida.Groups[3].Value));
            }

            // Null here is what makes column C text count as a name or type and column D text be
            // tested for the seat height.
            return null;
        }

        /// <summary>
        /// Example: "SONIA" and "SALA/ESTAR" pass, "Poltrona" fails on case and "2 LUGARES" fails
        /// on the leading digit.
        /// </summary>
        private static bool Eh_Nome(string sTexto)
        {
            // Nome de modelo vai em maiúsculo, inclusive com acentos e com barra.
            if (!myRegex_Nome.IsMatch(sTexto))
            {
                return false;
            }

            // Compares with the current-culture uppercase form, so any lowercase letter makes the
            // text a type or qualifier instead.
            return string.Equals(sTexto, sTexto.ToUpper(CultureInfo.CurrentCulture), StringComparison.Ordinal);
        }

        // Não começa com dígito e tem ao menos uma letra.
        private static Regex myRegex_Nome = new Regex(@"^(?!\d)(?=.*\p{L}).+$");

        // Nome do produto quando difere da referência do fornecedor.
        private static Dictionary<string, string> myNomes = new Dictionary<string, string>()
        {
            { "LUXOR", "DAYBED LUXOR" },
            { "MUCKI", "MUCKY" },
            { "SONIA", "SÔNIA" },
            { "CANTU", "CANTÚ" }
        };

        #endregion

        #region Tipo e texto da área de entrada

        // Tipo do fornecedor (De) para o tipo do produto (Para), com a descrição que acrescenta.
        private class clsTipo
        {
            public clsTipo(string sDe, string sPara, string sDescricao)
            {
                De = sDe;
                Para = sPara;
                Descricao = sDescricao;
            }

            /// <summary>
            /// In myTipos this is the normalized key; in the returned object it is the raw block
            /// text, which Montar_Qualificador compares exactly.
            /// </summary>
            public string De { get; private set; }

            /// <summary>
            /// Written as Tipo_Produto on each line.
            /// </summary>
            public string Para { get; private set; }

            /// <summary>
            /// Put first in the block text, e.g. "ESTR ALTA" for "CADEIRA ALTA".
            /// </summary>
            public string Descricao { get; private set; }
        }

        /// <summary>
        /// Looked up by exact equality with the normalized text, so "Mesa de Centro" finds "MESA DE
        /// CENTRO" and becomes MESA CENTRO; several keys can map to the same product type.
        /// </summary>
        private static clsTipo[] myTipos = new clsTipo[] {
            new clsTipo("POLTRONA", "POLTRONA", string.Empty),
            new clsTipo("CADEIRA", "CADEIRA", string.Empty),
            new clsTipo("BANQUETA", "BANQUETA", string.Empty),
            new clsTipo("BANCO", "BANCO", string.Empty),
            new clsTipo("ESPELHO", "ESPELHO", string.Empty),
            new clsTipo("MESA LATERAL", "MESA LATERAL", string.Empty),
            new clsTipo("MESA JANTAR", "MESA JANTAR", string.Empty),
            new clsTipo("MESA DE JANTAR", "MESA JANTAR", string.Empty),
            new clsTipo("MESA DE CENTRO", "MESA CENTRO", string.Empty),
            new clsTipo("MESA ESCRITORIO", "ESCRIVANINHA", string.Empty),
            new clsTipo("ESTRADO", "BANCO", string.Empty),
            new clsTipo("COMODA", "COMODA", string.Empty),
            new clsTipo("CADEIRA BAIXA", "CADEIRA", "ESTR BAIXA"),
            new clsTipo("CADEIRA ALTA", "CADEIRA", "ESTR ALTA"),
            new clsTipo("POLTRONA ESTAR", "POLTRONA", "SALA ESTAR"),
            new clsTipo("POLTRONA JANTAR", "POLTRONA", "SALA JANTAR"),
            new clsTipo("POLTRONA ALTA", "POLTRONA", "ALTA"),
            new clsTipo("SOFA", "SOFA LIVING", string.Empty),
            new clsTipo("SOFA 2 LUGARES", "SOFA", "2 LUGARES"),
            new clsTipo("SOFA 3 LUGARES", "SOFA", "3 LUGARES"),
            new clsTipo("SOFA - 2 LUGARES", "SOFA LIVING", "2 LUGARES"),
            new clsTipo("SOFA - 3 LUGARES", "SOFA LIVING", "3 LUGARES"),
            new clsTipo("ALMOFADA", "ACESSORIO", "ALMOFADA"),
            new clsTipo("ALMOFADA SOBREPOSTA", "ACESSORIO", "ALMOFADA DE SOBREPOR"),
            new clsTipo("ALMOFADA DE CABECA", "ACESSORIO", "ALMOFADA DE CABEÇA"),
            new clsTipo("01 ALMOFADA", "ACESSORIO", "01 ALMOFADA"),
            new clsTipo("02 ALMOFADAS", "ACESSORIO", "02 ALMOFADAS"),
            new clsTipo("03 ALMOFADAS", "ACESSORIO", "03 ALMOFADAS")
        };

        // Tipo fixo por nome de produto.
        private static Dictionary<string, string> myTipos_Por_Nome = new Dictionary<string, string>()
        {
            { "LUXOR", "RECAMIER" }
        };

        // Revestimento pelo texto do bloco.
        private static clsDe_Para[] myRevestimentos = new clsDe_Para[] {
            new clsDe_Para("TAMPO EM VIDRO SOBRE MADEIRA", "V/ TRANSPARENTE LAMINA ESPECIAL"),
            new clsDe_Para("TAMPO VIDRO TRANSPARENTE", "V/ TRANSPARENTE LAMINA ESPECIAL"),
            new clsDe_Para("TAMPO EM VIDRO COLORIDO", "T/ VIDRO COLORIDO"),
            new clsDe_Para("TAMPO VIDRO COLORIDO", "T/ VIDRO COLORIDO"),
            new clsDe_Para("TAMPO EM REVESTIDO COURO NATURAL", "TAMPO COURO"),
            new clsDe_Para("TAMPO EM MADEIRA", "LAMINAS ESPECIAIS"),
            new clsDe_Para("COURO SOLETA", "SOLETA"),
            new clsDe_Para("PELE DE VACA", "PELE D/ VACA PRETA E BRANCA", "PELE D/VACA MARROM E BRANCA")
        };

        // O tipo sai do texto do bloco, do nome ou do que já foi visto para a mesma referência.
        private static clsTipo Pegar_Tipo(string sNome, List<string> listTextos, Dictionary<string, string> dicTipo_Produto)
        {
            // Normalized name used as the key both for myTipos_Por_Nome and for the shared
            // dictionary.
            string sChave = Normalizar(sNome);

            // Texts are checked in row order and the first that equals a known key decides the
            // type.
            foreach (string sTexto in listTextos)
            {
                clsTipo objTipo = myTipos.FirstOrDefault(obj => obj.De == Normalizar(sTexto));
                if (objTipo != null)
                {
                    // Accessory types are not remembered, so a cushion block does not change the
                    // type later blocks of the same name inherit.
                    if (objTipo.Para != cntTipo_Acessorio)
                    {
                        dicTipo_Produto[sChave] = objTipo.Para;
                    }

                    // De keeps the raw text so only that text is left out of the qualifier.
                    return new clsTipo(sTexto, objTipo.Para, objTipo.Descricao);
                }
            }

            // A type fixed by name beats a remembered one but not a type given in the block's own
            // text.
            if (myTipos_Por_Nome.TryGetValue(sChave, out string sTipos_Por_Nome))
            {
                dicTipo_Produto[sChave] = sTipos_Por_Nome;
                return new clsTipo(string.Empty, sTipos_Por_Nome, string.Empty);
            }

            // Reuses the type an earlier block of the same name resolved.
            if (dicTipo_Produto.TryGetValue(sChave, out string sReferencia))
            {
                return new clsTipo(string.Empty, sReferencia, string.Empty);
            }

            if (listTextos.Count > 0)
            {
                // Unknown text becomes the type in normalized form and, as De, is left out of the
                // qualifier.
                return new clsTipo(listTextos[0], Normalizar(listTextos[0]), string.Empty);
            }

            // No texts and nothing known: lines get an empty type.
            return new clsTipo(string.Empty, string.Empty, string.Empty);
        }

        // Textos do bloco além do que deu o tipo.
        private static string Montar_Qualificador(clsTipo objTipo, List<string> listTextos)
        {
            // Ordinal equality removes every copy of the type text; with an empty De nothing is
            // removed.
            List<string> listExtras = listTextos.Where(obj => obj != objTipo.De).ToList();
            return string.Join(" ", listExtras);
        }

        // Descrição do tipo, qualificador, variante (salvo exigência de revestimento fornecido) e assento.
        private static string Montar_Texto_Bloco(clsTipo objTipo, string sQualificador, string sVariante, string sAssento)
        {
            List<string> listPartes = new List<string>();
            if (!string.IsNullOrWhiteSpace(objTipo.Descricao)) listPartes.Add(objTipo.Descricao);
            // Parts are joined with ", " in a fixed order. Example: description "ESTR ALTA",
            // variant "Couro" and seat "ASSENTO 60 CM" give "ESTR ALTA, COURO, ASSENTO 60 CM".
            if (Eh_Texto(sQualificador)) listPartes.Add(sQualificador.ToUpper(CultureInfo.CurrentCulture));
            // A supplied-material variant is left out of the text because Pegar_Revestimentos
            // turns it into the covering instead.
            if (Eh_Texto(sVariante) && !Eh_Exigencia(sVariante)) listPartes.Add(sVariante.ToUpper(CultureInfo.CurrentCulture));
            if (Eh_Texto(sAssento)) listPartes.Add(sAssento);
            return string.Join(", ", listPartes);
        }

        // Mais do que traço, porque alguns modelos repetem o "-" na célula sem ter conteúdo a acrescentar.
        private static bool Eh_Texto(string sTexto)
        {
            return !string.IsNullOrWhiteSpace(sTexto) && sTexto.Trim() != "-";
        }

        private static bool Eh_Exigencia(string sTexto)
        {
            // Normalized, so accents and case do not affect the check.
            string sValor = Normalizar(sTexto);
            // A grafia "FORENCIDO" também aparece na planilha de origem.
            return sValor.Contains("FORNECIDO") || sValor.Contains("FORENCIDO");
        }

        /// <summary>
        /// Example: "VERNIZ FOSCO, ESTR ALTA, COURO, FREIJÓ" for one varnish and finish.
        /// </summary>
        private static string Montar_Descricao(string sVerniz, string sTexto_Bloco, string sAcabamento)
        {
            List<string> listPartes = new List<string>();
            if (!string.IsNullOrWhiteSpace(sVerniz)) listPartes.Add(sVerniz);
            if (!string.IsNullOrWhiteSpace(sTexto_Bloco)) listPartes.Add(sTexto_Bloco);
            if (!string.IsNullOrWhiteSpace(sAcabamento)) listPartes.Add(sAcabamento);
            return string.Join(", ", listPartes);
        }

        // Por conteúdo, não igualdade: o revestimento pode estar no meio do texto.
        private static string[] Pegar_Revestimentos(string sTexto_Bloco, string sVariante)
        {
            // Accents are dropped before matching, and the first entry in array order that is
            // contained wins.
            string sValor = Normalizar(sTexto_Bloco);
            foreach (clsDe_Para objDe_Para in myRevestimentos)
            {
                if (sValor.Contains(objDe_Para.De))
                {
                    // An entry with two values, such as the cowhide one, doubles the lines for
                    // that row.
                    return objDe_Para.Para;
                }
            }

            if (!Eh_Exigencia(sVariante))
            {
                // A single empty covering keeps the loop in Montar_Preco running once.
                return new string[] { string.Empty };
            }

            // Variant text mentioning COURO gives the leather code; any other supplied-material
            // variant gives the fabric one.
            return Normalizar(sVariante).Contains("COURO") ? new string[] { "COURO FORN" } : new string[] { "TEC FORN" };
        }

        // Palavras que indicam produto estofado.
        private static string[] myPalavras_Estofado = new string[] { "ESTOFAD", "SOLETA", "PELE DE VACA" };

        private static bool Eh_Estofado(string sTexto_Bloco, string sVariante)
        {
            // A supplied-material variant is enough to apply IPI even if the block text has no
            // upholstery word.
            if (Eh_Exigencia(sVariante))
            {
                return true;
            }

            string sChave = Normalizar(sTexto_Bloco);
            // Matches by substring, so "ESTOFAD" catches both ESTOFADO and ESTOFADA.
            return myPalavras_Estofado.Any(sPalavra => sChave.Contains(sPalavra));
        }

        #endregion

        #region Montar linha

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto
                                             , string sTipo
                                             , string sNome
                                             , string sDescricao
                                             , string sRevestimento
                                             , clsMedida objMedida
                                             , double? nCusto
                                             , string sIPI)
        {
            string sNome_Exato;
            // Example: a name "SONIA" gives Nome_Produto "SÔNIA", while Referencia_Fornecedor
            // keeps the column C text.
            if (!myNomes.TryGetValue(Normalizar(sNome), out sNome_Exato))
            {
                sNome_Exato = sNome;
            }

            clsLinha_Destino objLinha = new clsLinha_Destino();

            // Supplier code and name come from the caller's context, not from the sheet.
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;

            objLinha.Tipo_Produto = sTipo;
            objLinha.Nome_Produto = sNome_Exato;
            objLinha.Referencia_Fornecedor = sNome;
            objLinha.Descricao_Acabamento = sDescricao;
            objLinha.Revestimento = sRevestimento;

            objLinha.Design = cntDesign;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;

            objLinha.Custo = nCusto;
            objLinha.IPI = sIPI;

            // A null measure leaves all three dimensions unset.
            if (objMedida != null)
            {
                // After Desdobrar each measure has at most one width; diameter measures have none,
                // so Largura stays null.
                objLinha.Largura = objMedida.Largura;
                objLinha.Profundidade = objMedida.Profundidade;
                objLinha.Altura = objMedida.Altura;
            }

            return objLinha;
        }

        // Vírgula vira ponto antes de converter.
        private static double? Converter(string sValor)
        {
            if (string.IsNullOrWhiteSpace(sValor)) return null;

            double nValor;
            // Example: "75,5" becomes "75.5" and parses to 75.5 with the invariant culture; text
            // that does not parse gives null.
            if (!double.TryParse(sValor.Replace(',', '.').Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
            {
                return null;
            }

            return nValor;
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            StringBuilder sbRetorno = new StringBuilder();
            // Each character is decomposed and only its first code point is kept and uppercased,
            // which drops accents while keeping the length. Example: "Dimensões" gives
            // "DIMENSOES".
            foreach (char c in sTexto)
            {
                string sValor = c.ToString().Normalize(NormalizationForm.FormD);
                sbRetorno.Append(char.ToUpper(sValor[0]));
            }

            return sbRetorno.ToString();
        }

        #endregion

        #region Classes

        /// <summary>
        /// Binds a zero-based price column to the finish text written in the description.
        /// </summary>
        private class clsAcabamento
        {
            public clsAcabamento(int iColuna, string sDescricao)
            {
                Coluna = iColuna;
                Descricao = sDescricao;
            }

            public int Coluna { get; private set; }

            public string Descricao { get; private set; }
        }

        private class clsDe_Para
        {
            /// <summary>
            /// params lets one source text map to several coverings, each giving its own set of
            /// lines.
            /// </summary>
            public clsDe_Para(string sDe, params string[] arrPara)
            {
                De = sDe;
                Para = arrPara;
            }

            public string De { get; private set; }

            public string[] Para { get; private set; }
        }

        /// <summary>
        /// One positive, rounded price and the zero-based column it came from.
        /// </summary>
        private class clsPreco_Coluna
        {
            public clsPreco_Coluna(int iColuna, double nValor)
            {
                Coluna = iColuna;
                Valor = nValor;
            }

            public int Coluna { get; private set; }

            public double Valor { get; private set; }
        }

        private class clsPreco
        {
            /// <summary>
            /// Linha ties the price row to measures on the same row in Pegar_Medidas.
            /// </summary>
            public clsPreco(int iLinha, List<clsPreco_Coluna> listColunas, string sVariante)
            {
                Linha = iLinha;
                Colunas = listColunas;
                Variante = sVariante;
            }

            public int Linha { get; private set; }

            public List<clsPreco_Coluna> Colunas { get; private set; }

            public string Variante { get; private set; }
        }

        /// <summary>
        /// Either a simple measure with one or more widths or a joined measure that only holds
        /// other measures for Desdobrar.
        /// </summary>
        private class clsMedida
        {
            public clsMedida(int iLinha, List<double?> listLarguras, double? nProfundidade, double? nAltura)
            {
                Linha = iLinha;
                Larguras = listLarguras;
                Profundidade = nProfundidade;
                Altura = nAltura;
            }

            // Várias medidas da mesma célula viram uma só, desdobrada depois.
            public static clsMedida Juntar(List<clsMedida> listMedidas)
            {
                // Called only with at least one diameter match; a single measure is returned as it
                // is, with no wrapper.
                if (listMedidas.Count == 1)
                {
                    return listMedidas[0];
                }

                return new clsMedida(listMedidas[0].Linha, listMedidas);
            }

            /// <summary>
            /// The wrapper has no widths and null depth and height; its own values never reach a
            /// line because Montar_Preco always unfolds it first.
            /// </summary>
            private clsMedida(int iLinha, List<clsMedida> listDesdobradas)
            {
                Linha = iLinha;
                Larguras = new List<double?>();
                this.listDesdobradas = listDesdobradas;
            }

            private readonly List<clsMedida> listDesdobradas;

            public int Linha { get; private set; }

            public List<double?> Larguras { get; private set; }

            public double? Profundidade { get; private set; }

            public double? Altura { get; private set; }

            // Primeira largura.
            public double? Largura
            {
                // Null when there are no widths, as with diameter measures.
                get { return Larguras.Count > 0 ? Larguras[0] : (double?)null; }
            }

            // As medidas juntadas, ou uma medida por largura.
            public IEnumerable<clsMedida> Desdobrar()
            {
                // A joined measure yields its parts unchanged.
                if (listDesdobradas != null)
                {
                    foreach (clsMedida objMedida in listDesdobradas) yield return objMedida;
                    yield break;
                }

                if (Larguras.Count <= 1)
                {
                    yield return this;
                    yield break;
                }

                // Example: widths 100, 200, 300 with depth 80 give three measures, each with one
                // width, depth 80 and the same height and row.
                foreach (double? nLargura in Larguras)
                {
                    yield return new clsMedida(Linha, new List<double?>() { nLargura }, Profundidade, Altura);
                }
            }
        }

        #endregion

    }
}
