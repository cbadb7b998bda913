/*
 * Lets a user pick a folder belonging to one cofre, with the list fetched through clsD4Sign rather
 * than from the database. CALTARIX_Carregar fetches the folders and binds them with ID as the
 * value member, and CALTARIX_Pasta converts the editor's EditValue to and from a clsPasta by ID. A
 * null EditValue is the no-selection state; the Todas button and CALTARIX_Limpar both produce it.
 * The text shown in that state depends on CALTARIX_Permitir_Opcao_Todos and is applied by
 * Ajustar_NullText, which the setter, the constructor and CALTARIX_Carregar each call.
 */
namespace BriveVan.Componentes.Filtros
{
    using CALTARIX;
    using CALTARIX.D4Sign;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Componentes.Util;
    using BriveVan.Global;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class CALTARIXFiltro_D4Sign_Pastas_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                // This returns the editor that holds the selection, so setting its EditValue
                // changes what CALTARIX_Pasta returns.
                return searchLookUpEdit_Filtro;
            }
        }

        /// <summary>
        /// The field starts as true to match DefaultValue(true), so the designer writes the
        /// property out only when it is false.
        /// </summary>
        private Boolean myPermitir_Opcao_Todos = true;
        /// <summary>
        ///     Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Category("CALTARIX")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                // Both branches refresh NullText; they differ only in whether the Todas button,
                // which clears the selection, is shown.
                myPermitir_Opcao_Todos = value;
                if (myPermitir_Opcao_Todos)
                {
                    Ajustar_NullText();
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    Ajustar_NullText();
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }
        /// <summary>
        /// Obtem ou informa a seleção atual do controle.
        /// </summary>
        [Browsable(false)]
        public clsPasta CALTARIX_Pasta
        {
            get
            {
                // A null EditValue is the state the "Todas" button and CALTARIX_Limpar produce.
                if (this.searchLookUpEdit_Filtro.EditValue is null)
                    return null;
                else
                {
                    // In design mode the getter returns null without building a clsPasta.
                    if (DesignTimeHelper.IsInDesignMode(this))
                        return null;
                    else
                    {
                        // The clsPasta gets only ID, the string form of EditValue, so Nome and
                        // Cofre are not filled by this getter; each read creates a new instance.
                        clsPasta xReturn = new clsPasta()
                        {
                            ID = this.searchLookUpEdit_Filtro.EditValue.ToString()
                        };
                        return xReturn;
                    }

                }
            }
            set
            {
                // Null clears the editor, which then shows its NullText. Otherwise only value.ID
                // is stored.
                if (value is null)
                    this.searchLookUpEdit_Filtro.EditValue = null;
                else
                    this.searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Construtor do controle.
        /// </summary>
        public CALTARIXFiltro_D4Sign_Pastas_searchLookUpEdit()
        {
            this.InitializeComponent();

            // The control's height is pinned to the editor's height (20 in the designer) at
            // creation and after every resize, which also limits the right-docked Todas button to
            // that height.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            };

            // This has the same effect as CALTARIX_Limpar: EditValue becomes null and
            // CALTARIX_Pasta then returns null.
            this.simpleButton_Todas.Click += (s, e) =>
            {
                this.searchLookUpEdit_Filtro.EditValue = null;
            };

            // Ajustar_NullText runs afterwards, so its text replaces the designer's "[Todas]" once
            // the constructor ends.
            this.searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            Ajustar_NullText();
        }

        /// <summary>
        /// Chooses the empty-state text from the flag: the shared resource text when the all option
        /// is allowed, the no-selection text when it is not.
        /// </summary>
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                this.searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit_NoSel;
        }
        /// <summary>
        /// Limpa o controle atual.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Carrega os dados dentro do controle.
        /// </summary>
        public void CALTARIX_Carregar(clsCofre cofre)
        {

            // A null return is treated below as success with pastas filled; any other value leaves
            // the list unbound.
            Exception erro = new clsD4Sign(GlobalUtil.D4Sign.URL_Base, GlobalUtil.D4Sign.TokenAPI, GlobalUtil.D4Sign.CryptKey)
                .Pegar_Pastas(cofre, out List<clsPasta> pastas);

            // These settings are applied on every load, before the data source is assigned.
            this.searchLookUpEdit_Filtro.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            // These members match the Nome and ID column fields, so EditValue holds the folder ID
            // that CALTARIX_Pasta reads back.
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Nome";
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            // NullText is refreshed on each load so the empty state matches the current flag.
            Ajustar_NullText();

            // On failure the data source is cleared, so folders from an earlier cofre do not stay
            // listed; the method then returns normally without reporting the error.
            if (erro == null)
                this.searchLookUpEdit_Filtro.Properties.DataSource = pastas;
            else
                this.searchLookUpEdit_Filtro.Properties.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Filtro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            simpleButton_Todas.Dock = DockStyle.Right;
            simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            simpleButton_Todas.Margin = new Padding(2);
            simpleButton_Todas.Name = "simpleButton_Todas";
            simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
            simpleButton_Todas.TabIndex = 1;
            simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            searchLookUpEdit_Filtro.Dock = DockStyle.Top;
            searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            searchLookUpEdit_Filtro.Margin = new Padding(2);
            searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            searchLookUpEdit_Filtro.Properties.PopupView = searchLookUpEdit1View;
            searchLookUpEdit_Filtro.Size = new System.Drawing.Size(289, 20);
            searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn4, gridColumn1, gridColumn6 });
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Pasta";
            gridColumn4.FieldName = "Nome";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 87;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "ID";
            gridColumn6.FieldName = "ID";
            gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Cofre";
            gridColumn1.FieldName = "Cofre.Nome";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            // 
            // CALTARIXFiltro_D4Sign_Pastas_searchLookUpEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(searchLookUpEdit_Filtro);
            Controls.Add(simpleButton_Todas);
            Margin = new Padding(2);
            Name = "CALTARIXFiltro_D4Sign_Pastas_searchLookUpEdit";
            Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Filtro.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        /// <summary>
        /// This editor's EditValue is the only selection state; the button and the getter and
        /// setter all act on it.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
