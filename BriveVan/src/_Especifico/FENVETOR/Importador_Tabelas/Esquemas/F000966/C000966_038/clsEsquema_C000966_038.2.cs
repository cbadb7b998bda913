/*
 * Builds dining-table price rows from one supplier worksheet. It picks the sheet, finds the header
 * cell reading MEDIDAS and the finish labels to its right, and takes the product name from the top
 * row of the used range. It then walks each row below the header. A row's measure cell may hold
 * several sizes separated by '/', and each size is paired with each finish column whose cell in
 * that row is numeric, giving one output row per pair. Sizes are read as metres and stored as
 * centimetres, and finish labels are translated through a fixed table that throws on any label it
 * lacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_038
{
    /// <summary>
    /// Every helper is static and the class holds only constants and read-only tables, so Processar
    /// keeps no state between calls.
    /// </summary>
    public class clsEsquema_C000966_038 : IEsquema
    {
        /// <summary>
        /// Returned by Codigo and quoted in the unknown-finish error raised by Montar_Descricao.
        /// </summary>
        public const string cntCodigo = "000966_038";

        /// <summary>
        /// Compared to the trimmed sheet name ignoring case; if no sheet matches, Pegar_Planilha
        /// falls back to any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Written upper case and accent-free because it is compared against Normalizar output, so
        /// a cell reading " Medidas " also matches once trimmed.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height used when a size has no third number; it is stored as is, without the ×100 metre
        /// conversion the parsed dimensions get.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Keys must be upper case, accent-free and single-spaced, as Normalizar and Pegar_Texto
        /// produce, so a header "Lâmina 1" finds "LAMINA 1". A label absent from this table fails
        /// only when some row has a numeric cost under it.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos =
            new Dictionary<string, string>
            {
                { "LACA / CRISTAL COMUM", "BASE LACA BRILHO ACETINADO C/ TAMPO CRISTAL COMUM" },
                { "LACA / CRISTAL CLEAR", "BASE LACA BRILHO ACETINADO C/ TAMPO CRISTAL CLEAR" },
                { "LAMINA 1", "BASE LACA BRILHO ACETINADO C/ TAMPO LÂMINA 1" },
                { "LAMINA 2", "BASE LACA BRILHO ACETINADO C/ TAMPO LÂMINA 2" }
            };

        /// <summary>
        /// Parses one size such as "1.80X0.90x0.75 m redonda". Width and depth are required, a
        /// height may follow with or without an x, and a trailing "m" or "mts" is dropped. The \b
        /// keeps the unit from eating the first letter of a note: in "1,80 x 0,90 mesa" the note is
        /// "mesa", not "esa".
        /// </summary>
        private static readonly Regex myRegex_Medida =
            new Regex(
                "^(?<largura>\\d+(?:[.,]\\d+)?)\\s*[Xx]\\s*" +
                "(?<profundidade>\\d+(?:[.,]\\d+)?)" +
                "(?:\\s*[Xx]?\\s*(?<altura>\\d+(?:[.,]\\d+)?))?" +
                "\\s*(?:mts|m)?\\b\\s*" +
                "(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Header and product name are read once before the loop. Output is ordered by row, then by
        /// size within the measure cell, then by finish column from left to right. An exception
        /// from any helper ends the call without returning a partial list.
        /// </summary>
        public List<clsLinha_Destino> Processar(
            IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objDestinos = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            int iLinha;
            // Starts just below the header row and runs to the last used row; blank rows and text
            // rows such as section titles yield no size and are skipped below.
            for (iLinha = objCabecalho.Linha + 1;
                 iLinha <= objIntervalo.BottomRowIndex;
                 iLinha++)
            {
                // A cell like "1,80 x 0,90 / 2,00 x 1,00" gives two sizes, and both use the same
                // cost cells of this row.
                List<clsMedida> objMedidas = Pegar_Medidas(
                    Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (objMedidas.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in objMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // Only a numeric cell counts as a cost; an empty cell or a price typed as
                        // text produces no row for that finish and size.
                        double? dCusto = Pegar_Numero(
                            objPlanilha, iLinha, objAcabamento.Coluna);

                        if (!dCusto.HasValue)
                        {
                            continue;
                        }

                        clsLinha_Destino objDestino = new clsLinha_Destino();

                        objDestino.Codigo_Fornecedor =
                            objContexto.Codigo_Fornecedor;

                        objDestino.Fornecedor =
                            objContexto.Nome_Fornecedor;

                        objDestino.Tipo_Produto = cntTipo_Produto;
                        objDestino.Nome_Produto = sNome_Produto;

                        // Reached only after a cost was found, so an unknown finish label throws
                        // only when its column holds a price.
                        objDestino.Descricao_Acabamento =
                            Montar_Descricao(
                                objAcabamento.Rotulo, objMedida);

                        // Converted from metres, so "1,80" arrives here as 180.
                        objDestino.Largura =
                            objMedida.Largura;

                        objDestino.Profundidade =
                            objMedida.Profundidade;

                        // A size written as "1,80 x 0,90" has no height and gets 75.
                        objDestino.Altura =
                            objMedida.Altura ?? cntAltura_Padrao;

                        // The product name also serves as the supplier reference, so every row
                        // from one sheet shares it.
                        objDestino.Referencia_Fornecedor =
                            sNome_Produto;

                        objDestino.Linha_Produto =
                            cntLinha_Produto;

                        objDestino.Custo = dCusto;

                        objDestino.Unidade = cntUnidade;

                        objDestinos.Add(objDestino);
                    }
                }
            }

            return objDestinos;
        }

        /// <summary>
        /// Two passes make an exact name win over a looser one even when the looser sheet comes
        /// first: with sheets "Preços Fábrica 2" and "PreçosFabrica", the second is returned.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objWorksheet in objOrigem.Worksheets)
            {
                if (string.Equals(
                        objWorksheet.Name.Trim(),
                        cntPlanilha_Origem,
                        StringComparison.CurrentCultureIgnoreCase))
                {
                    return objWorksheet;
                }
            }

            foreach (Worksheet objWorksheet in objOrigem.Worksheets)
            {
                // "Preços Fábrica" normalizes to "PRECOS FABRICA" and matches here.
                if (Normalizar(objWorksheet.Name).Contains("FABRICA"))
                {
                    return objWorksheet;
                }
            }

            throw new Exception(
                "A planilha \"" + cntPlanilha_Origem +
                "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans the used range row by row, each row left to right, and stops at the first cell
        /// whose normalized text is MEDIDAS; only that row is then read for finish labels.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(
            Worksheet objPlanilha, CellRange objIntervalo)
        {
            int iLinha;
            for (iLinha = objIntervalo.TopRowIndex;
                 iLinha <= objIntervalo.BottomRowIndex;
                 iLinha++)
            {
                int iColuna;
                for (iColuna = objIntervalo.LeftColumnIndex;
                     iColuna <= objIntervalo.RightColumnIndex;
                     iColuna++)
                {
                    string sRotulo = Normalizar(
                        Pegar_Texto(objPlanilha, iLinha, iColuna));

                    if (sRotulo != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    int iColuna_Acabamento;
                    // Every non-empty cell to the right, up to the edge of the used range, becomes
                    // a finish. Blank cells between labels are passed over rather than ending the
                    // scan, and each label keeps its original case for the error message.
                    for (iColuna_Acabamento = iColuna + 1;
                         iColuna_Acabamento <= objIntervalo.RightColumnIndex;
                         iColuna_Acabamento++)
                    {
                        string sTexto = Pegar_Texto(
                            objPlanilha, iLinha, iColuna_Acabamento);

                        if (sTexto.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sTexto;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // A MEDIDAS cell with no labels to its right throws here instead of the search
                    // going on to a later match.
                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception(
                            "Nenhuma coluna de acabamento foi encontrada " +
                            "ao lado do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception(
                "O cabeçalho \"" + cntRotulo_Medidas +
                "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Reads only the top row of the used range and returns the first cell that is neither
        /// empty nor numeric and has visible text, upper-cased.
        /// </summary>
        private static string Pegar_Nome_Produto(
            Worksheet objPlanilha, CellRange objIntervalo)
        {
            int iColuna;
            for (iColuna = objIntervalo.LeftColumnIndex;
                 iColuna <= objIntervalo.RightColumnIndex;
                 iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[
                    objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(
                    objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                {
                    return sTexto.ToUpper();
                }
            }

            throw new Exception(
                "O nome do produto não foi encontrado na primeira linha " +
                "da planilha de origem.");
        }

        /// <summary>
        /// Uses the cell's displayed text, not its raw value, and collapses whitespace runs, line
        /// breaks included, to one space before trimming. An empty cell gives an empty string,
        /// never null.
        /// </summary>
        private static string Pegar_Texto(
            Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            return Regex.Replace(
                objCelula.DisplayText ?? string.Empty,
                "\\s+", " ").Trim();
        }

        /// <summary>
        /// Returns the raw number, so a cost formatted as currency still reads as its value, while
        /// digits stored as text give null.
        /// </summary>
        private static double? Pegar_Numero(
            Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Splits on every '/' and matches each trimmed piece from its start. Pieces that do not
        /// begin with "number x number" are dropped, so an empty or text-only cell returns an empty
        /// list.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> objMedidas = new List<clsMedida>();

            string[] objPartes = sTexto.Split('/');

            foreach (string sParte in objPartes)
            {
                Match objMatch = myRegex_Medida.Match(sParte.Trim());

                if (!objMatch.Success)
                {
                    continue;
                }

                clsMedida objMedida = new clsMedida();

                objMedida.Largura = Converter_Metro_Centimetro(
                    objMatch.Groups["largura"].Value);

                objMedida.Profundidade = Converter_Metro_Centimetro(
                    objMatch.Groups["profundidade"].Value);

                // An unmatched height group has an empty value, which fails to parse and leaves
                // Altura null for the default in Processar.
                objMedida.Altura = Converter_Metro_Centimetro(
                    objMatch.Groups["altura"].Value);

                // Whatever follows the size and unit, e.g. "redonda" from "1,80 x 0,90 m redonda";
                // it may be empty.
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();

                objMedidas.Add(objMedida);
            }

            return objMedidas;
        }

        /// <summary>
        /// Looks up the normalized label, appends the note, then collapses spaces and upper-cases.
        /// "Lamina 1" with note "redonda" gives "BASE LACA BRILHO ACETINADO C/ TAMPO LÂMINA 1
        /// REDONDA", and an empty note leaves no trailing space.
        /// </summary>
        private static string Montar_Descricao(
            string sRotulo, clsMedida objMedida)
        {
            string sRotuloNormalizado = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(sRotuloNormalizado))
            {
                throw new Exception(
                    "O acabamento \"" + sRotulo +
                    "\" não está na tabela de tradução do esquema " +
                    cntCodigo + ".");
            }

            string sDescricao = myAcabamentos[sRotuloNormalizado] +
                                " " + objMedida.Observacao;

            sDescricao = Regex.Replace(
                sDescricao, "\\s+", " ").Trim().ToUpper();

            return sDescricao;
        }

        /// <summary>
        /// Accepts a comma or dot decimal by turning commas into dots before an invariant-culture
        /// parse, then multiplies by 100 and rounds to a whole number: "0,75" gives 75. Empty or
        /// unparseable text gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;

            if (!double.TryParse(
                    sValor.Replace(',', '.'),
                    NumberStyles.Any,
                    CultureInfo.InvariantCulture,
                    out dValor))
            {
                return null;
            }

            return Math.Round(dValor * 100);
        }

        /// <summary>
        /// Decomposes to FormD, drops combining marks, recomposes and upper-cases in the current
        /// culture, so "Fábrica" becomes "FABRICA". Null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sNormalizado = sTexto.Normalize(
                NormalizationForm.FormD);

            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
            {
                UnicodeCategory objCategoria =
                    CharUnicodeInfo.GetUnicodeCategory(cCaractere);

                if (objCategoria != UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(cCaractere);
                }
            }

            return objBuilder.ToString()
                .Normalize(NormalizationForm.FormC)
                .ToUpper();
        }

        /// <summary>
        /// Where the header was found: the MEDIDAS row and column, plus finish columns in
        /// left-to-right order. The list is created in the constructor and cannot be replaced from
        /// outside, so it is never null.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }

            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One parsed size in centimetres; Altura is null when the text had no height.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }
    }
}
