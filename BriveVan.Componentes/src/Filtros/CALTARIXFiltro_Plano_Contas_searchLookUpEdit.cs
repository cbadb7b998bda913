/*
 * Wraps a DevExpress SearchLookUpEdit so the user can pick a cash-flow account, with a side button
 * that clears the choice. CALTARIX_Carregar runs one stored procedure that returns three tables,
 * caches all of them in fields, and then binds one of them through the matching filter method.
 * Each filter method binds its cached table, or loads all three first through CALTARIX_Carregar on
 * a new connection when that table is null. The selection is the cafl_pkey value in EditValue,
 * which Conta_Fluxo_Caixa wraps. CALTARIX_Permitir_Opcao_Todos shows or hides the clear button and
 * picks the text shown when nothing is selected.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

using BriveVan.Componentes.Util;  
using BriveVan.Componentes.Extensoes;  
using BriveVan.Componentes.Idiomas;   

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Plano_Contas_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Gives callers the inner editor itself, so they can reach its events and properties
        /// directly.
        /// </summary>
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return this.searchLookUpEdit_Filtro; } 
        }
        /// <summary>
        /// Result sets 0, 1 and 2 of the stored procedure. CALTARIX_Carregar fills all three
        /// together, and a null one makes its filter method load from the database.
        /// </summary>
        private DataTable myDataTable_Todos;
        private DataTable myDataTable_Pagar;
        private DataTable myDataTable_Receber;

        private bool myPermitir_Opcao_Todos = true;

        /// <summary>
        /// Hidden from the designer and not serialized. The getter builds a new object on each call
        /// with only ID set from EditValue. It returns null when nothing is selected or in design
        /// mode, where the global session is not touched.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BriveVan.Objetos.clsConta_Fluxo_Caixa Conta_Fluxo_Caixa 
        {
            get 
            {
                if (this.searchLookUpEdit_Filtro.EditValue == null)
                    return null;

                if (!DesignTimeHelper.IsInDesignMode(this))
                    return new BriveVan.Objetos.clsConta_Fluxo_Caixa(Global.GlobalUtil.Sessao.Sessao_Atual) { ID = this.searchLookUpEdit_Filtro.EditValue.ToString() };
                else
                    return null;
            }
            set 
            { 
                if (value == null) this.searchLookUpEdit_Filtro.EditValue = null;
                else
                    this.searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }

        [Browsable(true)]
        [Category("CALTARIX")]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            // The button is visible exactly when the option is allowed.
            set 
            {
                myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos)                
                    this.simpleButton_Todas.Visible = true;                
                else
                    this.simpleButton_Todas.Visible = false;

                // Refreshes the empty-selection text so it matches the new flag.
                Ajustar_NullText();
            }
        }

        /// <summary>
        /// Selects which cached table CALTARIX_Carregar binds after it loads.
        /// </summary>
        public enum eList_Restricao
        {
            Pagar_e_Receber=  0,
            Pagar =  1,
            Receber = 2
        }

        public CALTARIXFiltro_Plano_Contas_searchLookUpEdit()
        {
            InitializeComponent();
            // Locks the control's height to the editor's height, and any resize resets it again.
            // For example, the designer's 361x75 becomes 361x20 here, while the width stays free.
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) => { this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height); };

            // A null EditValue makes the editor show its NullText.
            this.simpleButton_Todas.Click += (s, e) => { this.searchLookUpEdit_Filtro.EditValue = null; };
            this.searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // Fill replaces the designer's Top, so the editor takes the width left of the docked
            // button.
            this.searchLookUpEdit_Filtro.Dock = DockStyle.Fill;
            // Replaces the designer's "[Todas]" with localized text.
            Ajustar_NullText();
        }        

        /// <summary>
        /// Always loads all three tables, whatever Restricao is, and replaces any cached ones, so
        /// calling it again refreshes them. The caller owns objConexao, and this method does not
        /// close it.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, eList_Restricao Restricao)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Plano_Contas_searchLookUpEdit_Carregar");
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            searchLookUpEdit_Filtro.Properties.DisplayMember = "cafl_desc";
            // EditValue holds cafl_pkey, which Conta_Fluxo_Caixa uses as ID.
            searchLookUpEdit_Filtro.Properties.ValueMember = "cafl_pkey";

            myDataTable_Todos = objSP.Retorno_DataSet.Tables[0];
            myDataTable_Pagar = objSP.Retorno_DataSet.Tables[1];
            myDataTable_Receber = objSP.Retorno_DataSet.Tables[2];

            // There is no default case, so any other value leaves DataSource unchanged.
            switch (Restricao)
            {
                case eList_Restricao.Pagar_e_Receber:
                    this.CALTARIX_Filtrar_Pagar_Receber();
                    break;
                case eList_Restricao.Pagar:
                    this.CALTARIX_Filtrar_Pagar();
                    break;
                case eList_Restricao.Receber:
                    this.CALTARIX_Filtrar_Receber();
                    break;                
            }
        }

        /// <summary>
        /// With the table already cached, it binds without touching the database. Otherwise it
        /// opens and closes its own connection from the global logon string.
        /// </summary>
        public void CALTARIX_Filtrar_Pagar()
        {
            if (myDataTable_Pagar == null)
            {                
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                // This calls back into this method through the switch in CALTARIX_Carregar, and
                // the table is then non-null, so the branch below binds it.
                CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
                objConexao.Fechar();
                objConexao = null;
            }
            else
                this.searchLookUpEdit_Filtro.Properties.DataSource = myDataTable_Pagar;

        }

        /// <summary>
        /// Same pattern as CALTARIX_Filtrar_Pagar, for result set 2.
        /// </summary>
        public void CALTARIX_Filtrar_Receber()
        {
            if (myDataTable_Receber == null)
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Receber);
                objConexao.Fechar();
                objConexao = null;
            }
            else
                this.searchLookUpEdit_Filtro.Properties.DataSource = myDataTable_Receber;
            
        }

        /// <summary>
        /// Same pattern, for result set 0.
        /// </summary>
        public void CALTARIX_Filtrar_Pagar_Receber()
        {

            if (myDataTable_Todos == null)
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);
                objConexao.Fechar();
                objConexao = null;
            }
            else
                this.searchLookUpEdit_Filtro.Properties.DataSource = myDataTable_Todos;
            
        }

        /// <summary>
        /// Clears the selection as the button does, and still works when the button is hidden.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Uses the shared resource text when the all option is allowed, and this control's own
        /// no-selection text otherwise.
        /// </summary>
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                this.searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                this.searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Plano_Contas_searchLookUpEdit_NoSel;

        }
    }
}
