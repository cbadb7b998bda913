/*
 * Reads one price table from a supplier's factory sheet. A header row marked "Medidas" fixes the
 * measures column and the finish columns to its right, and every later row with a Ø diameter in
 * that column yields one cost line per finish that has a numeric price. Processar finds the sheet,
 * the header and the product name once, then loops over the rows below the header and builds each
 * line inline. The header and product name lookups throw when either is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_012
{
    // Cada linha com diametro (Ø) na coluna de medidas gera uma linha de
    // custo para cada coluna de acabamento do cabecalho "Medidas".
    public class clsEsquema_C000966_012 : IEsquema
    {
        public const string cntCodigo = "000966_012";

        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// Compared with the whole normalized cell text, so "Medidas" and "MEDIDAS" match but
        /// "Medidas (cm)" does not.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Start of every description; the finish label follows it.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE E TAMPO REDONDOS ";

        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Captures the number after Ø, with a comma or dot decimal.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Header position and the finish columns found to its right; built once and read for every
        /// data row.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }

            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                // Initialized here so the list is never null even when no finishes are added.
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Only rows below the header are read, and only the header's measures column is checked
        /// for Ø. Output follows row order, then finish column order.
        /// </summary>
        public List<clsLinha_Destino> Processar(DevExpress.Spreadsheet.IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // ----- Processar-----

            List<clsLinha_Destino> myLinhas_Destino = new List<clsLinha_Destino>();

            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            CellRange myIntervalo = myPlanilha.GetUsedRange();

            clsCabecalho myCabecalho = Pegar_Cabecalho(myPlanilha, myIntervalo);
            string myNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);

            // ----- Linhas de medida -----

            for (int myLinha = myCabecalho.Linha + 1; myLinha <= myIntervalo.BottomRowIndex; myLinha++)
            {
                Match myMatch_Diametro = myRegex_Diametro.Match(Pegar_Texto(myPlanilha, myLinha, myCabecalho.Coluna_Medidas));
                // Rows without Ø in that column, such as notes or subheadings, are skipped.
                if (!myMatch_Diametro.Success)
                    continue;

                // The diameter is scaled by 100, so "1,50" gives a width of 150.
                double? myLargura = Converter_Metro_Centimetro(myMatch_Diametro.Groups["diametro"].Value);

                // ----- Linhas de acabamento -----

                foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                {
                    double? myCusto = Pegar_Numero(myPlanilha, myLinha, myAcabamento.Coluna);
                    // A missing or text price skips just that finish.
                    if (!myCusto.HasValue)
                        continue;

                    clsLinha_Destino myLinha_Destino = new clsLinha_Destino();

                    myLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    myLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;

                    myLinha_Destino.Tipo_Produto = cntTipo_Produto;
                    myLinha_Destino.Nome_Produto = myNome_Produto;

                    myLinha_Destino.Descricao_Acabamento = Montar_Descricao(myAcabamento.Rotulo);

                    // Only width and a fixed height of 75 are set; depth stays unset.
                    myLinha_Destino.Largura = myLargura;
                    myLinha_Destino.Altura = cntAltura_Padrao;

                    myLinha_Destino.Referencia_Fornecedor = myNome_Produto;

                    myLinha_Destino.Linha_Produto = cntLinha_Produto;

                    myLinha_Destino.Custo = myCusto;
                    myLinha_Destino.Unidade = cntUnidade;

                    myLinhas_Destino.Add(myLinha_Destino);
                }
            }

            return myLinhas_Destino;
        }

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

        // O cabecalho "MEDIDAS" identifica a linha de rotulos e, a direita,
        // os acabamentos.
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // The scan goes row by row, top to bottom, so the first "Medidas" cell decides the
            // header and any later one is ignored.
            for (int myLinha = objIntervalo.TopRowIndex; myLinha <= objIntervalo.BottomRowIndex; myLinha++)
            {
                for (int myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, myLinha, myColuna)) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho myCabecalho = new clsCabecalho();

                    myCabecalho.Linha = myLinha;
                    myCabecalho.Coluna_Medidas = myColuna;

                    // Every non-empty cell to the right on the header row becomes a finish,
                    // including numeric ones, because Pegar_Texto reads DisplayText without
                    // checking the value type.
                    for (int myColuna_Acabamento = myColuna + 1; myColuna_Acabamento <= objIntervalo.RightColumnIndex; myColuna_Acabamento++)
                    {
                        string myRotulo = Pegar_Texto(objPlanilha, myLinha, myColuna_Acabamento);

                        if (myRotulo.Length == 0)
                            continue;

                        clsAcabamento myAcabamento = new clsAcabamento();

                        myAcabamento.Coluna = myColuna_Acabamento;
                        myAcabamento.Rotulo = myRotulo;

                        myCabecalho.Acabamentos.Add(myAcabamento);
                    }

                    // A header with no finishes could never produce a line, so it throws instead.
                    if (myCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return myCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        // Pegamos o primeiro texto encontrado na primeira linha da planilha e
        // convertemos para maiusculas.
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Reads only the top row of the used range, skipping empty and numeric cells; if that
            // row has no text, this throws.
            for (int myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, myColuna];

                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric)
                    continue;

                string myTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, myColuna);
                if (myTexto.Length > 0)
                    return myTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        // Texto exibido na celula (DisplayText), com espacos e quebras de linha normalizados.
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // Empty cells short-circuit, so callers always get a non-null string.
            if (myCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        // Valor bruto (double) direto de NumericValue.
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // Prices stored as text are not numeric and give no line.
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
                return null;

            return myCelula.Value.NumericValue;
        }

        // Rotulos de acabamento trazem o material assim: "sisal / 2 capas de lona".
        // A barra e o separador da planilha - por isso e trocada por um espaco.
        private static string Montar_Descricao(string sRotulo)
        {
            // For example, "Laca / Vidro" becomes "Laca Vidro" and then "BASE E TAMPO REDONDOS
            // LACA VIDRO".
            string mySistema = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string myDescricao = cntPrefixo_Descricao + mySistema;

            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myValor;
            // The comma becomes a dot before an invariant-culture parse. The value is scaled by
            // 100 and rounded with halves to even, so "0,905" gives 90.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myValor))
                return null;

            return Math.Round(myValor * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            // Decomposes accented letters and drops the marks before upper-casing, so "Fábrica"
            // becomes "FABRICA" and matches the fallback sheet search.
            string myNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myBuilder = new StringBuilder();

            foreach (char myCaractere in myNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(myCaractere) != UnicodeCategory.NonSpacingMark)
                    myBuilder.Append(myCaractere);
            }

            return myBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
