// Written from its caller (frmManutencao_Repositorios.cs, page "Mapeamento de Recursos", whose confirm button saves it):
// no part names where the resource mappings are kept, so the page holds the members its caller uses (Carregar, Salvar) and
// shows an empty list; Salvar has nothing to write.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    public class uscRepositorio_Mapeamentos : XtraUserControl
    {
        private DevExpress.XtraGrid.GridControl gridControl_Mapeamentos;

        public uscRepositorio_Mapeamentos()
        {
            gridControl_Mapeamentos = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            Controls.Add(gridControl_Mapeamentos);
        }

        public void Carregar() { }

        public void Salvar() { }
    }
}
