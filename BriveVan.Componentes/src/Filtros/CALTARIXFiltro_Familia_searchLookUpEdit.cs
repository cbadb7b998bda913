/*
 * A family picker: a SearchLookUpEdit filled from a stored procedure, with a "Todas" button docked
 * at its right that clears the selection. CALTARIX_Carregar queries by level, shows the "Completo"
 * column and keeps "ID" as the edit value, which Familia_Pkey exposes as a string. Each change of
 * selection copies the row's "Nome" into Descricao. The shared flag myPermitir_Opcao_Todos decides
 * both the button's visibility and the text shown when nothing is chosen.
 */
using BriveVan.Componentes.Idiomas;
using CALTARIX.Extensions;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_Familia_searchLookUpEdit : UserControl
    {
        public CALTARIXFiltro_Familia_searchLookUpEdit()
        {
            InitializeComponent();

            // Faz com que a ALtura do controle e botão seja a mesma do searchLookupedit
            Size = new Size(Size.Width, searchLookUpEdit_Filtro.Size.Height);
            // Any later resize snaps the height back to the editor's, so the right-docked button,
            // which fills the control's full height, stays level with the editor.
            Resize += _0_UserControl_Resize;
            simpleButton_Todas.Click += simpleButton_Todas_Click;

            // Eventos
            searchLookUpEdit_Filtro.EditValueChanged += searchLookUpEdit_Filtro_EditValueChanged;

            // Dá a aparência pŕadrão para o controle
            BriveVan.Componentes.Extensoes.ExtSearchLookUpEdit.CALTARIX_Ajustar_UI(searchLookUpEdit_Filtro);
            // Replaces the designer's "[Todas]" with the resource text that matches the flag's
            // initial value of true.
            Ajustar_NullText();
        }

        #region Propriedades

        /// <summary>
        /// Starts true to match the DefaultValue(true) on CALTARIX_Permitir_Opcao_Todos.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        public void CALTARIX_Limpar()
        {
            // Null is the "nothing selected" state: the editor shows NullText and Familia_Pkey
            // returns an empty string.
            searchLookUpEdit_Filtro.EditValue = null;
        }
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, eNivel nivel)
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_CALTARIXFiltro_Familia_searchLookUpEdit_Carregar");

            // eNivel is zero-based but @Nivel is one-based: Nivel_1 (0) sends 1 and Nivel_3 (2)
            // sends 3. Any other value cast to eNivel also sends 3.
            switch (nivel)
            {
                case eNivel.Nivel_1:
                    objStored.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 1, false);
                    break;
                case eNivel.Nivel_2:
                    objStored.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 2, false);
                    break;
                case eNivel.Nivel_3:
                    objStored.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 3, false);
                    break;
                default:
                    objStored.Adicionar_Parametro("@Nivel", System.Data.SqlDbType.TinyInt, 3, false);
                    break;
            }

            // Read at load time, so CALTARIX_Incluir_Descartaveis must be set before this call to
            // take effect.
            objStored.Adicionar_Parametro("@Incluir_Descartaveis", System.Data.SqlDbType.Bit, CALTARIX_Incluir_Descartaveis, false);

            objConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dados);

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // The editor shows "Completo" while EditValue holds "ID", so the result needs both
            // columns, plus "Codigo" and "Nome" for the grid and for Descricao.
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            Ajustar_NullText();
            searchLookUpEdit_Filtro.Properties.DataSource = objStored.Retorno_DataSet.Tables[0];
        }

        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Filtro;
            }
        }

        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                // The field is stored first because Ajustar_NullText reads the field, not the
                // value argument.
                myPermitir_Opcao_Todos = value;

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
        public string Familia_Pkey
        {
            get
            {
                // A null selection gives an empty string, never null. Design mode also gives an
                // empty string.
                if (searchLookUpEdit_Filtro.EditValue == null) return string.Empty;
              
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                    return searchLookUpEdit_Filtro.EditValue.ToString();
                else
                    return string.Empty;
            }
            set
            {
                // Blank input clears the selection. Any other string becomes the EditValue and is
                // shown only if it matches an "ID" in the loaded list.
                if (value.IsNullOrWhiteSpace())
                {
                    searchLookUpEdit_Filtro.EditValue = null;
                    return;
                }

                searchLookUpEdit_Filtro.EditValue = value;
            }
        }
        /// <summary>
        /// Only the EditValueChanged handler writes this. It holds the selected row's "Nome", or an
        /// empty string after a clear.
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CALTARIX_Incluir_Descartaveis { get; set; } = false;
        #endregion
        #region Métodos Privados

        private void Ajustar_NullText()
        {
            // True uses the shared CALTARIX resource label, and false uses this control's own
            // Idioma text.
            if (myPermitir_Opcao_Todos)
            {
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            }
            else
            {
                searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Familia_searchLookUpEdit_NoSel;
            }
        }
        #endregion

        #region Eventos

        private void _0_UserControl_Resize(object sender, EventArgs e)
        {
            Size = new Size(Size.Width, searchLookUpEdit_Filtro.Size.Height);
        }

        private void searchLookUpEdit_Filtro_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.SearchLookUpEdit objControle = sender as DevExpress.XtraEditors.SearchLookUpEdit;
            if (objControle.EditValue == null)
            {
                Descricao = string.Empty;
                return;
            }

            // If the selection is not a DataRowView, Descricao keeps its previous text.
            DataRowView objView = objControle.GetSelectedDataRow() as DataRowView;
            if (objView != null)
            {
                this.Descricao = objView["Nome"].ToString();
            }
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            // Same effect as CALTARIX_Limpar. The change raises EditValueChanged, which empties
            // Descricao.
            searchLookUpEdit_Filtro.EditValue = null;
        }

        #endregion

        public enum eNivel
        {
            Nivel_1 = 0,
            Nivel_2 = 1,
            Nivel_3 = 2
        }
    }
}
