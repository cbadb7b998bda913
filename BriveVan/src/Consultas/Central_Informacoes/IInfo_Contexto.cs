using System;

namespace BriveVan.Consultas.Central_Informacoes
{
    /// <summary>
    /// A view of the information centers (customer, salesperson) that takes the period and branch of the context bar
    /// (uscInfo_Contexto.CALTARIX_Aplicar_Em). Views that do not implement it hide the bar.
    /// </summary>
    public interface IInfo_Contexto
    {
        /// <summary>Whether the view uses the period (the bar enables its period picker).</summary>
        bool CALTARIX_Usa_Periodo { get; }

        /// <summary>Whether the view uses the branch (the bar enables its branch filter).</summary>
        bool CALTARIX_Usa_Filial { get; }

        /// <summary>Stores the context; nothing is loaded until CALTARIX_Atualizar.</summary>
        void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, BriveVan.Objetos.clsFilial objFilial);

        /// <summary>Reloads the view with the stored context.</summary>
        void CALTARIX_Atualizar();
    }
}
