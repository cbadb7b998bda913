/*
 * Offers a searchable pick list of cash-flow accounts that can be narrowed to payable, receivable
 * or both. Carregar runs one stored procedure and caches its three result tables. The Filtrar
 * methods switch the lookup's data source between those cached tables. If the wanted table was
 * never loaded, a Filtrar method opens its own connection and calls Carregar, which calls back
 * into the same Filtrar method once the cache is filled. The selection is the account key held in
 * EditValue, exposed through Conta_Fluxo_Caixa. Clearing it to null shows [Todas] when that option
 * is allowed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using System.ComponentModel;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Plano_Contas_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// This matches the designer defaults, which show [Todas] as the null text and display the
        /// Todas button.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        /// <summary>
        /// These caches are filled by Carregar from result sets 0, 1 and 2. Null means the table
        /// has not been loaded yet.
        /// </summary>
        private DataTable myDataTable_Todos = null;
        private DataTable myDataTable_Pagar = null;
        private DataTable myDataTable_Receber = null;

        /// <summary>
        /// Selects which cached table Carregar binds after loading.
        /// </summary>
        public enum eList_Restricao
        {
            Pagar_e_Receber = 0,
            Pagar = 1,
            Receber = 2,
        }

        /// <summary>
        /// Controle embutido dentro do Filtro.
        /// </summary>
        public SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get
            {
                return this.searchLookUpEdit_Plano_Contas;
            }
        }


        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("EVRANO")]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return this.myPermitir_Opcao_Todos;
            }
            set
            {
                this.myPermitir_Opcao_Todos = value;

                // Disabling hides the Todas button and blanks the null text, so an empty selection
                // shows nothing. It does not clear a selection already made.
                if (this.myPermitir_Opcao_Todos)
                {
                    this.searchLookUpEdit_Plano_Contas.Properties.NullText = "[Todas]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Plano_Contas.Properties.NullText = string.Empty;
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }


        [Browsable(false)]
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // EditValue holds the cafl_pkey of the chosen row, and its string form becomes the
                // ID. The returned object is not loaded. A null EditValue, or design mode, gives
                // null.
                if (this.searchLookUpEdit_Plano_Contas.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (!DesignMode)
                    {
                        clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual);
                        myConta_Fluxo_Caixa.ID = this.searchLookUpEdit_Plano_Contas.EditValue.ToString();

                        return myConta_Fluxo_Caixa;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Only the ID goes into EditValue. The text shown comes from the bound table's
                // cafl_desc.
                if (value == null)
                    this.searchLookUpEdit_Plano_Contas.EditValue = null;
                else
                    this.searchLookUpEdit_Plano_Contas.EditValue = value.ID;
            }
        }


        public uscFiltro_Plano_Contas_searchLookUpEdit()
        {
            InitializeComponent();
        }

        private void uscFiltro_Filial_Load(object sender, EventArgs e)
        {
            // Pins the control's height to the lookup's height, so the 75-pixel designer height
            // shrinks to one editor row. The Resize handler added next keeps it pinned after Load.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Plano_Contas.Size.Height);
            this.Resize += new EventHandler(uscFiltro_Filial_Resize);
        }
        private void uscFiltro_Filial_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Plano_Contas.Size.Height);
        }
        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            Limpar();
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, eList_Restricao Restricao)
        {
            // Each call rereads all three tables and replaces every cache, whatever the
            // restriction.
            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_EVRANO_uscFiltro_Plano_Contas_searchLookUpEdit");
            objConexao.Carregar_Stored_Procedure(mySP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.SOmente_Dataset);

            // With these members set, the popup displays cafl_desc while EditValue stores
            // cafl_pkey.
            this.searchLookUpEdit_Plano_Contas.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Plano_Contas.Properties.DisplayMember = "cafl_desc";
            this.searchLookUpEdit_Plano_Contas.Properties.ValueMember = "cafl_pkey";

            // Relies on the procedure returning at least three tables, in the order all, payable,
            // receivable.
            myDataTable_Todos = mySP.Retorno_DataSet.Tables[0];
            myDataTable_Pagar = mySP.Retorno_DataSet.Tables[1];
            myDataTable_Receber = mySP.Retorno_DataSet.Tables[2];

            // The caches were just filled, so each Filtrar call takes its else branch and only
            // sets DataSource.
            if (Restricao == eList_Restricao.Pagar_e_Receber)
                Filtrar_Pagar_Receber();
            else if (Restricao == eList_Restricao.Pagar)
                Filtrar_Pagar();
            else if (Restricao == eList_Restricao.Receber)
                Filtrar_Receber();
        }
        public void Filtrar_Pagar()
        {
            // With no cache, this opens a connection from the logon string, loads, and closes it.
            // Carregar calls back into this method, which then binds the filled table.
            if (myDataTable_Pagar == null)
            {
                CALTARIX.ConexaoSqlClient myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(myBanco, eList_Restricao.Pagar);
                myBanco.Fechar();
                myBanco = null;
            }
            else
                this.searchLookUpEdit_Plano_Contas.Properties.DataSource = myDataTable_Pagar;
        }
        public void Filtrar_Receber()
        {
            // Same lazy load as Filtrar_Pagar, for the receivable table.
            if (myDataTable_Receber == null)
            {
                CALTARIX.ConexaoSqlClient myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(myBanco, eList_Restricao.Receber);
                myBanco.Fechar();
                myBanco = null;
            }
            else
                this.searchLookUpEdit_Plano_Contas.Properties.DataSource = myDataTable_Receber;
        }
        public void Filtrar_Pagar_Receber()
        {
            // Same lazy load as Filtrar_Pagar, for the combined table.
            if (myDataTable_Todos == null)
            {
                CALTARIX.ConexaoSqlClient myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Carregar(myBanco, eList_Restricao.Pagar_e_Receber);
                myBanco.Fechar();
                myBanco = null;
            }
            else
                this.searchLookUpEdit_Plano_Contas.Properties.DataSource = myDataTable_Todos;
        }


        /// <summary>
        /// A null EditValue is the no-selection state. Conta_Fluxo_Caixa then returns null, and the
        /// lookup shows its null text.
        /// </summary>
        public void Limpar()
        {
            this.searchLookUpEdit_Plano_Contas.EditValue = null;
        }
    }
}
