/*
 * Represents one campaign event record. Carregar reads a row by ID through a stored procedure, and
 * _Carregar_Campos copies its columns into fields. The campaign, the target customer, supplier and
 * employee, and the question group are kept only as key strings until the matching property is
 * first read. Those lazy properties load the related object either over the shared open connection
 * or over a new connection that is closed right after loading. Encerrar_Evento sends a responder
 * IP to a closing procedure. Each Responder overload funnels into _Responder, which builds a
 * clsSAC_Campanha_Evento_Resposta bound to this event and saves it.
 */
using System;
using System.Data;
using System.Data.SqlTypes;

using CALTARIX.SPED.Entities;
using EVRANO;

using CALTARIXLib;

namespace BriveVan.Objetos
{
        /// <summary>
        /// Objeto de enviar o evento de resposta de campanha
        /// </summary>
        public class clsSAC_Campanha_Evento : ClasseBase
        {
                /// <summary>
                /// Event key held as text. Carregar sends it as VarChar, but _Encerrar_Evento and
                /// the answer insert parse it with Guid.Parse, so closing and answering need GUID
                /// text here.
                /// </summary>
                private string myID         					= string.Empty;
                /// <summary>
                /// Campaign key read from sacce_saccp_id. It pairs with mySAC_Campanha, which stays
                /// null until SAC_Campanha is read or assigned.
                /// </summary>
                private string mySacce_saccp_id         			= string.Empty;
                private clsSAC_Campanha mySAC_Campanha         		= null;
                /// <summary>
                /// Emission date from sacce_data_emissao. It stays DateTime.MinValue until Carregar
                /// finds a row.
                /// </summary>
                private DateTime myData_Emissao         			= DateTime.MinValue;
                private string myURL         						= string.Empty;
                private string myAlvo_Email         				= string.Empty;
                private string myAlvo_Telefone         				= string.Empty;
                /// <summary>
                /// Each of the three target keys (customer, supplier, employee) pairs with a cached
                /// object that starts null. Any key may be empty, and then the matching getter
                /// returns null without running a query.
                /// </summary>
                private string mySacce_alvo_cust_fkey         		= string.Empty;
                private clsCliente myAlvo_Cliente         			= null;
                private string mySacce_alvo_dist_fkey         		= string.Empty;
                private clsFornecedor myAlvo_Fornecedor         	= null;
                private string mySacce_alvo_empl_fkey         		= string.Empty;
                private clsFuncionario myAlvo_Funcionario         	= null;
                /// <summary>
                /// Filled only by _Carregar_Campos. MinValue means no row has been loaded or the
                /// row had no response date.
                /// </summary>
                private DateTime myResposta_Data         			= DateTime.MinValue;
                private string myResposta_IP         				= string.Empty;
                private clsSAC_Campanha_Pergunta_Grupo mySAC_Campanha_Pergunta_Grupo         	= null;
                private string mySacce_grupo_id         			= string.Empty;
                
                /// <summary>
                /// Lazily loads the question group from mySacce_grupo_id on first read and caches
                /// it. It returns null while that key is empty.
                /// </summary>
                public clsSAC_Campanha_Pergunta_Grupo SAC_Campanha_Pergunta_Grupo
                {
                	get
                	{
                		if(mySAC_Campanha_Pergunta_Grupo == null && mySacce_grupo_id != string.Empty)
                		{
                			// When the shared connection is open, the child reuses it and leaves
                			// it open. Otherwise the child builds its own connection from the
                			// connection string, and that connection is closed as soon as its
                			// Carregar returns, so the lookup leaves no extra connection open.
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				mySAC_Campanha_Pergunta_Grupo					= new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao);
                				mySAC_Campanha_Pergunta_Grupo.ID				= mySacce_grupo_id;
                				mySAC_Campanha_Pergunta_Grupo.Carregar();
                			}
                			else
                			{
                				mySAC_Campanha_Pergunta_Grupo					= new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao.String_Conexao);
                				mySAC_Campanha_Pergunta_Grupo.ID				= mySacce_grupo_id;
                				mySAC_Campanha_Pergunta_Grupo.Carregar();
                				mySAC_Campanha_Pergunta_Grupo.Conexao.Fechar();
                			}
                		}
                		return mySAC_Campanha_Pergunta_Grupo;
                	}
                	set
                	{
                		mySAC_Campanha_Pergunta_Grupo				= value;
                		mySacce_grupo_id                         	= mySAC_Campanha_Pergunta_Grupo?.ID;;
                	}
                }
                /// <summary>
                /// Uses the same lazy pattern as the question group. The first read with a
                /// non-empty employee key loads and caches the employee. Later reads return the
                /// cached object without querying again, until the setter or Carregar replaces it.
                /// </summary>
                public clsFuncionario Alvo_Funcionario
                {
                	get
                	{
                		if(myAlvo_Funcionario == null && mySacce_alvo_empl_fkey != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				myAlvo_Funcionario					= new clsFuncionario(mySessao, myConexao);
                				myAlvo_Funcionario.ID				= mySacce_alvo_empl_fkey;
                				myAlvo_Funcionario.Carregar();
                			}
                			else
                			{
                				myAlvo_Funcionario					= new clsFuncionario(mySessao, myConexao.String_Conexao);
                				myAlvo_Funcionario.ID				= mySacce_alvo_empl_fkey;
                				myAlvo_Funcionario.Carregar();
                				myAlvo_Funcionario.Conexao.Fechar();
                			}
                		}
                		return myAlvo_Funcionario;
                	}
                	set
                	{
                		// Assigning an object also rewrites the key from its ID. Later reads
                		// therefore return this exact object, and the key stays in step with it.
                		myAlvo_Funcionario				= value;
                		mySacce_alvo_empl_fkey                         	= myAlvo_Funcionario?.ID;;
                	}
                }
                /// <summary>
                /// Lazy supplier lookup keyed by mySacce_alvo_dist_fkey. It follows the same rule:
                /// reuse the open connection, or open a private one and close it after loading.
                /// </summary>
                public clsFornecedor Alvo_Fornecedor
                {
                	get
                	{
                		if(myAlvo_Fornecedor == null && mySacce_alvo_dist_fkey != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				myAlvo_Fornecedor					= new clsFornecedor(mySessao, myConexao);
                				myAlvo_Fornecedor.ID				= mySacce_alvo_dist_fkey;
                				myAlvo_Fornecedor.Carregar();
                			}
                			else
                			{
                				myAlvo_Fornecedor					= new clsFornecedor(mySessao, myConexao.String_Conexao);
                				myAlvo_Fornecedor.ID				= mySacce_alvo_dist_fkey;
                				myAlvo_Fornecedor.Carregar();
                				myAlvo_Fornecedor.Conexao.Fechar();
                			}
                		}
                		return myAlvo_Fornecedor;
                	}
                	set
                	{
                		myAlvo_Fornecedor				= value;
                		mySacce_alvo_dist_fkey                         	= myAlvo_Fornecedor?.ID;;
                	}
                }
                /// <summary>
                /// Lazy customer lookup keyed by mySacce_alvo_cust_fkey. The object is loaded once
                /// and then cached until it is reassigned or Carregar runs again.
                /// </summary>
                public clsCliente Alvo_Cliente
                {
                	get
                	{
                		if(myAlvo_Cliente == null && mySacce_alvo_cust_fkey != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				myAlvo_Cliente					= new clsCliente(mySessao, myConexao);
                				myAlvo_Cliente.ID				= mySacce_alvo_cust_fkey;
                				myAlvo_Cliente.Carregar();
                			}
                			else
                			{
                				myAlvo_Cliente					= new clsCliente(mySessao, myConexao.String_Conexao);
                				myAlvo_Cliente.ID				= mySacce_alvo_cust_fkey;
                				myAlvo_Cliente.Carregar();
                				myAlvo_Cliente.Conexao.Fechar();
                			}
                		}
                		return myAlvo_Cliente;
                	}
                	set
                	{
                		myAlvo_Cliente				= value;
                		mySacce_alvo_cust_fkey                         	= myAlvo_Cliente?.ID;;
                	}
                }
                /// <summary>
                /// Lazy campaign lookup keyed by mySacce_saccp_id. Like the other related objects,
                /// the campaign is fetched with its own Carregar call the first time it is read.
                /// </summary>
                public clsSAC_Campanha SAC_Campanha
                {
                	get
                	{
                		if(mySAC_Campanha == null && mySacce_saccp_id != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				mySAC_Campanha					= new clsSAC_Campanha(mySessao, myConexao);
                				mySAC_Campanha.ID				= mySacce_saccp_id;
                				mySAC_Campanha.Carregar();
                			}
                			else
                			{
                				mySAC_Campanha					= new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                				mySAC_Campanha.ID				= mySacce_saccp_id;
                				mySAC_Campanha.Carregar();
                				mySAC_Campanha.Conexao.Fechar();
                			}
                		}
                		return mySAC_Campanha;
                	}
                	set
                	{
                		mySAC_Campanha				= value;
                		mySacce_saccp_id                         	= mySAC_Campanha?.ID;;
                	}
                }
                public string ID
                {
                	get
                	{
                		return myID;
                	}
                	set
                	{
                		myID = value;
                	}
                }
				public DateTime Data_Emissao 
				{ 
					get => myData_Emissao;
					set => myData_Emissao = value; 
				}
				public string URL 
				{ 
					get => myURL;
					set => myURL = value; 
				}
				public string Alvo_Email 
				{ 
					get => myAlvo_Email;
					set => myAlvo_Email = value; 
				}
				public string Alvo_Telefone 
				{ 
					get => myAlvo_Telefone;
					set => myAlvo_Telefone = value; 
				}
				/// <summary>
				/// Read-only, and set only when Carregar copies a row. Encerrar_Evento does not
				/// touch this value or Resposta_IP, so call Carregar again to see what the closing
				/// procedure stored.
				/// </summary>
				public DateTime Resposta_Data 
				{ 
					get => myResposta_Data; 
				}
				public string Resposta_IP 
				{ 
					get => myResposta_IP; 
				}

				#region Construtores

                /// <summary>
                /// Each constructor hands the session, plus an optional connection string or
                /// existing connection, to ClasseBase. ClasseBase supplies mySessao and myConexao,
                /// which every query and lazy lookup in this class uses.
                /// </summary>
                public clsSAC_Campanha_Evento(clsSessao objSessao) : base(objSessao)
                {
                }
                public clsSAC_Campanha_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
                {
                }
                public clsSAC_Campanha_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
                {
                }

				#endregion Construtores
				/// <summary>
				/// Returns true and fills every field when the procedure returns at least one row.
				/// Returns false and leaves all fields as they were when nothing matches. A blank
				/// ID throws before any query runs, and any error from the call is rethrown through
				/// Traduzir_Erro.
				/// </summary>
				public bool Carregar()
				{
					if(string.IsNullOrWhiteSpace(myID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));    
					}
					
					EVRANO.Stored_Procedure objSP;
					objSP                         = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Evento_Carregar_ID");
					objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID, false);
					
					try
					{
						myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SomenteDataSet);
					}
					catch(Exception ex)
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
					}

					// Only the first row is copied; any extra rows are ignored.
					if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
					{
						_Carregar_Campos(objSP.Retorno_DataSet);
					}
					
					bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			                // The row count is taken before the DataSet is disposed. The fields
			                // already hold the values they need, so nothing reads the DataSet
			                // afterwards.
			                objSP.Retorno_DataSet.Dispose();
					objSP                         = null;
					return ret;
				}

				private void _Carregar_Campos(DataSet dsQry)
				{
					// myCarregado backs the Carregado flag, which _Responder checks on answer
					// objects to decide whether they still need loading.
					myCarregado         			= true;
					myID         					= (string) dsQry.Tables[0].Rows[0]["sacce_id"].ToString();
					mySacce_saccp_id         		= (string) dsQry.Tables[0].Rows[0]["sacce_saccp_id"].ToString();
					// Each cached related object is reset to null right after its key is set. This
					// makes the lazy getters reload from the new key instead of returning an
					// object left over from an earlier load.
					mySAC_Campanha         			= null;
					// Convert.ToDateTime on DBNull throws InvalidCastException, so this column
					// must hold a value for Carregar to succeed.
					myData_Emissao         			= (DateTime) Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sacce_data_emissao"]);
					myURL         					= (string) dsQry.Tables[0].Rows[0]["sacce_url"].ToString();
					myAlvo_Email         			= (string) dsQry.Tables[0].Rows[0]["sacce_alvo_email"].ToString();
					myAlvo_Telefone         		= (string) dsQry.Tables[0].Rows[0]["sacce_alvo_telefone"].ToString();
					mySacce_alvo_cust_fkey         	= (string) dsQry.Tables[0].Rows[0]["sacce_alvo_cust_fkey"].ToString();
					myAlvo_Cliente         			= null;
					mySacce_alvo_dist_fkey         	= (string) dsQry.Tables[0].Rows[0]["sacce_alvo_dist_fkey"].ToString();
					myAlvo_Fornecedor         		= null;
					mySacce_alvo_empl_fkey         	= (string) dsQry.Tables[0].Rows[0]["sacce_alvo_empl_fkey"].ToString();
					myAlvo_Funcionario         		= null;
					// DBNull turns into empty text through ToString. This check maps that case to
					// DateTime.MinValue instead of letting Convert.ToDateTime throw.
					if(!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sacce_reposta_data"].ToString()))
					myResposta_Data         		= (DateTime) Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sacce_reposta_data"]); else myResposta_Data = DateTime.MinValue;
					myResposta_IP         			= (string) dsQry.Tables[0].Rows[0]["sacce_reposta_ip"].ToString();
				}

				/// <summary>
				/// Closes the event without an IP by passing an empty string. Both public overloads
				/// end in _Encerrar_Evento.
				/// </summary>
				public void Encerrar_Evento()
				{
					_Encerrar_Evento(string.Empty);
				}

				public void Encerrar_Evento(string sEndereco_IP)
				{
					_Encerrar_Evento(sEndereco_IP);
				}

				/// <summary>
				/// A blank ID throws first. Guid.Parse then throws FormatException for non-GUID
				/// text before any query runs. Unlike Carregar, errors raised by the procedure call
				/// are not passed through Traduzir_Erro.
				/// </summary>
				private void _Encerrar_Evento(string sEndereco_IP)
				{
					if(string.IsNullOrWhiteSpace(myID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));    
					}
					
					EVRANO.Stored_Procedure objSP;
					objSP                         = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Evento_Encerrar_Evento");
					objSP.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
					objSP.Adicionar_Parametro("@sacce_reposta_ip", SqlDbType.VarChar, sEndereco_IP, false);
					
					myConexao.Executar_Stored_Procedure(objSP);
				}

				/// <summary>
				/// Each overload fills only the slot for its own value type and passes neutral
				/// defaults for the rest: empty text, false, DateTime.MinValue and 0. The option's
				/// Tipo_Resposta then decides which slot is actually kept.
				/// </summary>
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, string Valor)
				{
					_Responder(objReposta, Valor, false, DateTime.MinValue, 0, string.Empty);
				}
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, bool Valor)
				{
					_Responder(objReposta, string.Empty, Valor, DateTime.MinValue, 0, string.Empty);
				}
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, DateTime Valor)
				{
					_Responder(objReposta, string.Empty, false, Valor, 0, string.Empty);
				}
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, double Valor)
				{
					_Responder(objReposta, string.Empty, false, DateTime.MinValue, Valor, string.Empty);
				}
				/// <summary>
				/// The overloads with sComplemento add free text that is saved as
				/// Resposta_Complemento. The shorter overloads save an empty complement.
				/// </summary>
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, string Valor, string sComplemento)
				{
					_Responder(objReposta, Valor, false, DateTime.MinValue, 0, sComplemento);
				}
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, bool Valor, string sComplemento)
				{
					_Responder(objReposta, string.Empty, Valor, DateTime.MinValue, 0, sComplemento);
				}
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, DateTime Valor, string sComplemento)
				{
					_Responder(objReposta, string.Empty, false, Valor, 0, sComplemento);
				}
				public void Responder(clsSAC_Campanha_Pergunta_Reposta objReposta, double Valor, string sComplemento)
				{
					_Responder(objReposta, string.Empty, false, DateTime.MinValue, Valor, sComplemento);
				}
				/// <summary>
				/// Loads the answer option first when it is not yet loaded, because Tipo_Resposta
				/// is only filled by its Carregar. This runs before the ID check, so that load
				/// happens even when the event ID is blank. A value whose type does not fit
				/// Tipo_Resposta is dropped: passing text for a Booleano_Exclusivo option saves
				/// false.
				/// </summary>
				private void _Responder(clsSAC_Campanha_Pergunta_Reposta objResposta, string Valor_String, bool Valor_Booleano, DateTime Valor_DateTime, double Valor_Numerico, string sComplemento)
				{
					if(!objResposta.Carregado)
						objResposta.Carregar();

					if(string.IsNullOrWhiteSpace(myID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));    
					}
					
					// The new record shares this event's connection and keeps a reference to this
					// event. Salvar reads the event's ID from it as the parent key.
					clsSAC_Campanha_Evento_Resposta objResp = new clsSAC_Campanha_Evento_Resposta(mySessao, myConexao);
					objResp.SAC_Campanha_Evento = this;
					objResp.SAC_Campanha_Pergunta_Reposta = objResposta;

					// Both boolean kinds store the same bit. Data formats to yyyy-MM-dd and parses
					// back, which drops the time, so 14:37:52 becomes midnight. Data_Hora keeps
					// hours and minutes only, so 14:37:52 becomes 14:37:00. Numero_Inteiro goes
					// through Convert.ToInt16, which rounds ties to even (2.5 gives 2, 3.5 gives
					// 4) and throws OverflowException outside -32768 to 32767. A type matching no
					// branch leaves every slot at its default.
					if(objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Booleano_Exclusivo ||
						objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Booleano_Multiplo)
						objResp.Resposta_Booleano = Valor_Booleano;
					
					else if(objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Data)
						objResp.Resposta_DataHora = Convert.ToDateTime(Valor_DateTime.ToString("yyyy-MM-dd"));
					
					else if(objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Data_Hora)
						objResp.Resposta_DataHora = Convert.ToDateTime(Valor_DateTime.ToString("yyyy-MM-dd HH:mm"));
					
					else if(objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Numero_Decimal)
						objResp.Resposta_Numerica = Valor_Numerico;
					
					else if(objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Numero_Inteiro)
						objResp.Resposta_Numerica = Convert.ToInt16(Valor_Numerico);
					
					else if(objResposta.Tipo_Resposta == clsSAC_Campanha_Pergunta_Reposta.eSAC_Tipo_Resposta.Texto)
						objResp.Resposta_Texto = Valor_String;

					// The complement is set for every answer type, including a type that no branch
					// matched.
					objResp.Resposta_Complemento = sComplemento;
					// Salvar checks that both the event and the option carry IDs, then calls the
					// insert procedure.
					objResp.Salvar();
				}
        }
}
