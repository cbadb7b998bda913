/*
 * Plain data holder for one measured dimension: its name, lower and upper reference limits and the
 * value found, with all decimals defaulting to 0.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Dimensional_Cotas
    {
        private string myCota = string.Empty;
        public string Cota { get => myCota; set => myCota = value; }

        private decimal myMedida_Referencia_Inferior = 0;
        public decimal Medida_Referencia_Inferior { get => myMedida_Referencia_Inferior; set => myMedida_Referencia_Inferior = value; }

        private decimal myMedida_Referencia_Superior = 0;
        public decimal Medida_Referencia_Superior { get => myMedida_Referencia_Superior; set => myMedida_Referencia_Superior = value; }

        private decimal myMedida_Referencia_Encontrada = 0;
        public decimal Medida_Referencia_Encontrada { get => myMedida_Referencia_Encontrada; set => myMedida_Referencia_Encontrada = value; }
    }
}
