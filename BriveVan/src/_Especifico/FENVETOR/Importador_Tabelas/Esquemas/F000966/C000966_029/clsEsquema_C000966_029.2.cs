/*
 * Turns the factory price sheet of a workbook into dining-table price lines, where one measures
 * cell may list several sizes. Processar locates the sheet and the header row, whose MEDIDAS cell
 * has finish columns to its right, and takes the product name from the first row of the used
 * range. It then walks each row below the header. Each size parsed from the measures text is
 * crossed with each finish column holding a number, so a cell with two sizes and three priced
 * finishes gives six lines sharing those three costs. Rows with no complete size add nothing.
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
namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_029
{
    public class clsEsquema_C000966_029 : IEsquema
    {
        public const string cntCodigo = "000966_029";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// No EM here; Montar_Descricao puts the shape word between this prefix and the finish
        /// label.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO ";
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrado = "QUADRADO";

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
            int iLinha = (objCabecalho.Linha + 1);
            
            while (iLinha <= objIntervalo_Uso.BottomRowIndex)
            {
                // A blank cell, or one whose parts all fail the full width x depth x height
                // pattern, gives an empty list, and the row is skipped.
                List<clsMedida> listMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha_Origem, iLinha, objCabecalho.Coluna_Medidas));
                if (listMedidas.Count == 0)
                {
                    iLinha = (iLinha + 1);
                    continue;
                }
                
                // Costs come from the row's finish cells and not from each size, so every size in
                // the cell gets the same cost per finish.
                foreach (clsMedida objMedida in listMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? dCusto = Pegar_Numero(objPlanilha_Origem, iLinha, objAcabamento.Coluna);
                        if (dCusto == null)
                        {
                            continue;
                        }
                        // The fields are filled here directly, and the product name also serves as
                        // the supplier reference.
                        clsLinha_Destino objLinha = new clsLinha_Destino();
                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Nome_Produto = sNome_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objMedida, objAcabamento.Rotulo);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura;
                        objLinha.Referencia_Fornecedor = sNome_Produto;
                        objLinha.Linha_Produto = cntLinha_Produto;
                        objLinha.Custo = dCusto;
                        objLinha.Unidade = cntUnidade;
                        lstLinhas_Retorno.Add(objLinha);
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
            // The trimmed name is compared ignoring case first; only if no sheet matches does the
            // accent-insensitive search take the first sheet whose name contains FABRICA.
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
            // The first cell, in row-then-column order, whose normalized text is exactly MEDIDAS
            // is the header; blank cells to its right are skipped, so finish columns need not be
            // adjacent.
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
         * Pega o primeiro texto não numérico da primeira linha do intervalo usado (ex: LULA) e usa como nome do produto.
         */
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Only the top row of the used range is read. Blank and numeric cells are passed over,
            // so leading numbers or gaps do not block the name, and the name is upper-cased.
            int iColuna = objIntervalo.LeftColumnIndex;
            while (iColuna <= objIntervalo.RightColumnIndex)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    iColuna = (iColuna + 1);
                    continue;
                }
                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome_Produto.Length > 0)
                {
                    return sNome_Produto.ToUpper();
                }
                iColuna = (iColuna + 1);
            }
            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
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

            // Runs of whitespace, including line breaks, collapse to one space, so Pegar_Medidas
            // sees the sizes on a single line.
            return (Regex.Replace((objCelula.DisplayText ?? string.Empty), "\\s+", " ")).Trim();
        }

        /*
         * Lê o valor numérico da célula; retorna null quando não há número (célula em branco ou texto).
         */
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // A price stored as text gives null, and that finish is skipped for the row.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }
            return objCelula.Value.NumericValue;
        }

        /*
         * Converte o texto da célula em uma lista de medidas (largura x profundidade x altura), uma por tamanho (separador "/").
         */
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> lstRetorno = new List<clsMedida>();
            // Sizes are split on '/', so no single size may contain a slash. '1,60x0,90x0,75 /
            // 1,80 x 0,90 0,75' gives 160x90x75 and 180x90x75, while a part lacking a height, such
            // as '2,00x1,00', fails to match and is dropped without error.
            string[] arrTexto = sTexto.Split('/');
            int iIndice = 0;
            while (iIndice < arrTexto.Length)
            {
                Match objMatch = myRegex_Medida.Match(arrTexto[iIndice].Trim());
                if (!objMatch.Success)
                {
                    iIndice = (iIndice + 1);
                    continue;
                }
                clsMedida objMedida = new clsMedida();
                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                lstRetorno.Add(objMedida);
                iIndice = (iIndice + 1);
            }
            return lstRetorno;
        }

        /*
         * Monta a descrição: prefixo, formato (QUADRADO quando largura e profundidade são iguais, senão RETANGULAR)
         * e o rótulo do acabamento, com as barras tratadas como espaço.
         */
        private static string Montar_Descricao(clsMedida objMedida, string sRotulo)
        {
            // Compares rounded centimetres: 0,90x0,90 gives QUADRADO and 1,60x0,90 gives
            // RETANGULAR. With the label 'Preto / Branco', the first gives 'BASE AÇO INOX C/ TAMPO
            // QUADRADO PRETO BRANCO'.
            string sFormato = (objMedida.Largura == objMedida.Profundidade) ? cntFormato_Quadrado : cntFormato_Retangular;
            string sAcabamento = Regex.Replace(sRotulo, "\\s*/\\s*", " ");
            string sDescricao = (cntPrefixo_Descricao + sFormato + " " + sAcabamento);
            return (Regex.Replace(sDescricao, "\\s+", " ")).Trim().ToUpper();
        }

        /*
         * Converte uma medida em metros (separador "." ou "," tratado como invariante) em centímetros inteiros.
         */
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // The comma is turned into a dot before an invariant parse, so '0,75' and '0.75' both
            // become 75 centimetres after rounding.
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
            // FormD splits off accents as non-spacing marks, which are dropped, so 'Fábrica'
            // compares as 'FABRICA'.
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
        /// Anchored at both ends, so the whole part must be a size. Width and depth are joined by x
        /// or X, and the height follows another x or just whitespace; a unit or extra word such as
        /// 'm' makes the part fail.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex("^(?<largura>\\d+(?:[.,]\\d+)?)\\s*[Xx]\\s*(?<profundidade>\\d+(?:[.,]\\d+)?)(?:\\s*[Xx]\\s*|\\s+)(?<altura>\\d+(?:[.,]\\d+)?)$");

        /// <summary>
        /// Header position and the finish columns found to its right, in left-to-right order.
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
            /// Created in the constructor; Pegar_Cabecalho throws before returning one that is
            /// empty.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }

            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Centimetre sizes converted from the metre values in the measures cell.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }

            public double? Profundidade { get; set; }

            public double? Altura { get; set; }
        }
    }
}
