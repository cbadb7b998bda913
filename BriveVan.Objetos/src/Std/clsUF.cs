/*
 * Loads one state (UF) record from the database into an object whose properties wrap private
 * fields. A caller sets Sigla or Codigo_IBGE and then calls Carregar or Carregar_Por_IBGE. Either
 * one runs a stored procedure on the connection held by ClasseBase and copies the first returned
 * row into the fields through _Carregar_Campos. The static Carregar_Todos takes a connection from
 * its caller and returns the rows of every state as a DataSet.
 */
using CALTARIX.Exceptions.Std;
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;
using System;
using System.Data;

namespace BriveVan.Objetos.Std
{
	public class clsUF : ClasseBase
	{
		#region Construtores

		public clsUF(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsUF(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsUF(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		#endregion Construtores

		#region Propriedades

		public string IE_Substituto_Tributario
		{
			get
			{
				return myIE_Substituto_Tributario;
			}
			set
			{
				myIE_Substituto_Tributario = value;
			}
		}

		public double ICMS_Aliquota_Interestadual
		{
			get
			{
				return myICMS_Aliquota_Interestadual;
			}
			set
			{
				myICMS_Aliquota_Interestadual = value;
			}
		}

		public double ICMS_Aliquota_Interna
		{
			get
			{
				return myICMS_Aliquota_Interna;
			}
			set
			{
				myICMS_Aliquota_Interna = value;
			}
		}

		public string Sigla
		{
			get
			{
				return mySigla;
			}
			set
			{
				mySigla = value;
			}
		}

		public string Nome
		{
			get
			{
				return myNome;
			}
			set
			{
				myNome = value;
			}
		}

		public string Codigo_IBGE
		{
			get
			{
				return myCodigo_IBGE;
			}
			set
			{
				myCodigo_IBGE = value;
			}
		}

		public Double Aliquota_FECP { get; set; } = 0;

		#endregion Propriedades

		#region Rotinas para Salvar/Excluir

		private void Salvar()
		{
		}

		private void Excluir()
		{
		}

		#endregion Rotinas para Salvar/Excluir

		#region Rotinas de Carga

		/// <summary>
		/// Requires Sigla to be filled in, or it throws. It returns true when the procedure returns
		/// at least one row; with no rows it returns false and leaves every field as it was.
		/// Database errors are rethrown after passing through Erros.Traduzir_Erro.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(this.mySigla))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Sigla"));
			}
			Stored_Procedure objSP = new Stored_Procedure("sp_clsUF_Carregar_ID");
			objSP.Adicionar_Parametro("@stap_alia", SqlDbType.VarChar, this.mySigla);
			try
			{
				this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				this._Carregar_Campos(objSP.Retorno_DataSet);
			}
			bool Resultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The DataSet can be disposed here because _Carregar_Campos has already copied every
			// value it needs into fields.
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return Resultado;
		}
		/// <summary>
		/// Follows the same flow and return rule as Carregar, but looks the record up by
		/// Codigo_IBGE, which must not be blank.
		/// </summary>
		public bool Carregar_Por_IBGE()
		{
			if (this.myCodigo_IBGE.Trim() == string.Empty)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_IBGE"));
			}
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUF_Carregar_IBGE");
			objSP.Adicionar_Parametro("@stap_ibge_code", SqlDbType.Int, this.myCodigo_IBGE);
			try
			{
				this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				this._Carregar_Campos(objSP.Retorno_DataSet);
			}
			bool Resultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objSP.Retorno_DataSet.Dispose();
			objSP = null;
			return Resultado;
		}

		/// <summary>
		/// Reads only row 0 of the first table, so any further rows are ignored. Sigla and
		/// Codigo_IBGE are overwritten too, which means a lookup by one key also fills in the other
		/// from the database.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			this.mySigla = dsQry.Tables[0].Rows[0]["stap_alia"].ToString();
			this.myNome = dsQry.Tables[0].Rows[0]["stap_desc"].ToString();
			this.myCodigo_IBGE = dsQry.Tables[0].Rows[0]["stap_ibge_code"].ToString();
			this.myICMS_Aliquota_Interna = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Aliquota_Interna"]);
			Aliquota_FECP = Convert.ToDouble(dsQry.Tables[0].Rows[0]["Aliquota_FECP"]);
			this.myICMS_Aliquota_Interestadual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["stap_defa_tax1_rate"]);
			this.myIE_Substituto_Tributario = Textos.Pegar_Numeros(dsQry.Tables[0].Rows[0]["stap_ie_st"].ToString());
		}

		/// <summary>
		/// Uses the connection passed in, not an instance connection. With no rows it returns a new
		/// DataSet that has no tables, so callers must check Tables.Count before reading Tables[0].
		/// Otherwise it returns the procedure's own DataSet without disposing it, and disposing it
		/// is left to the caller.
		/// </summary>
		public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
		{
			DataSet Resultado = new DataSet();
			Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUF_Carregar_Todos");
			try
			{
				objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
			}
			catch (Exception objErro)
			{
				throw Erros.Traduzir_Erro(objErro);
			}
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				Resultado = objSP.Retorno_DataSet;
			}
			objSP = null;
			return Resultado;
		}

		#endregion Rotinas de Carga

		#region Atributos

		/// <summary>
		/// Fields start empty or zero, so Carregar throws until Sigla is assigned.
		/// </summary>
		private string mySigla = string.Empty;
		private string myNome = string.Empty;
		private string myCodigo_IBGE = string.Empty;
		private double myICMS_Aliquota_Interna = 0;
		private double myICMS_Aliquota_Interestadual = 0;
		private string myIE_Substituto_Tributario = string.Empty;

		#endregion Atributos
	}
}
