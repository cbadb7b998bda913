/*
 * Keeps one date window, found by a text ID, reads and writes it through stored procedures, and
 * tells whether a given date falls inside it. Until Carregar finds a row or Alterar commits, the
 * window counts as undefined: Texto_Periodo says so and Eh_Data_Permitida rejects every date. Both
 * bounds are kept without their time part, so every check compares calendar days only.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan
{
    namespace Objetos
    {
        
        public class clsPeriodo_Permitido: ClasseBase
        {
            public const string cntID_Financeiro = "FINANCEIRO";

            public string ID { get; set; } = string.Empty;
            public DateTime Data_Inicial { get; private set; } = DateTime.MinValue;
            public DateTime Data_Final { get; private set; } = DateTime.MinValue;

            public string Texto_Periodo
            {
                get
                {
                    // myCarregado comes from the base class and is the only sign here that a
                    // window exists, since both dates start at DateTime.MinValue.
                    if (!myCarregado)
                    {
                        return "Período Permitido: não definido";
                    }

                    return string.Format("Período Permitido: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", Data_Inicial, Data_Final);
                }
            }

            public clsPeriodo_Permitido(clsSessao objSessao): base(objSessao) { }

            public clsPeriodo_Permitido(clsSessao objSessao, string sString_Conexao): base(objSessao, sString_Conexao) { }

            public clsPeriodo_Permitido(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

            private void Salvar()
            {

            }

            private void Excluir()
            {

            }

            public bool Carregar()
            {
                // A blank or whitespace ID throws before any database call is made.
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPeriodo_Permitido_Carregar_ID");
                objSP.Adicionar_Parametro("@perpr_id", SqlDbType.VarChar, ID, false);

                try
                {
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex1)
                {
                    throw Erros.Traduzir_Erro(ex1);
                }

                // Only the first row of the first table is read. With no row, the dates and
                // myCarregado stay as they were and the method returns false.
                bool eRetono = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

                if (eRetono)
                {
                    DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

                    // .Date drops the time, so Eh_Data_Permitida compares whole days.
                    Data_Inicial = Convert.ToDateTime(dr["perpr_inicio"]).Date;
                    Data_Final = Convert.ToDateTime(dr["perpr_fim"]).Date;

                    myCarregado = true;
                }

                objSP.Retorno_DataSet.Dispose();
                return eRetono;
            }

            public bool Eh_Data_Permitida(DateTime dData)
            {
                if (!myCarregado)
                {
                    return false;
                }

                // Both ends are inclusive, and the argument's time is dropped first. With a window
                // from day 1 to day 31, 23:59 on day 31 passes and 00:00 on the next day fails.
                return dData.Date >= Data_Inicial && dData.Date <= Data_Final;
            }

            /// <summary>
            /// Writes new bounds for the current ID inside a transaction, together with the session
            /// user's ID and the notes; null notes are sent as an empty string. No order check is
            /// made, so a start after the end makes Eh_Data_Permitida false for every date.
            /// </summary>
            public void Alterar(DateTime dData_Inicial, DateTime dData_Final, string sObservacoes)
            {
                if (string.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsPeriodo_Permitido_Alterar");
                objSP.Adicionar_Parametro("@perpr_id", SqlDbType.VarChar, ID, false);
                objSP.Adicionar_Parametro("@perpr_inicio", SqlDbType.DateTime, dData_Inicial.Date, false);
                objSP.Adicionar_Parametro("@perpr_fim", SqlDbType.DateTime, dData_Final.Date, false);
                objSP.Adicionar_Parametro("@ppalt_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);
                objSP.Adicionar_Parametro("@ppalt_observacoes", SqlDbType.VarChar, sObservacoes ?? string.Empty, false);

                // eCommit is true only while a transaction is open. The catch therefore rolls back
                // after a failed procedure or commit, but not when Transacao_Begin itself failed.
                bool eCommit = false;
                try
                {
                    myConexao.Transacao_Begin();
                    eCommit = true;
                    
                    myConexao.Executar_Stored_Procedure(objSP);

                    myConexao.Transacao_Commit(false);
                    eCommit = false;
                }
                catch (Exception ex1)
                {
                    if (eCommit)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    throw Erros.Traduzir_Erro(ex1);
                }

                // Reached only after the commit, so on any failure the old dates and myCarregado
                // remain.
                Data_Inicial = dData_Inicial.Date;
                Data_Final = dData_Final.Date;
                myCarregado = true;
            }
        }
    }
}
