/*
 * Represents a CFOP (nature of operation) record that is loaded from the database through stored
 * procedures. Carregar needs ID set first. It runs the load procedure on the instance's connection
 * and copies the first returned row into the private fields. The static Atualizar_Conta_Contabil
 * updates the accounting account on a connection the caller passes in, so it needs no instance.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Descreve uma natureza de operação (CFOP)
	/// </summary>
	public class clsCFOP : ClasseBase
	{
		// Atributos
		private string myID = string.Empty;
		private string myDescricao = string.Empty;
		private string myCodigo_Conta_Contabil = string.Empty;
		private bool myFaturamento = false;

		#region Construtores
		/// <summary>
		/// The cast selects the base constructor that takes a clsSessao, called here with no
		/// session.
		/// </summary>
		public clsCFOP() : base((clsSessao)null) { }
		public clsCFOP(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsCFOP(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}
		public clsCFOP(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}
		#endregion Construtores

		#region Propriedades
		/// <summary>
		/// Indica se a natureza gera faturamento
		/// </summary>
		public bool Faturamento
		{
			get { return myFaturamento; }
			set { myFaturamento = value; }
		}

		/// <summary>
		/// Código da conta contábil da natureza
		/// </summary>
		public string Codigo_Conta_Contabil
		{
			get { return myCodigo_Conta_Contabil; }
			set { myCodigo_Conta_Contabil = value; }
		}

		/// <summary>
		/// Descrição da natureza
		/// </summary>
		public string Descricao
		{
			get { return myDescricao; }
			set { myDescricao = value; }
		}

		/// <summary>
		/// Chave primária da natureza
		/// </summary>
		public string ID
		{
			get { return myID; }
			set { myID = value; }
		}
		#endregion Propriedades

		#region Métodos
		private void Salvar()
		{
		}
		#endregion Métodos

		/// <summary>
		/// Carrega os dados da natureza de operação
		/// </summary>
		public bool Carregar()
		{
			// An ID made only of spaces counts as missing, and the check runs before any database
			// call.
			if (myID.Trim() == string.Empty)
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objProcedure = new Stored_Procedure("sp_EVRANO_clsCFOP_Carregar_ID");

			objProcedure.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID, false);

			// Any failure from the call goes through Erros.Traduzir_Erro and is rethrown, so
			// callers get the translated exception.
			try { myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.SP_RETORNO_DATASET); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// Only the first row is read. When no row comes back, the fields keep their earlier
			// values and myCarregado stays unchanged.
			if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				myCarregado = true;

				myID = objProcedure.Retorno_DataSet.Tables[0].Rows[0]["clas_pkey"].ToString().Trim();
				myDescricao = objProcedure.Retorno_DataSet.Tables[0].Rows[0]["clas_desc"].ToString().Trim();

				myCodigo_Conta_Contabil = objProcedure.Retorno_DataSet.Tables[0].Rows[0]["clas_codigo_conta_contabil"].ToString().Trim();
				myFaturamento = Convert.ToBoolean(objProcedure.Retorno_DataSet.Tables[0].Rows[0]["clas_faturamento"]);
			}

			// The row count is taken before the dataset is disposed because the return value still
			// needs it afterwards.
			bool bCarregou = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objProcedure.Retorno_DataSet.Dispose();
			objProcedure = null;

			return bCarregou;
		}

		/// <summary>
		/// Exceptions from this call are not passed through Erros.Traduzir_Erro, unlike in
		/// Carregar.
		/// </summary>
		public static void Atualizar_Conta_Contabil(ConexaoSqlClient objConexao, string sCFOP, string sCodigo_Conta_Contabil)
		{
			Stored_Procedure objProcedure = new Stored_Procedure("sp_EVRANO_clsCFOP_Atualizar_Conta_Contabil");

			// The key goes in as VarChar here, while Carregar sends it as Char.
			objProcedure.Adicionar_Parametro("@clas_pkey", SqlDbType.VarChar, sCFOP, false);
			objProcedure.Adicionar_Parametro("@clas_codigo_conta_contabil", SqlDbType.VarChar, sCodigo_Conta_Contabil, false);

			objConexao.Executar_Stored_Procedure(objProcedure);
		}
	}
}
