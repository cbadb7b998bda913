/*
 * Turns a supplier price workbook into destination rows. Processar picks the sheet with
 * Pegar_Planilha and reads each row of its used range in order. For each row, Pegar_Item looks for
 * the first text cell that holds a W x D x H mm measure, takes the price from the right of it and
 * the product name from the cell to its left. A row with no name of its own takes the last name
 * seen, so rows must be read top to bottom. The product name and the finish text form a key into a
 * fixed table, and each finish description listed there gives one output row with the same measure
 * and cost.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_001
{
    public class clsEsquema_C000966_001 : IEsquema
    {
        /// <summary>
        /// Returned by Codigo and quoted in the missing-item error message.
        /// </summary>
        public const String cntCodigo = "000966_001";

        private const String cntPlanilha_Origem = "PreçosFabrica";

        private const String cntTipo_Cadeira = "CADEIRA";
        private const String cntTipo_Banqueta = "BANQUETA";

        private const String cntLinha_Produto = "FENVETOR";
        private const String cntUnidade = "UN";

        /// <summary>
        /// Keys are "PRODUCT|FINISH" in the form produced by Normalizar_Chave: uppercase,
        /// unaccented, only A-Z, 0-9 and slashes, and each slash surrounded by single spaces. Each
        /// array entry becomes one output row, so the first ALICANTE key yields two rows, one for
        /// wood and one for lacquer.
        /// </summary>
        private static readonly Dictionary<String, String[]> myItens = new Dictionary<String, String[]> {
            { "ALICANTE|MADEIRA / LACA / COM BRACOS", new String[] {"C/B, ESTR MADEIRA, ENC PALHA SEXTAVADA, ASS ESTOFADO", "C/B, ESTR LACA, ENC PALHA SEXTAVADA, ASS ESTOFADO"} },
            { "ALICANTE|MADEIRA / LACA / SEM BRACOS", new String[] {"S/B, ESTR MADEIRA, ENC PALHA SEXTAVADA, ASS ESTOFADO", "S/B, ESTR LACA, ENC PALHA SEXTAVADA, ASS ESTOFADO"} },
            { "ANTARES|PALHA / MADEIRA / LACA / SEM BRACOS", new String[] {"S/B, ESTR MADEIRA, ENC PALHA, ASS ESTOFADO", "S/B, ESTR LACA, ENC PALHA, ASS ESTOFADO"} },
            { "ANTARES|ESTOFADA / MADEIRA / LACA / SEM BRACOS", new String[] {"S/B, ESTR MADEIRA, ENC E ASS ESTOFADO", "S/B, ESTR LACA, ENC E ASS ESTOFADO"} },
            { "ANTARES|MADEIRA / ESTOFADA", new String[] {"S/B, ESTR MADEIRA, ENC E ASS ESTOFADO"} },
            { "ANTARES|MADEIRA / ESTOFADA / PALHA", new String[] {"S/B, ESTR MADEIRA, ENC PALHA, ASS ESTOFADO"} },
            { "ANGRA|ACO CARBONO / ESTOFADA", new String[] {"C/B, ESTR AÇO CARBONO, ESTOFADA"} },
            { "ATOM|ESTOFADA / MADEIRAS / ACO CARBONO", new String[] {"S/B, ESTR AÇO CARBONO E MADEIRA, ASS ESTOFADO"} },
            { "IPANEMA|ESTOFADA / ACO CARBONO", new String[] {"S/B, ESTR AÇO CARBONO, ENC E ASS ESTOFADO"} },
            { "LOFT|PALHA / ESTOFADA / ACO CARBONO", new String[] {"S/B, ESTR AÇO CARBONO, ENC PALHA, ASS ESTOFADO"} },
            { "LOFT|FIO DE COURO / ESTOFADA / ACO CARBONO", new String[] {"S/B, ESTR AÇO CARBONO, ENC FIO DE COURO, ASS ESTOFADO"} },
            { "LOUVRE|INOX POLIDO / ESCOVADO / OURO / BRONZE / COBRE / GRAFITE ESTOFADO", new String[] {"ESTR INOX POLIDO, ESTOFADA", "ESTR INOX ESCOVADO, ESTOFADA", "ESTR INOX OURO, ESTOFADA", "ESTR INOX BRONZE, ESTOFADA", "ESTR INOX COBRE, ESTOFADA", "ESTR INOX GRAFITE, ESTOFADA"} },
            { "VOGUE|MAD / LACA / ENCOSTO PALHA SEXTAVADA", new String[] {"S/B, ESTR MADEIRA, ENC PALHA SEXTAVADA", "S/B, ESTR LACA, ENC PALHA SEXTAVADA"} },
            { "VOGUE|MAD / ESTOFADA", new String[] {"S/B, ESTR MADEIRA, ENC E ASS ESTOFADO"} }
        };

        /// <summary>
        /// Matches for example "450 x 520 x 880 mm (total)", giving largura 450, profundidade 520,
        /// altura 880 and qual "total". The parenthetical is optional, and "mm" must be lowercase.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"(?<largura>\d+)\s*[Xx]\s*(?<profundidade>\d+)\s*[Xx]\s*(?<altura>\d+)\s*mm\b(?:\s*\((?<qual>[^)]*)\))?");
        /// <summary>
        /// Case-sensitive whole-word match, so it only catches the uppercase word; names are
        /// uppercased in Pegar_Item before this regex sees them.
        /// </summary>
        private static readonly Regex myRegex_Banqueta = new Regex(@"\bBANQUETAS?\b");

        public String Codigo
        {
            get { return (cntCodigo); }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> aRetorno;

            Worksheet objPlanilha;
            CellRange objIntervalo;
            String sNome_Produto;

            aRetorno = new List<clsLinha_Destino>();

            objPlanilha = Pegar_Planilha(objOrigem);
            objIntervalo = objPlanilha.GetUsedRange();

            // Empty means no name has been seen yet. The value carries across rows until a row
            // brings a new name.
            sNome_Produto = String.Empty;

            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                clsItem objItem;

                objItem = Pegar_Item(objPlanilha, objIntervalo, iLinha);

                // Rows without a measure cell, such as headers and blank lines, are skipped and
                // leave the current name unchanged.
                if (objItem == null)
                {
                    continue;
                }

                if (objItem.Nome.Length > 0)
                {
                    sNome_Produto = objItem.Nome;
                }

                // The first item row needs a name, either on its own row or on an earlier one.
                if (sNome_Produto.Length == 0)
                {
                    throw new Exception(String.Format("O item da linha {0} da origem não tem nome de produto acima dele.", iLinha + 1));
                }

                {
                    String sTipo;
                    String sNome_Produto_Linha;
                    String[] aDescricoes;

                    sTipo = cntTipo_Cadeira;
                    sNome_Produto_Linha = sNome_Produto;

                    // A row counts as a stool when the name contains the word or when its cell has
                    // more than one measure. The word is then removed and spaces collapsed, so
                    // "ANTARES BANQUETA" becomes "ANTARES" and the table key uses the base product
                    // name.
                    if (myRegex_Banqueta.IsMatch(sNome_Produto_Linha) || objItem.Banqueta)
                    {
                        sTipo = cntTipo_Banqueta;
                        sNome_Produto_Linha = Regex.Replace(myRegex_Banqueta.Replace(sNome_Produto_Linha, " "), @"\s+", " ").Trim();
                    }

                    // Throws when the name and finish pair is not in myItens, which stops the
                    // whole import.
                    aDescricoes = Pegar_Descricoes(sNome_Produto_Linha, objItem.Texto, iLinha);

                    foreach (String sDescricao in aDescricoes)
                    {
                        clsLinha_Destino objLinha;

                        objLinha = new clsLinha_Destino();

                        objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor = objContexto.Nome_Fornecedor;

                        objLinha.Tipo_Produto = sTipo;
                        objLinha.Nome_Produto = sNome_Produto_Linha;
                        objLinha.Descricao_Acabamento = sDescricao;

                        objLinha.Largura = objItem.Largura;
                        objLinha.Profundidade = objItem.Profundidade;
                        objLinha.Altura = objItem.Altura;

                        // The supplier reference is the product name after any stool word has been
                        // removed.
                        objLinha.Referencia_Fornecedor = sNome_Produto_Linha;
                        objLinha.Linha_Produto = cntLinha_Produto;

                        // The cost is the sheet number as read, with no conversion or rounding.
                        objLinha.Custo = objItem.Custo;
                        objLinha.Unidade = cntUnidade;

                        aRetorno.Add(objLinha);
                    }
                }
            }

            return (aRetorno);
        }

        /// <summary>
        /// The first sheet whose trimmed name equals the constant, ignoring case, wins. Failing
        /// that, the first sheet whose unaccented uppercase name contains FABRICA is used, in
        /// workbook order.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return (objPlanilha);
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return (objPlanilha);
                }
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        // Agrupa uma celula do bloco em item: nome do produto (celula da esquerda),
        // frase do acabamento, medida e preco (primeira celula numerica a direita).
        private static clsItem Pegar_Item(Worksheet objPlanilha, CellRange objIntervalo, Int32 iLinha)
        {
            // Scans left to right. The first text cell containing a measure decides the item, and
            // any later cells on the row are ignored.
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                String sTexto;
                MatchCollection objMedidas;

                sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (sTexto.Length == 0)
                {
                    continue;
                }

                objMedidas = myRegex_Medida.Matches(sTexto);

                if (objMedidas.Count == 0)
                {
                    continue;
                }

                Double? nPreco;

                nPreco = null;

                // Skips empty or text cells and stops at the first numeric one to the right of the
                // measure cell.
                for (Int32 iColuna_Preco = iColuna + 1; iColuna_Preco <= objIntervalo.RightColumnIndex && !nPreco.HasValue; iColuna_Preco++)
                {
                    nPreco = Pegar_Numero(objPlanilha, iLinha, iColuna_Preco);
                }

                if (!nPreco.HasValue)
                {
                    throw new Exception(String.Format("O item da linha {0} da origem não tem preço à direita do texto.", iLinha + 1));
                }

                Match objMedida;

                objMedida = Escolher_Medida(objMedidas, iLinha);

                clsItem objItem;

                objItem = new clsItem();

                // The name comes only from the cell directly to the left, and only if that cell
                // holds text. An empty or numeric neighbour gives an empty name, so the caller
                // keeps the previous one.
                objItem.Nome = (iColuna > objIntervalo.LeftColumnIndex ? Pegar_Texto(objPlanilha, iLinha, iColuna - 1).ToUpper() : String.Empty);
                // Keeps the text before the first measure, even when a later measure is the one
                // chosen. For example "MADEIRA / ESTOFADA 450 x 520 x 880 mm" gives "MADEIRA /
                // ESTOFADA ".
                objItem.Texto = sTexto.Substring(0, objMedidas[0].Index);

                objItem.Largura = Converter_Milimetro_Centimetro(objMedida.Groups["largura"].Value);
                objItem.Profundidade = Converter_Milimetro_Centimetro(objMedida.Groups["profundidade"].Value);
                objItem.Altura = Converter_Milimetro_Centimetro(objMedida.Groups["altura"].Value);

                // More than one measure in the cell is taken as the stool marker.
                objItem.Banqueta = objMedidas.Count > 1;

                objItem.Custo = nPreco;

                return (objItem);
            }

            return (null);
        }

        /// <summary>
        /// Only text-valued cells count. A numeric cell returns empty whatever it displays, and
        /// runs of whitespace, including line breaks, collapse to one space.
        /// </summary>
        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCell;

            objCell = objPlanilha.Cells[iLinha, iColuna];

            if ((objCell.Value.IsEmpty) || (!objCell.Value.IsText))
            {
                return (String.Empty);
            }

            return (Regex.Replace(objCell.DisplayText ?? String.Empty, @"\s+", " ").Trim());
        }

        /// <summary>
        /// Returns the stored numeric value, so the cell's display format has no effect on the
        /// price.
        /// </summary>
        private static Double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCell;

            objCell = objPlanilha.Cells[iLinha, iColuna];

            if ((objCell.Value.IsEmpty) || (!objCell.Value.IsNumeric))
            {
                return (null);
            }

            return (objCell.Value.NumericValue);
        }

        /// <summary>
        /// A lone measure is used as it is. Otherwise the first measure whose parenthetical, with
        /// accents and case ignored, reads TOTAL wins; "(Total)" matches.
        /// </summary>
        private static Match Escolher_Medida(MatchCollection objMedidas, Int32 iLinha)
        {
            if (objMedidas.Count == 1)
            {
                return (objMedidas[0]);
            }

            foreach (Match objItem in objMedidas)
            {
                if (Normalizar(objItem.Groups["qual"].Value).Trim() == "TOTAL")
                {
                    return (objItem);
                }
            }

            throw new Exception(String.Format("O item da linha {0} da origem tem mais de uma medida e nenhuma marcada como \"(total)\".", iLinha + 1));
        }

        private static String[] Pegar_Descricoes(String sNome_Produto, String sTexto, Int32 iLinha)
        {
            String sChave;

            // For example "ANTARES" and "Madeira/Estofada/Palha" give "ANTARES|MADEIRA / ESTOFADA
            // / PALHA", which is a key in the table.
            sChave = Normalizar_Chave(sNome_Produto) + "|" + Normalizar_Chave(sTexto);

            if (!myItens.ContainsKey(sChave))
            {
                throw new Exception(String.Format("O item \"{0} - {1}\" (linha {2} da origem) não está na tabela de itens do esquema {3}.", sNome_Produto, sTexto.Trim(), iLinha + 1, cntCodigo));
            }

            return (myItens[sChave]);
        }

        /// <summary>
        /// Accents are stripped before the character filter, so "AÇO" becomes "ACO" instead of
        /// losing the letter. Any other punctuation turns into spaces.
        /// </summary>
        private static String Normalizar_Chave(String sTexto)
        {
            String sRetorno;

            sRetorno = Normalizar(sTexto);
            sRetorno = Regex.Replace(sRetorno, @"[^A-Z0-9/]+", " ");
            sRetorno = Regex.Replace(sRetorno, @"\s*/\s*", " / ");
            sRetorno = Regex.Replace(sRetorno, @"\s+", " ").Trim();

            return (sRetorno);
        }

        /// <summary>
        /// Divides millimetres by ten and rounds to one decimal, so "455" gives 45.5. Returns null
        /// if the text does not parse.
        /// </summary>
        private static Double? Converter_Milimetro_Centimetro(String sValor)
        {
            Double nValor;

            if (!Double.TryParse(sValor, NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
            {
                return (null);
            }

            return (Math.Round(nValor / 10, 1));
        }

        /// <summary>
        /// Decomposes the text, drops the accent marks, recomposes it and uppercases it with the
        /// current culture, so "Preços Fábrica" becomes "PRECOS FABRICA". Null or empty input
        /// returns empty.
        /// </summary>
        private static String Normalizar(String sTexto)
        {
            String sRetorno;
            StringBuilder objBuilder;

            if (String.IsNullOrEmpty(sTexto))
            {
                return (String.Empty);
            }

            sRetorno = sTexto.Normalize(NormalizationForm.FormD);
            objBuilder = new StringBuilder();

            foreach (Char cCaracter in sRetorno)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaracter) != UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(cCaracter);
                }
            }

            return (objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper());
        }

        /// <summary>
        /// Holds the values read from one source row. Nome is empty when the cell to the left of
        /// the measure is not text.
        /// </summary>
        private class clsItem
        {
            public String Nome { get; set; }
            public String Texto { get; set; }

            public Double? Largura { get; set; }
            public Double? Profundidade { get; set; }
            public Double? Altura { get; set; }

            public Boolean Banqueta { get; set; }

            public Double? Custo { get; set; }
        }
    }
}
