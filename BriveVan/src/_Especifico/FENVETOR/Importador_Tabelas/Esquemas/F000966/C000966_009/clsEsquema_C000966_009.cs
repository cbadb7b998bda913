/*
 * Turns a supplier price sheet laid out as a grid into flat import rows, all under one fixed
 * product name. After locating the sheet and the "MEDIDAS" header row with its finish columns,
 * Processar walks each data row. A row whose size text begins with "BASE " becomes a single
 * base-only row, priced from the first numeric cell to its right. Any other row is read as one
 * size and paired with every finish column that holds a number. Montar_Linha fills the supplier,
 * product and unit fields shared by both kinds of row, and a missing sheet or header raises an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_009
{
    public class clsEsquema_C000966_009 : IEsquema
    {
        public const string cntCodigo = "000966_009";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// The trailing space is part of the test. After whitespace is collapsed and trimmed, a
        /// cell reading just "Base", or a word like "Baseado", does not match.
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntForma = "OVAL";
        private const string cntPrefixo_Descricao = "BASE OVAL EM AÇO INOX C/ TAMPO ";
        private const double cntAltura_Padrao = 75D;

        /// <summary>
        /// Fixed name written to both the product name and the supplier reference of every row.
        /// </summary>
        private const string cntNome_Produto = "ASTERIA";

        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        public string Codigo
        {
            get { return (cntCodigo); }
        }

        // A planilha é uma matriz (medida no eixo das linhas, acabamento no eixo das
        // colunas), por isso deriva uma linha para cada combinação medida/acabamento.
        //
        // As linhas cujo texto começa por "BASE" geram uma linha à parte, com o tipo de
        // produto da base.
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            // Data starts right after the header row. Rows above it are never read as prices.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                if (sTexto.Length == 0)
                {
                    continue;
                }

                // The base check runs before the price check, so a base row is kept even when its
                // price sits outside the finish columns. The comparison uses accent-stripped upper
                // case, so "Base inox" qualifies.
                if (Normalizar(sTexto).StartsWith(cntRotulo_Base))
                {
                    clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, objCabecalho.Coluna_Medidas, sTexto, objContexto);

                    // A base row with no numeric cell to its right yields null and adds nothing.
                    if (objLinha_Base != null)
                    {
                        listRetorno.Add(objLinha_Base);
                    }

                    continue;
                }

                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                {
                    continue;
                }

                // The whole cell is parsed as a single size. The text is not split into parts.
                clsMedida objMedida = Ler_Medida(sTexto);

                // Text without two numbers, such as a note, produces no rows even when prices sit
                // beside it.
                if (objMedida == null)
                {
                    continue;
                }

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    // A finish whose cell on this row is blank or text is left out, while the
                    // other finishes still produce rows. A numeric zero counts as a price.
                    double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                    if (dblCusto == null)
                    {
                        continue;
                    }

                    clsLinha_Destino objLinha = Montar_Linha(objContexto);

                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha.Largura = objMedida.Largura;
                    objLinha.Profundidade = objMedida.Profundidade;
                    objLinha.Altura = objMedida.Altura;
                    objLinha.Custo = dblCusto;

                    listRetorno.Add(objLinha);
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

            // Runs only when no exact match exists. Accents are stripped and the text is
            // uppercased, so "Preços Fábrica" matches. The first sheet in workbook order wins.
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

            // Uses the text as displayed, so cell number formatting applies. Whitespace runs
            // collapse to one space and the ends are trimmed, which the "BASE " prefix test
            // depends on.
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

        // A linha da base usa o primeiro preço encontrado depois da coluna de medidas e a
        // altura padrão.
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sTexto, clsEsquema_Contexto objContexto)
        {
            // Unlike regular rows, every column right of the size column is scanned, not just the
            // finish columns. The first numeric cell wins and later prices on the row are ignored.
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (dblCusto == null)
                {
                    continue;
                }

                clsLinha_Destino objLinha = Montar_Linha(objContexto);

                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Montar_Descricao_Base(sTexto);
                // A base row gets no width or depth, only the default height of 75.
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dblCusto;

                return (objLinha);
            }

            return (null);
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto)
        {
            // Sets the fields shared by regular and base rows. Callers then fill in type,
            // description, measurements and cost.
            return (new clsLinha_Destino
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,

                Nome_Produto = cntNome_Produto,
                Referencia_Fornecedor = cntNome_Produto,

                Linha_Produto = cntLinha_Produto,
                Unidade = cntUnidade
            });
        }

        // Os dois primeiros números do texto são a largura e a profundidade, o terceiro (se
        // houver) é a altura; todos em metros, convertidos para centímetros.
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objValores = myRegex_Numero.Matches(sTexto);

            // Fewer than two numbers means there is no width and depth, so the text is not a size.
            if (objValores.Count < 2)
            {
                return (null);
            }

            // Width, depth and an optional height are read as meters and converted. For example,
            // "1,80x1,00" gives 180, 100 and the default 75, which is used unconverted. Numbers
            // after the third are ignored.
            return (new clsMedida
            {
                Largura = Converter_Metro_Centimetro(objValores[0].Value),
                Profundidade = Converter_Metro_Centimetro(objValores[1].Value),
                Altura = objValores.Count > 2 ? Converter_Metro_Centimetro(objValores[2].Value) : cntAltura_Padrao
            });
        }

        // O prefixo é fixo e recebe o rótulo do acabamento como veio do fornecedor.
        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes in the label become spaces before the prefix is added, so the prefix's "C/"
            // survives. For example, "Vidro / Preto" gives "BASE OVAL EM AÇO INOX C/ TAMPO VIDRO
            // PRETO".
            string sDescricao = Regex.Replace(sRotulo, @"\s*/\s*", " ");

            return (Regex.Replace(cntPrefixo_Descricao + sDescricao, @"\s+", " ").Trim().ToUpper());
        }

        // O "BASE" do início do texto vira "BASE OVAL"; o restante é preservado.
        private static string Montar_Descricao_Base(string sTexto)
        {
            // Only a leading "BASE" followed by whitespace is rewritten, so "Base inox escovado"
            // becomes "BASE OVAL INOX ESCOVADO". The text is uppercased with its accents kept,
            // unlike the accent-free test in Processar.
            string sDescricao = Regex.Replace(sTexto.ToUpper(), @"^BASE\s+", "BASE OVAL ");

            return (Regex.Replace(sDescricao, @"\s+", " ").Trim());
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
