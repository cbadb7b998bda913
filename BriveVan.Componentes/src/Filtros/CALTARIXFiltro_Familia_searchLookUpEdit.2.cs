/*
 * Lets the user pick a family from a DevExpress SearchLookUpEdit filled by a stored procedure for
 * a chosen level, with a side button that clears the choice. The lookup's EditValue holds the only
 * selection state. Familia_Pkey reads and writes it, the button and CALTARIX_Limpar set it to
 * null, and the EditValueChanged handler keeps Descricao in step with the selected row's Nome
 * column. CALTARIX_Permitir_Opcao_Todos shows or hides the button and, through Ajustar_NullText,
 * chooses the text shown when nothing is selected. The control's height is held to the lookup's
 * height from construction on.
 */
using CALTARIX.Extensions;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtSearchLookUpEdit;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Familia_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Este método retorna o controle SearchLookUpEdit interno. Utilizado
        /// pelo Designer do VS para acessar as propriedades deste controle interno,
        /// serve também para os desenvolvedores
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return this.searchLookUpEdit_Filtro;
            }
        }

        /// <summary>
        /// Este método permite ao desenvolvedor selecionar se haverá a opção [Todos] no filtro ou ele será explícito.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;
                // Both branches refresh NullText so the empty-selection text follows the flag;
                // turning the option off does not clear a current selection.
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
        /// Retorna ou define a Chave Primária da família selecionada pelo usuário.
        /// </summary>
        [Browsable(false)]
        public string Familia_Pkey
        {
            get
            {
                // An empty selection returns String.Empty rather than null, so callers test for an
                // empty string.
                if (this.searchLookUpEdit_Filtro.EditValue == null)
                {
                    return String.Empty;
                }
                else 
                {
                    // In design mode any stored value is hidden and String.Empty is returned.
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        return this.searchLookUpEdit_Filtro.EditValue.ToString();
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
            }
            set
            {
                // Null, empty or blank keys clear the selection; for example "  " leaves EditValue
                // null, and the change handler then empties Descricao.
                if (value.IsNullOrWhiteSpace())
                    this.searchLookUpEdit_Filtro.EditValue = null;
                else
                    this.searchLookUpEdit_Filtro.EditValue = value;
            }
        }

        /// <summary>
        /// Utilizado para retornar a descrição da família selecionada (vazia quando nenhuma estiver selecionada).
        /// </summary>
        public string Descricao
        {
            // Only the EditValueChanged handler keeps this in step; a value assigned here directly
            // is overwritten on the next selection change.
            get;
            set;
        } = String.Empty;

        /// <summary>
        /// Starts true to match the DefaultValue(true) on CALTARIX_Permitir_Opcao_Todos, so the
        /// designer does not serialize the default.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors/Destructors

        /// <summary>
        /// Cria uma nova instância não parametrizada do controle.
        /// </summary>
        public CALTARIXFiltro_Familia_searchLookUpEdit()
        {
            // This call is required by the designer.
            InitializeComponent();
            // The designer's 361x75 size becomes the lookup's height, which is 20 in the designer,
            // so the docked button cannot grow taller than the edit box.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);

            // Width stays free, but any resize puts the height back to the lookup's height.
            this.Resize += (s, e) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            };

            this.simpleButton_Todas.Click += (s, e) =>
            {
                this.searchLookUpEdit_Filtro.EditValue = null;
            };
            this.searchLookUpEdit_Filtro.EditValueChanged += (s, e) =>
            {
                var sle = s as DevExpress.XtraEditors.SearchLookUpEdit;
                if (sle.EditValue == null)
                {
                    this.Descricao = string.Empty;
                }
                else
                    if (sle.GetSelectedDataRow() is DataRowView row)
                {
                    this.Descricao = row["Nome"].ToString();
                }
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // Replaces the designer's fixed "[Todas]" with the resource text that matches
            // CALTARIX_Permitir_Opcao_Todos.
            Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            // With the option on, an empty selection shows the shared resource text; with it off,
            // it shows this control's own no-selection text.
            if (myPermitir_Opcao_Todos)
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                this.searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_Familia_searchLookUpEdit_NoSel;
        }

        #endregion

        /// <summary>
        /// Este Método limpa os campos do filtro
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Este Método carrega a lista de famílias do nível informado no campo de seleção.
        /// </summary>
        /// <param name="objConexao"></param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, eNivel nivel)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Familia_searchLookUpEdit_Carregar");
            // Maps the zero-based enum to the level the procedure takes: Nivel_1 (0) sends 1,
            // Nivel_2 (1) sends 2, and Nivel_3 (2) sends 3. Any other value cast to eNivel, such
            // as (eNivel)7, also sends 3.
            if (nivel == eNivel.Nivel_1)
                objSP.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 1, false);
            else
                if (nivel == eNivel.Nivel_2)
                objSP.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 2, false);
            else
                if (nivel == eNivel.Nivel_3)
                objSP.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 3, false);
            else 
                objSP.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 3, false);


            // The result is read back from objSP.Retorno_DataSet.Tables[0] below, so this call
            // must complete first.
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Tabela);

            this.searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // The returned table must supply Completo for the edit text and ID as the value that
            // Familia_Pkey returns. It also needs Codigo and Nome for the popup columns, and Nome
            // for Descricao.
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            Ajustar_NullText();
            // The data source is set last, after the members and NullText are configured.
            this.searchLookUpEdit_Filtro.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(289, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Código";
            this.gridColumn3.FieldName = "Codigo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 80;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nome";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 297;
            // 
            // CALTARIXFiltro_Familia_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Familia_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        #endregion

        #region ENUM_Nivel
        /// <summary>
        /// Values start at zero and are not the level sent to the procedure. See CALTARIX_Carregar
        /// for the mapping.
        /// </summary>
        public enum eNivel
        {
            Nivel_1 = 0,
            Nivel_2 = 1,
            Nivel_3 = 2,
        }
        #endregion

    }
}
