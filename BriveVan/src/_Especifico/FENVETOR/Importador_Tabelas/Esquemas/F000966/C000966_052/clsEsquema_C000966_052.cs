using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_052
{
    /// <summary>
    ///     Esquema do fornecedor 000966 que le Camas Especiais e Cabeceiras.
    ///     
    ///     Cada aba de produto tem um titulo assim:
    ///                 CAMAS  ESPECIAIS "RIVALE"   ESTRU
    ///                 CAMAS   ESPECIAIS  "VIXEN"  ESTRUTURA FRENTE/COSTAS
    ///                 CAMAS   ESPECIAIS  "RIVALE" COM CABECEIRA SEM APOIO
    ///     
    ///     O que vem depois do nome entre aspas entra na variante do produto.
    ///     
    ///     Abaixo do titulo ha um bloco de 4 linhas por colchao:
    ///                 Colchão Solteiro
    ///     Cama        N/C
    ///     Cama com Cabeceira        7.416
    ///                 Cabeceira
    ///     E as celulas ficam so na coluna 'Solteiro'. Para nao pegar o preco
    ///     de uma familia na linha de baixo e colar no tamanho errado, o bloco
    ///     de um tamanho so vai ate antes do proximo "Colchão ...".
    /// </summary>
    public class clsEsquema_C000966_052 : IEsquema
    {
        // Chave do esquema.
        public const string cntCodigo = "000966_052";

        // Nome da planilha onde estao os precos da fabrica.
        private const string cntPlanilha_Origem = "PreçosFabrica";

        // Tipo_Produto do ERP.
        private const string cntTipo_Cama = "CAMA";
        private const string cntTipo_Cabeceira = "CABECEIRA";

        // Linha_Produto do ERP e a unidade.
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";

        // Quantas linhas cada tamanho ocupa: o rotulo, a cama, a cama com
        // cabeceira e a cabeceira. E eu limito cada bloco a isso para nao
        // invadir as linhas de cada familia do bloco do tamanho.
        private const int cntLinhas_Bloco = 4;

        /// <summary>
        /// Either quote character, repeated, may wrap the name. Everything after the closing quote
        /// goes to "variante".
        /// </summary>
        private static readonly Regex myRegex_Titulo = new Regex("^CAMAS\\s+(?:ESPECIAIS|E\\s+CABECEIRAS)\\s+[\"']+(?<nome>[^\"']+)[\"']+(?<variante>.*)$", RegexOptions.IgnoreCase);
        private static readonly String[] myFamilias  = new String[] { "RIVALE", "VIXEN" };
        private static readonly String[] myTamanhos  = new String[] { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

        // Codigo do esquema para ser usado em outros pontos do sistema.
        public String Codigo => cntCodigo;

        // O titulo da aba, separado no nome do produto e no que o deixa
        // diferente.
        private class clsTitulo
        {
            public String Nome    { get; set; }
            public String Variante { get; set; }
        }

        // Cada colchao da planilha: em que celula comeca e em que tamanho.
        private class clsColchao
        {
            public Int32 Linha   { get; set; }
            public Int32 Coluna  { get; set; }
            public String Tamanho { get; set; }
        }

        // Processar - Ponto de entrada da implantacao. Recebe o arquivo do
        //             fornecedor e devolve os precos em linhas prontas para a
        //             pagina do fornecedor.
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objIntervalo);

            // Os colchoes e onde cada bloco de preco de cada tamanho comeca.
            // Assim uma planilha sem o SOLTEIRO, ou com uma ordem diferente,
            // continua certa, porque nao deixo nada fixo nos numeros.
            List<clsColchao> listColchoes = Pegar_Colchoes(objPlanilha, objIntervalo);

            foreach (clsColchao objColchao in listColchoes)
            {
                Int32 iUltima_Linha  = Pegar_Ultima_Linha(objColchao, listColchoes, objIntervalo);
                Int32 iUltima_Coluna = Pegar_Ultima_Coluna(objColchao, listColchoes, objIntervalo);

                // The loops start on the label cell itself. It is text, so it yields no price, but
                // any number to its right on that same row is read as a price.
                for (Int32 iLinha = objColchao.Linha; iLinha <= iUltima_Linha; iLinha++)
                {
                    for (Int32 iColuna = objColchao.Coluna; iColuna <= iUltima_Coluna; iColuna++)
                    {
                        Double? iPreco = Pegar_Numero(objPlanilha, iLinha, iColuna);
                        if (iPreco == null)
                            continue;

                        // Uma linha pode ficar em branco no meio do bloco,
                        // mas o "N/C" de uma estrutura sem cama tem que ficar
                        // de fora, entao so o preco numerico vira produto.
                        String sRotulo = Pegar_Rotulo(objPlanilha, objIntervalo, iLinha, iColuna);

                        clsLinha_Destino objLinha = new clsLinha_Destino();
                        objLinha.Codigo_Fornecedor     = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor            = objContexto.Nome_Fornecedor;
                        objLinha.Nome_Produto          = objTitulo.Nome;
                        // The reference and the product name both come from the title.
                        objLinha.Referencia_Fornecedor = objTitulo.Nome;
                        objLinha.Linha_Produto         = cntLinha_Produto;
                        objLinha.Unidade               = cntUnidade;
                        objLinha.Custo                 = iPreco;

                        Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, objColchao.Tamanho, iLinha);

                        listDestino.Add(objLinha);
                    }
                }
            }

            // An import with no prices is an error, not an empty result.
            if (listDestino.Count == 0)
                throw new Exception("Nenhum preço foi encontrado junto dos blocos de colchão da planilha de origem.");

            return listDestino;
        }

        // Pegar_Planilha - Localiza a planilha de preco da fabrica.
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // Se renomearem, eu tento pelo nome sem acento.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Fallback: the first sheet, in workbook order, whose name without accents
                // contains FABRICA. "PreçosFabrica" becomes "PRECOSFABRICA".
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // Pegar_Titulo - Procura na primeira area usada da planilha o nome do
        //                produto. A primeira celula usada nao e necessariamente
        //                o comeco do titulo, entao varro a faixa inteira.
        private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                String sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length == 0)
                    continue;

                Match objMatch = myRegex_Titulo.Match(sTexto);
                // The first non-empty text cell of the top row must be the title. A different text
                // there throws instead of moving on to the next cell. Numeric cells read as empty
                // and are skipped.
                if (!objMatch.Success)
                    throw new Exception("O título \"" + sTexto + "\" não segue o formato CAMAS ESPECIAIS \"NOME\" esperado pelo esquema " + cntCodigo + ".");

                String sNome  = Regex.Replace(objMatch.Groups["nome"].Value, "\\s+", " ").Trim().ToUpper();
                // Only spaces and hyphens at either end are removed. Inner hyphens stay.
                String sResto = Regex.Replace(objMatch.Groups["variante"].Value, "^[\\s\\-]+|[\\s\\-]+$", "").ToUpper();

                String sFamilia = String.Empty;

                // Quando o nome traz " COM ...", o que vem a partir do COM
                // entra na variante e o nome fica so com o que vem antes.
                Int32 iCom  = sNome.IndexOf(" COM ", StringComparison.Ordinal);
                if (iCom > 0) {
                    sFamilia = sNome.Substring(iCom + 1);
                    sNome    = sNome.Substring(0, iCom);
                }
                else
                {
                    // Sem o COM, uma familia conhecida no comeco do nome vira
                    // o nome do produto e o resto entra na variante.
                    foreach (String sCandidata in myFamilias)
                    {
                        // The trailing space is required, so a name that is exactly "RIVALE" stays
                        // as it is. For "VIXEN NEWPORT" the name becomes "VIXEN" and the variant
                        // "NEWPORT".
                        if (sNome.StartsWith(sCandidata + " "))
                        {
                            sFamilia = sNome.Substring(sCandidata.Length + 1);
                            sNome    = sCandidata;
                            break;
                        }
                    }
                }

                // A variante junta o que sobrou do nome e o que veio depois
                // das aspas.
                List<String> listPartes = new List<String>();
                if (sFamilia.Length   > 0) listPartes.Add(sFamilia);
                if (sResto.Length     > 0) listPartes.Add(Regex.Replace(sResto, "\\s+", " "));

                return new clsTitulo
                       {
                           Nome    = sNome,
                           Variante = String.Join(", ", listPartes)
                       };
            }

            throw new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        // Pegar_Colchoes - Acha as celulas "Colchão <tamanho>". Podem estar
        //                  empilhadas e/ou lado a lado.
        private static List<clsColchao> Pegar_Colchoes(Worksheet objPlanilha, CellRange objIntervalo)
        {
            List<clsColchao> listRetorno = new List<clsColchao>();

            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    String sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    // The text is already uppercase and has no accents, so "Colchão Queen" is
                    // compared as "COLCHAO QUEEN".
                    if (!sTexto.StartsWith("COLCH"))
                        continue;

                    foreach (String sTamanho in myTamanhos)
                    {
                        // Whole-word match, and the first size in the array wins. A label with no
                        // known size is ignored.
                        if (Regex.IsMatch(sTexto, "\\b" + sTamanho + "\\b"))
                        {
                            listRetorno.Add(new clsColchao
                                            {
                                                Linha  = iLinha,
                                                Coluna = iColuna,
                                                Tamanho = sTamanho
                                            });
                            break;
                        }
                    }
                }
            }

            if (listRetorno.Count == 0)
                throw new Exception("Nenhum bloco \"COLCHÃO <tamanho>\" foi encontrado na planilha de origem.");

            return listRetorno;
        }

        // Pegar_Ultima_Linha - Ultima linha que pode ter preco deste bloco: no
        //                      maximo as quatro depois do rotulo do colchao,
        //                      mas nunca chega no rotulo do proximo tamanho.
        private static Int32 Pegar_Ultima_Linha(clsColchao objColchao, List<clsColchao> listColchoes, CellRange objIntervalo)
        {
            // The block runs from the mattress label row through the four rows below it, so five
            // rows are scanned, and never past the last used row. For example, a label on row 10
            // covers rows 10 to 14.
            Int32 iRetorno = Math.Min(objColchao.Linha + cntLinhas_Bloco, objIntervalo.BottomRowIndex);

            foreach (clsColchao objOutro in listColchoes)
            {
                // Only a label in the same column and further down shortens the block, to the row
                // above it. For example, a label on row 10 with the next one on row 12 covers rows
                // 10 to 11. Labels in other columns never limit it.
                if (objOutro.Coluna == objColchao.Coluna &&
                    objOutro.Linha > objColchao.Linha && objOutro.Linha - 1 < iRetorno)
                {
                    iRetorno = objOutro.Linha - 1;
                }
            }

            return iRetorno;
        }

        // Pegar_Ultima_Coluna - Ultima coluna do bloco, que vai ate antes do
        //                       rotulo do proximo colchao na mesma linha.
        private static Int32 Pegar_Ultima_Coluna(clsColchao objColchao, List<clsColchao> listColchoes, CellRange objIntervalo)
        {
            Int32 iRetorno = objIntervalo.RightColumnIndex;

            foreach (clsColchao objOutro in listColchoes)
            {
                // Only a label on the same row and further right cuts the block, to the column
                // before it. For example, labels in columns 2 and 6 give the first block columns 2
                // to 5. With no such label, the block runs to the last used column.
                if (objOutro.Linha == objColchao.Linha &&
                    objOutro.Coluna > objColchao.Coluna && objOutro.Coluna - 1 < iRetorno)
                {
                    iRetorno = objOutro.Coluna - 1;
                }
            }

            return iRetorno;
        }

        // Pegar_Rotulo - O rotulo de um preco esta na mesma linha, mais para a
        //                esquerda: "Cama", "Cama com Cabeceira", "Cabeceira"...
        private static String Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, Int32 iLinha, Int32 iColuna_Preco)
        {
            for (Int32 iColuna = iColuna_Preco - 1; iColuna >= objIntervalo.LeftColumnIndex; iColuna--)
            {
                String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                // The nearest text to the left that has at least one letter is taken. Text made
                // only of digits or symbols is passed over. Numeric cells read as empty here. The
                // search is not limited to the block and can run to the first used column.
                if (Regex.IsMatch(sTexto, "\\p{L}") && Normalizar(sTexto) != "N/C")
                    return sTexto;
            }

            throw new Exception("O preço da linha " + (iLinha + 1) + " da origem não tem rótulo à esquerda.");
        }

        // Pegar_Texto - Texto da celula como vem gravado na planilha (exibido).
        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Only text cells give text. Numbers and empty cells give an empty string.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                return String.Empty;

            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        // Pegar_Numero - Valor numerico da celula. Em branco e N/C retornam
        //                nulo para o chamador saber que nao e preco.
        private static Double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Text such as "N/C" is not numeric and gives null.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        // Montar_Descricao - O rotulo da planilha vira o que entra no produto.
        //                      O tamanho sai do proprio bloco em que o preco
        //                      esta: o "Cama" abaixo do "Colchão Queen" e de
        //                      uma cama Queen, nao do tamanho da aba.
        private static void Montar_Descricao(clsLinha_Destino objLinha, String sRotulo, String sVariante, String sTamanho, Int32 iLinha)
        {
            String sRot     = Regex.Replace(Normalizar(sRotulo), @"\s+", " ").Trim();
            String sTercos  = sVariante.Length > 0 ? sVariante + ", " : String.Empty;

            // A "Cama com Cabeceira" price, or one whose nearest label is the mattress label
            // itself, counts as a complete bed. For example, variant "COM CABECEIRA" in the Queen
            // block gives "COMPLETA, COM CABECEIRA, QUEEN".
            if (sRot == "CAMA COMPLETA" || sRot == "CAMA COM CABECEIRA" || sRot.StartsWith("COLCH"))
            {
                objLinha.Tipo_Produto      = cntTipo_Cama;
                objLinha.Descricao_Acabamento = "COMPLETA, " + sTercos + sTamanho;
                return;
            }

            // The bed alone, without headboard: variant "ESTRUTURA FRENTE/COSTAS" in the Queen
            // block gives "ESTRUTURA FRENTE/COSTAS, QUEEN".
            if (sRot == cntTipo_Cama)
            {
                objLinha.Tipo_Produto      = cntTipo_Cama;
                objLinha.Descricao_Acabamento = sTercos + sTamanho;
                return;
            }

            // Only the exact label "CABECEIRA" reaches this branch. For example, variant "COM
            // CABECEIRA SEM APOIO" in the Queen block gives "COM CABECEIRA SEM APOIO, P/ CAMA
            // QUEEN".
            if (sRot == cntTipo_Cabeceira)
            {
                objLinha.Tipo_Produto      = cntTipo_Cabeceira;
                objLinha.Descricao_Acabamento = sTercos + "P/ CAMA " + sTamanho;
                return;
            }

            // Any other label stops the whole import. Row numbers in messages are 1-based.
            throw new Exception("O rótulo \"" + sRotulo + "\" da linha " + (iLinha + 1) + " da origem não é conhecido pelo esquema " + cntCodigo + ".");
        }

        // Normalizar - Tira acento, deixa em maiusculo e so guarda o que serve
        //              para comparar.
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            // FormD splits each accent from its letter, the loop drops the accents, and FormC
            // rejoins what is left. ToUpper uses the current culture.
            String sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder strRetorno = new StringBuilder();

            foreach (Char cCaractere in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    strRetorno.Append(cCaractere);
            }

            return strRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}
