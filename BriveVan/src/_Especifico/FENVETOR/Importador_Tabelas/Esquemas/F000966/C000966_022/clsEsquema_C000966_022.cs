/*
 * Reads a factory price worksheet of round dining tables and their bases into destination rows by
 * walking every used row from top to bottom while keeping running state. Text in the leftmost used
 * column opens a new group and clears any stored SISTEMA GIRATORIO text. A group starting with
 * "BASE " makes its following rows emit base-only rows. The measures column is the first column
 * holding a "Ø" diameter. Rows with a SISTEMA GIRATORIO note store it for later rows, rows with a
 * diameter emit one table row per priced finish, and other rows may supply a new list of finish
 * labels read to the right of the measures column.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_022
{
    public class clsEsquema_C000966_022 : IEsquema
    {
        public const string cntCodigo = "000966_022";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        /// <summary>
        /// Product type for rows from groups whose name starts with BASE; Montar_Linhas_Base sets
        /// it.
        /// </summary>
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        /// <summary>
        /// Fixed-top descriptions join the base name from the group with this text. Rows after a
        /// SISTEMA GIRATORIO note use cntBase_Giratorio and cntTampo_Giratorio instead.
        /// </summary>
        private const string cntTampo_Fixo = " TAMPO REDONDO ";
        private const string cntTampo_Giratorio = " C/ TAMPO GIRATORIO ";
        /// <summary>
        /// Montar_Tampo puts this prefix before finishes whose normalized text starts with CRISTAL.
        /// </summary>
        private const string cntTampo_Cristal = "LACA ";
        private const double cntAltura_Padrao = 75d;
        private const string cntBase_Giratorio = "LACA";

        /// <summary>
        /// Captures the number after the Ø sign, with comma or dot decimals, e.g. "Ø 1,20" captures
        /// "1,20"; also used to locate the measures column.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Captures only the first token without whitespace after "SISTEMA GIRATORIO" or
        /// "GIRATÓRIO"; it runs on raw cell text, hence the IgnoreCase option and the accented
        /// alternative.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        #region IEsquema

        public string Codigo { get { return cntCodigo; } }

        /// <summary>
        /// The order of checks in the loop matters: a system note wins over a diameter in the same
        /// cell, and a diameter wins over the base flag. Finish labels are read only from rows
        /// whose group cell is empty and that matched none of the checks above. Labels persist
        /// across groups until a later row supplies a non-empty replacement, so diameter rows
        /// before any label row produce nothing.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myTabelas = new List<clsLinha_Destino>();
            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            CellRange myIntervalo = myPlanilha.GetUsedRange();
            // Group names are read from the leftmost used column.
            int iColuna_Grupo = myIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(myPlanilha, myIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);
            List<clsAcabamento> myAcabamentos = new List<clsAcabamento>();
            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            bool bBase_Fixa = false;

            for (int iLinha = myIntervalo.TopRowIndex; iLinha <= myIntervalo.BottomRowIndex; iLinha++)
            {
                string sGrupo_Celula = Pegar_Texto(myPlanilha, iLinha, iColuna_Grupo);

                if (sGrupo_Celula.Length > 0)
                {
                    sGrupo = sGrupo_Celula;
                    sSistema = string.Empty;
                    // A group whose accent-free upper-case name starts with "BASE " turns on base
                    // mode. Later rows keep it until a system note, a diameter row or another
                    // group changes it.
                    bBase_Fixa = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sMedidas = Pegar_Texto(myPlanilha, iLinha, iColuna_Medidas);
                Match myMatch_Sistema = myRegex_Sistema.Match(sMedidas);

                // Linha de sistema giratório: guarda o sistema para as linhas seguintes.
                if (myMatch_Sistema.Success)
                {
                    sSistema = myMatch_Sistema.Groups["sistema"].Value.Trim();
                    bBase_Fixa = false;
                    continue;
                }

                Match myMatch_Diametro = myRegex_Diametro.Match(sMedidas);

                // Mesa redonda: diâmetro do tampo em metros; uma linha por acabamento com preço.
                if (myMatch_Diametro.Success)
                {
                    // A diameter row ends base mode for the rows after it in the same group.
                    bBase_Fixa = false;
                    double? nTampo = Converter_Metro_Centimetro(myMatch_Diametro.Groups["diametro"].Value);

                    foreach (clsAcabamento myAcabamento in myAcabamentos)
                    {
                        double? nValor = Pegar_Numero(myPlanilha, iLinha, myAcabamento.Coluna);
                        if (!nValor.HasValue) continue;

                        clsLinha_Destino myLinha = Montar_Linha(sNome_Produto, objContexto);
                        myLinha.Tipo_Produto = cntTipo_Produto;
                        myLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, myAcabamento.Rotulo);
                        // Only width carries the diameter, e.g. "Ø 1,20" gives 120; depth stays
                        // unset.
                        myLinha.Largura = nTampo;
                        myLinha.Altura = cntAltura_Padrao;
                        myLinha.Custo = nValor;
                        myTabelas.Add(myLinha);
                    }
                    continue;
                }

                // Base fixa: uma linha por valor encontrado após a coluna de medidas.
                if (bBase_Fixa)
                {
                    myTabelas.AddRange(Montar_Linhas_Base(myPlanilha, myIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
                    continue;
                }

                // Rows with a group label are never read as finish headers, even when they hold
                // text to the right.
                if (sGrupo_Celula.Length <= 0)
                {
                    List<clsAcabamento> myNovos_Acabamentos = Pegar_Acabamentos(myPlanilha, myIntervalo, iLinha, iColuna_Medidas);
                    // A row without text cells, such as a blank row, leaves the current finish
                    // list in place.
                    if (myNovos_Acabamentos.Count > 0) myAcabamentos = myNovos_Acabamentos;
                }
            }

            return myTabelas;
        }

        #endregion

        /// <summary>
        /// Tries an exact, case-insensitive match on the trimmed sheet name first, then any sheet
        /// whose normalized name contains FABRICA; throws when neither exists.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return myPlanilha;

            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
                if (Normalizar(myPlanilha.Name).Contains("FABRICA")) return myPlanilha;

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans rows top to bottom and columns left to right and returns the column of the first
        /// cell whose text contains a Ø diameter; throws if none does. Every row's measures are
        /// then read from this one column.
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
        /// Collects every non-empty text cell to the right of the measures column as a finish label
        /// with its column; numeric cells such as prices are ignored, so a price row returns an
        /// empty list.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> myResultados = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
                if (!myCelula.Value.IsText) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sRotulo.Length <= 0) continue;

                clsAcabamento myAcabamento = new clsAcabamento();
                myAcabamento.Coluna = iColuna;
                myAcabamento.Rotulo = sRotulo;
                myResultados.Add(myAcabamento);
            }

            return myResultados;
        }

        /// <summary>
        /// Returns the first non-empty, non-numeric cell of the top used row, upper-cased;
        /// Montar_Linha also stores it as the supplier reference.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// DisplayText keeps the cell's shown formatting, with whitespace runs collapsed and ends
        /// trimmed; empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only numeric values count as prices; empty or text cells return null, and callers skip
        /// them.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric) return null;

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Emits one base row per numeric cell to the right of the measures column, with the
        /// cleaned group name as the description and no width; non-numeric cells are skipped.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myTabelas = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? nValor = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!nValor.HasValue) continue;

                clsLinha_Destino myLinha = Montar_Linha(sNome_Produto, objContexto);
                myLinha.Tipo_Produto = cntTipo_Produto_Base;
                myLinha.Descricao_Acabamento = Limpar(sGrupo);
                myLinha.Altura = cntAltura_Padrao;
                myLinha.Custo = nValor;
                myTabelas.Add(myLinha);
            }

            return myTabelas;
        }

        /// <summary>
        /// Fills the fields shared by table and base rows; callers set type, description, sizes and
        /// cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino myLinha = new clsLinha_Destino();
            myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            myLinha.Fornecedor = objContexto.Nome_Fornecedor;
            myLinha.Nome_Produto = sNome_Produto;
            myLinha.Referencia_Fornecedor = sNome_Produto;
            myLinha.Linha_Produto = cntLinha_Produto;
            myLinha.Unidade = cntUnidade;
            return myLinha;
        }

        /// <summary>
        /// Example without a system: group "TULIPA / X" and finish "Cristal Bronze" give "BASE
        /// TULIPA TAMPO REDONDO LACA CRISTAL BRONZE". With system "S1" and finish "Freijo" the
        /// group is ignored, and the result is "BASE LACA C/ TAMPO GIRATORIO S1 FREIJO".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            if (sSistema.Length > 0) return Limpar(cntRotulo_Base + cntBase_Giratorio + cntTampo_Giratorio + sSistema + " " + Montar_Tampo(sAcabamento));

            return Limpar(cntRotulo_Base + Pegar_Base_Do_Bloco(sGrupo) + cntTampo_Fixo + Montar_Tampo(sAcabamento));
        }

        /// <summary>
        /// Returns the text before the first slash, trimmed; a group without a slash is returned
        /// whole.
        /// </summary>
        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            return sGrupo.Split('/')[0].Trim();
        }

        private static string Montar_Tampo(string sAcabamento)
        {
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal)) return cntTampo_Cristal + sAcabamento;

            return sAcabamento;
        }

        /// <summary>
        /// Multiplies metres by 100 and rounds, accepting comma or dot decimals, e.g. "0,90" gives
        /// 90; unparsable text gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor)) return null;

            return Math.Round(nValor * 100d);
        }

        /// <summary>
        /// Collapses whitespace, trims and upper-cases; null becomes an empty string.
        /// </summary>
        private static string Limpar(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Produces the accent-free upper-case form used for the BASE and CRISTAL prefix tests and
        /// the FABRICA sheet lookup.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myLetras = new StringBuilder();

            foreach (char cLetra in sDecomposto)
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark) myLetras.Append(cLetra);

            return myLetras.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Finish column found by Pegar_Acabamentos; its label is used as written in table
        /// descriptions.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
    }
}
