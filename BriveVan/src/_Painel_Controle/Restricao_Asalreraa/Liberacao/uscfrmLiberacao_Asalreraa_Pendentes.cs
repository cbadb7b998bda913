/*
 * Shows the pending restriction requests for the current session in a grid and lets the user
 * release, refuse, detail or inspect them from ribbon buttons. The host calls Criar_Ribbon to
 * build the buttons and Carregar to set up the grid and load data. Atualizar_Grid reloads the list
 * and keeps the focused row. Gerenciar_Ribbon runs after every load and after each focus,
 * selection or filter change, enabling buttons by how many rows are marked. Release and refusal
 * first pass the marked rows through Pegar_Marcadas_Com_Direito's permission check. They then call
 * the business object and reload the grid whether or not it reports an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util;
using BriveVan._Util.Seguranca;
using CALTARIX;
using BriveVan.Negocios.Comum;
using BriveVan.Negocios.Seguranca;
using Restricao = BriveVan.Negocios.Seguranca.Restricao_Asalreraa.Restricao;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa.Liberacao
{
    [ToolboxItem(false)]
    public partial class uscfrmLiberacao_Asalreraa_Pendentes : UserControl
    {
        #region "Membros"

        /// <summary>
        /// Form passed to the constructor, kept for clsLiberacao_Asalreraa_Documento.Detalhar when
        /// a document is opened in detail.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Fixed GUID that, together with the logged-in user, identifies the saved grid layouts
        /// loaded in Inicializar_Componentes.
        /// </summary>
        private const string myGrid_Layout_ID = "7670334E-040C-4230-B46A-A36445ADE0C5";
        /// <summary>
        /// Stays null until Criar_Ribbon runs; while null, Gerenciar_Ribbon returns at once, so
        /// grid events raised earlier do not touch any button.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first Carregar so the grid options and layouts are applied only once,
        /// while later calls just reload the data.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// Same text as the label's design-time value; {0} is replaced with the server time on each
        /// reload.
        /// </summary>
        private const string cntMsgAtualizacao = " Lista atualizada às: {0}";

        #endregion

        #region "Construtor e Destrutor"

        public uscfrmLiberacao_Asalreraa_Pendentes(Form owner)
        {
            // Stored before InitializeComponent so the owner is set before any handler wired below
            // can fire.
            myOwner = owner;
            InitializeComponent();

            simpleButton_AtualizarGrid.Click += (s, e) =>
            {
                Atualizar_Grid();
            };

            // The three grid events below all re-evaluate the ribbon, so button states follow the
            // focused row, the checkbox selection and any filter that hides marked rows.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        #endregion

        #region "Métodos"

        private void Limpar_Filtros()
        {
        }

        private void Inicializar_Componentes()
        {
            // Grid do Sintético
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Only the columns, expand/collapse, export and print buttons of the options bar are
            // shown; marking, editing and processing buttons are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Layouts are loaded after the grid view is attached above, so they apply to
            // gridView_Sintetico.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Turns on checkbox selection and the search panel, which Gerenciar_Ribbon and
            // Pegar_Marcadas_Com_Direito rely on to find the marked rows.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Sets the initial button state; it does nothing if Criar_Ribbon has not run yet.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        public void Carregar()
        {
            // On the first call, setup runs before the data load; later calls skip it.
            // Atualizar_Grid handles its own exceptions, so the flag is set even when loading
            // fails.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID means "keep whichever row is focused now", which the overload works out
            // before rebinding.
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Paired with CALTARIX_Trabalho_Descansar in the finally block, so it is undone on
            // every exit path, including the early return.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objCon = null;

            try
            {
                List<Negocios.Seguranca.Restricao_Asalreraa.Restricao> lstRestricoes;

                // The business object reports failure by returning an Exception rather than
                // throwing. The list comes back through the out parameter.
                Exception erro = new Negocios.Seguranca.Restricao_Asalreraa(Util.Sessao.Sessao_Atual.ID.ToString(), Util.Logon.String_Conexao)
                    .Pegar_Restricoes_Pendentes(out lstRestricoes);

                // On a load error the grid keeps its previous data and the timestamp label is left
                // unchanged.
                if (erro != null)
                {
                    Util.Erros.Processar_Erro(erro);
                    return;
                }

                // This connection is used only to read the server clock, so the timestamp reflects
                // the database server rather than the local machine.
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Atualiza o texto da última atualização
                labelControl_Ult_Atualizacao.Text = string.Format(cntMsgAtualizacao, objCon.Pegar_Data_Servidor().ToString("dd/MM/yyyy HH:mm:ss"));

                // Se nenhum item foi passado e já existem registros na grade
                if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    // Tenta salvar o item que já está selecionado
                    try
                    {
                        // Utiliza a coluna chave (ID)
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID").ToString();
                    }
                    catch
                    {
                        // A null ID cell makes ToString throw, and that case is treated as having
                        // no row to restore.
                        sID_Item_Selecionado = string.Empty;
                    }
                }

                // Rebinding resets focus, which is why the ID was captured first.
                gridControl_Sintetico.DataSource = lstRestricoes;

                // Se recebeu um ID para posicionar o item
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // Compares without regard to case. For example, a saved ID "a1b2" matches a
                    // row whose ID prints as "A1B2", and the first match gets focus. If no row
                    // matches, the focus stays where the rebind left it.
                    for (int i = 0; i < gridView_Sintetico.DataRowCount; i++)
                    {
                        if (gridView_Sintetico.GetRowCellValue(i, "GridCol_ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            // Posiciona na linha pelo indice encontrado
                            gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                // Re-evaluated after rebinding because the marked and focused rows may have
                // changed or disappeared.
                Gerenciar_Ribbon();
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                if (objCon != null)
                {
                    // Closes only when the state is Open; when the list failed to load, objCon is
                    // still null and this is skipped.
                    if (objCon.Estado_Conexao == ConnectionState.Open)
                    {
                        objCon.Fechar();
                    }
                }

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Release and refusal need at least one marked key. Details needs exactly one, and then
        /// its visibility depends on Pode_Abrir for the focused row. For example, with 3 marked
        /// rows, Liberar and Recusar are enabled and Detalhes is disabled but visible. Any
        /// exception here, such as a button name that is not found, is swallowed, leaving the
        /// buttons as they were.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
            {
                return;
            }

            try
            {
                var lstChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_ID", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Liberar").Enabled = lstChaves.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Recusar").Enabled = lstChaves.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstChaves.Count == 1);
                if (lstChaves.Count == 1)
                {
                    bool podeAbrir = clsLiberacao_Asalreraa_Documento.Pode_Abrir(gridView_Sintetico.GetFocusedRow() as Negocios.Seguranca.Restricao_Asalreraa.Restricao);
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Visibility = podeAbrir ? BarItemVisibility.Always : BarItemVisibility.Never;
                }
                else
                {
                    myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Visibility = BarItemVisibility.Always;
                }
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Assigning the ribbon is what lets Gerenciar_Ribbon start working.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            BarButtonItem barbuttonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            barbuttonItem_Detalhes.Caption = "Detalhar Documento";
            barbuttonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem barbuttonItem_Informacoes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Central de Informações", "barButtonItem_Informacoes", svgImageCollection["bo_mydetails"], null, true, false);
            barbuttonItem_Informacoes.ItemClick += ObjBotao_Informacoes_ItemClick;

            // The item names given here must match the names Gerenciar_Ribbon looks up, or its
            // lookup fails inside the silent catch.
            BarButtonItem barbuttonItem_Liberar = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Liberar Bloqueio", "barButtonItem_Liberar", svgImageCollection["security_unlock"], null, true, false);
            barbuttonItem_Liberar.ItemClick += ObjBotao_Liberar_ItemClick;

            BarButtonItem barbuttonItem_Recusar = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Recusar Bloqueio", "barButtonItem_Recusar", svgImageCollection["security_stop"], null, true, false);
            barbuttonItem_Recusar.ItemClick += ObjBotao_Recusar_ItemClick;

            RibbonPageGroup ribbonPageGroup_Sair = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Sair.Tag = "##";
            BarButtonItem barbuttonItem_Sair = ribbonPageGroup_Sair.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barbuttonItem_Sair.ItemClick += (e, s) =>
            {
                // Closes the whole containing form, not just this control.
                this.ParentForm.Close();
            };

            // Now that the buttons exist, this applies their state for whatever the grid already
            // holds.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Informacoes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to open.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }
            Negocios.Seguranca.Restricao_Asalreraa.Restricao restricao = gridView_Sintetico.GetFocusedRow() as Negocios.Seguranca.Restricao_Asalreraa.Restricao;
            clsLiberacao_Asalreraa_Documento.Abrir_Central_Informacoes(restricao);

            // Reloads after the information window returns, whatever happened inside it.
            Atualizar_Grid();
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Restricao restricao = gridView_Sintetico.GetFocusedRow() as Restricao;
            // Reloads only when Detalhar returns true, so an unchanged document does not trigger a
            // refresh.
            if (clsLiberacao_Asalreraa_Documento.Detalhar(myOwner, restricao))
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Collects the marked rows and checks permission for all of them in one Validar call, one
        /// entry per row keyed by its GridCol_Cpdra_ID. The caller's method name forms the checked
        /// location, e.g. "&lt;full class name&gt;.ObjBotao_Liberar_ItemClick()". The result is all
        /// or nothing: if any row fails, the list is emptied and the caller stops without acting.
        /// </summary>
        private List<Restricao> Pegar_Marcadas_Com_Direito(string sMetodo)
        {
            List<Restricao> lstSelecionados = new List<Restricao>();

            List<int> lstRowHandles = gridView_Sintetico.CALTARIX_Pegar_RowHandles(false);
            if (lstRowHandles.Count == 0)
            {
                // With no marked rows, Validar is never called.
                return lstSelecionados;
            }

            clsRestricoes objRestricoes = new clsRestricoes();
            foreach (int rowHandle in lstRowHandles)
            {
                Restricao solicitacao = gridView_Sintetico.GetRow(rowHandle) as Restricao;
                objRestricoes.Adicionar($"Restrição: {solicitacao.GridCol_ID} | {solicitacao.GridCol_Restricao} | {solicitacao.GridCol_Entidade} - {solicitacao.GridCol_Documento}",
                                        $"DRTV_RESTR_ASSINC_ID{solicitacao.GridCol_Cpdra_ID}");
                lstSelecionados.Add(solicitacao);
            }

            bool resultado = objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + sMetodo + "()", "", null);
            objRestricoes = null;

            // Caso não tenha permissão em uma das marcadas, não executa nada
            if (!resultado)
            {
                lstSelecionados.Clear();
            }

            return lstSelecionados;
        }

        private void ObjBotao_Liberar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // GetCurrentMethod is evaluated inside this handler, so the permission check receives
            // this handler's own name.
            var lstMarcados = Pegar_Marcadas_Com_Direito(MethodBase.GetCurrentMethod().Name);
            if (lstMarcados.Count == 0)
            {
                return;
            }

            var objRestricao = new Negocios.Seguranca.Restricao_Asalreraa(Util.Sessao.Sessao_Atual.ID.ToString(), Util.Logon.String_Conexao);
            // Rows this user may not release are reported by the business object and removed
            // before authorizing, not rejected as a whole.
            var impedidas = objRestricao.Pegar_Impedidas_Liberacao(lstMarcados);
            if (impedidas.Count > 0)
            {
                var sbMensagem = new StringBuilder();
                sbMensagem.AppendLine("Estas solicitações não podem ser liberadas por você. Outro usuário precisa liberar:");
                sbMensagem.AppendLine();
                foreach (var itemImpedido in impedidas)
                {
                    sbMensagem.AppendLine($"{itemImpedido.GridCol_ID} | {itemImpedido.GridCol_Restricao} | {itemImpedido.GridCol_Entidade} {itemImpedido.GridCol_Documento}: {objRestricao.Impedimento_Liberacao(itemImpedido)}");
                }

                // Se todas as selecionadas estão impedidas, exibe aviso e encerra
                if (impedidas.Count == lstMarcados.Count)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(sbMensagem.ToString());
                    return;
                }

                // Se somente algumas foram impedidas, pergunta se deseja liberar apenas as demais
                sbMensagem.AppendLine();
                // For example, 5 marked with 2 blocked asks about the other 3.
                sbMensagem.Append($"Deseja liberar só as outras {lstMarcados.Count - impedidas.Count} solicitações?");

                Util.Trabalho.Descansar();
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sbMensagem.ToString()) == DialogResult.No)
                {
                    return;
                }

                // Remove as impedidas da lista e continua com o restante
                lstMarcados = lstMarcados.Except(impedidas).ToList();
            }

            string sObservacoes = string.Empty;
            CALTARIXFormularios objFormulario = new CALTARIXFormularios();
            // Cancelling the observations window aborts the release after the permission and
            // blocking checks, and nothing is sent.
            if (!objFormulario.CALTARIX_Exibir_Janela_MemoEdit("Observações Gerais", "Por favor, informe observações gerais (opcionais) para a liberação das restrições selecionadas:", false, ref sObservacoes))
            {
                return;
            }

            // Reuses the same business object that found the blocked rows.
            Exception erro = objRestricao.Autorizar_Restricoes(lstMarcados, sObservacoes);

            // Both branches reload the grid, so rows handled before a failure and rows changed by
            // others are reflected either way.
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                Atualizar_Grid();
            }
            else
            {
                Util.Trabalho.Descansar();
                this.CALTARIX_Exibir_Toast("As restrições selecionadas foram liberadas com sucesso.", 2);
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Recusar_ItemClick(object sender, ItemClickEventArgs e)
        {
            var lstMarcados = Pegar_Marcadas_Com_Direito(MethodBase.GetCurrentMethod().Name);
            if (lstMarcados.Count == 0)
            {
                return;
            }

            string sMotivo = string.Empty;
            var objFormulario = new CALTARIXFormularios();
            // The reason is asked for before the confirmation, so cancelling either one aborts the
            // refusal.
            if (!objFormulario.CALTARIX_Exibir_Janela_MemoEdit("Motivo da Recusa", "Informe o motivo da recusa. Ele aparece para quem tentar converter o documento e fica no histórico:", true, ref sMotivo))
            {
                return;
            }

            // Wording follows the count: one row gets the singular question, and for example 4
            // rows give "Confirma a recusa das 4 solicitações selecionadas?".
            string mensagem = lstMarcados.Count == 1
                ? "Confirma a recusa da solicitação selecionada? O documento continua bloqueado."
                : $"Confirma a recusa das {lstMarcados.Count} solicitações selecionadas? Os documentos continuam bloqueados.";
            Util.Trabalho.Descansar();
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(mensagem) == DialogResult.No)
            {
                return;
            }

            Exception erro = new Negocios.Seguranca.Restricao_Asalreraa(Util.Sessao.Sessao_Atual.ID.ToString(), Util.Logon.String_Conexao)
                .Rejeitar_Restricoes(lstMarcados, sMotivo);

            // As in release, the grid is reloaded on both error and success.
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                Atualizar_Grid();
            }
            else
            {
                Util.Trabalho.Descansar();
                this.CALTARIX_Exibir_Toast("As restrições selecionadas foram recusadas.", 2);
                Atualizar_Grid();
            }
        }

        #endregion
    }
}
