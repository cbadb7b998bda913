using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Globalization;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Negocios.Vendas;


namespace BriveVan.Negocios.Faturamento.Faturar
{
    public partial class Faturamento_Pedido : ClasseBaseConexao
    {
        /// <summary>Carrega os dados da cobrança do pedido e o resultado dela para a simulação.</summary>
        private void _Simular_Titulos(Simulacao s)
        {
            var sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Carregar");
            // Only the first order's id is sent, together with the number of orders invoiced.
            sp.Adicionar_Parametro("@selo_id", SqlDbType.Int, s.Pedidos[0]);
            sp.Adicionar_Parametro("@Qtde_Pedidos", SqlDbType.Int, s.Pedidos.Count);
            sp.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, s.Serie);
            // Estação do caixa do logado
            sp.Adicionar_Parametro("@Nome_Estacao", SqlDbType.VarChar, _Nome_Estacao());
            myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            var ds = sp.Retorno_DataSet;
            // Two tables are expected: the order's data, with at least one row, and its
            // installments, which may be empty.
            if (ds == null || ds.Tables.Count < 2 || ds.Tables[0].Rows.Count == 0)
            {
                throw new MensagemInformativa_Exception("Os dados do pedido para gerar os títulos não foram localizados. Atualize a lista e tente de novo.");
            }

            var dr = ds.Tables[0].Rows[0];

            var t = new Titulos_Simulados
            {
                Gera_Duplicata = Convert.ToBoolean(dr["moty_gera_dupl"]),
                Pedido_Pkey = dr["selo_pkey"].ToString(),
                Pedido_Numero = dr["selo_docu_numb"].ToString(),
                Movimento_Emissao_ID = dr["selo_mofi_fkey"].ToString().Trim(),
                Carteira_Modelo_ID = dr["fimo_acpo_fkey"].ToString().Trim(),
                Conta_Caixa_ID = dr["bacc_caixa"].ToString().Trim(),
                Estacao_Caixa_ID = dr["csac_pkey"] == DBNull.Value ? string.Empty : dr["csac_pkey"].ToString(),
                Calcular_Rebate = Convert.ToInt32(dr["Regras_Rebate"]) > 0,
                Customizacao = dr["Customizacao"].ToString().Trim().ToUpperInvariant(),
                Controle_Caixa = Convert.ToBoolean(dr["Possui_Caixa"]),
                Movimento_Renegociacao_ID = dr["mofi_renegociacao"].ToString().Trim()
            };
            s.Titulos = t;

            // A return leaves before any other check, and nothing is generated or linked.
            if (s.Devolucao)
            {
                // Devolução (quantidade negativa): a nota sai sem títulos
                t.Gera_Duplicata = false;
                s.Avisos.Add("Devolução com quantidade negativa: a nota sai sem títulos.");
                return;
            }
            if (!t.Gera_Duplicata)
            {
                s.Avisos.Add(cntAviso_Sem_Duplicata);
                return;
            }

            // Pedido com título antecipado (sinal recebido ou financeiro direto): a nota liga esses títulos
            int intSem_Nota = Convert.ToInt32(dr["Titulos_Sem_Nota"]);
            string strModo = (clsParametro.Pegar(myConexao, "ERP_FAT_TITULO_PEDIDO_EXISTENTE", "1").Valor ?? string.Empty).Trim();
            // Any value other than 0 or 2, including empty, is treated as mode 1.
            if (strModo != "0" && strModo != "2") { strModo = "1"; }

            // With several orders, the invoice is blocked if any of them has receivables without
            // an invoice. The check runs before the parameter-driven linking below.
            if (s.Pedidos.Count > 1 && strModo != "0")
            {
                // Título sem nota só é ligado com o pedido faturado sozinho: junto com outros pedidos,
                // o valor dele seria cobrado de novo nas duplicatas
                string strXml = string.Concat(s.Pedidos.Select(i => "<p>" + i.ToString(CultureInfo.InvariantCulture) + "</p>"));

                var spAntecipados = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Sem_Nota");
                spAntecipados.Adicionar_Parametro("@Pedidos", SqlDbType.Xml, strXml);
                myConexao.Carregar_Stored_Procedure(spAntecipados, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                var dtSem = spAntecipados.Retorno_DataSet?.Tables.Count > 0 ? spAntecipados.Retorno_DataSet.Tables[0] : null;
                if (dtSem != null && dtSem.Rows.Count > 0)
                {
                    var ptBR = CultureInfo.GetCultureInfo("pt-BR");
                    var lst = dtSem.Rows.Cast<DataRow>().Select(r => string.Format("{0} ({1} título(s), {2})", r["selo_docu_numb"],
                        Convert.ToInt32(r["Titulos"]), Convert.ToDecimal(r["Valor"]).ToString("N2", ptBR))).ToList();

                    throw new MensagemInformativa_Exception("Pedido com título sem nota (sinal recebido ou financeiro direto): " +
                        string.Join(", ", lst) + ". Esses títulos só são ligados à nota quando o pedido é faturado sozinho. " +
                        "Junto com outros pedidos, o valor deles seria cobrado de novo nas duplicatas. Fature esse pedido separado.");
                }
            }

            t.Gerar_Parcelas = true;
            // An invoice for a down payment never links earlier receivables.
            if (intSem_Nota > 0 && strModo != "0" && !s.Sinal)
            {
                t.Titulos_Ligar = intSem_Nota;

                // Mode 1 returns before the zero-value check, so even an invoice with a zero total
                // links the existing receivables.
                if (strModo == "1")
                {
                    // Modo 1: a nota só liga os títulos existentes, sem gerar as duplicatas do pedido
                    t.Gerar_Parcelas = false;

                    s.Avisos.Add(string.Format("O pedido {0} já tem {1} título(s) sem nota, que serão ligados a ela. As duplicatas do pedido não são geradas.",
                        t.Pedido_Numero, intSem_Nota));
                    return;
                }
                else
                {
                    // Modo 2: sinal mais o restante nas duplicatas do pedido
                    s.Avisos.Add(string.Format("O pedido {0} já tem {1} título(s) sem nota (sinal), que serão ligados a ela. As duplicatas do pedido são geradas com o restante.",
                        t.Pedido_Numero, intSem_Nota));
                }
            }

            // In mode 2, Titulos_Ligar is already set here, so the receivables are still linked
            // when saving even though no installment is generated.
            if (s.Totais.Total_Liquido_Retencao <= 0m)
            {
                s.Avisos.Add("A nota tem valor zero: sai sem títulos.");
                t.Gerar_Parcelas = false;
                return;
            }

            var dtParcelas = ds.Tables[1];

            // CALVORIO: pedido com item isolado usa as parcelas próprias em vez das do pedido
            if (t.Customizacao == "CALVORIO" && s.Tem_Item_Isolado)
            {
                // If nothing comes back, the order's installments remain.
                var dtEspecial = _Especifico.CALVORIO.Faturamento_Titulos.Parcelas_Palete(myConexao);

                if (dtEspecial != null)
                {
                    dtParcelas = dtEspecial;
                }
            }

            if (dtParcelas.Rows.Count == 0)
            {
                // Pedido sem parcelas: com títulos antecipados, a nota fica só com eles
                if (t.Titulos_Ligar > 0)
                {
                    // Drops the link warning added in mode 2 so the order keeps only one message.
                    // The prefix has to match the text of those warnings.
                    s.Avisos.RemoveAll(a => a.StartsWith("O pedido " + t.Pedido_Numero + " já tem ", StringComparison.Ordinal));

                    s.Avisos.Add(string.Format("O pedido {0} já tem {1} título(s) sem nota (sinal), que serão ligados a ela. O pedido não tem duplicatas definidas: a nota fica só com esses títulos, e o que passar do sinal fica sem título.",
                        t.Pedido_Numero, t.Titulos_Ligar));

                    t.Gerar_Parcelas = false;
                    return;
                }

                s.Avisos.Add("O pedido " + t.Pedido_Numero + " não tem duplicatas definidas: a nota sai sem títulos.");
                t.Gerar_Parcelas = false;
                return;
            }

            // The issue movement is only required when there are installments to generate.
            if (t.Movimento_Emissao_ID == string.Empty)
            {
                throw new MensagemInformativa_Exception("O pedido " + t.Pedido_Numero + " não tem o código financeiro de emissão dos títulos. Informe no pedido e fature de novo.");
            }

            // Duplicata quitada no faturamento (parâmetros SELLER_QUITAR_DUPLICATA_AV/_PRAZO: à vista e a prazo):
            // a escolha fica gravada na simulação (Quitar/Baixa_Movimento_ID/Baixa_Gera_Banco) para a gravação não repeti-la
            bool bAV = (clsParametro.Pegar(myConexao, "SELLER_QUITAR_DUPLICATA_AV", "0").Valor ?? string.Empty).Trim() == "1";
            bool bPrazo = (clsParametro.Pegar(myConexao, "SELLER_QUITAR_DUPLICATA_PRAZO", "0").Valor ?? string.Empty).Trim() == "1";

            bool bReca = Convert.ToBoolean(dr["selo_tall_reca"]);
            string strDesvio = dr["tall_desvio"].ToString().Trim();
            string strPlano_Pedido = dr["selo_cafl_fkey"].ToString().Trim();
            string strBaixa_Serie = dr["seri_cash_mofi_fkey"].ToString().Trim();

            DateTime dtBase = s.Emissao.Date;

            t.Plano_Pedido_ID = strPlano_Pedido;
            t.Baixa_Serie_ID = strBaixa_Serie;
            t.Quitar_AV = bAV;
            t.Quitar_Prazo = bPrazo;
            t.Data_Base = dtBase;

            // Feriados da filial, com folga suficiente para o maior prazo
            int intMaior_Intervalo = dtParcelas.Rows.Cast<DataRow>().Max(r => Convert.ToInt32(r["seto_days"]));
            // The window is twice the longest term plus 60 days, for example 240 days past the
            // base date for a 90-day term. This leaves room for due dates moved by the deviation
            // and by holidays. A negative term counts as zero.
            var colFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, s.Filial, dtBase, dtBase.AddDays(Math.Max(0, intMaior_Intervalo) * 2 + 60));

            // Tipos de movimento das baixas, carregados uma vez cada: as parcelas repetem os mesmos
            var dctMovimentos = new Dictionary<string, clsTipo_Movimento_Financeiro>();

            // Tempo de compensação embutido no vencimento, salvo na parcela à vista recebida no caixa
            bool bColuna_Vencimento_Fixo = dtParcelas.Columns.Contains("seto_vencimento_fixo");
            int intParcela = 0;

            foreach (DataRow drParcela in dtParcelas.Rows)
            {
                int intDias = Convert.ToInt32(drParcela["seto_days"]);
                // Vencimento fixo: data gravada no parcelamento, a partir da data base
                bool bFixo = bColuna_Vencimento_Fixo && drParcela["seto_vencimento_fixo"] != DBNull.Value
                    && Convert.ToBoolean(drParcela["seto_vencimento_fixo"])
                    && drParcela["seto_date"] != DBNull.Value && Convert.ToDateTime(drParcela["seto_date"]).Date >= dtBase;
                DateTime dt;

                // Sem recálculo (ou com vencimento fixo), vale a data gravada na parcela
                if (!bReca || bFixo)
                {
                    dt = Convert.ToDateTime(drParcela["seto_date"]).Date;
                }
                else if (intDias == 0)
                {
                    // Prazo zero: vence na data base
                    dt = dtBase;
                }
                else
                {
                    dt = Venda_Parcelamento.Vencimento(dtBase, intDias, Convert.ToInt32(drParcela["seto_type_days"]) == 2, strDesvio, colFeriados);
                }

                // Whether an installment is cash is decided before the clearing days are added. An
                // installment that becomes due later because of clearing still counts as cash for
                // settlement and for the parameter it follows.
                bool bA_Vista = dt == dtBase;

                // The cash-desk cash installment never gets clearing days, so it keeps the base
                // date.
                if (Convert.ToBoolean(drParcela["acpa_embute_compensacao"]) && !(t.Controle_Caixa && bA_Vista))
                {
                    dt = dt.AddDays(Convert.ToInt32(drParcela["acpa_dias_compensacao"]));
                }

                // Plano de contas do tipo de pagamento; na falta dele, o do pedido
                string strAcpa = drParcela["seto_acpa_fkey"].ToString().Trim();
                string strPlano = drParcela["acpa_cafl_fkey"].ToString().Trim();
                // The payment type's chart of accounts takes precedence, and the order's chart is
                // used only when it is empty.
                if (strPlano == string.Empty) { strPlano = strPlano_Pedido; }

                if (strPlano == string.Empty)
                {
                    throw new MensagemInformativa_Exception(string.Format("A parcela de {0} dias do pedido {1} está sem plano de contas: nem o pedido nem o tipo de pagamento têm. Informe no pedido e fature de novo.",
                        intDias, t.Pedido_Numero));
                }

                var p = new Parcela_Simulada
                {
                    Sequencia = ++intParcela,
                    Dias = intDias,
                    Vencimento = dt,
                    Percentual = Convert.ToDecimal(drParcela["seto_perc"]),
                    Tipo_Pagamento_ID = strAcpa,
                    Tipo_Pagamento_Nome = drParcela["acpa_nome"].ToString().Trim(),
                    Plano_Contas_ID = strPlano,
                    A_Vista = bA_Vista
                };

                // The cash-desk installment skips the fee and the settlement. Its payment type is
                // cleared, so the receivable is saved without one.
                if (t.Controle_Caixa && p.A_Vista)
                {
                    // Parcela à vista com controle de caixa: recebida no caixa, com o plano de contas do pedido
                    if (strPlano_Pedido == string.Empty)
                    {
                        throw new MensagemInformativa_Exception("A parcela à vista do pedido " + t.Pedido_Numero + " será recebida no caixa, mas o pedido está sem plano de contas. Informe no pedido e fature de novo.");
                    }

                    p.Tipo_Pagamento_ID = string.Empty;
                    p.Tipo_Pagamento_Nome = string.Empty;
                    p.Plano_Contas_ID = strPlano_Pedido;
                    p.Recebida_No_Caixa = true;
                    t.Parcelas.Add(p);
                    continue;
                }

                // The fee only exists with a payment type that has a fee movement.
                if (strAcpa != string.Empty && drParcela["acpa_taxa_mofi_fkey"].ToString().Trim() != string.Empty)
                {
                    // Taxa do tipo de pagamento: movimento de tarifa no título
                    p.Taxa_Movimento_ID = drParcela["acpa_taxa_mofi_fkey"].ToString().Trim();
                    p.Taxa_Percentual = Convert.ToDecimal(drParcela["acpa_taxa_percentual"]);
                }

                // Quitação conforme o parâmetro: à vista ou a prazo
                p.Quitar = p.A_Vista ? bAV : bPrazo;

                if (p.Quitar)
                {
                    // Movimento da quitação: o do tipo de pagamento, ou o da série na falta dele
                    string strMovimento = strAcpa == string.Empty ? string.Empty : drParcela["acpa_baixa_mofi_fkey"].ToString().Trim();
                    if (strMovimento == string.Empty) { strMovimento = strBaixa_Serie; }

                    string strParametro = p.A_Vista ? "SELLER_QUITAR_DUPLICATA_AV" : "SELLER_QUITAR_DUPLICATA_PRAZO";

                    // A missing settlement code does not block the invoice. The receivable stays
                    // open and only a warning is added.
                    if (strMovimento == string.Empty)
                    {
                        // Sem código de baixa: o título fica aberto
                        p.Quitar = false;
                        s.Avisos.Add(string.Format("A parcela de {0} dias não foi quitada, embora o parâmetro {1} mande quitar no faturamento: nem o tipo de pagamento nem a série {2} têm o código financeiro de baixa. Cadastre o código ou desligue o parâmetro.",
                            intDias, strParametro, s.Serie));
                    }
                    else
                    {
                        // The movement is loaded here to learn whether it posts to the bank. The
                        // result is recorded on the installment so saving does not repeat the
                        // choice.
                        var mov = _Movimento_Financeiro(dctMovimentos, strMovimento);

                        p.Baixa_Movimento_ID = strMovimento;
                        p.Baixa_Gera_Banco = mov.Movimento_Gera_Banco;

                        // Bank settlement needs the station's cash account to move. Without it,
                        // the receivable stays open.
                        if (p.Baixa_Gera_Banco && t.Conta_Caixa_ID == string.Empty)
                        {
                            // Baixa em banco sem a conta caixa da estação: o título fica aberto
                            p.Quitar = false;
                            s.Avisos.Add(string.Format("A parcela de {0} dias não foi quitada, embora o parâmetro {1} mande quitar no faturamento: a estação {2} não tem conta caixa cadastrada. Cadastre a estação em Painel de Controle > Estações de Caixa ou desligue o parâmetro.",
                                intDias, strParametro, _Nome_Estacao()));
                        }
                    }
                }

                t.Parcelas.Add(p);
            }

            // Base dos títulos: o líquido da nota, ou o bruto quando os percentuais aplicados a ele batem no líquido
            decimal dTotal_Base = _Base_Titulos(t, s.Totais.Total, s.Totais.Total_Liquido_Retencao);

            // Despite the name, this is a money amount: the sum of the percentages applied to the
            // base and rounded. For example, 30 + 70 on a base of 1000.00 gives 1000.00, while
            // 0.004 on a base of 1000.00 gives 0.04.
            decimal dSoma_Percentuais = Math.Round(t.Parcelas.Sum(x => x.Percentual) / 100 * dTotal_Base, 2, MidpointRounding.AwayFromZero);

            // Com títulos ligados, duplicatas que somam até 5 centavos são só diferença de arredondamento: não geram título
            if (t.Titulos_Ligar > 0 && dSoma_Percentuais <= 0.05m)
            {
                // Same as above: the prefix removes the mode-2 warning before the rounding message
                // is added.
                s.Avisos.RemoveAll(a => a.StartsWith("O pedido " + t.Pedido_Numero + " já tem ", StringComparison.Ordinal));

                s.Avisos.Add(string.Format("O pedido {0} já tem {1} título(s) sem nota (sinal), que serão ligados a ela. As duplicatas do pedido somam só {2}, diferença de arredondamento: a nota não gera título para elas.",
                    t.Pedido_Numero, t.Titulos_Ligar, dSoma_Percentuais.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"))));

                t.Parcelas.Clear();
                t.Gerar_Parcelas = false;
                t.Total_Base = dTotal_Base;
                return;
            }

            _Valorizar_Parcelas(t, dTotal_Base);

            // Com controle de caixa, só uma parcela à vista por pedido
            if (t.Parcelas.Count(x => x.Recebida_No_Caixa) > 1)
            {
                throw new MensagemInformativa_Exception("O pedido " + t.Pedido_Numero + " tem mais de uma parcela à vista. Com controle de caixa, junte-as numa só nas duplicatas do pedido.");
            }
            // This sum includes only installments received at the cash desk.
            t.Total_Caixa = t.Parcelas.Where(x => x.Recebida_No_Caixa).Sum(x => x.Valor);

            if (t.Total_Caixa > 0m)
            {
                s.Informacoes_Simulacao.Add("A parcela à vista de " + t.Total_Caixa.ToString("N2", CultureInfo.GetCultureInfo("pt-BR")) + " é recebida no caixa: o faturamento pede o recebimento antes de gravar.");
            }
        }

        /// <summary>
        /// Escolhe a base sobre a qual somar os títulos: o líquido da nota. Só troca para o total bruto quando a soma
        /// dos percentuais é menor que 100 e, aplicada ao bruto, bate no líquido, com a mesma faixa de arredondamento
        /// do fechamento das parcelas.
        /// </summary>
        private static decimal _Base_Titulos(Titulos_Simulados t, decimal dBruto, decimal dLiquido)
        {
            decimal dSoma_Percentuais = t.Parcelas.Sum(p => p.Percentual);

            // Example: gross 1000.00, net 950.00 and percentages summing to 95 give 950.00, which
            // matches the net within 0.05, so each installment is taken on the 1000.00 gross. When
            // the percentages sum to 100 or more, the base stays the net.
            t.Percentual_Sobre_Bruto = dBruto > dLiquido
                && dSoma_Percentuais < 100m
                && Math.Abs(Math.Round(dSoma_Percentuais / 100 * dBruto, 2, MidpointRounding.AwayFromZero) - dLiquido) <= 0.05m;

            return t.Percentual_Sobre_Bruto ? dBruto : dLiquido;
        }

        /// <summary>
        /// Valoriza as parcelas sobre a base (percentual sobre o total dos títulos) e joga a diferença de
        /// arredondamento na última; parcela sem valor levanta o erro para o pedido ser conferido.
        /// </summary>
        private static void _Valorizar_Parcelas(Titulos_Simulados t, decimal dTotal)
        {
            t.Total_Base = dTotal;
            // Total_Base is already recorded even with no installments.
            if (t.Parcelas.Count == 0)
            {
                return;
            }

            foreach (var p in t.Parcelas)
            {
                p.Valor = Math.Round(p.Percentual / 100 * dTotal, 2, MidpointRounding.AwayFromZero);
            }

            decimal dPago = t.Parcelas.Sum(p => p.Valor);
            decimal dTotal_Pagar = Math.Round(t.Parcelas.Sum(p => p.Percentual) / 100 * dTotal, 2, MidpointRounding.AwayFromZero);
            var last = t.Parcelas[t.Parcelas.Count - 1];

            // Diferença de arredondamento cai na última parcela, desde que ela não fique sem valor
            decimal ajustada = last.Valor + (dTotal_Pagar - dPago);
            // If the adjustment would take the last installment to zero or below, it keeps its
            // rounded value, and the check below then raises the error.
            if (ajustada > 0) { last.Valor = ajustada; }

            foreach (var p in t.Parcelas)
            {
                if (p.Valor <= 0)
                {
                    // Só aparece com parcela em percentual zero ou total zero — dados inválidos
                    throw new MensagemInformativa_Exception(string.Format("A parcela de {0} dias ficou sem valor ({1}% de {2}). Confira as duplicatas do pedido.",
                        p.Dias, p.Percentual.ToString("0.####", CultureInfo.GetCultureInfo("pt-BR")), dTotal.ToString("N2", CultureInfo.GetCultureInfo("pt-BR"))));
                }

                // The fee is taken on the installment's final value, after the rounding
                // adjustment. For example, 500.00 at 2.5% gives 12.50.
                p.Taxa = p.Taxa_Movimento_ID == string.Empty ? 0m : Math.Round(p.Valor * p.Taxa_Percentual / 100m, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Gera o título e os movimentos de cada parcela e, se for o caso, liga a nota aos títulos antecipados do
        /// pedido.
        /// </summary>
        private Titulos_Gravados _Gravar_Titulos(string sFiou_Pkey, Simulacao s, decimal dTotal_Nota, decimal dTotal_Bruto)
        {
            var r = new Titulos_Gravados();

            var t = s.Titulos;
            if (t == null || !t.Gera_Duplicata)
            {
                return r;
            }

            // A blank order key becomes Guid.Empty, and the rebate below is then skipped.
            var pkeyPedido = string.IsNullOrWhiteSpace(t.Pedido_Pkey) ? Guid.Empty : Guid.Parse(t.Pedido_Pkey);

            // Linking does not depend on Gerar_Parcelas: it also happens when the invoice
            // generates no installment of its own.
            if (t.Titulos_Ligar > 0)
            {
                var spLigar = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Ligar");
                spLigar.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, pkeyPedido);
                spLigar.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
                myConexao.Carregar_Stored_Procedure(spLigar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The first row returns how many receivables were linked.
                r.Ligados = Convert.ToInt32(spLigar.Retorno_DataSet.Tables[0].Rows[0]["Ligados"]);
            }

            if (t.Gerar_Parcelas && t.Parcelas.Count > 0)
            {
                // Percentual sobre o bruto: base dos valores = total bruto
                if (t.Percentual_Sobre_Bruto)
                {
                    // This must come before the comparison below, so the repricing uses the same
                    // base as the simulation.
                    dTotal_Nota = dTotal_Bruto;
                }

                // Re-valoriza as parcelas quando o total da nota difere da base simulada
                if (dTotal_Nota != t.Total_Base)
                {
                    _Valorizar_Parcelas(t, dTotal_Nota);
                }

                // Descrição do título pelo parâmetro; sem ela, a padrão do sistema
                string sDescricao = (clsParametro.Pegar(myConexao, "SELLER_DESC_DEFAULT_TOPA", cntDescricao_Padrao).Valor ?? string.Empty).Trim();
                // An empty parameter value falls back to the standard description.
                if (sDescricao == string.Empty) { sDescricao = cntDescricao_Padrao; }

                DateTime dAgora = myConexao.Pegar_Data_Servidor();
                // This cache is separate from the simulation's, so each movement is loaded again
                // once when saving.
                var movimentos = new Dictionary<string, clsTipo_Movimento_Financeiro>();

                // Carteira: a dos itens na CALVORIO, ou a modelo da condição de faturamento quando houver
                string strCarteira = string.Empty;
                if (t.Customizacao == "CALVORIO")
                {
                    strCarteira = _Especifico.CALVORIO.Faturamento_Titulos.Carteira(s.Itens.Select(i => i.Produto));
                }
                // The condition's model portfolio overrides the one from the customization.
                if (t.Carteira_Modelo_ID != string.Empty)
                {
                    strCarteira = t.Carteira_Modelo_ID;
                }
                // Clearing comes last, so a down payment never has a portfolio.
                if (s.Sinal) { strCarteira = string.Empty; } // título criado pelo sinal já nasce sem carteira

                foreach (var p in t.Parcelas)
                {
                    var objTitulo = new clsTitulo_Receber(mySessao, myConexao)
                    {
                        Descricao = sDescricao,
                        Documento = cntDocumento_Titulo,
                        Data_Emissao = dAgora,
                        Vencimento_Atual = p.Vencimento,
                        Valor_Emissao = p.Valor,
                        Numero_Parcela = p.Sequencia,
                        Observacoes = string.Empty,
                        Pedido_Venda_ID = t.Pedido_Pkey,
                        Cartao_Parcela_Final = 1
                    };

                    objTitulo.Filial = new clsFilial(mySessao, myConexao) { ID = s.Filial };
                    objTitulo.Cliente = new clsCliente(mySessao, myConexao) { ID = s.Cliente };
                    objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = t.Movimento_Emissao_ID };
                    objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = p.Plano_Contas_ID };
                    objTitulo.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria((clsSessao)null) { Pkey = sFiou_Pkey };

                    if (p.Tipo_Pagamento_ID != string.Empty)
                    {
                        objTitulo.Tipo_Pagamento = new clsTipo_Pagamento(mySessao, myConexao) { ID = p.Tipo_Pagamento_ID };
                    }
                    if (strCarteira != string.Empty)
                    {
                        objTitulo.Carteira = new clsCarteira_Titulo(mySessao, myConexao) { ID = strCarteira };
                    }

                    // The receivable is saved first, because its Pkey is reported and used by the
                    // movements and the history below.
                    objTitulo.Salvar();

                    r.Gerados++;
                    r.Valor += p.Valor;
                    r.Pkeys.Add(objTitulo.Pkey);

                    // Cash-desk installments skip the fee, the settlement and the history of the
                    // day.
                    if (p.Recebida_No_Caixa)
                    {
                        // A flag só liga na simulação com controle de caixa
                        _Receber_No_Caixa(objTitulo, p, s, sFiou_Pkey, movimentos, dAgora, r);
                        continue;
                    }

                    // The fee is posted before the settlement, so the settlement reads the value
                    // after the fee.
                    if (p.Taxa > 0m)
                    {
                        objTitulo.Movimentar(_Movimento_Financeiro(movimentos, p.Taxa_Movimento_ID), dAgora, p.Taxa,
                            "Taxa de " + p.Taxa_Percentual.ToString("0.####", CultureInfo.GetCultureInfo("pt-BR")) + "% do tipo de pagamento sobre o valor da emissão");
                    }

                    if (p.Quitar)
                    {
                        _Quitar(objTitulo, p, t, movimentos, dAgora);
                        r.Quitados++;
                    }

                    // Parcela a prazo: registra o histórico do dia do título
                    if (!p.A_Vista)
                    {
                        var sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Titulos_Historico_Dia");
                        sp.Adicionar_Parametro("@tore_pkey", SqlDbType.Char, objTitulo.Pkey);
                        sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
                        sp.Adicionar_Parametro("@seri_pkey", SqlDbType.Char, s.Serie);
                        sp.Adicionar_Parametro("@csac_pkey", SqlDbType.UniqueIdentifier,
                            t.Estacao_Caixa_ID == string.Empty ? DBNull.Value : (object)Guid.Parse(t.Estacao_Caixa_ID));
                        myConexao.Executar_Stored_Procedure(sp);
                    }
                }

                // Rebate sobre as duplicatas do pedido, fora do sinal
                if (t.Calcular_Rebate && !s.Sinal && pkeyPedido != Guid.Empty)
                {
                    clsPedido_Venda_Duplicata.Calcular_Rebate(myConexao, t.Pedido_Pkey);
                }
            }

            if (!s.Sinal && t.Customizacao == "BRIRETO")
            {
                // BRIRETO: ajusta a filial da nota
                _Especifico.BRIRETO.Faturamento_Titulos.Ajustar_Filial(myConexao, sFiou_Pkey, s.Filial);
            }

            return r;
        }

        /// <summary>
        /// Baixa o título recém-gerado da parcela pelo valor líquido contra o código de baixa. Com baixa em banco,
        /// movimenta a conta caixa da estação com o histórico da parcela.
        /// </summary>
        private void _Quitar(clsTitulo_Receber objTitulo, Parcela_Simulada p, Titulos_Simulados t,
            Dictionary<string, clsTipo_Movimento_Financeiro> movimentos, DateTime dAgora)
        {
            // Reloaded so that the net value includes the movements already posted to this
            // receivable, such as the fee.
            objTitulo.Carregar();

            decimal dValor = objTitulo.Valor_Liquido;
            // There is nothing to settle when the net value is zero or negative.
            if (dValor <= 0m)
            {
                return;
            }

            var mov = _Movimento_Financeiro(movimentos, p.Baixa_Movimento_ID);

            // Without bank posting, the settlement only moves the receivable.
            if (!p.Baixa_Gera_Banco)
            {
                objTitulo.Movimentar(mov, dAgora, dValor, string.Empty);
                return;
            }

            string strHistorico;
            if (p.A_Vista)
            {
                strHistorico = "BAIXA AUTOMÁTICA DE DUPLICATA A RECEBER À VISTA";
            }
            else if (p.Tipo_Pagamento_Nome != string.Empty)
            {
                strHistorico = "RECEBIMENTO DE PARCELA A PRAZO EM " + p.Tipo_Pagamento_Nome;
            }
            else
            {
                strHistorico = "RECEBIMENTO DE PARCELA A PRAZO";
            }

            var objConta = new clsConta_Bancaria(mySessao, myConexao) { Pkey = t.Conta_Caixa_ID };
            objTitulo.Movimentar(mov, dAgora, dValor, string.Empty, objConta, dAgora, (clsHistorico_Bancario)null, strHistorico,
                string.Empty, (clsTipo_Pagamento)null, true, true, (clsMovimento_Bancario_Importacao)null);
        }

        /// <summary>Tipo de movimento carregado uma vez por código: as parcelas repetem os mesmos</summary>
        private clsTipo_Movimento_Financeiro _Movimento_Financeiro(Dictionary<string, clsTipo_Movimento_Financeiro> movimentos, string sID)
        {
            clsTipo_Movimento_Financeiro mov;
            // The cache lasts for the dictionary passed in, so each code is loaded once per
            // simulation or per save.
            if (!movimentos.TryGetValue(sID, out mov))
            {
                mov = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = sID };
                mov.Carregar();
                movimentos[sID] = mov;
            }
            return mov;
        }

        /// <summary>
        /// Nome da estação do caixa da sessão; vazio em sessão sem estação.
        /// </summary>
        private string _Nome_Estacao()
        {
            // Any failure reading the session's station results in an empty name.
            try
            {
                return (mySessao?.Nome_Estacao ?? string.Empty).Trim();
            }
            catch
            {
                return string.Empty;
            }
        }

        #region Vale
        /// <summary>
        /// Detecta se algum pedido fatura por vale.
        /// </summary>
        public Exception Pegar_Vale(List<Int32> listSelo_id, out bool bVale)
        {
            bVale = false;

            try
            {
                // No orders means no voucher, and no error is returned.
                if (listSelo_id == null || listSelo_id.Count == 0) { return null; }

                // Repeated ids are sent only once.
                var strIn = string.Join(",", listSelo_id.Distinct());
                var strSQL = @"SELECT COUNT(*) FROM Sell_Order s INNER JOIN Moviment_Type m ON m.moty_pkey = s.selo_moty_fkey
                    WHERE s.selo_id IN (" + strIn + ") AND ISNULL(m.moty_vale, 0) <> 0";

                object retorno = myConexao.Pegar_Campo(strSQL);
                bVale = Convert.ToInt32(retorno) > 0;

                return null;
            }
            catch (Exception ex)
            {
                // Errors are returned instead of thrown, and bVale stays false.
                return ex;
            }
        }
        #endregion
    }
}
