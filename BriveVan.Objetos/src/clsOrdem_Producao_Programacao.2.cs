/*
 * Represents one production scheduling record and maps it to stored procedures. Inserir creates
 * the record with a GUID key made here. Carregar fetches it by ID or Pkey and fills the fields
 * through _Carregar_Campos, and Excluir removes it. Related records are held as foreign-key
 * strings and loaded on first access; the open shared connection is reused when there is one,
 * otherwise a private one is opened and closed. The list, allocation, sequence, balance and
 * transfer members all pass this record's Pkey or ID to the database, so they need a record that
 * has been inserted or loaded first.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
	public class clsOrdem_Producao_Programacao : ClasseBase
	{
		#region Enums

		public enum eTipo
		{
			Desconhecido = 0,
			Programacao_por_Saldo = 1,
			Programacao_por_Saldo_Retrabalho = 2,
			Programacao_por_Romaneio = 3
		}
		#endregion
		#region Properties
		public decimal Quantidade { get; set; } = default(decimal);
		/// <summary>
		/// Produced and lost quantities can't be set from outside. They come only from
		/// prom_qty_produzido and prom_qty_perdido in _Carregar_Campos, and Inserir never sends
		/// them.
		/// </summary>
		public decimal Quantidade_Produzida { get; private set; } = default(decimal);
		public decimal Quantidade_Perdida { get; private set; } = default(decimal);

		/// <summary>
		/// The foreign key is kept next to the cached object so Inserir can send it without loading
		/// the movement type. An empty string means no value.
		/// </summary>
		private string myProm_entrada_almx_moty_fkey = string.Empty;
		private clsTipo_Movimento myTipo_Movimento_Transf_Entrada = null;
		public clsTipo_Movimento Tipo_Movimento_Transf_Entrada
		{
			get
			{
				// Loads only when nothing is cached and the key is not empty. An open shared
				// connection is reused; otherwise the new object gets its own connection from the
				// connection string, and that connection is closed right after Carregar.
				if ((myTipo_Movimento_Transf_Entrada == null) && (myProm_entrada_almx_moty_fkey != string.Empty))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento_Transf_Entrada = new clsTipo_Movimento(mySessao, myConexao);
						myTipo_Movimento_Transf_Entrada.Pkey = myProm_entrada_almx_moty_fkey;
						myTipo_Movimento_Transf_Entrada.Carregar();
					}
					else
					{
						myTipo_Movimento_Transf_Entrada = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
						myTipo_Movimento_Transf_Entrada.Pkey = myProm_entrada_almx_moty_fkey;
						myTipo_Movimento_Transf_Entrada.Carregar();
						myTipo_Movimento_Transf_Entrada.Conexao.Fechar();
					}
				}
				return myTipo_Movimento_Transf_Entrada;
			}
			set
			{
				myTipo_Movimento_Transf_Entrada = value;
				// Assigning null sets the key to empty, and Inserir then sends DBNull because the
				// key is checked with IsNullOrWhiteSpace.
				myProm_entrada_almx_moty_fkey = myTipo_Movimento_Transf_Entrada?.Pkey ?? string.Empty;
			}
		}

		private string myProm_saida_almx_moty_fkey = string.Empty;
		private clsTipo_Movimento myTipo_Movimento_Transf_Saida = null;
		public clsTipo_Movimento Tipo_Movimento_Transf_Saida
		{
			get
			{
				// Same lazy load as Tipo_Movimento_Transf_Entrada, keyed by
				// myProm_saida_almx_moty_fkey. The key is compared only with the empty string, not
				// with whitespace.
				if ((myTipo_Movimento_Transf_Saida == null) && (myProm_saida_almx_moty_fkey != string.Empty))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento_Transf_Saida = new clsTipo_Movimento(mySessao, myConexao);
						myTipo_Movimento_Transf_Saida.Pkey = myProm_saida_almx_moty_fkey;
						myTipo_Movimento_Transf_Saida.Carregar();
					}
					else
					{
						myTipo_Movimento_Transf_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
						myTipo_Movimento_Transf_Saida.Pkey = myProm_saida_almx_moty_fkey;
						myTipo_Movimento_Transf_Saida.Carregar();
						myTipo_Movimento_Transf_Saida.Conexao.Fechar();
					}
				}
				return myTipo_Movimento_Transf_Saida;
			}
			set
			{
				myTipo_Movimento_Transf_Saida = value;
				// Same null handling as the entrada setter: null clears the key, so Inserir sends
				// DBNull for the exit movement type.
				myProm_saida_almx_moty_fkey = myTipo_Movimento_Transf_Saida?.Pkey ?? string.Empty;
			}
		}

		private string myProm_pror_fkey = string.Empty;
		public string Ordem_Producao_Pkey { get { return myProm_pror_fkey; } }
		private clsOrdem_Producao myOrdem_Producao = null;
		public clsOrdem_Producao Ordem_Producao
		{
			get
			{
				if ((myOrdem_Producao == null) && (myProm_pror_fkey != string.Empty))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
						myOrdem_Producao.Pkey = myProm_pror_fkey;
						myOrdem_Producao.Carregar();
					}
					else
					{
						myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
						myOrdem_Producao.Pkey = myProm_pror_fkey;
						myOrdem_Producao.Carregar();
						myOrdem_Producao.Conexao.Fechar();
					}
				}
				return myOrdem_Producao;
			}
			set
			{
				myOrdem_Producao = value;
				// The key is copied from the assigned order, so that order must already carry its
				// Pkey when it is assigned.
				myProm_pror_fkey = myOrdem_Producao.Pkey;
			}
		}

		/// <summary>
		/// Filled only from prom_kard_fkey on load. Kardex_Entrada has no setter and Inserir does
		/// not send this key.
		/// </summary>
		private string myProm_kard_fkey = string.Empty;
		private clsKardex myKardex_Entrada = null;
		public clsKardex Kardex_Entrada
		{
			get
			{
				// Checks the key with IsNullOrWhiteSpace, and it sets the kardex's ID rather than
				// a Pkey before loading.
				if ((myKardex_Entrada == null) && (!string.IsNullOrWhiteSpace(myProm_kard_fkey)))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myKardex_Entrada = new clsKardex(mySessao, myConexao);
						myKardex_Entrada.ID = myProm_kard_fkey;
						myKardex_Entrada.Carregar();
					}
					else
					{
						myKardex_Entrada = new clsKardex(mySessao, myConexao.String_Conexao);
						myKardex_Entrada.ID = myProm_kard_fkey;
						myKardex_Entrada.Carregar();
						myKardex_Entrada.Conexao.Fechar();
					}
				}
				return myKardex_Entrada;
			}
		}

		/// <summary>
		/// DateTime.MinValue stands for "not set" in these dates. Inserir rejects it for both
		/// forecast dates, and _Carregar_Campos writes it when prom_end__date is NULL.
		/// </summary>
		public DateTime Data_Conclusao { get; private set; } = DateTime.MinValue;
		public DateTime Data_Emissao { get; private set; } = DateTime.MinValue;
		public DateTime Data_Previsao_Inicio { get; set; } = DateTime.MinValue;
		public DateTime Data_Previsao_Conclusao { get; set; } = DateTime.MinValue;
		public string Observacoes { get; set; } = string.Empty;
		public string Sequencia { get; set; } = string.Empty;
		public string Lote_Previsto { get; set; } = string.Empty;
		public eTipo Tipo_Programacao { get; set; } = eTipo.Programacao_por_Saldo;

		/// <summary>
		/// int.MinValue with an empty Pkey marks a record that is not saved yet. Carregar and
		/// Excluir need at least one of the two, and take the ID path when both are set.
		/// </summary>
		public int ID { get; set; } = int.MinValue;
		public string Pkey { get; set; } = string.Empty;

		private string myProm_romaneio_fiou_fkey = string.Empty;
		private clsNota_Fiscal_Propria myNota_Fiscal_Vinculada_Romaneio = null;
		public string Nota_Fiscal_Vinculada_Romaneio_Pkey { get { return myProm_romaneio_fiou_fkey; } }
		public clsNota_Fiscal_Propria Nota_Fiscal_Vinculada_Romaneio
		{
			get
			{
				// Uses IsNullOrWhiteSpace on the key, so a blank invoice key from the database
				// leads to no load and a null result.
				if ((myNota_Fiscal_Vinculada_Romaneio == null) && (!string.IsNullOrWhiteSpace(myProm_romaneio_fiou_fkey)))
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myNota_Fiscal_Vinculada_Romaneio = new clsNota_Fiscal_Propria(mySessao, myConexao);
						myNota_Fiscal_Vinculada_Romaneio.Pkey = myProm_romaneio_fiou_fkey;
						myNota_Fiscal_Vinculada_Romaneio.Carregar();
					}
					else
					{
						myNota_Fiscal_Vinculada_Romaneio = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
						myNota_Fiscal_Vinculada_Romaneio.Pkey = myProm_romaneio_fiou_fkey;
						myNota_Fiscal_Vinculada_Romaneio.Carregar();
						myNota_Fiscal_Vinculada_Romaneio.Conexao.Fechar();
					}
				}
				return myNota_Fiscal_Vinculada_Romaneio;
			}
			set
			{
				myNota_Fiscal_Vinculada_Romaneio = value;
				if (value != null)
					myProm_romaneio_fiou_fkey = myNota_Fiscal_Vinculada_Romaneio.Pkey;
				else
					myProm_romaneio_fiou_fkey = string.Empty;
			}
		}

		/// <summary>
		/// Filled on the first read of Apontamentos or Materias_Primas_Alocadas and then kept.
		/// _Carregar_Campos does not clear them, so a later Carregar leaves the earlier lists in
		/// place.
		/// </summary>
		private List<clsApontamento> myApontamentos;
		private List<clsOrdem_Producao_Alocacao> myMaterias_Primas_Alocadas;

		public bool Coletor_Em_Suspensao { get; set; } = false;
		public string Coletor_Em_Suspensao_Observacoes { get; set; } = string.Empty;
		public bool Romaneio_Cancelado { get; set; } = false;
		#endregion
		#region Contrutor
		public clsOrdem_Producao_Programacao(clsSessao objSessao) : base(objSessao)
		{
		}
		public clsOrdem_Producao_Programacao(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao) { }
		public clsOrdem_Producao_Programacao(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
			: base(objSessao, objConexao) { }
		#endregion
		#region Métodos
		/// <summary>
		/// The first read runs one procedure call for the rows and then one Carregar per
		/// allocation, so n rows cost n + 1 database calls. Pkey must be a GUID string.
		/// </summary>
		public List<clsOrdem_Producao_Alocacao> Materias_Primas_Alocadas
		{
			get {
				if (myMaterias_Primas_Alocadas == null)
					_Carregar_Materias_Primas_Alocadas();
				return myMaterias_Primas_Alocadas;
			}
		}
		public List<clsApontamento> Apontamentos
		{
			get
			{
				if (myApontamentos == null)
					_Carregar_Apontamentos();
				return myApontamentos;
			}
		}
		private void Salvar()
		{
		}
		public void Inserir()
		{
			// Both forecast dates must be set before anything is sent. The check runs outside the
			// try block, so the translated error is thrown directly.
			if (Data_Previsao_Inicio == DateTime.MinValue)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Data_Previsao_Inicio"));
			}
			if (Data_Previsao_Conclusao == DateTime.MinValue)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Data_Previsao_Conclusao"));
			}

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Inserir");

			objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			// The Pkey is made here as a new GUID string and sent as @prom_pkey. The integer ID
			// comes back through the @chave return parameter.
			string sPkey = Guid.NewGuid().ToString();
			objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPkey), false);
			// Guid.Parse runs before the try block, so an empty or malformed order key throws
			// FormatException untranslated and no call is made.
			objStored_Procedure.Adicionar_Parametro("@prom_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_pror_fkey), false);
			objStored_Procedure.Adicionar_Parametro("@prom_prev_date", SqlDbType.DateTime, Data_Previsao_Conclusao, false);
			objStored_Procedure.Adicionar_Parametro("@prom_qty", SqlDbType.Decimal, Quantidade, false);
			objStored_Procedure.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, Sequencia, false);
			objStored_Procedure.Adicionar_Parametro("@prom_tipo", SqlDbType.TinyInt, (int)Tipo_Programacao, false);
			objStored_Procedure.Adicionar_Parametro("@prom_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);
			objStored_Procedure.Adicionar_Parametro("@prom_memo", SqlDbType.VarChar, Observacoes, false);
			objStored_Procedure.Adicionar_Parametro("@prom_start_date", SqlDbType.DateTime, Data_Previsao_Inicio, false);

			// Empty or whitespace movement-type keys are sent as DBNull, so those columns stay
			// NULL instead of holding a blank char value.
			if (!myProm_entrada_almx_moty_fkey.IsNullOrWhiteSpace())
				objStored_Procedure.Adicionar_Parametro("@prom_entrada_almx_moty_fkey", SqlDbType.Char, myProm_entrada_almx_moty_fkey, false);
			else
				objStored_Procedure.Adicionar_Parametro("@prom_entrada_almx_moty_fkey", SqlDbType.Char, DBNull.Value, false);

			if (!myProm_saida_almx_moty_fkey.IsNullOrWhiteSpace())
				objStored_Procedure.Adicionar_Parametro("@prom_saida_almx_moty_fkey", SqlDbType.Char, myProm_saida_almx_moty_fkey, false);
			else
				objStored_Procedure.Adicionar_Parametro("@prom_saida_almx_moty_fkey", SqlDbType.Char, DBNull.Value, false);

			objStored_Procedure.Adicionar_Parametro("@prom_lote_previsto", SqlDbType.VarChar, Lote_Previsto, false);

			try
			{
				myConexao.Executar_Stored_Procedure(objStored_Procedure);
				// ID, Pkey and the loaded flag are set only after the procedure succeeds. A failed
				// insert leaves the instance still marked as not saved.
				ID = Convert.ToInt32(objStored_Procedure.Retorno_Valor);
				Pkey = sPkey;
				myCarregado = true;
			}
			catch (Exception objException)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
			}
		}
		public void Excluir()
		{
			// Valida PKey e ID
			if ((ID == int.MinValue) && (string.IsNullOrWhiteSpace(Pkey)))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou PKEY"));
			}
			CALTARIX.Stored_Procedure objStored_Procedure = null;
			// ID wins over Pkey. With ID 12 and any Pkey, the _Excluir_ID procedure runs and Pkey
			// is ignored.
			if (ID != int.MinValue)
			{
				objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Excluir_ID");
				objStored_Procedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID, false);
			}
			else if (!string.IsNullOrWhiteSpace(Pkey))
			{
				objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Excluir_Pkey");
				// This branch is reached only when ID is int.MinValue. Pkey must parse as a GUID,
				// and Guid.Parse throws here, outside the translating try block.
				objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			}
			try
			{
				myConexao.Executar_Stored_Procedure(objStored_Procedure);
			}
			catch (Exception objException)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
			}
		}
		public bool Carregar()
		{
			// Valida PKey e ID
			if ((ID == int.MinValue) && (string.IsNullOrWhiteSpace(Pkey)))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou PKEY"));
			}
			CALTARIX.Stored_Procedure objStored_Procedure = null;
			// Same choice as Excluir: with a set ID the _Carregar_ID procedure is used, and Pkey
			// is ignored even if filled.
			if (ID != int.MinValue)
			{
				objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_ID");
				objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
			}
			else if (!string.IsNullOrWhiteSpace(Pkey))
			{
				objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Pkey");
				// The Pkey procedure also takes its key in a parameter named @ID, here typed as
				// uniqueidentifier.
				objStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			}
			try
			{
				myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception objException)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
			}
			// With no rows, every field keeps its earlier value and false is returned. The DataSet
			// is disposed in either case, after its row count is taken.
			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objStored_Procedure.Retorno_DataSet);
			}

			bool bPossui_Registros = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objStored_Procedure.Retorno_DataSet.Dispose();
			objStored_Procedure = null;
			return bPossui_Registros;
		}

		/// <summary>
		/// Reads only the first row of the first table. Each cached related object is reset to null
		/// next to its key, so the lazy getters reload against the new key. NULL key columns become
		/// empty strings through DBNull.ToString, and the getters treat that as no related record.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prom_id"]);
			Pkey = dsQry.Tables[0].Rows[0]["prom_pkey"].ToString();
			myProm_pror_fkey = dsQry.Tables[0].Rows[0]["prom_pror_fkey"].ToString();
			myOrdem_Producao = null;
			Sequencia = dsQry.Tables[0].Rows[0]["prom_qty_sequencia"].ToString();
			Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prom_qty"]);
			Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_regi_date"]);
			// A NULL end date means the schedule is not finished and maps to DateTime.MinValue.
			if (!dsQry.Tables[0].Rows[0]["prom_end__date"].Equals(DBNull.Value))
				Data_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_end__date"]);
			else
				Data_Conclusao = DateTime.MinValue;
			myProm_entrada_almx_moty_fkey = dsQry.Tables[0].Rows[0]["prom_entrada_almx_moty_fkey"].ToString();
			myTipo_Movimento_Transf_Entrada = null;
			myProm_saida_almx_moty_fkey = dsQry.Tables[0].Rows[0]["prom_saida_almx_moty_fkey"].ToString();
			myTipo_Movimento_Transf_Saida = null;
			// prom_tipo is converted through its string form to Int16 and cast to eTipo. For
			// example, a stored 3 becomes Programacao_por_Romaneio.
			Tipo_Programacao = (eTipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["prom_tipo"].ToString());
			Data_Previsao_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_start_date"]);
			Data_Previsao_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_prev_date"]);
			// Convert.ToDecimal throws on DBNull, so the procedure must return non-NULL produced
			// and lost quantities.
			Quantidade_Produzida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prom_qty_produzido"]);
			Quantidade_Perdida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prom_qty_perdido"]);
			Lote_Previsto = dsQry.Tables[0].Rows[0]["prom_lote_previsto"].ToString();
			myProm_kard_fkey = dsQry.Tables[0].Rows[0]["prom_kard_fkey"].ToString();
			myKardex_Entrada = null;
			myProm_romaneio_fiou_fkey = dsQry.Tables[0].Rows[0]["prom_romaneio_fiou_fkey"].ToString();
			myNota_Fiscal_Vinculada_Romaneio = null;
			// Convert.ToBoolean also throws on DBNull, so both flag columns must come back
			// non-NULL.
			Coletor_Em_Suspensao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prom_coletor_bloqueado"]);
			Coletor_Em_Suspensao_Observacoes = dsQry.Tables[0].Rows[0]["prom_coletor_bloqueado_memo"].ToString();
			Romaneio_Cancelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prom_romaneio_cancelado"]);
			Observacoes = dsQry.Tables[0].Rows[0]["prom_memo"].ToString();
		}

		private void _Carregar_Apontamentos()
		{
			// The list is assigned before the query runs. If loading throws, later reads see the
			// partial list and do not retry.
			myApontamentos = new List<clsApontamento>();

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Apontamentos");
			objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			myConexao.Carregar_Stored_Procedure(objStored_Procedure);

			foreach (DataRow drRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
			{
				clsApontamento objApontamento = new clsApontamento(mySessao, myConexao);
				// Each row's prmd_pkey becomes the ID of a pointing record, which is then fully
				// loaded on the shared connection.
				objApontamento.ID = drRow["prmd_pkey"].ToString();
				objApontamento.Carregar();
				myApontamentos.Add(objApontamento);
			}
		}
		private void _Carregar_Materias_Primas_Alocadas()
		{
			// Same pattern as _Carregar_Apontamentos: the list is cached before the query, and
			// each prhy_id row is loaded one by one.
			myMaterias_Primas_Alocadas = new List<clsOrdem_Producao_Alocacao>();

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Materias_Primas_Alocadas");
			objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			myConexao.Carregar_Stored_Procedure(objStored_Procedure);

			foreach (DataRow drRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
			{
				clsOrdem_Producao_Alocacao objMP = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
				objMP.ID = drRow["prhy_id"].ToString();
				objMP.Carregar();
				myMaterias_Primas_Alocadas.Add(objMP);
			}
		}
		/// <summary>
		/// Returns null when no allocation matches the product. Otherwise only the allocation's ID
		/// is set and Carregar is not called, so the caller loads it if it needs other fields.
		/// </summary>
		public clsOrdem_Producao_Alocacao Pegar_Alocacao_Por_Produto(clsProduto objProduto)
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("PKEY"));
			}
			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Pegar_Alocacao_Por_Produto");
			objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			// The product's Pkey is sent as char, unlike the schedule key, which goes through
			// Guid.Parse.
			objStored_Procedure.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
			myConexao.Carregar_Stored_Procedure(objStored_Procedure);

			if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
				return null;
			else
			{
				clsOrdem_Producao_Alocacao objMP = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
				objMP.ID = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["prhy_id"].ToString();
				return objMP;
			}
		}
		/// <summary>
		/// Unlike Materias_Primas_Alocadas, this list is rebuilt on every call and is not cached.
		/// </summary>
		public List<clsOrdem_Producao_Alocacao> Pegar_Alocacoes()
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("PKEY"));
			}
			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Pegar_Alocacoes");
			objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			myConexao.Carregar_Stored_Procedure(objStored_Procedure);
			List<clsOrdem_Producao_Alocacao> lstRetorno = new List<clsOrdem_Producao_Alocacao>();
			foreach (DataRow dr in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
			{
				// Each item is built with the session-only constructor, not the shared connection,
				// and is not loaded; only ID is set.
				lstRetorno.Add(new clsOrdem_Producao_Alocacao(mySessao) { ID = dr["prhy_id"].ToString() });
			}
			return lstRetorno;
		}
		public bool Possui_Movimento_de_Picking_ou_Conferencia()
		{
			if (string.IsNullOrWhiteSpace(Pkey))
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("PKEY"));
			}
			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Possui_Movimento_de_Picking_ou_Conferencia");
			objStored_Procedure.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
			myConexao.Carregar_Stored_Procedure(objStored_Procedure);
			// Reads Total from the first row, so the procedure must return at least one row. Any
			// total above zero counts as having movement.
			return Convert.ToDecimal( objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > decimal.Zero;
		}
		/// <summary>
		/// Sends the new value straight to the database by ID. The Sequencia property is not
		/// changed here, so it keeps its old value until the next Carregar.
		/// </summary>
		public void Atualizar_Sequencia(string sSequencia)
		{
			if (ID == int.MinValue)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Atualizar_Sequencia");
			objStored_Procedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID, false);
			objStored_Procedure.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, sSequencia, false);
			myConexao.Executar_Stored_Procedure(objStored_Procedure);
		}
		/// <summary>
		/// Only the ID is sent, and no local quantity fields are refreshed afterward. A new
		/// Carregar is needed to see any change.
		/// </summary>
		public void Apurar_Saldo_Desvio()
		{
			if (ID == int.MinValue)
			{
				throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
			}

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Apurar_Saldo_Desvio");
			objStored_Procedure.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID, false);
			myConexao.Executar_Stored_Procedure(objStored_Procedure);
		}

		/// <summary>
		/// This instance is the source and objProgramacao the destination, and both need GUID
		/// Pkeys. On success null is returned; any failure is rethrown as it is, without being
		/// returned or translated.
		/// </summary>
		public Exception Transferir_Apontamentos(clsOrdem_Producao_Programacao objProgramacao)
		{
			try
			{
				CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Apontamentos");
				objStored_Procedure.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
				objStored_Procedure.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
				myConexao.Carregar_Stored_Procedure(objStored_Procedure);
				return null;
			}
			catch (Exception)
			{
				throw;
			}
		}

		public Exception Transferir_Rota(clsOrdem_Producao_Programacao objProgramacao, bool Excluir_Atribuicao_Rota_MP)
		{
			try
			{
				CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Rota");
				objStored_Procedure.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
				objStored_Procedure.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
				myConexao.Carregar_Stored_Procedure(objStored_Procedure);

				// When requested, a second call runs against the destination's Pkey only, after
				// the route transfer has completed.
				if (Excluir_Atribuicao_Rota_MP)
				{
					objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Rota_Excluir_Rota_x_MP");
					objStored_Procedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
					myConexao.Carregar_Stored_Procedure(objStored_Procedure);
				}

				return null;
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Same source and destination rule as Transferir_Apontamentos: null on success, and
		/// exceptions rethrown untranslated.
		/// </summary>
		public Exception Transferir_RQD(clsOrdem_Producao_Programacao objProgramacao)
		{
			try
			{
				CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_RQD");
				objStored_Procedure.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
				objStored_Procedure.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
				myConexao.Carregar_Stored_Procedure(objStored_Procedure);
				return null;
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion
	}
}
