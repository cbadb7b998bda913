/*
 * Event data for a save operation: whether it succeeded and whether the screen-reload event should
 * fire.
 */
using System;

namespace CALTARIX.Winforms.Componentes
{
    public class CALTARIX_Salvar_EventArgs : EventArgs
    {
        public bool Sucesso { get; set; } = true;
        public bool Disparar_Evento_CALTARIX_Carregar_Tela { get; set; } = true;
    }
}
