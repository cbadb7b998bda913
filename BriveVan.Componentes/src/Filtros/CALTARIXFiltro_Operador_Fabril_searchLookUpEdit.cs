using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Filtro padronizado de Operador de chão de fábrica.
    /// </summary>
    public class CALTARIXFiltro_Operador_Fabril_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filtro padronizado de Operador de chão de fábrica.
        /// </summary>
        public CALTARIXFiltro_Operador_Fabril_searchLookUpEdit()
        {
            // InitializeComponent runs before the inner filter exists, so the designer size is
            // applied first and then replaced by the height rule below.
            InitializeComponent();

            // The inner control gets the load procedure and the no-selection text; CALTARIX_Carregar
            // and CALTARIX_Limpar below only delegate to it.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Operador_Fabril_searchLookUpEdit_Carregar",
                                                                       Idiomas.Idioma.CALTARIXFiltro_Operador_Fabril_searchLookUpEdit_NoSel);
            // These field names must match columns returned by
            // sp_CALTARIXFiltro_Operador_Fabril_searchLookUpEdit_Carregar.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "empl_code");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "tcpr_alia");

            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;

            // The inner filter is added before its editor's height is read. The height is then
            // applied again on each resize, so only the width can change.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
            this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
            this.Resize += (s, e) => { this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height; };
        }


        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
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
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }


        /// <summary>
        /// Funcionario
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Objetos.clsFuncionario Funcionario
        {
            // Returns null when EditValue is null, and also in design mode, so the designer never
            // reads the session.
            get
            {
                //Verifica se não foi selecionado nada
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                // The ID is EditValue's text, so a value of 12 becomes "12". Nothing but the ID is
                // assigned here.
                if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    return new Objetos.clsFuncionario(Global.GlobalUtil.Sessao.Sessao_Atual) { ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };


                return null;
            }
            set
            {
                // A null Funcionario clears the editor, after which the getter returns null.
                // Otherwise value.ID is written directly as EditValue.
                if (value == null)
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Limpar seleção
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }
        
        /// <summary>
        /// Carregar lista
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The procedure and columns were fixed in the constructor, so this call only supplies
            // the connection.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes child controls, the inner filter among them.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Operador_Fabril_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
