using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Procura produtos cadastrados para serem usados como referência dentro de uma grade.
    /// </summary>
    public class CALTARIXFiltro_Produto_Pai_Grade_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// This inner control loads the rows and builds the columns. This wrapper only converts its
        /// EditValue to and from a clsProduto.
        /// </summary>
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        /// <summary>
        /// Não esperado uso desse método, pois esse UserControl possui o componente nativo SearchLookUpEdit carregado com recursos indispensáveis de acordo com a necessidade do módulo.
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
        [CategoryAttribute("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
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
        /// Exibe o objeto da seleção.
        /// </summary>
        [Browsable(false)]
        public BriveVan.Objetos.clsProduto Produto
        {
            get
            {
                // An empty EditValue means no selection, so null is returned rather than a product
                // with no key.
                if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null) { return null; }
                else
                {
                    // The designer has no live session, so outside design mode only; in the
                    // designer a selected value still yields null.
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        BriveVan.Objetos.clsProduto myItem = new BriveVan.Objetos.clsProduto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                        // Only Pkey is filled in from the selection; other fields keep whatever
                        // the constructor gives them.
                        myItem.Pkey = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return myItem;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // The selection is keyed by Pkey, so a product passed here must be among the rows
                // loaded by CALTARIX_Carregar to appear selected.
                if (value == null) myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                else myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.Pkey;
            }
        }

        private System.ComponentModel.IContainer components = null;

        #region CICLO DE VIDA

        /// <summary>
        /// Procura produtos cadastrados para serem usados como referência dentro de uma grade.
        /// </summary>
        public CALTARIXFiltro_Produto_Pai_Grade_searchLookUpEdit()
        {
            InitializeComponent();

            // The stored procedure name must exist in the database that CALTARIX_Carregar connects
            // to; the second argument is a language resource.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Produto_Pai_Grade_searchLookUpEdit_Carregar", BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_Produto_searchLookUpEdit_NoSel);
            
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "prod_bar__code", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Descrição", "prod_desc", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("UN", "prod_un", 50, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.FormatType.None, "");

            // Columns are configured before the inner control is added. Fill makes it follow this
            // control's size.
            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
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
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Grupo_Tipo_Movimento_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Desmarca o item selecionado.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>
        /// Carrega as opções que podem ser exibidas pelo controle.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Must run before any selection can be shown, since the inner control only has rows
            // after loading.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        #endregion
    }
}
