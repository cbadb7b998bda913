/*
 * Reads a dining-table price sheet with no base line. It locates the source worksheet, the MEDIDAS
 * header with its finish columns, and the product name in the top row. Then it walks each row
 * under the header, pairing every measure in the measure cell with each finish that holds a
 * numeric price. Each pair becomes one destination line whose fields are set inline. The measure
 * pattern accepts a height without an X only when that height is written with a decimal mark.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_031
{
    public class clsEsquema_C000966_031 : BriveVan._Especifico.FENVETOR.Importador_Tabelas.IEsquema
    {
        public const string cntCodigo = "000966_031";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Each description begins with this prefix, followed by QUADRADO or RETANGULAR, then the
        /// finish label and the observation.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO ";
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrado = "QUADRADO";
        /// <summary>
        /// Height used when a measure carries none; it is on the same scale as the converted sizes.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// The height needs either an X before it or must be a number with a decimal mark. So "1,60
        /// x 0,90 0,75" reads height 0,75, while "1,60 x 0,90 2 lugares" leaves the height empty
        /// and keeps "2 lugares" as the observation.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:(?:\s*[Xx]\s*|\s+(?=\d+[.,]\d))(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        /// <summary>
        /// Position of the MEDIDAS cell and the finish columns found to its right in the same row.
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
        /// A finish column index and its header label.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One parsed measure, with sizes multiplied by 100 and null where the group was absent.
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
        /// The sheet, header and product-name lookups throw when their part is missing. A valid
        /// header with no parsable rows below it gives an empty list.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myResultado = new List<clsLinha_Destino>();

            Worksheet mySheet_Origem = Pegar_Planilha(objOrigem);
            CellRange myRange = mySheet_Origem.GetUsedRange();
            clsCabecalho myCabecalho = Pegar_Cabecalho(mySheet_Origem, myRange);
            string myNome_Produto = Pegar_Nome_Produto(mySheet_Origem, myRange);

            // Rows above and at the header are never read as data.
            for (int myIndex_Linha = myCabecalho.Linha + 1; myIndex_Linha <= myRange.BottomRowIndex; myIndex_Linha++)
            {
                // Rows whose measure cell doesn't start with a number give no measures and are
                // skipped.
                List<clsMedida> myMedidas = Pegar_Medidas(Pegar_Texto(mySheet_Origem, myIndex_Linha, myCabecalho.Coluna_Medidas));
                if (myMedidas.Count == 0)
                    continue;

                foreach (clsMedida myMedida in myMedidas)
                {
                    foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                    {
                        // A finish whose cell is empty or text is skipped for this row only.
                        double? myCusto = Pegar_Numero(mySheet_Origem, myIndex_Linha, myAcabamento.Coluna);
                        if (myCusto == null)
                            continue;

                        // The product name serves as both name and supplier reference, and the
                        // height falls back to 75 when the measure has none.
                        clsLinha_Destino myLinha = new clsLinha_Destino();
                        myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        myLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        myLinha.Tipo_Produto = cntTipo_Produto;
                        myLinha.Nome_Produto = myNome_Produto;
                        myLinha.Descricao_Acabamento = Montar_Descricao(myMedida, myAcabamento.Rotulo);
                        myLinha.Largura = myMedida.Largura;
                        myLinha.Profundidade = myMedida.Profundidade;
                        myLinha.Altura = myMedida.Altura ?? cntAltura_Padrao;
                        myLinha.Referencia_Fornecedor = myNome_Produto;
                        myLinha.Linha_Produto = cntLinha_Produto;
                        myLinha.Custo = myCusto;
                        myLinha.Unidade = cntUnidade;
                        myResultado.Add(myLinha);
                    }
                }
            }

            return myResultado;
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// First pass: the first sheet whose trimmed name equals the expected one, ignoring case.
        /// Second pass: the first sheet whose accent-free, upper-cased name contains FABRICA.
        /// Throws otherwise.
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
        /// Stops at the first cell, row by row, whose normalized text equals MEDIDAS. Each
        /// non-empty cell to its right in that row becomes a finish. Throws if there is no finish
        /// or no header.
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
        /// Returns the first non-empty, non-numeric text in the top used row, upper-cased; throws
        /// if there is none.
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
        /// Reads the displayed text, with whitespace runs collapsed to one space and the result
        /// trimmed; an empty cell gives an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Null for empty or non-numeric cells, including prices typed as text.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
                return null;

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Splits on slashes and parses each part; "1,20x1,20 / 1,40x1,40" gives measures 120x120
        /// and 140x140, and parts that don't match are dropped.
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
            // Width 120 and depth 120 with label "Vidro" and no observation give "BASE AÇO INOX C/
            // TAMPO QUADRADO VIDRO".
            string myFormato = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrado : cntFormato_Retangular;
            // Slashes in the label become spaces so that a multi-part finish reads as one phrase.
            string myRotulo = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string myDescricao = cntPrefixo_Descricao + myFormato + " " + myRotulo + " " + objMedida.Observacao;

            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// A comma or a dot as decimal mark gives the same result; the value times 100 is rounded
        /// half to even, and an empty group gives null.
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
        /// Removes accents by decomposing the text and dropping non-spacing marks, then upper-cases
        /// it, so "Fábrica" matches FABRICA.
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
