/*
 * Simulates closing a set of vales into one fiscal note without saving anything: it returns the
 * note header, items, taxes and titles through an out parameter, or the first error as a returned
 * Exception. Simular_Fechamento loads the vales, then checks the connection, the branch, the
 * series and the quantities, and then builds the header, items, taxes and titles in that order.
 * _Quantidades_Fechamento fills two parallel lists of item rows and quantities for
 * _Montar_Itens_Vale. That method fills a map from note item number to source row, and
 * _Calcular_Vale reads its tax rates from that map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        /// <summary>
        /// Builds one text with a "PEDIDO: order - memo" entry for each vale row, in table order.
        /// For example, two rows give "PEDIDO: 10 - A PEDIDO: 11 - B". An empty table gives an
        /// empty string.
        /// </summary>
        private static string _Observacao_Vales(DataTable dtVales)
        {
            System.Text.StringBuilder texto = new System.Text.StringBuilder();
            foreach (DataRow drVale in dtVales.Rows)
                texto.Append("PEDIDO: ").Append(drVale["Pedido"].ToString()).Append(" - ").Append(drVale["buac_memo"].ToString().Trim()).Append(' ');
            // Trim drops the space left after the last entry.
            return texto.ToString().Trim();
        }

        //Parcelas padrão: só se todos os vales usam a mesma condição.
        private static List<Venda_Parcelamento.Parcela_Informada> _Parcelas_Comuns(DataTable dtVales, DataTable dtParcelas)
        {
            // Null means no vale has been read yet, which is not the same as an empty result.
            List<Venda_Parcelamento.Parcela_Informada> parcelas = null;

            foreach (DataRow drVale in dtVales.Rows)
            {
                Guid vale = (Guid)drVale["buac_pkey"];
                // The installments of this vale, in the order dtParcelas holds them; the
                // comparison below goes by position, so that order matters.
                List<Venda_Parcelamento.Parcela_Informada> atual = dtParcelas.Rows.Cast<DataRow>()
                    .Where(r => (Guid)r["buac_pkey"] == vale)
                    .Select(r => new Venda_Parcelamento.Parcela_Informada { Dias = Convert.ToInt32(r["buto_days"]), Percentual = Convert.ToDecimal(r["buto_perc"]) })
                    .ToList();
                // A vale with no installment rows means there is no common condition, so the whole
                // result is empty.
                if (atual.Count == 0)
                    return new List<Venda_Parcelamento.Parcela_Informada>();
                if (parcelas == null)
                    parcelas = atual;
                else
                {
                    // The count must match, and then each position must have exactly the same days
                    // and a percentage within 0.0001. For example, 30 days at 50 and 30 days at
                    // 50.00005 count as equal.
                    if (parcelas.Count != atual.Count)
                        return new List<Venda_Parcelamento.Parcela_Informada>();
                    for (int i = 0; i < parcelas.Count; i++)
                        if (parcelas[i].Dias != atual[i].Dias || Math.Abs(parcelas[i].Percentual - atual[i].Percentual) > 0.0001M)
                            return new List<Venda_Parcelamento.Parcela_Informada>();
                }
            }
            // Without any vale rows, parcelas stays null and an empty list is returned.
            return parcelas ?? new List<Venda_Parcelamento.Parcela_Informada>();
        }

        //Produtos com preços diferentes entre os vales, com o vale e o preço de cada ocorrência.
        private static List<Fechamento_Vale_Conflito> _Conflitos_Juntar(IEnumerable<Fechamento_Vale_Item> itens)
        {
            // Keeps every occurrence of each product that has more than one distinct unit price,
            // using decimal equality, so 10.0 and 10.00 are the same price. For example, P at 10
            // in vale A and at 12 in vale B gives two conflicts, and Q at 5 in both gives none.
            return itens.GroupBy(i => i.Produto).Where(g => g.Select(i => i.Unitario).Distinct().Count() > 1).SelectMany(g => g)
                .Select(i => new Fechamento_Vale_Conflito { Vale = i.Vale, Codigo = i.Codigo, Descricao = i.Descricao, Pendente = i.Pendente, Unitario = i.Unitario }).ToList();
        }


        /// <summary>
        /// Never throws: it returns null on success with simulado set, or it returns the validation
        /// message or any exception caught on the way.
        /// </summary>
        public Exception Simular_Fechamento(Entradas_Fechamento_Vale objEntradas, out Fechamento_Vale_Simulado simulado)
        {
            // Cleared first so that every early return leaves the out parameter null.
            simulado = null;
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                    return new MensagemInformativa_Exception("Não há conexão aberta para simular o fechamento dos vales.");
                if (objEntradas == null)
                    return new MensagemInformativa_Exception("Nenhum vale foi marcado para faturar.");

                //Cabeçalho, itens, filiais e cadastros usados na simulação.
                DataSet dsDados;
                // The code below reads the tables by position: 0 vales, 1 pending items, 2 branch,
                // 4 active series, 5 receiving settings, 6 payment types.
                Exception exException = _Carregar_Vales(objEntradas.Vales, objEntradas.Filial, out dsDados);
                if (exException != null)
                    return exException;

                //Os vales de mais de uma filial precisam de uma filial escolhida para a nota.
                List<string> filiaisVale = dsDados.Tables[0].Rows.Cast<DataRow>().Select(r => r["buac_site"].ToString().Trim()).Distinct(StringComparer.Ordinal).OrderBy(x => x, StringComparer.Ordinal).ToList();
                // A choice is required only when the vales come from more than one branch and no
                // Filial was given. The codes are sorted so the message lists them in a stable
                // order.
                if (filiaisVale.Count > 1 && string.IsNullOrWhiteSpace(objEntradas.Filial))
                    return new MensagemInformativa_Exception("Os vales selecionados são das filiais " + string.Join(", ", filiaisVale) + ". Escolha por qual filial a nota sai.");

                DataTable dtVales = dsDados.Tables[0];
                // The first vale supplies the customer, seller and movement type for the whole
                // note. If there are no rows, Rows[0] throws and the catch returns that exception.
                DataRow v1 = dtVales.Rows[0];
                DataRow drFilial = dsDados.Tables[2].Rows[0];
                DataRow drRecebimento = dsDados.Tables[5].Rows[0];

                //A série tem que estar ativa na filial da nota.
                string sSerie = (objEntradas.Serie ?? string.Empty).Trim();
                // A null series is treated as empty and also rejected.
                if (sSerie == string.Empty)
                    return new MensagemInformativa_Exception("Selecione a série da nota fiscal antes de faturar os vales.");
                // The lookup is an exact string match of seri_pkey against the trimmed input.
                DataRow drSerie = dsDados.Tables[4].Rows.Cast<DataRow>().FirstOrDefault(r => r["seri_pkey"].ToString() == sSerie);
                if (drSerie == null)
                    return new MensagemInformativa_Exception("A série " + sSerie + " não está ativa na filial " + drFilial["site_code"].ToString().Trim() + ". Selecione outra série.");

                //A quantidade informada não pode passar do pendente nos vales.
                List<DataRow> linhas = new List<DataRow>();
                List<decimal> quantidades = new List<decimal>();
                // linhas and quantidades are filled in parallel, so index i in one matches index i
                // in the other.
                exException = _Quantidades_Fechamento(dsDados.Tables[1], objEntradas.Quantidades, linhas, quantidades);
                if (exException != null)
                    return exException;

                //Tudo pronto para montar o cabeçalho, os itens da nota e os títulos.
                Fechamento_Vale_Simulado objSimulado = new Fechamento_Vale_Simulado
                {
                    Vales = dtVales.Rows.Cast<DataRow>().Select(r => (Guid)r["buac_pkey"]).ToList(),
                    Codigos_Vales = dtVales.Rows.Cast<DataRow>().Select(r => r["buac_code"].ToString()).ToList(),
                    Vendedor = v1["buac_sell_fkey"].ToString(),
                    Observacao = objEntradas.Observacao == null ? _Observacao_Vales(dtVales) : objEntradas.Observacao.Trim(),
                    Juntar_Produtos = objEntradas.Juntar_Produtos,
                    Classificar_Recebimento = Convert.ToBoolean(drRecebimento["Classificar"]),
                    Tipo_Dinheiro_ID = drRecebimento["acpa_dinheiro_pkey"].ToString().Trim()
                };
                // If the payment type id is not in table 6, the name stays empty and no error is
                // raised.
                DataRow drDinheiro = dsDados.Tables[6].Rows.Cast<DataRow>().FirstOrDefault(r => r["acpa_pkey"].ToString() == objSimulado.Tipo_Dinheiro_ID);
                objSimulado.Tipo_Dinheiro_Nome = drDinheiro == null ? string.Empty : drDinheiro["acpa_nome"].ToString();

                // Throws when the CFOP is not registered; the outer catch turns that into the
                // returned exception.
                Simulacao s = _Montar_Cabecalho_Vale(v1, drFilial, sSerie, objEntradas);
                // When a branch was chosen for vales from several branches, this is only a
                // warning, not an error.
                if (filiaisVale.Count > 1)
                    s.Avisos.Add("Os vales são das filiais " + string.Join(", ", filiaisVale) + ", e a nota sai pela filial " + s.Filial + ". O estoque de cada vale já saiu da filial dele.");

                //Uma linha da nota por item; juntando os produtos, as quantidades caem na mesma linha por produto.
                Dictionary<int, DataRow> linhas_Nota = new Dictionary<int, DataRow>();
                // Fills linhas_Nota, which _Calcular_Vale needs to find each item's tax data.
                exException = _Montar_Itens_Vale(linhas, quantidades, objEntradas.Juntar_Produtos, s, objSimulado, linhas_Nota);
                if (exException != null)
                    return exException;

                //Cálculo dos impostos pelo motor da nota.
                _Calcular_Vale(v1, Convert.ToDecimal(drFilial["site_aliquota_issqn"]), s, linhas_Nota);

                //Títulos da nota.
                _Simular_Titulos_Vale(s, v1, drSerie, drRecebimento, dsDados.Tables[6], objEntradas);
                // The note and the out parameter are set only after every step has succeeded.
                objSimulado.Nota = s;
                simulado = objSimulado;
                return null;
            }
            catch (Exception ex)
            {
                // Makes sure a failed call never leaves a partial result.
                simulado = null;
                return ex;
            }
        }


        /// <summary>
        /// With informadas null, every pending item is invoiced at its full pending quantity.
        /// Otherwise, items missing from the dictionary get 0 and are skipped. For example, with 5
        /// pending, 7 is rejected, 0 is skipped and 3 is accepted.
        /// </summary>
        private static Exception _Quantidades_Fechamento(DataTable dtItens, Dictionary<Guid, decimal> informadas, List<DataRow> linhas, List<decimal> quantidades)
        {
            var culturaBR = CultureInfo.GetCultureInfo("pt-BR");
            if (informadas != null)
            {
                // Ids of the items still pending in this load. Any informed key outside this set
                // rejects the whole call.
                HashSet<Guid> pendentes = new HashSet<Guid>(dtItens.Rows.Cast<DataRow>().Select(r => (Guid)r["buai_pkey"]));
                if (informadas.Keys.Any(k => !pendentes.Contains(k)))
                    return new MensagemInformativa_Exception("Algum item informado não está mais pendente nos vales. Ele pode ter sido faturado ou cancelado por outro usuário. Feche a janela e tente de novo.");
            }
            foreach (DataRow drItem in dtItens.Rows)
            {
                // The first item whose product is not registered stops the simulation.
                if (Convert.ToInt32(drItem["Produto_Existe"]) == 0)
                    return new MensagemInformativa_Exception(String.Format("O produto {0} do vale {1} não está cadastrado.", drItem["prod_pkey"], drItem["buac_code"]));
                decimal pendente = Convert.ToDecimal(drItem["Pendente"]);
                decimal dQuantidade = pendente;
                if (informadas != null)
                    dQuantidade = informadas.TryGetValue((Guid)drItem["buai_pkey"], out decimal dInformada) ? dInformada : 0M;
                if (dQuantidade < 0 || dQuantidade > pendente)
                    return new MensagemInformativa_Exception(String.Format("A quantidade a faturar do produto {0} no vale {1} deve estar entre zero e o pendente ({2}).", drItem["Codigo"], drItem["buac_code"], pendente.ToString("#,##0.####", culturaBR)));
                if (dQuantidade == 0)
                    continue;
                linhas.Add(drItem);
                quantidades.Add(dQuantidade);
            }
            // Reached when every quantity was zero or no items were pending.
            if (linhas.Count == 0)
                return new MensagemInformativa_Exception("Selecione pelo menos um item com alguma quantidade para faturar os vales.");
            return null;
        }

        /// <summary>
        /// Builds the note header from the first vale and the branch. An emission date left at
        /// MinValue is replaced by the server date.
        /// </summary>
        private Simulacao _Montar_Cabecalho_Vale(DataRow v1, DataRow drFilial, string sSerie, Entradas_Fechamento_Vale objEntradas)
        {
            Simulacao s = new Simulacao
            {
                Filial = drFilial["site_code"].ToString().Trim(),
                UF_Filial = drFilial["site_stat"].ToString().Trim(),
                Serie = sSerie,
                Tipo_Movimento = v1["buac_moty_fkey"].ToString(),
                Tipo_Movimento_Codigo = v1["moty_code"].ToString(),
                Cliente = v1["buac_cust_fkey"].ToString(),
                Cliente_Nome = v1["cust_desc"].ToString(),
                Emissao = objEntradas.Emissao == DateTime.MinValue ? myConexao.Pegar_Data_Servidor() : objEntradas.Emissao
            };
            string sUF_Destino = v1["cust_stat"].ToString();
            // A customer with no state is treated as being in the branch's state, which leads to
            // the in-state CFOP.
            s.UF_Destino = sUF_Destino == string.Empty ? s.UF_Filial : sUF_Destino;
            //Operação dentro do estado usa o CFOP de dentro; para fora do país, o de exterior.
            string sCFOP;
            bool bCFOP_Existe;
            // For example, branch SP and customer SP gives moty_cfop_code; customer RJ with
            // country "BRASIL" gives moty_cfop_oust; a different state with any other country text
            // gives moty_cfop_ouco. The country check is an exact match on "BRASIL".
            if (s.UF_Destino == s.UF_Filial)
            {
                sCFOP = v1["moty_cfop_code"].ToString();
                bCFOP_Existe = Convert.ToInt32(v1["cfop_code_existe"]) == 1;
            }
            else if (v1["cust_coun"].ToString() == "BRASIL")
            {
                sCFOP = v1["moty_cfop_oust"].ToString();
                bCFOP_Existe = Convert.ToInt32(v1["cfop_oust_existe"]) == 1;
            }
            else
            {
                sCFOP = v1["moty_cfop_ouco"].ToString();
                bCFOP_Existe = Convert.ToInt32(v1["cfop_ouco_existe"]) == 1;
            }
            // Thrown rather than returned, because this method returns the header.
            if (!bCFOP_Existe)
                throw new MensagemInformativa_Exception("O CFOP " + sCFOP + " do tipo de movimento " + s.Tipo_Movimento_Codigo + " não está cadastrado. Cadastre o CFOP e tente de novo.");
            s.CFOP = sCFOP;
            return s;
        }

        /// <summary>
        /// Note item numbers start at 1 and go up by one for each new line. Every source row adds
        /// its own link with its own quantity, even when it was merged into an existing line.
        /// </summary>
        private Exception _Montar_Itens_Vale(List<DataRow> linhas, List<decimal> quantidades, bool bJuntar, Simulacao s, Fechamento_Vale_Simulado f, Dictionary<int, DataRow> linhas_Nota)
        {
            int iItem = 0;
            Item_Simulado itemAtual = null;
            if (bJuntar)
            {
                //Com a junção ligada, todos os vales têm que vender o mesmo produto pelo mesmo preço.
                CultureInfo culturaBR = CultureInfo.GetCultureInfo("pt-BR");
                // Only rows with a quantity above zero are checked, and every conflicting
                // occurrence is listed with its vale and price.
                List<string> conflitos = linhas.GroupBy(r => r["prod_pkey"].ToString())
                    .Where(g => g.Select(r => Convert.ToDecimal(r["Unitario"])).Distinct().Count() > 1).SelectMany(g => g)
                    .Select(r => String.Format("- Vale {0}: {1} a {2}", r["buac_code"], r["Codigo"], Convert.ToDecimal(r["Unitario"]).ToString("#,##0.00####", culturaBR))).ToList();
                if (conflitos.Count > 0)
                    return new MensagemInformativa_Exception("Os produtos iguais não podem ser juntados porque têm preços diferentes nos vales. Fature sem juntar os produtos ou deixe de fora os itens de preço diferente." + Environment.NewLine + string.Join(Environment.NewLine, conflitos));
            }
            for (int i = 0; i < linhas.Count; i++)
            {
                DataRow drItem = linhas[i];
                string sProduto = drItem["prod_pkey"].ToString();
                // All rows of the same product share one note line, wherever they appear in
                // linhas. Without merging, every vale item gets its own line.
                if (bJuntar)
                    itemAtual = s.Itens.FirstOrDefault(x => x.Produto == sProduto);
                // A new line is opened when merging is off or the product is not yet on the note.
                if (!bJuntar || itemAtual == null || itemAtual.Produto != sProduto)
                {
                    itemAtual = new Item_Simulado
                    {
                        Pedido_ID = 0,
                        Item_ID = ++iItem,
                        Produto = sProduto,
                        Descricao = drItem["Descricao"].ToString(),
                        Unidade = drItem["Unidade"].ToString(),
                        Quantidade_Pedido = 0,
                        Quantidade = 0,
                        Unitario = Convert.ToDecimal(drItem["Unitario"])
                    };
                    s.Itens.Add(itemAtual);
                    // Keeps the first source row of each note line, so merged rows use that row's
                    // tax rates.
                    linhas_Nota[itemAtual.Item_ID] = drItem;
                }
                // Adds up the merged quantities, rounded to 4 decimals away from zero; for
                // example, 1.5 plus 2.25 gives 3.75.
                itemAtual.Quantidade = Math.Round(itemAtual.Quantidade + quantidades[i], 4, MidpointRounding.AwayFromZero);
                // The order quantity on a vale note line always matches the invoiced quantity.
                itemAtual.Quantidade_Pedido = itemAtual.Quantidade;
                f.Vinculos.Add(new Fechamento_Vale_Vinculo { Item_Nota = itemAtual.Item_ID, Item_Vale_ID = (Guid)drItem["buai_pkey"], Vale_ID = (Guid)drItem["buac_pkey"], Quantidade = quantidades[i] });
            }
            return null;
        }

        /// <summary>
        /// The tax engine is used in a fixed order: the header with Montar, then each item with
        /// Adicionar_Item, then Calcular, and then the totals and nature of operation are read from
        /// the result.
        /// </summary>
        private void _Calcular_Vale(DataRow v1, decimal dAliquota_ISSQN_Filial, Simulacao s, Dictionary<int, DataRow> linhas_Nota)
        {
            BriveVan.Objetos.clsFilial filial;
            BriveVan.Objetos.clsTipo_Movimento tipoMov;
            var calculo = Nota_Fiscal_Propria_Motor.Montar(mySessao, myConexao,
                new Nota_Fiscal_Propria_Motor.Cabecalho
                {
                    Filial = s.Filial,
                    UF_Filial = s.UF_Filial,
                    Tipo_Movimento = s.Tipo_Movimento,
                    UF_Destino = s.UF_Destino,
                    Consumidor_Final = Convert.ToBoolean(v1["cust_consumidor_final"]),
                    Simples_Nacional = Convert.ToBoolean(v1["cust_simples_nacional"]),
                    Retem_ISSQN = Convert.ToBoolean(v1["cust_retem_issqn"]),
                    SUFRAMA = v1["cust_suframa"].ToString(),
                    Emissao = s.Emissao,
                    IPI_Em_Despesas = false
                }, out filial, out tipoMov);
            foreach (Item_Simulado item in s.Itens)
            {
                // Each Item_ID is present here, because _Montar_Itens_Vale recorded a row for
                // every line it added.
                DataRow drItem = linhas_Nota[item.Item_ID];
                item.Calculo = Nota_Fiscal_Propria_Motor.Montar_Item(mySessao, myConexao,
                    new Nota_Fiscal_Propria_Motor.Entradas_Item
                    {
                        Produto = item.Produto,
                        Quantidade = item.Quantidade,
                        Unitario = item.Unitario,
                        Soma_No_Total_NF = true,
                        ICMS_Aliquota = Convert.ToDecimal(drItem["prod_defa_tax1"]),
                        ICMS_BaseCalculo_Aliquota = Convert.ToDecimal(drItem["prod_defa_tax1_base"]),
                        IPI_Aliquota = Convert.ToDecimal(drItem["prod_defa_tax2"]),
                        ISS_Aliquota = dAliquota_ISSQN_Filial,
                        CST_Origem = drItem["prod_trib_situ_a"].ToString(),
                        CST_ICMS = drItem["prod_trib_situ"].ToString(),
                        CSOSN = drItem["prod_cson_fkey"].ToString()
                    });
                calculo.Adicionar_Item(item.Calculo);
            }
            calculo.Calcular(true, true, filial, tipoMov);
            s.Calculo = calculo;
            s.Totais = Nota_Fiscal_Propria_Motor.Totais(calculo);
            // All three CFOPs of the movement type are passed, whichever one was chosen for the
            // header.
            string[] cfops = new[] { v1["moty_cfop_code"].ToString(), v1["moty_cfop_oust"].ToString(), v1["moty_cfop_ouco"].ToString() };
            s.Natureza_Operacao = Nota_Fiscal_Propria_Motor.Natureza_Operacao(cfops, v1["moty_cfop_desc"].ToString(), s.Itens.Select(i => i.Calculo));
        }
    }
}
