/*
 * Saves and reads one history entry for a clsOrcamento record through stored procedures on the
 * object's connection. Salvar inserts when ID is blank and updates otherwise, then writes the new
 * key back into ID. Carregar reads a row by ID and hands it to _Carregar_Campos. The empty string,
 * int.MinValue and DateTime.MinValue mean "not set" in both directions. The related clsOrcamento
 * is loaded lazily from the stored key, and setting it keeps that key in step.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsOrcamento_Historico : ClasseBase
	{
		#region "Propriedades"
		public string ID { get; set; } = string.Empty;
		public string Posicao_Origem_ID { get; set; } = string.Empty;
		public string Posicao_Destino_ID { get; set; } = string.Empty;
		public bool Aprovacao { get; set; }
		public DateTime Data_Proxima_Acao { get; set; } = DateTime.MinValue;
		public string Observacoes { get; set; } = string.Empty;
		public string Email { get; set; } = string.Empty;
		public string Telefone { get; set; } = string.Empty;
		/// <summary>
		/// int.MinValue means no value; _Nulo(int) sends it as DBNull, and _Carregar_Campos turns a
		/// null column back into int.MinValue.
		/// </summary>
		public int Concorrente_ID { get; set; } = int.MinValue;
		public int Motivo_Perda_ID { get; set; } = int.MinValue;
		public bool Cliente_Nao_Contribuinte_ICMS { get; set; }
		public string Cliente_UF { get; set; } = string.Empty;
		public DateTime Data_Registro { get; private set; } = DateTime.MinValue;
		public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
		public string Usuario_ID { get; private set; } = string.Empty;
		/// <summary>
		/// Key of the related clsOrcamento, required before the first insert and kept in step by
		/// the Orcamento setter.
		/// </summary>
		private string mySbpo_sebu_fkey { get; set; } = string.Empty;
		/// <summary>
		/// Cached related record, cleared by _Carregar_Campos so the Orcamento getter reloads it.
		/// </summary>
		private clsOrcamento myOrcamento;
		#endregion

		#region "Construtores"
		public clsOrcamento_Historico(clsSessao objSessao) : base(objSessao) { }

		public clsOrcamento_Historico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		public clsOrcamento_Historico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
		#endregion

		public void Salvar()
		{
			// A blank ID selects insert; because ID is filled after a successful insert, later
			// calls on the same object update instead.
			bool novo_registro = ID.IsNullOrWhiteSpace();
			Stored_Procedure sp;

			if (novo_registro)
			{
				// An insert cannot proceed without the related key, since it is parsed as a GUID
				// just below.
				if (mySbpo_sebu_fkey.IsNullOrWhiteSpace())
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));

				sp = new Stored_Procedure("sp_clsOrcamento_Historico_Inserir");
				// The new key comes back through this return parameter and is read as
				// Retorno_Valor after execution.
				sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
				sp.Adicionar_Parametro("@sbpo_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySbpo_sebu_fkey), false);
				// Origin, destination, approval, ICMS flag and UF are sent only on insert; an
				// update passes just the pkey plus the shared fields below, so later changes to
				// these properties are not written.
				sp.Adicionar_Parametro("@sbpo_bupo_orig_fkey", SqlDbType.Char, _Nulo(Posicao_Origem_ID), false);
				sp.Adicionar_Parametro("@sbpo_bupo_dest_fkey", SqlDbType.Char, _Nulo(Posicao_Destino_ID), false);
				sp.Adicionar_Parametro("@sbpo_aprovacao", SqlDbType.Bit, Aprovacao, false);
				sp.Adicionar_Parametro("@sbpo_cust_nao_contribuinte_icms", SqlDbType.Bit, Cliente_Nao_Contribuinte_ICMS, false);
				sp.Adicionar_Parametro("@sbpo_cust_stat", SqlDbType.VarChar, _Nulo(Cliente_UF), false);
			}
			else
			{
				sp = new Stored_Procedure("sp_clsOrcamento_Historico_Salvar_Atualizar");
				// Guid.Parse throws a FormatException for an ID that is not a GUID, and this
				// happens before the try, so Erros does not translate it.
				sp.Adicionar_Parametro("@sbpo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
			}

			// An unset date goes to the database as null rather than as DateTime.MinValue.
			sp.Adicionar_Parametro("@sbpo_data_proxima_acao", SqlDbType.DateTime, Data_Proxima_Acao == DateTime.MinValue ? DBNull.Value : (object)Data_Proxima_Acao, false);
			sp.Adicionar_Parametro("@sbpo_memo", SqlDbType.VarChar, Observacoes, false);
			// Email and phone are trimmed on save, but not when read back in _Carregar_Campos.
			sp.Adicionar_Parametro("@sbpo_email", SqlDbType.VarChar, Email.Trim(), false);
			sp.Adicionar_Parametro("@sbpo_telefone", SqlDbType.VarChar, Telefone.Trim(), false);
			sp.Adicionar_Parametro("@sbpo_cconc_id", SqlDbType.Int, _Nulo(Concorrente_ID), false);
			sp.Adicionar_Parametro("@sbpo_cvmpr_id", SqlDbType.Int, _Nulo(Motivo_Perda_ID), false);
			sp.Adicionar_Parametro("@sbpo_cuse_fkey", SqlDbType.Char, myUsuario.ID, false);

			try
			{
				myConexao.Executar_Stored_Procedure(sp);
			}
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			if (novo_registro)
			{
				// ID is replaced only after an insert; an update keeps the existing key.
				ID = sp.Retorno_Valor.ToString();
			}

			// The saving user becomes the recorded user without reloading the row.
			Usuario_ID = myUsuario.ID;
			myCarregado = true;
		}

		public bool Carregar()
		{
			if (ID.IsNullOrWhiteSpace())
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

			var sp = new Stored_Procedure("sp_clsOrcamento_Historico_Carregar_ID");
			sp.Adicionar_Parametro("@sbpo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

			try { myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// With zero rows the method returns false and leaves every property as it was.
			var selecionou = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

			if (selecionou)
			{
				_Carregar_Campos(sp.Retorno_DataSet.Tables[0].Rows[0]);
			}

			// The data set is disposed only after the row has been copied into properties.
			sp.Retorno_DataSet.Dispose();
			return selecionou;
		}

		private void _Carregar_Campos(DataRow dr)
		{
			ID = dr["sbpo_pkey"].ToString();
			Posicao_Origem_ID = dr["sbpo_bupo_orig_fkey"].ToString().Trim();
			Posicao_Destino_ID = dr["sbpo_bupo_dest_fkey"].ToString().Trim();
			Data_Proxima_Acao = _Pegar_Data(dr["sbpo_data_proxima_acao"]);
			Observacoes = dr["sbpo_memo"].ToString();
			Email = dr["sbpo_email"].ToString();
			Telefone = dr["sbpo_telefone"].ToString();
			Concorrente_ID = !dr["sbpo_cconc_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sbpo_cconc_id"]) : int.MinValue;
			Motivo_Perda_ID = !dr["sbpo_cvmpr_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sbpo_cvmpr_id"]) : int.MinValue;
			Aprovacao = Convert.ToBoolean(dr["sbpo_aprovacao"]);
			Cliente_Nao_Contribuinte_ICMS = Convert.ToBoolean(dr["sbpo_cust_nao_contribuinte_icms"]);
			Cliente_UF = dr["sbpo_cust_stat"].ToString();
			Data_Registro = Convert.ToDateTime(dr["sbpo_regi_date"]);
			Data_Criacao = Convert.ToDateTime(dr["sbpo_creation_date"]);
			Usuario_ID = dr["sbpo_cuse_fkey"].ToString().Trim();
			mySbpo_sebu_fkey = dr["sbpo_sebu_fkey"].ToString();
			// Clearing the cache makes the Orcamento getter load the record matching the freshly
			// read key.
			myOrcamento = null;
			myCarregado = true;
		}

		#region "Estáticos"
		/// <summary>
		/// Quando for NULL insere como DBNULL no banco
		/// Use SOMENTE em valueconversion de parametros
		/// </summary>
		private static object _Nulo(string valor) => !valor.IsNullOrWhiteSpace() ? valor : (object)DBNull.Value;

		/// <summary>
		/// Quando for NULL insere como DBNULL no banco
		/// Use SOMENTE em valueconversion de parametros
		/// </summary>
		private static object _Nulo(int valor) => valor != int.MinValue ? valor : (object)DBNull.Value;

		/// <summary>
		/// Data mínima do C# ultrapassa limite de data do SQL Server e causa exception
		/// Este método faz a correção dessa data antes de converter no campo
		/// </summary>
		private static DateTime _Pegar_Data(object valor)
		{
			if (valor == null || valor.Equals(DBNull.Value))
				return DateTime.MinValue;

			var data = Convert.ToDateTime(valor);

			// Years up to 1900 count as unset, so 1900-05-01 becomes DateTime.MinValue while
			// 1901-01-01 is kept.
			return data.Year > 1900 ? data : DateTime.MinValue;
		}
		#endregion

		#region "Relacionamentos"
		/// <summary>
		/// Qual orçamento está relacionado
		/// </summary>
		public string Orcamento_ID => mySbpo_sebu_fkey;

		/// <summary>
		/// Qual orçamento está relacionado
		/// </summary>
		public clsOrcamento Orcamento
		{
			get
			{
				// Loads only once and only when a key exists; otherwise it returns the cached
				// record or null.
				if (myOrcamento == null && !mySbpo_sebu_fkey.IsNullOrWhiteSpace())
				{
					// An open connection is shared with the related record; otherwise a separate
					// connection is built from the connection string and closed right after
					// loading.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrcamento = new clsOrcamento(mySessao, myConexao)
						{
							Pkey = mySbpo_sebu_fkey
						};
						myOrcamento.Carregar();
					}
					else
					{
						myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao)
						{
							Pkey = mySbpo_sebu_fkey
						};
						myOrcamento.Carregar();
						myOrcamento.Conexao.Fechar();
					}
				}

				return myOrcamento;
			}

			set
			{
				myOrcamento = value;

				if (value != null)
				{
					// Setting the record also replaces the key used by Salvar, and null clears it.
					mySbpo_sebu_fkey = myOrcamento.Pkey;
				}
				else
					mySbpo_sebu_fkey = string.Empty;
			}
		}
		#endregion
	}
}
