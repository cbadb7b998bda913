/*
 * Salesperson filter. CALTARIX_Carregar picks one of three stored procedures by eLoadType, runs it
 * on the given connection and binds its first table, showing "Completo" and keying on "ID". The
 * selection is the editor's EditValue, with null as the empty selection; the getter wraps a
 * non-null value in a clsVendedor holding only its ID text. myPermitir_Opcao_Todos drives both the
 * caption shown for null and whether the clearing button is visible. The popup grid lists code,
 * name and the inactive flag, and shows inactive rows in red bold.
 */
using CALTARIX;
using CALTARIX.Exceptions.Std;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Salesperson filter built on a SearchLookUpEdit plus a button docked right. A null EditValue
    /// is the empty selection, and CALTARIX_Permitir_Opcao_Todos decides whether that reads as
    /// "all" or as "none selected".
    /// </summary>
    public class CALTARIXFiltro_Vendedor_searchLookUpEdit : UserControl
    {

        #region Constantes e Enumeracoes

        /// <summary>
        /// Selects which stored procedure CALTARIX_Carregar runs; Apenas_Ativos is used when no
        /// argument is given.
        /// </summary>
        public enum eLoadType {
        	Apenas_Ativos,
        	Apenas_Inativos,
        	Todos
        }

        #endregion

        #region Membros da Classe

        /// <summary>
        /// Starts true to match DefaultValue(true). The constructor's call to Ajustar_NullText
        /// reads this starting value unless the property has already been set.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        /// <summary>
        /// Grid columns bind by FieldName, so the loaded table needs empl_code, sell_alia and
        /// sell_inativo for these columns to show data.
        /// </summary>
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;

        #endregion

        #region Propriedades

        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit {
            get { return searchLookUpEdit_Filtro; }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos {
            get { return myPermitir_Opcao_Todos; }
            // Both branches refresh NullText so the empty caption matches the mode. Hiding the
            // button only removes the UI way to clear; CALTARIX_Limpar and the setters can still
            // set null.
            set {
                myPermitir_Opcao_Todos = value;
                if (myPermitir_Opcao_Todos) {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = true;
                } else {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Retorna o objeto de Vendedor quando o usuário tiver escohido um especifico, caso a propriedade Opção Todos igual True retorna null
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BriveVan.Objetos.clsVendedor CALTARIX_Vendedor {
            get {
                clsVendedor retorno = null;
                if (searchLookUpEdit_Filtro.EditValue == null){
                    retorno = null;
                } else if (!DesignTimeHelper.IsInDesignMode(this)) {
                    retorno = new clsVendedor(GlobalUtil.Sessao.Sessao_Atual) {
                        ID = searchLookUpEdit_Filtro.EditValue.ToString()
                    };
                }
                return retorno;
            }
            set {
                if (value == null) {
                    searchLookUpEdit_Filtro.EditValue = null;
                } else {
                    searchLookUpEdit_Filtro.EditValue = value.ID;
                }
            }
        }

        #endregion

        #region Construtor

        public CALTARIXFiltro_Vendedor_searchLookUpEdit()
        {
            InitializeComponent();

            // Set once here because the Resize handler only covers later size changes; the
            // designer height of 75 is replaced by the editor's own height.
            this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) => {
                this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            };
            this.simpleButton_Todas.Click += (s, e) => {
                searchLookUpEdit_Filtro.EditValue = null;
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // Changed from the designer's Top to Fill, so the editor takes all the space left of
            // the right-docked button.
            searchLookUpEdit_Filtro.Dock = DockStyle.Fill;
            // Replaces the fixed "[Todas]" caption from the designer with the localized caption
            // for the current mode.
            Ajustar_NullText();
        }

        #endregion

        #region Funcoes

        private void Ajustar_NullText() {
            if (myPermitir_Opcao_Todos){
                searchLookUpEdit_Filtro.Properties.NullText = Compartilhado.RES_LBL_00020;
            } else {
                //Nenhum selecionado
                searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Vendedor_searchLookUpEdit_NoSel;
            }
        }

        ///<summary>Limpa a seleção</summary>
        public void CALTARIX_Limpar() {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Carrega os vendedores cadastrados.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, eLoadType tp = eLoadType.Apenas_Ativos) {

        	string sSP = null;
        	
        	// The default branch is reached only by a value outside the three members, such as a
        	// cast integer, and falls back to the active-only procedure.
        	switch (tp) {
        		case eLoadType.Apenas_Ativos:
					sSP = "sp_CALTARIXFiltro_Vendedor_searchLookUpEdit_Carregar";
            		break;
        		case eLoadType.Apenas_Inativos:
					sSP = "sp_CALTARIXFiltro_Vendedor_searchLookUpEdit_Carregar_Inativos";
            		break;
        		case eLoadType.Todos:
					sSP = "sp_CALTARIXFiltro_Vendedor_searchLookUpEdit_Carregar_Todos";
            		break;
            		
        		default:
					sSP = "sp_CALTARIXFiltro_Vendedor_searchLookUpEdit_Carregar";
            		break;
            		
        	}
        	
            // The procedure runs through the given connection, and only the first table of its
            // result set is bound below.
            var sp = new Stored_Procedure(sSP);
            objConexao.Carregar_Stored_Procedure(sp);

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            Ajustar_NullText();
            // DataSource is assigned after DisplayMember and ValueMember, so the editor binds with
            // those field names already in place.
            searchLookUpEdit_Filtro.Properties.DataSource = sp.Retorno_DataSet.Tables[0];
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Expression = "[sell_inativo] = True";
            formatConditionRuleExpression1.PredefinedName = "Red Bold Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView1.FormatRules.Add(gridFormatRule1);
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "empl_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 79;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "sell_alia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 218;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Inativo";
            this.gridColumn3.FieldName = "sell_inativo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 70;
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.gridView1;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(311, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 5;
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(311, 0);
            this.simpleButton_Todas.Margin = new Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(50, 75);
            this.simpleButton_Todas.TabIndex = 4;
            this.simpleButton_Todas.Text = "Todos";
            // 
            // CALTARIXFiltro_Vendedor_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_Vendedor_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }

}
