/*
 * Carries a string ID, empty by default, on top of the session, user and connection that
 * ClasseBase sets up. Its own public Salvar and Carregar use the same names as ClasseBase's
 * protected virtual methods.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    public class clsAcerto_Financeiro : ClasseBase
    {
        #region "Atributos da classe"
        public String ID { get { return myID; } set { myID = value; } }
        string myID = string.Empty;
        #endregion

        public clsAcerto_Financeiro(clsSessao objSessao) : base(objSessao) { }
        public clsAcerto_Financeiro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsAcerto_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            
        }

        public void Carregar()
        {
            
        }

    }
}
