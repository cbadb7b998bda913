/*
 * Loads two grid data sets from the database, outgoing fiscal notes and receivable titles, each
 * filtered by an inclusive date range and an optional row cap. Each data set is paired with a
 * column list whose Campo values repeat the SELECT aliases. Both loaders open their own
 * connection, build one SQL text, read the first table of the returned DataSet and close the
 * connection whether the call succeeds or fails. The two context strings explain, in Portuguese,
 * how to read each grid's columns, using the same labels and values that the queries and column
 * lists produce.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan._Painel_Controle.IA.Laboratorio
{
    /// <summary>
    /// Carrega os dados dos grids do laboratório: títulos a receber e notas fiscais de saída.
    /// </summary>
    internal static class Lab_Dados
    {
        /// <summary>
        /// Its terms (Saldo, Valor, Pago, situação Vencido, Liquidado) match the legends in
        /// Colunas_Titulos and the situacao texts built in Carregar_Titulos, so renaming either
        /// means editing this text too.
        /// </summary>
        public const string Contexto_Titulos =
            "Grid de títulos a receber.\n" +
            "- Saldo é o que falta receber do título. Valor é o valor original. Pago é o que já foi recebido.\n" +
            "- \"Em aberto\", \"a receber\" e \"carteira\" querem dizer saldo. \"Atrasado\" quer dizer situação Vencido. Liquidado tem saldo zero.\n" +
            "- \"Top\" ou \"maiores\" sem critério querem dizer por saldo.";

        /// <summary>
        /// Its wording depends on texts built in Carregar_Notas. 'Impressa ou Autorizada',
        /// 'Cancelada', 'Impressão Pendente' and 'Lançada' come from the status CASE, Sim,
        /// Devolução and Não come from the Faturamento CASE, and the negative totals on returns
        /// come from the sign flips on the three total columns.
        /// </summary>
        public const string Contexto_Notas =
            "Grid de notas fiscais de saída (Manutenção de Nota Própria).\n" +
            "- Nota válida é a de Situação = Impressa ou Autorizada. Cancelada nunca entra em valores, só em " +
                "contagem de canceladas. Impressão Pendente e Lançada ainda não são notas válidas.\n" +
            "- Faturamento, vendas e receita, sem outro adjetivo, são o faturamento bruto: soma de Total da Nota das notas válidas com " +
                "Faturamento = Sim.\n" +
            "- Faturamento líquido só quando a pergunta disser líquido ou pedir para descontar devoluções: notas válidas com " +
                "Faturamento = Sim ou Devolução (as devoluções já vêm negativas). Como o filtro aceita um valor por vez, use Faturamento diferente de Não.\n" +
            "- Devolução e devolvido querem dizer as notas válidas com Faturamento = Devolução. O valor vem negativo.\n" +
            "- Notas com Faturamento = Não são remessas, retornos, transferências e outras saídas. Não entram em faturamento, salvo pedido explícito.\n" +
            "- Alcance da regra de faturamento: ela vale para perguntas de faturamento, vendas, receita, ticket médio e ranking de " +
                "clientes, vendedores, UFs ou filiais por valor. Para impostos (ICMS, IPI, ISS, ICMS ST), frete, peso, transportadoras, " +
                "tipos de movimento e contagens de notas, use todas as notas válidas, sem filtrar Faturamento, salvo pedido.\n" +
            "- Total da Nota, Total de Produtos e Total de Serviços vêm negativos nas devoluções. Os impostos, o desconto, o frete e o peso vêm positivos.\n" +
            "- Cliente quer dizer Destinatário. Vendedor quer dizer Vendedor 1. ISS é imposto de serviço.\n" +
            "- \"Top\" ou \"maiores\" sem critério querem dizer por faturamento bruto.";

        /// <summary>
        /// Returns notes whose fiou_date falls between dtDe and dtAte, both whole days included,
        /// ordered by date and then number. An iLinhas above zero caps the rows; zero or less
        /// returns all of them. Example: dtDe 2025-03-01, dtAte 2025-03-31 and iLinhas 50 give
        /// SELECT TOP 50 ... WHERE fiou_date &gt;= '2025-03-01' AND fiou_date &lt; '2025-04-01'. A
        /// note stamped at any hour on March 31 still enters, and since the ordering comes before
        /// the cap, the 50 earliest notes are kept.
        /// </summary>
        public static DataTable Carregar_Notas(DateTime dtDe, DateTime dtAte, int iLinhas)
        {
            // Declared outside the try so that finally can reach it; it stays null if the
            // constructor throws.
            ConexaoSqlClient Conn = null;
            try
            {
                Conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The Faturamento CASE tests moty_venda before moty_devo, so a movement type
                // flagged both ways reads Sim. For returns (moty_devo = 1) the three totals are
                // multiplied by -1, while taxes, discount, freight and weight keep their sign.
                // Missing amounts become 0, and a missing seller or carrier becomes '<NÃO
                // DEFINIDO>'. The INNER JOINs drop notes with no Moviment_Type or Site match, and
                // the LEFT JOINs keep them.
                DataSet ds = Conn.Carregar_DataSet(
                    "SELECT " + (iLinhas > 0 ? "TOP " + iLinhas.ToString() + " " : string.Empty) +
                    "RTRIM(fiou_docu_numb) AS GridCol_Nota, " +
                    "CAST(fiou_date AS date) AS GridCol_Emissao, " +
                    "RTRIM(LTRIM(site_alia)) AS GridCol_Filial, " +
                    "RTRIM(LTRIM(moty_desc)) AS GridCol_Movimento, " +
                    "CASE WHEN moty_venda = 1 THEN 'Sim' WHEN moty_devo = 1 THEN 'Devolução' ELSE 'Não' END AS GridCol_Faturamento, " +
                    "RTRIM(LTRIM(fiou_cust_desc)) AS GridCol_Destinatario, " +
                    "RTRIM(fiou_deli_stat) AS GridCol_UF, " +
                    "CASE fiou_stat WHEN '2' THEN 'Impressão Pendente' WHEN '4' THEN 'Impressa ou Autorizada' WHEN '5' THEN 'Lançada' " +
                        "WHEN '6' THEN 'Cancelada' WHEN '8' THEN 'Devolvida' ELSE 'Outra' END AS GridCol_Status, " +
                    "RTRIM(LTRIM(ISNULL(seller_1.sell_alia, '<NÃO DEFINIDO>'))) AS GridCol_Vendedor_1, " +
                    "ISNULL(RTRIM(carr_desc), '<NÃO DEFINIDO>') AS GridCol_Transportadora, " +
                    "CASE WHEN moty_devo = 1 THEN fiou_valu * -1 ELSE fiou_valu END AS GridCol_Total_Nota, " +
                    "CASE WHEN moty_devo = 1 THEN fiou_prod_valu * -1 ELSE fiou_prod_valu END AS GridCol_Total_Produtos, " +
                    "CASE WHEN moty_devo = 1 THEN ISNULL(fiou_serv_valu, 0) * -1 ELSE ISNULL(fiou_serv_valu, 0) END AS GridCol_Total_Servicos, " +
                    "ISNULL(fiou_tax1_valu, 0) AS GridCol_Valor_ICMS, " +
                    "ISNULL(fiou_tax2_valu, 0) AS GridCol_Valor_IPI, " +
                    "ISNULL(fiou_tax3_valu, 0) AS GridCol_Valor_ISS, " +
                    "ISNULL(fiou_valor_icms_subst_trib, 0) AS GridCol_Valor_ICMS_ST, " +
                    "ISNULL(fiou_disc_valu, 0) AS GridCol_Desconto, " +
                    "ISNULL(fiou_tran_valu, 0) AS GridCol_Valor_Frete, " +
                    "ISNULL(fiou_carr_peso_brut, 0) AS GridCol_Peso_Bruto " +
                    "FROM Fiscal_Document_Out AS Fiou " +
                    "INNER JOIN Moviment_Type ON moty_pkey = fiou_moty_fkey " +
                    "LEFT JOIN Seller AS seller_1 ON fiou_sell_fkey = seller_1.sell_pkey " +
                    "LEFT JOIN Carrier ON fiou_carr_fkey = carr_pkey " +
                    "INNER JOIN Site ON fiou_site = site_code " +
                    string.Format("WHERE fiou_date >= '{0:yyyy-MM-dd}' AND fiou_date < '{1:yyyy-MM-dd}' ", dtDe, dtAte.AddDays(1)) +
                    "ORDER BY fiou_date, fiou_docu_numb");

                // Closes on the success path; the finally block checks the state, so it does not
                // close a second time.
                Conn.Fechar();

                // The query has a single SELECT, so all rows arrive in the first table.
                return ds.Tables[0];
            }
            finally
            {
                // Runs on every exit. It closes a connection left open when an exception is
                // thrown, and it skips a null connection when the constructor failed.
                if (Conn != null && Conn.Estado_Conexao == ConnectionState.Open)
                    Conn.Fechar();
            }
        }

        /// <summary>
        /// Uses the same date window and row cap as Carregar_Notas, but applied to tore_due__date.
        /// With bIncluir_Liquidados false, the WHERE gains tore_valu_liqu &gt; 0, so only titles
        /// with an open saldo remain and every row reads Vencido or A vencer.
        /// </summary>
        public static DataTable Carregar_Titulos(DateTime dtDe, DateTime dtAte, int iLinhas, bool bIncluir_Liquidados)
        {
            ConexaoSqlClient Conn = null;
            try
            {
                Conn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // titulo joins number and sequence, so number '123' with a null sequence yields
                // '123/'. saldo clamps tore_valu_liqu at zero, so -10 shows as 0. situacao tests
                // liquidation first, so a settled title reads Liquidado even when past due;
                // otherwise a due date before today reads Vencido, and a title due today is still
                // A vencer. The LEFT JOIN keeps titles without a customer, which leaves cliente,
                // cidade and uf null.
                DataSet ds = Conn.Carregar_DataSet(
                    "SELECT " + (iLinhas > 0 ? "TOP " + iLinhas.ToString() + " " : string.Empty) +
                    "RTRIM(tore_docu_numb) + '/' + RTRIM(ISNULL(tore_sequ, '')) AS titulo, " +
                    "RTRIM(cust_desc) AS cliente, " +
                    "RTRIM(cust_city) AS cidade, " +
                    "RTRIM(cust_stat) AS uf, " +
                    "CAST(tore_prin_date AS date) AS emissao, " +
                    "CAST(tore_due__date AS date) AS vencimento, " +
                    "tore_valu AS valor, " +
                    "ISNULL(tore_paid_valu, 0) AS pago, " +
                    "CASE WHEN tore_valu_liqu > 0 THEN tore_valu_liqu ELSE 0 END AS saldo, " +
                    "CASE WHEN tore_valu_liqu <= 0 THEN 'Liquidado' " +
                    "WHEN tore_due__date < CAST(GETDATE() AS date) THEN 'Vencido' ELSE 'A vencer' END AS situacao " +
                    "FROM Account_ToReceive " +
                    "LEFT JOIN Customer ON cust_pkey = tore_cust_fkey " +
                    string.Format("WHERE tore_due__date >= '{0:yyyy-MM-dd}' AND tore_due__date < '{1:yyyy-MM-dd}' ", dtDe, dtAte.AddDays(1)) +
                    (bIncluir_Liquidados ? string.Empty : "AND tore_valu_liqu > 0 ") +
                    "ORDER BY tore_due__date, tore_docu_numb, tore_sequ");

                Conn.Fechar();

                return ds.Tables[0];
            }
            finally
            {
                if (Conn != null && Conn.Estado_Conexao == ConnectionState.Open)
                    Conn.Fechar();
            }
        }

        /// <summary>Colunas dos grids: campo (alias do select), legenda, formato e se soma no rodapé.</summary>
        public static readonly List<Coluna> Colunas_Titulos = new List<Coluna>
        {
            new Coluna("titulo", "Título"), new Coluna("cliente", "Cliente"), new Coluna("cidade", "Cidade"),
            new Coluna("uf", "UF"), new Coluna("emissao", "Emissão", "dd/MM/yyyy"),
            new Coluna("vencimento", "Vencimento", "dd/MM/yyyy"),
            new Coluna("valor", "Valor", "n2", true), new Coluna("pago", "Pago", "n2", true),
            new Coluna("saldo", "Saldo", "n2", true), new Coluna("situacao", "Situação")
        };

        /// <summary>
        /// Entries follow the SELECT of Carregar_Notas one to one. Only the money, tax and weight
        /// columns are summed in the footer.
        /// </summary>
        public static readonly List<Coluna> Colunas_Notas = new List<Coluna>
        {
            new Coluna("GridCol_Nota", "Nota"), new Coluna("GridCol_Emissao", "Emissão", "dd/MM/yyyy"),
            new Coluna("GridCol_Filial", "Filial"), new Coluna("GridCol_Movimento", "Movimento"),
            new Coluna("GridCol_Faturamento", "Faturamento"), new Coluna("GridCol_Destinatario", "Destinatário"),
            new Coluna("GridCol_UF", "UF"), new Coluna("GridCol_Status", "Situação"),
            new Coluna("GridCol_Vendedor_1", "Vendedor 1"), new Coluna("GridCol_Transportadora", "Transportadora"),
            new Coluna("GridCol_Total_Nota", "Total da Nota", "n2", true),
            new Coluna("GridCol_Total_Produtos", "Total de Produtos", "n2", true),
            new Coluna("GridCol_Total_Servicos", "Total de Serviços", "n2", true),
            new Coluna("GridCol_Valor_ICMS", "ICMS", "n2", true),
            new Coluna("GridCol_Valor_IPI", "IPI", "n2", true),
            new Coluna("GridCol_Valor_ISS", "ISS", "n2", true),
            new Coluna("GridCol_Valor_ICMS_ST", "ICMS ST", "n2", true),
            new Coluna("GridCol_Desconto", "Desconto", "n2", true),
            new Coluna("GridCol_Valor_Frete", "Frete", "n2", true),
            new Coluna("GridCol_Peso_Bruto", "Peso Bruto", "n2", true)
        };

        /// <summary>
        /// Holds the setup of one grid column. With the constructor defaults, a column is shown as
        /// plain text and is not summed unless a format and the sum flag are passed.
        /// </summary>
        internal class Coluna
        {
            public string Campo;        // nome da coluna do datatable, batendo com o alias do select
            public string Legenda;      // cabeçalho
            public string Formato;      // "" texto, "dd/MM/yyyy" data, "n2" numérico
            public bool Soma;           // soma no rodapé

            public Coluna(string sCampo, string sLegenda, string sFormato = "", bool bSoma = false)
            {
                Campo = sCampo; Legenda = sLegenda; Formato = sFormato; Soma = bSoma;
            }
        }
    }
}
