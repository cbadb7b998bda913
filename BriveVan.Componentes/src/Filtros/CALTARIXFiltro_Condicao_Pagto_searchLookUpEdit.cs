/*
 * Payment-condition lookup filter built on the same inner _CALTARIXFiltro_searchLookUpEdit, but
 * the load procedure is chosen at load time rather than in the constructor. CALTARIX_Carregar
 * picks one of three stored procedures from eModo, adds the code and name columns, and loads the
 * list. It can then prepend a synthetic custom row whose ID is myID_Cond_Customizada. The selected
 * condition is the editor's EditValue: Condicao_Pagamento wraps it in a clsCondicao_Pagamento with
 * only the ID, and Condicao_Personalizada compares that ID with the custom one. The control's
 * height stays locked to the inner editor's height.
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
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit : UserControl
    {
        public enum eModo
        {
            Todos = 0,
            Apenas_Compra = 1,
            Apenas_Vendas = 2
        }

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
        /// Condicao de Pagamento selecionada
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            // Same order of checks as the other filters: no selection gives null before the
            // design-mode check. Otherwise a fresh object with only ID set is built on each call.
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return null;

                if (DesignTimeHelper.IsInDesignMode(this))
                    return null;
                else
                {

                    return new clsCondicao_Pagamento(GlobalUtil.Sessao.Sessao_Atual) { ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
                }

            }
            set
            {
                if (value == null)
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
            }
        }

        /// <summary>
        /// Indica se a condição de pagamento selecionada é personalizada ou não
        /// </summary>
        [Browsable(false)]
        public bool Condicao_Personalizada
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                    return false;

                // True only when the selected row is the custom one added by CALTARIX_Carregar. A
                // null EditValue gives false.
                return (Condicao_Pagamento.ID == myID_Cond_Customizada);
            }
        }

        /// <summary>
        /// Sentinel ID given to the custom row. Both Condicao_Personalizada and the row inserted in
        /// CALTARIX_Carregar use this field, so changing it changes both.
        /// </summary>
        private string myID_Cond_Customizada = "XXXXXX";

        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit()
        {
            this.InitializeComponent();


            // The procedure is left empty here and is set per mode in CALTARIX_Carregar before
            // loading.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, Idiomas.Idioma.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit_NoSel);

            //Ajuste para que a altura do control  seja a altura do .
            this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
            // Any resize, including one from docking or the designer, has its height reset, so
            // only the width follows the layout. Setting Height here raises Resize again, but that
            // second pass writes the same value.
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
            };
            //*********************************************

            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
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
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, eModo Modo = eModo.Todos, bool bIncluir_Opcao_Personalizada = false)
        {
            switch (Modo) {
                case eModo.Todos:
                    this.myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Todos_searchLookUpEdit_Carregar"; 
                break;
            case eModo.Apenas_Compra:
                this.myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Compras_searchLookUpEdit_Carregar";
                    break;
                case eModo.Apenas_Vendas:
                    this.myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Vendas_searchLookUpEdit_Carregar";
                    break;
                default:
                    this.myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Condicao_Pagto_Todos_searchLookUpEdit_Carregar";
                    break;
            }

            // Columns are added on each load, not in the constructor, and before the inner
            // CALTARIX_Carregar fills the data.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "tall_code", 0);
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "tall_desc", 0);

            // Loads through the procedure chosen above. The insertion below reads the editor's
            // DataSource as a DataTable after this call.
            this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);


            // The custom row is inserted at position 0 so it heads the list. It writes ID,
            // tall_code, tall_desc and Completo, so the loaded table must contain those columns.
            if(bIncluir_Opcao_Personalizada)
            {

                DataRow newR = (this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource as DataTable).NewRow();
                newR["ID"] = myID_Cond_Customizada;
                newR["tall_code"] = "XXXX";
                newR["tall_desc"] = Idiomas.Idioma.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit_Personalizada;
                newR["Completo"] = Idiomas.Idioma.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit_Personalizada;
                (this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource as DataTable).Rows.InsertAt(newR, 0);

            }


        }

        #endregion

        #region Designer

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
