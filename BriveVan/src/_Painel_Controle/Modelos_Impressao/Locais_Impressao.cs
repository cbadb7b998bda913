/*
 * Builds and caches a fixed catalogue of the screens where users can register custom print
 * templates, and formats each entry as help text. Listar fills the static list with 18 Local
 * entries on its first call and returns that same list every time afterwards. Each Local holds a
 * screen key in Classe, a display name, where the print action appears, what each print mode
 * passes to a report, and optional special file names and a note. Descrever joins those texts into
 * a multi-line description for one chosen mode. Criar_Sem_Suporte builds a separate flagged
 * placeholder Local that is never added to the cached list.
 */
using System.Collections.Generic;
using System.Linq;

namespace BriveVan._Painel_Controle.Modelos_Impressao
{
    /// <summary>
    /// Locais do sistema onde o usuário pode cadastrar modelos personalizados de impressão.
    /// </summary>
    public static class Locais_Impressao
    {
        /// <summary>
        /// The list is built on the first call to Listar and kept for the life of the process.
        /// Every caller gets this same instance, so any change a caller makes to it is seen by all
        /// later calls.
        /// </summary>
        private static List<Local> myLocais;

        /// <summary>
        /// Builds the catalogue lazily on the first call and caches it, so every later call returns
        /// the same list. Entries stay in the order of the Add calls below, which is the order
        /// callers see when they iterate the list. Each entry sets only the properties it needs.
        /// Any property left unset keeps its default from Local: an empty string or an empty
        /// dictionary. Descrever depends on those defaults being non-null.
        /// </summary>
        public static List<Local> Listar()
        {
            // Later calls return the cached list without rebuilding it. Listar never returns null.
            if (myLocais != null)
            {
                return myLocais;
            }

            // The field is assigned before any entry is added and the list is then filled in
            // place. From this point the null check above is false, so the list is built only
            // once.
            myLocais = new List<Local>();

            // This entry offers all three modes and two specials. A description asked for any of
            // Uma_Chave, Varias_Chaves or Procedure therefore gets a mode line. Keys in each
            // dictionary must be distinct, because the collection initializer calls Add and a
            // repeated key throws ArgumentException while the list is being built.
            myLocais.Add(new Local() {
                Nome = "Ordem de Produção",
                Classe = typeof(BriveVan.Producao.Manutencao_OP.uscManutencao_OP_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Ordens de Produção e botão Imprimir da própria Ordem de Produção",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Production_Order.pror_pkey} com a ordem focada." },
                    { Objetos.clsModelo_Impressao.eModo.Varias_Chaves, "fórmula {Production_Order.pror_selected_tag} com as ordens marcadas." },
                    { Objetos.clsModelo_Impressao.eModo.Procedure, "parâmetro @pror_id quando habilita com exatamente 1 marcado, ou @pror_selected_tag (as ordens marcadas) nas outras regras." }
                },
                Especiais = new Dictionary<string, string> {
                    { "Production_Order.rpt.PDF_CONSOLIDADO", "um PDF só com as ordens marcadas" },
                    { "Production_Order.rpt.PDF_ANEXO", "PDF que junta os anexos etiquetados das ordens marcadas" }
                },
                Observacao = "Na tela da própria Ordem de Produção só imprimem os modelos de registro focado que sejam arquivo .rpt. Os de outro modo e os especiais não fazem nada ali."
            });

            // This entry offers only Uma_Chave. Descrever called with Varias_Chaves or Procedure
            // leaves out the mode line here and still shows Onde aparece and Especiais. Observacao
            // is not set, so its empty default adds no line.
            myLocais.Add(new Local() {
                Nome = "Pedido de Compra",
                Classe = typeof(BriveVan.Compras.Manutencao_Pedido_Compra.uscManutencao_Pedido_Compra_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Pedidos de Compra",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Buy_Order.buyo_id} com o pedido focado." }
                },
                Especiais = new Dictionary<string, string> {
                    { "Buy_Order.rpt", "impressão própria do pedido de compra" }
                }
            });

            // This entry has one mode, one special and a note. A description for Uma_Chave
            // therefore has four lines: Onde aparece, the mode line, Especiais (Boleto.rpt), and
            // the Observacao text last.
            myLocais.Add(new Local() {
                Nome = "Títulos a Receber",
                Classe = typeof(BriveVan.Financeiro.Manutencao_Titulos.uscManutencao_Titulos_Sintetico_Receber).FullName,
                Onde_Aparece = "Manutenção de Títulos, aba de títulos a receber",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Account_ToReceive.tore_pkey} com o título marcado." }
                },
                Especiais = new Dictionary<string, string> {
                    { "Boleto.rpt", "gera e imprime o boleto, aceita vários títulos" }
                },
                Observacao = "Fora o boleto, os modelos só imprimem com exatamente 1 título marcado. Use a regra \"Exatamente 1 marcado\"."
            });

            // This entry sets no Especiais, so the dictionary stays empty and Descrever skips the
            // Especiais line. It also sets no Observacao. With Procedure the result is two lines:
            // Onde aparece and the mode line. With null the result is the Onde aparece line alone.
            myLocais.Add(new Local() {
                Nome = "Ordem de Serviço",
                Classe = typeof(BriveVan.Servicos.Manutencao_Ordem_Servico.uscManutencao_Ordem_Servico_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Ordens de Serviço",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {OS.oser_pkey} com a ordem focada." },
                    { Objetos.clsModelo_Impressao.eModo.Varias_Chaves, "fórmula {OS.oser_pkey} com cada ordem marcada, uma por vez, e todas juntas num PDF só, na ordem da lista. Com 1 marcada, abre no visualizador como o registro focado." },
                    { Objetos.clsModelo_Impressao.eModo.Procedure, "os parâmetros da sp_Negocios_Manutencao_Ordem_Servico_Sintetico_Atualizar_Grid com os filtros da tela (filial, datas de abertura e encerramento, encerradas, produto, cliente, série, lote, tipo, status e documento). Não depende das ordens marcadas." }
                }
            });

            // This entry sets Observacao but no Especiais. Its description is Onde aparece, the
            // Uma_Chave line when that mode is asked for, and the note. The Especiais line is
            // absent.
            myLocais.Add(new Local() {
                Nome = "Orçamento de Venda",
                Classe = typeof(BriveVan.Vendas.Fluxo_Vendas.uscFluxo_Vendas_Orcamento_Sintetico).FullName,
                Onde_Aparece = "Fluxo de Vendas, orçamentos nas visões sintética e analítica",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Sell_Order_Budget.sebu_pkey} com o orçamento focado." }
                },
                Observacao = "Só imprime orçamento aprovado, e marca o orçamento como impresso. Passa pela interceptação de impressão do parâmetro ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT. Os dois relatórios padrão variam sozinhos, como no sistema anterior: Seller_Sell_Order_Budget.rpt sai em _En com moeda estrangeira, e Seller_Sell_Order_Budget_Model2.rpt sai em _Model2_En. Qualquer outro relatório sai como foi cadastrado."
            });

            // All six specials go on one "Especiais:" line, each as "key (value).", separated by
            // spaces. The first starts "Seller_Sell_Order_Externo_Es.rpt.COM_NCM (exportação em
            // espanhol, com o NCM (f_ncm = 1)).", so the parentheses inside the value end up
            // nested in the output.
            myLocais.Add(new Local() {
                Nome = "Pedido de Venda",
                Classe = typeof(BriveVan.Vendas.Fluxo_Vendas.uscFluxo_Vendas_Pedido_Sintetico).FullName,
                Onde_Aparece = "Fluxo de Vendas, pedidos nas visões sintética e analítica",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Sell_Order.selo_pkey} com o pedido focado." }
                },
                Especiais = new Dictionary<string, string> {
                    { "Seller_Sell_Order_Externo_Es.rpt.COM_NCM", "exportação em espanhol, com o NCM (f_ncm = 1)" },
                    { "Seller_Sell_Order_Externo_Es.rpt.SEM_NCM", "exportação em espanhol, sem o NCM (f_ncm = 0)" },
                    { "Seller_Sell_Order_Externo_En.rpt.COM_NCM", "exportação em inglês, com o NCM (f_ncm = 1)" },
                    { "Seller_Sell_Order_Externo_En.rpt.SEM_NCM", "exportação em inglês, sem o NCM (f_ncm = 0). Outro relatório também aceita os sufixos .COM_NCM e .SEM_NCM" },
                    { "Seller_Sell_Order_Matricial_OC.rpt.COM_SEM_NOTA", "formulário com e sem nota, gráfico com arte no fundo (a Separação dessas bases). Precisa da base com nota no parâmetro ERP_VENDAS_PV_BASE_COM_NOTA" },
                    { "Seller_Sell_Order_Matricial.rpt.COM_SEM_NOTA", "formulário com e sem nota, matricial em formulário contínuo. Precisa da base com nota no parâmetro ERP_VENDAS_PV_BASE_COM_NOTA" }
                },
                Observacao = "O relatório padrão varia sozinho, como no sistema anterior: Seller_Sell_Order.rpt sai no Seller_Sell_Order_Externo.rpt com moeda estrangeira (fórmula f_moeda 1 no Euro e 0 nas demais), e no relatório do país quando a filial do pedido é do Peru ou do Chile. Qualquer outro relatório sai como foi cadastrado. Com modelos de exportação cadastrados, o pedido em moeda estrangeira não sai pelo padrão: o usuário escolhe um deles."
            });

            // Classe here is read from a member of uscFL_Manutencao_Pedidos rather than from a
            // type's FullName. Whatever that member holds is the key templates for this entry are
            // stored under. The next three Frente de Loja entries take their keys from other
            // members of the same class.
            myLocais.Add(new Local() {
                Nome = "Frente de Loja: Pedido",
                Classe = BriveVan._Frente_Loja.uscFL_Manutencao_Pedidos.Local_Pedido,
                Onde_Aparece = "Frente de Loja, Manutenção (F11) mostrando pedidos, botão Imprimir",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Sell_Order.selo_pkey} com o pedido focado." }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo, e o clique imprime o primeiro da ordem. O pedido sai como no local Pedido de Venda do Fluxo de Vendas: o Seller_Sell_Order.rpt varia sozinho com a moeda e o país da filial. O Pedido de Venda vem cadastrado pela atualização nas bases que usam a frente de loja."
            });

            // Classe comes from another member of uscFL_Manutencao_Pedidos. This gives this entry
            // its own key, separate from the Pedido entry above, although both are described on
            // the same screen.
            myLocais.Add(new Local() {
                Nome = "Frente de Loja: Orçamento",
                Classe = BriveVan._Frente_Loja.uscFL_Manutencao_Pedidos.Local_Orcamento,
                Onde_Aparece = "Frente de Loja, Manutenção (F11) mostrando orçamentos, botão Imprimir",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Sell_Order_Budget.sebu_pkey} com o orçamento focado." }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo, e o clique imprime o primeiro da ordem. Mesmas regras do local Orçamento de Venda do Fluxo de Vendas: orçamento não aprovado não imprime, a interceptação de impressão roda e o orçamento fica marcado como impresso. O Orçamento de Venda vem cadastrado pela atualização nas bases que usam a frente de loja."
            });

            // The two special keys here are file-name endings, not full file names, such as
            // ".GARANTIA". The value text explains the ending with an example file name. Descrever
            // prints the key exactly as written.
            myLocais.Add(new Local() {
                Nome = "Frente de Loja: Etiquetas",
                Classe = BriveVan._Frente_Loja.uscFL_Manutencao_Pedidos.Local_Etiquetas,
                Onde_Aparece = "Frente de Loja, Manutenção (F11) mostrando pedidos, botão Etiquetas",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Sell_Order.selo_pkey} com o pedido focado." }
                },
                Especiais = new Dictionary<string, string> {
                    { ".GARANTIA", "no fim do arquivo (por exemplo Etiqueta_Garantia.rpt.GARANTIA): duas prévias, a dos itens de produto neste arquivo ({Product.prod_service} = false) e a dos itens de serviço no arquivo com _Servico antes do .rpt (Etiqueta_Garantia_Servico.rpt, {Product.prod_service} = true). Só sai a de quem tem item no pedido" },
                    { ".SINAL_TROCA", "no fim do arquivo (por exemplo Etiqueta_Encomenda.rpt.SINAL_TROCA): a fórmula f_sinal com o sinal recebido mais o crédito de troca do pedido" }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo, e o clique abre a lista. A atualização cadastra a Etiqueta Garantia e a Etiqueta Encomenda só na EVRANO_Exemplo, as duas do sistema anterior."
            });

            // Classe again comes from a member of uscFL_Manutencao_Pedidos. This entry offers only
            // Uma_Chave, even though the text describes period and seller filters rather than one
            // focused key.
            myLocais.Add(new Local() {
                Nome = "Frente de Loja: Listagem",
                Classe = BriveVan._Frente_Loja.uscFL_Manutencao_Pedidos.Local_Listagem,
                Onde_Aparece = "Frente de Loja, Manutenção (F11), botão Listagem",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Sell_Order.selo_regi_date} no período de emissão do filtro e {Sell_Order.selo_sell_fkey} com o vendedor do filtro, quando há, e a fórmula f_Periodo com o texto do período. Sempre pedidos, também com a grade em orçamentos." }
                },
                Especiais = new Dictionary<string, string> {
                    { ".REBATE", "no fim do arquivo (por exemplo Vendas_Rebate_Sint_01.rpt.REBATE): relatório de vendas com rebate. Gera as notas do período e da filial do filtro em Report_Vendas_Rebate, acertando o rebate dos títulos, e filtra pela marca da geração, pela data da nota e pelo vendedor do filtro, com a fórmula f_periodo" }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo, e o clique imprime o primeiro da ordem. Pede o período de emissão preenchido. A atualização cadastra, nas bases que usam a frente de loja, a Listagem Analítica (Sell_Order_List_Balcao.rpt) ou, nas bases com regra de rebate, os três Relatórios de Vendas com rebate."
            });

            // This is one of the entries that offers all three modes but no specials. Its
            // description for any mode has three lines: Onde aparece, the mode line, and the note.
            // With null it has two.
            myLocais.Add(new Local() {
                Nome = "Requisição de Consumo",
                Classe = typeof(BriveVan.Estoque.Requisicao_Consumo.uscManutencao_Requisicao_Consumo_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Requisições de Consumo, visões Sintético e Analítico, botão Mais Impressões",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Requisicao_Consumo.rqcsm_id} = a requisição focada." },
                    { Objetos.clsModelo_Impressao.eModo.Varias_Chaves, "fórmula {Requisicao_Consumo.rqcsm_id} in [...] com as requisições marcadas, num relatório só." },
                    { Objetos.clsModelo_Impressao.eModo.Procedure, "parâmetro @rqcsm_ids (texto) com os IDs das requisições marcadas separados por vírgula, por exemplo 12,15,20. A procedure do relatório separa a lista (STRING_SPLIT)." }
                },
                Observacao = "O botão Mais Impressões só aparece quando a tela tem pelo menos um modelo. Comprovante de Entrega e Resumo da Requisição continuam como botões fixos e não estão nesta lista."
            });

            // Same shape as the entry above: three modes, no Especiais, one note. For
            // Varias_Chaves the second line is the mode name from Descrever_Modo, followed by ":
            // fórmula {Solicitacao_Liberacao.solbp_id} in [...]" and the rest of that text.
            myLocais.Add(new Local() {
                Nome = "Solicitação de Faturamento",
                Classe = typeof(BriveVan.Qualidade.uscManutencao_Solicitacao_Liberacao_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Solicitações de Faturamento, visões Sintético e Analítico, botão Mais Impressões",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Solicitacao_Liberacao.solbp_id} = a solicitação focada (no Analítico, a do item focado)." },
                    { Objetos.clsModelo_Impressao.eModo.Varias_Chaves, "fórmula {Solicitacao_Liberacao.solbp_id} in [...] com as solicitações marcadas, num relatório só. No Analítico, as solicitações dos itens marcados, sem repetir." },
                    { Objetos.clsModelo_Impressao.eModo.Procedure, "parâmetro @solbp_ids (texto) com os IDs das solicitações marcadas separados por vírgula, por exemplo 42711,42729. A procedure do relatório separa a lista (STRING_SPLIT)." }
                },
                Observacao = "O botão Mais Impressões só aparece quando a tela tem pelo menos um modelo. Imprimir Solicitação e Imprimir invoice continuam como botões fixos e não estão nesta lista."
            });

            // This entry fills every property. A description for any of its three modes has four
            // lines: Onde aparece, the mode line, the Especiais line with the single
            // Seller_Vale.rpt.VALORES_ZERADOS entry, and the note.
            myLocais.Add(new Local() {
                Nome = "Manutenção de Vales",
                Classe = typeof(BriveVan.Faturamento.Vale.uscManutencao_Vales_Sintetico).FullName,
                Onde_Aparece = "Manutenção de Vales, visões Sintético e Analítico, botão Imprimir, e Detalhes do Vale, menu Imprimir do rodapé",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Buyer_Account.buac_pkey} = 'chave' do vale focado (no Analítico, o vale do item focado, e no detalhe, o vale aberto)." },
                    { Objetos.clsModelo_Impressao.eModo.Varias_Chaves, "fórmula {Buyer_Account.buac_pkey} in ['...','...'] com os vales marcados, num relatório só. No Analítico, os vales dos itens marcados, sem repetir. Sem marcação, o vale focado. No detalhe, o vale aberto." },
                    { Objetos.clsModelo_Impressao.eModo.Procedure, "parâmetro @buac_pkeys (texto) com as chaves dos vales marcados separadas por vírgula. A procedure do relatório separa a lista (STRING_SPLIT)." }
                },
                Especiais = new Dictionary<string, string> {
                    { "Seller_Vale.rpt.VALORES_ZERADOS", "abre o Seller_Vale.rpt com a fórmula f_print_zerado = 1. Qualquer relatório seguido de .VALORES_ZERADOS funciona do mesmo jeito, se tiver essa fórmula" }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo. Vale e Vale com Valores Zerados vêm cadastrados pela atualização. Relatório sem a fórmula f_print_zerado não tem a versão com valores zerados: o sistema avisa e não imprime."
            });

            // One mode and a note, with no specials. With Varias_Chaves or Procedure, Descrever
            // gives only the Onde aparece line and the note.
            myLocais.Add(new Local() {
                Nome = "Sangria e Suprimento de Caixa",
                Classe = typeof(BriveVan.Faturamento.Manutencao_Faturamento.frmCaixa_Sangria_Suprimento).FullName,
                Onde_Aparece = "Manutenção de Faturamento, Controle de Caixa, telas de Sangria e de Suprimento, botão Imprimir",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Bank_Account_moviment.bamo_pkey} = 'chave' do último lançamento gravado na tela." }
                },
                Observacao = "O primeiro modelo da lista abre sozinho na tela depois de cada sangria ou suprimento gravado. O botão Imprimir repete o primeiro e, na seta, oferece todos, sempre para o último lançamento. Sem modelo, nada é impresso. Sangria e Suprimento de Caixa vem cadastrado pela atualização com o relatório Sangria_Suprimento_Caixa.rpt."
            });

            // Classe is read from Classe_Local on clsVale_Credito_Impressao instead of a screen
            // type's FullName. Templates for this entry are matched by that member's value.
            myLocais.Add(new Local() {
                Nome = "Vale Crédito",
                Classe = BriveVan.Financeiro.Vale_Credito.clsVale_Credito_Impressao.Classe_Local,
                Onde_Aparece = "Financeiro, Manutenção de Vale Crédito, grupo Impressão do ribbon",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {vw_Vale_Credito_Impressao.Vale_ID} = id do vale em foco, e {Util_Imagem.utimg_sessa_id} = sessão, com a imagem do código de barras do número gravada antes da impressão (chave = id do vale negativo)." }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo. Vale Crédito vem cadastrado pela atualização com o relatório atmos_vale_credito.rpt, sobre a vw_Vale_Credito_Impressao. Outro relatório precisa da mesma view e do mesmo vínculo com a Util_Imagem."
            });

            // The key here is frmMovimentos_Caixa's full type name. The next entry is described on
            // the same form but takes its key from the form's Local_Espelho member. The two
            // entries therefore keep separate template lists only as long as those two values
            // differ.
            myLocais.Add(new Local() {
                Nome = "Movimentos de Caixa: Relatórios de Caixa",
                Classe = typeof(BriveVan.Faturamento.Caixa.Movimentos.frmMovimentos_Caixa).FullName,
                Onde_Aparece = "Manutenção de Faturamento, Controle de Caixa, Operações, Movimentos, botão Relatórios ao lado do Atualizar",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula pelo histórico do dia: {Invoice_Moviment_Day.invd_data_regi} nos dias da abertura escolhida e {Invoice_Moviment_Day.invd_csac_fkey} in [...] com a estação dela (com Período todo, os dias do filtro e as estações de caixa da filial). No sub-relatório sub_extrato, as fórmulas f_bacc_fkey (conta caixa), f_saldo_anterior, f_data_inicio e f_data_fim." }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo. Os quatro relatórios de movimento de caixa (Seller_Moviment_Day e as versões Mod2, Mod3 e Mod4) vêm cadastrados pela atualização nas bases com estação de caixa. Com Período todo numa filial com mais de uma conta caixa, o extrato sai vazio, porque o sub-relatório recebe uma conta só."
            });

            // This entry offers Uma_Chave and Procedure but not Varias_Chaves. Asking for
            // Varias_Chaves gives a description without a mode line.
            myLocais.Add(new Local() {
                Nome = "Movimentos de Caixa: Espelho do Caixa",
                Classe = BriveVan.Faturamento.Caixa.Movimentos.frmMovimentos_Caixa.Local_Espelho,
                Onde_Aparece = "Manutenção de Faturamento, Controle de Caixa, Operações, Movimentos, botão Imprimir Espelho ao lado do Relatórios",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "fórmula {Cash_Desk.cade_pkey} = 'chave' da abertura escolhida. Antes de imprimir, a tela refaz o resumo do caixa em Cashdesk_Resume (formas de pagamento, sangrias e suprimentos), que o Etiqueta_Caixa.rpt lê. Pede uma abertura escolhida." },
                    { Objetos.clsModelo_Impressao.eModo.Procedure, "parâmetros @Data_Inicial e @Data_Final (os dias da abertura escolhida, ou os do filtro com o período todo) e @Filial (a filial da tela), como o sp_Movimento_Faturamento_Caixa.rpt." }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo. Espelho Modelo 1 e Modelo 2 vêm cadastrados pela atualização nas bases com estação de caixa. Na filial 008, o Etiqueta_Caixa.rpt é trocado pelo Etiqueta_Caixa_MB.rpt quando ele existe na pasta de relatórios (condição provisória, até o cadastro de modelos ter filial)."
            });

            // This is the last entry. The key is the full type name of
            // uscMovimentos_Caixa_Faturamento, and the entry offers only Uma_Chave. No Especiais
            // are set.
            myLocais.Add(new Local() {
                Nome = "Movimentos de Caixa: Relatórios de Vendas",
                Classe = typeof(BriveVan.Faturamento.Caixa.Movimentos.uscMovimentos_Caixa_Faturamento).FullName,
                Onde_Aparece = "Manutenção de Faturamento, Controle de Caixa, Operações, Movimentos, aba Faturamento, botão Relatórios de Vendas",
                Modos = new Dictionary<Objetos.clsModelo_Impressao.eModo, string> {
                    { Objetos.clsModelo_Impressao.eModo.Uma_Chave, "a tela gera as notas de venda do período do filtro em Report_Vendas_Rebate (acertando o rebate dos títulos de cada nota) e passa a fórmula {Report_Vendas_Rebate.rptvr_tag} com a marca da geração, os dias em {Fiscal_Document_Out.fiou_date}, a filial em {Sell_Order.selo_site} quando o usuário escolhe só a filial da tela, e a fórmula f_periodo." }
                },
                Observacao = "O botão só aparece quando há pelo menos um modelo. Os três Relatórios de Vendas Sintéticos (por pedido, por vendedor e por vendedor com produto e serviço) vêm cadastrados pela atualização nas bases com regra de rebate. Gerar o relatório acerta o rebate dos títulos das notas do período, como o sistema anterior."
            });

            // Returns the list that has just been built. It is the same object now stored in
            // myLocais, so the first caller and every later caller share one instance.
            return myLocais;
        }

        /// <summary>
        /// Local de modo indefinido para os modelos cuja tela não consta mais na lista.
        /// </summary>
        public static Local Criar_Sem_Suporte()
        {
            // This object is not added to the cached list. A new one is built for each call and
            // marked Sem_Suporte, so Descrever and the registration screen treat its templates as
            // read-only.
            return new Local() {
                Nome = "Sem local suportado",
                Sem_Suporte = true,
                Observacao = "Modelos gravados para uma tela que não está na lista de locais. A tela pode ter sido renomeada ou não tratar a impressão personalizada. Eles não podem ser editados aqui, só removidos."
            };
        }

        /// <summary>
        /// A Local describes one place where templates are registered, and its texts are displayed
        /// as written. Only Descrever adds the labels, periods and line breaks around them.
        /// </summary>
        public class Local
        {
            /// <summary>
            /// Local sem tela na lista: os modelos dele não podem ser editados aqui.
            /// </summary>
            public bool Sem_Suporte { get; set; }

            /// <summary>
            /// Returning Nome lets controls and code that turn an object into text through ToString
            /// show the local's name, including the placeholder name "Sem local suportado".
            /// </summary>
            public override string ToString()
            {
                // Nome defaults to an empty string, so an entry without a name converts to an
                // empty string rather than null.
                return Nome;
            }

            /// <summary>
            /// Descrição para o rodapé da lista de locais na tela de cadastro.
            /// </summary>
            public string Descrever(Objetos.clsModelo_Impressao.eModo? eModo)
            {
                // An unsupported local returns only its Observacao. It has no Onde_Aparece or
                // modes to show, and its templates can only be removed.
                if (Sem_Suporte)
                {
                    // The eModo argument, Onde_Aparece, Modos and Especiais are not read on this
                    // path. The result is exactly the placeholder note text, with no label or line
                    // break added.
                    return Observacao;
                }

                // The parts are always collected in this order: Onde aparece, then the mode line,
                // then Especiais, then Observacao. Onde aparece is added without any check, so an
                // entry with an empty Onde_Aparece would still produce "Onde aparece: ." as its
                // first line.
                List<string> Partes = new List<string>();

                // A period is always added after Onde_Aparece, so those texts in the list are
                // written without one.
                Partes.Add("Onde aparece: " + Onde_Aparece + ".");

                // The mode line is added only when a mode is given and this local offers it.
                // Passing null, or a mode missing from Modos, leaves only the other parts. Mode
                // texts supply their own final period.
                if (eModo.HasValue && Modos.ContainsKey(eModo.Value))
                {
                    // The mode name comes from Descrever_Modo and the text after the colon comes
                    // from this entry's Modos. For Requisição de Consumo with Procedure the line
                    // reads as that name, then ": parâmetro @rqcsm_ids (texto) com os IDs das
                    // requisições marcadas separados por vírgula" and the rest of the text.
                    Partes.Add(Objetos.clsModelo_Impressao.Descrever_Modo(eModo.Value) + ": " + Modos[eModo.Value]);
                }

                // This relies on Especiais and Modos never being null. They start as empty
                // dictionaries, and entries without specials simply skip this line.
                if (Especiais.Count > 0)
                {
                    // Each entry becomes "key (value)." and the entries are joined with single
                    // spaces. Because the code adds the closing ")." itself, Especiais values in
                    // the list end without a period.
                    Partes.Add("Especiais: " + string.Join(" ", (from Par in Especiais select Par.Key + " (" + Par.Value + ").").ToArray()));
                }

                // An empty Observacao adds no line. Locals that only need the mode and specials
                // leave it unset.
                if (Observacao != string.Empty)
                {
                    // Observacao is always the final part, after any Especiais line. It is added
                    // as written, so any period or inner sentence breaks must already be part of
                    // the text.
                    Partes.Add(Observacao);
                }

                // Parts are joined with "\r\n", the line break a multi-line Windows Forms TextBox
                // needs to show each part on its own line. For Pedido de Compra with
                // Registro_Focado the result is three lines: "Onde aparece: Manutenção de Pedidos
                // de Compra.", then the mode name from Descrever_Modo followed by ": fórmula
                // {Buy_Order.buyo_id} com o pedido focado.", then "Especiais: Buy_Order.rpt
                // (impressão própria do pedido de compra).". There is no fourth line because its
                // Observacao is empty.
                return string.Join("\r\n", Partes.ToArray());
            }

            /// <summary>
            /// Nome is the label ToString returns and the display name of the local. Unlike Classe,
            /// it is not the value that links stored templates to this entry.
            /// </summary>
            public string Nome { get; set; } = string.Empty;
            /// <summary>
            /// Classe is what ties stored templates to an entry in this list. Changing it orphans
            /// the templates already saved for the old value.
            /// </summary>
            public string Classe { get; set; } = string.Empty;
            /// <summary>
            /// Onde, na tela, aparece o que usa este local.
            /// </summary>
            public string Onde_Aparece { get; set; } = string.Empty;
            /// <summary>
            /// O que o local entrega para o modelo, por modo.
            /// </summary>
            public Dictionary<Objetos.clsModelo_Impressao.eModo, string> Modos { get; set; } = new Dictionary<Objetos.clsModelo_Impressao.eModo, string>();
            /// <summary>
            /// Arquivos e tags com comportamento próprio na tela (chave: nome ou final do nome do arquivo; valor: para que serve).
            /// </summary>
            public Dictionary<string, string> Especiais { get; set; } = new Dictionary<string, string>();
            /// <summary>
            /// Observacao is free text appended as the last line of the description, and for
            /// Sem_Suporte locals it is the only text shown.
            /// </summary>
            public string Observacao { get; set; } = string.Empty;
        }
    }
}
