/*
 * Carries the user or the group picked in the users-and-groups grid to event handlers; each
 * constructor fills at most one of the two properties and leaves the other null.
 */
using System;

using BriveVan.Objetos;

namespace BriveVan._Painel_Controle
{
    public class clsUsrGrpSelecionado_EventArgs : EventArgs
    {
        #region Properties

        public clsUsuario Usuario { get; private set; }
        public clsGrupo Grupo { get; private set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// With no argument both properties stay null.
        /// </summary>
        public clsUsrGrpSelecionado_EventArgs()
        {
            this.Usuario = null;
            this.Grupo = null;
        }

        public clsUsrGrpSelecionado_EventArgs(clsUsuario Usuario)
        {
            this.Usuario = Usuario;
            this.Grupo = null;
        }

        public clsUsrGrpSelecionado_EventArgs(clsGrupo Grupo)
        {
            this.Usuario = null;
            this.Grupo = Grupo;
        }

        #endregion Constructors
    }
}
