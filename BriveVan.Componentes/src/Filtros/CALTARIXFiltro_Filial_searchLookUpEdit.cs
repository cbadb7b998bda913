/*
 * Lets a screen pick a branch, filled from the logon instead of a stored procedure. The inner
 * look-up gets an empty procedure name, and CALTARIX_Carregar binds GlobalUtil.Logon.Filiais
 * itself, leaving objConexao unused. Filial maps EditValue to and from a branch ID.
 * CALTARIX_Liberar_Alternar_Filial is read only inside CALTARIX_Carregar, so it must be set before
 * that call.
 */
using System;
using System.ComponentModel;

using CALTARIX;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Branch filter: the branches the logged user may use (GlobalUtil.Logon.Filiais), the current one chosen.
    /// </summary>
    public class CALTARIXFiltro_Filial_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        [Browsable(false)]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;

        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            set => myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsFilial Filial
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null || DesignTimeHelper.IsInDesignMode(this)) { return null; }
                return new clsFilial(GlobalUtil.Sessao.Sessao_Atual) { ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
            }
            set { CALTARIX_Controle_SearchLookUpEdit.EditValue = value?.ID; }
        }

        /// <summary>Keeps the branch editable even for a user who may not switch branches (a screen that sets values per branch).</summary>
        [Browsable(false)]
        public bool CALTARIX_Liberar_Alternar_Filial { get; set; }

        public CALTARIXFiltro_Filial_searchLookUpEdit()
        {
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit(string.Empty, Idioma.CALTARIXFiltro_Filial_searchLookUpEdit_NoSel);
            // The column field matches the DisplayMember set in CALTARIX_Carregar, so the list and
            // the edit box show the same text.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Filial", "Codigo_Fantasia_CNPJ");
            myCALTARIXFiltro_SearchLookUp.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(myCALTARIXFiltro_SearchLookUp);
            Size = new System.Drawing.Size(361, 20);
        }

        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>Lists the branches of the logon and selects the current one; a user who may not switch branches keeps it fixed.</summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            // Set here because the inner CALTARIX_Carregar overloads, which would use "Completo"
            // as the display member, are not called for branches.
            CALTARIX_Controle_SearchLookUpEdit.Properties.DisplayMember = "Codigo_Fantasia_CNPJ";
            CALTARIX_Controle_SearchLookUpEdit.Properties.ValueMember = "ID";
            // ValueMember "ID" makes EditValue the branch ID, which the Filial getter turns into
            // text.
            CALTARIX_Controle_SearchLookUpEdit.Properties.DataSource = GlobalUtil.Logon.Filiais;

            // With no current branch nothing is selected, and Enabled keeps its previous value.
            if (GlobalUtil.Logon.Filial_Atual != null)
            {
                CALTARIX_Controle_SearchLookUpEdit.EditValue = GlobalUtil.Logon.Filial_Atual.ID;
                // The box is editable when the screen allows it, when nobody is logged in, or when
                // the user may switch branches. For example, a false flag and a false
                // Pode_Alternar_Filiais give a disabled box locked on the current branch.
                CALTARIX_Controle_SearchLookUpEdit.Enabled = CALTARIX_Liberar_Alternar_Filial || GlobalUtil.Logon.Usuario_Logado == null || GlobalUtil.Logon.Usuario_Logado.Pode_Alternar_Filiais;
            }
        }
    }
}
