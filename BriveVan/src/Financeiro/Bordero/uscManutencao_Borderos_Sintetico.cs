/*
 * Shows a summary list of borderôs in a DevExpress grid and drives ribbon buttons that approve,
 * delete or send the focused borderô to the bank. The control never loads data itself: it raises
 * CALTARIX_Atualizar_Grid and expects the host to reload and call Atualizar_Grid, optionally with
 * an ID to refocus. The host must call Criar_Ribbon to create the buttons and Carregar to run the
 * one-time setup, which reads the permission flag. Gerenciar_Ribbon recomputes which buttons are
 * enabled after focus, selection or filter changes and after each rebind. Deletion runs in two
 * phases through _Executar, which opens a fresh connection for each phase.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Financeiro.Bordero;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Bordero
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Borderos_Sintetico : UserControl
    {
        /// <summary>
        /// Fixed key passed, with the logged-in user, to CALTARIX_Carregar_Layouts to identify this
        /// grid's saved layouts.
        /// </summary>
        private readonly Guid myGrid_Layout_ID = Guid.Parse("0167BBC4-819E-4379-ABAB-9A7F836AC522");
        /// <summary>
        /// Owner window for the modal dialogs opened by the approve and send-to-bank actions.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Taken from the page in Criar_Ribbon; while it is null, Gerenciar_Ribbon does nothing.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Keeps Inicializar_Componentes to a single run, on the first Carregar.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Last object passed to Atualizar_Grid; its Itens is the grid's data source.
        /// </summary>
        private Manutencao_Bordero_Sintetico mySintetico;
        /// <summary>
        /// Makes the first Carregar skip the reload request, leaving the first load to the host.
        /// </summary>
        private bool myPrimeira_Abertura = true;

        /// <summary>
        /// Read once in Inicializar_Componentes; it stays false before that, or if the check
        /// throws, which disables approve and delete.
        /// </summary>
        private bool bDRTV_FIN_PAGAR_ALTERAR;

        /// <summary>
        /// Only builds the controls and wires grid events; the options bar, layouts and permission
        /// are set up later by Carregar.
        /// </summary>
        public uscManutencao_Borderos_Sintetico(Form owner)
        {
            myOwner = owner;

            InitializeComponent();

            // A double-click acts as the approve button. BeginInvoke defers the call until the
            // grid has finished handling the click, so the modal dialog opens after the event
            // returns; the handler reads neither sender nor args.
            gridView_Bordero_Sintetico.DoubleClick += (s, ee) =>
            {
                gridControl_Bordero_Sintetico.BeginInvoke(new Action(() =>
                {
                    ObjBotao_Aprovar_ItemClick(s, null);
                }));
            };

            // Each of these events can change the focused row or the set of keys, so button
            // enablement is recalculated.
            gridView_Bordero_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Bordero_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Bordero_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Footer cells take their header's alignment, so the count summary under Emissão is
            // centered like its header.
            gridView_Bordero_Sintetico.CustomDrawFooterCell += (s, e) =>
            {
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        #region Propriedades

        /// <summary>
        /// Must be set before the first Carregar, because Inicializar_Componentes hands it to the
        /// options bar at that point.
        /// </summary>
        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public GridView GridView_Sintetico { get { return gridView_Bordero_Sintetico; } }

        /// <summary>
        /// Setting true shows a progress panel over the grid at 25% transparency; false hides it;
        /// the getter reports the panel's state.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Bordero_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Bordero_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);

                    return;
                }

                gridControl_Bordero_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Inicializações

        /// <summary>
        /// Binds the options bar to the grid, loads saved layouts, applies a read-only grid look
        /// and reads the DRTV_FIN_PAGAR_ALTERAR permission. If the permission check fails, the
        /// error is reported and the flag stays false; the connection is closed only if it is open.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Bordero_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(myGrid_Layout_ID, Util.Logon.Usuario_Logado);
            // Forwards the options bar's refresh request, so the host handles a single event
            // wherever the refresh starts.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Bordero_Sintetico, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            ConexaoSqlClient oConexao = null;

            try
            {
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                bDRTV_FIN_PAGAR_ALTERAR = Util.Seguranca.Possui_Acesso(oConexao, "DRTV_FIN_PAGAR_ALTERAR");
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    oConexao.Fechar();
                }
            }

            // Recomputed now that the permission flag is known.
            Gerenciar_Ribbon();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised whenever the grid needs fresh data; when ID_Item_Selecionado is set, the host is
        /// expected to pass it back so that row is refocused.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        #endregion

        #region Métodos Públicos

        public void Carregar()
        {
            // Initialization runs once. The first call only initializes; every later call asks the
            // host to reload through CALTARIX_Atualizar_Grid.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            myCarregado = true;

            if (myPrimeira_Abertura)
            {
                myPrimeira_Abertura = false;
            }
            else
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// When no ID is given, keeps the focused row's ID so the same borderô stays focused after
        /// rebinding; if that cell value is missing, ToString throws and the ID becomes empty.
        /// Example: row "42" is focused and the host passes null, so after binding, the row whose
        /// GridCol_ID text is "42" is focused again.
        /// </summary>
        public void Atualizar_Grid(Manutencao_Bordero_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Bordero_Sintetico.FocusedRowHandle >= 0)
            {
                try
                {
                    sID_Item_Selecionado = gridView_Bordero_Sintetico.GetFocusedRowCellValue("GridCol_ID").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = String.Empty;
                }
            }

            mySintetico = objSintetico;

            // Rebinding can move the focus, which is why the ID is captured before this line.
            gridControl_Bordero_Sintetico.DataSource = mySintetico.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Walks data row handles 0 to DataRowCount-1 and focuses the first matching ID; if
                // none matches, focus stays wherever rebinding left it.
                for (int i = 0; i < gridView_Bordero_Sintetico.DataRowCount; i++)
                {
                    if (gridView_Bordero_Sintetico.GetRowCellValue(i, "GridCol_ID").ToString() == sID_Item_Selecionado) { gridView_Bordero_Sintetico.FocusedRowHandle = i; break; }
                }
            }

            Gerenciar_Ribbon();
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Approve and delete need exactly one key plus the permission; send-to-bank needs only
        /// exactly one key. Example: two selected rows give a count of 2, which disables all three.
        /// Any exception, such as a missing button, disables the whole ribbon instead.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
            {
                return;
            }

            try
            {
                myRibbonControl.Enabled = true;

                List<String> lstPagar_ID = gridView_Bordero_Sintetico.CALTARIX_Pegar_Chaves("GridCol_ID");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Aprovar").Enabled = lstPagar_ID.Count == 1 && bDRTV_FIN_PAGAR_ALTERAR;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Bordero").Enabled = lstPagar_ID.Count == 1 && bDRTV_FIN_PAGAR_ALTERAR;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Enviar_Banco").Enabled = lstPagar_ID.Count == 1;
            }
            catch
            {
                myRibbonControl.Enabled = false;
            }
        }

        /// <summary>
        /// Button names must match the ones Gerenciar_Ribbon looks up; until this runs, enablement
        /// is never applied. Fechar closes the parent form.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";

            objGrupo.CALTARIX_Criar_Botao("Aprovar Borderô", "barButtonItem_Aprovar", svgImageCollection["check"]).ItemClick += ObjBotao_Aprovar_ItemClick;
            objGrupo.CALTARIX_Criar_Botao("Excluir Borderô", "barButtonItem_Excluir_Bordero", svgImageCollection["del"]).ItemClick += ObjBotao_Excluir_ItemClick;
            objGrupo.CALTARIX_Criar_Botao("Enviar ao Banco", "barButtonItem_Enviar_Banco", svgImageCollection["actions_send"]).ItemClick += ObjBotao_Enviar_Banco_ItemClick;

            RibbonPageGroup objGrupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";

            objGrupoFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Rechecks focus and permission because a double-click reaches this handler without the
        /// ribbon's enablement check. On OK, asks the host to reload with this borderô refocused.
        /// </summary>
        private void ObjBotao_Aprovar_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (gridView_Bordero_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            if (!bDRTV_FIN_PAGAR_ALTERAR)
            {
                return;
            }

            String sBordero_ID = gridView_Bordero_Sintetico.GetFocusedRowCellValue("GridCol_ID").ToString();

            frmBordero objBordero_Controle = new frmBordero()
            {
                ID = sBordero_ID
            };

            if (objBordero_Controle.ShowDialog(myOwner) == DialogResult.OK)
            {
                CALTARIX_Atualizar_GridEventArgs objArgs = new CALTARIX_Atualizar_GridEventArgs();
                objArgs.ID_Item_Selecionado = sBordero_ID;

                CALTARIX_Atualizar_Grid?.Invoke(this, objArgs);
            }
        }

        /// <summary>
        /// Phase one loads and validates; then the user confirms; phase two deletes. Each phase
        /// opens its own connection through _Executar.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (gridView_Bordero_Sintetico.FocusedRowHandle < 0 || !bDRTV_FIN_PAGAR_ALTERAR)
            {
                return;
            }

            int iBordero_ID = Convert.ToInt32(gridView_Bordero_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
            Exclusao_Bordero objExclusao = new Exclusao_Bordero(Util.Sessao.Sessao_Atual);

            // The ?? operator runs Validar only when Carregar_Bordero returns null, so the first
            // error returned stops the delete.
            if (!_Executar(objExclusao, () => objExclusao.Carregar_Bordero(iBordero_ID) ?? objExclusao.Validar()))
            {
                return;
            }

            // First loaded borderô, used for its document number in the message and the toast.
            Exclusao_Bordero.Bordero_Info objBordero = objExclusao.Borderos[0];

            StringBuilder sbMensagem = new StringBuilder();
            // Example: three títulos authorised at 100, 200 and 50 give "3 título(s), valor
            // autorizado de" 350, formatted as currency in the current culture.
            sbMensagem.AppendLine(String.Format("Borderô {0}: {1} título(s), valor autorizado de {2:C2}.", objBordero.Documento, objExclusao.Titulos.Count, objExclusao.Titulos.Sum(x => x.Valor_Autorizado)));

            // The warning about lost approval appears only when at least one título is already
            // approved.
            if (objExclusao.Titulos_Aprovados > 0)
            {
                sbMensagem.AppendLine(String.Format("{0} título(s) já está(ão) aprovado(s) para pagamento. Com a exclusão, a aprovação se perde.", objExclusao.Titulos_Aprovados));
            }

            sbMensagem.AppendLine("Os títulos continuam a pagar, livres para entrar em outro borderô. Nenhum pagamento é desfeito.");
            sbMensagem.AppendLine("A exclusão não pode ser desfeita.");
            sbMensagem.AppendLine();
            sbMensagem.Append("Confirma a exclusão do borderô?");

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sbMensagem.ToString()) != DialogResult.Yes)
            {
                return;
            }

            // Passes this control's type name to Excluir; a failure is reported and nothing is
            // refreshed.
            if (!_Executar(objExclusao, () => objExclusao.Excluir(this.GetType().Name)))
            {
                return;
            }

            this.CALTARIX_Exibir_Toast("Borderô " + objBordero.Documento + " excluído.", 2);

            // No ID is passed, since the deleted borderô will not be in the reloaded list.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Unlike approve and delete, there is no permission check here. The document text falls
        /// back to the ID when the cell is null. The reload request is raised whenever the dialog
        /// closes, whatever its result, and refocuses this borderô.
        /// </summary>
        private void ObjBotao_Enviar_Banco_ItemClick(Object sender, ItemClickEventArgs e)
        {
            if (gridView_Bordero_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            int iBordero_ID = Convert.ToInt32(gridView_Bordero_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
            String sDocumento = gridView_Bordero_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString() ?? iBordero_ID.ToString();

            using (frmBordero_Envio_Banco objEnvio_Banco = new frmBordero_Envio_Banco(iBordero_ID, sDocumento))
            {
                objEnvio_Banco.ShowDialog(myOwner);
            }

            CALTARIX_Atualizar_GridEventArgs objArgs = new CALTARIX_Atualizar_GridEventArgs();
            objArgs.ID_Item_Selecionado = iBordero_ID.ToString();

            CALTARIX_Atualizar_Grid?.Invoke(this, objArgs);
        }

        /// <summary>
        /// Runs one operation on objExclusao with the busy indicator on and a new connection
        /// attached. A returned exception and a thrown one are handled the same way: reported
        /// through Processar_Erro, with false returned. True means the operation returned null.
        /// </summary>
        private bool _Executar(Exclusao_Bordero objExclusao, Func<Exception> fOperacao)
        {
            ConexaoSqlClient oConexao = null;
            Exception oEx = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objExclusao.Conexao = oConexao;

                oEx = fOperacao();
            }
            catch (Exception ex)
            {
                oEx = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    oConexao.Fechar();
                }

                // Detaches the connection, so objExclusao does not keep a closed connection
                // between the two delete phases.
                objExclusao.Conexao = null;
            }

            if (oEx != null)
            {
                Util.Erros.Processar_Erro(oEx);

                return false;
            }

            return true;
        }

        #endregion
    }
}
