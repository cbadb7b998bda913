/*
 * Turns a supplier's dining-table price sheet, laid out in blocks each headed by a "MEDIDAS" row,
 * into destination rows. It finds every header and its finish columns. A block is flagged as
 * 180-degree corners when a text cell between the previous header and its own contains a 180
 * degree mark. Each block's data runs to the row before the next header. Every size in a measure
 * cell is paired with every priced finish column of its block. The description joins a
 * block-specific prefix, the shape or corner wording, the translated top and the size remark.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_047
{
    public class clsEsquema_C000966_047 : IEsquema
    {
        public const string cntCodigo = "000966_047";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres used when a size text gives only width and depth.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrado = "QUADRADO";
        /// <summary>
        /// Prefix for ordinary blocks; the shape word and translated top are appended after it.
        /// </summary>
        private const string cntPrefixo_Colunas_L = "BASE COM COLUNAS EM \"L\" LAMINADAS, FORMATO ";
        /// <summary>
        /// Prefix for blocks flagged as 180-degree corners; no shape word follows it.
        /// </summary>
        private const string cntPrefixo_Cantos_180 = "MESA LAMINADA COM CANTOS EM 180°, COLUNAS EM LACA OU LÂMINA, ";

        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            /// <summary>
            /// True when a "180°" or "180º" mark appears in a text cell above this header, back to
            /// the row after the previous header.
            /// </summary>
            public bool Cantos_180 { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }
            public clsCabecalho() { Acabamentos = new List<clsAcabamento>(); }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }

        /// <summary>
        /// Tops for ordinary blocks, keyed by finish label after Normalizar.
        /// </summary>
        private static readonly Dictionary<string, string> myTampos =
            new Dictionary<string, string>()
            {
                { "LACA / CRISTAL COMUM", "TAMPO LACA/CRISTAL COMUM" },
                { "LACA / CRISTAL CLEAR", "TAMPO LACA/CRISTAL CLEAR" },
                { "LAMINA 1", "TAMPO LÂMINA 1" },
                { "LAMINA 2", "TAMPO LÂMINA 2" }
            };

        /// <summary>
        /// Tops for 180-degree blocks; only the two "LAMINA" labels are accepted, so a lacquer
        /// column priced in such a block raises an error.
        /// </summary>
        private static readonly Dictionary<string, string> myTampos_180 =
            new Dictionary<string, string>()
            {
                { "LAMINA 1", "TAMPO LÂMINA 1" },
                { "LAMINA 2", "TAMPO LÂMINA 2" }
            };

        /// <summary>
        /// Matches "180", optional spaces, then a degree or ordinal sign, so "180 °" and "180º"
        /// both count.
        /// </summary>
        private static readonly Regex myRegex_180 = new Regex("180\\s*[º°]");

        /// <summary>
        /// Same size pattern as above: width X depth, an optional third number, an optional
        /// "m"/"mts" unit, then the remark.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> aLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            List<clsCabecalho> aCabecalhos = Pegar_Cabecalhos(objPlanilha, objIntervalo);

            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (int iCabecalho = 0; iCabecalho < aCabecalhos.Count; iCabecalho++)
            {
                clsCabecalho objCabecalho = aCabecalhos[iCabecalho];

                // Each block ends on the row before the next header, or at the last used row for
                // the last block. Example: headers on rows 4 and 20 give the first block rows 5 to
                // 19.
                int iFim = (iCabecalho + 1 < aCabecalhos.Count)
                    ? aCabecalhos[iCabecalho + 1].Linha - 1
                    : objIntervalo.BottomRowIndex;

                for (int iLinha = objCabecalho.Linha + 1; iLinha <= iFim; iLinha++)
                {
                    string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                    List<clsMedida> aMedidas = Pegar_Medidas(sTexto_Medidas);

                    // Rows with no parseable size are skipped, including text rows that introduce
                    // the next block; no "BANCO" filter applies here.
                    if (aMedidas.Count == 0) continue;

                    foreach (clsMedida objMedida in aMedidas)
                    {
                        foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                        {
                            double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                            if (!dblCusto.HasValue) continue;

                            clsLinha_Destino objLinha = new clsLinha_Destino();

                            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                            objLinha.Tipo_Produto = cntTipo_Produto;
                            objLinha.Nome_Produto = sNome_Produto;
                            // The description depends on the block, so one finish label can read
                            // differently in two blocks.
                            objLinha.Descricao_Acabamento = Montar_Descricao(objCabecalho, objAcabamento.Rotulo, objMedida);
                            objLinha.Largura = objMedida.Largura;
                            objLinha.Profundidade = objMedida.Profundidade;
                            // Falls back to 75 cm when the size text had no third number.
                            objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                            objLinha.Referencia_Fornecedor = sNome_Produto;
                            objLinha.Linha_Produto = cntLinha_Produto;
                            objLinha.Custo = dblCusto;
                            objLinha.Unidade = cntUnidade;

                            aLinhas.Add(objLinha);
                        }
                    }
                }
            }

            return aLinhas;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Collects headers top to bottom, at most one per row, because the column scan breaks
        /// after the first match.
        /// </summary>
        private static List<clsCabecalho> Pegar_Cabecalhos(Worksheet objPlanilha, CellRange objIntervalo)
        {
            List<clsCabecalho> aCabecalhos = new List<clsCabecalho>();

            // Start of the window searched for the 180 mark: the top of the used range at first,
            // then the row after each header found.
            int iTopo = objIntervalo.TopRowIndex;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho = new clsCabecalho();

                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;
                    // The window spans from just after the previous header, or the top, to the row
                    // above this one, so it includes the previous block's data rows.
                    objCabecalho.Cantos_180 = Tem_Marca_180(objPlanilha, objIntervalo, iTopo, iLinha - 1);

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception(String.Format("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\" da linha {0}.", iLinha + 1));

                    aCabecalhos.Add(objCabecalho);

                    iTopo = iLinha + 1;

                    break;
                }
            }

            if (aCabecalhos.Count == 0)
                throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");

            return aCabecalhos;
        }

        /// <summary>
        /// True if any text cell in rows iDe to iAte, across the used columns, matches the 180
        /// mark. Numeric cells are skipped, and an empty window, as when a header sits on the first
        /// used row, returns false.
        /// </summary>
        private static bool Tem_Marca_180(Worksheet objPlanilha, CellRange objIntervalo, int iDe, int iAte)
        {
            for (int iLinha = iDe; iLinha <= iAte; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
                    if (!objCelula.Value.IsText) continue;

                    if (myRegex_180.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// First non-empty, non-numeric cell of the top used row, upper-cased; it serves as both
        /// product name and supplier reference.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Displayed text with whitespace runs collapsed to single spaces and trimmed; empty cells
        /// give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return String.Empty;

            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Non-numeric cells return null, so text prices produce no row.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> aMedidas = new List<clsMedida>();

            foreach (string sItem in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sItem.Trim());
                if (!objMatch.Success) continue;

                clsMedida objMedida = new clsMedida();

                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                // Parentheses become spaces before trimming, so "(tampo fixo)" ends as "tampo
                // fixo".
                objMedida.Observacao = Regex.Replace(objMatch.Groups["observacao"].Value, @"[()]", " ").Trim();

                aMedidas.Add(objMedida);
            }

            return aMedidas;
        }

        /// <summary>
        /// Picks the top table by block type and throws on an unknown label. Example: in an
        /// ordinary block, "Lâmina 2" with size 1,20 x 1,20 gives "BASE COM COLUNAS EM "L"
        /// LAMINADAS, FORMATO QUADRADO, TAMPO LÂMINA 2"; in a 180 block it gives "MESA LAMINADA COM
        /// CANTOS EM 180°, COLUNAS EM LACA OU LÂMINA, TAMPO LÂMINA 2".
        /// </summary>
        private static string Montar_Descricao(clsCabecalho objCabecalho, string sRotulo, clsMedida objMedida)
        {
            Dictionary<string, string> oTampos = objCabecalho.Cantos_180 ? myTampos_180 : myTampos;

            string sChave = Normalizar(sRotulo);

            if (!oTampos.ContainsKey(sChave))
                throw new Exception(String.Format("O acabamento \"{0}\" do bloco da linha {1} não está na tabela de tradução do esquema {2}.",
                    sRotulo, objCabecalho.Linha + 1, cntCodigo));

            string sDescricao;

            if (objCabecalho.Cantos_180)
            {
                sDescricao = cntPrefixo_Cantos_180 + oTampos[sChave];
            }
            else
            {
                // Compares the rounded centimetre values, so "1,20 x 1,2" also counts as square
                // (120 equals 120).
                string sFormato = (objMedida.Largura == objMedida.Profundidade) ? cntFormato_Quadrado : cntFormato_Retangular;
                sDescricao = cntPrefixo_Colunas_L + sFormato + ", " + oTampos[sChave];
            }

            sDescricao += " " + objMedida.Observacao;

            // Collapses the double spaces left by an empty remark or removed parentheses, then
            // upper-cases the result.
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Converts metres, with comma or dot decimals, to whole centimetres; empty text gives
        /// null. Example: "0,9" becomes 0.9 × 100 = 90.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dblValor;

            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor))
                return null;

            return Math.Round(dblValor * 100);
        }

        /// <summary>
        /// Drops combining accent marks after FormD decomposition and upper-cases, so "Lâmina"
        /// normalizes to "LAMINA" for table lookups.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;

            string sTexto_Decomposto = sTexto.Normalize(NormalizationForm.FormD);

            StringBuilder oTexto_Normalizado = new StringBuilder();

            foreach (char objCaractere in sTexto_Decomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
                    oTexto_Normalizado.Append(objCaractere);
            }

            return oTexto_Normalizado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
