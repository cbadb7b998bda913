/*
 * Receives a third-party invoice into stock. Receber loads the invoice and picks the target
 * warehouse, using the quarantine warehouse when one is required and the invoice's own warehouse
 * for movement types the caller exempts. For each qualifying item, inside one transaction, it
 * posts a stock movement and records the resulting kardex on the item. It then attaches lots,
 * taken from the caller's dictionary or from the pre-DFe lots, or generated as internal lots under
 * the quarantine prefix. Customer-specific steps run after the commit. Failures are rolled back
 * and returned, not thrown.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Negocios._Especifico.FENVETOR;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros_Recebimento : ClasseBaseConexao
    {
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;

        #region Construtores

        private Nota_Fiscal_Terceiros_Recebimento(
            clsSessao objSessao,
            clsNota_Fiscal_Terceiros objNota)
            : base(objSessao)
        {
        }

        private Nota_Fiscal_Terceiros_Recebimento(
            clsSessao objSessao,
            String sString_Conexao,
            clsNota_Fiscal_Terceiros objNota)
            : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Only this constructor sets myNota_Fiscal_Terceiros. It builds a new invoice object on
        /// the given connection carrying only the ID, so Receber loads the rest itself.
        /// </summary>
        public Nota_Fiscal_Terceiros_Recebimento(clsSessao objSessao, ConexaoSqlClient objConexao, clsNota_Fiscal_Terceiros objNota)
            : base(objSessao, objConexao)
        {
            myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, objConexao) { ID = objNota.ID };
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Returns null on success or the caught exception on failure. listTipos_Sem_Quarentena
        /// lists movement-type keys that skip quarantine. dicLotes maps trimmed item keys to lots
        /// chosen by the caller.
        /// </summary>
        public Exception Receber(
            IEnumerable<string> listTipos_Sem_Quarentena = null,
            IDictionary<string, List<Nota_Fiscal_Terceiros_Recebimento_Lote>> dicLotes = null)
        {
            try
            {

                #region Preliminar

                // Loads the invoice only when it is not loaded yet, so a preloaded object is
                // reused as is.
                if (!myNota_Fiscal_Terceiros.Carregado)
                {
                    myNota_Fiscal_Terceiros.Carregar();
                }

                clsAlmoxarifado objAlmoxarifado;

                // When the invoice's warehouse requires quarantine, stock goes to the quarantine
                // warehouse it points to.
                if (myNota_Fiscal_Terceiros.Almoxarifado.Exige_Passagem_Quarentena)
                {
                    objAlmoxarifado = myNota_Fiscal_Terceiros.Almoxarifado.Pegar_Almoxarifado_Quarentena();
                }
                else
                {
                    objAlmoxarifado = myNota_Fiscal_Terceiros.Almoxarifado;
                }

                // Points the chosen warehouse at this connection before loading; when no
                // quarantine is required this is the invoice's own warehouse object, so its
                // connection changes too.
                objAlmoxarifado.Conexao = myConexao;

                objAlmoxarifado.Carregar();

                // Keys are trimmed and compared case-insensitively, so " abc " matches "ABC"; a
                // null list gives an empty set.
                HashSet<String> hstTipos_Movimento_Sem_Quarentena = new HashSet<String>(
                    (listTipos_Sem_Quarentena ?? Enumerable.Empty<string>()).Select(t => t.Trim()),
                    StringComparer.OrdinalIgnoreCase);

                // Defaults to the main target, so items that skip quarantine land in the same
                // place unless the next block changes it.
                clsAlmoxarifado objAlmoxarifado_Sem_Quarentena = objAlmoxarifado;

                // Only with quarantine required and at least one exempt type does the exempt
                // target become the invoice's own warehouse.
                if (myNota_Fiscal_Terceiros.Almoxarifado.Exige_Passagem_Quarentena && hstTipos_Movimento_Sem_Quarentena.Count > 0)
                {
                    objAlmoxarifado_Sem_Quarentena = myNota_Fiscal_Terceiros.Almoxarifado;
                    objAlmoxarifado_Sem_Quarentena.Conexao = myConexao;
                    objAlmoxarifado_Sem_Quarentena.Carregar();
                }

                // Only the exact value "1" makes the server date the stock date; any other value
                // uses the invoice entry date.
                Boolean bUsa_Data_Entrada_Entregas = clsParametro.Pegar(myConexao, "STOCK_LOCK_RETR", "").Valor == "1";

                String sSigla_Lote_Fornecedor = String.Empty;

                // The lot prefix is read only under quarantine; an empty prefix sends every item
                // down the path that uses lots as given instead of generating them.
                if (myNota_Fiscal_Terceiros.Almoxarifado.Exige_Passagem_Quarentena)
                {
                    sSigla_Lote_Fornecedor = clsParametro.Pegar(
                        myConexao,
                        "ERP_QUARENTENA_LOTE_SIGLA",
                        "").Valor.Trim();
                }

                // Everything from here to the commit runs in one transaction, so a failure in any
                // item undoes the movements of all earlier items.
                myConexao.Transacao_Begin();

                #endregion Preliminar

                foreach (clsNota_Fiscal_Terceiros_Item objItem in myNota_Fiscal_Terceiros.Itens_Nota)
                {
                    // An item is skipped when it already moved stock, is a service, is disposable,
                    // has a movement type that does not move stock, or has zero or negative
                    // quantity; the first matching rule decides.
                    Boolean bProcessar_Entrada_Estoque = true;

                    if (objItem.Movimentou_Estoque)
                    {
                        bProcessar_Entrada_Estoque = false;
                    }
                    else if (objItem.Produto.Eh_Servico)
                    {
                        bProcessar_Entrada_Estoque = false;
                    }
                    else if (objItem.Produto.Eh_Produto_Descartavel)
                    {
                        bProcessar_Entrada_Estoque = false;
                    }
                    else if (!objItem.TipoMovimento.Movimenta_Estoque)
                    {
                        bProcessar_Entrada_Estoque = false;
                    }
                    else if (objItem.Quantidade <= 0)
                    {
                        bProcessar_Entrada_Estoque = false;
                    }

                    if (bProcessar_Entrada_Estoque)
                    {
                        // The item's movement-type key is trimmed before lookup, matching how the
                        // set was built.
                        Boolean bUsa_Sem_Quarentena =
                            hstTipos_Movimento_Sem_Quarentena
                                .Contains((objItem.TipoMovimento.Pkey ?? string.Empty).Trim());

                        clsAlmoxarifado objAlmoxarifado_Item = bUsa_Sem_Quarentena
                            ? objAlmoxarifado_Sem_Quarentena
                            : objAlmoxarifado;

                        // Exempt items get an empty prefix, so they never receive generated lots.
                        String sSigla_Lote_Fornecedor_Item = bUsa_Sem_Quarentena
                            ? string.Empty
                            : sSigla_Lote_Fornecedor;

                        DateTime dData_Estoque;

                        // Read per item, so with the parameter on, each item may get a slightly
                        // different server time.
                        if (bUsa_Data_Entrada_Entregas)
                        {
                            dData_Estoque = myConexao.Pegar_Data_Servidor();
                        }
                        else
                        {
                            dData_Estoque = myNota_Fiscal_Terceiros.Data_Entrada;
                        }

                        decimal nCusto = 0;

                        // Cost rule: zero when forced, the warehouse's average cost for this
                        // product at the stock date when average cost is forced, otherwise the
                        // item's unit cost.
                        if (objItem.TipoMovimento.Forcar_Custo_Zerado)
                        {
                            nCusto = 0;
                        }
                        else if (objItem.TipoMovimento.Forcar_Custo_Medio)
                        {
                            nCusto = objAlmoxarifado_Item.Pegar_Custo_Medio(dData_Estoque, objItem.Produto);
                        }
                        else
                        {
                            nCusto = objItem.Custo_Unitario;
                        }


                        clsKardex_Origem objOrigem = new clsKardex_Origem(mySessao, myConexao);
                        objOrigem.Nota_Fiscal_Terceiros = myNota_Fiscal_Terceiros;
                        objOrigem.Nota_Fiscal_Terceiros_Item = objItem;

                        // Filled by Movimentar and used below to record the item and to attach
                        // every lot.
                        clsKardex objKardex;

                        (new clsEstoque(mySessao, myConexao)).Movimentar(
                            dData_Estoque,
                            objItem.TipoMovimento,
                            objAlmoxarifado_Item,
                            objItem.Produto,
                            null,
                            objOrigem,
                            string.Empty,
                            objItem.Quantidade,
                            nCusto,
                            String.Empty,
                            null,
                            null,
                            out objKardex);

                        // Stores the new kardex ID against the item.
                        Stored_Procedure objSp_Receber_Item = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Item");
                        objSp_Receber_Item.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, objItem.Pkey, false);
                        objSp_Receber_Item.Adicionar_Parametro("@fiit_kard_fkey", SqlDbType.Int, objKardex.ID, false);
                        myConexao.Executar_Stored_Procedure(objSp_Receber_Item);

                        List<Nota_Fiscal_Terceiros_Recebimento_Lote> lstLotes_Item = null;

                        if (dicLotes != null)
                        {
                            // Dictionary keys must be trimmed item keys; a missing key or an empty
                            // list falls through to the pre-DFe lots.
                            String sItemPkey = (objItem.Pkey ?? string.Empty).Trim();

                            if (dicLotes.TryGetValue(sItemPkey, out lstLotes_Item) && lstLotes_Item.Count > 0)
                            {
                                // With a prefix, only the caller's non-automatic entries are
                                // treated as supplier lots; the generator then adds one more lot
                                // for any quantity left over.
                                if (sSigla_Lote_Fornecedor_Item != string.Empty)
                                {
                                    DataTable dtLotes_Nota = new DataTable();
                                    dtLotes_Nota.Columns.Add("pdnfe_lote_numero", typeof(String));
                                    dtLotes_Nota.Columns.Add("pdnfe_lote_qtde", typeof(decimal));

                                    // Entries marked Automatico are left out here and are not
                                    // carried into the generated lots.
                                    foreach (Nota_Fiscal_Terceiros_Recebimento_Lote item in lstLotes_Item.Where(l => !l.Automatico))
                                    {
                                        dtLotes_Nota.Rows.Add(item.Numero, item.Quantidade);
                                    }

                                    _Gerar_Lotes_Automaticos(
                                        objItem,
                                        objKardex,
                                        dData_Estoque,
                                        dtLotes_Nota, sSigla_Lote_Fornecedor_Item);

                                    // Skips the pre-DFe lookup because this item's lots are done.
                                    continue;
                                }

                                // Without a prefix, each caller lot is loaded by number and
                                // product, saved, and attached with its own quantity and
                                // Automatico flag.
                                foreach (Nota_Fiscal_Terceiros_Recebimento_Lote item in lstLotes_Item)
                                {
                                    clsLote objLote = new clsLote(mySessao, myConexao);
                                    objLote.Numero = item.Numero.Trim();
                                    objLote.Produto = objItem.Produto;
                                    objLote.Carregar();
                                    objLote.Salvar();

                                    objKardex.Associar_Lote(dData_Estoque, objLote, item.Quantidade, item.Automatico);
                                }

                                continue;
                            }
                        }

                        // Sends the item's pre-DFe detail ID, or DBNull when it is blank.
                        Stored_Procedure objSP_Lote = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes");
                        objSP_Lote.Adicionar_Parametro("@pdnfe_lote_det_prod_pdnfe_det_id",
                             System.Data.SqlDbType.Int,
                             !string.IsNullOrWhiteSpace(objItem.Pre_DFe_NFe_Det_ID) ? (object)objItem.Pre_DFe_NFe_Det_ID : DBNull.Value,
                             false);
                        myConexao.Carregar_Stored_Procedure(objSP_Lote);

                        // With a prefix, the pre-DFe rows become supplier lots for generated
                        // internal lots; otherwise each row is attached directly as a
                        // non-automatic lot.
                        if (sSigla_Lote_Fornecedor_Item != string.Empty)
                        {
                            _Gerar_Lotes_Automaticos(objItem, objKardex, dData_Estoque, objSP_Lote.Retorno_DataSet.Tables[0], sSigla_Lote_Fornecedor_Item);
                        }
                        else
                        {
                            foreach (DataRow objRow in objSP_Lote.Retorno_DataSet.Tables[0].Rows)
                            {
                                clsLote objLote = new clsLote(mySessao, myConexao);
                                objLote.Numero = objRow["pdnfe_lote_numero"].ToString().Trim();
                                objLote.Produto = objItem.Produto;
                                objLote.Carregar();
                                objLote.Salvar();

                                objKardex.Associar_Lote(dData_Estoque, objLote, Convert.ToDecimal(objRow["pdnfe_lote_qtde"]), false);
                            }
                        }
                    }
                }

                // All items are committed together; the steps below run outside that transaction.
                myConexao.Transacao_Commit(false);

                //foi necessário fazer este processamento a fim de baixar os lotes pendentes de recebimento (sem lote fornecedor)
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
                {
                    // Reads this invoice's items that still have unlotted quantity.
                    Stored_Procedure objSP_Lote_Pendente = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes_Pendentes");
                    objSP_Lote_Pendente.Adicionar_Parametro("@fiit_fiin_fkey", System.Data.SqlDbType.Char, myNota_Fiscal_Terceiros.Pkey, false);
                    myConexao.Carregar_Stored_Procedure(objSP_Lote_Pendente);
                    foreach (DataRow objRow in objSP_Lote_Pendente.Retorno_DataSet.Tables[0].Rows)
                    {
                        if (Convert.ToDecimal(objRow["Pendente"]) > 0)
                        {
                            // The next number is the last one plus 1 under the "AZ" prefix, e.g.
                            // Ultimo 41 gives "AZ42"; with no row returned, no lot is created.
                            Stored_Procedure objSP_Sequencia = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes_Numero");
                            myConexao.Carregar_Stored_Procedure(objSP_Sequencia);
                            if (objSP_Sequencia.Retorno_DataSet.Tables[0].Rows.Count > 0)
                            {
                                string sLote = string.Format("AZ{0}", Convert.ToInt32(objSP_Sequencia.Retorno_DataSet.Tables[0].Rows[0]["Ultimo"]) + 1);
                                clsLote Lote = new clsLote(mySessao, myConexao);
                                Lote.Numero = sLote;
                                // The product is identified only by key, taken from the pending
                                // row.
                                Lote.Produto = new clsProduto(null) { Pkey = objRow["fiit_prod_fkey"].ToString() };
                                Lote.Carregar();
                                Lote.Salvar();
                                // Attaches to the kardex recorded earlier on the item, dated with
                                // the invoice row's date, for the full pending quantity, flagged
                                // automatic.
                                clsKardex objKardex = new clsKardex(mySessao, myConexao) { ID = objRow["fiit_kard_fkey"].ToString() };
                                objKardex.Associar_Lote(Convert.ToDateTime(objRow["fiin_in___date"]), Lote, Convert.ToDecimal(objRow["Pendente"]), true);
                            }
                        }
                    }
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    //verificar se tem algum titulo a pagar previsto, caso sim, baixar eles
                    UtilFenvetor.Baixar_Titulos_PC_Previstos(myNota_Fiscal_Terceiros.ID);
                }

                return null;
            }
            catch (Exception er)
            {
                // Rolls back only if the transaction is still open, so an error raised after the
                // commit leaves the committed movements in place.
                if (myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }

                return er;
            }
        }

        /// <summary>
        /// Gera os lotes automaticos para o item informado, baseado no informado na nota podendo ser ou nao um lote fornecedor.
        /// </summary>
        private void _Gerar_Lotes_Automaticos(clsNota_Fiscal_Terceiros_Item item, clsKardex objKardex, DateTime dData_Entrada, DataTable dtLotes_Fornecedor, String sSigla)
        {
            //verificar se a soma total dos lotes passados ultrapassão a quantidade do item da nota caso sim, uma quantidade do lote estará zero podendo gerar erro na contabilização
            decimal nTotal_Lote_Fornecedor = 0;

            // Sums every supplier row so the total can be checked before any lot is created.
            foreach (DataRow dr in dtLotes_Fornecedor.Rows)
            {
                nTotal_Lote_Fornecedor += Convert.ToDecimal(dr["pdnfe_lote_qtde"]);
            }

            // Supplier quantities above the item's quantity raise an informative error. Inside
            // Receber that exception is caught, the transaction is rolled back, and the error is
            // returned.
            if (nTotal_Lote_Fornecedor > item.Quantidade)
            {
                throw new MensagemInformativa_Exception(
                    string.Format(
                    BriveVan.Negocios.Idiomas.Mensagens.Recebimento_Lotes_Fornecedor_Excedem_Item
                    , item.Produto.Codigo.Trim()
                    , nTotal_Lote_Fornecedor
                    , item.Quantidade));
            }

            //percorrer os lotes
            foreach (DataRow dr in dtLotes_Fornecedor.Rows)
            {
                // One generated lot per supplier row, each linked to that row's supplier number.
                _Gerar_Lote_Automatico(item, objKardex, dData_Entrada, sSigla, dr["pdnfe_lote_numero"].ToString().Trim(), Convert.ToDecimal(dr["pdnfe_lote_qtde"]));
            }

            // Any remaining quantity gets one extra lot with no supplier number. Example: item 100
            // with rows 30 and 50 gives lots of 30, 50 and 20. With no rows, a single lot of 100
            // is created; with rows totalling exactly 100, no extra lot is made.
            if (item.Quantidade - nTotal_Lote_Fornecedor > 0)
            {
                _Gerar_Lote_Automatico(item, objKardex, dData_Entrada, sSigla, string.Empty, item.Quantidade - nTotal_Lote_Fornecedor);
            }
        }

        /// <summary>
        /// Gerar o lote automatico baseado nas informações do item, lote e quantidades informadas, caso não usar o lote fornecedor, passar vazio
        /// </summary>
        private void _Gerar_Lote_Automatico(clsNota_Fiscal_Terceiros_Item item, clsKardex objKardex, DateTime dData_Entrada, String sSigla, String sLote_Fornecedor, Decimal dQuantidade)
        {
            //buscar a sequencia disponivel
            Stored_Procedure objSP_LOTEAUTOMATICO = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Recebimento_Proximo_Lote");
            // The stored procedure returns the next available lot number for this prefix; only the
            // first row is read.
            objSP_LOTEAUTOMATICO.Adicionar_Parametro("@sigla", SqlDbType.VarChar, sSigla, false);
            myConexao.Carregar_Stored_Procedure(objSP_LOTEAUTOMATICO);

            String sLote_Numero = objSP_LOTEAUTOMATICO.Retorno_DataSet.Tables[0].Rows[0]["lote_numero"].ToString().Trim();

            //gravar os lotes internos com o numero do lote fornecedor na tabela para ser utilizado posteriormente
            clsLote objLote_Automatico = new clsLote(mySessao, myConexao);
            objLote_Automatico.Numero = sLote_Numero;
            objLote_Automatico.Produto = item.Produto;
            // Saved without loading first, unlike the caller-supplied lots in Receber.
            objLote_Automatico.Salvar();

            // The supplier number is linked to the new lot only when one was given; the remainder
            // lot passes an empty string and skips this.
            if (sLote_Fornecedor != string.Empty)
            {
                objSP_LOTEAUTOMATICO = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Terceiros_Recebimento_Lote_Fornecedor");
                objSP_LOTEAUTOMATICO.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, item.Produto.Pkey, false);
                objSP_LOTEAUTOMATICO.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, sLote_Numero, false);
                objSP_LOTEAUTOMATICO.Adicionar_Parametro("@lote_numero_fornecedor", SqlDbType.VarChar, sLote_Fornecedor, false);
                myConexao.Executar_Stored_Procedure(objSP_LOTEAUTOMATICO);
            }



            // Every generated lot is attached flagged automatic, for the quantity passed in.
            objKardex.Associar_Lote(dData_Entrada, objLote_Automatico, dQuantidade, true);
        }

        #endregion Métodos
    }
}
