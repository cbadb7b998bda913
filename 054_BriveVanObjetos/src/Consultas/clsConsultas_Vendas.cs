using System;
using EVRANO;
using EVRANO.Excecoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
    /// <summary>
    /// Summary description for Vendas
    /// </summary>
    public class clsConsultas_Vendas : ClasseBase
    {
		#region _[Construtores]_________________________________________________

		/// <summary>
		/// Private, so building this class needs a connection string or a connection besides the
		/// session.
		/// </summary>
		private clsConsultas_Vendas(clsSessao objSessao) : base(objSessao) {} //Mantive esse bostela de constructor, impedindo sua utilizaçãao
		/// <summary>
		/// The connection source passes through unchanged to ClasseBase.
		/// </summary>
		public clsConsultas_Vendas(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsConsultas_Vendas(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }       

        #endregion .[Construtores]........................................................

        /// <summary>
        /// The three methods are private and empty. Only the constructors are reachable from
        /// callers.
        /// </summary>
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
