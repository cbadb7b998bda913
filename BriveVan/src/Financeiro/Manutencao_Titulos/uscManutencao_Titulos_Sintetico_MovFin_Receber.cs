/*
 * Shows a read-only grid of receivable financial movements and drives a host ribbon with detail,
 * alter and close buttons. The control never loads data itself: it raises CALTARIX_Atualizar_Grid,
 * and the host answers by calling Atualizar_Grid with the movements and an optional key to
 * refocus. Call Criar_Ribbon to hand over the ribbon, then Carregar, which runs the one-time setup
 * that wires the options bar, saved layouts and the alter permission. Gerenciar_Ribbon is re-run
 * after every focus, selection, filter or data change, so the buttons always match the current
 * selection.
 */
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Negocios.Financeiro.Movimentacao_Financeira;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Titulos_Sintetico_MovFin_Receber : UserControl
    {
        private Form myOwner;
        /// <summary>
        /// Turned into a Guid and passed with the logged-in user to CALTARIX_Carregar_Layouts, so
        /// saved grid layouts are stored per user under this key.
        /// </summary>
        private const string myGrid_Layout_ID = "77985C3A-5364-48B6-805D-0CBBF6C6EB11";
        /// <summary>
        /// Stays null until Criar_Ribbon runs; while it is null, Gerenciar_Ribbon returns at once.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set by the first Carregar so that Inicializar_Componentes runs only once.
        /// </summary>
        private bool myCarregado = false;
        private Movimentacao_Financeira_Receber myMovimentos = null;
        /// <summary>
        /// Starts false and is set only when the permission query succeeds, so a failed check
        /// leaves the Alterar button disabled.
        /// </summary>
        private bool bDRTV_FIN_RECEBER_ALTERAR;

        /// <summary>
        /// Define se a primeira abertura foi realizada
        /// </summary>
        private bool myPrimeira_Abertura = true;

        /// <summary>
        /// Obtem ou define o painel de filtros
        /// </summary>
        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Obtem a grade controlada dessa grade de opções
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView GridView_Sintetico { get { return gridView_Sintetico; } }

        /// <summary>
        /// Evento disparado quando houver uma demanda de atualização do Grid
        /// </summary>
        public event EventHandler<Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Obtem ou define se o componente está trabalhando
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Reports whether the grid's progress panel is currently shown.
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                // True shows the progress panel over the grid and false hides it.
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Contrutor completo
        /// </summary>
        /// <param name="owner"></param>
        public uscManutencao_Titulos_Sintetico_MovFin_Receber(Form owner)
        {
            myOwner = owner;
            InitializeComponent();

            // A double-click opens the focused title read-only; the null event args are never read
            // by the handler.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_e_Alterar_ItemClick(s, null, false); };
            // Focus, selection and filter changes all change which keys are selected, so each one
            // recomputes the button states.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };

            // Copies each column's header alignment to its footer cell, so the right-aligned value
            // columns also show their sums right-aligned.
            gridView_Sintetico.CustomDrawFooterCell += (s, e) => {
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        /// <summary>
        /// Inicializa os componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options bar must be linked to this grid before its layouts are loaded and its
            // buttons act on anything.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // CALTARIX_Painel_Filtros is read only here, so the host must set it before the first
            // Carregar.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Relays refresh requests from the options bar as this control's own event, with this
            // control as sender.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => { if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, e); };
            gridView_Sintetico.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            // valida permissões
            CALTARIX.ConexaoSqlClient objConexao = null;
            // Opens a connection only long enough to read the alter permission for the logged-in
            // session.
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                bDRTV_FIN_RECEBER_ALTERAR = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_RECEBER_ALTERAR");
            }
            catch (Exception ex)
            {
                // Any failure is reported through the shared error handler, and the permission
                // flag keeps its previous value.
                Componentes.CALTARIXErro.caltarixErro erro = new Componentes.CALTARIXErro.caltarixErro();
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // Closes the connection only if it was opened and is still open.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar();
            }

            // Re-evaluates the buttons now that the permission is known, which matters when
            // Criar_Ribbon ran first.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            // Setup runs only on the first call; later calls skip it and go straight to the
            // refresh logic below.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;

            // The first opening raises no refresh. Every later call asks the owner to reload
            // through CALTARIX_Atualizar_Grid.
            if (myPrimeira_Abertura)
            {
                myPrimeira_Abertura = false;
            }
            else
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }

        public void Atualizar_Grid(Movimentacao_Financeira_Receber objMovimentos, string sID_Item_Selecionado)
        {
            // With no key given, the Pkey of the row focused before rebinding is kept so focus can
            // return to it; a null cell value makes ToString throw, and the catch clears the key.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString(); } catch { sID_Item_Selecionado = string.Empty; }
            }

            myMovimentos = objMovimentos;
            // objMovimentos must not be null; its Itens list replaces whatever the grid showed
            // before.
            gridControl_Sintetico.DataSource = myMovimentos.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Compares the key as a string against GridCol_Pkey, scanning handles 0 to
                // RowCount-1, and focuses the first match; when nothing matches, focus stays where
                // the rebinding left it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "GridCol_Pkey").ToString() == sID_Item_Selecionado)
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            // Any failure here, such as a missing button name, disables the whole ribbon rather
            // than leaving stale states.
            try
            {
                myRibbonControl.Enabled = true;
                // Detalhes is enabled only for exactly one key; with 0 or 2 keys, both buttons go
                // off, and Alterar also needs the permission flag.
                List<string> lstPKeys = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstPKeys.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar").Enabled = ((lstPKeys.Count == 1) && bDRTV_FIN_RECEBER_ALTERAR);
            }
            catch { myRibbonControl.Enabled = false; }
        }

        /// <summary>
        /// Cria os itens de grupo e botões do Ribbon
        /// </summary>
        /// <param name="objRibbonPage">RibbonPage onde os itens serão adicionados</param>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can later look up buttons by the names
            // barButtonItem_Detalhes and barButtonItem_Alterar.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objPageGroup_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = objPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            // Both buttons share one handler, and the flag chooses whether the title form opens
            // for changes.
            objBotao_Detalhes.ItemClick += (s, e) => { ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, false); };
            objBotao_Detalhes.Caption = "Detalhar Título";

            DevExpress.XtraBars.BarButtonItem objBotao_Alterar = objPageGroup_Principal.CALTARIX_Criar_Botao_Alterar();
            objBotao_Alterar.ItemClick += (s, e) => { ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, true); };
            objBotao_Alterar.Caption = "Alterar Título";

            RibbonPageGroup objPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the form that hosts this control, not just the control.
            objBotao_Fechar.ItemClick += (s, e) => { this.ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Opens the title behind the focused movement in a modal form, then asks the host to
        /// reload if anything changed.
        /// </summary>
        private void ObjBotao_Detalhes_e_Alterar_ItemClick(object sender, ItemClickEventArgs e, bool bAlterar)
        {
            // Valida se a linha está fora do index
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // The busy indicator covers only the form's loading; it is stopped before ShowDialog
            // so it does not stay on while the dialog is open.
            Util.Trabalho.Iniciar(true);

            // Pesquisa o indíce e instancio o objeto
            string iddId = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Titulo_Pkey").ToString();
            frmTitulo_Receber frm = new frmTitulo_Receber(bAlterar);
            frm.Carregar(new Objetos.clsTitulo_Receber(null) { Pkey = iddId });

            Util.Trabalho.Descansar();
            // A reload is requested when the dialog returns OK or when the form reports a
            // movement, even if it was cancelled afterwards.
            if (frm.ShowDialog() == DialogResult.OK || frm.Movimentou)
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs args = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                // The reload request carries the title key that was just opened.
                args.ID_Item_Selecionado = iddId.ToString();
                CALTARIX_Atualizar_Grid?.Invoke(this, args);
            }
        }
    }
}
