/*
 * Turns a factory price sheet for round tables into destination lines, carrying state down the
 * rows. Processar first fixes the size column (the first column holding a "Ø" diameter), takes the
 * product name from the top row, and uses the first column for block labels. It then walks rows
 * top to bottom. A row with text cells after the size column sets the current finish headers, and
 * a "SISTEMA GIRATÓRIO" row sets the swivel system. A diameter row yields one line for each finish
 * with a numeric price, and a new block label starting with "BASE" yields one base line. The block
 * label, system and headers persist until later rows replace them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_011
{
    public class clsEsquema_C000966_011 : IEsquema
    {
        public const string cntCodigo = "000966_011";

        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntRotulo_Base = "BASE ";
        private const string cntPrefixo_Tampo = " / TAMPO REDONDO ";
        private const string cntPrefixo_Giratorio = "BASE LACA / TAMPO GIRATORIO ";

        /// <summary>
        /// Height for every line, because round rows carry only a diameter.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        /// <summary>
        /// Captures the number after "Ø", which Converter_Metro_Centimetro later multiplies by 100.
        /// IgnoreCase also lets a lower-case "ø" match.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Captures only the first token after "SISTEMA GIRATÓRIO", with or without the accent.
        /// Example: "Sistema Giratório A2 cromado" gives "A2".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> outLista = new List<clsLinha_Destino>();

            // Tries the exact sheet name first, then any name containing "FABRICA" once accents
            // are removed, and throws when neither is found.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            int iColuna_Primeira = objIntervalo.LeftColumnIndex;
            // Both helpers throw when their item is absent, so a sheet with no diameter, or with
            // no text in its top row, fails before any line is built.
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            List<clsAcabamento> lAcabamentos = new List<clsAcabamento>();

            // These, with lAcabamentos, carry over from earlier rows, so row order in the sheet
            // decides every description and price pairing.
            string sGrupo = string.Empty;
            string sSistema_Giratorio = string.Empty;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sPrimeira = Pegar_Texto(objPlanilha, iLinha, iColuna_Primeira);
                // Any text in the first column opens a new block and clears the swivel system, so
                // a system never passes into the next block.
                if (sPrimeira.Length > 0)
                {
                    sGrupo = sPrimeira;
                    sSistema_Giratorio = string.Empty;
                }

                string sMedida = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // Checked before the diameter, so a system row is never read as a size row, and
                // the row itself yields no line.
                Match objMatch_Sistema = myRegex_Sistema.Match(sMedida);
                if (objMatch_Sistema.Success)
                {
                    sSistema_Giratorio = objMatch_Sistema.Groups["sistema"].Value.Trim();
                    continue;
                }

                Match objMatch_Diametro = myRegex_Diametro.Match(sMedida);

                if (objMatch_Diametro.Success)
                {
                    double? dLargura = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                    // A diameter row that comes before any header row finds an empty list and
                    // yields nothing. Each finish column with a number on this row gives one line,
                    // and blank or text cells are skipped.
                    foreach (clsAcabamento objAcabamento in lAcabamentos)
                    {
                        double? _Custo = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (_Custo == null)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema_Giratorio, objAcabamento.Rotulo);
                        // The diameter becomes the width, and depth is not set.
                        objLinha.Largura = dLargura;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = _Custo;

                        outLista.Add(objLinha);
                    }

                    continue;
                }

                // Only the row carrying the label itself can give a base line. Later rows of the
                // same BASE block fall through to header detection.
                if (sPrimeira.Length > 0 && Normalizar(sGrupo).StartsWith(cntRotulo_Base))
                {
                    clsLinha_Destino objLinha = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto);
                    if (objLinha != null)
                    {
                        outLista.Add(objLinha);
                    }

                    continue;
                }

                List<clsAcabamento> lAcabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                // An empty result keeps the previous headers, so blank or purely numeric rows do
                // not erase them.
                if (lAcabamentos_Linha.Count > 0)
                {
                    lAcabamentos = lAcabamentos_Linha;
                }
            }

            return outLista;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // Acha a planilha de precos pelo nome, com ou sem o acento da letra C.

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
        /// Scans row by row, left to right, and returns the column of the first "Ø" cell. Every
        /// later diameter row is read from that single column.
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
        /// Pairs each non-empty text cell right of the size column with its column index, passing
        /// over numeric cells.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> lAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (objPlanilha.Cells[iLinha, iColuna].Value.IsText == false)
                {
                    continue;
                }

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sRotulo.Length == 0)
                {
                    continue;
                }

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;

                lAcabamentos.Add(objAcabamento);
            }

            return lAcabamentos;
        }

        /// <summary>
        /// Takes the first cell of the top row that is neither empty nor numeric, upper-cased.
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

                string sValor = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sValor.Length > 0)
                {
                    return sValor.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // Turns runs of spaces or line breaks into one space and trims the ends, so label and
            // regex checks see single-spaced text.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only real numbers count, so a price typed as text gives null and is skipped.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric == false)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Takes the first numeric cell right of the size column. The whole block label,
        /// upper-cased, is the description, and width and depth stay unset. Returns null when the
        /// row has no number there.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? _Custo = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (_Custo == null)
                {
                    continue;
                }

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = sGrupo.ToUpper();
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = _Custo;

                return objLinha;
            }

            return null;
        }

        /// <summary>
        /// Product name and supplier reference both come from the top-row name read once by
        /// Processar.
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

        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            // With a swivel system the block label is ignored, so system "A2" with finish "Preto"
            // gives "BASE LACA / TAMPO GIRATORIO A2 PRETO". Otherwise block "Laca / Vidro" with
            // finish "Preto" gives "BASE LACA / TAMPO REDONDO PRETO".
            string sDescricao = (sSistema.Length > 0 ? cntPrefixo_Giratorio + sSistema + " " + sAcabamento : Montar_Base_Do_Bloco(sGrupo) + cntPrefixo_Tampo + sAcabamento);

            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Keeps the text before the first "/", trimmed, and adds "BASE " unless it already starts
        /// with it, ignoring accents. Before any block label, the empty text gives just "BASE ".
        /// </summary>
        private static string Montar_Base_Do_Bloco(string sGrupo)
        {
            string[] arEntrada = sGrupo.Split(new char[] { '/' });

            string sBase = arEntrada[0].Trim();

            if (Normalizar(sBase).StartsWith(cntRotulo_Base))
            {
                return sBase;
            }

            return cntRotulo_Base + sBase;
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double _Valor;
            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out _Valor) == false)
            {
                return null;
            }

            // Multiplies by 100 and rounds halves to even, so "Ø 1,20" gives 120 and "0.9" gives
            // 90.
            return Math.Round(_Valor * 100.0);
        }

        /// <summary>
        /// Strips accents and upper-cases, so "Fábrica" and "FÁBRICA" both give "FABRICA", and null
        /// or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);

            StringBuilder objResultado = new StringBuilder();

            foreach (char cLetra in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                objResultado.Append(cLetra);
            }

            return objResultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// A finish header: its column in the header row and its label, used to find that finish's
        /// price on each diameter row.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
    }
}
