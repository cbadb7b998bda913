using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ValroZa.Alreraismo
{
	partial class uscAlreraismo_Historico
	{
		/// <summary> 
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
        /// o conteúdo desse método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (uscAlreraismo_Historico));
			this.simpleButton_Atualizar = new SimpleButton();
			this.labelControl_Resumo = new LabelControl();
			this.panelControl_Acoes = new PanelControl();
			this.gridControl_Historico = new GridControl();
			this.gridView_Historico = new GridView();
			this.gridColumn_Historico_Data = new GridColumn();
			this.gridColumn_Historico_Tecnico = new GridColumn();
			this.gridColumn_Historico_Estacao = new GridColumn();
			this.gridColumn_Historico_Acao = new GridColumn();
			this.gridColumn_Historico_Destino = new GridColumn();
			this.gridColumn_Historico_Tabela = new GridColumn();
			this.gridColumn_Historico_Detalhe = new GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
			((System.Windows.Forms.Control)this.panelControl_Acoes).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).BeginInit();
			this.SuspendLayout();
			this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			this.simpleButton_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage");
			this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new Size(16, 16);
			this.simpleButton_Atualizar.Location = new Point(8, 8);
			this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
			this.simpleButton_Atualizar.Size = new Size(100, 23);
			this.simpleButton_Atualizar.TabIndex = 1;
			this.simpleButton_Atualizar.Text = "Atualizar";
			this.labelControl_Resumo.Location = new Point(118, 13);
			this.labelControl_Resumo.Name = "labelControl_Resumo";
			this.labelControl_Resumo.Size = new Size(442, 13);
			this.labelControl_Resumo.TabIndex = 0;
			this.labelControl_Resumo.Text = "Configuração, triggers e destinos ligados ou desligados, do mais recente para o mais antigo.";
			this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			((System.Windows.Forms.Control)this.panelControl_Acoes).Controls.Add((System.Windows.Forms.Control)this.simpleButton_Atualizar);
			((System.Windows.Forms.Control)this.panelControl_Acoes).Controls.Add((System.Windows.Forms.Control)this.labelControl_Resumo);
			((System.Windows.Forms.Control)this.panelControl_Acoes).Dock = System.Windows.Forms.DockStyle.Top;
			((System.Windows.Forms.Control)this.panelControl_Acoes).Location = new Point(0, 0);
			((System.Windows.Forms.Control)this.panelControl_Acoes).Name = "panelControl_Acoes";
			((System.Windows.Forms.Control)this.panelControl_Acoes).Size = new Size(1096, 40);
			((System.Windows.Forms.Control)this.panelControl_Acoes).TabIndex = 0;
			((System.Windows.Forms.Control)this.gridControl_Historico).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)this.gridControl_Historico).Location = new Point(0, 40);
			this.gridControl_Historico.MainView = (DevExpress.XtraGrid.Views.Base.BaseView)this.gridView_Historico;
			((System.Windows.Forms.Control)this.gridControl_Historico).Name = "gridControl_Historico";
			((System.Windows.Forms.Control)this.gridControl_Historico).Size = new Size(1096, 590);
			((System.Windows.Forms.Control)this.gridControl_Historico).TabIndex = 2;
			this.gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {(DevExpress.XtraGrid.Views.Base.BaseView) this.gridView_Historico});
			this.gridView_Historico.Columns.AddRange(new GridColumn[] {this.gridColumn_Historico_Data, this.gridColumn_Historico_Tecnico, this.gridColumn_Historico_Estacao, this.gridColumn_Historico_Acao, this.gridColumn_Historico_Destino, this.gridColumn_Historico_Tabela, this.gridColumn_Historico_Detalhe});
			this.gridView_Historico.GridControl = this.gridControl_Historico;
			this.gridView_Historico.Name = "gridView_Historico";
			this.gridView_Historico.OptionsView.ColumnAutoWidth = false;
			this.gridColumn_Historico_Data.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Data.Caption = "Quando";
			this.gridColumn_Historico_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.gridColumn_Historico_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn_Historico_Data.FieldName = "Data";
			this.gridColumn_Historico_Data.Name = "gridColumn_Historico_Data";
			this.gridColumn_Historico_Data.Visible = true;
			this.gridColumn_Historico_Data.VisibleIndex = 0;
			this.gridColumn_Historico_Data.Width = 120;
			this.gridColumn_Historico_Tecnico.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Tecnico.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Tecnico.Caption = "Técnico";
			this.gridColumn_Historico_Tecnico.FieldName = "Tecnico";
			this.gridColumn_Historico_Tecnico.Name = "gridColumn_Historico_Tecnico";
			this.gridColumn_Historico_Tecnico.Visible = true;
			this.gridColumn_Historico_Tecnico.VisibleIndex = 1;
			this.gridColumn_Historico_Tecnico.Width = 180;
			this.gridColumn_Historico_Estacao.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Estacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Estacao.Caption = "Máquina";
			this.gridColumn_Historico_Estacao.FieldName = "Estacao";
			this.gridColumn_Historico_Estacao.Name = "gridColumn_Historico_Estacao";
			this.gridColumn_Historico_Estacao.Visible = true;
			this.gridColumn_Historico_Estacao.VisibleIndex = 2;
			this.gridColumn_Historico_Estacao.Width = 130;
			this.gridColumn_Historico_Acao.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Acao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Acao.Caption = "Ação";
			this.gridColumn_Historico_Acao.FieldName = "Acao";
			this.gridColumn_Historico_Acao.Name = "gridColumn_Historico_Acao";
			this.gridColumn_Historico_Acao.Visible = true;
			this.gridColumn_Historico_Acao.VisibleIndex = 3;
			this.gridColumn_Historico_Acao.Width = 160;
			this.gridColumn_Historico_Destino.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Destino.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Destino.Caption = "Destino";
			this.gridColumn_Historico_Destino.FieldName = "Destino";
			this.gridColumn_Historico_Destino.Name = "gridColumn_Historico_Destino";
			this.gridColumn_Historico_Destino.Visible = true;
			this.gridColumn_Historico_Destino.VisibleIndex = 4;
			this.gridColumn_Historico_Destino.Width = 150;
			this.gridColumn_Historico_Tabela.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Tabela.Caption = "Tabela";
			this.gridColumn_Historico_Tabela.FieldName = "Tabela";
			this.gridColumn_Historico_Tabela.Name = "gridColumn_Historico_Tabela";
			this.gridColumn_Historico_Tabela.Visible = true;
			this.gridColumn_Historico_Tabela.VisibleIndex = 5;
			this.gridColumn_Historico_Tabela.Width = 180;
			this.gridColumn_Historico_Detalhe.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Historico_Detalhe.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Historico_Detalhe.Caption = "Detalhe";
			this.gridColumn_Historico_Detalhe.FieldName = "Detalhe";
			this.gridColumn_Historico_Detalhe.Name = "gridColumn_Historico_Detalhe";
			this.gridColumn_Historico_Detalhe.Visible = true;
			this.gridColumn_Historico_Detalhe.VisibleIndex = 6;
			this.gridColumn_Historico_Detalhe.Width = 600;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add((System.Windows.Forms.Control)this.gridControl_Historico);
			base.Controls.Add((System.Windows.Forms.Control)this.panelControl_Acoes);
			base.Name = "uscAlreraismo_Historico";
			base.Size = new Size(1096, 630);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
			((System.Windows.Forms.Control)this.panelControl_Acoes).ResumeLayout(false);
			((System.Windows.Forms.Control)this.panelControl_Acoes).PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).EndInit();
			this.ResumeLayout(false);
        }

		#endregion

		private SimpleButton simpleButton_Atualizar;

		private LabelControl labelControl_Resumo;

		private PanelControl panelControl_Acoes;

		private GridControl gridControl_Historico;

		private GridView gridView_Historico;

		private GridColumn gridColumn_Historico_Data;

		private GridColumn gridColumn_Historico_Tecnico;

		private GridColumn gridColumn_Historico_Estacao;

		private GridColumn gridColumn_Historico_Acao;

		private GridColumn gridColumn_Historico_Destino;

		private GridColumn gridColumn_Historico_Tabela;

		private GridColumn gridColumn_Historico_Detalhe;
	}
}
