using System;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD
{
    /// <summary>
    /// Event data for a save; the handler clears Sucesso to report failure.
    /// </summary>
    public class CALTARIX_Salvar_EventArgs : EventArgs
    {
        /// <summary>
        /// Starts true, so a handler that never touches it counts as a successful save.
        /// </summary>
        public bool Sucesso { get; set; } = true;
        /// <summary>
        /// No evento pode informar se é para executar o Forcar_Evento_CALTARIX_Carregar_Tela()
        /// </summary>
        public bool Disparar_Evento_CALTARIX_Carregar_Tela { get; set; } = true;
    }
}
