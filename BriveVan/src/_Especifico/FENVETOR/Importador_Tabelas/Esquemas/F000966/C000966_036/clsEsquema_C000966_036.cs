/*
 * Reads one price sheet into dining-table price lines, plus at most one price line for the base on
 * its own. Processar finds the sheet, the "MEDIDAS" header with its finish columns, and the
 * product name; Montar_Linha_Base then looks for a row labelled BASE in the size column and takes
 * its first numeric price. The base line, if any, comes first. Each row below the header then has
 * its size text split on '/' and parsed into centimetre sizes, and each size is crossed with every
 * finish column holding a number. Montar_Linha fills the fields both kinds of line share, and a
 * missing sheet, header or name, or a priced finish absent from the translation table, ends the
 * import with an exception.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_036
{
    public class clsEsquema_C000966_036 : IEsquema
    {
        public const string cntCodigo = "000966_036";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Compared with the start of the normalized size-column text, so "Base", "BASE:" or "Base
        /// em concreto" all mark the base row.
        /// </summary>
        private const string cntRotulo_Base = "BASE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres for the base line and for sized lines without a third dimension.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// Fixed description of the base line; it is not looked up in myAcabamentos.
        /// </summary>
        private const string cntDescricao_Base = "BASE EM LÂMINA CONCRETO";

        /// <summary>
        /// Keys are accent-free upper-case header labels as produced by Normalizar, so a header
        /// "Lâmina 2" finds "LAMINA 2"; values become the description and name the concrete base
        /// together with each top finish.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE LÂMINA CONCRETO, TAMPO LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE LÂMINA CONCRETO, TAMPO LACA/CRISTAL CLEAR" },
            { "LAMINA 1", "BASE LÂMINA CONCRETO, TAMPO LÂMINA 1" },
            { "LAMINA 2", "BASE LÂMINA CONCRETO, TAMPO LÂMINA 2" }
        };

        /// <summary>
        /// Captures width, depth, an optional height, an optional "m" or "mts" unit and a trailing
        /// note: "2,00 x 1,00 x 0,76 (tampo)" gives "2,00", "1,00", "0,76" and "(tampo)". The text
        /// must start with a digit, so a BASE label never matches.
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
        /// Base line first, then sized lines in sheet order: rows top to bottom, sizes left to
        /// right within a cell, finishes left to right.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);

            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Scans the whole used range rather than only rows below the header, so a base row
            // above or below the header is found.
            clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, objContexto, sNome_Produto);

            // A missing base row, or one without a numeric price, simply means there is no base
            // line.
            if (objLinha_Base != null)
            {
                objRetorno.Add(objLinha_Base);
            }

            // Starts below the header; a base row here yields no size because its text does not
            // start with a digit, so it is not priced twice.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Medida = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                List<clsMedida> objMedidas = Pegar_Medidas(sTexto_Medida);

                if (objMedidas.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in objMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? myValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        // Blank or text price cells are left out rather than raising an error.
                        if (myValor != null)
                        {
                            clsLinha_Destino objLinha_Destino = Montar_Linha(objContexto, sNome_Produto);
                            objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                            // Reached only for priced cells, so an unknown header throws only when
                            // a price sits under it.
                            objLinha_Destino.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                            objLinha_Destino.Largura = objMedida.Largura;
                            objLinha_Destino.Profundidade = objMedida.Profundidade;
                            // Example: "1,60 x 0,90" gives 160 by 90 with no height, so 75 is
                            // used.
                            objLinha_Destino.Altura = objMedida.Altura ?? cntAltura_Padrao;
                            objLinha_Destino.Custo = myValor;

                            objRetorno.Add(objLinha_Destino);
                        }
                    }
                }
            }

            return objRetorno;
        }

        /// <summary>
        /// First a trimmed, case-insensitive exact name match, then any sheet whose accent-free
        /// upper-case name contains "FABRICA"; in each pass the first sheet in workbook order wins,
        /// and no match throws.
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
        /// Row by row, left to right, the first cell that reads "MEDIDAS" after Normalizar fixes
        /// the header; each non-empty cell to its right on that row, with blanks skipped, becomes a
        /// finish column. Throws when there is no header or no finish to its right.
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
        /// Uses only the first used row: the first cell that is neither empty nor numeric and has
        /// text is the product name, returned in upper case; it also fills the supplier reference
        /// of every line.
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
        /// Displayed text of the cell with whitespace runs, line breaks included, reduced to single
        /// spaces and trimmed; empty cells give an empty string, so callers never see null.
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
        /// Only true number values count as a price; a price typed as text reads as null.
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
        /// Scans every used row in the size column for text that starts with BASE once normalized,
        /// and returns a line for the first numeric cell to its right. A BASE row without a number
        /// is passed over for the next one, and null is returned when no row qualifies. Width and
        /// depth are not assigned here.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                if (!Normalizar(sTexto).StartsWith(cntRotulo_Base))
                {
                    continue;
                }

                for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    double? myValor = Pegar_Numero(objPlanilha, iLinha, iColuna);

                    if (myValor != null)
                    {
                        clsLinha_Destino objLinha_Destino = Montar_Linha(objContexto, sNome_Produto);
                        objLinha_Destino.Tipo_Produto = cntTipo_Produto_Base;
                        objLinha_Destino.Descricao_Acabamento = cntDescricao_Base;
                        objLinha_Destino.Altura = cntAltura_Padrao;
                        objLinha_Destino.Custo = myValor;

                        return objLinha_Destino;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Creates a line with the supplier fields from the context, the product name as both name
        /// and supplier reference, the product line and the unit; callers then add type,
        /// description, sizes and cost.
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
        /// Splits on '/' so one cell can list several sizes; parts that do not match are dropped,
        /// and an empty cell gives an empty list.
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
                // An empty height group makes Converter_Metro_Centimetro return null.
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                // Only trimmed here, so parentheses stay in the note and reach the description as
                // written.
                objMedida.Observacao = objMatch.Groups["observacao"].Value.Trim();

                objRetorno.Add(objMedida);
            }

            return objRetorno;
        }

        /// <summary>
        /// Example: header "Lamina 2" with note "(tampo)" gives "BASE LÂMINA CONCRETO, TAMPO LÂMINA
        /// 2 (TAMPO)"; no square or rectangular prefix is added. An unknown normalized label
        /// throws.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(sChave))
            {
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
            }

            string sDescricao = myAcabamentos[sChave] + " " + objMedida.Observacao;
            // Removes the trailing space left when the note is empty.
            sDescricao = Regex.Replace(sDescricao, @"\s+", " ").Trim();

            return sDescricao.ToUpper();
        }

        /// <summary>
        /// Reads metres and returns rounded centimetres, e.g. "1,6" becomes 160. The comma becomes
        /// a dot and the invariant culture is used, so parsing does not depend on the machine
        /// culture; empty or unparseable text gives null.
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
        /// Splits accented letters into base letter plus combining mark, drops the marks,
        /// recomposes and upper-cases, so "Fábrica" becomes "FABRICA"; null or empty gives an empty
        /// string.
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
        /// Header position: its row, the column holding size text, and the finish columns to its
        /// right.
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
        /// One size in centimetres; Altura is null when only two dimensions are given.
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
