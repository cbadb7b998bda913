using System;
using System.Data;

using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Classe BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe_Tipo_Coleta
    /// </summary>
    public class clsPre_DFe_NFe_Tipo_Coleta : ClasseBase
    {
        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="objSessao">Objeto com os dados do Banco de dados</param>
        public clsPre_DFe_NFe_Tipo_Coleta(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
		/// Construtor da classe
		/// </summary>
		/// <param name="objSessao">Objeto com os dados do Banco de dados</param>
		/// <param name="sString_Conexao">string de conexão com o Banco de dados</param>
		public clsPre_DFe_NFe_Tipo_Coleta(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
		/// Construtor da classe
		/// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Propriedades

        /// <summary>
        /// Determina o ID
        /// </summary>
        public string ID { get; set; } = String.Empty;
        /// <summary>
        /// Determina o Nome
        /// </summary>
        public string Nome { get; set; } = String.Empty;
        #endregion
        #region Métodos
        public void Salvar() { }

        /// <summary>
        /// Carrega os dados do objeto através da Primary-Key 
        /// </summary>
        /// <returns>Retorna se carregou o objeto com sucesso</returns>
        public bool Carregar()
        {
            // An empty ID throws rather than returning false.
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Tipo_Coleta_Carregar_ID");
            // ID is a string but goes to the procedure as an Int, so it must hold a whole number.
            sp.Adicionar_Parametro("@pdtcl_id", SqlDbType.Int, ID);

            bool bRetorno;
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.SomarCarga);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            // Returns true only when the procedure returned at least one row; on no row the fields
            // keep their previous values.
            bRetorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;

            return bRetorno;
        }

        /// <summary>
		/// Carrega um DataSet com os campos no objeto.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pdtcl_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["pdtcl_nome"].ToString();
        }

        /// <summary>
        /// Carrega todos os registros da tabela no banco de dados
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsPre_DFe_NFe_Tipo_Coleta_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }
        #endregion
    }//fim Classe
}//fim Namespace
