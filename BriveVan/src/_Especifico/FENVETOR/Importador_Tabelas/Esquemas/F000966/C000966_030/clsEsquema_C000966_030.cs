/*
 * Turns one price sheet into destination rows: an optional base-only row first, then one row per
 * size and priced finish column. After finding the sheet, the MEDIDAS header with its finish
 * labels and the product name, Montar_Linha_Base looks in the measure column for a row starting
 * with BASE and prices it from the first number to its right. Each row below the header is then
 * read as a slash-separated size list, where a size may omit the height, carry an m or mts unit
 * and end with free text kept as an observation in the description. Missing heights default to 75
 * cm, and Montar_Linha fills the fields both kinds of row share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_030
{
    /// <summary>
    /// Importador da tabela 000966_030 da SyreEltavan.
    /// Importa os itens de mesa de jantar, com vários acabamentos e medidas de
    /// um mesmo item na coluna de Medidas.
    /// </summary>
    public class clsEsquema_C000966_030 : IEsquema
    {
        public const string cntCodigo = "000966_030";

        /// <summary>
        /// Preferred sheet name; Pegar_Planilha compares it trimmed and case-insensitively, then
        /// falls back to any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Matched as a prefix of the normalized measure-column text, so 'Base' and 'Base
        /// retangular' both count.
        /// </summary>
        private const string cntRotulo_Base = "BASE";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Height in centimetres for sizes written without one and for the base row.
        /// </summary>
        private const double cntAltura_Padrao = 75d;
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrada = "QUADRADA";

        /// <summary>
        /// Description pieces, joined by Montar_Descricao as prefix, shape, suffix, middle, finish
        /// label and observation.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE ";
        private const string cntSufixo_Base = " MADEIRA LAMINADA OU LACA BRILHO ACETINADO";
        private const string cntMeio_Descricao = " C/ TAMPO ";
        /// <summary>
        /// Fixed text for the base-only row, which always says RETANGULAR whatever the table sizes
        /// are.
        /// </summary>
        private const string cntDescricao_Base = "BASE RETANGULAR MADEIRA LAMINADA OU LACA BRILHO ACETINADO";

        /// <summary>
        /// Width X depth are required; a height may follow after an optional X, then an optional m
        /// or mts unit, and the rest is captured as observation. Example: '1,80 x 0,90 m tampo
        /// vidro' gives width and depth with no height and observation 'tampo vidro'; '1,60 x 0,90
        /// x 0,75' gives three values and an empty observation. Every number is read as metres.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// The base row, when found, comes first; then rows top to bottom, sizes in written order
        /// and finishes left to right, with no deduplication.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> colRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Must run after Pegar_Cabecalho because it reads the measure column; it scans the
            // whole used range, rows above the header included.
            clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, objContexto, sNome_Produto);
            if (objBase != null)
            {
                colRetorno.Add(objBase);
            }

            // A BASE row below the header is passed over here, since its text does not start with
            // a digit and gives no size.
            for (int iLinha = (objCabecalho.Linha + 1); iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> colMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (colMedidas.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in colMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // An empty or text cell skips this size and finish pair, so a row can
                        // yield fewer lines than there are finish columns.
                        double? vValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (vValor == null)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha_Destino = Montar_Linha(objContexto, sNome_Produto);

                        objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                        objLinha_Destino.Descricao_Acabamento = Montar_Descricao(objMedida, objAcabamento.Rotulo);
                        objLinha_Destino.Largura = objMedida.Largura;
                        objLinha_Destino.Profundidade = objMedida.Profundidade;
                        // A size without height, such as '1,60 x 0,90', becomes 160 by 90 by 75.
                        objLinha_Destino.Altura = (objMedida.Altura ?? cntAltura_Padrao);
                        objLinha_Destino.Custo = vValor;

                        colRetorno.Add(objLinha_Destino);
                    }
                }
            }

            return colRetorno;
        }

        /// <summary>
        /// Two passes, so an exact name match wins over an earlier sheet passing the looser test;
        /// 'Preços Fábrica' fails the first and matches the second.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objSheet in objOrigem.Worksheets)
            {
                if (string.Equals(objSheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objSheet;
                }
            }

            foreach (Worksheet objSheet in objOrigem.Worksheets)
            {
                if (Normalizar(objSheet.Name).Contains("FABRICA"))
                {
                    return objSheet;
                }
            }

            throw new Exception(string.Concat("A planilha \"", cntPlanilha_Origem, "\" não foi encontrada no arquivo de origem."));
        }

        /// <summary>
        /// Stops at the first MEDIDAS cell found row by row, left to right; every non-blank cell to
        /// its right on that row becomes a finish column, and labels keep their original text.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (!string.Equals(Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)), cntRotulo_Medidas))
                    {
                        continue;
                    }

                    clsCabecalho objRetorno = new clsCabecalho();

                    objRetorno.Linha = iLinha;
                    objRetorno.Coluna_Medidas = iColuna;

                    for (int iColuna_Acabamento = (iColuna + 1); iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objRetorno.Acabamentos.Add(objAcabamento);
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objRetorno;
                }
            }

            throw new Exception(string.Concat("O cabeçalho \"", cntRotulo_Medidas, "\" não foi encontrado na planilha de origem."));
        }

        /// <summary>
        /// Reads only the top row of the used range and uppercases the first cell that is neither
        /// empty nor numeric and has visible text.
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

                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sNome_Produto.Length > 0)
                {
                    return sNome_Produto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the displayed text and collapses each whitespace run, line breaks included, into
        /// one space before trimming.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns the stored number, not the displayed text, so a price typed as text gives null
        /// and counts as no price.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if ((objCelula.Value.IsEmpty) || (!objCelula.Value.IsNumeric))
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Takes the first row whose measure text starts with BASE and has a number right of the
        /// measure column, whether or not that column has a finish label; the first such number is
        /// the cost. Width and depth stay unset, a BASE row without numbers is passed over, and
        /// null means no base row is added.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo,
            clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sRotulo = Normalizar(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (!sRotulo.StartsWith(cntRotulo_Base))
                {
                    continue;
                }

                for (int iColuna = (objCabecalho.Coluna_Medidas + 1); iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    double? vValor = Pegar_Numero(objPlanilha, iLinha, iColuna);

                    if (vValor == null)
                    {
                        continue;
                    }

                    clsLinha_Destino objRetorno = Montar_Linha(objContexto, sNome_Produto);

                    objRetorno.Tipo_Produto = cntTipo_Produto_Base;
                    objRetorno.Descricao_Acabamento = cntDescricao_Base;
                    objRetorno.Altura = cntAltura_Padrao;
                    objRetorno.Custo = vValor;

                    return objRetorno;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills only the fields base and table rows share; callers set product type, description,
        /// sizes and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino objRetorno = new clsLinha_Destino();

            objRetorno.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objRetorno.Fornecedor = objContexto.Nome_Fornecedor;
            objRetorno.Nome_Produto = sNome_Produto;
            objRetorno.Referencia_Fornecedor = sNome_Produto;
            objRetorno.Linha_Produto = cntLinha_Produto;
            objRetorno.Unidade = cntUnidade;

            return objRetorno;
        }

        /// <summary>
        /// Slashes split first, even inside an observation, so in '1,80 x 0,90 tampo vidro/laca'
        /// the piece 'laca' has no size and is dropped. A missing height leaves the group empty,
        /// which Converter_Metro_Centimetro turns into null.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> colRetorno = new List<clsMedida>();
            string[] aTextos = sTexto.Split(new char[] { '/' });

            foreach (string sTexto_Indice in aTextos)
            {
                Match objMatch = myRegex_Medida.Match(sTexto_Indice.Trim());

                if (!objMatch.Success)
                {
                    continue;
                }

                clsMedida objMedida = new clsMedida();

                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();

                colRetorno.Add(objMedida);
            }

            return colRetorno;
        }

        /// <summary>
        /// Example: 1,20 x 1,20 with label 'Vidro/Preto' and no observation gives 'BASE QUADRADA
        /// MADEIRA LAMINADA OU LACA BRILHO ACETINADO C/ TAMPO VIDRO PRETO'; the space left by the
        /// empty observation is trimmed away.
        /// </summary>
        private static string Montar_Descricao(clsMedida objMedida, string sRotulo)
        {
            string sFormato = ( ( objMedida.Largura == objMedida.Profundidade) ? cntFormato_Quadrada : cntFormato_Retangular);
            // Only the label's slashes become spaces; the fixed pieces, including 'C/', are added
            // afterwards and keep theirs.
            string sTexto_Limpo = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string sRetorno = cntPrefixo_Descricao + sFormato + cntSufixo_Base + cntMeio_Descricao + sTexto_Limpo + " " + objMedida.Observacao;

            return Regex.Replace(sRetorno, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Empty text, as from a missing height, fails to parse and gives null; otherwise comma or
        /// dot decimals are read as metres and rounded to whole centimetres, so '0,75' gives 75.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
            {
                return null;
            }

            return Math.Round(dValor * 100d);
        }

        /// <summary>
        /// Decomposes accented letters, drops the separated marks and uppercases; null or empty
        /// input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sInput = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cChar in sInput)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cChar) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                objBuilder.Append(cChar);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Header position and finish columns in left-to-right order; only the constructor assigns
        /// the list, so it is never null.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                this.Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Sizes in centimetres; Altura is null when the text has no height, and Observacao is the
        /// trimmed text after the size, empty when none.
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
