/*
 * Shows production-order time entries in a DevExpress grid, with a host-supplied filter control
 * docked above it and ribbon buttons to open the order, open an entry or delete entries. The host
 * assigns CALTARIX_Filtro, calls Criar_Ribbon with a ribbon page, then calls Carregar. The first
 * Carregar configures the grid through the filter's grid options. Every Carregar raises
 * CALTARIX_Atualizar_Grid, and the subscriber supplies the data through Atualizar_Grid. The
 * control never queries the entry list itself. Focus, selection and filter changes re-run
 * Gerenciar_Ribbon to enable or disable the buttons, and each successful dialog or deletion raises
 * the event again to ask for a reload.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;

namespace BriveVan.Producao.Manutencao_OP {
    [ToolboxItem(false)]
    public partial class uscManutencao_OP_Apontamentos : System.Windows.Forms.UserControl {
        /// <summary>
        /// Last object passed to Atualizar_Grid. Its Itens collection is the grid's data source.
        /// </summary>
        private Manutencao_OP_Apontamentos myApontamentos;
        private uscManutencao_OP_Filtro myCALTARIX_Filtro;
        /// <summary>
        /// Fixed key under which this grid's saved layouts are loaded for the logged-in user.
        /// Changing it detaches every layout already saved.
        /// </summary>
        private const string myGrid_Layout_ID = "6E0C5B7A-3D41-4F2B-9A8E-1C7D2F4B9E63";
        /// <summary>
        /// Taken from the page in Criar_Ribbon and null until then.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set at the end of Carregar so that Inicializar_Componentes runs only on the first call.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// The control's only way to request fresh data. It is raised by Carregar, after an order
        /// or entry dialog closes with a qualifying result, and after a committed deletion.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public bool CALTARIX_Trabalhando {
            // Maps the busy flag onto a progress panel drawn over the grid.
            get { return gridControl_Apontamentos.CALTARIX_Trabalhando_ProgressPanel(); }
            set {
                if (value) {
                    gridControl_Apontamentos.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                } else {
                    gridControl_Apontamentos.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        public uscManutencao_OP_Filtro CALTARIX_Filtro {
            get { return myCALTARIX_Filtro; }
            // Whatever the filter host held before is removed either way, and null leaves the host
            // empty.
            set {
                if (value == null) {
                    myCALTARIX_Filtro = null;
                    xtraUserControl_Filtros.Controls.Clear();
                } else {
                    myCALTARIX_Filtro = value;
                    myCALTARIX_Filtro.Dock = DockStyle.Fill;
                    xtraUserControl_Filtros.Controls.Clear();
                    xtraUserControl_Filtros.Controls.Add(myCALTARIX_Filtro);
                }
            }
        }

        public uscManutencao_OP_Apontamentos() {
            InitializeComponent();

            // The double-click reuses the entry-detail handler with null arguments, which that
            // handler never reads. It opens whichever row is focused.
            gridView_Apontamentos.DoubleClick += (s, e) => ObjBotao_Detalhar_Apontamento_ItemClick(s, null);

            // Before Criar_Ribbon has run, these calls reach a null ribbon. The empty catch in
            // Gerenciar_Ribbon swallows the resulting exception.
            gridView_Apontamentos.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Apontamentos.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Apontamentos.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        private void Inicializar_Componentes() {
            // Binds the filter's grid toolbar to this view and chooses which of its buttons
            // appear.
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_GridView_Controlado = gridView_Apontamentos;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;
            CALTARIX_Filtro.CALTARIX_OpcoesGridView.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            ExtGridView.GridView_Atributos lstr_Atributos_Grid = new ExtGridView.GridView_Atributos {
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
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            gridView_Apontamentos.CALTARIX_Ajustar_UI(lstr_Atributos_Grid);

            var lstr_Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Adds columns generated from database metadata using the "GridCol_" prefix. The first
            // call captions its columns with "Ferramenta: " and the second adds those with no
            // prefix. The connection exists only for these two calls.
            gridView_Apontamentos.CALTARIX_Gerar_Colunas_Extensao_Cadastral(lstr_Conexao, ExtGridView.eExt.Ferramentas, "Ferramenta: ", "GridCol_");
            gridView_Apontamentos.CALTARIX_Gerar_Colunas_Extensao_Cadastral(lstr_Conexao, ExtGridView.eExt.Nenhum, string.Empty, "GridCol_");
            lstr_Conexao.Fechar();

            // The AZ columns are not visible by default. For any other customization they are also
            // hidden from the column chooser, so users cannot show them.
            if (Util.Logon.Empresa.ID_Customizacao != "AZ") {
                gridColumn_AZ_Qtde_Cachos.OptionsColumn.ShowInCustomizationForm = false;
                gridColumn_AZ_Peso_Cacho.OptionsColumn.ShowInCustomizationForm = false;
            }

            Gerenciar_Ribbon();
        }

        public void Carregar() {
            // CALTARIX_Filtro must be assigned before the first call, because
            // Inicializar_Componentes dereferences it.
            if (!myCarregado) {
                Inicializar_Componentes();
            }

            // The event is raised on every call, including the first, so Carregar also serves as a
            // refresh.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            myCarregado = true;
        }

        /// <summary>
        /// objApontamentos must not be null, because its Itens is read directly.
        /// </summary>
        public void Atualizar_Grid(Manutencao_OP_Apontamentos objApontamentos) {
            myApontamentos = objApontamentos;
            gridControl_Apontamentos.DataSource = myApontamentos.Itens;
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon() {
            try {
                // Keys come from the hidden Pkey_Apontamento column. Example: with three rows
                // checked, Count is 3, so Detalhar Apontamento is disabled and Excluir Apontamento
                // is enabled.
                var lstr_Pkeys = gridView_Apontamentos.CALTARIX_Pegar_Chaves("GridCol_Pkey_Apontamento");

                // A negative handle means no data row is focused, either nothing or a group row,
                // so opening the order needs a row value.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_OP").Enabled = gridView_Apontamentos.FocusedRowHandle >= 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Apontamento").Enabled = lstr_Pkeys.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Apontamento").Enabled = lstr_Pkeys.Count > 0;
            } catch {
                // Do nothing.
            }
        }

        /// <summary>
        /// The button names created here must match the names Gerenciar_Ribbon looks up. The Tag
        /// "##" is set on every group.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage) {
            myRibbonControl = objRibbonPage.Ribbon;

            var objeto_RibbonPageGroup_OP = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Ordem de Produção", "ribbonPageGroup_OP");
            objeto_RibbonPageGroup_OP.Tag = "##";
            objeto_RibbonPageGroup_OP.CALTARIX_Criar_Botao("Detalhar OP", "barButtonItem_Detalhar_OP", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += new ItemClickEventHandler(ObjBotao_Detalhar_OP_ItemClick);

            var objeto_RibbonPageGroup_Apontamento = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Apontamento", "ribbonPageGroup_Apontamento");
            objeto_RibbonPageGroup_Apontamento.Tag = "##";
            objeto_RibbonPageGroup_Apontamento.CALTARIX_Criar_Botao("Detalhar Apontamento", "barButtonItem_Detalhar_Apontamento", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += new ItemClickEventHandler(ObjBotao_Detalhar_Apontamento_ItemClick);
            objeto_RibbonPageGroup_Apontamento.CALTARIX_Criar_Botao("Excluir Apontamento", "barButtonItem_Excluir_Apontamento", CALTARIX.Resources.Icones_16.Excluir, CALTARIX.Resources.Icones_32.Excluir).ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_Apontamento_ItemClick);

            var objeto_RibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objeto_RibbonPageGroup_Fechar.Tag = "##";
            // Closes the whole form that hosts this control, not just the control.
            objeto_RibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        private void ObjBotao_Detalhar_OP_ItemClick(object sender, ItemClickEventArgs e) {
            if (gridView_Apontamentos.FocusedRowHandle < 0) {
                return;
            }

            // The busy indicator covers only the form's loading. It is cleared before ShowDialog
            // so it does not sit behind the modal dialog.
            Util.Trabalho.Iniciar(true);

            // The order is located by the GridCol_ID_OP value, not by GridCol_Pkey_OP.
            var objeto_OP = new clsOrdem_Producao(null) {
                ID = Convert.ToInt32(gridView_Apontamentos.GetFocusedRowCellValue("GridCol_ID_OP"))
            };

            var objetoForm = new Ordem_Producao.frmOrdem_Producao(true);
            objetoForm.Carregar(objeto_OP);
            Util.Trabalho.Descansar();

            // The grid reloads only when the order dialog returns OK.
            if (objetoForm.ShowDialog() == DialogResult.OK) {
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        private void ObjBotao_Detalhar_Apontamento_ItemClick(object sender, ItemClickEventArgs e) {
            if (gridView_Apontamentos.FocusedRowHandle < 0) {
                return;
            }

            Util.Trabalho.Iniciar(true);

            var objetoForm = new Manutencao_Apontamentos.frmApontamento {
                ID = gridView_Apontamentos.GetFocusedRowCellValue("GridCol_Pkey_Apontamento").ToString()
            };

            objetoForm.Carregar();
            Util.Trabalho.Descansar();

            var objeto_DialogResult = objetoForm.ShowDialog();

            // Unlike the order dialog, Cancel also triggers a reload, so closing this dialog
            // without confirming still refreshes the grid.
            if (objeto_DialogResult == DialogResult.OK || objeto_DialogResult == DialogResult.Cancel) {
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        private void ObjBotao_Excluir_Apontamento_ItemClick(object sender, ItemClickEventArgs e) {
            var lstr_Pkeys = gridView_Apontamentos.CALTARIX_Pegar_Chaves("GridCol_Pkey_Apontamento");

            if (lstr_Pkeys.Count <= 0) {
                return;
            }

            // A single entry gets the standard yes/no deletion prompt. Several entries get a
            // critical confirmation that states the count, for example "5 apontamentos de produção
            // serão excluídos".
            if (lstr_Pkeys.Count == 1) {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) {
                    return;
                }
            } else {
                var lobj_Form = new CALTARIXFormularios();
                if (!lobj_Form.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de apontamentos em lote", $"{lstr_Pkeys.Count} apontamentos de produção serão excluídos. A exclusão não pode ser desfeita.")) {
                    return;
                }
            }

            // The permission check runs after confirmation and before any connection is opened. A
            // refusal returns without touching the database.
            var lstr_Restricoes = new clsRestricoes();
            lstr_Restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_APONT_EXCLUIR");
            if (!lstr_Restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()")) {
                return;
            }

            CALTARIX.ConexaoSqlClient Conexao = null;
            try {
                Util.Trabalho.Iniciar(true);
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // All deletions share one transaction. Example: for keys A, B and C where B fails,
                // the loop stops, A's deletion is rolled back and C is never attempted.
                Conexao.Transacao_Begin();

                Exception lstr_Erro = null;
                foreach (var lstr_Pkey in lstr_Pkeys) {
                    var objetoBus = new Negocios.Producao.Apontamento.Apontamento(Util.Sessao.Sessao_Atual, Conexao, new clsApontamento(null) {
                        ID = lstr_Pkey
                    });
                    lstr_Erro = objetoBus.Excluir(this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()");

                    if (lstr_Erro != null) {
                        break;
                    }
                }

                // Commit and close happen before the reload is requested, so the subscriber reads
                // the committed state.
                if (lstr_Erro == null) {
                    Conexao.Transacao_Commit(false);
                    Conexao.Fechar();
                    Util.Trabalho.Descansar();
                    CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
                } else {
                    Conexao.Fechar_e_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(lstr_Erro, null);
                }
            } catch (Exception ex) {
                // A rollback is attempted only while the connection is still open. An exception
                // thrown while opening it leaves nothing to undo.
                if (Conexao != null && Conexao.Estado_Conexao == ConnectionState.Open) {
                    Conexao.Fechar_e_Rollback();
                }
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            } finally {
                // Closes a connection left open by an exception thrown after a successful rollback
                // or close path did not run.
                if (Conexao != null && Conexao.Estado_Conexao == ConnectionState.Open) {
                    Conexao.Fechar();
                }
            }
        }
    }
}
