/*
 * Turns the factory price sheet into one cost line per priced size of each model. The column after
 * the used range's first column holds model headers, and the next column holds sizes or notes.
 * Processar walks the rows and keeps the current model, the notes met before it and the last
 * stainless finish list as shared state. A header starting with a capitalised name becomes the
 * current model and is split into description parts. A size cell with a price to its right is
 * parsed into widths or diameters, depth and height in centimetres, and it emits one line per
 * width. The line's description is assembled from the model parts, the notes and the text around
 * the size.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_059
{
    public class clsEsquema_C000966_059 : IEsquema
    {
        public const string cntCodigo = "000966_059";

        /// <summary>
        /// Matches INOX POLIDO followed by one or more /WORD entries, as in "INOX POLIDO / DOURADO
        /// / PRETO". [A-Z] is plain ASCII, so the pattern relies on accents having been stripped.
        /// </summary>
        private static readonly Regex myRegex_Acabamentos_Inox = new Regex(@"INOX\s+POLIDO(?:\s*/\s*[A-Z]+)+");

        /// <summary>
        /// Matches a width list joined by / or OU, then X depth X height, with an optional M. "0,45
        /// / 0,50 X 0,40 X 0,55 M" gives widths 0,45 and 0,50, depth 0,40 and height 0,55. The
        /// pattern is not anchored, so text may come before or after it.
        /// </summary>
        private static readonly Regex myRegex_Retangular = new Regex(@"(?<larguras>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)\s*X\s*(?<profundidade>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M\b)?");
        /// <summary>
        /// Matches one diameter before DIAMETRO, then X and the height before ALTURA, as in "0,45 M
        /// DIAMETRO X 0,55 M DE ALTURA". The height may be a whole number.
        /// </summary>
        private static readonly Regex myRegex_Diametro_Antes = new Regex(@"(?<diametros>\d+[.,]\d+)\s*(?:M\s*)?DIAMETRO\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA");
        /// <summary>
        /// Matches DIAMETRO DE with one or more diameters joined by / or OU; the height part is
        /// optional. "DIAMETRO DE 0,40 OU 0,45" gives two diameters and no height.
        /// </summary>
        private static readonly Regex myRegex_Diametro_Depois = new Regex(@"DIAMETRO\s+DE\s+(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA)?");

        private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>\p{Lu}[\p{Lu}]+(?:\s+(?:I{1,3}|IV|\p{Lu}{2,}))*)(?=\s|$)");

        /// <summary>
        /// These words end the name: "ALFA II AÇO ESCOVADO" gives the name ALFA II.
        /// </summary>
        private static readonly string[] myFim_Nome = { "INOX", "AÇO", "ACO" };

        /// <summary>
        /// Header blocks that hold DESCONTO or NAO HA ALTERAC, or that start with *, are left out
        /// of the parts.
        /// </summary>
        private static readonly Regex myRegex_Observacao = new Regex(@"DESCONTO|NAO HA ALTERAC|^\*");

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA DE CABECEIRA";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Both offsets count from the used range's first column, not from column A.
        /// </summary>
        private const int cntDeslocamento_Modelo = 1;
        private const int cntDeslocamento_Medida = 2;

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            int iColuna_Modelo = objIntervalo.LeftColumnIndex + cntDeslocamento_Modelo;
            int iColuna_Medida = objIntervalo.LeftColumnIndex + cntDeslocamento_Medida;

            clsModelo objModelo = null;
            // Notes met before the first model wait here and are handed to the next model that
            // appears.
            List<string> lstExtras = new List<string>();
            // Set from note rows and never cleared, so it stays available to later models whose
            // description would otherwise be empty.
            string sAcabamento_Inox = null;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sModelo = Pegar_Texto(objPlanilha, iLinha, iColuna_Modelo);
                clsModelo objModelo_Novo = sModelo.Length > 0 ? Pegar_Modelo(sModelo) : null;

                if (objModelo_Novo != null)
                {
                    objModelo = objModelo_Novo;
                    objModelo.Extras.AddRange(lstExtras);
                    lstExtras.Clear();
                }

                string sMedida = Pegar_Texto(objPlanilha, iLinha, iColuna_Medida);
                // A row with no text in the size column emits nothing, even if it starts a model.
                if (sMedida.Length == 0) continue;

                double? nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna_Medida);
                clsMedida objMedida = Pegar_Medida(sMedida);

                if (objMedida == null)
                {
                    // Non-size text that has a price, or a NAO HA ALTERAC notice, is skipped
                    // without becoming a note.
                    if (nCusto.HasValue || Normalizar(sMedida).Contains("NAO HA ALTERAC")) continue;

                    Match objMatch_Inox = myRegex_Acabamentos_Inox.Match(Normalizar(sMedida));
                    // The match is found on normalized text but cut from the raw text. This works
                    // because this file's Normalizar yields exactly one character per input
                    // character, so positions line up.
                    if (objMatch_Inox.Success) sAcabamento_Inox = Regex.Replace(sMedida.Substring(objMatch_Inox.Index, objMatch_Inox.Length), @"\s*/\s*", "/");

                    // A note shapes the description of every size listed after it under the same
                    // model, but not of sizes above it.
                    if (objModelo == null)
                        lstExtras.Add(sMedida);
                    else
                        objModelo.Extras.Add(sMedida);

                    continue;
                }

                if (!nCusto.HasValue)
                    throw new Exception(string.Format("A medida \"{0}\" (linha {1} da origem) não tem preço à direita.", sMedida, iLinha + 1));

                if (objModelo == null)
                    throw new Exception(string.Format("A medida da linha {0} da origem vem antes de qualquer modelo.", iLinha + 1));

                string sDescricao = Montar_Descricao(objModelo, objMedida);
                // This fallback applies only when the model parts, the notes and the text around
                // the size all came out empty.
                if (sDescricao.Length == 0 && sAcabamento_Inox != null) sDescricao = sAcabamento_Inox;

                foreach (double? nLargura in objMedida.Larguras)
                {
                    clsLinha_Destino objLinha = new clsLinha_Destino();
                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Nome_Produto = objModelo.Nome;
                    objLinha.Referencia_Fornecedor = objModelo.Nome;
                    objLinha.Descricao_Acabamento = sDescricao;
                    // Round tops carry the diameter in depth and leave width empty: "0,45 M
                    // DIAMETRO X 0,55 M DE ALTURA" gives depth 45 and height 55.
                    objLinha.Largura = objMedida.Redonda ? (double?)null : nLargura;
                    objLinha.Profundidade = objMedida.Redonda ? nLargura : objMedida.Profundidade;
                    objLinha.Altura = objMedida.Altura;
                    objLinha.Linha_Produto = cntLinha_Produto;
                    objLinha.Unidade = cntUnidade;
                    objLinha.Custo = nCusto;
                    lstRetorno.Add(objLinha);
                }
            }

            if (lstRetorno.Count == 0)
                throw new Exception("Nenhuma mesa de cabeceira com medida e preço foi encontrada na planilha de origem.");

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
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            for (int iNumero = iColuna + 1; iNumero <= objIntervalo.RightColumnIndex; iNumero++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iNumero];
                if (objCelula.Value.IsNumeric)
                    return objCelula.Value.NumericValue;
            }

            return null;
        }

        private static clsModelo Pegar_Modelo(string sTexto)
        {
            string sMaiusculo = sTexto.ToUpper();

            Match objMatch = myRegex_Nome.Match(sTexto);
            if (!objMatch.Success) return null;

            List<string> lstPalavras = new List<string>();
            foreach (string sPalavra in objMatch.Groups["nome"].Value.Split(' '))
            {
                // If the first word is itself INOX, AÇO or ACO, the name is empty and the whole
                // text becomes the rest.
                if (System.Array.IndexOf(myFim_Nome, sPalavra) >= 0) break;
                lstPalavras.Add(sPalavra);
            }

            clsModelo objModelo = new clsModelo();
            objModelo.Nome = string.Join(" ", lstPalavras);

            // Pegar_Texto has already collapsed spaces, so the single-space name is an exact
            // prefix of the text and its length cuts it off.
            string sResto = sMaiusculo.Substring(objModelo.Nome.Length);
            sResto = Regex.Replace(sResto, cntTipo_Produto, " ");
            // Three or more dashes separate blocks, and slashes separate parts within a block.
            // "ALFA INOX / CARVALHO --- DESCONTO 10%" gives name ALFA and parts INOX and CARVALHO.
            string[] sBlocos = Regex.Split(sResto, @"-{3,}");

            foreach (string sBloco in sBlocos)
            {
                if (myRegex_Observacao.IsMatch(Normalizar(sBloco.Trim())))
                    continue;

                foreach (string sVariacao in sBloco.Split('/'))
                {
                    string sExtra = Regex.Replace(sVariacao, @"\s+", " ").Trim(new char[] { ' ', '.', ',', '-' });
                    if (sExtra.Length > 0) objModelo.Partes.Add(sExtra);
                }
            }

            return objModelo;
        }

        private static clsMedida Pegar_Medida(string sTexto)
        {
            string sMaiusculo = Normalizar(sTexto);
            clsMedida objRetorno = new clsMedida();

            // The rectangular form is tried first and the round forms only when it fails; no match
            // means the text is a note.
            Match objMatch = myRegex_Retangular.Match(sMaiusculo);
            if (objMatch.Success)
            {
                foreach (string sLargura in Regex.Split(objMatch.Groups["larguras"].Value, @"\s*(?:/|OU)\s*"))
                    objRetorno.Larguras.Add(Converter_Centimetro(sLargura));

                objRetorno.Profundidade = Converter_Centimetro(objMatch.Groups["profundidade"].Value);
                objRetorno.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
            }
            else
            {
                objMatch = myRegex_Diametro_Antes.Match(sMaiusculo);
                if (!objMatch.Success)
                    objMatch = myRegex_Diametro_Depois.Match(sMaiusculo);
                if (!objMatch.Success) return null;

                objRetorno.Redonda = true;
                foreach (string sDiametro in Regex.Split(objMatch.Groups["diametros"].Value, @"\s*(?:/|OU)\s*"))
                    objRetorno.Larguras.Add(Converter_Centimetro(sDiametro));

                if (objMatch.Groups["altura"].Success)
                    objRetorno.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
            }

            string sMaiusculo2 = sTexto.ToUpper();
            // Text before and after the size is kept in upper case. "(CADA)" is removed and the
            // outer parentheses are trimmed, so "0,45 X 0,40 X 0,55 (CADA) (GAVETA)" leaves GAVETA
            // after the size.
            objRetorno.Antes = sMaiusculo2.Substring(0, objMatch.Index).Trim();
            objRetorno.Depois = Regex.Replace(
                sMaiusculo2.Substring(objMatch.Index + objMatch.Length),
                @"\(\s*CADA\s*\)", " ").Trim().Trim(new char[] { '(', ')', ' ' });

            return objRetorno;
        }

        private static string Montar_Descricao(clsModelo objModelo, clsMedida objMedida)
        {
            // The description is built in this order: model parts with any stainless list merged
            // in, then note parts, then the text after the size. Text before the size is treated
            // as a note.
            List<string> lstPartes = new List<string>(objModelo.Partes);
            List<string> lstObservacoes = new List<string>();
            foreach (string sExtra in objModelo.Extras)
                lstObservacoes.Add(sExtra.ToUpper());
            if (objMedida.Antes.Length > 0) lstObservacoes.Add(objMedida.Antes);

            string sAcabamento = null;
            List<string> lstObservacoes2 = new List<string>();
            foreach (string sObservacao in lstObservacoes)
            {
                // The last note that holds a stainless list wins; the rest of that note is kept as
                // ordinary parts.
                Match objMatch = myRegex_Acabamentos_Inox.Match(Normalizar(sObservacao));
                if (objMatch.Success)
                {
                    sAcabamento = Regex.Replace(sObservacao.Substring(objMatch.Index, objMatch.Length), @"\s*/\s*", "/");
                    string sRestante = (sObservacao.Substring(0, objMatch.Index) + " " + sObservacao.Substring(objMatch.Index + objMatch.Length)).Trim();
                    if (sRestante.Length > 0) lstObservacoes2.AddRange(Separar_Partes(sRestante));
                }
                else
                {
                    lstObservacoes2.AddRange(Separar_Partes(sObservacao));
                }
            }

            if (sAcabamento != null)
            {
                // The list replaces the word INOX in the first part that contains it. Part "INOX"
                // with note "inox polido / dourado / preto" becomes INOX POLIDO/DOURADO/PRETO;
                // with no such part, the list is appended.
                int iInox = lstPartes.FindIndex(s => Regex.IsMatch(Normalizar(s), @"\bINOX\b"));
                if (iInox >= 0)
                    lstPartes[iInox] = Regex.Replace(lstPartes[iInox], @"\bINOX\b", sAcabamento);
                else
                    lstPartes.Add(sAcabamento);
            }

            lstPartes.AddRange(lstObservacoes2);
            if (objMedida.Depois.Length > 0) lstPartes.Add(objMedida.Depois);

            List<string> lstDescricao = new List<string>();
            foreach (string sParte in lstPartes)
            {
                string sTrecho = Regex.Replace(sParte, @"\s+", " ").Trim();
                // Exact duplicates after space collapsing are dropped, and the first occurrence is
                // kept.
                if (sTrecho.Length > 0 && !lstDescricao.Contains(sTrecho))
                    lstDescricao.Add(sTrecho);
            }

            return string.Join(", ", lstDescricao);
        }

        private static List<string> Separar_Partes(string sTexto)
        {
            List<string> lstRetorno = new List<string>();
            foreach (string sParte in sTexto.Split('/'))
            {
                string sParte2 = Regex.Replace(sParte, @"\s+", " ").Trim(new char[] { ' ', '.', ',', '-' });
                if (sParte2.Length > 0) lstRetorno.Add(sParte2);
            }

            return lstRetorno;
        }

        private static double? Converter_Centimetro(string sValor)
        {
            double nRetorno;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nRetorno))
                return null;

            // A number with a separator, or a whole number up to 3, is read as metres: "0,45"
            // gives 45 and "2" gives 200. A whole number above 3, such as "55", is taken as
            // centimetres already.
            return !sValor.Contains(",") && !sValor.Contains(".") && nRetorno > 3 ?
                nRetorno :
                Math.Round(nRetorno * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            StringBuilder objBuilder = new StringBuilder();
            foreach (char cLetra in sTexto)
            {
                // Only the base letter of each decomposition is kept, so "Â" becomes A and the
                // output has one character per input character, which lets callers reuse match
                // positions on the raw text.
                string sLetra = cLetra.ToString().Normalize(NormalizationForm.FormD);
                objBuilder.Append(sLetra.Length > 0 ? sLetra[0] : cLetra);
            }

            return objBuilder.ToString().ToUpper();
        }

        /// <summary>
        /// Nome and Partes come from the header cell; Extras come from note rows met under or
        /// before it.
        /// </summary>
        private class clsModelo
        {
            public string Nome { get; set; }

            public List<string> Partes { get; private set; }

            public List<string> Extras { get; private set; }

            public clsModelo()
            {
                Partes = new List<string>();
                Extras = new List<string>();
            }
        }

        /// <summary>
        /// Larguras holds widths, or diameters when Redonda is set; Antes and Depois hold the raw
        /// text around the size.
        /// </summary>
        private class clsMedida
        {
            public List<double?> Larguras { get; private set; }

            public double? Profundidade { get; set; }

            public double? Altura { get; set; }

            public bool Redonda { get; set; }

            public string Antes { get; set; }

            public string Depois { get; set; }

            public clsMedida()
            {
                Larguras = new List<double?>();
            }
        }
    }
}
