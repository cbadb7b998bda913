/*
 * Buyer lookup filter that hosts one _CALTARIXFiltro_searchLookUpEdit docked to fill the control,
 * and forwards its properties and methods to it. The constructor fixes the load procedure, the
 * no-selection text and the three grid columns, so the host only has to call CALTARIX_Carregar
 * with a connection before the list is filled. The selected buyer travels as the editor's
 * EditValue. The Funcionario property turns that value into a clsFuncionario carrying only the ID,
 * and setting the property writes the ID back.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXPersistencia;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Buyer picker. It wraps _CALTARIXFiltro_searchLookUpEdit, fed by
    /// sp_CALTARIXFiltro_Comprador_searchLookUpEdit_Carregar, and lists code, name and department.
    /// </summary>
    public class CALTARIXFiltro_Comprador_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Inner picker that owns the editor, the data loading and the column set; every public
        /// member of this control delegates to it. It is created in the constructor after
        /// InitializeComponent, so it is still null while InitializeComponent runs.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
        private System.ComponentModel.IContainer components;

        #region Controles 


        /// <summary>
        /// Retorna o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit 
        {
            // Reads through to the inner picker, so it returns whatever editor that control
            // currently holds.
            get 
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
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
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        #endregion

        #region Propriedades 

        /// <summary>
        /// Funcionario selecionada
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility  (DesignerSerializationVisibility.Hidden)]
        public clsFuncionario Funcionario
        {
            // The checks run in order: no selection gives null, then design mode gives null.
            // Otherwise a new object is built on each call, with only ID filled from
            // EditValue.ToString(), so code, name and department are not set on it.
            get 
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                if (DesignTimeHelper.IsInDesignMode(this))
                    return null;
                else {

                    return new clsFuncionario(GlobalUtil.Sessao.Sessao_Atual) { ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString()};
                }

            }
            set 
            {
                // Null clears the selection; otherwise only value.ID is written, and the other
                // fields of the passed object are ignored.
                if(value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;

                


            }
        }

        #endregion
       

        /// <summary>
        /// Construtor
        /// </summary>
        public CALTARIXFiltro_Comprador_searchLookUpEdit() 
        {
            this.InitializeComponent();

            // Procedure name and no-selection text are fixed here. The connection is supplied
            // later through CALTARIX_Carregar.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Comprador_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Funcionario_searchLookUpEdit_NoSel);

            // Column order here is display order. The second argument is the field name returned
            // by the procedure, and the third is passed as 0 for all three columns.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "empl_code", 0);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "empl_desc", 0);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Departamento", "dept_desc", 0);

            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            // Added after Dock is set, so the picker fills the whole user control.
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);

        }


        #region Metodos Publicos 

        /// <summary>
        /// Limpar os valores existentes 
        /// </summary>
        public void CALTARIX_Limpar() 
        {
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carregar o controle 
        /// </summary>
        /// <param name="objConexao">Objeto conexao com banco de dados.</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao) 
        {
            // Must be called before the user can pick a buyer, because the constructor only
            // configures the procedure and columns; this is where the connection reaches the inner
            // picker.
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        #endregion

        #region Designer

        /// <summary>
        /// The child picker belongs to Controls, so it is disposed through base.Dispose; components
        /// covers only container-owned components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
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
