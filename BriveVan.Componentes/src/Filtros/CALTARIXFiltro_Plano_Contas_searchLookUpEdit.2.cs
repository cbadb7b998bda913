/*
 * Wraps a searchable lookup, plus a "Todas" button that clears it, into a picker for one cash-flow
 * account. The lookup's value is the selected row's cafl_pkey. CALTARIX_Carregar runs one stored
 * procedure that returns three tables: all accounts, payable accounts and receivable accounts. It
 * caches all three and binds the one that matches the restriction. The Filtrar methods switch
 * between the cached tables, and they load first if nothing has been cached yet. The permit-all
 * flag controls both the button's visibility and the lookup's empty-value text.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Plano_Contas_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        //------------------- CALTARIX ---------------------------------------------------------+
        public enum eList_Restricao
        {
            Pagar_e_Receber = 0,
            Pagar = 1,
            Receber = 2
        }


        /// <summary>
        /// These three tables are filled together by CALTARIX_Carregar and stay null until the
        /// first load, which is the signal the Filtrar methods test.
        /// </summary>
        System.Data.DataTable myDataTable_Todos;
        System.Data.DataTable myDataTable_Pagar;
        System.Data.DataTable myDataTable_Receber;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return searchLookUpEdit_Filtro; }
        }

        /// <summary>
        /// The setter shows or hides the clear button and then refreshes NullText, so an empty
        /// value reads as "all" only when "all" can actually be chosen.
        /// </summary>
        [Browsable(true),
       Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."),
       Category("CALTARIX")]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos)
                {
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    simpleButton_Todas.Visible = false;
                }

                Ajustar_NullText();
            }
        }

        /// <summary>
        /// The getter builds a new object on every call, with only ID set from EditValue. It
        /// returns null when nothing is selected or in the designer. The setter accepts null to
        /// clear the selection.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                BriveVan.Objetos.clsConta_Fluxo_Caixa objConta_Fluxo_Caixa = null;

                if (searchLookUpEdit_Filtro.EditValue != null)
                {
                    if (!BriveVan.Componentes.Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        objConta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(Global.GlobalUtil.Sessao.Sessao_Atual);
                        // EditValue holds the cafl_pkey value, because ValueMember is set to that
                        // column in CALTARIX_Carregar.
                        objConta_Fluxo_Caixa.ID = searchLookUpEdit_Filtro.EditValue.ToString();
                    }
                }
                return objConta_Fluxo_Caixa;
            }

            set
            {
                if (value == null) searchLookUpEdit_Filtro.EditValue = null;
                else searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        //------------------- CALTARIX ---------------------------------------------------------+

        //------------------- CALTARIX -------------------------+

        private bool myPermitir_Opcao_Todos = true;

        private System.ComponentModel.IContainer components = null;

        //------------------- CALTARIX -------------------------+

        public CALTARIXFiltro_Plano_Contas_searchLookUpEdit()
        {
            InitializeComponent();

            // The control's height is locked to the lookup's height, both now and on every resize.
            // This overrides the designer height of 75, so only the width can be changed.
            Size = new Size(Size.Width, searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) =>
            {
                Size = new Size(Size.Width, searchLookUpEdit_Filtro.Size.Height);
            };

            //------------------- CALTARIX -------------------+

            simpleButton_Todas.Click += (s, e) =>
            {
                // Clearing EditValue makes the lookup show its NullText, which is how "all
                // accounts" is selected.
                searchLookUpEdit_Filtro.EditValue = null;
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            searchLookUpEdit_Filtro.Dock = DockStyle.Fill;

            // Called here so NullText matches the flag's default of true before any property is
            // set.
            Ajustar_NullText();

            //------------------- CALTARIX -------------------+
        }

        //------------------- CALTARIX -------------------+

        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao Restricao)
        {
            CALTARIX.Stored_Procedure myStored_Procedure = null;
            myStored_Procedure = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Plano_Contas_searchLookUpEdit_Carregar");

            // One call returns a multi-table result. Tables 0, 1 and 2 are read below as all,
            // payable and receivable, so the procedure must return them in that order.
            objConexao.Carregar_Stored_Procedure(myStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet_MultiTable);

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Filtro.Properties.DisplayMember = "cafl_desc";
            searchLookUpEdit_Filtro.Properties.ValueMember = "cafl_pkey";

            // The tables are cached before the Filtrar call below, so the matching Filtrar method
            // finds a non-null table and binds it instead of reloading. Any later restriction
            // switch reuses these tables with no new query.
            myDataTable_Todos = myStored_Procedure.Retorno_DataSet.Tables[0];
            myDataTable_Pagar = myStored_Procedure.Retorno_DataSet.Tables[1];
            myDataTable_Receber = myStored_Procedure.Retorno_DataSet.Tables[2];

            if (Restricao == CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber) CALTARIX_Filtrar_Pagar_Receber();
            else if (Restricao == CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar) CALTARIX_Filtrar_Pagar();
            else if (Restricao == CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receber) CALTARIX_Filtrar_Receber();

        }

        /// <summary>
        /// If no table is loaded yet, this opens its own connection from the logon string. It loads
        /// through CALTARIX_Carregar, which binds the data source itself, and then closes the
        /// connection. Once loaded, the method only rebinds the cached table.
        /// </summary>
        public void CALTARIX_Filtrar_Pagar()
        {
            if (myDataTable_Pagar == null)
            {
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                CALTARIX_Carregar(myConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
                myConexao.Fechar();
                myConexao = null;
            }
            else searchLookUpEdit_Filtro.Properties.DataSource = myDataTable_Pagar;
        }

        public void CALTARIX_Filtrar_Receber()
        {
            if (myDataTable_Receber == null)
            {
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                CALTARIX_Carregar(myConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receber);
                myConexao.Fechar();
                myConexao = null;
            }
            else searchLookUpEdit_Filtro.Properties.DataSource = myDataTable_Receber;
        }

        public void CALTARIX_Filtrar_Pagar_Receber()
        {
            if (myDataTable_Todos == null)
            {
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                CALTARIX_Carregar(myConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
                myConexao.Fechar();
                myConexao = null;
            }
            else searchLookUpEdit_Filtro.Properties.DataSource = myDataTable_Todos;
        }


        /// <summary>
        /// Clears the selection in the same way as the "Todas" button.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        //------------------- CALTARIX -------------------+

        private void Ajustar_NullText()
        {
            // When "all" is allowed, the shared resource label is shown for an empty value;
            // otherwise the control's own resource text is shown.
            if (myPermitir_Opcao_Todos) searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else searchLookUpEdit_Filtro.Properties.NullText = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Plano_Contas_searchLookUpEdit_NoSel;
        }

        //------------------- CALTARIX -------------------+

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose releases the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The lookup is docked to the top here, but the constructor changes it to Fill. The popup
        /// grid shows the group (cfgr_desc) and the account (cafl_desc).
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumn1,
            this.gridColumn2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Grupo";
            this.gridColumn1.FieldName = "cfgr_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Conta";
            this.gridColumn2.FieldName = "cafl_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // CALTARIXFiltro_Plano_Contas_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Plano_Contas_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        //------------------- CALTARIX -------------------+
    }
}
