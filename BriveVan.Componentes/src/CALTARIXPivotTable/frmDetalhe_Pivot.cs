using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    /// <summary>
    /// Form that lists the rows behind one pivot cell. It sets no data source itself; the grid is
    /// reached only through Controle_GridControl.
    /// </summary>
    public class frmDetalhe_Pivot : XtraForm
    {
        #region ---> COMPONENTES <---



        private DevExpress.XtraGrid.GridControl gridControl_Dados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dados;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Options bar docked right in panelControl1. Its view and visible buttons are set in
        /// Inicializar_Componentes.
        /// </summary>
        private CALTARIXOpcoesGridView evranoOpcoesGridView_Opcoes;

        /// <summary>
        /// Retornar o controle de exibição do grid.
        /// </summary>
        public DevExpress.XtraGrid.GridControl Controle_GridControl
        {
            get { return gridControl_Dados; }
        }



        #endregion

        #region ---> BIBLIOTECAS <---

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ---> CONSTRUTORES <---

        /// <summary>
        /// Construtor Padrão.
        /// </summary>
        public frmDetalhe_Pivot()
        {
            InitializeComponent();
            // Must follow InitializeComponent: it reads gridView_Dados and the options bar, which
            // are null until the designer code creates them.
            Inicializar_Componentes();
        }

        #endregion

        #region ---> METODOS <---

        void Inicializar_Componentes()
        {
            // Ajustar a tela na alreraia padrão.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);

            // Ajustar a tela para exibir o icone conforme padrão.
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Tabela_Sintetico);





            #region ---> DEFINIR OPÇÕES DO GRID <---

            // Definir se o cabeçalho da coluna aumenta de altura.
            gridView_Dados.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;

            // Definir se as colunas ocupam todo o grid apenas quando o form é aberto.
            gridView_Dados.OptionsView.ColumnAutoWidth = false;

            // Definir se o autofilter deve ser exibido.
            gridView_Dados.OptionsView.ShowAutoFilterRow = true;

            // Definir se deve ser exibido o rodapé sumarizado do grid.
            gridView_Dados.OptionsView.ShowFooter = true;

            //Definir se as linhas divisórias verticais das colunas devem ser mostradas.
            gridView_Dados.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;

            //Definir se as linhas divisórias do cabeçalho vertical das linhas devem ser mostradas.
            gridView_Dados.OptionsView.ShowIndicator = false;

            //Definir se deve aparecer as cores em células pares.
            gridView_Dados.OptionsView.EnableAppearanceEvenRow = true;

            // Definir se o grupo menu de agrupamento dos dados do grid aparecea para o usuario.
            gridView_Dados.OptionsView.ShowGroupPanel = true;

            // Definir o estilo de scroll do grid.
            gridView_Dados.ScrollStyle = ScrollStyleFlags.LiveVertScroll;

            // Definir que o grid em se é apenas para consulta.
            gridView_Dados.OptionsBehavior.Editable = false;

            //Definir que a visualização do filtro do usuário irá somente em suspenso.
            gridView_Dados.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;

            // Definir que a innerGridView irá saber reconhecer o evento de control c do grid pai.
            gridView_Dados.KeyDown += (s, e) =>
            {
                DevExpress.XtraGrid.Views.Grid.GridView innerGridView = s as DevExpress.XtraGrid.Views.Grid.GridView;
                // Only Ctrl+C is intercepted; every other key reaches the view unchanged.
                if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    // Any failure reading the cell or writing the clipboard is dropped without a
                    // message.
                    try
                    {
                        // Copies only the focused cell, trimmed, so "  12,50 " goes in as "12,50".
                        // A null or empty value leaves the clipboard as it was.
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



            #endregion


            #region ---> DEFINIR OBJETO GRID <---

            // Must come after InitializeComponent, which sets CALTARIX_GridView_Controlado to null.
            // Without this the options bar has no view to export, print, expand or collapse.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = this.gridView_Dados;

            #endregion

            #region ---> DEFINIR OBJETO GRID <---

            // Definir se o botão de colunas aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Colunas = false;

            // Definir se o botão de desmarcar aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Desmarcar = false;

            // Definir se o botão de editar aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Editar = false;

            // Definir se o botão de expandir aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Expandir = true;

            // Definir se o botão de exportar aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Exportar = true;

            // Definir se o botão de imprimir aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Imprimir = true;

            // Definir se o botão de marcar aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Marcar = false;

            // Definir se o botão de processar aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Processar = false;

            // Definir se o botão de recolher aparecerá para o usuario.
            this.evranoOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Recolher = true;

            #endregion
        }

        #endregion

        #region ---> METODOS SYSTEM <---

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // This form's InitializeComponent creates no container, so components stays null here.
            // The grid and panel are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Dados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Dados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Opcoes = new CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Dados
            // 
            this.gridControl_Dados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Dados.Location = new System.Drawing.Point(0, 34);
            this.gridControl_Dados.MainView = this.gridView_Dados;
            this.gridControl_Dados.Name = "gridControl_Dados";
            this.gridControl_Dados.Size = new System.Drawing.Size(996, 466);
            this.gridControl_Dados.TabIndex = 0;
            this.gridControl_Dados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dados});
            // 
            // gridView_Dados
            // 
            this.gridView_Dados.GridControl = this.gridControl_Dados;
            this.gridView_Dados.Name = "gridView_Dados";
            this.gridView_Dados.OptionsView.ColumnAutoWidth = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.evranoOpcoesGridView_Opcoes);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(996, 34);
            this.panelControl1.TabIndex = 1;
            // 
            // evranoOpcoesGridView_Opcoes
            // 
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Opcoes.Location = new System.Drawing.Point(629, 0);
            this.evranoOpcoesGridView_Opcoes.Name = "evranoOpcoesGridView_Opcoes";
            this.evranoOpcoesGridView_Opcoes.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Opcoes.TabIndex = 0;
            // 
            // frmDetalhe_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 500);
            this.Controls.Add(this.gridControl_Dados);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "frmDetalhe_Pivot";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fonte de Dados da Célula";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
