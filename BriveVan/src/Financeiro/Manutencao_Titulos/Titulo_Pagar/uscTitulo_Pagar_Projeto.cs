/*
 * Copies a payable title's project ID into a project filter and back, which is read-only unless
 * the title is editable.
 */
using CALTARIX.Extensions;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    public partial class uscTitulo_Pagar_Projeto : XtraUserControl
    {
        public uscTitulo_Pagar_Projeto(bool bEditavel)
        {
            InitializeComponent();
            this.caltarixFiltro_Projeto.CALTARIX_ReadOnly = !bEditavel;
        }

        public void Carregar(clsTitulo_Pagar titulo)
        {
            // A Projeto_ID that passes IsNullOrWhiteSpace clears the filter. Otherwise the filter
            // gets a new project that carries only that ID.
            if (titulo.Projeto_ID.IsNullOrWhiteSpace()) this.caltarixFiltro_Projeto.CALTARIX_Projeto = null;
            else this.caltarixFiltro_Projeto.CALTARIX_Projeto = new clsProjeto(null) { ID = titulo.Projeto_ID };
        }
        public void Salvar(clsTitulo_Pagar titulo)
        {
            // Writes a new project with only the selected ID, or null when none is selected.
            titulo.Projeto = this.caltarixFiltro_Projeto.CALTARIX_Projeto == null ? null : new clsProjeto(null) { ID = caltarixFiltro_Projeto.CALTARIX_Projeto.ID };
        }
    }
}
