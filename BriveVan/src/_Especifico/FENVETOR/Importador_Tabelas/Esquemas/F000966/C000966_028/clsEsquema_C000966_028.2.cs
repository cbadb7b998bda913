/*
 * Turns the factory price sheet of a workbook into price-table lines for dining tables and their
 * bases. Processar finds the sheet and the header row. On that row, the cell reading MEDIDAS marks
 * the measures column, and every non-blank cell to its right becomes a finish column. It takes the
 * first text cell as the product name and then walks each row below the header. A row whose
 * measures text starts with BASE gives one base line, priced from the first number to its right.
 * Any other row gives one line per finish column that holds a number, with sizes read from the
 * measures text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using BriveVan.Componentes;
using DevExpress.Spreadsheet;

/*
 * Esquema DE->PARA exclusivo para arquivos Excel do fornecedor Fenvetor.
 * Converte as medidas gravadas na planilha "PreçosFabrica" em linhas de tabela de preço.
 */
namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_028
{
    public class clsEsquema_C000966_028 : IEsquema
    {
        public const string cntCodigo = "000966_028";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Compared with the output of Normalizar, so it must stay upper-case and unaccented; the
        /// header cell must hold only this word in any case or accents, and a cell such as 'Medidas
        /// (m)' is not found.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntRotulo_Base = "BASE ";
        /// <summary>
        /// The trailing space matters: a measures text such as 'Base inox' enters the base branch,
        /// while 'Bases' or a cell holding only 'Base' (trimmed by Pegar_Texto) does not.
        /// </summary>
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Ends in a space so the finish label follows directly; its own C/ is kept because
        /// Montar_Descricao replaces slashes only in the label.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO EM ";
        /// <summary>
        /// Already in centimetres and never converted; it is the height of every base line and of
        /// any table size that gives only width and depth.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstLinhas_Retorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha_Origem = Pegar_Planilha(objOrigem);
            CellRange objIntervalo_Uso = objPlanilha_Origem.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha_Origem, objIntervalo_Uso);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha_Origem, objIntervalo_Uso);
            // Price rows start just below the header, so nothing on or above the header row is
            // ever priced.
            int iLinha = (objCabecalho.Linha + 1);
            
            while (iLinha <= objIntervalo_Uso.BottomRowIndex)
            {
                string sTexto = Pegar_Texto(objPlanilha_Origem, iLinha, objCabecalho.Coluna_Medidas);
                // A blank measures cell skips the row even if prices sit next to it.
                if ((sTexto.Length == 0))
                {
                    iLinha = (iLinha + 1);
                    continue;
                }
                
                // Normalizar makes this test ignore case and accents.
                if ((Normalizar(sTexto).StartsWith(cntRotulo_Base)))
                {
                    clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha_Origem, objIntervalo_Uso, iLinha, objCabecalho.Coluna_Medidas, sTexto, sNome_Produto, objContexto);
                    if ((objLinha_Base != null))
                    {
                        lstLinhas_Retorno.Add(objLinha_Base);
                    }
                }
                else
                {
                    // Rows whose finish cells hold only text or blanks, such as subtitles, are
                    // skipped before any size parsing. A priced row whose text has fewer than two
                    // numbers is still dropped, because Ler_Medida returns null.
                    if (Tem_Preco(objPlanilha_Origem, iLinha, objCabecalho.Acabamentos))
                    {
                        clsMedida objMedida = Ler_Medida(sTexto);
                        if ((objMedida != null))
                        {
                            foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                            {
                                // Costs are read per finish column, so one row gives as many lines
                                // as it has numeric finish cells. For example, three finishes with
                                // prices in two of them give two lines with the same sizes.
                                double? dCusto = Pegar_Numero(objPlanilha_Origem, iLinha, objAcabamento.Coluna);
                                if (dCusto == null)
                                {
                                    continue;
                                }
                                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                                objLinha.Tipo_Produto = cntTipo_Produto;
                                objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                                objLinha.Largura = objMedida.Largura;
                                objLinha.Profundidade = objMedida.Profundidade;
                                objLinha.Altura = objMedida.Altura;
                                objLinha.Custo = dCusto;
                                lstLinhas_Retorno.Add(objLinha);
                            }
                        }
                    }
                }
                iLinha = (iLinha + 1);
            }
            return lstLinhas_Retorno;
        }

        /*
         * Localiza a aba "PreçosFabrica"; na falta dela, usa a primeira aba que contenha "FABRICA".
         */
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // The exact-name pass runs first, so PreçosFabrica wins over any other sheet that also
            // contains FABRICA. This pass ignores case but not accents or inner spaces, so 'Preços
            // Fábrica' is found only by the accent-insensitive fallback below.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if ((Normalizar(objPlanilha.Name).Contains("FABRICA")))
                {
                    return objPlanilha;
                }
            }
            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /*
         * Localiza a célula "MEDIDAS" e monta a lista de acabamentos (colunas à direita), ignorando colunas em branco.
         */
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Scans row by row, left to right, and keeps the first matching cell; finish columns
            // come only from that header row.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                int iColuna = objIntervalo.LeftColumnIndex;
                while (iColuna <= objIntervalo.RightColumnIndex)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        iColuna = (iColuna + 1);
                        continue;
                    }
                    clsCabecalho objRetorno = new clsCabecalho();
                    objRetorno.Linha = iLinha;
                    objRetorno.Coluna_Medidas = iColuna;
                    // Every non-blank cell up to the end of the used range becomes a finish, so
                    // gaps between finish columns are allowed, and any other text on the header
                    // row is taken as a finish too.
                    for (int iColuna_Pesquisa = (iColuna + 1); iColuna_Pesquisa <= objIntervalo.RightColumnIndex; iColuna_Pesquisa++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Pesquisa);
                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }
                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Pesquisa;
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
            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /*
         * Procura a primeira célula de texto do intervalo usado (ex: LULA) e usa como nome do produto.
         */
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Row-major scan of the whole used range for the first cell holding a text value with
            // visible characters; numeric cells are passed over. If no text cell comes before the
            // header, the MEDIDAS header cell itself is the first match.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                int iColuna = objIntervalo.LeftColumnIndex;
                while (iColuna <= objIntervalo.RightColumnIndex)
                {
                    if ((!objPlanilha.Cells[iLinha, iColuna].Value.IsText))
                    {
                        iColuna = (iColuna + 1);
                        continue;
                    }
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                    if (sTexto.Length > 0)
                    {
                        return sTexto.ToUpper();
                    }
                    iColuna = (iColuna + 1);
                }
            }
            throw new Exception("O nome do produto não foi encontrado na planilha de origem.");
        }

        /*
         * Indica se a linha tem ao menos um preço numérico nos acabamentos.
         */
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            // Only the finish columns are checked, unlike Montar_Linha_Base, which scans every
            // column to the right of the measures column.
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if ((Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna) != null))
                {
                    return true;
                }
            }
            return false;
        }

        /*
         * Lê o texto de exibição da célula, com os espaços repetidos reduzidos a um.
         */
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // DisplayText is the text as shown in the sheet, so line breaks and tabs collapse here
            // to single spaces; for example, 'Preto /' followed by a line break and 'Branco'
            // becomes 'Preto / Branco'.
            return (Regex.Replace((objCelula.DisplayText ?? string.Empty), "\\s+", " ")).Trim();
        }

        /*
         * Lê o valor numérico da célula; retorna null quando não há número (célula em branco ou texto).
         */
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // A price typed as text, such as '1.250,00' stored as a string, is not numeric and
            // gives null, so that cell adds no line.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }
            return objCelula.Value.NumericValue;
        }

        /*
         * Monta a linha da base com o primeiro preço numérico à direita da coluna de medidas e a altura padrão.
         */
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sTexto, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            // Takes the first number in any column to the right of the measures column, not only
            // in finish columns. A base row with no number returns null, and Processar drops it.
            for (int iColuna = (iColuna_Medidas + 1); iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (dCusto == null)
                {
                    continue;
                }
                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Montar_Descricao_Base(sTexto, sNome_Produto);
                // Width and depth stay unset; only height and cost describe the base.
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dCusto;
                return objLinha;
            }
            return null;
        }

        /*
         * Monta a linha com os campos comuns (fornecedor, produto, referência e linha de produtos).
         */
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto = sNome_Produto;
            // The product name doubles as the supplier reference.
            objLinha.Referencia_Fornecedor = sNome_Produto;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            return objLinha;
        }

        /*
         * Extrai largura x profundidade e, quando informada, a altura, todos em centímetros (converte de metros).
         */
        private static clsMedida Ler_Medida(string sTexto)
        {
            // Takes the first numbers found anywhere in the text, in order, as width, depth and
            // height, whatever lies between them. '1,60 x 0,90' gives 160 and 90 with height 75,
            // and '1.80x1.00x0.78' gives 180, 100 and 78; any numbers after the third are ignored.
            MatchCollection objValores = myRegex_Numero.Matches(sTexto);
            if (objValores.Count < 2)
            {
                return null;
            }
            clsMedida objRetorno = new clsMedida();
            objRetorno.Largura = Converter_Metro_Centimetro(objValores[0].Value);
            objRetorno.Profundidade = Converter_Metro_Centimetro(objValores[1].Value);
            // The default is already in centimetres, so it bypasses Converter_Metro_Centimetro.
            objRetorno.Altura = ((objValores.Count > 2) ? Converter_Metro_Centimetro(objValores[2].Value) : cntAltura_Padrao);
            return objRetorno;
        }

        /*
         * Monta a descrição: prefixo e rótulo do acabamento, com as barras tratadas como espaço.
         */
        private static string Montar_Descricao(string sRotulo)
        {
            // Example: the label 'Preto / Branco' becomes 'BASE AÇO INOX C/ TAMPO EM PRETO
            // BRANCO'.
            string sAcabamento = Regex.Replace(sRotulo, "\\s*/\\s*", " ");
            string sDescricao = (cntPrefixo_Descricao + sAcabamento);
            return (Regex.Replace(sDescricao, "\\s+", " ")).Trim().ToUpper();
        }

        /*
         * Monta a descrição da base: mantém o rótulo do fornecedor e, quando o nome do produto não aparece,
         * troca a primeira palavra do nome pelo nome completo.
         */
        private static string Montar_Descricao_Base(string sTexto, string sNome_Produto)
        {
            string sDescricao = sTexto.ToUpper();
            // The containment test ignores accents and case; sNome_Produto is already upper-case
            // from Pegar_Nome_Produto.
            if (!Normalizar(sDescricao).Contains(Normalizar(sNome_Produto)))
            {
                // Example: with product 'ALFA 2' and text 'Base Alfa inox', the upper-cased 'BASE
                // ALFA INOX' lacks 'ALFA 2', so the whole word ALFA is replaced, giving 'BASE ALFA
                // 2 INOX'. The replacement ignores case but not accents, and the text stays
                // unchanged when the first word is absent.
                string sNome_Base = sNome_Produto.Split(' ')[0];
                sDescricao = Regex.Replace(sDescricao, "\\b" + Regex.Escape(sNome_Base) + "\\b", sNome_Produto.ToUpper(), RegexOptions.IgnoreCase);
            }
            return (Regex.Replace(sDescricao, "\\s+", " ")).Trim();
        }

        /*
         * Converte uma medida em metros (separador "." ou "," tratado como invariante) em centímetros inteiros.
         */
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // Commas become dots before an invariant parse, so '0,90' and '0.90' both give 90; the
            // result is rounded to a whole centimetre.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
            {
                return null;
            }
            return Math.Round(dValor * 100.0);
        }

        /*
         * Remove acentos e coloca em maiúsculas para a comparação de textos.
         */
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }
            // FormD splits an accented letter into its base letter plus a non-spacing mark.
            // Dropping those marks and upper-casing turns 'Fábrica' into 'FABRICA' and 'Preços'
            // into 'PRECOS'.
            string sTexto_Normalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sbRetorno = new StringBuilder();
            foreach (char chLetra in sTexto_Normalizado)
            {
                if ((CharUnicodeInfo.GetUnicodeCategory(chLetra) != UnicodeCategory.NonSpacingMark))
                {
                    sbRetorno.Append(chLetra);
                }
            }
            return (sbRetorno.ToString().Normalize(NormalizationForm.FormC)).ToUpper();
        }

        /// <summary>
        /// Matches an integer or a number with one decimal part using '.' or ','; Ler_Medida uses
        /// it to pull sizes out of free text.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex("\\d+(?:[.,]\\d+)?");

        /// <summary>
        /// Result of Pegar_Cabecalho: the header row and measures column, as indexes used with
        /// Cells, plus the finish columns in left-to-right order.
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
            /// Created in the constructor and only added to; Pegar_Cabecalho throws rather than
            /// return it empty.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }

            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Sizes in centimetres; each one is null if its text fails to parse.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }

            public double? Profundidade { get; set; }

            public double? Altura { get; set; }
        }
    }
}
