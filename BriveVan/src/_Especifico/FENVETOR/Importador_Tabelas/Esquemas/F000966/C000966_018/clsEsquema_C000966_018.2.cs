/*
 * Reads a factory price sheet for round dining tables and turns each priced cell into one
 * destination row. Processar first finds the sheet, the column that holds the "Ø" measures and the
 * product name in the top row. It then walks the rows from top to bottom and carries state from
 * row to row: the current group from the leftmost column, the current rotating-system token with
 * its base, the current list of finish columns, and a flag for blocks that list bare bases. A
 * finish header row has to come before the diameter rows it prices, because a diameter row only
 * reads columns that have already been recorded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_018
{
    public class clsEsquema_C000966_018 : IEsquema
    {
        public const string cntCodigo = "000966_018";

        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        /// <summary>
        /// These pieces are joined into descriptions by Montar_Descricao and Montar_Tampo. Their
        /// leading and trailing spaces only matter until Limpar collapses each run of spaces to
        /// one.
        /// </summary>
        private const string cntTampo_Fixo = ", TAMPO REDONDO ";
        private const string cntTampo_Giratorio = " C/ TAMPO REDONDO SISTEMA GIRATORIO ";
        private const string cntTampo_Cristal = "LACA C/ ";

        /// <summary>
        /// Table rows and base rows both get this height, but only table rows get a width.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        /// <summary>
        /// Base used for a rotating-system row whose own group cell is empty.
        /// </summary>
        private const string cntBase_Giratorio = "INOX";

        /// <summary>
        /// Captures the number after the diameter sign, with a dot or a comma as the decimal mark.
        /// IgnoreCase also lets the lowercase sign match. The same pattern finds the measure column
        /// and marks the rows that carry prices.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Captures the first non-blank token after the rotating-system words, whether or not the O
        /// carries an accent.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        public string Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            var lstLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Group labels are read from the leftmost used column, which is not necessarily column
            // A of the sheet.
            int iColuna_Produtos = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);

            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            var lstAcabamentos = new List<clsAcabamento>();

            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            string sBase_Giratorio = string.Empty;

            bool bBase = false;

            // The order of the tests below matters: system row, then diameter row, then base
            // block, then group row, then finish header.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Grupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Produtos);

                // A non-empty group cell starts a new block. It drops any rotating system left
                // from the block before and decides whether this block lists bare bases. For
                // example, "Base madeira" normalizes to "BASE MADEIRA" and sets the flag.
                if (sTexto_Grupo.Length > 0)
                {
                    sGrupo = sTexto_Grupo;
                    sSistema = string.Empty;
                    bBase = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sConteudo = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // The system test runs before the diameter test, so a cell that holds both is
                // treated as a system row and prices nothing.
                Match objSistema = myRegex_Sistema.Match(sConteudo);

                if (objSistema.Success)
                {
                    sSistema = objSistema.Groups["sistema"].Value.Trim();
                    // The base for rotating rows comes from this row's own group cell, not from
                    // sGrupo, and falls back to INOX. The value is not cleared by later groups,
                    // but it is only read while sSistema is non-empty, and a new group clears
                    // sSistema.
                    sBase_Giratorio = sTexto_Grupo.Length > 0 ? sTexto_Grupo : cntBase_Giratorio;
                    bBase = false;
                    continue;
                }

                Match objDiametro = myRegex_Diametro.Match(sConteudo);

                if (objDiametro.Success)
                {
                    // A diameter row ends any base block, so the unlabelled rows after it are read
                    // as finish headers again.
                    bBase = false;

                    double? dblLargura = Converter_Metro_Centimetro(objDiametro.Groups["diametro"].Value);

                    // Uma linha por acabamento com preço — as colunas vêm esparsas e cada uma é um preço.
                    foreach (clsAcabamento objAcabamento in lstAcabamentos)
                    {
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (dblCusto == null) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, sBase_Giratorio, objAcabamento.Rotulo);
                        objLinha.Largura = dblLargura;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = dblCusto;

                        lstLinhas.Add(objLinha);
                    }

                    continue;
                }

                // While the flag is set, every row that is neither a system row nor a diameter row
                // is priced as bare bases. That includes the group row itself.
                if (bBase)
                {
                    lstLinhas.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sNome_Produto, objContexto));

                    continue;
                }

                // Group rows outside base blocks carry no finish labels.
                if (sTexto_Grupo.Length > 0) continue;

                var lstNovos = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

                // A row with no text cells to the right of the measure column keeps the previous
                // finish list. Before the first header the list is empty, so diameter rows emit
                // nothing.
                if (lstNovos.Count > 0) lstAcabamentos = lstNovos;
            }

            return lstLinhas;
        }

        /// <summary>
        /// Prefers an exact name match, after trimming and ignoring case. Otherwise it takes the
        /// first sheet whose accent-stripped name contains FABRICA, so "Preços Fábrica" also
        /// qualifies. It throws if neither is found.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, and left to right within each row, and returns the column of the first
        /// measure it finds. Measures in any other column are ignored by Processar. Throws if the
        /// sheet has no measure at all.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) return iColuna;
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Only cells typed as text count as finish labels, so numbers in the same row are skipped.
        /// Each label keeps its column so that diameter rows can read the price beneath it.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            var lstAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (sRotulo.Length == 0) continue;

                var objAcabamento = new clsAcabamento();

                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;

                lstAcabamentos.Add(objAcabamento);
            }

            return lstAcabamentos;
        }

        /// <summary>
        /// Takes the first non-empty, non-numeric cell of the top used row and uppercases it.
        /// Montar_Linha copies this name into the supplier reference of every row as well.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sConteudo = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sConteudo.Length > 0) return sConteudo.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the displayed text, so a numeric cell yields its formatted value. Runs of
        /// whitespace, including line breaks inside a cell, become a single space.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null for anything that is not numeric; callers use this to skip cells without a
        /// price.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Each numeric cell to the right of the measure column in this row becomes one base row,
        /// with no width set.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            var lstLinhas = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (dblCusto == null) continue;

                // O material do bloco está nas linhas de baixo, na mesma coluna.
                string sMaterial = Pegar_Material_Da_Base(objPlanilha, objIntervalo, iLinha, iColuna);

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                // An empty material still gives the bare label BASE once the text is trimmed.
                objLinha.Descricao_Acabamento = Limpar(cntRotulo_Base + sMaterial);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dblCusto;

                lstLinhas.Add(objLinha);
            }

            return lstLinhas;
        }

        /// <summary>
        /// Walks down the same column and returns the first text cell it finds. If a numeric cell
        /// comes first, the next price row has been reached and the material is empty. Blank cells
        /// are passed over.
        /// </summary>
        private static string Pegar_Material_Da_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            for (int iLinha_Abaixo = iLinha + 1; iLinha_Abaixo <= objIntervalo.BottomRowIndex; iLinha_Abaixo++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha_Abaixo, iColuna];

                if (objCelula.Value.IsNumeric) return string.Empty;

                if (objCelula.Value.IsText) return Pegar_Texto(objPlanilha, iLinha_Abaixo, iColuna);
            }

            return string.Empty;
        }

        /// <summary>
        /// Fills only the fields shared by table rows and base rows; callers set the type,
        /// description, size and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            var objLinha = new clsLinha_Destino();

            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;

            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome_Produto;

            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;

            return objLinha;
        }

        /// <summary>
        /// With a system, the description is "BASE " plus the rotating base, the rotating text, the
        /// system and the finish. Without one, it uses the group up to its first slash. Example:
        /// group "LACA / CRISTAL" with finish "CRISTAL X" gives "BASE LACA, TAMPO REDONDO LACA C/
        /// CRISTAL X".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sBase_Giratorio, string sAcabamento)
        {
            string sDescricao = sSistema.Length > 0 ? cntRotulo_Base + sBase_Giratorio + cntTampo_Giratorio + sSistema + " " + sAcabamento :
                                                      cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento);

            return Limpar(sDescricao);
        }

        /// <summary>
        /// A group with no slash is returned whole, trimmed.
        /// </summary>
        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            return sGrupo.Split('/')[0].Trim();
        }

        private static string Montar_Tampo(string sAcabamento)
        {
            // The prefix test ignores accents and case, so "Cristal" matches. Every other finish
            // passes through unchanged.
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal)) return cntTampo_Cristal + sAcabamento;

            return sAcabamento;
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            // Commas become dots first because, under the invariant culture with NumberStyles.Any,
            // a comma would be read as a group separator. Rounding keeps binary error out of the
            // width: "0,57" becomes 0.57, which times 100 gives 56.99999999999999 and rounds to
            // 57.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dblMetro)) return null;

            return Math.Round(dblMetro * 100);
        }

        private static string Limpar(string sTexto)
        {
            // Collapses whitespace, trims and uppercases; null becomes an empty string.
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Strips accents by decomposing the text, dropping combining marks and recomposing, then
        /// uppercases it. For example, "Fábrica" becomes "FABRICA". It is only used for
        /// comparisons, never for output text.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            var objBuffer = new StringBuilder();

            foreach (char objCaracter in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaracter) != UnicodeCategory.NonSpacingMark) objBuffer.Append(objCaracter);
            }

            return objBuffer.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Pairs a finish label with the column whose cells hold its prices.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }

            public string Rotulo { get; set; }
        }
    }
}
