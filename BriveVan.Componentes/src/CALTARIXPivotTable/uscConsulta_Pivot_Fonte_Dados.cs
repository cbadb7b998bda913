using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    /// <summary>
    /// ToolboxItem(false) keeps this internal control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    internal class uscConsulta_Pivot_Fonte_Dados : UserControl
    {
        #region ---> COMPONENTES <---

        /// <summary>
        /// Exposed so the owner can bind data and read the view. Both are created by
        /// InitializeComponent and never replaced.
        /// </summary>
        public GridControl GridControl_Consulta
        {
            get { return gridControl_Consulta; }
        }

        public GridView GridView_Consulta
        {
            get { return gridView_Consulta; }
        }


        /// <summary>
        /// Second options bar, built in code rather than by the designer and placed in
        /// panelControl_Botoes beside the designer bar in panelControl2.
        /// </summary>
        uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn myOpcoesGrid;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private GridControl gridControl_Consulta;
        private GridView gridView_Consulta;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Fonte_Dados;
        private PopupControlContainer popupControlContainer_Layout;

        #endregion

        #region ---> VARIAVEIS <---

        bool myExibirFieldList = false;

        #endregion

        #region ---> BIBLIOTECAS <---

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ---> CONSTRUTORES <---

        // Construtor padrão.
        public uscConsulta_Pivot_Fonte_Dados()
        {
            InitializeComponent();
            // Must follow InitializeComponent: it uses gridView_Consulta,
            // caltarixOpcoesGridView_Fonte_Dados and panelControl_Botoes, which are created there.
            Inicializar_Componentes();
        }

        #endregion

        #region ---> METODOS <---

        /// <summary>
        /// Runs after the designer code, so these settings win where both set a value. Saved
        /// layouts keep data settings, format rules and visual options, but not every column
        /// option.
        /// </summary>
        void Inicializar_Componentes()
        {
            // Definir que o grid em se é apenas para consulta.
            gridView_Consulta.OptionsBehavior.Editable = false;

            // Definir se o autofilter deve ser exibido.
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;

            //Definir se o grupo menu agrupador vai aparecer.
            gridView_Consulta.OptionsView.ShowGroupPanel = true;

            // Definir se as colunas ocupam todo o grid apenas quando o form é aberto.
            gridView_Consulta.OptionsView.ColumnAutoWidth = false;

            // Definir se o cabeçalho da coluna aumenta de altura.
            gridView_Consulta.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;

            // Definir se deve ser exibido o rodapé sumarizado do grid.
            gridView_Consulta.OptionsView.ShowFooter = true;

            //Definir se as linhas divisórias verticais das colunas devem ser mostradas.
            gridView_Consulta.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;

            //Definir se as linhas divisórias horizontais das colunas devem ser mostradas.
            gridView_Consulta.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;

            //Definir se as linhas divisórias do cabeçalho vertical das linhas devem ser mostradas.
            gridView_Consulta.OptionsView.ShowIndicator = false;

            //Definir se deve aparecer as cores em células pares.
            gridView_Consulta.OptionsView.EnableAppearanceEvenRow = true;

            // Definir que o find panel ficará sempre visível.
            gridView_Consulta.OptionsFind.AlwaysVisible = true;

            // Definir que o layout do grid não irá armazenar todas as opções das colunas.
            gridView_Consulta.OptionsLayout.Columns.StoreAllOptions = false;

            // Definir que o layout do grid ira armazenar as configurações de dados.
            gridView_Consulta.OptionsLayout.StoreDataSettings = true;

            // Definir que a formatação do grid ficara salva.
            gridView_Consulta.OptionsLayout.StoreFormatRules = true;

            // Definir que as opções visuais do grid ficarão salvas.
            gridView_Consulta.OptionsLayout.StoreVisualOptions = true;

            //Definir que a visualização do filtro do usuário irá somente em suspenso.
            gridView_Consulta.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;

            // Definir que a innerGridView irá saber reconhecer o evento de control c do grid pai.
            gridView_Consulta.KeyDown += (s, e) =>
            {
                DevExpress.XtraGrid.Views.Grid.GridView innerGridView = s as DevExpress.XtraGrid.Views.Grid.GridView;
                if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    // Any failure reading the cell or writing the clipboard is dropped without a
                    // message.
                    try
                    {
                        // Copies only the focused cell, trimmed. A null or empty value leaves the
                        // clipboard unchanged.
                        if (innerGridView.GetRowCellValue(innerGridView.FocusedRowHandle, innerGridView.FocusedColumn) != null)
                            if (innerGridView.GetRowCellValue(innerGridView.FocusedRowHandle, innerGridView.FocusedColumn).ToString() != string.Empty)
                                System.Windows.Forms.Clipboard.SetText(innerGridView.GetRowCellValue(innerGridView.FocusedRowHandle, innerGridView.FocusedColumn).ToString().Trim());
                    }
                    catch { }
                    // Set even when nothing was copied, so the view's own Ctrl+C handling never
                    // runs for this grid.
                    e.Handled = true;
                }
            };

            #region ---> DEFINIR OBJETO PRINCIPAL OPÇÕES DO GRID <---

            // Atribuir o grid na classe controladora das opções do grid.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_GridView_Controlado = gridView_Consulta;

            // Exibir ou caso contrario ocultar o botão de layout.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Colunas = true;

            // Exibir ou caso contrario ocultar o botão de desmarcar eliminar.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Desmarcar = false;

            // Exibir ou caso contrario ocultar o botão de editar.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Editar = false;

            // Exibir ou caso contrario ocultar o botão de expandir linhas.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Expandir = true;

            // Exibir ou caso contrario ocultar o botão de exportar.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Exportar = true;

            // Exibir ou caso contrario ocultar o botão de imprimir.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Imprimir = true;

            // Exibir ou caso contrario ocultar o botão de marcar.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Marcar = false;

            // Exibir ou caso contrario ocultar o botão de processar.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Processar = false;

            // Exibir ou caso contrario ocultar o botão de recolher linhas.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Recolher = true;

            #endregion

            #region ---> DEFINIR OBJETO SECUNDARIO OPÇÕES DO GRID <---

            // Criar as opções de grid dentro do form.
            myOpcoesGrid = new uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn();
            // CALTARIX_Esconder_Botoes_Opcoes_Grid finds this bar by this name in
            // panelControl_Botoes.Controls. Renaming it, or adding it to another panel, makes that
            // lookup return null and the hide call throw.
            myOpcoesGrid.Name = "myOpcoesGrid";
            myOpcoesGrid.Dock = DockStyle.Fill;
            // Same view as the designer bar, so both bars act on one grid.
            myOpcoesGrid.CALTARIX_GridView = gridView_Consulta;
            panelControl_Botoes.Controls.Add(myOpcoesGrid);

            // Alreraizar os botões das opções de grid.
            Alreraizar_Botoes_Grid();

            #endregion
        }

        // Pegar os layouts existentes no controle.
        public List<CALTARIXOpcoesGridView_Layout> Pegar_Layouts()
        {
            // Returns only the layouts held by the designer bar, caltarixOpcoesGridView_Fonte_Dados;
            // the bar built in code is not asked.
            return caltarixOpcoesGridView_Fonte_Dados.Pegar_Layouts();
        }

        // Carregar os layouts existentes na controle.
        public void CALTARIX_Carregar_Layouts(Guid objComponente_Id, clsUsuario objUsuario)
        {
            // Carregar os layouts do controle principal.
            caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Carregar_Layouts(objComponente_Id, objUsuario);
        }

        // Alreraizar com o opções de grid que foi criada dentro deste form.
        public void Alreraizar_Botoes_Grid()
        {
            // Invocar o alreraismo dos botões que estão dentro do form.
            myOpcoesGrid.Alreraizar_Botoes_Grid();
        }

        /// <summary>
        /// Hides only the bar built in code; the designer bar in panelControl2 stays visible.
        /// Throws if no control named myOpcoesGrid is in panelControl_Botoes.
        /// </summary>
        public void CALTARIX_Esconder_Botoes_Opcoes_Grid()
        {
            // Esconder opções de grid dentro do form.
            panelControl_Botoes.Controls[myOpcoesGrid.Name].Visible = false;
        }

        #endregion

        #region ---> METODOS SYSTEM <---

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds popupControlContainer_Layout, which was created with it, so
            // disposing the container also releases that popup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Fonte_Dados = new CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.caltarixOpcoesGridView_Fonte_Dados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Botoes);
            this.layoutControl1.Controls.Add(this.gridControl_Consulta);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1155, 328, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(945, 426);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.panelControl2);
            this.panelControl_Botoes.Location = new System.Drawing.Point(2, 2);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(941, 37);
            this.panelControl_Botoes.TabIndex = 11;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.caltarixOpcoesGridView_Fonte_Dados);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(665, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(274, 33);
            this.panelControl2.TabIndex = 12;
            // 
            // caltarixOpcoesGridView_Fonte_Dados
            // 
            this.caltarixOpcoesGridView_Fonte_Dados.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Fonte_Dados.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Fonte_Dados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixOpcoesGridView_Fonte_Dados.Location = new System.Drawing.Point(0, 0);
            this.caltarixOpcoesGridView_Fonte_Dados.Name = "caltarixOpcoesGridView_Fonte_Dados";
            this.caltarixOpcoesGridView_Fonte_Dados.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Fonte_Dados.TabIndex = 10;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Location = new System.Drawing.Point(2, 43);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(941, 381);
            this.gridControl_Consulta.TabIndex = 5;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            this.gridView_Consulta.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(945, 426);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Consulta;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(945, 385);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Botoes;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 41);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 41);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(945, 41);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscConsulta_Pivot_Fonte_Dados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscConsulta_Pivot_Fonte_Dados";
            this.Size = new System.Drawing.Size(945, 426);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.caltarixOpcoesGridView_Fonte_Dados.ResumeLayout(false);
            this.caltarixOpcoesGridView_Fonte_Dados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
