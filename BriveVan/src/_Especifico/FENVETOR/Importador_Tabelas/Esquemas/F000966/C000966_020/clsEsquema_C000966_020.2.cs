/*
 * Turns one price-sheet layout into destination rows for round dining tables and their bases.
 * Processar first finds three things: the source worksheet, the column holding the first Ø
 * diameter, and the product name from the top used row. It then walks the used range top to bottom
 * as a small state machine. Group labels in the leftmost used column, rotating-system markers,
 * finish header rows and diameter rows each update or read shared state: the current finishes, the
 * group label, the system and the base flag. Diameter rows emit one table row per priced finish,
 * and rows under a group labelled BASE emit base-only rows.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_020
{
    //
    // Esquema para as planilhas em que cada linha representa uma medida (diâmetro) e os
    // preços ficam nas colunas à direita da coluna de medidas (acabamentos).
    //
    public class clsEsquema_C000966_020 : IEsquema
    {
        public const string cntCodigo = "000966_020";
        /// <summary>
        /// Matched first against the trimmed sheet name ignoring case. Only when no sheet matches
        /// does Pegar_Planilha fall back to any name containing FABRICA after accent removal.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Compared against the accent-stripped uppercase label. Because of the trailing space, a
        /// label that is just BASE (already trimmed by Pegar_Texto) does not switch on base rows.
        /// </summary>
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";

        /// <summary>
        /// Used for descriptions without a rotating system. cntPrefixo_Giratorio and
        /// cntSufixo_Giratorio frame the description once a system marker has been seen in the
        /// current group.
        /// </summary>
        private const string cntPrefixo_Tampo = "BASE INOX TAMPO REDONDO ";
        private const string cntPrefixo_Giratorio = "BASE INOX C/ TAMPO REDONDO ";
        private const string cntSufixo_Giratorio = " SISTEMA GIRATORIO ";
        /// <summary>
        /// Inserted before finishes whose label starts with CRISTAL, only when building a
        /// rotating-system description.
        /// </summary>
        private const string cntTampo_Cristal = "LACA ";

        /// <summary>
        /// Every emitted row, table or base, gets this fixed height.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Captures the number after Ø, with a dot or comma as decimal separator. The same pattern
        /// both locates the measures column and recognises diameter rows.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Recognises a rotating-system marker with or without the accent on the O, and captures
        /// the next whitespace-free token as the system.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        public string Codigo => cntCodigo;

        /// <summary>
        /// Rows must be read in order, because each one can change the state used by the rows below
        /// it. Checks run in a fixed priority: system marker, diameter, active base, group label,
        /// then header. The first check that applies ends the row.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> oResultado = new List<clsLinha_Destino>();

            Worksheet oPlanilha = Pegar_Planilha(objOrigem);
            CellRange oIntervalo = oPlanilha.GetUsedRange();

            int iColuna_Base = oIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(oPlanilha, oIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(oPlanilha, oIntervalo);

            List<clsAcabamento> oAcabamentos = new List<clsAcabamento>();
            string sBase = string.Empty;
            string sSistema = string.Empty;
            // True while rows belong to a group labelled BASE and no diameter or system marker has
            // appeared since; such rows are priced as bases.
            bool bBase_Ativa = false;

            for (int iLinha = oIntervalo.TopRowIndex; iLinha <= oIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Base = Pegar_Texto(oPlanilha, iLinha, iColuna_Base);
                // A new group label clears the system, so a rotating-system marker only applies to
                // the diameters that follow it inside the same group.
                if (sTexto_Base.Length > 0)
                {
                    sBase = sTexto_Base;
                    sSistema = string.Empty;
                    bBase_Ativa = Normalizar(sBase).StartsWith(cntRotulo_Base);
                }

                string sMedida = Pegar_Texto(oPlanilha, iLinha, iColuna_Medidas);

                // Marker rows carry no prices; they only set the system and end any base run.
                Match oMatchSistema = myRegex_Sistema.Match(sMedida);
                if (oMatchSistema.Success)
                {
                    sSistema = oMatchSistema.Groups["sistema"].Value.Trim();
                    bBase_Ativa = false;
                    continue;
                }

                Match oMatchDiametro = myRegex_Diametro.Match(sMedida);
                if (oMatchDiametro.Success)
                {
                    bBase_Ativa = false;

                    // Diameters are read as metres, so Ø 1,20 gives 120.
                    double? dDiametro = Converter_Metro_Centimetro(oMatchDiametro.Groups["diametro"].Value);

                    foreach (clsAcabamento oAcabamento in oAcabamentos)
                    {
                        // A finish whose cell in this row is empty or textual produces no row;
                        // only that finish is skipped.
                        double? dPreco = Pegar_Numero(oPlanilha, iLinha, oAcabamento.Coluna);
                        if (!dPreco.HasValue)
                            continue;

                        clsLinha_Destino oLinha = Montar_Linha(sNome_Produto, objContexto);

                        oLinha.Tipo_Produto = cntTipo_Produto;
                        oLinha.Descricao_Acabamento = Montar_Descricao(sBase, sSistema, oAcabamento.Rotulo);
                        oLinha.Largura = dDiametro;
                        oLinha.Altura = cntAltura_Padrao;
                        oLinha.Custo = dPreco;

                        oResultado.Add(oLinha);
                    }

                    continue;
                }

                // Reached only by rows with no diameter or marker. Every numeric cell right of the
                // measures column becomes a base row, whether or not it sits under a finish
                // header.
                if (bBase_Ativa)
                {
                    oResultado.AddRange(Montar_Linhas_Base(oPlanilha, oIntervalo, iLinha, iColuna_Medidas, sBase, sNome_Produto, objContexto));
                    continue;
                }

                // A row with a group label is never taken as a finish header, so text to the right
                // of a label cannot replace the finish list.
                if (sTexto_Base.Length > 0)
                    continue;

                // Only rows with at least one text cell right of the measures column replace the
                // finish list. Diameter rows seen before any header emit nothing.
                List<clsAcabamento> oCabecalho = Pegar_Acabamentos(oPlanilha, oIntervalo, iLinha, iColuna_Medidas);
                if (oCabecalho.Count > 0)
                    oAcabamentos = oCabecalho;
            }

            return oResultado;
        }

        /// <summary>
        /// An exact name wins over the fallback even when an earlier sheet contains FABRICA. Throws
        /// if neither pass finds a sheet.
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

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and returns the column of the first cell matching the
        /// diameter pattern. Every later diameter is read from this column. Throws when no cell
        /// matches.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
                        return iColuna;
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Each text cell right of the measures column becomes a finish, keeping its column so
        /// later rows read prices from it. Numeric cells are skipped so a price row never looks
        /// like a header.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> oResultado = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
                if (!oCelula.Value.IsText)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length == 0)
                    continue;

                clsAcabamento oAcabamento = new clsAcabamento();
                oAcabamento.Coluna = iColuna;
                oAcabamento.Rotulo = sTexto;

                oResultado.Add(oAcabamento);
            }

            return oResultado;
        }

        /// <summary>
        /// Returns the first non-empty, non-numeric cell of the top used row, uppercased. Throws if
        /// that row has none.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell oCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (oCelula.Value.IsEmpty || oCelula.Value.IsNumeric)
                    continue;

                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sNome_Produto.Length > 0)
                    return sNome_Produto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the text as displayed rather than the raw value, with whitespace runs collapsed to
        /// one space and trimmed. Empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
            if (oCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(oCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null for empty cells and for anything not stored as a number, so prices typed as
        /// text are ignored.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
            if (oCelula.Value.IsEmpty || !oCelula.Value.IsNumeric)
                return null;

            return oCelula.Value.NumericValue;
        }

        /// <summary>
        /// Base rows get no width because no diameter applies. Their description is the cleaned
        /// group label alone.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> oResultado = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dPreco = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!dPreco.HasValue)
                    continue;

                clsLinha_Destino oLinha = Montar_Linha(sNome_Produto, objContexto);

                oLinha.Tipo_Produto = cntTipo_Produto_Base;
                oLinha.Descricao_Acabamento = Limpar(sGrupo);
                oLinha.Altura = cntAltura_Padrao;
                oLinha.Custo = dPreco;

                oResultado.Add(oLinha);
            }

            return oResultado;
        }

        /// <summary>
        /// Fills the fields shared by table and base rows; the product name doubles as the supplier
        /// reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino oLinha = new clsLinha_Destino();

            oLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            oLinha.Fornecedor = objContexto.Nome_Fornecedor;
            oLinha.Nome_Produto = sNome_Produto;
            oLinha.Referencia_Fornecedor = sNome_Produto;
            oLinha.Linha_Produto = cntLinha_Produto;
            oLinha.Unidade = cntUnidade;

            return oLinha;
        }

        /// <summary>
        /// Example: group A / B, finish X and no system give BASE INOX TAMPO REDONDO A X. System S
        /// with finish Cristal gives BASE INOX C/ TAMPO REDONDO LACA CRISTAL SISTEMA GIRATORIO S.
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            string sDescricao = sSistema.Length > 0
                ? cntPrefixo_Giratorio + Montar_Tampo(sAcabamento) + cntSufixo_Giratorio + sSistema
                : cntPrefixo_Tampo + Pegar_Primeiro_Trecho_Do_Bloco(sGrupo) + " " + sAcabamento;

            return Limpar(sDescricao);
        }

        /// <summary>
        /// Keeps the text before the first slash, or the whole label when there is none.
        /// </summary>
        private static string Pegar_Primeiro_Trecho_Do_Bloco(string sGrupo)
        {
            string[] oPartes = sGrupo.Split(new char[] { '/' });
            return oPartes[0].Trim();
        }

        /// <summary>
        /// The test ignores accents and case, but the finish is appended as written; Limpar
        /// uppercases it afterwards.
        /// </summary>
        private static string Montar_Tampo(string sAcabamento)
        {
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
                return cntTampo_Cristal + sAcabamento;

            return sAcabamento;
        }

        /// <summary>
        /// Comma becomes dot, the value is parsed with the invariant culture, multiplied by 100 and
        /// rounded using Math.Round's default to-even rule. Returns null when parsing fails.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dValor))
                return null;

            return Math.Round(dValor * 100);
        }

        private static string Limpar(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Decomposes to FormD, drops non-spacing marks, recomposes and uppercases, so Fábrica
        /// becomes FABRICA. The result is used only in comparisons.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sTexto_Decomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder oBuilder = new StringBuilder();

            foreach (char cCaractere in sTexto_Decomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    oBuilder.Append(cCaractere);
            }

            return oBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// A finish column found in a header row: its index and its label text.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
    }
}
