namespace BriveVan.Consultas._Bom_Dia;

partial class uscBom_Dia_Mensagens_Sintetico
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
    private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
    private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Frase;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Autor;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Alteracao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Alteracao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
        if( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscBom_Dia_Mensagens_Sintetico));
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Frase = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Autor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Usuario_Alteracao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Novo);
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Detalhes);
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Excluir);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // simpleButton_Novo
            // 
            simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Novo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage");
            simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Novo.Location = new System.Drawing.Point(2, 2);
            simpleButton_Novo.Name = "simpleButton_Novo";
            simpleButton_Novo.Size = new System.Drawing.Size(80, 32);
            simpleButton_Novo.TabIndex = 1;
            simpleButton_Novo.Text = "Novo";
            // 
            // simpleButton_Detalhes
            // 
            simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Detalhes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage");
            simpleButton_Detalhes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Detalhes.Location = new System.Drawing.Point(86, 2);
            simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            simpleButton_Detalhes.Size = new System.Drawing.Size(80, 32);
            simpleButton_Detalhes.TabIndex = 2;
            simpleButton_Detalhes.Text = "Detalhes";
            // 
            // simpleButton_Excluir
            // 
            simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Excluir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage");
            simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            simpleButton_Excluir.Location = new System.Drawing.Point(170, 2);
            simpleButton_Excluir.Name = "simpleButton_Excluir";
            simpleButton_Excluir.Size = new System.Drawing.Size(80, 32);
            simpleButton_Excluir.TabIndex = 3;
            simpleButton_Excluir.Text = "Excluir";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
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
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Frase, gridColumn_Autor, gridColumn_Origem, gridColumn_Data_Alteracao, gridColumn_Usuario_Alteracao, gridColumn_ID });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Frase
            // 
            gridColumn_Frase.Caption = "Frase";
            gridColumn_Frase.FieldName = "mens_desc";
            gridColumn_Frase.Name = "gridColumn_Frase";
            gridColumn_Frase.Visible = true;
            gridColumn_Frase.VisibleIndex = 0;
            gridColumn_Frase.Width = 420;
            // 
            // gridColumn_Autor
            // 
            gridColumn_Autor.Caption = "Autor";
            gridColumn_Autor.FieldName = "mens_autor";
            gridColumn_Autor.Name = "gridColumn_Autor";
            gridColumn_Autor.Visible = true;
            gridColumn_Autor.VisibleIndex = 1;
            gridColumn_Autor.Width = 150;
            // 
            // gridColumn_Origem
            // 
            gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Origem.Caption = "Origem";
            gridColumn_Origem.FieldName = "Origem";
            gridColumn_Origem.Name = "gridColumn_Origem";
            gridColumn_Origem.OptionsColumn.FixedWidth = true;
            gridColumn_Origem.Visible = true;
            gridColumn_Origem.VisibleIndex = 2;
            gridColumn_Origem.Width = 70;
            // 
            // gridColumn_Data_Alteracao
            // 
            gridColumn_Data_Alteracao.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Alteracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Alteracao.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Alteracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Alteracao.Caption = "Alterada em";
            gridColumn_Data_Alteracao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Data_Alteracao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Alteracao.FieldName = "mens_data_alteracao";
            gridColumn_Data_Alteracao.Name = "gridColumn_Data_Alteracao";
            gridColumn_Data_Alteracao.OptionsColumn.FixedWidth = true;
            gridColumn_Data_Alteracao.Visible = true;
            gridColumn_Data_Alteracao.VisibleIndex = 3;
            gridColumn_Data_Alteracao.Width = 110;
            // 
            // gridColumn_Usuario_Alteracao
            // 
            gridColumn_Usuario_Alteracao.Caption = "Alterada por";
            gridColumn_Usuario_Alteracao.FieldName = "Usuario_Alteracao";
            gridColumn_Usuario_Alteracao.Name = "gridColumn_Usuario_Alteracao";
            gridColumn_Usuario_Alteracao.Visible = true;
            gridColumn_Usuario_Alteracao.VisibleIndex = 4;
            gridColumn_Usuario_Alteracao.Width = 140;
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "mens_pkey";
            gridColumn_ID.Name = "gridColumn_ID";
            // 
            // uscBom_Dia_Mensagens_Sintetico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscBom_Dia_Mensagens_Sintetico";
            Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }

    #endregion
}
