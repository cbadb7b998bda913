/*
 * Lets the user pick one operation from a search lookup filled by a stored procedure, with a
 * button beside it that clears the pick. A null EditValue stands for either all operations or no
 * selection. Ajustar_NullText shows the matching text according to CALTARIX_Permitir_Opcao_Todos,
 * which also shows or hides the button. CALTARIX_Carregar binds the returned table by its ID and
 * Completo columns. Operacao_Fabril converts the selected ID to an integer and back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;


namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro padronizado de Operação de chão de fábrica.
    /// </summary>
    public class CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        /// <summary>
        /// Starts true to match the DefaultValue attribute, so the designer stores the property
        /// only when it is turned off.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        /// <summary>
        /// Filtro padronizado de Operação de chão de fábrica.
        /// </summary>
        public CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit()
        {
            InitializeComponent();

            // Ties the control's height to the editor's. The Right-docked button spans the full
            // height, so it ends up exactly as tall as the editor.
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) => { this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height); };

            simpleButton_Todas.Click += (s, e) =>
            {
                searchLookUpEdit_Filtro.EditValue = null;
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // This replaces the designer's "[Todas]" NullText with the resource text that matches
            // CALTARIX_Permitir_Opcao_Todos.
            this.Ajustar_NullText();
        }


        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return searchLookUpEdit_Filtro; }
        }


        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set
            {
                myPermitir_Opcao_Todos = value;
                // Both branches refresh the NullText and differ only in the button's visibility.
                // With the option off, the button is hidden and an empty value reads as no
                // selection.
                if (myPermitir_Opcao_Todos)
                {
                    this.Ajustar_NullText();
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.Ajustar_NullText();
                    simpleButton_Todas.Visible = false;
                }
            }
        }


        /// <summary>
        /// Operação ou Atividade
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Objetos.clsOperacao_Fabril Operacao_Fabril
        {
            get
            {
                //Verifica se não foi selecionado nada
                if (searchLookUpEdit_Filtro.EditValue == null)
                    return null;

                // Design mode returns null so the session is not read. Otherwise the ID is
                // EditValue passed through Convert.ToInt32, so a value of 7 gives an object with
                // ID 7 and nothing else assigned here.
                if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    return new Objetos.clsOperacao_Fabril(Global.GlobalUtil.Sessao.Sessao_Atual) { ID = Convert.ToInt32(searchLookUpEdit_Filtro.EditValue) };

                return null;
            }
            set
            {
                if (value == null)
                    searchLookUpEdit_Filtro.EditValue = null;
                else
                    searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit_NoSel;
        }

        /// <summary>
        /// Limpar seleção
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Same effect as the Todas button, and it still works when that button is hidden.
            searchLookUpEdit_Filtro.EditValue = null;
        }
        
        /// <summary>
        /// Carregar lista
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit_Carregar");
            // Runs the procedure asking for a table result; the first table of its data set
            // becomes the list.
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Tabela);

            searchLookUpEdit_Filtro.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            // Rows need Completo for the shown text and ID for the value, besides
            // oper_classification and oper_desc used by the popup grid columns.
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            // The display and value members and the NullText are all set before the table is
            // attached as DataSource.
            Ajustar_NullText();
            searchLookUpEdit_Filtro.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(311, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(50, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.gridView1;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(311, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 3;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Classificação";
            this.gridColumn1.FieldName = "oper_classification";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Operação ou Atividade";
            this.gridColumn2.FieldName = "oper_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Operacao_Fabril_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
