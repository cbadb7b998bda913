/*
 * Carries a culture ID and a name, both starting as empty strings. Its constructors pass the
 * session, connection string or connection object given to them on to ClasseBase.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCultura : ClasseBase
    {
        //PROPRIEDADES---------------
        public String Nome
        {
            get { return this.myNome; }
            set { this.myNome = value; }
        }

        public String ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        //PRIVATE MEMBERS------------
        private String myID = String.Empty;
        private String myNome = String.Empty;

        //CONSTRUTORES--------------------------------
        public clsCultura(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCultura(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCultura(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        public void Carregar()
        {
        }
    }
}
