/*
 * Decides what a salesperson linked to the logged-in user may reach in sales screens: which
 * customers they can serve, which documents of other salespeople they can see, whose performance
 * they can query, and how far back the sales-flow date filter may go. Each yes/no answer goes
 * through _Livre, which treats a missing salesperson as unrestricted, an inactive one as
 * restricted, and otherwise reads one or more flags from Restricoes. Overloads without a
 * salesperson argument read Vendedor_Logado from the global logon on each call, so results follow
 * the current logon and are never stored. The customer-portfolio and document rules are also
 * rendered as SQL condition fragments for query filters, and a static list of texts explains each
 * restriction column to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// All members are static and nothing is cached, so every answer is recomputed from the
    /// salesperson passed in or from the current logon at the moment of the call.
    /// </summary>
    public static class Restricao_Vendedor
    {
        /// <summary>
        /// Codigo do cliente consumidor final.
        /// </summary>
        public const string cntCLIENTE_CONSUMIDOR = "01000000";



        /// <summary>Vendedor ligado ao usuario logado.</summary>
        public static clsVendedor? Vendedor_Logado => GlobalUtil.Logon.Vendedor_Logado;

        /// <summary>
        /// Common gate for the boolean checks: a null salesperson means the user has no salesperson
        /// and gets true, an inactive one gets false whatever the flags say, and otherwise the
        /// delegate chooses the flag or combination of flags from Restricoes. The null test must
        /// come first because the inactive test dereferences the object.
        /// </summary>
        private static bool _Livre(clsVendedor? objVendedor, Func<clsVendedor.Restr, bool> flag)
        {
            if (objVendedor == null)
                return true;
            if (objVendedor.Inativo)
                return false;
            // A true result from the delegate frees the salesperson for that screen; false keeps
            // them restricted to their own portfolio or documents.
            return flag(objVendedor.Restricoes);
        }


        /// <summary>
        /// Indica se o vendedor pode atender clientes de outros vendedores no documento.
        /// </summary>
        public static bool Atende_Qualquer_Cliente(eDocumento documento, clsVendedor? objVendedor)
        {
            // Customer access per document: Orcamento is freed by the general customer flag or the
            // budget flow flag, Pedido by the general flag or the order flow flag, and Balcao only
            // by the storefront flag. For example, a salesperson with only the budget flow flag
            // set gets true for Orcamento and false for Pedido.
            switch (documento)
            {
                case eDocumento.Orcamento:
                    return _Livre(objVendedor, r => r.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido ||
                                                    r.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas);
                case eDocumento.Pedido:
                    return _Livre(objVendedor, r => r.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido ||
                                                    r.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas);
                case eDocumento.Balcao:
                    return _Livre(objVendedor, r => r.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja);
                // Nota and any other value return true without looking at the salesperson, so not
                // even an inactive salesperson is restricted by this check for them.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Same check for the logged-in salesperson; a user with no linked salesperson always gets
        /// true.
        /// </summary>
        public static bool Atende_Qualquer_Cliente(eDocumento documento) => Atende_Qualquer_Cliente(documento, Vendedor_Logado);


        /// <summary>
        /// Central do Cliente nao e um documento: acompanha as duas telas que a chamam (Orcamento e Pedido).
        /// </summary>
        public static bool Central_Cliente_Livre(clsVendedor? objVendedor)
        {
            // Union of the three flags that free Orcamento or Pedido in Atende_Qualquer_Cliente,
            // so the customer center is open whenever either of those two screens would let the
            // salesperson pick any customer. An inactive salesperson still gets false through
            // _Livre.
            return _Livre(objVendedor, r => r.Permitir_Acesso_a_Clientes_Outros_Vendedores_ao_Lancar_Orcamento_Pedido ||
                                            r.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas ||
                                            r.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas);
        }

        /// <summary>
        /// Same check for the logged-in salesperson.
        /// </summary>
        public static bool Central_Cliente_Livre() => Central_Cliente_Livre(Vendedor_Logado);


        /// <summary>
        /// Carteira do vendedor no cadastro: 1 a 4 vendedores por cliente.
        /// Consumidor final e cliente sem vendedor cadastrado entram em qualquer carteira.
        /// </summary>
        public static bool Cliente_Na_Carteira(clsCliente? objCliente, string sVendedor_ID)
        {
            // A null customer is never in any portfolio.
            if (objCliente == null)
                return false;
            // The operator ID is trimmed, and null becomes empty, so padded IDs from the database
            // compare equal to unpadded ones.
            string sOperador = (sVendedor_ID ?? string.Empty).Trim();
            // The final-consumer code is part of every portfolio, whoever the operator is.
            if ((objCliente.ID ?? string.Empty).Trim() == cntCLIENTE_CONSUMIDOR)
                return true;
            // Only the first salesperson slot decides whether the customer has no salesperson:
            // when it is empty the customer is open to everyone, even if slots 2 to 4 are filled.
            string sSem_Vendedor = (objCliente.Vendedor_1?.ID ?? string.Empty).Trim();
            if (sSem_Vendedor == string.Empty)
                return true;
            // Otherwise the operator must equal one of the four trimmed slots; for example
            // operator "0015" against slots "0020" and "0015" matches through the second slot and
            // returns true.
            return sOperador == sSem_Vendedor
                   || sOperador == (objCliente.Vendedor_2?.ID ?? string.Empty).Trim()
                   || sOperador == (objCliente.Vendedor_3?.ID ?? string.Empty).Trim()
                   || sOperador == (objCliente.Vendedor_4?.ID ?? string.Empty).Trim();
        }

        /// <summary>
        /// Indica se o usuario logado pode abrir a Central do Cliente para o cliente informado.
        /// </summary>
        /// <param name="bPelo_Documento">
        /// True quando a abertura veio de um documento aberto; nesse caso a restricao de carteira nao se aplica.
        /// </param>
        public static bool Abre_Central_Cliente(clsCliente? objCliente, bool bPelo_Documento)
        {
            // Opening from a document grants access before the logged-in salesperson is even read.
            if (bPelo_Documento)
                return true;
            clsVendedor? objVendedor = Vendedor_Logado;
            // Central_Cliente_Livre returns true for a null salesperson, so past this line
            // objVendedor is known to be non-null and its ID can be read.
            if (Central_Cliente_Livre(objVendedor))
                return true;
            // With restrictions in force, only customers in the salesperson's portfolio (including
            // final consumer and customers without a salesperson) may be opened.
            return Cliente_Na_Carteira(objCliente, objVendedor.ID);
        }

        /// <summary>
        /// Escopo da carteira sobre o cadastro de clientes. Consumidor final
        /// e cliente sem vendedor cadastrado entram sempre. Retorna a condicao sem a palavra WHERE,
        /// para compor no filtro da tela de consulta.
        /// </summary>
        public static string Carteira_WHERE(string sVendedor_ID)
        {
            // Same trimming as Cliente_Na_Carteira, plus every single quote doubled so the ID
            // stays inside the SQL string literal; for example O'1 becomes O''1.
            string sOperador = (sVendedor_ID ?? string.Empty).Trim().Replace("'", "''");
            // SQL counterpart of Cliente_Na_Carteira: final-consumer key, a null or blank
            // first-salesperson column after RTRIM, or the operator in any of the four salesperson
            // columns. The whole condition is wrapped in parentheses so it can be combined with
            // other conditions by AND without precedence problems.
            return "(cust_pkey = '" + cntCLIENTE_CONSUMIDOR + "'" +
                   " OR ISNULL(RTRIM(cust_sell_fkey), '') = ''" +
                   " OR cust_sell_fkey = '" + sOperador + "'" +
                   " OR cust_sell2_fkey = '" + sOperador + "'" +
                   " OR cust_sell3_fkey = '" + sOperador + "'" +
                   " OR cust_sell4_fkey = '" + sOperador + "')";
        }

        /// <summary>
        /// Vazio quando o vendedor logado atende qualquer cliente no documento.
        /// </summary>
        public static string Carteira_WHERE(eDocumento documento)
        {
            // An empty string means no portfolio condition is needed for this document.
            if (Atende_Qualquer_Cliente(documento))
                return string.Empty;
            // Atende_Qualquer_Cliente returns true for a null salesperson, so reaching this line
            // means Vendedor_Logado was non-null when that check ran.
            return Carteira_WHERE(Vendedor_Logado.ID);
        }


        /// <summary>
        /// Indica se o vendedor pode ver os documentos de outros vendedores (orcamento, pedido de venda,
        /// nota fiscal e pedido do balcao).
        /// </summary>
        public static bool Ve_Documentos_De_Outros(eDocumento documento, clsVendedor? objVendedor)
        {
            // Document visibility reads only the flow or maintenance flag of each document, never
            // the general customer flag, so a salesperson may be free to pick any customer yet
            // still see only their own budgets.
            switch (documento)
            {
                case eDocumento.Orcamento:
                    return _Livre(objVendedor, r => r.Permitir_Acesso_Outros_Vendedores_Orcamento_Fluxo_Vendas);
                case eDocumento.Pedido:
                    return _Livre(objVendedor, r => r.Permitir_Acesso_Outros_Vendedores_Pedido_Fluxo_Vendas);
                case eDocumento.Nota:
                    return _Livre(objVendedor, r => r.Permitir_Acesso_Outros_Vendedores_Manutencao_Notas_Propria);
                default:
                    // Balcao and any other enum value use the storefront flag, the same one that
                    // governs customer access for Balcao.
                    return _Livre(objVendedor, r => r.Permitir_Acesso_Outros_Vendedores_Manutencao_PV_Frente_Loja);
            }
        }

        /// <summary>
        /// Same check for the logged-in salesperson; no linked salesperson means every document is
        /// visible.
        /// </summary>
        public static bool Ve_Documentos_De_Outros(eDocumento documento) => Ve_Documentos_De_Outros(documento, Vendedor_Logado);


        /// <summary>
        /// Codigo de vendedor a forcar no filtro do fluxo; vazio quando o usuario ve todos.
        /// </summary>
        public static string Vendedor_Documentos_Restrito(eDocumento documento)
        {
            // Empty means the flow filter is not forced to any salesperson.
            if (Ve_Documentos_De_Outros(documento))
                return string.Empty;
            // Reached only when the salesperson is set, since a null salesperson makes
            // Ve_Documentos_De_Outros true; the ID is trimmed so it matches the filter value.
            return Vendedor_Logado.ID.Trim();
        }

        /// <summary>
        /// Restricao por documento: o vendedor so ve esses quando e o 1º ou o 2º vendedor.
        /// </summary>
        public static string Documento_Do_Vendedor_WHERE(string sPrefixo, string sVendedor_ID)
        {
            // Only the ID is trimmed and quote-escaped; sPrefixo is concatenated as given. With
            // prefix "x" and ID "0015" the result is (x_sell_fkey = '0015' OR x_sell2_fkey =
            // '0015'): documents use the first two salesperson slots, unlike the customer
            // portfolio, which uses four.
            string sOperador = (sVendedor_ID ?? string.Empty).Trim().Replace("'", "''");
            return "(" + sPrefixo + "_sell_fkey = '" + sOperador + "'" +
                   " OR " + sPrefixo + "_sell2_fkey = '" + sOperador + "')";
        }


        /// <summary>
        /// Performance queries depend only on the goals flag; customer and document flags play no
        /// part here.
        /// </summary>
        public static bool Ve_Desempenho_De_Outros(clsVendedor? objVendedor)
        {
            return _Livre(objVendedor, r => r.Permitir_Acesso_Outros_Vendedores_Consultas_Metas_Faturamento);
        }

        /// <summary>
        /// Same check for the logged-in salesperson.
        /// </summary>
        public static bool Ve_Desempenho_De_Outros() => Ve_Desempenho_De_Outros(Vendedor_Logado);


        /// <summary>
        /// Limite de dias do filtro de data do fluxo para orcamento e pedido. Nulo sem vendedor, para os
        /// demais documentos e quando o valor cadastrado e negativo.
        /// </summary>
        public static int? Limite_Dias_Fluxo(eDocumento documento, clsVendedor? objVendedor)
        {
            // No salesperson means no date limit, independently of the document.
            if (objVendedor == null)
                return null;
            int iDias;
            // Only Orcamento and Pedido have a day-count setting; Nota and Balcao return null
            // below.
            if (documento == eDocumento.Orcamento)
                iDias = objVendedor.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Orcamento;
            else if (documento == eDocumento.Pedido)
                iDias = objVendedor.Restricoes.Restringir_Numero_Dias_Filtro_Data_Fluxo_Vendas_Pedido;
            else
                return null;
            // A negative stored value means no limit. Zero is kept and later restricts the start
            // date to today.
            if (iDias < 0)
                return null;
            // The stored day count is returned as is, for example 90.
            return iDias;
        }

        /// <summary>
        /// Vendedor forcado no fluxo de vendas; vazio quando o usuario ve os documentos de todos.
        /// </summary>
        public static string Fluxo_Vendedor_Forcado(eDocumento documento) => Vendedor_Documentos_Restrito(documento);


        /// <summary>
        /// Aviso da lista da Central do Cliente para o vendedor que ve so os proprios documentos.
        /// </summary>
        /// <param name="sDocumentos">Rotulo no plural: 'Notas', 'Orcamentos', 'Pedidos de Venda'.</param>
        public static string Aviso_Lista_Central(string sDocumentos, int iOutros_Qtde, decimal dOutros_Valor)
        {
            // With pt-BR formatting, N0 groups thousands with dots, so 1234 prints as 1.234, and
            // C2 prints the amount as currency with two decimals after a comma.
            var ci = new System.Globalization.CultureInfo("pt-BR");
            string sAviso = "Somente " + sDocumentos + " em que você é o 1º ou o 2º vendedor, no período e na filial selecionados.";
            // A zero count chooses the closing sentence saying no other salesperson has documents;
            // any other count, negative included, takes the second branch with the hidden total.
            if (iOutros_Qtde == 0)
                return sAviso + " Não há outros vendedores com documentos deste cliente no período.";
            return sAviso + " Outros vendedores: " + iOutros_Qtde.ToString("N0", ci) + ", somando " +
                   dOutros_Valor.ToString("C2", ci) + ", que não são exibidos.";
        }


        /// <summary>
        /// Aplica o limite de dias no filtro do fluxo. Sem limite, devolve se o periodo foi preenchido.
        /// Com limite e periodo em branco, o periodo vai da data minima permitida ate hoje; com periodo
        /// preenchido, a data inicial nao fica antes da data minima. Com limite, devolve sempre true.
        /// </summary>
        public static bool Fluxo_Periodo(eDocumento documento, bool bPreenchida, DateTime dInicial, DateTime dFinal,
                                        out DateTime dInicial_Efetivo, out DateTime dFinal_Efetivo)
        {
            // Outputs start as the inputs so every return path leaves them assigned, unchanged
            // when no limit applies.
            dInicial_Efetivo = dInicial;
            dFinal_Efetivo = dFinal;
            // The limit always comes from the logged-in salesperson, not from a salesperson
            // argument.
            int? iLimite = Limite_Dias_Fluxo(documento, Vendedor_Logado);
            // Without a limit the result simply reports whether the user filled the period.
            if (!iLimite.HasValue)
                return bPreenchida;

            // DateTime.Today has no time part, so with a limit of 90 the minimum is midnight 90
            // days before today, and a limit of 0 makes it today.
            DateTime dMinima = DateTime.Today.AddDays(-iLimite.Value);
            // A blank period is replaced by the whole allowed window, from the minimum date to
            // today.
            if (!bPreenchida)
            {
                dInicial_Efetivo = dMinima;
                dFinal_Efetivo = DateTime.Today;
            }
            else if (dInicial_Efetivo < dMinima)
            {
                // Only the start date is pulled forward to the minimum; the end date the user
                // typed is kept.
                dInicial_Efetivo = dMinima;
            }
            // With a limit, a period is always in effect, either the one typed or the one built
            // above, so the result is true.
            return true;
        }



        /// <summary>
        /// Explicacao de uma restricao do vendedor, pela coluna do cadastro.
        /// </summary>
        public class Explicacao_Flag
        {
            /// <summary>
            /// Coluna is the key that Explicacao searches, compared without regard to case.
            /// </summary>
            public string Coluna { get; internal set; } = string.Empty;
            public string Nome { get; internal set; } = string.Empty;
            public string Onde_Vale { get; internal set; } = string.Empty;
            public string Marcada { get; internal set; } = string.Empty;
            public string Desmarcada { get; internal set; } = string.Empty;
            public string Exemplo { get; internal set; } = string.Empty;
            /// <summary>
            /// Dica joins where the restriction applies and its checked and unchecked meanings with
            /// CRLF line breaks; Nome and Exemplo are not part of it.
            /// </summary>
            public string Dica => Onde_Vale + "\r\nMarcada: " + Marcada + "\r\nDesmarcada: " + Desmarcada;
        }

        /// <summary>
        /// Fixed explanatory texts, one per restriction column; nothing in this class reads them to
        /// grant or deny access, they only describe the rules to users.
        /// </summary>
        private static readonly List<Explicacao_Flag> myExplicacoes = new List<Explicacao_Flag>
        {
            new Explicacao_Flag
            {
                // Entries without an example keep Exemplo empty rather than null, so callers can
                // test it against string.Empty.
                Coluna = "sell_free_cli_orc_pv",
                Nome = "Clientes de outros vendedores ao lançar Orçamento e Pedido",
                Onde_Vale = "Busca e troca de cliente no orçamento e no pedido, e a abertura da Central do Cliente.",
                Marcada = "o vendedor pode escolher e consultar qualquer cliente.",
                Desmarcada = "só os clientes da carteira dele: em que é o 1º, 2º, 3º ou 4º vendedor, os clientes sem vendedor e o consumidor final.",
                Exemplo = "Desmarcada, o vendedor 0015 não acha na busca um cliente que só tem o vendedor 0020."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_free_orc",
                Nome = "Manutenção de Orçamentos",
                Onde_Vale = "Orçamentos do Fluxo de Vendas e da Central do Cliente. Também libera a busca de cliente do orçamento e a abertura da Central do Cliente.",
                Marcada = "vê os orçamentos de todos os vendedores.",
                Desmarcada = "vê só os orçamentos em que é o 1º ou o 2º vendedor. Na Central do Cliente, os dos outros aparecem só somados no aviso da lista.",
                Exemplo = "Desmarcada, o filtro de vendedor do Fluxo de Vendas fica preso no próprio vendedor."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_free_pv",
                Nome = "Manutenção de Pedidos de Venda",
                Onde_Vale = "Pedidos do Fluxo de Vendas e da Central do Cliente. Também libera a busca de cliente do pedido e a abertura da Central do Cliente.",
                Marcada = "vê os pedidos de todos os vendedores.",
                Desmarcada = "vê só os pedidos em que é o 1º ou o 2º vendedor. Na Central do Cliente, os dos outros aparecem só somados no aviso da lista.",
                Exemplo = "Desmarcada, o vendedor 0015 vê os pedidos dele e os que divide com outro vendedor como 2º vendedor."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_free_fat",
                Nome = "Manutenção de Notas Fiscais",
                Onde_Vale = "Notas fiscais da manutenção de notas e da Central do Cliente.",
                Marcada = "vê as notas de todos os vendedores.",
                Desmarcada = "vê só as notas em que é o 1º ou o 2º vendedor. Na Central do Cliente, as dos outros aparecem só somadas no aviso da lista.",
                Exemplo = "Desmarcada, o vendedor 0015 não vê a nota emitida para o mesmo cliente pelo vendedor 0020. Ela entra só na soma do aviso da lista."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_free_balcao",
                Nome = "Manutenção de Pedidos de Venda do Frente de Loja",
                Onde_Vale = "Frente de loja: busca de cliente e manutenção dos pedidos do balcão.",
                Marcada = "atende qualquer cliente e vê os pedidos do balcão de todos os vendedores.",
                Desmarcada = "só os clientes da carteira e os pedidos do balcão em que é o vendedor.",
                Exemplo = ""
            },
            new Explicacao_Flag
            {
                Coluna = "sell_balcao_venda_livre",
                Nome = "Pedido em nome de qualquer vendedor no Frente de Loja",
                Onde_Vale = "Vendedor do pedido do balcão.",
                Marcada = "pode emitir o pedido em nome de outro vendedor.",
                Desmarcada = "o pedido sai sempre em nome dele.",
                Exemplo = ""
            },
            new Explicacao_Flag
            {
                Coluna = "sell_free_metas",
                Nome = "Consultas de Metas de Faturamento e Venda",
                Onde_Vale = "Desempenho de vendedores: metas, resumos, Central do Vendedor e análises de vendas e faturamento por vendedor.",
                Marcada = "vê o desempenho de todos os vendedores.",
                Desmarcada = "vê só o próprio desempenho.",
                Exemplo = "Não decide quais clientes ou documentos ele vê."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_free_clientes_visita",
                Nome = "Visitas a qualquer cliente no WebATMOS",
                Onde_Vale = "Lançamento de visitas no WebATMOS.",
                Marcada = "lança visita para qualquer cliente.",
                Desmarcada = "só para os clientes ligados a ele.",
                Exemplo = ""
            },
            new Explicacao_Flag
            {
                Coluna = "sell_filtro_dias_orc",
                Nome = "Limite de dias no filtro de data (Orçamentos)",
                Onde_Vale = "Filtro de data dos orçamentos no Fluxo de Vendas.",
                Marcada = "a data inicial não pode ser anterior a hoje menos o número de dias informado.",
                Desmarcada = "sem limite.",
                Exemplo = "Com 90 dias, em 03/12 a data inicial mais antiga aceita é 04/09."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_filtro_dias_pv",
                Nome = "Limite de dias no filtro de data (Pedidos de Venda)",
                Onde_Vale = "Filtro de data dos pedidos no Fluxo de Vendas.",
                Marcada = "a data inicial não pode ser anterior a hoje menos o número de dias informado.",
                Desmarcada = "sem limite.",
                Exemplo = ""
            },
            new Explicacao_Flag
            {
                Coluna = "sell_restricao_fluxo_tsql",
                Nome = "Restrição por Interceptação de Fluxo (T-SQL)",
                Onde_Vale = "Fluxo de Vendas. A procedure devolve a lista de vendedores que o usuário pode consultar.",
                Marcada = "o Fluxo de Vendas mostra só os vendedores da lista, também quando um vendedor é escolhido no filtro.",
                Desmarcada = "sem lista: valem as demais restrições.",
                Exemplo = "Um gerente de representantes vê os documentos de todos os representantes, e só deles."
            },
            new Explicacao_Flag
            {
                Coluna = "sell_inativo",
                Nome = "Vendedor inativo",
                Onde_Vale = "Todas as telas acima.",
                Marcada = "o vendedor fica restrito em tudo, qualquer que seja a marcação das demais restrições.",
                Desmarcada = "valem as restrições marcadas.",
                Exemplo = ""
            }
        };

        /// <summary>
        /// Exposes the same static list through a read-only interface; no copy is made.
        /// </summary>
        public static IReadOnlyList<Explicacao_Flag> Explicacoes => myExplicacoes;

        /// <summary>
        /// Busca a explicacao pelo nome da coluna, sem diferenciar maiusculas e minusculas.
        /// </summary>
        public static Explicacao_Flag? Explicacao(string sColuna)
        {
            // Ordinal comparison ignoring case; a null or unknown column returns null, and if two
            // entries shared a column the first one would win.
            return myExplicacoes.FirstOrDefault(x => string.Equals(x.Coluna, sColuna, StringComparison.OrdinalIgnoreCase));
        }



        /// <summary>
        /// Textos introdutorios sobre as restricoes do vendedor.
        /// </summary>
        public static IReadOnlyList<KeyValuePair<string, string>> Introducao { get; } = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>(
                "Quem tem restrição.",
                "As restrições valem para o usuário ligado a um vendedor. Usuário sem vendedor não tem restrição. O vendedor inativo fica restrito em tudo, qualquer que seja a marcação abaixo."),
            new KeyValuePair<string, string>(
                "Duas perguntas.",
                "Cada restrição responde a uma de duas perguntas: o vendedor pode atender clientes de outros vendedores? E pode ver os documentos de outros vendedores?"),
            new KeyValuePair<string, string>(
                "Carteira do vendedor.",
                "São os clientes em que ele é o 1º, 2º, 3º ou 4º vendedor, os clientes sem vendedor e o consumidor final."),
            new KeyValuePair<string, string>(
                "Documento do vendedor.",
                "É o orçamento, o pedido ou a nota em que ele é o 1º ou o 2º vendedor. Quando a restrição vale, as grades do Fluxo de Vendas mostram a coluna do 2º vendedor."),
            new KeyValuePair<string, string>(
                "Aberto pelo documento.",
                "Quem abre um orçamento ou pedido pode ver, a partir dele, o cadastro e a Central do Cliente daquele cliente, mesmo fora da carteira. Não pode procurar outros clientes por ali."),
            new KeyValuePair<string, string>(
                "Desempenho.",
                "As consultas de metas e de desempenho seguem só a restrição de metas. Ela não decide quais clientes ou documentos o vendedor vê.")
        };

        /// <summary>
        /// Document kinds the restriction checks switch on; values not handled by name fall to each
        /// method's default branch.
        /// </summary>
        public enum eDocumento
        {
            Orcamento,
            Pedido,
            /// <summary>
            /// Nota has no customer-access flag: Atende_Qualquer_Cliente returns true for it, while
            /// Ve_Documentos_De_Outros uses the notes maintenance flag.
            /// </summary>
            Nota,
            /// <summary>
            /// Balcao uses the storefront flag both for customer access and for document
            /// visibility.
            /// </summary>
            Balcao
        }
    }
}
