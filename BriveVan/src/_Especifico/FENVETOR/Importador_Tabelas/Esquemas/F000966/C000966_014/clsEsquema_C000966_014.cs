/*
 * Reads a factory price sheet laid out in labelled blocks and produces dining-table rows plus
 * standalone base rows. Processar takes as the measure column the column of the first cell
 * containing "Ø" and a number, and takes the product name from the top row. It then walks every
 * row once, carrying state between rows: the group label from the leftmost column, the rotating
 * system named in a "SISTEMA GIRATORIO" measure cell, and the current list of finish columns. A
 * diameter row yields a row per finish with a numeric price, described from the group or system. A
 * labelled row whose group starts with "BASE " yields one base row. An unlabelled row with text
 * right of the measure column replaces the finish list. A missing sheet, diameter or product name
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_014
{
    /// <summary>
    /// Keeps no instance state; all per-import context lives in locals of Processar.
    /// </summary>
    public class clsEsquema_C000966_014 : IEsquema
    {
        #region constants

        /// <summary>
        /// Exposed as a public constant and through the Codigo property of IEsquema.
        /// </summary>
        public const string cntCodigo = "000966_014";

        // Nome da planilha de origem.
        private const string cntPlanilha_Origem = "PreçosFabrica";

        // Produtos gerados.
        private const string cntTipo_Produto = "MESA JANTAR";
        /// <summary>
        /// Set only by Montar_Linha_Base, so base rows can be told apart from complete tables.
        /// </summary>
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";

        // Dados fixos do produto.
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        // Vocabulário do manual de importação.
        private const string cntRotulo_Base = "BASE ";
        /// <summary>
        /// The trailing spaces here and in cntRotulo_Base matter. Each prefix is followed directly
        /// by group or system text, and "BASE " matches only a group with another word after BASE.
        /// A group that is just "Base" does not match, because Pegar_Texto trims it.
        /// </summary>
        private const string cntPrefixo_Tampo = "BASE INOX TAMPO REDONDO ";
        private const string cntPrefixo_Giratorio = "BASE INOX LACA TAMPO GIRATORIO ";

        // Altura padrão informada pelo arquivo de origem.
        private const double cntAltura_Padrao = 75;

        #endregion

        #region IEsquema Members

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Rows are read from the very top of the used range, so the product-name row also passes
        /// through the group logic. Each row ends up in only one of four cases: system, diameter,
        /// base or possible finish header.
        /// </summary>
        public List<clsLinha_Destino> Processar(
            IWorkbook objOrigem,
            clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> arLinhas = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            // Group labels always come from the leftmost used column, wherever the measure column
            // turns out to be.
            int iColuna_Rotulos = objIntervalo.LeftColumnIndex;
            // Resolved before the product name, so a sheet with no diameter fails first.
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Acabamentos válidos para todas as linhas de diâmetro.
            List<clsAcabamento> arAcabamentos = new List<clsAcabamento>();

            // Grupo e sistema giratório permanecem ativos até aparecerem novamente.
            string sGrupo = string.Empty;
            string sGrupo_Completo = string.Empty;
            string sSistema = string.Empty;

            // Before the first label both the group and the finish list are empty, so diameter
            // rows above the first finish header produce nothing.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // A primeira coluna traz o rótulo do grupo, válido até o próximo rótulo.
                string sRotulo_Planilha = Pegar_Texto(
                    objPlanilha,
                    iLinha,
                    iColuna_Rotulos);

                // A new label also clears the system, so a rotating system never carries into the
                // next block. A blank label cell keeps the previous group in force.
                if (sRotulo_Planilha.Length > 0)
                {
                    sGrupo = sRotulo_Planilha;
                    sGrupo_Completo = sRotulo_Planilha;
                    sSistema = string.Empty;
                }

                // Tested against the system pattern before the diameter pattern, so a cell
                // matching both is handled as a system row.
                string sValor_Medida = Pegar_Texto(
                    objPlanilha,
                    iLinha,
                    iColuna_Medidas);

                // Na coluna de medidas, textos de sistema trocam o contexto, mas não viram produtos.
                Match objMatch_Sistema = myRegex_Sistema.Match(sValor_Medida);

                if (objMatch_Sistema != null &&
                    objMatch_Sistema.Success)
                {
                    // Only the first non-space token after the two words is kept; "Sistema
                    // giratório X1 extra" gives "X1".
                    sSistema = objMatch_Sistema.Groups["sistema"].Value.Trim();

                    // Skipping the rest means a system row is never also read as a diameter, base
                    // or finish header row.
                    continue;
                }

                // Valores em metros são convertidos para centímetros.
                Match objMatch_Diametro = myRegex_Diametro.Match(sValor_Medida);

                if (objMatch_Diametro != null &&
                    objMatch_Diametro.Success)
                {
                    // Read from the first Ø number in the cell, converted as described in
                    // Converter_Metro_Centimetro.
                    double? dCanos = Converter_Metro_Centimetro(
                        objMatch_Diametro.Groups["diametro"].Value);

                    // Uses the list left by the most recent header row, which may belong to an
                    // earlier block if no new header appeared.
                    foreach (clsAcabamento objAcabamento in arAcabamentos)
                    {
                        // Cada combinação disponível vira uma linha de produto.
                        double? dCusto = Pegar_Numero(
                            objPlanilha,
                            iLinha,
                            objAcabamento.Coluna);

                        // Empty and text cells give null, so that finish is simply absent for this
                        // diameter.
                        if (dCusto.HasValue)
                        {
                            clsLinha_Destino objLinha_Destino = Montar_Linha(
                                sNome_Produto,
                                objContexto);

                            objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                            // The system, when set, takes priority over the group; see
                            // Montar_Descricao.
                            objLinha_Destino.Descricao_Acabamento = Montar_Descricao(
                                sGrupo,
                                sSistema,
                                objAcabamento.Rotulo);
                            objLinha_Destino.Largura = dCanos;
                            objLinha_Destino.Altura = cntAltura_Padrao;
                            objLinha_Destino.Custo = dCusto;

                            arLinhas.Add(objLinha_Destino);
                        }
                    }
                }
                else if (sRotulo_Planilha.Length > 0 &&
                         Normalizar(sGrupo).StartsWith(cntRotulo_Base))
                {
                    // Linha de base avulsa: usa o primeiro preço à direita das medidas.
                    clsLinha_Destino objLinha_Destino = Montar_Linha_Base(
                        objPlanilha,
                        objIntervalo,
                        iLinha,
                        iColuna_Medidas,
                        sGrupo,
                        sNome_Produto,
                        objContexto);

                    // Null when the row has no numeric price right of the measure column; nothing
                    // is added then.
                    if (objLinha_Destino != null)
                    {
                        arLinhas.Add(objLinha_Destino);
                    }
                }
                else if (sRotulo_Planilha.Length <= 0)
                {
                    // Linhas sem rótulo podem trazer um novo cabeçalho de acabamentos.
                    List<clsAcabamento> arAcabamentos_Linha =
                        Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

                    // Finish headers must have an empty label cell, since labelled rows never
                    // reach this branch. A blank row or a row of only prices yields an empty list
                    // and keeps the previous finishes in effect.
                    if (arAcabamentos_Linha.Count > 0)
                    {
                        arAcabamentos = arAcabamentos_Linha;
                    }
                }
            }

            // Row order follows the sheet from top to bottom, with finishes left to right within a
            // row.
            return arLinhas;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Two passes in workbook order. A trimmed, case-insensitive exact match on the name wins
        /// over any sheet whose accent-free name merely contains "FABRICA", even if that sheet
        /// comes first. The second pass runs only when the first finds nothing.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha_Candidata in objOrigem.Worksheets)
            {
                // Primeira opção: nome exato da planilha definido na ficha.
                if (string.Equals(
                    objPlanilha_Candidata.Name.Trim(),
                    cntPlanilha_Origem,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha_Candidata;
                }
            }

            foreach (Worksheet objPlanilha_Candidata in objOrigem.Worksheets)
            {
                // Segunda opção: aceita o nome sem a acentuação.
                if (Normalizar(objPlanilha_Candidata.Name)
                        .Contains("FABRICA"))
                {
                    return objPlanilha_Candidata;
                }
            }

            // Reached only after both passes fail.
            throw new Exception(
                "A planilha \"" + cntPlanilha_Origem +
                "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Searches row by row, left to right, and returns the column of the first cell matching
        /// the diameter pattern. Every later row is checked for diameters, systems and headers in
        /// this column only, so a diameter placed in another column is ignored.
        /// </summary>
        private static int Pegar_Coluna_Medidas(
            Worksheet objPlanilha,
            CellRange objIntervalo)
        {
            // A coluna de medidas é a primeira que contém um diâmetro.
            for (int iLinha = objIntervalo.TopRowIndex;
                 iLinha <= objIntervalo.BottomRowIndex;
                 iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex;
                     iColuna <= objIntervalo.RightColumnIndex;
                     iColuna++)
                {
                    string sValor = Pegar_Texto(
                        objPlanilha,
                        iLinha,
                        iColuna);

                    // The pattern is unanchored, so any text containing Ø followed by digits
                    // qualifies, not just a bare measure.
                    if (myRegex_Diametro.IsMatch(sValor))
                    {
                        return iColuna;
                    }
                }
            }

            throw new Exception(
                "Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Any row can be tested. Only cells holding a text value count, so a row of prices returns
        /// an empty list. For example, "Laca", 1500, "Inox" right of the measure column give two
        /// finishes, at the first and third columns.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(
            Worksheet objPlanilha,
            CellRange objIntervalo,
            int iLinha,
            int iColuna_Medidas)
        {
            List<clsAcabamento> arAcabamentos = new List<clsAcabamento>();

            // Colunas do cabeçalho são todas as que ficam à direita das medidas.
            for (int iColuna = iColuna_Medidas + 1;
                 iColuna <= objIntervalo.RightColumnIndex;
                 iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

                // Ignora números e células vazias.
                if (!objCelula.Value.IsText)
                {
                    continue;
                }

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);

                // Text that is only whitespace collapses to empty after Pegar_Texto and is skipped
                // here.
                if (sRotulo.Length == 0)
                {
                    continue;
                }

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;

                arAcabamentos.Add(objAcabamento);
            }

            // Retorno vazio indica que esta linha não é cabeçalho.
            return arAcabamentos;
        }

        /// <summary>
        /// Only the top row of the used range is examined. Empty and numeric cells are passed over,
        /// so a price in that row cannot become the name.
        /// </summary>
        private static string Pegar_Nome_Produto(
            Worksheet objPlanilha,
            CellRange objIntervalo)
        {
            // O nome do produto é o primeiro texto da primeira linha.
            for (int iColuna = objIntervalo.LeftColumnIndex;
                 iColuna <= objIntervalo.RightColumnIndex;
                 iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty ||
                    objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(
                    objPlanilha,
                    objIntervalo.TopRowIndex,
                    iColuna);

                if (sTexto.Length > 0)
                {
                    // ToUpper follows the current culture.
                    return sTexto.ToUpper();
                }
            }

            throw new Exception(
                "O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Every whitespace run, line breaks included, becomes one space, and the result is
        /// trimmed. The regex tests and the empty-label checks therefore see single-line text.
        /// </summary>
        private static string Pegar_Texto(
            Worksheet objPlanilha,
            int iLinha,
            int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // DisplayText evita alterar tipos numéricos ao converter a string.
            return Regex.Replace(
                    objCelula.DisplayText ?? string.Empty,
                    @"\s+",
                    " ")
                .Trim();
        }

        /// <summary>
        /// Reads the stored number rather than the displayed text, so formatting does not matter. A
        /// number typed as text returns null.
        /// </summary>
        private static double? Pegar_Numero(
            Worksheet objPlanilha,
            int iLinha,
            int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty ||
                !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Reached for a labelled row with no system or diameter whose accent-free, uppercased
        /// group starts with "BASE ". Only the first numeric cell right of the measure column is
        /// used and later prices in the row are ignored. The description is the group label
        /// uppercased, with no prefix.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(
            Worksheet objPlanilha,
            CellRange objIntervalo,
            int iLinha,
            int iColuna_Medidas,
            string sGrupo,
            string sNome_Produto,
            clsEsquema_Contexto objContexto)
        {
            // Não preenche largura; a altura é a mesma do tampo.
            for (int iColuna = iColuna_Medidas + 1;
                 iColuna <= objIntervalo.RightColumnIndex;
                 iColuna++)
            {
                double? dCusto = Pegar_Numero(
                    objPlanilha,
                    iLinha,
                    iColuna);

                if (!dCusto.HasValue)
                {
                    continue;
                }

                clsLinha_Destino objLinha_Destino = Montar_Linha(
                    sNome_Produto,
                    objContexto);

                objLinha_Destino.Tipo_Produto = cntTipo_Produto_Base;
                objLinha_Destino.Descricao_Acabamento = sGrupo.ToUpper();
                objLinha_Destino.Altura = cntAltura_Padrao;
                objLinha_Destino.Custo = dCusto;

                return objLinha_Destino;
            }

            return null;
        }

        /// <summary>
        /// Fills only the fields shared by table and base rows. Callers still set Tipo_Produto,
        /// Descricao_Acabamento, Altura and Custo, plus Largura for table rows.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(
            string sNome_Produto,
            clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha_Destino = new clsLinha_Destino();

            objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha_Destino.Nome_Produto = sNome_Produto;
            objLinha_Destino.Referencia_Fornecedor = sNome_Produto;
            objLinha_Destino.Linha_Produto = cntLinha_Produto;
            objLinha_Destino.Unidade = cntUnidade;

            return objLinha_Destino;
        }

        /// <summary>
        /// Trace without a system: group "Tampo A / Tampo B" and finish "Laca" give "BASE INOX
        /// TAMPO REDONDO Tampo A Laca", uppercased. With system "X1" the group is ignored: "BASE
        /// INOX LACA TAMPO GIRATORIO X1 LACA". Slashes inside the finish label are kept.
        /// </summary>
        private static string Montar_Descricao(
            string sGrupo,
            string sSistema,
            string sAcabamento)
        {
            string sDescricao;

            if (sSistema.Length > 0)
            {
                // Giratórios ignoram o texto do grupo.
                sDescricao = cntPrefixo_Giratorio + sSistema + " " + sAcabamento;
            }
            else
            {
                // Sem sistema giratório, usa o primeiro trecho do grupo.
                sDescricao = cntPrefixo_Tampo +
                    Pegar_Primeiro_Trecho_Do_Bloco(sGrupo) + " " +
                    sAcabamento;
            }

            // Collapsing whitespace also removes the double space left by an empty group or a
            // trailing space in a label.
            return Regex.Replace(sDescricao, @"\s+", " ")
                .Trim()
                .ToUpper();
        }

        /// <summary>
        /// Without a slash the whole trimmed group is returned. An empty group gives an empty
        /// string.
        /// </summary>
        private static string Pegar_Primeiro_Trecho_Do_Bloco(string sGrupo)
        {
            string sPrimeiro = sGrupo.Split('/')[0].Trim();

            return sPrimeiro;
        }

        /// <summary>
        /// Trace: "0,60" becomes "0.60", parses to 0.6 under the invariant culture, and 0.6 * 100
        /// rounds to 60. "1,2" gives 120. Rounding to zero decimals removes floating-point residue
        /// from the multiplication.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dMetro;

            if (!double.TryParse(
                sValor.Replace(',', '.'),
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out dMetro))
            {
                return null;
            }

            return Math.Round(dMetro * 100, 0);
        }

        /// <summary>
        /// FormD splits a letter such as "ç" into a base letter plus a combining mark. Dropping
        /// NonSpacingMark characters and recomposing with FormC turns "Preços" into "PRECOS". Null
        /// or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // Remove acentos mantendo o texto em maiúsculas.
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char ch in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(ch);
                }
            }

            return objBuilder.ToString()
                .Normalize(NormalizationForm.FormC)
                .ToUpper();
        }

        #endregion

        #region constructors

        public clsEsquema_C000966_014()
        {
        }

        #endregion

        #region auxiliary classes

        /// <summary>
        /// One finish: the column its prices are read from and the header text placed at the end of
        /// the description.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }

            public string Rotulo { get; set; }

            public clsAcabamento()
            {
            }
        }

        #endregion

        #region private static properties

        /// <summary>
        /// Needs Ø followed by digits, optionally with one comma or dot between digit groups. "Ø
        /// 0,60" captures "0,60" and "Ø60" captures "60". IgnoreCase also accepts lowercase ø.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(
            @"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// [ÓO] with IgnoreCase accepts the accented or plain letter in either case. One or more
        /// whitespace characters must separate the words, and \S+ stops the capture at the next
        /// whitespace.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(
            @"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)",
            RegexOptions.IgnoreCase);

        #endregion
    }
}
