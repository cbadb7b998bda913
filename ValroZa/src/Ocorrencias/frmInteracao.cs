using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;

namespace ValroZa.Ocorrencias
{
    /// <summary>
    /// Missing from the first commit (written from uscCALTARIX_Tarefa.Nova_Interacao): the dialog of
    /// a new interaction or internal note of a task. It is the generic HTML answer window (title,
    /// instructions, required text, richEditControl_Texto) with the date of the interaction, which
    /// starts at now, and the note flag the caller reads back.
    /// </summary>
    public class frmInteracao : frmGenerico_RichEditControl
    {
        private readonly DateEdit dateEdit_Data = new DateEdit { Name = "dateEdit_Data", Dock = DockStyle.Fill };

        public bool Nota_Interna { get; set; } = false;

        public DateTime Data => dateEdit_Data.DateTime;

        public frmInteracao()
        {
            dateEdit_Data.DateTime = DateTime.Now;

            PanelControl panelControl_Data = new PanelControl { Name = "panelControl_Data", Dock = DockStyle.Top, Height = 26 };
            panelControl_Data.Controls.Add(dateEdit_Data);
            panelControl_Data.Controls.Add(new LabelControl { Text = "Data:", Dock = DockStyle.Left, Width = 40 });
            Controls.Add(panelControl_Data);
        }
    }
}
