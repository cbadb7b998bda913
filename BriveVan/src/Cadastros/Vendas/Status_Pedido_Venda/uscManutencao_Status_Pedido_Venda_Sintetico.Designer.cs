using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Cadastros.Vendas.Status_Pedido_Venda
{
    
    [ToolboxItem(false)]
    public class uscManutencao_Status_Pedido_Venda_Sintetico : UserControl
    {
        private RibbonControl myRibbonControl;

        private bool myCarregado = false;

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;

        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;

        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        public uscManutencao_Status_Pedido_Venda_Sintetico()
        {
            InitializeComponent();
            gridView_Sintetico.DoubleClick += delegate(object s, System.EventArgs ee)
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };
            gridView_Sintetico.FocusedRowChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.SelectionChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.ColumnFilterChanged += delegate
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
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
            Componentes.Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Row = false;
            objGridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Checkbox_Selecao = false;
            objGridView_Atributos.Exibir_Foco_Na_Selecao = true;
            objGridView_Atributos.Exibir_Painel_Busca = true;
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGridView_Atributos);
            Gerenciar_Ribbon();
        }

        private void GridView_Sintetico_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName != "slost_cor_win32")
                {
                    return;
                }
                object obj_cor = gridView_Sintetico.GetRowCellValue(e.RowHandle, "slost_cor_win32");
                if (obj_cor == null || obj_cor == System.DBNull.Value || string.IsNullOrWhiteSpace(obj_cor.ToString()))
                {
                    return;
                }
                int num_cor = System.Convert.ToInt32(obj_cor);
                if (e.Column.FieldName == "slost_cor_win32" && num_cor > 0)
                {
                    e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(num_cor);
                }
            }
            catch (System.Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Status_Pedido_Venda_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "slost_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            objConexao.Fechar();
            objConexao = null;
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                System.Collections.Generic.List<string> lst_ID_Selecionados = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "slost_id");
                Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes").Enabled = lst_ID_Selecionados.Count == 1;
                Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir").Enabled = lst_ID_Selecionados.Count == 1;
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup.Tag = "##";
            Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(objRibbonPageGroup).ItemClick += ObjBotao_Novo_ItemClick;
            Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(objRibbonPageGroup).ItemClick += ObjBotao_Detalhes_ItemClick;
            Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(objRibbonPageGroup).ItemClick += ObjBotao_Excluir_ItemClick;
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_2 = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_2.Tag = "##";
            Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objRibbonPageGroup_2).ItemClick += delegate
            {
                this.ParentForm.Close();
            };
        }

        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
            {
                return;
            }
            Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);
            string str_ID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("slost_id").ToString();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsStatus_Pedido_Venda objStatus_Pedido_Venda = new BriveVan.Objetos.clsStatus_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                objStatus_Pedido_Venda.ID = str_ID_Selecionado;
                objStatus_Pedido_Venda.Excluir();
                Atualizar_Grid();
            }
            catch (System.Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                if (objConexao != null)
                {
                    objConexao.Fechar();
                }
                Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }
            Util.Trabalho.Iniciar(true);
            string str_ID_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("slost_id").ToString();
            frmStatus_Pedido_Venda frmStatus_Pedido_Venda = new frmStatus_Pedido_Venda();
            frmStatus_Pedido_Venda.ID = str_ID_Selecionado;
            frmStatus_Pedido_Venda.Carregar();
            Util.Trabalho.Descansar();
            if (frmStatus_Pedido_Venda.ShowDialog() == DialogResult.OK)
            {
                Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);
                Atualizar_Grid(str_ID_Selecionado);
                Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmStatus_Pedido_Venda frmStatus_Pedido_Venda = new frmStatus_Pedido_Venda();
            if (frmStatus_Pedido_Venda.ShowDialog() == DialogResult.OK)
            {
                Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);
                Atualizar_Grid();
                Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "slost_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "slost_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 1104;
            this.gridColumn3.Caption = "Cor";
            this.gridColumn3.FieldName = "slost_cor_win32";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.gridControl_Sintetico);
            base.Controls.Add(this.panelControl_Opcoes_Grid);
            base.Name = "uscManutencao_Status_Pedido_Venda_Sintetico";
            base.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
