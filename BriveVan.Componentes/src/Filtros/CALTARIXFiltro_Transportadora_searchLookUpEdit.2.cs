using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Global;
using static BriveVan.Componentes.Extensoes.ExtSearchLookUpEdit;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Carrier filter. Every member delegates to the inner search control built in the constructor.
    /// </summary>
    public class CALTARIXFiltro_Transportadora_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created after InitializeComponent. Members that use it fail if they run before the
        /// constructor finishes.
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
                // No local copy is kept, so the value always reflects the inner control.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Retorna uma transportadora no formato Objeto (Caso esteja selecionada).
        /// PS:  Você pode carregar este controle a partir do código utilizando o método CALTARIX_Carregar). Neste caso, passe uma classe do
        /// tipo clsTransportadora para o setter.
        /// </summary>
        [Browsable(false)]
        public Objetos.clsTransportadora Transportadora
        {
            get
            {
                // No selection returns null. Design mode also returns null.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        // A new object is built on every read and only its ID is set. Other fields
                        // must be loaded by the caller.
                        Objetos.clsTransportadora objCT = new Objetos.clsTransportadora(Global.GlobalUtil.Sessao.Sessao_Atual);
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
                // Only value.ID is used. It shows only if that ID is in the data already loaded.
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
        public CALTARIXFiltro_Transportadora_searchLookUpEdit()
        {
            // This call is required by the designer.
            InitializeComponent();

            // The inner control gets the procedure name and the no-selection text. The result must
            // have carr_code, carr_alia, carr_stat and carr_city for these columns.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Transportadora_searchLookUpEdit_Carregar", BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Transportadora_searchLookUpEdit_NoSel);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "carr_code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Fantasia", "carr_alia", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("UF", "carr_stat", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Cidade", "carr_city", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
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
        /// Este método irá carregar o controle com as Transportadora.
        /// </summary>
        /// <param name="objConexao"></param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Runs the procedure named in the constructor with the given connection.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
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
