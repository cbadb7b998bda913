/*
 * Wraps a DevExpress SearchLookUpEdit and a "Todas" button into a filter for picking one product
 * group, whose rows come from a stored procedure bound by CALTARIX_Carregar. The selection lives
 * only in the editor's EditValue. Grupo_Produto_ID and Grupo_Produto read and write it, with
 * int.MinValue or null meaning no group. The EditValueChanged handler copies the Classificacao and
 * Caminho of the selected row into the matching properties. CALTARIX_Permitir_Opcao_Todos shows or
 * hides the button and picks the NullText shown when nothing is chosen.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Objetos;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Grupo_Produto_searchLookUpEdit : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

        /// <summary>
        /// Backs CALTARIX_Permitir_Opcao_Todos and is read by Ajustar_NullText, so it must be
        /// assigned before that call runs.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        /// <summary>
        /// Devolve o SearchLookUpEdit referente ao controle.
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return this.searchLookUpEdit_Filtro;
            }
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
            get
            {
                return this.myPermitir_Opcao_Todos;
            }
            // Both branches refresh NullText for the new mode; they differ only in whether the
            // Todas button is shown.
            set
            {
                this.myPermitir_Opcao_Todos = value;

                if (this.myPermitir_Opcao_Todos == true)
                {
                    this.Ajustar_NullText();
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.Ajustar_NullText();
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Identificador do Grupo do Produto atualmente selecionado.
        /// </summary>
        [Browsable(false)]
        public int Grupo_Produto_ID
        {
            // int.MinValue marks no selection, both when EditValue is null and at design time.
            // Otherwise EditValue, which holds the row's ID column once CALTARIX_Carregar has set
            // ValueMember, goes through Convert.ToInt32, so a value of 7 gives 7.
            get
            {
                if (this.searchLookUpEdit_Filtro.EditValue == null)
                {
                    return int.MinValue;
                }
                if (DesignTimeHelper.IsInDesignMode(this) == true)
                {
                    return int.MinValue;
                }
                return Convert.ToInt32(this.searchLookUpEdit_Filtro.EditValue);
            }
            set
            {
                // Mirrors the getter: int.MinValue clears the editor, which empties Classificacao
                // and Caminho through the EditValueChanged handler when a group was selected.
                if (value == int.MinValue)
                {
                    this.searchLookUpEdit_Filtro.EditValue = null;
                    return;
                }
                this.searchLookUpEdit_Filtro.EditValue = value;
            }
        }

        /// <summary>
        /// Grupo do Produto atualmente selecionado.
        /// </summary>
        public clsGrupo_Produto Grupo_Produto
        {
            get
            {
                // A new object is built on each read, and this getter sets only ID and
                // Classificacao, so changing the returned object does not change the selection.
                if (this.Grupo_Produto_ID == int.MinValue)
                {
                    return null;
                }
                
                var objGrupo_Produto = new BriveVan.Objetos.clsGrupo_Produto(null);
                objGrupo_Produto.ID = this.Grupo_Produto_ID;
                objGrupo_Produto.Classificacao = this.Classificacao;

                return objGrupo_Produto;
            }
            set
            {
                // Only value.ID is used. Classificacao is refilled from the matching row by the
                // EditValueChanged handler, not taken from value.
                if (value == null)
                {
                    this.searchLookUpEdit_Filtro.EditValue = null;
                    return;
                }
                this.searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        public string Caminho { get; set; } = string.Empty;

        public string Classificacao { get; set; } = string.Empty;

        public CALTARIXFiltro_Grupo_Produto_searchLookUpEdit()
        {
            this.InitializeComponent();
            // The height is pinned to the editor's height here and on every Resize, so a form can
            // change only the width; the 75-pixel designer height is cut down at once.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            };

            // Clearing EditValue is how "Todas" is chosen; it lands in the null branch of the
            // handler below.
            this.simpleButton_Todas.Click += (s, e) =>
            {
                this.searchLookUpEdit_Filtro.EditValue = null;
            };

            this.searchLookUpEdit_Filtro.EditValueChanged += (s, e) =>
            {
                var objSearchLookUpEdit = s as SearchLookUpEdit;

                if (objSearchLookUpEdit.EditValue != null)
                {
                    // This is null when the value has no matching row, for example when it is set
                    // before CALTARIX_Carregar. Classificacao and Caminho then keep their previous
                    // values.
                    var drv = objSearchLookUpEdit.GetSelectedDataRow() as System.Data.DataRowView;
                    if (drv != null)
                    {
                        this.Classificacao = drv["Classificacao"].ToString();
                        this.Caminho = drv["Caminho"].ToString();
                    }
                }
                else
                {
                    // With no selection, both derived properties are emptied so they keep no text
                    // from the previous group.
                    this.Classificacao = string.Empty;
                    this.Caminho = string.Empty;
                }
            };

            this.searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // Replaces the designer's literal "[Todas]" NullText with the resource text for the
            // current mode.
            this.Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            if (this.myPermitir_Opcao_Todos == true)
            {
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            }
            else
            {
                this.searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_Grupo_Produto_searchLookUpEdit_NoSel;
            }
        }

        /// <summary>
        /// Limpa o filtro.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Carrega os Grupo do Produtos existentes para o controle e mostra "Todos" como a primeiras opção do mesmo.
        /// </summary>
        /// <param name="objConexao">Conexão para o banco de dados</param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Runs the load procedure with no parameters and binds its first table, which must
            // supply the ID, Completo, Classificacao and Caminho columns used here and by the
            // EditValueChanged handler.
            var objStored_Procedure = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Grupo_Produto_searchLookUpEdit_Carregar");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Static);

            // Clearing drops the designer's Codigo and Nome columns, so the popup shows only
            // Classificacao and Caminho, and repeated loads do not pile up columns.
            this.searchLookUpEdit_Filtro.Properties.View.Columns.Clear();
            this.searchLookUpEdit_Filtro.CALTARIX_Adicionar_Coluna("Classificação", "Classificacao", 150, HorzAlignment.Near, FormatType.None, string.Empty);
            this.searchLookUpEdit_Filtro.CALTARIX_Adicionar_Coluna("Caminho", "Caminho", 0, HorzAlignment.Default, FormatType.None, string.Empty);

            this.searchLookUpEdit_Filtro.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            this.Ajustar_NullText();
            // DataSource is assigned last, after DisplayMember and ValueMember are set.
            this.searchLookUpEdit_Filtro.Properties.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The button is added after the editor, so WinForms docks it first on the
        /// right and the top-docked editor spans the width left over.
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
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(311, 20);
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
            // CALTARIXFiltro_Grupo_Produto_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Produto_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
