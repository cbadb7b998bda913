/*
 * Reads one price sheet of a workbook into dining-table price lines, one for each size and finish
 * that has a numeric price. Processar first finds the sheet, then the "MEDIDAS" header cell, whose
 * row gives the finish columns to its right, and takes the product name from the first used row.
 * Each row below the header has its size text split on '/' and parsed by a regex into centimetre
 * sizes. Every parsed size is crossed with every finish column that holds a number, and the finish
 * label is translated through a fixed table into the line's description. A missing sheet, header
 * or name, or a priced finish absent from the table, stops the import with an exception.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_035
{
    public class clsEsquema_C000966_035 : IEsquema
    {
        /// <summary>
        /// Returned by Codigo and quoted in the translation error raised by Montar_Descricao.
        /// </summary>
        public const string cntCodigo = "000966_035";

        /// <summary>
        /// Preferred sheet name; Pegar_Planilha falls back to any sheet whose accent-free
        /// upper-case name contains "FABRICA".
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Compared against Normalizar output, so "Medidas" or "medidas" in the sheet both match.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres given to a line when its size text has no third dimension.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// Description prefix chosen by Montar_Descricao: QUADRADA when width equals depth,
        /// otherwise RETANGULAR.
        /// </summary>
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrada = "QUADRADA";

        /// <summary>
        /// Keys are finish headers after Pegar_Texto collapses their whitespace and Normalizar
        /// strips accents and upper-cases them, so they must be written that way, e.g. "LAMINA 1"
        /// for a header "Lâmina 1"; values become the line description.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "C/ DUAS COLUNAS EM LACA/STEEL, CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "C/ DUAS COLUNAS EM LACA/STEEL, CRISTAL CLEAR" },
            { "LAMINA 1", "C/ DUAS COLUNAS EM LACA/STEEL, LÂMINA 1" },
            { "LAMINA 2", "C/ DUAS COLUNAS EM LACA/STEEL, LÂMINA 2" }
        };

        /// <summary>
        /// Matches one size such as "1,80 x 0,90 m (tampo)": width "1,80", depth "0,90", an
        /// optional height after an optional x, an optional "m" or "mts" unit, and the rest as a
        /// free note "(tampo)". The text must start with a digit, so labels and blank cells do not
        /// match.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$"
        );

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Builds the result in sheet order: rows top to bottom below the header, sizes left to
        /// right within a cell, and finishes left to right for each size.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);

            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Starts after the header row, so the header itself and rows above it never produce
            // lines.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Medida = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                List<clsMedida> objMedidas = Pegar_Medidas(sTexto_Medida);

                // Rows whose size cell is empty or does not parse, such as section titles, are
                // skipped.
                if (objMedidas.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in objMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A blank or text price cell gives null, so that finish is left out for
                        // this size without error.
                        double? myValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (myValor == null)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha_Destino = new clsLinha_Destino();
                        objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
                        objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                        objLinha_Destino.Nome_Produto = sNome_Produto;
                        // Called only for priced cells, so an unknown finish header throws only
                        // once a price appears under it.
                        objLinha_Destino.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objLinha_Destino.Largura = objMedida.Largura;
                        objLinha_Destino.Profundidade = objMedida.Profundidade;
                        // Example: "1,80 x 0,90" gives Largura 180, Profundidade 90 and no Altura,
                        // so the line gets 75.
                        objLinha_Destino.Altura = objMedida.Altura ?? cntAltura_Padrao;
                        objLinha_Destino.Referencia_Fornecedor = sNome_Produto;
                        objLinha_Destino.Linha_Produto = cntLinha_Produto;
                        objLinha_Destino.Custo = myValor;
                        objLinha_Destino.Unidade = cntUnidade;

                        objRetorno.Add(objLinha_Destino);
                    }
                }
            }

            return objRetorno;
        }

        /// <summary>
        /// The exact-name pass runs first so a sheet with the expected name wins over others that
        /// merely contain "FABRICA"; within each pass the first sheet in workbook order is
        /// returned.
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
        /// Scans the used range row by row, left to right, and keeps the first cell reading
        /// "MEDIDAS"; every non-empty cell to its right on that row becomes a finish column, with
        /// blank cells skipped. Throws if no such cell exists or nothing lies to its right.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (Normalizar(sTexto) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sAcabamento = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sAcabamento.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sAcabamento;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Looks only at the first used row and returns the first non-empty, non-numeric cell text
        /// in upper case; numeric cells are passed over so a stray number does not become the name.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            int iLinha = objIntervalo.TopRowIndex;

            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sNome_Produto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (sNome_Produto.Length > 0)
                {
                    return sNome_Produto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Returns the cell's displayed, formatted text with whitespace runs, line breaks included,
        /// reduced to one space and the ends trimmed; an empty cell gives an empty string, so
        /// callers never see null.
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
        /// Only cells holding a number value count; text that looks like a number is treated as
        /// missing.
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
        /// Each '/'-separated part is matched on its own, so "1,80 x 0,90 / 2,00 x 1,00" yields two
        /// sizes; parts that fail to match are dropped silently, and empty input gives an empty
        /// list.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> objRetorno = new List<clsMedida>();

            foreach (string sTexto_Parcial in sTexto.Split(new char[] { '/' }))
            {
                Match objMatch = myRegex_Medida.Match(sTexto_Parcial.Trim());

                if (!objMatch.Success)
                {
                    continue;
                }

                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                // The height group is empty when absent, which makes Converter_Metro_Centimetro
                // return null.
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objMedida.Observacao = Limpar_Observacao(objMatch.Groups["observacao"].Value);

                objRetorno.Add(objMedida);
            }

            return objRetorno;
        }

        /// <summary>
        /// Replaces parentheses with spaces, so "(tampo)" becomes "tampo"; any doubled spaces are
        /// collapsed later in Montar_Descricao.
        /// </summary>
        private static string Limpar_Observacao(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"[()]", " ").Trim();
        }

        /// <summary>
        /// Example: label "Laca / Cristal Comum" with 180 x 90 and note "tampo" gives "RETANGULAR
        /// C/ DUAS COLUNAS EM LACA/STEEL, CRISTAL COMUM TAMPO". Throws when the normalized label is
        /// not a key of myAcabamentos.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(sChave))
            {
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
            }

            string sSufixo = objMedida.Largura == objMedida.Profundidade ? cntFormato_Quadrada : cntFormato_Retangular;
            string sDescricao = sSufixo + " " + myAcabamentos[sChave] + " " + objMedida.Observacao;
            // An empty note leaves a trailing space that the trim removes.
            sDescricao = Regex.Replace(sDescricao, @"\s+", " ").Trim();

            return sDescricao.ToUpper();
        }

        /// <summary>
        /// Treats the value as metres and returns rounded centimetres: "0,9" becomes 0.9 and then
        /// 90. The comma is turned into a dot and parsed with the invariant culture, so the decimal
        /// comma works whatever the machine culture; empty or unparseable text gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myValor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myValor))
            {
                return null;
            }

            return Math.Round(myValor * 100);
        }

        /// <summary>
        /// Decomposes the text so accents become separate combining marks, drops those marks,
        /// recomposes and upper-cases: "Lâmina 1" gives "LAMINA 1" and "Fábrica" gives "FABRICA".
        /// Null or empty gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sTexto_Formatado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objResultado = new StringBuilder();

            foreach (char bCaractere in sTexto_Formatado)
            {
                UnicodeCategory objCategoria = CharUnicodeInfo.GetUnicodeCategory(bCaractere);

                if (objCategoria != UnicodeCategory.NonSpacingMark)
                {
                    objResultado.Append(bCaractere);
                }
            }

            return objResultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Position of the "MEDIDAS" header: its row, the column where size text is read, and the
        /// finish columns found to its right.
        /// </summary>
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
        /// One parsed size in centimetres; Altura stays null when the text gives only two
        /// dimensions, and Observacao holds the trailing note.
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
