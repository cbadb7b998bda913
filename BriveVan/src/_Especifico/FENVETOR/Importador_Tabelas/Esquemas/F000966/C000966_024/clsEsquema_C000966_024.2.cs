/*
 * Reads one factory price sheet from a workbook and turns it into destination rows for round
 * dining tables, one row per diameter and finish that has a price. Processar first finds the
 * sheet: an exact trimmed name match, or else any sheet whose accent-free name contains FABRICA.
 * It then locates the MEDIDAS header cell and the finish labels to its right, and takes the
 * product name from the top used row. Finally it walks every row below the header. Only rows whose
 * measure text holds "Ø" and a number are used; that diameter in metres becomes the width in
 * centimetres, and the height is always 75.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_024
{
    public class clsEsquema_C000966_024 : IEsquema
    {
        /// <summary>
        /// Exposed through Codigo, so the schema code and the property value cannot drift apart.
        /// </summary>
        public const string cntCodigo = "000966_024";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Descricao = "BASE INOX C/ TAMPO REDONDO ";
        /// <summary>
        /// The measure text is read only for the diameter; the second figure in text such as "Ø
        /// 1,10m x 0,75m" is ignored, and this value is used instead.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        //Formato: Ø 1,10m x 0,75m => o diâmetro da mesa está entre o sinal e o "X"
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Throws when the sheet, the MEDIDAS header, every finish label or the product name is
        /// missing; a sheet with none of these missing can still return an empty list if no row has
        /// both a diameter and a numeric price.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // Every scan in this class is bounded by this used range, so cells outside it are
            // never read.
            CellRange objIntervalo = (CellRange)objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // The match is not anchored, so "Ø" may appear anywhere in the text; "Ø 1,10m x
                // 0,75m" captures "1,10", while a row such as a note without "Ø" is skipped.
                Match objMatch_Diametro = myRegex_Diametro.Match(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (!objMatch_Diametro.Success)
                    continue;

                // "1,10" becomes 110 centimetres; a value that fails to parse leaves the width
                // null but the row is still emitted.
                double? dblLargura = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    // A price typed as text is not numeric, so that finish is skipped for this row
                    // rather than producing a zero cost.
                    double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                    if (!dblCusto.HasValue)
                        continue;

                    clsLinha_Destino objLinha = new clsLinha_Destino();

                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Nome_Produto = sNome_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha.Largura = dblLargura;
                    objLinha.Altura = cntAltura_Padrao;
                    objLinha.Referencia_Fornecedor = sNome_Produto;
                    objLinha.Linha_Produto = cntLinha_Produto;
                    objLinha.Custo = dblCusto;
                    objLinha.Unidade = cntUnidade;

                    listRetorno.Add(objLinha);
                }
            }

            return listRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // First pass: a whole-name comparison, ignoring case and surrounding spaces.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // Fallback pass: accents are stripped, so a sheet named "Preços Fábrica" or "fabrica
            // 2" is accepted; the first match in sheet order wins.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right; the first cell equal to MEDIDAS after whitespace
        /// collapse, accent removal and uppercasing wins, so "Medidas" matches but "Medidas (m)"
        /// does not. Every non-empty cell to its right on that row becomes a finish column, and
        /// blank cells between them are allowed.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (Normalizar(sTexto) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho objRetorno = new clsCabecalho();
                    objRetorno.Linha = iLinha;
                    objRetorno.Coluna_Medidas = iColuna;

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sAcabamento = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sAcabamento.Length == 0)
                            continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sAcabamento;

                        objRetorno.Acabamentos.Add(objAcabamento);
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objRetorno;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Uses the top row of the used range, which is not necessarily sheet row 1. Numeric cells
        /// are skipped so that a number in that row is not taken as the name.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            //O nome do produto está na primeira linha da planilha (ex: GEOGRÁFICA MESA REDONDA)
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = (Cell)objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                    return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted display text, not the raw value, and collapses runs of whitespace,
        /// line breaks included, into single spaces; empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = (Cell)objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
                return String.Empty;

            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null for empty and non-numeric cells, which is how callers tell a missing price
        /// from a real one.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = (Cell)objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            //A planilha traz, por exemplo: Argilito / Couro Ovino. O rótulo já indica materiais
            //adicionais do tampo, e vira sufixo da descrição do produto.
            string sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            // The slash replacement is applied to the label only, so the "C/" in the prefix is
            // kept: "Argilito / Couro Ovino" gives "BASE INOX C/ TAMPO REDONDO ARGILITO COURO
            // OVINO".
            string sRetorno = cntPrefixo_Descricao + sAcabamento;

            return Regex.Replace(sRetorno, @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            // The comma becomes a dot so that "1,10" and "1.10" both parse the same way whatever
            // the current culture.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dblRetorno))
                return null;

            return Math.Round(dblRetorno * 100);
        }

        /// <summary>
        /// FormD splits accented letters into a base letter plus a combining mark; the marks are
        /// dropped, and the rest is recomposed and uppercased. For example, "Fábrica" becomes
        /// "FABRICA", and null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            string sDecomposta = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaractere in sDecomposta)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cCaractere);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Holds the header row index, the MEDIDAS column index and the finish columns in
        /// left-to-right order.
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

        /// <summary>
        /// Holds one finish column: its index and its label as displayed.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
    }
}
