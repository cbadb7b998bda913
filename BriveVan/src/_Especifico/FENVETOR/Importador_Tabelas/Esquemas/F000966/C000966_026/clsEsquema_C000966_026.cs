/*
 * Turns a factory price sheet laid out in blocks into round dining-table rows and base rows. The
 * code reads the sheet in one top-to-bottom pass, keeping state between rows: the group label from
 * the leftmost column, the current swivel system, a flag that marks when base prices are expected,
 * and the current list of finish columns. The measure column is the column of the first "Ø" cell,
 * and the product name comes from the top row. Diameter rows yield one row per priced finish.
 * Swivel-system marker rows change the description format for the rows that follow. Other rows
 * with a blank leftmost cell can replace the finish list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_026
{
    public class clsEsquema_C000966_026 : IEsquema
    {
        // Códigos que identificam este esquema em todo o sistema
        public const string cntCodigo                = "000966_026";
        private const string cntPlanilha_Origem      = "PreçosFabrica";
        private const string cntTipo_Produto         = "MESA JANTAR";
        private const string cntTipo_Produto_Base    = "BASE MESA JANTAR";
        private const string cntLinha_Produto        = "FENVETOR";
        private const string cntUnidade              = "UN";
        private const string cntRotulo_Base          = "BASE ";
        /// <summary>
        /// The leading and trailing spaces join the parts of the description. Limpar later
        /// collapses any doubled spaces.
        /// </summary>
        private const string cntTampo_Fixo           = " C/ TAMPO REDONDO ";
        private const string cntTampo_Giratorio      = " C/ TAMPO GIRATORIO ";
        private const double cntAltura_Padrao        = 75;
        /// <summary>
        /// This fixed base text goes into every swivel description, whatever the group label says.
        /// </summary>
        private const string cntBase_Giratorio       = "LACA";

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha              = Pegar_Planilha(objOrigem);
            CellRange objIntervalo             = objPlanilha.GetUsedRange();

            // Group labels are read from the leftmost used column, which may differ from the
            // measure column.
            int iColuna_Primeira               = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas                = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto               = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Acabamentos são descobertos a cada bloco (BASE ... C/TAMPO GIRATÓRIO),
            // pois os blocos seguintes repetem o cabeçalho de preços e os rótulos.
            List<clsAcabamento> listAcabamentos = new List<clsAcabamento>();

            // The group label carries over to the rows below it until another non-empty leftmost
            // cell replaces it.
            string sGrupo_Atual                = string.Empty;
            string sSistema_Atual              = string.Empty;
            // This flag is set by a group label starting with "BASE " and cleared by a system or
            // diameter row. Base rows do not clear it, so each later row of the group is read as
            // base prices until a marker appears.
            bool bEsperando_Cabecalho          = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Primeira = Pegar_Texto(objPlanilha, iLinha, iColuna_Primeira);

                // A new group clears the swivel system. Its own row is then checked against the
                // markers and, if the flag is set, read for base prices. A label of exactly
                // "BASE", with no following word, does not set the flag.
                if (sTexto_Primeira.Length > 0)
                {
                    sGrupo_Atual        = sTexto_Primeira;
                    sSistema_Atual      = string.Empty;
                    bEsperando_Cabecalho = Normalizar(sGrupo_Atual).StartsWith(cntRotulo_Base);
                }

                string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // Marcadores
                Match objMatch_Sistema = myRegex_Sistema.Match(sTexto_Medidas);
                // Example: "Sistema giratório T25" captures "T25", since only the first token
                // after the words is kept. The marker row itself yields no prices.
                if (objMatch_Sistema.Success)
                {
                    sSistema_Atual       = objMatch_Sistema.Groups["sistema"].Value.Trim();
                    bEsperando_Cabecalho = false;
                    continue;
                }

                Match objMatch_Diametro = myRegex_Diametro.Match(sTexto_Medidas);
                // Example: "Ø 1,20" and "ø1.20" both give a width of 120. Depth is left unset.
                // Until a finish header has been read, the list is empty and a diameter row yields
                // nothing.
                if (objMatch_Diametro.Success)
                {
                    bEsperando_Cabecalho   = false;
                    double? dDiametro      = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                    // Gera uma linha de fabricação para cada cabeçalho de preço do bloco
                    foreach (clsAcabamento objAcabamento in listAcabamentos)
                    {
                        double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        // A finish whose cell in this row is empty or holds text is skipped.
                        if (!dCusto.HasValue) continue;

                        clsLinha_Destino objLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                        objLinha_Destino.Tipo_Produto           = cntTipo_Produto;
                        objLinha_Destino.Descricao_Acabamento   = Montar_Descricao(sGrupo_Atual, sSistema_Atual, objAcabamento.Rotulo);
                        objLinha_Destino.Largura                = dDiametro;
                        objLinha_Destino.Altura                 = cntAltura_Padrao;
                        objLinha_Destino.Custo                  = dCusto;
                        listRetorno.Add(objLinha_Destino);
                    }
                    continue;
                }

                // Cabeçalho de preços "BASE ..." - gera uma linha por coluna
                if (bEsperando_Cabecalho)
                {
                    listRetorno.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo_Atual, sNome_Produto, objContexto));
                    continue;
                }

                // Cabeçalho de preços do bloco - acima da linha de medidas
                if (sTexto_Primeira.Length <= 0)
                {
                    List<clsAcabamento> listSeguinte = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                    // A shorter header does not replace a longer one. For example, after a header
                    // with three finishes, a later one with two leaves the three in place.
                    if (listSeguinte.Count > 0 && listSeguinte.Count >= listAcabamentos.Count)
                    {
                        listAcabamentos = listSeguinte;
                    }
                }
            }

            return listRetorno;
        }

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
        /// The scan goes row by row, left to right. The Ø pattern ignores case, and the column of
        /// the first match is used for every row.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
                    {
                        return iColuna;
                    }
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Only text values right of the measure column become finishes, each with its column and
        /// trimmed label.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> listRetorno = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
                if (!objCelula.Value.IsText) continue;

                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length == 0) continue;

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna        = iColuna;
                objAcabamento.Rotulo        = sTexto;
                listRetorno.Add(objAcabamento);
            }

            return listRetorno;
        }

        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // O título da planilha é gerado com CONCATENAR, por isso o resultado da fórmula
            // é lido e não a própria fórmula
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                // Only the top row of the used range is searched. Empty and numeric cells are
                // skipped, and the first remaining non-blank text is uppercased and returned.
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0)
                {
                    return sTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Whitespace runs, including line breaks, collapse to one space, and the result is
        /// trimmed.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// A price typed as text returns null and is treated as missing.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Every numeric cell right of the measure column yields its own base row, so several
        /// priced columns give several rows with the same description.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!dCusto.HasValue) continue;

                clsLinha_Destino objLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                objLinha_Destino.Tipo_Produto         = cntTipo_Produto_Base;
                objLinha_Destino.Descricao_Acabamento = Limpar(sGrupo);
                objLinha_Destino.Altura               = cntAltura_Padrao;
                objLinha_Destino.Custo                = dCusto;
                listRetorno.Add(objLinha_Destino);
            }

            return listRetorno;
        }

        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha_Destino          = new clsLinha_Destino();
            objLinha_Destino.Codigo_Fornecedor          = objContexto.Codigo_Fornecedor;
            objLinha_Destino.Fornecedor                 = objContexto.Nome_Fornecedor;
            objLinha_Destino.Nome_Produto               = sNome_Produto;
            objLinha_Destino.Referencia_Fornecedor      = sNome_Produto;
            objLinha_Destino.Linha_Produto              = cntLinha_Produto;
            objLinha_Destino.Unidade                    = cntUnidade;

            return objLinha_Destino;
        }

        /// <summary>
        /// With a system: "T25" and "Preto" give "BASE LACA C/ TAMPO GIRATORIO T25 PRETO". Without
        /// one: the group "108X60 LACA T30 / T25" and "Branco" give "BASE 108X60 LACA T30 C/ TAMPO
        /// REDONDO 108X60 LACA T30 BRANCO".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            if (sSistema.Length > 0)
            {
                return Limpar("BASE " + cntBase_Giratorio + cntTampo_Giratorio + sSistema + " " + sAcabamento);
            }

            string sBase = Pegar_Base_Do_Bloco(sGrupo);
            return Limpar(cntRotulo_Base + sBase + cntTampo_Fixo + sBase + " " + sAcabamento);
        }

        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            // "108X60 LACA T30 / T25" -> "108X60 LACA T30"
            string[] arrParte = sGrupo.Split('/');
            // A group with no slash is returned whole, trimmed.
            return arrParte[0].Trim();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // A decimal comma becomes a point, the value is parsed with the invariant culture, and
            // it is converted from metres to centimetres. Rounding absorbs floating error, as in
            // 1.15 × 100 becoming 115.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
                return null;

            return Math.Round(dValor * 100);
        }

        /// <summary>
        /// A null input gives an empty string. The result has single spaces, is trimmed and is
        /// uppercased.
        /// </summary>
        private static string Limpar(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Accents are stripped by decomposing the text and dropping combining marks, then the text
        /// is uppercased. Example: "Base Laçada" gives "BASE LACADA".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sNormalizado    = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objTexto = new StringBuilder();
            foreach (char objCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    objTexto.Append(objCaractere);
                }
            }

            return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        // Região: Regex

        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// This accepts GIRATÓRIO or GIRATORIO in any case and captures the next run of non-space
        /// characters as the system.
        /// </summary>
        private static readonly Regex myRegex_Sistema  = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        #region Classes Internas

        /// <summary>
        /// Holds a finish column index and its label text.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna    { get; set; }
            public string Rotulo { get; set; }
        }

        #endregion
    }
}
