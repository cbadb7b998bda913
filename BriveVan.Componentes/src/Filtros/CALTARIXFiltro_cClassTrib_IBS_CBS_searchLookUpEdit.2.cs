using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtSearchLookUpEdit;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filter for the IBS/CBS cClassTrib code. This class runs the stored procedure itself and
    /// hands the table to the inner search control.
    /// </summary>
    public class CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in the constructor after InitializeComponent. All public members depend on it.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        /// <summary>
        /// Este método retorna o controle SearchLookUpEdit interno. Utilizado pelo Designer do VS para acessar as propriedades deste
        /// controle interno, serve também para os desenvolvedores
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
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
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Retorna uma cClassTrib_IBS_CBS no formato Objeto (Caso esteja selecionada).
        /// PS:  Você pode carregar este controle a partir do código utilizando o método CALTARIX_Carregar). Neste caso, passe uma classe do
        /// tipo SPED....clsSPED_NFe_cClassTrib_IBS_CBS
        /// </summary>
        [Browsable(false)]
        public Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS ClassTrib_IBS_CBS
        {
            get
            {
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        // A new object is built on every read and only its ID is set. Other fields
                        // are not loaded here.
                        Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS objCT = new Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS(Global.GlobalUtil.Sessao.Sessao_Atual);
                        objCT.ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return objCT;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Only value.ID is used. It shows only if that ID is in the table passed by
                // CALTARIX_Carregar.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors/Destructors

        /// <summary>
        /// Cria uma nova instância não parametrizada do controle.
        /// </summary>
        public CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit()
        {
            // This call is required by the designer.
            InitializeComponent();

            // No procedure name is given because CALTARIX_Carregar runs its own and passes the
            // table in.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(String.Empty, Idiomas.Idioma.CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }


        #endregion

        /// <summary>
        /// Este Método limpa os campos do filtro
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Este método irá carregar o controle com as cClassTrib_IBS_CBS's.
        /// </summary>
        /// <param name="objConexao"></param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, string CST_IBS_CBS = "")
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_cClassTrib_IBS_CBS_searchLookUpEdit_Carregar");

            // An empty CST sends SQL NULL for @cltrib_cstic_id. Any other text is sent as given.
            if (CST_IBS_CBS != String.Empty)
                objSP.Adicionar_Parametro("@cltrib_cstic_id", SqlDbType.VarChar, CST_IBS_CBS, false);
            else 
                objSP.Adicionar_Parametro("@cltrib_cstic_id", SqlDbType.VarChar, DBNull.Value, false);

            // The result is read from the first table of objSP.Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objSP);
            // Columns are added before the table is handed over. The result must have "ID" and
            // "cltrib_nome".
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "ID", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "cltrib_nome", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objSP.Retorno_DataSet.Tables[0]);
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
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Veiculo_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
