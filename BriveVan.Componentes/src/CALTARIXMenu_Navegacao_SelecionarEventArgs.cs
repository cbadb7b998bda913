/*
 * Carries the linked control of the menu item being loaded to both navigation events.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Componentes
{
    public class CALTARIXMenu_Navegacao_SelecionarEventArgs : EventArgs
    {
        public Control Controle { get; set; }
    }

}
