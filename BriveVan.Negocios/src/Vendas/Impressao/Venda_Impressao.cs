/*
 * Prepares report settings for printing a sales budget or a sales order, and marks a budget as
 * printed. Each public method validates the key, opens its own connection when none is given,
 * loads the record through a stored procedure and fills a Resultado with the report file, a
 * selection filter and formula values. The report is chosen from the requested model, the record's
 * foreign-currency and country columns and the company's customization id. AZ customizations also
 * run procedures that fill the f_class_fiscal summary formula. Budgets then pass through
 * _Interceptar, which can swap the report and filter and add blocking messages or restrictions.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios._Especifico.Ceramicas;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace BriveVan.Negocios.Vendas.Impressao
{
    /// <summary>
    /// Errors meant for the user come back as a returned MensagemInformativa_Exception, while
    /// unexpected failures propagate; a null return means the preparation succeeded.
    /// </summary>
    public static class Venda_Impressao
    {
        /// <summary>
        /// Requests for this budget model are remapped by currency, customization and country. It
        /// is also the fallback for AZ model-2 budgets whose country has no report of its own.
        /// </summary>
        private const string cntRPT_MODELO_1 = "Seller_Sell_Order_Budget.rpt";

        private const string cntRPT_MODELO_2 = "Seller_Sell_Order_Budget_Model2.rpt";

        /// <summary>
        /// Only when the requested order model equals this name, after suffixes are stripped, do
        /// the currency, country and AZ rules apply.
        /// </summary>
        private const string cntRPT_PEDIDO = "Seller_Sell_Order.rpt";

        /// <summary>
        /// Order model names may end with one of these suffixes, which are removed before matching;
        /// "X.rpt.COM_NCM" becomes "X.rpt" with f_ncm set to "1".
        /// </summary>
        private const string cntSUFIXO_COM_NCM = ".COM_NCM";

        private const string cntSUFIXO_SEM_NCM = ".SEM_NCM";

        /// <summary>
        /// Checked after the NCM suffixes, so "A.COM_SEM_NOTA.SEM_NCM" first loses ".SEM_NCM"
        /// (f_ncm "0") and then ".COM_SEM_NOTA", leaving "A".
        /// </summary>
        private const string cntSUFIXO_COM_SEM_NOTA = ".COM_SEM_NOTA";

        /// <summary>
        /// Parameter whose value names the interception stored procedure; an empty value turns
        /// interception off.
        /// </summary>
        private const string cntERP_SP_INTERCEPTACAO_PRINT = "ERP_SP_INTERCEPTACAO_FLUXO_SELL_ORDER_BUDGET_PRINT";

        private const string cntID_AZ_MEXICO = "AZ_MEXICO";

        private const string cntID_AZ_COLOMBIA = "AZ_COLOMBIA";

        public static Exception Preparar_Orcamento(string sSebu_Pkey, string sRPT_Modelo, out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            // Assigned before the try so callers always receive a non-null result, even on an
            // early error return.
            resultado = new Resultado();
            // True only when this method created the connection; the finally block uses it to
            // decide whether to close it.
            bool bConexaoLocal = false;
            try
            {
                Guid gSebu_Pkey;
                // Null is treated as empty and the text is trimmed; anything that is not a GUID is
                // refused before the database is touched.
                if (!Guid.TryParse((sSebu_Pkey ?? string.Empty).Trim(), out gSebu_Pkey))
                {
                    return new MensagemInformativa_Exception("Selecione um orçamento para imprimir.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }
                Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Orcamento_Dados");
                proc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, gSebu_Pkey);
                objConexao.Carregar_Stored_Procedure(proc);
                // A missing table or an empty first table is reported as "not found" rather than
                // throwing.
                if (proc.Retorno_DataSet.Tables.Count == 0 || proc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O orçamento não foi encontrado. Atualize a lista e tente de novo.");
                }
                DataRow rwOrcamento = proc.Retorno_DataSet.Tables[0].Rows[0];
                // Numero is filled before the approval check, so it is already set when the
                // unapproved message comes back.
                resultado.Numero = rwOrcamento["sebu_docu_numb"].ToString().Trim();
                bool bEstrangeiro = Convert.ToInt32(rwOrcamento["moeda_estrangeira"]) == 1;
                // Uppercased so it matches the uppercase case labels in _RPT_Pais_AZ.
                string sPais = rwOrcamento["pais"].ToString().Trim().ToUpper();
                if (!Convert.ToBoolean(rwOrcamento["sebu_aprovado"]))
                {
                    return new MensagemInformativa_Exception("Não é possível imprimir um orçamento não aprovado.");
                }
                // Record selection formula for this budget only, with the key written in
                // uppercase.
                resultado.Filtro = "{Sell_Order_Budget.sebu_pkey} = '" + gSebu_Pkey.ToString().ToUpper() + "'";
                resultado.RPT = (sRPT_Modelo ?? string.Empty).Trim();
                string sCustomizacao = (GlobalUtil.Logon.Empresa.ID_Customizacao ?? string.Empty).Trim().ToUpper();
                bool bAZ = _Customizacao_AZ(sCustomizacao);
                bool bFenvetor = sCustomizacao == "FENVETOR_CAMBUI";
                // For model 1, foreign currency takes precedence over the FENVETOR_CAMBUI
                // customization. AZ then overrides with a country report when one exists: for AZ,
                // foreign and PERU, the English report is chosen first and then replaced by the
                // Peru report.
                if (string.Equals(resultado.RPT, cntRPT_MODELO_1, StringComparison.OrdinalIgnoreCase))
                {
                    if (bEstrangeiro)
                    {
                        resultado.RPT = "Seller_Sell_Order_Budget_En.rpt";
                    }
                    else if (bFenvetor)
                    {
                        resultado.RPT = "Seller_Sell_Order_Budget_Nome_N.rpt";
                    }
                    if (bAZ)
                    {
                        string sRPT_Pais = _RPT_Pais_AZ(sPais);
                        if (!sRPT_Pais.IsNullOrWhiteSpace())
                        {
                            resultado.RPT = sRPT_Pais;
                        }
                        // Runs for every AZ company, whether or not a country report matched.
                        _Preparar_AZ(objConexao, gSebu_Pkey, resultado);
                    }
                }
                else if (string.Equals(resultado.RPT, cntRPT_MODELO_2, StringComparison.OrdinalIgnoreCase))
                {
                    // For model 2, AZ never keeps the model-2 file. Foreign budgets get the
                    // model-1 English report; others get the country report, or model 1 when the
                    // country is not mapped.
                    if (bAZ)
                    {
                        if (bEstrangeiro)
                        {
                            resultado.RPT = "Seller_Sell_Order_Budget_En.rpt";
                        }
                        else
                        {
                            string sRPT_Pais = _RPT_Pais_AZ(sPais);
                            resultado.RPT = !sRPT_Pais.IsNullOrWhiteSpace() ? sRPT_Pais : cntRPT_MODELO_1;
                        }
                        _Preparar_AZ(objConexao, gSebu_Pkey, resultado);
                        // The value carries its own single quotes so the report receives a string
                        // literal.
                        resultado.Formulas["f_proposta_tecnica"] = "'1'";
                    }
                    else if (bEstrangeiro)
                    {
                        // Without AZ, foreign budgets use the model-2 English report, then the
                        // customization check applies; otherwise the model-2 name stays as
                        // requested.
                        resultado.RPT = "Seller_Sell_Order_Budget_Model2_En.rpt";
                    }
                    else if (bFenvetor)
                    {
                        resultado.RPT = "Seller_Sell_Order_Budget_Nome_S.rpt";
                    }
                }
                // Any other model name reaches this point unchanged. Interception runs for every
                // budget that gets here, and its return value becomes the method's result.
                return _Interceptar(objConexao, gSebu_Pkey, resultado);
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closes only a connection this method created and only while it is open; a
                // connection passed in by the caller stays as it was.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexaoLocal)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the procedure that marks the budget as printed and returns null without inspecting
        /// any result. The key and connection handling match Preparar_Orcamento.
        /// </summary>
        public static Exception Marcar_Impresso_Orcamento(string sSebu_Pkey, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            try
            {
                Guid gSebu_Pkey;
                if (!Guid.TryParse((sSebu_Pkey ?? string.Empty).Trim(), out gSebu_Pkey))
                {
                    return new MensagemInformativa_Exception("Selecione um orçamento para imprimir.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }
                Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Orcamento_Marcar_Impresso");
                proc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, gSebu_Pkey);
                // Executed rather than loaded because no result set is read.
                objConexao.Executar_Stored_Procedure(proc);
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexaoLocal)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        public static Exception Preparar_Pedido(string sSelo_Pkey, string sRPT_Modelo, string sClasse_Modelos, out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            resultado = new Resultado();
            bool bConexaoLocal = false;
            try
            {
                Guid gSelo_Pkey;
                if (!Guid.TryParse((sSelo_Pkey ?? string.Empty).Trim(), out gSelo_Pkey))
                {
                    return new MensagemInformativa_Exception("Selecione um pedido para imprimir.");
                }
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoLocal = true;
                }
                Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Pedido_Dados");
                proc.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, gSelo_Pkey);
                proc.Adicionar_Parametro("@ccrpt_class", SqlDbType.VarChar, (sClasse_Modelos ?? string.Empty).Trim());
                objConexao.Carregar_Stored_Procedure(proc);
                if (proc.Retorno_DataSet.Tables.Count == 0 || proc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O pedido não foi encontrado. Atualize a lista e tente de novo.");
                }
                DataRow rwPedido = proc.Retorno_DataSet.Tables[0].Rows[0];
                resultado.Numero = rwPedido["selo_docu_numb"].ToString().Trim();
                bool bEstrangeiro = Convert.ToInt32(rwPedido["moeda_estrangeira"]) == 1;
                // Used only for the external report, where it sets f_moeda.
                bool bEuro = Convert.ToInt32(rwPedido["moeda_euro"]) == 1;
                string sPais = rwPedido["pais"].ToString().Trim().ToUpper();
                bool bModelosExportacao = Convert.ToInt32(rwPedido["modelos_exportacao"]) == 1;
                resultado.Filtro = "{Sell_Order.selo_pkey} = '" + gSelo_Pkey.ToString().ToUpper() + "'";
                resultado.RPT = (sRPT_Modelo ?? string.Empty).Trim();
                // At most one NCM suffix is removed, and it must be the last part of the name.
                if (resultado.RPT.EndsWith(cntSUFIXO_COM_NCM, StringComparison.OrdinalIgnoreCase))
                {
                    resultado.RPT = resultado.RPT.Substring(0, resultado.RPT.Length - cntSUFIXO_COM_NCM.Length);
                    resultado.Formulas["f_ncm"] = "1";
                }
                else if (resultado.RPT.EndsWith(cntSUFIXO_SEM_NCM, StringComparison.OrdinalIgnoreCase))
                {
                    resultado.RPT = resultado.RPT.Substring(0, resultado.RPT.Length - cntSUFIXO_SEM_NCM.Length);
                    resultado.Formulas["f_ncm"] = "0";
                }
                if (resultado.RPT.EndsWith(cntSUFIXO_COM_SEM_NOTA, StringComparison.OrdinalIgnoreCase))
                {
                    resultado.RPT = resultado.RPT.Substring(0, resultado.RPT.Length - cntSUFIXO_COM_SEM_NOTA.Length);
                    // The remaining work is handed to Formulario_Com_Sem_Nota.Preparar with the
                    // stripped name. Country and AZ rules are skipped, and its return value is
                    // returned as-is.
                    return Formulario_Com_Sem_Nota.Preparar(objConexao, gSelo_Pkey, resultado);
                }
                // With foreign currency and modelos_exportacao = 1, the base order report is
                // refused and the message names the order number, so the user must pick an export
                // model.
                if (string.Equals(resultado.RPT, cntRPT_PEDIDO, StringComparison.OrdinalIgnoreCase))
                {
                    if (bEstrangeiro)
                    {
                        if (bModelosExportacao)
                        {
                            return new MensagemInformativa_Exception("O pedido " + resultado.Numero + " está em moeda estrangeira. No botão Imprimir, escolha um dos modelos de exportação, com o idioma e o NCM.");
                        }
                    }
                }
                // Foreign orders get the external report, with f_moeda "1" for euro and "0"
                // otherwise. Domestic orders get a country report when _RPT_Pais_Pedido returns
                // one.
                if (string.Equals(resultado.RPT, cntRPT_PEDIDO, StringComparison.OrdinalIgnoreCase))
                {
                    bool bAZ = _Customizacao_AZ((GlobalUtil.Logon.Empresa.ID_Customizacao ?? string.Empty).Trim().ToUpper());
                    if (bEstrangeiro)
                    {
                        resultado.RPT = "Seller_Sell_Order_Externo.rpt";
                        resultado.Formulas["f_moeda"] = bEuro ? "1" : "0";
                    }
                    else
                    {
                        string sRPT_Pais = _RPT_Pais_Pedido(sPais, bAZ);
                        if (!sRPT_Pais.IsNullOrWhiteSpace())
                        {
                            resultado.RPT = sRPT_Pais;
                        }
                    }
                    if (bAZ)
                    {
                        // The technical-description procedure runs before the NCM summary is
                        // loaded, and only its execution matters here.
                        proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Pedido_Descricao_Tecnica");
                        proc.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, gSelo_Pkey);
                        objConexao.Executar_Stored_Procedure(proc);
                        proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Pedido_Resumo_NCM");
                        proc.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, gSelo_Pkey);
                        objConexao.Carregar_Stored_Procedure(proc);
                        // Apostrophes are doubled before the summary is wrapped in quotes, so the
                        // value stays a single formula literal.
                        resultado.Formulas["f_class_fiscal"] = "'" + _Resumo_NCM_Pedido(proc.Retorno_DataSet.Tables[0]).Replace("'", "''") + "'";
                    }
                }
                // Orders skip _Interceptar; other model names return with only the filter and any
                // f_ncm value set.
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexaoLocal)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// The invariant culture always writes a dot as the decimal separator, whatever the user's
        /// culture: 1234.5m becomes "1234.5".
        /// </summary>
        internal static string _Numero(decimal dValor)
        {
            return dValor.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Produces a quoted formula literal with embedded apostrophes doubled, so "d'água" becomes
        /// "'d''água'" and null becomes "''".
        /// </summary>
        internal static string _Texto(string sTexto)
        {
            return "'" + (sTexto ?? string.Empty).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Peru and Chile reports apply to every company; Mexico and Colombia apply only to AZ. An
        /// empty return tells the caller to keep the current report.
        /// </summary>
        private static string _RPT_Pais_Pedido(string sPais, bool bAZ)
        {
            switch (sPais)
            {
                case "PERU":
                    return "Seller_Sell_Order_Peru.rpt";
                case "CHILE":
                    return "Seller_Sell_Order_Chile.rpt";
                case "MEXICO":
                    return bAZ ? "Seller_Sell_Order_Mexico.rpt" : string.Empty;
                case "COLOMBIA":
                    return bAZ ? "Seller_Sell_Order_Colombia.rpt" : string.Empty;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Groups consecutive rows that share a class: rows (A,1), (A,2), (B,3) give "A Itens 1,2 -
        /// B Itens 3". A class that reappears later starts a new group, so the summary depends on
        /// the row order the procedure returns.
        /// </summary>
        private static string _Resumo_NCM_Pedido(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            // Starts as null, so the first row always opens a group, even when its class is an
            // empty string.
            string sClasse = null;
            foreach (DataRow rw in dt.Rows)
            {
                string sNcm = rw["prod_fisc_clas"].ToString().Trim();
                if (sNcm != sClasse)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(" - ");
                    }
                    sb.Append(sNcm).Append(" Itens ").Append(rw["seli_orde"].ToString());
                    sClasse = sNcm;
                }
                else
                {
                    sb.Append(",").Append(rw["seli_orde"].ToString());
                }
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// The five customization ids treated as AZ; callers pass them already trimmed and
        /// uppercased.
        /// </summary>
        private static bool _Customizacao_AZ(string sCustomizacao)
        {
            return sCustomizacao == "AZ" || sCustomizacao == "AZ_PERU" || sCustomizacao == "AZ_CHILE" || sCustomizacao == cntID_AZ_MEXICO || sCustomizacao == cntID_AZ_COLOMBIA;
        }

        /// <summary>
        /// Budget country map with no AZ gate, because it is only called on AZ paths.
        /// </summary>
        private static string _RPT_Pais_AZ(string sPais)
        {
            switch (sPais)
            {
                case "PERU":
                    return "Seller_Sell_Order_Budget_Peru.rpt";
                case "CHILE":
                    return "Seller_Sell_Order_Budget_Chile.rpt";
                case "MEXICO":
                    return "Seller_Sell_Order_Budget_Mexico.rpt";
                case "COLOMBIA":
                    return "Seller_Sell_Order_Budget_Colombia.rpt";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Shared by both budget models: it runs the technical-description procedure, then builds
        /// f_class_fiscal from the first table of the NCM summary procedure.
        /// </summary>
        private static void _Preparar_AZ(ConexaoSqlClient objConexao, Guid gPkey, Resultado resultado)
        {
            Stored_Procedure proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Orcamento_Descricao_Tecnica");
            proc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, gPkey);
            objConexao.Executar_Stored_Procedure(proc);
            proc = new Stored_Procedure("sp_Negocios_Venda_Impressao_Orcamento_Resumo_NCM");
            proc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, gPkey);
            objConexao.Carregar_Stored_Procedure(proc);
            resultado.Formulas["f_class_fiscal"] = "'" + _Resumo_NCM(proc.Retorno_DataSet.Tables[0]).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Expects one row per class with qtd_itens and itens already aggregated. Rows (A,1,"2")
        /// and (B,2,"3,5") give "A Item 2 - B Itens 3,5", and a single row yields only its class,
        /// with no item list.
        /// </summary>
        private static string _Resumo_NCM(DataTable dt)
        {
            if (dt.Rows.Count == 0)
            {
                return string.Empty;
            }
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0]["prod_fisc_clas"].ToString().Trim();
            }
            StringBuilder sb = new StringBuilder();
            foreach (DataRow rw in dt.Rows)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" - ");
                }
                sb.Append(rw["prod_fisc_clas"].ToString().Trim()).Append(Convert.ToInt32(rw["qtd_itens"]) == 1 ? " Item " : " Itens ").Append(rw["itens"].ToString());
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Lets a configured procedure adjust a budget print. The procedure receives the session,
        /// the budget key, a per-call tag and the current report and filter, and writes events
        /// under that tag. Those events become blocking messages or restrictions in Resultado.
        /// </summary>
        private static Exception _Interceptar(ConexaoSqlClient objConexao, Guid gPkey, Resultado resultado)
        {
            // An empty parameter value means no interception, and the prepared result is kept
            // unchanged.
            string sSP = clsParametro.Pegar(objConexao, cntERP_SP_INTERCEPTACAO_PRINT, string.Empty).Valor.ToString().Trim();
            if (sSP.IsNullOrWhiteSpace())
            {
                return null;
            }
            int iSessaoID = 0;
            // The session id must parse as a positive integer; otherwise the print is refused with
            // a message naming the procedure.
            if (GlobalUtil.Sessao.Sessao_Atual == null || !int.TryParse(GlobalUtil.Sessao.Sessao_Atual.ID, out iSessaoID) || iSessaoID <= 0)
            {
                return new MensagemInformativa_Exception("A interceptação de fluxo " + sSP + " exige uma sessão do sistema, e não há sessão válida.");
            }
            // A new tag per call keeps the events of concurrent prints apart in the shared table.
            Guid gTag = Guid.NewGuid();
            try
            {
                Stored_Procedure proc = new Stored_Procedure(sSP);
                proc.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessaoID);
                proc.Adicionar_Parametro("@sebu_pkey", SqlDbType.UniqueIdentifier, gPkey);
                proc.Adicionar_Parametro("@iflx_tag", SqlDbType.UniqueIdentifier, gTag);
                proc.Adicionar_Parametro("@RPT", SqlDbType.VarChar, resultado.RPT);
                proc.Adicionar_Parametro("@SELECTION_FORMULA", SqlDbType.VarChar, resultado.Filtro);
                objConexao.Carregar_Stored_Procedure(proc);
                // Both returned columns are optional. With no table, no row or a missing column,
                // the prepared report and filter stay as they are.
                if (proc.Retorno_DataSet.Tables.Count > 0 && proc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow rwRetorno = proc.Retorno_DataSet.Tables[0].Rows[0];
                    if (rwRetorno.Table.Columns.Contains("RPT"))
                    {
                        resultado.RPT = rwRetorno["RPT"].ToString().Trim();
                    }
                    if (rwRetorno.Table.Columns.Contains("SELECTION_FORMULA"))
                    {
                        resultado.Filtro = rwRetorno["SELECTION_FORMULA"].ToString().Trim();
                    }
                }
                // Ordered by ifevt_id so the messages and restrictions keep the order in which the
                // procedure wrote them.
                DataTable dt = objConexao.Carregar_DataSet("SELECT ifevt_tipo, ifevt_descricao, ifevt_diretiva FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '" + gTag.ToString() + "' ORDER BY ifevt_id").Tables[0];
                foreach (DataRow rw in dt.Rows)
                {
                    string sTipo = rw["ifevt_tipo"].ToString().Trim();
                    string sDescricao = rw["ifevt_descricao"].ToString().Trim();
                    string sDiretiva = rw["ifevt_diretiva"].ToString().Trim();
                    // Type "0" blocks printing through Mensagens_Bloqueio; every other type
                    // becomes a restriction that requires authorization.
                    if (sTipo == "0")
                    {
                        resultado.Mensagens_Bloqueio.Add(sDescricao);
                    }
                    else if (sTipo == "1")
                    {
                        resultado.Restricoes.Add(new clsRestricoes_Item() { Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, Descricao = sDescricao, Diretiva = sDiretiva });
                    }
                    else
                    {
                        resultado.Restricoes.Add(new clsRestricoes_Item() { Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, Descricao = sDescricao, Diretiva = sDiretiva });
                    }
                }
                return null;
            }
            catch (Exception err)
            {
                // Any failure, from the procedure or from reading events, comes back as a message
                // naming the procedure. RPT or Filtro may already have been replaced at that
                // point.
                return new MensagemInformativa_Exception("Não foi possível executar a interceptação de fluxo " + sSP + ": " + err.Message);
            }
            finally
            {
                // Limpa a fila exclusiva desta execução, independente do resultado da procedure.
                try
                {
                    // Delete errors are swallowed so the cleanup never replaces the result already
                    // chosen.
                    objConexao.Executar_Sql("DELETE FROM Interceptacao_Fluxo_Eventos WHERE ifevt_tag = '" + gTag.ToString() + "'");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Output of the prepare methods. Formulas maps formula names to values that are already
        /// formatted, such as quoted text or plain digits. Itens_Formulario is not set here.
        /// </summary>
        public class Resultado
        {
            public string Numero { get; set; } = string.Empty;

            public string RPT { get; set; } = string.Empty;

            public string Filtro { get; set; } = string.Empty;

            public int Itens_Formulario { get; set; }

            /// <summary>
            /// Set through the indexer, so a later assignment to the same formula name replaces the
            /// earlier value.
            /// </summary>
            public Dictionary<string, string> Formulas { get; } = new Dictionary<string, string>();

            public List<clsRestricoes_Item> Restricoes { get; } = new List<clsRestricoes_Item>();

            /// <summary>
            /// Filled only by interception events of type "0".
            /// </summary>
            public List<string> Mensagens_Bloqueio { get; } = new List<string>();
        }
    }
}
