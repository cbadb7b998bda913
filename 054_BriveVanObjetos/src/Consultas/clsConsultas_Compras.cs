using System;
using EVRANO;
using EVRANO.Excecoes;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Consultas
{
    /// <summary>
    /// Summary description for Compras
    /// </summary>
    public class clsConsultas_Compras: ClasseBase
    {
		#region _[Construtores]_________________________________________________

		/// <summary>
		/// Private, so callers must pick a constructor that takes a connection string or a
		/// connection.
		/// </summary>
		private clsConsultas_Compras(clsSessao objSessao) : base(objSessao) {} //Mantive esse bostela de constructor, impedindo sua utilizaçãao
		/// <summary>
		/// Both public constructors only forward to ClasseBase.
		/// </summary>
		public clsConsultas_Compras(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsConsultas_Compras(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }       

        #endregion .[Construtores]........................................................

        /// <summary>
        /// Salvar, Carregar and Excluir are private with empty bodies. Nothing outside the class
        /// can load or save through it.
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
