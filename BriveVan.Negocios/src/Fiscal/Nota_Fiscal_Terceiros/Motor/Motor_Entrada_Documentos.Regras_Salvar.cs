/*
 * Checks an incoming third-party note before it is saved, and stores a note's XML file against an
 * existing note. Validar_Regras_Salvar runs its checks in a fixed order: totals and dates first,
 * then one stored procedure round trip whose result tables cover duplicates, file ID, warehouse
 * and products, then one call per linked purchase order item, then item-without-order policy,
 * lots, payables and the access key. Blocking findings go into listRestricoes through Restricao,
 * and advisory ones into listAvisos. Gravar_XML_Na_Nota is independent of the validation and only
 * uses a connection it is given or opens itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public static partial class Motor_Entrada_Documentos
    {
        #region Salvar

        /// <summary>
        /// Collects findings instead of throwing: each blocking rule adds a restriction
        /// (Nao_Permitido by default, or Requer_Autorizacao with a directive), and each soft rule
        /// adds a warning string. Both lists are appended to, never cleared, so the caller must
        /// pass non-null lists and read them afterwards. The connection is used for the validation
        /// procedure, one procedure call per distinct purchase order item, and parameter lookups.
        /// Item-level messages are prefixed with the item sequence through Texto_Item.
        /// </summary>
        private static Exception Validar_Regras_Salvar(Entrada_Documento objEntrada
            , Entrada_Documento_Contexto objContexto
            , List<clsRestricoes_Item> listRestricoes
            , List<string> listAvisos
            , ConexaoSqlClient objConexao)
        {
            // Null item and duplicate lists are treated as empty, so the rules below can count and
            // enumerate without null checks.
            List<Entrada_Documento_Item> lstItens = objEntrada.Itens ?? new List<Entrada_Documento_Item>();
            List<Entrada_Documento_Duplicata> lstDuplicatas = objEntrada.Duplicatas ?? new List<Entrada_Documento_Duplicata>();

            #region [Regras completas] total da nota e títulos

            // Both total checks apply only when the note has items; a note with no items skips
            // them.
            if (lstItens.Count > 0 && objEntrada.Total_Produtos <= decimal.Zero)
            {
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: "O total de produtos precisa ser maior que zero.");
            }

            // Uses the stored Total_Nota, which may be the informed value rather than the sum of
            // items.
            if (lstItens.Count > 0 && objEntrada.Total_Nota <= decimal.Zero)
            {
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: "O total da nota precisa ser maior que zero.");
            }

            // Com total da nota próprio, a diferença para os itens é o desconto ou o acréscimo
            // que não entrou no custo do produto (rateios à parte). Avisar, não barrar: serviço,
            // devolução de compra, ajuste avulso ou conta antiga podem ter total diferente.
            if (objEntrada.Total_Nota_Foi_Informado && objEntrada.Total_Nota != objEntrada.Total_Nota_Calculado)
            {
                // Example: informed 1,000.00 against an item sum of 990.00 gives a warning showing
                // a difference of 10.00; the save is not blocked.
                listAvisos.Add(
                    $"O total da nota foi informado em {objEntrada.Total_Nota:N2}, e a soma dos itens dá {objEntrada.Total_Nota_Calculado:N2} " +
                    $"(diferença de {objEntrada.Total_Nota - objEntrada.Total_Nota_Calculado:N2}). A nota e os títulos ficam com o informado.");
            }


            #endregion

            #region [Regras simples] data de entrada

            // DateTime.MinValue is treated as "not filled", so the rule is skipped if either date
            // is missing. Only the date parts are compared, so an entry later on the same day as
            // the emission passes.
            if (objEntrada.Data_Emissao != DateTime.MinValue && objEntrada.Data_Entrada != DateTime.MinValue
                && objEntrada.Data_Entrada.Date < objEntrada.Data_Emissao.Date)
            {
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: "A data de entrada não pode ser anterior à data de emissão da nota.");
            }

            #endregion

            #region [Regras complexas] nota duplicada e itens

            Guid guiAlmoxarifado_Pkey;
            // A missing or unparsable warehouse key leaves Guid.Empty, which is sent as DBNull and
            // also disables the "warehouse not found" check further down.
            Guid.TryParse(objEntrada.Almoxarifado_Pkey, out guiAlmoxarifado_Pkey);

            // Produto repetido na nota vai uma vez só para a checagem
            var sbProdutos = new StringBuilder();

            // Product keys are trimmed, empties dropped and repeats removed. Each key is
            // XML-escaped so the @Produtos parameter stays well-formed: "A&B" becomes
            // "<p>A&amp;B</p>".
            foreach (var strProduto_Pkey in lstItens.Select(i => (i.Produto_Pkey ?? string.Empty).Trim()).Where(p => p != string.Empty).Distinct())
            {
                sbProdutos.Append($"<p>{System.Security.SecurityElement.Escape(strProduto_Pkey)}</p>");
            }

            // Uma round trip trás todas as checagens de dentro do banco
            Stored_Procedure objSQL = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Validar");

            // Parameter values are trimmed and null-defaulted so that blank input reaches the
            // procedure as an empty string rather than NULL.
            objSQL.Adicionar_Parametro("@Emitente_Cliente", SqlDbType.Bit, (objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente));
            objSQL.Adicionar_Parametro("@Emitente_Pkey", SqlDbType.Char, (objEntrada.Emitente_Pkey ?? string.Empty).Trim());
            objSQL.Adicionar_Parametro("@Serie", SqlDbType.VarChar, (objEntrada.Serie ?? string.Empty).Trim());
            objSQL.Adicionar_Parametro("@Numero", SqlDbType.VarChar, objEntrada.Numero);
            objSQL.Adicionar_Parametro("@ID_Arquivo", SqlDbType.VarChar, (objEntrada.ID_Arquivo ?? string.Empty).Trim());
            // Empty key becomes DBNull so the procedure receives NULL instead of an all-zero GUID.
            objSQL.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, guiAlmoxarifado_Pkey == Guid.Empty ? DBNull.Value : (object)guiAlmoxarifado_Pkey);
            // The XML is a sequence of <p> elements with no root; with no usable product keys it
            // is an empty string.
            objSQL.Adicionar_Parametro("@Produtos", SqlDbType.Xml, sbProdutos.ToString());

            // The model and emission date are added to the same procedure call before it runs.
            Adicionar_Modelo_e_Emissao(objSQL, objEntrada.Modelo, objEntrada.Data_Emissao);

            // After this call the result tables are read by position: 0 exact duplicate, 1 file ID
            // in use, 2 warehouse, 3 products, 4 service note with another emission date.
            objConexao.Carregar_Stored_Procedure(objSQL);

            DataSet dsConsulta = objSQL.Retorno_DataSet;

            // The service-note warning is reached only when no exact duplicate was found, so a
            // blocked note never also gets that warning. Table 4 is read only when the procedure
            // returned more than four tables.
            if (dsConsulta.Tables[0].Rows.Count > 0)
            {
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: $"Esta nota já foi lançada para {Texto_Nota_Repetida(objEntrada.Modelo)} (ID {dsConsulta.Tables[0].Rows[0]["fiin_id"]}). Abra a nota pela Manutenção de Notas de Terceiros.");
            }
            else if (dsConsulta.Tables.Count > 4 && dsConsulta.Tables[4].Rows.Count > 0)
            {
                DataRow drEmissao = dsConsulta.Tables[4].Rows[0];

                // The emission date of the earlier note is shown as dd/MM/yyyy next to its series
                // and ID.
                listAvisos.Add($"Já existe nota de serviço deste emitente com o número {objEntrada.Numero.Trim()}, emitida em {Convert.ToDateTime(drEmissao["fiin_date"]):dd/MM/yyyy}" +
                               $" (série {drEmissao["fiin_type"]}, ID {drEmissao["fiin_id"]}). Pela data de emissão diferente, ela foi tratada como outra nota. Confira se não é a mesma nota lançada de novo.");
            }

            // The parameter is read only when table 1 has rows, because of the short-circuit &&.
            // The restriction needs authorization under the given directive rather than being
            // outright forbidden.
            if (dsConsulta.Tables[1].Rows.Count > 0 && Parametro_Ligado(objConexao, cntFIIN_ID_ARQUIVO_NO_DUP))
            {
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: $"O ID de arquivo {objEntrada.ID_Arquivo.Trim()} já está em uso na nota {dsConsulta.Tables[1].Rows[0]["fiin_code"]}."
                    , Situacao: clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
                    , sDiretiva: cntDRTV_FIIN_LIBERAR_ID_ARQUIVO_REPETIDO);
            }

            // Not-found is reported only when a valid warehouse key was given; the third-party
            // check runs whenever table 2 has a row.
            if (guiAlmoxarifado_Pkey != Guid.Empty && dsConsulta.Tables[2].Rows.Count == 0)
            {
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: "O almoxarifado de entrada não foi encontrado.");
            }
            else if (dsConsulta.Tables[2].Rows.Count > 0 && Convert.ToBoolean(dsConsulta.Tables[2].Rows[0]["almx_terceiros"]))
            {
                // Entrada de nota não vai para almoxarifado de terceiros: esse estoque é outro
                Restricao(listRestricoes
                    , Item_Sequencia: null
                    , sMensagem: "O almoxarifado escolhido é de terceiros e não recebe entrada de nota. Escolha um almoxarifado próprio.");
            }

            // Product rows are keyed by trimmed prod_pkey, compared case-insensitively, matching
            // how item keys are trimmed when looked up below.
            var dicProdutos = dsConsulta.Tables[3].Rows.Cast<DataRow>()
                                        .ToDictionary(r => r["prod_pkey"].ToString().Trim(), r => r,
                                            StringComparer.OrdinalIgnoreCase);

            // Ordered by sequence so per-item restrictions come out in item order.
            foreach (var objItem in lstItens.OrderBy(i => i.Sequencia))
            {
                // Items whose product key has no row in table 3, including blank keys, get no
                // product restriction here.
                if (!dicProdutos.TryGetValue((objItem.Produto_Pkey ?? string.Empty).Trim(), out DataRow drProduto))
                {
                    continue;
                }

                // "Not found" takes precedence; the inactive check runs only for products that
                // exist.
                if (!Convert.ToBoolean(drProduto["Existe"]))
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: "O produto não foi encontrado no cadastro.");
                }
                else if (!Convert.ToBoolean(drProduto["Ativo"]))
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: $"O produto {drProduto["prod_bar__code"]} está inativo.");
                }
            }

            // Itens ligados ao mesmo item de pedido somam a quantidade contra o pendente do pedido
            foreach (var grpPedido in lstItens.Where(i => i.Pedidos != null)
                                              .SelectMany(i => i.Pedidos)
                                              .Where(p => !string.IsNullOrWhiteSpace(p.Pedido_Item_Pkey))
                                              .GroupBy(p => p.Pedido_Item_Pkey.Trim(), StringComparer.OrdinalIgnoreCase))
            {
                // One round trip per distinct order item key, after trimming and case-insensitive
                // grouping of the links across all items.
                Stored_Procedure objSQLPedido = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Pedido_Item");

                objSQLPedido.Adicionar_Parametro("@buoi_pkey", SqlDbType.Char, grpPedido.Key);

                objConexao.Carregar_Stored_Procedure(objSQLPedido);

                // A missing order item blocks without an item number, and the remaining checks for
                // that group are skipped.
                if (objSQLPedido.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: null
                        , sMensagem: $"O item de pedido de compra {grpPedido.Key} não foi encontrado.");
                    continue;
                }

                // The order's document number is used only for the messages below.
                DataRow drPedido = objSQLPedido.Retorno_DataSet.Tables[0].Rows[0];
                string strDocumento = drPedido["buyo_docu_numb"].ToString().Trim();
                // The restriction is attached to the first item, in list order, that links to this
                // order item key, even when several items share it.
                int? iItem_Sequencia = lstItens.Where(i => i.Pedidos != null && i.Pedidos.Any(
                                                  p => string.Equals((p.Pedido_Item_Pkey ?? string.Empty).Trim(), grpPedido.Key, StringComparison.OrdinalIgnoreCase)))
                                               .Select(i => (int?)i.Sequencia)
                                               .FirstOrDefault();

                // Example: two items linked to the same order item with 3 and 5 give 8 to receive;
                // with 6 pending this blocks. Pending shown in the message is clamped at zero, but
                // the comparison uses the raw value.
                decimal decPendente = Convert.ToDecimal(drPedido["Pendente"]);
                decimal decParaReceber = grpPedido.Sum(p => p.Quantidade);

                // Approval must be exactly 1; an unapproved order is reported instead of the
                // quantity check, never both.
                if (Convert.ToInt32(drPedido["buyo_aprovacao"]) != 1)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: iItem_Sequencia
                        , sMensagem: $"O pedido de compra {strDocumento} não está aprovado e não pode ser recebido.");
                }
                else if (decParaReceber > decPendente)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: iItem_Sequencia
                        , sMensagem: $"A quantidade da nota para o pedido de compra {strDocumento} ({decParaReceber:N4}) passa do pendente do item do pedido ({Math.Max(decimal.Zero, decPendente):N4}).");
                }
            }

            // Item sem pedido de compra
            var lstItensManuais = lstItens.Where(i => i.Pedidos == null || i.Pedidos.Count == 0).ToList();

            // Nothing here applies when every item has an order link or the note has no items.
            if (lstItensManuais.Count > 0)
            {
                // A mix of linked and unlinked items blocks each unlinked item, regardless of
                // company parameters.
                if (lstItensManuais.Count < lstItens.Count)
                {
                    foreach (var objItem in lstItensManuais.OrderBy(i => i.Sequencia))
                    {
                        Restricao(listRestricoes
                            , Item_Sequencia: objItem.Sequencia
                            , sMensagem: "A nota foi recebida por pedido de compra e não aceita item sem pedido. Retire o item ou receba o pedido de novo.");
                    }
                }
                else if (Parametro_Ligado(objConexao, cntFIIN_NO_MANUAL))
                {
                    // All items unlinked with the manual-entry parameter on: each item is blocked
                    // individually.
                    foreach (var objItem in lstItensManuais.OrderBy(i => i.Sequencia))
                    {
                        Restricao(listRestricoes
                            , Item_Sequencia: objItem.Sequencia
                            , sMensagem: "O item não tem pedido de compra, e nesta empresa os itens da nota entram só por pedido de compra.");
                    }
                }
                else if (Parametro_Ligado(objConexao, cntFIIN_BUYO_VALIDATE) || Parametro_Ligado(objConexao, cntFIIN_LOCK_RETR_RECEIVE))
                {
                    // Otherwise, if either of the two parameters is on, a single
                    // authorization-required restriction covers all unlinked items; with none on,
                    // manual items are accepted silently.
                    Restricao(listRestricoes
                        , Item_Sequencia: null
                        , sMensagem: $"A nota tem {lstItensManuais.Count} item(ns) sem pedido de compra, o que exige autorização."
                        , Situacao: clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao
                        , sDiretiva: cntDRTV_FIIN_LIBERAR_ITEM_SEM_PEDIDO);
                }
            }

            // Lote

            foreach (var objItem in lstItens.OrderBy(i => i.Sequencia))
            {
                // A null lot list counts as no lots, so items without lots still reach the
                // required-lot warning.
                List<Entrada_Documento_Item_Lote> lstLotes = objItem.Lotes ?? new List<Entrada_Documento_Item_Lote>();

                // O tipo de movimento pode ter mudado depois que o lote entrou: item cujo tipo
                // não movimenta estoque não leva lote.
                Entrada_Documento_Contexto.Tipo objTipo_Item = objContexto.Pegar_Tipo(objItem.Tipo_Movimento_Pkey);
                // A movement type that cannot be found counts as not moving stock, so any lots on
                // that item are blocked.
                bool blnMovimenta_Estoque = objTipo_Item != null && objTipo_Item.Movimenta_Estoque;

                if (lstLotes.Count > 0 && !blnMovimenta_Estoque)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: "O tipo de movimento do item não movimenta estoque, então o item não leva lote. Abra a tela de lotes, que retira os lotes deste item.");
                }

                // Lots flagged Automatico are exempt from needing a number.
                if (lstLotes.Any(l => !l.Automatico && string.IsNullOrWhiteSpace(l.Numero)))
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: "Há lote sem número. Informe o número ou retire o lote.");
                }

                // Zero and negative quantities are both rejected.
                if (lstLotes.Any(l => l.Quantidade <= decimal.Zero))
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: "Há lote com quantidade zerada. Informe a quantidade ou retire o lote.");
                }

                // Numbers are compared trimmed and case-insensitively, so "L1" and " l1 " count as
                // the same lot; automatic lots and blank numbers are left out.
                var lstNumeros_Repetidos = lstLotes.Where(l => !l.Automatico)
                                                   .GroupBy(l => (l.Numero ?? string.Empty).Trim(), StringComparer.OrdinalIgnoreCase)
                                                   .Where(g => g.Key != string.Empty && g.Count() > 1)
                                                   .Select(g => g.Key)
                                                   .ToList();

                if (lstNumeros_Repetidos.Count > 0)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: "Lote repetido no item: " + string.Join(", ", lstNumeros_Repetidos) + ". Junte as quantidades num lote só.");
                }

                // The sum includes automatic lots.
                decimal decLotes = lstLotes.Sum(l => l.Quantidade);

                // Example with item quantity 10: lots 4 and 7 give 11 and block; lots 4 and 6
                // pass; a single lot of 4 on a type that requires lots warns "4 of 10". Exceeding
                // the quantity blocks whether or not lots are required.
                if (decLotes > objItem.Quantidade)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: objItem.Sequencia
                        , sMensagem: $"A soma dos lotes ({decLotes:N4}) passa da quantidade do item ({objItem.Quantidade:N4}).");
                }
                else if (blnMovimenta_Estoque && objTipo_Item.Exigir_Lote && decLotes < objItem.Quantidade)
                {
                    // Falta completa ou parcial: o tipo de movimento pediu rastreabilidade.
                    listAvisos.Add(Texto_Item(objItem.Sequencia, decLotes == decimal.Zero
                        ? "O tipo de movimento orienta informar lote, corrida ou número de série, e o item está sem lote."
                        : $"O tipo de movimento orienta informar lote, corrida ou número de série, e os lotes somam {decLotes:N4} de {objItem.Quantidade:N4}."));
                }
            }

            #endregion

            #region [Regras complexas] duplicatas

            // True when any item's movement type generates payables; unknown types are ignored.
            bool blnGera_Duplicata = lstItens.Select(i => objContexto.Pegar_Tipo(i.Tipo_Movimento_Pkey))
                                             .Any(t => t != null && t.Gera_Duplicata);

            // With payables entered, a customer issuer blocks first, then the absence of a
            // generating type; the account, cost-center and amount checks run only when neither
            // applies.
            if (lstDuplicatas.Count > 0)
            {
                if (objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: null
                        , sMensagem: "Nota de entrada emitida por cliente não tem duplicatas. Retire as duplicatas.");
                }
                else if (!blnGera_Duplicata)
                {
                    Restricao(listRestricoes
                        , Item_Sequencia: null
                        , sMensagem: "Nenhum tipo de movimento dos itens gera duplicata. Retire as duplicatas ou troque o tipo de movimento.");
                }
                else
                {
                    // The cash-flow account is only required to be non-blank here.
                    if (string.IsNullOrWhiteSpace(objEntrada.Conta_Fluxo_Caixa_ID))
                    {
                        Restricao(listRestricoes
                            , Item_Sequencia: null
                            , sMensagem: "Informe o plano de contas dos títulos a pagar.");
                    }

                    var lstRateios = objEntrada.Centros_Custo_Rateio ?? new List<clsCentro_Custo_Receita_Rateio>();

                    // Example: 33.33 + 33.33 + 33.34 passes, while three shares of 33.33 sum to
                    // 99.99 and block. The sum is rounded to two decimals before comparing with
                    // 100.
                    if (lstRateios.Count == 0)
                    {
                        Restricao(listRestricoes
                            , Item_Sequencia: null
                            , sMensagem: "Informe ao menos um centro de custo dos títulos a pagar.");
                    }
                    else if (Math.Round(lstRateios.Sum(c => c.Percentual_Rateio), 2) != 100m)
                    {
                        Restricao(listRestricoes
                            , Item_Sequencia: null
                            , sMensagem: $"O rateio dos centros de custo soma {lstRateios.Sum(c => c.Percentual_Rateio):N2}%, e precisa fechar 100%.");
                    }

                    // Diferença entre as duplicatas e a nota não barra, mas avisa
                    decimal decDuplicatas = lstDuplicatas.Sum(d => d.Valor);

                    // Both sides are rounded to two decimals, so differences below a cent after
                    // rounding raise no warning.
                    if (Math.Round(decDuplicatas, 2) != Math.Round(objEntrada.Total_Nota, 2))
                    {
                        listAvisos.Add($"O total das duplicatas ({decDuplicatas:N2}) é diferente do total da nota ({objEntrada.Total_Nota:N2}).");
                    }
                }
            }
            else if (objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Fornecedor && blnGera_Duplicata)
            {
                // Only a supplier issuer gets this warning; other issuer types with no payables
                // pass silently.
                listAvisos.Add("A nota não tem duplicatas, mas o tipo de movimento gera duplicata.");
            }

            #endregion

            #region [Regras complexas] chave de acesso

            string strModelo = (objEntrada.Modelo ?? string.Empty).Trim();

            // Both models are compared against the trimmed model code; a missing key only adds a
            // warning.
            if (strModelo == cntModelo_NFe || strModelo == "57")
            {
                if (string.IsNullOrWhiteSpace(objEntrada.Chave_Acesso))
                {
                    // Aviso, não restrição
                    listAvisos.Add($"O modelo é {strModelo}, mas a chave de acesso não foi informada. A nota grava assim, mas os arquivos fiscais que exigem a chave podem sair incompletos. O recomendado é anexar o XML ou ao menos informar a chave.");
                }
            }

            #endregion

            // Always null here; every finding is reported through the two lists.
            return null;
        }

        /// <summary>
        /// The parameter is read with a default of "0" and counts as on only when its trimmed value
        /// is exactly "1".
        /// </summary>
        private static bool Parametro_Ligado(ConexaoSqlClient objConexao, string sParametro)
        {
            return clsParametro.Pegar(objConexao, sParametro, "0").Valor.Trim() == "1";
        }

        /// <summary>
        /// Null keeps the message as is; sequence 3 turns "X" into "Item 3: X".
        /// </summary>
        private static string Texto_Item(int? iItem_Sequencia, string sMensagem)
        {
            return iItem_Sequencia == null ? sMensagem : $"Item {iItem_Sequencia.Value}: {sMensagem}";
        }

        /// <summary>
        /// Defaults make a plain call a non-authorizable block with an empty directive;
        /// authorization cases pass both Situacao and sDiretiva.
        /// </summary>
        private static void Restricao(List<clsRestricoes_Item> listRestricoes
            , int? Item_Sequencia
            , string sMensagem
            , clsRestricoes_Item.eRestricoes_Item_Tipo Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido
            , string sDiretiva = "")
        {
            listRestricoes.Add(new clsRestricoes_Item() { Descricao = Texto_Item(Item_Sequencia, sMensagem), Situacao = Situacao, Diretiva = sDiretiva });
        }

        #endregion

        #region Gravar arquivo XML na nota

        /// <summary>
        /// Returns the exception instead of throwing, and null on success. When no connection is
        /// passed, it opens one from the logon connection string and closes it in finally; a
        /// connection passed in is left open for the caller.
        /// </summary>
        public static Exception Gravar_XML_Na_Nota(int iFiin_ID, string sArquivo_XML, string sChave, ConexaoSqlClient objConexao = null)
        {
            bool blnCriou_Conexao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    blnCriou_Conexao = true;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading fetches no external DTDs or entities referenced by the
                // file.
                xmlDoc.XmlResolver = null;

                // sArquivo_XML is loaded as a file path or URI, not as XML text.
                xmlDoc.Load(sArquivo_XML);

                Stored_Procedure objSQL = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Gravar_XML_Nota");

                objSQL.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);
                // Only the root element's markup is stored, so the XML declaration and anything
                // outside the root are dropped.
                objSQL.Adicionar_Parametro("@fiin_nfe_xml", SqlDbType.Xml, xmlDoc.DocumentElement.OuterXml);
                // The file name is the trimmed key plus ".xml"; a null key yields just ".xml".
                objSQL.Adicionar_Parametro("@fiin_nfe_xml_filename", SqlDbType.VarChar, (sChave ?? string.Empty).Trim() + ".xml");

                objConexao.Executar_Stored_Procedure(objSQL);

                return null;
            }
            catch (Exception exErroGeral)
            {
                return exErroGeral;
            }
            finally
            {
                // Closing happens only for a connection this method created and only if it is
                // still open, also when the load or the procedure failed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (blnCriou_Conexao) objConexao.Fechar();
                }
            }
        }

        #endregion
    }
}
