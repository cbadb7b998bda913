/*
 * Turns one or more service orders (OS) into a sales quote in two phases. Preparar loads header
 * and item rows through one stored procedure. It sorts what it finds into blocking restrictions
 * and plain warnings, fills a proposal with the header values the OS share, prices the items from
 * price lists and splits the payment condition into installments. The caller may then edit the
 * settable fields and call Desdobrar_Condicao or Recalcular_Parcelas again. Montar finally builds
 * the Orcamento object without saving it, keeping the OS prices and creating the installments.
 * Preparar, Desdobrar_Condicao and Montar return failures as an Exception value, and each opens
 * and closes its own connection when none is passed.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// Gera orçamento(s) a partir de uma ou mais OS.
    /// 
    /// Uma OS pode:
    /// - estar no cabeçalho, com o produto e a quantidade da OS
    /// - ter itens, com o preço de cada um
    /// 
    /// A conta é item a item, nunca a divisão de um total pela quantidade.
    /// </summary>
    public class Orcamento_Gerar_OS
    {
        /// <summary>
        /// Preparar sends this to the stored procedure as "I" for Itens_OS and "C" otherwise.
        /// _Formar_Precos and Montar replace the unit price with the list price only under
        /// Cabecalho_OS.
        /// </summary>
        public enum eOrigem
        {
            /// <summary>O produto e a quantidade vêm do cabeçalho da OS.</summary>
            Cabecalho_OS = 0,
            /// <summary>Os itens e os preços vêm da OS.</summary>
            Itens_OS = 1
        }

        #region [.: Propriedades :.]

        public eOrigem Origem { get; private set; }
        /// <summary>
        /// Recomputed on each read as the sum of the already rounded item totals, so it follows
        /// later edits to quantity or price. Installment values do not follow until
        /// Recalcular_Parcelas or Desdobrar_Condicao runs.
        /// </summary>
        public decimal Total { get { return Itens.Sum(i => i.Total); } }

        public List<OS_Origem> OS { get; private set; } = new List<OS_Origem>();
        public List<Item_Gerado> Itens { get; private set; } = new List<Item_Gerado>();
        public List<Parcela> Parcelas { get; private set; } = new List<Parcela>();

        /// <summary>
        /// Filled only by Preparar, and only when every loaded OS has the same non-empty client.
        /// </summary>
        public string Cliente_ID { get; private set; } = string.Empty;
        public string Cliente_Nome { get; private set; } = string.Empty;
        public string Filial_ID { get; set; } = string.Empty;
        public string Tipo_Movimento_ID { get; set; } = string.Empty;
        public string Tipo_Pedido_Venda_ID { get; set; } = string.Empty;
        public string Vendedor_ID { get; set; } = string.Empty;
        public string Condicao_Pagamento_ID { get; set; } = string.Empty;
        public string Condicao_Pagamento_Personalizada { get; set; } = string.Empty;
        public string Serie_ID { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue means no freight type. It stays when the ERP_VENDAS_ORC_TIPO_FRETE
        /// parameter does not parse as an integer, and Montar then leaves freight unset.
        /// </summary>
        public int Tipo_Frete_ID { get; set; } = int.MinValue;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Replaced, not appended, by the splitter's warnings on each successful Desdobrar_Condicao
        /// call.
        /// </summary>
        public List<string> Avisos_Parcelas { get; private set; } = new List<string>();

        public class OS_Origem
        {
            public int ID { get; set; }
            public string Numero { get; set; } = string.Empty;
            public string Filial_ID { get; set; } = string.Empty;
            public string Filial_Nome { get; set; } = string.Empty;
            public string Cliente_ID { get; set; } = string.Empty;
            public string Cliente_Nome { get; set; } = string.Empty;
            public string Vendedor_ID { get; set; } = string.Empty;
            public string Condicao_Pagamento_ID { get; set; } = string.Empty;
            public string Tipo_Movimento_ID { get; set; } = string.Empty;
            /// <summary>
            /// Empty when the OS has no sales order link; any other value makes Preparar add a
            /// restriction.
            /// </summary>
            public string Pedido_Numero { get; set; } = string.Empty;
            /// <summary>
            /// Quotes already generated from this OS, as text from the procedure; a non-empty value
            /// only produces a warning.
            /// </summary>
            public string Orcamentos_Anteriores { get; set; } = string.Empty;
        }

        public class Item_Gerado
        {
            public int OS_ID { get; set; }
            public string OS_Numero { get; set; } = string.Empty;
            public string Produto_ID { get; set; } = string.Empty;
            public string Produto_Codigo { get; set; } = string.Empty;
            public string Produto_Descricao { get; set; } = string.Empty;
            public string Produto_Apelido { get; set; } = string.Empty;
            public string Produto_Unidade { get; set; } = string.Empty;
            public string Produto_Situacao_Tributaria { get; set; } = string.Empty;
            public string Produto_Origem { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            /// <summary>Preço de cadastro do produto.</summary>
            public decimal Preco_Cadastro { get; set; }
            /// <summary>Preço de venda, o que vai para o orçamento.</summary>
            public decimal Unitario { get; set; }
            public int Prazo_Entrega_Dias { get; set; }
            /// <summary>
            /// Stays "1" when price formation fails for this item or for the whole proposal;
            /// otherwise it gets the number of the list that priced it.
            /// </summary>
            public string Lista_Preco { get; set; } = "1";
            public string Observacoes { get; set; } = string.Empty;

            /// <summary>
            /// Rounded half away from zero to two places per item: 3 × 3.335 = 10.005 becomes
            /// 10.01, and the proposal Total adds these rounded values.
            /// </summary>
            public decimal Total { get { return Math.Round(Quantidade * Unitario, 2, MidpointRounding.AwayFromZero); } }
        }

        public class Parcela
        {
            public int Dias { get; set; }
            public decimal Percentual { get; set; }
            public decimal Valor { get; set; }
            public DateTime Vencimento { get; set; } = DateTime.MinValue;
            public string Tipo_Pagamento_ID { get; set; } = string.Empty;
            public Parcela() { }
        }

        #endregion //[.: Propriedades :.]

        #region [.: Carregar :.]

        /// <summary>
        /// Private, so a proposal only exists as the result of Preparar.
        /// </summary>
        private Orcamento_Gerar_OS() { }

        /// <summary>
        /// Carrega as OS e monta a proposta do orçamento: itens com a quantidade e o preço de cada origem.
        /// 
        /// As restrições devem impedir o orçamento:
        /// - alguma OS já foi fechada em pedido de venda
        /// - OS de clientes diferentes
        /// - sem OS para carregar
        /// - OS sem produto (no cabeçalho) ou sem itens
        /// 
        /// Já foi gerado orçamento das mesmas OS é só um alerta.
        /// </summary>
        public static Exception Preparar(List<int> os_ids, eOrigem origem, out Orcamento_Gerar_OS proposta, out List<clsRestricoes_Item> restricoes, out List<string> alertas, ConexaoSqlClient objConexao = null)
        {
            // Outputs are set first so that every early return leaves proposta null.
            proposta = null;
            restricoes = new List<clsRestricoes_Item>();
            alertas = new List<string>();

            var bConexaoInterna = false;
            try
            {
                // Returns before any connection is opened.
                if (os_ids == null || os_ids.Count == 0)
                    return new MensagemInformativa_Exception("Selecione ao menos uma OS para gerar o orçamento.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoInterna = true;
                }

                var objStored = new Stored_Procedure("sp_Negocios_Orcamento_OS_Carregar");
                // Duplicate ids are sent once: [5, 7, 5] becomes "5,7".
                objStored.Adicionar_Parametro("@oser_ids", SqlDbType.VarChar, string.Join(",", os_ids.Distinct()), false);
                objStored.Adicionar_Parametro("@origem", SqlDbType.Char, origem == eOrigem.Itens_OS ? "I" : "C", false);
                objConexao.Carregar_Stored_Procedure(objStored);

                // The first table holds one row per OS found and the second the item rows; both
                // are read by column name.
                var cabecalhos = objStored.Retorno_DataSet.Tables[0];
                var itens = objStored.Retorno_DataSet.Tables[1];

                var oProposta = new Orcamento_Gerar_OS
                {
                    Origem = origem
                };

                foreach (DataRow r in cabecalhos.Rows)
                {
                    // Pedido_Numero takes the sales order number only when the link column is not
                    // null.
                    oProposta.OS.Add(new OS_Origem
                    {
                        ID = Convert.ToInt32(r["oser_id"]),
                        Numero = r["oser_docu_numb"].ToString().Trim(),
                        Filial_ID = r["oser_site"].ToString().Trim(),
                        Filial_Nome = r["site_desc"].ToString().Trim(),
                        Cliente_ID = r["oser_cust_fkey"].ToString().Trim(),
                        Cliente_Nome = r["cust_desc"].ToString().Trim(),
                        Vendedor_ID = r["oser_sell_fkey"].ToString().Trim(),
                        Condicao_Pagamento_ID = r["oser_tall_fkey"].ToString().Trim(),
                        Tipo_Movimento_ID = r["oser_moty_fkey"].ToString().Trim(),
                        Pedido_Numero = r["oser_selo_fkey"] == DBNull.Value ? string.Empty : r["selo_docu_numb"].ToString().Trim(),
                        Orcamentos_Anteriores = r["orcamentos_anteriores"].ToString().Trim()
                    });
                }

                // Compared with the distinct count, because duplicates return one row: three
                // distinct ids with two rows found give this restriction.
                if (oProposta.OS.Count < os_ids.Distinct().Count())
                    _Restricao(restricoes, "Uma ou mais OS selecionadas não existem mais.");

                // An empty client id counts as a mismatch. With no OS rows the list is empty,
                // neither branch runs and the client stays empty; the restriction above covers
                // that case.
                var lClientes = oProposta.OS.Select(o => o.Cliente_ID).Distinct().ToList();
                if (lClientes.Count > 1 || lClientes.Any(c => c == string.Empty))
                    _Restricao(restricoes, "As OS selecionadas precisam ser todas do mesmo cliente.");
                else if (lClientes.Count == 1)
                {
                    oProposta.Cliente_ID = lClientes[0];
                    // The name is taken from the first OS, since all of them share the client id
                    // here.
                    oProposta.Cliente_Nome = oProposta.OS[0].Cliente_Nome;
                }

                // A closed OS blocks the quote, while a previous quote only warns.
                foreach (var os in oProposta.OS)
                {
                    if (os.Pedido_Numero != string.Empty)
                        _Restricao(restricoes, string.Concat("A OS ", os.Numero, " já foi fechada no pedido ", os.Pedido_Numero, "."));

                    if (os.Orcamentos_Anteriores != string.Empty)
                        alertas.Add(string.Concat("A OS ", os.Numero, " já gerou o(s) orçamento(s) ", os.Orcamentos_Anteriores, "."));
                }

                foreach (DataRow r in itens.Rows)
                {
                    var iOS = Convert.ToInt32(r["oser_id"]);
                    var dCadastro = Convert.ToDecimal(r["preco_cadastro"]);

                    // First throws when an item row's OS is missing from the header table, and the
                    // catch below returns that exception. Under Cabecalho_OS, or when preco_os is
                    // null, Unitario equals Preco_Cadastro. _Formar_Precos and Montar later use
                    // that equality to tell that no OS price exists.
                    oProposta.Itens.Add(new Item_Gerado
                    {
                        OS_ID = iOS,
                        OS_Numero = oProposta.OS.First(o => o.ID == iOS).Numero,
                        Produto_ID = r["prod_pkey"].ToString().Trim(),
                        Produto_Codigo = r["prod_bar__code"].ToString().Trim(),
                        Produto_Descricao = r["prod_desc"].ToString().Trim(),
                        Produto_Apelido = r["prod_alia"].ToString().Trim(),
                        Produto_Unidade = r["prod_unit"].ToString().Trim(),
                        Produto_Situacao_Tributaria = r["prod_trib_situ"].ToString().Trim(),
                        Produto_Origem = r["prod_trib_situ_a"].ToString().Trim(),
                        Quantidade = Convert.ToDecimal(r["quantidade"]),
                        Preco_Cadastro = dCadastro,
                        Unitario = origem == eOrigem.Itens_OS && r["preco_os"] != DBNull.Value
                                   ? Convert.ToDecimal(r["preco_os"])
                                   : dCadastro,
                        Observacoes = r["observacao"].ToString().Trim()
                    });
                }

                // Header mode needs a product with a positive quantity on every OS. Item mode only
                // warns about an OS without items, as long as some other OS has items.
                foreach (var os in oProposta.OS)
                {
                    var lItensOS = oProposta.Itens.FindAll(i => i.OS_ID == os.ID);
                    if (origem == eOrigem.Cabecalho_OS)
                    {
                        if (lItensOS.Count == 0)
                            _Restricao(restricoes, string.Concat("A OS ", os.Numero, " não tem produto no cabeçalho."));
                        else if (lItensOS.Any(i => i.Quantidade <= 0))
                            _Restricao(restricoes, string.Concat("A OS ", os.Numero, " não tem quantidade no cabeçalho."));
                    }
                    else if (lItensOS.Count == 0 && oProposta.Itens.Count > 0)
                    {
                        alertas.Add(string.Concat("A OS ", os.Numero, " não tem itens com preço e ainda sem nota, e fica fora do orçamento."));
                    }
                }

                // Covers item mode when no OS has items, since the loop above only warns when
                // other items exist.
                if (oProposta.Itens.Count == 0 && oProposta.OS.Count > 0)
                    _Restricao(restricoes, "As OS selecionadas não têm nenhum item para gerar o orçamento.");

                // Uses the user's current branch, not the OS branch, and stays empty when none is
                // set.
                oProposta.Filial_ID = GlobalUtil.Logon.Filial_Atual != null ? GlobalUtil.Logon.Filial_Atual.ID : string.Empty;
                // _Unico keeps a value only when all OS agree: sellers "V1","V1" give "V1", while
                // "V1","V2" give empty for the user to choose.
                oProposta.Vendedor_ID = _Unico(oProposta.OS.Select(o => o.Vendedor_ID));
                oProposta.Condicao_Pagamento_ID = _Unico(oProposta.OS.Select(o => o.Condicao_Pagamento_ID));
                oProposta.Tipo_Movimento_ID = _Unico(oProposta.OS.Select(o => o.Tipo_Movimento_ID));
                if (int.TryParse(clsParametro.Pegar(objConexao, "ERP_VENDAS_ORC_TIPO_FRETE", "").Valor.ToString().Trim(), out var iTipo_Frete))
                    oProposta.Tipo_Frete_ID = iTipo_Frete;
                oProposta.Serie_ID = Pegar_Serie_Padrao(objConexao, oProposta.Filial_ID);

                // Runs before the condition is split, because installment values come from Total,
                // and Total depends on the unit prices set here.
                oProposta._Formar_Precos(objConexao, alertas);

                if (oProposta.Condicao_Pagamento_ID != string.Empty)
                {
                    // A split failure aborts the whole preparation with proposta null; warnings
                    // from a successful split join the alerts.
                    var eExceptionParcelas = oProposta.Desdobrar_Condicao(objConexao);
                    if (eExceptionParcelas != null)
                        return eExceptionParcelas;

                    alertas.AddRange(oProposta.Avisos_Parcelas);
                }

                // Returned even when restrictions were added, so the caller must check restricoes
                // before letting the user continue.
                proposta = oProposta;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Only a connection opened here is closed; one passed in is left to the caller.
                if (bConexaoInterna && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Aplica a lista de preço nos itens.
        /// 
        /// Quando não dá para formar o preço, o item fica com o preço de cadastro.
        /// </summary>
        private void _Formar_Precos(ConexaoSqlClient objConexao, List<string> alertas)
        {
            // With no items the formation object is never created.
            if (Itens.Count == 0)
                return;

            // Configured once with the proposal's branch, client, movement type, seller and
            // condition, so every item is priced under the same header.
            var oFormacao = new Venda_Formacao_Preco(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                Filial_ID = Filial_ID,
                Cliente_ID = Cliente_ID
            };
            oFormacao.Cabecalho.Tipo_Movimento_ID = Tipo_Movimento_ID;
            oFormacao.Cabecalho.Vendedor_1_ID = Vendedor_ID;
            oFormacao.Cabecalho.Condicao_Pagamento_ID = Condicao_Pagamento_ID;

            // A configuration failure is only a warning: every item keeps its registration price
            // and list "1".
            var eExceptionConfigurar = oFormacao.Carregar_Configuracao();
            if (eExceptionConfigurar != null)
            {
                alertas.Add(string.Concat("Não foi possível formar o preço dos itens pelas listas de preço: ", eExceptionConfigurar.Message, " Os itens ficaram com o preço de cadastro."));
                return;
            }

            foreach (var item in Itens)
            {
                // A per-item failure leaves that item untouched and moves on to the next.
                var eException = oFormacao.Formar(item.Produto_ID, out var preco);
                if (eException != null)
                {
                    alertas.Add(string.Concat("Item ", item.Produto_Codigo, ": ", eException.Message, " Ficou o preço de cadastro."));
                    continue;
                }

                // Must be read before Preco_Cadastro is overwritten. With registration price 10
                // and list price 12, Cabecalho_OS has Unitario 10 equal to 10, so it becomes 12.
                // Under Itens_OS with OS price 15, Unitario stays 15 and only Preco_Cadastro
                // becomes 12.
                var bSemPreco = item.Unitario == item.Preco_Cadastro;
                item.Preco_Cadastro = preco.Preco;
                item.Lista_Preco = preco.Lista.Numero.ToString();

                if (Origem == eOrigem.Cabecalho_OS && bSemPreco)
                    item.Unitario = preco.Preco;
            }
        }

        /// <summary>
        /// Returns the last series flagged seri_default for the branch. If none is flagged, it
        /// returns the only series when exactly one exists, and empty otherwise. A blank branch id
        /// passes null instead of a branch.
        /// </summary>
        public static string Pegar_Serie_Padrao(ConexaoSqlClient objConexao, string sFilial_ID)
        {
            var lSeries = clsSerie_Fiscal.Carregar_Todos(objConexao, !sFilial_ID.IsNullOrWhiteSpace() ? new clsFilial(null) { ID = sFilial_ID } : null).Tables[0].Select();
            // A null flag counts as not default.
            var dr = lSeries.LastOrDefault(r => r["seri_default"] != DBNull.Value && Convert.ToBoolean(r["seri_default"]));
            if (dr != null)
                return dr["seri_pkey"].ToString().Trim();

            return lSeries.Length == 1 ? lSeries[0]["seri_pkey"].ToString().Trim() : string.Empty;
        }

        /// <summary>Desdobra a condição de pagamento nas parcelas.</summary>
        public Exception Desdobrar_Condicao(ConexaoSqlClient objConexao = null)
        {
            var bConexaoInterna = false;
            try
            {
                // A blank condition leaves Parcelas and Avisos_Parcelas as they were.
                if (Condicao_Pagamento_ID.IsNullOrWhiteSpace())
                    return null;

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoInterna = true;
                }

                var oParcelamento = new Venda_Parcelamento(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    Filial_ID = Filial_ID
                };

                // Splits the current Total, dated from Pegar_Data_Servidor; a failure leaves the
                // previous installments in place.
                var eException = oParcelamento.Desdobrar(Condicao_Pagamento_ID, new Venda_Parcelamento.Valores { Total = Total }, objConexao.Pegar_Data_Servidor(), out var lParcelas);
                if (eException != null)
                    return eException;

                Avisos_Parcelas = oParcelamento.Avisos;

                //A forma de pagamento é do usuário e não pode se perder se a geração for repetida
                var lAnteriores = Parcelas;
                // Keeps a payment type the user chose when the installment at the same position
                // has the same days. For example, previous [30 days with type X] and new [30, 60]
                // keep X on the first and take the splitter's type on the second.
                Parcelas = lParcelas.Select((c, i) => new Parcela
                {
                    Dias = c.Dias,
                    Percentual = c.Percentual,
                    Valor = c.Valor,
                    Vencimento = c.Vencimento,
                    Tipo_Pagamento_ID = i < lAnteriores.Count && lAnteriores[i].Dias == c.Dias && !lAnteriores[i].Tipo_Pagamento_ID.IsNullOrWhiteSpace()
                                        ? lAnteriores[i].Tipo_Pagamento_ID
                                        : c.Tipo_Pagamento_ID
                }).ToList();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexaoInterna && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>Recalcula o valor de cada parcela pelo percentual, usado quando o total muda.</summary>
        public void Recalcular_Parcelas()
        {
            // Values are matched to installments by position; days, percentages and due dates are
            // not changed.
            var lValores = _Valores_Parcelas(Total);
            for (var i = 0; i < Parcelas.Count; i++)
                Parcelas[i].Valor = lValores[i];
        }

        #endregion //[.: Carregar :.]

        #region [.: Montar :.]

        /// <summary>
        /// Monta o orçamento (não grava).
        /// 
        /// Cada item entra com o preço que veio da OS, restaurado depois da Aplicar_Preco.
        /// 
        /// Duplicata entra manual (dia e percentual).
        /// </summary>
        public Exception Montar(out Orcamento orcamento, ConexaoSqlClient objConexao = null)
        {
            orcamento = null;

            var bConexaoInterna = false;
            try
            {
                // A proposal without items cannot build a quote, even when Preparar only added
                // restrictions.
                if (Itens.Count == 0)
                    return new MensagemInformativa_Exception("Não há itens para gerar o orçamento.");

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoInterna = true;
                }

                var oOrcamento = new Orcamento
                {
                    Origem = Venda_Origem.Ordem_Servico
                };

                oOrcamento.Novo();
                var oCabecalho = oOrcamento.Cabecalho.Orcamento;
                oCabecalho.Cliente = new clsCliente(null) { ID = Cliente_ID };
                // Optional references are set only when filled, so blanks leave the new quote's
                // own values. Condicao_Pagamento_Personalizada is copied even when empty.
                if (!Filial_ID.IsNullOrWhiteSpace())
                    oCabecalho.Filial = new clsFilial(null) { ID = Filial_ID };
                if (!Tipo_Movimento_ID.IsNullOrWhiteSpace())
                    oCabecalho.Tipo_Movimento = new clsTipo_Movimento(null) { Pkey = Tipo_Movimento_ID };
                if (!Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace())
                    oCabecalho.Tipo_Pedido_Venda = new clsTipo_Pedido_Venda(null) { ID = Tipo_Pedido_Venda_ID };
                if (!Vendedor_ID.IsNullOrWhiteSpace())
                    oCabecalho.Vendedor_1 = new clsVendedor(null) { ID = Vendedor_ID };
                if (!Condicao_Pagamento_ID.IsNullOrWhiteSpace())
                    oCabecalho.Condicao_Pagamento = new clsCondicao_Pagamento(null) { ID = Condicao_Pagamento_ID };
                oCabecalho.Condicao_Pagamento_Personalizada = Condicao_Pagamento_Personalizada;
                if (!Serie_ID.IsNullOrWhiteSpace())
                    oCabecalho.Serie_Fiscal = new clsSerie_Fiscal(null) { ID = Serie_ID };

                // The freight type is loaded to check that it exists and to read its Sigla, which
                // is all the header keeps.
                if (Tipo_Frete_ID != int.MinValue)
                {
                    var oTipoFrete = new clsSPED_Tipo_Frete(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = Tipo_Frete_ID };
                    if (!oTipoFrete.Carregar())
                        return new MensagemInformativa_Exception(string.Format("O tipo de frete {0} não foi encontrado.", Tipo_Frete_ID));

                    oCabecalho.SPED_Tipo_Frete = new clsSPED_Tipo_Frete(null) { Sigla = oTipoFrete.Sigla };
                }

                oCabecalho.Data_Emissao = objConexao.Pegar_Data_Servidor();
                oCabecalho.Observacoes = Observacoes;
                // For OS 101 and 102 this gives "Orçamento gerado a partir da(s) OS 101, 102.".
                oCabecalho.Observacoes_Internas = string.Concat("Orçamento gerado a partir da(s) OS ", string.Join(", ", OS.Select(os => os.Numero)), ".");

                foreach (var item in Itens)
                {
                    // Preco_Original and Preco_Venda_Produto both take the formed price, while
                    // Unitario takes the proposal's sale price.
                    var oItem = new clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual)
                    {
                        Produto = new clsProduto(null) { Pkey = item.Produto_ID },
                        OS_ID = item.OS_ID,
                        Produto_Codigo = item.Produto_Codigo,
                        Descricao_Produto = item.Produto_Descricao,
                        Apelido_Produto = item.Produto_Apelido,
                        Produto_Unidade = item.Produto_Unidade,
                        Produto_Situacao_Tributaria = item.Produto_Situacao_Tributaria,
                        Produto_Origem = item.Produto_Origem,
                        Quantidade = item.Quantidade,
                        Quantidade_Total = item.Quantidade,
                        Preco_Original = item.Preco_Cadastro,
                        Preco_Venda_Produto = item.Preco_Cadastro,
                        Unitario = item.Unitario,
                        Lista_Preco = item.Lista_Preco,
                        Prazo_Entrega_Dias = item.Prazo_Entrega_Dias,
                        Observacoes = item.Observacoes
                    };

                    var oOrcamentoItem = oOrcamento.Itens.Adicionar(oItem);

                    //Sem preço no cabeçalho da OS, fica o preço da lista para o item que acabou de entrar
                    var bSemPreco = Origem == eOrigem.Cabecalho_OS && item.Unitario == item.Preco_Cadastro;

                    // Any pricing error stops the build with orcamento null.
                    var eException = oOrcamento.Aplicar_Preco(oOrcamentoItem, null, objConexao);
                    if (eException != null)
                        return eException;

                    //Mantém o preço que veio da OS
                    if (!bSemPreco)
                        oItem.Unitario = item.Unitario;
                }

                // Calculation runs after all items hold their final prices, so the totals reflect
                // the restored OS prices.
                var eExceptionCalcular = oOrcamento.Calcular(out var oCalculo, objConexao);
                if (eExceptionCalcular != null)
                    return eExceptionCalcular;

                oCabecalho.Valor_Total = oCalculo.Total;

                // Installments split the total net of withholding, not the Valor_Total set above.
                var lValores = _Valores_Parcelas(oCalculo.Total_Liquido_Retencao);

                // Due dates count from the emission day without its time, for example the emission
                // day plus 30 days.
                var dBase = oCabecalho.Data_Emissao.Date;
                var n = 0;
                foreach (var parcela in Parcelas)
                {
                    // Ordem starts at 1, so n - 1 picks the matching value from lValores.
                    var oParcela = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual)
                    {
                        Ordem = ++n,
                        Dias = parcela.Dias,
                        Percentual = parcela.Percentual,
                        Valor_Previsto = lValores[n - 1],
                        Data_Prevista = dBase.AddDays(parcela.Dias)
                    };

                    if (!parcela.Tipo_Pagamento_ID.IsNullOrWhiteSpace())
                        oParcela.Tipo_Pagamento = new clsTipo_Pagamento(null) { ID = parcela.Tipo_Pagamento_ID };

                    oOrcamento.Duplicatas.Adicionar(oParcela);
                }

                // Only the error of Gerar_Parcelas is used; its output is discarded.
                var eExceptionParcelas = oOrcamento.Gerar_Parcelas(out _, objConexao);
                if (eExceptionParcelas != null)
                    return eExceptionParcelas;

                orcamento = oOrcamento;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexaoInterna && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Produces one value per installment percentage, in Parcelas order, through
        /// Venda_Arredondamento.Parcelar; Recalcular_Parcelas and Montar read the result by
        /// position.
        /// </summary>
        private List<decimal> _Valores_Parcelas(decimal dTotal)
        {
            return Venda_Arredondamento.Parcelar(dTotal, Parcelas.Select(p => p.Percentual).ToList()).ToList();
        }

        #endregion //[.: Montar :.]

        #region [.: Métodos auxiliares :.]

        /// <summary>
        /// Empty input and disagreeing values both give an empty string.
        /// </summary>
        private static string _Unico(IEnumerable<string> valores)
        {
            var lValores = valores.Distinct().ToList();
            return lValores.Count == 1 ? lValores[0] : string.Empty;
        }

        /// <summary>
        /// Every restriction added here is marked Nao_Permitido; warnings go to the separate alert
        /// list instead.
        /// </summary>
        private static void _Restricao(List<clsRestricoes_Item> restricoes, string sDescricao)
        {
            restricoes.Add(new clsRestricoes_Item
            {
                Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                Descricao = sDescricao
            });
        }

        #endregion //[.: Métodos auxiliares :.]
    }
}
