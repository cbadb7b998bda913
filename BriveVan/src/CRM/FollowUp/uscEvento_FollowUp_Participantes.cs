/*
 * Keeps the follow-up participants in a list that is bound to a read-only grid, with Adicionar and
 * Remover buttons above it. The owning form sets Evento and calls CALTARIX_Carregar, which copies
 * the event's participants into a new list, so adding and removing here leave Evento.Participantes
 * unchanged until the caller reads Participantes back. Adicionar opens the employee search and
 * appends each picked employee that is not yet listed, while Remover deletes the focused row. The
 * grid and this control share one list instance, so every in-place change is followed by
 * RefreshDataSource to redraw it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.CRM.FollowUp
{
    /// <summary>
    /// Participants tab of the follow-up event (uscEvento_FollowUp): the employees taking part, shown from
    /// the event and edited here; the forms save Participantes with the event. Employees are picked
    /// through the employee search ordered by the ones most used as follow-up participants.
    /// </summary>
    public class uscEvento_FollowUp_Participantes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This list is the grid's data source. It is changed in place by the buttons and replaced
        /// only through the Participantes setter.
        /// </summary>
        private List<clsEvento_FollowUp.EventoParticipantes> myParticipantes = new List<clsEvento_FollowUp.EventoParticipantes>();
        private DevExpress.XtraGrid.GridControl gridControl_Participantes = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Participantes" };
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Participantes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton { Text = "Adicionar", Dock = DockStyle.Left };
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton { Text = "Remover", Dock = DockStyle.Left };

        public clsEvento_FollowUp Evento { get; set; }

        public List<clsEvento_FollowUp.EventoParticipantes> Participantes
        {
            get => myParticipantes;
            set
            {
                // A null value becomes an empty list, so the add and remove handlers always have a
                // list to work on. CALTARIX_Carregar relies on this when Evento is null.
                myParticipantes = value ?? new List<clsEvento_FollowUp.EventoParticipantes>();
                gridControl_Participantes.DataSource = myParticipantes;
                gridControl_Participantes.RefreshDataSource();
            }
        }

        public uscEvento_FollowUp_Participantes()
        {
            gridView_Participantes = new DevExpress.XtraGrid.Views.Grid.GridView(gridControl_Participantes) { Name = "gridView_Participantes" };
            gridControl_Participantes.MainView = gridView_Participantes;
            // Docked controls are laid out from the last one added to the first. The panel, added
            // after the grid, therefore takes the top 26 pixels and the grid fills the rest.
            // Inside the panel, Adicionar is added last, so it docks leftmost and Remover sits to
            // its right.
            Panel panel_Botoes = new Panel { Dock = DockStyle.Top, Height = 26 };
            panel_Botoes.Controls.Add(simpleButton_Remover);
            panel_Botoes.Controls.Add(simpleButton_Adicionar);
            Controls.Add(gridControl_Participantes);
            Controls.Add(panel_Botoes);

            gridView_Participantes.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Foco_Na_Selecao = true
            });
            // The data source is set before PopulateColumns, so the columns come from the
            // EventoParticipantes properties even while the list is empty. Funcionario_ID is then
            // hidden but still used for the duplicate check in Adicionar.
            gridControl_Participantes.DataSource = myParticipantes;
            gridView_Participantes.PopulateColumns();
            gridView_Participantes.Columns["Funcionario_ID"].Visible = false;

            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) =>
            {
                // With no focused row, for example when the list is empty, the pattern does not
                // match and the click does nothing.
                if (gridView_Participantes.GetFocusedRow() is clsEvento_FollowUp.EventoParticipantes objParticipante)
                {
                    myParticipantes.Remove(objParticipante);
                    gridControl_Participantes.RefreshDataSource();
                }
            };
        }

        /// <summary>
        /// Shows the participants the event holds (clsEvento_FollowUp loads them with the event).
        /// </summary>
        public void CALTARIX_Carregar()
        {
            // Copying the list keeps Adicionar and Remover from changing the event's own list.
            Participantes = Evento == null ? null : new List<clsEvento_FollowUp.EventoParticipantes>(Evento.Participantes);
        }

        private void Adicionar()
        {
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Funcionarios(out List<clsFuncionario> objFuncionarios, true, CALTARIXFormularios.eFunc_Tipo_Ordenacao.Mais_Usados_CRM_FollowUp_Participantes)) return;

            // An employee already listed is not added twice.
            foreach (clsFuncionario objFuncionario in objFuncionarios.Where(f => !myParticipantes.Any(p => p.Funcionario_ID == f.ID)))
            {
                // The Where is evaluated lazily against myParticipantes as the loop runs, so
                // employees added earlier in this loop also count as already listed. Example: with
                // employee 5 listed, picking 5, 7 and 7 adds a single row for 7.
                myParticipantes.Add(new clsEvento_FollowUp.EventoParticipantes() { Funcionario_ID = objFuncionario.ID, Funcionario_Nome = objFuncionario.Nome, Email = objFuncionario.Email_Comercial });
            }
            // One refresh is done after all the additions instead of one per row.
            gridControl_Participantes.RefreshDataSource();
        }
    }
}
