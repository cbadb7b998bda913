/*
 * Turns the factory price sheet into cost lines for pieces of the NOTTE system and its hinge kits.
 * Each row is scanned left to right, and the first cell that decides the row ends the scan. A
 * SISTEMA header picks, from a fixed table, the finishes that later pieces expand into. A hinge
 * kit with a price to its right becomes one accessory line, once per text and price. An ABA or
 * CABECEIRA piece with a price becomes one line per finish and per listed width. The chosen
 * finishes carry down the rows, so a piece above any header stops the import.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_058
{
    public class clsEsquema_C000966_058 : IEsquema
    {
        public const string cntCodigo = "000966_058";

        /// <summary>
        /// Keys are the header text after SISTEMA "NOTTE" in the form produced by Normalizar and
        /// whitespace collapsing, so they carry no accents and use single spaces. Each value lists
        /// the finish texts that a piece under that header expands into, and a header whose suffix
        /// is not a key stops the import.
        /// </summary>
        private static readonly Dictionary<string, string[]> mySistemas = new Dictionary<string, string[]>()
        {
            { "PALHA SEXTAVADA", new string[] { "PALHA SEXTAVADA NATURAL", "PALHA SEXTAVADA LAQUEADA" } },
            { "ESTOFADO / FRISOS INOX", new string[] { "ESTOFAMENTO LISO E FRISOS INOX" } },
            { "ESTOFADO OU LAQUEADO", new string[] { "ESTOFAMENTO LISO", "LACA BRILHO/ACETINADA" } }
        };

        /// <summary>
        /// Applied to normalized text: "Sistema 'Notte'  Palha Sextavada" becomes SISTEMA 'NOTTE'
        /// PALHA SEXTAVADA and yields the system PALHA SEXTAVADA.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"^SISTEMA\s+[""']+NOTTE[""']+\s*(?<sistema>.+)$");
        /// <summary>
        /// Matches whole-cell piece text in upper case: the kind, one width or two joined by OU, X,
        /// the height and an optional M. "ABA 0,40 OU 0,50 X 1,20 M" gives widths 0,40 and 0,50 and
        /// height 1,20.
        /// </summary>
        private static readonly Regex myRegex_Peca = new Regex(@"^(?<peca>ABA|CABECEIRA)\s+(?<largura>\d+[.,]\d+)(?:\s+OU\s+(?<largura2>\d+[.,]\d+))?\s*X\s*(?<altura>\d+[.,]\d+)\s*M?$");
        /// <summary>
        /// The word boundary lets any text follow, so every kit variant gets the same accessory
        /// description.
        /// </summary>
        private static readonly Regex myRegex_Kit = new Regex(@"^KIT DE DOBRADICAS\b");

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Cabeceira = "CABECEIRA";
        private const string cntTipo_Acessorio = "ACESSORIO";
        private const string cntNome_Produto = "NOTTE";
        /// <summary>
        /// Written into descriptions as is; it is never compared with normalized text.
        /// </summary>
        private const string cntEstrutura = "AÇO INOX";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();
            // Holds the text-and-price keys of kits already emitted. A kit repeated under several
            // systems with the same text and price gives one line; a different price gives another
            // line with the same description.
            List<string> lstKit = new List<string>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            // Null until the first system header, then replaced by each later header and kept for
            // the rows below it.
            string[] sSistemas = null;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                    if (sTexto.Length == 0) continue;

                    // The patterns and table keys are upper case without accents, so matching uses
                    // this form while error messages quote the raw text.
                    string sTexto2 = Regex.Replace(Normalizar(sTexto), @"\s+", " ").Trim();

                    Match objMatch_Sistema = myRegex_Sistema.Match(sTexto2);
                    if (objMatch_Sistema.Success)
                    {
                        string sSistema = objMatch_Sistema.Groups["sistema"].Value.Trim();
                        if (!mySistemas.ContainsKey(sSistema))
                            throw new Exception(string.Format("O sistema \"{0}\" (linha {1} da origem) não está na tabela do esquema {2}.", sTexto, iLinha + 1, cntCodigo));

                        sSistemas = mySistemas[sSistema];
                        // The rest of a header row is ignored.
                        break;
                    }

                    // A text cell with no number anywhere to its right is only a label. The scan
                    // moves on, so the kit or piece text can sit in any column left of its price.
                    double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna);
                    if (nCusto == null) continue;

                    if (myRegex_Kit.IsMatch(sTexto2))
                    {
                        // InvariantCulture keeps the key the same on any machine culture.
                        string sKit = sTexto2 + "|" + nCusto.Value.ToString(CultureInfo.InvariantCulture);
                        if (!lstKit.Contains(sKit))
                        {
                            lstKit.Add(sKit);
                            clsLinha_Destino objLinha = Montar_Linha(objContexto, cntTipo_Acessorio, "KIT DE DOBRADIÇAS LATERAIS (2 LADOS)", nCusto);
                            lstRetorno.Add(objLinha);
                        }

                        // The row ends here even for a duplicate kit, so no later cell on the row
                        // is read as a piece.
                        break;
                    }

                    Match objMatch_Peca = myRegex_Peca.Match(sTexto2);
                    // Text with a price but no piece pattern is skipped, and the next cell is
                    // tried.
                    if (!objMatch_Peca.Success) continue;

                    if (sSistemas == null)
                        throw new Exception(string.Format("A peça da linha {0} da origem vem antes do título de algum SISTEMA \"NOTTE\".", iLinha + 1));

                    List<string> lstLarguras = new List<string>();
                    lstLarguras.Add(objMatch_Peca.Groups["largura"].Value);
                    if (objMatch_Peca.Groups["largura2"].Success) lstLarguras.Add(objMatch_Peca.Groups["largura2"].Value);

                    string sPrefixo = objMatch_Peca.Groups["peca"].Value == "ABA" ? "ABA, " : string.Empty;

                    // Each finish and width gets its own line at the same cost. "CABECEIRA 1,40 OU
                    // 1,60 X 1,20" under ESTOFADO OU LAQUEADO gives four lines, "AÇO INOX,
                    // ESTOFAMENTO LISO" and "AÇO INOX, LACA BRILHO/ACETINADA", each at 140 and 160
                    // wide and 120 high.
                    foreach (string sSistema2 in sSistemas)
                    {
                        foreach (string sLargura in lstLarguras)
                        {
                            clsLinha_Destino objLinha = Montar_Linha(objContexto, cntTipo_Cabeceira, sPrefixo + cntEstrutura + ", " + sSistema2, nCusto);
                            objLinha.Largura = Converter_Metro_Centimetro(sLargura);
                            objLinha.Altura = Converter_Metro_Centimetro(objMatch_Peca.Groups["altura"].Value);
                            lstRetorno.Add(objLinha);
                        }
                    }

                    // At most one piece per row is read.
                    break;
                }
            }

            if (lstRetorno.Count == 0)
                throw new Exception("Nenhuma peça do SISTEMA \"NOTTE\" com preço foi encontrada na planilha de origem.");

            return lstRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            /// <remarks>
            /// A planilha de preços tem sempre o mesmo nome: <b>PreçosFabrica</b>.
            /// </remarks>
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // Fallback: the first sheet in workbook order whose name, without accents and in upper
            // case, contains FABRICA.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Numbers, empty cells and other non-text cells give an empty string, so they are
            // never taken as labels.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            // The search starts one column right of the label and stops at the edge of the used
            // range; the first numeric cell wins, however far away it is.
            for (int iNumero = iColuna + 1; iNumero <= objIntervalo.RightColumnIndex; iNumero++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iNumero];
                if (objCelula.Value.IsNumeric)
                    return objCelula.Value.NumericValue;
            }

            return null;
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sDescricao, double? nCusto)
        {
            // Fills only the common fields and leaves sizes unset. Kit lines keep them that way,
            // and piece lines set them after this call.
            clsLinha_Destino objRetorno = new clsLinha_Destino();
            objRetorno.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objRetorno.Fornecedor = objContexto.Nome_Fornecedor;
            objRetorno.Tipo_Produto = sTipo;
            objRetorno.Nome_Produto = cntNome_Produto;
            objRetorno.Referencia_Fornecedor = cntNome_Produto;
            objRetorno.Descricao_Acabamento = sDescricao;
            objRetorno.Linha_Produto = cntLinha_Produto;
            objRetorno.Unidade = cntUnidade;
            objRetorno.Custo = nCusto;
            return objRetorno;
        }

        /// <remarks>
        /// As medidas da planilha de origem estão em metro e são convertidas
        /// para centímetro, arredondados.
        /// </remarks>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nRetorno;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nRetorno))
                return null;

            return Math.Round(nRetorno * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // Dropping combining marks turns "DOBRADIÇAS" into DOBRADICAS, the form the kit
            // pattern expects.
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();
            foreach (char cLetra in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cLetra);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
