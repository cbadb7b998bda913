namespace BriveVan.Qualidade.Certificados
{
    using BriveVan.Qualidade.Certificados;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    using System.Windows.Forms;

    public class uscManutencao_Certificados_Modelos : System.Windows.Forms.UserControl
    {

        #region INICIALIZANDO
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region EVENTOS

        public uscManutencao_Certificados_Modelos()
        {
            InitializeComponent();

            gridView_Modelos.DoubleClick += (s, ee) => { objBotao_Detalhes_ItemClick(s, null); };
           
                Inicializar_Componentes();


        }
        #endregion

        #region FUNÇÕES

        private void Inicializar_Componentes()
        {
           
            var objGridView_Atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Modelos, objGridView_Atributos);

            caltarixOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = gridView_Modelos;

            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Opcoes.CALTARIX_Exibir_Botao_Recolher = false;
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

            Util.Trabalho.Iniciar(true);
            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var objStored = new CALTARIX.Stored_Procedure("sp_uscManutencao_Certificados_Modelos_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objStored);
            gridControl_Modelos.DataSource = objStored.Retorno_DataSet.Tables[0];
            objConexao.Fechar();

            Util.Trabalho.Descansar();

        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objRibbonPageGroup_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            var objBarButtonItem_Novo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Novo", "barButtonItem_Novo",
                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Colar_1,
                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Colar_1);
            objBarButtonItem_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(objBotao_Novo_ItemClick);


            var objBarButtonItem_Detalhes = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Detalhes", "barButtonItem_Detalhes",
                                   CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar,
                                   CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Editar);
            objBarButtonItem_Detalhes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(objBotao_Detalhes_ItemClick);

            
            var objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            var objBarButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar",
                        CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir,
                        CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir);
            objBarButtonItem_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }



        private void objBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Modelos.FocusedRowHandle < 0) return;

            BriveVan.Qualidade.Certificados.frmModelo_Certificado objFormulario = new BriveVan.Qualidade.Certificados.frmModelo_Certificado();
            objFormulario.ID = gridView_Modelos.GetFocusedRowCellValue("mdcq_id").ToString();
            objFormulario.Carregar();
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void objBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            BriveVan.Qualidade.Certificados.frmModelo_Certificado objFormulario = new BriveVan.Qualidade.Certificados.frmModelo_Certificado();
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

      

        #endregion

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Modelos = new DevExpress.XtraGrid.GridControl();
            gridView_Modelos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Opcoes = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)gridControl_Modelos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Modelos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // gridControl_Modelos
            // 
            gridControl_Modelos.Dock = DockStyle.Fill;
            gridControl_Modelos.Location = new Point(0, 36);
            gridControl_Modelos.MainView = gridView_Modelos;
            gridControl_Modelos.Name = "gridControl_Modelos";
            gridControl_Modelos.Size = new Size(945, 463);
            gridControl_Modelos.TabIndex = 0;
            gridControl_Modelos.ViewCollection.AddRange(new BaseView[] { gridView_Modelos });
            // 
            // gridView_Modelos
            // 
            gridView_Modelos.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn4, gridColumn3, gridColumn5, gridColumn6 });
            gridView_Modelos.GridControl = gridControl_Modelos;
            gridView_Modelos.Name = "gridView_Modelos";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "ID";
            gridColumn1.FieldName = "mdcq_id";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Nome";
            gridColumn2.FieldName = "mdcq_nome";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 202;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Produto Vinculado";
            gridColumn4.FieldName = "Produto";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 202;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Observações";
            gridColumn3.FieldName = "mdcq_observacoes";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 213;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Última Alteração";
            gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn5.FieldName = "mdcq_data_alteracao";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 110;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Alterado Por";
            gridColumn6.FieldName = "Usuario_Alteracao";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 150;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(caltarixOpcoesGridView_Opcoes);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(945, 36);
            panelControl1.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Opcoes
            // 
            caltarixOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Opcoes.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Opcoes.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Opcoes.Location = new Point(576, 2);
            caltarixOpcoesGridView_Opcoes.Name = "caltarixOpcoesGridView_Opcoes";
            caltarixOpcoesGridView_Opcoes.Size = new Size(367, 32);
            caltarixOpcoesGridView_Opcoes.TabIndex = 0;
            // 
            // uscManutencao_Certificados_Modelos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Modelos);
            Controls.Add(panelControl1);
            Name = "uscManutencao_Certificados_Modelos";
            Size = new Size(945, 499);
            ((System.ComponentModel.ISupportInitialize)gridControl_Modelos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Modelos).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }



        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Modelos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Modelos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Opcoes;
    }
}
