/*
 * Lets the user pick one D4Sign safe from a searchable dropdown, or clear the pick with a side
 * button. CALTARIX_Carregar fetches the safes through clsD4Sign, using the settings in
 * GlobalUtil.D4Sign, and binds them so that Nome is shown and ID is stored as the edit value.
 * CALTARIX_Cofre then turns that ID back into a clsCofre. The dropdown stays empty until
 * CALTARIX_Carregar is called. CALTARIX_Permitir_Opcao_Todos and Ajustar_NullText share one flag,
 * which sets the empty-state text and whether the clear button shows.
 */
using CALTARIX;
using CALTARIX.D4Sign;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit : UserControl
    {
        private IContainer components = null;
        private SimpleButton simpleButton_Todas;
        private SearchLookUpEdit searchLookUpEdit_Filtro;
        private GridView searchLookUpEdit1View;
        private GridColumn gridColumn4;
        private GridColumn gridColumn6;

        #region Construtores

        public CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit()
        {
            InitializeComponent();

            // Pins the control's height to the inner edit's height, leaving only the width free;
            // with a 20-pixel edit, the designer's 361×75 becomes 361×20.
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            // Reapplies the pin after every resize; assigning the same size again raises no
            // further Resize, so the handler settles after one pass.
            this.Resize += (s, e) =>
            {
                this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            };

            simpleButton_Todas.Click += (s, e) =>
            {
                // A null EditValue is how "no safe chosen" is held: CALTARIX_Cofre then returns
                // null and the edit shows its NullText.
                searchLookUpEdit_Filtro.EditValue = null;
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            Ajustar_NullText();
        }

        #endregion Construtores

        #region Propriedades Públicas com acesso de escrita/leitura

        /// <summary>
        /// Retorna/preenche o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Filtro;
            }
        }

        /// <summary>
        /// Backing flag read by Ajustar_NullText; it starts true to match DefaultValue(true), so a
        /// newly placed control shows the clear button and the shared empty-state text.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Both branches refresh NullText and differ only in the button's visibility; with
                // the button hidden, CALTARIX_Limpar and the CALTARIX_Cofre setter are the
                // remaining ways to clear the pick.
                if (myPermitir_Opcao_Todos == true)
                {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = false;
                }
            }
        }

        [Browsable(false)]
        public clsCofre CALTARIX_Cofre
        {
            get
            {
                if (searchLookUpEdit_Filtro.EditValue == null) { return null; }
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    // Each read builds a new clsCofre that carries only ID, so two reads never
                    // return the same instance and fields such as Nome are left unfilled.
                    return new clsCofre { ID = searchLookUpEdit_Filtro.EditValue.ToString() };
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    searchLookUpEdit_Filtro.EditValue = null;
                }
                else
                {
                    // Only ID is written; because ValueMember is ID, the edit locates the matching
                    // loaded row by that value.
                    searchLookUpEdit_Filtro.EditValue = value.ID;
                }
            }
        }
        #endregion Propriedades Públicas com acesso de escrita/leitura

        #region Métodos Públicos

        /// <summary>
        /// Métoco para remover a seleção do controle e limpar os dados da tela.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Método para realizar o carregamento da classe selecionada.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            // A new clsD4Sign is built on each call; a null return is treated as success with
            // lstCofres filled, and any other value as failure.
            Exception objReturn = new clsD4Sign(GlobalUtil.D4Sign.URL_Base, GlobalUtil.D4Sign.TokenAPI, GlobalUtil.D4Sign.CryptKey).Pegar_Cofres(out List<clsCofre> lstCofres);

            // Bindings are set before the data source; DisplayMember and ValueMember match the
            // Nome and ID fields of the popup columns.
            searchLookUpEdit_Filtro.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Nome";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            Ajustar_NullText();

            if (objReturn == null)
            {
                searchLookUpEdit_Filtro.Properties.DataSource = lstCofres;
            }
            else
            {
                // On failure the previous list is dropped, and the returned exception is not
                // passed on by this method.
                searchLookUpEdit_Filtro.Properties.DataSource = null;
                return;
            }
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Chooses the empty-state text from myPermitir_Opcao_Todos: the shared resource label when
        /// clearing is allowed, and this control's own no-selection text otherwise.
        /// </summary>
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos == true)
            {
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            }
            else
            {
                searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit_NoSel;
            }
        }

        #endregion Métodos Privados

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the button is docked right and the edit docked top. The fixed "[Todas]"
        /// NullText is replaced by Ajustar_NullText in the constructor. The ID column is not
        /// visible even though it is the value member.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new SimpleButton();
            this.searchLookUpEdit_Filtro = new SearchLookUpEdit();
            this.searchLookUpEdit1View = new GridView();
            this.gridColumn4 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            ((ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = DockStyle.Right;
            this.simpleButton_Todas.Location = new Point(289, 0);
            this.simpleButton_Todas.Margin = new Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new Size(72, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new Size(289, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new GridColumn[] {
            this.gridColumn4,
            this.gridColumn6});
            this.searchLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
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
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit";
            this.Size = new Size(361, 75);
            ((ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
