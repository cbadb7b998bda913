/*
 * Holds one answer to a campaign question for a given event and writes it through a stored
 * procedure in Salvar. It carries four typed slots (text, bit, date-time, number) plus a
 * complement. Salvar sends all of them on every call, so a caller sets only the slot that fits the
 * answer type and leaves the others at their defaults. clsSAC_Campanha_Evento._Responder fills it
 * this way and assigns the event and answer option before calling Salvar.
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
        public class clsSAC_Campanha_Evento_Resposta : ClasseBase
        {
                /// <summary>
                /// Both parent references must be set, with non-blank IDs, before Salvar. The event
                /// ID must be GUID text, and the option ID is sent as an Int parameter.
                /// </summary>
                private clsSAC_Campanha_Evento mySAC_Campanha_Evento         	= null;
                private clsSAC_Campanha_Pergunta_Reposta mySAC_Campanha_Pergunta_Reposta         	= null;
                private string myResposta_Texto         			= string.Empty;
                private bool myResposta_Booleano         			= false;
                /// <summary>
                /// DateTime.MinValue acts as the "no date" marker, and Salvar sends it as DBNull.
                /// </summary>
                private DateTime myResposta_DataHora         		= DateTime.MinValue;
                private double myResposta_Numerica         			= 0;
                private string myResposta_Complemento         		= string.Empty;
                
                		public clsSAC_Campanha_Evento SAC_Campanha_Evento 
                		{ 
                			get => mySAC_Campanha_Evento;
                			set => mySAC_Campanha_Evento = value; 
                		}
                		public clsSAC_Campanha_Pergunta_Reposta SAC_Campanha_Pergunta_Reposta 
                		{ 
                			get => mySAC_Campanha_Pergunta_Reposta;
                			set => mySAC_Campanha_Pergunta_Reposta = value; 
                		}
                		public string Resposta_Texto 
                		{ 
                			get => myResposta_Texto;
                			set => myResposta_Texto = value; 
                		}
                		public bool Resposta_Booleano 
                		{ 
                			get => myResposta_Booleano;
                			set => myResposta_Booleano = value; 
                		}
                		public DateTime Resposta_DataHora 
                		{ 
                			get => myResposta_DataHora;
                			set => myResposta_DataHora = value; 
                		}
                		public double Resposta_Numerica 
                		{ 
                			get => myResposta_Numerica;
                			set => myResposta_Numerica = value; 
                		}
                		public string Resposta_Complemento 
                		{ 
                			get => myResposta_Complemento;
                			set => myResposta_Complemento = value; 
                		}

				#region Construtores

                public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao) : base(objSessao)
                {
                }
                public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
                {
                }
                public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
                {
                }

				#endregion Construtores

                /// <summary>
                /// Checks the event first, then the option, each time throwing a translated
                /// CampoNaoPreenchido_Exception that names the missing parent. Only then does it
                /// call the procedure named for inserting.
                /// </summary>
                public void Salvar()
                {
                	if(mySAC_Campanha_Evento == null || 
					string.IsNullOrWhiteSpace(mySAC_Campanha_Evento.ID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("SAC_Campanha_Evento"));    
					}
                	if(mySAC_Campanha_Pergunta_Reposta == null || 
					string.IsNullOrWhiteSpace(mySAC_Campanha_Pergunta_Reposta.ID))
					{
						throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("SAC_Campanha_Pergunta_Reposta"));    
					}
                    EVRANO.Stored_Procedure objSP;
                    objSP = new EVRANO.Stored_Procedure("sp_clsSAC_Campanha_Evento_Resposta_Salvar_Inserir");
                	// Guid.Parse runs outside the try block, so a non-GUID event ID throws
                	// FormatException without going through Traduzir_Erro.
                	objSP.Adicionar_Parametro("@scers_sacce_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySAC_Campanha_Evento.ID), false);
                	objSP.Adicionar_Parametro("@scers_scprs_id", SqlDbType.Int, mySAC_Campanha_Pergunta_Reposta.ID, false);
                	objSP.Adicionar_Parametro("@scers_resposta_varchar", SqlDbType.VarChar, myResposta_Texto, false);
                	objSP.Adicionar_Parametro("@scers_resposta_bit", SqlDbType.Bit, myResposta_Booleano, false);
                	// SQL Server's datetime type cannot hold DateTime.MinValue, so an unset date
                	// is sent as DBNull instead.
                	if(myResposta_DataHora != DateTime.MinValue)
                		objSP.Adicionar_Parametro("@scers_resposta_datetime", SqlDbType.DateTime, myResposta_DataHora, false);
                	else
						objSP.Adicionar_Parametro("@scers_resposta_datetime", SqlDbType.DateTime, DBNull.Value, false);
                	// The numeric slot has no null case, so an unset number reaches the procedure
                	// as 0. Unset text fields likewise go as empty strings.
                	objSP.Adicionar_Parametro("@scers_resposta_numeric", SqlDbType.Decimal, myResposta_Numerica, false);
                	objSP.Adicionar_Parametro("@scers_resposta_complemento", SqlDbType.VarChar, myResposta_Complemento, false);
                
                    // Only errors raised by the procedure call itself are translated.
                    try
                    {
                       myConexao.Executar_Stored_Procedure(objSP);
                    }
                    catch(Exception ex)
                    {
                       throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
                    }
                }
        }
}
