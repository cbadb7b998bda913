/*
 * A filter for a level-3 product family. A search lookup editor with an auto-filter row lists
 * every family returned by a stored procedure. It shows the full family text and keeps fal3_pkey
 * as its value. Familia_Nivel_3 turns the selected key into an object with only its ID set, and
 * its setter selects by ID. Permitir_Opcao_Todos switches between showing a "Todas" button with
 * "[Todas]" as the empty text and hiding the button with blank empty text. Limpar and the button
 * clear the selection. The control's height is locked to the editor's from Load onward.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using System.ComponentModel;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Familia_N3_searchLookUpEdit : UserControl
    {

        /// <summary>
        /// Hidden from the designer's property grid. It lets callers set editor properties
        /// directly.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Familia;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                // When true, an empty selection reads as "all families". When false, the null text
                // is blank and the button that clears the selection is hidden.
                if (myPermitir_Opcao_Todos)
                {
                    this.searchLookUpEdit_Familia.Properties.NullText = "[Todas]";
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Familia.Properties.NullText = string.Empty;
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Starts as true, which matches the DefaultValue attribute and the designer's "[Todas]"
        /// null text.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

         [System.ComponentModel.Browsable(false)]
        public BriveVan.Objetos.clsFamilia_Nivel_3 Familia_Nivel_3
        {
            get
            {
                // A null edit value means no family is chosen.
                if (searchLookUpEdit_Familia.EditValue == null)
                    return null;
                else
                {
                    if (!this.DesignMode)
                    {
                        // Only ID is set, taken from fal3_pkey, and no database read is made.
                        BriveVan.Objetos.clsFamilia_Nivel_3 objReturn = new BriveVan.Objetos.clsFamilia_Nivel_3(Util.Sessao.Sessao_Atual);
                        objReturn.ID = searchLookUpEdit_Familia.EditValue.ToString();
                        return objReturn;
                    }
                    else
                        return null;
                }
            }
            set
            {
                // Setting null clears the selection. Otherwise the ID is matched against
                // fal3_pkey.
                if (value == null)
                    searchLookUpEdit_Familia.EditValue = null;
                else
                    searchLookUpEdit_Familia.EditValue = value.ID;
            }
        }

        public uscFiltro_Familia_N3_searchLookUpEdit()
        {
            InitializeComponent();
        }

        private void uscFiltro_Filial_Load(object sender, EventArgs e)
        {
            // The designer size is 75 pixels high. The height shrinks to the editor's and then
            // stays locked to it through the Resize handler attached here.
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Familia.Size.Height);
            this.Resize += new EventHandler(uscFiltro_Filial_Resize);
        }

        private void uscFiltro_Filial_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Familia.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            this.Limpar();
        }

        public void Carregar(ConexaoSqlClient objConexao)
        {
            // The procedure's result is requested as a DataSet, and the first table is bound as
            // the list.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_uscFiltro_Familia_N3_searchLookUpEdit");

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The popup widens to fit the content of its columns.
            this.searchLookUpEdit_Familia.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Familia.Properties.DisplayMember = "Familia_Completa";
            this.searchLookUpEdit_Familia.Properties.ValueMember = "fal3_pkey";
            this.searchLookUpEdit_Familia.Properties.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        public void Limpar()
        {
            // Also run by the Todas button.
            this.searchLookUpEdit_Familia.EditValue = null;
        }
    }
}
