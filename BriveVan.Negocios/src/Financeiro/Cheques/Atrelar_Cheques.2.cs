/*
 * Links cheques to receivable or payable titles, and returns any failure as an Exception value
 * instead of throwing it, with null meaning success. Definir_Titulos must run first, because it
 * sets Receber and Titulos. Carregar_Cheques uses Receber to filter the cheques, and Atrelar needs
 * the titles. Atrelar then links every chosen cheque to every stored title inside one database
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Cheques
{
    /// <summary>
    /// Vincula os cheques selecionados aos títulos marcados em Manutenção de Títulos.
    /// </summary>
    public class Atrelar_Cheques : BriveVan.Objetos.ClasseBaseConexao
    {
        /// <summary>
        /// The default is false, so without a Definir_Titulos call both loading and linking work on
        /// payables.
        /// </summary>
        public bool Receber { get; private set; } = false;
        /// <summary>
        /// Only Definir_Titulos replaces this list, and the list it stores is already trimmed,
        /// non-blank and distinct.
        /// </summary>
        public List<string> Titulos { get; private set; } = new List<string>();

        public Atrelar_Cheques(clsSessao objSessao) : base(objSessao)
        { }

        public Atrelar_Cheques(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public Atrelar_Cheques(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        /// <summary>
        /// Define os títulos a receber ou a pagar aos quais os cheques serão atrelados.
        /// </summary>
        public Exception Definir_Titulos(bool bReceber, List<string> listTitulos)
        {
            this.Receber = bReceber;
            // A null input becomes an empty list. Trimming runs before Distinct, so [" 12 ", "12",
            // ""] becomes ["12"].
            this.Titulos = (listTitulos ?? new List<string>())
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim())
                .Distinct()
                .ToList();
            // Receber and Titulos are already overwritten at this point, so a call that fails here
            // clears any titles set earlier.
            if (this.Titulos.Count == 0) return new MensagemInformativa_Exception("Marque ao menos um título na lista para atrelar cheques.") as Exception;
            return null;
        }

        /// <summary>
        /// Carrega os cheques disponíveis para atrelar, opcionalmente só os nunca
        /// atrelados e dentro de um período de cadastro.
        /// </summary>
        public Exception Carregar_Cheques(bool bNunca_Atrelados, DateTime dtCadastro_Inicio, DateTime dtCadastro_Fim, out DataTable dtCheques)
        {
            // The out value is set to null first, so every early return and every caught exception
            // leaves it null.
            dtCheques = null;
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para carregar os cheques.") as Exception;
                // This check runs only when both ends are given, and it compares dates only, so a
                // start and end on the same day with different times pass.
                if (dtCadastro_Inicio != DateTime.MinValue && dtCadastro_Fim != DateTime.MinValue && dtCadastro_Inicio.Date > dtCadastro_Fim.Date) return new MensagemInformativa_Exception("O início do período de cadastro é depois do fim.") as Exception;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Cheques_Atrelar_Carregar");
                objSP.Adicionar_Parametro("@Receber", SqlDbType.Bit, this.Receber, false);
                objSP.Adicionar_Parametro("@Nunca_Atrelados", SqlDbType.Bit, bNunca_Atrelados, false);
                // DateTime.MinValue means an open end and is sent as DBNull. Otherwise the time
                // part is dropped, so 15/03 14:30 is sent as 15/03 00:00.
                objSP.Adicionar_Parametro("@Cadastro_Inicio", SqlDbType.DateTime, dtCadastro_Inicio == DateTime.MinValue ? (object)DBNull.Value : dtCadastro_Inicio.Date, false);
                objSP.Adicionar_Parametro("@Cadastro_Fim", SqlDbType.DateTime, dtCadastro_Fim == DateTime.MinValue ? (object)DBNull.Value : dtCadastro_Fim.Date, false);
                myConexao.Carregar_Stored_Procedure(objSP);
                dtCheques = objSP.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception eErro)
            { return eErro; }
        }

        /// <summary>
        /// Salva todos os vínculos na mesma transação. Se qualquer vínculo falhar,
        /// tudo volta para o estado anterior.
        /// </summary>
        public Exception Atrelar(List<string> listCheques)
        {
            try
            {
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para atrelar os cheques.") as Exception;
                // Cheque keys are not trimmed before Distinct, unlike the titles, so " 7" and "7"
                // remain two entries.
                List<string> listPkeys = (listCheques ?? new List<string>()).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();
                if (listPkeys.Count == 0) return new MensagemInformativa_Exception("Marque ao menos um cheque.") as Exception;
                // This stops Atrelar when Definir_Titulos was never called or left the list empty.
                if (this.Titulos.Count == 0) return new MensagemInformativa_Exception("Não há título para atrelar os cheques.") as Exception;

                // The flag is set only after Begin succeeds, so the catch never rolls back a
                // transaction that did not open.
                bool bInTransacao = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bInTransacao = true;
                    foreach (string sCheque in listPkeys)
                    {
                        // One cheque object serves all titles. For example, 3 cheques and 2 titles
                        // produce 6 link calls.
                        clsCheque objCheque = new clsCheque(mySessao, myConexao);
                        objCheque.Pkey = sCheque;
                        foreach (string sTitulo in this.Titulos)
                        {
                            if (this.Receber) objCheque.Vincular_Titulo_Receber(sTitulo);
                            else objCheque.Vincular_Titulo_Pagar(sTitulo);
                        }
                    }
                    myConexao.Transacao_Commit(false);
                    // Clearing the flag after the commit keeps the catch from rolling back work
                    // that is already committed.
                    bInTransacao = false;
                }
                catch
                {
                    // A failure in any link undoes all earlier links. The exception is then
                    // rethrown to the outer catch, which returns it to the caller.
                    if (bInTransacao) myConexao.Transacao_Rollback();
                    throw;
                }
                return null;
            }
            catch (Exception eErro)
            { return eErro; }
        }
    }
}
