using CALTARIX;
using CALTARIX.Exceptions.Std;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Printing.Localization;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Vendas.Perfis_de_Prazo
{
    [ToolboxItem(false)]
    public class uscManutencao_Perfil_Prazo_Sintetico : UserControl
    {
        #region " Main "
        private const string myGrid_Layout_ID = "";
        private RibbonControl myRibbonControl;

        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;

        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;

        private bool myCarregado = false;

        public uscManutencao_Perfil_Prazo_Sintetico()
        {
            InitializeComponent();

            gridView_Sintetico.DoubleClick += new EventHandler((s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); });
            gridView_Sintetico.FocusedRowChanged += new FocusedRowChangedEventHandler((s, e) => { Gerenciar_Ribbon(); });
            gridView_Sintetico.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler((s, e) => { Gerenciar_Ribbon(); });
            gridView_Sintetico.ColumnFilterChanged += new EventHandler((s, e) => { Gerenciar_Ribbon(); });
        }
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos myUI = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Sintetico.CALTARIX_Ajustar_UI(myUI);
            Gerenciar_Ribbon();
        }
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();

            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient connSql = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure sp_atualizar_grid = new Stored_Procedure("sp_uscManutencao_Perfil_Prazo_Sintetico_Atualizar_Grid");

            connSql.Carregar_Stored_Procedure(sp_atualizar_grid);

            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        // Tenta ler o ID já selecionado no Grid, Caso traga null, irá gerar uma Exception e passar o parametro vazio ou ignorar a função para outros registros
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }
            gridControl_Sintetico.DataSource = sp_atualizar_grid.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int iIncremento = 0; iIncremento < gridView_Sintetico.RowCount; iIncremento++)
                {
                    if (gridView_Sintetico.GetRowCellValue(iIncremento, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = iIncremento;
                        break;
                    }
                }
            }

            connSql.Fechar();
            Gerenciar_Ribbon();
            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            try
            {
                List<string> sChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("prprf_id", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = sChaves.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer", false).Enabled = sChaves.Count == 1;
            }
            catch
            {
            }
        }
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            BarButtonItem barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            barButtonItem_Novo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            barButtonItem_Detalhes.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);

            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            barButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Trabalho.Iniciar(true);
            frmPerfil_Prazo frm = new frmPerfil_Prazo();
            string sID = gridView_Sintetico.GetFocusedRowCellValue("prprf_id").ToString();
            frm.Carregar(sID);
            Trabalho.Descansar();

            if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmPerfil_Prazo frm = new frmPerfil_Prazo();
            if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
        #endregion

        #region " Component Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (((components != null)))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn8,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Inativo";
            this.gridColumn8.FieldName = "prprf_inativo";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 70;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Grupo";
            this.gridColumn1.FieldName = "prprf_grupo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "prprf_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 259;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "N° Dias";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "prprf_dias";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Tipo de Desvio";
            this.gridColumn4.FieldName = "Desvio";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 130;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Inicio da Semana";
            this.gridColumn5.FieldName = "Inicio_Semana";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 110;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Vencimento em Dia Não Comercial";
            this.gridColumn6.FieldName = "Escape_Dia_Util";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "prprf_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // uscManutencao_Perfil_Prazo_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Perfil_Prazo_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
