/*
 * Saves, deletes and loads one holiday record through stored procedures, and offers a static
 * helper that shifts a date by business days. Unset scalar fields are marked with int.MinValue or
 * an empty string; Salvar turns those into DBNull through the Valor overloads, and
 * _Carregar_Campos turns NULL back into int.MinValue through Inteiro. The city and the two
 * sessions are each held as a key string plus an object that is loaded on first read. Setting the
 * key clears the cached object, and setting the object rewrites the key. Carregar and Excluir need
 * ID set first; Salvar writes back the ID the procedure returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
	public class clsFeriado : ClasseBase
	{
		#region Propriedades (Físicas)

		public int ID { get; set; } = int.MinValue;
		public string Nome { get; set; } = string.Empty;
		public int Tipo_Data { get; set; } = 0;
		/// <summary>
		/// Dia, Mes, Ano and Pascoa_Dias use int.MinValue as "empty", which is saved as NULL and
		/// restored from NULL.
		/// </summary>
		public int Dia { get; set; } = int.MinValue;
		public int Mes { get; set; } = int.MinValue;
		public int Ano { get; set; } = int.MinValue;
		public int Pascoa_Dias { get; set; } = int.MinValue;
		public int Abrangencia { get; set; } = 0;
		public string UF { get; set; } = string.Empty;
		public string Cidade_ID
		{
			get => myFeria_city_ibge_code;
			set
			{
				// A null value becomes an empty string and the code is trimmed. The cached city is
				// dropped so the next read of Cidade loads the city for the new code.
				myFeria_city_ibge_code = (value ?? string.Empty).Trim();
				myCidade = null;
			}
		}
		public string Filial_ID { get; set; } = string.Empty;
		public bool Ativo { get; set; } = true;
		public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
		public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

		#endregion

		#region Propriedades (Montadas)

		/// <summary>
		/// The city is loaded only when none is cached and the code is not blank, so a blank code
		/// returns null. An open shared connection is reused; otherwise the city gets its own
		/// connection from the connection string, which is closed right after loading.
		/// </summary>
		public clsCidade Cidade
		{
			get
			{
				if (myCidade == null && !myFeria_city_ibge_code.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCidade = new clsCidade(mySessao, myConexao);
						myCidade.Codigo_IBGE = myFeria_city_ibge_code;
						myCidade.Carregar_Por_IBGE();
					}
					else
					{
						myCidade = new clsCidade(mySessao, myConexao.String_Conexao);
						myCidade.Codigo_IBGE = myFeria_city_ibge_code;
						myCidade.Carregar_Por_IBGE();
						myCidade.Conexao.Fechar();
					}
				}
				return myCidade;
			}
			set
			{
				myCidade = value;
				if (value != null)
					myFeria_city_ibge_code = myCidade.Codigo_IBGE;
				else
					myFeria_city_ibge_code = string.Empty;
			}
		}
		
		/// <summary>
		/// Read-only; it is filled only when the loaded row has a city_uf column, and otherwise
		/// stays empty.
		/// </summary>
		public string Cidade_UF { get; private set; } = string.Empty;

		/// <summary>
		/// Same lazy pattern as Cidade, keyed by the creation session id. Here the load is skipped
		/// only when the id is exactly empty, not when it is merely whitespace.
		/// </summary>
		public clsSessao Sessao_Criacao
		{
			get
			{
				if (mySessao_Criacao == null && myFeria_criacao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myFeria_criacao_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myFeria_criacao_sessa_id;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}
				return mySessao_Criacao;
			}
			set
			{
				mySessao_Criacao = value;
				if (value != null)
					myFeria_criacao_sessa_id = mySessao_Criacao.ID;
				else
					myFeria_criacao_sessa_id = string.Empty;
			}
		}

		/// <summary>
		/// Same lazy pattern as Sessao_Criacao, keyed by the alteration session id.
		/// </summary>
		public clsSessao Sessao_Alteracao
		{
			get
			{
				if (mySessao_Alteracao == null && myFeria_alteracao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myFeria_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myFeria_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
						mySessao_Alteracao.Conexao.Fechar();
					}
				}
				return mySessao_Alteracao;
			}
			set
			{
				mySessao_Alteracao = value;
				if (value != null)
					myFeria_alteracao_sessa_id = mySessao_Alteracao.ID;
				else
					myFeria_alteracao_sessa_id = string.Empty;
			}
		}

		#endregion

		#region Variáveis Globais

		/// <summary>
		/// Backing key for Cidade_ID and Cidade. Salvar sends this field, not the loaded city
		/// object.
		/// </summary>
		private string myFeria_city_ibge_code = string.Empty;
		private clsCidade myCidade = null;
		private string myFeria_criacao_sessa_id = string.Empty;
		private clsSessao mySessao_Criacao = null;
		private string myFeria_alteracao_sessa_id = string.Empty;
		private clsSessao mySessao_Alteracao = null;

		#endregion

		#region Construtores

		public clsFeriado(clsSessao objSessao) : base(objSessao)
		{ }

		public clsFeriado(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{ }

		public clsFeriado(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{ }

		#endregion

		public void Salvar()
		{
			if (Nome.IsNullOrWhiteSpace())
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));

			Stored_Procedure objComando = new Stored_Procedure("sp_clsFeriado_Salvar");
			if (ID != int.MinValue)
				objComando.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID);
			objComando.Adicionar_Parametro("@feria_nome", SqlDbType.VarChar, Nome);
			objComando.Adicionar_Parametro("@feria_tipo_data", SqlDbType.TinyInt, Tipo_Data);
			objComando.Adicionar_Parametro("@feria_dia", SqlDbType.TinyInt, Valor(Dia));
			objComando.Adicionar_Parametro("@feria_mes", SqlDbType.TinyInt, Valor(Mes));
			objComando.Adicionar_Parametro("@feria_ano", SqlDbType.SmallInt, Valor(Ano));
			objComando.Adicionar_Parametro("@feria_pascoa_dias", SqlDbType.SmallInt, Valor(Pascoa_Dias));
			objComando.Adicionar_Parametro("@feria_abrangencia", SqlDbType.TinyInt, Abrangencia);
			objComando.Adicionar_Parametro("@feria_uf", SqlDbType.Char, Valor(UF));
			objComando.Adicionar_Parametro("@feria_city_ibge_code", SqlDbType.Char, Valor(myFeria_city_ibge_code));
			objComando.Adicionar_Parametro("@feria_site", SqlDbType.Char, Valor(Filial_ID));
			objComando.Adicionar_Parametro("@feria_ativo", SqlDbType.Bit, Ativo);
			// mySessao?.ID is a string, so a missing session or a blank id goes through
			// Valor(string) and becomes NULL.
			objComando.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Valor(mySessao?.ID));
			objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int); // o ID inserido retornará aqui

			try
			{
				myConexao.Executar_Stored_Procedure(objComando);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// Runs only if the procedure did not throw, so a failed save leaves ID unchanged.
			ID = Convert.ToInt32(objComando.Retorno_Valor);
			myCarregado = true;
		}

		/// <summary>
		/// Example: Dia = 25 sends 25, while Dia = int.MinValue sends NULL.
		/// </summary>
		private static object Valor(int iValor)     { return iValor == int.MinValue ? (object)DBNull.Value : iValor; }
		/// <summary>
		/// Blank text is sent as NULL and other text is trimmed, so " SP " is sent as "SP".
		/// </summary>
		private static object Valor(string sValor)  { return !string.IsNullOrWhiteSpace(sValor) ? (object)sValor.Trim() : (object)DBNull.Value; }

		/// <summary>
		/// Only the database row is removed; the fields of this object keep their values.
		/// </summary>
		public void Excluir()
		{
			if (ID == int.MinValue)
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			Stored_Procedure objComando = new Stored_Procedure("sp_clsFeriado_Excluir");
			objComando.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID);
			try
			{
				myConexao.Executar_Stored_Procedure(objComando);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}
		
		/// <summary>
		/// Returns false when no row matches, and the fields keep their values in that case. The
		/// returned DataSet is disposed after use.
		/// </summary>
		public bool Carregar()
		{
			if (ID == Int32.MinValue)
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			Stored_Procedure objQry = new Stored_Procedure("sp_clsFeriado_Carregar_ID");

			objQry.Adicionar_Parametro("@feria_id", SqlDbType.Int, ID);
			try
			{
				myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objQry.Retorno_DataSet);
			}
			bool bExiste = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objQry.Retorno_DataSet.Dispose();
			return bExiste;
		}

		/// <summary>
		/// Reads only the first row. The cached city and session objects are reset together with
		/// their keys, so the lazy getters reload for the new ids.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			DataRow drwCampos = dsQry.Tables[0].Rows[0];
			myCarregado = true;

			ID = Convert.ToInt32(drwCampos["feria_id"]);
			Nome = drwCampos["feria_nome"].ToString();
			Tipo_Data = Convert.ToInt32(drwCampos["feria_tipo_data"]);
			Dia = Inteiro(drwCampos["feria_dia"]);
			Mes = Inteiro(drwCampos["feria_mes"]);
			Ano = Inteiro(drwCampos["feria_ano"]);
			Pascoa_Dias = Inteiro(drwCampos["feria_pascoa_dias"]);
			Abrangencia = Convert.ToInt32(drwCampos["feria_abrangencia"]);
			UF = drwCampos["feria_uf"].ToString().Trim();
			Filial_ID = drwCampos["feria_site"].ToString().Trim();
			Ativo = Convert.ToBoolean(drwCampos["feria_ativo"]);
			Cidade_UF = drwCampos.Table.Columns.Contains("city_uf") ? drwCampos["city_uf"].ToString().Trim() : string.Empty;

			Data_Criacao = Convert.ToDateTime(drwCampos["feria_data_criacao"]);
			// A NULL alteration date becomes DateTime.MinValue, the same marker used before any
			// load.
			Data_Alteracao = drwCampos["feria_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drwCampos["feria_data_alteracao"]);

			myFeria_city_ibge_code = drwCampos["feria_city_ibge_code"].ToString().Trim();
			myCidade = null;
			myFeria_criacao_sessa_id = drwCampos["feria_criacao_sessa_id"].ToString();
			mySessao_Criacao = null;
			myFeria_alteracao_sessa_id = drwCampos["feria_alteracao_sessa_id"].ToString();
			mySessao_Alteracao = null;
		}
		
		/// <summary>
		/// Reverses Valor(int): NULL becomes int.MinValue, and other values are converted.
		/// </summary>
		private static int Inteiro(object objValor)
		{
			return objValor == DBNull.Value ? int.MinValue : Convert.ToInt32(objValor);
		}

		/// <summary>
		/// Adiciona os dias (do mesmo tipo - útil ou corrido) leva em consideração os feriados para achar a data desejada.
		/// </summary>
		/// <param name="objConexao">Conexão desejada, se esta for nula levará em conta apenas os finais de semana, sem considerar os feriados.</param>
		/// <param name="dData_Referencia">Data referência.</param>
		/// <param name="iDias">Dias que desejam ser acrescentados, se for negativo a diferença.</param>
		/// <param name="sSite">Empresa que os feriados se aplicam, null ou vazio para dados globais.</param>
		/// <returns>Data com os dias de acrescentados para maior ou menor.</returns>
		public static DateTime Adicionar_Dias_Uteis(ConexaoSqlClient objConexao, DateTime dData_Referencia, int iDias, string sSite = "")
		{
			// A shift of zero returns the reference unchanged, time of day included, without
			// querying holidays.
			if (iDias == 0)
				return dData_Referencia;

			ICollection<DateTime> aFeriados = null;
			if (objConexao != null)
			{
				// Example: iDias = 5 gives 5*2+30 = 40, so holidays from 40 days before to 40 days
				// after the reference date are fetched. iDias = -3 gives 36.
				int iMargem = (Math.Abs(iDias) * 2) + 30; //para não comprometer a lógica, acrescenta um valor a mais de dias que será verificado. Oferecendo uma margem de erro em cima das quantidades de dias a serem retornados, para que não falte feriado.
				aFeriados = clsCalendario.Listar_Datas_Feriados(objConexao, sSite, dData_Referencia.Date.AddDays(-iMargem), dData_Referencia.Date.AddDays(iMargem));
			}

			// With no connection, aFeriados stays null and only that null list is passed on.
			return clsCalendario.Somar_Dias_Uteis(dData_Referencia, iDias, aFeriados);
		}
	}
}
