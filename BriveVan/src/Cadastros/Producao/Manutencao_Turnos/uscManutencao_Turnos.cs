/*
 * Lists shift records in a read-only grid filled by a stored procedure. The grid columns bind to
 * the turn_* fields the procedure returns. The host is expected to call Criar_Ribbon with a ribbon
 * page and then Carregar. Carregar sets up the grid options once, guarded by myCarregado, and
 * reloads the data on every call. The Load event connects the filter container's refresh request
 * and a double-click on the grid to the same paths used by the ribbon buttons. New and Detalhes
 * open frmTurno modally and reload the grid only when the dialog returns OK.
 */
#region Bibliotecas....
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;
#endregion Bibliotecas....

namespace BriveVan.Cadastros.Producao.Manutencao_Turnos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Turnos : UserControl
    {
        #region Propriedades da classe......
        /// <summary>
        /// Set to true only after the first Atualizar_Grid completes. If that load throws, the next
        /// Carregar repeats the one-time setup.
        /// </summary>
        private Boolean myCarregado = false;
        #endregion
        #region Construtor e Eventos da classe......
        public uscManutencao_Turnos()
        {
            InitializeComponent();
        }

        private void uscManutencao_Turnos_Load(object sender, System.EventArgs e)
        {
            // These handlers are attached in Load, not in the constructor, so events raised before
            // the control first loads are not handled.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid;
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros;
            // The event args are passed as null, which works because the details handler reads
            // only the focused row and never uses e.
            this.gridView_Turnos.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
        }

        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {

        }
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        #endregion
        #region Metodos específico da classe......
        /// <summary>
        /// Links the options bar to the grid view. It shows the columns, expand, export and print
        /// buttons and hides the mark, unmark, edit, process and collapse buttons.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Turnos;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gtoGridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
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
            };
            // Runs after the designer code, so these attributes are applied on top of the
            // designer's grid settings.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Turnos, gtoGridView_Atributos);
        }
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            // The procedure is called with no parameters. The first table of the returned DataSet
            // replaces the grid's data source on each call, and the connection is closed after
            // binding.
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient Cnn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_uscManutencao_Turnos_Atualizar_Grid");
            Cnn.Carregar_Stored_Procedure(sp);
            this.gridControl_Turnos.DataSource = sp.Retorno_DataSet.Tables[0];
            Cnn.Fechar(); Cnn = null;
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Adds a "Principal" group with Novo and Detalhes and a "Fechar" group to the given page.
        /// Each button is wired to this control's handlers.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGroup;

            objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGroup.Tag = "##";

            BarButtonItem objBotao_Novo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Novo", "barButtonItem_Novo", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, null, true, false);
            objBotao_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;

            BarButtonItem objBotao_Detalhes = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Detalhes", "barButtonItem_Detalhes", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Buscar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Buscar, null, true, false);
            objBotao_Detalhes.ItemClick += this.ObjBotao_Detalhes_ItemClick;

            objGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGroup.Tag = "##";

            BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGroup, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // Closes the form that hosts this control, not just the control.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (this.gridView_Turnos.FocusedRowHandle < 0) return;

            Trabalho.Iniciar(true);
            frmTurno objRota = new frmTurno();
            // The focused row's turn_pkey is converted to a string and set before Carregar, so the
            // dialog opens already filled. The busy indicator covers only this loading, not the
            // time the dialog is open.
            objRota.ID = this.gridView_Turnos.GetFocusedRowCellValue("turn_pkey").ToString();
            objRota.Carregar();
            Trabalho.Descansar();
            if (objRota.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No ID is set and Carregar is not called, so the dialog opens empty for a new record.
            frmTurno objRota = new frmTurno();
            if (objRota.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        #endregion

    }

}
