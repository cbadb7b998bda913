/*
 * Lists defect records returned by a stored procedure in a DevExpress grid, and builds ribbon
 * buttons that open a detail form for a new or the selected record. The host calls Criar_Ribbon to
 * build the button groups and keep the ribbon, then Carregar, which sets the grid up once and
 * reloads its data on every call. Focus, selection and filter changes on the grid each re-run
 * Gerenciar_Ribbon, and a double-click acts like the Detalhes button. When the detail form closes
 * with OK, the grid reloads.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;



namespace BriveVan.Cadastros.Qualidade.Manutencao_Defeitos
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscManutencao_Defeitos_Sintetico : UserControl
    {
        #region [ DECLARAÇÕES ]
        /// <summary>
        /// Set only by Criar_Ribbon, so it stays null until the host has built the ribbon page.
        /// </summary>
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Guards the one-time setup in Carregar.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region [ CONSTRUTOR ]
        public uscManutencao_Defeitos_Sintetico()
        {
            InitializeComponent();

            // Passes null event args; the Detalhes handler never reads them.
            this.gridView_Sintetico!.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // These changes can alter which keys are picked, so the button state is worked out
            // again after each one.
            this.gridView_Sintetico!.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            this.gridView_Sintetico!.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            this.gridView_Sintetico!.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }
        #endregion

        #region [ FUNÇÕES ]
        private void Limpar_Filtros()
        {
        }
        private void Inicializar_Componentes()
        {
            // Binds the options toolbar to the grid here, since the designer leaves it null.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

            //Define quais botões serão exibidos
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });

            // Gerencia os objetos da ribbon
            Gerenciar_Ribbon();

            // Limpa os filtros
            Limpar_Filtros();
        }
        #endregion

        #region [ MÉTODOS OBRIGATÓRIOS ]
        public void Carregar()
        {
            // The flag is set only after the reload. If Atualizar_Grid throws on the first call,
            // the next Carregar runs the setup again.
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }
        #endregion

        private void Atualizar_Grid()
        {
            // An empty ID skips the search for a row to refocus.
            Atualizar_Grid(string.Empty);
        }
        /// <summary>
        /// A non-blank ID is compared with each row's ncon_pkey text after ToUpper, so "ab12"
        /// matches "AB12". The first matching row gets focus.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Paired with CALTARIX_Trabalho_Descansar at the end of the method, so every return
            // path has to reach that call.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            CALTARIX.ConexaoSqlClient? myConexao = null;
            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Defeitos_Sintetico_Atualizar_Grid");
                myConexao.Carregar_Stored_Procedure(mySP);
                // Only the first table of the result set is shown, and it replaces any earlier
                // data source.
                this.gridControl_Sintetico.DataSource = mySP.Retorno_DataSet.Tables[0];

                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    for (int i = 0; i < this.gridView_Sintetico!.RowCount; i++)
                    {
                        if (this.gridView_Sintetico!.GetRowCellValue(i, "ncon_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            this.gridView_Sintetico!.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                // New data can change the focused row and selection, so the buttons are brought in
                // line with it.
                Gerenciar_Ribbon();
            }
            finally
            {
                // The connection is closed and the busy state ended here, so an exception earlier in
                // the method still reaches both calls.
                myConexao?.Fechar();

                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        private void Gerenciar_Ribbon()
        {
            // Any exception is swallowed so grid events never fail. This covers calls made while
            // myRibbonControl is still null, before Criar_Ribbon has run.
            try
            {
                // Both buttons follow the number of keys returned. One key enables them; zero, two
                // or more disable them.
                List<string> myChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("ncon_pkey");
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (myChaves.Count == 1);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (myChaves.Count == 1);
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find the Detalhes and Excluir buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;

            // GRUPO :: PRINCIPAL
            var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            var barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            barButtonItem_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;
            var barButtonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            barButtonItem_Detalhes.ItemClick += this.ObjBotao_Detalhes_ItemClick;
            var barButtonItem_Excluir = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false);
            barButtonItem_Excluir.ItemClick += this.ObjBotao_Excluir_ItemClick;

            // GRUPO :: FECHAR
            var ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            var barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the whole host form, not just this control.
            barButtonItem_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row has focus, so no record can be opened.
            if (this.gridView_Sintetico!.FocusedRowHandle < 0) return;

            // The busy state covers only the loading of the form. It ends before ShowDialog, so
            // the dialog does not open in the busy state.
            Util.Trabalho.Iniciar();

            frmDefeito objTela = new frmDefeito();
            // The detail form is keyed by the focused row's ncon_pkey, read as text.
            objTela.ID = this.gridView_Sintetico!.GetFocusedRowCellValue("ncon_pkey").ToString()!;
            objTela.Carregar();
            Util.Trabalho.Descansar();

            // The reload passes no ID, so the edited row is not refocused.
            if (objTela.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid();
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No ID is set, so the form opens without loading an existing record.
            frmDefeito objTela = new frmDefeito();
            if (objTela.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose.
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn5, gridColumn2, gridColumn3, gridColumn4 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "ncon_pkey";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Código";
            gridColumn5.FieldName = "ncon_codigo";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Defeito";
            gridColumn2.FieldName = "ncon_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 300;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Observações";
            gridColumn3.FieldName = "ncon_memo";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 250;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Grupo";
            gridColumn4.FieldName = "ncon_origem";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            gridColumn4.Width = 120;
            // 
            // uscManutencao_Defeitos_Sintetico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Defeitos_Sintetico";
            Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        /// <summary>
        /// Bound to ncon_pkey, the key that Atualizar_Grid, Gerenciar_Ribbon and the Detalhes
        /// handler all read.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        #endregion

    }
}
