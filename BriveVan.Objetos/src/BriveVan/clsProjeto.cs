/*
 * Maps one project row to an object that saves itself through stored procedures, loads by key,
 * resolves related records on demand and copies itself along with its actions. Each related record
 * is held as a string key plus a cached object. Salvar sends the key and _Carregar_Campos fills
 * it, while the property getters load the object on first read. Salvar writes the main row and
 * then 20 extension slots in one transaction, and Carregar reads both back through
 * _Carregar_Campos. The link methods for participants, opportunity products, indirect clients and
 * contacts each run one procedure at once and need a saved ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan
{
	namespace Objetos
	{
		public class clsProjeto : ClasseBase
		{
			/// <summary>
			/// Number of slots for each extension kind (text, date, number, bit). Salvar and
			/// _Carregar_Campos both loop from 1 to this value, so it has to agree with the
			/// extension procedure's parameters and the columns the load procedure returns.
			/// </summary>
			private const int cntMaxExtensaoCadastral = 20;
			public string ID {set; get;} = string.Empty;
			public string Codigo {set; get;} = string.Empty;
			public string Descricao {set; get;} = string.Empty;
			public string Nome {set; get;} = string.Empty;
			public DateTime Data_Inicio {set; get;} = DateTime.MinValue;
			public DateTime Data_Conclusao {set; get;} = DateTime.MinValue;
			public DateTime Data_Aprovacao {set; get;} = DateTime.MinValue;
			public decimal Volume_Previsto_Valor {set; get;} = decimal.Zero;
			/// <summary>
			/// Key of the closing-probability record, exposed read-only through
			/// Previsao_Fechamento_Probabilidade_ID. Only the object setter and _Carregar_Campos
			/// change it.
			/// </summary>
			private string myProj_cpfpb_id = string.Empty;
			public string Previsao_Fechamento_Probabilidade_ID
			{
				get
				{
					return myProj_cpfpb_id;
				}
			}
			private clsCRM_Previsao_Fechamento_Probabilidade myPrevisao_Fechamento_Probabilidade = null;
			public clsCRM_Previsao_Fechamento_Probabilidade Previsao_Fechamento_Probabilidade
			{
				get
				{
					// The record loads once, when nothing is cached and the key has text. If the
					// shared connection is open, the object is built on it; otherwise it gets a
					// connection from the connection string, loads, and closes that connection.
					// Later reads return the cached object.
					if (myPrevisao_Fechamento_Probabilidade == null && !Extensoes.IsNullOrWhiteSpace(myProj_cpfpb_id))
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							myPrevisao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao);
							myPrevisao_Fechamento_Probabilidade.ID = myProj_cpfpb_id;
							myPrevisao_Fechamento_Probabilidade.Carregar();
						}
						else
						{
							// Built from the connection string because myConexao is not open; the
							// Fechar call after Carregar closes the connection this object used.
							myPrevisao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao);
							myPrevisao_Fechamento_Probabilidade.ID = myProj_cpfpb_id;
							myPrevisao_Fechamento_Probabilidade.Carregar();
							myPrevisao_Fechamento_Probabilidade.Conexao.Fechar();
						}
					}
					return myPrevisao_Fechamento_Probabilidade;
				}
				set
				{
					// The key follows the object, so Salvar sends the new key without the getter
					// running again.
					myPrevisao_Fechamento_Probabilidade = value;
					if (value != null)
						myProj_cpfpb_id = myPrevisao_Fechamento_Probabilidade.ID;
					else
						myProj_cpfpb_id = string.Empty;
				}
			}
			private string myProj_cultura = string.Empty;
			private clsCultura myCultura = null;
			public clsCultura Cultura
			{
				get
				{
					// Uses a plain empty-string test, unlike the probability and status getters,
					// so a key of only spaces still triggers a load.
					if (myCultura == null && myProj_cultura != string.Empty)
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							myCultura = new clsCultura(mySessao, myConexao);
							myCultura.ID = myProj_cultura;
							myCultura.Carregar();
						}
						else
						{
							myCultura = new clsCultura(mySessao, myConexao.String_Conexao);
							myCultura.ID = myProj_cultura;
							myCultura.Carregar();
							myCultura.Conexao.Fechar();
						}
					}
					return myCultura;
				}
				set
				{
					myCultura = value;
					// Setting null clears the key to string.Empty, so the getter returns null.
					myProj_cultura = myCultura?.ID ?? string.Empty;
				}
			}
			private List<clsProjeto_Acao> myAcoes = new List<clsProjeto_Acao>();
			public List<clsProjeto_Acao> Acoes
			{
				get
				{
					// An empty list counts as not loaded, so a project with no actions queries the
					// database again on every read of Acoes.
					if (myAcoes.Count == 0)
						_Carregar_Acoes();
					return myAcoes;
				}
			}
			private string myProj_cust_fkey = string.Empty;
			private clsCliente myCliente = null;
			public clsCliente Cliente
			{
				get
				{
					// Same load-once pattern as the probability getter, keyed by myProj_cust_fkey,
					// which Salvar sends as Char.
					if (myCliente == null && myProj_cust_fkey != string.Empty)
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							myCliente = new clsCliente(mySessao, myConexao);
							myCliente.ID = myProj_cust_fkey;
							myCliente.Carregar();
						}
						else
						{
							myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
							myCliente.ID = myProj_cust_fkey;
							myCliente.Carregar();
							myCliente.Conexao.Fechar();
						}
					}
					return myCliente;
				}
				// As with Status_Projeto, setting null clears the key, so Salvar sends NULL.
				set
				{
					myCliente = value;
					if (value != null)
						myProj_cust_fkey = myCliente.ID;
					else
						myProj_cust_fkey = string.Empty;
				}
			}
			private string myProj_tproj_id = string.Empty;
			private clsTipo_Projeto myTipo_Projeto = null;
			public clsTipo_Projeto Tipo_Projeto
			{
				get
				{
					// Loads the project type on first read from myProj_tproj_id, on the open
					// shared connection or on a connection of its own that is closed afterwards.
					if (myTipo_Projeto == null && myProj_tproj_id != string.Empty)
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							myTipo_Projeto = new clsTipo_Projeto(mySessao, myConexao);
							myTipo_Projeto.ID = myProj_tproj_id;
							myTipo_Projeto.Carregar();
						}
						else
						{
							myTipo_Projeto = new clsTipo_Projeto(mySessao, myConexao.String_Conexao);
							myTipo_Projeto.ID = myProj_tproj_id;
							myTipo_Projeto.Carregar();
							myTipo_Projeto.Conexao.Fechar();
						}
					}
					return myTipo_Projeto;
				}
				set
				{
					myTipo_Projeto = value;
					if (value != null)
						myProj_tproj_id = myTipo_Projeto.ID;
					else
						myProj_tproj_id = string.Empty;
				}
			}
			private string myProj_empl_fkey = string.Empty;
			private clsFuncionario myFuncionario = null;
			public clsFuncionario Responsavel
			{
				get
				{
					// Resolves the person in charge from myProj_empl_fkey, the same key Salvar
					// sends as @proj_empl_fkey.
					if (myFuncionario == null && myProj_empl_fkey != string.Empty)
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							myFuncionario = new clsFuncionario(mySessao, myConexao);
							myFuncionario.ID = myProj_empl_fkey;
							myFuncionario.Carregar();
						}
						else
						{
							myFuncionario = new clsFuncionario(mySessao, myConexao.String_Conexao);
							myFuncionario.ID = myProj_empl_fkey;
							myFuncionario.Carregar();
							myFuncionario.Conexao.Fechar();
						}
					}
					return myFuncionario;
				}
				set
				{
					myFuncionario = value;
					if (value != null)
						myProj_empl_fkey = myFuncionario.ID;
					else
						myProj_empl_fkey = string.Empty;
				}
			}
			private string myProj_stprj_id = string.Empty;
			/// <summary>
			/// Read-only view of the status key. Change it by assigning Status_Projeto.
			/// </summary>
			public string Status_Projeto_ID
			{
				get
				{
					return myProj_stprj_id;
				}
			}
			private clsStatus_Projeto myStatus_Projeto = null;
			public clsStatus_Projeto Status_Projeto
			{
				get
				{
					// Whitespace-only keys are treated as empty here, so they never trigger a
					// load.
					if (myStatus_Projeto == null && !Extensoes.IsNullOrWhiteSpace(myProj_stprj_id))
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							myStatus_Projeto = new clsStatus_Projeto(mySessao, myConexao);
							myStatus_Projeto.ID = myProj_stprj_id;
							myStatus_Projeto.Carregar();
						}
						else
						{
							myStatus_Projeto = new clsStatus_Projeto(mySessao, myConexao.String_Conexao);
							myStatus_Projeto.ID = myProj_stprj_id;
							myStatus_Projeto.Carregar();
							myStatus_Projeto.Conexao.Fechar();
						}
					}
					return myStatus_Projeto;
				}
				set
				{
					myStatus_Projeto = value;
					if (value != null)
						myProj_stprj_id = myStatus_Projeto.ID;
					else
						myProj_stprj_id = string.Empty;
				}
			}
			/// <summary>
			/// Filled only from the loaded row; Salvar never sends them, so they hold what the
			/// database had at the last Carregar.
			/// </summary>
			public DateTime Data_Criacao {set; get;}
			public DateTime Data_Alteracao {set; get;}
			private string myProj_criacao_sessa_id = string.Empty;
			private clsSessao mySessao_Criacao = null;
			public clsSessao Sessao_Criacao
			{
				get
				{
					if (mySessao_Criacao == null && myProj_criacao_sessa_id != string.Empty)
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							// Sessions are built with myUsuario, while the other related objects
							// take mySessao.
							mySessao_Criacao = new clsSessao(myUsuario, myConexao);
							mySessao_Criacao.ID = myProj_criacao_sessa_id;
							mySessao_Criacao.Carregar();
						}
						else
						{
							mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
							mySessao_Criacao.ID = myProj_criacao_sessa_id;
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
						myProj_criacao_sessa_id = mySessao_Criacao.ID;
					else
						myProj_criacao_sessa_id = string.Empty;
				}
			}
			private string myProj_alteracao_sessa_id = string.Empty;
			private clsSessao mySessao_Alteracao = null;
			public clsSessao Sessao_Alteracao
			{
				get
				{
					// Loads the session of the last change from myProj_alteracao_sessa_id. Salvar
					// does not send this key; it sends the current session ID instead.
					if (mySessao_Alteracao == null && myProj_alteracao_sessa_id != string.Empty)
					{
						if (myConexao.Estado_Conexao == ConnectionState.Open)
						{
							mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
							mySessao_Alteracao.ID = myProj_alteracao_sessa_id;
							mySessao_Alteracao.Carregar();
						}
						else
						{
							mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
							mySessao_Alteracao.ID = myProj_alteracao_sessa_id;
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
						myProj_alteracao_sessa_id = mySessao_Alteracao.ID;
					else
						myProj_alteracao_sessa_id = string.Empty;
				}
			}
			private List<clsFuncionario> myParticipantes = new List<clsFuncionario>();
			public List<clsFuncionario> Participantes
			{
				get
				{
					// Like Acoes, an empty list triggers a new query on each read, so a project
					// with no participants queries every time.
					if (myParticipantes.Count == 0)
						_Carregar_Participantes();
					return myParticipantes;
				}
			}
			/// <summary>
			/// Holds 20 slots each of text, date, number and boolean. _Carregar_Campos replaces it
			/// with a new instance, so a reference kept from before a load no longer reflects the
			/// object.
			/// </summary>
			public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

			/// <summary>
			/// The cast selects the base constructor that takes a session and passes it null.
			/// </summary>
			public clsProjeto() : base((clsSessao)null)
			{

			}

			public clsProjeto(clsSessao objSessao) : base(objSessao)
			{

			}

			public clsProjeto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
			{

			}

			public clsProjeto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
			{

			}

			/// <summary>
			/// Inclui ou atualiza os dados do objeto clsProjeto.
			/// </summary>
			public void Salvar()
			{
				// An empty or whitespace ID selects the insert procedure, which returns the new
				// key through @chave. Otherwise the update procedure receives the key as
				// @proj_pkey. All parameters are built before the transaction begins.
				Stored_Procedure qryStored_Procedure;
				if (string.IsNullOrWhiteSpace(ID))
				{
					qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Salvar_Inserir");
					qryStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				}
				else
				{
					qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Salvar_Atualizar");
					qryStored_Procedure.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, ID);
				}
				// The current session's ID goes with every save. Sessao_Criacao and
				// Sessao_Alteracao are never sent.
				qryStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
				qryStored_Procedure.Adicionar_Parametro("@proj_nome", SqlDbType.VarChar, Nome);
				qryStored_Procedure.Adicionar_Parametro("@proj_descricao", SqlDbType.VarChar, Descricao);
				// The key fields are sent, so a record loaded with Carregar keeps its relations
				// even if the related properties were never read.
				if (!string.IsNullOrWhiteSpace(myProj_empl_fkey))
					qryStored_Procedure.Adicionar_Parametro("@proj_empl_fkey", SqlDbType.Char, myProj_empl_fkey);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_empl_fkey", SqlDbType.Char, DBNull.Value);
				// DateTime.MinValue marks an empty date and is stored as NULL. _Carregar_Campos
				// maps NULL back to MinValue for each of these dates.
				if (Data_Inicio != DateTime.MinValue)
					qryStored_Procedure.Adicionar_Parametro("@proj_data_inicio", SqlDbType.DateTime, Data_Inicio);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_data_inicio", SqlDbType.DateTime, DBNull.Value);
				if (Data_Conclusao != DateTime.MinValue)
					qryStored_Procedure.Adicionar_Parametro("@proj_data_encerramento", SqlDbType.DateTime, Data_Conclusao);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_data_encerramento", SqlDbType.DateTime, DBNull.Value);
				if (!string.IsNullOrWhiteSpace(myProj_cust_fkey))
					qryStored_Procedure.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.Char, myProj_cust_fkey);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_cust_fkey", SqlDbType.Char, DBNull.Value);
				if (Data_Aprovacao != DateTime.MinValue)
					qryStored_Procedure.Adicionar_Parametro("@proj_data_aprovacao", SqlDbType.DateTime, Data_Aprovacao);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_data_aprovacao", SqlDbType.DateTime, DBNull.Value);
				// With no culture key, the row is saved as pt-BR, so a new project saved without
				// Cultura reloads with that culture key.
				if (!string.IsNullOrWhiteSpace(myProj_cultura))
					qryStored_Procedure.Adicionar_Parametro("@proj_cultura", SqlDbType.VarChar, myProj_cultura);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_cultura", SqlDbType.VarChar, "pt-BR");
				if (!string.IsNullOrWhiteSpace(myProj_tproj_id))
					qryStored_Procedure.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, myProj_tproj_id);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_tproj_id", SqlDbType.Int, DBNull.Value);
				// Uses the CALTARIX whitespace test, as the probability getter does, so the key
				// sent matches the one the getter would load.
				if (!Extensoes.IsNullOrWhiteSpace(myProj_cpfpb_id))
					qryStored_Procedure.Adicionar_Parametro("@proj_cpfpb_id", SqlDbType.Int, myProj_cpfpb_id);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_cpfpb_id", SqlDbType.Int, DBNull.Value);
				// The volume is always sent as a value; zero is stored as zero, not as NULL.
				qryStored_Procedure.Adicionar_Parametro("@proj_volume_previsto", SqlDbType.Decimal, Volume_Previsto_Valor);
				if (!string.IsNullOrWhiteSpace(myProj_stprj_id))
					qryStored_Procedure.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, myProj_stprj_id);
				else
					qryStored_Procedure.Adicionar_Parametro("@proj_stprj_id", SqlDbType.Int, DBNull.Value);
				try
				{
					// Both procedures share one transaction. The main row goes first because the
					// extension row needs the key that an insert returns.
					myConexao.Transacao_Begin();
					myConexao.Executar_Stored_Procedure(qryStored_Procedure);
					if (string.IsNullOrWhiteSpace(ID))
					{
						// After an insert, the returned key becomes ID, so calling Salvar again on
						// this object runs the update procedure.
						ID = qryStored_Procedure.Retorno_Valor.ToString();
						myCarregado = true;
					}

					// The extension procedure runs on every save, insert or update. It gets the
					// project key plus four values per slot for 20 slots, 80 values in all.
					qryStored_Procedure =new Stored_Procedure("sp_clsProjeto_Salvar_Inserir_Extensao");
					qryStored_Procedure.Adicionar_Parametro("@prjxt_proj_fkey", SqlDbType.Int, ID);
					for (int cntExtensaoCad = 1; cntExtensaoCad <= cntMaxExtensaoCadastral; cntExtensaoCad++)
					{
						// Slot names are zero-padded to two digits: slot 3 gives prjxt_varchar_03
						// and slot 12 gives prjxt_varchar_12.
						qryStored_Procedure.Adicionar_Parametro(string.Format("prjxt_varchar_{0:00}", cntExtensaoCad), SqlDbType.Char, Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(cntExtensaoCad));
						// A MinValue date in a slot is stored as NULL, and the load side maps NULL
						// back to MinValue.
						if (Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cntExtensaoCad) != DateTime.MinValue)
							qryStored_Procedure.Adicionar_Parametro(string.Format("prjxt_datetime_{0:00}", cntExtensaoCad), SqlDbType.DateTime, Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(cntExtensaoCad));
						else
							qryStored_Procedure.Adicionar_Parametro(string.Format("prjxt_datetime_{0:00}", cntExtensaoCad), SqlDbType.DateTime, DBNull.Value);
						qryStored_Procedure.Adicionar_Parametro(string.Format("prjxt_numeric_{0:00}", cntExtensaoCad), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(cntExtensaoCad));
						qryStored_Procedure.Adicionar_Parametro(string.Format("prjxt_bit_{0:00}", cntExtensaoCad), SqlDbType.Decimal, Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(cntExtensaoCad));
					}
					myConexao.Executar_Stored_Procedure(qryStored_Procedure);
					myConexao.Transacao_Commit(false);
				}
				catch (Exception exc)
				{
					// A failure in either procedure rolls back both, and the exception is rethrown
					// through Erros.Traduzir_Erro.
					myConexao.Transacao_Rollback();
					throw Erros.Traduzir_Erro(exc);
				}
			}

			/// <summary>
			/// Carrega os dados de um registro a partir do ID. Se ID não estiver preenchido irá ocorrer um erro.
			/// </summary>
			public bool Carregar()
			{
				// Throws a translated CampoNaoPreenchido_Exception for an empty or whitespace ID
				// before any query runs.
				if (string.IsNullOrWhiteSpace(ID))
				{
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				}
				Stored_Procedure qryStored_Procedure;
				qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Carregar_ID");
				qryStored_Procedure.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, ID);
				try
				{
					// Errors from the query are translated and rethrown. No transaction is opened
					// for a read.
					myConexao.Carregar_Stored_Procedure(qryStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				}
				catch (Exception exc)
				{
					throw Erros.Traduzir_Erro(exc);
				}
				// When no row is found, every field keeps its current value and the method returns
				// false.
				if (qryStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
				{
					_Carregar_Campos(qryStored_Procedure.Retorno_DataSet);
				}

				bool bRetorno = qryStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
				// Disposed only after the row count is taken; _Carregar_Campos has already copied
				// every value into fields.
				qryStored_Procedure.Retorno_DataSet.Dispose();
				qryStored_Procedure = null;
				return bRetorno;
			}

			private void _Carregar_Campos(DataSet dsQry)
			{
				// Reads only the first row of the first table. For each related record it stores
				// the key and drops the cached object, so the next getter read loads the record
				// for the new key.
				myCarregado = true;
				ID = dsQry.Tables[0].Rows[0]["proj_pkey"].ToString();
				Codigo = dsQry.Tables[0].Rows[0]["proj_docu_numb"].ToString();
				Descricao = dsQry.Tables[0].Rows[0]["proj_descricao"].ToString();
				Nome = dsQry.Tables[0].Rows[0]["proj_nome"].ToString();
				// A NULL start date maps back to MinValue, like the other dates.
				if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_inicio"].ToString()))
					Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_inicio"].ToString());
				else
					Data_Inicio = DateTime.MinValue;
				if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_encerramento"].ToString()))
					Data_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_encerramento"].ToString());
				else
					Data_Conclusao = DateTime.MinValue;
				if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["proj_data_aprovacao"].ToString()))
					Data_Aprovacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_data_aprovacao"].ToString());
				else
					Data_Aprovacao = DateTime.MinValue;
				myProj_empl_fkey = dsQry.Tables[0].Rows[0]["proj_empl_fkey"].ToString();
				myFuncionario = null;
				myProj_tproj_id = dsQry.Tables[0].Rows[0]["proj_tproj_id"].ToString();
				myTipo_Projeto = null;
				myProj_cust_fkey = dsQry.Tables[0].Rows[0]["proj_cust_fkey"].ToString();
				myProj_cultura = dsQry.Tables[0].Rows[0]["proj_cultura"].ToString();
				myCultura = null;
				myCliente = null;
				myProj_cpfpb_id = dsQry.Tables[0].Rows[0]["proj_cpfpb_id"].ToString();
				myPrevisao_Fechamento_Probabilidade = null;
				// The volume and the two audit dates are converted with no NULL check, so these
				// columns must hold values. A NULL would make the Convert calls throw.
				Volume_Previsto_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["proj_volume_previsto"]);
				myProj_stprj_id = dsQry.Tables[0].Rows[0]["proj_stprj_id"].ToString();
				myStatus_Projeto = null;
				Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_criacao_data"].ToString());
				Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["proj_alteracao_data"].ToString());
				myProj_criacao_sessa_id = dsQry.Tables[0].Rows[0]["proj_criacao_sessa_id"].ToString();
				mySessao_Criacao = null;
				myProj_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["proj_alteracao_sessa_id"].ToString();
				mySessao_Alteracao = null;
				// A fresh extension object means no slot keeps a value from an earlier load.
				Extensao_Cadastral = new clsExtensao_Cadastral();
				for (int cntExtensaoCad = 1; cntExtensaoCad <= cntMaxExtensaoCadastral; cntExtensaoCad++)
				{
					// DBNull converts to an empty string, so NULL text becomes empty, and Trim
					// removes surrounding spaces.
					Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(cntExtensaoCad, dsQry.Tables[0].Rows[0][string.Format("prjxt_varchar_{0:00}", cntExtensaoCad)].ToString().Trim());
					// NULL dates become MinValue, which Salvar writes back as NULL. NULL numbers
					// and bits become zero and false.
					if (!dsQry.Tables[0].Rows[0][string.Format("prjxt_datetime_{0:00}", cntExtensaoCad)].Equals(DBNull.Value))
						Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cntExtensaoCad, Convert.ToDateTime(dsQry.Tables[0].Rows[0][string.Format("prjxt_datetime_{0:00}", cntExtensaoCad)]));
					else
						Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(cntExtensaoCad, DateTime.MinValue);
					if (!dsQry.Tables[0].Rows[0][string.Format("prjxt_numeric_{0:00}", cntExtensaoCad)].Equals(DBNull.Value))
						Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cntExtensaoCad, Convert.ToDecimal(dsQry.Tables[0].Rows[0][string.Format("prjxt_numeric_{0:00}", cntExtensaoCad)]));
					else
						Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(cntExtensaoCad, decimal.Zero);
					if (!dsQry.Tables[0].Rows[0][string.Format("prjxt_bit_{0:00}", cntExtensaoCad)].Equals(DBNull.Value))
						Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(cntExtensaoCad, Convert.ToBoolean(dsQry.Tables[0].Rows[0][string.Format("prjxt_bit_{0:00}", cntExtensaoCad)]));
					else
						Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(cntExtensaoCad, false);
				}
			}

			private void _Carregar_Acoes()
			{
				// Gets this project's action keys from the child-items procedure, with an empty
				// parent classification. It then loads each action by key, one query per row, with
				// a null session on the shared connection, and appends it to myAcoes.
				Stored_Procedure qryStored = new Stored_Procedure("sp_EVRANO_clsProjeto_Carregar_Itens_Filhos");
				qryStored.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, string.Empty);
				qryStored.Adicionar_Parametro("@prja_proj_fkey", SqlDbType.Int, ID);
				myConexao.Carregar_Stored_Procedure(qryStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
				foreach (DataRow drwQry in qryStored.Retorno_DataSet.Tables[0].Rows)
				{
					clsProjeto_Acao objAcao = new clsProjeto_Acao(null, myConexao);
					objAcao.ID = drwQry["prja_pkey"].ToString();
					objAcao.Carregar();
					myAcoes.Add(objAcao);
				}
			}

			private void _Carregar_Participantes()
			{
				// Loads each participant as a full clsFuncionario by key, one query per row, and
				// appends it to myParticipants without clearing the list first.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Carregar_Participantes");
				qryStored_Procedure.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, ID);
				myConexao.Carregar_Stored_Procedure(qryStored_Procedure);
				foreach (DataRow drwQry in qryStored_Procedure.Retorno_DataSet.Tables[0].Rows)
				{
					clsFuncionario objFuncionario = new clsFuncionario(null, myConexao);
					objFuncionario.ID = drwQry["prjpr_empl_fkey"].ToString();
					objFuncionario.Carregar();
					myParticipantes.Add(objFuncionario);
				}
			}

			public clsProjeto Duplicar()
			{
				// Copies a saved project and its actions and returns the copy freshly loaded. It
				// returns null when the ID matches no row and throws when ID is empty.
				string sID = string.Empty;
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

				// Works on a second instance loaded from the database, so unsaved changes on this
				// object are not copied and this object stays unchanged.
				clsProjeto objProjeto = new clsProjeto(mySessao, myConexao);
				objProjeto.ID = ID;
				if (objProjeto.Carregar())
				{
					List<clsProjeto_Acao> Acoes;
					// Actions are read while the instance still has the original ID, so the list
					// holds the original project's actions.
					Acoes = objProjeto.Acoes;
					// Clearing ID makes the next Salvar insert a new row instead of updating the
					// original.
					objProjeto.ID = string.Empty;

					// Reading each lazy property and assigning it back forces the related record
					// to load; Salvar sends the key fields, so the copy keeps the same foreign
					// keys. Cultura, status and
					// probability are not reassigned here.
					objProjeto.Responsavel = objProjeto.Responsavel;
					objProjeto.Cliente = objProjeto.Cliente;
					objProjeto.Tipo_Projeto = objProjeto.Tipo_Projeto;
					objProjeto.Salvar();
					// The new key is kept so the copy can be reloaded at the end.
					sID = objProjeto.ID;

					foreach (clsProjeto_Acao objAcao in Acoes)
					{
						// Each action is reloaded, has its ID cleared so that Salvar inserts a
						// copy, and is pointed at the new project before saving.
						objAcao.Carregar();
						objAcao.ID = string.Empty;
						objAcao.Projeto = objProjeto;
						objAcao.Salvar();
					}

					// A fresh instance is loaded so the returned copy holds what the database
					// stored, including Codigo and the audit dates that Salvar never sets on the
					// object.
					objProjeto = new clsProjeto(mySessao, myConexao);
					objProjeto.ID = sID;
					objProjeto.Carregar();
				}
				else
				{
					objProjeto = null;
				}
				return objProjeto;
			}

			/// <summary>
			/// Removes every participant link for this project in one call. The cached
			/// Participantes list is not cleared, so it still shows the old members on this object.
			/// </summary>
			public void Excluir_Participantes()
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Excluir_Participantes");
				qryStored_Procedure.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, ID);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}

			public void Adicionar_Participante(clsFuncionario objFuncionario)
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				// Adds one link row at once, outside any transaction. It does not add to the
				// cached Participantes list, and objFuncionario must not be null because its ID is
				// read.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Adicionar_Participante");
				qryStored_Procedure.Adicionar_Parametro("@prjpr_proj_fkey", SqlDbType.Int, ID);
				qryStored_Procedure.Adicionar_Parametro("@prjpr_empl_fkey", SqlDbType.Char, objFuncionario.ID);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}

			public void Excluir_Oportunidade_Produto(clsCRM_Oportunidade_Produto objOportunidade)
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				// Removes the link between this project and one opportunity product, keyed by both
				// IDs. objOportunidade must not be null.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Excluir_Oportunidade_Produto");
				qryStored_Procedure.Adicionar_Parametro("@pjopo_proj_id", SqlDbType.Int, ID);
				qryStored_Procedure.Adicionar_Parametro("@pjopo_cropo_id", SqlDbType.Int, objOportunidade.ID);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}

			public void Adicionar_Oportunidade_Produto(clsCRM_Oportunidade_Produto objOportunidade, string sObservacoes)
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				// Stores the link together with sObservacoes. The call runs immediately on
				// myConexao, outside any transaction.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Adicionar_Oportunidade_Produto");
				qryStored_Procedure.Adicionar_Parametro("@pjopo_proj_id", SqlDbType.Int, ID);
				qryStored_Procedure.Adicionar_Parametro("@pjopo_cropo_id", SqlDbType.Int, objOportunidade.ID);
				qryStored_Procedure.Adicionar_Parametro("@pjopo_observacoes", SqlDbType.VarChar, sObservacoes);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}

			public void Excluir_Cliente_Indireto(clsCliente objCliente)
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				// Removes one indirect-client link by project and client key. The client key is
				// sent as Char, as in Salvar.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Excluir_Cliente_Indireto");
				qryStored_Procedure.Adicionar_Parametro("@pjcli_proj_id", SqlDbType.Int, ID);
				qryStored_Procedure.Adicionar_Parametro("@pjcli_cust_fkey", SqlDbType.Char, objCliente.ID);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}

			public void Adicionar_Cliente_Indireto(clsCliente objCliente)
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				// Adds one indirect-client link. Whether a duplicate link is allowed depends on
				// the procedure, not this code.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Adicionar_Cliente_Indireto");
				qryStored_Procedure.Adicionar_Parametro("@pjcli_proj_id", SqlDbType.Int, ID);
				qryStored_Procedure.Adicionar_Parametro("@pjcli_cust_fkey", SqlDbType.Char, objCliente.ID);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}

			public void Adicionar_Contato_Indireto(clsContato objContato, int iInfluencia, clsCRM_Classificacao_Alinhamento alinhamnento)
			{
				if (string.IsNullOrWhiteSpace(ID))
					throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
				// iInfluencia is sent as TinyInt, so it must fit that type's 0 to 255 range.
				// alinhamnento supplies the alignment key, and neither object argument may be
				// null.
				Stored_Procedure qryStored_Procedure = new Stored_Procedure("sp_clsProjeto_Adicionar_Contato_Indireto");
				qryStored_Procedure.Adicionar_Parametro("@pjctt_proj_id", SqlDbType.Int, ID);
				qryStored_Procedure.Adicionar_Parametro("@pjctt_cont_id", SqlDbType.Int, objContato.ID);
				qryStored_Procedure.Adicionar_Parametro("@pjctt_influencia", SqlDbType.TinyInt, iInfluencia);
				qryStored_Procedure.Adicionar_Parametro("@pjctt_crcal_id", SqlDbType.Int, alinhamnento.ID);
				myConexao.Executar_Stored_Procedure(qryStored_Procedure);
			}
		}
	}
}
