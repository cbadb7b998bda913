/*
 * Handles a currency record and its daily exchange rates. Carregar reads one currency by ID into
 * the properties. The static Carregar_Todos lists currencies and can filter them by the
 * local-currency flag. Registrar_Cotacao stores a rate for this currency on a given day and
 * records the current session's ID with it. The static Pegar_Cotacao reads the rate for a currency
 * and day without needing an instance.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsMoeda : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Currency key. Carregar and Registrar_Cotacao throw while it is blank.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Simbolo { get; set; } = string.Empty;
        #endregion
        #region Construtores
        public clsMoeda(clsSessao objSessao) : base(objSessao) { }
        public clsMoeda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsMoeda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region Métodos Privados
        private void Salvar()
        {

        }
        #endregion
        #region Métodos Públicos
        /// <summary>
        /// Returns true when the lookup finds a row. If it finds none, the properties keep their
        /// previous values.
        /// </summary>
        public bool Carregar()
        {
            if(string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMoeda_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@mone_pkey", SqlDbType.VarChar, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Tabela);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool returnValue = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;
            return returnValue;
        }

        /// <summary>
        /// Copies the ID, description and symbol from the first row and marks the object as loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["mone_id"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["mone_desc"].ToString();
            Simbolo = dsQry.Tables[0].Rows[0]["mone_symb"].ToString();
        }

        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, eCarregarTodosOpt opt = eCarregarTodosOpt.Todos)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMoeda_Carregar_Todos");
            if(opt == eCarregarTodosOpt.Todos)
                objStored_Procedure.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, DBNull.Value,false);
            else if (opt == eCarregarTodosOpt.Apenas_Moeda_Local)
                objStored_Procedure.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, true,false);
            else if (opt == eCarregarTodosOpt.Apenas_Moeda_Externa)
                objStored_Procedure.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, false, false);
            else
                objStored_Procedure.Adicionar_Parametro("@mone_moeda_local", SqlDbType.Bit, DBNull.Value, false);

            // Calls the procedure without the DataSet_Tabela return type, and returns the DataSet
            // without disposing it, so the caller owns it.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet;
        }

        /// <summary>
        /// Records one rate for this currency on the given day. The value is sent as Money and the
        /// session ID as Int.
        /// </summary>
        public void Registrar_Cotacao(DateTime Data, double dValor)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMoeda_Registrar_Cotacao");
            objStored_Procedure.Adicionar_Parametro("@moqu_mone_fkey", SqlDbType.Char, this.ID, false);
            objStored_Procedure.Adicionar_Parametro("@moqu_dia", SqlDbType.SmallDateTime, Data, false);
            objStored_Procedure.Adicionar_Parametro("@moqu_valu", SqlDbType.Money, dValor, false);
            objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);

            // Exceptions are not passed through Erros.Traduzir_Erro here, so callers receive them
            // as the connection raises them.
            myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        /// <summary>
        /// Returns true and the rate from the first row when one exists for that currency and day.
        /// Otherwise it returns false and sets the rate to 0, so check the return value to tell a
        /// missing rate from one that is really zero.
        /// </summary>
        public static bool Pegar_Cotacao(ConexaoSqlClient objConexao, string sID_Moeda, DateTime Data, out double dValor)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsMoeda_Pegar_Cotacao");
            objStored_Procedure.Adicionar_Parametro("@moqu_mone_fkey", SqlDbType.Char, sID_Moeda, false);
            objStored_Procedure.Adicionar_Parametro("@moqu_dia", SqlDbType.SmallDateTime, Data, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                dValor = Convert.ToDouble(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["moqu_valu"]);
                return true;
            }
            else
            {
                dValor = 0;
                return false;
            }
        }

        /// <summary>
        /// Filter choices for Carregar_Todos.
        /// </summary>
        public enum eCarregarTodosOpt
        {
            Todos,
            Apenas_Moeda_Local,
            Apenas_Moeda_Externa
        }
        #endregion
    }
}
