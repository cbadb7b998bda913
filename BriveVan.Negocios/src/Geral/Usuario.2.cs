/*
 * Loads a user record by ID and exposes it through Usuario_, returning null on success or the
 * caught exception instead of throwing.
 */
using System;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Geral
{
    public class Usuario : BriveVan.Objetos.ClasseBaseConexao
    {
        private BriveVan.Objetos.clsUsuario myUsuario;
        public BriveVan.Objetos.clsUsuario Usuario_ { get { return myUsuario; } }


        public Usuario(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public Usuario(BriveVan.Objetos.clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Usuario(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Exception Carregar(BriveVan.Objetos.clsUsuario objUsuario)
        {
            try
            {
                // Uses the global current session rather than the one given to the constructor;
                // only the ID is taken from the argument.
                myUsuario = new clsUsuario(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                myUsuario.ID = objUsuario.ID;
                myUsuario.Carregar();

                // Both values are read and discarded, so any work their getters do runs inside the
                // try, where failures are returned.
                var objFuncionario = myUsuario.Funcionario;
                var objFilialPadrao = myUsuario.Filial_Padrao;

                return null;
            }
            catch (Exception exc)
            {
                return exc;
            }
        }

    }
}
