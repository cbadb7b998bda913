/*
 * A filter control for choosing a manufacturing operation from a searchable grid popup, where an
 * empty value means all operations. Carregar runs a stored procedure and binds its first table,
 * showing Operacao_Completa and storing oper_id as the value. Operacao_Fabril turns that value
 * into a clsOperacao_Fabril with an integer ID and back. The "Todas" button and Limpar reset the
 * value to null. Permitir_Opcao_Todos switches the null text and the button's visibility. The Load
 * handler keeps the control one editor row tall.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Operacao_Fabril_searchLookUpEdit : UserControl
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
            get { return this.uscFiltro_Operacao_Fabril; }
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
            // Null stays a possible value either way. Only the text it shows, and whether the
            // "Todas" button is offered, depend on this flag.
            set
            {
                myPermitir_Opcao_Todos = value;

                if(myPermitir_Opcao_Todos)
                {
                    this.uscFiltro_Operacao_Fabril.Properties.NullText = "[Todas]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.uscFiltro_Operacao_Fabril.Properties.NullText = "[Nenhuma Atividade Selecionada]";
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Operação fabril especificada no controle.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsOperacao_Fabril Operacao_Fabril
        {
            get 
            {
                // Null covers both the all choice and an unloaded editor. At design time the
                // getter also returns null.
                if (this.uscFiltro_Operacao_Fabril.EditValue == null) {
                    return null;
                } else {
                    if (!this.DesignMode) {
                        BriveVan.Objetos.clsOperacao_Fabril objOperacao_Fabril = new BriveVan.Objetos.clsOperacao_Fabril(Util.Sessao.Sessao_Atual);
                        // Convert.ToInt32 turns the stored oper_id into the ID. A value that
                        // cannot be converted makes Convert.ToInt32 throw.
                        objOperacao_Fabril.ID = Convert.ToInt32(this.uscFiltro_Operacao_Fabril.EditValue);
                        return objOperacao_Fabril;
                    } else {
                        return null;
                    }
                }
            }
            set
            {
                // The ID is written back as the value, so it must match an oper_id in the bound
                // table for a row to be shown.
                if (value == null)
                    this.uscFiltro_Operacao_Fabril.EditValue = null;
                else
                    this.uscFiltro_Operacao_Fabril.EditValue = value.ID;
            }
        }

        #endregion

        #region Construtor

        public uscFiltro_Operacao_Fabril_searchLookUpEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void uscFiltro_Filial_Load(object sender, EventArgs e)
        {
            // The height becomes that of the top-docked editor, and the Resize handler attached
            // here keeps it at that height afterwards.
            this.Size = new System.Drawing.Size(this.Size.Width, this.uscFiltro_Operacao_Fabril.Size.Height);
            this.Resize += uscFiltro_Filial_Resize;
        }

        private void uscFiltro_Filial_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, this.uscFiltro_Operacao_Fabril.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            // "Todas" simply clears the value, because null means all operations.
            this.Limpar();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Método responsável por carregar os elementos do componente.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The procedure's first result table supplies oper_classification and oper_desc for
            // the popup columns, plus Operacao_Completa and oper_id.
            CALTARIX.Stored_Procedure objSP_Filial = new CALTARIX.Stored_Procedure("sp_EVRANO_uscFiltro_Operacao_Fabril_searchLookUpEdit");
            objConexao.Carregar_Stored_Procedure(objSP_Filial, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The display and value members are set before DataSource, so the editor binds using
            // these names.
            this.uscFiltro_Operacao_Fabril.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.uscFiltro_Operacao_Fabril.Properties.DisplayMember = "Operacao_Completa";
            this.uscFiltro_Operacao_Fabril.Properties.ValueMember = "oper_id";
            this.uscFiltro_Operacao_Fabril.Properties.DataSource = objSP_Filial.Retorno_DataSet.Tables[0];
        }

        public void Limpar()
        {
            // With a null value the editor shows whichever NullText Permitir_Opcao_Todos last set.
            this.uscFiltro_Operacao_Fabril.EditValue = null;
        }

        #endregion
    }
}
