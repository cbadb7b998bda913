using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Controle filtro de busca serchlookup de conta contabil.
    /// A procedure utilizada neste filtro é: sp_CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_Carregar
    /// </summary>
    public class CALTARIXFiltro_Conta_Contabil_searchLookUpEdit : UserControl
    {
        // Objeto interno de busca
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        /// <summary>
        /// Designer container; InitializeComponent adds nothing to it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        /// <summary>Controle de comboBox do atmos para o padrão do formulario</summary>
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                // Exposes the inner DevExpress editor so callers can use it directly;
                // Conta_Contabil reads and writes its EditValue.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }
        
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        /// <summary>Permitir que a opção todos seja visivel na lista</summary>
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                // The value lives on the inner object; [DefaultValue(true)] only tells the
                // designer when to omit serialization and does not set the value.
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, because building the value needs the
        /// run-time session.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        /// <summary>Conta Contabil selecionado - Do tipo Objetos.clsConta_Contabil</summary>
        public clsConta_Contabil Conta_Contabil
        {
            get
            {
                // When nothing is selected the getter returns null rather than an empty object.
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // Building a clsConta_Contabil uses the global current session, so at design
                    // time the getter returns null instead.
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        clsConta_Contabil Conta_Contabil_Retornar = new clsConta_Contabil(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                        // The new object carries only the ID, taken from EditValue as text (an
                        // EditValue of 42 gives ID "42"); no other field is set here.
                        Conta_Contabil_Retornar.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return Conta_Contabil_Retornar;
                    }
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                }
                else
                {
                    // Only the ID is written; the setter keeps no reference to the object passed
                    // in.
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
                }
            }
        }

        /// <summary>Construtor para a inicialização padrão</summary>
        public CALTARIXFiltro_Conta_Contabil_searchLookUpEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The procedure name and the localized no-selection text are fixed here, before the
            // columns are added and the control is docked.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_Carregar",
                                            Idioma.CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_NoSel);

            // Each call pairs a caption with a column name from the procedure's result set.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Natureza", "plcnt_descricao");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Classificação", "plcta_classificacao_aglutinada");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código Reduzido", "plcta_codigo_reduzido");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "plcta_nome");

            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            // The inner object becomes the only child control and fills this control.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
        }

        /// <summary>Limpar o componente, reconfigura-lo</summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>Carregar, será carregado com a procedure sp_CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_Carregar</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // Delegates to the inner object, which uses the procedure name given in the
            // constructor.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes child controls, including the inner filter object.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup of scaling, margin, name and default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Conta_Contabil_searchLookUpEdit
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
