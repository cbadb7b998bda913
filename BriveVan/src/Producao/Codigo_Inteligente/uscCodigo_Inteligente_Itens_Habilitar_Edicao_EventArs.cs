/*
 * EventArgs subclass that carries one boolean, Habilitar, to event handlers.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    // ARGS
    public class uscCodigo_Inteligente_Itens_Habilitar_Edicao_EventArs : EventArgs
    {
        /// <summary>
        /// Defaults to false unless the sender sets it.
        /// </summary>
        public bool Habilitar { get; set; }
    }
}
