/*
 * Reads a furniture price sheet from a DevExpress workbook and turns it into destination price
 * lines, one for each size and finish that has a numeric price. Processar first finds the sheet,
 * then the header row that holds the "MEDIDAS" label and the finish labels to its right. It then
 * reads the product name from the top used row and the base material from the rows above the
 * header. Each data row's measures text is split on every '/', and each part with at least two
 * numbers becomes its own size. Sizes are read as metres and stored as whole centimetres.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_002
{
    // SOPHIE-MESA TAMPO CERÂMICA (Fenvetor) - Códigos: 000963_001 a 000963_006.
    // Esquema 000966_001  : planilha SOPHIE-MESA_2025_CERAMICA_02092025.xlsx, planilha "PreçosFabrica" (toda em centímetros).
    // Esquema 000966_002  : planilha SOPHIE-MESA_PREÇOS_CERÂMICA_02102025.xlsx, planilha "PreçosFabrica" (medidas em metros).
    // Esquema 000966_003  : planilha SOPHIE-MESA_2026_CERAMICA_013.xlsx, planilha "PreçosFabrica" (toda em centímetros).
    // -------------------------------------------------------------------------------
    // Estrutura da planilha:
    //   Linha 1: nome do produto (ex.: SOPHIE) + rótulo de preço de cada coluna de acabamento (DECOR, R60 ...).
    //   Linha 2: origem (ex.: "Pes em CERAMICA Branco e Preto, mármore Nero...") + rótulo "MEDIDAS".
    //   Linha 3+: Medidas (ex.: "110x70x80 mm / ...") e preços por acabamento.
    // -------------------------------------------------------------------------------
    public class clsEsquema_C000966_002 : IEsquema
    {
        public const string cntCodigo = "000966_002";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Base = "BASE ";      // BASE CERAMICA
        private const string cntPrefixo_Tampo = "TAMPO ";    // TAMPO CERAMICA PRETO
        private const double cntAltura_Padrao = 75.0;        // centímetros, quando a origem não informa a altura

        public string Codigo { get { return cntCodigo; } }


        /// <summary>
        /// Builds the output in sheet order: row by row, then size by size within the row, then
        /// finish by finish in header column order.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            var listDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);
            // Needs the header row from the previous call, because the base text is searched only
            // in the rows above it.
            string sBase = Pegar_Base(objPlanilha, objIntervalo, objCabecalho.Linha);

            // Starts just below the header and runs to the last used row, so notes or blank rows
            // at the bottom are skipped by the two checks below.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                if (sTexto_Medidas.Length == 0)
                    continue;

                // Skips a row whose finish cells hold no number at all, such as a subtitle row
                // that has text only in the measures column.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                    continue;

                // A measures text with two parsed parts, for example, yields two sizes, and every
                // priced finish is emitted once for each of them.
                foreach (clsMedida objMedida in Separar_Medidas(sTexto_Medidas))
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A finish cell that is empty or holds text gives no line for that finish,
                        // while the row's other finishes still do.
                        double? dPreco = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (dPreco == null)
                            continue;

                        var objLinha = new clsLinha_Destino();
                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Nome_Produto = sNome_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sBase, objAcabamento.Rotulo, objMedida.Complemento);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura;

                        // The supplier reference repeats the uppercased product name; no per-size
                        // code is read from the sheet.
                        objLinha.Referencia_Fornecedor = sNome_Produto;
                        objLinha.Linha_Produto = cntLinha_Produto;
                        objLinha.Custo = dPreco;
                        objLinha.Unidade = cntUnidade;
                        listDestino.Add(objLinha);
                    }
                }
            }

            return listDestino;
        }

        /// <summary>
        /// Returns the first sheet, in workbook order, whose trimmed name equals the expected name
        /// ignoring case; throws when neither pass finds one.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // As a fallback, takes the first sheet whose accent-free uppercase name contains
            // "FABRICA", so "Preços Fábrica" or "PRECOS FABRICA" also match.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans the used range row by row and left to right, and stops at the first cell whose
        /// accent-free uppercase text is exactly "MEDIDAS"; "Medidas:" or "MEDIDAS (cm)" would not
        /// match.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (sTexto != cntRotulo_Medidas)
                        continue;

                    var objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right of the label in the same row becomes a
                    // finish column, keeping its displayed text as the label; empty cells between
                    // labels are just skipped.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0)
                            continue;

                        var objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // A header with no finish labels beside it is treated as an error, not as an
                    // empty result.
                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Uses the top row of the used range, which is not row 1 when the sheet starts lower;
        /// numeric and empty cells are passed over, and the first text cell wins.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0)
                    return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Looks for text such as "Pes em CERAMICA" in any cell above the header and returns "BASE
        /// " plus the material, up to the first '/'.
        /// </summary>
        private static string Pegar_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha_Cabecalho)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha < iLinha_Cabecalho; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Match objMatch = myRegex_Base.Match(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!objMatch.Success)
                        continue;

                    string sMaterial = objMatch.Groups["material"].Value.Trim().ToUpper();
                    // Joins a number to its unit, so "PRETO 15 CM" becomes "PRETO 15CM".
                    sMaterial = Regex.Replace(sMaterial, @"(\d)\s+(MM|CM|M)\b", "$1$2");
                    return cntPrefixo_Base + sMaterial;
                }
            }

            // No base text is not an error; Montar_Descricao then leaves out the base part.
            return string.Empty;
        }

        /// <summary>
        /// True as soon as one finish column of the row holds a number.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna) != null)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the cell's displayed (formatted) text, so a number reads as it is shown, and
        /// collapses runs of whitespace, line breaks included, into single spaces.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only a cell stored as a number counts; a price typed as text returns null and is treated
        /// as missing.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        // Texto de medidas de uma coluna na origem, separado em partes pelo '/':
        //   "110x70x80 mm / Ped. 70x110 Cub. (15x15x80)"   ou   "110X80 MM"
        //
        // O complemento, após o último número lido, passa por Limpar_Complemento (sem o prefixo de unidade "mm"/"cm").
        // A altura, quando ausente, vem do cntAltura_Padrao (75 cm).
        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            var listMedidas = new List<clsMedida>();
            // Splits on every '/', so each part is parsed as a separate size, and a part with
            // fewer than two numbers is dropped.
            foreach (string sParte in sTexto.Split('/'))
            {
                clsMedida objMedida = Ler_Medida(sParte);
                if (objMedida != null)
                    listMedidas.Add(objMedida);

            }

            return listMedidas;
        }

        /// <summary>
        /// Reads the first two numbers as width and depth and an optional third as height; returns
        /// null when there are fewer than two numbers.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection listMatchs = myRegex_Numero.Matches(sTexto);
            if (listMatchs.Count < 2)
                return null;

            var objMedida = new clsMedida();
            objMedida.Largura = Converter_Metro_Centimetro(listMatchs[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(listMatchs[1].Value);

            // Marks which number ends the size, so the complement starts right after the depth, or
            // after the height when there is one.
            int iIndice = 1;
            if (listMatchs.Count > 2)
            {
                objMedida.Altura = Converter_Metro_Centimetro(listMatchs[2].Value);
                iIndice = 2;
            }
            else
            {
                objMedida.Altura = cntAltura_Padrao;
            }

            // Any numbers past the third stay inside the complement text, as written.
            Match objMatch_Complemento = listMatchs[iIndice];
            objMedida.Complemento = Limpar_Complemento(sTexto.Substring(objMatch_Complemento.Index + objMatch_Complemento.Length));
            return objMedida;
        }

        /// <summary>
        /// Cleans the text that follows the size numbers, for use after the " / " in the
        /// description.
        /// </summary>
        private static string Limpar_Complemento(string sTexto)
        {
            // Drops a leading unit word, so " mm. Ped." becomes "Ped." before trimming; "\b" keeps
            // words that only begin with m, such as "mesa", untouched.
            string sComplemento = Regex.Replace(sTexto, @"^\s*(mm|cm|m)\b\.?", " ", RegexOptions.IgnoreCase);

            sComplemento = Regex.Replace(sComplemento, @"\s+", " ").Trim();
            // Strips separators left at either end, so " - " alone becomes empty.
            sComplemento = sComplemento.Trim(' ', '-', '.', ',', ';');
            return sComplemento.ToUpper();
        }

        // Descrição do acabamento na TABELA DE PREÇOS HORIZONTAL:
        // "BASE CERÂMICA, TAMPO CERÂMICA PRETO / PED. 70X110 CUB. (15X15X80)"
        private static string Montar_Descricao(string sBase, string sRotulo, string sComplemento)
        {
            // Example: base "BASE CERAMICA", label "Preto", empty complement gives "BASE CERAMICA,
            // TAMPO PRETO"; with no base it starts at "TAMPO".
            string sDescricao = sBase.Length > 0 ? sBase + ", " : string.Empty;
            sDescricao = sDescricao + cntPrefixo_Tampo + sRotulo;

            if (!string.IsNullOrEmpty(sComplemento))
                sDescricao = sDescricao + " / " + sComplemento;

            // Collapses double spaces from joined parts and uppercases the whole text.
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Takes a number in metres and returns whole centimetres: "1,10" becomes "1.10", then 1.1
        /// × 100 = 110.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
                return null;

            return Math.Round(dValor * 100.0);
        }

        /// <summary>
        /// Removes accents by decomposing each letter and dropping the combining marks, then
        /// uppercases, so "Fábrica" becomes "FABRICA".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            var objBuilder = new StringBuilder();
            foreach (char cLetra in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cLetra);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Matches whole or decimal numbers with '.' or ',' as the separator; a leading sign is not
        /// part of the match.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");
        /// <summary>
        /// Matches "Pés em" or "Pes em" in any case and captures the material up to the next '/' or
        /// the end of the text.
        /// </summary>
        private static readonly Regex myRegex_Base = new Regex(@"P[éeÉE]s\s+em\s+(?<material>[^/]+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Position of the "MEDIDAS" label and the finish columns found in the same row.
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
        /// One parsed size in centimetres; Altura holds the 75 cm default when the text gives no
        /// height.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Complemento { get; set; }
        }
    }
}
