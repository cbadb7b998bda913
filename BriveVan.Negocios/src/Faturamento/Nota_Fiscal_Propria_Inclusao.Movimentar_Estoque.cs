/*
 * Writes the records that follow the manual inclusion of an own-issued invoice: devolution links,
 * unit masks, stock movements with their lots and third-party remittances, a devolution financial
 * title and NF-e intermediary data. _Movimentar_Estoque drives the stock part. It pairs each saved
 * item key with the in-memory item at the same index and asks the database which rows move stock.
 * It then checks balances and, for each row, posts a kardex movement, links it to the invoice item
 * and hands off to _Lancar_Lotes and, when remittances are controlled, to _Gerar_Remessa. Expected
 * failures are raised as MensagemInformativa_Exception, and _Traduzir_Erro_Banco turns
 * database-raised messages into that same exception type.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Negocios.Vendas;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace BriveVan.Negocios.Faturamento
{
    public partial class Nota_Fiscal_Propria_Inclusao: BriveVan.Objetos.ClasseBaseConexao, Vendas.IVenda_Duplicatas_Edicao
    {
        /// <summary>
        /// Links each returned item to the item it returns, pairing itens and myItens by position.
        /// The loop stops at the shorter list, so both lists must be in the same order. Items with
        /// a blank Origem_Item are skipped: in a three-item note where only the second has an
        /// origin, one procedure call is made. The linked quantity is the item's own quantity.
        /// </summary>
        private void _Gravar_Vinculos_Devolucao(List<Tuple<string, int, BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item>> itens)
        {
            for (var i = 0; i < myItens.Count && i < itens.Count; i++)
            {
                var item = myItens[i];
                if (string.IsNullOrWhiteSpace(item.Origem_Item))
                    continue;
                var sp = new Stored_Procedure("sp_Negocios_Devolucao_Venda_Vincular");
                sp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, itens[i].Item1, false);
                sp.Adicionar_Parametro("@origem_fiot_pkey", SqlDbType.Char, item.Origem_Item.Trim(), false);
                sp.Adicionar_Parametro("@fddp_qtde", SqlDbType.Decimal, item.Quantidade, false);
                _Executar_Com_Problema(sp);
            }
        }
        /// <summary>
        /// Stores the unit mask of one invoice item and returns at once when the item has no mask.
        /// The mask id comes from Fiscal.Mascara_Unidade.Obter_Ou_Criar, built from the product's
        /// unit, the origin quantity, the destination unit and the destination quantity, with null
        /// units sent as empty strings. Any error it returns is thrown as is.
        /// </summary>
        private void _Gravar_Mascara(string sFiou_Pkey, string sFiot_Pkey, BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao.Item_Nota item)
        {
            if (item.Mascara == null)
                return;
            string sPumc;
            var erro = Fiscal.Mascara_Unidade.Obter_Ou_Criar(
                (item.Calculo.Produto.Unidade_Medida_ID ?? string.Empty).Trim(),
                item.Mascara.Qtde_Origem,
                (item.Mascara.Destino ?? string.Empty).Trim(),
                item.Mascara.Qtde_Destino,
                myConexao,
                out sPumc);
            if (erro != null)
                throw erro;
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Mascara_Gravar");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
            sp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
            sp.Adicionar_Parametro("@fiot_pumc_fkey", SqlDbType.VarChar, sPumc, false);
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao?.Usuario?.ID ?? string.Empty, false);
            myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.retorna_dataSet);
            // The procedure reports in Alterou whether it changed the row. Zero is read as the
            // invoice having changed state meanwhile and becomes an informational exception.
            if (Convert.ToInt32(sp.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota fiscal mudou de situação durante a gravação. Nada foi gravado.");
        }
        /// <summary>
        /// Posts stock movements for the saved invoice items, but only when the movement context
        /// moves stock. Itens_Com_Kardex and Itens_Com_Remessa grow by one per item posted, and
        /// warnings are added to objResultado.Alertas.
        /// </summary>
        private void _Movimentar_Estoque(Resultado_Gravacao objResultado, List<Tuple<string, int, BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item>> itens)
        {
            if (!myContexto.Movimento_Movimenta_Estoque)
                return;
            // Maps each trimmed saved item key to the in-memory item at the same index. If two
            // keys trim to the same value, the later item wins. Database rows are matched back to
            // items through this map below.
            var porChave = new Dictionary<string, Item_Nota>();
            for (int i = 0; i < itens.Count && i < myItens.Count; i++)
                porChave[itens[i].Item1.Trim()] = myItens[i];
            // With @Travar false, the procedure's first table holds the invoice header and its
            // second the per-item rows. Only these two tables are read.
            var sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Forcar_Estoque_Itens");
            sp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objResultado.Nota_ID, false);
            sp.Adicionar_Parametro("@Travar", SqlDbType.Bit, false, false);
            myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.retorna_dataSet);
            // The header's Numero becomes the document of every movement posted below.
            var cabecalho = sp.Retorno_DataSet.Tables[0].Rows[0];
            // A row moves stock only if the database flags it, its key is among the saved items,
            // and the in-memory item also has Movimenta_Estoque set. Both flags must agree.
            var itensMov = sp.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>().Where(dr => Convert.ToBoolean(dr["Movimenta_Estoque"])
                && porChave.ContainsKey(dr["fiot_pkey"].ToString().Trim()) && porChave[dr["fiot_pkey"].ToString().Trim()].Movimenta_Estoque).ToList();
            if (itensMov.Count == 0)
                return;
            // The warehouse takes its ID and description from the context and its key from the
            // invoice header.
            var almoxarifado = new Objetos.clsAlmoxarifado(mySessao, myConexao)
            {
                ID = myContexto.Almoxarifado_ID,
                Pkey = myCabecalho.Almoxarifado.Trim(),
                Descricao = myContexto.Almoxarifado_Descricao
            };
            // The balance check runs when the context forbids moving without balance, or when it
            // blocks on missing physical balance. The second setting also makes the check use the
            // physical balance instead of the available one.
            if (!myContexto.Movimento_Permite_Sem_Saldo || myContexto.Movimento_Bloqueia_Sem_Saldo_Fisico)
            {
                var semSaldo = new List<string>();
                // Only exits (Direcao "S") are checked, summed per product so that split lines
                // count together. For example, two lines of one product with 3 and 4 need 7, and a
                // balance of 5 reports that product once, as 7 against 5. All shortages are
                // gathered before a single exception lists them.
                foreach (var grupo in itensMov.Where(dr => dr["Direcao"].ToString() == "S").GroupBy(dr => dr["Prod_Pkey"].ToString().Trim()))
                {
                    var sQtde = grupo.Sum(dr => Convert.ToDecimal(dr["Quantidade"]));
                    var estoque = new Objetos.Complexos.clsEstoque(mySessao, myConexao);
                    estoque.Pegar_Saldo(almoxarifado, new Objetos.clsProduto(mySessao, myConexao) { Pkey = grupo.Key });
                    var saldo = myContexto.Movimento_Bloqueia_Sem_Saldo_Fisico ? estoque.Saldo_Fisico : estoque.Saldo_Disponivel;
                    if (saldo < sQtde)
                    {
                        var primeiro = grupo.First();
                        semSaldo.Add(string.Format("[{0}] {1}: a nota pede {2:#,##0.####} e o almoxarifado tem {3:#,##0.####}",
                            primeiro["Codigo"], primeiro["Descricao"], sQtde, saldo));
                    }
                }
                if (semSaldo.Count > 0)
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception("Alguns produtos não têm saldo suficiente para a baixa no almoxarifado "
                        + myContexto.Almoxarifado_Descricao.Trim() + ". Tire-os da nota ou gere saldo para que ela possa ser lançada:"
                        + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", semSaldo));
            }
            // The movement date is the invoice exit date, unless STOCK_LOCK_RETR is "1" or no exit
            // date was set (DateTime.MinValue). In those cases the server date is used. The &&
            // binds before the conditional operator.
            var dData = (Objetos.clsParametro.Pegar(myConexao, "STOCK_LOCK_RETR", "0").Valor ?? string.Empty).Trim() != "1"
                && myDados.Data_Saida != DateTime.MinValue ? myDados.Data_Saida : myConexao.Pegar_Data_Servidor();
            // When ERP_FAT_LOTE_AUTOMATICO is "1", exits whose item has no lots chosen get lots
            // filled from available balances in _Lancar_Lotes.
            var bLoteAutomatico = (Objetos.clsParametro.Pegar(myConexao, "ERP_FAT_LOTE_AUTOMATICO", "0").Valor ?? string.Empty).Trim() == "1";
            var sDocumento = cabecalho["Numero"].ToString().Trim();
            Objetos.clsAlmoxarifado objRemessa = null;
            // A remittance warehouse is used only when the context controls remittances and the
            // header names one. When it is set, every posted item also gets a mirror movement in
            // _Gerar_Remessa.
            if (myContexto.Movimento_Controla_Remessas && !string.IsNullOrWhiteSpace(myCabecalho.Almoxarifado_Remessa))
            {
                objRemessa = new Objetos.clsAlmoxarifado(mySessao, myConexao) { Pkey = myCabecalho.Almoxarifado_Remessa.Trim() };
                objRemessa.Carregar();
            }
            // Caches movement types by key so each distinct type is loaded once per call.
            var tiposMov = new Dictionary<string, Objetos.clsTipo_Movimento>();
            foreach (var dr in itensMov)
            {
                var sTipo = dr["Moty_Pkey"].ToString().Trim();
                if (!tiposMov.ContainsKey(sTipo))
                {
                    var objTipo = new Objetos.clsTipo_Movimento(mySessao, myConexao) { Pkey = sTipo };
                    objTipo.Carregar();
                    tiposMov[sTipo] = objTipo;
                }
                // com almoxarifado de terceiros, a entrada de volta volta pelo custo que o item teve enquanto estava lá
                  object oCusto = objRemessa != null && dr["Direcao"].ToString() == "E"
                    ? myConexao.Pegar_Campo(string.Format(@"SELECT TOP 1 kard_custo_medio FROM Kardex WHERE kard_prod_fkey = '{0}'
                        AND kard_almx_fkey = '{1}' AND kard_data <= '{2:yyyy-MM-ddTHH:mm:ss}' ORDER BY kard_data DESC, kard_orde DESC",
                        dr["Prod_Pkey"].ToString().Trim().Replace("'", "''"), (objRemessa.Pkey ?? string.Empty).Replace("'", "''"), dData),
                        myConexao.Transacao)
                    : null;
                // Cost is chosen in this order. First comes the remittance warehouse's latest
                // kardex average cost at or before the movement date, for entries only. Next is
                // the row's Custo_Referencia, then the item price when the type's formula is
                // @UNITARIO_NOTA. Otherwise no cost is fixed. Fixed costs are rounded to four
                // places away from zero, so 1.23455 becomes 1.2346.
                bool bFixarCusto;
                decimal dCusto;
                string sOrigemCusto;
                if (oCusto != null && oCusto != DBNull.Value)
                {
                    bFixarCusto = true;
                    dCusto = Math.Round(Convert.ToDecimal(oCusto), 4, MidpointRounding.AwayFromZero);
                    sOrigemCusto = "custo médio do almoxarifado de terceiros " + myContexto.Almoxarifado_Remessa_Descricao.Trim() + " na data (retorno de remessa)";
                }
                else if (dr["Custo_Referencia"] != DBNull.Value)
                {
                    bFixarCusto = true;
                    dCusto = Math.Round(Convert.ToDecimal(dr["Custo_Referencia"]), 4, MidpointRounding.AwayFromZero);
                    sOrigemCusto = string.Format("custo do {0}", dr["Referencia"]);
                }
                else if (dr["Formula_Custo"].ToString() == "@UNITARIO_NOTA")
                {
                    bFixarCusto = true;
                    dCusto = Math.Round(Convert.ToDecimal(dr["Preco"]), 4, MidpointRounding.AwayFromZero);
                    sOrigemCusto = "preço do item (fórmula @UNITARIO_NOTA do tipo)";
                }
                else
                {
                    bFixarCusto = false;
                    dCusto = 0m;
                    sOrigemCusto = "custo médio na data";
                }
                // An entry returning from the remittance warehouse with no kardex history there
                // still posts, using the ordinary cost rule. A warning names the rule that was
                // used.
                if (objRemessa != null && dr["Direcao"].ToString() == "E" && (oCusto == null || oCusto == DBNull.Value))
                    objResultado.Alertas.Add(string.Format(
                        "O item [{0}] voltou de terceiros sem histórico no almoxarifado {1}: o custo seguiu a regra comum ({2}).",
                        dr["Codigo"], myContexto.Almoxarifado_Remessa_Descricao.Trim(), sOrigemCusto));
                // When no cost is fixed, decimal.MinValue is passed as Custo instead of a value.
                // The warehouse is copied with only ID and Pkey, without session or connection.
                var parametros = new BriveVan.Negocios.Estoque.Movimentacao.Parametros
                {
                    Produto_ID = dr["Prod_Pkey"].ToString(),
                    Almoxarifado = new Objetos.clsAlmoxarifado(null) { ID = almoxarifado.ID, Pkey = almoxarifado.Pkey },
                    Tipo_Movimento = tiposMov[sTipo],
                    Data_Movimento = dData,
                    Hora_Movimento = dData,
                    Quantidade = Convert.ToDecimal(dr["Quantidade"]),
                    Custo = bFixarCusto ? dCusto : decimal.MinValue,
                    Documento = sDocumento,
                    Observacoes = "[Inclusão manual de nota fiscal. Custo: " + sOrigemCusto + "]",
                    Documento_Origem = new Objetos.Complexos.clsKardex_Origem(mySessao, myConexao)
                    {
                        Nota_Fiscal_Propria = new Objetos.clsNota_Fiscal_Propria(null) { Pkey = objResultado.Nota_Pkey }
                    }
                };
                // The kardex origin is linked to a service order item only when the in-memory item
                // names one.
                var sOsItem = (porChave[dr["fiot_pkey"].ToString().Trim()].Ordem_Servico_Item ?? string.Empty).Trim();
                if (sOsItem != string.Empty)
                    parametros.Documento_Origem.Ordem_Servico_Item = new Objetos.clsOrdem_Servico_Item(null) { ID = sOsItem };
                var erro = new BriveVan.Negocios.Estoque.Movimentacao(mySessao, myConexao).Movimentar(parametros, out var objKardex);
                if (erro != null)
                    throw erro;
                // A missing or empty kardex ID after a call that returned no error is still
                // treated as failure, so the item is not linked to an unrecorded movement.
                if (objKardex == null || string.IsNullOrWhiteSpace(objKardex.ID))
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O item [{0}] não foi lançado no estoque. Nada foi gravado.", dr["Codigo"]));
                // Records the kardex on the item, together with whether the cost was fixed; zero
                // cost is sent when it was not. Gravou 0 means the item already had a movement,
                // and that aborts the loop.
                var spGrava = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Forcar_Estoque_Gravar_Item");
                spGrava.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, dr["fiot_pkey"].ToString(), false);
                spGrava.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(objKardex.ID), false);
                spGrava.Adicionar_Parametro("@Fixar_Custo", SqlDbType.Bit, bFixarCusto, false);
                spGrava.Adicionar_Parametro("@Custo", SqlDbType.Decimal, bFixarCusto ? dCusto : 0m, false);
                myConexao.Carregar_Stored_Procedure(spGrava, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.retorna_dataSet);
                if (Convert.ToInt32(spGrava.Retorno_DataSet.Tables[0].Rows[0]["Gravou"]) == 0)
                    throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O item [{0}] já tinha movimentação de estoque. Nada foi gravado.", dr["Codigo"]));
                var spCusto = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Gravar_Custo_Item");
                spCusto.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, dr["fiot_pkey"].ToString(), false);
                myConexao.Executar_Stored_Procedure(spCusto);
                objResultado.Itens_Com_Kardex++;
                _Lancar_Lotes(dr, porChave[dr["fiot_pkey"].ToString().Trim()], objKardex.ID, almoxarifado, bLoteAutomatico, objResultado.Alertas);
                if (objRemessa != null)
                {
                    // The mirror movement reuses the same movement type, date and document as the
                    // own-warehouse movement, and the kardex just posted.
                    _Gerar_Remessa(dr, tiposMov[sTipo], objKardex.ID, objRemessa, dData, sDocumento, objResultado.Nota_Pkey);
                    objResultado.Itens_Com_Remessa++;
                }
            }
        }
        /// <summary>
        /// Mirrors one posted item in the third-party warehouse with the direction reversed: an
        /// exit from the own warehouse is an entry there, and an entry back is an exit. The
        /// warehouse balance is adjusted directly through the sum or subtract procedure, and then a
        /// kardex row is written there.
        /// </summary>
        private void _Gerar_Remessa(DataRow dr, BriveVan.Objetos.clsTipo_Movimento objTipo, string sKardex_Item, BriveVan.Objetos.clsAlmoxarifado objRemessa, DateTime dData, string sDocumento, string sNota_Pkey)
        {
            var produto = new Objetos.clsProduto(mySessao, myConexao) { Pkey = dr["Prod_Pkey"].ToString().Trim() };
            produto.Carregar();
            var dQtde = Convert.ToDecimal(dr["Quantidade"]);
            var bEntrada = dr["Direcao"].ToString() == "S"; // saída na nota própria = entrada em terceiros
            // o almoxarifado de terceiros pode nunca ter recebido o produto
            var estoque = new Objetos.Complexos.clsEstoque(mySessao, myConexao);
            // Creates the product's stock record in the remittance warehouse when missing, before
            // its balance is adjusted.
            if (!estoque.Possui_Registro(objRemessa, produto))
            {
                estoque.Almoxarifado = objRemessa;
                estoque.Produto = produto;
                estoque.Registrar();
            }
            var spSaldo = new Stored_Procedure(bEntrada
                ? "sp_EVRANO_clsEstoque_Movimentar_Somar_Saldo"
                : "sp_EVRANO_clsEstoque_Movimentar_Subtrair_Saldo");
            spSaldo.Adicionar_Parametro("@stoc_prod_fkey", SqlDbType.Char, produto.Pkey, false);
            // Guid.Parse needs the remittance warehouse Pkey to be a GUID string. Any other value
            // throws a FormatException.
            spSaldo.Adicionar_Parametro("@stoc_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objRemessa.Pkey), false);
            spSaldo.Adicionar_Parametro("@Qtde", SqlDbType.Decimal, dQtde, false);
            myConexao.Executar_Stored_Procedure(spSaldo);
            // o custo vai pelo kardex do próprio almoxarifado, que a nota acabou de gravar lá
            var dCusto = Convert.ToDecimal(myConexao.Pegar_Campo(string.Format("SELECT ISNULL(kard_custo, 0) FROM Kardex WHERE kard_pkey = {0}",
                Convert.ToInt32(sKardex_Item)), myConexao.Transacao));
            // The kardex row in the remittance warehouse uses the cost read from the own-warehouse
            // kardex row just posted, with a null cost read as zero. Both sides therefore carry
            // the same unit cost.
            var kardex = new Objetos.Complexos.clsKardex(mySessao, myConexao);
            kardex.Movimentar(dData, objRemessa, produto, false, objTipo,
                new Objetos.Complexos.clsKardex_Origem(mySessao, myConexao)
                {
                    Nota_Fiscal_Propria = new Objetos.clsNota_Fiscal_Propria(null) { Pkey = sNota_Pkey }
                },
                dQtde, dCusto, sDocumento, "SISTEMA: CONTROLE AUTOMÁTICO DE REMESSAS/ALMOXARIFADO DE TERCEIROS",
                null, null, bEntrada ? "E" : "S");
            if (string.IsNullOrWhiteSpace(kardex.ID))
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A remessa para terceiros do item [{0}] não foi lançada no estoque. Nada foi gravado.", dr["Codigo"]));
            var spRemessa = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Gravar_Remessa_Item");
            spRemessa.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, dr["fiot_pkey"].ToString(), false);
            spRemessa.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, Convert.ToInt32(kardex.ID), false);
            spRemessa.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objRemessa.Pkey), false);
            var bFornecedor = myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor;
            // Exactly one of customer or supplier is sent. A supplier recipient fills @dist_pkey
            // and leaves @cust_pkey null; any other recipient type does the reverse.
            spRemessa.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, bFornecedor ? DBNull.Value : (object)myCabecalho.Destinatario.Trim(), false);
            spRemessa.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, bFornecedor ? (object)myCabecalho.Destinatario.Trim() : DBNull.Value, false);
            myConexao.Carregar_Stored_Procedure(spRemessa, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.retorna_dataSet);
            // Gravou 0 means the item already had a remittance recorded.
            if (Convert.ToInt32(spRemessa.Retorno_DataSet.Tables[0].Rows[0]["Gravou"]) == 0)
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O item [{0}] já tinha remessa para terceiros. Nada foi gravado.", dr["Codigo"]));
        }
        /// <summary>
        /// Attaches lots to the item's kardex movement. Lots typed on the item are used as given.
        /// Otherwise, for lot-controlled products, exits may be filled automatically, and every
        /// other lot-controlled case only adds a warning.
        /// </summary>
        private void _Lancar_Lotes(DataRow dr, Item_Nota item, string sKardex, Objetos.clsAlmoxarifado objAlmoxarifado, bool bAutomatico, List<string> avisos)
        {
            var sProduto = dr["Prod_Pkey"].ToString().Trim();
            var sRotulo = string.Format("O item {0} [{1}]", item.Sequencia, dr["Codigo"]);
            if (item.Lotes.Count > 0)
            {
                foreach (var l in item.Lotes)
                    _Inserir_Lote(sKardex, sProduto, l.Lote, l.Quantidade);
                // Warns only when the lots cover less than the quantity and the product controls
                // lots. For example, quantity 10 with lots 4 and 3 leaves 3 without a lot. Lots
                // summing to more than the quantity give no warning.
                var sem = Convert.ToDecimal(dr["Quantidade"]) - item.Lotes.Sum(l => l.Quantidade);
                if (sem > 0 && Convert.ToBoolean(dr["Produto_Com_Lote"]))
                    avisos.Add(string.Format("{0} ficou com {1:#,##0.####} sem lote.", sRotulo, sem));
                return;
            }
            if (!Convert.ToBoolean(dr["Produto_Com_Lote"]))
                return;
            // Automatic filling applies only to exits and only when ERP_FAT_LOTE_AUTOMATICO is on.
            if (bAutomatico && dr["Direcao"].ToString() == "S")
            {
                var sp = new Stored_Procedure("sp_Negocios_Faturamento_Pedido_Lotes_Disponiveis");
                sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto, false);
                sp.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
                myConexao.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.retorna_dataSet);
                var falta = Convert.ToDecimal(dr["Quantidade"]);
                // Lots are consumed in the order the procedure returns them, each up to its
                // balance. Needing 10 from lots with 6, 3 and 5 takes 6, 3 and 1. Whatever is
                // still missing after the last lot is reported as a warning.
                foreach (DataRow lote in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    if (falta <= 0)
                        break;
                    var disponivel = Convert.ToDecimal(lote["Saldo"]);
                    var usar = disponivel >= falta ? falta : disponivel;
                    _Inserir_Lote(sKardex, sProduto, lote["Lote"].ToString(), usar);
                    falta -= usar;
                }
                if (falta > 0)
                    avisos.Add(string.Format("{0} ficou com {1:#,##0.####} sem lote: os lotes do almoxarifado não tinham saldo suficiente.", sRotulo, falta));
                return;
            }
            avisos.Add(sRotulo + " controla lote e ficou sem lote. Acerte pela ficha kardex do produto.");
        }
        /// <summary>
        /// Inserts one kardex-lot record for an existing kardex movement. It loads the kardex, and
        /// the lot found by product and trimmed lot number. The date is read back from the kardex
        /// row, so the lot movement matches the stock movement date.
        /// </summary>
        private void _Inserir_Lote(string sKardex, string sProduto, string sLote, decimal dQuantidade)
        {
            var objKardex = new Objetos.Complexos.clsKardex(mySessao, myConexao) { ID = sKardex };
            objKardex.Carregar();
            var objLote = new Objetos.clsLote(mySessao, myConexao)
            {
                Produto = new Objetos.clsProduto(mySessao, myConexao) { Pkey = sProduto },
                Numero = (sLote ?? string.Empty).Trim()
            };
            objLote.Carregar();
            var dData = Convert.ToDateTime(myConexao.Pegar_Campo(string.Format("SELECT kard_data FROM Kardex WHERE kard_pkey = {0}",
                Convert.ToInt32(sKardex)), myConexao.Transacao));
            new Objetos.clsKardex_Lote(mySessao, myConexao)
            {
                Kardex = objKardex,
                Lote = objLote,
                Data_Movimento = dData,
                Quantidade = dQuantidade,
                Automatico = false
            }.Inserir();
        }
        /// <summary>
        /// Creates the single-installment title that settles a devolution, only when the adjustment
        /// applies and its value is positive. A_Pagar selects a payable to the supplier whose ID is
        /// Espelho; otherwise it is a receivable from the customer with that ID. The title key is
        /// stored in Titulo_Devolucao.
        /// </summary>
        private void _Gravar_Acerto_Devolucao(Resultado_Gravacao objResultado)
        {
            var acerto = Acerto_Devolucao;
            if (!acerto.Aplicavel || acerto.Valor <= 0)
                return;
            // The loaded type row supplies the emission financial movement and, for payables, an
            // optional cost center.
            var tipoMov = _Carregar_Acerto(acerto);
            var dAgora = myConexao.Pegar_Data_Servidor();
            // A blank observation falls back to a fixed text; otherwise the given one is used,
            // trimmed.
            var sObservacao = string.IsNullOrWhiteSpace(Observacao_Acerto_Devolucao)
                ? "DEVOLUÇÃO AUTOMÁTICA GERADA PELA INCLUSÃO MANUAL DE NOTA"
                : Observacao_Acerto_Devolucao.Trim();
            if (acerto.A_Pagar)
            {
                var titulo = new Objetos.clsTitulo_Pagar(mySessao, myConexao)
                {
                    Documento = (acerto.Documento ?? string.Empty).Trim(),
                    Descricao = (acerto.Descricao ?? string.Empty).Trim(),
                    Data_Emissao = dAgora,
                    Vencimento_Atual = acerto.Vencimento,
                    Valor_Emissao = acerto.Valor,
                    Numero_Parcela = 1,
                    Observacoes = sObservacao
                };
                titulo.Filial = new Objetos.clsFilial(mySessao, myConexao) { ID = myCabecalho.Filial };
                titulo.Fornecedor = new Objetos.clsFornecedor(mySessao, myConexao) { ID = acerto.Espelho.Trim() };
                titulo.Tipo_Movimento_Financeiro_Emissao = new Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = tipoMov["Movimento_Emissao"].ToString() };
                titulo.Conta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = acerto.Plano_Contas.Trim() };
                // centro de custo, se o tipo tiver um, com o rateio de 100%
                var sCentro = tipoMov["Centro_Custo"].ToString();
                // A non-empty cost center becomes a single rateio line at 100%. Receivables are
                // saved without any cost center.
                if (sCentro != string.Empty)
                {
                    titulo.Centros_Custo_Rateio = new List<Objetos.clsCentro_Custo_Receita_Rateio>()
                    {
                        new Objetos.clsCentro_Custo_Receita_Rateio()
                        {
                            Centro_Custo_Receita = new Objetos.clsCentro_Custo_Receita(null) { ID = sCentro },
                            Percentual_Rateio = 100m
                        }
                    };
                }
                titulo.Salvar();
                objResultado.Titulo_Devolucao = titulo.Pkey;
                return;
            }
            var tituloR = new Objetos.clsTitulo_Receber(mySessao, myConexao)
            {
                Documento = (acerto.Documento ?? string.Empty).Trim(),
                Descricao = (acerto.Descricao ?? string.Empty).Trim(),
                Data_Emissao = dAgora,
                Vencimento_Atual = acerto.Vencimento,
                Valor_Emissao = acerto.Valor,
                Numero_Parcela = 1,
                Observacoes = sObservacao
            };
            tituloR.Filial = new Objetos.clsFilial(mySessao, myConexao) { ID = myCabecalho.Filial };
            tituloR.Cliente = new Objetos.clsCliente(mySessao, myConexao) { ID = acerto.Espelho.Trim() };
            tituloR.Tipo_Movimento_Financeiro_Emissao = new Objetos.clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = tipoMov["Movimento_Emissao"].ToString() };
            tituloR.Conta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = acerto.Plano_Contas.Trim() };
            tituloR.Salvar();
            objResultado.Titulo_Devolucao = tituloR.Pkey;
        }
        /// <summary>
        /// Saves the NF-e intermediary data for the note, skipping it when the indicator cast to
        /// int is -1. The CNPJ is sent without formatting and the registration id trimmed, with
        /// nulls sent as empty strings.
        /// </summary>
        private void _Gravar_Intermediador(Resultado_Gravacao objResultado)
        {
            var nfe = myDados.Nota_Fiscal_Eletronica;
            if ((int)nfe.Intermediador_Indicador == -1)
                return;
            var sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Gravar_Intermediador");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objResultado.Nota_Pkey, false);
            sp.Adicionar_Parametro("@indIntermed", SqlDbType.TinyInt, (byte)nfe.Intermediador_Indicador, false);
            sp.Adicionar_Parametro("@CNPJ", SqlDbType.VarChar, (nfe.Intermediador_CNPJ ?? string.Empty).CALTARIX_Pegar_CNPJ_Sem_Formatacao(), false);
            sp.Adicionar_Parametro("@idCadIntTran", SqlDbType.VarChar, (nfe.Intermediador_idCadIntTran ?? string.Empty).Trim(), false);
            myConexao.Executar_Stored_Procedure(sp);
        }
        /// <summary>
        /// Returns an informational exception carrying the SQL message when the exception, or its
        /// direct inner exception, is a SqlException with number 50000, the number SQL Server gives
        /// messages raised as RAISERROR text. Otherwise it returns null, leaving the caller to
        /// handle the original exception.
        /// </summary>
        private static Exception _Traduzir_Erro_Banco(Exception ex)
        {
            var exSql = ex as SqlException ?? ex.InnerException as SqlException;
            return exSql != null && exSql.Number == 50000
                ? new MensagemInformativa_Exception(exSql.Message)
                : null;
        }
    }
}
