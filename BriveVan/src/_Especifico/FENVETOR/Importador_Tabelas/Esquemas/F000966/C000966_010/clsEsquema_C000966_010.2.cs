/*
 * Turns the factory price sheet of a supplier workbook into cost lines for one fixed product name.
 * Processar walks every row of the sheet's used range once. A row whose text holds a "W X D"
 * measure yields one line per numeric price to the right of that measure, with the finish label
 * taken from the nearest text above each price; a row without a measure may yield a single base
 * line. Cells are read only through Pegar_Texto and Pegar_Numero, every line starts from
 * Montar_Linha, and nothing is carried from one row to the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_010
{
    // Linhas com medida ("225 X 54 X 95") geram uma linha de custo para cada
    // preco a direita da medida, com o rotulo de acabamento encontrado acima
    // do preco. Linhas sem medida com rotulo "BASE ..." geram a base.
    public class clsEsquema_C000966_010 : IEsquema
    {
        /// <summary>
        /// Value returned by Codigo to identify this sheet layout.
        /// </summary>
        public const string cntCodigo = "000966_010";

        /// <summary>
        /// Matched first by exact trimmed name, ignoring case; Pegar_Planilha falls back to any
        /// sheet whose name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// The trailing space matters: Pegar_Texto trims cells, so a label that is exactly "BASE"
        /// does not start with "BASE " and is not a base row.
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        /// <summary>
        /// Finish labels whose normalized text starts with this get the steel prefix in
        /// Montar_Descricao; every other label gets the wood or lacquer prefix.
        /// </summary>
        private const string cntRotulo_Steel = "STEEL";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntPrefixo_Madeira = "BASE OVAL MADEIRA LAMINADA OU LACA BRILHO ACETINADO C/ TAMPO ";
        private const string cntPrefixo_Steel = "BASE OVAL STEEL C/ TAMPO ";

        /// <summary>
        /// Height used when a measure has only two numbers, and on every base line.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntNome_Produto = "CLASSIC";

        // numeros da medida: Largura, Profundidade e, se houver, Altura.
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        // medida no texto: "225 X 54 X 95" ou "900 x 520,5".
        private static readonly Regex myRegex_Medida = new Regex(@"\d+(?:[.,]\d+)?\s*[Xx]\s*\d+(?:[.,]\d+)?");

        /// <summary>
        /// Parsed measure of one row; Ler_Medida fills all three values, using the default height
        /// when the text has no third number.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Rows are handled on their own, in sheet order, so output runs top to bottom and then
        /// left to right within a row. A used range with no measures and no base labels yields an
        /// empty list, and a missing sheet throws from Pegar_Planilha.
        /// </summary>
        public List<clsLinha_Destino> Processar(DevExpress.Spreadsheet.IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // ----- Processar-----

            List<clsLinha_Destino> myLinhas_Destino = new List<clsLinha_Destino>();

            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            // Only the used range is scanned, and its indices are absolute sheet indices, not
            // offsets from zero.
            CellRange myIntervalo = myPlanilha.GetUsedRange();

            // ----- Linhas -----

            for (int myLinha = myIntervalo.TopRowIndex; myLinha <= myIntervalo.BottomRowIndex; myLinha++)
            {
                // ----- Base -----

                // linhas sem medida podem ser bases, reconhecidas pelo rotulo "BASE ...".
                int myColuna_Medida = Achar_Coluna_Medidas(myPlanilha, myIntervalo, myLinha);

                // A row with no measure never produces finish lines, even if it holds prices.
                if (myColuna_Medida < 0)
                {
                    clsLinha_Destino myLinha_Base = Montar_Linha_Base(myPlanilha, myIntervalo, myLinha, objContexto);
                    if (myLinha_Base != null)
                        myLinhas_Destino.Add(myLinha_Base);

                    continue;
                }

                // ----- Linha com medida -----

                clsMedida myMedida = Ler_Medida(Pegar_Texto(myPlanilha, myLinha, myColuna_Medida));
                // Achar_Coluna_Medidas already required two numbers in this same cell text, so
                // with the current patterns Ler_Medida finds at least two here.
                if (myMedida == null)
                    continue;

                // Only columns right of the measure are prices; anything to its left, such as a
                // row title, is ignored.
                for (int myColuna = myColuna_Medida + 1; myColuna <= myIntervalo.RightColumnIndex; myColuna++)
                {
                    // Text cells in the row, including any note, are skipped because Pegar_Numero
                    // accepts only numeric values.
                    double? myCusto = Pegar_Numero(myPlanilha, myLinha, myColuna);
                    if (!myCusto.HasValue)
                        continue;

                    // A price with no text above it in its column has no finish and is dropped.
                    string myAcabamento = Pegar_Rotulo(myPlanilha, myIntervalo, myLinha, myColuna);
                    if (myAcabamento.Length == 0)
                        continue;

                    clsLinha_Destino myLinha_Destino = Montar_Linha(objContexto);
                    myLinha_Destino.Tipo_Produto = cntTipo_Produto;
                    myLinha_Destino.Descricao_Acabamento = Montar_Descricao(myAcabamento);

                    // The same measure goes on every finish line of the row; for example, "225 X
                    // 54 X 95" with prices under two finish labels gives two lines, both 225 x 54
                    // x 95.
                    myLinha_Destino.Largura = myMedida.Largura;
                    myLinha_Destino.Profundidade = myMedida.Profundidade;
                    myLinha_Destino.Altura = myMedida.Altura;

                    myLinha_Destino.Custo = myCusto;

                    myLinhas_Destino.Add(myLinha_Destino);
                }
            }

            return myLinhas_Destino;
        }

        /// <summary>
        /// Makes two passes, so an exact name wins even when an earlier sheet also contains
        /// FABRICA. The second pass compares the accent-stripped upper-case name, so "Preços
        /// Fábrica" matches. The first match in workbook order is returned, and no match throws.
        /// </summary>
        private static Worksheet Pegar_Planilha(DevExpress.Spreadsheet.IWorkbook objOrigem)
        {
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return myPlanilha;
            }

            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(myPlanilha.Name).Contains("FABRICA"))
                    return myPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Returns -1 when no cell matches, which Processar reads as a row that can only be a base.
        /// The pattern is not anchored, so any cell containing two numbers joined by X, such as
        /// "Mesa 225x54", counts.
        /// </summary>
        private static int Achar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo, int iLinha)
        {
            // acha a coluna da medida (ex.: "92 X 56 X 72"), a primeira da esquerda pra direita cujo texto bate com medidas
            for (int myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
            {
                string myTextoMedida = Pegar_Texto(objPlanilha, iLinha, myColuna);
                if (myRegex_Medida.IsMatch(myTextoMedida))
                    return myColuna;
            }

            return -1;
        }

        /// <summary>
        /// Numeric cells above, such as prices of earlier rows, are passed over, so every price row
        /// below one label row shares that row's labels. The search stops at the top of the used
        /// range and returns an empty string if it finds no text.
        /// </summary>
        private static string Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            // procura, subindo pela mesma coluna, o primeiro texto acima da celula de preco
            for (int myLinha = iLinha - 1; myLinha >= objIntervalo.TopRowIndex; myLinha--)
            {
                if (!objPlanilha.Cells[myLinha, iColuna].Value.IsText)
                    continue;

                string myTexto = Pegar_Texto(objPlanilha, myLinha, iColuna);
                if (myTexto.Length > 0)
                   return myTexto;
            }

            return string.Empty;
        }

        // Texto exibido na celula (DisplayText), com espacos e quebras de linha normalizados.
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // Empty cells short-circuit, so callers always get a non-null string and can test
            // Length.
            if (myCelula.Value.IsEmpty)
                return string.Empty;

            // DisplayText reflects the cell's number format, which is why measures and labels are
            // read this way while costs come from Pegar_Numero.
            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        // Valor bruto (double) para virar Custo.
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // A price stored as text, not as a number, yields no line.
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
                return null;

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Scans labels left to right. For the first label whose normalized text starts with "BASE
        /// ", the first numeric cell to its right is the cost, so a row gives at most one base
        /// line. If that label has no number to its right, the scan moves on to later labels; a row
        /// with none returns null.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, clsEsquema_Contexto objContexto)
        {
            for (int myColuna_Rotulo = objIntervalo.LeftColumnIndex; myColuna_Rotulo <= objIntervalo.RightColumnIndex; myColuna_Rotulo++)
            {
                string myRotulo = Pegar_Texto(objPlanilha, iLinha, myColuna_Rotulo);

                // Normalizar strips accents and upper-cases, so "Base laca" and "BASE LACA" both
                // match.
                if (!Normalizar(myRotulo).StartsWith(cntRotulo_Base))
                    continue;

                for (int myColuna = myColuna_Rotulo + 1; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
                {
                    double? myCusto = Pegar_Numero(objPlanilha, iLinha, myColuna);
                    if (!myCusto.HasValue)
                        continue;

                    clsLinha_Destino myLinha_Destino = Montar_Linha(objContexto);
                    myLinha_Destino.Tipo_Produto = cntTipo_Produto_Base;
                    // The description is the raw label upper-cased, with no prefix, unlike
                    // Montar_Descricao; width and depth stay unset.
                    myLinha_Destino.Descricao_Acabamento = myRotulo.ToUpper();

                    myLinha_Destino.Altura = cntAltura_Padrao;

                    myLinha_Destino.Custo = myCusto;

                    return myLinha_Destino;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the fields shared by finish and base lines, and the product name doubles as the
        /// supplier reference; callers fill type, description, dimensions and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha_Destino = new clsLinha_Destino();

            objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;

            objLinha_Destino.Nome_Produto = cntNome_Produto;
            objLinha_Destino.Referencia_Fornecedor = cntNome_Produto;

            objLinha_Destino.Linha_Produto = cntLinha_Produto;
            objLinha_Destino.Unidade = cntUnidade;

            return objLinha_Destino;
        }

        // Le a medida gravada no texto.
        // Exemplos: "225 X 54 X 95", "900 x 520,5".
        private static clsMedida Ler_Medida(string sTexto)
        {
            // The first numbers in the cell text are used in order, wherever they appear. For
            // example, "900 x 520,5" gives 900 and 520 (520.5 rounds to even) plus a height of 75.
            MatchCollection myMatches = myRegex_Numero.Matches(sTexto);

            if (myMatches.Count < 2)
                return null;

            clsMedida myMedida = new clsMedida();

            myMedida.Largura = Converter_Metro_Centimetro(myMatches[0].Value);
            myMedida.Profundidade = Converter_Metro_Centimetro(myMatches[1].Value);
            // A fourth or later number is ignored.
            myMedida.Altura = myMatches.Count > 2
                ? Converter_Metro_Centimetro(myMatches[2].Value)
                : cntAltura_Padrao;

            return myMedida;
        }

        /// <summary>
        /// For example, the label "Steel / Preto" becomes "Steel Preto", which starts with STEEL
        /// once normalized, so the result is "BASE OVAL STEEL C/ TAMPO STEEL PRETO". The final
        /// collapse and upper-casing keep spacing and case uniform whatever the label held.
        /// </summary>
        private static string Montar_Descricao(string sRotulo)
        {
            // rotulos de acabamento separam materiais com "/"; a barra e o
            // separador da planilha - por isso e trocada por um espaco.
            string mySistema = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string myDescricao = Normalizar(mySistema).StartsWith(cntRotulo_Steel)
                ? cntPrefixo_Steel
                : cntPrefixo_Madeira;
            return Regex.Replace(myDescricao + mySistema, @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myValor;
            // The text is already in centimetres: "225" returns 225; null when the text does not parse.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myValor))
                return null;

            return Math.Round(myValor);
        }

        // compara a forma decomposta (NFD sem marcas) em caixa alta, ignorando acentos.
        private static string Normalizar(string sTexto)
        {
            // Null or empty input gives an empty string, so callers using StartsWith and Contains
            // need no null check.
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            // FormD splits an accented letter into its base letter and a mark, and dropping
            // NonSpacingMark removes the mark, so "Ç" becomes "C" and "Á" becomes "A".
            string myNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myBuilder = new StringBuilder();

            foreach (char myCaractere in myNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(myCaractere) != UnicodeCategory.NonSpacingMark)
                    myBuilder.Append(myCaractere);
            }

            // ToUpper uses the current culture.
            return myBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
