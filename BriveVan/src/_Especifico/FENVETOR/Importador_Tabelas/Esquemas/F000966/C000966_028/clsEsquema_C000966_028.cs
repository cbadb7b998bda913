/*
 * Reads a dining-table price sheet whose header row has a "MEDIDAS" cell with finish labels to its
 * right. Each later row whose measure text holds at least two numbers and some numeric price
 * becomes one table line per priced finish. A row whose measure text starts with "BASE " becomes
 * at most one base line, taken from its first numeric price. The product name is the first text
 * cell found scanning the used range row by row. Dimensions come from the numbers in the measure
 * text, converted from metres to centimetres.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_028
{
    public class clsEsquema_C000966_028 : IEsquema
    {
        public const string cntCodigo = "000966_028";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// The header cell must equal this exactly after Normalizar, so case and accents are
        /// ignored but extra words are not.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntRotulo_Base = "BASE ";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Every table-line description starts with this prefix, followed by the cleaned finish
        /// label.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO EM ";
        private const double cntAltura_Padrao = 75d;

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Only rows below the header are read, so anything above it is ignored.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sMedida = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);

                if (sMedida.Length == 0)
                {
                    continue;
                }

                // Base rows are handled before the price check and the measure parsing. Their
                // measure text is a description, not dimensions.
                if (Normalizar(sMedida).StartsWith(cntRotulo_Base))
                {
                    clsLinha_Destino objLinhaBase = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, objCabecalho.Coluna_Medidas, sMedida, sNome_Produto, objContexto);

                    if (objLinhaBase != null)
                    {
                        listLinhas.Add(objLinhaBase);
                    }

                    continue;
                }

                // Rows with no numeric price in any finish column, such as sub-headings, are
                // skipped before their text is parsed.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                {
                    continue;
                }

                // Null means the text had fewer than two numbers.
                clsMedida objMedida = Ler_Medida(sMedida);

                if (objMedida == null)
                {
                    continue;
                }

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    double? dcPreco = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                    if (!dcPreco.HasValue)
                    {
                        continue;
                    }

                    clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    // The description depends only on the finish column. The measures go only into
                    // the dimension fields.
                    objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objLinha.Largura = objMedida.Largura;
                    objLinha.Profundidade = objMedida.Profundidade;
                    objLinha.Altura = objMedida.Altura;
                    objLinha.Custo = dcPreco;

                    listLinhas.Add(objLinha);
                }
            }

            return listLinhas;
        }

        /// <summary>
        /// Tries the exact trimmed name ignoring case first, then the first sheet whose accent-free
        /// name contains "FABRICA". Throws if neither is found.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // O nome exato tem acento: na falta dele, vale a primeira aba que contenha "FABRICA".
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
        /// Finds the first "MEDIDAS" cell scanning row by row. Every non-empty cell to its right on
        /// that row becomes a finish, whatever its type. Throws when the header or the finishes are
        /// missing.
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

                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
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

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Returns, in upper case, the first cell with a text value anywhere in the used range,
        /// scanning row by row.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText)
                    {
                        continue;
                    }

                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (sTexto.Length > 0)
                    {
                        return sTexto.ToUpper();
                    }
                }
            }

            throw new Exception("O nome do produto não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// True as soon as any finish column in this row holds a numeric value.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Empty cells give "". Otherwise the displayed text is returned with whitespace collapsed
        /// and trimmed.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return String.Empty;
            }

            return System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only numeric cell values count. Text or empty cells give null.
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
        /// Only the first numeric price to the right of the measures column is used, and later
        /// prices in the row are ignored. Returns null when there is none. The line has no width or
        /// depth.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sTexto, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dcPreco = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (!dcPreco.HasValue)
                {
                    continue;
                }

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Montar_Descricao_Base(sTexto, sNome_Produto);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dcPreco;

                return objLinha;
            }

            return null;
        }

        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome_Produto;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;

            return objLinha;
        }

        /// <summary>
        /// For example, "1,60X0,90X0,75" gives 160, 90 and 75. With only two numbers, the height
        /// falls back to 75.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            System.Text.RegularExpressions.MatchCollection objMatches = myRegex_Numero.Matches(sTexto);

            if (objMatches.Count < 2)
            {
                return null;
            }

            clsMedida objMedida = new clsMedida();
            objMedida.Largura = Converter_Metro_Centimetro(objMatches[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(objMatches[1].Value);
            // O 3º número é a altura, nem sempre presente ("2X2" eh largura X profundidade).
            objMedida.Altura = objMatches.Count > 2 ? Converter_Metro_Centimetro(objMatches[2].Value) : (double?)cntAltura_Padrao;

            return objMedida;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            // A "/" do rotulo da coluna vira um espaco simples: "SICILIANO DL / CEREJEIRA" vira
            // "SICILIANO DL CEREJEIRA".
            string sLimpo = System.Text.RegularExpressions.Regex.Replace(sRotulo, @"\s*/\s*", " ");

            // The prefix is joined, whitespace is collapsed and the result is uppercased. The
            // example label becomes "BASE AÇO INOX C/ TAMPO EM SICILIANO DL CEREJEIRA".
            return System.Text.RegularExpressions.Regex.Replace(cntPrefixo_Descricao + sLimpo, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Keeps the text in upper case if it already contains the product name, ignoring accents.
        /// Otherwise, each whole-word match of the name's first word is replaced by the full name.
        /// For example, name "ROMA LUX" and text "Base Roma" give "BASE ROMA LUX". If the first
        /// word is absent, only the whitespace changes.
        /// </summary>
        private static string Montar_Descricao_Base(string sTexto, string sNome_Produto)
        {
            string sDescricao = sTexto.ToUpper();

            if (Normalizar(sDescricao).Contains(Normalizar(sNome_Produto)))
            {
                return sDescricao;
            }

            string sPrimeira_Palavra = sNome_Produto.Split(' ')[0];

            sDescricao = System.Text.RegularExpressions.Regex.Replace(sDescricao, @"\b" + System.Text.RegularExpressions.Regex.Escape(sPrimeira_Palavra) + @"\b", sNome_Produto.ToUpper(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return System.Text.RegularExpressions.Regex.Replace(sDescricao, @"\s+", " ").Trim();
        }

        /// <summary>
        /// A comma is accepted as the decimal mark. The value is read as metres and rounded to
        /// centimetres, so "1,60" gives 160. Unparseable text gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dcValor;

            if (!double.TryParse(sValor.Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dcValor))
            {
                return null;
            }

            return Math.Round(dcValor * 100d);
        }

        /// <summary>
        /// Removes combining accent marks after FormD decomposition, recomposes and uppercases.
        /// Null or empty input gives "".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
            {
                return String.Empty;
            }

            string sTextoTratado = sTexto.Normalize(System.Text.NormalizationForm.FormD);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (char caractere in sTextoTratado)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(caractere) != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(caractere);
                }
            }

            return sb.ToString().Normalize(System.Text.NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// The header row index, the measures column and the finish columns. The list is created in
        /// the constructor, so it is never null.
        /// </summary>
        private sealed class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                this.Acabamentos = new List<clsAcabamento>();
            }
        }

        private sealed class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Dimensions in centimetres, as Ler_Medida fills them.
        /// </summary>
        private sealed class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }

        /// <summary>
        /// Matches each integer or decimal with "," or "."; "1,60X0,90" yields "1,60" and "0,90".
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Numero = new System.Text.RegularExpressions.Regex(@"\d+(?:[.,]\d+)?");
    }
}
