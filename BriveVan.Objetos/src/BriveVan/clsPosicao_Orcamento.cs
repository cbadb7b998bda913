/*
 * Loads one bupo record by ID, covering its situation flags and the fields it requires, and finds
 * the default record for a situation. Pegar_Padrao turns an eSituacao value into an upper-case
 * text code, runs a procedure, and builds the object from the first returned row through the same
 * _Carregar_Campos that Carregar uses. Most properties have private setters, so only a load fills
 * them.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan
{
    namespace Objetos
    {
        #region A CLASSE PROPRIAMENTE DITA
        //**********************************************************************
        //****************A CLASSE PROPRIAMENTE DITA****************************
        //**********************************************************************        

        public class clsPosicao_Orcamento : ClasseBase
        {
            /// <summary>
            /// Used only by Pegar_Padrao. Any value other than the first three, including an
            /// integer cast to the enum, maps to "REVISADO".
            /// </summary>
            public enum eSituacao 
            {
                Aberto,
                Parcial, 
                Fechado, 
                Revisado
            }

            public string ID { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            /// <summary>
            /// Properties with private setters are written only by _Carregar_Campos.
            /// </summary>
            public string Empresa_ID { get; private set; } = string.Empty;
            public string Codigo { get; private set; } = string.Empty;
            /// <summary>
            /// Holds the raw integer from bupo_color; it is 0 both for a stored 0 and for NULL.
            /// </summary>
            public int Cor { get; private set; }
            public bool Situacao_Aberto { get; private set; }
            public bool Situacao_Parcial { get; private set; }
            /// <summary>
            /// This flag and Posicao_Final_Bloqueada have public setters, so callers can change
            /// them after a load; a load overwrites them again.
            /// </summary>
            public bool Posicao_Orcamento_Fechado { get; set; } = false;
            public bool Situacao_Revisado { get; private set; }
            public bool Inativo { get; private set; }
            public bool Bloquear_Uso_Manual { get; private set; }
            public bool Posicao_Final_Bloqueada { get; set; } = false;
            public string Grupo_Usuarios_ID { get; private set; } = string.Empty;
            public bool Exige_Proxima_Acao { get; private set; }
            public int Proxima_Acao_Dias { get; private set; }
            public bool Exige_Observacao { get; private set; }
            public bool Exige_Email { get; private set; }
            public bool Exige_Telefone { get; private set; }
            public bool Exige_Concorrente { get; private set; }
            public bool Exige_Motivo_Perda { get; private set; }
            public bool Exige_Senha { get; private set; }


            public clsPosicao_Orcamento(clsSessao objSessao): base(objSessao) { }

            public clsPosicao_Orcamento(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao) { }

            public clsPosicao_Orcamento(clsSessao objSessao, ConexaoSqlClient objConexao): base(objSessao, objConexao) { }

            public void Salvar()
            {
                
            }

            public bool Carregar()
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Orcamento_Carregar_ID");
                // ID is sent as VarChar, although _Carregar_Campos reads it back from bupo_pkey as
                // text.
                objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }


                // With no matching row, the properties are left untouched and false is returned.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);
                }

                bool eRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
                objSP.Retorno_DataSet.Dispose();
                objSP = null;

                return eRetorno;
            }

            /// <summary>
            /// Takes a single row so that Carregar and the static Pegar_Padrao can share it. A
            /// column name missing from the row makes the indexer throw ArgumentException.
            /// </summary>
            private void _Carregar_Campos(DataRow dr)
            {
				//Preenchendo todas as propriedaes da classe
                //----------------------------------------------------------
                myCarregado = true;
                ID = dr["bupo_pkey"].ToString();
                Nome = dr["bupo_desc"].ToString();
                // Only Empresa_ID and Codigo are trimmed; ID, Nome and Grupo_Usuarios_ID keep any
                // surrounding spaces.
                Empresa_ID = dr["bupo_ente"].ToString().Trim();
                Codigo = dr["bupo_code"].ToString().Trim();
                // Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException on DBNull, so
                // every numeric and flag column here but the colour must be non-null.
                Cor = dr["bupo_color"] == DBNull.Value ? 0 : Convert.ToInt32(dr["bupo_color"]);
                // A bit column arrives as bool. Numbers convert with non-zero as true, so 1 gives
                // true and 0 gives false; strings accept only "True" or "False".
                Situacao_Aberto = Convert.ToBoolean(dr["bupo_sebu_aberto"]);
                Situacao_Parcial = Convert.ToBoolean(dr["bupo_sebu_parcial"]);
                Posicao_Orcamento_Fechado = Convert.ToBoolean(dr["bupo_sebu_fechado"]);
                Situacao_Revisado = Convert.ToBoolean(dr["bupo_sebu_revisado"]);
                Inativo = Convert.ToBoolean(dr["bupo_inativo"]);
                Bloquear_Uso_Manual = Convert.ToBoolean(dr["bupo_bloquear_uso_manual"]);
                Posicao_Final_Bloqueada = Convert.ToBoolean(dr["bupo_posicao_final_bloqueada"]);
                Grupo_Usuarios_ID = dr["bupo_cgrp_fkey"].ToString();

                Exige_Proxima_Acao = Convert.ToBoolean(dr["bupo_exige_proxima_acao"]);
                // A number of days stored as read, with no range check.
                Proxima_Acao_Dias = Convert.ToInt32(dr["bupo_proxima_acao_dias"]);
                Exige_Observacao = Convert.ToBoolean(dr["bupo_exige_observacao"]);
                Exige_Email = Convert.ToBoolean(dr["bupo_exige_email"]);
                Exige_Telefone = Convert.ToBoolean(dr["bupo_exige_telefone"]);
                Exige_Concorrente = Convert.ToBoolean(dr["bupo_exige_perda_concorrente"]);
                Exige_Motivo_Perda = Convert.ToBoolean(dr["bupo_exige_perda_motivo"]);
                Exige_Senha = Convert.ToBoolean(dr["bupo_exige_senha"]);
            }

			//Métodos estáticos que iremos usar para instanciar objetos dessa classe
            //----------------------------------------------------------------------
            public static clsPosicao_Orcamento Pegar_Padrao(ConexaoSqlClient objConexao, eSituacao situacao)
            {
                string sSituacao;

                switch (situacao)
                {
                    case eSituacao.Aberto:
                        sSituacao = "ABERTO";
                        break;

                    case eSituacao.Parcial:
                        sSituacao = "PARCIAL";
                        break;

                    case eSituacao.Fechado:
                        sSituacao = "FECHADO";
                        break;
                    
                    // The default branch also covers Revisado, so every input yields one of four
                    // codes.
                    default:
                        sSituacao = "REVISADO";
                        break;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Orcamento_Pegar_Padrao");
                objSP.Adicionar_Parametro("@situacao", SqlDbType.VarChar, sSituacao, false);

                try
                {
                    objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }

                

                // Stays null when the procedure returns no row, so callers must handle a null
                // result.
                clsPosicao_Orcamento objRetorno = null;
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Built with a null session and the caller's connection, then filled directly
                    // from the row without a second query.
                    objRetorno = new clsPosicao_Orcamento(null, objConexao);
                    objRetorno._Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);
                }

                // The row has been copied into properties, so the DataSet can be disposed here.
                objSP.Retorno_DataSet.Dispose();

                return objRetorno;
            }

            /// <summary>
            /// Returns the procedure's DataSet without disposing it, so the caller owns it and must
            /// dispose it. Errors here are not passed through Erros.Traduzir_Erro.
            /// </summary>
            public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsPosicao_Orcamento_Carregar_Todos");

                objConexao.Carregar_Stored_Procedure(objSP);

                return objSP.Retorno_DataSet;
            }
        }
        #endregion
    }
}
