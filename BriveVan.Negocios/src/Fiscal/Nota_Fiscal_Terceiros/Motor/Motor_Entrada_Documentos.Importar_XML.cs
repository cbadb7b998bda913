/*
 * Imports an authorized NF-e XML (nfeProc) into the incoming-documents flow and turns it into
 * entry items, alongside the data classes the flow fills. Importar_XML deserializes the file,
 * finds or creates the pre-note for its access key, runs product association and reloads the
 * pre-note through the stored procedure. Montar_XML then maps that result set into an
 * Entrada_Documento_XML, taking the header from table 0, items from table 1, installments from
 * table 2 and purchase-order links from table 3. Once the user has filled each item's product and
 * movement type, Montar_Itens_XML converts the items into Entrada_Documento_Item rows, and
 * Vincular_Pre_Nota later links the pre-note to the saved note.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.NFe.Schemas;
    using Microsoft.Data.SqlClient;
    using BriveVan.Global;
    using BriveVan.Negocios.DFe;
    using BriveVan.Negocios.DFe.Pre_DFe;
    using BriveVan.Negocios.Estoque;
    using BriveVan.Negocios.Financeiro;
    using BriveVan.Objetos;
    using static Nota_Fiscal_Terceiros;
    using BriveVan.Objetos.Pre_DFe.NFe;

    #endregion

    public static partial class Motor_Entrada_Documentos
    {
        /// <summary>
        /// Comparison tolerances held as fixed decimals: 0.01 for values, 0.0005 for quantities and
        /// 0.0001 for costs.
        /// </summary>
        private static readonly decimal cntTolerancia_Valor = 0.01m;
        private static readonly decimal cntTolerancia_Quantidade = 0.0005m;
        private static readonly decimal cntTolerancia_Custo = 0.0001m;
        private static readonly int[] cntERROS_EXCLUSAO = { 52260, 52261, 52262 };

        /// <summary>
        /// Each member has an explicit number, so the integer for a criterion stays the same if
        /// members are reordered or added; renumbering would change the integer any caller stores
        /// or compares.
        /// </summary>
        public enum eCriterio_Preco_Sugerido
        {
            Ultima_Nota_Compra = 0,
            Ultima_Nota_Compra_Mesmo_Fornecedor = 1,
            Cotacao_Fornecedor = 2,
            Custo_Reposicao = 3,
            Preco_Tabela = 4,
            Preco_Venda_Lista_1 = 5,
            Preco_Venda_Lista_2 = 6,
            Preco_Venda_Lista_3 = 7,
            Preco_Venda_Lista_4 = 8
        }

        /// <summary>
        /// Returns null on success with objXML filled, or an exception on failure, including
        /// MensagemInformativa_Exception for expected user errors; nothing is thrown to the caller,
        /// because the catch turns every thrown error into the return value and clears objXML. The
        /// connection is created here and closed in the finally, so callers never own it.
        /// </summary>
        public static Exception Importar_XML(string sArquivo, string sFilial_ID, out Entrada_Documento_XML objXML)
        {
            objXML = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.NFe.Schemas.Std.PL_010f_v1_04.TNfeProc xml;
                var excErro = Desserializador.Desserializar(sArquivo, out xml);
                // Any of three failures gives the same message: deserialization failed, there is
                // no authorization protocol (protNFe/infProt), or there is no infNFe.
                if (excErro != null || xml?.protNFe?.infProt == null || xml.NFe?.infNFe == null)
                    return new MensagemInformativa_Exception("O arquivo não é o XML de uma NF-e autorizada, com o protocolo da SEFAZ (nfeProc). Use o XML que o emitente envia depois da autorização.");

                // A missing chNFe becomes an empty string, so the length check below rejects it
                // rather than throwing.
                var sChave = (xml.protNFe.infProt.chNFe ?? string.Empty).Trim();
                // An NF-e access key has 44 digits, and positions 20–21 (zero-based) hold the
                // document model. The length test runs first, so Substring never gets a key that
                // is too short.
                if (sChave.Length != 44 || sChave.Substring(20, 2) != cntModelo_NFe)
                    return new MensagemInformativa_Exception("Só o XML de NF-e (modelo 55) entra pela importação da entrada de documentos.");

                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                // First looks up by access key only, so a file imported twice reuses its existing
                // pre-note instead of creating another.
                var ds = Carregar_Pre_Nota(objConexao, null, sChave);
                int iPre_Nota_ID;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    var drPre_Nota = ds.Tables[0].Rows[0];
                    // A pre-note that already has pdnfe_fiin_id has been posted to a note; the
                    // import stops and reports that note's number and ID.
                    if (drPre_Nota["pdnfe_fiin_id"] != DBNull.Value)
                        return new MensagemInformativa_Exception(string.Format("Este XML já foi lançado na nota {0} (ID {1}).", drPre_Nota["fiin_numero"], drPre_Nota["pdnfe_fiin_id"]));
                    iPre_Nota_ID = Convert.ToInt32(drPre_Nota["pdnfe_id"]);
                }
                else
                {
                    // The branch is only required when the pre-note does not exist yet; a null
                    // sFilial_ID becomes an empty ID, so Carregar fails and the user is asked to
                    // pick a branch.
                    var objFilial = new clsFilial(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = (sFilial_ID ?? string.Empty).Trim() };
                    if (!objFilial.Carregar())
                        return new MensagemInformativa_Exception("Escolha a filial da nota antes de importar o XML.");

                    var objImportador = new BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Importador(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe objPre_NFe;
                    excErro = objImportador.Importar_NFe(xml, objFilial, out objPre_NFe);
                    if (excErro != null) return excErro;
                    // The importer returning no error and no pre-note is read as the XML's
                    // recipient not matching the chosen branch.
                    if (objPre_NFe == null)
                        return new MensagemInformativa_Exception("O XML não é destinado à filial " + objFilial.ID.Trim() + ". Confira se escolheu a filial e o arquivo certos.");
                    iPre_Nota_ID = Convert.ToInt32(objPre_NFe.ID);
                }

                var objValidador = new BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador();
                excErro = objValidador.Carregar_Por_ID(iPre_Nota_ID.ToString());
                if (excErro != null) return excErro;

                // The association result is not fatal: its exception is kept and shown later as
                // Aviso_Associacao, and the import goes on with whatever associations were made.
                var excAssociacao = objValidador.Associar_Completo(true);

                // Reloads by ID after association, so the item rows reflect the products and order
                // links association may have written.
                ds = Carregar_Pre_Nota(objConexao, iPre_Nota_ID, null);
                var dr = ds.Tables[0].Rows[0];
                // Checked a second time because the reload can show a link that the first lookup
                // did not, for example when the pre-note was just created or was posted in the
                // meantime.
                if (dr["pdnfe_fiin_id"] != DBNull.Value)
                    return new MensagemInformativa_Exception(string.Format("Esta NF-e já foi lançada na nota {0} (ID {1}).", dr["fiin_numero"], dr["pdnfe_fiin_id"]));

                objXML = Montar_XML(ds, sArquivo, objConexao);
                if (excAssociacao != null)
                    objXML.Aviso_Associacao = excAssociacao.Message;
                // An empty Emitente_Pkey means neither a supplier nor a customer key came back for
                // the issuer. The name and document are copied out before objXML is cleared, so
                // the message can still show them.
                if (string.IsNullOrWhiteSpace(objXML.Emitente_Pkey))
                {
                    var sEmitente = objXML.Emitente_Nome;
                    var sCNPJ = objXML.Emitente_Documento;
                    objXML = null;
                    return new MensagemInformativa_Exception("O emitente do XML (" + sEmitente + ", " + sCNPJ + ") não está cadastrado como fornecedor. Cadastre-o e importe de novo.");
                }

                return null;
            }
            catch (Exception oErro)
            {
                objXML = null;
                return oErro;
            }
            finally
            {
                // Closes only when the connection is still open, so a connection that was never
                // opened, or that failed to open, does not cause a second error inside the
                // finally.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// The procedure receives either the pre-note ID or the access key, and the other parameter
        /// is DBNull. Callers here pass exactly one of them. Montar_XML relies on the order of the
        /// tables in the returned DataSet.
        /// </summary>
        private static DataSet Carregar_Pre_Nota(CALTARIX.ConexaoSqlClient objConexao, int? iPre_Nota_ID, string sChave)
        {
            var objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Pre_Nota_Carregar");
            objStored.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, iPre_Nota_ID.HasValue ? (object)iPre_Nota_ID.Value : DBNull.Value, false);
            // A key that is blank or only spaces is sent as DBNull, and any other key is trimmed
            // first.
            objStored.Adicionar_Parametro("@chave", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sChave) ? (object)sChave.Trim() : DBNull.Value, false);
            objConexao.Carregar_Stored_Procedure(objStored);
            return objStored.Retorno_DataSet;
        }

        /// <summary>
        /// Assumes table 0 has at least one row; Importar_XML only calls it after reading that row.
        /// Table 1 supplies the items, table 2 the installments and table 3 the purchase-order
        /// links per item.
        /// </summary>
        private static Entrada_Documento_XML Montar_XML(DataSet ds, string sArquivo, CALTARIX.ConexaoSqlClient objConexao)
        {
            var dr = ds.Tables[0].Rows[0];
            // The issuer counts as a customer only when there is no supplier key and there is a
            // customer key. With both keys missing it stays Fornecedor, and DBNull.ToString()
            // gives an empty Emitente_Pkey, which Importar_XML rejects.
            var bEmitenteCliente = dr["dist_pkey"] == DBNull.Value && dr["cust_pkey"] != DBNull.Value;

            var objXML = new Entrada_Documento_XML
            {
                Pre_Nota_ID = Convert.ToInt32(dr["pdnfe_id"]),
                Arquivo = sArquivo,
                Chave = dr["chave"].ToString(),
                Protocolo = dr["protocolo"].ToString(),
                Filial = dr["site"].ToString(),
                Modelo = dr["modelo"].ToString(),
                Serie = dr["serie"].ToString(),
                Numero = Normalizar_Numero(dr["numero"].ToString()),
                Emissao = dr["emissao"] != DBNull.Value ? Convert.ToDateTime(dr["emissao"]).Date : DateTime.MinValue,
                Emitente_Tipo = bEmitenteCliente ? Entrada_Documento.eEmitente.Cliente : Entrada_Documento.eEmitente.Fornecedor,
                Emitente_Pkey = (bEmitenteCliente ? dr["cust_pkey"] : dr["dist_pkey"]).ToString().Trim(),
                Emitente_Documento = dr["emitente_documento"].ToString(),
                Emitente_Nome = dr["emitente_nome"].ToString(),
                Frete = Convert.ToDecimal(dr["vFrete"]),
                Seguro = Convert.ToDecimal(dr["vSeg"]),
                Desconto = Convert.ToDecimal(dr["vDesc"]),
                Despesas = Convert.ToDecimal(dr["vOutro"]),
                Total_Nota = Convert.ToDecimal(dr["vNF"])
            };

            // Groups the order links by pre-note item ID, so an item split across several order
            // lines gets all of them. For example, rows (7, A, 2) and (7, B, 3) give item 7 two
            // links with quantities 2 and 3.
            var dicPedidos = ds.Tables[3].Rows.Cast<System.Data.DataRow>()
                               .GroupBy(r => Convert.ToInt32(r["pdnfe_det_id"]))
                               .ToDictionary(g => g.Key, g => g.Select(r => new Entrada_Documento_Item_Pedido
                               {
                                   Pedido_Item_Pkey = r["buoi_pkey"].ToString().Trim(),
                                   Quantidade = Convert.ToDecimal(r["quantidade"])
                               }).ToList());

            foreach (DataRow drItem in ds.Tables[1].Rows)
            {
                var objItem = new Entrada_Documento_XML_Item
                {
                    Pre_Nota_Item_ID = Convert.ToInt32(drItem["pdnfe_det_id"]),
                    nItem = drItem["nItem"] != DBNull.Value ? Convert.ToInt32(drItem["nItem"]) : 0,
                    Codigo_Emitente = drItem["cProd"].ToString(),
                    Descricao_Emitente = drItem["xProd"].ToString(),
                    Unidade_Emitente = drItem["uCom"].ToString(),
                    NCM = drItem["NCM"].ToString(),
                    Quantidade_Emitente = Convert.ToDecimal(drItem["qCom"]),
                    Unitario_Emitente = Convert.ToDecimal(drItem["vUnCom"]),
                    Total = Convert.ToDecimal(drItem["vProd"]),
                    Fator = Convert.ToDecimal(drItem["Fator"]),
                    Produto_Pkey = drItem["prod_pkey"] != DBNull.Value ? drItem["prod_pkey"].ToString().Trim() : string.Empty,
                    Produto_Codigo = drItem["prod_codigo"].ToString(),
                    Produto_Descricao = drItem["prod_descricao"].ToString(),
                    Produto_Unidade = drItem["prod_unidade"].ToString(),
                    Tipo_Movimento_Pkey = drItem["moty_pkey"] != DBNull.Value ? drItem["moty_pkey"].ToString().Trim() : string.Empty,
                    Tipo_Movimento_Nome = drItem["moty_nome"].ToString(),
                    ICMS_CST = drItem["ICMS_CST"].ToString(),
                    ICMS_Base = Convert.ToDecimal(drItem["ICMS_Base"]),
                    ICMS_Aliquota = Convert.ToDecimal(drItem["ICMS_Aliquota"]),
                    ICMS_Valor = Convert.ToDecimal(drItem["ICMS_Valor"]),
                    ICMS_Reducao = Convert.ToDecimal(drItem["ICMS_Reducao"]),
                    ST_Base = Convert.ToDecimal(drItem["ST_Base"]),
                    ST_Valor = Convert.ToDecimal(drItem["ST_Valor"]),
                    ST_IVA = Convert.ToDecimal(drItem["ST_IVA"]),
                    IPI_Base = Convert.ToDecimal(drItem["IPI_Base"]),
                    IPI_Aliquota = Convert.ToDecimal(drItem["IPI_Aliquota"]),
                    IPI_Valor = Convert.ToDecimal(drItem["IPI_Valor"]),
                    Frete = Convert.ToDecimal(drItem["vFrete"]),
                    Seguro = Convert.ToDecimal(drItem["vSeg"]),
                    Desconto = Convert.ToDecimal(drItem["vDesc"]),
                    Despesas = Convert.ToDecimal(drItem["vOutro"]),
                    FCI = drItem["nFCI"].ToString()
                };

                // Links from table 3 win. Only when an item has none does a single buoi_pkey on
                // the item row become one link, carrying the item's Quantidade property value.
                List<Entrada_Documento_Item_Pedido> lst_Pedidos;
                if (dicPedidos.TryGetValue(objItem.Pre_Nota_Item_ID, out lst_Pedidos))
                    objItem.Pedidos = lst_Pedidos;
                else if (drItem["buoi_pkey"] != DBNull.Value && !string.IsNullOrWhiteSpace(drItem["buoi_pkey"].ToString()))
                    objItem.Pedidos = new List<Entrada_Documento_Item_Pedido> { new Entrada_Documento_Item_Pedido
                    {
                        Pedido_Item_Pkey = drItem["buoi_pkey"].ToString().Trim(),
                        Quantidade = objItem.Quantidade
                    }};

                // The association label follows a fixed priority: purchase order, then a product
                // already on the pre-note row, then a search through the issuer's mappings.
                if (objItem.Pedidos.Count > 0)
                {
                    objItem.Associacao = "Pedido de compra";
                }
                else if (!string.IsNullOrWhiteSpace(objItem.Produto_Pkey))
                {
                    objItem.Associacao = "De-para do emitente";
                }
                else
                {
                    List<De_Para_Candidato> lst_Candidatos;
                    // The search is keyed by supplier or by customer depending on the issuer type,
                    // and the unused key is passed as an empty string. An error is thrown, not
                    // returned, so Importar_XML's catch turns it into the returned exception.
                    var excDePara = De_Para_Produto_Emitente.Procurar(objXML.Emitente_Tipo == Entrada_Documento.eEmitente.Fornecedor ? objXML.Emitente_Pkey : string.Empty, objXML.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente ? objXML.Emitente_Pkey : string.Empty,
                                                                      objItem.Codigo_Emitente, out lst_Candidatos, objConexao);
                    if (excDePara != null) throw excDePara;
                    objItem.Candidatos = lst_Candidatos;
                    // One candidate leaves the label empty, and two or more show the count, e.g.
                    // "3 produtos possíveis". The label is replaced below if Produto_Unico picks
                    // one.
                    objItem.Associacao = lst_Candidatos.Count > 1 ? string.Format("{0} produtos possíveis", lst_Candidatos.Count) : string.Empty;

                    var objUnico = De_Para_Produto_Emitente.Produto_Unico(lst_Candidatos, objItem.Descricao_Emitente);
                    if (objUnico != null)
                    {
                        objItem.Produto_Pkey = objUnico.Produto_Pkey.Trim();
                        objItem.Produto_Codigo = objUnico.Codigo.Trim();
                        objItem.Produto_Descricao = objUnico.Descricao.Trim();
                        objItem.Produto_Unidade = objUnico.Unidade.Trim();
                        // The movement type is only overwritten when the chosen mapping has one,
                        // so a type already on the pre-note row survives.
                        if (!string.IsNullOrWhiteSpace(objUnico.Tipo_Movimento_Pkey))
                        {
                            objItem.Tipo_Movimento_Pkey = objUnico.Tipo_Movimento_Pkey.Trim();
                            objItem.Tipo_Movimento_Nome = objUnico.Tipo_Movimento.Trim();
                        }
                        // A factor that is zero or negative falls back to 1, so the unit
                        // conversion never multiplies by zero.
                        objItem.Fator = objUnico.Fator > 0 ? objUnico.Fator : 1;
                        objItem.Associacao = "De-para do emitente";
                    }
                }

                objXML.Itens.Add(objItem);
            }

            // Installments are numbered 1, 2, 3 in the order table 2 returns them, whatever their
            // nDup text is. A missing due date becomes DateTime.MinValue.
            var nSequencia = 1;
            foreach (DataRow drDuplicata in ds.Tables[2].Rows)
            {
                objXML.Duplicatas.Add(new Entrada_Documento_Duplicata
                {
                    Parcela = nSequencia++,
                    Documento = drDuplicata["nDup"].ToString().Trim(),
                    Vencimento = drDuplicata["dVenc"] != DBNull.Value ? Convert.ToDateTime(drDuplicata["dVenc"]).Date : DateTime.MinValue,
                    Valor = Convert.ToDecimal(drDuplicata["vDup"])
                });
            }

            return objXML;
        }

        /// <summary>
        /// Returns null and fills listItens on success, or returns an exception, so nothing is
        /// thrown. listItens is always a new list, and may be partly filled when an error comes
        /// back. A connection passed in is used and left open, and only a connection created here
        /// is closed.
        /// </summary>
        public static Exception Montar_Itens_XML(Entrada_Documento_XML objXML, string sFilial_ID, out List<Entrada_Documento_Item> listItens, CALTARIX.ConexaoSqlClient objConexao = null)
        {
            listItens = new List<Entrada_Documento_Item>();
            var bAbriu_Conexao = false;
            try
            {
                // Every item is checked before any write, so one message lists all problems. For
                // each item only the first missing piece is reported: product, then movement type,
                // then quantity ≤ 0. Example: item 3 with code "ABC" and no product gives "Item 3
                // (ABC): falta o produto.".
                var lst_Pendencias = objXML.Itens
                                           .Where(i => string.IsNullOrWhiteSpace(i.Produto_Pkey) || string.IsNullOrWhiteSpace(i.Tipo_Movimento_Pkey) || i.Quantidade <= 0)
                                           .Select(i => string.Format("Item {0} ({1}): ", i.nItem, i.Codigo_Emitente.Trim()) +
                                                        (string.IsNullOrWhiteSpace(i.Produto_Pkey) ? "falta o produto." :
                                                         string.IsNullOrWhiteSpace(i.Tipo_Movimento_Pkey) ? "falta o tipo de movimento." :
                                                         "a quantidade ficou zerada."))
                                           .ToList();
                if (lst_Pendencias.Count > 0)
                    return new MensagemInformativa_Exception(string.Join(Environment.NewLine, lst_Pendencias));

                if (objConexao == null)
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                    bAbriu_Conexao = true;
                }

                var nSequencia = 1;
                // Items are processed in nItem order and renumbered from 1, so Sequencia is
                // consecutive even when nItem has gaps.
                foreach (var objItemXML in objXML.Itens.OrderBy(i => i.nItem))
                {
                    // The mapping is saved before the suggestion is asked for, so items processed
                    // later in this same loop can already use it. If a later item fails, mappings
                    // saved by earlier items are not undone here.
                    if (objItemXML.Gravar_De_Para)
                    {
                        var excDePara = De_Para_Produto_Emitente.Gravar(objXML.Emitente_Tipo == Entrada_Documento.eEmitente.Fornecedor ? objXML.Emitente_Pkey : string.Empty,
                                                                        objXML.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente ? objXML.Emitente_Pkey : string.Empty,
                                                                        objItemXML.Codigo_Emitente, objItemXML.Descricao_Emitente, objItemXML.Produto_Pkey,
                                                                        objItemXML.Tipo_Movimento_Pkey, objItemXML.Unidade_Emitente, objItemXML.Fator, objConexao);
                        if (excDePara != null) return excDePara;
                    }

                    Entrada_Documento_Item_Sugestao objSugestao;
                    var excSugestao = Sugerir_Item(objItemXML.Produto_Pkey, objItemXML.Tipo_Movimento_Pkey, sFilial_ID, objXML.Emitente_Tipo, objXML.Emitente_Pkey, out objSugestao, objConexao);
                    if (excSugestao != null) return excSugestao;
                    // A missing suggestion becomes an empty one, whose strings default to
                    // string.Empty, so the fields below never get null.
                    if (objSugestao == null)
                        objSugestao = new Entrada_Documento_Item_Sugestao();

                    var dQuantidade = objItemXML.Quantidade;
                    Guid gFCI;
                    listItens.Add(new Entrada_Documento_Item
                    {
                        Sequencia = nSequencia++,
                        Produto_Pkey = objItemXML.Produto_Pkey,
                        Tipo_Movimento_Pkey = objItemXML.Tipo_Movimento_Pkey,
                        Quantidade = dQuantidade,
                        Unitario = dQuantidade == 0 ? 0 : Math.Round(objItemXML.Total / dQuantidade, 10),
                        CFOP = objSugestao.CFOP,
                        CST_ICMS_Origem = objSugestao.CST_ICMS_Origem,
                        CST_ICMS = string.IsNullOrWhiteSpace(objSugestao.CST_ICMS) ? objItemXML.ICMS_CST : objSugestao.CST_ICMS,
                        CST_IPI = objSugestao.CST_IPI,
                        CST_PIS = objSugestao.CST_PIS,
                        CST_COFINS = objSugestao.CST_COFINS,
                        ICMS_Reducao_Base = objItemXML.ICMS_Reducao,
                        ICMS = new Entrada_Documento_Imposto { Base = objItemXML.ICMS_Base, Aliquota = objItemXML.ICMS_Aliquota, Valor = objItemXML.ICMS_Valor },
                        ICMS_ST = new Entrada_Documento_Imposto { Base = objItemXML.ST_Base, Valor = objItemXML.ST_Valor },
                        ICMS_ST_IVA = objItemXML.ST_IVA,
                        IPI = new Entrada_Documento_Imposto { Base = objItemXML.IPI_Base, Aliquota = objItemXML.IPI_Aliquota, Valor = objItemXML.IPI_Valor },
                        Impostos_do_XML = true,
                        Frete_Rateado = objItemXML.Frete,
                        Seguro_Rateado = objItemXML.Seguro,
                        Desconto_Rateado = objItemXML.Desconto,
                        Despesas_Rateado = objItemXML.Despesas,
                        FCI = Guid.TryParse(objItemXML.FCI, out gFCI) ? gFCI : Guid.Empty,
                        Pre_Nota_Item_ID = objItemXML.Pre_Nota_Item_ID,
                        Pedidos = objItemXML.Pedidos.Select(p => new Entrada_Documento_Item_Pedido
                        {
                            Pedido_Item_Pkey = p.Pedido_Item_Pkey,
                            Quantidade = p.Quantidade
                        }).ToList()
                    });
                }

                return null;
            }
            catch (Exception oErro)
            {
                return oErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && bAbriu_Conexao)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Does nothing for entries that did not come from a pre-note. The caller's connection is
        /// used and never closed here.
        /// </summary>
        private static void Vincular_Pre_Nota(Entrada_Documento objEntrada, BriveVan.Objetos.clsNota_Fiscal_Terceiros objNota, CALTARIX.ConexaoSqlClient objConexao)
        {
            if (!objEntrada.Pre_Nota_ID.HasValue)
                return;

            var objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Vincular_Pre_Nota");
            objStored.Adicionar_Parametro("@pdnfe_id", SqlDbType.Int, objEntrada.Pre_Nota_ID.Value, false);
            objStored.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objNota.Pkey, false);
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, false);
            try
            {
                objConexao.Executar_Stored_Procedure(objStored);
            }
            catch (SqlException oErro) when (oErro.Number == 52263)
            {
                throw new MensagemInformativa_Exception(oErro.Message);
            }
        }
    }

    /// <summary>
    /// Field values for changing a posted note identified by Fiin_ID. The string fields start empty
    /// rather than null.
    /// </summary>
    public class Entrada_Documento_Alteracao
    {
        public int Fiin_ID { get; set; }
        public bool Certificado_Qualidade { get; set; }
        public bool Inspecao { get; set; }
        public Entrada_Documento_Servico Servico { get; set; }
        public Entrada_Documento_Energia Energia { get; set; }
        public Entrada_Documento_CTe CTe { get; set; }
        public string Modelo { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Chave_Acesso { get; set; } = string.Empty;
    }

    /// <summary>
    /// One difference between a stored value (Gravado) and the value the engine computes (Motor)
    /// for a field of a pre-note item. Setters are internal, so only this assembly fills it.
    /// </summary>
    public class Entrada_Documento_Divergencia
    {
        public int Pre_Nota_ID { get; internal set; }
        public int Fiin_ID { get; internal set; }
        public int Item { get; internal set; }
        public bool Esperada { get; internal set; }
        public string Base { get; internal set; } = string.Empty;
        public string Numero { get; internal set; } = string.Empty;
        public string Build { get; internal set; } = string.Empty;
        public string Campo { get; internal set; } = string.Empty;
        public string Gravado { get; internal set; } = string.Empty;
        public string Motor { get; internal set; } = string.Empty;
        public string Motivo { get; internal set; } = string.Empty;
    }

    /// <summary>
    /// Pode_Excluir is computed, not stored: adding any text to Impedimentos makes it false, while
    /// Avisos do not affect it. Fiin_ID starts at int.MinValue until a note is loaded.
    /// </summary>
    public class Entrada_Documento_Exclusao
    {
        public int Itens { get; internal set; }
        public int Movimentos_Estoque { get; internal set; }
        public bool Excluir_Titulos { get; internal set; }
        public bool Pode_Excluir { get { return Impedimentos.Count == 0; } }
        public int Fiin_ID { get; internal set; } = int.MinValue;
        public string Fiin_Pkey { get; internal set; } = string.Empty;
        public string Numero { get; internal set; } = string.Empty;
        public string Emitente { get; internal set; } = string.Empty;
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;
        public DateTime Entrada { get; internal set; } = DateTime.MinValue;
        public List<string> Impedimentos { get; internal set; } = new List<string>();
        public List<string> Avisos { get; internal set; } = new List<string>();
        public List<string> Titulos { get; internal set; } = new List<string>();
        internal Dictionary<string, string> Titulos_Documento { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// All strings default to string.Empty, which Montar_Itens_XML relies on when it uses a fresh
    /// instance in place of a missing suggestion and tests CST_ICMS for emptiness.
    /// </summary>
    public class Entrada_Documento_Item_Sugestao
    {
        public decimal ICMS_Reducao_Base { get; internal set; }
        public decimal IPI_Aliquota { get; internal set; }
        public string CFOP { get; internal set; } = string.Empty;
        public string CST_ICMS_Origem { get; internal set; } = string.Empty;
        public string CST_ICMS { get; internal set; } = string.Empty;
        public string CST_IPI { get; internal set; } = string.Empty;
        public string CST_PIS { get; internal set; } = string.Empty;
        public string CST_COFINS { get; internal set; } = string.Empty;
    }

    /// <summary>
    /// Modo Desligado is 0, so a new instance, whose enum field has the default value, starts
    /// switched off.
    /// </summary>
    public class Entrada_Documento_Lote_Automatico
    {
        public eModo Modo { get; internal set; }
        public bool Um_Por_Unidade { get; internal set; }
        public string Sigla { get; internal set; } = string.Empty;
        public string Ultimo_Lote { get; internal set; } = string.Empty;
        public string Ultimo_Lote_Origem { get; internal set; } = string.Empty;

        public enum eModo
        {
            Desligado = 0,
            Nota_Ano = 1,
            Sigla_Sequencia = 2
        }
    }

    /// <summary>
    /// Collections and identifiers start as empty lists and strings, so a returned instance can be
    /// read without null checks.
    /// </summary>
    public class Entrada_Documento_Pedido_Recebido
    {
        public List<Entrada_Documento_Item> Itens { get; internal set; } = new List<Entrada_Documento_Item>();
        public List<string> Tipos_Movimento_Nome { get; internal set; } = new List<string>();
        public string Almoxarifado_Pkey { get; internal set; } = string.Empty;
        public string Conta_Fluxo_Caixa_ID { get; internal set; } = string.Empty;
        public string Condicao_Pagamento_ID { get; internal set; } = string.Empty;
        public string Carteira_ID { get; internal set; } = string.Empty;
        public List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio { get; internal set; } = new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();
        public string Observacao_Titulos { get; internal set; } = string.Empty;
    }

    /// <summary>
    /// Origem defaults to Avulsa (0) when not set.
    /// </summary>
    public class Entrada_Documento_Requisicao
    {
        public int ID { get; internal set; }
        public DateTime Emissao { get; internal set; }
        public eOrigem Origem { get; internal set; }
        public decimal Saldo { get; internal set; }
        public bool Mesmo_Pedido_Compra { get; internal set; }
        public string Pkey { get; internal set; } = string.Empty;
        public string Numero { get; internal set; } = string.Empty;
        public string Pedido_Venda { get; internal set; } = string.Empty;
        public string Cliente { get; internal set; } = string.Empty;
        public string Pedido_Compra { get; internal set; } = string.Empty;

        public enum eOrigem
        {
            Avulsa = 0,
            Pedido_Venda = 1,
            Pedido_Compra = 2
        }
    }

    /// <summary>
    /// Pairs an entry item with its available requisitions and a suggested allocation, with both
    /// lists starting empty.
    /// </summary>
    public class Entrada_Documento_Requisicoes_Item
    {
        public Entrada_Documento_Item Item { get; internal set; }
        public List<Entrada_Documento_Requisicao> Requisicoes { get; internal set; } = new List<Entrada_Documento_Requisicao>();
        public List<Entrada_Documento_Item_Requisicao> Sugestao { get; internal set; } = new List<Entrada_Documento_Item_Requisicao>();
    }

    /// <summary>
    /// Settable data for one item being returned; all strings start empty.
    /// </summary>
    public class Entrada_Documento_Retorno_Item
    {
        public int Item_ID { get; set; }
        public decimal Quantidade { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string Produto { get; set; } = string.Empty;
        public string Unidade { get; set; } = string.Empty;
        public string Produto_Pkey { get; set; } = string.Empty;
    }

    /// <summary>
    /// Settable data for one shipment line. Pendente is kept apart from Quantidade, and Emissao
    /// starts at DateTime.MinValue.
    /// </summary>
    public class Entrada_Documento_Remessa
    {
        public int Remessa_ID { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Pendente { get; set; }
        public string Produto_Pkey { get; set; } = string.Empty;
        public DateTime Emissao { get; set; } = DateTime.MinValue;
        public string Nota { get; set; } = string.Empty;
    }
}
