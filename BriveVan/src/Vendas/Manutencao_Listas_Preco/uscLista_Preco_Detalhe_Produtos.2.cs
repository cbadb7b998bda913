/*
 * Builds the control's layout: an options panel docked on top, a grid filling the rest, and the
 * SVG icons its ribbon buttons use. Only the first five columns are set visible; the two key
 * columns stay hidden.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Vendas.Manutencao_Listas_Preco
{
    public partial class uscLista_Preco_Detalhe_Produtos : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            // components owns the SVG image collection, so disposing it releases those icons too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new GridControl();
            gridView_Sintetico = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((ISupportInitialize)gridView_Sintetico).BeginInit();
            ((ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(909, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;

            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "prod_desc";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 494;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "prod_unit";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 60;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Preço";
            gridColumn4.DisplayFormat.FormatString = "{0:N4}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "plpit_preco";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "Data Ult. Alteração";
            gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn5.FieldName = "prplg_data";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            gridColumn6.FieldName = "plpit_prolp_id";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Caption = "plpit_prolp_id";
            // 
            // gridColumn7
            // 
            gridColumn7.FieldName = "plpit_prod_fkey";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Caption = "plpit_prod_fkey";
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("addparagraphtotableofcontents", "image://svgimages/richedit/addparagraphtotableofcontents.svg");
            svgImageCollection.Add("security_visibility", "image://svgimages/icon builder/security_visibility.svg");
            // 
            // uscLista_Preco_Detalhe_Produtos
            // 
            AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscLista_Preco_Detalhe_Produtos";
            Size = new Size(909, 488);
            ((ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Sintetico).EndInit();
            ((ISupportInitialize)gridView_Sintetico).EndInit();
            ((ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);

        }
    }
}
