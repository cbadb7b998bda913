/*
 * Links cheques to a set of titles in three steps. Definir_Titulos stores the title keys and the
 * receivable/payable flag. Carregar_Cheques uses that same flag to load candidate cheques through
 * a stored procedure. Atrelar links each chosen cheque to every stored title inside one
 * transaction. Every public method returns errors as an Exception instead of throwing, and null
 * means success; all of them work on the connection held by the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Objetos;
using CALTARIX.Exceptions;

//  Atrela cheques do cadastro a títulos a receber ou a pagar.
namespace BriveVan.Negocios.Financeiro.Cheques
{
    public class Atrelar_Cheques : ClasseBaseConexao
    {
        //  Títulos onde os cheques vão ser atrelados.
        public List<string> Titulos { get; private set; } = new List<string>();

        //  Verdadeiro se os títulos são a receber; falso se a pagar.
        public bool Receber { get; private set; } = false;

        /// <summary>
        /// The three constructors only forward their arguments to ClasseBaseConexao, which supplies
        /// mySessao and myConexao.
        /// </summary>
        public Atrelar_Cheques(clsSessao objSessao) : base(objSessao)
        {
        }

        public Atrelar_Cheques(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Atrelar_Cheques(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        //  Define onde os cheques vão ser atrelados.
        public Exception Definir_Titulos(bool bReceber, List<string> listTitulos)
        {
            // Receber and Titulos are replaced before the check below, so a call with an empty
            // list still wipes the titles set earlier. Example: [" A1 ", "A1", "", null] gives
            // ["A1"], because blanks and nulls are dropped, the rest trimmed, then duplicates
            // removed.
            Receber = bReceber;
            Titulos = (listTitulos ?? new List<string>()).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()).Distinct().ToList();

            if (Titulos.Count == 0)
            {
                return new MensagemInformativa_Exception("Marque ao menos um título na lista para atrelar cheques.");
            }

            return null;
        }

        //  Carrega a listagem de cheques pela sp_Negocios_Cheques_Atrelar_Carregar.
        //  Cada data do período de cadastro só é aplicada quando está preenchida.
        public Exception Carregar_Cheques(bool bNunca_Atrelados,
                                          DateTime dtCadastro_Inicio, DateTime dtCadastro_Fim,
                                          out DataTable dtCheques)
        {
            // Every failure path leaves the out table null, so callers must check the returned
            // error before using it.
            dtCheques = null;

            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.");
                }

                // The order check runs only when both ends are filled, and it compares dates only,
                // so start and end on the same day pass.
                if (dtCadastro_Inicio != DateTime.MinValue && dtCadastro_Fim != DateTime.MinValue && dtCadastro_Inicio.Date > dtCadastro_Fim.Date)
                {
                    return new MensagemInformativa_Exception("O início do período de cadastro é depois do fim.");
                }

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Cheques_Atrelar_Carregar");
                // Receber is whatever the last Definir_Titulos stored, or false if it was never
                // called.
                objStored.Adicionar_Parametro("@Receber", SqlDbType.Bit, Receber, false);
                objStored.Adicionar_Parametro("@Nunca_Atrelados", SqlDbType.Bit, bNunca_Atrelados, false);
                // An unset date (DateTime.MinValue) goes as DBNull; a set one is sent with its
                // time stripped to midnight.
                objStored.Adicionar_Parametro("@Cadastro_Inicio", SqlDbType.DateTime, dtCadastro_Inicio == DateTime.MinValue ? DBNull.Value : (object)dtCadastro_Inicio.Date, false);
                objStored.Adicionar_Parametro("@Cadastro_Fim", SqlDbType.DateTime, dtCadastro_Fim == DateTime.MinValue ? DBNull.Value : (object)dtCadastro_Fim.Date, false);
                myConexao.Carregar_Stored_Procedure(objStored);

                // Only the first table of the result set is returned.
                dtCheques = objStored.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        //  Atrela os cheques marcados a todos os títulos definidos.
        public Exception Atrelar(List<string> listCheques)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para atrelar os cheques.");
                }

                // Unlike title keys, cheque keys are not trimmed, so " C1" and "C1" count as two
                // different keys here.
                List<string> listPkeys = (listCheques ?? new List<string>()).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();
                if (listPkeys.Count == 0)
                {
                    return new MensagemInformativa_Exception("Marque ao menos um cheque.");
                }

                // This catches Atrelar being called before Definir_Titulos, or after it returned
                // an empty list.
                if (Titulos.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não há título para atrelar os cheques.");
                }

                // The flag makes the catch roll back only when Transacao_Begin actually succeeded.
                bool bTransacao_Aberta = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao_Aberta = true;

                    foreach (string sPkey in listPkeys)
                    {
                        // One cheque object per key, reused for all titles. Example: 2 cheques and
                        // 3 titles make 6 link calls.
                        clsCheque objCheque = new clsCheque(mySessao, myConexao);
                        objCheque.Pkey = sPkey;

                        foreach (string sTitulo in Titulos)
                        {
                            if (Receber)
                            {
                                objCheque.Vincular_Titulo_Receber(sTitulo);
                            }
                            else
                            {
                                objCheque.Vincular_Titulo_Pagar(sTitulo);
                            }
                        }
                    }

                    myConexao.Transacao_Commit(false);
                    bTransacao_Aberta = false;
                }
                catch
                {
                    // After a rollback the exception is rethrown, and the outer catch returns it
                    // to the caller.
                    if (bTransacao_Aberta)
                    {
                        myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }
}
