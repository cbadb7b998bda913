/*
 * Shows every row of the production-order return table in a read-only grid. The host builds the
 * ribbon once with Criar_Ribbon and calls Carregar each time the page is selected. Carregar binds
 * the options bar and applies the grid setup on its first call only, guarded by myCarregado, and
 * reloads on every call. Each reload, whether from Carregar or from the Atualizar button, opens
 * its own connection, reads the whole table into a new DataSet and replaces the grid's DataSource.
 */
namespace BriveVan.Integracoes.Drummer
{
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using static CALTARIX.Winforms.Util;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.Utils;
    using System.Data;
    using System.Windows.Forms;
    using static BriveVan.Util;

    /// <summary>
    /// Written from its callers (Integracoes/Drummer/frmDrummer_APS.cs and .2.cs: the "Ordens de Produção" page, created with no
    /// arguments, then Criar_Ribbon(ribbon page) and Carregar() on each selection): the production orders the scheduler returned,
    /// as the OP import (_Especifico/Alrera/Drummer/clsDrummer_APS.2.cs, Importar_Alrera_OP) reads them from
    /// Drummer_Retorno_Ordens_Producao (order, item, quantity, release date, sales order and item, notes, and the ERP order number
    /// once imported), in a read-only grid laid out as the sibling uscDrummer_APS_Tabelas; Atualizar reloads, Fechar closes the host.
    /// </summary>
    public class uscDrummer_APS_OP : UserControl
    {
        private bool myCarregado = false;

        public uscDrummer_APS_OP()
        {
            this.InitializeComponent();
        }

        private void Inicializar_Componentes()
        {
            // InitializeComponent leaves the options bar unbound, so it acts on gridView_Consulta
            // only after this assignment. This method must therefore run after the constructor.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // Marking, unmarking, editing and processing stay hidden because the grid is read-only
            // and shows no selection check boxes (Exibir_Checkbox_Selecao below).
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            });
        }

        public void Carregar()
        {
            if (!myCarregado) { Inicializar_Componentes(); }
            myCarregado = true;

            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            // Iniciar and Descansar come in pairs, and the finally block makes Descansar run even
            // when the query or the binding throws.
            Util.Trabalho.Iniciar(true);
            try
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // Rows come ordered by drtop_numero_op. SELECT * brings every column, and the grid
                // shows the ones its eight declared columns name by field.
                DataSet dtsConsulta = objConexao.Carregar_DataSet("SELECT * FROM Drummer_Retorno_Ordens_Producao ORDER BY drtop_numero_op");
                objConexao.Fechar();
                // Tables[0] is the result of the single SELECT. Binding a new DataTable on each
                // call is how Atualizar shows rows written since the last load.
                gridControl_Consulta.DataSource = dtsConsulta.Tables[0];
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            var objBotao_Atualizar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Atualizar", "barButtonItem_Atualizar", eIcones_ImageIndex_16_32.Atualizar, eIcones_ImageIndex_16_32.Atualizar, null, true, false);
            // Reloads without going through Carregar. If it is clicked before the first Carregar,
            // it fills the grid while the options bar is still unbound.
            objBotao_Atualizar.ItemClick += (object sender, ItemClickEventArgs e) => Atualizar_Grid();

            var objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            var objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // ParentForm is the form hosting this control, so the button assumes the control sits
            // on a form; otherwise ParentForm is null.
            objBotao_Fechar.ItemClick += (object sender, ItemClickEventArgs e) => ParentForm.Close();
        }

        private static GridColumn Coluna(string sCampo, string sTitulo, int iIndice)
        {
            // For example, Coluna("drtop_codigo", "Item", 1) gives a visible column named
            // gridColumn_drtop_codigo in second place. The field name must match the table's
            // column name or the column stays empty.
            return new GridColumn { FieldName = sCampo, Caption = sTitulo, Name = "gridColumn_" + sCampo, Visible = true, VisibleIndex = iIndice };
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added to Controls before the options panel, so the Top-docked panel takes
        /// its 36 pixels first and the Fill-docked grid gets the rest. VisibleIndex 0 to 7 in the
        /// Coluna calls sets the left-to-right column order.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1014, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(645, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(1014, 464);
            this.gridControl_Consulta.TabIndex = 6;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            Coluna("drtop_numero_op", "OP (Drummer)", 0),
            Coluna("drtop_codigo", "Item", 1),
            Coluna("drtop_quantidade", "Quantidade", 2),
            Coluna("drtop_data_liberacao", "Liberação", 3),
            Coluna("drtop_numero_pedido", "Pedido", 4),
            Coluna("drtop_item_pedido", "Item do Pedido", 5),
            Coluna("drtop_numero_op_caltarix", "OP Gerada", 6),
            Coluna("drtop_observacoes", "Observações", 7)});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // uscDrummer_APS_OP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscDrummer_APS_OP";
            this.Size = new System.Drawing.Size(1014, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
    }
}
