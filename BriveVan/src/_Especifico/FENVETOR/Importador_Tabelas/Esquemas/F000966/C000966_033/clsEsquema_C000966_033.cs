/*
 * Reads a factory price sheet laid out as a table under a MEDIDAS header and turns it into one
 * destination row for each size and priced finish. Pegar_Cabecalho finds the first cell reading
 * MEDIDAS and records every non-empty cell to its right in that row as a finish column. Processar
 * then reads only the rows below that header, taking the size text from the MEDIDAS column and a
 * price from each finish column. Finish labels are translated through this schema's own table. A
 * missing sheet, header, finish column or translation throws and stops the import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_033
{
    public class clsEsquema_C000966_033 : IEsquema
    {

        public const string cntCodigo = "000966_033";

        /// <summary>
        /// Exact sheet name, tried first with the sheet name trimmed and case ignored;
        /// Pegar_Planilha falls back to any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Compared with the cell text after Normalizar, so "Medidas" also matches, but a cell
        /// holding more words than this does not.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres used when a size has no third dimension; it is not multiplied by
        /// 100 like parsed values.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Keys are header labels after whitespace collapse and Normalizar. Only these four labels
        /// are accepted, and any other finish header with a price under it makes Montar_Descricao
        /// throw.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA C/ CRISTAL COMUM, DETALHE LÂMINA STEEL" },
            { "LACA / CRISTAL CLEAR", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA C/ CRISTAL CLEAR, DETALHE LÂMINA STEEL" },
            { "LAMINA 1", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA / LÂMINA 1, DETALHE LÂMINA STEEL" },
            { "LAMINA 2", "BASE E TAMPO LÂMINAS NATURAIS DE MADEIRA / LÂMINA 2, DETALHE LÂMINA STEEL" }
        };

        /// <summary>
        /// A height needs either an X or whitespace followed by a decimal number. "1,80 x 0,90
        /// 0,75" gives height 75 cm, while "1,80 x 0,90 8 LUGARES" keeps height null and the
        /// observation "8 LUGARES". The \b after the optional mts or m unit keeps the m of a
        /// following word out of the unit.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:(?:\s*[Xx]\s*|\s+(?=\d+[.,]\d))(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// A row with two sizes and three priced finish columns yields six lines, because each size
        /// is paired with every priced finish.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {

            List<clsLinha_Destino> oLista_Destino = new List<clsLinha_Destino>();

            Worksheet oPlanilha = Pegar_Planilha(objOrigem);
            CellRange oIntervalo = oPlanilha.GetUsedRange();

            clsCabecalho oCabecalho = Pegar_Cabecalho(oPlanilha, oIntervalo);
            string sProduto_Base = Pegar_Nome_Produto(oPlanilha, oIntervalo);

            // Starts just below the header, so rows above it, including the product name row, are
            // never read as data.
            for (int iLinha_Produto = oCabecalho.Linha + 1; iLinha_Produto <= oIntervalo.BottomRowIndex; iLinha_Produto++)
            {

                // The measurement column is fixed by the header for every row; rows whose text
                // there yields no size are skipped.
                List<clsMedida> oLista_Medida = Pegar_Medidas(Pegar_Texto(oPlanilha, iLinha_Produto, oCabecalho.Coluna_Medidas));

                if (oLista_Medida.Count == 0)
                    continue;

                foreach (clsMedida oMedida in oLista_Medida)
                {

                    // Finish columns come from the header, so a numeric cell in a column with no
                    // header text is never read.
                    foreach (clsAcabamento oAcabamento in oCabecalho.Acabamentos)
                    {

                        // An empty or text cell under a finish leaves that finish out for this row
                        // without an error.
                        double? dblCusto = Pegar_Numero(oPlanilha, iLinha_Produto, oAcabamento.Coluna);

                        if (!dblCusto.HasValue)
                            continue;

                        clsLinha_Destino oLinha = new clsLinha_Destino();
                        oLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        oLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        oLinha.Tipo_Produto = cntTipo_Produto;
                        oLinha.Nome_Produto = sProduto_Base;
                        oLinha.Descricao_Acabamento = Montar_Descricao(oAcabamento.Rotulo, oMedida);
                        oLinha.Largura = oMedida.Largura;
                        oLinha.Profundidade = oMedida.Profundidade;
                        // A size written without a height leaves Altura null, so the 75 cm default
                        // applies.
                        oLinha.Altura = oMedida.Altura ?? cntAltura_Padrao;
                        oLinha.Referencia_Fornecedor = sProduto_Base;
                        oLinha.Linha_Produto = cntLinha_Produto;
                        oLinha.Custo = dblCusto;
                        oLinha.Unidade = cntUnidade;
                        oLista_Destino.Add(oLinha);

                    }

                }

            }

            return oLista_Destino;

        }

        /// <summary>
        /// Two passes make an exact name win over a partial one even when the partial match comes
        /// earlier in the workbook.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {

            foreach (Worksheet oPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(oPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return oPlanilha;
            }

            foreach (Worksheet oPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(oPlanilha.Name).Contains("FABRICA"))
                    return oPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");

        }

        /// <summary>
        /// The scan goes row by row, then left to right, and the first MEDIDAS cell fixes both the
        /// header row and the measurement column. Finish columns are taken only from that row to
        /// the right of it, and each keeps its display text as its label.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {

                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho oCabecalho = new clsCabecalho();
                    oCabecalho.Linha = iLinha;
                    oCabecalho.Coluna_Medidas = iColuna;

                    for (int iColuna_Preco = iColuna + 1; iColuna_Preco <= objIntervalo.RightColumnIndex; iColuna_Preco++)
                    {

                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Preco);

                        // Blank header cells are skipped, so gaps between finish columns are
                        // allowed.
                        if (sRotulo.Length == 0)
                            continue;

                        clsAcabamento oAcabamento = new clsAcabamento();
                        oAcabamento.Coluna = iColuna_Preco;
                        oAcabamento.Rotulo = sRotulo;
                        oCabecalho.Acabamentos.Add(oAcabamento);

                    }

                    // A header with nothing to its right is rejected here rather than producing an
                    // empty result.
                    if (oCabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return oCabecalho;

                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");

        }

        /// <summary>
        /// Only the top row of the used range is read; the first non-empty, non-numeric cell wins
        /// and is uppercased.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {

            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {

                Cell oCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (oCelula.Value.IsEmpty || oCelula.Value.IsNumeric)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                    return sTexto.ToUpper();

            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");

        }

        /// <summary>
        /// Uses the formatted display text with runs of whitespace, including line breaks,
        /// collapsed to one space, which the header match and label lookup depend on.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {

            Cell oCelula = objPlanilha.Cells[iLinha, iColuna];

            if (oCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(oCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();

        }

        /// <summary>
        /// Returns the stored numeric value regardless of formatting; a number typed as text gives
        /// null and produces no line.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {

            Cell oCelula = objPlanilha.Cells[iLinha, iColuna];

            if (oCelula.Value.IsEmpty || !oCelula.Value.IsNumeric)
                return null;

            return oCelula.Value.NumericValue;

        }

        /// <summary>
        /// Sizes in one cell are separated by '/' and each piece is matched alone; unmatched pieces
        /// are dropped, so the list may be empty.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {

            List<clsMedida> oLista = new List<clsMedida>();

            foreach (string sItem in sTexto.Split('/'))
            {

                Match oMatch = myRegex_Medida.Match(sItem.Trim());

                if (!oMatch.Success)
                    continue;

                clsMedida oMedida = new clsMedida();
                oMedida.Largura = Converter_Metro_Centimetro(oMatch.Groups["largura"].Value);
                oMedida.Profundidade = Converter_Metro_Centimetro(oMatch.Groups["profundidade"].Value);
                oMedida.Altura = Converter_Metro_Centimetro(oMatch.Groups["altura"].Value);
                oMedida.Observacao = oMatch.Groups["observacao"].Value.Trim();
                oLista.Add(oMedida);

            }

            return oLista;

        }

        /// <summary>
        /// The observation that followed the size is appended to the translated finish, whitespace
        /// is collapsed and the text is uppercased.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {

            string sChave = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(sChave))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_033.");

            string sDescricao = myAcabamentos[sChave] + " " + objMedida.Observacao;
            sDescricao = Regex.Replace(sDescricao, @"\s+", " ").Trim();

            return sDescricao.ToUpper();

        }

        /// <summary>
        /// Source sizes are in metres and become whole centimetres: "0,9" gives 0.9, then 90. An
        /// empty group, as for a missing height, fails TryParse and yields null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {

            double dblValor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor))
                return null;

            return Math.Round(dblValor * 100d);

        }

        /// <summary>
        /// Strips accents by decomposing to FormD and dropping non-spacing marks, then recomposes
        /// and uppercases, so "Lâmina 1" becomes "LAMINA 1".
        /// </summary>
        private static string Normalizar(string sTexto)
        {

            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);

            StringBuilder oResultado = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    oResultado.Append(cCaractere);
            }

            return oResultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();

        }

        /// <summary>
        /// Header position found by Pegar_Cabecalho: the header's row, the measurement column and
        /// the finish columns in left-to-right order.
        /// </summary>
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            /// <summary>
            /// Created in the constructor and only ever added to, so it is never null.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One size parsed from the measurement cell, with dimensions in centimetres; a dimension
        /// not written is null.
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
