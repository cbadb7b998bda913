using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Identifica o padrão de uma tabela recebida a partir do seu nome.
    ///
    /// <para>O nome do padrão é desmontado em <b>palavras</b>: tudo que não for
    /// letra nem número separa uma palavra da outra. <c>N001 - CUB</c> tem duas:
    /// <c>N001</c> e <c>CUB</c>.</para>
    ///
    /// <para>A tabela é procurada nas palavras que <b>identificam</b> o padrão —
    /// ignorando as que aparecem em muitos nomes. Nome inteiro encontrado vence;
    /// depois vence quem bate mais palavras e, por fim, quem as bate mais cedo.
    /// Havendo empate, nenhum padrão é escolhido.</para>
    /// </summary>
    public static class clsEsquema_Detector
    {
        /// <summary>
        /// Quantas linhas do início da planilha são lidas. O nome da tabela está
        /// em algum cabeçalho — em geral no topo da planilha.
        /// </summary>
        private const int cntLinhas_Analisadas = 12;

        /// <summary>
        /// Palavras com menos de três caracteres não identificam nada.
        /// </summary>
        private const int cntTamanho_Minimo = 3;

        /// <summary>
        /// Palavra que aparece em mais nomes de padrão que isso não diferencia as
        /// tabelas e fica de fora da lista que identifica cada uma.
        /// </summary>
        private const int cntMaximo_Padroes_Por_Palavra = 5;

        //---------------------------------------------------------------------

        /// <summary>
        /// Campo do padrão que contém o nome da tabela.
        /// </summary>
        private const string cntCampo_Nome = "fenvetor_iptbp_nome";

        /// <summary>
        /// Returns the pattern row whose name best matches the text in the workbook's first rows.
        /// It returns null when an input is missing, the workbook has no text, no pattern
        /// qualifies, or the best two candidates tie.
        /// </summary>
        public static DataRow Detectar(IWorkbook objOrigem, DataTable objPadroes)
        {
            if (objOrigem == null || objPadroes == null || objPadroes.Rows.Count == 0)
            {
                return null;
            }

            string sTexto = Pegar_Texto_Origem(objOrigem);

            if (sTexto.Length == 0)
            {
                return null;
            }

            clsCandidato objVencedor = null;
            bool blEmpate = false;

            //-----------------------------------------------------------------
            // Cada padrão compete com as palavras do seu nome que o
            // identificam.
            //-----------------------------------------------------------------
            foreach (clsPalavras_Padrao objPadrao in Pegar_Palavras_Padroes(objPadroes))
            {
                clsCandidato objCandidato = Avaliar(sTexto, objPadrao);

                if (objCandidato == null)
                {
                    continue;
                }

                // The first candidate always takes the lead. A later candidate that is strictly
                // better replaces it and clears any earlier tie.
                int iComparacao = objVencedor == null ? 1 : objCandidato.Comparar(objVencedor);

                if (iComparacao > 0)
                {
                    objVencedor = objCandidato;
                    blEmpate = false;
                }
                else if (iComparacao == 0)
                {
                    // An equal-ranked candidate keeps the current leader but marks the tie. If
                    // nothing better comes later, no pattern is returned.
                    blEmpate = true;
                }
            }

            //-----------------------------------------------------------------
            // Empate no topo ou nenhum candidato: o padrão não é identificado.
            //-----------------------------------------------------------------
            return blEmpate || objVencedor == null ? null : objVencedor.Padrao;
        }

        /// <summary>
        /// A avaliação de um padrão contra o texto da planilha.
        ///
        /// <para>Todas as palavras que identificam o padrão precisam aparecer no
        /// texto; caso contrário o padrão não é candidato.</para>
        /// </summary>
        private static clsCandidato Avaliar(string sTexto, clsPalavras_Padrao objPadrao)
        {
            // Alcance ends up as the latest position among the identifying words, so a lower value
            // means all of them appear earlier in the text.
            int iAcertos = 0;
            int iAlcance = 0;

            foreach (string sPalavra in objPadrao.Identificam)
            {
                int iPosicao = Posicao(sTexto, sPalavra);

                if (iPosicao < 0)
                {
                    continue;
                }

                iAcertos++;

                if (iPosicao > iAlcance)
                {
                    iAlcance = iPosicao;
                }
            }

            // Every identifying word must be found. One missing word removes the pattern from the
            // contest.
            if (iAcertos < objPadrao.Identificam.Count)
            {
                return null;
            }

            // Nome_Inteiro also checks the common words left out of Identificam. These words only
            // rank candidates and never disqualify one.
            bool blNome_Inteiro = true;

            foreach (string sPalavra in objPadrao.Todas)
            {
                if (Posicao(sTexto, sPalavra) < 0)
                {
                    blNome_Inteiro = false;
                    break;
                }
            }

            return new clsCandidato
            {
                Padrao = objPadrao.Padrao,
                Nome_Inteiro = blNome_Inteiro,
                Acertos = iAcertos,
                Alcance = iAlcance
            };
        }

        /// <summary>
        /// O texto das primeiras linhas de cada aba, normalizado em uma única
        /// linha, com um espaço em cada ponta.
        /// </summary>
        private static string Pegar_Texto_Origem(IWorkbook objOrigem)
        {
            StringBuilder objTexto = new StringBuilder();

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                CellRange objAreaUsada = objPlanilha.GetUsedRange();

                if (objAreaUsada == null)
                {
                    continue;
                }

                // Only the first 12 rows of each sheet are read, counted from the top of its used
                // range rather than from row 0.
                int iUltima_Linha = objAreaUsada.TopRowIndex + cntLinhas_Analisadas - 1;

                if (iUltima_Linha > objAreaUsada.BottomRowIndex)
                {
                    iUltima_Linha = objAreaUsada.BottomRowIndex;
                }

                for (int iLinha = objAreaUsada.TopRowIndex; iLinha <= iUltima_Linha; iLinha++)
                {
                    for (int iColuna = objAreaUsada.LeftColumnIndex; iColuna <= objAreaUsada.RightColumnIndex; iColuna++)
                    {
                        Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

                        if (!objCelula.Value.IsText)
                        {
                            continue;
                        }

                        //-----------------------------------------------------
                        // Só texto. Número ou data entrariam na comparação
                        // pela forma como aparecem por acaso.
                        //-----------------------------------------------------
                        objTexto.Append(' ').Append(objCelula.DisplayText);
                    }
                }
            }

            string sTexto = Normalizar(objTexto.ToString());

            // The padding spaces let Posicao find a word at the very start or end by searching for
            // " WORD ".
            return sTexto.Length == 0 ? string.Empty : " " + sTexto + " ";
        }

        /// <summary>
        /// Todos os padrões, cada um com as palavras do seu nome e as que o
        /// identificam.
        ///
        /// <para>Palavras presentes em muitos nomes ficam de fora das que
        /// identificam. Padrão sem nenhuma palavra que o identifique não
        /// concorre.</para>
        /// </summary>
        private static List<clsPalavras_Padrao> Pegar_Palavras_Padroes(DataTable objPadroes)
        {
            List<clsPalavras_Padrao> objPadroes_Com_Palavras = new List<clsPalavras_Padrao>();
            Dictionary<string, int> objOcorrencias = new Dictionary<string, int>();

            foreach (DataRow objPadrao in objPadroes.Rows)
            {
                clsPalavras_Padrao objItem = new clsPalavras_Padrao();

                objItem.Padrao = objPadrao;
                // The name is read through ToString, so a DBNull name yields no words and the
                // pattern is dropped below.
                objItem.Todas = Separar_Palavras(Normalizar(objPadrao[cntCampo_Nome].ToString()));

                objPadroes_Com_Palavras.Add(objItem);

                foreach (string sPalavra in objItem.Todas)
                {
                    if (objOcorrencias.ContainsKey(sPalavra))
                    {
                        objOcorrencias[sPalavra]++;
                    }
                    else
                    {
                        objOcorrencias.Add(sPalavra, 1);
                    }
                }
            }

            List<clsPalavras_Padrao> objPadroes_Por_Palavra = new List<clsPalavras_Padrao>();

            foreach (clsPalavras_Padrao objItem in objPadroes_Com_Palavras)
            {
                foreach (string sPalavra in objItem.Todas)
                {
                    // Counts are per pattern, because Separar_Palavras removes duplicates within a
                    // name. With a limit of 5, a word found in six names identifies none of them.
                    if (objOcorrencias[sPalavra] <= cntMaximo_Padroes_Por_Palavra)
                    {
                        objItem.Identificam.Add(sPalavra);
                    }
                }

                //-------------------------------------------------------------
                // Tabela se reconhece pelo que a distingue.
                //-------------------------------------------------------------
                if (objItem.Identificam.Count > 0)
                {
                    objPadroes_Por_Palavra.Add(objItem);
                }
            }

            return objPadroes_Por_Palavra;
        }

        private static List<string> Separar_Palavras(string sTexto)
        {
            List<string> objPalavras = new List<string>();

            foreach (string sPalavra in sTexto.Split(' '))
            {
                // Example: "N001 - CUB" normalizes to "N001 CUB", and both words have at least
                // three characters. Short tokens such as "DE" are dropped.
                if (sPalavra.Length < cntTamanho_Minimo)
                {
                    continue;
                }

                if (!objPalavras.Contains(sPalavra))
                {
                    objPalavras.Add(sPalavra);
                }
            }

            return objPalavras;
        }

        /// <summary>
        /// A primeira vez que o texto traz a palavra. O <c>S</c> ao fim não conta
        /// uma palavra a mais: cozinha chega escrito <c>COZINHAS</c>. Logo, a
        /// posição é a menor entre a da palavra inteira e a da forma no plural —
        /// a que vem antes no texto.
        /// </summary>
        private static int Posicao(string sTexto, string sPalavra)
        {
            // The search is ordinal on normalized text. The surrounding spaces keep "CUB" from
            // matching inside "CUBA".
            int iInteira = sTexto.IndexOf(" " + sPalavra + " ", StringComparison.Ordinal);
            // Only a single trailing S is accepted: "COZINHA" also matches "COZINHAS", but no
            // other ending.
            int iPlural = sTexto.IndexOf(" " + sPalavra + "S ", StringComparison.Ordinal);

            if (iInteira < 0)
            {
                return iPlural;
            }

            return iPlural < 0 ? iInteira : Math.Min(iInteira, iPlural);
        }

        /// <summary>
        /// Sem acento e com as letras em caixa alta. Tudo que não for letra nem
        /// número vira espaço.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // FormD splits each letter from its accent so the mark can be dropped. For example,
            // "Ção" becomes "CAO".
            string sSemAcento = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objSemAcento = new StringBuilder();

            foreach (char cLetra in sSemAcento)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark)
                {
                    objSemAcento.Append(cLetra);
                }
            }

            // ToUpper uses the current culture. The regex then keeps only A-Z and 0-9, so any
            // other letter becomes a space.
            string sNormalizado = objSemAcento.ToString().Normalize(NormalizationForm.FormC).ToUpper();

            sNormalizado = Regex.Replace(sNormalizado, "[^A-Z0-9]+", " ");

            return sNormalizado.Trim();
        }

        /// <summary>
        /// As palavras de um padrão — todas as do nome e apenas as que o
        /// distinguem.
        /// </summary>
        private class clsPalavras_Padrao
        {
            public clsPalavras_Padrao()
            {
                Identificam = new List<string>();
            }

            public DataRow Padrao { get; set; }

            /// <summary>
            /// Todas as palavras do nome. É com elas que se confere se o padrão
            /// veio inteiro.
            /// </summary>
            public List<string> Todas { get; set; }

            /// <summary>
            /// As palavras que distinguem o padrão dos demais. É com elas que se
            /// identifica a tabela.
            /// </summary>
            public List<string> Identificam { get; private set; }
        }

        /// <summary>
        /// O quanto um padrão bateu. Nome inteiro vence nome por partes; entre
        /// eles, vence quem bateu mais palavras e quem as bateu mais cedo.
        /// </summary>
        private class clsCandidato
        {
            public DataRow Padrao { get; set; }

            public bool Nome_Inteiro { get; set; }

            public int Acertos { get; set; }

            public int Alcance { get; set; }

            /// <summary>
            /// Positivo quando este candidato é o melhor.
            /// </summary>
            public int Comparar(clsCandidato objOutro)
            {
                // Criteria in order: whole name first, then more matched words, then lower
                // Alcance. A result of zero is a tie.
                if (Nome_Inteiro != objOutro.Nome_Inteiro)
                {
                    return Nome_Inteiro ? 1 : -1;
                }

                if (Acertos != objOutro.Acertos)
                {
                    return Acertos.CompareTo(objOutro.Acertos);
                }

                // The comparison is reversed on purpose: the smaller Alcance is better.
                return objOutro.Alcance.CompareTo(Alcance);
            }
        }
    }
}
