/*
 * Reads the factory price sheet of a supplier workbook as a run of blocks and emits one cost line
 * per diameter row and finish. Processar walks the used range top to bottom and carries three
 * values between rows: the current group from the first column, the current rotating-system code,
 * and the current list of finish columns with their labels. Each row is tested in a fixed order
 * (system, diameter, base, labels), and diameter rows combine that state into lines built by
 * Montar_Linha and described by Montar_Descricao. The measures column and product name are found
 * once per sheet, and both lookups throw when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_011
{
    // A planilha traz blocos de grupo (primeira coluna), linhas de rotulos de
    // acabamento, linhas de diametro (Ø) com os precos de cada acabamento,
    // linhas de sistema giratorio e linhas de base com preco unico.
    public class clsEsquema_C000966_011 : IEsquema
    {
        public const string cntCodigo = "000966_011";

        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntRotulo_Base = "BASE ";

        /// <summary>
        /// Placed between the base part of the group and the finish label when no rotating system
        /// is active.
        /// </summary>
        private const string cntPrefixo_Tampo = " / TAMPO REDONDO ";

        /// <summary>
        /// Used instead when a rotating system is active; the group text is then left out of the
        /// description.
        /// </summary>
        private const string cntPrefixo_Giratorio = "BASE LACA / TAMPO GIRATORIO ";

        /// <summary>
        /// Captures the first non-space token after "SISTEMA GIRATORIO", in any case and with or
        /// without the accent; "Sistema giratório AB 12" captures "AB".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Captures the first number after the Ø sign, allowing spaces and a comma or dot decimal;
        /// "Ø1,20 m" captures "1,20".
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        /// <summary>
        /// A finish column and its label, read from a label row and reused by every diameter row
        /// until another label row replaces the list.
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

        /// <summary>
        /// Finish lines can appear only after a label row has been seen, because the finish list
        /// starts empty. Output follows row order, then label column order.
        /// </summary>
        public List<clsLinha_Destino> Processar(DevExpress.Spreadsheet.IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // ----- Processar-----

            List<clsLinha_Destino> myLinhas_Destino = new List<clsLinha_Destino>();

            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            CellRange myIntervalo = myPlanilha.GetUsedRange();

            // Group names are expected in the leftmost used column, and any text there starts a
            // new group.
            int myColuna_Grupo = myIntervalo.LeftColumnIndex;
            // The measures column is fixed for the whole sheet, and system and base rows are read
            // from it as well.
            int myColuna_Medidas = Pegar_Coluna_Medidas(myPlanilha, myIntervalo);

            string myNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);

            // ----- Linhas -----

            List<clsAcabamento> myAcabamentos = new List<clsAcabamento>();
            // Group and system persist across rows. The system is cleared only when a new group
            // opens, so a system row applies to every later diameter row of its group.
            string myGrupo = string.Empty;
            string mySistema = string.Empty;

            for (int myLinha = myIntervalo.TopRowIndex; myLinha <= myIntervalo.BottomRowIndex; myLinha++)
            {
                // ----- Grupo de acabamentos -----

                // texto na primeira coluna abre um novo grupo e zera o sistema giratorio
                string myTexto_Grupo = Pegar_Texto(myPlanilha, myLinha, myColuna_Grupo);

                // The group is updated before any other check, so a row that is also a system or
                // diameter row still opens the group.
                if (myTexto_Grupo.Length > 0)
                {
                    myGrupo = myTexto_Grupo;
                    mySistema = string.Empty;
                }

                string myTexto_Medidas = Pegar_Texto(myPlanilha, myLinha, myColuna_Medidas);

                // ----- Base de tampo giratorio -----

                Match myMatch_Sistema = myRegex_Sistema.Match(myTexto_Medidas);
                // A system row only records the code; any labels or prices on it are not read.
                if (myMatch_Sistema.Success)
                {
                    mySistema = myMatch_Sistema.Groups["sistema"].Value.Trim();
                    continue;
                }

                // ----- Medida de diametro (Ø) -----

                Match myMatch_Diametro = myRegex_Diametro.Match(myTexto_Medidas);
                if (myMatch_Diametro.Success)
                {
                    // The diameter is scaled by 100, so "1,20" gives a width of 120.
                    double? myLargura = Converter_Metro_Centimetro(myMatch_Diametro.Groups["diametro"].Value);

                    // ----- Linhas de acabamento -----

                    foreach (clsAcabamento myAcabamento in myAcabamentos)
                    {
                        // Every finish column of the last label row is read on this row. A column
                        // with no numeric value is skipped, so a diameter row without prices adds
                        // nothing.
                        double? myCusto = Pegar_Numero(myPlanilha, myLinha, myAcabamento.Coluna);
                        if (!myCusto.HasValue)
                            continue;

                        clsLinha_Destino myLinha_Destino = Montar_Linha(myNome_Produto, objContexto);
                        myLinha_Destino.Tipo_Produto = cntTipo_Produto;
                        myLinha_Destino.Descricao_Acabamento = Montar_Descricao(myGrupo, mySistema, myAcabamento.Rotulo);

                        // Only width comes from the diameter; depth stays unset.
                        myLinha_Destino.Largura = myLargura;
                        myLinha_Destino.Altura = cntAltura_Padrao;

                        myLinha_Destino.Custo = myCusto;

                        myLinhas_Destino.Add(myLinha_Destino);
                    }

                    continue;
                }

                // ----- Base -----

                // grupo aberto nesta linha com rotulo "BASE ...": o preco vem na
                // propria linha, a direita das medidas.
                if (myTexto_Grupo.Length > 0 && Normalizar(myGrupo).StartsWith(cntRotulo_Base))
                {
                    clsLinha_Destino myLinha_Destino = Montar_Linha_Base(myPlanilha, myIntervalo, myLinha, myColuna_Medidas, myGrupo, myNome_Produto, objContexto);
                    // A base header with no number right of the measures column yields nothing,
                    // and its labels are not read.
                    if (myLinha_Destino == null)
                        continue;

                    myLinhas_Destino.Add(myLinha_Destino);
                    continue;
                }

                // ----- Rotulos de acabamento -----

                List<clsAcabamento> myAcabamentos_Linha = Pegar_Acabamentos(myPlanilha, myIntervalo, myLinha, myColuna_Medidas);
                // Only a row with at least one text cell right of the measures column replaces the
                // labels, and it replaces the whole list, so columns missing from the new row are
                // no longer read. A row without such text keeps the previous labels.
                if (myAcabamentos_Linha.Count > 0)
                    myAcabamentos = myAcabamentos_Linha;
            }

            return myLinhas_Destino;
        }

        /// <summary>
        /// Same lookup as elsewhere: an exact trimmed name first, then any name containing FABRICA
        /// after stripping accents; no match throws.
        /// </summary>
        private static Worksheet Pegar_Planilha(DevExpress.Spreadsheet.IWorkbook objOrigem)
        {
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return myPlanilha;
            }

            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(myPlanilha.Name).Contains("FABRICA"))
                    return myPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // coluna da faixa de medidas: a primeira que traz um diametro (Ø)
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // The search goes row by row, so the leftmost Ø on the topmost such row decides the
            // column, even if later rows have Ø further left.
            for (int myLinha = objIntervalo.TopRowIndex; myLinha <= objIntervalo.BottomRowIndex; myLinha++)
            {
                for (int myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, myLinha, myColuna)))
                        return myColuna;
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        // celulas de texto a direita da faixa de medidas sao rotulos de acabamento.
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> myAcabamentos = new List<clsAcabamento>();

            for (int myColuna = iColuna_Medidas + 1; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
            {
                // IsText excludes numeric cells, so a price row never becomes a label row.
                if (!objPlanilha.Cells[iLinha, myColuna].Value.IsText)
                    continue;

                string myRotulo = Pegar_Texto(objPlanilha, iLinha, myColuna);
                if (myRotulo.Length == 0)
                    continue;

                clsAcabamento myAcabamento = new clsAcabamento();
                myAcabamento.Coluna = myColuna;
                myAcabamento.Rotulo = myRotulo;
                myAcabamentos.Add(myAcabamento);
            }

            return myAcabamentos;
        }

        /// <summary>
        /// Reads only the top row of the used range. The first non-empty, non-numeric cell gives
        /// the name, upper-cased, which serves as both product name and supplier reference; if the
        /// row has none, this throws.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int myColuna = objIntervalo.LeftColumnIndex; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, myColuna];

                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric)
                    continue;

                string myTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, myColuna);
                if (myTexto.Length > 0)
                    return myTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        // Texto exibido na celula (DisplayText), com espacos e quebras de linha normalizados.
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // Empty cells short-circuit, so callers always get a non-null string.
            if (myCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        // Valor bruto (double) direto de NumericValue.
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            // Prices stored as text are not numeric and give no line.
            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
                return null;

            return myCelula.Value.NumericValue;
        }

        // a primeira celula numerica a direita das medidas e o custo da base
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            // Stops at the first numeric cell, skipping any text between it and the measures
            // column, so a row gives at most one base line.
            for (int myColuna = iColuna_Medidas + 1; myColuna <= objIntervalo.RightColumnIndex; myColuna++)
            {
                double? myCusto = Pegar_Numero(objPlanilha, iLinha, myColuna);
                if (!myCusto.HasValue)
                    continue;

                clsLinha_Destino myLinha_Destino = Montar_Linha(sNome_Produto, objContexto);
                myLinha_Destino.Tipo_Produto = cntTipo_Produto_Base;
                // The description is the whole group text upper-cased, including any part after
                // "/".
                myLinha_Destino.Descricao_Acabamento = sGrupo.ToUpper();

                // Width and depth stay unset for bases.
                myLinha_Destino.Altura = cntAltura_Padrao;

                myLinha_Destino.Custo = myCusto;

                return myLinha_Destino;
            }

            return null;
        }

        /// <summary>
        /// Sets the fields shared by finish and base lines; callers fill type, description,
        /// dimensions and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino myLinha_Destino = new clsLinha_Destino();

            myLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            myLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;

            myLinha_Destino.Nome_Produto = sNome_Produto;
            myLinha_Destino.Referencia_Fornecedor = sNome_Produto;

            myLinha_Destino.Linha_Produto = cntLinha_Produto;
            myLinha_Destino.Unidade = cntUnidade;

            return myLinha_Destino;
        }

        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            // Without a system, group "Laca / Vidro" and finish "Preto" give "BASE LACA / TAMPO
            // REDONDO PRETO". With system "AB", the same finish gives "BASE LACA / TAMPO GIRATORIO
            // AB PRETO". Collapsing whitespace keeps empty parts from leaving double spaces.
            string myDescricao = sSistema.Length > 0
                ? cntPrefixo_Giratorio + sSistema + " " + sAcabamento
                : Montar_Base_Do_Bloco(sGrupo) + cntPrefixo_Tampo + sAcabamento;

            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        // grupos que nao comecam com "BASE" recebem o prefixo na descricao.
        private static string Montar_Base_Do_Bloco(string sGrupo)
        {
            // Only the part before the first "/" is kept, trimmed; a group without "/" is used
            // whole.
            string myGrupo = sGrupo.Split('/')[0].Trim();

            // The check runs on the accent-stripped upper-case form, but the original text is
            // returned, so "Madeira" becomes "BASE Madeira" before Montar_Descricao upper-cases
            // it.
            return Normalizar(myGrupo).StartsWith(cntRotulo_Base)
                ? myGrupo
                : cntRotulo_Base + myGrupo;
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myValor;
            // The comma becomes a dot before an invariant-culture parse. The value is scaled by
            // 100 and rounded with halves to even, so "0,905" gives 90.5 and then 90.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myValor))
                return null;

            return Math.Round(myValor * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            // Strips accents by decomposing and dropping non-spacing marks, then upper-cases, so
            // "Fábrica" becomes "FABRICA".
            string myNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder myBuilder = new StringBuilder();

            foreach (char myCaractere in myNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(myCaractere) != UnicodeCategory.NonSpacingMark)
                    myBuilder.Append(myCaractere);
            }

            return myBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
