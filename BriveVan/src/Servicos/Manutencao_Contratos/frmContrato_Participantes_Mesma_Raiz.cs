/*
 * A modal dialog that lists candidate participants in a DevExpress grid and lets the user tick
 * which ones to include. The caller builds the form, passes its list to Carregar, then calls
 * ShowDialog. The constructor first creates the controls, then applies the grid styling and wires
 * the confirm button. Confirmar saves any pending edit, sets OK and closes. The caller then reads
 * the ticks from its own objects. The columns bind by field name to GridCol_ properties of
 * Contrato_Vigencia_Participante_Candidato.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Dialog where the user ticks which candidates with the same CNPJ root to include. The result
    /// is DialogResult.OK plus the ticked flags on the loaded objects.
    /// </summary>
    public class frmContrato_Participantes_Mesma_Raiz : XtraForm
    {
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private GridControl gridControl_Item;
        private GridView gridView_Item;
        /// <summary>
        /// Bound to GridCol_Marcado, the same string passed to CALTARIX_Definir_Campos_Editaveis.
        /// If that property is renamed, both the FieldName and that call must change, or the
        /// checkbox stops being editable.
        /// </summary>
        private GridColumn gridColumn_Marcado;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Documento;
        private GridColumn gridColumn_Cidade_UF;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Outros_Contratos;
        private LayoutControlItem layoutControlItem_Grid;
        private LabelControl labelControl_Info;
        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region   Construtores

        /// <summary>
        /// Carregar should be called before ShowDialog. Without it the grid has no data source and
        /// an OK result carries no ticks.
        /// </summary>
        public frmContrato_Participantes_Mesma_Raiz()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures gridView_Item, which is
            // null until the designer code creates it.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Confirmar is wired as the confirm button's action, so OK is set only through that
            // path.
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

            // These settings show the auto-filter row, footer, group panel and row indicator, and
            // hide the search panel and the selection checkboxes. That keeps GridCol_Marcado as
            // the only checkbox.
            ExtGridView.GridView_Atributos attrib = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Item, attrib);

            // Only the "Incluir" column is made editable. The view is set read-only above, so
            // every other column stays display-only.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Item, "GridCol_Marcado");
        }

        #endregion

        public void Carregar(List<Contrato_Vigencia_Participante_Candidato> candidatos)
        {
            // The grid binds to the caller's list, so ticks in "GridCol_Marcado" are written back
            // onto these same candidate objects and the caller reads the choices from them after
            // OK.
            gridControl_Item.DataSource = candidatos;
            // Makes the view re-read the list, so the rows match its contents even if the same
            // list instance is assigned again.
            gridControl_Item.RefreshDataSource();
        }

        private void Confirmar()
        {
            // Commits any checkbox still being edited into the bound item; without it, a tick in
            // the focused row that hasn't lost focus would be missing when the caller reads the
            // list.
            gridView_Item.PostEditor();
            gridView_Item.UpdateCurrentRow();
            // Setting DialogResult lets ShowDialog callers tell confirmation from closing the
            // window.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // With components always null here, only the base call below does the disposal work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes the controls added to Controls, including the grid and the
            // label.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContrato_Participantes_Mesma_Raiz));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Item = new DevExpress.XtraGrid.GridControl();
            this.gridView_Item = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Marcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade_UF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Outros_Contratos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Item);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 30);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 450);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Item
            // 
            this.gridControl_Item.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Item.MainView = this.gridView_Item;
            this.gridControl_Item.Name = "gridControl_Item";
            this.gridControl_Item.Size = new System.Drawing.Size(896, 446);
            this.gridControl_Item.TabIndex = 4;
            this.gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Item});
            // 
            // gridView_Item
            // 
            this.gridView_Item.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Marcado,
                this.gridColumn_Codigo,
                this.gridColumn_Nome,
                this.gridColumn_Documento,
                this.gridColumn_Cidade_UF,
                this.gridColumn_Situacao,
                this.gridColumn_Outros_Contratos});
            this.gridView_Item.GridControl = this.gridControl_Item;
            this.gridView_Item.Name = "gridView_Item";
            // 
            // gridColumn_Marcado
            // 
            this.gridColumn_Marcado.Caption = "Incluir";
            this.gridColumn_Marcado.FieldName = "GridCol_Marcado";
            this.gridColumn_Marcado.Name = "gridColumn_Marcado";
            this.gridColumn_Marcado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Marcado.Visible = true;
            this.gridColumn_Marcado.VisibleIndex = 0;
            this.gridColumn_Marcado.Width = 50;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Cliente_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 70;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Cliente";
            this.gridColumn_Nome.FieldName = "GridCol_Cliente_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 2;
            this.gridColumn_Nome.Width = 260;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "CNPJ";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 3;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Cidade_UF
            // 
            this.gridColumn_Cidade_UF.Caption = "Cidade / UF";
            this.gridColumn_Cidade_UF.FieldName = "GridCol_Cidade_UF";
            this.gridColumn_Cidade_UF.Name = "gridColumn_Cidade_UF";
            this.gridColumn_Cidade_UF.Visible = true;
            this.gridColumn_Cidade_UF.VisibleIndex = 4;
            this.gridColumn_Cidade_UF.Width = 150;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 5;
            this.gridColumn_Situacao.Width = 90;
            // 
            // gridColumn_Outros_Contratos
            // 
            this.gridColumn_Outros_Contratos.Caption = "Também em outros contratos";
            this.gridColumn_Outros_Contratos.FieldName = "GridCol_Outros_Contratos";
            this.gridColumn_Outros_Contratos.Name = "gridColumn_Outros_Contratos";
            this.gridColumn_Outros_Contratos.Visible = true;
            this.gridColumn_Outros_Contratos.VisibleIndex = 6;
            this.gridColumn_Outros_Contratos.Width = 140;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(900, 450);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Item;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(900, 450);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Info.Appearance.Options.UseBackColor = true;
            this.labelControl_Info.Appearance.Options.UseTextOptions = true;
            this.labelControl_Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.labelControl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Info.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Info.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl2.ImageOptions.SvgImage")));
            this.labelControl_Info.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Info.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Size = new System.Drawing.Size(900, 30);
            this.labelControl_Info.StyleController = this.layoutControl1;
            this.labelControl_Info.TabIndex = 19;
            this.labelControl_Info.Text = resources.GetString("labelControl_Info.Text");
            // 
            // frmContrato_Participantes_Mesma_Raiz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.labelControl_Info);
            this.Name = "frmContrato_Participantes_Mesma_Raiz";
            this.Text = "Participantes com a Mesma Raiz de CNPJ";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
