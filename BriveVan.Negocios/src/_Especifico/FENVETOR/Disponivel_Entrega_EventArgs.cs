using System;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Informações durante o processamento do <see cref="Disponivel_Entrega"/> para uso de eventos.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class Disponivel_Entrega_EventArgs : EventArgs
    {
        /// <summary>
        /// Obtém ou altera o progresso o valor máximo.
        /// </summary>
        public int Progresso_Maximo { get; set; } = 0;
        /// <summary>
        /// Obtém ou altera o progresso o valor atual.
        /// </summary>
        public int Progresso_Atual { get; set; } = 0;
    }
}
