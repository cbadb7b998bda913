/*
 * A user control that lists customers returned by a stored procedure for one goal and one seller
 * in a DevExpress grid, showing last visit, days elapsed and annual goal. Load wires the cell
 * painting and filter handlers, then sets up the grid and its options bar. Processar runs the
 * procedure, binds its first table and reapplies the status filter picked by the three check
 * buttons. Cell drawing highlights rows that have an annual goal, and Criar_RibbonPage adds a
 * Close button to a ribbon page supplied by the host.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using static CALTARIX.Winforms.Util;
using System.Drawing;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Keeps the control out of the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Visitas_Nao_Visitados : UserControl
    {
        /// <summary>
        /// The grid and its single view are shared by the filter handler, the cell painter and
        /// Processar.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.CheckButton checkButton_Inativos;
        private DevExpress.XtraEditors.CheckButton checkButton_Ativos;
        private DevExpress.XtraEditors.CheckButton checkButton_Todos;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        /// <summary>
        /// Bound to Situacao, the field the status filter tests; it is first in the view's column
        /// list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Nothing in this class assigns the container, so Dispose only releases it if other code
        /// fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscGR_Visitas_Nao_Visitados()
        {
            // Creates the child controls and subscribes the Load handler; the filter and painting
            // handlers come later, in Load.
            InitializeComponent();
        }
        private void uscGR_Visitas_Nao_Visitados_Load(object sender, EventArgs e)
        {
            // Handlers are attached in Load rather than the constructor, so they are wired once
            // the control is shown; Processar called before Load still works because it invokes
            // the filter method directly.
            gridView_Consulta.CustomDrawCell += GridView_Consulta_CustomDrawCell;
            checkButton_Todos.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Ativos.CheckedChanged += CheckButton_CheckedChanged;
            checkButton_Inativos.CheckedChanged += CheckButton_CheckedChanged;

            Inicializar_Componentes();
        }

        /// <summary>
        /// The three buttons share GroupIndex 0, so checking one unchecks the others and each of
        /// them raises this event. Reading the current Checked state rather than the sender keeps
        /// the result the same whichever event arrives last. If none is checked, the filter is
        /// cleared.
        /// </summary>
        private void CheckButton_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButton_Todos.Checked)
                gridView_Consulta.ActiveFilterString = string.Empty;

            else if (checkButton_Ativos.Checked)
                gridView_Consulta.ActiveFilterString = "[Situacao] = 'ATIVO'";

            else if (checkButton_Inativos.Checked)
                gridView_Consulta.ActiveFilterString = "[Situacao] = 'INATIVO'";

            else
                gridView_Consulta.ActiveFilterString = string.Empty;
        }

        /// <summary>
        /// GetRowCellValue reads from the bound row, not from the drawn cell, so every cell of a
        /// row gets the same style.
        /// </summary>
        private void GridView_Consulta_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Runs for every cell, so a row with a positive Meta_Anual is bold across all columns.
            // Convert.ToDecimal turns DBNull into an exception, so the procedure must return a
            // non-null Meta_Anual and Dias.
            if (Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Meta_Anual")) > 0)
            {
                // The bold font is built from the cell's current font, so its family and size stay
                // the same.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);

                // The threshold is strict: 31 days paints red, exactly 30 stays green. Rows with
                // zero or negative Meta_Anual keep the default appearance.
                if (Convert.ToDecimal(gridView_Consulta.GetRowCellValue(e.RowHandle, "Dias")) > 30)
                    e.Appearance.ForeColor = Color.Red;
                else
                    e.Appearance.ForeColor = Color.Green;
            }
        }
        /// <summary>
        /// The grid settings go to ExtGridView.CALTARIX_Ajustar_UI as one GridView_Atributos
        /// object, which applies them to gridView_Consulta.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Fills the host container, overriding any designer docking.
            this.Dock = DockStyle.Fill;
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, objAtributos);

            // Opcoes da Grid
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            // The options bar drives gridView_Consulta. Only the columns, export and print buttons
            // are turned on here.
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
        }
        /// <summary>
        /// objMeta and objVendedor are dereferenced for their IDs, so neither may be null.
        /// </summary>
        public void Processar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsGR_Meta objMeta, BriveVan.Objetos.clsVendedor objVendedor)
        {
            // Iniciar and Descansar bracket the load; an exception from the procedure skips
            // Descansar because there is no finally.
            Util.Trabalho.Iniciar(true);

            // The procedure gets the goal ID and the seller key and returns the customer rows
            // shown in the grid.
            CALTARIX.Stored_Procedure objStored = new Stored_Procedure("sp_uscGR_Visitas_Nao_Visitados_Processar");
            objStored.Adicionar_Parametro("@grran_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            // The seller key is sent as Char, not Int like the goal ID.
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);

            // Retorno_DataSet is read just after this call, so the call must come before the
            // binding.
            objConexao.Carregar_Stored_Procedure(objStored);

            // Only the first table of the result set is bound; the grid columns map to fields
            // cust_code, cust_alia, cust_city, cust_stat, Ultima_Visita, Dias, Meta_Anual and
            // Situacao, so renaming them in the procedure blanks those columns.
            gridControl_Consulta.DataSource = objStored.Retorno_DataSet.Tables[0];

            // Reapplies the filter of the checked button to the new table. With the designer
            // default of Exibir Ativos, only rows whose Situacao is 'ATIVO' show. The handler
            // ignores its arguments, so passing null is fine.
            this.CheckButton_CheckedChanged(null, null);
            Util.Trabalho.Descansar();
        }

        #region [CONTROLES]

        /// <summary>
        /// The caller owns the page. One group named Fechar is added, holding one Fechar button
        /// that closes the form.
        /// </summary>
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            // The group is tagged "##" for the ribbon helpers.
            objGrupo_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // The subscription lives as long as the button, so calling this twice adds a second
            // group and button.
            objBotao_Fechar.ItemClick += ObjBotao_Fechar_ItemClick;
        }
        private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the whole hosting form, so this control assumes it is placed inside a form.
            this.ParentForm.Close();
        }

        #endregion

        /// <summary>
        /// Releases the designer container before the base control disposes its child controls.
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
        /// The grid is added to Controls before the options panel. WinForms docks the last-added
        /// control first, so the panel takes the top 36 pixels and the grid fills the rest. Dias
        /// shows as a whole number followed by Dias, Meta_Anual as currency with two decimals, and
        /// Ultima_Visita as dd/MM/yyyy. Exibir Ativos starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscGR_Visitas_Nao_Visitados));
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkButton_Inativos = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Ativos = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Todos = new DevExpress.XtraEditors.CheckButton();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(993, 527);
            this.gridControl_Consulta.TabIndex = 0;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "cust_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 68;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Cliente";
            this.gridColumn2.FieldName = "cust_alia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 173;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cidade";
            this.gridColumn3.FieldName = "cust_city";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 177;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "UF";
            this.gridColumn4.FieldName = "cust_stat";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 40;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Última Reunião";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "Ultima_Visita";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Qtde Dias";
            this.gridColumn6.DisplayFormat.FormatString = "{0:N0} Dias";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Dias";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.Caption = "Meta Anual";
            this.gridColumn7.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Meta_Anual";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 100;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Inativos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Ativos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkButton_Todos);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(993, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 6;
            // 
            // checkButton_Inativos
            // 
            this.checkButton_Inativos.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Inativos.GroupIndex = 0;
            this.checkButton_Inativos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Inativos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Inativos.ImageOptions.SvgImage")));
            this.checkButton_Inativos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Inativos.Location = new System.Drawing.Point(214, 2);
            this.checkButton_Inativos.Name = "checkButton_Inativos";
            this.checkButton_Inativos.Size = new System.Drawing.Size(106, 32);
            this.checkButton_Inativos.TabIndex = 3;
            this.checkButton_Inativos.TabStop = false;
            this.checkButton_Inativos.Text = "Exibir Inativos";
            // 
            // checkButton_Ativos
            // 
            this.checkButton_Ativos.Checked = true;
            this.checkButton_Ativos.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Ativos.GroupIndex = 0;
            this.checkButton_Ativos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Ativos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Ativos.ImageOptions.SvgImage")));
            this.checkButton_Ativos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Ativos.Location = new System.Drawing.Point(108, 2);
            this.checkButton_Ativos.Name = "checkButton_Ativos";
            this.checkButton_Ativos.Size = new System.Drawing.Size(106, 32);
            this.checkButton_Ativos.TabIndex = 2;
            this.checkButton_Ativos.Text = "Exibir Ativos";
            // 
            // checkButton_Todos
            // 
            this.checkButton_Todos.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkButton_Todos.GroupIndex = 0;
            this.checkButton_Todos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.checkButton_Todos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Todos.ImageOptions.SvgImage")));
            this.checkButton_Todos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.checkButton_Todos.Location = new System.Drawing.Point(2, 2);
            this.checkButton_Todos.Name = "checkButton_Todos";
            this.checkButton_Todos.Size = new System.Drawing.Size(106, 32);
            this.checkButton_Todos.TabIndex = 1;
            this.checkButton_Todos.TabStop = false;
            this.checkButton_Todos.Text = "Exibir Todos";
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(624, 2);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView.TabIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Situação";
            this.gridColumn8.FieldName = "Situacao";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            // 
            // uscGR_Visitas_Nao_Visitados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscGR_Visitas_Nao_Visitados";
            this.Size = new System.Drawing.Size(993, 563);
            this.Load += new System.EventHandler(this.uscGR_Visitas_Nao_Visitados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
