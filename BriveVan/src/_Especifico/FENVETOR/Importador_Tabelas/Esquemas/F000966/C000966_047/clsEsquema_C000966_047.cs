/*
 * Turns the factory price sheet of a workbook into price lines for dining tables, one for each
 * size and tabletop finish that has a numeric price. Processar first picks the sheet. It then
 * finds every MEDIDAS header row with its finish columns and reads the product name from the top
 * row of the used range. Headers must all be found before any row is read, because each header's
 * row bounds the block above it. Sizes in metres are read from each row under a header and
 * converted to centimetres, and each finish is translated through a table chosen by whether a 180°
 * mark appears above the header. A missing sheet, header or product name, or an untranslated
 * priced finish, throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_047
{
    /// <summary>
    /// Holds no instance state: all working data lives in locals and the nested classes, and the
    /// static dictionaries and regexes are only read, so one call to Processar does not affect
    /// another.
    /// </summary>
    public class clsEsquema_C000966_047 : IEsquema
    {
        /// <summary>
        /// Also returned by Codigo and quoted in the untranslated-finish error message.
        /// </summary>
        public const String cntCodigo = "000966_047";

        /// <summary>
        /// Compared after trimming and ignoring case; if no sheet matches, the first sheet whose
        /// accent-free name contains FABRICA is taken instead.
        /// </summary>
        private const String cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Compared with a cell's text after Normalizar, so "Medidas" or "medidas" also marks a
        /// header.
        /// </summary>
        private const String cntRotulo_Medidas = "MEDIDAS";
        private const String cntTipo_Produto = "MESA JANTAR";
        private const String cntLinha_Produto = "FENVETOR";
        private const String cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres given to a size that states only width and depth.
        /// </summary>
        private const Double cntAltura_Padrao = 75D;
        /// <summary>
        /// Chosen outside 180° blocks when rounded width and depth differ.
        /// </summary>
        private const String cntFormato_Retangular = "RETANGULAR";
        private const String cntFormato_Quadrado = "QUADRADO";
        private const String cntPrefixo_Colunas_L = "BASE COM COLUNAS EM \"L\" LAMINADAS, FORMATO ";
        private const String cntPrefixo_Cantos_180 = "MESA LAMINADA COM CANTOS EM 180°, COLUNAS EM LACA OU LÂMINA, ";

        /// <summary>
        /// Keys are finish labels as they read after Normalizar, that is upper-case and
        /// accent-free. Only runs of whitespace are collapsed, so the spacing around the slash must
        /// match. Values are the tabletop text appended to the description.
        /// </summary>
        private static readonly Dictionary<String, String> myTampos = new Dictionary<String, String>() { { "LACA / CRISTAL COMUM", "TAMPO LACA/CRISTAL COMUM" }, { "LACA / CRISTAL CLEAR", "TAMPO LACA/CRISTAL CLEAR" }, { "LAMINA 1", "TAMPO LÂMINA 1" }, { "LAMINA 2", "TAMPO LÂMINA 2" } };
        /// <summary>
        /// A 180° block accepts only these two labels; any other priced column in such a block
        /// stops the import.
        /// </summary>
        private static readonly Dictionary<String, String> myTampos_180 = new Dictionary<String, String>() { { "LAMINA 1", "TAMPO LÂMINA 1" }, { "LAMINA 2", "TAMPO LÂMINA 2" } };

        /// <summary>
        /// Matches "180", optional spaces, then "º" or "°".
        /// </summary>
        private static readonly Regex myRegex_180 = new Regex(@"180\s*[º°]");
        /// <summary>
        /// Width and depth are required and height is optional, each with a comma or dot decimal;
        /// an optional m or mts unit follows, and the rest is kept as a note. "1,6 x 0,9 x 0,75"
        /// yields the groups 1,6, 0,9 and 0,75.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex("^(?<largura>\\d+(?:[.,]\\d+)?)\\s*[Xx]\\s*(?<profundidade>\\d+(?:[.,]\\d+)?)(?:\\s*[Xx]?\\s*(?<altura>\\d+(?:[.,]\\d+)?))?\\s*(?:mts|m)?\\b\\s*(?<observacao>.*)$");

        public String Codigo { get { return cntCodigo; } }

        /// <summary>
        /// Lines come out ordered by header block, then size row, then size within the row, then
        /// finish column from left to right. objContexto supplies only the supplier code and name.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lisRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // The used range bounds every scan, so nothing outside it is read as a header, name or
            // size.
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Throws when no header exists or when a header has no label to its right, so no line
            // is built for such a sheet.
            List<clsCabecalho> lisCabecalhos = Pegar_Cabecalhos(objPlanilha, objIntervalo);
            String sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (Int32 i = 0; i < lisCabecalhos.Count; i++)
            {
                clsCabecalho objCabecalho = lisCabecalhos[i];

                // A block ends one row before the next header; the last block runs to the bottom
                // of the used range.
                Int32 iUltima_Linha = i + 1 < lisCabecalhos.Count ? lisCabecalhos[i + 1].Linha - 1 : objIntervalo.BottomRowIndex;

                for (Int32 iLinha = objCabecalho.Linha + 1; iLinha <= iUltima_Linha; iLinha++)
                {
                    // Rows with no size pattern, such as titles, notes and blanks, produce
                    // nothing.
                    List<clsMedida> lisMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                    if (lisMedidas.Count == 0) continue;

                    // A cell such as "1,60 x 0,90 / 1,80 x 0,90" yields two sizes that read the
                    // same price cells, so both sizes get this row's prices.
                    foreach (clsMedida objMedida in lisMedidas)
                        foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                        {
                            Nullable<Double> dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                            // Only numeric cells count; a blank cell or a price typed as text
                            // skips this size/finish pair without error.
                            if (!dblCusto.HasValue) continue;

                            clsLinha_Destino objLinha = new clsLinha_Destino();
                            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                            objLinha.Tipo_Produto = cntTipo_Produto;
                            objLinha.Nome_Produto = sNome_Produto;
                            // Throws on an untranslated label, which ends the whole import, not
                            // just this line.
                            objLinha.Descricao_Acabamento = Montar_Descricao(objCabecalho, objAcabamento.Rotulo, objMedida);
                            objLinha.Largura = objMedida.Largura;
                            objLinha.Profundidade = objMedida.Profundidade;
                            // Width × depth without a height gets the default of 75 cm.
                            objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                            // The product name doubles as the supplier reference.
                            objLinha.Referencia_Fornecedor = sNome_Produto;
                            objLinha.Linha_Produto = cntLinha_Produto;
                            // The raw numeric cell value, with no rounding or unit change.
                            objLinha.Custo = dblCusto;
                            objLinha.Unidade = cntUnidade;

                            lisRetorno.Add(objLinha);
                        }
                }
            }

            return lisRetorno;
        }

        /// <summary>
        /// Tries the exact trimmed name case-insensitively first, then the first sheet whose
        /// accent-free name contains FABRICA.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// At most one header per row. Every non-empty cell to its right becomes a finish column,
        /// and a header without one throws.
        /// </summary>
        private static List<clsCabecalho> Pegar_Cabecalhos(Worksheet objPlanilha, CellRange objIntervalo)
        {
            List<clsCabecalho> lisRetorno = new List<clsCabecalho>();

            // Start of the rows searched for a 180° mark; it moves to the row after each header
            // found.
            Int32 iInicio_Bloco = objIntervalo.TopRowIndex;

            // Scans rows from top to bottom, so headers come out in row order, which Processar
            // relies on to end each block at the next header.
            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    // The whole trimmed cell must equal MEDIDAS after normalising, so a cell
                    // reading "Medidas (m)" is not a header.
                    if (Normalizar(sTexto) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;
                    // The 180° search covers the rows after the previous header, which include the
                    // previous block's size rows, or from the top of the used range for the first
                    // header.
                    objCabecalho.Cantos_180 = Tem_Marca_180(objPlanilha, objIntervalo, iInicio_Bloco, iLinha - 1);

                    // Any text to the right, priced or not, becomes a finish; it is checked
                    // against a translation table only when a numeric price appears under it.
                    for (Int32 iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        String sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // The row in the message is one-based, as shown in the spreadsheet.
                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception(String.Format("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\" da linha {0}.", iLinha + 1));

                    lisRetorno.Add(objCabecalho);
                    // The next header's 180° search starts below this header row.
                    iInicio_Bloco = iLinha + 1;
                    break;
                }
            }

            if (lisRetorno.Count == 0) throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");

            return lisRetorno;
        }

        /// <summary>
        /// Only text-valued cells are tested. Returns false when iDe exceeds iAte, as for a header
        /// on the top row of the used range.
        /// </summary>
        private static Boolean Tem_Marca_180(Worksheet objPlanilha, CellRange objIntervalo, Int32 iDe, Int32 iAte)
        {
            for (Int32 iLinha = iDe; iLinha <= iAte; iLinha++)
                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    // Numeric cells are skipped, so a number merely formatted to display 180° does
                    // not set the mark.
                    if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText) continue;

                    // The pattern may appear anywhere in the text, so "Cantos em 180 º" also
                    // matches.
                    if (myRegex_180.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) return true;
                }

            return false;
        }

        /// <summary>
        /// The whole top-row text is kept and upper-cased.
        /// </summary>
        private static String Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                // A numeric cell to the left of the title is passed over rather than taken as the
                // name.
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                String sNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                // A cell whose text is only whitespace trims to empty, and the search moves right.
                if (sNome.Length > 0) return sNome.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Callers treat the empty string as no label or no size.
            if (objCelula.Value.IsEmpty) return String.Empty;

            // DisplayText is the cell as formatted, so numbers come back as displayed, and line
            // breaks or repeated spaces become single spaces before comparisons.
            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        private static Nullable<Double> Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // A blank cell, a price stored as text or any other non-numeric value returns null,
            // which Processar treats as no price.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        private static List<clsMedida> Pegar_Medidas(String sTexto)
        {
            List<clsMedida> lisRetorno = new List<clsMedida>();

            // Each slash-separated part is a candidate size, and parts that do not match are
            // dropped, so "1,60 x 0,90 / obs" gives one size.
            foreach (String sValor in sTexto.Split('/'))
            {
                // The pattern is anchored at the start, so a part must begin with digits.
                Match objMatch = myRegex_Medida.Match(sValor.Trim());
                if (!objMatch.Success) continue;

                clsMedida objMedida = new clsMedida();
                // The regex guarantees digits for width and depth, so they parse; height stays
                // null when its optional group did not match.
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                // Parentheses become spaces, so "1,60 x 0,90 m (tampo)" leaves the note "tampo".
                objMedida.Observacao = Regex.Replace(objMatch.Groups["observacao"].Value, @"[()]", " ").Trim();

                lisRetorno.Add(objMedida);
            }

            return lisRetorno;
        }

        private static String Montar_Descricao(clsCabecalho objCabecalho, String sRotulo, clsMedida objMedida)
        {
            // Translation is only checked for priced cells, so an unknown label in a column
            // without prices passes.
            Dictionary<String, String> dicTampos = objCabecalho.Cantos_180 ? myTampos_180 : myTampos;

            // Normalising makes "Lâmina 1" or "lamina 1" find the key "LAMINA 1".
            String sNormalizado = Normalizar(sRotulo);
            if (!dicTampos.ContainsKey(sNormalizado))
                throw new Exception(String.Format("O acabamento \"{0}\" do bloco da linha {1} não está na tabela de tradução do esquema {2}.", sRotulo, objCabecalho.Linha + 1, cntCodigo));

            String sDescricao;

            // A 180° description carries no shape: "MESA LAMINADA COM CANTOS EM 180°, COLUNAS EM
            // LACA OU LÂMINA, TAMPO LÂMINA 1".
            if (objCabecalho.Cantos_180)
                sDescricao = cntPrefixo_Cantos_180 + dicTampos[sNormalizado];
            else
            {
                // Width 160 and depth 90 give "BASE COM COLUNAS EM "L" LAMINADAS, FORMATO
                // RETANGULAR, TAMPO LÂMINA 2"; equal rounded centimetres give QUADRADO.
                String sFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrado : cntFormato_Retangular;
                sDescricao = cntPrefixo_Colunas_L + sFormato + ", " + dicTampos[sNormalizado];
            }

            // An empty note leaves a trailing space that the final collapse and trim remove.
            sDescricao += " " + objMedida.Observacao;

            // The note is upper-cased with the rest of the description.
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        private static Nullable<Double> Converter_Metro_Centimetro(String sValor)
        {
            // Comma or dot decimals: "1,6" gives 160. An empty group gives null.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out Double dblValor)) return null;

            // Input is in metres. Multiplying by 100 and rounding gives whole centimetres, so 1,6
            // becomes 160 rather than 160.00000000000003. This is what lets the square-shape test
            // compare width and depth exactly. Math.Round without a mode rounds halves to even.
            return Math.Round(dblValor * 100D);
        }

        /// <summary>
        /// Removes accents and upper-cases, so "Lâmina 1" matches the key "LAMINA 1".
        /// </summary>
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;

            // FormD splits accented letters into a base letter and combining marks, which the loop
            // drops: "ç" becomes "c" and "â" becomes "a".
            String sFormatado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (Char cCaractere in sFormatado)
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cCaractere);

            // FormC recombines what remains, and the upper-casing uses the current culture.
            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// One MEDIDAS header: its zero-based row, the column holding sizes, whether a 180° mark
        /// was found above it, and the finish columns to its right.
        /// </summary>
        private class clsCabecalho
        {
            public Int32 Linha { get; set; }
            public Int32 Coluna_Medidas { get; set; }
            public Boolean Cantos_180 { get; set; }
            /// <summary>
            /// The list is created once in the constructor and filled by Pegar_Cabecalhos.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// A finish label and its zero-based column, where each size row's price is read.
        /// </summary>
        private class clsAcabamento
        {
            public Int32 Coluna { get; set; }
            public String Rotulo { get; set; }
        }

        /// <summary>
        /// One parsed size in whole centimetres, null where the text gave no value, plus the note
        /// text that followed it.
        /// </summary>
        private class clsMedida
        {
            public Nullable<Double> Largura { get; set; }
            public Nullable<Double> Profundidade { get; set; }
            public Nullable<Double> Altura { get; set; }
            public String Observacao { get; set; }
        }
    }
}
