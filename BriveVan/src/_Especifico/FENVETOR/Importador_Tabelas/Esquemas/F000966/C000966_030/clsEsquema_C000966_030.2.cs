/*
 * Turns a dining-table price sheet into destination lines. It finds the source worksheet and
 * locates the header row by its MEDIDAS cell; every labeled cell to the right of that cell becomes
 * a finish column. The product name comes from the first text cell of the top used row. An
 * optional base row yields one line first. Then each row below the header is split into one or
 * more measures, and each measure is paired with each finish that has a numeric price, giving one
 * line per pair. Sizes are multiplied by 100, and a missing height falls back to 75.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_030
{
    public class clsEsquema_C000966_030 : BriveVan._Especifico.FENVETOR.Importador_Tabelas.IEsquema
    {
        public const string cntCodigo = "000966_030";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntRotulo_Base = "BASE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height given to the base line and to any table line whose measure has no height; it is
        /// on the same scale as the converted measures.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrada = "QUADRADA";
        /// <summary>
        /// A table description is built as prefix, QUADRADA or RETANGULAR, suffix, middle text,
        /// finish label and observation, in that order.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE ";
        private const string cntSufixo_Base = " MADEIRA LAMINADA OU LACA BRILHO ACETINADO";
        private const string cntMeio_Descricao = " C/ TAMPO ";
        private const string cntDescricao_Base = "BASE RETANGULAR MADEIRA LAMINADA OU LACA BRILHO ACETINADO";
        /// <summary>
        /// Reads one measure as width X depth, then an optional height, an optional m or mts unit,
        /// and any trailing text as the observation. "1,60 x 0,90 x 0,75 m vidro" captures 1,60,
        /// 0,90, 0,75 and "vidro". The X before the height is optional, so any number after the
        /// depth is taken as height: "1,60 x 0,90 0,75" reads 0,75 as the height.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        /// <summary>
        /// Where the header was found: the row and column of the MEDIDAS cell, plus the finish
        /// columns to its right in column order.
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

        /// <summary>
        /// A finish column: its index, and the label read from the header row, which goes into the
        /// description.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One parsed measure, with each size already multiplied by 100 and null when its regex
        /// group was absent.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }

        #region IEsquema

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Sheet, header and product name are resolved before any line is built. Each of these
        /// lookups throws when its part is absent, so such a sheet produces an exception rather
        /// than a partial list.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myResultado = new List<clsLinha_Destino>();

            Worksheet mySheet_Origem = Pegar_Planilha(objOrigem);
            CellRange myRange = mySheet_Origem.GetUsedRange();
            clsCabecalho myCabecalho = Pegar_Cabecalho(mySheet_Origem, myRange);
            string myNome_Produto = Pegar_Nome_Produto(mySheet_Origem, myRange);

            // The base line, when one is found, is placed first in the result.
            clsLinha_Destino myBase = Montar_Linha_Base(mySheet_Origem, myRange, myCabecalho, objContexto, myNome_Produto);
            if (myBase != null)
                myResultado.Add(myBase);

            // Only rows below the header are read. A BASE row here yields no measure, because the
            // regex needs a leading number, so it is never built twice.
            for (int myIndex_Linha = myCabecalho.Linha + 1; myIndex_Linha <= myRange.BottomRowIndex; myIndex_Linha++)
            {
                // A cell "1,60x0,90 / 1,80x0,90" gives two measures; with three finish columns of
                // which two hold numbers, the row yields four lines.
                List<clsMedida> myMedidas = Pegar_Medidas(Pegar_Texto(mySheet_Origem, myIndex_Linha, myCabecalho.Coluna_Medidas));
                if (myMedidas.Count == 0)
                    continue;

                foreach (clsMedida myMedida in myMedidas)
                {
                    foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                    {
                        // An empty or text price cell gives null, which drops that finish for this
                        // row only.
                        double? myCusto = Pegar_Numero(mySheet_Origem, myIndex_Linha, myAcabamento.Coluna);
                        if (myCusto == null)
                            continue;

                        clsLinha_Destino myLinha = Montar_Linha(objContexto, myNome_Produto);
                        myLinha.Tipo_Produto = cntTipo_Produto;
                        myLinha.Descricao_Acabamento = Montar_Descricao(myMedida, myAcabamento.Rotulo);
                        myLinha.Largura = myMedida.Largura;
                        myLinha.Profundidade = myMedida.Profundidade;
                        // The height from the cell wins; 75 applies only when the measure had
                        // none.
                        myLinha.Altura = myMedida.Altura ?? cntAltura_Padrao;
                        myLinha.Custo = myCusto;
                        myResultado.Add(myLinha);
                    }
                }
            }

            return myResultado;
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// First pass: the first sheet whose trimmed name equals the expected name, ignoring case.
        /// Second pass: the first sheet whose name, with accents removed and upper-cased, contains
        /// FABRICA. Throws when neither pass finds a sheet.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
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
        /// Scans row by row, left to right, and stops at the first cell whose normalized text is
        /// exactly MEDIDAS, so "Medidas" matches but "Medidas (m)" does not. Every non-empty cell
        /// after it in that row becomes a finish; blank cells are skipped without ending the scan.
        /// Throws when the header has no finish or no such cell exists.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int myIndex_Linha = objIntervalo.TopRowIndex; myIndex_Linha <= objIntervalo.BottomRowIndex; myIndex_Linha++)
            {
                for (int myIndex_Coluna = objIntervalo.LeftColumnIndex; myIndex_Coluna <= objIntervalo.RightColumnIndex; myIndex_Coluna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, myIndex_Linha, myIndex_Coluna)) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho myCabecalho = new clsCabecalho();
                    myCabecalho.Linha = myIndex_Linha;
                    myCabecalho.Coluna_Medidas = myIndex_Coluna;

                    for (int myIndex_Coluna_Acabamento = myIndex_Coluna + 1; myIndex_Coluna_Acabamento <= objIntervalo.RightColumnIndex; myIndex_Coluna_Acabamento++)
                    {
                        string myRotulo = Pegar_Texto(objPlanilha, myIndex_Linha, myIndex_Coluna_Acabamento);
                        if (myRotulo.Length == 0)
                            continue;

                        clsAcabamento myAcabamento = new clsAcabamento
                        {
                            Coluna = myIndex_Coluna_Acabamento,
                            Rotulo = myRotulo
                        };

                        myCabecalho.Acabamentos.Add(myAcabamento);
                    }

                    if (myCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return myCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Only the top row of the used range is searched. Empty and numeric cells are skipped, and
        /// the first remaining text is upper-cased. Throws when the row holds no text.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int myIndex_Coluna = objIntervalo.LeftColumnIndex; myIndex_Coluna <= objIntervalo.RightColumnIndex; myIndex_Coluna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, myIndex_Coluna];
                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric)
                    continue;

                string myTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, myIndex_Coluna);
                if (myTexto.Length > 0)
                    return myTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the displayed text, so numbers come back formatted as shown. Runs of whitespace,
        /// line breaks included, collapse to one space. An empty cell gives an empty string, not
        /// null.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns a value only for numeric cells; a price stored as text gives null, which callers
        /// treat as no price.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
                return null;

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Scans from the top of the used range, not from the header, for the first row whose
        /// measure-column text, normalized, starts with BASE and that holds a numeric cell to the
        /// right of that column. The first such number is the cost. The line gets no width or
        /// depth, a fixed description and height 75. Returns null when no such row exists.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            for (int myIndex_Linha = objIntervalo.TopRowIndex; myIndex_Linha <= objIntervalo.BottomRowIndex; myIndex_Linha++)
            {
                if (!Normalizar(Pegar_Texto(objPlanilha, myIndex_Linha, objCabecalho.Coluna_Medidas)).StartsWith(cntRotulo_Base))
                    continue;

                for (int myIndex_Coluna = objCabecalho.Coluna_Medidas + 1; myIndex_Coluna <= objIntervalo.RightColumnIndex; myIndex_Coluna++)
                {
                    double? myCusto = Pegar_Numero(objPlanilha, myIndex_Linha, myIndex_Coluna);
                    if (myCusto == null)
                        continue;

                    clsLinha_Destino myBase = Montar_Linha(objContexto, sNome_Produto);
                    myBase.Tipo_Produto = cntTipo_Produto_Base;
                    myBase.Descricao_Acabamento = cntDescricao_Base;
                    myBase.Altura = cntAltura_Padrao;
                    myBase.Custo = myCusto;
                    return myBase;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills the fields shared by the base line and the table lines: supplier data from the
        /// context, the product name also used as supplier reference, and the fixed product line
        /// and unit.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino myLinha = new clsLinha_Destino();
            myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            myLinha.Fornecedor = objContexto.Nome_Fornecedor;
            myLinha.Nome_Produto = sNome_Produto;
            myLinha.Referencia_Fornecedor = sNome_Produto;
            myLinha.Linha_Produto = cntLinha_Produto;
            myLinha.Unidade = cntUnidade;
            return myLinha;
        }

        /// <summary>
        /// Each part between slashes is parsed on its own, and parts that don't match are dropped,
        /// so an empty or text-only cell gives an empty list. "1,60x0,90 m" gives width 160, depth
        /// 90, no height and an empty observation.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> myMedidas = new List<clsMedida>();

            string[] myPedacos = sTexto.Split('/');
            foreach (string myPedaco in myPedacos)
            {
                Match myMatch = myRegex_Medida.Match(myPedaco.Trim());
                if (!myMatch.Success)
                    continue;

                clsMedida myMedida = new clsMedida();
                myMedida.Largura = Converter_Metro_Centimetro(myMatch.Groups["largura"].Value);
                myMedida.Profundidade = Converter_Metro_Centimetro(myMatch.Groups["profundidade"].Value);
                myMedida.Altura = Converter_Metro_Centimetro(myMatch.Groups["altura"].Value);
                myMedida.Observacao = myMatch.Groups["observacao"].Value.Trim();
                myMedidas.Add(myMedida);
            }

            return myMedidas;
        }

        private static string Montar_Descricao(clsMedida objMedida, string sRotulo)
        {
            // Equal width and depth make the top QUADRADA; any other pair makes it RETANGULAR.
            string myFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;
            // Slashes in the finish label become spaces: "Vidro / Branco" becomes "Vidro Branco".
            string myRotulo = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string myDescricao = cntPrefixo_Descricao + myFormato + cntSufixo_Base + cntMeio_Descricao + myRotulo + " " + objMedida.Observacao;

            // Collapsing whitespace removes the double space left by an empty observation before
            // the text is trimmed and upper-cased.
            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Commas become dots, so either decimal mark parses under the invariant culture. The value
        /// is then multiplied by 100 and rounded; Math.Round sends midpoints to the even number.
        /// "0,9" gives 90, and an empty group fails to parse and gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myValor;
            if (!double.TryParse(sValor.Replace(',', '.'), System.Globalization.NumberStyles.Any,
                System.Globalization.CultureInfo.InvariantCulture, out myValor))
                return null;

            return Math.Round(myValor * 100);
        }

        /// <summary>
        /// Decomposes the text so that accents become separate marks, drops those marks, then
        /// recomposes and upper-cases it. "Fábrica" becomes "FABRICA", and null or empty input
        /// gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string myNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myStringBuilder = new StringBuilder();

            foreach (char myCaractere in myNormalizado)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(myCaractere) == System.Globalization.UnicodeCategory.NonSpacingMark)
                    continue;

                myStringBuilder.Append(myCaractere);
            }

            return myStringBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        #endregion
    }
}
