/*
 * Event data, since it derives from EventArgs, carrying a contact and three access flags.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Area_Cliente
{
    public class uscArea_Cliente_Login_EventArgs : EventArgs
    {
        public clsContato Contato { get; set; }
        /// <summary>
        /// Each flag defaults to false unless set.
        /// </summary>
        public bool Possui_Acesso_Tarefas { get; set; }
        public bool Possui_Acesso_Financeiro { get; set; }
        public bool Possui_Acesso_Dicionario { get; set; }
    }
}
