/*
 * Reads a supplier's factory price sheet from a DevExpress workbook and turns each priced cell
 * into destination rows for dining tables and their bases. Processar finds the sheet, finds every
 * "MEDIDAS" header row with its finish columns to the right, and reads the product name from the
 * top used row. It then walks the rows of each block up to the next header. A row whose
 * measurement text starts with BASE yields at most one base row. Other rows are split into
 * measurements, and each measurement is crossed with every finish column that holds a number and
 * with every top name that finish expands to. Normalizar strips accents and upper-cases text, so
 * label comparisons ignore both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_048
{
    public class clsEsquema_C000966_048 : IEsquema
    {
        public const String cntCodigo = "000966_048";

        private const String cntPlanilha_Origem = "PreçosFabrica";
        private const String cntRotulo_Medidas = "MEDIDAS";
        private const String cntRotulo_Base = "BASE";
        private const String cntRotulo_Marmore = "MARMORE";
        private const String cntTipo_Produto = "MESA JANTAR";
        private const String cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const String cntLinha_Produto = "FENVETOR";
        private const String cntUnidade = "UN";
        private const Double cntAltura_Padrao = 75D;
        private const String cntFormato_Retangular = "RETANGULAR";
        private const String cntFormato_Quadrada = "QUADRADA";
        private const String cntBase = "BASE AÇO CARBONO LAQUEADO";
        private const String cntTampo_Marmore = "TAMPO EM MÁRMORE ";

        /// <summary>
        /// Keys are in normalized form (upper case, no accents) because Pegar_Tampos looks them up
        /// with Normalizar(label); a key written with accents or lower case would never match.
        /// </summary>
        private static readonly Dictionary<String, String> myTampos = new Dictionary<String, String>() { { "LACA / CRISTAL COMUM", "TAMPO LACA/CRISTAL COMUM" }, { "LACA / CRISTAL CLEAR", "TAMPO LACA/CRISTAL CLEAR" }, { "LAMINA 1", "TAMPO LÂMINA 1" }, { "LAMINA 2 OU DEMOLICAO", "TAMPO LÂMINA 2 OU DEMOLIÇÃO" } };
        /// <summary>
        /// Captures the marble list after "tampo em mármore(s)" and stops lazily before an optional
        /// trailing word "foto" and whatever follows it; for "Tampo em mármores Nero/Branco foto
        /// abaixo", lista is "Nero/Branco".
        /// </summary>
        private static readonly Regex myRegex_Marmores = new Regex("tampo\\s+em\\s+m[áa]rmores?\\s+(?<lista>.+?)(?:\\s+foto\\b.*)?$", RegexOptions.IgnoreCase);
        /// <summary>
        /// Requires a decimal separator after ATÉ/ATE, so "até 1,80" gives limite "1,80", but "até
        /// 2" does not match and the limit is omitted.
        /// </summary>
        private static readonly Regex myRegex_Limite_Base = new Regex("AT[ÉE]\\s+(?<limite>\\d+[.,]\\d+)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches "width x depth [x height] [m|mts] remark" from the start of the text, with X or
        /// x as the separator; for "1,80 x 0,90 (tampo inteiro)", largura is "1,80", profundidade
        /// is "0,90" and observacao is "(tampo inteiro)".
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex("^(?<largura>\\d+(?:[.,]\\d+)?)\\s*[Xx]\\s*(?<profundidade>\\d+(?:[.,]\\d+)?)(?:\\s*[Xx]?\\s*(?<altura>\\d+(?:[.,]\\d+)?))?\\s*(?:mts|m)?\\b\\s*(?<observacao>.*)$");

        public String Codigo { get { return cntCodigo; } }

        /// <summary>
        /// Output follows sheet order: block, then row, measurement, finish column and top name. A
        /// missing sheet, header, product name, marble list or finish translation throws instead of
        /// returning partial results.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lisRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            List<clsCabecalho> lisCabecalhos = Pegar_Cabecalhos(objPlanilha, objIntervalo);
            String sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            for (Int32 i = 0; i < lisCabecalhos.Count; i++)
            {
                clsCabecalho objCabecalho = lisCabecalhos[i];

                // A block ends on the row before the next header, or on the last used row for the
                // final block; with headers on rows 3 and 12, the first block covers rows 4 to 11.
                Int32 iUltima_Linha = i + 1 < lisCabecalhos.Count ? lisCabecalhos[i + 1].Linha - 1 : objIntervalo.BottomRowIndex;

                for (Int32 iLinha = objCabecalho.Linha + 1; iLinha <= iUltima_Linha; iLinha++)
                {
                    String sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                    // Base rows are checked before measurement parsing, so their text never
                    // reaches the measurement regex.
                    if (Normalizar(sTexto).StartsWith(cntRotulo_Base))
                    {
                        clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, iLinha, sTexto, objContexto, sNome_Produto);
                        if (objLinha_Base != null) lisRetorno.Add(objLinha_Base);
                        continue;
                    }

                    List<clsMedida> lisMedidas = Pegar_Medidas(sTexto);
                    // Rows with no parseable measurement, such as blanks, notes or subtitles, are
                    // skipped without error.
                    if (lisMedidas.Count == 0) continue;

                    foreach (clsMedida objMedida in lisMedidas)
                        foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                        {
                            // The cost cell depends only on row and finish column, so every
                            // measurement split from one row gets the same price; empty or
                            // non-numeric cells skip that finish.
                            Nullable<Double> dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                            if (!dblCusto.HasValue) continue;

                            foreach (String sTampo in Pegar_Tampos(objCabecalho, objAcabamento))
                            {
                                clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);
                                objLinha.Tipo_Produto = cntTipo_Produto;
                                objLinha.Descricao_Acabamento = Montar_Descricao(sTampo, objMedida);
                                objLinha.Largura = objMedida.Largura;
                                objLinha.Profundidade = objMedida.Profundidade;
                                // When the text carries no height, the row gets the default of 75
                                // cm.
                                objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                                objLinha.Custo = dblCusto;

                                lisRetorno.Add(objLinha);
                            }
                        }
                }
            }

            return lisRetorno;
        }

        /// <summary>
        /// First looks for an exact trimmed name, ignoring case, then for any sheet whose
        /// accent-stripped upper-case name contains FABRICA; the first sheet in workbook order
        /// wins.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans every used cell row by row. A cell that normalizes to MEDIDAS starts a header, and
        /// every non-blank cell to its right on that row, up to the right edge, becomes a finish
        /// column, so gaps between columns are allowed.
        /// </summary>
        private static List<clsCabecalho> Pegar_Cabecalhos(Worksheet objPlanilha, CellRange objIntervalo)
        {
            List<clsCabecalho> lisRetorno = new List<clsCabecalho>();

            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (Normalizar(sTexto) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    for (Int32 iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        String sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                        throw new Exception(String.Format("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\" da linha {0}.", iLinha + 1));

                    lisRetorno.Add(objCabecalho);
                    // Only the first MEDIDAS cell of a row starts a block; any later cell on that
                    // row has already been taken as a finish column.
                    break;
                }
            }

            if (lisRetorno.Count == 0) throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");

            return lisRetorno;
        }

        /// <summary>
        /// Takes the first non-empty, non-numeric cell of the top used row and cuts everything from
        /// the first "(". "Mesa Aurora (tabela)" becomes "MESA AURORA". If the cut leaves nothing,
        /// the next cell is tried.
        /// </summary>
        private static String Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                String sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                String sNome = Regex.Replace(sTexto, @"\(.*$", "").Trim();
                if (sNome.Length > 0) return sNome.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return String.Empty;

            // Uses the formatted text as displayed and collapses whitespace runs, including line
            // breaks, into single spaces, so multi-line labels compare as one line.
            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        private static Nullable<Double> Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only true numeric values count; a price stored as text returns null and is treated
            // as no price.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// A label containing MARMORE expands into one top per slash-separated name, so "Nero /
        /// Carrara" gives "TAMPO EM MÁRMORE Nero" and "TAMPO EM MÁRMORE Carrara". Any other label
        /// must be in myTampos after normalization, or an exception is thrown.
        /// </summary>
        private static List<String> Pegar_Tampos(clsCabecalho objCabecalho, clsAcabamento objAcabamento)
        {
            List<String> lisRetorno = new List<String>();

            String sRotulo = Normalizar(objAcabamento.Rotulo);

            if (sRotulo.Contains(cntRotulo_Marmore))
            {
                // The regex runs on the raw label, with IgnoreCase and [áa], while the check above
                // uses the normalized label. A label that mentions MARMORE without the "tampo em
                // mármore" phrase therefore throws.
                Match objMatch = myRegex_Marmores.Match(objAcabamento.Rotulo);

                if (!objMatch.Success) throw new Exception(String.Format("A lista de mármores não foi encontrada no rótulo \"{0}\" do bloco da linha {1}.", objAcabamento.Rotulo, objCabecalho.Linha + 1));

                foreach (String sMarmore in objMatch.Groups["lista"].Value.Split('/'))
                    if (sMarmore.Trim().Length > 0)
                        lisRetorno.Add(cntTampo_Marmore + sMarmore.Trim());

                return lisRetorno;
            }

            if (!myTampos.ContainsKey(sRotulo))
                throw new Exception(String.Format("O acabamento \"{0}\" do bloco da linha {1} não está na tabela de tradução do esquema {2}.", objAcabamento.Rotulo, objCabecalho.Linha + 1, cntCodigo));

            lisRetorno.Add(myTampos[sRotulo]);

            return lisRetorno;
        }

        /// <summary>
        /// The cost is the first numeric cell to the right of the measurement column, whatever
        /// finish header sits above it. No cost returns null, and the caller drops the row. Width
        /// and depth stay unset.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, Int32 iLinha, String sTexto, clsEsquema_Contexto objContexto, String sNome_Produto)
        {
            Nullable<Double> dblCusto = null;

            for (Int32 iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex && !dblCusto.HasValue; iColuna++)
                dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

            if (!dblCusto.HasValue) return null;

            String sDescricao = cntBase;

            Match objMatch = myRegex_Limite_Base.Match(sTexto);
            if(objMatch.Success)
                sDescricao += ", PARA MESAS ATÉ " + objMatch.Groups["limite"].Value.Replace('.', ',') + " M";

            clsLinha_Destino objRetorno = Montar_Linha(objContexto, sNome_Produto);
            objRetorno.Tipo_Produto = cntTipo_Produto_Base;
            objRetorno.Descricao_Acabamento = sDescricao;
            objRetorno.Altura = cntAltura_Padrao;
            objRetorno.Custo = dblCusto;

            return objRetorno;
        }

        /// <summary>
        /// Fills the fields shared by table rows and base rows; the product name also serves as the
        /// supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, String sNome_Produto)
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
        /// Each slash-separated piece is a separate measurement, so "1,60x0,90 / 1,80x0,90" yields
        /// two; pieces that do not match are dropped.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(String sTexto)
        {
            List<clsMedida> lisRetorno = new List<clsMedida>();

            foreach (String sValor in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sValor.Trim());
                if (!objMatch.Success) continue;

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                // An absent height leaves the group empty, TryParse fails, and Altura becomes
                // null, which triggers the 75 cm default later.
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                // Parentheses in the remark become spaces, so "(tampo inteiro)" is kept as "tampo
                // inteiro".
                objMedida.Observacao = Regex.Replace(objMatch.Groups["observacao"].Value, @"[()]", " ").Trim();

                lisRetorno.Add(objMedida);
            }

            return lisRetorno;
        }

        /// <summary>
        /// The table is square when width equals depth after conversion to centimeters. For 120 x
        /// 120 with "TAMPO LÂMINA 1" the result is "QUADRADA, BASE AÇO CARBONO LAQUEADO, TAMPO
        /// LÂMINA 1". Collapsing whitespace removes the trailing space when the remark is empty.
        /// </summary>
        private static String Montar_Descricao(String sTampo, clsMedida objMedida)
        {
            String sFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;

            return Regex.Replace($"{sFormato}, {cntBase}, {sTampo} {objMedida.Observacao}", @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Reads the value as meters and returns whole centimeters: "1,80" becomes "1.80", which
        /// parses to 1.8 and gives 180. Empty or unparseable text returns null.
        /// </summary>
        private static Nullable<Double> Converter_Metro_Centimetro(String sValor)
        {
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out Double dblValor)) return null;

            return Math.Round(dblValor * 100D);
        }

        /// <summary>
        /// FormD splits accented letters into a base letter plus combining marks, the marks are
        /// dropped, and the result is recomposed and upper-cased, so "Mármore" becomes "MARMORE";
        /// null or empty input gives an empty string.
        /// </summary>
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return String.Empty;

            String sFormatado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (Char cCaractere in sFormatado)
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cCaractere);

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Holds one block header: the zero-based row, the column of the MEDIDAS cell, and its
        /// finish columns from left to right.
        /// </summary>
        private class clsCabecalho
        {
            public Int32 Linha { get; set; }
            public Int32 Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// Holds one finish column and its label text exactly as displayed, which Pegar_Tampos
        /// translates into top names.
        /// </summary>
        private class clsAcabamento
        {
            public Int32 Coluna { get; set; }
            public String Rotulo { get; set; }
        }

        /// <summary>
        /// Holds values in centimeters; Altura is null when the text has no height, and Observacao
        /// is the remark without parentheses.
        /// </summary>
        private class clsMedida
        {
            public Nullable<Double> Largura { get; set; }
            public Nullable<Double> Profundidade { get; set; }
            public Nullable<Double> Altura { get; set; }
            public String Observacao { get; set; }
        }
    }
}
