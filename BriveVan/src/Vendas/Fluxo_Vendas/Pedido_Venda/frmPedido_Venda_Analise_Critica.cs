/*
 * Loads the checklist rows for one sales order from the database and shows them in a grid grouped
 * by section. The constructor first builds the designer layout and then applies the grid view
 * settings. Carregar opens its own connection, runs the stored procedure with the seal GUID, binds
 * the result and expands the groups. Any exception is passed to the shared error handler instead
 * of reaching the caller.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    /// <summary>
    /// Checklist grid grouped by section, filled from a stored procedure keyed by the order's seal
    /// GUID.
    /// </summary>
    public class frmPedido_Venda_Analise_Critica : DevExpress.XtraEditors.XtraForm
    {
        //Início - Área de variáveis do Windows Form Designer
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        /// <summary>
        /// Bound to chkl_grupo; this is the column the view groups and sorts by, descending.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        System.ComponentModel.IContainer components = null;

        Int32 mySelo_ID = Int32.MinValue;

        /// <summary>
        /// Call Carregar after construction to fill the grid; until then it has no data source.
        /// </summary>
        public frmPedido_Venda_Analise_Critica()
        {
            // Must run first: Inicializar_Componentes reads gridView_Consulta, which is created
            // here, and would hit a null reference otherwise.
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();
            // Cells are editable and the auto filter row and group panel are shown, while
            // per-column filtering and the search panel are turned off.
            var objAtributos = new ExtGridView.GridView_Atributos() { Editavel = DefaultBoolean.True, Quebrar_Linha_Header = DefaultBoolean.False, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.True, Exibir_Indicador_Registro = DefaultBoolean.True, Exibir_Linhas_Horizontais = DefaultBoolean.False, Exibir_Linhas_Verticais = DefaultBoolean.False, Exibir_Linhas_Zebradas = DefaultBoolean.False, Exibir_Rodape = DefaultBoolean.False, Exibir_Painel_Agrupamento = DefaultBoolean.True, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = false, Permitir_Filtrar_Coluna = false };
            gridView_Consulta.CALTARIX_Ajustar_UI(objAtributos);
        }

        /// <summary>
        /// sSelo_Pkey must be a GUID string. A null or malformed value makes Guid.Parse throw, and
        /// the error handler below takes it.
        /// </summary>
        public void Carregar(String sSelo_Pkey)
        {
            // Declared outside the try so the finally block can still reach it when the
            // constructor or query fails.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var objStoredProcedure = new Stored_Procedure("sp_frmPedido_Venda_Analise_Critica_Carregar");
                objStoredProcedure.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sSelo_Pkey));

                // After this call the query results are read from
                // objStoredProcedure.Retorno_DataSet.
                objConexao.Carregar_Stored_Procedure(objStoredProcedure);

                // Only the first result table is shown.
                gridControl_Consulta.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];
                // The view groups by chkl_grupo in descending order (GroupCount = 1). Groups start
                // collapsed, so they are expanded after each bind.
                gridView_Consulta.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                // Not rethrown, so the caller sees a normal return. If the failure came before
                // binding, the grid keeps its previous data source.
                var objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // objConexao stays null if the constructor threw. The connection is closed only
                // when it was opened.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-held components, so the
            // check avoids a null reference on dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(729, 571);
            this.gridControl_Consulta.TabIndex = 0;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.GroupCount = 1;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Item";
            this.gridColumn1.FieldName = "chkl_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 283;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Grupo";
            this.gridColumn2.FieldName = "chkl_grupo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Reposta";
            this.gridColumn3.FieldName = "Reposta";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 110;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Divergência / Ação / Observações";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 280;
            // 
            // frmPedido_Venda_Analise_Critica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 571);
            this.Controls.Add(this.gridControl_Consulta);
            this.Name = "frmPedido_Venda_Analise_Critica";
            this.Text = "Check-List de Verificações - Análise Crítica do Pedido ou Contrato";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
