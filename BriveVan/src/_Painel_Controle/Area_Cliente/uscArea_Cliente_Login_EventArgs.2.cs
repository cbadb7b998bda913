/*
 * Event data that carries a contact and three access flags; a new instance has a null contact and
 * every flag false.
 */
using BriveVan.Objetos;
using System;

namespace BriveVan._Painel_Controle.Area_Cliente
{
    public class uscArea_Cliente_Login_EventArgs : EventArgs
    {
        public clsContato Contato { get; set; } = null;

        public bool Possui_Acesso_Tarefas { get; set; } = false;

        public bool Possui_Acesso_Financeiro { get; set; } = false;

        public bool Possui_Acesso_Dicionario { get; set; } = false;
    }
}
