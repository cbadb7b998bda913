/*
 * Reads a dining-table factory price sheet and turns it into one destination row for each
 * measurement and price cell. Processar picks the sheet and takes the product name from the top
 * row of the used range. It then walks every row. In each row, the first cell whose text parses as
 * one or more width x depth sizes marks the measurement column, and every numeric cell to its
 * right is a price. The finish for each price comes from the nearest text above it in the same
 * column. Finish labels are translated through a fixed table, and an unknown label, a price with
 * no label above it or a missing sheet throws and stops the whole import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_032
{
    public class clsEsquema_C000966_032 : IEsquema
    {

        /// <summary>
        /// Schema identifier exposed through Codigo.
        /// </summary>
        public const string cntCodigo = "000966_032";

        /// <summary>
        /// Exact sheet name, tried first with the sheet name trimmed and case ignored;
        /// Pegar_Planilha falls back to any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres used when a measurement has no third dimension; unlike parsed
        /// values it is not multiplied by 100.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Keys are finish labels as they look after Pegar_Texto collapses whitespace and
        /// Normalizar strips accents and uppercases. A header "Lâmina 1" matches "LAMINA 1", but
        /// "Laca/Cristal Comum" without the spaces matches no key and makes Montar_Descricao throw.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE E TAMPO LACA BRILHO/ACETINADA C/ CRISTAL COMUM, DETALHE INOX" },
            { "LACA / CRISTAL CLEAR", "BASE E TAMPO LACA BRILHO/ACETINADA C/ CRISTAL CLEAR, DETALHE INOX" },
            { "LAMINA 1", "BASE E TAMPO LÂMINA 1 ACETINADA, DETALHE INOX" },
            { "LAMINA 2", "BASE E TAMPO LÂMINA 2 ACETINADA, DETALHE INOX" },
            { "TODAS AS LAMINAS 1 E 2", "BASE E TAMPO LÂMINA 1 OU 2 HIGH GLOSS, DETALHE INOX" }
        };

        /// <summary>
        /// Matches one size: width X depth, then an optional height whose X is itself optional, so
        /// any number right after the depth is taken as the height. An optional mts or m unit and
        /// the remaining text as observation follow. Decimals may use comma or dot. The \b keeps
        /// the m of a following word out of the unit: in "1,80 x 0,90 mesa" the unit is skipped and
        /// the observation is "mesa".
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// A row with two sizes and three numeric price cells yields six lines, because each size
        /// is paired with every price in that row.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {

            List<clsLinha_Destino> oLista_Destino = new List<clsLinha_Destino>();

            Worksheet oPlanilha = Pegar_Planilha(objOrigem);
            CellRange oIntervalo = oPlanilha.GetUsedRange();
            string sProduto_Base = Pegar_Nome_Produto(oPlanilha, oIntervalo);

            // Every row of the used range is tried, header rows included; a row with no parsable
            // size is skipped.
            for (int iLinha = oIntervalo.TopRowIndex; iLinha <= oIntervalo.BottomRowIndex; iLinha++)
            {

                int iColuna_Medidas;
                List<clsMedida> oLista_Medida = Pegar_Medidas(oPlanilha, oIntervalo, iLinha, out iColuna_Medidas);

                if (oLista_Medida.Count == 0)
                    continue;

                foreach (clsMedida oMedida in oLista_Medida)
                {

                    // Any numeric cell right of the measurement column counts as a price; empty or
                    // text cells are passed over.
                    for (int iColuna_Preco = iColuna_Medidas + 1; iColuna_Preco <= oIntervalo.RightColumnIndex; iColuna_Preco++)
                    {

                        double? dblCusto = Pegar_Numero(oPlanilha, iLinha, iColuna_Preco);

                        if (!dblCusto.HasValue)
                            continue;

                        // The finish label is looked up per column above the price, so label rows
                        // may sit at any height above the prices they cover.
                        string sRotulo = Pegar_Rotulo_Acima(oPlanilha, oIntervalo, iLinha, iColuna_Preco);

                        clsLinha_Destino oLinha = new clsLinha_Destino();
                        oLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        oLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        oLinha.Tipo_Produto = cntTipo_Produto;
                        oLinha.Nome_Produto = sProduto_Base;
                        oLinha.Descricao_Acabamento = Montar_Descricao(sRotulo, oMedida);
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
        /// Walks upward from the row above the price to the top of the used range and returns the
        /// first non-empty text cell, so numbers stacked above, such as other prices, are skipped.
        /// The error reports the column and row counted from 1.
        /// </summary>
        private static string Pegar_Rotulo_Acima(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {

            for (int iLinha_Busca = iLinha - 1; iLinha_Busca >= objIntervalo.TopRowIndex; iLinha_Busca--)
            {

                Cell oCelula = objPlanilha.Cells[iLinha_Busca, iColuna];

                if (!oCelula.Value.IsText)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, iLinha_Busca, iColuna);

                if (sTexto.Length > 0)
                    return sTexto;

            }

            throw new Exception(string.Format("A coluna de preço {0} da linha {1} não tem rótulo de acabamento acima dela.", iColuna + 1, iLinha + 1));

        }

        /// <summary>
        /// Uses the formatted display text, with runs of whitespace including line breaks collapsed
        /// to one space, so labels and sizes are compared as they appear on screen.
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
        /// Scans left to right and stops at the first cell yielding at least one size, so the
        /// measurement column can differ from row to row. iColuna_Medidas is -1 only with an empty
        /// list, which Processar skips before using the column.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, out int iColuna_Medidas)
        {

            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {

                List<clsMedida> oLista = Quebrar_Medidas(Pegar_Texto(objPlanilha, iLinha, iColuna));

                if (oLista.Count == 0)
                    continue;

                iColuna_Medidas = iColuna;
                return oLista;

            }

            iColuna_Medidas = -1;
            return new List<clsMedida>();

        }

        private static List<clsMedida> Quebrar_Medidas(string sTexto)
        {

            List<clsMedida> oLista = new List<clsMedida>();

            // Several sizes in one cell are separated by '/'. Each piece is matched on its own,
            // and pieces that do not match are dropped: "1,60 x 0,90 / 1,80 x 0,90" gives two
            // sizes.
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
        /// is collapsed and the whole text is uppercased.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {

            string sChave = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(sChave))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_032.");

            string sDescricao = myAcabamentos[sChave] + " " + objMedida.Observacao;
            sDescricao = Regex.Replace(sDescricao, @"\s+", " ").Trim();

            return sDescricao.ToUpper();

        }

        /// <summary>
        /// Source sizes are in metres and are turned into whole centimetres: "1,80" becomes 1.80,
        /// then 180. An empty group, as for a missing height, fails TryParse and yields null.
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
        /// and uppercases: "Preços Fábrica" becomes "PRECOS FABRICA".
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
        /// One size parsed from a measurement cell, with dimensions in centimetres; a dimension not
        /// written is null.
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
