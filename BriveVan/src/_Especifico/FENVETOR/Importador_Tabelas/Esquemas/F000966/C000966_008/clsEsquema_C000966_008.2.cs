/*
 * Reads one price sheet from a DevExpress workbook and turns it into destination lines for a
 * single supplier. It first finds the "MEDIDAS" header cell. Every non-empty cell to its right on
 * that row becomes a finish column. The product name comes from the top row of the used range.
 * Each row below the header that has measurement text and at least one numeric price is split on
 * '/' into measurements, and one line is produced per measurement and per finish with a number.
 * Sizes are converted from meters to centimeters, with a default height when only two numbers are
 * given.
 */
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_008
{
    public class clsEsquema_C000966_008 : IEsquema
    {
        public const string cntCodigo = "000966_008";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO RETANGULAR ";
        /// <summary>
        /// Height in centimeters used when a measurement piece has only width and depth.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        /// <summary>
        /// Matches an unsigned integer or decimal with either separator, so both "0,45" and "0.45"
        /// are found; letters such as the "X" between sizes act as delimiters.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        public string Codigo { get { return cntCodigo; } }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> retorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // The used range bounds every scan below; cells outside it are never read.
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Rows above and including the header row are ignored, so titles and the product name
            // row never become lines.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                if (sTexto.Length == 0) continue; // Pula

                // Rows whose finish columns hold no number, such as sub-headings, are skipped even
                // when the measurement cell has text.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos)) continue; // Pula

                // Each measurement is crossed with each priced finish, so a row "0.45X0.45X0.65 /
                // 0.45X0.65X0.65" with three priced finishes yields six lines.
                foreach (clsMedida objMedida in Separar_Medidas(sTexto))
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A finish cell holding text instead of a number yields null and produces
                        // no line for that finish only.
                        double? dValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!dValor.HasValue) continue;

                        clsLinha_Destino objLinha = new clsLinha_Destino();

                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Nome_Produto = sNome_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura;

                        objLinha.Referencia_Fornecedor = sNome_Produto;
                        objLinha.Linha_Produto = cntLinha_Produto;
                        objLinha.Custo = dValor;
                        objLinha.Unidade = cntUnidade;

                        retorno.Add(objLinha);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Tries an exact name match first, trimmed and case-insensitive. It then falls back to the
        /// first sheet, in workbook order, whose accent-stripped name contains "FABRICA". It throws
        /// if neither pass finds one.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }

            // Fallback por nome normalizado, caso o acento esteja perdido
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row and left to right. The first cell whose accent-stripped, uppercased
        /// text equals "MEDIDAS" wins, so "Medidas" matches but "Medidas (m)" does not. Finish
        /// columns are all non-empty cells to its right up to the end of the used range, and gaps
        /// between them are allowed.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas) continue; // Pula coluna

                    clsCabecalho objCabecalho = new clsCabecalho();

                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Enquanto não passar da última coluna, vai pegando as colunas à direita como cabeçalhos de preço
                    for (int iColunaPreco = iColuna + 1; iColunaPreco <= objIntervalo.RightColumnIndex; iColunaPreco++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColunaPreco);
                        if (sRotulo.Length == 0) continue; // Pula

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColunaPreco;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // A header with no finish columns raises an error instead of producing an
                    // empty result.
                    if (objCabecalho.Acabamentos.Count == 0) throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Only the top row of the used range is searched; empty and numeric cells are skipped, and
        /// the first text cell is returned uppercased.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Pega a primeira célula com texto na primeira linha da planilha
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue; // Pula

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Returns true as soon as any finish column in the row holds a numeric value.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue) return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the displayed text, so a formatted number comes back as shown on screen; an empty
        /// cell gives an empty string, never null, so callers can test Length.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim(); // Trocando quebras de linha por espaços
        }

        /// <summary>
        /// Only cells with a numeric value count; a price typed as text returns null. The value is
        /// returned unrounded.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Pieces without at least two numbers are dropped, so the list can be empty and the row
        /// then adds nothing.
        /// </summary>
        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            List<clsMedida> retorno = new List<clsMedida>();

            // "0.45X0.45X0.65 / 0.45X0.65X0.65" vira duas medidas
            foreach (string sItem in sTexto.Split('/'))
            {
                clsMedida objMedida = Ler_Medida(sItem);
                if (objMedida != null) retorno.Add(objMedida);
            }

            return retorno;
        }

        /// <summary>
        /// The first number is width, the second depth and the third height; any further numbers
        /// are ignored. For example, "1,80X0,90" gives 180, 90 and the default 75.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objNumeros = myRegex_Numero.Matches(sTexto);
            if (objNumeros.Count < 2) return null; // Sem largura e profundidade, não dá para montar a medida

            clsMedida objMedida = new clsMedida();

            objMedida.Largura = Converter_Metro_Centimetro(objNumeros[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(objNumeros[1].Value);

            // Altura opcional
            objMedida.Altura = objNumeros.Count > 2 ? Converter_Metro_Centimetro(objNumeros[2].Value) : cntAltura_Padrao;

            return objMedida;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            // A barra no rótulo não tem espaços ao redor (TAMPO AZUL/BRANCO, TAMPO MDF INTEIRO/CORTES)
            // Na descrição final fica "... MDF INTEIRO CORTES", sem a barra — por isso a barra vira espaço
            string sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string sDescricao = cntPrefixo_Descricao + sAcabamento;

            // Whitespace is collapsed again because the slash replacement and the prefix can leave
            // double spaces; "TAMPO MDF INTEIRO/CORTES" ends as "BASE AÇO INOX C/ TAMPO RETANGULAR
            // TAMPO MDF INTEIRO CORTES".
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// The comma is swapped for a dot and parsing uses the invariant culture, so "1,2" and
        /// "1.2" both become 120; the result is rounded to a whole centimeter, and null is returned
        /// if parsing fails.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) return null;

            return Math.Round(dValor * 100.0);
        }

        /// <summary>
        /// Decomposes characters (FormD), drops the combining marks, recomposes and uppercases, so
        /// "PreçosFábrica" becomes "PRECOSFABRICA"; null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // Remove acentos para comparar e buscar textos sem problema de encoding
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cCaracter in sNormalizado)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(cCaracter) != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(cCaracter);
                }
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Holds the header row index, the measurement column and the finish columns in
        /// left-to-right order; the list is created in the constructor, so it is never null.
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
        /// Values are in centimeters and are nullable because a number may fail to convert.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}
