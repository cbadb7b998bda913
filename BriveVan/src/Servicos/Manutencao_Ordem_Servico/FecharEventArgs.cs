/*
 * Event data that passes a Windows Forms DialogResult to event handlers.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico {
    public class FecharEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor, so handlers can read it but not change it.
        /// </summary>
        public DialogResult DialogResult { get; private set; }

        public FecharEventArgs(DialogResult result)
        {
            DialogResult = result;
        }
    }

}
