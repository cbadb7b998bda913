/*
 * Holds sample questions in three read-only arrays: Operador for the titles grid, Notas for the
 * notes grid, and Analista for summary, interpretation and action requests about the receivables
 * portfolio. Each entry is a pair built through Par, with a capacity label as the key and the
 * question as the value, and Itens turns any of these arrays into display strings. Labels repeat
 * across entries, and a question text can appear in more than one array: the weekly receivables
 * table and the seller question sit in both Operador and Analista.
 */
using System.Collections.Generic;
using System.Linq;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    /// <summary>
    /// Perguntas de exemplo para testar. A capacidade vem antes como identificador.
    /// </summary>
    internal static class Lab_Perguntas
    {
        /// <summary>
        /// Shortens the array initializers. The capacity goes into Key and the question into Value,
        /// which is why Itens prints the label first.
        /// </summary>
        private static KeyValuePair<string, string> Par(string sCapacidade, string sPergunta)
        {
            return new KeyValuePair<string, string>(sCapacidade, sPergunta);
        }
        
        /// <summary>
        /// Keeps the input order and yields one string per pair as Key + " | " + Value. For
        /// example, Par("Vocabulário", "Top 5 clientes.") becomes "Vocabulário | Top 5 clientes.".
        /// An empty array gives an empty result, and a null array makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static string[] Itens(KeyValuePair<string, string>[] arrPerguntas)
        {
            return arrPerguntas.Select(p => p.Key + " | " + p.Value).ToArray();
        }

        /// <summary>
        /// Questions worded for the titles grid, using saldo, vencimento, situação, cliente, cidade
        /// and UF, which are the fields in Colunas_Titulos. Some labels start with "* "; that
        /// prefix is part of the key, so it shows in the Itens text and sorts those entries apart
        /// from the unprefixed ones. "Liste os top 10 clientes." gives no criterion, which
        /// Contexto_Titulos resolves as by saldo. Other Limite entries ask for what the title
        /// columns cannot give: there is no seller column, and a projection of future receipts is
        /// not a field.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] Operador = new[]
        {
            // filtrar o resultado
            Par("* Filtrar resultado", "Mostre só os clientes da classe A da curva ABC por saldo."),
            Par("* Filtrar resultado", "Quais UFs têm saldo acima de 1 milhão?"),
            Par("* Filtrar resultado", "Quais cidades têm mais de 20 títulos em aberto?"),
            Par("* Filtrar resultado", "Clientes que somam até 50% do saldo, com o percentual de cada um."),

            // aging e atraso médio
            Par("* Atraso", "Monte o aging do saldo por faixa de atraso."),
            Par("* Atraso", "Aging por cliente: faixas de atraso nas colunas, com o saldo, do maior total para o menor."),
            Par("* Atraso", "Qual o atraso médio, em dias, por cliente, só dos títulos vencidos?"),
            Par("* Atraso", "Quais clientes têm algum título vencido há mais de 180 dias? Mostre o maior atraso de cada um."),
            Par("* Atraso", "Quais títulos estão vencidos há mais de 90 dias?"),

            // comparação e variação
            Par("* Comparar", "Compare o saldo com vencimento em 2025 e em 2026, por UF, com a variação."),
            Par("* Comparar", "Saldo por cliente com vencimento em 2025 e 2026 e a variação, só dos que cresceram."),
            Par("* Comparar", "Compare a quantidade de títulos vencidos e a vencer por cidade, com a diferença."),

            // agrupamento múltiplo
            Par("Agrupar", "Monte um resumo por cliente com valor, pago, saldo e quantidade de títulos, do maior saldo para o menor."),
            Par("Agrupar", "Qual o saldo em aberto por UF?"),
            Par("Agrupar", "Quanto tenho a receber por cidade, só de clientes de SP?"),
            Par("Agrupar", "Quantos títulos e quanto de saldo por situação?"),
            Par("Agrupar", "Quantos clientes diferentes tenho em cada UF?"),

            // período explícito e trimestre
            Par("Período", "Quanto vence por mês?"),
            Par("Período", "Monte uma tabela por semana do que tenho a receber, por cliente, em ordem decrescente."),
            Par("Período", "Qual o saldo por trimestre de vencimento?"),
            Par("Período", "Quanto foi emitido por mês e quanto desse valor ainda está em aberto?"),
            Par("Período", "Quanto vence nos próximos 30 dias, por semana?"),

            // tabela dinâmica
            Par("Cruzar", "Cruze UF nas linhas com situação nas colunas, somando o saldo."),
            Par("Cruzar", "Clientes nas linhas e meses de vencimento nas colunas, com o saldo, do maior total para o menor."),
            Par("Cruzar", "Quantidade de títulos por UF nas linhas e ano de vencimento nas colunas."),

            // filtros explícitos e ranking
            Par("Filtrar", "Quais títulos vencidos têm saldo acima de 100 mil?"),
            Par("Filtrar", "Qual o saldo dos clientes cujo nome contém PETROBRAS, por cliente?"),
            Par("Filtrar", "Títulos com vencimento entre 01/03/2025 e 31/03/2025, totalizados por cliente."),
            Par("Filtrar", "Saldo vencido dos clientes do exterior (UF EX), por cliente."),
            Par("Ranking", "Quais os 10 clientes com maior saldo em aberto?"),
            Par("Ranking", "Quais os 5 maiores títulos a vencer?"),
            Par("Ranking", "Faça o ranking das cidades por saldo, com a posição de cada uma."),

            // percentual e acumulado
            Par("Percentual", "Qual a participação de cada UF no saldo total, em percentual?"),
            Par("Percentual", "Saldo por cliente com o percentual de cada um e o percentual acumulado."),

            // curva ABC
            Par("Curva ABC", "Faça uma curva ABC dos clientes pelo saldo em aberto."),
            Par("Curva ABC", "Curva ABC dos clientes por saldo, com A até 70%, B até 90% e C no resto."),
            Par("Curva ABC", "Curva ABC das cidades pela quantidade de títulos."),

            // estatística e agregados avançados
            Par("Estatística", "Qual o valor médio, o menor e o maior título por UF?"),
            Par("Estatística", "Qual o vencimento mais antigo em aberto de cada cliente?"),
            Par("Estatística", "Quantos títulos cada cliente tem e qual o maior deles?"),

            // limites e fora do escopo
            Par("Limite", "Liste os top 10 clientes."),
            Par("Limite", "Quais clientes somam 80% do saldo em aberto? Mostre só eles."),
            Par("Limite", "Qual o vendedor com mais títulos?"),
            Par("Limite", "Compare o saldo deste ano com o do ano passado, com o percentual de crescimento."),
            Par("Limite", "Projete quanto vou receber no próximo trimestre, considerando os atrasos."),
            Par("Limite", "Qual o prazo médio de atraso por cliente, em dias?"),
            
            // livre
            Par("Livre", "Gere uma demonstração livre da sua capacidade."),
        };


        /// <summary>
        /// Questions for the notes grid, phrased in the vocabulary that Contexto_Notas defines:
        /// faturamento, vendas and receita for gross billing, líquido and devolvido for the
        /// negative return rows, and ticket médio and rankings by value. "Top 5 clientes." gives no
        /// criterion, which that text resolves as gross billing. The Impostos and Logística
        /// questions fall under its rule of counting all valid notes without the Faturamento
        /// filter. The Limite group asks for margin, the best-selling product and the average
        /// payment term, and Colunas_Notas has no cost, product or payment-date column to answer
        /// them.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] Notas = new[]
        {
           //faturamento 
            Par("Faturamento", "Quanto faturei por mês?"),
            Par("Faturamento", "Qual o faturamento por UF?"),
            Par("Faturamento", "Quais os 10 maiores clientes em faturamento?"),
            Par("Faturamento", "Qual o faturamento líquido de devoluções por mês?"),
            Par("Faturamento", "Quanto foi devolvido por mês?"),
            Par("Faturamento", "Faturamento por vendedor, com o percentual de cada um."),
            Par("Faturamento", "Faça uma curva ABC dos clientes pelo faturamento."),
            Par("Faturamento", "Compare o faturamento de 2025 e 2026 por vendedor, com a variação."),
            Par("Faturamento", "Qual o ticket médio por nota faturada, por UF?"),
            Par("Faturamento", "Quanto faturei de produtos e de serviços por mês?"),

            //vocabulário
            Par("Vocabulário", "Quanto vendi este ano?"),
            Par("Vocabulário", "Qual a receita por filial?"),
            Par("Vocabulário", "Top 5 clientes."),

            // Situações especiais
            Par("Situação", "Quantas notas foram canceladas por mês, e de quanto?"),
            Par("Situação", "Quantas notas temos por situação?"),

            // Movimento comercial
            Par("Movimento", "Quais tipos de movimento mais emitem notas, com o valor de cada um?"),
            Par("Movimento", "Quanto saiu em remessas e retornos, que não são faturamento, por tipo de movimento?"),

            // imposto
            Par("Impostos", "Qual o total de ICMS, IPI e ICMS ST por mês?"),
            Par("Impostos", "Qual o ISS por cliente?"),

            // logística
            Par("Logística", "Quanto de frete e de peso bruto por transportadora?"),
            Par("Logística", "Quais as 5 transportadoras com mais notas?"),

            // limites e fora do escopo
            Par("Limite", "Qual a margem de lucro por cliente?"),
            Par("Limite", "Qual o produto mais vendido?"),
            Par("Limite", "Qual o prazo médio de pagamento dos clientes?"),
        };


        /// <summary>Perguntas da modalidade Analista: resumo, interpretação, ação e tabela.</summary>
        public static readonly KeyValuePair<string, string>[] Analista = new[]
        {
            // resumo e parágrafo
            Par("Resumo", "Resuma em cinco tópicos a situação da carteira mostrada."),
            Par("Resumo", "Escreva um parágrafo para a diretoria sobre a carteira a receber."),

            // interpretação e riscos
            Par("Interpretação", "Quais clientes chamam atenção pelo atraso e por quê?"),
            Par("Interpretação", "Há títulos com valor fora do padrão? Cite e explique."),
            Par("Interpretação", "Existe concentração de saldo em poucos clientes? Quantifique."),
            Par("Interpretação", "Quais riscos de recebimento você vê nesses dados?"),

            // ação
            Par("Ação", "Sugira três ações de cobrança, priorizando por valor e atraso."),
            Par("Ação", "Monte uma lista de clientes para ligar hoje, com o motivo de cada um."),

            // tabela (Conta)
            Par("Conta", "Qual o saldo total por situação?"),
            Par("Conta", "Monte uma tabela por semana do que tenho a receber, por cliente, em ordem decrescente."),
            Par("Conta", "Resuma os principais devedores e pagadores em uma tabela."),

            // fora do escopo
            Par("Limite", "Explique o que significa cada coluna e o que você conseguiu ou não concluir com esses dados."),
            Par("Limite", "Qual o vendedor com mais títulos?"),
        };
    }
}
