/*
 * Loads one user record through the connection held by the base class and keeps it for reading
 * through Usuario_. The constructors only forward the session and connection choice to
 * ClasseBaseConexao. Carregar does the work and returns an exception instead of throwing.
 */
using System;
using BriveVan.Global;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Geral
{
    public class Usuario
        : ClasseBaseConexao
    {
        #region Membros

        clsUsuario myUsuario;

        #endregion

        #region Propriedades

        /// <summary>
        /// Null until Carregar has assigned it.
        /// </summary>
        public clsUsuario Usuario_
        {
            get { return myUsuario; }
        }

        #endregion

        #region Construtores

        public Usuario(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Usuario(clsSessao objSessao,
                       String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Usuario(clsSessao objSessao,
                       EVRANO.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Carregamento

        public Exception Carregar(clsUsuario objUsuario)
        {
            try
            {
                // Uses GlobalUtil.Sessao.Sessao_Atual, not the constructor's session, together
                // with the inherited myConexao. myUsuario is replaced before loading, so if
                // Carregar throws, it still holds the new object.
                myUsuario = new clsUsuario(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                myUsuario.ID = objUsuario.ID;
                myUsuario.Carregar();
                // These locals are never used. Reading them inside the try means any exception
                // raised by the Funcionario or Filial_Padrao getters is also returned.
                clsFuncionario objFuncionario = myUsuario.Funcionario;
                clsFilial objFilial_Padrao = myUsuario.Filial_Padrao;
                return null;
            }
            catch (Exception error)
            {
                return error;
            }
        }

        #endregion
    }
}
