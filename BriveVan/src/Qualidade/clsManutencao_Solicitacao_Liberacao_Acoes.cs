/*
 * Turns the rows selected in a DevExpress grid of requests keyed by solbp_id into a Selecao
 * summary, and builds a ribbon whose buttons act on that summary: new and detail forms, situation
 * changes, release, cancellation, invoice linking and report printing. Each button handler calls
 * the Pegar delegate when clicked, runs one of the static action methods below, and calls
 * Atualizar with the affected key when the action returns true. Gerenciar_Ribbon enables or
 * disables the buttons from a Selecao, so it needs a fresh Pegar_Selecao result after the
 * selection changes. Extra report buttons are kept per ribbon in a weak table that
 * Criar_Mais_Impressoes fills and Gerenciar_Mais_Impressoes reads.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Invoice;
using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Idiomas;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BriveVan.Qualidade
{
    internal static class clsManutencao_Solicitacao_Liberacao_Acoes
    {
        /// <summary>
        /// Keys and customer states are stored distinct and in the order first met. Situacao and
        /// Invoice hold real values only when exactly one request is selected; otherwise they keep
        /// -1 and an empty string.
        /// </summary>
        internal class Selecao
        {
            /// <summary>
            /// Returns the key only when exactly one request is selected, otherwise an empty
            /// string. The single-request actions treat an empty or blank key as "do nothing" and
            /// return false.
            /// </summary>
            public string Unica
            {
                get
                {
                    if (Solicitacoes.Count != 1) return "";
                    return Solicitacoes[0];
                }
            }
            public List<string> Solicitacoes { get; } = new List<string>();
            public List<string> UFs { get; } = new List<string>();
            /// <summary>
            /// -1 stands for "not known", either because several requests are selected or because
            /// the grid cell was null or DBNull.
            /// </summary>
            public int Situacao { get; set; } = -1;
            public string Invoice { get; set; } = string.Empty;
        }
        /// <summary>
        /// Walks the handles returned by CALTARIX_Pegar_RowHandles(false) and collects them into a
        /// new Selecao. A null grid gives an empty Selecao rather than null, so callers can read
        /// its lists without a check. Example: rows with solbp_id "10", "10", "12" and cust_stat
        /// "EX", "EX", "SP" give Solicitacoes ["10","12"], UFs ["EX","SP"], Situacao -1 and Invoice
        /// "".
        /// </summary>
        public static Selecao Pegar_Selecao(GridView objGridView)
        {
            Selecao oSelecao = new Selecao();
            if (objGridView is null) return oSelecao;
            int iSituacao = -1;
            string sInvoice = string.Empty;
            foreach (int iRowHandle in objGridView.CALTARIX_Pegar_RowHandles(false))
            {
                string sSolbp_id = Convert.ToString(objGridView.GetRowCellValue(iRowHandle, "solbp_id")).Trim();
                // Rows with a blank key are skipped entirely, so their cust_stat never reaches UFs
                // either.
                if (sSolbp_id == "") continue;
                if (!oSelecao.Solicitacoes.Contains(sSolbp_id))
                {
                    // Situation and invoice are read only from the row of the first distinct key;
                    // they are kept only if no second key turns up.
                    if (oSelecao.Solicitacoes.Count == 0)
                    {
                        object objSituacao = objGridView.GetRowCellValue(iRowHandle, "solbp_situacao");
                        // A null or DBNull situation becomes -1 instead of throwing in
                        // Convert.ToInt32.
                        iSituacao = objSituacao == null || objSituacao == DBNull.Value ? -1 : Convert.ToInt32(objSituacao);
                        sInvoice = Convert.ToString(objGridView.GetRowCellValue(iRowHandle, "solbp_invoi_id")).Trim();
                    }
                    oSelecao.Solicitacoes.Add(sSolbp_id);
                }
                // The state is added for every row with a key, duplicates of the same key
                // included, so UFs reflects all selected rows, not just one per request.
                var sStat = Convert.ToString(objGridView.GetRowCellValue(iRowHandle, "cust_stat"));
                if (!oSelecao.UFs.Contains(sStat))
                {
                    oSelecao.UFs.Add(sStat);
                }
            }
            // With zero or several keys Situacao stays -1 and Invoice stays empty, which keeps the
            // situation and invoice buttons disabled in Gerenciar_Ribbon.
            if (oSelecao.Solicitacoes.Count == 1)
            {
                oSelecao.Situacao = iSituacao;
                oSelecao.Invoice = sInvoice;
            }
            return oSelecao;
        }

        /// <summary>
        /// Runs objSP on a new connection in dataset mode so the caller can read the result from
        /// objSP. Errors are not thrown: the exception is returned, and null means success.
        /// </summary>
        public static Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only when it reached the Open state, so a failure in
                // the constructor does not cause a second error here.
                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        /// <summary>
        /// Builds the Principal, Situação, Liberação, Invoice, Impressão and Fechar groups on
        /// objRibbonPage and returns the RibbonControl that owns the page. Pegar, Pegar_Focada and
        /// Pegar_Chaves_Etiqueta are called inside each click handler, so they always see the grid
        /// state at click time, not at creation time.
        /// </summary>
        public static RibbonControl Criar_Ribbon(RibbonPage objRibbonPage, Control objDono, SvgImageCollection svgImagens, Func<Selecao> Pegar, Func<string> Pegar_Focada, Action<string> Atualizar, int iUso_Etiqueta, Func<List<string>> Pegar_Chaves_Etiqueta)
        {
            RibbonPageGroup objGrupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupoPrincipal.Tag = "##";
            // A new request has no key yet, so the refresh passes an empty string.
            objGrupoPrincipal.CALTARIX_Criar_Botao("Nova", "barButtonItem_Novo", Icones_16.Novo, Icones_32.Novo, null, true).ItemClick += (s, e) =>
            {
                if (Nova())
                {
                    Atualizar(string.Empty);
                }
            };
            objGrupoPrincipal.CALTARIX_Criar_Botao("Detalhar", "barButtonItem_Detalhar", Icones_16.Detalhar, Icones_32.Detalhar, null, true).ItemClick += (s, e) =>
            {
                // Unica is empty unless exactly one request is selected, and Detalhar then returns
                // false without opening anything, so no refresh happens.
                string sSolbp_id = Pegar().Unica;
                if (Detalhar(sSolbp_id))
                {
                    Atualizar(sSolbp_id);
                }
            };
            RibbonPageGroup objGrupoSituacao = objRibbonPage.CALTARIX_Criar_Grupo("Situação da Solicitação", "ribbonPageGroup_Situacao");
            objGrupoSituacao.Tag = "##";
            objGrupoSituacao.CALTARIX_Criar_Botao("Em Andamento", "barButtonItem_Andamento", Icones_16.Play_2, Icones_32.Play_2, null, true).ItemClick += (s, e) =>
            {
                string sSolbp_id = Pegar().Unica;
                if (Andamento(sSolbp_id))
                {
                    Atualizar(sSolbp_id);
                }
            };
            objGrupoSituacao.CALTARIX_Criar_Botao("Retornar Pendente", "barButtonItem_Pendente", Icones_16.Desfazer, Icones_32.Desfazer, null, true).ItemClick += (s, e) =>
            {
                string sSolbp_id = Pegar().Unica;
                if (Retornar_Pendente(sSolbp_id))
                {
                    Atualizar(sSolbp_id);
                }
            };
            objGrupoSituacao.CALTARIX_Criar_Botao("Situação Customizada", "barButtonItem_Customizado", svgImagens["barButtonItem_Customizado"], null, true).ItemClick += (s, e) =>
            {
                string sSolbp_id = Pegar().Unica;
                if (Situacao_Customizada(sSolbp_id))
                {
                    Atualizar(sSolbp_id);
                }
            };
            RibbonPageGroup objGrupoLiberacao = objRibbonPage.CALTARIX_Criar_Grupo("Liberação", "ribbonPageGroup_Liberacao");
            objGrupoLiberacao.Tag = "##";
            objGrupoLiberacao.CALTARIX_Criar_Botao("Liberar Solicitação", "barButtonItem_Liberar", Icones_16.Ok, Icones_32.Ok, null, true).ItemClick += (s, e) =>
            {
                string sSolbp_id = Pegar().Unica;
                if (Liberar(sSolbp_id))
                {
                    Atualizar(sSolbp_id);
                }
            };
            objGrupoLiberacao.CALTARIX_Criar_Botao("Cancelar Solicitação", "barButtonItem_Cancelar", Icones_16.Excluir, Icones_32.Excluir, null, true).ItemClick += (s, e) =>
            {
                string sSolbp_id = Pegar().Unica;
                if (Cancelar(sSolbp_id))
                {
                    Atualizar(sSolbp_id);
                }
            };
            RibbonPageGroup objGrupoInvoice = objRibbonPage.CALTARIX_Criar_Grupo("Invoice", "ribbonPageGroup_Invoice");
            objGrupoInvoice.Tag = "##";
            objGrupoInvoice.CALTARIX_Criar_Botao("Nova Invoice", "barButtonItem_Novo_Invoice", Icones_16.Invoice_1, Icones_32.Invoice_1, null, true).ItemClick += (s, e) =>
            {
                // The whole list is used here, so several requests can share one new invoice.
                List<string> listSolicitacoes = Pegar().Solicitacoes;
                if (Nova_Invoice(listSolicitacoes))
                {
                    // Nova_Invoice and Atribuir_Invoice return false on an empty list, so index 0
                    // is only read when at least one key exists; the refresh targets the first
                    // selected request.
                    Atualizar(listSolicitacoes[0]);
                }
            };
            objGrupoInvoice.CALTARIX_Criar_Botao("Atribuir Invoice Existente", "barButtonItem_Atribuir_Invoice", Icones_16.Layout_Ok, Icones_32.Layout_Ok, null, true).ItemClick += (s, e) =>
            {
                List<string> listSolicitacoes = Pegar().Solicitacoes;
                if (Atribuir_Invoice(listSolicitacoes))
                {
                    Atualizar(listSolicitacoes[0]);
                }
            };
            objGrupoInvoice.CALTARIX_Criar_Botao("Detalhar", "barButtonItem_Dados_Invoice", Icones_16.Detalhar, Icones_32.Detalhar, null, true).ItemClick += (s, e) =>
            {
                Selecao oSelecao = Pegar();
                // The invoice comes from the selection summary, so it is empty unless a single
                // request with an invoice is selected. The refresh then uses the same single key.
                if (Detalhar_Invoice(oSelecao.Invoice))
                {
                    Atualizar(oSelecao.Unica);
                }
            };
            objGrupoInvoice.CALTARIX_Criar_Botao("Imprimir invoice", "barButtonItem_Imprimir_Invoice", Icones_16.Impressao_Visualizar, Icones_32.Impressao_Visualizar, null, true).ItemClick += (s, e) =>
            {
                Imprimir_Invoice(Pegar().Invoice);
            };
            objGrupoInvoice.CALTARIX_Criar_Botao("Volumes", "barButtonItem_Volume", Icones_16.Caminhao_1, Icones_32.Caminhao_1, null, true).ItemClick += (s, e) =>
            {
                Volumes(Pegar().Invoice);
            };
            objGrupoInvoice.CALTARIX_Criar_Botao_Anexos(null, true).ItemClick += (s, e) =>
            {
                Anexos_Invoice(Pegar().Invoice);
            };
            RibbonPageGroup objGrupoImpressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            objGrupoImpressao.Tag = "##";
            objGrupoImpressao.CALTARIX_Criar_Botao("Imprimir Solicitação", "barButtonItem_Imprimir_Solicitacao", Icones_16.Impressao_Visualizar, Icones_32.Impressao_Visualizar, null, true).ItemClick += (s, e) =>
            {
                Imprimir_Solicitacao(Pegar().Unica);
            };
            objGrupoImpressao.CALTARIX_Criar_Botao("Etiquetas", "barButtonItem_Etiquetas", svgImagens["barButtonItem_Etiquetas"], null, true).ItemClick += (s, e) =>
            {
                // Passes the label usage code given to Criar_Ribbon and the keys from
                // Pegar_Chaves_Etiqueta, read when clicked.
                Componentes.CALTARIXEtiqueta.CALTARIXEtiqueta.CALTARIX_Emitir(iUso_Etiqueta, Pegar_Chaves_Etiqueta());
            };

            // This call must come after objGrupoImpressao is attached to the page, because
            // Criar_Mais_Impressoes keys its table on the group's Ribbon.
            Criar_Mais_Impressoes(objGrupoImpressao, Pegar, Pegar_Focada);

            RibbonPageGroup objGrupoFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
            objGrupoFechar.CALTARIX_Criar_Botao_Fechar(null, true).ItemClick += (s, e) =>
            {
                // Closes the form that hosts objDono; if objDono is not on a form, FindForm
                // returns null and nothing happens.
                objDono.FindForm()?.Close();
            };

            return objRibbonPage.Ribbon;
        }

        /// <summary>
        /// Sets Enabled on every ribbon button from the selection. Example with one request
        /// selected: situation 0 enables Andamento, Liberar and Cancelar; 1 enables Pendente and
        /// Liberar; 2 enables Andamento, Pendente and Cancelar; 3 or 4 enables none of these four;
        /// 5 or more enables all four.
        /// </summary>
        public static void Gerenciar_Ribbon(RibbonControl objRibbonControl, Selecao objSelecao)
        {
            if (objRibbonControl is null || objSelecao is null)
            {
                return;
            }
            int iQTD_Solicitacoes = objSelecao.Solicitacoes.Count;
            int iSituacao = objSelecao.Situacao;
            // Situation-driven buttons need exactly one request, because only then does Selecao
            // carry a real situation.
            bool bTemSituacao = iQTD_Solicitacoes == 1;
            // Values above 4 are treated as custom situations; with a single selection, -1 never
            // exceeds 4, so an unknown situation enables none of the four transition buttons.
            bool bTemCustomizado = iSituacao > 4; // APENAS OS CUSTOMIZADOS
            // Invoice creation and assignment need at least one request and every selected row to
            // share the state "EX"; one row with any other state, or rows with two different
            // states, disables both buttons.
            bool bTemInvoice = iQTD_Solicitacoes >= 1 && objSelecao.UFs.Count == 1 && objSelecao.UFs[0] == "EX";
            // Invoice detail, printing, volumes and attachments need one request that already has
            // an invoice key.
            bool bSituacoes_ComInvoice = bTemSituacao && objSelecao.Invoice is not "";
            // Any exception while looking up or updating a button stops the remaining assignments,
            // including the extra report buttons, and is discarded without a message.
            try
            {
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar").Enabled = bTemSituacao;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Solicitacao").Enabled = bTemSituacao;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Andamento").Enabled = bTemSituacao && ((iSituacao is 2 or 0) || bTemCustomizado);
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Pendente").Enabled = bTemSituacao && ((iSituacao is 2 or 1) || bTemCustomizado);
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Customizado").Enabled = bTemSituacao;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Liberar").Enabled = bTemSituacao && ((iSituacao is 0 or 1) || bTemCustomizado);
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar").Enabled = bTemSituacao && ((iSituacao is 0 or 2) || bTemCustomizado);
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo_Invoice").Enabled = bTemInvoice;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Atribuir_Invoice").Enabled = bTemInvoice;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Dados_Invoice").Enabled = bSituacoes_ComInvoice;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Invoice").Enabled = bSituacoes_ComInvoice;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Volume").Enabled = bSituacoes_ComInvoice;
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Anexos").Enabled = bSituacoes_ComInvoice;
                // Labels only need some request selected, whatever its situation or state.
                objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Etiquetas").Enabled = iQTD_Solicitacoes >= 1;
                // Passes the full key list so the extra report buttons can react to how many
                // requests are selected.
                Gerenciar_Mais_Impressoes(objRibbonControl, objSelecao.Solicitacoes);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps each ribbon to its extra-report component. ConditionalWeakTable does not keep the
        /// ribbon alive, so the entry goes away with the ribbon and no removal is needed on close.
        /// </summary>
        private static readonly ConditionalWeakTable<RibbonControl, CALTARIXCustomRPT> myCustomRPT_Por_Ribbon = new()
        {

        };
        /// <summary>
        /// Does nothing if Criar_Mais_Impressoes was never run for this ribbon, or if either
        /// argument is null.
        /// </summary>
        public static void Gerenciar_Mais_Impressoes(RibbonControl objRibbonControl, List<string> listSolicitacoes)
        {
            if (objRibbonControl is null || listSolicitacoes is null)
            {
                return;
            }
            if (myCustomRPT_Por_Ribbon.TryGetValue(objRibbonControl, out CALTARIXCustomRPT objCALTARIXCustomRPT))
            {
                objCALTARIXCustomRPT.Gerenciar_Ribbon(listSolicitacoes);
            }
        }
        /// <summary>
        /// Creates the extra-report component, hooks its three print modes, adds its buttons to the
        /// group and records it for that ribbon. Each handler sets e.Cancelar to false only when it
        /// found keys; otherwise it leaves the event arguments as they were.
        /// </summary>
        public static void Criar_Mais_Impressoes(RibbonPageGroup objRibbonPageGroup, Func<Selecao> Pegar, Func<string> Pegar_Focada)
        {
            CALTARIXCustomRPT objCALTARIXCustomRPT = new CALTARIXCustomRPT();
            // Single-key mode uses the focused row, not the selection, and gives the formula
            // solbp_id equal to that key, e.g. "{Solicitacao_Liberacao.solbp_id}=42".
            objCALTARIXCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                string sSolbp_id = Convert.ToString(Pegar_Focada()).Trim();
                if (sSolbp_id == string.Empty)
                {
                    return;
                }
                e.SelectionFormula = "{Solicitacao_Liberacao.solbp_id}=" + sSolbp_id;
                e.Cancelar = false;
            };
            // Multi-key mode builds an in-list from all selected keys, e.g. keys 10 and 12 give
            // "{Solicitacao_Liberacao.solbp_id} in [10,12]".
            objCALTARIXCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += (s, e) =>
            {
                List<string> listSolbpId = Chaves_Marcadas(Pegar);
                if (listSolbpId.Count == 0)
                {
                    return;
                }
                e.SelectionFormula = "{Solicitacao_Liberacao.solbp_id} in [" + string.Join(",", listSolbpId) + "]";
                e.Cancelar = false;
            };
            // Procedure mode passes the same comma-joined keys as the @solbp_ids report parameter
            // and clears the selection formula, so filtering is left to the report's procedure.
            objCALTARIXCustomRPT.CALTARIX_Imprimir_Modo_Procedure += (s, e) =>
            {
                List<string> listSolbpId = Chaves_Marcadas(Pegar);
                if (listSolbpId.Count == 0)
                {
                    return;
                }
                e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@solbp_ids", string.Join(",", listSolbpId));
                e.SelectionFormula = string.Empty;
                e.Cancelar = false;
            };

            // The report list is looked up by the full type name of the synthetic maintenance
            // control; "\r\n" splits the button caption over two lines.
            objCALTARIXCustomRPT.Criar_Botoes(objRibbonPageGroup, typeof(uscManutencao_Solicitacao_Liberacao_Sintetico).FullName, "Mais\r\nImpressões", null);

            // ConditionalWeakTable.Add throws when the key already exists, so any previous entry
            // is removed first; calling this again for the same ribbon replaces the component.
            myCustomRPT_Por_Ribbon.Remove(objRibbonPageGroup.Ribbon);
            myCustomRPT_Por_Ribbon.Add(objRibbonPageGroup.Ribbon, objCALTARIXCustomRPT);
        }
        /// <summary>
        /// Returns the selected keys, and warns the user when there are none; the callers check
        /// Count themselves and stop.
        /// </summary>
        private static List<string> Chaves_Marcadas(Func<Selecao> Pegar)
        {
            var listSolicitacoes = Pegar().Solicitacoes;
            if (listSolicitacoes.Count == 0)
            {
                // The busy indicator is stopped before the warning is shown.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00026);
            }
            return listSolicitacoes;
        }

        /// <summary>
        /// Returns true only when the new request form closes with OK, which is what triggers the
        /// grid refresh.
        /// </summary>
        public static bool Nova()
        {
            frmSolicitacao_Liberacao frmNovo = new frmSolicitacao_Liberacao();
            return frmNovo.ShowDialog() == DialogResult.OK;
        }
        /// <summary>
        /// Opens the request form for an existing key; a blank key returns false without showing a
        /// form.
        /// </summary>
        public static bool Detalhar(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return false;
            }
            frmSolicitacao_Liberacao frmAlterar = new frmSolicitacao_Liberacao()
            {
                ID = sSolbp_id
            };
            return frmAlterar.ShowDialog() == DialogResult.OK;
        }
        /// <summary>
        /// Renders the request report filtered to one key. The busy indicator is stopped after
        /// rendering, and again in the catch and finally, so it is off on every path before an
        /// error is shown. A returned error and a thrown error both go to
        /// Util.Erros.Processar_Erro.
        /// </summary>
        public static void Imprimir_Solicitacao(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return;
            }
            try
            {
                Util.Trabalho.Iniciar(true);
                CALTARIXCrystalReports caltarixCrystalReports = new CALTARIXCrystalReports
                {
                    CALTARIX_SelectionFormula = "{Solicitacao_Liberacao.solbp_id}=" + sSolbp_id
                };
                Exception? objException = caltarixCrystalReports.CALTARIX_Renderizar_e_Exibir("Soliciatacao_Liberacao.rpt", "");
                Util.Trabalho.Descansar();
                if (objException is not null)
                {
                    Util.Erros.Processar_Erro(objException);
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// The release form is disposed by the using block once its dialog result has been read.
        /// </summary>
        public static bool Liberar(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return false;
            }
            using (frmSolicitacao_Liberacao_Liberar frmLiberacao = new frmSolicitacao_Liberacao_Liberar())
            {
                frmLiberacao.ID = sSolbp_id;
                return frmLiberacao.ShowDialog() == DialogResult.OK;
            }
        }
        /// <summary>
        /// Moves one request to Em_Andamento after a yes/no confirmation, with empty observations
        /// and the logged-in user.
        /// </summary>
        public static bool Andamento(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return false;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma andamento da solicitação?") != DialogResult.Yes)
            {
                return false;
            }
            return Alterar_Situacao(sSolbp_id, objLiberacao => objLiberacao.Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Em_Andamento, string.Empty, Util.Logon.Usuario_Logado));
        }
        /// <summary>
        /// Unlike Andamento, this requires a confirmation and then an observation text from a memo
        /// window; cancelling either returns false with no change.
        /// </summary>
        public static bool Retornar_Pendente(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return false;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma retorno da posição para \"Pendente\"?") != DialogResult.Yes)
            {
                return false;
            }
            string sObservacoes = string.Empty;
            CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios();
            if (!caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Alteração de Posição para PENDENTE", Mensagens_Telas.Msg_Solicitacao_Faturamento_Alteracao_Posicao, true, ref sObservacoes))
            {
                return false;
            }
            return Alterar_Situacao(sSolbp_id, objLiberacao => objLiberacao.Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente, sObservacoes, Util.Logon.Usuario_Logado));
        }
        /// <summary>
        /// Same flow as Retornar_Pendente but sets Cancelado; the confirmation text warns that
        /// cancelling cannot be undone.
        /// </summary>
        public static bool Cancelar(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return false;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento da solicitação?\n\nATENÇÃO, o cancelamento é irreversível.") != DialogResult.Yes)
            {
                return false;
            }
            string sObservacoes = string.Empty;
            CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios();
            if (!caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Alteração de Posição para CANCELADO", Mensagens_Telas.Msg_Solicitacao_Faturamento_Alteracao_Posicao, true, ref sObservacoes))
            {
                return false;
            }
            return Alterar_Situacao(sSolbp_id, objLiberacao => objLiberacao.Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Cancelado, sObservacoes, Util.Logon.Usuario_Logado));
        }
        /// <summary>
        /// Lets the user pick a custom status from a combo box loaded from the database, asks for
        /// observations, and applies that status. A load error is reported and returns false.
        /// </summary>
        public static bool Situacao_Customizada(string sSolbp_id)
        {
            if (string.IsNullOrWhiteSpace(sSolbp_id))
            {
                return false;
            }
            var objStatus = new clsPedido_Venda_Solicitacao_Status(null);
            string sSituacao_Fin = "";
            using (var frmGenerico_ComboBoxEdit1 = new frmGenerico_ComboBoxEdit())
            {
                frmGenerico_ComboBoxEdit1.CALTARIX_Exibir_Mensagem_Confirmacao = true;
                frmGenerico_ComboBoxEdit1.Instrucoes = "Selecione a situação customizada de destino";
                ConexaoSqlClient conexao = null;
                try
                {
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    // The connection is closed in the finally block before the dialog is shown, so
                    // it is not held open while the user chooses.
                    var tab = clsPedido_Venda_Solicitacao_Status.Carregar_Todos_Customizados(conexao);
                    frmGenerico_ComboBoxEdit1.Carregar(tab.Tables[0], "solst_id", "solst_nome");
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                    return false;
                }
                finally
                {
                    if (conexao is not null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        conexao.Fechar();
                    }
                }

                if (frmGenerico_ComboBoxEdit1.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // The selected key and description are copied out before the combo form is
                // disposed at the end of the using block.
                objStatus.ID = Convert.ToInt32(frmGenerico_ComboBoxEdit1.Item_Selecionado.Chave);
                sSituacao_Fin = frmGenerico_ComboBoxEdit1.Item_Selecionado.Descricao;
            }

            string sObservacoes = string.Empty;
            CALTARIXFormularios caltarixFormularios = new CALTARIXFormularios();
            // The chosen status description goes into the memo window title.
            if (!caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Alteração de Posição para " + sSituacao_Fin, Mensagens_Telas.Msg_Solicitacao_Faturamento_Alteracao_Posicao, true, ref sObservacoes))
            {
                return false;
            }
            return Alterar_Situacao(sSolbp_id, objLiberacao => objLiberacao.Alterar_Situacaoo(objStatus, sObservacoes, Util.Logon.Usuario_Logado));
        }

        /// <summary>
        /// Shared by the situation changes: loads the request by key on its own connection and runs
        /// the Alterar delegate. Errors come back two ways, as a returned Exception or as a thrown
        /// one; both are shown and give false. Only a thrown error triggers a rollback, and only
        /// when the connection is still in a transaction.
        /// </summary>
        private static bool Alterar_Situacao(string sSolbp_id, Func<clsPedido_Venda_Solicitacao_Liberacao, Exception?> Alterar)
        {
            clsPedido_Venda_Solicitacao_Liberacao objLiberacao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objLiberacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objLiberacao.ID = sSolbp_id;
                Exception? objException = Alterar(objLiberacao);
                if (objException is not null)
                {
                    // The busy indicator is stopped before the error message so the message is not
                    // shown under a busy state.
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objException);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (objLiberacao is not null && objLiberacao.Conexao is not null && objLiberacao.Conexao.Em_Transacao)
                {
                    objLiberacao.Conexao.Transacao_Rollback();
                }
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // The connection owned by objLiberacao is closed on every path, success included.
                if (objLiberacao is not null && objLiberacao.Conexao is not null && objLiberacao.Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objLiberacao.Conexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Same load, rollback and close pattern as Alterar_Situacao, but with no busy indicator
        /// and no blank-key check; the priority change signals failure only by throwing.
        /// </summary>
        public static bool Alterar_Prioridade(string sSolbp_id, int iPrioridade)
        {
            clsPedido_Venda_Solicitacao_Liberacao objLiberacao = null;
            try
            {
                objLiberacao = new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objLiberacao.ID = sSolbp_id;
                objLiberacao.Alterar_Prioriade(iPrioridade, Util.Logon.Usuario_Logado);
                return true;
            }
            catch (Exception ex)
            {
                if (objLiberacao is not null && objLiberacao.Conexao is not null && objLiberacao.Conexao.Em_Transacao)
                {
                    objLiberacao.Conexao.Transacao_Rollback();
                }
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                if (objLiberacao is not null && objLiberacao.Conexao is not null && objLiberacao.Conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objLiberacao.Conexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Builds an UPDATE on Sell_Order_Iten that sets seli_prod_alia for the row with the given
        /// key; single quotes in the key are doubled inside the WHERE text. The alias is passed to
        /// SQLEdit as an alphanumeric field. Returns false after showing the error.
        /// </summary>
        public static bool Alterar_Apelido_Item(string sSeli_pkey, string sApelido)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                SQLEdit edtUpdate = new SQLEdit();
                edtUpdate.Edit("Sell_Order_Iten", "WHERE seli_pkey='" + sSeli_pkey.Replace("'", "''") + "'", SQLEdit.eType.Update);
                edtUpdate.Fd("seli_prod_alia", sApelido, SQLEdit.eSQLEdit_DataType.alfa_);
                edtUpdate.CreateSQL();
                objConexao.Executar_Sql(edtUpdate.SQL);
                return true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Each key becomes a request object added to the new invoice form; the result is true only
        /// if the form closes with OK.
        /// </summary>
        public static bool Nova_Invoice(List<string> listSolicitacoes)
        {
            if (listSolicitacoes.Count == 0)
            {
                return false;
            }
            frmInvoice frmNovo = new frmInvoice();
            foreach (string sSolbp_id in listSolicitacoes)
            {
                frmNovo.Solicitacoes.Add(new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual) { ID = sSolbp_id });
            }
            return frmNovo.ShowDialog() == DialogResult.OK;
        }
        /// <summary>
        /// Asks the user to pick an existing invoice, then links every selected request to it
        /// inside one transaction. Example: with three keys, if the second link throws, the
        /// transaction is rolled back and none of the three is linked.
        /// </summary>
        public static bool Atribuir_Invoice(List<string> listSolicitacoes)
        {
            if (listSolicitacoes.Count == 0)
            {
                return false;
            }
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Invoice(out clsInvoice objInvoice))
            {
                return false;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // All requests share this connection, so their links commit or roll back together.
                objConexao.Transacao_Begin();
                foreach (var sSolbp_id in listSolicitacoes)
                {
                    new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        ID = sSolbp_id
                    }.Associar_Invoice(objInvoice);
                }
                objConexao.Transacao_Commit();
                return true;
            }
            catch (Exception ex)
            {
                if (objConexao is not null && objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Rollback();
                }
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// The invoice is loaded while the busy indicator shows; the finally stops it before the
        /// form is shown, so the modal dialog runs without it.
        /// </summary>
        public static bool Detalhar_Invoice(string sInvoi_id)
        {
            if (string.IsNullOrWhiteSpace(sInvoi_id))
            {
                return false;
            }
            frmInvoice frmAlterar;
            try
            {
                Util.Trabalho.Iniciar(true);
                frmAlterar = new frmInvoice();
                frmAlterar.Carregar(new clsInvoice(Util.Sessao.Sessao_Atual) { ID = sInvoi_id });
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            return frmAlterar.ShowDialog() == DialogResult.OK;
        }
        /// <summary>
        /// Prints one invoice, first letting the user choose between the English and Spanish
        /// layouts when the company customization ID is one of the five listed; other companies
        /// always get Invoice_S.rpt. Cancelling the layout choice aborts before any work.
        /// </summary>
        public static void Imprimir_Invoice(string sInvoi_id)
        {
            if (string.IsNullOrWhiteSpace(sInvoi_id))
            {
                return;
            }
            try
            {
                string sLayout = "Invoice_S.rpt";
                if (Util.Logon.Empresa.ID_Customizacao == "DORVEVIA" || Util.Logon.Empresa.ID_Customizacao == "BLUMENAU" || Util.Logon.Empresa.ID_Customizacao == "MANAUS" || Util.Logon.Empresa.ID_Customizacao == "DORVEVIA_PACAJUS" || Util.Logon.Empresa.ID_Customizacao == "FABRICA_VALINHOS")
                {
                    var frmEscolher = new CALTARIXFormularios();
                    var listLayout = new List<Dicionario>() {
                        new Dicionario("Invoice_S.rpt", "Versão em Inglês"),
                        new Dicionario("Invoice_E.rpt", "Versão em Espanhol"),
                    };
                    if (!frmEscolher.CALTARIX_Exibir_Janela_ComboBoxEdit("Modelo de Impressão", "Selecione um dos layouts de impressão disponíveis.", true, listLayout, out Dicionario objDicionario_Selecionado, true))
                    {
                        return;
                    }
                    sLayout = objDicionario_Selecionado.Chave;
                }
                Util.Trabalho.Iniciar(true);
                // The NCM summary is computed first and sent to the report as the f_class_fiscal
                // formula wrapped in single quotes.
                string sResumo_NCM = Pegar_Resumo_NCM_Invoice(sInvoi_id);
                CALTARIXCrystalReports caltarixCrystalReports = new CALTARIXCrystalReports();
                caltarixCrystalReports.CALTARIX_Adicionar_Formula("f_class_fiscal", "'" + sResumo_NCM + "'");
                caltarixCrystalReports.CALTARIX_SelectionFormula = "{Invoice.invoi_id}=" + sInvoi_id;
                Exception? objException = caltarixCrystalReports.CALTARIX_Renderizar_e_Exibir(sLayout, "");
                Util.Trabalho.Descansar();
                if (objException is not null)
                {
                    Util.Erros.Processar_Erro(objException);
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Builds a text grouping item orders by fiscal classification, with "#" marking where the
        /// next separator goes. Example rows (8481, order 1), (8481, 2), (8536, 3) give "8481 Item
        /// 1, 2 - 8536 Item 3". No rows give an empty string. Errors are not caught here; they
        /// reach the caller's catch.
        /// </summary>
        private static string Pegar_Resumo_NCM_Invoice(string sInvoi_id)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Solicitacao_Liberacao_Pegar_Resumo_NCM_Invoice");
                objSP.Adicionar_Parametro("@invoi_id", System.Data.SqlDbType.Int, Convert.ToInt32(sInvoi_id));
                objConexao.Carregar_Stored_Procedure(objSP);
                string sNCM_ant = string.Empty;
                string sResumo_NCM = "#";
                foreach (System.Data.DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Only the digits of the classification are kept before comparing.
                    string sNCM_cur = dr["prod_fisc_clas"].ToString().CALTARIX_Pegar_Numeros();
                    // Grouping follows the procedure's row order: only consecutive equal codes are
                    // merged, so equal codes split by another code appear as two groups.
                    if (sNCM_cur != sNCM_ant)
                    {
                        // Length 1 means only the initial "#" is there, so the first group gets no
                        // leading " - ". If the first row's code has no digits it equals the empty
                        // starting value and takes the ", " branch instead.
                        if (sResumo_NCM.Length > 1)
                        {
                            sResumo_NCM = sResumo_NCM.Replace("#", " - " + sNCM_cur + " Item ");
                        }
                        else
                        {
                            sResumo_NCM = sResumo_NCM.Replace("#", sNCM_cur + " Item ");
                        }
                    }
                    else
                    {
                        sResumo_NCM = sResumo_NCM.Replace("#", ", ");
                    }
                    sNCM_ant = sNCM_cur;
                    // Each order number is appended followed by a fresh "#" placeholder for the
                    // next row.
                    sResumo_NCM = $"{sResumo_NCM}{dr["seli_orde"]}#";
                }
                // Removes the final placeholder left after the last row.
                return sResumo_NCM.Replace("#", string.Empty);
            }
            finally
            {
                if (objConexao is not null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        /// <summary>
        /// Loads the invoice volumes form under the busy indicator and shows it only if loading
        /// succeeded; the dialog result is not used, so no refresh follows.
        /// </summary>
        public static void Volumes(string sInvoi_id)
        {
            if (string.IsNullOrWhiteSpace(sInvoi_id))
            {
                return;
            }
            frmInvoice_Volume frmOpcoes;
            try
            {
                Util.Trabalho.Iniciar(true);
                frmOpcoes = new frmInvoice_Volume
                {
                    Invoice = new clsInvoice(null) { ID = sInvoi_id }
                };
                frmOpcoes.Carregar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            frmOpcoes.ShowDialog();
        }
        /// <summary>
        /// Non-numeric, zero or negative invoice keys return silently. The invoice's attachment
        /// folder is looked up, and an empty folder path is reported as the attachment service not
        /// being configured.
        /// </summary>
        public static void Anexos_Invoice(string sInvoi_id)
        {
            if (!int.TryParse(sInvoi_id, out int iInvoi_id) || iInvoi_id <= 0)
            {
                return;
            }
            Util.Trabalho.Iniciar(true);
            Exception ex = Invoice.Pasta_Anexos(iInvoi_id, out string sPasta, null);
            Util.Trabalho.Descansar();
            if (ex is not null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            if (sPasta.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("O serviço de anexos de invoice não está configurado no seu banco de dados.");
                return;
            }
            // The documents form is loaded with the folder path and shown modally.
            var frmAnexos = new BriveVan.Utilitario.frmDrive_Documentos();
            frmAnexos.Carregar(sPasta);
            frmAnexos.ShowDialog();
        }
    }
}
