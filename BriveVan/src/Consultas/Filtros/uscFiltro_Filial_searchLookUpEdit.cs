/*
 * Wraps a searchable lookup editor that lists the logged-on user's Filiais and returns the choice
 * as a clsFilial that carries only the selected ID. A null value means no branch is chosen; it
 * shows as [Todas] or as a no-selection prompt, depending on Permitir_Opcao_Todos. Carregar must
 * run before a selection can be shown, since it binds the list and may preselect the current
 * branch. The Todas button and Limpar both reset the selection to null, and Load and Resize keep
 * the control's height equal to the editor's height.
 */
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Filial_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Backing field for Permitir_Opcao_Todos; its initial true matches the designer state of
        /// NullText "[Todas]" and a visible Todas button.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;

        public SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get { return searchLookUpEdit_Filial; }
        }

        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("EVRANO")]
        public bool Permitir_Opcao_Todos
        {
            get { return myPermitir_Opcao_Todos; }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Only the prompt text and the button's visibility change; a branch already
                // selected stays selected.
                if (myPermitir_Opcao_Todos)
                {
                    searchLookUpEdit_Filial.Properties.NullText = "[Todas]";
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    searchLookUpEdit_Filial.Properties.NullText = "[Nenhuma Filial Selecionada]";
                    simpleButton_Todas.Visible = false;
                }
            }
        }


        [Browsable(false)]
        public BriveVan.Objetos.clsFilial Filial
        {
            get
            {
                if (searchLookUpEdit_Filial.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // At design time null is returned even when a value is set, so no clsFilial is
                    // built from Util.Sessao there.
                    if (!this.DesignMode)
                    {
                        BriveVan.Objetos.clsFilial objFilial = new BriveVan.Objetos.clsFilial(Util.Sessao.Sessao_Atual);

                        // EditValue holds the ValueMember (ID) of the chosen row, turned into
                        // text; no other field of the returned object is filled in here.
                        objFilial.ID = searchLookUpEdit_Filial.EditValue.ToString();

                        return objFilial;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Assigning null clears the editor, which then shows its NullText.
                if (value == null)
                    searchLookUpEdit_Filial.EditValue = null;
                else
                    searchLookUpEdit_Filial.EditValue = value.ID;
            }
        }

        #region > Eventos

        public uscFiltro_Filial_searchLookUpEdit()
        {
            InitializeComponent();
        }

        private void uscFiltro_Filial_Load(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Filial.Size.Height);

            // Resize is hooked only after Load, so from here on any attempt to change the height
            // is reverted to the editor's height.
            this.Resize += new EventHandler(uscFiltro_Filial_Resize);
        }

        private void uscFiltro_Filial_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Filial.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            Limpar();
        }

        #endregion
        #region > Metodos
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // DisplayMember, ValueMember and the grid column FieldNames (ID, Fantasia,
            // Razao_Social, CNPJ) must all name members of the items in Util.Logon.Filiais.
            searchLookUpEdit_Filial.Properties.DisplayMember = "Codigo_Fantasia_CNPJ";
            searchLookUpEdit_Filial.Properties.ValueMember = "ID";
            searchLookUpEdit_Filial.Properties.DataSource = Util.Logon.Filiais;
            // With no current branch, the editor keeps its value and enabled state. With one, it
            // is preselected, and the editor and the Todas button are locked unless the user may
            // switch branches.
            if (Util.Logon.Filial_Atual != null)
            {
                searchLookUpEdit_Filial.EditValue = Util.Logon.Filial_Atual.ID;
                searchLookUpEdit_Filial.Enabled = Util.Logon.Usuario_Logado.Pode_Alternar_Filiais;
                this.simpleButton_Todas.Enabled = Util.Logon.Usuario_Logado.Pode_Alternar_Filiais;
            }

            Type type = typeof(PopupBaseEdit);
            // Calls PopupBaseEdit's non-public GetPopupForm on the editor through reflection, and
            // the returned object is not kept. If no such method is found, GetMethod returns null
            // and the Invoke call throws.
            object result = type.GetMethod("GetPopupForm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(searchLookUpEdit_Filial, null);
        }

        public void Limpar()
        {
            searchLookUpEdit_Filial.EditValue = null;
        }
        #endregion
    }
}
