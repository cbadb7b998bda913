/*
 * Builds the item grid and footer totals for the note being entered, and handles the grid's item
 * actions for unit masks, sale price, average cost and weights. Tabela_Itens joins each in-memory
 * item from myItens with product registry rows, which _Produtos_Da_Grade fetches in one query, and
 * fills the tax columns from the item's Calculo. The mask methods find an item by Sequencia and
 * read or write its Mascara. The price methods share one Venda_Formacao_Preco, cached in
 * myFormacao under a branch and client key. The action methods report failure by returning an
 * Exception, with null meaning success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Negocios.DFe;
using BriveVan.Negocios.Fiscal;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NFP_Item_Mascara = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Mascara;

namespace BriveVan.Negocios.Faturamento
{
    /// <summary>
    /// Inclusão de nota fiscal própria de produto/serviço (grade e rodapé), totalizada pelo cálculo tributário.
    ///
    /// Cada item traz um Calculo_Tributario_Item, com ICMS, IPI, PIS, COFINS, ISSQN e IBS/CBS. Sem o cálculo carregado,
    /// o total dos produtos é a soma simples dos itens.
    /// </summary>
    public partial class Nota_Fiscal_Propria_Inclusao : BriveVan.Objetos.ClasseBaseConexao, Vendas.IVenda_Duplicatas_Edicao
    {
        /// <summary>
        /// Tabela da grade de itens da nota, com os valores do cálculo tributário de cada item.
        /// </summary>
        public DataTable Tabela_Itens()
        {
            // Every row below fills all of these columns. GridCol_Mascara_Pkey and
            // GridCol_Kardex_Pkey are always left as DBNull, because masks and stock entries here
            // exist only in memory.
            DataTable dt = new DataTable("Itens");
            // Shorthand so each column is declared with its name and type in one call.
            Action<string, Type> add = (sNome, tipo) => dt.Columns.Add(sNome, tipo);
            add("GridCol_Item", typeof(long));
            add("GridCol_Lotes", typeof(string));
            add("GridCol_Codigo", typeof(string));
            add("GridCol_Produto", typeof(string));
            add("GridCol_Quantidade", typeof(decimal));
            add("GridCol_Preco_Unitario", typeof(decimal));
            add("GridCol_Total", typeof(decimal));
            add("GridCol_CFOP", typeof(string));
            add("GridCol_Pedido_Cliente", typeof(string));
            add("GridCol_Item_Pedido_Cliente", typeof(string));
            add("GridCol_NCM", typeof(string));
            add("GridCol_CST_A", typeof(string));
            add("GridCol_CST_B", typeof(string));
            add("GridCol_CSOSN", typeof(string));
            add("GridCol_Aliquota_ICMS", typeof(decimal));
            add("GridCol_Reducao_ICMS", typeof(decimal));
            add("GridCol_Base_ICMS", typeof(decimal));
            add("GridCol_Valor_ICMS", typeof(decimal));
            add("GridCol_Aliquota_IPI", typeof(decimal));
            add("GridCol_Valor_IPI", typeof(decimal));
            add("GridCol_Aliquota_ISS", typeof(decimal));
            add("GridCol_Valor_ISS", typeof(decimal));
            add("GridCol_Aliquota_PIS", typeof(decimal));
            add("GridCol_Valor_PIS", typeof(decimal));
            add("GridCol_Aliquota_COFINS", typeof(decimal));
            add("GridCol_Valor_COFINS", typeof(decimal));
            add("GridCol_CST_IPI", typeof(string));
            add("GridCol_Enquadramento_IPI", typeof(string));
            add("GridCol_CST_PIS", typeof(string));
            add("GridCol_CST_COFINS", typeof(string));
            add("GridCol_Valor_Aduaneiro", typeof(decimal));
            add("GridCol_CST_IBSCBS", typeof(string));
            add("GridCol_cClassTrib", typeof(string));
            add("GridCol_Base_IBSCBS", typeof(decimal));
            add("GridCol_Aliquota_IBS_UF", typeof(decimal));
            add("GridCol_Valor_IBS_UF", typeof(decimal));
            add("GridCol_Aliquota_IBS_Municipio", typeof(decimal));
            add("GridCol_Valor_IBS_Municipio", typeof(decimal));
            add("GridCol_Aliquota_CBS", typeof(decimal));
            add("GridCol_Valor_CBS", typeof(decimal));
            add("GridCol_Base_Comissao", typeof(decimal));
            add("GridCol_Comissao_1", typeof(decimal));
            add("GridCol_Comissao_2", typeof(decimal));
            add("GridCol_Descricao_Tecnica", typeof(string));
            add("GridCol_Imprimir_Descricao_Tecnica", typeof(string));
            add("GridCol_Observacao", typeof(string));
            add("GridCol_Almoxarifado", typeof(string));
            add("GridCol_Inf_Adicional", typeof(string));
            add("GridCol_Categoria", typeof(string));
            add("GridCol_Mascara", typeof(bool));
            add("GridCol_Produto_Pkey", typeof(string));
            add("GridCol_Item_Pkey", typeof(string));
            add("GridCol_Mascara_Pkey", typeof(Guid));
            add("GridCol_Kardex_Pkey", typeof(int));

            // One registry query covers every product in the grid. An item whose product is
            // missing from the result gets an empty code, NCM and category.
            Dictionary<string, DataRow> produtos = _Produtos_Da_Grade();
            // Almoxarifado da nota.
            string sAlmoxarifado = (myContexto?.Almoxarifado_Descricao ?? string.Empty).Trim();

            // Rows follow Sequencia order whatever the order of myItens. OrderBy is stable, so
            // items with equal sequences keep their list order.
            foreach (Item_Nota item in myItens.OrderBy(i => i.Sequencia))
            {
                DataRow produto;
                // The key is trimmed the same way the dictionary keys are. On a miss, TryGetValue
                // leaves produto null, and the null checks below rely on that.
                produtos.TryGetValue((item.Produto ?? string.Empty).Trim(), out produto);
                Calculo_Tributario_Item cti = item.Calculo;
                DataRow r = dt.NewRow();
                r["GridCol_Item"] = (long) item.Sequencia;
                // Only the lot count is shown. For example, an item with 3 lots displays "Lotes
                // (3)".
                r["GridCol_Lotes"] = string.Format("Lotes ({0})", item.Lotes.Count);
                r["GridCol_Codigo"] = (produto == null) ? string.Empty : Convert.ToString(produto["codigo"]);
                // A non-blank description typed on the item wins over the registry description.
                r["GridCol_Produto"] = !string.IsNullOrWhiteSpace(item.Descricao) ? item.Descricao.Trim() : (produto == null ? string.Empty : Convert.ToString(produto["descricao"]));
                r["GridCol_Quantidade"] = item.Quantidade;
                r["GridCol_Preco_Unitario"] = item.Unitario;
                // Rounded to cents with ties away from zero, so 3 × 1.115 = 3.345 becomes 3.35.
                // Total_Produtos_Grade uses the same per-item rounding when no calculation is
                // loaded, so the footer matches the sum of this column.
                r["GridCol_Total"] = Math.Round(item.Quantidade * item.Unitario, 2, MidpointRounding.AwayFromZero);
                r["GridCol_Pedido_Cliente"] = item.Pedido_Cliente ?? string.Empty;
                r["GridCol_Item_Pedido_Cliente"] = item.Item_Pedido_Cliente ?? string.Empty;
                r["GridCol_NCM"] = (produto == null) ? string.Empty : Convert.ToString(produto["ncm"]);
                // Valor aduaneiro do item, para o II.
                r["GridCol_Valor_Aduaneiro"] = item.II_Valor_Aduaneiro;
                // Comissão do item não existe no bag de inclusão: o cálculo roda sem ela.
                r["GridCol_Base_Comissao"] = decimal.Zero;
                r["GridCol_Comissao_1"] = decimal.Zero;
                r["GridCol_Comissao_2"] = decimal.Zero;
                // Imprimir e observação do item não existem no bag de inclusão: ficam no padrão.
                r["GridCol_Descricao_Tecnica"] = item.Descricao_Tecnica ?? string.Empty;
                // The item bag has no print flag, so the grid always shows "NÃO".
                r["GridCol_Imprimir_Descricao_Tecnica"] = "NÃO";
                r["GridCol_Observacao"] = string.Empty;
                // Shows the note's warehouse only when the item moves stock and a warehouse
                // description exists. Otherwise it shows the fixed "<NÃO MOVIMENTADO>" text.
                r["GridCol_Almoxarifado"] = (item.Movimenta_Estoque && sAlmoxarifado != string.Empty) ? sAlmoxarifado : "<NÃO MOVIMENTADO>";
                r["GridCol_Inf_Adicional"] = (item.InfAdProd_Usuario ?? string.Empty).Trim();
                r["GridCol_Categoria"] = produto == null ? string.Empty : Convert.ToString(produto["categoria"]);
                // True whenever a mask object is attached to the item, whether it was set manually
                // or automatically.
                r["GridCol_Mascara"] = item.Mascara != null;
                r["GridCol_Produto_Pkey"] = item.Produto;
                r["GridCol_Item_Pkey"] = item.Sequencia.ToString();
                r["GridCol_Mascara_Pkey"] = DBNull.Value;
                r["GridCol_Kardex_Pkey"] = DBNull.Value;
                // From here on, an item without a calculation gets empty codes and zero rates,
                // bases and values in every tax column.
                r["GridCol_CFOP"] = cti == null ? string.Empty : (cti.CFOP ?? string.Empty).Trim();
                r["GridCol_CST_A"] = cti == null ? string.Empty : (cti.CST_Origem ?? string.Empty).Trim();
                r["GridCol_CST_B"] = cti == null ? string.Empty : (cti.CST_ICMS ?? string.Empty).Trim();
                r["GridCol_CSOSN"] = cti == null ? string.Empty : (cti.CSOSN ?? string.Empty).Trim();
                r["GridCol_Aliquota_ICMS"] = cti == null ? decimal.Zero : cti.ICMS_Aliquota;
                // O cálculo guarda a alíquota de BC; a grade mostra o percentual de redução.
                r["GridCol_Reducao_ICMS"] = cti == null ? decimal.Zero : (new decimal(100) - cti.ICMS_BaseCalculo_Aliquota);
                r["GridCol_Base_ICMS"] = cti == null ? decimal.Zero : cti.Saida_ICMS_BC_Valor;
                r["GridCol_Valor_ICMS"] = cti == null ? decimal.Zero : cti.Saida_ICMS_Valor;
                r["GridCol_Aliquota_IPI"] = cti == null ? decimal.Zero : cti.IPI_Aliquota;
                r["GridCol_Valor_IPI"] = cti == null ? decimal.Zero : cti.Saida_IPI_Valor;
                r["GridCol_Aliquota_ISS"] = cti == null ? decimal.Zero : cti.ISS_Aliquota;
                r["GridCol_Valor_ISS"] = cti == null ? decimal.Zero : cti.Saida_ISS_Valor;
                r["GridCol_Aliquota_PIS"] = cti == null ? decimal.Zero : cti.PIS_Aliquota;
                r["GridCol_Valor_PIS"] = cti == null ? decimal.Zero : cti.Saida_PIS_Valor;
                r["GridCol_Aliquota_COFINS"] = cti == null ? decimal.Zero : cti.COFINS_Aliquota;
                r["GridCol_Valor_COFINS"] = cti == null ? decimal.Zero : cti.Saida_COFINS_Valor;
                r["GridCol_CST_IPI"] = cti == null ? string.Empty : (cti.CST_IPI ?? string.Empty).Trim();
                r["GridCol_Enquadramento_IPI"] = cti == null ? string.Empty : (cti.CENQ_IPI ?? string.Empty).Trim();
                r["GridCol_CST_PIS"] = cti == null ? string.Empty : (cti.CST_PIS ?? string.Empty).Trim();
                r["GridCol_CST_COFINS"] = cti == null ? string.Empty : (cti.CST_COFINS ?? string.Empty).Trim();
                r["GridCol_CST_IBSCBS"] = cti == null ? string.Empty : (cti.IBSCBS_CST ?? string.Empty).Trim();
                r["GridCol_cClassTrib"] = cti == null ? string.Empty : (cti.IBSCBS_cClassTrib ?? string.Empty).Trim();
                r["GridCol_Base_IBSCBS"] = cti == null ? decimal.Zero : cti.Saida_IBSCBS_vBC;
                r["GridCol_Aliquota_IBS_UF"] = cti == null ? decimal.Zero : cti.IBSCBS_pIBSUF;
                r["GridCol_Valor_IBS_UF"] = cti == null ? decimal.Zero : cti.Saida_IBSCBS_vIBSUF;
                r["GridCol_Aliquota_IBS_Municipio"] = cti == null ? decimal.Zero : cti.IBSCBS_pIBSMun;
                r["GridCol_Valor_IBS_Municipio"] = cti == null ? decimal.Zero : cti.Saida_IBSCBS_vIBSMun;
                r["GridCol_Aliquota_CBS"] = cti == null ? decimal.Zero : cti.IBSCBS_pCBS;
                r["GridCol_Valor_CBS"] = cti == null ? decimal.Zero : cti.Saida_IBSCBS_vCBS;
                dt.Rows.Add(r);
            }
            return dt;
        }

        /// <summary>
        /// Soma dos produtos da grade (exceto serviço). Vem do Calculo quando o motor está carregado; senão é a soma de
        /// quantidade × unitário dos itens.
        /// </summary>
        public decimal Total_Produtos_Grade
        {
            get
            {
                // With no calculation loaded, products and services cannot be told apart, so every
                // item is summed here. For example, items of 2 × 10.005 (20.01) and 1 × 5 give
                // 25.01.
                if (myCalculo == null)
                    return myItens.Sum(i => Math.Round(i.Quantidade * i.Unitario, 2, MidpointRounding.AwayFromZero));
                return myCalculo.Total_Produto;
            }
        }

        /// <summary>
        /// Soma do serviço da grade. Só o Calculo separa produto de serviço; sem motor não tem serviço.
        /// </summary>
        public decimal Total_Servicos_Grade
        {
            get
            {
                // Keeps the footer split consistent with Total_Produtos_Grade, which already
                // includes every item when there is no calculation.
                if (myCalculo == null)
                    return decimal.Zero;
                return myCalculo.Total_Servico;
            }
        }

        /// <summary>
        /// Consulta o cadastro de produto (código, descrição, NCM) dos produtos na grade, para exibição.
        /// </summary>
        private Dictionary<string, DataRow> _Produtos_Da_Grade()
        {
            // Keys are trimmed, blank products are dropped and duplicates are removed. When no
            // item has a product, the method returns an empty dictionary without querying.
            Dictionary<string, DataRow> dicProdutos = new Dictionary<string, DataRow>();
            List<string> vProdutos = myItens.Select(i => (i.Produto ?? string.Empty).Trim()).Where(s => s != string.Empty).Distinct().ToList();
            if (vProdutos.Count == 0)
                return dicProdutos;

            // Each key becomes a quoted literal with apostrophes doubled. For example, O'X becomes
            // 'O''X', and two keys become 'A', 'B' for the IN list.
            string sLista = string.Join(", ", vProdutos.Select(s => "'" + s.Replace("'", "''") + "'"));
            // The query runs inside the connection's current transaction. In the CASE expression
            // the first matching WHEN sets categoria, and a product matching none of them gets an
            // empty category.
            DataTable dt = myConexao.Carregar_DataSet(@"SELECT RTRIM(prod_pkey) AS pkey,
                    LTRIM(RTRIM(ISNULL(prod_bar__code, ''))) AS codigo,
                    LTRIM(RTRIM(ISNULL(prod_desc, ''))) AS descricao,
                    LTRIM(RTRIM(ISNULL(prod_fisc_clas, ''))) AS ncm,
                    CASE
                        WHEN RTRIM(prod_type) = '4' THEN 'INATIVO'
                        WHEN SUBSTRING(prod_pkey, 3, 6) = '999999' THEN 'DESCARTAVEL'
                        WHEN prod_prmo_fkey IS NOT NULL THEN 'FICHA_TECNICA'
                        ELSE ''
                    END AS categoria
                FROM Product WHERE prod_pkey IN (" + sLista + ")",
                myConexao.Transacao).Tables[0];

            // The dictionary is keyed by trimmed pkey. If the same key appears twice, the later
            // row replaces the earlier one.
            foreach (DataRow r in dt.Rows)
                dicProdutos[Convert.ToString(r["pkey"]).Trim()] = r;

            return dicProdutos;
        }

        /// <summary>
        /// Unidade de medida do item, do cálculo — com o cadastro do produto como fallback.
        /// </summary>
        private string _Unidade_Item(Item_Nota item)
        {
            // The unit from the item's calculated product takes priority. A blank or missing value
            // falls through to the registry lookup.
            string sUnidade = item.Calculo?.Produto?.Unidade_Medida_ID;
            if (!string.IsNullOrWhiteSpace(sUnidade))
                return sUnidade.Trim();

            // Reads the registry unit within the current transaction. A null result becomes an
            // empty string, so callers always get a trimmed, non-null string.
            return Convert.ToString(myConexao.Pegar_Campo("SELECT LTRIM(RTRIM(ISNULL(prod_unit, ''))) FROM Product WHERE prod_pkey = '" + (item.Produto ?? string.Empty).Replace("'", "''") + "'", myConexao.Transacao) ?? string.Empty).Trim();
        }

        #region Máscara Unidade DF-e Exportação — Item

        /// <summary>
        /// Situação da máscara do item, para a ação "Informar Mascara" da grade.
        /// </summary>
        public Exception Situacao_Mascara(int iSequencia, out NFP_Item_Mascara.Situacao situacao)
        {
            // Set before the try so that every early return and every caught exception leaves
            // situacao null.
            situacao = null;
            try
            {
                // Takes the first item with the given sequence. A missing item is reported as an
                // informative message, not as a failure.
                Item_Nota item = myItens.FirstOrDefault(i => i.Sequencia == iSequencia);
                if (item == null)
                    return new MensagemInformativa_Exception(string.Format("O item {0} não está na nota.", iSequencia));

                string sUnidade = _Unidade_Item(item);
                // Looks up the unit's description. An empty unit simply queries the empty key and
                // usually yields an empty description.
                string sDescricao = Convert.ToString(myConexao.Pegar_Campo("SELECT LTRIM(RTRIM(ISNULL(unme_desc, ''))) FROM Unit_Measure WHERE unme_pkey = '" + sUnidade.Replace("'", "''") + "'", myConexao.Transacao) ?? string.Empty).Trim();
                // Total uses the same cent rounding as the grid. Without a mask, Mascara_Pkey,
                // Destino and both quantities come back empty or zero, and "MEMORIA" marks an item
                // that holds a mask.
                situacao = new NFP_Item_Mascara.Situacao
                {
                    Unidade = sUnidade,
                    Unidade_Descricao = sDescricao,
                    Quantidade = item.Quantidade,
                    Total = Math.Round(item.Quantidade * item.Unitario, 2, MidpointRounding.AwayFromZero),
                    Mascara_Pkey = item.Mascara != null ? "MEMORIA" : string.Empty,
                    Destino = item.Mascara?.Destino ?? string.Empty,
                    Qtde_Origem = item.Mascara?.Qtde_Origem ?? decimal.Zero,
                    Qtde_Destino = item.Mascara?.Qtde_Destino ?? decimal.Zero
                };
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Aplica (ou retira) a máscara do item da grade, conferida pela Mascara_Unidade.
        /// </summary>
        public Exception Definir_Mascara(int iSequencia, bool bUsar, string sDestino, decimal dQtde_Origem, decimal dQtde_Destino)
        {
            try
            {
                Item_Nota item = myItens.FirstOrDefault(i => i.Sequencia == iSequencia);
                if (item == null)
                    return new MensagemInformativa_Exception(string.Format("O item {0} não está na nota.", iSequencia));

                // Removing a mask needs no check and always succeeds once the item is found.
                if (!bUsar)
                {
                    item.Mascara = null;
                    return null;
                }

                // The item's unit, the origin quantity, the trimmed destination and the
                // destination quantity are checked first. If Conferir returns an error, the item's
                // current mask is left untouched.
                Exception exErro = Mascara_Unidade.Conferir(_Unidade_Item(item), dQtde_Origem, (sDestino ?? string.Empty).Trim(), dQtde_Destino);
                if (exErro != null)
                    return exErro;

                // A fresh mask object replaces any previous one, so the old values are never
                // merged.
                item.Mascara = new Mascara_Item
                {
                    Destino = (sDestino ?? string.Empty).Trim(),
                    Qtde_Origem = dQtde_Origem,
                    Qtde_Destino = dQtde_Destino
                };
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// "Mascara Automatico": aplica a máscara do cadastro aos itens da nota cujo produto tem uma.
        /// Devolve os itens alterados para o aviso ao usuário.
        /// </summary>
        public Exception Aplicar_Mascara_Automatica(out List<NFP_Item_Mascara.Item_Automatico> alterados)
        {
            // The list is created before the try, so callers always receive a non-null list. If an
            // error occurs mid-loop, the items already changed stay changed and remain listed.
            alterados = new List<NFP_Item_Mascara.Item_Automatico>();
            try
            {
                List<string> vProdutos = myItens.Select(i => (i.Produto ?? string.Empty).Trim()).Where(s => s != string.Empty).Distinct().ToList();
                if (vProdutos.Count == 0)
                    return null;

                // Unlike the IN lists elsewhere, this parameter is a plain comma-joined string
                // without quotes or spaces.
                CALTARIX.Stored_Procedure sp_Stored = new CALTARIX.Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Mascara_Automatica");
                sp_Stored.Adicionar_Parametro("@produtos", SqlDbType.VarChar, string.Join(",", vProdutos), false);
                myConexao.Carregar_Stored_Procedure(sp_Stored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);

                Dictionary<string, DataRow> dicMascaras = new Dictionary<string, DataRow>();
                // Keyed by the trimmed Prod_Pkey returned by the procedure. Products without a row
                // get no automatic mask.
                foreach (DataRow r in sp_Stored.Retorno_DataSet.Tables[0].Rows)
                    dicMascaras[r["Prod_Pkey"].ToString().Trim()] = r;

                // Every item is visited, so several items with the same product each get their own
                // mask and their own entry in alterados.
                foreach (Item_Nota item in myItens)
                {
                    DataRow drMascara;
                    if (!dicMascaras.TryGetValue((item.Produto ?? string.Empty).Trim(), out drMascara))
                        continue;

                    // Overwrites any mask set manually through Definir_Mascara. The origin
                    // quantity is always 1, and the destination and its quantity come from the
                    // procedure row.
                    item.Mascara = new Mascara_Item
                    {
                        Destino = drMascara["Destino"].ToString().Trim(),
                        Qtde_Origem = decimal.One,
                        Qtde_Destino = Convert.ToDecimal(drMascara["Qtde_Destino"])
                    };
                    alterados.Add(new NFP_Item_Mascara.Item_Automatico
                    {
                        Descricao = !string.IsNullOrWhiteSpace(item.Descricao) ? item.Descricao.Trim() : drMascara["Descricao"].ToString().Trim(),
                        Unidade = drMascara["Unidade"].ToString().Trim(),
                        Destino = item.Mascara.Destino,
                        Qtde_Destino = item.Mascara.Qtde_Destino
                    });
                }
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }
        #endregion

        #region Preço de Venda — Item

        /// <summary>
        /// Formação de preço da filial e do cliente da nota, recarregada quando um deles muda.
        /// </summary>
        private Exception _Formacao(out Vendas.Venda_Formacao_Preco formacao)
        {
            // Left null whenever the configuration load fails.
            formacao = null;
            // Quem não é cliente não tem condição para comissão/conta a receber.
            string sCliente = myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Cliente ? (myCabecalho.Destinatario ?? string.Empty).Trim() : string.Empty;
            // The key is branch plus client. For example, branch 01 and client C1 give "01|C1",
            // while a non-client destination gives "01|".
            string sChave = (myCabecalho.Filial ?? string.Empty).Trim() + "|" + sCliente;
            // Reloads only when nothing is cached or when the branch or client has changed since
            // the last load.
            if (myFormacao == null || myFormacao_Chave != sChave)
            {
                Vendas.Venda_Formacao_Preco venda = new Vendas.Venda_Formacao_Preco(mySessao, myConexao)
                {
                    Filial_ID = (myCabecalho.Filial ?? string.Empty).Trim(),
                    Cliente_ID = sCliente
                };
                Exception exErro = venda.Carregar_Configuracao();
                if (exErro != null)
                    return exErro;

                // The cache and its key are replaced only after a successful load. A failed load
                // keeps the previous formation and key.
                myFormacao = venda;
                myFormacao_Chave = sChave;
            }

            formacao = myFormacao;
            return null;
        }

        /// <summary>
        /// Listas de preço da formação de preço da nota.
        /// </summary>
        public Exception Listas_Preco(out List<Vendas.Venda_Lista_Preco> listas)
        {
            // Starts empty so that callers get a non-null list even on failure.
            listas = new List<Vendas.Venda_Lista_Preco>();
            try
            {
                Vendas.Venda_Formacao_Preco formacao;
                Exception exErro = _Formacao(out formacao);
                if (exErro != null)
                    return exErro;

                // ToList hands the caller a new list, so adding or removing entries does not
                // change formacao.Listas.
                listas = formacao.Listas.ToList();
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Formação de preço do produto na lista escolhida.
        /// </summary>
        public Exception Formar_Preco(string sProduto, int? iLista, out Vendas.Venda_Preco_Formado preco)
        {
            preco = null;
            try
            {
                Vendas.Venda_Formacao_Preco formacao;
                Exception exErro = _Formacao(out formacao);
                if (exErro != null)
                    return exErro;

                // The result and the preco output come directly from the formation. iLista may be
                // null, and the third argument is always null here.
                return formacao.Formar(sProduto, iLista, null, out preco);
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Ação "Preco Venda" do item: preço da formação de preço do produto, sem desconto.
        /// </summary>
        public Exception Sugerir_Preco_Item(int iSequencia)
        {
            // Failures in the lookup or in Formar_Preco come back as returned Exceptions, and the
            // item is only changed after both succeed.
            Item_Nota item = myItens.FirstOrDefault(i => i.Sequencia == iSequencia);
            if (item == null)
                return new MensagemInformativa_Exception(string.Format("O item {0} não está na nota.", iSequencia));

            Vendas.Venda_Preco_Formado formado;
            // No list number is passed, and the list actually used is read from formado.Lista.
            Exception exErro = Formar_Preco(item.Produto, null, out formado);
            if (exErro != null)
                return exErro;

            // Records the list and its price, clears the discount and sets the unit price to the
            // list price. A later Unitario_Pelo_Desconto call with this list price and zero
            // discount reproduces it after rounding.
            item.Lista_Preco = formado.Lista.Numero;
            item.Preco_Lista = formado.Preco;
            item.Desconto_Percentual = decimal.Zero;
            item.Unitario = (decimal) formado.Preco;

            // The item's price changed, so the stored calculation is invalidated.
            _Invalidar_Calculo();
            return null;
        }

        /// <summary>
        /// Preço de venda líquido do desconto percentual do item, arredondado pela formação de preço da nota.
        /// </summary>
        public decimal Unitario_Pelo_Desconto(decimal dPreco_Lista, decimal dDesconto_Percentual)
        {
            // For example, a list price of 100 with a 10% discount gives 90. A 0% discount returns
            // the list price, and discounts over 100% give a negative value.
            decimal dBruto = dPreco_Lista * (decimal.One - dDesconto_Percentual / new decimal(100));
            Vendas.Venda_Formacao_Preco formacao;
            // If the formation cannot be loaded, the error is ignored here and the fallback
            // rounding is used.
            if (_Formacao(out formacao) == null && formacao != null)
                return (decimal) formacao.Arredondamento.Unitario(dBruto);

            // Fallback of 6 decimals with ties away from zero. For example, 100 at 33.3333% gives
            // 66.66670.
            return (decimal) Math.Round(dBruto, 6, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Desconto percentual equivalente a um preço de venda, em relação à lista do item.
        /// </summary>
        public static decimal Desconto_Pelo_Unitario(decimal dPreco_Lista, decimal dUnitario)
        {
            // A zero or negative list price returns 0, which also avoids dividing by zero.
            if (dPreco_Lista <= decimal.Zero)
                return decimal.Zero;

            // For example, list 80 and unit 72 give 100 − 90 = 10.0000, while unit 88 gives
            // −10.0000. The result is rounded to 4 decimals.
            return (decimal) Math.Round(new decimal(100) - (dUnitario / dPreco_Lista) * new decimal(100), 4, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Ação "Custo Medio" do item: preço de venda igual ao custo médio do produto no almoxarifado da nota.
        /// </summary>
        public Exception Custo_Medio(string sProduto, out decimal dCusto)
        {
            dCusto = default(decimal);
            try
            {
                // A warehouse ID is required. Without a context, or with an ID of zero or less,
                // the user gets an informative message and dCusto stays 0.
                if (myContexto == null || myContexto.Almoxarifado_ID <= 0)
                    return new MensagemInformativa_Exception("Escolha o almoxarifado da nota para trazer o custo médio.");

                // The ID comes from the context and the Pkey from the note header.
                clsAlmoxarifado almoxarifado = new clsAlmoxarifado(mySessao, myConexao) { ID = myContexto.Almoxarifado_ID, Pkey = (myCabecalho.Almoxarifado ?? string.Empty).Trim() };
                clsProduto produto = new clsProduto(mySessao, myConexao) { Pkey = (sProduto ?? string.Empty).Trim() };
                // Passing the average cost through Unitario_Pelo_Desconto with zero discount gives
                // it the same rounding as any sale price.
                dCusto = Unitario_Pelo_Desconto(almoxarifado.Pegar_Custo_Medio(produto), decimal.Zero);
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        #endregion

        /// <summary>
        /// Peso bruto e líquido dos itens pelo cadastro dos produtos.
        /// </summary>
        public Exception Pesos_Itens(out decimal dBruto, out decimal dLiquido)
        {
            // Both start at zero, and that is what callers get when no item has a product or when
            // an error occurs.
            dBruto = default(decimal);
            dLiquido = default(decimal);
            try
            {
                List<string> vProdutos = myItens.Select(i => (i.Produto ?? string.Empty).Trim()).Where(s => s != string.Empty).Distinct().ToList();
                if (vProdutos.Count == 0)
                    return null;

                // Apostrophes are doubled in the same way as in _Produtos_Da_Grade, and ISNULL
                // turns missing weights into 0.
                string sLista = string.Join(", ", vProdutos.Select(s => "'" + s.Replace("'", "''") + "'"));
                DataTable dt = myConexao.Carregar_DataSet(@"SELECT RTRIM(prod_pkey) AS pkey, ISNULL(prod_peso_bruto, 0) AS bruto, ISNULL(prod_peso_liquido, 0) AS liquido
                    FROM Product WHERE prod_pkey IN (" + sLista + ")", myConexao.Transacao).Tables[0];

                Dictionary<string, DataRow> dicProdutos = new Dictionary<string, DataRow>();
                foreach (DataRow r in dt.Rows)
                    dicProdutos[Convert.ToString(r["pkey"]).Trim()] = r;

                // Items whose product is not in the registry are skipped. For example, two items
                // of quantity 3 and gross weight 1.5 add 9 in total, and the result is not
                // rounded.
                foreach (Item_Nota item in myItens)
                {
                    DataRow produto;
                    if (!dicProdutos.TryGetValue((item.Produto ?? string.Empty).Trim(), out produto))
                        continue;

                    dBruto += item.Quantidade * Convert.ToDecimal(produto["bruto"]);
                    dLiquido += item.Quantidade * Convert.ToDecimal(produto["liquido"]);
                }
                return null;
            }
            catch (Exception exErro)
            {
                return exErro;
            }
        }

        /// <summary>
        /// Aceita o destinatário inativo na devolução quando ele é o mesmo cliente da venda devolvida.
        /// </summary>
        public bool Devolucao_Destinatario_Inativo_Aceito =>
            Devolucao_Venda_ID.HasValue
            && myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Cliente
            && !string.IsNullOrWhiteSpace(Devolucao_Venda_Cliente)
            && string.Equals((myCabecalho.Destinatario ?? string.Empty).Trim(), Devolucao_Venda_Cliente.Trim(), StringComparison.OrdinalIgnoreCase);
    }
}
