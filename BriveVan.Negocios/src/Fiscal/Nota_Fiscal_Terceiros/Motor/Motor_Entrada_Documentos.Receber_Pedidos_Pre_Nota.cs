/*
 * Builds incoming third-party invoice entries from purchase-order items or from a stored
 * pre-invoice, and checks stock movement after a save. Receber_Pedidos validates each chosen order
 * item against the database, turns it into an entry item through Montar_Item_Pedido, and takes
 * header defaults from the first order. Sugerir_Cobranca_XML makes a lighter pass over the order
 * keys found in the XML to suggest billing fields. Montar_Por_Pre_Nota maps a multi-table result
 * set onto a complete entry. The public methods open their own connection when none is passed and
 * close only that one; validation failures come back as returned exceptions instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using CALTARIX;
using CALTARIX.Exceptions;
using static System.Linq.Enumerable;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public static partial class Motor_Entrada_Documentos
    {
        /// <summary>
        /// Reads the "Ultimo" column of the first row returned for this mode, sigla and branch
        /// suffix, sending null strings as empty. Only in Estoque mode is the result raised to a
        /// floor of 10000000: a stored 42 returns 10000000, while 10000005 is returned as is. Other
        /// modes return the stored value unchanged. The procedure must return at least one row, or
        /// Rows[0] throws.
        /// </summary>
        private static long Ultimo_Numero_Lote(int iModo, string sSigla, string sSufixo_Filial, ConexaoSqlClient objConexao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Lote_Ultimo_Numero");
            objProcedure.Adicionar_Parametro("@Modo", System.Data.SqlDbType.TinyInt, iModo, false);
            objProcedure.Adicionar_Parametro("@Sigla", System.Data.SqlDbType.VarChar, sSigla ?? string.Empty, false);
            objProcedure.Adicionar_Parametro("@Sufixo_Filial", System.Data.SqlDbType.VarChar, sSufixo_Filial ?? string.Empty, false);
            objConexao.Carregar_Stored_Procedure(objProcedure);

            long iUltimo = Convert.ToInt64(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["Ultimo"]);
            return iModo == (int)Entrada_Documento.eSistema.Estoque && iUltimo < 10000000 ? 10000000 : iUltimo;
        }

        /// <summary>
        /// Asks the database for divergences on the invoice's key. An empty result means the check
        /// passed and the method returns quietly. Any row means stock was not moved for that
        /// product, and unlike the public methods this one throws instead of returning the error.
        /// </summary>
        private static void Conferir_Recebimento(clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Conferir_Recebimento");
            objProcedure.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, objNota.Pkey, false);
            objConexao.Carregar_Stored_Procedure(objProcedure);

            DataTable objDivergencias = objProcedure.Retorno_DataSet.Tables[0];
            if (objDivergencias.Rows.Count == 0)
            {
                return;
            }

            // Joins the bar codes of every divergent row into one list, so rows "A1" and "B2" give
            // "A1, B2" in the message.
            string sProdutos = string.Join(", ", objDivergencias.Rows.Cast<DataRow>().Select((DataRow r) => r["prod_bar__code"].ToString()));
            throw new MensagemInformativa_Exception($"A nota não foi gravada: o estoque não foi movimentado para {sProdutos}. Nada foi gravado. Tente de novo e, se repetir, avise o suporte.");
        }

        /// <summary>
        /// Prepara o agrupamento dos itens escolhidos em pedidos de compra para preencher a tela de digitação.
        /// </summary>
        /// <param name="listItens_Pedido">Itens dos pedidos escolhidos na segunda grade do lote.</param>
        public static Exception Receber_Pedidos(List<Entrada_Documento_Item_Pedido> listItens_Pedido, string sFilial, Entrada_Documento.eEmitente Emitente_Tipo, string sEmitente_Pkey, out Entrada_Documento_Pedido_Recebido objRecebido, ConexaoSqlClient objConexao = null)
        {
            // Cleared first so that every early return leaves the out value null.
            objRecebido = null;
            if (listItens_Pedido == null || listItens_Pedido.Count == 0)
            {
                return new MensagemInformativa_Exception("Escolha ao menos um item de pedido de compra para receber.");
            }
            // Both input checks run before any connection is opened, so rejected calls make no
            // database access.
            if (Emitente_Tipo != Entrada_Documento.eEmitente.Fornecedor)
            {
                return new MensagemInformativa_Exception("O Receber Pedido só está disponível para emitente fornecedor.");
            }

            // Records whether this method created the connection. The finally block closes only a
            // connection created here, so a connection supplied by the caller stays open for
            // further calls.
            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                Entrada_Documento_Pedido_Recebido objRetorno = new Entrada_Documento_Pedido_Recebido();
                List<string> listPedidos = new List<string>();
                List<string> listAlmoxarifados = new List<string>();
                // Empty means no order row has been accepted yet; the first accepted row sets the
                // header defaults further down.
                string sPrimeiro_Pedido = string.Empty;

                foreach (Entrada_Documento_Item_Pedido objPedido_Item in listItens_Pedido)
                {
                    Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Pedido_Item");
                    // A null key is sent as an empty string. The procedure then finds no row, and
                    // the "not found" message below is returned.
                    objProcedure.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, (objPedido_Item.Pedido_Item_Pkey ?? string.Empty).Trim(), false);
                    objConexao.Carregar_Stored_Procedure(objProcedure);
                    if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        // Returns on the first failing item and discards the items already built;
                        // objRecebido stays null. Nothing is written, so an early return needs no
                        // undo.
                        return new MensagemInformativa_Exception("Item de pedido de compra " + objPedido_Item.Pedido_Item_Pkey + " não encontrado.");
                    }

                    DataRow drPedido = objProcedure.Retorno_DataSet.Tables[0].Rows[0];
                    string sPedido = drPedido["buyo_docu_numb"].ToString();
                    string sProduto = drPedido["buoi_prod_fkey"].ToString();

                    // The approval flag must be exactly 1; any other value, including 0, rejects
                    // the whole selection.
                    if (Convert.ToInt32(drPedido["buyo_aprovacao"]) != 1)
                    {
                        return new MensagemInformativa_Exception("O pedido de compra " + sPedido + " não está aprovado e não pode ser recebido.");
                    }
                    if (objPedido_Item.Quantidade <= 0)
                    {
                        return new MensagemInformativa_Exception("A quantidade a receber do produto " + sProduto + " no pedido " + sPedido + " precisa ser maior que zero.");
                    }

                    decimal dPendente = Convert.ToDecimal(drPedido["Pendente"]);
                    // The quantity must be greater than zero and at most the pending amount. With
                    // 10 pending, 10 is accepted and 10.5 is rejected, and both numbers are shown
                    // with four decimals.
                    if (objPedido_Item.Quantidade > dPendente)
                    {
                        return new MensagemInformativa_Exception($"A quantidade a receber do produto {sProduto} no pedido {sPedido} ({objPedido_Item.Quantidade:N4}) passa do pendente ({dPendente:N4}).");
                    }

                    // Warehouse, cash-flow account, payment condition and wallet come only from
                    // the first item's order. Later orders never override them, even when their
                    // values differ.
                    if (sPrimeiro_Pedido == string.Empty)
                    {
                        sPrimeiro_Pedido = drPedido["buyo_pkey"].ToString().Trim();
                        objRetorno.Almoxarifado_Pkey = drPedido["buyo_almx_fkey"] == DBNull.Value ? string.Empty : drPedido["buyo_almx_fkey"].ToString();
                        objRetorno.Conta_Fluxo_Caixa_ID = drPedido["buyo_cafl_fkey"].ToString();
                        objRetorno.Condicao_Pagamento_ID = drPedido["buyo_tall_fkey"].ToString();
                        objRetorno.Carteira_ID = drPedido["buyo_acpo_fkey"].ToString();
                    }
                    // Keeps distinct order numbers in first-seen order. They are used only for the
                    // optional title observation.
                    if (!listPedidos.Contains(sPedido))
                    {
                        listPedidos.Add(sPedido);
                    }

                    // A null warehouse becomes an empty string and counts as a value of its own.
                    // An order without a warehouse mixed with one that has a warehouse is
                    // therefore rejected below.
                    string sAlmoxarifado = drPedido["buyo_almx_fkey"] == DBNull.Value ? string.Empty : drPedido["buyo_almx_fkey"].ToString();
                    if (!listAlmoxarifados.Contains(sAlmoxarifado))
                    {
                        listAlmoxarifados.Add(sAlmoxarifado);
                    }

                    // Montar_Item_Pedido throws when the item suggestion fails. With no catch
                    // here, that exception leaves the method, and the finally block still closes
                    // an owned connection.
                    objRetorno.Itens.Add(Montar_Item_Pedido(drPedido, objPedido_Item, sFilial, Emitente_Tipo, sEmitente_Pkey, objConexao));
                    // Adds one movement-type name per item, duplicates included, so this list runs
                    // parallel to Itens.
                    objRetorno.Tipos_Movimento_Nome.Add(drPedido["moty_desc"].ToString());
                }

                // Checked only after the loop, so every item has already been queried and built
                // before a mixed-warehouse selection is refused.
                if (listAlmoxarifados.Count > 1)
                {
                    return new MensagemInformativa_Exception("Os pedidos escolhidos pertencem a almoxarifados diferentes, portanto, não podem ser recebidos na mesma nota fiscal.");
                }

                // Renumbers sequences 1..n in the order the items were passed in.
                for (int i = 0; i < objRetorno.Itens.Count; i++)
                {
                    objRetorno.Itens[i].Sequencia = i + 1;
                }

                // The cost-center split comes from the first order only, even when several orders
                // are involved.
                objRetorno.Centros_Custo_Rateio = Pegar_Centros_Custo_Pedido(sPrimeiro_Pedido, objConexao);
                // The parameter defaults to "0", and only a trimmed value of "1" enables the text.
                // Orders "100" and "205" give "PEDIDOS DE COMPRA ENVOLVIDOS: 100, 205".
                if (clsParametro.Pegar(objConexao, "ERP_FIIN_TOPA_MEMO_PC", "0").Valor.Trim() == "1")
                {
                    objRetorno.Observacao_Titulos = "PEDIDOS DE COMPRA ENVOLVIDOS: " + string.Join(", ", listPedidos);
                }

                objRecebido = objRetorno;
                return null;
            }
            finally
            {
                // Closes only when the connection is still open and was created by this call.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Sugestões de cobrança a partir dos pedidos de compra
        /// que aparecem no XML.
        /// </summary>
        public static Exception Sugerir_Cobranca_XML(Entrada_Documento_XML objXML, out Entrada_Documento_Pedido_Recebido objSugestao, ConexaoSqlClient objConexao = null)
        {
            // A null XML returns no error and no suggestion. Unlike Receber_Pedidos, there is
            // nothing here for the caller to treat as a failure.
            objSugestao = null;
            if (objXML == null)
            {
                return null;
            }

            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                Entrada_Documento_Pedido_Recebido objRetorno = new Entrada_Documento_Pedido_Recebido();
                List<string> listPedidos = new List<string>();
                string sPrimeiro_Pedido = string.Empty;

                // Flattens the order links of all XML items, trims them, drops empty keys and
                // removes duplicates case-insensitively. An order item referenced on two lines is
                // looked up once. The query is evaluated lazily by the loop.
                IEnumerable<string> listPedidos_Pkey = objXML.Itens.SelectMany((Entrada_Documento_XML_Item objItem) => objItem.Pedidos).Select((Entrada_Documento_Item_Pedido objPedido) => (objPedido.Pedido_Item_Pkey ?? string.Empty).Trim()).Where((string sPedido) => sPedido != string.Empty).Distinct(StringComparer.OrdinalIgnoreCase);
                foreach (string sPedido_Item_Pkey in listPedidos_Pkey)
                {
                    Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Pedido_Item");
                    objProcedure.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, sPedido_Item_Pkey, false);
                    objConexao.Carregar_Stored_Procedure(objProcedure);
                    if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        // An order item that is not found is skipped silently. No approval or
                        // quantity checks are done here, because the result is only a suggestion.
                        continue;
                    }

                    DataRow drPedido = objProcedure.Retorno_DataSet.Tables[0].Rows[0];
                    // Only the first order found sets the cash-flow account and wallet, trimmed.
                    // The payment condition and warehouse are not suggested here.
                    if (sPrimeiro_Pedido == string.Empty)
                    {
                        sPrimeiro_Pedido = drPedido["buyo_pkey"].ToString().Trim();
                        objRetorno.Conta_Fluxo_Caixa_ID = drPedido["buyo_cafl_fkey"].ToString().Trim();
                        objRetorno.Carteira_ID = drPedido["buyo_acpo_fkey"].ToString().Trim();
                    }
                    string sPedido = drPedido["buyo_docu_numb"].ToString().Trim();
                    if (!listPedidos.Contains(sPedido))
                    {
                        listPedidos.Add(sPedido);
                    }
                }

                // The cost centers and the observation are looked up only when at least one order
                // row was found.
                if (sPrimeiro_Pedido != string.Empty)
                {
                    objRetorno.Centros_Custo_Rateio = Pegar_Centros_Custo_Pedido(sPrimeiro_Pedido, objConexao);
                    if (clsParametro.Pegar(objConexao, "ERP_FIIN_TOPA_MEMO_PC", "0").Valor.Trim() == "1")
                    {
                        objRetorno.Observacao_Titulos = "PEDIDOS DE COMPRA ENVOLVIDOS: " + string.Join(", ", listPedidos);
                    }
                }

                // Falls back to the pre-invoice's cash-flow account when the orders gave none and
                // the XML carries a positive pre-invoice ID. If Carregar returns false, the field
                // is left as it was.
                if (string.IsNullOrWhiteSpace(objRetorno.Conta_Fluxo_Caixa_ID) && objXML.Pre_Nota_ID > 0)
                {
                    clsPre_DFe_NFe objPre_NFe = new clsPre_DFe_NFe(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = objXML.Pre_Nota_ID.ToString() };
                    if (objPre_NFe.Carregar())
                    {
                        objRetorno.Conta_Fluxo_Caixa_ID = (objPre_NFe.Conta_Fluxo_Caixa?.ID ?? string.Empty).Trim();
                    }
                }

                // objSugestao stays null when all four checks find empty values. The caller then
                // gets null both for a missing XML and for a result with nothing filled.
                if (objRetorno.Conta_Fluxo_Caixa_ID != string.Empty || objRetorno.Carteira_ID != string.Empty || objRetorno.Centros_Custo_Rateio.Count > 0 || objRetorno.Observacao_Titulos != string.Empty)
                {
                    objSugestao = objRetorno;
                }
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds one entry item from an order row and the quantity chosen to receive. It takes the
        /// order's final unit price, ICMS rate and reduction, the IPI rate and the unit net weight.
        /// It then links the item back to the order item and applies CFOP and CST suggestions for
        /// the product and movement type.
        /// </summary>
        private static Entrada_Documento_Item Montar_Item_Pedido(DataRow dr, Entrada_Documento_Item_Pedido objPedido_Item, string sFilial, Entrada_Documento.eEmitente Emitente_Tipo, string sEmitente_Pkey, ConexaoSqlClient objConexao)
        {
            decimal dQuantidade = objPedido_Item.Quantidade;
            decimal dQuantidade_Total = Convert.ToDecimal(dr["buoi_qty"]);
            decimal dICMS_Percentual = Convert.ToDecimal(dr["buoi_tax1_rate"]);

            Entrada_Documento_Item objItem = new Entrada_Documento_Item
            {
                Produto_Pkey = dr["buoi_prod_fkey"].ToString(),
                Quantidade = dQuantidade,
                Unitario = Convert.ToDecimal(dr["buoi_unit_pric_final"]),
                Tipo_Movimento_Pkey = dr["buyo_moty_fkey"].ToString(),
                ICMS_Reducao_Base = Convert.ToDecimal(dr["buoi_tax1_redu"]),
                Peso_Liquido_Unitario = Convert.ToDecimal(dr["buoi_peso_liquido_unitario"])
            };
            objItem.ICMS.Aliquota = dICMS_Percentual;
            objItem.IPI.Aliquota = Convert.ToDecimal(dr["buoi_tax2_valu"]);
            if (dQuantidade_Total > 0)
            {
                // Prorates the order's ST value by the received share. ST 30.00 on 10 ordered,
                // receiving 4, gives 30 / 10 * 4 = 12.00. A zero ordered quantity leaves the ST
                // value unset instead of dividing by zero.
                objItem.ICMS_ST.Valor = Math.Round(Convert.ToDecimal(dr["buoi_icms_valor_subst_trib"]) / dQuantidade_Total * dQuantidade, 2);
            }
            if (Convert.ToBoolean(dr["moty_calc_dif_icms"]))
            {
                // Only for movement types with the flag set: the product's default rate minus the
                // order rate, floored at zero. 18 − 12 gives 6, and 7 − 12 gives 0.
                objItem.Diferenca_ICMS_Percentual = Math.Max(0, Convert.ToDecimal(dr["prod_defa_tax1"]) - dICMS_Percentual);
            }
            // Links the item to its order item with the received quantity, not the ordered one.
            objItem.Pedidos.Add(new Entrada_Documento_Item_Pedido
            {
                Pedido_Item_Pkey = dr["buoi_pkey"].ToString().Trim(),
                Quantidade = dQuantidade
            });
            Exception ex = Sugerir_Item(objItem.Produto_Pkey, objItem.Tipo_Movimento_Pkey, sFilial, Emitente_Tipo, sEmitente_Pkey, out Entrada_Documento_Item_Sugestao objSugestao, objConexao);
            // A suggestion failure is thrown, which aborts Receber_Pedidos entirely.
            if (ex != null) throw ex;
            // A found suggestion overwrites CFOP and all CST fields. A null suggestion leaves them
            // as the item was created.
            if (objSugestao != null)
            {
                objItem.CFOP = objSugestao.CFOP; objItem.CST_ICMS_Origem = objSugestao.CST_ICMS_Origem; objItem.CST_ICMS = objSugestao.CST_ICMS;
                objItem.CST_IPI = objSugestao.CST_IPI; objItem.CST_PIS = objSugestao.CST_PIS; objItem.CST_COFINS = objSugestao.CST_COFINS;
            }
            return objItem;
        }

        /// <summary>
        /// A blank order key returns an empty list without calling the database. Each row's cost
        /// center is loaded by ID, and rows whose Carregar returns false are dropped silently. The
        /// returned percentages then cover only the centers that loaded.
        /// </summary>
        private static List<clsCentro_Custo_Receita_Rateio> Pegar_Centros_Custo_Pedido(string sPedido_Pkey, ConexaoSqlClient objConexao)
        {
            List<clsCentro_Custo_Receita_Rateio> listRetorno = new List<clsCentro_Custo_Receita_Rateio>();
            if (string.IsNullOrWhiteSpace(sPedido_Pkey)) return listRetorno;

            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Pedido_Centros_Custo");
            objProcedure.Adicionar_Parametro("@buyo_pkey", SqlDbType.Char, sPedido_Pkey.Trim(), false);
            objConexao.Carregar_Stored_Procedure(objProcedure);
            foreach (DataRow dr in objProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    ID = dr["borc_acco_fkey"].ToString()
                };
                if (objCentro.Carregar())
                {
                    listRetorno.Add(new clsCentro_Custo_Receita_Rateio { Centro_Custo_Receita = objCentro, Percentual_Rateio = Convert.ToDecimal(dr["borc_percent"]) });
                }
            }
            return listRetorno;
        }

        /// <summary>
        /// Monta a entrada inteira a partir da pré-nota já carregada: cabeçalho, itens,
        /// duplicatas, rateio, informações complementares e referências.
        /// </summary>
        public static Exception Montar_Por_Pre_Nota(int iPre_Nota_ID, DateTime dData_Entrada, string sAlmoxarifado_Pkey, out Entrada_Documento objEntrada, ConexaoSqlClient objConexao = null)
        {
            // Cleared first so that every return path other than the final one leaves the out
            // value null.
            objEntrada = null;
            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // The procedure's result sets are read by position: 0 header, 1 items, 2
                // installments, 3 cost centers, 4 complementary info, 5 references and 6
                // multi-order links. Their order must match these indexes.
                Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Pre_Nota_Montar");
                objProcedure.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, iPre_Nota_ID, false);
                objConexao.Carregar_Stored_Procedure(objProcedure);
                DataSet objRetorno = objProcedure.Retorno_DataSet;

                // An empty header table means the pre-invoice ID does not exist, and the other
                // tables are not read.
                if (objRetorno.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception($"A pré-nota {iPre_Nota_ID} não foi encontrada.");
                }

                DataRow drCab = objRetorno.Tables[0].Rows[0];
                // The emitter is a client only when the supplier key is null and the customer key
                // is present. Every other case, including both keys null, is treated as a
                // supplier; the key then becomes an empty string because DBNull converts to "".
                bool bEmitente_Cliente = drCab["dist_pkey"] == DBNull.Value && drCab["cust_pkey"] != DBNull.Value;

                // The warehouse comes from the parameter, not the pre-invoice. Automatic
                // apportionment is off and freight is marked as shown on the invoice. A null issue
                // date becomes DateTime.MinValue.
                Entrada_Documento objEntrada_Documento = new Entrada_Documento
                {
                    Origem = Entrada_Documento.eOrigem.Pre_Nota,
                    Pre_Nota_ID = iPre_Nota_ID,
                    Filial = drCab["site"].ToString(),
                    Modelo = cntModelo_NFe,
                    Serie = drCab["serie"].ToString(),
                    Numero = Normalizar_Numero(drCab["numero"].ToString()),
                    Data_Emissao = drCab["emissao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drCab["emissao"]),
                    Data_Entrada = dData_Entrada,
                    Emitente_Tipo = bEmitente_Cliente ? Entrada_Documento.eEmitente.Cliente : Entrada_Documento.eEmitente.Fornecedor,
                    Emitente_Pkey = (bEmitente_Cliente ? drCab["cust_pkey"] : drCab["dist_pkey"]).ToString().Trim(),
                    Almoxarifado_Pkey = (sAlmoxarifado_Pkey ?? string.Empty).Trim(),
                    Observacoes = drCab["observacoes"].ToString(),
                    Chave_Acesso = drCab["chave"].ToString(),
                    Protocolo = drCab["protocolo"].ToString(),
                    Frete = Convert.ToDecimal(drCab["vFrete"]),
                    Seguro = Convert.ToDecimal(drCab["vSeg"]),
                    Despesas = Convert.ToDecimal(drCab["vOutro"]),
                    Desconto = Convert.ToDecimal(drCab["vDesc"]),
                    Ratear_Automatico = false,
                    Frete_Destacado_na_Nota = true,
                    Fiscal_Validado = Convert.ToBoolean(drCab["validado"]),
                    Conta_Fluxo_Caixa_ID = drCab["cafl_pkey"] == DBNull.Value ? string.Empty : drCab["cafl_pkey"].ToString().Trim(),
                    Projeto_ID = drCab["proj_id"] == DBNull.Value ? string.Empty : drCab["proj_id"].ToString().Trim(),
                    Total_Nota_XML = Convert.ToDecimal(drCab["vNF"])
                };

                // Origens múltiplas: uma linha do XML pode carregar mais de um pedido. O índice
                // por pdnfe_det_id casa cada grupo de pedidos com a linha certa sem depender
                // de ordem. Linha sem entrada neste dicionário usa o pedido da própria linha.
                Dictionary<int, List<Entrada_Documento_Item_Pedido>> dicPedidos_por_Item = objRetorno.Tables[6].Rows.Cast<DataRow>().GroupBy((DataRow r) => Convert.ToInt32(r["pdnfe_det_id"])).ToDictionary((IGrouping<int, DataRow> g) => g.Key, (IGrouping<int, DataRow> g) => g.Select((DataRow r) => new Entrada_Documento_Item_Pedido
                {
                    Pedido_Item_Pkey = r["buoi_pkey"].ToString().Trim(),
                    Quantidade = Convert.ToDecimal(r["quantidade"])
                }).ToList());

                // Numbers items from 1 in the row order of table 1, counting every row.
                int iSequencia = 1;
                foreach (DataRow dr in objRetorno.Tables[1].Rows)
                {
                    string sProduto_Pkey = dr["prod_pkey"] == DBNull.Value ? string.Empty : dr["prod_pkey"].ToString().Trim();
                    string sTipo_Movimento_Pkey = dr["moty_pkey"] == DBNull.Value ? string.Empty : dr["moty_pkey"].ToString().Trim();
                    // The XML quantity is converted with the row's factor before it is used for
                    // the unit price and for order links.
                    decimal dQuantidade = De_Para_Produto_Emitente.Converter_Quantidade(Convert.ToDecimal(dr["qCom"]), Convert.ToDecimal(dr["Fator"]));
                    // Book values are used only when the row has a book and the header is fiscally
                    // validated.
                    bool bUsar_Livro = Convert.ToBoolean(dr["tem_livro"]) && objEntrada_Documento.Fiscal_Validado;

                    // Unit price is vProd divided by the converted quantity, rounded to 10
                    // decimals: 100 over 3 gives 33.3333333333. A zero quantity gives 0 instead of
                    // dividing. An FCI that does not parse becomes Guid.Empty.
                    Entrada_Documento_Item objItem = new Entrada_Documento_Item
                    {
                        Sequencia = iSequencia++,
                        Produto_Pkey = sProduto_Pkey,
                        Tipo_Movimento_Pkey = sTipo_Movimento_Pkey,
                        Quantidade = dQuantidade,
                        Unitario = dQuantidade == 0 ? 0 : Math.Round(Convert.ToDecimal(dr["vProd"]) / dQuantidade, 10),
                        CFOP = dr["CFOP"].ToString(),
                        CST_ICMS_Origem = dr["ICMS_Origem"].ToString(),
                        ICMS_Reducao_Base = Convert.ToDecimal(dr["ICMS_Reducao"]),
                        ICMS = Imposto(dr, "ICMS_Base", "ICMS_Aliquota", "ICMS_Valor"),
                        ICMS_ST = new Entrada_Documento_Imposto { Base = Convert.ToDecimal(dr["ST_Base"]), Valor = Convert.ToDecimal(dr["ST_Valor"]) },
                        ICMS_ST_IVA = Convert.ToDecimal(dr["ST_IVA"]),
                        IPI = Imposto(dr, "IPI_Base", "IPI_Aliquota", "IPI_Valor"),
                        PIS = Imposto(dr, "PIS_Base", "PIS_Aliquota", "PIS_Valor"),
                        COFINS = Imposto(dr, "COFINS_Base", "COFINS_Aliquota", "COFINS_Valor"),
                        Frete_Rateado = Convert.ToDecimal(dr["vFrete"]),
                        Seguro_Rateado = Convert.ToDecimal(dr["vSeg"]),
                        Despesas_Rateado = Convert.ToDecimal(dr["vOutro"]),
                        Desconto_Rateado = Convert.ToDecimal(dr["vDesc"]),
                        FCI = Guid.TryParse(dr["nFCI"].ToString(), out Guid sFCI) ? sFCI : Guid.Empty,
                        Pre_Nota_Item_ID = Convert.ToInt32(dr["pdnfe_det_id"]),
                        Tipo_Movimento_Sufixo_ID = dr["mttsf_id"] == DBNull.Value ? string.Empty : dr["mttsf_id"].ToString(),
                    };

                    // A suggestion error aborts the whole build and is returned. A null suggestion
                    // is replaced by an empty one, so the field reads below never see null.
                    Exception exSugestao = Sugerir_Item(sProduto_Pkey, sTipo_Movimento_Pkey, objEntrada_Documento.Filial, objEntrada_Documento.Emitente_Tipo, objEntrada_Documento.Emitente_Pkey, out var objSugestao, objConexao);
                    if (exSugestao != null)
                    {
                        return exSugestao;
                    }
                    if (objSugestao == null)
                    {
                        objSugestao = new Entrada_Documento_Item_Sugestao();
                    }

                    // The book CST is offered first and the suggestion second. Without book use,
                    // the first argument is an empty string.
                    objItem.CST_ICMS = Primeiro(bUsar_Livro ? dr["Livro_ICMS_CST"].ToString() : string.Empty, objSugestao.CST_ICMS);
                    objItem.CST_IPI = Primeiro(bUsar_Livro ? dr["Livro_IPI_CST"].ToString() : string.Empty, objSugestao.CST_IPI);
                    objItem.CST_PIS = Primeiro(bUsar_Livro ? dr["Livro_PIS_CST"].ToString() : string.Empty, objSugestao.CST_PIS);
                    objItem.CST_COFINS = Primeiro(bUsar_Livro ? dr["Livro_COFINS_CST"].ToString() : string.Empty, objSugestao.CST_COFINS);
                    // The XML origin and CFOP are kept; the suggestion fills only blanks. This is
                    // the reverse of Montar_Item_Pedido, where the suggestion overwrites.
                    if (string.IsNullOrWhiteSpace(objItem.CST_ICMS_Origem))
                    {
                        objItem.CST_ICMS_Origem = objSugestao.CST_ICMS_Origem;
                    }
                    if (string.IsNullOrWhiteSpace(objItem.CFOP))
                    {
                        objItem.CFOP = objSugestao.CFOP;
                    }

                    // With a book, the item is marked as manually adjusted and its credit taxes
                    // come from the book columns. Otherwise it is flagged as carrying the taxes
                    // from the XML.
                    if (bUsar_Livro)
                    {
                        objItem.Ajustado_Manualmente = true;
                        objItem.ICMS_Credito = Imposto(dr, "Livro_ICMS_Base", "Livro_ICMS_Aliquota", "Livro_ICMS_Valor");
                        objItem.IPI_Credito = Imposto(dr, "Livro_IPI_Base", "Livro_IPI_Aliquota", "Livro_IPI_Valor");
                        objItem.PIS_Credito = Imposto(dr, "Livro_PIS_Base", "Livro_PIS_Aliquota", "Livro_PIS_Valor");
                        objItem.COFINS_Credito = Imposto(dr, "Livro_COFINS_Base", "Livro_COFINS_Aliquota", "Livro_COFINS_Valor");
                    }
                    else
                    {
                        objItem.Impostos_do_XML = true;
                    }

                    // Pre_Nota_Item_ID was set just above, so .Value is safe here. A multi-order
                    // group for this line takes precedence. Otherwise the row's own order item is
                    // linked with the full converted quantity. With neither, Pedidos keeps the
                    // value it got when the item was created.
                    if (dicPedidos_por_Item.TryGetValue(objItem.Pre_Nota_Item_ID.Value, out List<Entrada_Documento_Item_Pedido> listPedidos))
                    {
                        objItem.Pedidos = listPedidos;
                    }
                    else if (dr["buoi_pkey"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["buoi_pkey"].ToString()))
                    {
                        objItem.Pedidos = new List<Entrada_Documento_Item_Pedido> { new Entrada_Documento_Item_Pedido
                        {
                            Pedido_Item_Pkey = dr["buoi_pkey"].ToString().Trim(),
                            Quantidade = dQuantidade
                        }};
                    }

                    objEntrada_Documento.Itens.Add(objItem);
                }

                // Every installment gets the same observation, taken from the header.
                string sObservacao_Pedido = drCab["obs_cobranca"].ToString();
                int iParcela = 1;
                // Installments are numbered from 1 in row order. A null due date becomes
                // DateTime.MinValue and a null payment type an empty string.
                foreach (DataRow dr in objRetorno.Tables[2].Rows)
                {
                    objEntrada_Documento.Duplicatas.Add(new Entrada_Documento_Duplicata
                    {
                        Parcela = iParcela++,
                        Vencimento = dr["vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["vencimento"]),
                        Valor = Convert.ToDecimal(dr["valor"]),
                        Observacao = sObservacao_Pedido,
                        Tipo_Pagamento = dr["tipo_pagamento"] == DBNull.Value ? string.Empty : dr["tipo_pagamento"].ToString().Trim()
                    });
                }

                // These cost centers carry a null session and only their ID; they are not loaded,
                // unlike those from Pegar_Centros_Custo_Pedido.
                foreach (DataRow dr in objRetorno.Tables[3].Rows)
                {
                    objEntrada_Documento.Centros_Custo_Rateio.Add(new clsCentro_Custo_Receita_Rateio
                    {
                        Centro_Custo_Receita = new clsCentro_Custo_Receita((clsSessao)null) { ID = dr["centro_custo"].ToString().Trim() },
                        Percentual_Rateio = Convert.ToDecimal(dr["percentual"])
                    });
                }

                foreach (DataRow dr in objRetorno.Tables[4].Rows)
                {
                    objEntrada_Documento.Informacoes_Complementares.Add(new Entrada_Documento_Informacao_Complementar
                    {
                        Informacao_ID = Convert.ToInt32(dr["infdf_id"]),
                        Complemento = dr["complemento"].ToString()
                    });
                }

                // A null key on either side of a reference becomes an empty string.
                foreach (DataRow dr in objRetorno.Tables[5].Rows)
                {
                    objEntrada_Documento.Referencias.Add(new Entrada_Documento_Referencia
                    {
                        Nota_Propria_Pkey = dr["fiou_pkey"] == DBNull.Value ? string.Empty : dr["fiou_pkey"].ToString().Trim(),
                        Nota_Terceiros_Pkey = dr["fiin_pkey"] == DBNull.Value ? string.Empty : dr["fiin_pkey"].ToString().Trim()
                    });
                }

                objEntrada = objEntrada_Documento;
                return null;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing column or a failed conversion, is returned
                // instead of thrown, and objEntrada stays null.
                return ex;
            }
            finally
            {
                // Closes only a connection this call opened, after either the return or the catch.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bFechar) objConexao.Fechar();
            }
        }
    }
}
