/*
 * Shows the rows of one integration table, chosen from a fixed list, in a read-only grid, and
 * offers a ribbon command that runs an export and then reloads the grid. Carregar configures the
 * grid and fills the table list on its first call only. Changing the selection in the combo runs a
 * SELECT * query and rebinds the grid to the result. Criar_Ribbon adds a process button and a
 * close button to a ribbon page supplied by the caller.
 */
namespace BriveVan.Integracoes.Drummer
{
    using BriveVan.Componentes;
    using BriveVan.Componentes.Extensoes;
    using static CALTARIX.Winforms.Util;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Utils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using static BriveVan.Util;

    public class uscDrummer_APS_Tabelas : UserControl
    {
        /// <summary>
        /// The selection handler is attached here, before Carregar fills the list, so the selection
        /// set in Inicializar_Componentes goes through the same load path as a user's choice.
        /// </summary>
        public uscDrummer_APS_Tabelas()
        {
            this.InitializeComponent();
            comboBoxEdit_Tabelas.SelectedIndexChanged += ComboBoxEdit_Tabelas_SelectedIndexChanged;
        }

        private void Inicializar_Componentes()
        {
            // Links the options toolbar to the grid view so that its buttons act on
            // gridView_Consulta; the flags below leave only the columns, expand, export and print
            // buttons visible.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;

            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // Grid is made read-only, with auto filter, zebra rows, footer and group panel, and
            // header text wraps while row text does not.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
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
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, objGridView_Atributos);

            // BeginUpdate and EndUpdate bracket both the additions to the list and the initial
            // selection.
            comboBoxEdit_Tabelas.Properties.BeginUpdate();
            comboBoxEdit_Tabelas.Properties.Items.AddRange(new object[] {
                "Drummer_Apontamento_Ordens_Producao",
                "Drummer_Centro_Trabalho",
                "Drummer_Classes_Lote",
                "Drummer_Clientes",
                "Drummer_Estoque",
                "Drummer_Estruturas",
                "Drummer_Funcionarios",
                "Drummer_Itens",
                "Drummer_Necessidades_Ordens_Producao",
                "Drummer_Operacoes_Ordens_Producao",
                "Drummer_Ordens_Producao",
                "Drummer_Paradas",
                "Drummer_Pedidos_Compra",
                "Drummer_Pedidos_Venda",
                "Drummer_Recurso",
                "Drummer_Recursos_Validos_Ordens",
                "Drummer_Roteiros",
                "Drummer_Restricoes_Secundarias",
                "Drummer_Indisponibilidade_Restricoes",
                "Drummer_Retorno_Ordens_Compra",
                "Drummer_Retorno_Ordens_Producao",
                "Drummer_Retorno_Sequenciamento",
                "Drummer_Retorno_Ordens_Compra"
            });
            // Picks the first table. When the change event fires, it loads that table into the
            // grid.
            comboBoxEdit_Tabelas.SelectedIndex = 0;
            comboBoxEdit_Tabelas.Properties.EndUpdate();
        }
        /// <summary>
        /// Guards Inicializar_Componentes so that repeated calls to Carregar do not append the
        /// table names to the combo a second time.
        /// </summary>
        bool myCarregado = false;
        public void Carregar()
        {
            if (!myCarregado) { Inicializar_Componentes(); }
            myCarregado = true;
        }



        private void ComboBoxEdit_Tabelas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns on the busy indicator; Descansar at the end of the method turns it off.
            Util.Trabalho.Iniciar(true);

            // A query runs only when the selected name is not blank.
            if (!string.IsNullOrWhiteSpace(comboBoxEdit_Tabelas.SelectedItem.ToString()))
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // The name goes inside square brackets, and any "]" in it is doubled so it stays
                // part of the identifier; for example, A]B becomes [A]]B].
                string strSQL = string.Format("SELECT * FROM [{0}]", comboBoxEdit_Tabelas.SelectedItem.ToString().Replace("]", "]]"));
                DataSet dtsConsulta = objConexao.Carregar_DataSet(strSQL);

                // Clearing the data source and the columns before binding drops the designer
                // columns and the previous table's columns. The view then builds its columns from
                // the new table's schema.
                gridControl_Consulta.DataSource = null;
                gridView_Consulta.Columns.Clear();
                gridControl_Consulta.DataSource = dtsConsulta.Tables[0];

                // The connection is closed once the DataSet holds the results; the grid binds to
                // the in-memory table.
                objConexao.Fechar();
            }

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Builds two groups on the given page, each tagged "##". The first holds the "Integrar
        /// Registros" button, which is wired to the export handler. The second holds the Fechar
        /// button.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            var objBotao_Exportar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Integrar Registros", "barButtonItem_Processar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objBotao_Exportar.ItemClick += ObjBotao_Processar_ItemClick;

            var objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            var objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objBotao_Fechar.ItemClick += (object sender, ItemClickEventArgs e) =>
            {
                // Closes the form that hosts this control.
                ParentForm.Close();
            };
        }

        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing runs unless the user answers Yes to the confirmation.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exportação de registros?") == DialogResult.Yes)
            {
                try
                {
                    Util.Trabalho.Iniciar(true);
                    // After the export, the selection handler is called directly to reload the
                    // current table. That handler starts and stops the busy indicator on its own
                    // as well.
                    clsDrummer_APS.Exportar_NOVO(true, Sessao.Sessao_Atual);
                    ComboBoxEdit_Tabelas_SelectedIndexChanged(sender, e);
                }
                catch (Exception ex)
                {
                    // Any exception from the export or the reload is passed to
                    // Erros.Processar_Erro, and the finally block still turns off the busy
                    // indicator.
                    Erros.Processar_Erro(ex, "Ocorreram problemas durante alreraismo. Informe os dados abaixo ao suporte técnico.");
                }
                finally
                {
                    Util.Trabalho.Descansar();
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel holding the label, the combo and the options toolbar docked right,
        /// with the grid filling the remaining space. Text editing in the combo is disabled, so
        /// only list items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Tabelas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.comboBoxEdit_Tabelas);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1014, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // comboBoxEdit_Tabelas
            // 
            this.comboBoxEdit_Tabelas.Location = new System.Drawing.Point(50, 9);
            this.comboBoxEdit_Tabelas.Name = "comboBoxEdit_Tabelas";
            this.comboBoxEdit_Tabelas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tabelas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tabelas.Size = new System.Drawing.Size(435, 20);
            this.comboBoxEdit_Tabelas.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Tabela:";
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
            this.gridView_Consulta.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Consulta.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "gridColumn3";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // uscDrummer_APS_Tabelas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscDrummer_APS_Tabelas";
            this.Size = new System.Drawing.Size(1014, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tabelas;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
