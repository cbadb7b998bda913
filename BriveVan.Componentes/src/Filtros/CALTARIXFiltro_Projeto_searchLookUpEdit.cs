/*
 * Project filter. The constructor builds the inner lookup from a stored procedure name and a
 * no-selection caption, declares four columns and docks it to fill this control. The lookup has no
 * rows until CALTARIX_Carregar is given a connection. The selection lives in the inner editor's
 * EditValue: the Projeto getter turns a non-null value into a clsProjeto holding only its ID text,
 * and the setter writes back only value.ID.
 */
using CALTARIX;
using CALTARIX.Exceptions.Std;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Project filter. Every member forwards to the inner _CALTARIXFiltro_searchLookUpEdit, which
    /// is created in the constructor, so none of them can be used before it exists.
    /// </summary>
    public class CALTARIXFiltro_Projeto_searchLookUpEdit : UserControl
    {

        #region Membros da Classe

        /// <summary>
        /// Added to Controls in the constructor, so it is disposed along with this control's child
        /// controls.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        /// <summary>
        /// InitializeComponent never creates this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Propriedades

        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
        }

        /// <summary>
        /// Indica se o controle permitirá a opção [Todos] na seleção ou não.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos {
            get { return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos; }
            set { myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value; }
        }

        /// <summary>
        /// Retorna a Projeto selecionada no controle.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BriveVan.Objetos.clsProjeto Projeto {
            // Returns null when nothing is selected, and also in design mode, where no session
            // object is built. Only the ID is filled in: an EditValue of 17 yields ID "17", and no
            // other project data is loaded here.
            get {
                clsProjeto retorno = null;
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null){
                    retorno = null;
                } else if (!DesignTimeHelper.IsInDesignMode(this)){
                    retorno = new clsProjeto(GlobalUtil.Sessao.Sessao_Atual) {
                        ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString()
                    };
                }
                return retorno;
            }
            // Assigning null clears the selection; otherwise only the project's ID is passed on as
            // the edit value.
            set {
                if (value == null) {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                } else {
                    myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
                }
            }
        }

        #endregion

        #region Construtor

        public CALTARIXFiltro_Projeto_searchLookUpEdit() {
            InitializeComponent();

            // Only the stored procedure name and the no-selection caption are handed over here; no
            // data is read until CALTARIX_Carregar runs.
            this.myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Projeto_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Projeto_searchLookUpEdit_NoSel);
            //         NomeDaColuna, NomeDaPropriedadeDataSource
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("ID", "proj_pkey");
            // Each call pairs a visible caption with a field name, and that field name must exist
            // in the table the procedure returns for the column to show data.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Início", "Inicio");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "proj_nome");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Cliente", "Cliente");

            // Only the height is forced to the inner control's height; the width stays as the
            // container sets it.
            this.Resize += (s, e) => {
                this.Size = new System.Drawing.Size(this.Size.Width, myCALTARIXFiltro_SearchLookUp.Size.Height);
            };
            // Fill docking, together with the Resize handler, keeps the inner control covering the
            // whole client area.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;            
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);

        }

        #endregion

        #region Funcoes

        ///<summary>Limpa a seleção</summary>
        public void CALTARIX_Limpar() {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carrega os projetos cadastrados.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao) {
            // The list has no rows before this call; the connection is passed through to the inner
            // control as given.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }


        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Projeto_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }

        #endregion

    }

}
