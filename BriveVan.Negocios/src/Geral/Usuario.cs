/*
 * Loads a clsUsuario through the connection kept by the ClasseBaseConexao base class. Carregar
 * builds a new object with the given ID, loads it, reads its Funcionario and Filial_Padrao, and
 * returns any exception instead of throwing it.
 */
using System;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Negocios.Geral
{
    public class Usuario : ClasseBaseConexao
    {

        #region Propriedades
        /// <summary>
        /// Null until Carregar runs; each call replaces it with a new object.
        /// </summary>
        private clsUsuario myUsuario;

        // usuario
        public clsUsuario Usuario_
        {

            get
            {
                return myUsuario;
            }

        }
        #endregion

        #region Construtores
        public Usuario(clsSessao objSessao) : base(objSessao)
        {
        }

        public Usuario(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Usuario(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion


        #region  Métodos publicos

        public Exception Carregar(clsUsuario objUsuario)
        {

            try
            {

                // Uses the base class's myConexao, so the constructor overload chosen decides
                // which connection serves the load.
                myUsuario = new clsUsuario(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                //carregando os dados
                myUsuario.ID = objUsuario.ID;
                myUsuario.Carregar();
                var vFuncionario = myUsuario.Funcionario;
                var vFilial = myUsuario.Filial_Padrao;

                return null;

            }
            catch (Exception ex)

            {
                // On failure myUsuario may already hold a partly loaded object, since it is
                // assigned before Carregar runs.
                return ex;
            }

        }

        #endregion

    }
}
