/*
 * A schedule resource: ID doubles as the agenda column name, Nome as the column caption, and Cor
 * as the cell background.
 */
using System.Drawing;

namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe {
    public class clsRecurso {

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string TAG { get; set; } = string.Empty;
        public Color Cor { get; set; }

        public clsRecurso() {
            
        }
    }
}
