using System;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.SAT.Enumeradores;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa a tabela Produto_Valor_Atributo.
    /// </summary>
    public class clsProduto_Valor_Atributo : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// Kept as a string like the other classes' IDs.
        /// </summary>
        private string myID = string.Empty;

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para novas instâncias desta classe.
        /// </summary>
        /// <param name="objSessao">Sessão compartilhada com as outras classes do sistema.</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor para novas instâncias desta classe.
        /// </summary>
        /// <param name="objSessao">Sessão compartilhada com as outras classes do sistema.</param>
        /// <param name="sString_Conexao">String de conexão para conexão com o banco de dados.</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor para novas instâncias desta classe.
        /// </summary>
        /// <param name="objSessao">Sessão compartilhada com as outras classes do sistema.</param>
        /// <param name="objConexao">Conexão com o banco de dados, já aberta.</param>
        public clsProduto_Valor_Atributo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Currently an empty body: calling it writes nothing to the database.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Currently an empty body: calling it reads no row and sets no property.
        /// </summary>
        public void Carregar()
        {
        }
        #endregion
    }
}
