/*
 * Period filter with two date editors whose getters turn the chosen days into a whole-day range,
 * from 00:00:00 on the first day to 23:59:59 on the last, with an empty editor mapped to
 * 1900-01-01. Load resets both editors to the current date and time and then pins the control's
 * height to the editors' height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public partial class uscFiltro_Periodo : System.Windows.Forms.UserControl
    {
        public uscFiltro_Periodo()
        {
            InitializeComponent();
        }

        public DateTime Data_Inicial
        {
            get
            {
                System.Globalization.CultureInfo pt = new System.Globalization.CultureInfo("pt-BR");
                DateTime Data;
                // A date of 01/01/0001, the DateTime.MinValue date, becomes 1900-01-01. Any other
                // value keeps its day and drops its time, so 19/08/2013 11:40 becomes 19/08/2013
                // 00:00:00.
                if (dateEdit_Inicial.DateTime.ToString("dd/MM/yyyy", pt) == "01/01/0001")
                    Data = DateTime.Parse("1900-01-01 00:00:00.000", pt);
                else
                    Data = DateTime.Parse(string.Format("{0} {1}", dateEdit_Inicial.DateTime.ToString("dd/MM/yyyy", pt), (string)"00:00:00"), pt);
                return Data;
            }
            set
            {
                dateEdit_Inicial.DateTime = value;
            }
        }

        public DateTime Data_Final
        {
            get
            {
                System.Globalization.CultureInfo pt = new System.Globalization.CultureInfo("pt-BR");
                DateTime Data;
                // Works like Data_Inicial, but the time becomes 23:59:59. For example, 19/08/2013
                // 11:42 gives 19/08/2013 23:59:59, so the range ends at the last whole second of
                // that day.
                if (dateEdit_Final.DateTime.ToString("dd/MM/yyyy", pt) == "01/01/0001")
                    Data = DateTime.Parse("1900-01-01 00:00:00.000", pt);
                else
                    Data = DateTime.Parse(string.Format("{0} {1}", dateEdit_Final.DateTime.ToString("dd/MM/yyyy", pt), (string)"23:59:59"), pt);
                return Data;

            }
            set
            {
                dateEdit_Final.DateTime = value;
            }
        }

        private void uscFiltro_Periodo_Load(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, dateEdit_Inicial.Size.Height);
            this.Resize += new EventHandler(uscFiltro_Periodo_Resize);
            // This runs when the control loads, so dates assigned through the setters before then
            // are overwritten with the current time.
            dateEdit_Inicial.DateTime = System.DateTime.Now;
            dateEdit_Final.DateTime = System.DateTime.Now;

        }

        private void uscFiltro_Periodo_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, dateEdit_Inicial.Size.Height);
        }
    }
}
