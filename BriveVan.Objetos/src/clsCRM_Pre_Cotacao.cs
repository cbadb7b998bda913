/*
 * Loads and saves one CRM pre-quote record through stored procedures. It keeps each link to
 * another record as a key field (strings, plus one int) and builds the related object only when
 * its property is first read. Carregar runs the load procedure by ID and hands the result to
 * _Carregar_Campos, which copies the header row, drops every cached related object and refills
 * four seller slots from a second result table. Salvar inserts or updates the header, then, in one
 * transaction, deletes the record's seller rows and reinserts each filled slot. Setters keep key
 * fields in step with objects, so Salvar reads only the keys.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Extends ClasseBase, which supplies myConexao, mySessao, myUsuario and myCarregado. Which
	/// connection the lazy getters use depends on whether myConexao is open when they are read.
	/// </summary>
	public class clsCRM_Pre_Cotacao : ClasseBase
	{
		/// <summary>
		/// Session key for the creation session; an empty string means none. The getter tests it
		/// with != string.Empty rather than IsNullOrWhiteSpace, so a whitespace value would still
		/// start a load.
		/// </summary>
		private string myCrmpc_criacao_sessa_id = string.Empty;

		private string myCrmpc_alteracao_sessa_id = string.Empty;

		private clsSessao mySessao_Criacao;

		private clsSessao mySessao_Alteracao;

		private clsTipo_Movimento myTipo_Movimento;

		private clsFuncionario myAnalista_Responsavel;

		private clsCliente myCliente;

		private clsCliente myCliente_Final;

		private clsContato myContato;

		private clsCRM_Previsao_Fechamento_Prazo myCRM_Previsao_Fechamento_Prazo;

		private clsCRM_Previsao_Fechamento_Probabilidade myCRM_Previsao_Fechamento_Probabilidade;

		private clsCRM_Canal myCRM_Canal_Captacao;

		private clsCondicao_Pagamento myCondicao_Pagamento;

		private clsSPED_Tipo_Frete mySPED_Tipo_Frete;

		/// <summary>
		/// Key fields are the source of truth for saving: Salvar reads these, never the cached
		/// objects, and sends an empty or whitespace key as a database null.
		/// </summary>
		private string myCrmpc_moty_fkey = string.Empty;

		private string myCrmpc_analista_empl_fkey = string.Empty;

		private string myCrmpc_cust_fkey = string.Empty;

		private string myCrmpc_final_cust_fkey = string.Empty;

		private string myCrmpc_cont_id = string.Empty;

		private string myCrmpc_cpfpz_id = string.Empty;

		private string myCrmpc_cpfpb_id = string.Empty;

		private string myCrmpc_cana_fkey = string.Empty;

		private string myCrmpc_tall_fkey = string.Empty;

		/// <summary>
		/// int.MinValue marks "no freight type" here, in the SPED_Tipo_Frete getter and in Salvar,
		/// which sends it as a database null.
		/// </summary>
		private int myCrmpc_stfrt_id = int.MinValue;

		private const int iMaxVendedores = 4;

		/// <summary>
		/// Saved and loaded as crmpc_rascunho.
		/// </summary>
		public bool Modo_Rascunho { get; set; }

		/// <summary>
		/// Every related-object property below follows this pattern. Get loads once, only when the
		/// cache is null and a key is present. Set stores the object and copies its key, or clears
		/// the key when given null.
		/// </summary>
		public clsSessao Sessao_Criacao
		{
			get
			{
				if (mySessao_Criacao == null && myCrmpc_criacao_sessa_id != string.Empty)
				{
					// With an open shared connection, the loaded object keeps using myConexao and
					// nothing is closed here.
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						// The session object is built from myUsuario, while the other related
						// objects below are built from mySessao.
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = myCrmpc_criacao_sessa_id;
						mySessao_Criacao.Carregar();
					}
					else
					{
						// With the shared connection not open, the object gets its own connection
						// from the connection string. That connection is closed right after
						// Carregar, so the cached object is returned with a closed connection.
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = myCrmpc_criacao_sessa_id;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}
				return mySessao_Criacao;
			}
			set
			{
				mySessao_Criacao = value;
				// Clearing the key on null stops the getter from reloading the old record on the
				// next read.
				if (value != null)
				{
					myCrmpc_criacao_sessa_id = mySessao_Criacao.ID;
				}
				else
				{
					myCrmpc_criacao_sessa_id = string.Empty;
				}
			}
		}

		public clsSessao Sessao_Alteracao
		{
			get
			{
				// Same lazy load as Sessao_Criacao, keyed by the alteration session ID; the key is
				// compared only with the exact empty string.
				if (mySessao_Alteracao == null && myCrmpc_alteracao_sessa_id != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
						mySessao_Alteracao.ID = myCrmpc_alteracao_sessa_id;
						mySessao_Alteracao.Carregar();
					}
					else
					{
						mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Alteracao.ID = myCrmpc_alteracao_sessa_id;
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
				{
					myCrmpc_alteracao_sessa_id = mySessao_Alteracao.ID;
				}
				else
				{
					myCrmpc_alteracao_sessa_id = string.Empty;
				}
			}
		}

		/// <summary>
		/// Empty ID means a new record: Carregar refuses it, and Salvar inserts instead of
		/// updating.
		/// </summary>
		public string ID { get; set; } = string.Empty;


		public DateTime Data_Criacao { get; set; } = DateTime.MinValue;


		public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;


		/// <summary>
		/// DateTime.MinValue means no expected date; Salvar sends it as a database null, and a null
		/// column loads back as MinValue.
		/// </summary>
		public DateTime Data_Esperada { get; set; } = DateTime.MinValue;


		public clsTipo_Movimento Tipo_Movimento
		{
			get
			{
				// Unlike the session keys, this and the other foreign keys use IsNullOrWhiteSpace,
				// so a whitespace-only key is treated as absent.
				if (myTipo_Movimento == null && !myCrmpc_moty_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
						// This type is keyed by Pkey, and the setter reads Pkey back, not ID.
						myTipo_Movimento.Pkey = myCrmpc_moty_fkey;
						myTipo_Movimento.Carregar();
					}
					else
					{
						myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
						myTipo_Movimento.Pkey = myCrmpc_moty_fkey;
						myTipo_Movimento.Carregar();
						myTipo_Movimento.Conexao.Fechar();
					}
				}
				return myTipo_Movimento;
			}
			set
			{
				myTipo_Movimento = value;
				if (value != null)
				{
					myCrmpc_moty_fkey = myTipo_Movimento.Pkey;
				}
				else
				{
					myCrmpc_moty_fkey = string.Empty;
				}
			}
		}

		public clsFuncionario Analista_Responsavel
		{
			get
			{
				if (myAnalista_Responsavel == null && !myCrmpc_analista_empl_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myAnalista_Responsavel = new clsFuncionario(mySessao, myConexao);
						myAnalista_Responsavel.ID = myCrmpc_analista_empl_fkey;
						myAnalista_Responsavel.Carregar();
					}
					else
					{
						myAnalista_Responsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
						myAnalista_Responsavel.ID = myCrmpc_analista_empl_fkey;
						myAnalista_Responsavel.Carregar();
						myAnalista_Responsavel.Conexao.Fechar();
					}
				}
				return myAnalista_Responsavel;
			}
			set
			{
				myAnalista_Responsavel = value;
				if (value != null)
				{
					myCrmpc_analista_empl_fkey = myAnalista_Responsavel.ID;
				}
				else
				{
					myCrmpc_analista_empl_fkey = string.Empty;
				}
			}
		}

		public clsCliente Cliente
		{
			get
			{
				// The customer key is also sent to Salvar unconditionally, never replaced by a
				// database null like the other keys.
				if (myCliente == null && !myCrmpc_cust_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCliente = new clsCliente(mySessao, myConexao);
						myCliente.ID = myCrmpc_cust_fkey;
						myCliente.Carregar();
					}
					else
					{
						myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
						myCliente.ID = myCrmpc_cust_fkey;
						myCliente.Carregar();
						myCliente.Conexao.Fechar();
					}
				}
				return myCliente;
			}
			set
			{
				myCliente = value;
				if (value != null)
				{
					myCrmpc_cust_fkey = myCliente.ID;
				}
				else
				{
					myCrmpc_cust_fkey = string.Empty;
				}
			}
		}

		public clsCliente Cliente_Final
		{
			get
			{
				if (myCliente_Final == null && !myCrmpc_final_cust_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCliente_Final = new clsCliente(mySessao, myConexao);
						myCliente_Final.ID = myCrmpc_final_cust_fkey;
						myCliente_Final.Carregar();
					}
					else
					{
						myCliente_Final = new clsCliente(mySessao, myConexao.String_Conexao);
						myCliente_Final.ID = myCrmpc_final_cust_fkey;
						myCliente_Final.Carregar();
						myCliente_Final.Conexao.Fechar();
					}
				}
				return myCliente_Final;
			}
			set
			{
				myCliente_Final = value;
				if (value != null)
				{
					myCrmpc_final_cust_fkey = myCliente_Final.ID;
				}
				else
				{
					myCrmpc_final_cust_fkey = string.Empty;
				}
			}
		}

		public clsContato Contato
		{
			get
			{
				if (myContato == null && !myCrmpc_cont_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myContato = new clsContato(mySessao, myConexao);
						myContato.ID = myCrmpc_cont_id;
						myContato.Carregar();
					}
					else
					{
						myContato = new clsContato(mySessao, myConexao.String_Conexao);
						myContato.ID = myCrmpc_cont_id;
						myContato.Carregar();
						myContato.Conexao.Fechar();
					}
				}
				return myContato;
			}
			set
			{
				myContato = value;
				if (value != null)
				{
					myCrmpc_cont_id = myContato.ID;
				}
				else
				{
					myCrmpc_cont_id = string.Empty;
				}
			}
		}

		public clsCRM_Previsao_Fechamento_Prazo CRM_Previsao_Fechamento_Prazo
		{
			get
			{
				if (myCRM_Previsao_Fechamento_Prazo == null && !myCrmpc_cpfpz_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao);
						myCRM_Previsao_Fechamento_Prazo.ID = myCrmpc_cpfpz_id;
						myCRM_Previsao_Fechamento_Prazo.Carregar();
					}
					else
					{
						myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao.String_Conexao);
						myCRM_Previsao_Fechamento_Prazo.ID = myCrmpc_cpfpz_id;
						myCRM_Previsao_Fechamento_Prazo.Carregar();
						myCRM_Previsao_Fechamento_Prazo.Conexao.Fechar();
					}
				}
				return myCRM_Previsao_Fechamento_Prazo;
			}
			set
			{
				myCRM_Previsao_Fechamento_Prazo = value;
				if (value != null)
				{
					myCrmpc_cpfpz_id = myCRM_Previsao_Fechamento_Prazo.ID;
				}
				else
				{
					myCrmpc_cpfpz_id = string.Empty;
				}
			}
		}

		public clsCRM_Previsao_Fechamento_Probabilidade CRM_Previsao_Fechamento_Probabilidade
		{
			get
			{
				if (myCRM_Previsao_Fechamento_Probabilidade == null && !myCrmpc_cpfpb_id.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao);
						myCRM_Previsao_Fechamento_Probabilidade.ID = myCrmpc_cpfpb_id;
						myCRM_Previsao_Fechamento_Probabilidade.Carregar();
					}
					else
					{
						myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao);
						myCRM_Previsao_Fechamento_Probabilidade.ID = myCrmpc_cpfpb_id;
						myCRM_Previsao_Fechamento_Probabilidade.Carregar();
						myCRM_Previsao_Fechamento_Probabilidade.Conexao.Fechar();
					}
				}
				return myCRM_Previsao_Fechamento_Probabilidade;
			}
			set
			{
				myCRM_Previsao_Fechamento_Probabilidade = value;
				if (value != null)
				{
					myCrmpc_cpfpb_id = myCRM_Previsao_Fechamento_Probabilidade.ID;
				}
				else
				{
					myCrmpc_cpfpb_id = string.Empty;
				}
			}
		}

		public clsCRM_Canal CRM_Canal_Captacao
		{
			get
			{
				if (myCRM_Canal_Captacao == null && !myCrmpc_cana_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCRM_Canal_Captacao = new clsCRM_Canal(mySessao, myConexao);
						myCRM_Canal_Captacao.ID = myCrmpc_cana_fkey;
						myCRM_Canal_Captacao.Carregar();
					}
					else
					{
						myCRM_Canal_Captacao = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
						myCRM_Canal_Captacao.ID = myCrmpc_cana_fkey;
						myCRM_Canal_Captacao.Carregar();
						myCRM_Canal_Captacao.Conexao.Fechar();
					}
				}
				return myCRM_Canal_Captacao;
			}
			set
			{
				myCRM_Canal_Captacao = value;
				if (value != null)
				{
					myCrmpc_cana_fkey = myCRM_Canal_Captacao.ID;
				}
				else
				{
					myCrmpc_cana_fkey = string.Empty;
				}
			}
		}

		public clsCondicao_Pagamento Condicao_Pagamento
		{
			get
			{
				if (myCondicao_Pagamento == null && !myCrmpc_tall_fkey.IsNullOrWhiteSpace())
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
						myCondicao_Pagamento.ID = myCrmpc_tall_fkey;
						myCondicao_Pagamento.Carregar();
					}
					else
					{
						myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
						myCondicao_Pagamento.ID = myCrmpc_tall_fkey;
						myCondicao_Pagamento.Carregar();
						myCondicao_Pagamento.Conexao.Fechar();
					}
				}
				return myCondicao_Pagamento;
			}
			set
			{
				myCondicao_Pagamento = value;
				if (value != null)
				{
					myCrmpc_tall_fkey = myCondicao_Pagamento.ID;
				}
				else
				{
					myCrmpc_tall_fkey = string.Empty;
				}
			}
		}

		public clsSPED_Tipo_Frete SPED_Tipo_Frete
		{
			get
			{
				// The only link kept as an int; it is compared with the int.MinValue sentinel
				// instead of tested for blank.
				if (mySPED_Tipo_Frete == null && myCrmpc_stfrt_id != int.MinValue)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySPED_Tipo_Frete = new clsSPED_Tipo_Frete(mySessao, myConexao);
						mySPED_Tipo_Frete.ID = myCrmpc_stfrt_id;
						mySPED_Tipo_Frete.Carregar();
					}
					else
					{
						mySPED_Tipo_Frete = new clsSPED_Tipo_Frete(mySessao, myConexao.String_Conexao);
						mySPED_Tipo_Frete.ID = myCrmpc_stfrt_id;
						mySPED_Tipo_Frete.Carregar();
						mySPED_Tipo_Frete.Conexao.Fechar();
					}
				}
				return mySPED_Tipo_Frete;
			}
			set
			{
				mySPED_Tipo_Frete = value;
				if (value != null)
				{
					myCrmpc_stfrt_id = mySPED_Tipo_Frete.ID;
				}
				else
				{
					myCrmpc_stfrt_id = int.MinValue;
				}
			}
		}

		public string Observacoes_Frete { get; set; } = string.Empty;


		public bool Cliente_Retira { get; set; }

		public string Referencia_do_Cliente { get; set; } = string.Empty;


		public string Observacoes_Internas { get; set; } = string.Empty;


		public string Observacoes { get; set; } = string.Empty;


		/// <summary>
		/// Always four slots after construction or load; callers fill slots in place, since the
		/// list itself can't be replaced from outside.
		/// </summary>
		public List<Vendedor_N> Vendedor { get; private set; }

		/// <summary>
		/// All three constructors end in _Inicializar, so Vendedor is never null.
		/// </summary>
		public clsCRM_Pre_Cotacao(clsSessao objSessao)
			: base(objSessao)
		{
			_Inicializar();
		}

		public clsCRM_Pre_Cotacao(clsSessao objSessao, string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{
			_Inicializar();
		}

		public clsCRM_Pre_Cotacao(clsSessao objSessao, ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{
			_Inicializar();
		}

		/// <summary>
		/// Replaces the list with four empty slots, each with a null Vendedor, zero Participacao
		/// and zero Comissao. _Carregar_Campos calls it again so seller slots from an earlier load
		/// don't survive.
		/// </summary>
		private void _Inicializar()
		{
			Vendedor = new List<Vendedor_N>(4);
			for (int i = 0; i < 4; i++)
			{
				Vendedor.Add(new Vendedor_N());
			}
		}

		/// <summary>
		/// Returns true when the procedure returns a header row and false otherwise. On false, none
		/// of the object's fields are changed.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}
			Stored_Procedure obj = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Carregar_ID");
			// A non-numeric ID makes Convert.ToInt32 throw here, before the try, so that exception
			// reaches the caller without passing through Erros.Traduzir_Erro.
			obj.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, Convert.ToInt32(ID), sNomeTabela: false);
			try
			{
				myConexao.Carregar_Stored_Procedure(obj);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
			// The second result table (seller rows) is read only inside _Carregar_Campos, which
			// expects both tables to be present.
			if (obj.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(obj.Retorno_DataSet);
			}
			bool result = obj.Retorno_DataSet.Tables[0].Rows.Count > 0;
			// The row count is taken before Dispose, so the return value doesn't touch the
			// disposed DataSet.
			obj.Retorno_DataSet.Dispose();
			obj = null;
			return result;
		}

		/// <summary>
		/// Copies the first row of table 0 into the fields. Each key is written before its cached
		/// object is set to null, so the next property read reloads against the new key instead of
		/// returning an object from an earlier load.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;
			ID = dsQry.Tables[0].Rows[0]["crmpc_id"].ToString();
			// DBNull.Value.ToString() is an empty string, so a null session column leaves the key
			// empty and the getter returns null.
			myCrmpc_criacao_sessa_id = dsQry.Tables[0].Rows[0]["crmpc_criacao_sessa_id"].ToString();
			mySessao_Criacao = null;
			myCrmpc_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["crmpc_alteracao_sessa_id"].ToString();
			mySessao_Alteracao = null;
			// These two dates have no DBNull check, unlike crmpc_data_esperada, so the row must
			// carry values for them.
			Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_criacao"]);
			Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_alteracao"]);
			if (!dsQry.Tables[0].Rows[0]["crmpc_data_esperada"].Equals(DBNull.Value))
			{
				Data_Esperada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_esperada"]);
			}
			else
			{
				Data_Esperada = DateTime.MinValue;
			}
			// Read with ToString alone: a database null becomes an empty string, which the getter
			// and Salvar treat as no key.
			myCrmpc_moty_fkey = dsQry.Tables[0].Rows[0]["crmpc_moty_fkey"].ToString();
			myTipo_Movimento = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_analista_empl_fkey"].Equals(DBNull.Value))
			{
				myCrmpc_analista_empl_fkey = dsQry.Tables[0].Rows[0]["crmpc_analista_empl_fkey"].ToString();
			}
			else
			{
				myCrmpc_analista_empl_fkey = string.Empty;
			}
			myAnalista_Responsavel = null;
			myCrmpc_cust_fkey = dsQry.Tables[0].Rows[0]["crmpc_cust_fkey"].ToString();
			myCliente = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_final_cust_fkey"].Equals(DBNull.Value))
			{
				myCrmpc_final_cust_fkey = dsQry.Tables[0].Rows[0]["crmpc_final_cust_fkey"].ToString();
			}
			else
			{
				myCrmpc_final_cust_fkey = string.Empty;
			}
			myCliente_Final = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_cont_id"].Equals(DBNull.Value))
			{
				myCrmpc_cont_id = dsQry.Tables[0].Rows[0]["crmpc_cont_id"].ToString();
			}
			else
			{
				myCrmpc_cont_id = string.Empty;
			}
			myContato = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_cpfpz_id"].Equals(DBNull.Value))
			{
				myCrmpc_cpfpz_id = dsQry.Tables[0].Rows[0]["crmpc_cpfpz_id"].ToString();
			}
			else
			{
				myCrmpc_cpfpz_id = string.Empty;
			}
			myCRM_Previsao_Fechamento_Prazo = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_cpfpb_id"].Equals(DBNull.Value))
			{
				myCrmpc_cpfpb_id = dsQry.Tables[0].Rows[0]["crmpc_cpfpb_id"].ToString();
			}
			else
			{
				myCrmpc_cpfpb_id = string.Empty;
			}
			myCRM_Previsao_Fechamento_Probabilidade = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_cana_fkey"].Equals(DBNull.Value))
			{
				myCrmpc_cana_fkey = dsQry.Tables[0].Rows[0]["crmpc_cana_fkey"].ToString();
			}
			else
			{
				myCrmpc_cana_fkey = string.Empty;
			}
			myCRM_Canal_Captacao = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_tall_fkey"].Equals(DBNull.Value))
			{
				myCrmpc_tall_fkey = dsQry.Tables[0].Rows[0]["crmpc_tall_fkey"].ToString();
			}
			else
			{
				myCrmpc_tall_fkey = string.Empty;
			}
			myCondicao_Pagamento = null;
			if (!dsQry.Tables[0].Rows[0]["crmpc_stfrt_id"].Equals(DBNull.Value))
			{
				// A null freight column is mapped back to int.MinValue, so a load followed by
				// Salvar sends null again.
				myCrmpc_stfrt_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmpc_stfrt_id"]);
			}
			else
			{
				myCrmpc_stfrt_id = int.MinValue;
			}
			mySPED_Tipo_Frete = null;
			Observacoes_Frete = dsQry.Tables[0].Rows[0]["crmpc_obs_frete"].ToString();
			// Convert.ToBoolean is applied directly, with no DBNull check, so these bit columns
			// must not be null.
			Cliente_Retira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmpc_cliente_retira"]);
			Referencia_do_Cliente = dsQry.Tables[0].Rows[0]["crmpc_cliente_referencia"].ToString();
			Observacoes_Internas = dsQry.Tables[0].Rows[0]["crmpc_obs_interna"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["crmpc_obs"].ToString();
			Modo_Rascunho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmpc_rascunho"]);
			_Inicializar();
			// Seller rows fill slots by row order in table 1 starting at index 0, not by any
			// position column. For example, with two rows, slots 0 and 1 are filled and slots 2
			// and 3 stay empty.
			for (int i = 0; i < dsQry.Tables[1].Rows.Count; i++)
			{
				// Each seller is loaded at once through the shared myConexao, whatever its state,
				// unlike the lazy getters above.
				Vendedor[i].Vendedor = new clsVendedor(mySessao, myConexao);
				Vendedor[i].Vendedor.ID = dsQry.Tables[1].Rows[i]["cpcvd_sell_fkey"].ToString();
				Vendedor[i].Vendedor.Carregar();
				clsFuncionario funcionario = Vendedor[i].Vendedor.Funcionario;
				// cpcvd_participacao and cpcvd_comissao go straight into the slot as decimals;
				// Salvar writes them back unchanged.
				Vendedor[i].Participacao = Convert.ToDecimal(dsQry.Tables[1].Rows[i]["cpcvd_participacao"]);
				Vendedor[i].Comissao = Convert.ToDecimal(dsQry.Tables[1].Rows[i]["cpcvd_comissao"]);
			}
		}

		public void Salvar()
		{
			Stored_Procedure stored_Procedure;
			if (string.IsNullOrWhiteSpace(ID))
			{
				stored_Procedure = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Inserir");
				// On insert the procedure's return value carries the new key; it is read through
				// Retorno_Valor after execution.
				stored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				stored_Procedure = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Atualizar");
				stored_Procedure.Adicionar_Parametro("@crmpc_ID", SqlDbType.Int, ID);
			}
			// The caller's session ID is sent on both paths.
			stored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
			if (Data_Esperada != DateTime.MinValue)
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_data_esperada", SqlDbType.DateTime, Data_Esperada);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_data_esperada", SqlDbType.DateTime, DBNull.Value);
			}
			// Each optional key follows the same rule: empty or whitespace becomes a database
			// null; otherwise the value is sent.
			if (!myCrmpc_moty_fkey.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_moty_fkey", SqlDbType.Char, myCrmpc_moty_fkey);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_moty_fkey", SqlDbType.Char, DBNull.Value);
			}
			if (!myCrmpc_analista_empl_fkey.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_analista_empl_fkey", SqlDbType.Char, myCrmpc_analista_empl_fkey);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_analista_empl_fkey", SqlDbType.Char, DBNull.Value);
			}
			stored_Procedure.Adicionar_Parametro("@crmpc_cust_fkey", SqlDbType.Char, myCrmpc_cust_fkey);
			if (!myCrmpc_final_cust_fkey.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_final_cust_fkey", SqlDbType.Char, myCrmpc_final_cust_fkey);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_final_cust_fkey", SqlDbType.Char, DBNull.Value);
			}
			if (!myCrmpc_cont_id.IsNullOrWhiteSpace())
			{
				// These three keys go to Int parameters, so a non-numeric string in them makes
				// Convert.ToInt32 throw before the transaction starts.
				stored_Procedure.Adicionar_Parametro("@crmpc_cont_id", SqlDbType.Int, Convert.ToInt32(myCrmpc_cont_id));
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cont_id", SqlDbType.Int, DBNull.Value);
			}
			if (!myCrmpc_cpfpz_id.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cpfpz_id", SqlDbType.Int, Convert.ToInt32(myCrmpc_cpfpz_id));
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cpfpz_id", SqlDbType.Int, DBNull.Value);
			}
			if (!myCrmpc_cpfpb_id.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cpfpb_id", SqlDbType.Int, Convert.ToInt32(myCrmpc_cpfpb_id));
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cpfpb_id", SqlDbType.Int, DBNull.Value);
			}
			if (!myCrmpc_cana_fkey.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cana_fkey", SqlDbType.Char, myCrmpc_cana_fkey);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_cana_fkey", SqlDbType.Char, DBNull.Value);
			}
			if (!myCrmpc_tall_fkey.IsNullOrWhiteSpace())
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_tall_fkey", SqlDbType.Char, myCrmpc_tall_fkey);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_tall_fkey", SqlDbType.Char, DBNull.Value);
			}
			if (myCrmpc_stfrt_id != int.MinValue)
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_stfrt_id", SqlDbType.Int, myCrmpc_stfrt_id);
			}
			else
			{
				stored_Procedure.Adicionar_Parametro("@crmpc_stfrt_id", SqlDbType.Int, DBNull.Value);
			}
			// Text fields and flags are always sent, even as empty strings, never as nulls.
			stored_Procedure.Adicionar_Parametro("@crmpc_obs_frete", SqlDbType.VarChar, Observacoes_Frete);
			stored_Procedure.Adicionar_Parametro("@crmpc_cliente_retira", SqlDbType.Bit, Cliente_Retira);
			stored_Procedure.Adicionar_Parametro("@crmpc_cliente_referencia", SqlDbType.VarChar, Referencia_do_Cliente);
			stored_Procedure.Adicionar_Parametro("@crmpc_obs_interna", SqlDbType.VarChar, Observacoes_Internas);
			stored_Procedure.Adicionar_Parametro("@crmpc_obs", SqlDbType.VarChar, Observacoes);
			stored_Procedure.Adicionar_Parametro("@crmpc_rascunho", SqlDbType.Bit, Modo_Rascunho);
			try
			{
				myConexao.Transacao_Begin();
				myConexao.Executar_Stored_Procedure(stored_Procedure);
				// Key used for the seller rows: for example, with ID empty and a return value of
				// 57, it is "57"; with ID "12", it stays "12".
				string text = string.Empty;
				if (string.IsNullOrWhiteSpace(ID))
				{
					text = stored_Procedure.Retorno_Valor.ToString();
				}
				else
				{
					text = ID;
				}
				// Every existing seller row of this record is deleted before the slots are
				// reinserted, so a slot emptied since the last save disappears from the database.
				myConexao.Executar_Sql("DELETE FROM CRM_Pre_Cotacao_Vendedor WHERE cpcvd_crmpc_id = " + Convert.ToInt32(text));
				// Slots are written in order, and a slot with no Vendedor is skipped. For
				// example, if slots 1 and 3 are filled, both are written.
				for (int i = 0; i < 4; i++)
				{
					if (Vendedor[i].Vendedor == null)
					{
						continue;
					}
					Stored_Procedure stored_Procedure2 = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Inserir_Vendedor");
					stored_Procedure2.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, Convert.ToInt32(text));
					// Position is stored one-based from the slot index, so slot 0 is saved as
					// position 1; an empty earlier slot leaves a gap in the positions.
					stored_Procedure2.Adicionar_Parametro("@cpcvd_posicao", SqlDbType.Int, i + 1);
					stored_Procedure2.Adicionar_Parametro("@cpcvd_sell_fkey", SqlDbType.Char, Vendedor[i].Vendedor.ID);
					stored_Procedure2.Adicionar_Parametro("@cpcvd_participacao", SqlDbType.Decimal, Vendedor[i].Participacao);
					stored_Procedure2.Adicionar_Parametro("@cpcvd_comissao", SqlDbType.Decimal, Vendedor[i].Comissao);
					myConexao.Executar_Stored_Procedure(stored_Procedure2);
				}
				// Committed only after the header and all seller rows succeed.
				myConexao.Transacao_Commit();
			}
			catch (Exception ex)
			{
				// Any failure in the block rolls back the header, the delete and the inserted
				// sellers together, then rethrows the translated error.
				myConexao.Transacao_Rollback();
				throw Erros.Traduzir_Erro(ex);
			}
			// ID is set only after commit. A failed insert leaves ID empty, so calling Salvar
			// again inserts again instead of updating a row that was rolled back.
			if (string.IsNullOrWhiteSpace(ID))
			{
				ID = stored_Procedure.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		/// <summary>
		/// One seller slot: the seller, its Participacao and its Comissao. A slot counts as empty
		/// when Vendedor is null, and Salvar skips it.
		/// </summary>
		public class Vendedor_N
		{
			public clsVendedor Vendedor { get; set; }

			public decimal Participacao { get; set; }

			public decimal Comissao { get; set; }
		}
	}
}
