using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_041
{
    /// <summary>
    /// Esquema de importação de tabela de preços do fornecedor FENVETOR.
    ///
    /// Estrutura esperada das planilhas de origem:
    /// - Primeira linha com uma coluna contendo o nome do produto/modelo.
    /// - Linha de cabeçalho com "MEDIDAS" e com as variações de acabamento
    ///   nas colunas seguintes (ex.: "LACA / CRISTAL COMUM", "LACA / CRISTAL CLEAR",
    ///   "LAMINA 1", "LAMINA 2 OU DEMOLIÇÃO").
    /// - Linhas seguintes com a medida em texto no formato (L = largura, P = profundidade,
    ///   A = altura, em metros) e os preços nas células à direita:
    ///     "2,2 X 1 X 0,75 mts BASE AÇO INOX, LACA BRILHO ACETINADO E CRISTAL COMUM ...".
    ///   - Quando há duas medidas na mesma linha (ex.: "1,8 X 0,9 mts X 0,75 / 1X0,6 X 0,75"),
    ///     cada uma aplica igualmente o mesmo preço do acabamento daquela linha.
    ///   - Células vazias indicam ausência daquela medida/acabamento e são ignoradas.
    ///
    /// Uma linha destino (clsLinha_Destino) é gerada para cada combinação de
    /// produto x medida x acabamento com preço.
    /// </summary>
    public class clsEsquema_C000966_041 : IEsquema
    {
        public const string cntCodigo = "000966_041";

        /// <summary>
        /// Looked up first by exact, case-insensitive name; Pegar_Planilha falls back to any sheet
        /// whose accent-stripped name contains "FABRICA".
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Used only when a size has no third number, or when that number sits after "mts" and so
        /// ends up in the observation.
        /// </summary>
        private const double cntAltura_Padrao = 75.0; // cm

        // Extrai largura x profundidade (x altura) e demais informações de observação de uma medida.
        // Exemplos: "2,2 X 1 X 0,75 mts Base ...", "1,8 X 0,9 mts X 0,75 ...", "1X0,6 X 0,75 ..."
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        // Descrição de base + tampo associada a cada acabamento do cabeçalho.
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>()
        {
            { "LACA / CRISTAL COMUM", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE AÇO INOX, LACA BRILHO ACETINADO, CRISTAL CLEAR" },
            { "LAMINA 1", "BASE AÇO INOX, LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOX, LÂMINA 2 OU DEMOLIÇÃO" }
        };

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sProduto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Data rows start right below the header row and run to the end of the used range.
            // Rows whose size text yields no match are skipped.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> objMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                if (objMedidas.Count == 0) { continue; }

                // Each size parsed from one cell is paired with every priced finish in that same
                // row, so a two-size row gives twice the output rows.
                foreach (clsMedida objMedida in objMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        // An empty or non-numeric cell, including a number stored as text, means
                        // no price. A zero is kept as a price.
                        if (dCusto == null) { continue; }

                        clsLinha_Destino objDestino = new clsLinha_Destino();
                        objDestino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objDestino.Fornecedor = objContexto.Nome_Fornecedor;
                        objDestino.Tipo_Produto = cntTipo_Produto;
                        objDestino.Nome_Produto = sProduto;
                        objDestino.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objDestino.Largura = objMedida.Largura;
                        objDestino.Profundidade = objMedida.Profundidade;
                        // 75 cm default when the height was not parsed.
                        objDestino.Altura = objMedida.Altura ?? cntAltura_Padrao;
                        objDestino.Referencia_Fornecedor = sProduto;
                        objDestino.Linha_Produto = cntLinha_Produto;
                        objDestino.Custo = dCusto;
                        objDestino.Unidade = cntUnidade;

                        objRetorno.Add(objDestino);
                    }
                }
            }

            return objRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Workbook order decides the result when several sheets qualify; the first match
                // wins.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) { return objPlanilha; }
            }

            // Fallback: aceita a planilha que contenha "Fabrica" no nome, independente de acentuação.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) { return objPlanilha; }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and the first cell reading "MEDIDAS" after normalising
        /// wins. Every non-empty label to its right in the same row becomes a finish column, and
        /// gaps between labels are allowed.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas) { continue; }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    for (int iColunaAcabamento = iColuna + 1; iColunaAcabamento <= objIntervalo.RightColumnIndex; iColunaAcabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColunaAcabamento);
                        if (sRotulo.Length == 0) { continue; }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColunaAcabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // A header with no finish labels would produce no rows, so it fails here
                    // instead.
                    if (objCabecalho.Acabamentos.Count == 0) { throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\"."); }

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Reads the top row of the used range, which is not necessarily sheet row 0, and returns
        /// the first non-numeric, non-blank text in upper case.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) { continue; }

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) { return sTexto.ToUpper(); }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) { return string.Empty; }

            // Uses the displayed text, so number formatting shows through. Runs of whitespace,
            // including line breaks, collapse to a single space.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) { return null; }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Separa o texto da coluna de medidas em uma ou mais medidas (separadas por "/")
        /// No formato: "2,2 X 1 X 0,75 mts Base ..." ou "1,8 X 0,9 mts X 0,75 / 1X0,6 X 0,75 mts Base ..."
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> objRetorno = new List<clsMedida>();

            // A "/" inside the observation also splits the text. Pieces that do not start with "n
            // X n" fail the pattern and are dropped.
            foreach (string sPedaco in sTexto.Split(new char[] { '/' }))
            {
                Match objMatch = myRegex_Medida.Match(sPedaco.Trim());
                if (!objMatch.Success) { continue; }

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                // An unmatched group yields an empty string, which fails the parse and gives null.
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();

                objRetorno.Add(objMedida);
            }

            return objRetorno;
        }

        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(sChave)) { throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + "."); }

            string sDescricao = myAcabamentos[sChave] + " " + objMedida.Observacao;
            // The mapped description comes first, then the observation, e.g. "BASE AÇO INOX,
            // LÂMINA 1 BASE ...". Accents in the mapped text are kept.
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // Commas become dots so both "0,75" and "0.75" parse under the invariant culture.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) { return null; }

            // Converte m -> cm e arredonda (ex.: 2,2 m = 220 cm).
            return Math.Round(dValor * 100.0, 0);
        }

        /// <summary>
        /// Decomposes to FormD and drops combining marks, then upper-cases with the current
        /// culture, e.g. "Demolição" becomes "DEMOLICAO".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) { return string.Empty; }

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char chr in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(chr) == UnicodeCategory.NonSpacingMark) { continue; }
                objBuilder.Append(chr);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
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
    }
}
