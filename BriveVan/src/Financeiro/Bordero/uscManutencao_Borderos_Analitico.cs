/*
 * Shows the rows of one or more borderôs in a grid, sets the ribbon buttons from the selection and
 * the user's rights, and lets the user approve a borderô or remove titles from it. The owner
 * creates the control, sets CALTARIX_Painel_Filtros, calls Criar_Ribbon and Carregar, and answers
 * CALTARIX_Atualizar_Grid by loading data and passing it to Atualizar_Grid. Atualizar_Grid, the
 * approve and remove handlers and Carregar all raise or answer that event, so every change ends in
 * a reload. The permission flag read once in Inicializar_Componentes gates both buttons and both
 * handlers.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Bordero;
using BriveVan.Objetos;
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
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Bordero
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Borderos_Analitico : UserControl
    {
        /// <summary>
        /// Fixed key passed with the logged user to CALTARIX_Carregar_Layouts, so saved grid
        /// layouts for this screen are stored under this value; changing it points the grid at a
        /// different set of layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "B12A99EC-872A-4D6E-9B9A-A62A92CE64AB";

        /// <summary>
        /// Form used as owner of the approval dialog.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Stays null until Criar_Ribbon runs; until then Gerenciar_Ribbon does nothing.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by the first Carregar, so Inicializar_Componentes runs only once.
        /// </summary>
        private bool myCarregado;
        private Manutencao_Bordero_Analitico myAnalitico;
        /// <summary>
        /// When true, the next Carregar clears it and skips raising the refresh event; otherwise
        /// Carregar raises it on every call.
        /// </summary>
        private bool myPrimeira_Abertura;
        /// <summary>
        /// Read once from the database; stays false if that read fails, which disables both ribbon
        /// buttons and makes both handlers return early.
        /// </summary>
        private bool bDRTV_FIN_PAGAR_ALTERAR;

        /// <summary>
        /// Evento acionado quando o usuário realiza alguma operação e o titulo deve ser recarregado.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Painel de filtro.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Retorna a grid que exibe os analíticos.
        /// </summary>
        public GridView GridView_Analitico
        {
            get { return gridView_Bordero_Analitico; }
        }

        /// <summary>
        /// Retorna ou define se a tela está trabalhando em alguma coisa.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Reads and drives the progress panel drawn over the grid.
            get { return gridControl_Bordero_Analitico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Bordero_Analitico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Bordero_Analitico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Inicializa uma nova instância do formulário.
        /// </summary>
        /// <param name="owner">Formulário dono.</param>
        public uscManutencao_Borderos_Analitico(Form owner)
        {
            myOwner = owner;
            InitializeComponent();

            // BeginInvoke defers the approval until the grid has finished handling the double
            // click; the null event args are never read by the handler.
            gridView_Bordero_Analitico.DoubleClick += (s, ee) => { gridView_Bordero_Analitico.GridControl.BeginInvoke(new Action(() => { ObjBotao_Aprovar_ItemClick(s, null); })); };
            // Focus, selection and filter changes all alter which keys are picked up, so the
            // button states are recomputed each time.
            gridView_Bordero_Analitico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Bordero_Analitico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Bordero_Analitico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Footer cells take the header's alignment, so the money sums sit right like their
            // headers and the title count under Borderô stays centered.
            gridView_Bordero_Analitico.CustomDrawFooterCell += (s, e) => { e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment; };
        }

        /// <summary>
        /// Inicializa os componentes visuais da tela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Opções Grid.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Bordero_Analitico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // CALTARIX_Painel_Filtros is read only here, so the owner must set it before the first
            // Carregar.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);
            // Re-raises refresh requests from the options control as this control's own event,
            // with this control as sender.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { CALTARIX_Atualizar_Grid?.Invoke(this, e); };

            ExtGridView.GridView_Atributos GridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,

                Permitir_Filtrar_Coluna = true
            };
            // Applies the shared grid settings, among them the selection checkboxes whose checked
            // rows feed the key lists used by the ribbon and the remove handler.
            gridView_Bordero_Analitico.CALTARIX_Ajustar_UI(GridView_Atributos);

            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                // A fresh connection is opened just for this check and closed in finally.
                bDRTV_FIN_PAGAR_ALTERAR = Seguranca.Possui_Acesso(conexao, "DRTV_FIN_PAGAR_ALTERAR");
            }
            catch (Exception exc)
            {
                Erros.Processar_Erro(exc);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    conexao.Fechar();
            }

            // Runs again after the permission is known, since the flag was false on any earlier
            // call.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Faz os procedimentos necessários para carregar o usercontrol.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            myCarregado = true;

            // Reaching here on a later call asks the owner to reload, keeping the data current
            // when the control is shown again.
            if (myPrimeira_Abertura)
                myPrimeira_Abertura = false;
            else
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Atualiza os itens da grid.
        /// </summary>
        /// <param name="objAnalitico">Objeto que contém a lista.</param>
        /// <param name="sID_Item_Selecionado">ID do item que deve ser selecionado após a atualização.</param>
        public void Atualizar_Grid(Manutencao_Bordero_Analitico objAnalitico, string sID_Item_Selecionado)
        {
            // With no ID given, the focused row's Brti_ID is kept so the same row can be refocused
            // after rebinding; if reading it throws, for example on a null cell, the ID stays
            // empty and no row is refocused.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Bordero_Analitico.FocusedRowHandle >= 0)
            {
                try { sID_Item_Selecionado = gridView_Bordero_Analitico.GetFocusedRowCellValue("GridCol_Brti_ID").ToString(); }
                catch { sID_Item_Selecionado = string.Empty; }
            }

            myAnalitico = objAnalitico;
            // Rebinding resets focus, which is why the ID had to be read first.
            gridControl_Bordero_Analitico.DataSource = myAnalitico.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Linear search by text: with ID "42", the first row whose Brti_ID prints as "42"
                // gets focus and the loop stops; if none match, focus stays where the grid put it.
                for (int i = 0; i < gridView_Bordero_Analitico.RowCount; i++)
                {
                    if (gridView_Bordero_Analitico.GetRowCellValue(i, "GridCol_Brti_ID").ToString() == sID_Item_Selecionado)
                    {
                        gridView_Bordero_Analitico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Called after rebinding because the checked rows and focus may have changed.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Gerencia os botões da ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                // Re-enabled first, since an earlier failure may have disabled the whole ribbon.
                myRibbonControl.Enabled = true;

                List<string> list_Brti_ID = gridView_Bordero_Analitico.CALTARIX_Pegar_Chaves("GridCol_Brti_ID", false);
                // Approval works on the focused row, so it needs exactly one key; removal accepts
                // one or more.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Aprovar").Enabled = list_Brti_ID.Count == 1 && bDRTV_FIN_PAGAR_ALTERAR;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Remover_Titulos").Enabled = list_Brti_ID.Count >= 1 && bDRTV_FIN_PAGAR_ALTERAR;
            }
            catch
            {
                // Any failure finding or setting the buttons disables the whole ribbon.
                myRibbonControl.Enabled = false;
            }
        }

        /// <summary>
        /// Cria o ribbon para a manutenção de borderôs.
        /// </summary>
        /// <param name="objRibbonPage">Página a qual os botões serão inseridos.</param>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored here so Gerenciar_Ribbon can reach the buttons by name; the names given below
            // must match the ones it looks up.
            myRibbonControl = objRibbonPage.Ribbon;

            // Página - Principal.
            RibbonPageGroup objGrupo_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";
            objGrupo_Principal.CALTARIX_Criar_Botao("Aprovar Borderô", "barButtonItem_Aprovar", svgImageCollection["check"]).ItemClick += ObjBotao_Aprovar_ItemClick;
            objGrupo_Principal.CALTARIX_Criar_Botao("Remover Títulos", "barButtonItem_Remover_Titulos", svgImageCollection["del"]).ItemClick += ObjBotao_Remover_ItemClick;

            // Fechar
            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Closes the form that hosts this control, not only the control.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Exibe o titulo selecionado para aprovação.
        /// </summary>
        private void ObjBotao_Aprovar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Needs a focused data row; a negative handle means none.
            if (gridView_Bordero_Analitico.FocusedRowHandle < 0)
                return;
            if (!bDRTV_FIN_PAGAR_ALTERAR)
                return;

            // Both IDs are read before the modal dialog, which can change the data; the Brti_ID
            // refocuses the same row after the reload.
            string sBrti_ID = gridView_Bordero_Analitico.GetFocusedRowCellValue("GridCol_Brti_ID").ToString();
            string sId = gridView_Bordero_Analitico.GetFocusedRowCellValue("GridCol_ID").ToString();
            frmBordero objTela = new frmBordero() { ID = sId };
            // The grid reloads only when the dialog returns OK.
            if (objTela.ShowDialog(myOwner) == DialogResult.OK)
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                objEventArgs.ID_Item_Selecionado = sBrti_ID;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        /// <summary>
        /// Exibe os analíticos de borderô selecionados para remoção.
        /// </summary>
        private void ObjBotao_Remover_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!bDRTV_FIN_PAGAR_ALTERAR)
                return;

            // The same keys as on the ribbon are turned into integers and deduplicated, so a row
            // checked twice is sent once.
            List<int> listBrti_ID = gridView_Bordero_Analitico.CALTARIX_Pegar_Chaves("GridCol_Brti_ID", false)
                                                              .Select(x => Convert.ToInt32(x))
                                                              .Distinct()
                                                              .ToList();
            if (listBrti_ID.Count == 0)
                return;

            // Pré-oferta: carrega os títulos/borderôs envolvidos.
            Exclusao_Bordero objExclusao = new Exclusao_Bordero(Sessao.Sessao_Atual);
            // First round, before any prompt: load the titles, and only if that returns no
            // exception run Validar, since ?? takes the right side just on null. A failure shows
            // the error and stops here.
            if (!_Executar(objExclusao, () => { return objExclusao.Carregar_Titulos(listBrti_ID) ?? objExclusao.Validar(); }))
                return;

            // Pergunta de confirmação.
            System.Text.StringBuilder sbMensagem = new System.Text.StringBuilder();
            // Singular or plural text; the total is the sum of Valor_Autorizado over every loaded
            // title, and every borderô's Documento is listed.
            sbMensagem.AppendLine(objExclusao.Titulos.Count == 1
                ? $"Será removido 1 título, com valor autorizado de {objExclusao.Titulos.Sum(x => x.Valor_Autorizado):C2}, do borderô {string.Join(", ", objExclusao.Borderos.Select(x => x.Documento))}."
                : $"Serão removidos {objExclusao.Titulos.Count} títulos, com valor autorizado de {objExclusao.Titulos.Sum(x => x.Valor_Autorizado):C2}, do(s) borderô(s) {string.Join(", ", objExclusao.Borderos.Select(x => x.Documento))}.");
            // Warns about lost approvals only when at least one loaded title is already approved.
            if (objExclusao.Titulos_Aprovados > 0)
                sbMensagem.AppendLine($"{objExclusao.Titulos_Aprovados} deles já está(ão) aprovado(s) para pagamento. Com a remoção, a aprovação se perde.");
            sbMensagem.AppendLine("Os títulos continuam a pagar, livres para entrar em outro borderô. Nenhum pagamento é desfeito.");
            sbMensagem.AppendLine("A remoção não pode ser desfeita.");
            sbMensagem.AppendLine();
            sbMensagem.Append("Confirma a remoção?");

            // Oferta final.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(sbMensagem.ToString()) != DialogResult.Yes)
                return;

            // Second round, on a new connection; the control's type name is passed to Excluir.
            if (!_Executar(objExclusao, () => { return objExclusao.Excluir(GetType().Name); }))
                return;

            Mensagem.Exibir_Informacao(objExclusao.Titulos.Count == 1
                ? "Título removido do borderô."
                : $"{objExclusao.Titulos.Count} títulos removidos do borderô.");
            // No ID is passed, so Atualizar_Grid refocuses whatever row is focused at reload time.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Executa uma operação sobre um objeto, com conexão aberta.
        /// </summary>
        /// <param name="objExclusao">Objeto alvo.</param>
        /// <param name="fOperacao">Operação a ser executada; retorna a exceção caso ocorra, ou nulo em caso de sucesso.</param>
        /// <returns>Verdadeiro caso a operação tenha ocorrido sem falhas.</returns>
        private bool _Executar(Exclusao_Bordero objExclusao, Func<Exception> fOperacao)
        {
            // Each call opens its own connection, so the load and the removal run on separate
            // connections.
            ConexaoSqlClient conexao = null;
            Exception excecao = null;

            try
            {
                // The busy indicator is always stopped in finally, even on failure.
                Trabalho.Iniciar(true);

                conexao = new ConexaoSqlClient(Logon.String_Conexao);
                objExclusao.Conexao = conexao;

                // The operation may return an exception or throw one; both end in excecao and are
                // handled the same way.
                excecao = fOperacao();
            }
            catch (Exception exc)
            {
                excecao = exc;
            }
            finally
            {
                Trabalho.Descansar();

                if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    conexao.Fechar();
                // Cleared so the object keeps no closed connection between the two rounds of the
                // removal.
                objExclusao.Conexao = null;
            }

            if (excecao != null)
            {
                // Errors are reported here, so callers only check the result and stop.
                Erros.Processar_Erro(excecao);
                return false;
            }

            return true;
        }
    }
}
