/*
 * Shows a one-row-per-budget summary grid filled from a stored procedure, with a filter container
 * and an options bar above it and ribbon buttons supplied by the host. The constructor wires the
 * grid and filter events. The first call to Carregar configures the options bar and grid look.
 * Every call to Carregar reloads the data. Criar_Ribbon stores the ribbon so Gerenciar_Ribbon can
 * enable the Details button, which does nothing until then. Details, from the button or a
 * double-click, raises CALTARIX_Selecionou_Orcamento with the focused row's sebu_pkey.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;
using BriveVan.Componentes;
using DevExpress.XtraGrid.Columns;
using Extensoes = BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Extensions;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscPainel_Orcamento_Sintetico : UserControl
    {
        public class Orcamento_Selecionado_EventArgs : EventArgs
        {
            public string Sebu_Pkey { get; set; } = string.Empty;

            public Orcamento_Selecionado_EventArgs() { }
        }

        /// <summary>
        /// Parsed as a Guid in Inicializar_Componentes to load the grid layouts saved for the
        /// logged-in user.
        /// </summary>
        private const string myGrid_Layout_ID = "042F33B6-E470-4010-B86E-DF0315657281";

        private DevExpress.XtraBars.Ribbon.RibbonControl? myRibbonControl = null;
        /// <summary>
        /// Set after the first Carregar so Inicializar_Componentes runs only once, while later
        /// calls only reload the grid.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Raised by ObjBotao_Detalhes_ItemClick with the sebu_pkey of the focused row.
        /// </summary>
        public event EventHandler<Orcamento_Selecionado_EventArgs>? CALTARIX_Selecionou_Orcamento = null;

        public uscPainel_Orcamento_Sintetico()
        {
            InitializeComponent();
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Grid();
            };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };
            // Reuses the Details handler with null event args; that handler reads neither
            // argument.
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };
            // Focus, selection and filter changes can each change which keys are selected, so
            // every one of them re-evaluates the Details button.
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
            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                // Colours only the Posição cell, using bupo_color from the same data row even
                // though no grid column shows that field.
                if (e.Column.FieldName == "bupo_desc")
                {
                    int bupoColor = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "bupo_color"));
                    // The value is a Win32 COLORREF (0x00BBGGRR), so 255 paints red; zero or
                    // negative values keep the default background.
                    if (bupoColor > 0)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(bupoColor);
                }
            };
        }

        #region Métodos
        private void Limpar_Filtros()
        {
            
        }

        /// <summary>
        /// Binds the options bar to this grid and shows only its columns, expand, collapse, export
        /// and print buttons. It then makes the grid read-only with an auto-filter row, search
        /// panel and zebra rows, and finally syncs the ribbon.
        /// </summary>
        private void Inicializar_Componentes()
        {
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
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            Extensoes.ExtGridView.GridView_Atributos objGrid_View_Atributos = new Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGrid_View_Atributos);
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        /// <summary>
        /// Can be called again to refresh; only the first call runs the component setup.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// Obter Datatable com os dados do grid
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// Reloads the grid and tries to refocus a row by its ID value. An empty argument means the
        /// currently focused row's ID is kept and restored after rebinding.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_IXTEREL_uscPainel_Orcamento_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objProcedure);
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Negative handles are not data rows, so there is no ID to remember.
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    // Any failure reading the focused ID, including a null value, just drops the
                    // refocus.
                    try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID")!.ToString()!; }
                    catch { sID_Item_Selecionado = string.Empty; }
                }
            }
            // Binding the procedure's first result table replaces the previous data source
            // entirely.
            gridControl_Sintetico.DataSource = objProcedure.Retorno_DataSet.Tables[0];
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Scans visible row handles in order and focuses the first whose ID matches
                // regardless of letter case.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString()!.ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            objConexao.Fechar();
            // Rebinding can change focus and selection, so the Details button state is recomputed
            // here.
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl is null) return;
            try
            {
                var objBarButtonSebPkey = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")!;
                // The button is enabled only when exactly one sebu_pkey is selected; for example,
                // zero or two selected rows disable it. If the button lookup or key read throws,
                // the empty catch leaves its state unchanged.
                var lista = gridView_Sintetico.CALTARIX_Pegar_Chaves("sebu_pkey");
                objBarButtonSebPkey.Enabled = lista.Count == 1;
            }
            catch
            {
            }
        }
        #endregion

        #region Ribbon Padrão
        /// <summary>
        /// Must run before Gerenciar_Ribbon can do anything, because it stores the page's ribbon.
        /// It adds a Principal group with the Details button and a Fechar group whose button closes
        /// the hosting form.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            // RIBBON - GRUPO PRINCIPAL
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupoPrincipal.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotaoDetalhes = objGrupoPrincipal.CALTARIX_Criar_Botao_Detalhes();
            objBotaoDetalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            // RIBBON - GRUPO FECHAR
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupoTela = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupoTela.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotaoFechar = objGrupoTela.CALTARIX_Criar_Botao_Fechar();
            objBotaoFechar.ItemClick += (e, s) =>
            {
                ParentForm!.Close();
            };
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Returns without raising the event when no data row is focused. Otherwise it raises the
        /// event between Util.Trabalho.Iniciar and Descansar, so the event subscribers run inside
        /// that bracket.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs? e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);
            var args = new Orcamento_Selecionado_EventArgs();
            args.Sebu_Pkey = gridView_Sintetico.GetFocusedRowCellValue("sebu_pkey")!.ToString()!;
            CALTARIX_Selecionou_Orcamento?.Invoke(this, args);
            Util.Trabalho.Descansar();
        }
        #endregion
    }

}
