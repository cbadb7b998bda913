/*
 * Builds and runs the ribbon for a consumption-requisition maintenance screen. Criar_Ribbon adds
 * button groups whose handlers read keys from caller-supplied delegates and run Novo, Detalhes,
 * Aprovar, Consumir or Imprimir, calling Atualizar when a dialog returns OK. Gerenciar_Ribbon
 * later enables the buttons by how many keys are selected and passes the keys to the
 * CALTARIXCustomRPT that Criar_Mais_Impressoes stored for that ribbon. Approval and consumption
 * first stamp every selected requisition with one new GUID in Associar_TAG. Validar_Direito then
 * checks the user's right against that tag, and the dialog receives the tag, not the key list.
 * Criar_Ribbon must run before Gerenciar_Ribbon, or the custom reports for that ribbon are never
 * found.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;
using BriveVan.Idiomas;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    internal static class clsManutencao_Requisicao_Consumo_Acoes
    {
        /// <summary>
        /// Links each ribbon to its custom-report helper. Criar_Mais_Impressoes writes to it and
        /// Gerenciar_Ribbon reads from it. A ConditionalWeakTable does not keep the ribbon alive,
        /// so an entry goes away once its ribbon is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<RibbonControl, CALTARIXCustomRPT> myCustomRPT_Por_Ribbon =
            new ConditionalWeakTable<RibbonControl, CALTARIXCustomRPT>();

        #region "Métodos públicos"

        /// <summary>
        /// The delegates are stored in the click handlers and called at click time, so each click
        /// reads the grid's current selection, not the selection at creation. Returns the ribbon
        /// that owns objRibbonPage.
        /// </summary>
        public static RibbonControl Criar_Ribbon(RibbonPage objRibbonPage, Control objDono, Func<List<string>> Pegar_Marcadas, Func<string> Pegar_Focada, Action Atualizar)
        {
            RibbonPageGroup objRibbonPageGroup_Principal;
            BarButtonItem objBarButtonItem_Novo;
            BarButtonItem objBarButtonItem_Detalhes;
            RibbonPageGroup objRibbonPageGroup_Requisicao;
            BarButtonItem objBarButtonItem_Aprovar;
            BarButtonItem objBarButtonItem_Consumir;
            RibbonPageGroup objRibbonPageGroup_Impressao;
            BarButtonItem objBarButtonItem_Imprimir_Comprovante;
            BarButtonItem objBarButtonItem_Imprimir_Resumo;
            RibbonPageGroup objRibbonPageGroup_Fechar;
            BarButtonItem objBarButtonItem_Fechar;

            objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            objBarButtonItem_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            objBarButtonItem_Novo.ItemClick += (s, e) =>
            {
                // Atualizar runs only when the dialog closed with OK, so cancelling does not
                // trigger a reload.
                if (Novo()) Atualizar();
            };

            objBarButtonItem_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            objBarButtonItem_Detalhes.ItemClick += (s, e) =>
            {
                // Only the focused key is used here. Detalhes returns false on a blank key, so
                // nothing opens and nothing is refreshed.
                if (Detalhes(Pegar_Focada())) Atualizar();
            };

            objRibbonPageGroup_Requisicao = objRibbonPage.CALTARIX_Criar_Grupo("Requisição", "ribbonPageGroup_Requisicao");
            objRibbonPageGroup_Requisicao.Tag = "##";

            objBarButtonItem_Aprovar = objRibbonPageGroup_Requisicao.CALTARIX_Criar_Botao("Aprovar", "barButtonItem_Aprovar",
                                                                                     CALTARIX.Resources.Icones_16.Usuario_Senha,
                                                                                     CALTARIX.Resources.Icones_32.Usuario_Senha);
            objBarButtonItem_Aprovar.ItemClick += (s, e) =>
            {
                if (Aprovar(Pegar_Marcadas())) Atualizar();
            };

            objBarButtonItem_Consumir = objRibbonPageGroup_Requisicao.CALTARIX_Criar_Botao("Consumir", "barButtonItem_Consumir",
                                                                                       CALTARIX.Resources.Icones_16.OK_2,
                                                                                       CALTARIX.Resources.Icones_32.OK_2);
            objBarButtonItem_Consumir.ItemClick += (s, e) =>
            {
                if (Consumir(Pegar_Marcadas())) Atualizar();
            };

            objRibbonPageGroup_Impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            objRibbonPageGroup_Impressao.Tag = "##";

            objBarButtonItem_Imprimir_Comprovante = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Comprovante\r\nde Entrega", "barButtonItem_Imprimir_Comprovante",
                                                                                                 CALTARIX.Resources.Icones_16.Imprimir,
                                                                                                 CALTARIX.Resources.Icones_32.Imprimir);
            objBarButtonItem_Imprimir_Comprovante.ItemClick += (s, e) =>
            {
                // The two print buttons differ only in the report file. Neither calls Atualizar,
                // because printing changes no data.
                Imprimir(Pegar_Marcadas(), "Requisicao_Consumo_Movimentacao.rpt");
            };

            objBarButtonItem_Imprimir_Resumo = objRibbonPageGroup_Impressao.CALTARIX_Criar_Botao("Resumo\r\nda Requisição", "barButtonItem_Imprimir_Resumo",
                                                                                            CALTARIX.Resources.Icones_16.Imprimir,
                                                                                            CALTARIX.Resources.Icones_32.Imprimir);
            objBarButtonItem_Imprimir_Resumo.ItemClick += (s, e) =>
            {
                Imprimir(Pegar_Marcadas(), "Requisicao_Consumo.rpt");
            };

            // Runs after the print group exists, so the "Mais Impressões" buttons land in that
            // group and the helper is registered for this ribbon.
            Criar_Mais_Impressoes(objRibbonPageGroup_Impressao, Pegar_Marcadas, Pegar_Focada);

            objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            objBarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBarButtonItem_Fechar.ItemClick += (s, e) =>
            {
                // FindForm returns null when the owner is not on a form. With the null-conditional
                // call, the click then does nothing.
                objDono.FindForm()?.Close();
            };

            return objRibbonPage.Ribbon;
        }

        /// <summary>
        /// A null list counts as zero keys. With 1 key every button is enabled. With 3 keys
        /// Detalhes is disabled and the rest are enabled. With 0 keys every button is disabled.
        /// </summary>
        public static void Gerenciar_Ribbon(RibbonControl objRibbonControl, List<string> listChaves)
        {
            int iQtde;
            BarButtonItem objBarButtonItem_Detalhes;
            BarButtonItem objBarButtonItem_Aprovar;
            BarButtonItem objBarButtonItem_Consumir;
            BarButtonItem objBarButtonItem_Imprimir_Comprovante;
            BarButtonItem objBarButtonItem_Imprimir_Resumo;

            if (objRibbonControl == null) return;

            iQtde = listChaves == null ? 0 : listChaves.Count;

            // Any exception during lookup or enabling is swallowed. Buttons not yet set at the
            // point of failure keep their previous state.
            try
            {
                objBarButtonItem_Detalhes = (BarButtonItem)objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false);
                objBarButtonItem_Aprovar = (BarButtonItem)objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Aprovar", false);
                objBarButtonItem_Consumir = (BarButtonItem)objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consumir", false);
                objBarButtonItem_Imprimir_Comprovante = (BarButtonItem)objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Comprovante", false);
                objBarButtonItem_Imprimir_Resumo = (BarButtonItem)objRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Resumo", false);

                objBarButtonItem_Detalhes.Enabled = iQtde == 1;
                objBarButtonItem_Aprovar.Enabled = iQtde > 0;
                objBarButtonItem_Consumir.Enabled = iQtde > 0;
                objBarButtonItem_Imprimir_Comprovante.Enabled = iQtde > 0;
                objBarButtonItem_Imprimir_Resumo.Enabled = iQtde > 0;

                // Only ribbons built by Criar_Ribbon have a helper in the table. A null list is
                // passed on as an empty one.
                if (myCustomRPT_Por_Ribbon.TryGetValue(objRibbonControl, out var customRPT))
                    customRPT.Gerenciar_Ribbon(listChaves ?? new List<string>());
            }
            catch
            {
            }
        }
        #endregion

        #region "Métodos privados"

        /// <summary>
        /// Each of the three print modes returns early when there is no usable key, before it sets
        /// Cancelar to false.
        /// </summary>
        private static void Criar_Mais_Impressoes(RibbonPageGroup objRibbonPageGroup, Func<List<string>> Pegar_Marcadas, Func<string> Pegar_Focada)
        {
            CALTARIXCustomRPT objCustomRPT;

            objCustomRPT = new CALTARIXCustomRPT();

            objCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) =>
            {
                // The key is put into the formula without quotes. A focused "42" gives
                // {Requisicao_Consumo.rqcsm_id}=42.
                string sRqcsm_id = Pegar_Focada().Trim();
                if (sRqcsm_id == string.Empty) return;

                e.SelectionFormula = "{Requisicao_Consumo.rqcsm_id}=" + sRqcsm_id;
                e.Cancelar = false;
            };

            objCustomRPT.CALTARIX_Imprimir_Modo_MultiKey += (s, e) =>
            {
                List<string> listChaves = Chaves_Marcadas(Pegar_Marcadas);
                if (listChaves.Count == 0) return;

                // The doubled braces produce literal braces in the interpolated string. Keys "3"
                // and "7" give {Requisicao_Consumo.rqcsm_id} in [3,7].
                e.SelectionFormula = $"{{Requisicao_Consumo.rqcsm_id}} in [{string.Join(",", listChaves)}]";
                e.Cancelar = false;
            };

            objCustomRPT.CALTARIX_Imprimir_Modo_Procedure += (s, e) =>
            {
                List<string> listChaves = Chaves_Marcadas(Pegar_Marcadas);
                if (listChaves.Count == 0) return;

                // In procedure mode the keys travel as one comma-separated parameter, such as
                // "3,7". The selection formula is cleared so that the parameter alone does the
                // filtering.
                e.caltarixCrystalReports.CALTARIX_Adicionar_Parametro("@rqcsm_ids", string.Join(",", listChaves));
                e.SelectionFormula = string.Empty;
                e.Cancelar = false;
            };

            // The full type name of uscManutencao_Requisicao_Consumo_Sintetico is passed as the
            // identifier for these extra report buttons.
            objCustomRPT.Criar_Botoes(objRibbonPageGroup, typeof(uscManutencao_Requisicao_Consumo_Sintetico).FullName, "Mais\r\nImpressões", null);

            // ConditionalWeakTable.Add throws on an existing key, so the old entry is removed
            // first. Building the ribbon again for the same RibbonControl replaces its helper.
            myCustomRPT_Por_Ribbon.Remove(objRibbonPageGroup.Ribbon);
            myCustomRPT_Por_Ribbon.Add(objRibbonPageGroup.Ribbon, objCustomRPT);
        }

        /// <summary>
        /// Drops null or whitespace entries and trims the rest, so [" 5 ", " ", "8"] becomes
        /// ["5","8"]. When nothing remains, it ends the busy state and shows the no-selection
        /// warning. Callers only need to check Count.
        /// </summary>
        private static List<string> Chaves_Marcadas(Func<List<string>> Pegar_Marcadas)
        {
            List<string> listChaves = new List<string>();
            foreach (string sID in Pegar_Marcadas())
            {
                if (!string.IsNullOrWhiteSpace(sID)) listChaves.Add(sID.Trim());
            }

            if (listChaves.Count == 0)
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
            }
            return listChaves;
        }

        #endregion

        /// <summary>
        /// Opens an empty requisition form as a modal dialog and returns true only on OK.
        /// </summary>
        public static bool Novo()
        {
            frmRequisicao_Consumo objfrmRequisicao_Consumo;

            objfrmRequisicao_Consumo = new frmRequisicao_Consumo();

            return objfrmRequisicao_Consumo.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// The busy indicator covers only the loading of the requisition and ends before the modal
        /// form appears. The form's ID must be set before Carregar.
        /// </summary>
        public static bool Detalhes(string sRqcsm_id)
        {
            frmRequisicao_Consumo objfrmRequisicao_Consumo;

            if (string.IsNullOrWhiteSpace(sRqcsm_id)) return false;

            Trabalho.Iniciar(true);

            objfrmRequisicao_Consumo = new frmRequisicao_Consumo();
            objfrmRequisicao_Consumo.ID = sRqcsm_id;
            objfrmRequisicao_Consumo.Carregar();

            Trabalho.Descansar();

            return objfrmRequisicao_Consumo.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Renders and shows one report per key, in list order. Unlike the custom-report modes,
        /// these keys are used as given, without trimming or filtering.
        /// </summary>
        public static void Imprimir(List<string> listChaves, string sRelatorio)
        {
            CALTARIXCrystalReports objCALTARIXCrystalReports;
            Exception objException;

            if (listChaves.Count == 0)
            {
                Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
            }
            else
            {
                Trabalho.Iniciar(true);

                foreach (string sRqcsm_id in listChaves)
                {
                    objCALTARIXCrystalReports = new CALTARIXCrystalReports();
                    objCALTARIXCrystalReports.CALTARIX_SelectionFormula = "{Requisicao_Consumo.rqcsm_id}=" + sRqcsm_id;

                    // The first rendering error is reported and stops the loop, so the remaining
                    // keys are not printed.
                    objException = objCALTARIXCrystalReports.CALTARIX_Renderizar_e_Exibir(sRelatorio);
                    if (objException != null)
                    {
                        Trabalho.Descansar();

                        Erros.Processar_Erro(objException);
                        break;
                    }
                }

                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Runs in order: empty check, then tagging, then right check, then the dialog that works
        /// on the tag. Guid.Empty from Associar_TAG means the error was already shown. A null from
        /// Validar_Direito means the action was refused, cancelled or failed. The user it returns
        /// is not used here.
        /// </summary>
        public static bool Consumir(List<string> listChaves)
        {
            Guid guidTAG;
            frmRequisicao_Consumo_Movimentar objfrmRequisicao_Consumo_Movimentar;

            if (listChaves.Count == 0)
            {
                Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return false;
            }

            guidTAG = Associar_TAG(listChaves);

            if (guidTAG == Guid.Empty) return false;

            if (Validar_Direito(guidTAG, listChaves, clsAlmoxarifado_Requisicao_Usuario.eDireito.Consome) == null) return false;

            objfrmRequisicao_Consumo_Movimentar = new frmRequisicao_Consumo_Movimentar();
            objfrmRequisicao_Consumo_Movimentar.Tag_Selecao = guidTAG;

            return objfrmRequisicao_Consumo_Movimentar.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Same sequence as Consumir. The user from Validar_Direito is either the logged-in user or
        /// the one who authorized the action, and is passed to the dialog as the approver.
        /// </summary>
        public static bool Aprovar(List<string> listChaves)
        {
            Guid guidTAG;
            clsUsuario objUsuario_Aprovador;
            frmRequisicao_Consumo_Aprovacao objfrmRequisicao_Consumo_Aprovacao;

            if (listChaves.Count == 0)
            {
                Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return false;
            }

            guidTAG = Associar_TAG(listChaves);

            if (guidTAG == Guid.Empty) return false;

            objUsuario_Aprovador = Validar_Direito(guidTAG, listChaves, clsAlmoxarifado_Requisicao_Usuario.eDireito.Aprova);

            if (objUsuario_Aprovador == null) return false;

            objfrmRequisicao_Consumo_Aprovacao = new frmRequisicao_Consumo_Aprovacao();
            objfrmRequisicao_Consumo_Aprovacao.Usuario_Aprovador = objUsuario_Aprovador;
            objfrmRequisicao_Consumo_Aprovacao.Tag_Selecao = guidTAG;

            return objfrmRequisicao_Consumo_Aprovacao.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Creates a new GUID on every call, so each action gets its own tag. All requisitions
        /// share one connection. An exception stops the loop, is reported, and gives Guid.Empty.
        /// The finally block closes the connection if it is open and ends the busy state.
        /// </summary>
        private static Guid Associar_TAG(List<string> listChaves)
        {
            Guid guidTAG;
            CALTARIX.ConexaoSqlClient objConexaoMySql = null;
            clsRequisicao_Consumo objRequisicao_Consumo;

            guidTAG = Guid.NewGuid();

            try
            {
                Trabalho.Iniciar(true);

                objConexaoMySql = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                foreach (string sRqcsm_id in listChaves)
                {
                    objRequisicao_Consumo = new clsRequisicao_Consumo(Sessao.Sessao_Atual, objConexaoMySql);
                    objRequisicao_Consumo.ID = sRqcsm_id;
                    objRequisicao_Consumo.Associar_TAG(guidTAG);
                }

                return guidTAG;
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(ex);

                return Guid.Empty;
            }
            finally
            {
                if (objConexaoMySql != null && objConexaoMySql.Estado_Conexao == ConnectionState.Open) objConexaoMySql.Fechar();
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Checks the right against all requisitions that carry the tag. If the logged-in user has
        /// it everywhere, that user is returned. Otherwise it lists the failing requisitions and
        /// asks whether to continue. On yes, another user must log in and have the right on all of
        /// them. Any refusal, failed login or exception returns null.
        /// </summary>
        private static clsUsuario Validar_Direito(Guid guidTAG, List<string> listChaves, clsAlmoxarifado_Requisicao_Usuario.eDireito Direito)
        {
            // The localized action name is inserted into both the question and the warning.
            string sAcao = Direito == clsAlmoxarifado_Requisicao_Usuario.eDireito.Aprova
                           ? Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Acao_Aprovar
                           : Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Acao_Consumir;
            CALTARIX.ConexaoSqlClient objConexaoMySql = null;

            try
            {
                objConexaoMySql = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                clsUsuario objUsuario_Logado = Logon.Usuario_Logado;

                DataTable dtSem_Direito = clsAlmoxarifado_Requisicao_Usuario.Pegar_Requisicoes_Sem_Direito(objConexaoMySql, guidTAG, objUsuario_Logado, Direito);

                if (dtSem_Direito.Rows.Count == 0) return objUsuario_Logado;

                // Example: 3 requisitions selected and the logged-in user lacks the right on one.
                // That one is listed here, and answering No returns null.
                if (Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Sem_Direito,
                                                                  sAcao,
                                                                  Montar_Lista_Sem_Direito(dtSem_Direito))) == DialogResult.No) return null;

                if (!Logon.Validar_Usuario(out clsUsuario objUsuario_Autorizador))
                {
                    Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00032);
                    return null;
                }

                // Falls back to the ID when the authorizer has no name.
                string sNome_Autorizador = string.IsNullOrWhiteSpace(objUsuario_Autorizador.Nome) ? objUsuario_Autorizador.ID : objUsuario_Autorizador.Nome;

                // The authorizer is checked against the same tag. One requisition still failing
                // refuses the whole action.
                dtSem_Direito = clsAlmoxarifado_Requisicao_Usuario.Pegar_Requisicoes_Sem_Direito(objConexaoMySql, guidTAG, objUsuario_Autorizador, Direito);

                if (dtSem_Direito.Rows.Count > 0)
                {
                    Mensagem.Exibir_Aviso(string.Format(Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Autorizador_Sem_Direito,
                                                       sNome_Autorizador,
                                                       sAcao,
                                                       Montar_Lista_Sem_Direito(dtSem_Direito)));
                    return null;
                }

                // IDs are compared after trimming. When the same user logs in again, no event is
                // logged. When a different user authorized, one event is recorded per selected
                // requisition.
                if (objUsuario_Autorizador.ID.Trim() != Logon.Usuario_Logado.ID.Trim())
                {
                    foreach (string sRqcsm_id in listChaves)
                    {
                        clsCALTARIX_Evento_Params_Full objCALTARIX_Evento_Params_Full = new clsCALTARIX_Evento_Params_Full
                        {
                            Documento = sRqcsm_id,
                            Info_Chave = sRqcsm_id,
                            Fonte = nameof(clsManutencao_Requisicao_Consumo_Acoes) + "." + nameof(Validar_Direito) + "()",
                            Info_Observacoes = $"Ação: {(Direito == clsAlmoxarifado_Requisicao_Usuario.eDireito.Aprova ? "Aprovar" : "Consumir")} | " +
                                               $"Usuário logado: {Logon.Usuario_Logado.Nome} ({Logon.Usuario_Logado.ID}) | " +
                                               $"Autorizado por: {objUsuario_Autorizador.Nome} ({objUsuario_Autorizador.ID})"
                        };

                        clsCALTARIX_Evento.Registrar_Evento(Sessao.Sessao_Atual,
                                                       objConexaoMySql,
                                                       BriveVan.Objetos.Eventos.eEventos.Requisicao_Consumo_Autorizada_Outro_Usuario,
                                                       objCALTARIX_Evento_Params_Full);
                    }
                }

                return objUsuario_Autorizador;
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();

                Erros.Processar_Erro(ex);

                return null;
            }
            finally
            {
                if (objConexaoMySql != null && objConexaoMySql.Estado_Conexao == ConnectionState.Open) objConexaoMySql.Fechar();
            }
        }

        /// <summary>
        /// Writes one line per row from the rqcsm_numero and almx_desc columns. TrimEnd removes the
        /// newline left by the last AppendLine. An empty table gives an empty string.
        /// </summary>
        private static string Montar_Lista_Sem_Direito(DataTable dtSem_Direito)
        {
            StringBuilder sb = new StringBuilder();

            foreach (DataRow r in dtSem_Direito.Rows)
            {
                sb.AppendLine(string.Format(Mensagens_Telas.uscManutencao_Requisicao_Consumo_Sintetico__Linha_Sem_Direito,
                                           r["rqcsm_numero"].ToString().Trim(),
                                           r["almx_desc"].ToString().Trim()));
            }

            return sb.ToString().TrimEnd();
        }
    }
}
