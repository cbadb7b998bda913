/*
 * Turns a pre-note (an incoming third-party document) into a saved third-party invoice, and
 * handles the follow-up steps: releasing quarantined lots for assured-quality suppliers and
 * matching the invoice items to pending purchase requisitions. Gravar_Pre_Nota builds the entry
 * document, calculates it, decides for each item whether replacement cost and sale price are
 * updated, and saves it through Gravar, all on one connection that it opens and closes itself.
 * Both quarantine methods read Itens_Quarentena_Livre, so the warning and the release use the same
 * procedure result. Pegar_Requisicoes loads pending requisitions and Sugerir_Liberacoes proposes
 * quantities for them. Gravar_Liberacoes writes the chosen releases and throws, rather than
 * returning, when a release fails. Methods that take an optional connection open one only when
 * none is passed, and close only the one they opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Xml;
using System.Security.Cryptography.Xml;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using System.Security;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    /// <summary>
    /// Gravacao em definitivo da Pre-Nota (entrada de documento de terceiros).
    /// </summary>
    public static partial class Motor_Entrada_Documentos
    {
        #region Gravar_Pre_Nota

        /// <summary>
        /// Monta o documento de entrada a partir da pre-nota, calcula, define as atualizacoes de custo e preco
        /// pelo tipo de movimento (e pelas decisoes gravadas na pre-nota) e grava a nota de terceiros.
        /// Avisos que nao impedem a gravacao voltam em listAvisos.
        /// </summary>
        public static Exception Gravar_Pre_Nota(int iPre_Nota_ID, DateTime dData_Entrada, string sAlmoxarifado_Pkey, out int iFiin_ID, out List<string> listAvisos)
        {
            // The out values are set first so that every return path, including early error
            // returns, leaves them defined; int.MinValue means no invoice was saved.
            iFiin_ID = int.MinValue;
            listAvisos = new List<string>();
            ConexaoSqlClient conexaoSqlClient = null;

            try
            {
                // Every step below shares this one connection; the finally block closes it only
                // while it is still open.
                conexaoSqlClient = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Entrada_Documento objEntrada;
                // Errors come back as returned exceptions, not throws, and each failed step ends
                // the method with iFiin_ID still at int.MinValue.
                Exception exc = Montar_Por_Pre_Nota(iPre_Nota_ID, dData_Entrada, sAlmoxarifado_Pkey, out objEntrada, conexaoSqlClient);
                if (exc != null) { return exc; }

                List<Entrada_Documento_Critica> listCriticas;
                // listCriticas is produced by Calcular but not used further here.
                exc = Calcular(objEntrada, out listCriticas, conexaoSqlClient);
                if (exc != null) { return exc; }

                // The comparer is case-insensitive and the keys are trimmed, so " abc" and "ABC"
                // end up as one entry.
                Dictionary<string, bool> dicTipo_Decide = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
                // Each distinct non-blank movement type is loaded once, not once per item.
                foreach (String sTipo in objEntrada.Itens.Select(delegate (Entrada_Documento_Item i) { return (i.Tipo_Movimento_Pkey ?? String.Empty).Trim(); }).Where(delegate (String t) { return t != String.Empty; }).Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    clsTipo_Movimento objTipo = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual, conexaoSqlClient) { Pkey = sTipo };
                    // The flag is true only when the type loads, either shows the cost/price
                    // increase screen or updates replacement cost without it, and forces neither
                    // average cost nor zero cost. A type that fails to load gives false, so its
                    // items update nothing.
                    dicTipo_Decide[sTipo] = objTipo.Carregar()
                        && (objTipo.Exibir_Tela_Aumento_Custos_e_Precos || objTipo.Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento)
                        && !objTipo.Forcar_Custo_Medio && !objTipo.Forcar_Custo_Zerado;
                }

                Entrada_Documento_Contexto objContexto;
                exc = Entrada_Documento_Contexto.Carregar(objEntrada, out objContexto, conexaoSqlClient);
                if (exc != null) { return exc; }
                // Decisions are keyed by pre-note item ID. As used below, Item1 is the cost
                // decision and Item2 is the price decision.
                Dictionary<int, Tuple<Boolean, Boolean>> dicPre_Nota_Decisions = Pegar_Decisoes_Custo_Preco(iPre_Nota_ID, conexaoSqlClient);
                foreach (Entrada_Documento_Item objItem in objEntrada.Itens)
                {
                    // Both flags are reset before the decision, so no value set while building or
                    // calculating the document survives unless it is chosen below.
                    objItem.Atualizar_Custo_Reposicao = false;
                    objItem.Atualizar_Preco_Venda = false;
                    // The lookup uses the same trimmed key as the dictionary. Items with a blank
                    // type, or a type whose flag is false, keep both flags false.
                    if (dicTipo_Decide.TryGetValue((objItem.Tipo_Movimento_Pkey ?? String.Empty).Trim(), out Boolean bSolicita) && bSolicita)
                    {
                        Entrada_Documento_Contexto.Tipo objTipo = objContexto.Pegar_Tipo(objItem.Tipo_Movimento_Pkey);
                        // With Atualizar_Custo equal to 2, the decision recorded on the pre-note
                        // is followed. Any other value, or a type missing from the context,
                        // updates cost but leaves price false.
                        if (objTipo != null && objTipo.Atualizar_Custo == 2)
                        {

                            // GERAL: True pra custo e seguem, False pro custo e preco nao altera
                            if (objItem.Pre_Nota_Item_ID.HasValue)
                            {
                                // An item with no pre-note item ID, or with no recorded decision,
                                // keeps both flags false.
                                if (dicPre_Nota_Decisions.TryGetValue(objItem.Pre_Nota_Item_ID.Value, out Tuple<Boolean, Boolean> tuTela))
                                {
                                    objItem.Atualizar_Custo_Reposicao = tuTela.Item1;
                                    // Price is updated only together with cost. For example,
                                    // (false, true) gives neither, and (true, false) gives cost
                                    // only.
                                    objItem.Atualizar_Preco_Venda = tuTela.Item1 && tuTela.Item2;
                                }
                            }
                        }
                        else
                        {
                            //alterar Custo sempre
                            objItem.Atualizar_Custo_Reposicao = true;
                        }
                    }
                }
                // confere o somatorio dos itens contra o total da
                // nota do XML (vTotnf): diferenca acima do centavo avisa que item ficou de fora ou de mais
                if (objEntrada.Total_Nota_XML > 0 && Math.Abs(objEntrada.Total_Nota - objEntrada.Total_Nota_XML) > 0.01M)
                {
                    // Example: items summing to 100.00 against an XML total of 100.02 produce the
                    // warning, while 100.01 does not. A zero or missing XML total skips the check.
                    listAvisos.Add(String.Format("O total da nota ficou em {0:N2} pela soma dos itens, e o XML informa {1:N2}. Confira a nota.", objEntrada.Total_Nota, objEntrada.Total_Nota_XML));
                }
                // Gravar fills iFiin_ID; a null is passed as its second argument.
                exc = Gravar(objEntrada, null, out iFiin_ID, conexaoSqlClient);
                if (exc != null)
                {
                    // When Gravar assigned an ID, the invoice counts as saved, so its error
                    // becomes a warning and processing continues; without an ID, the error is
                    // returned as a failure.
                    if (iFiin_ID > 0) { listAvisos.Add(exc.Message); }
                    else { return exc; }
                }

                // This extra step runs only for one customization ID. It comes after the save, so
                // its failure is reported as a warning and not as an error.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
                {
                    exc = Negocios._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC(iFiin_ID, objEntrada.Numero, conexaoSqlClient);
                    if (exc != null)
                    {
                        listAvisos.Add(String.Format("A nota foi gravada (ID {0}), mas a baixa dos títulos previstos do pedido de compra falhou: {1}", iFiin_ID, exc.Message));
                    }
                }

                return null;
            }
            catch (Exception exc)
            {
                // Thrown exceptions are returned instead. If the throw happens after Gravar,
                // iFiin_ID may already hold the ID of the saved invoice.
                return exc;
            }
            finally
            {
                if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                {
                    conexaoSqlClient.Fechar();
                }
            }
        }

        /// <summary>
        /// Builds a tax entry from three decimal columns of the row. Convert.ToDecimal throws on
        /// DBNull, so all three columns must be filled.
        /// </summary>
        private static Entrada_Documento_Imposto Imposto(DataRow dr, String sBase, String sAliquota, String sValor)
        {
            return new Entrada_Documento_Imposto()
            {
                Base = Convert.ToDecimal(dr[sBase]),
                Aliquota = Convert.ToDecimal(dr[sAliquota]),
                Valor = Convert.ToDecimal(dr[sValor])
            };
        }

        /// <summary>
        /// Returns the trimmed preferred value unless it is null or blank; otherwise returns the
        /// trimmed alternative, with null becoming empty. Example: ("  ", " X ") gives "X".
        /// </summary>
        private static String Primeiro(String sPreferido, String sAlternativo)
        {
            return !String.IsNullOrWhiteSpace(sPreferido)
                 ? sPreferido.Trim()
                 : (sAlternativo ?? String.Empty).Trim();
        }

        /// <summary>
        /// Grava as informacoes complementares e as notas referenciadas junto da nota de terceiros gravada,
        /// em XML, pela procedure sp_Negocios_Motor_Entrada_Documentos_Gravar_Referencias: C110 guarda os pares
        /// &lt;c i="id" t="texto"/&gt; e C113 as referencias &lt;r o="pkey"/&gt; de nota propria ou
        /// &lt;r i="pkey"/&gt; de nota de terceiros. Referencia com ambas usa a propria.
        /// </summary>
        private static void Gravar_Referencias(Entrada_Documento objEntrada, clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao)
        {
            // A null list is treated as empty.
            List<Entrada_Documento_Informacao_Complementar> listInformacoes_Complementares = objEntrada.Informacoes_Complementares ?? new List<Entrada_Documento_Informacao_Complementar>();
            // References that have neither key are dropped before deciding whether anything needs
            // saving.
            List<Entrada_Documento_Referencia> listReferencias = (objEntrada.Referencias ?? new List<Entrada_Documento_Referencia>()).Where(delegate (Entrada_Documento_Referencia r) { return !String.IsNullOrWhiteSpace(r.Nota_Propria_Pkey) || !String.IsNullOrWhiteSpace(r.Nota_Terceiros_Pkey); }).ToList();
            // When there is nothing to save, the procedure is not called at all.
            if (listInformacoes_Complementares.Count == 0 && listReferencias.Count == 0) { return; }

            // XElement escapes attribute values, so text containing quotes or angle brackets stays
            // well-formed. The concatenation is an XML fragment with no root element.
            String sC110 = String.Concat(listInformacoes_Complementares.Select(delegate (Entrada_Documento_Informacao_Complementar c) { return new XElement("c", new XAttribute("i", c.Informacao_ID), new XAttribute("t", c.Complemento ?? String.Empty)).ToString(); }));
            // When both keys are filled, the own-note key wins and the third-party key is ignored.
            String sC113 = String.Concat(listReferencias.Select(delegate (Entrada_Documento_Referencia r) { return !String.IsNullOrWhiteSpace(r.Nota_Propria_Pkey) ? new XElement("r", new XAttribute("o", r.Nota_Propria_Pkey.Trim())).ToString() : new XElement("r", new XAttribute("i", r.Nota_Terceiros_Pkey.Trim())).ToString(); }));

            Stored_Procedure objRef = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Gravar_Referencias");
            objRef.Adicionar_Parametro("@fiin_pkey", SqlDbType.Char, objNota.Pkey, false);
            // An empty fragment is sent as NULL, not as an empty string.
            objRef.Adicionar_Parametro("@C110", SqlDbType.Xml, sC110 == String.Empty ? (object)DBNull.Value : sC110, false);
            objRef.Adicionar_Parametro("@C113", SqlDbType.Xml, sC113 == String.Empty ? (object)DBNull.Value : sC113, false);
            objConexao.Executar_Stored_Procedure(objRef);
        }


        #endregion

        #region Quarentena Fornecedor Qualidade Assegurada

        /// <summary>
        /// Consulta os itens da nota gravada que a procedure sp_Negocios_Motor_Entrada_Documentos_Quarentena_Livre
        /// aponta como liberaveis da quarentena (fornecedor qualidade assegurada) e a situacao do fornecimento
        /// para o aviso.
        /// </summary>
        public static Exception Pegar_Quarentena_Livre(Int32 iFiin_ID, out Int32 iItens, out String sSituacao, ConexaoSqlClient objConexao = null)
        {
            iItens = 0;
            sSituacao = String.Empty;
            // Set only when this method opens the connection, so a caller's connection is never
            // closed here.
            Boolean bConexao = false;

            // There is no catch block, so failures propagate as thrown exceptions despite the
            // Exception return type.
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao = true;
                }

                DataTable dt = Itens_Quarentena_Livre(iFiin_ID, objConexao);
                iItens = dt.Rows.Count;
                // The supplier situation is taken from the first row only.
                if (iItens > 0) { sSituacao = dt.Rows[0]["Situacao"].ToString(); }

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bConexao) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Libera da quarentena o saldo pendente dos lotes dos itens da nota que a procedure
        /// sp_Negocios_Motor_Entrada_Documentos_Quarentena_Livre aponta como qualidade assegurada — mesma lista
        /// que o aviso de Pegar_Quarentena_Livre mostra. O autorizador e o automatico e a observacao indica
        /// a rotina automatica e a situacao do fornecimento.
        /// </summary>
        public static Exception Liberar_Quarentena_Livre(Int32 iFiin_ID, out Int32 iLotes_Liberados, ConexaoSqlClient objConexao = null)
        {
            iLotes_Liberados = 0;
            Boolean bConexao = false;
            // Tells the catch block that a rollback belongs to this method.
            Boolean bTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao = true;
                }

                DataTable dt = Itens_Quarentena_Livre(iFiin_ID, objConexao);
                // With nothing to release, the method returns before any transaction starts, and
                // iLotes_Liberados stays 0.
                if (dt.Rows.Count == 0) { return null; }
                // Item keys are trimmed and compared case-insensitively to match the lot filter
                // below.
                HashSet<String> setItens = new HashSet<String>(dt.Rows.Cast<DataRow>().Select(delegate (DataRow r) { return r["fiit_pkey"].ToString().Trim(); }), StringComparer.OrdinalIgnoreCase);
                String sObservacoes = String.Format("Liberação automática, fornecedor qualidade assegurada [Sit. Fornecimento: {0}]", dt.Rows[0]["Situacao"]);

                // The transaction starts even on a caller's connection, so every release below
                // commits or rolls back together.
                objConexao.Transacao_Begin(); bTransacao = true;
                List<Estoque.Quarentena.Lote_Quarentena> listLotes;
                Exception exc = Estoque.Quarentena.Pegar_Lotes_Nota(iFiin_ID, out listLotes, objConexao);
                // The exception is thrown so that the catch block rolls the transaction back.
                if (exc != null) { throw exc; }
                Int32 iLiberados = 0;
                // Only lots whose note item is in the procedure list and that still have a
                // positive pending balance are released, each for its whole pending quantity.
                foreach (Estoque.Quarentena.Lote_Quarentena objLote in listLotes.Where(delegate (Estoque.Quarentena.Lote_Quarentena l) { return setItens.Contains((l.Item_Nota_Pkey ?? String.Empty).Trim()) && l.Pendente > 0m; }))
                {
                    exc = Estoque.Quarentena.Liberar(GlobalUtil.Sessao.Sessao_Atual, new Estoque.Quarentena.Liberacao()
                    {
                        Origem = Estoque.Quarentena.eOrigem.Nota_Fiscal_Terceiros,
                        Item_Nota_Pkey = objLote.Item_Nota_Pkey,
                        Lote = objLote.Lote,
                        Quantidade = objLote.Pendente,
                        Autorizador_Usuario_ID = cntQuarentena_Autorizador_Automatico,
                        Observacoes = sObservacoes
                    }, out _, objConexao);
                    // A failed release rolls back the releases already made and returns the error,
                    // with iLotes_Liberados still 0.
                    if (exc != null) { if (objConexao.Em_Transacao) { objConexao.Transacao_Rollback(); } bTransacao = false; return exc; }
                    iLiberados++;
                }
                objConexao.Transacao_Commit(false); bTransacao = false;
                // The count is published only after commit, so a partial count is never reported.
                iLotes_Liberados = iLiberados;

                return null;
            }
            catch
            {
                // Rolls back only a transaction this method began that is still active, then
                // rethrows the original exception.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { if (bTransacao && objConexao.Em_Transacao) { objConexao.Transacao_Rollback(); } }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { if (bConexao) { objConexao.Fechar(); } }
            }
        }

        private static DataTable Itens_Quarentena_Livre(Int32 iFiin_ID, ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Quarentena_Livre");
            objStored.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
            objConexao.Carregar_Stored_Procedure(objStored);
            // Both quarantine methods rely on this first table having the columns fiit_pkey and
            // Situacao.
            return objStored.Retorno_DataSet.Tables[0];
        }
        #endregion Quarentena Fornecedor Qualidade Assegurada

        #region Requisições

        /// <summary>
        /// Busca as requisicoes de compra pendentes dos produtos de uma nota emitida por terceiros, marcando as
        /// que vem do mesmo pedido de compra dos itens, e sugere as liberacoes.
        /// Os produtos e os itens de pedido vao em XML para a procedure.
        /// </summary>
        public static Exception Pegar_Requisicoes(Entrada_Documento objEntrada, out List<Entrada_Documento_Requisicoes_Item> listItens, ConexaoSqlClient objConexao = null)
        {
            // Every early exit returns this empty list.
            listItens = new List<Entrada_Documento_Requisicoes_Item>();
            Boolean bConexao = false;

            try
            {
                // Requisitions are matched only for documents issued by a supplier.
                if (objEntrada.Emitente_Tipo != Entrada_Documento.eEmitente.Fornecedor) { return null; }

                // Only items with a product and a positive quantity take part, in sequence order;
                // the suggestion step depends on that order.
                List<Entrada_Documento_Item> listItens_Nota = (objEntrada.Itens ?? new List<Entrada_Documento_Item>())
                    .Where(delegate (Entrada_Documento_Item i) { return !String.IsNullOrWhiteSpace(i.Produto_Pkey) && i.Quantidade > 0m; })
                    .OrderBy(delegate (Entrada_Documento_Item i) { return i.Sequencia; })
                    .ToList();
                if (listItens_Nota.Count == 0) { return null; }

                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao = true;
                }

                //1) pra cada produto distinto da nota
                StringBuilder sbProdutos = new StringBuilder();
                foreach (String sProduto in listItens_Nota.Select(delegate (Entrada_Documento_Item i) { return i.Produto_Pkey.Trim(); }).Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    // SecurityElement.Escape replaces &, <, >, quotes and apostrophes, so a key
                    // cannot break the XML fragment.
                    sbProdutos.Append("<p>").Append(SecurityElement.Escape(sProduto)).Append("</p>");
                }

                //2) pra cada pedido de compra dos itens
                StringBuilder sbPedidos = new StringBuilder();
                // The purchase order item keys of all items are flattened, trimmed, stripped of
                // blanks and deduplicated.
                foreach (String sPedido in (listItens_Nota.SelectMany(delegate (Entrada_Documento_Item i) { return i.Pedidos ?? new List<Entrada_Documento_Item_Pedido>(); })
                    .Select(delegate (Entrada_Documento_Item_Pedido p) { return (p.Pedido_Item_Pkey ?? String.Empty).Trim(); }))
                    .Where(delegate (String p) { return p != String.Empty; })
                    .Distinct(StringComparer.OrdinalIgnoreCase))
                {
                    sbPedidos.Append("<i>").Append(SecurityElement.Escape(sPedido)).Append("</i>");
                }

                //3) procedure
                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Requisicoes_Pendentes");
                // Unlike Gravar_Referencias, an empty fragment is sent here as an empty string,
                // not as NULL.
                objStored.Adicionar_Parametro("@Produtos", SqlDbType.Xml, sbProdutos.ToString(), false);
                objStored.Adicionar_Parametro("@Itens_Pedido", SqlDbType.Xml, sbPedidos.ToString(), false);
                objConexao.Carregar_Stored_Procedure(objStored);
                DataTable dtRequisicoes = objStored.Retorno_DataSet.Tables[0];
                // With no pending requisitions, the list stays empty and no suggestions are made.
                if (dtRequisicoes.Rows.Count == 0) { return null; }
                // The second table maps purchase order item keys (buoi_pkey) to purchase order
                // keys (buyo_pkey); when a key repeats, the first row wins.
                Dictionary<String, String> dicPedido_Compra = objStored.Retorno_DataSet.Tables[1].Rows.Cast<DataRow>().GroupBy(delegate (DataRow r) { return r["buoi_pkey"].ToString().Trim(); }, StringComparer.OrdinalIgnoreCase).ToDictionary(delegate (IGrouping<String, DataRow> g) { return g.Key; }, delegate (IGrouping<String, DataRow> g) { return g.First()["buyo_pkey"].ToString().Trim(); }, StringComparer.OrdinalIgnoreCase);

                foreach (Entrada_Documento_Item objItem in listItens_Nota)
                {
                    // Turns the item's order item keys into purchase order keys; keys missing from
                    // the map are dropped.
                    List<String> listPedidos_Item = (objItem.Pedidos ?? new List<Entrada_Documento_Item_Pedido>()).Select(delegate (Entrada_Documento_Item_Pedido p) { return (p.Pedido_Item_Pkey ?? String.Empty).Trim(); })
                                                                                                                  .Where(delegate (String p) { return dicPedido_Compra.ContainsKey(p); })
                                                                                                                  .Select(delegate (String p) { return dicPedido_Compra[p]; }).ToList();
                    // Selects the requisitions for this item's product. A product that appears on
                    // several items repeats the same requisitions, and Sugerir_Liberacoes keeps
                    // them from being used twice. Mesmo_Pedido_Compra is true only when the
                    // requisition has a purchase order that is also one of this item's purchase
                    // orders.
                    List<Entrada_Documento_Requisicao> listRequisicoes = dtRequisicoes.Rows.Cast<DataRow>()
                        .Where(delegate (DataRow r) { return String.Equals(r["prod_pkey"].ToString().Trim(), objItem.Produto_Pkey.Trim(), StringComparison.OrdinalIgnoreCase); })
                        .Select(delegate (DataRow r) { return new Entrada_Documento_Requisicao()
                        {
                            Pkey = r["requ_pkey"].ToString().Trim(),
                            ID = r["requ_id"] == DBNull.Value ? 0 : Convert.ToInt32(r["requ_id"]),
                            Numero = r["Numero"].ToString().Trim(),
                            Emissao = Convert.ToDateTime(r["Emissao"]),
                            Origem = (Entrada_Documento_Requisicao.eOrigem)Convert.ToInt32(r["Origem"]),
                            Pedido_Venda = r["Pedido_Venda"].ToString().Trim(),
                            Cliente = r["Cliente"].ToString().Trim(),
                            Pedido_Compra = r["Pedido_Compra"].ToString().Trim(),
                            Saldo = Convert.ToDecimal(r["Saldo"]),
                            Mesmo_Pedido_Compra = r["buyo_pkey"].ToString().Trim() != String.Empty && listPedidos_Item.Contains(r["buyo_pkey"].ToString().Trim(), StringComparer.OrdinalIgnoreCase)
                        }; })
                        .ToList();
                    // Items without matching requisitions are left out of the result.
                    if (listRequisicoes.Count > 0) { listItens.Add(new Entrada_Documento_Requisicoes_Item() { Item = objItem, Requisicoes = listRequisicoes }); }
                }
                // Suggestions are written in place into the Sugestao list of each result entry.
                Sugerir_Liberacoes(listItens);

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { if (bConexao) { objConexao.Fechar(); } }
            }
        }


        /// <summary>
        /// Sugere a liberacao automatica: o que casa no pedido de compra de origem primeiro, depois nas
        /// requisicoes vindas de pedido de venda (da mais antiga pra mais nova). A sugestao nao atropela saldo ja
        /// comprometido por outro item da nota na mesma requisicao (saldo acumulado no dicionario ao longo da
        /// iteracao, item por item na ordem da sequencia)
        /// </summary>
        private static void Sugerir_Liberacoes(List<Entrada_Documento_Requisicoes_Item> listItens)
        {
            // Holds the total already suggested for each requisition key, across all items.
            Dictionary<String, Decimal> dicSugerido = new Dictionary<String, Decimal>(StringComparer.OrdinalIgnoreCase);
            foreach (Entrada_Documento_Requisicoes_Item objItem in listItens.OrderBy(delegate (Entrada_Documento_Requisicoes_Item i) { return i.Item.Sequencia; }))
            {
                // The item's quantity still to be distributed.
                Decimal dPendente = objItem.Item.Quantidade;
                //mesmo pedido de compra primeiro e depois nas de
                //pedido de venda (da mais antiga pra mais nova)
                foreach (Entrada_Documento_Requisicao objRequisicao in objItem.Requisicoes.Where(delegate (Entrada_Documento_Requisicao r) { return r.Mesmo_Pedido_Compra; })
                    .OrderBy(delegate (Entrada_Documento_Requisicao r) { return r.Emissao; }).ThenBy(delegate (Entrada_Documento_Requisicao r) { return r.ID; })
                    .Concat(objItem.Requisicoes.Where(delegate (Entrada_Documento_Requisicao r) { return !r.Mesmo_Pedido_Compra && r.Origem == Entrada_Documento_Requisicao.eOrigem.Pedido_Venda; })
                    .OrderBy(delegate (Entrada_Documento_Requisicao r) { return r.Emissao; }).ThenBy(delegate (Entrada_Documento_Requisicao r) { return r.ID; })))
                {
                    // Stops once the item's quantity is fully covered.
                    if (dPendente <= 0) { break; }
                    // A requisition not used yet gives dUsado equal to 0.
                    dicSugerido.TryGetValue(objRequisicao.Pkey, out Decimal dUsado);
                    // Example: Saldo 10, with 6 already suggested to an earlier item, and 8
                    // pending gives 4; the item then carries 4 on to the next requisition.
                    Decimal dSugestao = Math.Min(objRequisicao.Saldo - dUsado, dPendente);
                    // A requisition already used up is skipped. Requisitions that are neither on
                    // the same purchase order nor from a sales order are never offered by the
                    // sequence above.
                    if (dSugestao <= 0) { continue; }
                    objItem.Sugestao.Add(new Entrada_Documento_Item_Requisicao() { Requisicao_Pkey = objRequisicao.Pkey, Numero = objRequisicao.Numero, Quantidade = dSugestao, Pedido_Venda = objRequisicao.Origem == Entrada_Documento_Requisicao.eOrigem.Pedido_Venda });
                    // The requisition's running total is updated so later items see less saldo.
                    dicSugerido[objRequisicao.Pkey] = dUsado + dSugestao;
                    dPendente -= dSugestao;
                }
            }
        }

        /// <summary>
        /// Grava as liberacoes de requisicao escolhidas para os itens da nota. A soma por item nao pode passar
        /// da quantidade do item; se a procedure nao gravar por falta de saldo na requisicao, lanca excecao e
        /// a gravacao e desfeita.
        /// </summary>
        private static void Gravar_Liberacoes(Entrada_Documento objEntrada, Dictionary<Entrada_Documento_Item, clsNota_Fiscal_Terceiros_Item> dicItens, ConexaoSqlClient objConexao)
        {
            // Only supplier-issued documents carry releases.
            if (objEntrada.Emitente_Tipo != Entrada_Documento.eEmitente.Fornecedor) { return; }
            // Items are handled in sequence order, so the procedure calls and any error refer to
            // the first problem item.
            foreach (KeyValuePair<Entrada_Documento_Item, clsNota_Fiscal_Terceiros_Item> kvp in dicItens.OrderBy(delegate (KeyValuePair<Entrada_Documento_Item, clsNota_Fiscal_Terceiros_Item> p) { return p.Key.Sequencia; }))
            {
                // Releases with zero or negative quantity are ignored.
                List<Entrada_Documento_Item_Requisicao> listRequisicoes = (kvp.Key.Requisicoes ?? new List<Entrada_Documento_Item_Requisicao>()).Where(delegate (Entrada_Documento_Item_Requisicao r) { return r.Quantidade > 0m; }).ToList();
                if (listRequisicoes.Count == 0) { continue; }
                Decimal dTotal = listRequisicoes.Sum(delegate (Entrada_Documento_Item_Requisicao r) { return r.Quantidade; });
                // Example: an item of 10 with releases of 6 and 5 totals 11 and throws before any
                // call for that item; calls for earlier items have already run on the connection.
                if (dTotal > kvp.Key.Quantidade) { throw new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("Item {0}: as requisições liberadas ({1:N4}) passam da quantidade do item ({2:N4}). Nada foi gravado. Grave de novo para rever as requisições.", kvp.Key.Sequencia, dTotal, kvp.Key.Quantidade)); }
                foreach (Entrada_Documento_Item_Requisicao objLiberacao in listRequisicoes)
                {
                    Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Liberar_Requisicao");
                    objStored.Adicionar_Parametro("@requ_pkey", SqlDbType.VarChar, objLiberacao.Requisicao_Pkey.Trim(), false);
                    objStored.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, kvp.Value.Pkey, false);
                    objStored.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, objLiberacao.Quantidade, false);
                    // The logged-in user's ID is sent as the user making the release.
                    objStored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored);
                    // Expects one row with the columns Gravado and Saldo.
                    DataRow dr = objStored.Retorno_DataSet.Tables[0].Rows[0];
                    // When Gravado is false, the procedure did not save the release, and the
                    // thrown message reports the saldo it returned.
                    if (!Convert.ToBoolean(dr["Gravado"]))
                    {
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("Item {0}: a requisição {1} não tem mais saldo para liberar {2:N4} (saldo atual {3:N4}). Ela pode ter sido liberada por outra nota enquanto esta era lançada. Nada foi gravado. Grave de novo para rever as requisições.", kvp.Key.Sequencia, objLiberacao.Numero, objLiberacao.Quantidade, Convert.ToDecimal(dr["Saldo"])));
                    }
                }
            }
        }

        #endregion
    }
}
