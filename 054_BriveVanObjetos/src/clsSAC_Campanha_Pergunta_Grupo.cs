/*
 * Represents a campaign question group loaded by ID, holding its name, an ordering number and a
 * lazily loaded campaign. Carregar fetches the row through a stored procedure, and
 * _Carregar_Campos copies it into fields. Copying also clears the cached campaign, so the
 * SAC_Campanha getter reloads from the new key on its next read.
 */
using System;
using System.Data;
using System.Data.SqlTypes;

using CALTARIX.SPED.Entities;
using EVRANO;

using CALTARIXLib;

namespace BriveVan.Objetos
{
        public class clsSAC_Campanha_Pergunta_Grupo : ClasseBase
        {
                /// <summary>
                /// Group key, sent as an Int parameter to the load procedure.
                /// </summary>
                private string myID         					= string.Empty;
                private string myNome         					= string.Empty;
                private string myScpgr_saccp_id         	= string.Empty;
                private clsSAC_Campanha mySAC_Campanha         	= null;
                private int myOrdem         					= 0;
                
				public string ID 
				{ 
					get => myID; 
					set => myID = value; 
				}
                /// <summary>
                /// A read with a non-empty campaign key loads the campaign once and caches it. An
                /// open shared connection is reused; otherwise a private connection is built from
                /// the connection string and closed after loading. Assigning null empties the key,
                /// so later reads return null without querying.
                /// </summary>
                public clsSAC_Campanha SAC_Campanha
                {
                	get
                	{
                		if(mySAC_Campanha == null && myScpgr_saccp_id != string.Empty)
                		{
                			if(myConexao.Estado_Conexao == ConnectionState.Open)
                			{
                				mySAC_Campanha					= new clsSAC_Campanha(mySessao, myConexao);
                				mySAC_Campanha.ID				= myScpgr_saccp_id;
                				mySAC_Campanha.Carregar();
                			}
                			else
                			{
                				mySAC_Campanha					= new clsSAC_Campanha(mySessao, myConexao.String_Conexao);
                				mySAC_Campanha.ID				= myScpgr_saccp_id;
                				mySAC_Campanha.Carregar();
                				mySAC_Campanha.Conexao.Fechar();
                			}
                		}
                		return mySAC_Campanha;
                	}
                	set
                	{
                		mySAC_Campanha				= value;
                		myScpgr_saccp_id                         	= mySAC_Campanha?.ID ?? string.Empty;
                	}
                }
                
				public string Nome 
				{ 
					get => myNome;
					set => myNome = value; 
				}
				public int Ordem 
				{ 
					get => myOrdem;
					set => myOrdem = value; 
				}

				#region Construtores

                public clsSAC_Campanha_Pergunta_Grupo(clsSessao objSessao) : base(objSessao)
                {
                }
                public clsSAC_Campanha_Pergunta_Grupo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
                {
                }
                public clsSAC_Campanha_Pergunta_Grupo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
                {
                }

				#endregion Construtores
				/// <summary>
				/// A blank ID throws a translated CampoNaoPreenchido_Exception. Otherwise the
				/// method returns whether a row was found, and it fills the fields only in that
				/// case.
				/// </summary>
				public bool Carregar()
				{
					if(string.IsNullOrWhiteSpace(myID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));    
					}
					
					EVRANO.Stored_Procedure objSP;
					objSP                         = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Pergunta_Grupo_Carregar_ID");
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
					
					// The row count is read before the DataSet is disposed, since the fields have
					// already been copied.
					bool ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
			                objSP.Retorno_DataSet.Dispose();
					objSP                         = null;
					return ret;
				}
				private void _Carregar_Campos(DataSet dsQry)
				{
					myCarregado         			= true;
					myID         					= (string) dsQry.Tables[0].Rows[0]["scpgr_id"].ToString();
					myNome         					= (string) dsQry.Tables[0].Rows[0]["scpgr_nome"].ToString();
					myScpgr_saccp_id         		= (string) dsQry.Tables[0].Rows[0]["scpgr_saccp_id"].ToString();
					mySAC_Campanha         			= null;
					// Convert.ToInt16 throws on DBNull and on values beyond -32768 to 32767. The
					// short result is then widened to int.
					myOrdem         				= (int) Convert.ToInt16(dsQry.Tables[0].Rows[0]["scpgr_ordem"]);
				}
        }
}
