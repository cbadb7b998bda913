/*
 * Shows a read-only grid of delivery addresses from which the user picks one. Carregar binds the
 * caller's list as the grid's data source. The select button and a double-click both run
 * Selecionar, which takes the focused row, stores it in Escolhido and closes the form with OK. If
 * no row has focus, the user gets a message and the dialog stays open.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Lets the user pick one delivery address. Call Carregar before ShowDialog, then read
    /// Escolhido when the result is OK.
    /// </summary>
    public class frmVenda_Enderecos_Entrega : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl_Enderecos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Enderecos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome_Local;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Logradouro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UF;

        /// <summary>O endereço escolhido, ou null.</summary>
        public Negocios.Vendas.Venda_Endereco_Entrega Escolhido { get; private set; }

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes configures the grid
        /// view it creates and subscribes to that view's events.
        /// </summary>
        public frmVenda_Enderecos_Entrega()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Selecionar is handed over here as the select button's action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16( Componentes.Extensoes.ExtXtraForm.eTP_Conf.Selecionar, Selecionar );

            // Editing is off, and the auto-filter row and search panel are shown, so the user can
            // narrow a long list before picking a row.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI( this.gridView_Enderecos, new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            } );

            // Double-clicking a row does the same as the select button.
            this.gridView_Enderecos.DoubleClick += ( s, e ) => { this.Selecionar(); };
        }

        /// <summary>
        /// Columns bind by FieldName, so the item type needs the properties Nome_Local, Documento,
        /// Logradouro, Numero, Cidade and UF. An empty list leaves nothing to select.
        /// </summary>
        public void Carregar( List< Negocios.Vendas.Venda_Endereco_Entrega > enderecos ) => this.gridControl_Enderecos.DataSource = enderecos;

        /// <summary>
        /// If the focused row is not a Venda_Endereco_Entrega, the cast gives null, which is
        /// handled the same way as no selection.
        /// </summary>
        private void Selecionar()
        {
            // With no data row focused, for example when the list is empty, this is null.
            var mySelecionado = this.gridView_Enderecos.GetFocusedRow() as Negocios.Vendas.Venda_Endereco_Entrega;
            // The form stays open, so the user can pick a row or cancel.
            if (mySelecionado == null)
            {
                Mensagem.Exibir_Informacao( "Selecione um dos endereços primeiro." );
                return;
            }

            // Escolhido is set only here, so it stays null if the dialog is closed any other way.
            this.Escolhido = mySelecionado;
            // The caller checks for this OK result before it reads Escolhido.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a docked grid with six columns bound by FieldName to the address properties.
        /// Documento, Numero, Cidade and UF have fixed widths, and no width is set here for Numero.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Enderecos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Enderecos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Logradouro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enderecos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enderecos)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Enderecos
            // 
            this.gridControl_Enderecos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Enderecos.Location = new System.Drawing.Point( 0, 0 );
            this.gridControl_Enderecos.MainView = this.gridView_Enderecos;
            this.gridControl_Enderecos.Name = "gridControl_Enderecos";
            this.gridControl_Enderecos.Size = new System.Drawing.Size( 896, 340 );
            this.gridControl_Enderecos.TabIndex = 0;
            this.gridControl_Enderecos.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Enderecos } );
            // 
            // gridView_Enderecos
            // 
            this.gridView_Enderecos.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Nome_Local,
                this.gridColumn_Documento,
                this.gridColumn_Logradouro,
                this.gridColumn_Numero,
                this.gridColumn_Cidade,
                this.gridColumn_UF } );
            this.gridView_Enderecos.GridControl = this.gridControl_Enderecos;
            this.gridView_Enderecos.Name = "gridView_Enderecos";
            // 
            // gridColumn_Nome_Local
            // 
            this.gridColumn_Nome_Local.Caption = "Nome do Local";
            this.gridColumn_Nome_Local.FieldName = "Nome_Local";
            this.gridColumn_Nome_Local.Name = "gridColumn_Nome_Local";
            this.gridColumn_Nome_Local.Visible = true;
            this.gridColumn_Nome_Local.VisibleIndex = 0;
            this.gridColumn_Nome_Local.Width = 200;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "CNPJ / CPF";
            this.gridColumn_Documento.FieldName = "Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Logradouro
            // 
            this.gridColumn_Logradouro.Caption = "Endereço";
            this.gridColumn_Logradouro.FieldName = "Logradouro";
            this.gridColumn_Logradouro.Name = "gridColumn_Logradouro";
            this.gridColumn_Logradouro.Visible = true;
            this.gridColumn_Logradouro.VisibleIndex = 2;
            this.gridColumn_Logradouro.Width = 276;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 3;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "Cidade";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.VisibleIndex = 4;
            this.gridColumn_Cidade.Width = 150;
            // 
            // gridColumn_UF
            // 
            this.gridColumn_UF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UF.Caption = "UF";
            this.gridColumn_UF.FieldName = "UF";
            this.gridColumn_UF.Name = "gridColumn_UF";
            this.gridColumn_UF.OptionsColumn.FixedWidth = true;
            this.gridColumn_UF.Visible = true;
            this.gridColumn_UF.VisibleIndex = 5;
            this.gridColumn_UF.Width = 50;
            // 
            // frmVenda_Enderecos_Entrega
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 896, 340 );
            this.Controls.Add( this.gridControl_Enderecos );
            this.Name = "frmVenda_Enderecos_Entrega";
            this.Text = "Endereços de Entrega";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Enderecos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Enderecos)).EndInit();
            this.ResumeLayout( false );
        }
    }
}
