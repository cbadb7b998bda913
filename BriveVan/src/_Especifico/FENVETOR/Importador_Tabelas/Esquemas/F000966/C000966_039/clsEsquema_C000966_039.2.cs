/*
 * Reads a supplier price worksheet and emits one dining-table row for each pairing of a listed
 * size with a priced finish. It locates the sheet by name, finds the MEDIDAS header cell and
 * treats every labelled cell to its right as a finish column, then takes the product name from the
 * first text cell in the top used row. Each row below the header may list several metre-based
 * sizes split by '/'. These are converted to centimetres and crossed with the finish columns that
 * hold numeric costs. Finish labels are translated through a fixed table with stainless-steel base
 * wording, and an unlisted label raises an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_039
{
    /// <summary>
    /// Holds no mutable state: all helpers are static and the fields are constants or read-only
    /// tables, so repeated Processar calls do not affect each other.
    /// </summary>
    public class clsEsquema_C000966_039 : IEsquema
    {
        /// <summary>
        /// Exposed through Codigo and included in the error text when a finish label has no
        /// translation.
        /// </summary>
        public const string cntCodigo = "000966_039";

        /// <summary>
        /// Matched against the trimmed sheet name without regard to case. Failing that, any sheet
        /// whose name contains FABRICA after accent removal is taken.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Kept in the accent-free upper-case form Normalizar returns, so "medidas" or "Medidas" in
        /// a cell match it.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Default height in centimetres for sizes given with only two numbers; unlike parsed
        /// values it is not multiplied by 100.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Keyed by labels as Normalizar returns them after Pegar_Texto has collapsed spacing, so
        /// the header "Lâmina 2 ou Demolição" finds "LAMINA 2 OU DEMOLICAO". An untranslated label
        /// throws only once a priced cell under it is reached.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos =
            new Dictionary<string, string>
            {
                { "LACA / CRISTAL COMUM", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL COMUM" },
                { "LACA / CRISTAL CLEAR", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL CLEAR" },
                { "LAMINA 1", "BASE AÇO INOX, LÂMINA 1" },
                { "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOX, LÂMINA 2 OU DEMOLIÇÃO" }
            };

        /// <summary>
        /// Matches a size at the start of a piece: width and depth, an optional height with or
        /// without a separating x, an optional "m" or "mts", then the rest as a note. Because of
        /// \b, "1,80 x 0,90 mesa" keeps "mesa" whole as the note instead of reading its m as the
        /// unit.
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
        /// Reads the header and product name first, then emits rows in sheet order, each size of a
        /// row in written order, and the finishes left to right. Any helper exception aborts the
        /// whole call.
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
            // Covers every row from just under the header to the bottom of the used range; rows
            // whose measure cell holds no size pattern produce nothing.
            for (iLinha = objCabecalho.Linha + 1;
                 iLinha <= objIntervalo.BottomRowIndex;
                 iLinha++)
            {
                // Two sizes such as "1,60 x 0,90 / 1,80 x 1,00" share this row's cost cells, so
                // each finish yields two rows.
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
                        // Non-numeric or empty cost cells are treated as "not offered", and no row
                        // is built for that finish and size.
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

                        // Translation happens only for finishes that have a numeric cost, so a
                        // stray unknown header throws only when a price sits under it.
                        objDestino.Descricao_Acabamento =
                            Montar_Descricao(
                                objAcabamento.Rotulo, objMedida);

                        // Already in centimetres: "1,60" was turned into 160 during parsing.
                        objDestino.Largura =
                            objMedida.Largura;

                        objDestino.Profundidade =
                            objMedida.Profundidade;

                        // Falls back to 75 when the size text gave only width and depth.
                        objDestino.Altura =
                            objMedida.Altura ?? cntAltura_Padrao;

                        // Every row from the sheet carries the product name as its supplier
                        // reference too.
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
        /// The exact-name pass runs over all sheets before the fallback pass, so an exactly named
        /// sheet is chosen over an earlier sheet that merely contains FABRICA.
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
                // Accent removal lets "Preços Fábrica" match through "PRECOS FABRICA".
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
        /// Searches top to bottom and, within a row, left to right; the first MEDIDAS cell fixes
        /// both the header row and the measure column for all later reads.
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
                    // Collects each non-blank cell right of MEDIDAS to the used-range edge,
                    // skipping gaps instead of stopping, and stores the label as displayed so
                    // error messages show the sheet's own spelling.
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

                    // Throws if the found MEDIDAS cell has no labels beside it; no later MEDIDAS
                    // cell is tried.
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
        /// Looks only at the first row of the used range, skips empty and numeric cells, and
        /// upper-cases the first one with visible text.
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
        /// Works on the displayed text, turning any whitespace run, including line breaks, into one
        /// space and trimming; an empty cell returns an empty string rather than null.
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
        /// Yields the stored number whatever its display format; a cell holding text, even digits,
        /// gives null.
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
        /// Each '/'-separated piece is trimmed and must start with "number x number" to count;
        /// other pieces are ignored, and a cell with none yields an empty list.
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

                // When no height was written the group's value is empty, parsing fails, and Altura
                // stays null.
                objMedida.Altura = Converter_Metro_Centimetro(
                    objMatch.Groups["altura"].Value);

                // Text left after the size and unit, such as "redonda" in "1,80 x 0,90 m redonda";
                // empty when nothing follows.
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();

                objMedidas.Add(objMedida);
            }

            return objMedidas;
        }

        /// <summary>
        /// Translates the normalized label, adds the size's note, collapses spaces and upper-cases.
        /// "Lâmina 2 ou Demolição" with note "oval" gives "BASE AÇO INOX, LÂMINA 2 OU DEMOLIÇÃO
        /// OVAL".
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
        /// Replaces commas with dots so "1,60" and "1.60" both parse under the invariant culture,
        /// then scales by 100 and rounds: "1,60" gives 160. Text that does not parse, including an
        /// empty group, gives null.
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
        /// Removes accents by decomposing, dropping combining marks and recomposing, then
        /// upper-cases with the current culture: "Demolição" becomes "DEMOLICAO". Null or empty
        /// input returns an empty string.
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
        /// Result of the header search: the MEDIDAS row and column and the finish columns in sheet
        /// order. The list is built in the constructor and only added to, never reassigned from
        /// outside.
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
        /// A parsed size in centimetres plus its trailing note; Altura stays null when no height
        /// was written.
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
