/*
 * Represents a campaign question loaded by ID, with lazy links to its campaign and question group
 * and a lazily filled list of answer options. Carregar reads the question row. Reading
 * SAC_Campanha_Pergunta_Resposta queries the option IDs for this question and loads each option
 * with its own Carregar. Carregar_Todas_Perguntas stands apart: it returns every question row for
 * a given campaign ID as a DataTable and never touches this object's fields.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;

using CALTARIX.SPED.Entities;
using EVRANO;

using CALTARIXLib;

namespace BriveVan.Objetos
{
        public class clsSAC_Campanha_Pergunta : ClasseBase
        {
                /// <summary>
                /// Question key, sent as an Int parameter both when loading the question and when
                /// listing its options.
                /// </summary>
                private string myID         					= string.Empty;
                private string mySccpq_saccp_id         		= string.Empty;
                private clsSAC_Campanha mySAC_Campanha         	= null;
                private string mySccpq_scpgr_id         		= string.Empty;
                private clsSAC_Campanha_Pergunta_Grupo mySAC_Campanha_Pergunta_Grupo = null;
                private string myNome         					= string.Empty;
                private bool myObrigatoria         				= false;
                private int myNumero         					= 0;
                /// <summary>
                /// Starts empty, and the property getter treats an empty list as "not yet loaded".
                /// </summary>
                private List<clsSAC_Campanha_Pergunta_Reposta> mySAC_Campanha_Pergunta_Resposta = new List<clsSAC_Campanha_Pergunta_Reposta>();
                
                /// <summary>
                /// Lazy group lookup that reuses an open shared connection or opens and then closes
                /// a private one. The setter maps a null group to an empty key, so later reads
                /// return null without querying.
                /// </summary>
                public clsSAC_Campanha_Pergunta_Grupo SAC_Campanha_Pergunta_Grupo
                {
                	get
                	{
                		if(mySAC_Campanha_Pergunta_Grupo == null && mySccpq_scpgr_id != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				mySAC_Campanha_Pergunta_Grupo					= new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao);
                				mySAC_Campanha_Pergunta_Grupo.ID				= mySccpq_scpgr_id;
                				mySAC_Campanha_Pergunta_Grupo.Carregar();
                			}
                			else
                			{
                				mySAC_Campanha_Pergunta_Grupo					= new clsSAC_Campanha_Pergunta_Grupo(mySessao, myConexao.String_Conexao);
                				mySAC_Campanha_Pergunta_Grupo.ID				= mySccpq_scpgr_id;
                				mySAC_Campanha_Pergunta_Grupo.Carregar();
                				mySAC_Campanha_Pergunta_Grupo.Conexao.Fechar();
                			}
                		}
                		return mySAC_Campanha_Pergunta_Grupo;
                	}
                	set
                	{
                		mySAC_Campanha_Pergunta_Grupo				= value;
                		mySccpq_scpgr_id                         	= mySAC_Campanha_Pergunta_Grupo?.ID ?? string.Empty;
                	}
                }
                /// <summary>
                /// Lazy campaign lookup using the same rule. Assigning null empties the key, so
                /// reads then return null.
                /// </summary>
                public clsSAC_Campanha SAC_Campanha
                {
                	get
                	{
                		if(mySAC_Campanha == null && mySccpq_saccp_id != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				mySAC_Campanha					= new clsSAC_Campanha(mySessao, myConexao);
                				mySAC_Campanha.ID				= mySccpq_saccp_id;
                				mySAC_Campanha.Carregar();
                			}
                			else
                			{
                				mySAC_Campanha					= new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                				mySAC_Campanha.ID				= mySccpq_saccp_id;
                				mySAC_Campanha.Carregar();
                				mySAC_Campanha.Conexao.Fechar();
                			}
                		}
                		return mySAC_Campanha;
                	}
                	set
                	{
                		mySAC_Campanha				= value;
                		mySccpq_saccp_id                         	= mySAC_Campanha?.ID ?? string.Empty;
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
				public string Nome 
				{ 
					get => myNome;
					set => myNome = value; 
				}
				public bool Obrigatoria 
				{ 
					get => myObrigatoria;
					set => myObrigatoria = value; 
				}
				public int Numero 
				{ 
					get => myNumero;
					set => myNumero = value; 
				}
				/// <summary>
				/// Loads on first read when the list is empty. A question with no options keeps the
				/// list empty, so every read queries the database again. The getter returns the
				/// live field: items added to it stay there and stop any further loading.
				/// </summary>
				public List<clsSAC_Campanha_Pergunta_Reposta> SAC_Campanha_Pergunta_Resposta 
				{ 
					get 
					{
						if(mySAC_Campanha_Pergunta_Resposta.Count == 0)
							Carregar_SAC_Campanha_Pergunta_Resposta();
						return mySAC_Campanha_Pergunta_Resposta;
					} 
				}

				#region Construtores

                public clsSAC_Campanha_Pergunta(clsSessao objSessao) : base(objSessao)
                {
                }
                public clsSAC_Campanha_Pergunta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
                {
                }
                public clsSAC_Campanha_Pergunta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
                {
                }

				#endregion Construtores
				/// <summary>
				/// Follows the same contract as the other Carregar methods. It returns true and
				/// fills the fields when a row exists, and returns false and leaves the fields
				/// unchanged when none does. A blank ID throws before querying.
				/// </summary>
				public bool Carregar()
				{
					if(string.IsNullOrWhiteSpace(myID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));    
					}
					
					EVRANO.Stored_Procedure objSP;
					objSP                         = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Pergunta_ID");
					objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
					
					try
					{
						myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SomenteDataSet);
					}
					catch(Exception ex)
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
					}

					if(objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
					{
						_Carregar_Campos(objSP.Retorno_DataSet);
					}
					
					bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			                objSP.Retorno_DataSet.Dispose();
					objSP                         = null;
					return ret;
				}

				private void _Carregar_Campos(DataSet dsQry)
				{
					myCarregado         			= true;
					myID         					= (string) dsQry.Tables[0].Rows[0]["sccpq_id"].ToString();
					mySccpq_saccp_id         		= (string) dsQry.Tables[0].Rows[0]["sccpq_saccp_id"].ToString();
					// Each cached object is cleared after its key changes so the lazy getters
					// reload from the new key.
					mySAC_Campanha         			= null;
					mySccpq_scpgr_id         		= (string) dsQry.Tables[0].Rows[0]["sccpq_scpgr_id"].ToString();
					mySAC_Campanha_Pergunta_Grupo	= null;
					myNome         					= (string) dsQry.Tables[0].Rows[0]["sccpq_nome"].ToString();
					// Convert.ToBoolean and Convert.ToInt16 throw on DBNull, so both columns must
					// hold values. A number outside -32768 to 32767 throws OverflowException
					// before it is widened to int.
					myObrigatoria         			= (bool) Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sccpq_obrigatoria"]);
					myNumero         				= (int) Convert.ToInt16(dsQry.Tables[0].Rows[0]["sccpq_numero"]);
				}

				/// <summary>
				/// Runs without checking myID and appends to the existing list, so it depends on
				/// the getter calling it only while the list is empty. Errors are not translated.
				/// Each option costs one more query through its own Carregar: four options mean
				/// five procedure calls.
				/// </summary>
				private void Carregar_SAC_Campanha_Pergunta_Resposta()
				{
					EVRANO.Stored_Procedure objSP;
					objSP                         = new EVRANO.Stored_Procedure("sp_SAC_Campanha_Pergunta_Resposta_Carregar");
					objSP.Adicionar_Parametro("@scprs_sccpq_id", SqlDbType.Int, myID, false);
					myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SomenteDataSet);
					foreach(DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
					{
						// Each option shares this question's connection, so its Carregar runs over
						// the same link.
						clsSAC_Campanha_Pergunta_Reposta objReposta = new clsSAC_Campanha_Pergunta_Reposta(mySessao, myConexao);
						objReposta.ID = dr["scprs_id"].ToString();
						objReposta.Carregar();
						mySAC_Campanha_Pergunta_Resposta.Add(objReposta);
					}	
				}

				/// <summary>
				/// Carrega todas as perguntas de uma campanha
				/// </summary>
				public DataTable Carregar_Todas_Perguntas(string Saccp_id)
				{
					EVRANO.Stored_Procedure objSP;
					objSP = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Pergunta_Carregar_Todos");
					// Saccp_id is sent as an Int parameter. This object's own ID and fields play
					// no part here.
					objSP.Adicionar_Parametro("@sccpq_saccp_id", SqlDbType.Int, Saccp_id, false);
					bool bJa_Aberta = myConexao.Estado_Conexao == ConnectionState.Open;
					try
					{
						// The procedure is executed here with its errors translated. It is then
						// run a second time through Carregar_Stored_Procedure to obtain the
						// DataSet, and errors from that second call are not translated.
						myConexao.Executar_Stored_Procedure(objSP);
					}
					catch (Exception ex)
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
					}
					myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.SomenteDataSet);
					// The connection is closed before returning unless it was already open. The returned DataTable is already
					// held in memory, so it stays readable.
					if(!bJa_Aberta)
						myConexao.Fechar();
					// Returns the first table. The DataSet is not disposed here, so the caller can
					// keep reading the table.
					return objSP.Retorno_DataSet.Tables[0];
				}

        }
}
