/*
 * A DevExpress user control that shows a read-only grid of the documents referenced by an own
 * invoice, in one of two modes chosen by Tipo. Setting Tipo rewrites the grid's caption. Carregar
 * sends the invoice ID and a mode string derived from Tipo to a stored procedure, then binds the
 * first returned table to the grid. Set Tipo before calling Carregar, because the mode string is
 * read only at load time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using System.Windows.Forms;

using BriveVan.Componentes;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_NFe_Referenciadas : XtraUserControl
    {
        public enum eTipo
        {
            NFref,
            gPagAntecipado
        }

        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;

        private GridControl gridControl_Referenciadas;
        private GridView gridView_Referenciadas;
        private GridColumn gridColumn_ID;
        private GridColumn gridColumn_Origem;
        private GridColumn gridColumn_Numero;
        private GridColumn gridColumn_Emissao;
        private GridColumn gridColumn_Chave_Manual;

        private SimpleButton simpleButton_Referenciar;
        private SimpleButton simpleButton_Limpar;
        private LayoutControlItem layoutControlItem_Referenciadas;
        private EmptySpaceItem emptySpaceItem_Botoes_Acima;
        private LayoutControlItem layoutControlItem_Referenciar;
        private LayoutControlItem layoutControlItem_Limpar;
        private EmptySpaceItem emptySpaceItem_Botoes;

        /// <summary>
        /// The setter only stores the value and relabels the grid; an already loaded grid keeps its
        /// rows until Carregar runs again.
        /// </summary>
        public eTipo Tipo
        {
            set
            {
                myTipo = value;

                if (myTipo == eTipo.NFref)
                    layoutControlItem_Referenciadas.Text = "Documento Referenciado <NFref> | <refNFe>:";
                else
                    layoutControlItem_Referenciadas.Text = "Documento Referenciado - Notas de antecipação de pagamento <gPagAntecipado> | <refNFe>:";
            }
            get
            {
                return myTipo;
            }
        }

        eTipo myTipo = eTipo.NFref;

        private GridColumn gridColumn_Nossa_Nota_ID;
        private GridColumn gridColumn_Nota_Terceiros_ID;
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_NFe_Referenciadas()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Referenciadas, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Assigning the field to itself runs the setter, so the caption replaces the
            // designer's text. It must follow InitializeComponent because the setter uses the
            // layout item.
            Tipo = myTipo;
        }

        /// <summary>
        /// objNota_Fiscal_Propria is dereferenced for its ID, so it cannot be null. The procedure's
        /// columns must be named GridCol_* to match the grid's FieldName values.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            CALTARIX.ConexaoSqlClient myConexaoSqlClient = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            try
            {
                CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_NFe_Referenciadas_Atualizar_Grid");

                mySP.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota_Fiscal_Propria.ID);
                mySP.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.VarChar, myTipo == eTipo.NFref ? "NFREF" : "GPAGANTECIPADO");

                myConexaoSqlClient.Carregar_Stored_Procedure(mySP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

                // Only the first table of the returned DataSet is shown; any other tables are
                // ignored.
                gridControl_Referenciadas.DataSource = mySP.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // The connection is closed only when its state is Open, including after an
                // exception in the try block.
                if (myConexaoSqlClient.Estado_Conexao == System.Data.ConnectionState.Open) myConexaoSqlClient.Fechar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid takes the left 884 pixels. The 110-wide right column stacks a 16-pixel spacer,
        /// Referenciar at y=16 and Limpar at y=42 (26 each), and a 72-pixel filler, totalling 140.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Referenciadas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Referenciadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Chave_Manual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nossa_Nota_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nota_Terceiros_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Referenciar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Referenciadas = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes_Acima = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Referenciar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Limpar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Referenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Referenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes_Acima)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Referenciadas);
            this.layoutControl1.Controls.Add(this.simpleButton_Referenciar);
            this.layoutControl1.Controls.Add(this.simpleButton_Limpar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(994, 140);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Referenciadas
            // 
            this.gridControl_Referenciadas.Location = new System.Drawing.Point(2, 18);
            this.gridControl_Referenciadas.MainView = this.gridView_Referenciadas;
            this.gridControl_Referenciadas.Name = "gridControl_Referenciadas";
            this.gridControl_Referenciadas.Size = new System.Drawing.Size(880, 120);
            this.gridControl_Referenciadas.TabIndex = 4;
            this.gridControl_Referenciadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Referenciadas});
            // 
            // gridView_Referenciadas
            // 
            this.gridView_Referenciadas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Origem,
            this.gridColumn_Numero,
            this.gridColumn_Emissao,
            this.gridColumn_Chave_Manual,
            this.gridColumn_Nossa_Nota_ID,
            this.gridColumn_Nota_Terceiros_ID});
            this.gridView_Referenciadas.GridControl = this.gridControl_Referenciadas;
            this.gridView_Referenciadas.Name = "gridView_Referenciadas";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Origem
            // 
            this.gridColumn_Origem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "GridCol_Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 0;
            this.gridColumn_Origem.Width = 160;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 1;
            this.gridColumn_Numero.Width = 160;
            // 
            // gridColumn_Emissao
            // 
            this.gridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Emissao.Caption = "Emissão";
            this.gridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Emissao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.gridColumn_Emissao.Name = "gridColumn_Emissao";
            this.gridColumn_Emissao.Visible = true;
            this.gridColumn_Emissao.VisibleIndex = 2;
            this.gridColumn_Emissao.Width = 120;
            // 
            // gridColumn_Chave_Manual
            // 
            this.gridColumn_Chave_Manual.Caption = "Chave de Acesso Informada";
            this.gridColumn_Chave_Manual.FieldName = "GridCol_Chave_Manual";
            this.gridColumn_Chave_Manual.Name = "gridColumn_Chave_Manual";
            this.gridColumn_Chave_Manual.Visible = true;
            this.gridColumn_Chave_Manual.VisibleIndex = 3;
            this.gridColumn_Chave_Manual.Width = 330;
            // 
            // gridColumn_Nossa_Nota_ID
            // 
            this.gridColumn_Nossa_Nota_ID.Caption = "Nossa Nota";
            this.gridColumn_Nossa_Nota_ID.FieldName = "GridCol_Nossa_Nota_ID";
            this.gridColumn_Nossa_Nota_ID.Name = "gridColumn_Nossa_Nota_ID";
            this.gridColumn_Nossa_Nota_ID.Width = 60;
            // 
            // gridColumn_Nota_Terceiros_ID
            // 
            this.gridColumn_Nota_Terceiros_ID.Caption = "Nota de Terceiros";
            this.gridColumn_Nota_Terceiros_ID.FieldName = "GridCol_Nota_Terceiros_ID";
            this.gridColumn_Nota_Terceiros_ID.Name = "gridColumn_Nota_Terceiros_ID";
            this.gridColumn_Nota_Terceiros_ID.Width = 60;
            // 
            // simpleButton_Referenciar
            // 
            this.simpleButton_Referenciar.Enabled = false;
            this.simpleButton_Referenciar.Location = new System.Drawing.Point(886, 18);
            this.simpleButton_Referenciar.Name = "simpleButton_Referenciar";
            this.simpleButton_Referenciar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Referenciar.StyleController = this.layoutControl1;
            this.simpleButton_Referenciar.TabIndex = 5;
            this.simpleButton_Referenciar.Text = "Referenciar";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Enabled = false;
            this.simpleButton_Limpar.Location = new System.Drawing.Point(886, 44);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Limpar.StyleController = this.layoutControl1;
            this.simpleButton_Limpar.TabIndex = 6;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Referenciadas,
            this.emptySpaceItem_Botoes_Acima,
            this.layoutControlItem_Referenciar,
            this.layoutControlItem_Limpar,
            this.emptySpaceItem_Botoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(994, 140);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Referenciadas
            // 
            this.layoutControlItem_Referenciadas.Control = this.gridControl_Referenciadas;
            this.layoutControlItem_Referenciadas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Referenciadas.Name = "layoutControlItem_Referenciadas";
            this.layoutControlItem_Referenciadas.Size = new System.Drawing.Size(884, 140);
            this.layoutControlItem_Referenciadas.Text = "Documento Referenciado:";
            this.layoutControlItem_Referenciadas.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // emptySpaceItem_Botoes_Acima
            // 
            this.emptySpaceItem_Botoes_Acima.Location = new System.Drawing.Point(884, 0);
            this.emptySpaceItem_Botoes_Acima.Name = "emptySpaceItem_Botoes_Acima";
            this.emptySpaceItem_Botoes_Acima.Size = new System.Drawing.Size(110, 16);
            // 
            // layoutControlItem_Referenciar
            // 
            this.layoutControlItem_Referenciar.Control = this.simpleButton_Referenciar;
            this.layoutControlItem_Referenciar.Location = new System.Drawing.Point(884, 16);
            this.layoutControlItem_Referenciar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Referenciar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Referenciar.Name = "layoutControlItem_Referenciar";
            this.layoutControlItem_Referenciar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Referenciar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Referenciar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Referenciar.TextVisible = false;
            // 
            // layoutControlItem_Limpar
            // 
            this.layoutControlItem_Limpar.Control = this.simpleButton_Limpar;
            this.layoutControlItem_Limpar.Location = new System.Drawing.Point(884, 42);
            this.layoutControlItem_Limpar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Limpar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Limpar.Name = "layoutControlItem_Limpar";
            this.layoutControlItem_Limpar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Limpar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Limpar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Limpar.TextVisible = false;
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(884, 68);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(110, 72);
            // 
            // uscNota_Fiscal_Propria_NFe_Referenciadas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Referenciadas";
            this.Size = new System.Drawing.Size(994, 140);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Referenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Referenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes_Acima)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referenciar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
