using System;
using System.Drawing;

namespace RalviVo
{
    /// <summary>
    /// Missing from the first commit (written from its callers): one line of the activity log that
    /// Util.Atividade shows in gridControl_Log (columns Icone, Data_Hora, Atividade).
    /// </summary>
    public class clsAtividade
    {
        public enum eIcone { Verde, Amarelo, Vermelho }

        public clsAtividade(string sAtividade, eIcone Tipo_Icone)
        {
            Atividade = sAtividade;
            Tipo = Tipo_Icone;
            Data_Hora = DateTime.Now;
        }

        public string Atividade { get; set; }
        public DateTime Data_Hora { get; set; }
        public eIcone Tipo { get; set; }

        public Image Icone
        {
            get
            {
                switch (Tipo)
                {
                    case eIcone.Verde: return CALTARIX.Resources.Icones_16.Circulo_Verde_1;
                    case eIcone.Amarelo: return CALTARIX.Resources.Icones_16.Circulo_Amarelo_1;
                    default: return CALTARIX.Resources.Icones_16.Circulo_Vermelho_1;
                }
            }
        }
    }
}
