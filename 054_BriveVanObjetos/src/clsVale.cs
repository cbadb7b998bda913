/*
 * Holds a record's number and ID as strings on top of ClasseBase; each constructor takes a session
 * and passes it, with an optional connection string or ConexaoSqlClient, straight to the matching
 * base constructor.
 */
using EVRANO;
using CALTARIXLib;

namespace BriveVan.Objetos
{
    public class clsVale : ClasseBase
    {
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Both fields start as empty strings, so Numero and ID read as empty, not null, until they
        /// are set.
        /// </summary>
        private string myID = string.Empty;
        private string myNumero = string.Empty;

        public clsVale(clsSessao objSessao)
         : base(objSessao)
        {
        }

        public clsVale(clsSessao objSessao, string sString_Conexao)
         : base(objSessao, sString_Conexao)
        {
        }

        public clsVale(clsSessao objSessao, ConexaoSqlClient objConexao)
         : base(objSessao, objConexao)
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
