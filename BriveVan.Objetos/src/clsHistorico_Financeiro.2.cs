/*
 * Holds an ID and a description on top of ClasseBase; its three constructors forward the session
 * and either nothing, a connection string or an existing connection to the base class. The class
 * has no access modifier, so it is internal to its assembly.
 */
using CALTARIX;
using System;

namespace BriveVan.Objetos
{
    class clsHistorico_Financeiro : ClasseBase
    {
        #region [ ATRIBUTOS ]

        private string myID = String.Empty;
        private string myDescricao = String.Empty;

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region [ CONSTRUTORES ]

        public clsHistorico_Financeiro(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsHistorico_Financeiro(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsHistorico_Financeiro(clsSessao objSessao, CALTARIX.ConexaoSqlClient.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }
        #endregion

        #region [ MÉTODOS ]
        public void Salvar()
        {

        }

        public void Carregar()
        {

        }
        #endregion
    }
}
