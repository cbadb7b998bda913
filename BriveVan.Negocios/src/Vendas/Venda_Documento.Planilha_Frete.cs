/*
 * Runs item-level checks while sales document items are added or edited (minimum-stock alert, a
 * client stored procedure chosen by parameter, edit interception), undoes a batch of inclusions,
 * snapshots and restores kit quantities, copies item fields between documents, drives spreadsheet
 * editing of the item grid, and sets the carrier and freight type on the header. Spreadsheet
 * editing runs in order: Colunas_Planilha and Linhas_Planilha build the columns and rows, keyed by
 * list position, then Aplicar_Planilha maps each changed cell to an eCampo_Grade and hands it to
 * Alterar_Celula_Grade. The public methods return failures as Exception instead of throwing. When
 * no connection is passed they open their own and close it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    public abstract partial class Venda_Documento<TItem> : IVenda_Ambientes, IVenda_Duplicatas_Edicao, IVenda_AZ_Comissao where TItem : class
    {
        #region "Itens"

        /// <summary>
        /// Alerta, e nunca recusa, quando o parametro esta ligado e o saldo disponivel do produto na empresa ou no almoxarifado da linha ja esta menor ou igual ao Estoque Minimo do cadastro. O alerta vai na lista de alertas de quem chama.
        /// </summary>
        private void _Alertar_Estoque_Minimo(ConexaoSqlClient objConexao, IVenda_Item i, List<string> alertas)
        {

            // The parameter must be exactly "1" after trimming. Any other value, including the
            // empty default, turns the alert off.
            if (clsParametro.Pegar(objConexao, cntERP_PV_PROD_ESTO_MIN_ALERT, "").Valor.ToString().Trim() != "1")
            {
                return;
            }

            // A product missing from the register gives null here and ends the check without any
            // alert.
            DataRow objProduto = _Produto_Item(objConexao, i.Produto_ID);

            if (objProduto == null)
            {
                return;
            }


            // The balance summary is built for this product key only. The product object gets a
            // null session and carries nothing but its Pkey.
            Negocios.Estoque.Resumo_Saldos.Resumo_Saldos objResumo_Saldos = new Negocios.Estoque.Resumo_Saldos.Resumo_Saldos(GlobalUtil.Sessao.Sessao_Atual, objConexao, new clsProduto((clsSessao)null) { Pkey = i.Produto_ID.Trim() });

            // Sem almoxarifado carrega o saldo de toda a empresa.
            Exception objException_Saldo;

            // Text that does not parse as a Guid (blank or malformed) falls to the company-wide
            // branch, the same as having no warehouse.
            if (Guid.TryParse(i.Almoxarifado_ID.Trim(), out Guid gAlmoxarifado_ID))
            {
                objException_Saldo = objResumo_Saldos.Carregar_Saldo_Estoque(new clsAlmoxarifado((clsSessao)null) { Pkey = gAlmoxarifado_ID.ToString() });
            }
            else
            {
                objException_Saldo = objResumo_Saldos.Carregar_Saldo_Estoque();
            }


            // A failure while loading the balance drops the alert silently, so this check never
            // blocks the item.
            if (objException_Saldo != null)
            {
                return;
            }


            // The minimum and the unit come from the product row loaded above. The unit is printed
            // next to both numbers in the message.
            decimal dEstoque_Minimo = Convert.ToDecimal(objProduto["estoque_minimo"]);
            string sUnidade_Estoque = objProduto["prod_unit"].ToString().Trim();

            // Equality also alerts. With available 5 and minimum 5 the alert is added, with 3 and
            // 5 it is added, and with 6 and 5 nothing happens. The format shows at least two and
            // up to four decimals.
            if (objResumo_Saldos.Saldo_Disponivel <= dEstoque_Minimo)
            {
                alertas.Add(string.Format("O saldo disponível do produto {0} ({1:#,##0.00##} {2}) está menor ou igual ao estoque mínimo do cadastro ({3:#,##0.00##} {4}).", objProduto["prod_bar__code"].ToString().Trim(), objResumo_Saldos.Saldo_Disponivel, sUnidade_Estoque, dEstoque_Minimo, sUnidade_Estoque));
            }
        }

        /// <summary>
        /// Manda o item pela procedure configurada no parametro ERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO, quando ela e a procedure de fluxo conhecida. Devolve a recusa da procedure; o aviso dela vai para os alertas.
        /// </summary>
        private Exception _Procedure_Inclusao_Cliente(ConexaoSqlClient objConexao, IVenda_Item i, List<string> alertas)
        {
            // The name is compared case-insensitively with the known flow procedure. An empty or
            // different name returns null and the item goes on without any procedure call.
            string sNome_Procedure = clsParametro.Pegar(objConexao, cntERP_VENDAS_PV_ORC_ADD_ITEM_SP_FLUXO, "").Valor.ToString().Trim();

            if (!string.Equals(sNome_Procedure, cntSP_FLUXO_ADD_ITEM_V01, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            IVenda_Cabecalho objCabecalho = Cabecalho_Venda;

            // A missing or non-numeric session ID leaves iSessa_ID at 0.
            int.TryParse(GlobalUtil.Sessao.Sessao_Atual?.ID, out int iSessa_ID);
            // A price list that is not an integer is sent as 0.
            if (!int.TryParse(i.Lista_Preco.Trim(), out int iLista_Preco))
            {
                iLista_Preco = 0;
            }

            Stored_Procedure objProcedure = new Stored_Procedure(sNome_Procedure);

            // @orcamento is true only when the document's price formation is the budget type.
            objProcedure.Adicionar_Parametro("@orcamento", SqlDbType.Bit, Documento_Formacao_Preco == Venda_Formacao_Preco.eDocumento.Orcamento, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessa_ID, false);
            // The branch is cut to its last 3 characters ("0001" becomes "001") and the fiscal
            // series to its first character ("1A" becomes "1"), matching the procedure's field
            // sizes.
            objProcedure.Adicionar_Parametro("@site_code", SqlDbType.VarChar, _Ultimos(objCabecalho.Filial_ID, 3), false);
            objProcedure.Adicionar_Parametro("@cust_pkey", SqlDbType.VarChar, objCabecalho.Cliente_ID.Trim(), false);
            objProcedure.Adicionar_Parametro("@seri_pkey", SqlDbType.VarChar, _Primeiros(objCabecalho.Serie_Fiscal_ID, 1), false);
            objProcedure.Adicionar_Parametro("@moty_pkey", SqlDbType.VarChar, objCabecalho.Tipo_Movimento_ID.Trim(), false);
            objProcedure.Adicionar_Parametro("@sell_pkey_01", SqlDbType.VarChar, objCabecalho.Vendedor_1_ID.Trim(), false);
            objProcedure.Adicionar_Parametro("@sell_pkey_02", SqlDbType.VarChar, objCabecalho.Vendedor_2_ID.Trim(), false);

            //Almoxarifado_ID e texto, e o parametro da procedure e um Guid. Um Guid invalido vai como nulo.
            if (Guid.TryParse(i.Almoxarifado_ID.Trim(), out Guid gAlmoxarifado_ID))
            {
                // The parsed Guid is sent in its default hyphenated text form, not as the raw text
                // of the item.
                objProcedure.Adicionar_Parametro("@almx_pkey", SqlDbType.VarChar, gAlmoxarifado_ID.ToString(), false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@almx_pkey", SqlDbType.VarChar, DBNull.Value, false);
            }

            objProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, i.Produto_ID.Trim(), false);
            // The gross unit price goes from Preco_Original and the net one from Unitario.
            objProcedure.Adicionar_Parametro("@quantidade", SqlDbType.Decimal, i.Quantidade, false);
            objProcedure.Adicionar_Parametro("@unitario_bruto", SqlDbType.Decimal, i.Preco_Original, false);
            objProcedure.Adicionar_Parametro("@unitario_liquido", SqlDbType.Decimal, i.Unitario, false);
            // Sem data escolhida entra com a data do servidor.
            objProcedure.Adicionar_Parametro("@data_entrega", SqlDbType.Date, i.Data_Entrega == DateTime.MinValue ? objConexao.Pegar_Data_Servidor() : i.Data_Entrega, false);
            objProcedure.Adicionar_Parametro("@lista_preco", SqlDbType.Int, iLista_Preco, false);

            //Os vinte campos livres numericos do item vao um a um para a procedure.
            decimal[] dCampos_Livres = _Campos_Livres_Item(i);

            // Parameter names are built from index plus one, so index 0 becomes
            // @seli_joke_numeric_01 and index 19 becomes @seli_joke_numeric_20. This relies on
            // _Campos_Livres_Item returning the fields in order.
            for (int iCampo = 0; iCampo < dCampos_Livres.Length; iCampo++)
            {
                objProcedure.Adicionar_Parametro(string.Format("@seli_joke_numeric_{0:00}", iCampo + 1), SqlDbType.Decimal, dCampos_Livres[iCampo], false);
            }

            // The procedure runs on the caller's connection, inside whatever state that connection
            // is in.
            objConexao.Carregar_Stored_Procedure(objProcedure);

            if (objProcedure.Retorno_DataSet == null || objProcedure.Retorno_DataSet.Tables.Count == 0 || objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                //Sem envelope de retorno o item entra como nasceria sem a procedure.
                return null;
            }

            // Only the first row of the first table is read. It must expose the columns "mensagem"
            // and "sucesso".
            DataRow objResposta = objProcedure.Retorno_DataSet.Tables[0].Rows[0];

            string sMensagem = objResposta["mensagem"] == DBNull.Value ? string.Empty : objResposta["mensagem"].ToString().Trim();

            // A null "sucesso" counts as success. Only an explicit false value refuses the item.
            if (!(objResposta["sucesso"] == DBNull.Value || Convert.ToBoolean(objResposta["sucesso"])))
            {
                // A refusal with a blank message gets a generic text that names the procedure.
                return new MensagemInformativa_Exception(sMensagem.IsNullOrWhiteSpace() ? "A regra do cliente (" + sNome_Procedure + ") não permite incluir este item." : sMensagem);
            }

            //O aviso da regra vai para os alertas, sem barrar a inclusao.
            if (!sMensagem.IsNullOrWhiteSpace())
            {
                alertas.Add(sMensagem);
            }

            return null;
        }

        /// <summary>
        /// Roda a interceptacao de edicao que a tela configurou no parametro. As restricoes recusadas voltam como exception; sem recusa, todas entram em restricoes.
        /// </summary>
        private Exception _Interceptar_Item_Edicao(ConexaoSqlClient objConexao, TItem item, List<clsRestricoes_Item> restricoes, List<string> alertas)
        {
            // The parameter key comes from Interceptacao_Parametro_Item, so each screen can point
            // to its own interception. A blank value disables it.
            string sSessao = clsParametro.Pegar(objConexao, Interceptacao_Parametro_Item, "").Valor.ToString().Trim();

            if (sSessao.IsNullOrWhiteSpace())
            {
                return null;
            }

            List<clsRestricoes_Item> lstInterceptacao = new List<clsRestricoes_Item>();

            // _Sessao_Interceptacao fills the list and returns how many entries are not refused.
            // The interception is executed, with the edited item, only when that count is above
            // zero.
            int iNao_Recusado = _Sessao_Interceptacao(sSessao, lstInterceptacao);

            if (iNao_Recusado > 0)
            {
                _Executar_Interceptacao(objConexao, sSessao, iNao_Recusado, lstInterceptacao, alertas, false, item);
            }

            // Any entry that ends as Nao_Permitido turns the whole call into one exception built
            // from the refused entries. In that case restricoes is left untouched.
            List<clsRestricoes_Item> lstRecusados = lstInterceptacao.Where(r => r.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido).ToList();

            if (lstRecusados.Count > 0)
            {
                return _Nova_Restricoes_Exception(lstRecusados);
            }

            // Without any refusal, every entry is appended, whatever its situation.
            restricoes.AddRange(lstInterceptacao);

            return null;
        }

        /// <summary>
        /// Tira do documento os itens que este lote incluiu e limpa a lista.
        /// </summary>
        protected void _Desfazer_Inclusoes(List<TItem> itens)
        {
            // Each item from this batch is removed through _Excluir_Item_Venda. Items already gone
            // from Itens_Venda are skipped, so removing one by hand beforehand does no harm.
            foreach (TItem objItem in itens)
            {
                //So exclui se o item continua no documento.
                if (Itens_Venda.Contains(objItem))
                {
                    _Excluir_Item_Venda(objItem);
                }
            }

            // The list is emptied, so calling this again with the same list removes nothing.
            itens.Clear();
        }

        #endregion

        #region "Kits"

        /// <summary>
        /// Poe o prefixo na mensagem da exception informativa; as outras voltam como estao.
        /// </summary>
        private static Exception _Com_Prefixo(Exception ex, string sPrefixo)
        {
            // The check is on the exact type, so classes derived from
            // MensagemInformativa_Exception come back without the prefix. The new exception
            // carries only the prefixed message.
            if (ex.GetType() == typeof(MensagemInformativa_Exception))
            {
                return new MensagemInformativa_Exception(sPrefixo + ex.Message);
            }

            return ex;
        }

        /// <summary>
        /// A foto das quantidades do kit antes da edicao, na tela.
        /// </summary>
        private List<Tuple<TItem, decimal, decimal, decimal>> _Fotografar_Kit(List<TItem> itens)
        {
            // Each tuple holds the item, Quantidade, Quantidade_Total and Explosao_Quantidade_Pai
            // as read before the edit. These are the same three values _Restaurar_Kit writes back.
            return itens.Select(k => Tuple.Create(k, Item_Venda(k).Quantidade, Item_Venda(k).Quantidade_Total, Item_Venda(k).Explosao_Quantidade_Pai)).ToList();
        }

        /// <summary>
        /// Volta o kit para a foto tirada antes da edicao, na tela.
        /// </summary>
        private void _Restaurar_Kit(List<Tuple<TItem, decimal, decimal, decimal>> foto)
        {
            // A null snapshot means nothing was taken, so there is nothing to restore.
            if (foto == null)
            {
                return;
            }


            foreach (var item in foto)
            {
                // Values go back onto the same item references kept in the snapshot.
                IVenda_Item objItem = Item_Venda(item.Item1);

                objItem.Quantidade = item.Item2;
                objItem.Quantidade_Total = item.Item3;
                objItem.Explosao_Quantidade_Pai = item.Item4;
            }
        }

        #endregion

        #region "Campos"

        /// <summary>
        /// Copia, do original para o digitado, os campos aplicaveis a edicao
        /// comum destas telas.
        /// </summary>
        private void _Copiar_Campos_Edicao(IVenda_Item origem, IVenda_Item destino)
        {
            // Quantities, prices, currency values and the price list are copied first. Fields that
            // depend on the document type are left to _Copiar_Campos_Documento. Delivery, customer
            // order, warehouse, notes and criticality follow.
            destino.Quantidade = origem.Quantidade;
            destino.Quantidade_Total = origem.Quantidade_Total;
            destino.Lista_Preco = origem.Lista_Preco;
            destino.Preco_Original = origem.Preco_Original;
            destino.Preco_Venda_Produto = origem.Preco_Venda_Produto;
            destino.Acrescimo_Percentual = origem.Acrescimo_Percentual;
            destino.Unitario = origem.Unitario;
            destino.Preco_Moeda_Estrangeira = origem.Preco_Moeda_Estrangeira;
            destino.Preco_Moeda_Estrangeira_Original = origem.Preco_Moeda_Estrangeira_Original;
            destino.Cotacao_Moeda = origem.Cotacao_Moeda;
            _Copiar_Campos_Documento(origem, destino);
            destino.Data_Entrega = origem.Data_Entrega;
            destino.Pedido_Cliente = origem.Pedido_Cliente;
            destino.Numero_Item_Pedido_Cliente = origem.Numero_Item_Pedido_Cliente;
            destino.Almoxarifado_ID = origem.Almoxarifado_ID;
            destino.Observacoes = origem.Observacoes;
            destino.Criticidade = origem.Criticidade;
        }

        /// <summary>
        /// Copia os vinte campos livres numericos do item de um documento para o outro.
        /// </summary>
        private static void _Copiar_Campos_Livres(IVenda_Item origem, IVenda_Item destino)
        {
            // A straight one-to-one copy of fields 01 to 20.
            destino.Campo_Livre_Numerico_01 = origem.Campo_Livre_Numerico_01;
            destino.Campo_Livre_Numerico_02 = origem.Campo_Livre_Numerico_02;
            destino.Campo_Livre_Numerico_03 = origem.Campo_Livre_Numerico_03;
            destino.Campo_Livre_Numerico_04 = origem.Campo_Livre_Numerico_04;
            destino.Campo_Livre_Numerico_05 = origem.Campo_Livre_Numerico_05;
            destino.Campo_Livre_Numerico_06 = origem.Campo_Livre_Numerico_06;
            destino.Campo_Livre_Numerico_07 = origem.Campo_Livre_Numerico_07;
            destino.Campo_Livre_Numerico_08 = origem.Campo_Livre_Numerico_08;
            destino.Campo_Livre_Numerico_09 = origem.Campo_Livre_Numerico_09;
            destino.Campo_Livre_Numerico_10 = origem.Campo_Livre_Numerico_10;
            destino.Campo_Livre_Numerico_11 = origem.Campo_Livre_Numerico_11;
            destino.Campo_Livre_Numerico_12 = origem.Campo_Livre_Numerico_12;
            destino.Campo_Livre_Numerico_13 = origem.Campo_Livre_Numerico_13;
            destino.Campo_Livre_Numerico_14 = origem.Campo_Livre_Numerico_14;
            destino.Campo_Livre_Numerico_15 = origem.Campo_Livre_Numerico_15;
            destino.Campo_Livre_Numerico_16 = origem.Campo_Livre_Numerico_16;
            destino.Campo_Livre_Numerico_17 = origem.Campo_Livre_Numerico_17;
            destino.Campo_Livre_Numerico_18 = origem.Campo_Livre_Numerico_18;
            destino.Campo_Livre_Numerico_19 = origem.Campo_Livre_Numerico_19;
            destino.Campo_Livre_Numerico_20 = origem.Campo_Livre_Numerico_20;
        }

        /// <summary>
        /// Os vinte campos livres numericos do item, na ordem dos parametros da procedure.
        /// </summary>
        private static decimal[] _Campos_Livres_Item(IVenda_Item i)
        {
            // The array order 01 to 20 is the order the procedure parameters are numbered in.
            return new decimal[] { i.Campo_Livre_Numerico_01, i.Campo_Livre_Numerico_02, i.Campo_Livre_Numerico_03, i.Campo_Livre_Numerico_04, i.Campo_Livre_Numerico_05, i.Campo_Livre_Numerico_06, i.Campo_Livre_Numerico_07, i.Campo_Livre_Numerico_08, i.Campo_Livre_Numerico_09, i.Campo_Livre_Numerico_10, i.Campo_Livre_Numerico_11, i.Campo_Livre_Numerico_12, i.Campo_Livre_Numerico_13, i.Campo_Livre_Numerico_14, i.Campo_Livre_Numerico_15, i.Campo_Livre_Numerico_16, i.Campo_Livre_Numerico_17, i.Campo_Livre_Numerico_18, i.Campo_Livre_Numerico_19, i.Campo_Livre_Numerico_20 };
        }

        /// <summary>
        /// O cadastro do produto na conexao do chamador, ou nulo quando nao existe.
        /// </summary>
        protected static DataRow _Produto_Item(ConexaoSqlClient objConexao, string sProduto_ID)
        {
            // The product is looked up by its trimmed key, sent as Char, on the caller's
            // connection.
            Stored_Procedure objProcedure = new Stored_Procedure("sp_Negocios_Venda_Item_Produto");

            objProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_ID.Trim(), false);

            objConexao.Carregar_Stored_Procedure(objProcedure);

            // An empty first table means the product does not exist, and the result is null.
            return objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0 ? null : objProcedure.Retorno_DataSet.Tables[0].Rows[0];
        }

        /// <summary>
        /// Os ultimos caracteres de um texto, respeitando o tamanho do campo da procedure.
        /// </summary>
        private static string _Ultimos(string sTexto, int iTamanho)
        {
            // Null becomes empty, and the text is trimmed before it is cut. For example,
            // _Ultimos("  00012 ", 3) gives "012", and a text shorter than the size comes back
            // whole.
            string sTexto_Tratado = (sTexto ?? string.Empty).Trim();

            return sTexto_Tratado.Length > iTamanho ? sTexto_Tratado.Substring(sTexto_Tratado.Length - iTamanho) : sTexto_Tratado;
        }

        /// <summary>
        /// Os primeiros caracteres de um texto, respeitando o tamanho do campo da procedure.
        /// </summary>
        private static string _Primeiros(string sTexto, int iTamanho)
        {
            string sTexto_Tratado = (sTexto ?? string.Empty).Trim();

            // _Primeiros("AB", 1) gives "A".
            return sTexto_Tratado.Length > iTamanho ? sTexto_Tratado.Substring(0, iTamanho) : sTexto_Tratado;
        }

        #endregion

        #region "Planilha"

        /// <summary>
        /// A coluna de data de entrega do item. Cada documento pode escolher a propria.
        /// </summary>
        protected virtual Edicao_Planilha.Edicao_Planilha_Coluna _Coluna_Entrega_Planilha()
        {
            // Documents may override this column. _Campo_Grade_Planilha compares against the same
            // Campo, so an override changes both the column shown and which field is applied as
            // Entrega.
            return new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Data_Entrega), "Entrega", Edicao_Planilha.eEdicao_Planilha_Tipo.Data, true) { Obrigatorio = true };
        }

        public Exception Colunas_Planilha(out List<Edicao_Planilha.Edicao_Planilha_Coluna> colunas, ConexaoSqlClient objConexao = null)
        {
            // On failure colunas stays null and the exception is returned.
            colunas = null;

            try
            {
                // The quantity column's decimal places come from the rounding settings loaded on
                // the given connection.
                colunas = _Colunas_Planilha(Venda_Arredondamento.Carregar(objConexao).Casas_Quantidade);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Order: five locked columns (Item, Código, Descrição, Un., Qtde) carrying
        /// cntTravada_Planilha, then the delivery column, then four editable text columns.
        /// Pedido_Cliente reuses the packaging-notes size limit, Nº Item PC allows 6 characters,
        /// and Observações allows 4000 characters on several lines.
        /// </summary>
        private List<Edicao_Planilha.Edicao_Planilha_Coluna> _Colunas_Planilha(int iCasas_Quantidade)
        {
            return new List<Edicao_Planilha.Edicao_Planilha_Coluna>()
            {
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Item), "Item", Edicao_Planilha.eEdicao_Planilha_Tipo.Inteiro, false) { Motivo_Travada = cntTravada_Planilha },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Codigo), "Código", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Descricao), "Descrição", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha, Largura_Caracteres = 40 },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Unidade), "Un.", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, false) { Motivo_Travada = cntTravada_Planilha, Largura_Caracteres = 6 },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Quantidade), "Qtde", Edicao_Planilha.eEdicao_Planilha_Tipo.Decimal, false) { Motivo_Travada = cntTravada_Planilha, Casas_Decimais = iCasas_Quantidade },
                _Coluna_Entrega_Planilha(),
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Pedido_Cliente), "Ped. Cliente", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, true) { Tamanho_Maximo = cntTamanho_Observacoes_Embalagem },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Numero_Item_Pedido_Cliente), "Nº Item PC", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, true) { Tamanho_Maximo = 6 },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Observacoes), "Observações", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, true) { Multilinha = true, Tamanho_Maximo = 4000 },
                new Edicao_Planilha.Edicao_Planilha_Coluna(nameof(Venda_Grade_Item.Observacoes_Embalagem), "Obs. Embalagem", Edicao_Planilha.eEdicao_Planilha_Tipo.Texto, true) { Tamanho_Maximo = cntTamanho_Observacoes_Embalagem }
            };
        }

        public List<Edicao_Planilha.Edicao_Planilha_Linha> Linhas_Planilha(IList<Venda_Grade_Item> linhas)
        {
            // The columns serve here only for their Campo names, so the fixed 4 decimals do not
            // affect the values read.
            List<Edicao_Planilha.Edicao_Planilha_Coluna> colunas = _Colunas_Planilha(4);

            List<Edicao_Planilha.Edicao_Planilha_Linha> retorno = new List<Edicao_Planilha.Edicao_Planilha_Linha>();

            // A null list gives an empty result.
            if (linhas == null)
            {
                return retorno;
            }


            for (int i = 0; i < linhas.Count; i++)
            {
                Venda_Grade_Item linha = linhas[i];

                // Null rows are skipped but still use up their index. For [A, null, B] the keys
                // are "0" and "2", so keys stay equal to list positions.
                if (linha == null)
                {
                    continue;
                }


                // A posicao na lista e a chave da linha: a do Item sozinha pode repetir na grade e nao serve para casar o retorno de volta.
                Edicao_Planilha.Edicao_Planilha_Linha edicao_Planilha_Linha = new Edicao_Planilha.Edicao_Planilha_Linha(i.ToString(), string.Format("Item {0} | {1}", linha.Item, (linha.Codigo ?? string.Empty).Trim()), linha);

                foreach (Edicao_Planilha.Edicao_Planilha_Coluna objColuna in colunas)
                {
                    // Each value is read by reflection from the Venda_Grade_Item property named by
                    // the column's Campo and stored under that same name. The row object itself is
                    // kept as Origem for Aplicar_Planilha.
                    edicao_Planilha_Linha.Valores[objColuna.Campo] = typeof(Venda_Grade_Item).GetProperty(objColuna.Campo).GetValue(linha);
                }

                retorno.Add(edicao_Planilha_Linha);
            }

            return retorno;
        }

        public Edicao_Planilha.IEdicao_Planilha_Regras Regras_Planilha()
        {
            // The rules object receives this document.
            return new _Regras_Planilha(this);
        }

        public Exception Aplicar_Planilha(Edicao_Planilha.Edicao_Planilha_Resultado resultado, out List<Edicao_Planilha.Edicao_Planilha_Erro> recusas, out List<string> alertas, Action<int, int> progresso = null, ConexaoSqlClient objConexao = null)
        {
            // Both out lists are created up front, so callers get non-null lists even when an
            // exception is returned.
            recusas = new List<Edicao_Planilha.Edicao_Planilha_Erro>();
            alertas = new List<string>();

            bool bFechar_Conexao = false;

            // A null result or null Diferencas becomes an empty list, and the method returns null
            // without applying anything.
            List<Edicao_Planilha.Edicao_Planilha_Diferenca> lstDiferencas = resultado?.Diferencas?.ToList() ?? new List<Edicao_Planilha.Edicao_Planilha_Diferenca>();

            int iProcessada = 0;

            try
            {
                // Only a connection opened here is closed in finally. A connection passed in by
                // the caller is left open.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }


                for (iProcessada = 0; iProcessada < lstDiferencas.Count; iProcessada++)
                {
                    // Progress is reported before each difference. For 3 differences the calls are
                    // (0,3), (1,3) and (2,3), with no final (3,3) call.
                    progresso?.Invoke(iProcessada, lstDiferencas.Count);

                    Edicao_Planilha.Edicao_Planilha_Diferenca diferenca = lstDiferencas[iProcessada];
                    // Origem is the Venda_Grade_Item that Linhas_Planilha stored in the row.
                    Venda_Grade_Item objGrade_Item = diferenca.Linha.Origem as Venda_Grade_Item;

                    // Locked columns (Item, Código and the rest) and unknown fields are refused as
                    // errors, and the loop goes on.
                    if (objGrade_Item == null || !_Campo_Grade_Planilha(diferenca.Campo, out eCampo_Grade eCampo))
                    {
                        recusas.Add(new Edicao_Planilha.Edicao_Planilha_Erro(diferenca.Chave, diferenca.Campo, "Esta coluna não muda pela planilha.", Edicao_Planilha.eEdicao_Planilha_Gravidade.Erro));
                        continue;
                    }


                    // Each cell is applied on its own through Alterar_Celula_Grade. The
                    // restrictions it returns are not used here.
                    Exception objExceptionCampo = Alterar_Celula_Grade(objGrade_Item, eCampo, diferenca.Valor_Novo, out List<clsRestricoes_Item> restricoesCampo, out List<string> alertasCampo, objConexao);

                    // An informative exception refuses just this cell. Its alerts are dropped, and
                    // the loop continues with the next difference.
                    if (objExceptionCampo is MensagemInformativa_Exception)
                    {
                        recusas.Add(new Edicao_Planilha.Edicao_Planilha_Erro(diferenca.Chave, diferenca.Campo, objExceptionCampo.Message, Edicao_Planilha.eEdicao_Planilha_Gravidade.Erro));
                        continue;
                    }
                    else if (objExceptionCampo != null)
                    {
                        // Erro inesperado no meio do lote: as linhas que sobraram nao foram tentadas e nao podem sumir do resultado, senao o usuario nem fica sabendo que precisa rodar de novo para elas.
                        _Recusar_Restantes(lstDiferencas, iProcessada, recusas);
                        // The start index is the failing difference itself, so that cell is also
                        // listed as a warning along with the ones after it.
                        return objExceptionCampo;
                    }


                    // Alerts are kept only from cells that were applied, in the order the cells
                    // were processed.
                    alertas.AddRange(alertasCampo);
                }


                return null;
            }
            catch (Exception ex)
            {
                // If the exception comes before the loop, for example while opening the
                // connection, iProcessada is 0 and every difference is marked.
                _Recusar_Restantes(lstDiferencas, iProcessada, recusas);
                return ex;
            }
            finally
            {
                // The connection is closed only when this method opened it and it is still open.
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Marca como recusadas as diferencas que ficaram sem aplicar por causa de um erro inesperado no meio do lote.
        /// </summary>
        private static void _Recusar_Restantes(List<Edicao_Planilha.Edicao_Planilha_Diferenca> diferencas, int iInicio, List<Edicao_Planilha.Edicao_Planilha_Erro> recusas)
        {
            // Math.Max keeps a negative start at 0. With a start of 2 and 5 differences, indexes
            // 2, 3 and 4 are marked.
            for (int i = Math.Max(0, iInicio); i < diferencas.Count; i++)
            {
                // A cell is identified by its Chave and Campo together, so a cell already refused
                // is not listed twice. Entries added here use Aviso severity, unlike the Erro
                // entries from the loop.
                if (!recusas.Any(r => r.Chave == diferencas[i].Chave && r.Campo == diferencas[i].Campo))
                {
                    recusas.Add(new Edicao_Planilha.Edicao_Planilha_Erro(diferencas[i].Chave, diferencas[i].Campo, "Não aplicada por um erro inesperado. O Ok tenta de novo.", Edicao_Planilha.eEdicao_Planilha_Gravidade.Aviso));
                }
            }
        }

        private bool _Campo_Grade_Planilha(string sCampo, out eCampo_Grade campo)
        {
            // Entrega is only a default. When false is returned, the out value has no meaning.
            campo = eCampo_Grade.Entrega;

            // A coluna de data de entrega varia de documento para documento; as outras quatro valem para todos: fora delas nao e campo da planilha.
            if (sCampo == _Coluna_Entrega_Planilha().Campo)
            {
                return true;
            }

            // Only these four fields map to a grade field besides the delivery column. The locked
            // columns fall through to false.
            switch (sCampo)
            {
                case nameof(Venda_Grade_Item.Pedido_Cliente): campo = eCampo_Grade.Pedido_Cliente; return true;
                case nameof(Venda_Grade_Item.Numero_Item_Pedido_Cliente): campo = eCampo_Grade.Numero_Item_Pedido_Cliente; return true;
                case nameof(Venda_Grade_Item.Observacoes): campo = eCampo_Grade.Observacoes; return true;
                case nameof(Venda_Grade_Item.Observacoes_Embalagem): campo = eCampo_Grade.Observacoes_Embalagem; return true;
            }

            return false;
        }

        #endregion

        #region "Transportadora"

        public Exception Definir_Transportadora(string sTransportadora_ID, ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }


                // Null becomes empty, and the ID is trimmed.
                string sTransportadora_ID_Tratado = (sTransportadora_ID ?? string.Empty).Trim();

                if (sTransportadora_ID_Tratado == string.Empty)
                {
                    // A blank ID clears the carrier ID on the header. _Copiar_Transportadora is
                    // not called on this path.
                    _Alterar_Cabecalho_Venda(c => _Definir_Transportadora_Venda(string.Empty));

                    return null;
                }


                // The carrier is loaded by ID with the current session, on the same connection.
                clsTransportadora objTransportadora = new clsTransportadora(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sTransportadora_ID_Tratado };

                if (!objTransportadora.Carregar())
                {
                    // When the carrier is not found, an informative exception is returned and the
                    // header is left unchanged.
                    return new MensagemInformativa_Exception("A transportadora " + sTransportadora_ID_Tratado + " não foi encontrada.");
                }


                // _Alterar_Cabecalho_Venda hands the header to the lambda as c. The carrier ID is
                // set first, then its register data is copied onto that header.
                _Alterar_Cabecalho_Venda(c =>
                {
                    _Definir_Transportadora_Venda(objTransportadora.ID);

                    _Copiar_Transportadora(c, objTransportadora);
                });

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only when this method opened it and it is still open.
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Copia o cadastro da transportadora (documento, endereco e placa) para o cabecalho.
        /// </summary>
        protected static void _Copiar_Transportadora(IVenda_Cabecalho objDocumento, clsTransportadora transportadora)
        {
            // Every field is converted from null to empty and trimmed. The header receives the tax
            // document, state registration, address and vehicle plate.
            objDocumento.Transportadora_Endereco_CPF_CNPJ = (transportadora.CPF_CNPJ ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_IE = (transportadora.IE_RG ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_Logradouro = (transportadora.Endereco ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_Numero = (transportadora.Numero ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_Complemento = (transportadora.Complemento ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_Bairro = (transportadora.Bairro ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_CEP = (transportadora.Cep ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_Cidade = (transportadora.Cidade ?? string.Empty).Trim();
            objDocumento.Transportadora_Endereco_UF = (transportadora.Estado ?? string.Empty).Trim();
            objDocumento.Transporte_Veiculo_Placa = (transportadora.Placa ?? string.Empty).Trim();
        }

        #endregion

        #region "Tipo de frete"

        public Exception Definir_Tipo_Frete(string sCodigo, ConexaoSqlClient objConexao = null)
        {
            bool bFechar_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }


                // The freight type is looked up by its code on the same connection. Any exception
                // from the lookup or the header change is returned.
                BriveVan.Objetos.SPED.clsSPED_Tipo_Frete frete = _Tipo_Frete_Por_Codigo(objConexao, sCodigo);

                _Alterar_Cabecalho_Venda(c => _Definir_Tipo_Frete_Venda(frete));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only when this method opened it and it is still open.
                if (bFechar_Conexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        #endregion
    }
}
