/*
 * Presents a searchable drop-down of D4Sign vaults with a "Todas" button that clears the choice,
 * so an empty selection stands for all vaults. CALTARIX_Carregar fetches the vault list through
 * the D4Sign client and binds it, showing each vault's Nome while EditValue holds its ID.
 * CALTARIX_Cofre turns that ID back into a vault object, or takes one and selects it. The
 * all-option flag is shared state: it sets both the empty-selection text chosen by
 * Ajustar_NullText and whether the button is visible. The control's height is locked to the inner
 * editor's height.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;

namespace BriveVan.Componentes.Filtros
{
    /*----------------------------------------------------------------------------------------------------------*/
    public class CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /*------------------------------------------------------------------------------------------------------*/
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        /// <summary>
        /// The popup grid shows only this Nome column; gridColumn6 is bound to ID but is never made
        /// visible.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

        /*------------------------------------------------------------------------------------------------------*/
        private bool myPermitir_Opcao_Todos = true;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => this.searchLookUpEdit_Filtro;

        /// <summary>
        /// Turning the option off hides the button and switches the empty text. It does not clear a
        /// current selection, and CALTARIX_Limpar or the CALTARIX_Cofre setter can still set a null
        /// EditValue.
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
                this.myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos == true)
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

        // #################################################################################
        [Browsable(false)]
        public CALTARIX.D4Sign.clsCofre CALTARIX_Cofre
        {
            // Returns a new clsCofre that carries only the selected ID, not the loaded list entry,
            // so its other fields stay as its constructor leaves them. With no selection it
            // returns null.
            get
            {
                if (this.searchLookUpEdit_Filtro.EditValue == null)
                {
                    return null;
                }

                // At design time the getter returns null even when a value is set, so a clsCofre
                // is only built at run time.
                if (BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    CALTARIX.D4Sign.clsCofre Cofre = new CALTARIX.D4Sign.clsCofre();
                    Cofre.ID = this.searchLookUpEdit_Filtro.EditValue.ToString();
                    return Cofre;
                }
                return null;
            }
            set
            {
                // Selection is by value.ID alone; the object's other fields are ignored.
                if (value == null) this.searchLookUpEdit_Filtro.EditValue = null;
                else
                    this.searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }
        // #################################################################################

        /*----------------------------------------------------------------------------------------------------------*/
        public CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit()
        {
            InitializeComponent();

            /*----------------------------------------------------------------------------------------------------------*/
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            // Each resize sets the height back to the inner editor's height. The designer's 361x75
            // size therefore becomes 361 wide by the editor's height, and only the width can be
            // changed from outside.
            this.Resize += (s, e) =>
                           {
                               this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
                           };

            /*----------------------------------------------------------------------------------------------------------*/
            this.simpleButton_Todas.Click += (s, e) =>
                                             {
                                                 // A null EditValue is the "all vaults" state, and
                                                 // the CALTARIX_Cofre getter then returns null.
                                                 this.searchLookUpEdit_Filtro.EditValue = null;
                                             };

            /*----------------------------------------------------------------------------------------------------------*/
            BriveVan.Componentes.Extensoes.ExtSearchLookUpEdit.CALTARIX_Ajustar_UI(this.searchLookUpEdit_Filtro);
            // This runs after the designer code, so the localized text replaces the hard-coded
            // "[Todas]" set in InitializeComponent.
            Ajustar_NullText();
        }

        /// <summary>
        /// The constructor, the all-option setter and each load call this, so the empty text
        /// follows the current flag.
        /// </summary>
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                this.searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit_NoSel;
        }

        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// The drop-down has nothing to show until this runs. Each call builds a new D4Sign client
        /// from the global URL, token and key, then rebinds the list.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            CALTARIX.D4Sign.clsD4Sign Control = new CALTARIX.D4Sign.clsD4Sign(BriveVan.Global.GlobalUtil.D4Sign.URL_Base, BriveVan.Global.GlobalUtil.D4Sign.TokenAPI, BriveVan.Global.GlobalUtil.D4Sign.CryptKey);

            System.Collections.Generic.List<CALTARIX.D4Sign.clsCofre> lstCofres;
            // Errors come back as the return value instead of being thrown, so the list is bound
            // only when rErro is null. On failure the drop-down is emptied and rErro goes no
            // further.
            Exception rErro = Control.Pegar_Cofres(out lstCofres);

            // ----------------------------------------------------
            this.searchLookUpEdit_Filtro.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            // KeyMember = Mantido em branco para usar o valor do campo principal
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Nome";
            // EditValue holds the vault "ID", which CALTARIX_Cofre reads and writes. "Nome" is the text
            // shown in the box.
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            // ----------------------------------------------------
            Ajustar_NullText();
            // ----------------------------------------------------
            if (rErro == null)
                this.searchLookUpEdit_Filtro.Properties.DataSource = lstCofres;
            else
                this.searchLookUpEdit_Filtro.Properties.DataSource = null;
        }

        /*----------------------------------------------------------------------------------------------------------*/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the order in Controls. The button, added last, docks first against the
        /// right edge, so the top-docked editor spans only the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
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
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(289, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn6});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Nome";
            this.gridColumn4.FieldName = "Nome";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 87;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "ID";
            this.gridColumn6.FieldName = "ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
