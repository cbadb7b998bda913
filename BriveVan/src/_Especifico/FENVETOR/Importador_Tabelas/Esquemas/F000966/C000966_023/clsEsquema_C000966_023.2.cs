/*
 * Converts the price worksheet of a workbook into destination rows for dining tables and table
 * bases. Processar locates the sheet, the diameter column and the product name once, then reads
 * the rows in order and keeps four pieces of state: the current group from the leftmost column,
 * the rotating-system token, the base-group flag and the active finish columns. Header rows
 * without a diameter either replace the finish columns or, while a base group is open, produce
 * base rows. Diameter rows produce a table row for each finish column that has a numeric price.
 */
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_023
{
    /// <summary>
    /// Holds no instance state; each call to Processar builds its lists and flags anew.
    /// </summary>
    public class clsEsquema_C000966_023 : IEsquema
    {
        public const string cntCodigo = "000966_023";

        /// <summary>
        /// Pegar_Planilha tries this name exactly, trimmed and case-insensitive, before falling
        /// back to any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        private const string cntTampo_Fixo = " TAMPO REDONDO ";
        private const string cntTampo_Giratorio = " C/ TAMPO GIRATORIO ";
        private const string cntTampo_Cristal = "LACA ";
        /// <summary>
        /// Every row produced gets this height; width is set only on table rows.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        private const string cntBase_Giratorio = "LACA";

        /// <summary>
        /// Matches "Ø", optional spaces and a number with an optional point or comma decimal part,
        /// e.g. "Ø1.35" captures "1.35". The same pattern also picks the measures column.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches SISTEMA GIRATÓRIO, accented or not, and captures the following non-blank run,
        /// e.g. "SISTEMA GIRATÓRIO X1" captures "X1".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Remembers which column holds the prices for a given finish label.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            int iColuna_Base = objIntervalo.LeftColumnIndex;
            // Each of these throws when it finds nothing, so processing stops before any row is
            // built.
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // This list is empty until a header row fills it, so diameter rows above the first
            // header produce nothing.
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();
            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            bool bGrupo_Base = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // The top row is read like any other, so text in its leftmost cell becomes the
                // first group. A new group discards the system token, so a system line affects
                // only its own group.
                string sGrupo_Texto = Pegar_Texto(objPlanilha, iLinha, iColuna_Base);
                if (sGrupo_Texto.Length > 0)
                {
                    sGrupo = sGrupo_Texto;
                    sSistema = string.Empty;
                    // Comparison runs on accent-free upper-case text; the trailing space in
                    // cntRotulo_Base means a bare "BASE" label does not open a base group.
                    bGrupo_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // A system row sets the token and closes the base group, then is skipped without
                // output.
                Match objSistema = myRegex_Sistema.Match(sTexto);
                if (objSistema.Success)
                {
                    sSistema = objSistema.Groups["sistema"].Value.Trim();
                    bGrupo_Base = false;
                    continue;
                }

                Match objMatch = myRegex_Diametro.Match(sTexto);
                if (objMatch.Success == false)
                {
                    // The base flag persists across rows, so consecutive price rows under a base
                    // label all produce base rows until a diameter or system row clears it.
                    if (bGrupo_Base)
                    {
                        objDestino.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
                    }
                    else if (sGrupo_Texto.Length == 0)
                    {
                        // Labels are read only from rows whose group cell is empty. An empty
                        // result leaves the earlier finish columns in place.
                        List<clsAcabamento> objAcabamentos_Grupo = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                        if (objAcabamentos_Grupo.Count > 0) objAcabamentos = objAcabamentos_Grupo;
                    }
                    continue;
                }

                // Closes any base group; the description still uses the current group label.
                bGrupo_Base = false;

                // The diameter is read as meters and turned into centimeters, e.g. "0,8" becomes
                // 80.
                double? dLargura = Converter_Metro_Centimetro(objMatch.Groups["diametro"].Value);

                foreach (clsAcabamento objAcabamento in objAcabamentos)
                {
                    double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                    // No row is produced for a finish whose cell at this diameter is empty or not
                    // numeric.
                    if (dCusto.HasValue == false) continue;

                    clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, objAcabamento.Rotulo);
                    objLinha.Largura = dLargura;
                    objLinha.Altura = cntAltura_Padrao;
                    objLinha.Custo = dCusto;

                    objDestino.Add(objLinha);
                }
            }

            return objDestino;
        }

        /// <summary>
        /// Every sheet is checked for the exact name before the fallback pass, so an exact match is
        /// preferred over an earlier sheet that only contains FABRICA.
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

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// The first diameter found in reading order, row by row and left to right, decides the
        /// column for the whole sheet.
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
        /// Takes only text cells right of the measures column, so numeric prices are never read as
        /// labels.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (objPlanilha.Cells[iLinha, iColuna].Value.IsText == false) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sRotulo.Length == 0) continue;

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;
                objAcabamentos.Add(objAcabamento);
            }

            return objAcabamentos;
        }

        /// <summary>
        /// Reads the top row of the used range and returns the first non-empty, non-numeric text,
        /// upper-cased.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Returns the cell's formatted display text with whitespace runs, line breaks included,
        /// collapsed and trimmed; an empty cell gives an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null for an empty cell or any non-numeric value, and callers skip those cells.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric == false) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Produces a base row for each numeric cell right of the measures column, described by the
        /// whole cleaned group label and left without a width.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objDestino = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (dCusto.HasValue == false) continue;
                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Limpar(sGrupo);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dCusto;
                objDestino.Add(objLinha);
            }

            return objDestino;
        }

        /// <summary>
        /// Sets the fields shared by every row; the product name also serves as the supplier
        /// reference.
        /// </summary>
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
        /// With a system token, "G2" and "Cristal X" give "BASE LACA C/ TAMPO GIRATORIO G2 LACA
        /// CRISTAL X". Without one, group "A / B" and label "Y" give "BASE A TAMPO REDONDO Y".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            string sDescricao;

            if (sSistema.Length > 0)
                sDescricao = "BASE LACA C/ TAMPO GIRATORIO " + sSistema + " " + Montar_Tampo(sAcabamento);
            else
                sDescricao = cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento);

            return Limpar(sDescricao);
        }

        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            // Returns the trimmed text before the first slash, or the whole label when no slash is
            // present.
            return sGrupo.Split('/')[0].Trim();
        }

        private static string Montar_Tampo(string sAcabamento)
        {
            // The check ignores accents and case, so any label starting with "cristal" gets the
            // "LACA " prefix.
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal)) return cntTampo_Cristal + sAcabamento;

            return sAcabamento;
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // Replacing commas with points and parsing with the invariant culture reads "2,1" and
            // "2.1" alike. Text that fails to parse gives null.
            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor) == false) return null;
            // Rounds to a whole number of centimeters.
            return Math.Round(dValor * 100.0);
        }

        private static string Limpar(string sTexto)
        {
            // Treats null as empty, then collapses whitespace, trims and upper-cases.
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // Form D splits each accented letter into a base letter and a combining mark. Dropping
            // the marks and recomposing gives, e.g., "Giratório" to "GIRATORIO".
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            foreach (char cCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark) sb.Append(cCaractere);
            }

            return sb.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
