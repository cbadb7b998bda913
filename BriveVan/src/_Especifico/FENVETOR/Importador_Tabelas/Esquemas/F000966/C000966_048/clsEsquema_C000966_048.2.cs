/*
 * Reads a price spreadsheet and turns it into destination rows for dining tables and their bases.
 * Processar picks the sheet and finds every row holding a MEDIDAS label. Each such row starts a
 * block that reaches down to the row before the next label, and the non-empty cells right of the
 * label name that block's finish columns. Inside a block, a row whose measures cell starts with
 * BASE becomes a single base row. Any other row is split into measures, and each measure is
 * crossed with every finish column that holds a number and with every top that the finish label
 * yields. A missing sheet or header, or an unknown finish label, stops the import with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;
using BriveVan.Global;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_048
{
    public class clsEsquema_C000966_048 : IEsquema
    {
        /// <summary>
        /// Returned by Codigo and quoted in the error raised for an untranslated finish.
        /// </summary>
        public const string cntCodigo = "000966_048";

        /// <summary>
        /// Tried first, compared trimmed and without regard to case; Pegar_Planilha falls back to
        /// any sheet whose name contains FABRICA once accents are stripped.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// These labels are compared against Normalizar output, so they must stay upper case and
        /// without accents.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntRotulo_Base = "BASE";
        private const string cntRotulo_Marmore = "MARMORE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres used on every base row and on any measure that gives no third
        /// number.
        /// </summary>
        private const double cntAltura_Padrao = 75D;

        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrada = "QUADRADA";
        private const string cntBase = "BASE AÇO CARBONO LAQUEADO";
        /// <summary>
        /// The trailing space separates this prefix from each marble name that Pegar_Tampos
        /// appends.
        /// </summary>
        private const string cntTampo_Marmore = "TAMPO EM MÁRMORE ";

        /// <summary>
        /// Keys must equal the Normalizar output of a finish label (upper case, no accents, single
        /// spaces), because the lookup is an exact, case-sensitive match; values are the top text
        /// placed in the description.
        /// </summary>
        private static readonly Dictionary<string, string> myTampos = new Dictionary<string, string> {
            { "LACA / CRISTAL COMUM", "TAMPO LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "TAMPO LACA/CRISTAL CLEAR" },
            { "LAMINA 1", "TAMPO LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
        };

        /// <summary>
        /// Runs on the raw finish label, ignoring case and accepting mármore or marmore, singular
        /// or plural. The lazy lista group stops before an optional trailing word foto and anything
        /// after it, so "Tampo em mármores Branco / Cinza foto" gives lista "Branco / Cinza".
        /// </summary>
        private static readonly Regex myRegex_Marmores = new Regex(
            @"tampo\s+em\s+m[áa]rmores?\s+(?<lista>.+?)(?:\s+foto\b.*)?$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Finds a limit such as "ATÉ 1.80" (or ATE, in any case) in a base row's text; the number
        /// needs a decimal separator, so "ATÉ 2" does not match and no limit is added.
        /// </summary>
        private static readonly Regex myRegex_Limite_Base = new Regex(
            @"AT[ÉE]\s+(?<limite>\d+[.,]\d+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Matches one measure in metres, such as "1,60 x 0,90" or "1.60X0.90X0.75", with comma or
        /// dot decimals, an optional height and an optional mts or m; any text after that goes to
        /// observacao.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get {return cntCodigo;}
        }

        /// <summary>
        /// Output follows sheet order: blocks from top to bottom, then rows, then each measure of a
        /// row, then finish columns from left to right, then tops. The list can be empty when no
        /// row has a parseable measure or base with a numeric cost.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> colDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            List<clsCabecalho> colCabecalhos = Pegar_Cabecalhos(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (int iIndice = 0; iIndice < colCabecalhos.Count; iIndice++)
            {
                clsCabecalho objCabecalho = colCabecalhos[iIndice];
                // A block ends one row above the next header, or at the used range's last row;
                // with headers at indices 3 and 12, the first block covers rows 4 to 11.
                int iLinhaFinal = iIndice + 1 < colCabecalhos.Count ? colCabecalhos[iIndice + 1].Linha - 1 : objIntervalo.BottomRowIndex;

                for (int iLinha = objCabecalho.Linha + 1; iLinha <= iLinhaFinal; iLinha++)
                {
                    string sMedidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                    // Checked before measure parsing, since base text is not a measure and would
                    // otherwise be skipped; a null result means the row has no numeric cost and
                    // adds nothing.
                    if (Normalizar(sMedidas).StartsWith(cntRotulo_Base))
                    {
                        clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, iLinha, sMedidas, objContexto, sNome_Produto);
                        if (objBase != null)
                            colDestino.Add(objBase);

                        continue;
                    }

                    List<clsMedida> colMedidas = Pegar_Medidas(sMedidas);
                    // Rows whose measures cell holds no parseable measure, such as blank rows, add
                    // nothing.
                    if (colMedidas.Count == 0)
                        continue;

                    foreach (clsMedida objMedida in colMedidas)
                        foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                        {
                            // A missing or non-numeric cost skips this finish before Pegar_Tampos
                            // runs, so an untranslatable label only throws on rows where it
                            // carries a price.
                            double? iCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                            if (!iCusto.HasValue)
                                continue;

                            // A marble finish yields one row per listed marble, all sharing this
                            // cost; any other finish yields exactly one row.
                            foreach (string sTampo in Pegar_Tampos(objCabecalho, objAcabamento))
                            {
                                clsLinha_Destino objDestino = Montar_Linha(objContexto, sNome_Produto);
                                objDestino.Tipo_Produto = cntTipo_Produto;
                                objDestino.Descricao_Acabamento = Montar_Descricao(sTampo, objMedida);
                                objDestino.Largura = objMedida.Largura;
                                objDestino.Profundidade = objMedida.Profundidade;
                                objDestino.Altura = objMedida.Altura ?? cntAltura_Padrao;
                                objDestino.Custo = iCusto;
                                colDestino.Add(objDestino);
                            }
                        }
                }
            }

            return colDestino;
        }

        /// <summary>
        /// The exact-name pass runs through every sheet before the fallback pass, so an exactly
        /// named sheet wins even when an earlier sheet's name contains FABRICA.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;

            throw new Exception(string.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.",
                cntPlanilha_Origem));
        }

        /// <summary>
        /// Scans the used range row by row; only the first MEDIDAS cell in a row starts a header,
        /// because the break leaves the column loop after it. Every non-empty cell to its right in
        /// that row becomes a finish column, even across gaps. A header with no finish columns
        /// throws, and so does a sheet with no header. Messages add 1 to turn the zero-based row
        /// index into the row number a user sees.
        /// </summary>
        private static List<clsCabecalho> Pegar_Cabecalhos(Worksheet objPlanilha, CellRange objIntervalo)
        {
            List<clsCabecalho> colCabecalhos = new List<clsCabecalho>();

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sRotulo = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (sRotulo != cntRotulo_Medidas)
                        continue;

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    for (int iColunaAcabamento = iColuna + 1; iColunaAcabamento <= objIntervalo.RightColumnIndex; iColunaAcabamento++)
                    {
                        string sRotuloAcabamento = Pegar_Texto(objPlanilha, iLinha, iColunaAcabamento);
                        if (sRotuloAcabamento.Length == 0)
                            continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColunaAcabamento;
                        objAcabamento.Rotulo = sRotuloAcabamento;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception(string.Format("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\" da linha {0}.", iLinha + 1));

                    colCabecalhos.Add(objCabecalho);
                    break;
                }

            if (colCabecalhos.Count == 0)
                throw new Exception(string.Format("O cabeçalho \"{0}\" não foi encontrado na planilha de origem.", cntRotulo_Medidas));

            return colCabecalhos;
        }

        /// <summary>
        /// Takes the first non-empty, non-numeric cell in the used range's top row and drops
        /// everything from its first opening parenthesis, so "Mesa Alfa (x)" becomes "MESA ALFA"; a
        /// cell left empty by this is passed over.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                    continue;

                string sNome = Regex.Replace(Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna), @"\(.*$", string.Empty).Trim();
                if (sNome.Length > 0)
                    return sNome.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted display text and collapses whitespace runs, line breaks included,
        /// into one space, so label comparisons see a single trimmed line.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Text cells, even ones that look like numbers, return null in the same way empty cells
        /// do.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Labels containing MARMORE after normalization go through the marble regex, and such a
        /// label without the "tampo em mármore" pattern throws; blank entries between slashes are
        /// dropped. Every other label must be a key of myTampos.
        /// </summary>
        private static List<string> Pegar_Tampos(clsCabecalho objCabecalho, clsAcabamento objAcabamento)
        {
            List<string> colTampos = new List<string>();
            string sNormalizado = Normalizar(objAcabamento.Rotulo);

            if (sNormalizado.Contains(cntRotulo_Marmore))
            {
                Match objMatch = myRegex_Marmores.Match(objAcabamento.Rotulo);
                if (!objMatch.Success)
                    throw new Exception(string.Format("A lista de mármores não foi encontrada no rótulo \"{0}\" do bloco da linha {1}.", objAcabamento.Rotulo, objCabecalho.Linha + 1));

                foreach (string sMarmore in objMatch.Groups["lista"].Value.Split('/'))
                    if (sMarmore.Trim().Length > 0)
                        colTampos.Add(cntTampo_Marmore + sMarmore.Trim());

                return colTampos;
            }

            if (!myTampos.ContainsKey(sNormalizado))
                throw new Exception(string.Format("O acabamento \"{0}\" do bloco da linha {1} não está na tabela de tradução do esquema {2}.", objAcabamento.Rotulo, objCabecalho.Linha + 1, cntCodigo));

            colTampos.Add(myTampos[sNormalizado]);
            return colTampos;
        }

        /// <summary>
        /// Cost is the first numeric cell right of the measures column, whichever finish column it
        /// sits in. A limit of "1.80" is written as "1,80", giving "BASE AÇO CARBONO LAQUEADO, PARA
        /// MESAS ATÉ 1,80 M". Width and depth stay unset on base rows.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha, string sTexto, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            double? iCusto = null;
            for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex && !iCusto.HasValue; iColuna++)
                iCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

            if (!iCusto.HasValue)
                return null;

            string sDescricao = cntBase;
            Match objMatch = myRegex_Limite_Base.Match(sTexto);
            if (objMatch.Success)
                sDescricao = sDescricao + ", PARA MESAS ATÉ " + objMatch.Groups["limite"].Value.Replace('.', ',') + " M";

            clsLinha_Destino objDestino = Montar_Linha(objContexto, sNome_Produto);
            objDestino.Tipo_Produto = cntTipo_Produto_Base;
            objDestino.Descricao_Acabamento = sDescricao;
            objDestino.Altura = cntAltura_Padrao;
            objDestino.Custo = iCusto;
            return objDestino;
        }

        /// <summary>
        /// Fills the fields shared by every output row; the product name also serves as the
        /// supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino objDestino = new clsLinha_Destino();
            objDestino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objDestino.Fornecedor = objContexto.Nome_Fornecedor;
            objDestino.Nome_Produto = sNome_Produto;
            objDestino.Referencia_Fornecedor = sNome_Produto;
            objDestino.Linha_Produto = cntLinha_Produto;
            objDestino.Unidade = cntUnidade;
            return objDestino;
        }

        /// <summary>
        /// Splitting on slashes lets one cell list several sizes, so "1,60 x 0,90 / 1,80 x 0,90"
        /// gives two measures, and pieces the regex rejects are dropped silently. Parentheses in
        /// the note become spaces and the note is trimmed.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> colMedidas = new List<clsMedida>();

            foreach (string sMedida in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sMedida.Trim());
                if (!objMatch.Success)
                    continue;

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = Regex.Replace(objMatch.Groups["observacao"].Value, @"[()]", " ").Trim();
                colMedidas.Add(objMedida);
            }

            return colMedidas;
        }

        /// <summary>
        /// Equal width and depth, such as 120 and 120, mark the table as square, and anything else
        /// as rectangular. An empty note leaves a trailing space that the collapse and trim remove,
        /// and the whole text is upper-cased, marble names included.
        /// </summary>
        private static string Montar_Descricao(string sTampo, clsMedida objMedida)
        {
            string sFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;
            string sDescricao = sFormato + ", " + cntBase + ", " + sTampo + " " + objMedida.Observacao;
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Converts metres to whole centimetres: "1,60" becomes "1.60", parses as 1.6 and gives
        /// 160. An empty group, as for a missing height, fails to parse and yields null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double iValor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out iValor))
                return null;

            return Math.Round(iValor * 100D);
        }

        /// <summary>
        /// Decomposes the text, drops combining marks and recomposes it, so "Mármore" becomes
        /// "MARMORE"; null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objLimpo = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objLimpo.Append(cCaractere);

            return objLimpo.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// One header block: its row, its measures column and the finish columns found to its
        /// right.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha {get; set;}
            public int Coluna_Medidas {get; set;}
            public List<clsAcabamento> Acabamentos {get; private set;}

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna {get; set;}
            public string Rotulo {get; set;}
        }

        private class clsMedida
        {
            public double? Largura {get; set;}
            public double? Profundidade {get; set;}
            public double? Altura {get; set;}
            public string Observacao {get; set;}
        }
    }
}
