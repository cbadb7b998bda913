/*
 * Wraps a DevExpress SearchLookUpEdit and a "Todas" button into a product-group filter whose
 * height always follows the inner editor. CALTARIX_Carregar runs a stored procedure and binds its
 * first table as the editor's data source, keyed by "ID". Every change of the editor's value runs
 * a handler that copies the selected row's Classificacao and Caminho into the control's own
 * properties. Grupo_Produto_ID and Grupo_Produto read and write that same EditValue, using
 * Int32.MinValue or null for "nothing selected".
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Grupo_Produto_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        #region Construtor

        public CALTARIXFiltro_Grupo_Produto_searchLookUpEdit()
        {
            InitializeComponent();

            //Caso haja alguma alteração no controle do pai, ajusta os filhos.
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            // Each resize puts the height back to the inner editor's height, so a parent or dock
            // setting can change only the width.
            this.Resize += (s, e) => this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);            

            // Clearing EditValue raises EditValueChanged, which takes the null branch below and
            // empties Classificacao and Caminho.
            simpleButton_Todas.Click += (s, e) =>
            {
                searchLookUpEdit_Filtro.EditValue = null;
            };

            //Desvia o evento de EditValueChanged do conreoel interno para categorizar a classe e caminho selecionados
            searchLookUpEdit_Filtro.EditValueChanged += (s, e) =>
            {
                DevExpress.XtraEditors.SearchLookUpEdit pSearchLook = s as DevExpress.XtraEditors.SearchLookUpEdit;

                // A null value means no group is selected, so both derived properties are reset to
                // empty strings.
                if (pSearchLook.EditValue == null)
                {
                    Classificacao = string.Empty;
                    Caminho = string.Empty;
                }
                else
                {
                    // If the value matches no loaded row, GetSelectedDataRow gives no DataRowView
                    // and both properties keep what they held before.
                    DataRowView driGrupo = pSearchLook.GetSelectedDataRow() as DataRowView;
                    if (driGrupo != null)
                    {
                        // These column names must exist in the table bound in CALTARIX_Carregar,
                        // or the indexer throws.
                        Classificacao = driGrupo["Classificacao"].ToString();
                        Caminho = driGrupo["Caminho"].ToString();
                    }
                }
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();

            // Replaces the designer's "[Todas]" text with the resource text chosen by the default
            // of myPermitir_Opcao_Todos, which is true.
            Ajustar_NullText();
        }

        #endregion

        #region Atributos

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get { return this.searchLookUpEdit_Filtro; } }

        /// <summary>
        /// Backing field for CALTARIX_Permitir_Opcao_Todos; its initial true matches the
        /// DefaultValue attribute, so the designer does not serialize the default.
        /// </summary>
        bool myPermitir_Opcao_Todos = true;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set
            {
                myPermitir_Opcao_Todos = value;
                // Both branches refresh NullText from the new flag; only the visibility of the
                // "Todas" button differs.
                if (myPermitir_Opcao_Todos)
                {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = false;
                }
            }
        }

        [Browsable(false)]
        public int Grupo_Produto_ID
        {
            get
            {
                // Int32.MinValue is the "no selection" value shared by the getter and the setter.
                if (searchLookUpEdit_Filtro.EditValue == null) return Int32.MinValue;

                // At design time no data is bound, so the getter returns the sentinel instead of
                // converting EditValue.
                if (!DesignTimeHelper.IsInDesignMode(this))
                    return Convert.ToInt32(searchLookUpEdit_Filtro.EditValue);
                else
                    return Int32.MinValue;
            }
            set
            {
                // Writing Int32.MinValue clears the editor, so reading the property back after
                // that returns Int32.MinValue again.
                if (value == Int32.MinValue)
                    searchLookUpEdit_Filtro.EditValue = null;
                else
                    searchLookUpEdit_Filtro.EditValue = value;
            }
        }

        public clsGrupo_Produto Grupo_Produto
        {
            get
            {
                // Each read builds a new object from the current ID and the Classificacao cached
                // by the EditValueChanged handler; changing the returned object does not change
                // the control.
                if (Grupo_Produto_ID == Int32.MinValue)
                    return null;
                else
                    return new clsGrupo_Produto(null) { ID = Grupo_Produto_ID, Classificacao = Classificacao };
            }
            set
            { 
                // Only value.ID is used; the other fields of the object passed in are ignored.
                if (value == null)
                    searchLookUpEdit_Filtro.EditValue = null;
                else
                    searchLookUpEdit_Filtro.EditValue = value.ID;

            }
        }

        public string Caminho { get; set; } = string.Empty;
        public string Classificacao { get; set; } = string.Empty;

        #endregion

        #region Métodos

        /// <summary>
        /// Ajusta o Texto de null para selecionado, dependendo da propriedade que diz de o controle permitir o selecionamento de todos ou não.
        /// </summary>
        private void Ajustar_NullText()
        {
            // The text shown for a null value depends on whether an empty selection means "all" or
            // "none selected".
            if (myPermitir_Opcao_Todos)
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Grupo_Produto_searchLookUpEdit_NoSel;

        }

        /// <summary>
        /// Limpa o filtro.
        /// Equivalente a chamar simpleButton_Todas.PerformClick();
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // Same effect as the "Todas" button: EditValueChanged runs and clears Classificacao
            // and Caminho.
            this.searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Carrega o filtro com suas informações básicas.
        /// </summary>
        /// <param name="objConexao"></param>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            //Fonte de Dados do Grupo de Produtos
            CALTARIX.Stored_Procedure spConsulta = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Grupo_Produto_searchLookUpEdit_Carregar");
            // Fills spConsulta.Retorno_DataSet, whose first table becomes the data source below.
            objConexao.Carregar_Stored_Procedure(spConsulta, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Removes every popup column, including the designer's Código and Nome columns, before
            // adding Classificação and Caminho.
            searchLookUpEdit_Filtro.Properties.View.Columns.Clear();
            searchLookUpEdit_Filtro.CALTARIX_Adicionar_Coluna("Classificação", "Classificacao", 150, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.FormatType.None, "");
            searchLookUpEdit_Filtro.CALTARIX_Adicionar_Coluna("Caminho", "Caminho", 0, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.FormatType.None, "");

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // The loaded table must have "Completo" and "ID" columns: the first is shown in the
            // editor and the second becomes EditValue, which Grupo_Produto_ID converts to int.
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            Ajustar_NullText();

            searchLookUpEdit_Filtro.Properties.DataSource = spConsulta.Retorno_DataSet.Tables[0];
        }
        #endregion


    }
}
