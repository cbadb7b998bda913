using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  /// <summary>
  /// Apresenta os pedágios válidos associados com o pedágio informado.
  /// </summary>
  public class clsCALTARIX_Admin_Pedagio : ClasseBase
  {
    #region Propriedades
    /// <summary>
    /// Recupera ou indica o ID deste pedágio.
    /// </summary>
		public string ID { get; set; } = string.Empty;

		/// <summary>
		/// Recupera ou indica o nome atribuído a este pedágio.
		/// </summary>
		public string Nome { get; set; } = string.Empty;

		/// <summary>
		/// Recupera ou indica o valor atualmente cobrado por esse pedágio.
		/// </summary>
		public decimal Valor { get; set; } = decimal.Zero;

		/// <summary>
		/// Recupera a data e hora da última atualização do valor desse pedágio. Apenas para consultas.
		/// </summary>
		public DateTime Data_Atualizacao { get; private set; } = DateTime.MinValue;

    /// <summary>
    /// Recupera ou indica observações referentes a este pedágio.
    /// </summary>
		public string Observacoes { get; set; } = string.Empty;
    #endregion

    #region Construtores e destrutores
    /// <summary>
    /// Construtor básico da classe clsCALTARIX_Admin_Pedagio.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    public clsCALTARIX_Admin_Pedagio(clsSessao objSessao) : base(objSessao)
    {
    }

    /// <summary>
    /// Construtor da classe clsCALTARIX_Admin_Pedagio com strig de conexão.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    /// <param name="sString_Conexao">String de conexão do sistema.</param>
    public clsCALTARIX_Admin_Pedagio(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    {
    }

    /// <summary>
    /// Construtor da classe clsCALTARIX_Admin_Pedagio com conexão.
    /// </summary>
    /// <param name="objSessao">Sessão atual do sistema.</param>
    /// <param name="objConexao">Conexão a ser utilizada por este objeto.</param>
    public clsCALTARIX_Admin_Pedagio(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    {
    }
    #endregion

    /// <summary>
    /// Carrega os dados para a classe clsCALTARIX_Admin_Pedagio.
    /// </summary>
    /// <returns>Booleano indicando se foi possível carregar os dados desse objeto.</returns>
    public bool Carregar()
    {
			// Validações
			if (string.IsNullOrWhiteSpace(ID))
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

			//Chamar a procedure no banco de dados.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Pedagio_Carregar_ID");
			// Sent as Int, so ID must hold numeric text.
			objSP.Adicionar_Parametro("@cpdgs_id", SqlDbType.Int, ID);

			//Executar comandos no banco de dados.
			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			//Validar retorno.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
				return false;

			//Ler dados.
			DataRow row = objSP.Retorno_DataSet.Tables[0].Rows[0];
			// Replaced with the database's own formatting of the key.
			ID = row["cpdgs_id"].ToString();
			// Trimmed on load, just as _Adicionar_Parametros_Campos trims on save, so a loaded
			// name round-trips unchanged.
			Nome = row["cpdgs_nome"].ToString().Trim();
			// Both columns must be non-NULL: Convert.ToDecimal and Convert.ToDateTime throw
			// InvalidCastException on DBNull.
			Valor = Convert.ToDecimal(row["cpdgs_valor"]);
			// Only set here. Inserir and Atualizar leave it as it was, so it reflects the last
			// load.
			Data_Atualizacao = Convert.ToDateTime(row["cpdgs_data_atualizacao"]);
			// DBNull.ToString() gives an empty string, and a blank value is saved back as NULL, so
			// empty and NULL round-trip to each other.
			Observacoes = row["cpdgs_observacoes"].ToString().Trim();

			//Finalizar método.
			objSP.Retorno_DataSet.Dispose();
			myCarregado = true;
			return true;
		}

		/// <summary>
		/// Salva os campos desta classe no banco de dados.
		/// </summary>
		public void Inserir()
		{
			//Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Pedagio_Inserir");

			//Valores da classe.
			_Adicionar_Parametros_Campos(objSP);

			//Executar comando no banco de dados e ler retorno.
			try { myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			// Ler retorno.
			ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["cpdgs_id"].ToString();

			// Finalizar método
			objSP.Retorno_DataSet.Dispose();
			// No ID check precedes the insert. The cpdgs_id of the first returned row replaces
			// whatever ID held, so the procedure must return at least one row.
			myCarregado = true;
		}

		/// <summary>
		/// Atualiza os campos desta classe no banco de dados.
		/// </summary>
		public void Atualizar()
		{
			//Validações
			if (string.IsNullOrWhiteSpace(ID))
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

			//Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Pedagio_Atualizar");

			//Valores da classe.
			objSP.Adicionar_Parametro("@cpdgs_id", SqlDbType.Int, ID);
			// The key is added before the shared field parameters; the field list is identical to
			// the one used for insertion.
			_Adicionar_Parametros_Campos(objSP);

			//Executar comando no banco de dados e ler retorno.
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }

			// Finalizar método
			myCarregado = true;
		}

		/// <summary>
		/// Exclui as informações dessa classe do banco de dados.
		/// </summary>
		public void Excluir()
		{
			//Validações
			if (string.IsNullOrWhiteSpace(ID))
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

			//Preparar a chamada da stored procedure.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsCALTARIX_Admin_Pedagio_Excluir");

			//Valores da classe.
			objSP.Adicionar_Parametro("@cpdgs_id", SqlDbType.Int, ID);

			//Executar comando no banco de dados e ler retorno.
			try { myConexao.Executar_Stored_Procedure(objSP); }
			catch (Exception ex) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex); }
		}
		#region Métodos privados
		/// <summary>
		/// Adiciona os parâmetros de valores dos campos da classe na Stored Procedure informada.
		/// </summary>
		/// <param name="objSP">Stored Procedure que deve receber os valores.</param>
		private void _Adicionar_Parametros_Campos(CALTARIX.Stored_Procedure objSP)
		{
			objSP.Adicionar_Parametro("@cpdgs_nome", SqlDbType.VarChar, Nome.Trim());
			objSP.Adicionar_Parametro("@cpdgs_valor", SqlDbType.Money, Valor);
			// The cast to object gives both branches of the conditional a common type. A blank or
			// whitespace value is stored as NULL, never as an empty string.
			objSP.Adicionar_Parametro("@cpdgs_observacoes", SqlDbType.VarChar, (string.IsNullOrWhiteSpace(Observacoes) ? (object)System.DBNull.Value : Observacoes.Trim()));
		}
		#endregion
	}
}
