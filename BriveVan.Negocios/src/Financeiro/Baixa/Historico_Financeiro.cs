using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// Monta a descrição do histórico de uma baixa financeira a partir de um modelo com variáveis.
    /// </summary>
    public static class Historico_Financeiro
    {
        // Valores de exemplo exibidos nas telas (legenda e prévia do modelo).
        public const string cntExemplo_Numero        = "000123";
        public const string cntExemplo_Descricao     = "MENSALIDADE DO SISTEMA";
        public const string cntExemplo_Nome          = "FORNECEDOR EXEMPLO LTDA";
        public const string cntExemplo_Chave         = "006529/2026";
        public const string cntExemplo_Conta_Origem  = "01000BANCO";
        public const string cntExemplo_Conta_Destino = "CX EXEMPLO";

        /// <summary>Uma linha da legenda exibida nas telas: fórmula, o que significa e exemplo.</summary>
        public class Legenda
        {
            public string Formula     { get; set; } = string.Empty;
            public string Significado { get; set; } = string.Empty;
            public string Exemplo     { get; set; } = string.Empty;
        }

        /// <summary>
        /// Monta a legenda a partir desta mesma classe, de modo que tela e motor não divergem.
        /// O exemplo de cada linha já vem resolvido com os dados de exemplo do próprio sistema.
        /// A lista está ordenada para exibição na tela.
        /// </summary>
        public static List<Legenda> Listar_Legendas(DateTime dReferencia)
        {
            List<Legenda> listLegendas = new List<Legenda>();

            Action<string, string> Adicionar = delegate (string sFormula, string sSignificado)
            {
                // The example goes through Previa and so through Resolver. The legend therefore
                // shows exactly what the engine produces.
                listLegendas.Add(new Legenda() { Formula = sFormula, Significado = sSignificado, Exemplo = Previa(sFormula, dReferencia) });
            };

            // The order of these calls is the order shown on screen.
            Adicionar("@T_NUMERO", "Documento do título (vazio em movimento sem título)");
            Adicionar("@T_DESCRICAO", "Descrição do título (vazio em movimento sem título)");
            Adicionar("@SC_NOME", "Nome do cliente ou do fornecedor do título (vazio em movimento sem título)");
            Adicionar("@T_CHAVE", "Código/ano do título (vazio em movimento sem título)");
            Adicionar("@MESANO", "Mês/ano da data do movimento");
            Adicionar("@MESANO-1", "Mês/ano do mês anterior ao do movimento");
            Adicionar("@ANO", "Ano da data do movimento");
            Adicionar("@NUM_CONTA_ORIGEM", "Número da conta de onde sai a transferência (vazio fora da transferência)");
            Adicionar("@NUM_CONTA_DESTINO", "Número da conta que recebe a transferência (vazio fora da transferência)");
            Adicionar("@T_NUMERO - @SC_NOME", "Exemplo combinado: documento e nome");
            Adicionar("REF. @MESANO-1", "Exemplo combinado: competência do mês anterior");
            Adicionar("TRANSF. @NUM_CONTA_ORIGEM P/ @NUM_CONTA_DESTINO", "Exemplo combinado: as duas contas da transferência");

            return listLegendas;
        }

        /// <summary>
        /// Montagem do modelo usada nas telas de parametrização. As variáveis do título e das contas
        /// saem com seus valores de exemplo; as de data usam a referência informada.
        /// </summary>
        public static string Previa(string sModelo, DateTime dReferencia)
        {
            // The title and account placeholders always get the sample constants, and only the
            // date comes from the caller.
            return Resolver(sModelo, cntExemplo_Numero, cntExemplo_Descricao, cntExemplo_Nome, cntExemplo_Chave, dReferencia, cntExemplo_Conta_Origem, cntExemplo_Conta_Destino);
        }

        // @MESANO-1 vem antes de @MESANO na alternância: como o Regex não ancora palavra, @MESANO
        // casaria o início de @MESANO-1 e deixaria o "-1" solto no texto.
        private static readonly Regex myVariaveis = new Regex("@MESANO-1|@MESANO|@T_NUMERO|@T_DESCRICAO|@SC_NOME|@T_CHAVE|@ANO|@NUM_CONTA_ORIGEM|@NUM_CONTA_DESTINO", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);

        // Candidatas a fórmula: @ seguido de letra ou sublinhado, com letras, dígitos e sublinhados,
        // e o sufixo -1 opcional capturado junto no mesmo token.
        // Maiúscula e minúscula no catálogo das variáveis reconhecidas
        private static readonly Regex myCandidatas = new Regex(@"(?<![A-Za-z0-9À-ÿ])@[A-Za-z_][A-Za-z0-9_]*(-1)?", RegexOptions.CultureInvariant);
        private static readonly HashSet<string> myConhecidas = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "@T_NUMERO", "@T_DESCRICAO", "@SC_NOME", "@T_CHAVE", "@MESANO", "@MESANO-1", "@ANO", "@NUM_CONTA_ORIGEM", "@NUM_CONTA_DESTINO" };

        /// <summary>
        /// Fórmulas do modelo (@ seguido de letras, dígitos e sublinhados) que não são variáveis
        /// conhecidas -- só o exatamente igual, sem aproximação. Trata também o sufixo
        /// numérico (@XYZ-1), casando por @XYZ antes do -1.
        /// </summary>
        public static List<string> Formulas_Desconhecidas(string sModelo)
        {
            List<string> listDesconhecidas = new List<string>();

            // A null or empty model gives an empty list, never null.
            if (string.IsNullOrEmpty(sModelo))
            {
                return listDesconhecidas;
            }

            // Maiúscula e minúscula
            foreach (Match objFormula in myCandidatas.Matches(sModelo))
            {
                string sTexto = objFormula.Value;

                if (myConhecidas.Contains(sTexto))
                {
                    continue;
                }

                // Only a trailing "-1" is split off. For example, "@ANO-1" has length 6, minus 2
                // gives the base "@ANO".
                int iSufixo = sTexto.EndsWith("-1") ? 2 : 0;
                string sBase = sTexto.Substring(0, sTexto.Length - iSufixo);

                // Só o exatamente igual, sem aproximação: o sufixo numérico (@ANO-1) precisa da base
                // reconhecida antes do -1. Casa maiúscula com minúscula (o @anoo cai aqui como não reconhecido).
                if (iSufixo > 0 && myConhecidas.Contains(sBase))
                {
                    continue;
                }

                // Duplicates are dropped ignoring case, so "@xyz" and "@XYZ" are reported once.
                // The list keeps the spelling and order of the first occurrence.
                if (!listDesconhecidas.Exists(delegate (string sJaAchada) { return string.Equals(sJaAchada, sTexto, StringComparison.OrdinalIgnoreCase); }))
                {
                    listDesconhecidas.Add(sTexto);
                }
            }

            return listDesconhecidas;
        }

        public static string Resolver(string sModelo, string sNumero, string sDescricao, string sNome, string sChave, DateTime dData_Referencia)
        {
            // Without accounts, both account placeholders resolve to empty.
            return Resolver(sModelo, sNumero, sDescricao, sNome, sChave, dData_Referencia, string.Empty, string.Empty);
        }

        public static string Resolver(string sModelo, string sNumero, string sDescricao, string sNome, string sChave, DateTime dData_Referencia, string sConta_Origem, string sConta_Destino)
        {
            // A null or empty model always gives an empty string.
            if (string.IsNullOrEmpty(sModelo))
            {
                return string.Empty;
            }

            string sHistorico = myVariaveis.Replace(sModelo, delegate (Match objVariavel)
            {
                // Compara ignorando maiúscula/minúscula; @Mesano digitado em minúsculas equivale a @MESANO
                switch (objVariavel.Value.ToUpperInvariant())
                {
                    // A null value counts as empty, and every text value is trimmed before
                    // insertion.
                    case "@T_NUMERO": return (sNumero ?? string.Empty).Trim();
                    case "@T_DESCRICAO": return (sDescricao ?? string.Empty).Trim();
                    case "@SC_NOME": return (sNome ?? string.Empty).Trim();
                    case "@T_CHAVE": return (sChave ?? string.Empty).Trim();
                    // InvariantCulture keeps "/" as the separator, since "/" in a custom format is
                    // the culture's date separator. For example, 15/07/2026 gives "07/2026".
                    case "@MESANO": return dData_Referencia.ToString("MM/yyyy", CultureInfo.InvariantCulture);
                    // AddMonths clamps the day. 31/03/2026 gives "02/2026", and any January gives
                    // December of the year before. It throws ArgumentOutOfRangeException for a
                    // reference in January of year 1.
                    case "@MESANO-1": return dData_Referencia.AddMonths(-1).ToString("MM/yyyy", CultureInfo.InvariantCulture);
                    case "@ANO": return dData_Referencia.ToString("yyyy", CultureInfo.InvariantCulture);
                    case "@NUM_CONTA_ORIGEM": return (sConta_Origem ?? string.Empty).Trim();
                    case "@NUM_CONTA_DESTINO": return (sConta_Destino ?? string.Empty).Trim();
                    default: return objVariavel.Value;
                }
            });

            // Placeholders that resolve to empty at the edges leave no stray spaces. Inner spacing
            // stays, so "@T_NUMERO - @SC_NOME" with no title gives "-".
            return sHistorico.Trim();
        }
    }
}
