/*
 * Holds a string ID and a description, both starting empty, on top of ClasseBase. It has the same
 * three constructors as the other classes: session only, session plus connection string, or
 * session plus a shared connection.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIXLib;
using System.Data.Common;
using System.Data.SqlTypes;
using BriveVan.Objetos;

namespace BriveVan.Objetos
{
    class clsHistorico_Financeiro : ClasseBase
    {

        /// <summary>
        /// Plain string key; nothing here parses it.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public clsHistorico_Financeiro( clsSessao objSessao ) : base( objSessao ) { }
        public clsHistorico_Financeiro( clsSessao objSessao, string sString_Conexao ) : base( objSessao, sString_Conexao ) { }
        public clsHistorico_Financeiro( clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao ) : base( objSessao, objConexao ) { }

        public void Salvar()
        {

        }
        public void Carregar()
        {

        }

    }
}
