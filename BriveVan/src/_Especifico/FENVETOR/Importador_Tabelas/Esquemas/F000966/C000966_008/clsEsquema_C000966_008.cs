/*
 * Turns one supplier price sheet laid out as a grid into flat import rows. Each row below a
 * "MEDIDAS" header holds one or more table sizes, and each labelled column to its right holds the
 * cost for one finish. Processar locates the sheet, then the header row with its finish columns,
 * then the product name from the top row, and only then walks the data rows. Every size parsed
 * from a row is paired with every finish whose cell holds a number, so one sheet row can yield
 * several output rows. A missing sheet, header or product name raises an exception instead of
 * returning an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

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
        /// Height in centimeters used when a size gives only two numbers. It is stored as is and is
        /// not multiplied by 100 like the parsed values.
        /// </summary>
        private const double cntAltura_Padrao = 75D;

        /// <summary>
        /// Matches an integer or a decimal with a dot or comma separator, such as "1,60" or "0.9".
        /// In "1,60x0,90" the "x" belongs to no number, so that text yields two matches.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        public string Codigo
        {
            get { return (cntCodigo); }
        }

        // A planilha é uma matriz (medida no eixo das linhas, acabamento no eixo das
        // colunas), por isso deriva uma linha para cada combinação medida/acabamento.
        //
        // O texto da coluna de medidas pode trazer várias medidas separadas por "/".
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // The used range bounds every scan below, so cells outside it are never read.
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Data starts right after the header row. Rows above it, including the product name
            // row, are never read as prices.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                // A row is skipped when its size cell is blank or when none of the finish columns
                // holds a numeric value. This drops titles and notes placed between price rows.
                if (sTexto.Length == 0 || !Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                {
                    continue;
                }

                // Example: "1,60x0,90 / 1,80x0,90x0,78" gives two sizes, 160×90×75 and 180×90×78,
                // and each is crossed with every priced finish.
                foreach (clsMedida objMedida in Separar_Medidas(sTexto))
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A finish whose cell on this row is blank or text is left out, while the
                        // other finishes still produce rows. A numeric zero counts as a price.
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (dblCusto == null)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha = new clsLinha_Destino();

                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Nome_Produto = sNome_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura;

                        // The supplier reference is the same name read from the sheet's top row,
                        // so every row from one file shares it.
                        objLinha.Referencia_Fornecedor = sNome_Produto;
                        objLinha.Linha_Produto = cntLinha_Produto;

                        objLinha.Custo = dblCusto;
                        objLinha.Unidade = cntUnidade;

                        listRetorno.Add(objLinha);
                    }
                }
            }

            return (listRetorno);
        }

        // A planilha principal pode se chamar "PreçosFabrica" ou variantes; se não achar o
        // nome exato, busca uma planilha que pareça ser a de preços de fábrica.
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // First pass: exact name after trimming, ignoring case under the current culture.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return (objPlanilha);
                }
            }

            // The second pass runs only when no exact match exists. Accents are stripped and the
            // text is uppercased, so "Preços Fábrica" becomes "PRECOS FABRICA" and matches. The
            // first sheet in workbook order wins.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return (objPlanilha);
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // O cabeçalho "MEDIDAS" marca a linha dos acabamentos: cada célula preenchida na
        // sequência, depois da coluna de medidas, é o rótulo de uma coluna de preço.
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Scans row by row, left to right, and stops at the first cell whose normalized text
            // is exactly "MEDIDAS". "Medidas" matches, but "Medidas (m)" does not.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objRetorno = new clsCabecalho();

                    objRetorno.Linha = iLinha;
                    objRetorno.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right on the header row becomes a finish column.
                    // Blank cells in between are skipped rather than ending the scan.
                    for (int iColuna_Preco = iColuna + 1; iColuna_Preco <= objIntervalo.RightColumnIndex; iColuna_Preco++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Preco);

                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColuna_Preco;
                        objAcabamento.Rotulo = sRotulo;

                        objRetorno.Acabamentos.Add(objAcabamento);
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return (objRetorno);
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        // O nome do produto é a primeira célula de texto (não numérica) da primeira linha.
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                // Only the top row of the used range is checked. Numeric cells are skipped, and
                // the first cell with non-blank text gives the name in upper case.
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sNome.Length > 0)
                {
                    return (sNome.ToUpper());
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Returns true as soon as any finish column on the row holds a numeric value. Text that
        /// only looks like a number does not count.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna) != null)
                {
                    return (true);
                }
            }

            return (false);
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return (string.Empty);
            }

            // Uses the text as displayed, so cell number formatting applies. Runs of whitespace,
            // including line breaks, collapse to one space, and the ends are trimmed.
            return (Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim());
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only cells typed as numbers give a value. A price stored as text returns null and is
            // treated as missing.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return (null);
            }

            return (objCelula.Value.NumericValue);
        }

        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            List<clsMedida> listRetorno = new List<clsMedida>();

            // Parts with fewer than two numbers, such as an empty piece after a trailing "/", are
            // dropped instead of producing a row.
            foreach (string sParte in sTexto.Split('/'))
            {
                clsMedida objMedida = Ler_Medida(sParte);

                if (objMedida != null)
                {
                    listRetorno.Add(objMedida);
                }
            }

            return (listRetorno);
        }

        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objValores = myRegex_Numero.Matches(sTexto);

            if (objValores.Count < 2)
            {
                return (null);
            }

            // The first number is width, the second depth and an optional third height, each read
            // as meters. For example, "1,60x0,90" gives 160, 90 and the default 75. Numbers after
            // the third are ignored.
            return (new clsMedida
            {
                Largura = Converter_Metro_Centimetro(objValores[0].Value),
                Profundidade = Converter_Metro_Centimetro(objValores[1].Value),
                Altura = objValores.Count > 2 ? Converter_Metro_Centimetro(objValores[2].Value) : cntAltura_Padrao
            });
        }

        // O prefixo é fixo ("BASE AÇO INOX C/ TAMPO RETANGULAR") e recebe o rótulo do
        // acabamento como veio do fornecedor.
        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes inside the finish label become spaces, so "Vidro / Preto" becomes "Vidro
            // Preto". This runs before the prefix is added, so the "C/" in the prefix stays. The
            // result is "BASE AÇO INOX C/ TAMPO RETANGULAR VIDRO PRETO".
            string sDescricao = Regex.Replace(sRotulo, @"\s*/\s*", " ");

            return (Regex.Replace(cntPrefixo_Descricao + sDescricao, @"\s+", " ").Trim().ToUpper());
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dblValor;

            // Commas become dots so that "1,60" and "1.60" both parse under the invariant culture.
            // A failed parse yields null, which leaves that dimension empty.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor))
            {
                return (null);
            }

            // Converts meters to centimeters and rounds to a whole number, so 0.9 becomes 90. The
            // rounding absorbs floating-point error in the product.
            return (Math.Round(dblValor * 100));
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return (string.Empty);
            }

            // Decomposing splits an accented letter into its base letter plus a combining mark,
            // for example "Ç" into "C" and a cedilla. Dropping the marks and recomposing leaves
            // plain letters, which are then uppercased.
            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objRetorno = new StringBuilder();

            foreach (char objCaractere in sDecomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    objRetorno.Append(objCaractere);
                }
            }

            return (objRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper());
        }

        /// <summary>
        /// Holds the header cell's position and the finish columns found on the header row. The
        /// list is created in the constructor, so it is never null.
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
        /// Dimensions in centimeters. Width or depth is null only when a matched number fails to
        /// parse.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}
