/*
 * Reads a dining-table price sheet and turns each numeric price cell into a destination line for a
 * table or for a base. Processar finds the sheet, takes the measures column as the first column
 * holding a "Ø" diameter, and takes the product name from the top row. It then walks the rows from
 * top to bottom and carries state between them: the current group label, the swivel system and its
 * base, a flag for base-only groups, and the finish columns read from the last unlabeled text row.
 * Finish rows must come above the diameter rows that use them. Unknown group labels make
 * Montar_Descricao throw.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_027
{
    public class clsEsquema_C000966_027 : IEsquema
    {
        public const string cntCodigo = "000966_027";

        /// <summary>
        /// Matched first by trimmed, case-insensitive equality. Pegar_Planilha falls back to an
        /// accent-free search for "FABRICA".
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// Tipo_Produto for lines built from diameter rows. The next constant is for lines built
        /// from base-only groups.
        /// </summary>
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        // Prefixo dos grupos que trazem apenas o preco da base.
        private const string cntRotulo_Base = "BASE ";

        /// <summary>
        /// Compared against the normalized finish label to decide whether " LACA" is added to the
        /// top text.
        /// </summary>
        private const string cntRotulo_Cristal = "CRISTAL";
        /// <summary>
        /// These pieces are joined, in this order, into the descriptions built by Montar_Descricao.
        /// </summary>
        private const string cntTampo = " C/ TAMPO ";
        private const string cntTampo_Giratorio = "GIRATORIO ";
        private const string cntTampo_Cristal = "LACA";

        // Altura fixa: a planilha nao informa altura.
        private const double cntAltura_Padrao = 75d;
        // Base usada no sistema giratorio quando a linha nao traz rotulo.
        private const string cntBase_Giratorio = "INOX";

        /// <summary>
        /// Returns cntCodigo.
        /// </summary>
        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // The leftmost used column holds the group labels. It may be the same column as the
            // measures, which the loop checks for.
            int iColuna_Rotulo = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Os acabamentos vem da ultima linha sem rotulo que trouxe textos nas colunas de preco.
            List<clsAcabamento> listAcabamentos = new List<clsAcabamento>();

            // Per-row state. A new label resets the system text and recomputes the base flag. A
            // system row sets the system and its base. A diameter row clears the base flag.
            string sGrupo = String.Empty;
            string sSistema = String.Empty;
            string sBase_Giratorio = String.Empty;
            bool bEh_Base = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sDescricao = Pegar_Texto(objPlanilha, iLinha, iColuna_Rotulo);

                // When labels and measures share a column, a diameter or system cell is not a
                // group label.
                if (iColuna_Rotulo == iColuna_Medidas && (myRegex_Diametro.IsMatch(sDescricao) || myRegex_Sistema.IsMatch(sDescricao)))
                {
                    sDescricao = String.Empty;
                }

                if (sDescricao.Length > 0)
                {
                    // Clearing the system here keeps a swivel system from one group out of the
                    // next group's descriptions.
                    sGrupo = sDescricao;
                    sSistema = String.Empty;
                    // The check ignores accents and case. For example, "Base Inox" becomes "BASE
                    // INOX", which starts with "BASE ", so the rows below it produce base lines.
                    bEh_Base = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sMedida = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                System.Text.RegularExpressions.Match objSistema = myRegex_Sistema.Match(sMedida);

                if (objSistema.Success)
                {
                    // Linha de sistema giratorio: vale para as medidas seguintes do grupo.
                    sSistema = objSistema.Groups["sistema"].Value.Trim();
                    // A label on the system row itself becomes the swivel base. When labels share
                    // the measures column, the label was blanked above, so the base is always
                    // "INOX".
                    sBase_Giratorio = sDescricao.Length > 0 ? sDescricao : cntBase_Giratorio;
                    bEh_Base = false;
                    // The system row produces no products itself. It only changes how later
                    // diameter rows in the group are described.
                    continue;
                }

                System.Text.RegularExpressions.Match objDiametro = myRegex_Diametro.Match(sMedida);

                if (objDiametro.Success)
                {
                    // Linha de medida: cada celula de preco do bloco vira um produto separado.
                    bEh_Base = false;

                    // The captured number is read as metres and stored in centimetres. For
                    // example, "Ø 1,35" gives "1,35", then 1.35, then 135.
                    double? dcDiametro = Converter_Metro_Centimetro(objDiametro.Groups["diametro"].Value);

                    // If no finish row has been seen yet, this list is empty and the diameter row
                    // produces nothing.
                    foreach (clsAcabamento objAcabamento in listAcabamentos)
                    {
                        // Only cells holding a numeric value count. Text or empty cells in a
                        // finish column are skipped.
                        double? dcPreco = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (dcPreco.HasValue)
                        {
                            clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                            objLinha.Tipo_Produto = cntTipo_Produto;
                            // Throws when the group is not swivel and its label is missing from
                            // myTampos.
                            objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, sBase_Giratorio, objAcabamento.Rotulo);
                            objLinha.Largura = dcDiametro;
                            objLinha.Altura = cntAltura_Padrao;
                            objLinha.Custo = dcPreco;

                            listLinhas.Add(objLinha);
                        }
                    }
                }
                else if (bEh_Base)
                {
                    // Grupo de base: sem Ø, cada preco da linha vira uma base.
                    listLinhas.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
                }
                else if (sDescricao.Length == 0)
                {
                    // Linha sem rotulo: os textos nas colunas de preco passam a ser os acabamentos.
                    List<clsAcabamento> listAcabamentos_Do_Bloco = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

                    // A blank row also reaches this branch. Keeping the previous list stops blank
                    // rows from erasing the finishes.
                    if (listAcabamentos_Do_Bloco.Count > 0)
                    {
                        listAcabamentos = listAcabamentos_Do_Bloco;
                    }
                }
            }

            return listLinhas;
        }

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
        /// The scan goes row by row, so the result is the column of the first diameter in the
        /// topmost such row, not necessarily the leftmost one. Throws if no cell matches.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // A coluna das medidas e a primeira que traz um diametro ("Ø 125X73").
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
        /// Builds one finish per non-empty text cell to the right of the measures column, keyed by
        /// its column index.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> listAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (sTexto.Length == 0)
                {
                    continue;
                }

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sTexto;

                listAcabamentos.Add(objAcabamento);
            }

            return listAcabamentos;
        }

        /// <summary>
        /// Looks only at the top row of the used range. It returns the first non-empty, non-numeric
        /// cell in upper case and throws if there is none.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                {
                    return sTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the displayed text, so numbers come back as formatted. Runs of whitespace collapse
        /// to one space and the result is trimmed. An empty cell gives "".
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
        /// Text that merely looks like a number returns null. Only a numeric cell value gives a
        /// price.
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
        /// Each numeric cell right of the measures column becomes one base line. Its description is
        /// the cleaned group label, and it has no width.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dcPreco = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (dcPreco.HasValue)
                {
                    clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                    objLinha.Tipo_Produto = cntTipo_Produto_Base;
                    objLinha.Descricao_Acabamento = Limpar(sGrupo);
                    objLinha.Altura = cntAltura_Padrao;
                    objLinha.Custo = dcPreco;

                    listLinhas.Add(objLinha);
                }
            }

            return listLinhas;
        }

        /// <summary>
        /// Sets the fields shared by every line. The product name also serves as the supplier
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
        /// For a swivel row with base "INOX", system "S1" and finish "PRETO", the result is "BASE
        /// INOX C/ TAMPO GIRATORIO S1 PRETO". Otherwise, with group "Inox / Laca / Cristal" and
        /// finish "Cristal Branco", the result is "BASE INOX C/ TAMPO REDONDO LACA CRISTAL BRANCO".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sBase_Giratorio, string sAcabamento)
        {
            if (sSistema.Length > 0)
            {
                return Limpar(cntRotulo_Base + sBase_Giratorio + cntTampo + cntTampo_Giratorio + sSistema + " " + sAcabamento);
            }

            clsTampo objTampo = Pegar_Tampo(sGrupo);
            string sTampo = objTampo.Texto;

            // Tampos que levam laca recebem " LACA" quando o acabamento e de cristal.
            if (objTampo.Cristal_Leva_Laca && Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
            {
                sTampo += " " + cntTampo_Cristal;
            }

            return Limpar(cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo + sTampo + " " + sAcabamento);
        }

        // Traducao do rotulo da planilha para o texto usado no cadastro.
        private sealed class clsTampo
        {
            public string Texto { get; private set; }
            public bool Cristal_Leva_Laca { get; private set; }

            public clsTampo(string sTexto, bool bCristal_Leva_Laca)
            {
                this.Texto = sTexto;
                this.Cristal_Leva_Laca = bCristal_Leva_Laca;
            }
        }

        /// <summary>
        /// Keys are group labels after Normalizar: upper case, no accents, and single spaces as
        /// Pegar_Texto leaves them. A label with other spacing around "/" will not match.
        /// </summary>
        private static readonly Dictionary<string, clsTampo> myTampos = new Dictionary<string, clsTampo>
        {
            { "INOX / LACA / CRISTAL", new clsTampo("REDONDO", true) },
            { "INOX / DEMOLICAO JEQUITIBA", new clsTampo("DEMOLIÇÃO JEQUITIBÁ", false) }
        };

        // A base e o trecho do rotulo do grupo antes da primeira "/".
        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            // For example, "Inox / Laca / Cristal" gives "Inox". A label without "/" is returned
            // whole, trimmed.
            return sGrupo.Split('/')[0].Trim();
        }

        private static clsTampo Pegar_Tampo(string sGrupo)
        {
            clsTampo objTampo;

            if (myTampos.TryGetValue(Normalizar(sGrupo), out objTampo))
            {
                return objTampo;
            }

            throw new Exception("O bloco \"" + sGrupo + "\" não está na tabela de tampos do esquema " + cntCodigo + ". Acrescente a tradução em " + nameof(clsEsquema_C000966_027) + "." + nameof(myTampos) + ".");
        }

        /// <summary>
        /// A comma is accepted as the decimal mark. The value is read as metres and rounded to
        /// whole centimetres, so "0,90" gives 90. Text that cannot be parsed gives null.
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
        /// Collapses whitespace, trims and uppercases. Null becomes "".
        /// </summary>
        private static string Limpar(string sTexto)
        {
            return System.Text.RegularExpressions.Regex.Replace(sTexto ?? String.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// FormD splits accented letters into a base letter plus combining marks, and the marks are
        /// dropped. For example, "Demolição" becomes "DEMOLICAO". Null or empty input gives "".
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
        /// A finish label and the column where its prices sit.
        /// </summary>
        private sealed class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Matches "Ø", optional spaces, then a number with an optional "," or "." decimal part.
        /// For example, "Ø 1,20X0,75" captures "1,20".
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Diametro = new System.Text.RegularExpressions.Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        /// <summary>
        /// Accepts "GIRATÓRIO" or "GIRATORIO" in any case and captures the next run of non-space
        /// characters as the system.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Sistema = new System.Text.RegularExpressions.Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    }
}
