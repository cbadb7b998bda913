/*
 * Lists the folders of one D4Sign vault in a search lookup and lets the user pick one, or none
 * through the [Todas] button. The constructor matches this control's height to the lookup, wires
 * the button to clear the value and sets the null text; CALTARIX_Carregar must run before any
 * folder can be picked, as it fetches the list and binds it with ID as the value. CALTARIX_Pasta
 * then rebuilds a folder from that ID.
 */
using CALTARIX;
using CALTARIX.Winforms.Extensoes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public partial class CALTARIXFiltro_D4Sign_Pastas_searchLookUpEdit : UserControl
    {
        public CALTARIXFiltro_D4Sign_Pastas_searchLookUpEdit()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            // Keeps the height tied to the lookup, which the designer docks to the top.
            this.Resize += (s,e) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Filtro.Size.Height);
            };
            // Choosing [Todas] means clearing the value: an empty selection shows the null text
            // and CALTARIX_Pasta returns null.
            this.simpleButton_Todas.Click += (s, e) =>
            {
                this.searchLookUpEdit_Filtro.EditValue = null;
            };
            this.searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // Replaces the designer's fixed NullText so an empty selection reads as all or as no
            // selection, per CALTARIX_Permitir_Opcao_Todos.
            Ajustar_NullText();
        }

        /// <summary>
        /// Called from the constructor, from CALTARIX_Carregar and from the
        /// CALTARIX_Permitir_Opcao_Todos setter, so the null text follows the current flag, which
        /// starts as true.
        /// </summary>
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else
                searchLookUpEdit_Filtro.Properties.NullText = BriveVan.Componentes.Idiomas.Idioma.CALTARIXFiltro_D4Sign_Cofres_searchLookUpEdit_NoSel;
        }


        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        public void CALTARIX_Carregar(CALTARIX.D4Sign.clsCofre cofre)
        {
            CALTARIX.D4Sign.clsD4Sign d4Sign = new D4Sign.clsD4Sign(
                GlobalUtil.D4Sign.URL_Base,
                GlobalUtil.D4Sign.TokenAPI,
                GlobalUtil.D4Sign.CryptKey);

            List<D4Sign.clsPasta> listaPastas;
            // Pegar_Pastas reports failure by returning an Exception rather than throwing; on
            // failure the list is unbound below and no error reaches the caller.
            Exception e = d4Sign.Pegar_Pastas(cofre, out listaPastas);
            this.searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // ValueMember must stay ID, since CALTARIX_Pasta rebuilds the folder from EditValue as that
            // ID.
            this.searchLookUpEdit_Filtro.Properties.DisplayMember = "Nome";
            this.searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            Ajustar_NullText();
            if (e == null) this.searchLookUpEdit_Filtro.Properties.DataSource = listaPastas;
            else this.searchLookUpEdit_Filtro.Properties.DataSource = null;
        }
    }
}
