/*
 * Builds on ClasseBase. The only public constructors take a session with a connection string or an
 * existing ConexaoSqlClient, since the session-only one is private. Salvar, Carregar and Excluir
 * are private and not reachable from outside.
 */
using System;
using EVRANO;
using EVRANO.Excecoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
   public class clsConsultas_Financeiro : ClasseBase
    {
		#region _[Construtores]_________________________________________________

		private clsConsultas_Financeiro(clsSessao objSessao) : base(objSessao) {} //Mantive esse bostela de constructor, impedindo sua utilizaçãao
		/// <summary>
		/// Passes the connection string on to ClasseBase unchanged.
		/// </summary>
		public clsConsultas_Financeiro(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Hands an existing ConexaoSqlClient to ClasseBase.
        /// </summary>
        public clsConsultas_Financeiro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }       

        #endregion .[Construtores]........................................................

        private void Salvar()
        {
            
        }//Fim Metodo Salvar_______________________________________________________________________________________

        private void Carregar()
        {
               
        }//Fim Metodo Carregar_____________________________________________________________________________________

        private void Excluir()
        {
           
        }//Fim do Metodo Excluir_______________________________________________________________________________________
    }
}
