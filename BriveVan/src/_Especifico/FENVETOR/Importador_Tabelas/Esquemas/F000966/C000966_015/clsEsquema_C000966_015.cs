/*
 * Reads a workbook's price sheet and turns it into destination rows for dining tables. Each
 * destination row comes from one diameter row and one finish column whose cell holds a number.
 * Processar finds the sheet first, then the used range, then the header row with the MEDIDAS label
 * and the finish labels to its right, and then the product name from the top used row. It then
 * walks the rows below the header, converting each diameter from metres to centimetres and reading
 * each finish's price. Pegar_Texto and Normalizar feed every label comparison, and a missing
 * sheet, header, finish list or name throws an exception.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_015
{
    /// <summary>
    /// Esquema de mesa de jantar: a tabela de origem traz o preço por diâmetro (em metros) e por
    /// acabamento; cada célula do interior gera um destino, com o acabamento compondo a descrição.
    /// </summary>
    public class clsEsquema_C000966_015 : IEsquema
    {
        public const string cntCodigo = "000966_015";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Descricao = "BASE E TAMPO REDONDOS ";
        /// <summary>
        /// Every destination row gets this fixed height, since the source only gives a diameter.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Matches the diameter sign followed by a number with an optional decimal comma or point;
        /// "Ø 0,97" captures "0,97".
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        public string Codigo { get { return cntCodigo; } }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstDestinos = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // The used range bounds every scan below, so cells outside it are never read.
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Starts right after the header row, so the header and anything above it never become
            // prices.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                Match oMatch_Diametro = myRegex_Diametro.Match(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                // Rows whose measure cell has no diameter, such as blanks or subtitles, produce
                // nothing.
                if (!oMatch_Diametro.Success)
                {
                    continue;
                }

                // Parsed once per row and shared by every finish on that row, e.g. "0,97" becomes
                // 97.
                double? nLargura = Converter_Metro_Centimetro(oMatch_Diametro.Groups["diametro"].Value);

                foreach (clsAcabamento oAcabamento in objCabecalho.Acabamentos)
                {
                    double? nCusto = Pegar_Numero(objPlanilha, iLinha, oAcabamento.Coluna);

                    // Only real numeric cells count as prices, so an empty or text cell under a
                    // finish skips that finish for this row.
                    if (!nCusto.HasValue)
                    {
                        continue;
                    }

                    clsLinha_Destino oDestino = new clsLinha_Destino();
                    oDestino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    oDestino.Fornecedor = objContexto.Nome_Fornecedor;
                    oDestino.Tipo_Produto = cntTipo_Produto;
                    oDestino.Nome_Produto = sNome_Produto;
                    oDestino.Descricao_Acabamento = Montar_Descricao(oAcabamento.Rotulo);
                    oDestino.Largura = nLargura;
                    oDestino.Altura = cntAltura_Padrao;
                    // The supplier reference repeats the uppercased product name.
                    oDestino.Referencia_Fornecedor = sNome_Produto;
                    oDestino.Linha_Produto = cntLinha_Produto;
                    oDestino.Custo = nCusto;
                    oDestino.Unidade = cntUnidade;

                    lstDestinos.Add(oDestino);
                }
            }

            return lstDestinos;
        }

        /// <summary>Localiza a planilha de preços, mesmo com os acentos variando no nome.</summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The first pass accepts the exact name after trimming, ignoring case under the
                // current culture.
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // The fallback takes the first sheet whose accent-stripped, uppercased name contains
            // "FABRICA", so "PRECOS FÁBRICA" also matches.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Localiza o cabeçalho "MEDIDAS" e os rótulos dos acabamentos (células à direita, na mesma linha).
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Scans row by row and left to right, so the first MEDIDAS cell in reading order wins;
            // Normalizar makes "Medidas" or "MÉDIDAS" match as well.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right on the header row becomes a finish. Empty
                    // cells are skipped but keep their column index, so finish columns need not be
                    // adjacent.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento oAcabamento = new clsAcabamento();
                        oAcabamento.Coluna = iColuna_Acabamento;
                        oAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(oAcabamento);
                    }

                    // A header with no finishes is an error rather than an empty result.
                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// O nome do produto é a primeira célula não-vazia e não-numérica da primeira linha usada da planilha.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                // Only the first used row is searched. Numeric cells are skipped even when their
                // displayed text is non-empty.
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                {
                    return sTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return String.Empty;
            }

            // Uses the displayed, formatted text rather than the raw value; runs of whitespace,
            // including line breaks, collapse to one space.
            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // A text cell that looks like a number still returns null, because only numeric values
            // are accepted.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Monta a descrição do acabamento: "CRISTAL / BASE LATERAL PRETA" vira "BASE E TAMPO REDONDOS
        /// CRISTAL BASE LATERAL PRETA".
        /// </summary>
        private static string Montar_Descricao(string sRotulo)
        {
            // A slash and the spaces around it become one space; afterwards the prefix's trailing
            // space and the collapse keep single spacing.
            string sCorpo = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            return Regex.Replace(cntPrefixo_Descricao + sCorpo, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>Metro (0,97) convertido para centímetro (97), para a coluna do destino.</summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nMetros;

            // The comma is swapped for a point so that the invariant parse accepts both "0,97" and
            // "0.97".
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetros))
            {
                return null;
            }

            // Rounded to whole centimetres, e.g. 1,234 m gives 123.4, which becomes 123.
            return Math.Round(nMetros * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
            {
                return String.Empty;
            }

            // Form D splits accented letters into a base letter plus a combining mark; dropping
            // the non-spacing marks removes the accents, so "Preços" becomes "PRECOS".
            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder oBuilder = new StringBuilder();

            foreach (char cCaractere in sDecomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    oBuilder.Append(cCaractere);
                }
            }

            return oBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Header position: its row, the measure column, and the finishes in column order.
        /// </summary>
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }

            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
    }
}
