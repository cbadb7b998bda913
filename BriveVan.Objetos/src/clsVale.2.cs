/*
 * Holds a number and an ID for a record tied to a session, both starting as empty strings. The
 * three constructors only pass the session, and optionally a connection string or an existing
 * connection, on to ClasseBase.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsVale : ClasseBase
    {
        public String Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myID = string.Empty;
        private string myNumero = string.Empty;
        /// <summary>
        /// Construtor
        /// </summary>
        public clsVale(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsVale(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsVale(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        public void Salvar()
        {
           
        }
        public void Carregar()
        {
           
        }
    }
}
