/*
 * A filter control for choosing a bank account from a searchable grid popup, where an empty value
 * means all accounts. Carregar runs a stored procedure and binds its first table, showing
 * Conta_Completa and storing bacc_pkey as the value. Conta_Bancaria turns that value into a
 * clsConta_Bancaria keyed by Pkey and back. The "Todas" button and Limpar reset the value to null.
 * Permitir_Opcao_Todos switches the null text and the button's visibility. The Load handler keeps
 * the control one editor row tall.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Conta_Bancaria_searchLookUpEdit : UserControl
    {
        #region Componentes

        /// <summary>
        /// The default of true matches the designer's "[Todas]" null text and its visible button.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        #endregion

        #region Propriedades

        /// <summary>
        /// Acesso direto ao controle SearchLookUpEdit encapsulado neste componente.
        /// </summary>
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get { return this.searchLookUpEdit_Conta_Bancaria; }
        }

        /// <summary>
        /// Indica se o controle permitirá a seleção "Todos" ou não.
        /// </summary>
        [Browsable(true),
         Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."),
         Category("EVRANO"),
         DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            // Only the null text and the button change. EditValue can still be null, and Limpar
            // still clears to null; it then shows empty text instead of "[Todas]".
            set
            {
                myPermitir_Opcao_Todos = value;

                if (myPermitir_Opcao_Todos)
                {
                    this.searchLookUpEdit_Conta_Bancaria.Properties.NullText = "[Todas]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Conta_Bancaria.Properties.NullText = string.Empty;
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Conta bancária especificada no controle.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsConta_Bancaria Conta_Bancaria
        {
            get
            {
                // Null covers both the all choice and an unloaded editor. At design time the
                // getter also returns null instead of building an object from Sessao.Sessao_Atual.
                if (this.searchLookUpEdit_Conta_Bancaria.EditValue == null) {
                    return null;
                } else {
                    if (!this.DesignMode) {
                        BriveVan.Objetos.clsConta_Bancaria objConta_Bancaria = new BriveVan.Objetos.clsConta_Bancaria(Util.Sessao.Sessao_Atual);
                        // Pkey receives the bacc_pkey value of the chosen row as a string.
                        objConta_Bancaria.Pkey = this.searchLookUpEdit_Conta_Bancaria.EditValue.ToString();
                        return objConta_Bancaria;
                    } else {
                        return null;
                    }
                }
            }
            set
            {
                // A non-null value is matched against ValueMember bacc_pkey through its Pkey.
                if (value == null)
                    this.searchLookUpEdit_Conta_Bancaria.EditValue = null;
                else
                    this.searchLookUpEdit_Conta_Bancaria.EditValue = value.Pkey;
            }
        }

        #endregion

        #region Construtor

        public uscFiltro_Conta_Bancaria_searchLookUpEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void uscFiltro_Filial_Load(object sender, EventArgs e)
        {
            // The height becomes that of the top-docked editor, and the Resize handler attached
            // here keeps it at that height on later resizes.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Conta_Bancaria.Size.Height);
            this.Resize += uscFiltro_Filial_Resize;
        }

        private void uscFiltro_Filial_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Conta_Bancaria.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            // "Todas" simply clears the value, because null means all accounts.
            this.Limpar();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsável por carregar os elementos do componente.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The procedure's result is read back from Retorno_DataSet after the call.
            CALTARIX.Stored_Procedure objSP_Conta_Bancaria = new CALTARIX.Stored_Procedure("sp_uscFiltro_Conta_Bancaria_searchLookUpEdit");
            objConexao.Carregar_Stored_Procedure(objSP_Conta_Bancaria, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The popup columns Banco, Agencia, Conta and Titular, set in the designer, must exist
            // in the returned table along with Conta_Completa and bacc_pkey.
            this.searchLookUpEdit_Conta_Bancaria.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Conta_Bancaria.Properties.DisplayMember = "Conta_Completa";
            this.searchLookUpEdit_Conta_Bancaria.Properties.ValueMember = "bacc_pkey";
            this.searchLookUpEdit_Conta_Bancaria.Properties.DataSource = objSP_Conta_Bancaria.Retorno_DataSet.Tables[0];
        }

        public void Limpar()
        {
            // With a null value the editor shows its NullText.
            this.searchLookUpEdit_Conta_Bancaria.EditValue = null;
        }

        #endregion
    }
}
