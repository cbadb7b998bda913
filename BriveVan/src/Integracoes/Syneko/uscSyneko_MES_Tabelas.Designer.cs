using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;

namespace BriveVan.Integracoes.Syneko
{
    public class uscSyneko_MES_Tabelas : System.Windows.Forms.UserControl
    {
        private bool myCarregado;
        private IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private GridControl gridControl_Consulta;
        private GridView gridView_Consulta;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private ComboBoxEdit comboBoxEdit_Tabelas;
        private LabelControl labelControl1;
        private SvgImageCollection svgImageCollection;

        public uscSyneko_MES_Tabelas()
        {
            InitializeComponent();
            comboBoxEdit_Tabelas.SelectedIndexChanged += comboBoxEdit_Tabelas_SelectedIndexChanged;
        }

        private void Inicializar_Componentes()
        {
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;

            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objGrid_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, objGrid_Atributos);

            comboBoxEdit_Tabelas.Properties.BeginUpdate();
            comboBoxEdit_Tabelas.Properties.Items.AddRange(new[] { "SSPImport", "SSPExportProd", "SSPExportComp"});
            comboBoxEdit_Tabelas.SelectedIndex = 0;
            comboBoxEdit_Tabelas.Properties.EndUpdate();
        }

        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;
        }

        private void comboBoxEdit_Tabelas_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            if(!string.IsNullOrWhiteSpace(comboBoxEdit_Tabelas.SelectedItem.ToString()))
            {
                CALTARIX.ConexaoSqlClient objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                string strQuery = $"SELECT * FROM [{comboBoxEdit_Tabelas.SelectedItem.ToString().Replace("]", "]]")}]";
                System.Data.DataSet dsDataSet = objConn.Carregar_DataSet(strQuery);

                gridControl_Consulta.DataSource = null;
                gridView_Consulta.Columns.Clear();
                gridControl_Consulta.DataSource = dsDataSet.Tables[0];
                objConn.Fechar();
            }
            Util.Trabalho.Descansar();
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var ribbonPageGroup_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            var barButtonItemProcessar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Principal, "Alreraizar (Completo)", "barButtonItem_Processar", svgImageCollection["weather_lightning"]);
            barButtonItemProcessar.ItemClick += delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Processar(true, true);
            };

            var barButtonItemExportar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Principal, "Alreraizar (Exportar)", "barButtonItem_Exportar", svgImageCollection["moveup"]);
            barButtonItemExportar.ItemClick += delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Processar(true, false);
            };

            var barButtonItemImportar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(ribbonPageGroup_Principal, "Alreraizar (Importar)", "barButtonItem_Importar", svgImageCollection["movedown"]);
            barButtonItemImportar.ItemClick += delegate (object s, DevExpress.XtraBars.ItemClickEventArgs e)
            {
                Processar(false, true);
            };

            var ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            var barButtonItemFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            barButtonItemFechar.ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s)
            {
                ParentForm.Close();
            };
        }

        private void Processar(bool bProcessar_Exportacao, bool bProcessar_Importacao)
        {
            if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma integração de registros ERP x Syneko MES?") == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            try
            {
                Util.Trabalho.Iniciar(true);
                clsSyneko_MES.Exportar(true, bProcessar_Exportacao, bProcessar_Importacao, Util.Sessao.Sessao_Atual);
                comboBoxEdit_Tabelas_SelectedIndexChanged(this, null);
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex, "Ocorreram problemas durante alreraismo. Informe os dados abaixo ao suporte técnico.");
            }
            finally
            {
                Util.Trabalho.Descansar();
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
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_Tabelas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabelas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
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
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(874, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(138, 32);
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
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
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
            // svgImageCollection
            // 
            this.svgImageCollection.Add("moveup", "image://svgimages/arrows/moveup.svg");
            this.svgImageCollection.Add("movedown", "image://svgimages/arrows/movedown.svg");
            this.svgImageCollection.Add("weather_lightning", "image://svgimages/icon builder/weather_lightning.svg");
            // 
            // uscSyneko_MES_Tabelas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscSyneko_MES_Tabelas";
            this.Size = new System.Drawing.Size(1014, 500);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabelas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
