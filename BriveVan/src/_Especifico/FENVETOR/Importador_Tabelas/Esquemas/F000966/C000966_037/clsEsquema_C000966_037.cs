/*
 * Turns one price sheet of a workbook into flat price lines for a dining table, with one line for
 * each size and finish that has a numeric cost. Processar finds the sheet and locates the MEDIDAS
 * header cell. It takes each labelled cell to the right of that header as a finish column and
 * reads the product name from the top used row. Each row below the header is parsed into sizes
 * given in metres, converted to centimetres and crossed with every finish whose cell holds a
 * number. Finish labels map through a fixed table to description text, and any note after the size
 * is appended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_037
{
    public class clsEsquema_C000966_037 : IEsquema
    {
        public const string cntCodigo = "000966_037";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Applied as is, without multiplying by 100, when a size has only two figures, so it is
        /// already in the centimetre unit that Converter_Metro_Centimetro returns.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Keys are header labels after Normalizar, so case and accents do not matter. Spacing must
        /// still match the single-spaced text Pegar_Texto yields: "LACA/CRISTAL COMUM" would miss
        /// and make Montar_Descricao throw.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE INOX, TAMPO BRILHO ACETINADO LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE INOX, TAMPO BRILHO ACETINADO LACA/CRISTAL CLEAR" },
            { "LAMINA 1", "BASE INOX, TAMPO LÂMINA 1" },
            { "LAMINA 2", "BASE INOX, TAMPO LÂMINA 2" }
        };

        /// <summary>
        /// Matches width X depth, then an optional height with or without another X, comma or dot
        /// decimals, an optional "m" or "mts", and keeps the rest as a note. "1,60 x 0,90 (TAMPO)"
        /// gives width "1,60", depth "0,90", an empty height and the note "(TAMPO)".
        /// </summary>
        private static readonly Regex myRegex_Medida =
            new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*" +
                      @"(?<profundidade>\d+(?:[.,]\d+)?)" +
                      @"(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?" +
                      @"\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// The sheet and its used range come first because the header and name searches both scan
        /// that range, and the data rows start one row below the header. A measures cell "1,60 x
        /// 0,90 / 1,80 x 0,90" with costs under three finishes yields six lines, and both sizes
        /// share that row's costs.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstResultado = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNomeProduto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> lstMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                if (lstMedidas.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in lstMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A missing or text cost drops this finish for the row before
                        // Montar_Descricao runs, so an unknown label only throws when its column
                        // carries a number.
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!dblCusto.HasValue)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha = new clsLinha_Destino();
                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Nome_Produto = sNomeProduto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura.GetValueOrDefault(cntAltura_Padrao);
                        objLinha.Referencia_Fornecedor = sNomeProduto;
                        objLinha.Linha_Produto = cntLinha_Produto;
                        objLinha.Custo = dblCusto;
                        objLinha.Unidade = cntUnidade;
                        lstResultado.Add(objLinha);
                    }
                }
            }

            return lstResultado;
        }

        /// <summary>
        /// A sheet whose trimmed name matches exactly, ignoring case, wins. Otherwise the first
        /// sheet whose accent-free upper-case name contains FABRICA is used, so "Preços Fábrica" is
        /// still found. Throws if neither search matches.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and stops at the first cell that reads MEDIDAS after
        /// Normalizar. Every non-empty cell to its right on that row becomes a finish column, and
        /// cells to its left are ignored. Throws when no such cell exists or nothing labelled sits
        /// to its right.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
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

                    for (int iColunaAux = iColuna + 1; iColunaAux <= objIntervalo.RightColumnIndex; iColunaAux++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColunaAux);
                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColunaAux;
                        objAcabamento.Rotulo = sRotulo;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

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
        /// Reads only the top row of the used range, which need not be the sheet's first row, and
        /// returns the first cell that is neither empty nor numeric, upper-cased.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome.Length > 0)
                {
                    return sNome.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted display text, collapses whitespace runs (line breaks included) to one
        /// space and trims. An empty cell gives an empty string, which callers treat as no label.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            string sTexto = objCelula.DisplayText ?? string.Empty;
            sTexto = Regex.Replace(sTexto, @"\s+", " ").Trim();
            return sTexto;
        }

        /// <summary>
        /// Returns null for empty cells and for values not stored as numbers, such as a price typed
        /// as text.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// One cell may list several sizes separated by "/". Pieces that fail the regex are
        /// dropped, so an empty list means the row holds no size.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> lstResultado = new List<clsMedida>();
            foreach (string sParte in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sParte.Trim());
                if (!objMatch.Success)
                {
                    continue;
                }

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = Limpar_Observacao(objMatch.Groups["observacao"].Value);
                lstResultado.Add(objMedida);
            }

            return lstResultado;
        }

        /// <summary>
        /// Turns parentheses into spaces, so the note "(TAMPO)" becomes "TAMPO".
        /// </summary>
        private static string Limpar_Observacao(string sTexto)
        {
            string sLimpo = Regex.Replace(sTexto ?? string.Empty, @"[()]", " ");
            return sLimpo.Trim();
        }

        /// <summary>
        /// The label "Lamina 1" with the note "REDONDA" gives "BASE INOX, TAMPO LÂMINA 1 REDONDA".
        /// An empty note leaves only the table text once whitespace is collapsed. Throws, naming
        /// the label and the scheme code, when the table lacks the label.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(sChave))
            {
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
            }

            string sDescricao = myAcabamentos[sChave] + " " + objMedida.Observacao;
            sDescricao = Regex.Replace(sDescricao, @"\s+", " ").Trim();
            return sDescricao.ToUpper();
        }

        /// <summary>
        /// Reads the figure as metres: the comma becomes a dot, the text is parsed with the
        /// invariant culture, multiplied by 100 and rounded to a whole number with midpoints to
        /// even. "1,60" gives 160, and an empty height group fails to parse and gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dblValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor))
            {
                return null;
            }

            return Math.Round(dblValor * 100);
        }

        /// <summary>
        /// Decomposes the text, drops combining accent marks, recomposes it and upper-cases it, so
        /// "Fábrica" becomes "FABRICA". Null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sReorganizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();
            foreach (char cCaractere in sReorganizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(cCaractere);
                }
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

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

        /// <summary>
        /// One size in centimetres. Altura stays null when no height was given, and Observacao
        /// holds the cleaned note, which may be empty.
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
