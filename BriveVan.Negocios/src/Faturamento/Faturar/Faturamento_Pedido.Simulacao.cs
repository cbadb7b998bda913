/*
 * Builds a billing simulation for released sales orders and loads the data for closing vouchers
 * into a single order. On the simulation side, _Carregar sends the order IDs and optional
 * quantities as XML to a stored procedure. _Validar then checks the loaded rows, and
 * _Montar_Cabecalho and _Montar_Itens build a Simulacao. _Ajustar_Frete_Parcial and
 * _Somar_Itens_Fora_Da_Nota adjust its freight and expenses, and _Calcular runs the invoice tax
 * engine. The item builder fills the shared myLinhas and myItens_Despesa collections, which the
 * expense split and the tax step later read, so items must be built first. On the voucher side,
 * the public Carregar_Fechamento overloads validate through _Carregar_Vales and map seven result
 * tables into Fechamento_Vale_Dados, reporting failures as returned exceptions.
 */
using System.Linq;

namespace BriveVan.Negocios.Faturamento.Faturar
{
    /// <summary>
    /// Faturamento de pedido de venda e fechamento de vales.
    /// </summary>
    public partial class Faturamento_Pedido : BriveVan.Objetos.ClasseBaseConexao
    {
        #region Simulação

        /// <summary>Carrega os pedidos liberados para a simulação.</summary>
        private System.Data.DataSet _Carregar(Entradas objEntradas)
        {
            // Order IDs go to the procedure as a flat XML list of <p> elements. Distinct drops
            // repeated IDs, so [5, 5, 7] becomes "<p>5</p><p>7</p>".
            var iPedidos = new System.Text.StringBuilder();

            foreach (int iPedido in objEntradas.Pedidos.Distinct())
            {
                iPedidos.Append("<p>")
                        .Append(iPedido.ToString(System.Globalization.CultureInfo.InvariantCulture))
                        .Append("</p>");
            }

            // Quantidades stays DBNull when the caller passed no quantity dictionary at all. A
            // non-null dictionary always produces a non-null XML value.
            object oQuantidades = System.DBNull.Value;

            if (objEntradas.Quantidades != null)
            {
                var iQtdes = new System.Text.StringBuilder();

                // Each entry becomes <i id="key" q="value"/>. The invariant culture keeps a
                // decimal point, so 2.5 is written "2.5" and not "2,5" under a Portuguese culture.
                foreach (System.Collections.Generic.KeyValuePair<int, decimal> qtd in objEntradas.Quantidades)
                {
                    iQtdes.Append("<i id=\"")
                          .Append(qtd.Key.ToString(System.Globalization.CultureInfo.InvariantCulture))
                          .Append("\" q=\"")
                          .Append(qtd.Value.ToString(System.Globalization.CultureInfo.InvariantCulture))
                          .Append("\"/>");
                }

                // An empty but non-null dictionary sends "<x/>" instead of an empty string. The
                // procedure can then tell "quantities given, none listed" apart from DBNull ("no
                // quantities").
                oQuantidades = iQtdes.Length == 0 ? "<x/>" : iQtdes.ToString();
            }

            var spPedidos = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_Pedido_Simular_Carregar");

            spPedidos.Adicionar_Parametro("@Pedidos", System.Data.SqlDbType.Xml, iPedidos.ToString(), false);
            spPedidos.Adicionar_Parametro("@Quantidades", System.Data.SqlDbType.Xml, oQuantidades, false);
            // A blank or whitespace-only branch is sent as DBNull. Any other value is trimmed
            // before it is passed.
            spPedidos.Adicionar_Parametro("@Filial",
                                          System.Data.SqlDbType.Char,
                                          string.IsNullOrWhiteSpace(objEntradas.Filial) ? (object)System.DBNull.Value
                                                                                         : objEntradas.Filial.Trim(),
                                          false);

            // The result is read from spPedidos.Retorno_DataSet after this call and is returned
            // as-is. Picking the tables out of it is left to the caller.
            myConexao.Carregar_Stored_Procedure(spPedidos, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return spPedidos.Retorno_DataSet;
        }

        /// <summary>Validações do que fica de fora da nota; null quando pode seguir.</summary>
        private System.Exception _Validar(System.Data.DataTable dtPedidos, System.Data.DataRow drFilial)
        {
            // Per-order checks run first and return on the first failing row. Only one message
            // reaches the user, even when several orders fail.
            foreach (System.Data.DataRow drPedido in dtPedidos.Rows)
            {
                string sNumero = drPedido["selo_docu_numb"].ToString().Trim();

                if (drPedido["selo_cust_fkey"].ToString().Trim() == string.Empty)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O pedido " + sNumero +
                                                                            " não tem cliente e não pode ser faturado.");
                }

                // For orders flagged Devolucao = 1, two counters from the procedure decide the
                // outcome. Any positive item in the release is rejected, and a missing return
                // movement type (Movimento_Existe = 0) is also rejected.
                if (System.Convert.ToInt32(drPedido["Devolucao"]) == 1)
                {
                    if (System.Convert.ToInt32(drPedido["Itens_Positivos"]) > 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O pedido " + sNumero +
                                                                                " tem itens liberados com quantidade positiva e negativa. A devolução com quantidade negativa precisa ter só itens negativos liberados. Libere os itens positivos em outro faturamento e tente de novo.");
                    }

                    if (System.Convert.ToInt32(drPedido["Movimento_Existe"]) == 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O pedido " + sNumero +
                                                                                " é de devolução com quantidade negativa, mas o tipo de movimento da devolução não está definido nos parâmetros (SELO_MOTY_FAT_DEVO_QTDE_NEGATIVA) ou não existe. Informe o tipo de movimento e tente de novo.");
                    }
                }

                // Voucher orders return a different exception type from the informative ones. This
                // lets the caller react to it separately.
                if (System.Convert.ToBoolean(drPedido["moty_vale"]))
                {
                    return new Requer_Sistema_Anterior_Exception("O pedido " + sNumero +
                                                                 " é de vale, que não gera nota fiscal.");
                }
            }

            // The cross-order checks all use the same idea: project one column, take Distinct, and
            // fail when more than one value remains. Return flag, customer, note movement and
            // fiscal series must each be the same across the whole selection.
            if (dtPedidos.Rows.Cast<System.Data.DataRow>()
                         .Select(r => System.Convert.ToInt32(r["Devolucao"]))
                         .Distinct().Count() > 1)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os pedidos selecionados misturam devolução com quantidade negativa e venda, que não podem ir para a mesma nota.");
            }

            if (dtPedidos.Rows.Cast<System.Data.DataRow>()
                         .Select(r => r["selo_cust_fkey"].ToString().Trim())
                         .Distinct().Count() > 1)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os pedidos selecionados possuem clientes diferentes e não podem ir para a mesma nota.");
            }

            if (dtPedidos.Rows.Cast<System.Data.DataRow>()
                         .Select(r => r["Movimento_Nota"].ToString().Trim())
                         .Distinct().Count() > 1)
            {
                return new Requer_Sistema_Anterior_Exception("Os pedidos selecionados possuem tipos de movimento diferentes e não podem ir para a mesma nota.");
            }

            if (dtPedidos.Rows.Cast<System.Data.DataRow>()
                         .Select(r => r["selo_seri"].ToString().Trim())
                         .Distinct().Count() > 1)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os pedidos selecionados possuem séries fiscais diferentes e não podem ir para a mesma nota.");
            }

            // The branch row is checked only after every order passes, so order problems are
            // reported before a missing branch. Returning null means the selection may become one
            // invoice.
            if (System.Convert.ToInt32(drFilial["site_existe"]) == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A filial " +
                                                                        drFilial["site_code"].ToString().Trim() +
                                                                        " não está cadastrada.");
            }

            return null;
        }

        /// <summary>Monta o cabeçalho da simulação e resolve o CFOP.</summary>
        private Simulacao _Montar_Cabecalho(System.Data.DataTable dtPedidos,
                                            System.Data.DataRow drFilial,
                                            Entradas objEntradas)
        {
            // Reading Rows[0] requires at least one order row. Header values such as series,
            // movement and customer come from this first row, which is sound because _Validar
            // already required them to be equal across all orders.
            System.Data.DataRow drPrimeiro = dtPedidos.Rows[0];

            // Freight, insurance and discount come from the first order only. Accessory expenses
            // are instead summed over every order's Despesa_Faturar. For example, two orders with
            // 10 and 15 give Despesas_Acessorias = 25.
            var s = new Simulacao
            {
                Pedidos = dtPedidos.Rows.Cast<System.Data.DataRow>()
                                        .Select(r => System.Convert.ToInt32(r["selo_id"])).ToList(),
                Filial = drFilial["site_code"].ToString().Trim(),
                UF_Filial = drFilial["site_stat"].ToString().Trim().ToUpperInvariant(),
                Serie = drPrimeiro["selo_seri"].ToString().Trim(),
                Tipo_Movimento = drPrimeiro["Movimento_Nota"].ToString().Trim(),
                Tipo_Movimento_Codigo = drPrimeiro["moty_code"].ToString().Trim(),
                Devolucao = System.Convert.ToInt32(drPrimeiro["Devolucao"]) == 1,
                Cliente = drPrimeiro["selo_cust_fkey"].ToString().Trim(),
                Cliente_Nome = drPrimeiro["cust_desc"].ToString().Trim(),
                Frete = System.Convert.ToDecimal(drPrimeiro["selo_carr_valo"]),
                Seguro = System.Convert.ToDecimal(drPrimeiro["selo_seguro_valo"]),
                Desconto = System.Convert.ToDecimal(drPrimeiro["selo_disc_valo"]),
                Despesas_Acessorias = dtPedidos.Rows.Cast<System.Data.DataRow>()
                                               .Sum(r => System.Convert.ToDecimal(r["Despesa_Faturar"])),
                Emissao = objEntradas.Emissao == System.DateTime.MinValue
                            ? myConexao.Pegar_Data_Servidor() : objEntradas.Emissao
            };

            string sCliente_UF = drPrimeiro["cust_stat"].ToString().Trim();

            // When the customer has no state, the branch state is used. That sends the CFOP choice
            // below into the same-state branch.
            s.UF_Destino = sCliente_UF == string.Empty ? s.UF_Filial : sCliente_UF;

            string sCFOP;
            bool bCFOP_Existe;

            // The CFOP is chosen from three movement-type columns. Same state as the branch uses
            // moty_cfop_code. A different state with customer country "BRASIL" uses
            // moty_cfop_oust. Anything else uses moty_cfop_ouco. Each column has its own existence
            // flag from the procedure.
            if (s.UF_Destino == s.UF_Filial)
            {
                sCFOP = drPrimeiro["moty_cfop_code"].ToString().Trim();
                bCFOP_Existe = System.Convert.ToInt32(drPrimeiro["cfop_code_existe"]) == 1;
            }
            else if (drPrimeiro["cust_coun"].ToString().Trim() == "BRASIL")
            {
                sCFOP = drPrimeiro["moty_cfop_oust"].ToString().Trim();
                bCFOP_Existe = System.Convert.ToInt32(drPrimeiro["cfop_oust_existe"]) == 1;
            }
            else
            {
                sCFOP = drPrimeiro["moty_cfop_ouco"].ToString().Trim();
                bCFOP_Existe = System.Convert.ToInt32(drPrimeiro["cfop_ouco_existe"]) == 1;
            }

            // Unlike _Validar, which returns its errors, a missing CFOP is thrown. Callers must
            // expect both styles.
            if (!bCFOP_Existe)
            {
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O CFOP " + sCFOP +
                                                                       " do tipo de movimento " + s.Tipo_Movimento_Codigo +
                                                                       " não está cadastrado. Cadastre o CFOP e tente de novo.");
            }

            s.CFOP = sCFOP;

            // The warning is added once, however many orders match. It needs both a computed
            // apportionment flag and a positive accessory expense on the same row.
            if (dtPedidos.Rows.Cast<System.Data.DataRow>().Any(r => System.Convert.ToBoolean(r["Rateio_Calculado"]) &&
                                                                     System.Convert.ToDecimal(r["selo_desp_acce"]) > 0))
            {
                s.Avisos.Add("Um dos pedidos não tinha o rateio da despesa acessória gravado. A despesa foi rateada pelo total dos produtos.");
            }

            return s;
        }

        /// <summary>Monta os itens e separa os que saem em nota isolada.</summary>
        private void _Montar_Itens(System.Data.DataTable dtItens,
                                   Entradas objEntradas,
                                   Simulacao s)
        {
            // Without explicit quantities, any item flagged prod_nf_isolada forces a split. The
            // non-isolated items move to Itens_Separados, and only the isolated ones continue.
            // With quantities given, no split happens.
            var rItens = dtItens.Rows.Cast<System.Data.DataRow>().ToList();

            if (objEntradas.Quantidades == null &&
                rItens.Any(r => System.Convert.ToBoolean(r["prod_nf_isolada"])))
            {
                // Split-off items still pass through _Item. Their rows are therefore registered in
                // myLinhas and, for expense items, in myItens_Despesa, even though they do not go
                // on this invoice.
                foreach (System.Data.DataRow drSobra in rItens.Where(r => !System.Convert.ToBoolean(r["prod_nf_isolada"])))
                {
                    s.Itens_Separados.Add(_Item(drSobra));
                }

                // The warning uses the count of split-off items. For example, 5 items with 2
                // isolated leave 2 on this invoice, and the message says the other 3 wait for the
                // next one.
                rItens = rItens.Where(r => System.Convert.ToBoolean(r["prod_nf_isolada"])).ToList();
                s.Avisos.Add("Há produto que sai em nota isolada. Esta nota leva só esses itens, e os outros " +
                             s.Itens_Separados.Count + " ficam para a próxima.");
            }

            // Computed after the split, so this is true whenever an isolated item remains. With
            // quantities given, isolated and regular items can both be present.
            s.Tem_Item_Isolado = rItens.Any(r => System.Convert.ToBoolean(r["prod_nf_isolada"]));

            foreach (System.Data.DataRow drItem in rItens)
            {
                Item_Simulado objItem = _Item(drItem);

                // Items flagged as accessory-expense or freight services are kept out of Itens.
                // They later become header values in _Somar_Itens_Fora_Da_Nota. Everything else is
                // an invoice line that the tax engine sees.
                if (System.Convert.ToBoolean(drItem["seli_invoice_servico_desp_acc"]) ||
                    System.Convert.ToBoolean(drItem["seli_invoice_servico_frete"]))
                {
                    s.Itens_Fora_Da_Nota.Add(objItem);
                }
                else
                {
                    s.Itens.Add(objItem);
                }
            }
        }

        /// <summary>Um item a partir da linha do pedido.</summary>
        private Item_Simulado _Item(System.Data.DataRow r)
        {
            int iItem = System.Convert.ToInt32(r["seli_id"]);

            // The row is stored by item ID so _Calcular can later read the tax columns for each
            // simulated item. A repeated seli_id overwrites the earlier row.
            myLinhas[iItem] = r;

            if (System.Convert.ToBoolean(r["seli_invoice_servico_desp_acc"]))
            {
                // Only the expense flag is recorded. _Somar_Itens_Fora_Da_Nota treats every other
                // out-of-invoice item as freight.
                myItens_Despesa.Add(iItem);
            }

            // Quantidade_Pedido keeps the order quantity unchanged. Quantidade is rounded to 4
            // places away from zero, so 2.00005 becomes 2.0001 and -2.00005 becomes -2.0001.
            return new Item_Simulado
            {
                Pedido_ID = System.Convert.ToInt32(r["selo_id"]),
                Item_ID = iItem,
                Produto = r["seli_prod_fkey"].ToString().Trim(),
                Descricao = r["seli_prod_desc"].ToString().Trim(),
                Unidade = r["prod_unit"].ToString().Trim(),
                Quantidade_Pedido = System.Convert.ToDecimal(r["Quantidade_Pedido"]),
                Quantidade = System.Math.Round(System.Convert.ToDecimal(r["Quantidade"]), 4,
                                               System.MidpointRounding.AwayFromZero),
                Unitario = System.Convert.ToDecimal(r["seli_unit_pric"])
            };
        }

        /// <summary>
        /// Só faturou parte dos itens: o frete vai na mesma proporção.
        /// </summary>
        private void _Ajustar_Frete_Parcial(System.Data.DataRow drTotais, Simulacao s)
        {
            // The proportional freight applies only when parameter ERP_FAT_FRETE_PARCIAL_VALOR is
            // exactly "1" after trimming. A null value is treated as empty, and a missing
            // parameter uses the default "0", which skips it.
            if ((BriveVan.Objetos.clsParametro.Pegar(myConexao, "ERP_FAT_FRETE_PARCIAL_VALOR", "0").Valor ?? string.Empty).Trim() != "1")
            {
                return;
            }

            // The billed value counts both invoice lines and out-of-invoice items. Totals come
            // from Item_Simulado.Total.
            decimal dValor_Faturado = s.Itens.Concat(s.Itens_Fora_Da_Nota).Sum(i => i.Total);
            decimal dValor_Pedidos = System.Convert.ToDecimal(drTotais["Produtos_Pedidos"]);
            decimal dFrete_Pedidos = System.Convert.ToDecimal(drTotais["Frete_Pedidos"]);

            // The product is positive only when both values are non-zero with the same sign, which
            // rules out a division by zero. When the check fails, s.Frete keeps the first order's
            // freight.
            if (dValor_Pedidos * dFrete_Pedidos > 0)
            {
                // Freight is scaled by the billed share and replaces s.Frete outright. For
                // example, billed 600 of 1000 in orders with 50 freight gives 600 / 1000 * 50 =
                // 30.00, rounded to 2 places away from zero.
                s.Frete = System.Math.Round(dValor_Faturado / dValor_Pedidos * dFrete_Pedidos, 2,
                                            System.MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>Item de frete ou despesa vira valor, não entra na nota.</summary>
        private void _Somar_Itens_Fora_Da_Nota(Simulacao s)
        {
            foreach (Item_Simulado objItem in s.Itens_Fora_Da_Nota)
            {
                // This depends on _Item having filled myItens_Despesa for these item IDs. An item
                // not found there is added to freight.
                if (myItens_Despesa.Contains(objItem.Item_ID))
                {
                    s.Despesas_Acessorias += objItem.Total;
                }
                else
                {
                    s.Frete += objItem.Total;
                }
            }
        }

        /// <summary>Calcula os impostos dos itens com o motor da nota própria.</summary>
        private void _Calcular(System.Data.DataRow p1,
                               decimal dAliquota_ISSQN_Filial,
                               Simulacao s)
        {
            BriveVan.Objetos.clsFilial objFilial;
            BriveVan.Objetos.clsTipo_Movimento objMovimento;

            // The header carries the simulation's freight, insurance, expenses and discount as
            // they stand at this point. Any changes to them must happen before this call. The
            // engine also returns the branch and movement objects used by Calcular below.
            BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario calculo =
                Nota_Fiscal_Propria_Motor.Montar(mySessao, myConexao,
                                                 new Nota_Fiscal_Propria_Motor.Cabecalho
                                                 {
                                                     Filial = s.Filial,
                                                     UF_Filial = s.UF_Filial,
                                                     Tipo_Movimento = s.Tipo_Movimento,
                                                     UF_Destino = s.UF_Destino,
                                                     Consumidor_Final = System.Convert.ToBoolean(p1["cust_consumidor_final"]),
                                                     Simples_Nacional = System.Convert.ToBoolean(p1["cust_simples_nacional"]),
                                                     Retem_ISSQN = System.Convert.ToBoolean(p1["cust_retem_issqn"]),
                                                     SUFRAMA = p1["cust_suframa"].ToString().Trim(),
                                                     Frete = s.Frete,
                                                     Seguro = s.Seguro,
                                                     Despesas = s.Despesas_Acessorias,
                                                     Desconto = s.Desconto,
                                                     Emissao = s.Emissao,
                                                     IPI_Em_Despesas = false
                                                 },
                                                 out objFilial,
                                                 out objMovimento);

            // A return (negative-quantity) invoice is built with every tax rate set to zero.
            // Calcular is also told not to compute taxes.
            bool bCalcula_Impostos = !s.Devolucao;

            foreach (Item_Simulado item in s.Itens)
            {
                // Each item's source row must have been stored by _Item. An item not built through
                // _Item has no entry here.
                System.Data.DataRow drLinha = myLinhas[item.Item_ID];

                item.Calculo = Nota_Fiscal_Propria_Motor.Montar_Item(mySessao, myConexao,
                                                new Nota_Fiscal_Propria_Motor.Entradas_Item
                                                {
                                                    Produto = item.Produto,
                                                    Quantidade = item.Quantidade,
                                                    Unitario = item.Unitario,
                                                    Soma_No_Total_NF = true,
                                                    ICMS_Aliquota = bCalcula_Impostos ? System.Convert.ToDecimal(drLinha["seli_perc_icms"]) : 0,
                                                    ICMS_BaseCalculo_Aliquota = bCalcula_Impostos ? System.Convert.ToDecimal(drLinha["seli_perc_icms_base"]) : 0,
                                                    IPI_Aliquota = bCalcula_Impostos ? System.Convert.ToDecimal(drLinha["seli_perc_ipi"]) : 0,
                                                    ISS_Aliquota = bCalcula_Impostos ? dAliquota_ISSQN_Filial : new decimal?(0),
                                                    CST_Origem = drLinha["prod_trib_situ_a"].ToString(),
                                                    CST_ICMS = drLinha["prod_trib_situ"].ToString(),
                                                    CSOSN = drLinha["prod_cson_fkey"].ToString()
                                                });

                calculo.Adicionar_Item(item.Calculo);
            }

            // Both computation switches take the same flag. Tax computation is on for sales and
            // off for returns.
            calculo.Calcular(bCalcula_Impostos, bCalcula_Impostos, objFilial, objMovimento);

            s.Calculo = calculo;
            s.Totais = Nota_Fiscal_Propria_Motor.Totais(calculo);

            // Even with zero rates, the movement type can still produce tax. Any non-zero sum of
            // ICMS, ICMS-ST, IPI, ISS, PIS and COFINS aborts the return with an exception.
            if (s.Devolucao)
            {
                Nota_Fiscal_Propria_Recalculo.Totais t = s.Totais;

                if (t.ICMS + t.ICMS_ST + t.IPI + t.ISS + t.PIS + t.COFINS != 0)
                {
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("O tipo de movimento " + s.Tipo_Movimento_Codigo +
                                                                           " da devolução com quantidade negativa calcula imposto, e essa devolução não leva imposto. Desligue o cálculo de impostos nesse tipo de movimento e tente de novo.");
                }
            }

            // All three CFOP columns of the movement type are passed together with its
            // description. The engine derives the operation nature from them and from each item's
            // calculation.
            string[] sCFOPs = new string[]
            {
                p1["moty_cfop_code"].ToString().Trim(),
                p1["moty_cfop_oust"].ToString().Trim(),
                p1["moty_cfop_ouco"].ToString().Trim()
            };

            s.Natureza_Operacao = Nota_Fiscal_Propria_Motor.Natureza_Operacao(sCFOPs, p1["moty_cfop_desc"].ToString().Trim(),
                                                                              s.Itens.Select(i => i.Calculo));
        }

        /// <summary>Roda os procedimentos específicos depois do faturamento.</summary>
        private Especificos_Apos _Rodar_Especificos_Apos(string sFiou_Pkey, System.Collections.Generic.List<int> pedidos)
        {
            // Unlike _Carregar, the IDs are not deduplicated here. A repeated order ID is sent
            // twice in the XML.
            var iPedidos = new System.Text.StringBuilder();

            foreach (int iPedido in pedidos)
            {
                iPedidos.Append("<p>")
                        .Append(iPedido.ToString(System.Globalization.CultureInfo.InvariantCulture))
                        .Append("</p>");
            }

            var spApos = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_Pedido_Especificos_Apos");

            spApos.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.Char, sFiou_Pkey, false);
            spApos.Adicionar_Parametro("@Pedidos", System.Data.SqlDbType.Xml, iPedidos.ToString(), false);
            // The current user from _Usuario is sent along with the note key and the orders.
            spApos.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, _Usuario(), false);

            myConexao.Carregar_Stored_Procedure(spApos, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            var retorno = new Especificos_Apos();
            System.Data.DataSet ds = spApos.Retorno_DataSet;

            // With no result table or no rows, the returned object keeps its default values. No
            // exception is raised in that case.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                retorno.Mascarada = System.Convert.ToBoolean(ds.Tables[0].Rows[0]["Mascarada"]);
                retorno.OS_Encerradas = System.Convert.ToInt32(ds.Tables[0].Rows[0]["OS_Encerradas"]);
            }

            return retorno;
        }

        #endregion

        #region Fechamento por vale

        /// <summary>
        /// Carrega o fechamento dos vales sem filial escolhida.
        /// </summary>
        public System.Exception Carregar_Fechamento(System.Collections.Generic.List<System.Guid> vales,
                                                    out Fechamento_Vale_Dados dados)
        {
            // An empty branch becomes DBNull inside _Carregar_Vales, so no branch filter is sent
            // to the procedure.
            return Carregar_Fechamento(vales, string.Empty, out dados);
        }

        /// <summary>
        /// Carrega pendência, cliente, tipo de movimento, parcelas do tipo de pagamento,
        /// séries e filiais dos itens para montar o fechamento em um pedido só.
        /// </summary>
        public System.Exception Carregar_Fechamento(System.Collections.Generic.List<System.Guid> vales,
                                                    string sFilial,
                                                    out Fechamento_Vale_Dados dados)
        {
            // dados is cleared first, so every return path other than success leaves it null.
            dados = null;

            try
            {
                // Errors are returned, not thrown. Any unexpected exception inside the try is
                // caught and returned the same way.
                if (myConexao == null || myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para carregar o fechamento dos vales.");
                }

                // _Carregar_Vales guarantees at least seven tables, one row per distinct voucher,
                // the same customer and movement across them, and existing customer, movement and
                // branch. The indexing below relies on this.
                System.Exception ex = _Carregar_Vales(vales, sFilial, out System.Data.DataSet ds);

                if (ex != null)
                {
                    return ex;
                }

                System.Data.DataTable dtVales = ds.Tables[0];
                System.Data.DataTable dtItens = ds.Tables[1];
                System.Data.DataRow drPrimeiro = dtVales.Rows[0];

                // Result tables are read by position: 0 vouchers, 1 items, 2 branch, 3 passed to
                // _Parcelas_Comuns, 4 series, 5 cash-control flag, 6 payment types. Changing the
                // procedure's table order breaks this mapping.
                var fd = new Fechamento_Vale_Dados
                {
                    Vales = dtVales.Rows.Cast<System.Data.DataRow>().Select(r => (System.Guid)r["buac_pkey"]).ToList(),
                    Codigos_Vales = dtVales.Rows.Cast<System.Data.DataRow>().Select(r => r["buac_code"].ToString()).ToList(),
                    Filial = ds.Tables[2].Rows[0]["site_code"].ToString().Trim(),
                    Filiais = dtVales.Rows.Cast<System.Data.DataRow>().Select(r => r["buac_site"].ToString().Trim())
                                               .Distinct()
                                               .OrderBy(x => x, System.StringComparer.Ordinal)
                                               .ToList(),
                    Cliente = drPrimeiro["buac_cust_fkey"].ToString(),
                    Cliente_Nome = drPrimeiro["cust_desc"].ToString(),
                    Tipo_Movimento_Codigo = drPrimeiro["moty_code"].ToString(),
                    Gera_Duplicata = System.Convert.ToBoolean(drPrimeiro["moty_gera_dupl"]),
                    Controle_Caixa = System.Convert.ToBoolean(ds.Tables[5].Rows[0]["Possui_Caixa"]),
                    Observacao = _Observacao_Vales(dtVales)
                };

                foreach (System.Data.DataRow r in dtItens.Rows)
                {
                    fd.Itens.Add(_Item_Vale(r));
                }

                foreach (System.Data.DataRow r in ds.Tables[4].Rows)
                {
                    fd.Series.Add(new Fechamento_Vale_Serie
                    {
                        ID = r["seri_pkey"].ToString(),
                        Nome = r["seri_name"].ToString(),
                        Modelo = r["seri_modelo"].ToString(),
                        Padrao = System.Convert.ToBoolean(r["seri_default"])
                    });
                }

                foreach (System.Data.DataRow r in ds.Tables[6].Rows)
                {
                    fd.Tipos_Pagamento.Add(new Fechamento_Vale_Tipo_Pagamento
                    {
                        ID = r["acpa_pkey"].ToString(),
                        Nome = r["acpa_nome"].ToString(),
                        Uso = System.Convert.ToInt32(r["acpa_tipo_uso"]),
                        Permitido = System.Convert.ToBoolean(r["Permitido"])
                    });
                }

                // A payment condition is suggested only when every voucher has the same non-empty
                // tall_fkey and the first row's tall_existe flag is 1. Mixed or missing conditions
                // leave the suggestion unset.
                var condicoes = dtVales.Rows.Cast<System.Data.DataRow>()
                                             .Select(r => r["buac_tall_fkey"].ToString())
                                             .Distinct()
                                             .ToList();

                if (condicoes.Count == 1 &&
                    condicoes[0] != string.Empty &&
                    System.Convert.ToInt32(drPrimeiro["tall_existe"]) == 1)
                {
                    fd.Condicao_Sugerida_ID = condicoes[0];
                }

                // Suggested installments and merge conflicts are computed before the empty-items
                // check. Both run even when the load ends with the "no pending items" message.
                fd.Parcelas_Sugeridas = _Parcelas_Comuns(dtVales, ds.Tables[3]);
                fd.Conflitos_Juntar = _Conflitos_Juntar(fd.Itens);

                // Vouchers with no pending items are rejected only after fd is fully built, and
                // dados stays null in that case.
                if (fd.Itens.Count == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os vales selecionados não têm itens pendentes para faturar.");
                }

                dados = fd;
                return null;
            }
            catch (System.Exception ex)
            {
                dados = null;
                return ex;
            }
        }

        /// <summary>
        /// Carrega os vales e valida cliente, tipo de movimento e filial.
        /// </summary>
        private System.Exception _Carregar_Vales(System.Collections.Generic.List<System.Guid> vales,
                                                 string sFilial,
                                                 out System.Data.DataSet ds)
        {
            ds = null;

            // A null or empty list is rejected before any database call.
            if (vales == null || vales.Count == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Nenhum vale foi marcado para faturar.");
            }

            var iVales = new System.Text.StringBuilder();

            // Voucher keys are sent as <v> elements. Distinct drops repeated GUIDs from the XML.
            foreach (System.Guid gVale in vales.Distinct())
            {
                iVales.Append("<v>").Append(gVale.ToString()).Append("</v>");
            }

            var spVales = new CALTARIX.Stored_Procedure("sp_Negocios_Faturamento_Vale_Fechamento_Carregar");

            spVales.Adicionar_Parametro("@Vales", System.Data.SqlDbType.Xml, iVales.ToString(), false);
            spVales.Adicionar_Parametro("@Nome_Estacao", System.Data.SqlDbType.VarChar, _Nome_Estacao(), false);

            // A null branch is treated as empty. Empty is sent as DBNull, and other values are
            // trimmed before they are sent and compared.
            sFilial = (sFilial ?? string.Empty).Trim();

            spVales.Adicionar_Parametro("@Filial",
                                        System.Data.SqlDbType.Char,
                                        sFilial == string.Empty ? (object)System.DBNull.Value : sFilial,
                                        false);

            myConexao.Carregar_Stored_Procedure(spVales, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            ds = spVales.Retorno_DataSet;

            // Fewer than seven tables is reported as a load failure. Carregar_Fechamento indexes
            // up to Tables[6].
            if (ds == null || ds.Tables.Count < 7)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os dados dos vales não foram carregados. Atualize a lista e tente de novo.");
            }

            System.Data.DataTable dtVales = ds.Tables[0];

            // The row count is compared with the number of distinct requested vouchers. For
            // example, 3 GUIDs with one repeated expect 2 rows, and fewer rows means a voucher was
            // not found.
            if (dtVales.Rows.Count != vales.Distinct().Count())
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Algum vale selecionado não foi localizado. Ele pode ter sido excluído por outro usuário. Atualize a lista e tente de novo.");
            }

            var cabecalhos = dtVales.Rows.Cast<System.Data.DataRow>().ToList();

            if (cabecalhos.Select(r => r["buac_cust_fkey"].ToString()).Distinct().Count() > 1)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os vales selecionados não pertencem ao mesmo cliente e não podem ir para a mesma nota.");
            }

            if (cabecalhos.Select(r => r["buac_moty_fkey"].ToString()).Distinct().Count() > 1)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Os vales selecionados não possuem o mesmo tipo de movimento e não podem ir para a mesma nota.");
            }

            // A chosen branch must match the trimmed buac_site of at least one voucher. It does
            // not have to match all of them.
            if (sFilial != string.Empty && !cabecalhos.Any(r => r["buac_site"].ToString().Trim() == sFilial))
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A filial " + sFilial +
                                                                        " não é de nenhum dos vales selecionados. Escolha uma das filiais dos vales.");
            }

            // Customer and movement existence are read from the first row only. The equality
            // checks above make that row representative.
            System.Data.DataRow drPrimeiro = cabecalhos[0];

            if (System.Convert.ToInt32(drPrimeiro["Cliente_Existe"]) == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O cliente " + drPrimeiro["buac_cust_fkey"].ToString() +
                                                                        " dos vales não está cadastrado.");
            }

            if (System.Convert.ToInt32(drPrimeiro["Movimento_Existe"]) == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O tipo de movimento " + drPrimeiro["buac_moty_fkey"].ToString() +
                                                                        " dos vales não está cadastrado.");
            }

            // The branch row in table 2 must exist. Its site_existe flag decides whether the
            // branch resolved by the procedure is registered.
            if (System.Convert.ToInt32(ds.Tables[2].Rows[0]["site_existe"]) == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A filial " + ds.Tables[2].Rows[0]["site_code"].ToString().Trim() +
                                                                        " dos vales não está cadastrada.");
            }

            return null;
        }

        /// <summary>Monta o item do fechamento a partir da linha do vale.</summary>
        private static Fechamento_Vale_Item _Item_Vale(System.Data.DataRow r)
        {
            return new Fechamento_Vale_Item
            {
                Item_Vale_ID = (System.Guid)r["buai_pkey"],
                Vale_ID = (System.Guid)r["buac_pkey"],
                Vale = r["buac_code"].ToString(),
                Produto = r["prod_pkey"].ToString(),
                Codigo = r["Codigo"].ToString(),
                Descricao = r["Descricao"].ToString(),
                Unidade = r["Unidade"].ToString(),
                Unitario = System.Convert.ToDecimal(r["Unitario"]),
                Quantidade = System.Convert.ToDecimal(r["Quantidade"]),
                Faturado = System.Convert.ToDecimal(r["Faturado"]),
                Cancelado = System.Convert.ToDecimal(r["Cancelado"]),
                Pendente = System.Convert.ToDecimal(r["Pendente"]),
                Faturar = System.Convert.ToDecimal(r["Pendente"])
            };
        }

        #endregion
    }
}
