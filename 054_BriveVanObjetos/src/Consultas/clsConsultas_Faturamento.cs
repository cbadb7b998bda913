/*
 * Builds on ClasseBase, and callers can create it only with a session plus either a connection
 * string or an existing ConexaoSqlClient, because the session-only constructor is private. Salvar,
 * Carregar and Excluir are private, so nothing here is reachable beyond construction.
 */
using System;
using EVRANO;
using EVRANO.Excecoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
    /// <summary>
    /// Summary description for clsConsultas_Faturamento
    /// </summary>
    public class clsConsultas_Faturamento : ClasseBase
    {
		#region _[Construtores]_________________________________________________

		private clsConsultas_Faturamento(clsSessao objSessao) : base(objSessao) {} //Mantive esse bostela de constructor, impedindo sua utilizaçãao
		/// <summary>
		/// Passes the connection string on to ClasseBase unchanged.
		/// </summary>
		public clsConsultas_Faturamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Hands an existing ConexaoSqlClient to ClasseBase.
        /// </summary>
        public clsConsultas_Faturamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }       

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
