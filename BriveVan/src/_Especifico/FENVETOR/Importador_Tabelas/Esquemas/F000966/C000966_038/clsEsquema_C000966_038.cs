/*
 * Converts a price sheet into one flat line per table size and finish column that holds a numeric
 * cost. Processar first picks the sheet, then finds the MEDIDAS header cell, whose right-hand
 * labelled neighbours become finish columns, and takes the product name from the top used row.
 * Every later row is parsed into metre sizes turned into centimetres and crossed with each finish
 * that has a number in that row. A fixed table turns each finish label into description text,
 * followed by whatever note trailed the size.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_038
{
    public class clsEsquema_C000966_038 : IEsquema
    {
        public const string cntCodigo = "000966_038";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Used as is when the size text has no height, so it is already expressed in the
        /// centimetre unit that Converter_Metro_Centimetro produces.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Looked up with Normalizar output, so accents and case in the header are ignored. The
        /// spacing around "/" must still match after Pegar_Texto collapses whitespace, or
        /// Montar_Descricao throws for that label.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE LACA BRILHO ACETINADO C/ TAMPO CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE LACA BRILHO ACETINADO C/ TAMPO CRISTAL CLEAR" },
            { "LAMINA 1", "BASE LACA BRILHO ACETINADO C/ TAMPO LÂMINA 1" },
            { "LAMINA 2", "BASE LACA BRILHO ACETINADO C/ TAMPO LÂMINA 2" }
        };

        /// <summary>
        /// Matches width X depth, then an optional height (the extra X may be omitted), with comma
        /// or dot decimals and an optional "m" or "mts", and the remainder becomes the note.
        /// "1,80x1,00x0,78" yields width "1,80", depth "1,00" and height "0,78".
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
        /// Order matters: the header search fixes the first data row and the finish columns used by
        /// the loop. A row with two sizes split by "/" and costs under four finishes produces eight
        /// lines, each size reusing the same four costs. Rows whose measures cell yields no size
        /// are skipped.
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
                        // A non-numeric or empty cost skips this finish for the row before the
                        // label lookup, so an unmapped finish only throws if its column has a
                        // number.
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
        /// Tries an exact, case-insensitive match on the trimmed sheet name first. It then falls
        /// back to the first sheet whose name, stripped of accents and upper-cased, contains
        /// FABRICA, and throws when nothing fits.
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
        /// Searches row-major for the first cell equal to MEDIDAS after Normalizar. Each non-empty
        /// cell right of it on the same row is recorded with its column index as a finish. Throws
        /// if the header is absent or has no labelled cell to its right.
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
        /// Only the top row of the used range is checked, and the first cell holding a non-numeric
        /// value is returned upper-cased. Throws when that row has only numbers or blanks.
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
        /// Takes the displayed text rather than the raw value and squeezes whitespace and line
        /// breaks to single spaces before trimming. Empty cells return an empty string.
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
        /// Yields null unless the cell stores a number, so costs entered as text are treated as
        /// absent.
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
        /// Each "/"-separated piece is matched independently, and non-matching pieces vanish, so an
        /// unparsable cell returns an empty list.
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
                // The note is only trimmed, so parentheses stay: "(TAMPO)" reaches the description
                // as "(TAMPO)".
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();
                lstResultado.Add(objMedida);
            }

            return lstResultado;
        }

        /// <summary>
        /// The label "Lamina 2" with the note "(REDONDA)" becomes "BASE LACA BRILHO ACETINADO C/
        /// TAMPO LÂMINA 2 (REDONDA)". An empty note adds nothing after whitespace collapsing. An
        /// unmapped label throws with this scheme's code.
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
        /// Treats input as metres: the comma is swapped for a dot, the text is parsed invariantly,
        /// then multiplied by 100 and rounded to the nearest whole number, with ties to even.
        /// "0,78" gives 78, and an empty string gives null.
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
        /// Strips combining accent marks through decomposition and recomposition, then upper-cases,
        /// so "Lâmina 1" becomes "LAMINA 1". Null or empty input yields an empty string.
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
        /// A parsed size in centimetres. Altura is null when the text carried only two figures.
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
