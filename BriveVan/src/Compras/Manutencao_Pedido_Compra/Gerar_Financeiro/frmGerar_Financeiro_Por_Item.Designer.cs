using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Compras.Manutencao_Pedido_Compra.Gerar_Financeiro
{
    partial class frmGerar_Financeiro_Por_Item
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerar_Financeiro_Por_Item));
            labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            comboBoxEdit_Carteira = new DevExpress.XtraEditors.ComboBoxEdit();
            gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            bandedGridView_Financeiro = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Carteira.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Titulos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView_Financeiro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // labelControl_Mensagem
            // 
            labelControl_Mensagem.Appearance.BackColor = SystemColors.Info;
            labelControl_Mensagem.Appearance.Options.UseBackColor = true;
            labelControl_Mensagem.Appearance.Options.UseTextOptions = true;
            labelControl_Mensagem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Mensagem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl_Mensagem.Dock = DockStyle.Top;
            labelControl_Mensagem.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl_Mensagem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl_Mensagem.ImageOptions.SvgImage");
            labelControl_Mensagem.ImageOptions.SvgImageSize = new Size(24, 24);
            labelControl_Mensagem.Location = new Point(0, 0);
            labelControl_Mensagem.Name = "labelControl_Mensagem";
            labelControl_Mensagem.Size = new Size(977, 30);
            labelControl_Mensagem.TabIndex = 24;
            labelControl_Mensagem.Text = "Este Pedido de Compra já possui títulos vinculados. Para realizar uma nova geração financeira, é necessário primeiro remover os títulos existentes.";
            labelControl_Mensagem.Visible = false;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(comboBoxEdit_Carteira);
            layoutControl1.Controls.Add(gridControl_Titulos);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 30);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(977, 472);
            layoutControl1.TabIndex = 25;
            layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Carteira
            // 
            comboBoxEdit_Carteira.Location = new Point(114, 7);
            comboBoxEdit_Carteira.Name = "comboBoxEdit_Carteira";
            comboBoxEdit_Carteira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Carteira.Size = new Size(372, 20);
            comboBoxEdit_Carteira.StyleController = layoutControl1;
            comboBoxEdit_Carteira.TabIndex = 5;
            // 
            // gridControl_Titulos
            // 
            gridControl_Titulos.Location = new Point(7, 31);
            gridControl_Titulos.MainView = bandedGridView_Financeiro;
            gridControl_Titulos.Name = "gridControl_Titulos";
            gridControl_Titulos.Size = new Size(963, 434);
            gridControl_Titulos.TabIndex = 4;
            gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView_Financeiro });
            // 
            // bandedGridView_Financeiro
            // 
            bandedGridView_Financeiro.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand1, gridBand2 });
            bandedGridView_Financeiro.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, bandedGridColumn1 });
            bandedGridView_Financeiro.GridControl = gridControl_Titulos;
            bandedGridView_Financeiro.Name = "bandedGridView_Financeiro";
            bandedGridView_Financeiro.OptionsView.ColumnAutoWidth = false;
            // 
            // gridBand1
            // 
            gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand1.Caption = "Dados do Pedido";
            gridBand1.Columns.Add(gridColumn1);
            gridBand1.Columns.Add(gridColumn2);
            gridBand1.Columns.Add(gridColumn3);
            gridBand1.Name = "gridBand1";
            gridBand1.VisibleIndex = 0;
            gridBand1.Width = 560;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.Width = 360;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn3.Caption = "Total";
            gridColumn3.DisplayFormat.FormatString = "{0:C2}";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Total_Item";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.Width = 100;
            // 
            // gridBand2
            // 
            gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand2.Caption = "Dados do Financeiro";
            gridBand2.Columns.Add(gridColumn4);
            gridBand2.Columns.Add(gridColumn5);
            gridBand2.Columns.Add(gridColumn6);
            gridBand2.Columns.Add(gridColumn7);
            gridBand2.Name = "gridBand2";
            gridBand2.VisibleIndex = 1;
            gridBand2.Width = 330;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "%Cond";
            gridColumn4.FieldName = "buytp_perc";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Dias";
            gridColumn5.DisplayFormat.FormatString = "{0:N0} Dias";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "buytp_dias";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Vencimento";
            gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn6.FieldName = "Vencimento";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.Width = 90;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn7.Caption = "Valor";
            gridColumn7.DisplayFormat.FormatString = "{0:C2}";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.FieldName = "Total_Titulo";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Titulo", "{0:C2}") });
            gridColumn7.Visible = true;
            gridColumn7.Width = 90;
            // 
            // bandedGridColumn1
            // 
            bandedGridColumn1.Caption = "buoi_id";
            bandedGridColumn1.FieldName = "buoi_id";
            bandedGridColumn1.Name = "bandedGridColumn1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, emptySpaceItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new Size(977, 472);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Titulos;
            layoutControlItem1.Location = new Point(0, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(967, 438);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = comboBoxEdit_Carteira;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(483, 24);
            layoutControlItem2.Text = "Carteira de Previsão:";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextSize = new Size(102, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new Point(483, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(484, 24);
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmGerar_Financeiro_Por_Item
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(977, 502);
            Controls.Add(layoutControl1);
            Controls.Add(labelControl_Mensagem);
            Name = "frmGerar_Financeiro_Por_Item";
            Text = "Gerar Financeiro - Por Item do Pedido";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Carteira.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Titulos).EndInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView_Financeiro).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView_Financeiro;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Carteira;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
