/*
 * Maps one consumption record of a contract term and its item lines to stored procedures, loading,
 * inserting, updating and deleting it through the connection held by the base class. Foreign keys
 * are kept as raw ids, with int.MinValue or an empty string meaning unset. Each related object is
 * loaded lazily from its id on first read, then cached until its setter or a reload clears it.
 * Carregar pulls the header from the first result table and item ids from the second, then loads
 * every item with its product and unit of measure. Excluir removes items before the header in one
 * transaction, and two utilities write a selection tag across many rows or link a closing to this
 * row with direct SQL updates.
 */
namespace BriveVan.Objetos
{
	#region using

	using System;
	using System.Collections.Generic;
	using System.Data;
	using CALTARIX;
	using CALTARIX.Exceptions;

	#endregion

	/// <summary>
	///     Classe que controla os consumos dentro de uma vigencia de contrato.
	/// </summary>
	[CALTARIX_TabelaMetadado("Contrato_Vigencia_Consumo", "cvcsm_id")]
	public class clsContrato_Vigencia_Consumo : ClasseBaseV2<clsContrato_Vigencia_Consumo>
	{
		#region propriedades

		/// <summary>
		///     Campo identificador desta classe (Primary Key)
		/// </summary>
		public int ID { get; set; } = int.MinValue;

		/// <summary>
		///     Chave estrangeira para clsContrato_Vigencia
		/// </summary>
		private int myCvcsm_ctrvg_id = int.MinValue;

		/// <summary>
		/// Read-only view of the term key; it changes only through the Vigencia setter or a reload,
		/// and int.MinValue means no term is set.
		/// </summary>
		public int Vigencia_ID { get => myCvcsm_ctrvg_id; }

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsm_ctrvg_id
		/// </summary>
		private clsContrato_Vigencia myVigencia = null;

		public clsContrato_Vigencia Vigencia
		{
			get
			{
				// Loads once, on the first read with a key set; with the key at int.MinValue this
				// returns null. If the shared connection is open the related object reuses it, so
				// the load joins any transaction in progress; otherwise it builds its own
				// connection from the connection string.
				if (myVigencia == null && myCvcsm_ctrvg_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myVigencia = new clsContrato_Vigencia(mySessao, myConexao);
						myVigencia.ID = myCvcsm_ctrvg_id;
						myVigencia.Carregar();
					}
					else
					{
						myVigencia = new clsContrato_Vigencia(mySessao, myConexao.String_Conexao);
						myVigencia.ID = myCvcsm_ctrvg_id;
						myVigencia.Carregar();
						// Only the connection opened for this load is closed; an open shared
						// connection is left as it was for the caller.
						myVigencia.Conexao.Fechar();
					}
				}

				return myVigencia;
			}

			// Setting an object copies its ID into the key so Salvar and Vigencia_ID stay in step;
			// null resets the key to int.MinValue.
			set
			{
				myVigencia = value;
				if (value != null)
					myCvcsm_ctrvg_id = myVigencia.ID;
				else
					myCvcsm_ctrvg_id = int.MinValue;
			}
		}

		/// <summary>
		///     Chave estrangeira para clsContrato_Vigencia_Grupo_Consumivel
		/// </summary>
		private int myCvcsm_cvgcs_id = int.MinValue;

		public int Grupo_Consumivel_ID { get => myCvcsm_cvgcs_id; }

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsm_cvgcs_id
		/// </summary>
		private clsContrato_Vigencia_Grupo_Consumivel myGrupo_Consumivel = null;

		public clsContrato_Vigencia_Grupo_Consumivel Grupo_Consumivel
		{
			get
			{
				// Same lazy pattern as Vigencia: reads with the key at int.MinValue return null,
				// which matches a DBNull column on load.
				if (myGrupo_Consumivel == null && myCvcsm_cvgcs_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao);
						myGrupo_Consumivel.ID = myCvcsm_cvgcs_id;
						myGrupo_Consumivel.Carregar();
					}
					else
					{
						myGrupo_Consumivel = new clsContrato_Vigencia_Grupo_Consumivel(mySessao, myConexao.String_Conexao);
						myGrupo_Consumivel.ID = myCvcsm_cvgcs_id;
						myGrupo_Consumivel.Carregar();
						myGrupo_Consumivel.Conexao.Fechar();
					}
				}

				return myGrupo_Consumivel;
			}

			set
			{
				myGrupo_Consumivel = value;
				if (value != null)
					myCvcsm_cvgcs_id = myGrupo_Consumivel.ID;
				else
					myCvcsm_cvgcs_id = int.MinValue;
			}
		}

		/// <summary>
		///     Chave estrangeira para clsSessao
		/// </summary>
		private string myCvcsm_criacao_sessa_id = string.Empty;

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsm_criacao_sessa_id
		/// </summary>
		private clsSessao mySessao_Criacao = null;

		public clsSessao Sessao_Criacao
		{
			get
			{
				// An empty key string means no creating session; the loader is built from
				// myUsuario rather than mySessao, unlike the other related objects.
				if (mySessao_Criacao == null && myCvcsm_criacao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myCvcsm_criacao_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myCvcsm_criacao_sessa_id;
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
					myCvcsm_criacao_sessa_id = mySessao_Criacao.ID;
				else
					myCvcsm_criacao_sessa_id = string.Empty;
			}
		}

		/// <summary>
		///     Data onde o registro foi criado.
		/// </summary>
		public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

		/// <summary>
		///     Chave estrangeira para clsSessao
		/// </summary>
		private string myCvcsm_alteracao_sessa_id = string.Empty;

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsm_alteracao_sessa_id
		/// </summary>
		private clsSessao mySessao_Alteracao = null;

		public clsSessao Sessao_Alteracao
		{
			get
			{
				// Follows the same load-once rule as Sessao_Criacao, keyed on the altering session
				// id.
				if (mySessao_Alteracao == null && myCvcsm_alteracao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myCvcsm_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myCvcsm_alteracao_sessa_id;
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
					myCvcsm_alteracao_sessa_id = mySessao_Alteracao.ID;
				else
					myCvcsm_alteracao_sessa_id = string.Empty;
			}
		}

		/// <summary>
		///     Data em que o registro foi atualizado pela última vez.
		/// </summary>
		public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

		/// <summary>
		///     Quando o consumo ocorreu.
		/// </summary>
		public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

		/// <summary>
		///     Existe algo a informar sobre este consumo?
		/// </summary>
		public string Observacoes { get; set; } = string.Empty;

		/// <summary>
		///     Chave estrangeira para clsContrato_Vigencia_Fechamento
		/// </summary>
		private int myCvcsm_cvfch_id = int.MinValue;

		public int Fechamento_Associado_ID { get => myCvcsm_cvfch_id; }

		/// <summary>
		///     Armazenar o objeto completo relacionado a propriedade Cvcsm_cvfch_id
		/// </summary>
		private clsContrato_Vigencia_Fechamento myFechamento_Associado = null;

		public clsContrato_Vigencia_Fechamento Fechamento_Associado
		{
			get
			{
				// The closing key is filled only by loading; Salvar never writes it, so it reaches
				// the database through Associar_Fechamento.
				if (myFechamento_Associado == null && myCvcsm_cvfch_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFechamento_Associado = new clsContrato_Vigencia_Fechamento(mySessao, myConexao);
						myFechamento_Associado.ID = myCvcsm_cvfch_id;
						myFechamento_Associado.Carregar();
					}
					else
					{
						myFechamento_Associado = new clsContrato_Vigencia_Fechamento(mySessao, myConexao.String_Conexao);
						myFechamento_Associado.ID = myCvcsm_cvfch_id;
						myFechamento_Associado.Carregar();
						myFechamento_Associado.Conexao.Fechar();
					}
				}

				return myFechamento_Associado;
			}

			set
			{
				myFechamento_Associado = value;
				if (value != null)
					myCvcsm_cvfch_id = myFechamento_Associado.ID;
				else
					myCvcsm_cvfch_id = int.MinValue;
			}
		}

		/// <summary>
		/// Filled by _Carregar_Campos, which swaps in a new list on each load; Salvar does not
		/// persist these items.
		/// </summary>
		public List<clsContrato_Vigencia_Consumo_Item> Itens { get; private set; } = new List<clsContrato_Vigencia_Consumo_Item>();

		#endregion

		#region CRUD

		/// <summary>
		///     Construtor de classe para utilizar com Sessao de Usuario.
		/// </summary>
		/// <param name="objSessao">Sessão do Usuario.</param>
		public clsContrato_Vigencia_Consumo(clsSessao objSessao) : base(objSessao) { }

		/// <summary>
		///     Construtor de classe para utilizar com String de Conexao.
		/// </summary>
		/// <param name="objSessao">Sessão do Usuario.</param>
		/// <param name="sString_Conexao">String de conexão já criado.</param>
		public clsContrato_Vigencia_Consumo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

		/// <summary>
		///     Construtor de classe para conexão Aberta.
		/// </summary>
		/// <param name="objSessao">Sessão do Usuario.</param>
		/// <param name="objConexao">Conexão Aberta para ser utilizada.</param>
		public clsContrato_Vigencia_Consumo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		/// <summary>
		///     Salvar dados da classe atual de consumo.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure sp;
			// int.MinValue in ID selects insert; any other value selects update of that row. Only
			// the insert sends the term and group keys, so an update leaves them as stored.
			if (ID == int.MinValue)
			{
				sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Inserir");
				sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				sp.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, myCvcsm_ctrvg_id);

				// An unset group key is sent as DBNull so the column stays empty.
				if (myCvcsm_cvgcs_id != int.MinValue)
					sp.Adicionar_Parametro("@cvcsm_cvgcs_id", SqlDbType.Int, myCvcsm_cvgcs_id);
				else
					sp.Adicionar_Parametro("@cvcsm_cvgcs_id", SqlDbType.Int, DBNull.Value);
			}
			else
			{
				sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Salvar_Atualizar");
				sp.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);
			}

			// Both paths send the current session id, emission date and notes.
			sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
			sp.Adicionar_Parametro("@cvcsm_emissao", SqlDbType.DateTime, Data_Emissao);
			sp.Adicionar_Parametro("@cvcsm_observacoes", SqlDbType.VarChar, Observacoes);

			try { myConexao.Executar_Stored_Procedure(sp); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// After an insert the procedure's return value becomes the new ID, so a second Salvar
			// call on the same object takes the update path.
			if (ID == int.MinValue)
			{
				ID = Convert.ToInt32(sp.Retorno_Valor);
				myCarregado = true;
			}
		}

		/// <summary>
		///     Carrega os dados da classe, retorna true quando carregado com sucesso.
		/// </summary>
		/// <returns>Retorna true quando carregado com sucesso, false quando não encontrado dados.</returns>
		public bool Carregar()
		{
			// Loading needs a key; an unset ID throws before any database call.
			if (ID == int.MinValue)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Carregar_ID");
			sp.Adicionar_Parametro("@cvcsm_id", SqlDbType.Char, ID);

			try { myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

			// When no row matches, the fields keep their current values and false is returned.
			if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(sp.Retorno_DataSet);
			}

			bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The DataSet can be disposed here because its rows have already been copied into
			// fields.
			sp.Retorno_DataSet.Dispose();
			sp = null;

			return ret;
		}

		/// <summary>
		///     Carregar o DataSet em campos.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			// Expects the header row in table 0 and one row per item in table 1 holding cvcsi_id.
			myCarregado = true;

			ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_id"]);
			myCvcsm_ctrvg_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_ctrvg_id"]);
			// Each cached related object is cleared after its key changes, so the next read loads
			// it for the new key instead of returning the old one.
			myVigencia = null;
			// Nullable group and closing columns map DBNull to int.MinValue, the same unset marker
			// the lazy getters check.
			if (!dsQry.Tables[0].Rows[0]["cvcsm_cvgcs_id"].Equals(DBNull.Value))
				myCvcsm_cvgcs_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_cvgcs_id"]);
			else
				myCvcsm_cvgcs_id = int.MinValue;
			myGrupo_Consumivel = null;
			// Session ids are read as text; a DBNull column gives an empty string, which the
			// getters treat as unset.
			myCvcsm_criacao_sessa_id = dsQry.Tables[0].Rows[0]["cvcsm_criacao_sessa_id"].ToString();
			mySessao_Criacao = null;
			myCvcsm_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["cvcsm_alteracao_sessa_id"].ToString();
			mySessao_Alteracao = null;
			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_criacao_data"]);
			Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_alteracao_data"]);
			Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cvcsm_emissao"]);
			Observacoes = dsQry.Tables[0].Rows[0]["cvcsm_observacoes"].ToString();
			if (!dsQry.Tables[0].Rows[0]["cvcsm_cvfch_id"].Equals(DBNull.Value))
				myCvcsm_cvfch_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["cvcsm_cvfch_id"]);
			else
				myCvcsm_cvfch_id = int.MinValue;
			myFechamento_Associado = null;


			// The list is replaced rather than cleared, so a reference taken before the reload
			// keeps the old items.
			Itens = new List<clsContrato_Vigencia_Consumo_Item>();

			foreach (DataRow dr in dsQry.Tables[1].Rows)
			{
				// Each item is loaded by its own procedure call on the shared connection, one call
				// per row in table 1.
				clsContrato_Vigencia_Consumo_Item objItem = new clsContrato_Vigencia_Consumo_Item(mySessao, myConexao);
				objItem.ID = Convert.ToInt32(dr["cvcsi_id"]);
				objItem.Carregar();
				// Reading Produto and its Unidade_Medida forces their lazy loads now, while this
				// connection is in use, so later reads of the items need no further loading.
				_ = objItem.Produto;
				_ = objItem.Produto.Unidade_Medida;
				Itens.Add(objItem);
			}
		}

		/// <summary>
		///     Excluir o registro ATUAL.
		/// </summary>
		public void Excluir()
		{
			if (ID == int.MinValue)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Excluir");
			sp.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);

			try
			{
				// Items are removed before the header inside one transaction; if either step
				// fails, both are rolled back and the translated error is thrown.
				myConexao.Transacao_Begin();

				this.Excluir_Itens();
				myConexao.Executar_Stored_Procedure(sp);

				myConexao.Transacao_Commit();
			}
			catch (Exception ex)
			{
				myConexao.Transacao_Rollback();
				throw Erros.Traduzir_Erro(ex);
			}
		}

		/// <summary>
		///     Remove os itens do consumo.
		/// </summary>
		public void Excluir_Itens()
		{
			// Runs on myConexao without a transaction of its own, so when called from Excluir it
			// takes part in that transaction, and when called alone it runs outside any
			// transaction this class starts.
			if (ID == int.MinValue)
			{ throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

			Stored_Procedure sp = new Stored_Procedure("sp_clsContrato_Vigencia_Consumo_Excluir_Itens");
			sp.Adicionar_Parametro("@cvcsm_id", SqlDbType.Int, ID);

			try { myConexao.Executar_Stored_Procedure(sp); }
			catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
		}

		#endregion

		#region Static Utils

		/// <summary>
		/// Tags every row whose id string parses as an int with one new Guid in a single
		/// transaction, and returns that Guid through TAG_Gerada. For example, with {"12", "x",
		/// "15"} rows 12 and 15 get the tag and "x" is skipped. An empty list still commits and
		/// yields a fresh tag that no row carries.
		/// </summary>
		public static void Marcar_Selecao(ConexaoSqlClient objConexao, List<string> listCvcsm_ID, out Guid TAG_Gerada)
		{
			objConexao.Transacao_Begin();

			TAG_Gerada = Guid.NewGuid();

			try
			{

			foreach (string cvcsm_id in listCvcsm_ID)
			{
				if (!int.TryParse(cvcsm_id, out int idConsumo))
					continue;

				SQLEdit edit = new SQLEdit();
				edit.Edit("Contrato_Vigencia_Consumo", "WHERE cvcsm_id = " + idConsumo, SQLEdit.eType.Update);
				edit.Fd("cvcsm_tag_selecao", TAG_Gerada.ToString());
				edit.CreateSQL();

				objConexao.Executar_Sql(edit.SQL);
			}

			objConexao.Transacao_Commit();
			}
			catch (Exception)
			{
				// A failure rolls back every update made so far and rethrows the original
				// exception untranslated.
				objConexao.Transacao_Rollback();
				throw;
			}
		}

		/// <summary>
		/// Writes the closing's ID into cvcsm_cvfch_id for this row through the given connection,
		/// not myConexao. myCvcsm_cvfch_id and the cached Fechamento_Associado are not updated, so
		/// they show the old value until a reload.
		/// </summary>
		public void Associar_Fechamento(ConexaoSqlClient objConexao, clsContrato_Vigencia_Fechamento fechamento)
		{
			SQLEdit edit = new SQLEdit();
			edit.Edit("Contrato_Vigencia_Consumo", string.Format("WHERE cvcsm_id = {0}", ID), SQLEdit.eType.Update);
			edit.Fd("cvcsm_cvfch_id", fechamento.ID, SQLEdit.eSQLEdit_DataType.Numerico);
			edit.CreateSQL();

			objConexao.Executar_Sql(edit.SQL);
		}

		#endregion Static Utils
	}
}
