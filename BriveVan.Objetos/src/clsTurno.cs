/*
 * Maps one shift record to stored procedures. Carregar fetches a row by ID and copies its columns
 * into the properties through _Carregar_Campos. Salvar sends the properties back, inserting when
 * ID is blank and updating otherwise. Both use the connection myConexao and the flag myCarregado
 * inherited from ClasseBase, and database errors are rethrown after passing through
 * Erros.Traduzir_Erro. ID must be set before Carregar; after an insert, ID is filled from the
 * procedure's return value.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTurno : ClasseBase
    {
        #region Variáveis

        public string ID { get; set; } = null;
        public string Nome { get; set; } = null;
        public DateTime Hora_Inicial { get; set; } = DateTime.MinValue;
        public DateTime Hora_Final { get; set; } = DateTime.MinValue;
        public int Dia_Final { get; set; } = 0;
        public int Disponibilidade { get; set; } = 0;

        #endregion Variáveis

        #region Construtores

        public clsTurno(clsSessao objSessao) : base(objSessao) { }
        public clsTurno(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTurno(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion Construtores

        #region Métodos

        public bool Carregar()
        {
            // A blank or whitespace-only ID is rejected before the procedure is built, so no query
            // runs without a key.
            if ((string.IsNullOrWhiteSpace(ID)))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure oStored = new CALTARIX.Stored_Procedure("sp_clsTurno_Carregar_ID");
            oStored.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
            bool bRetorno = false;
            try
            {
                myConexao.Carregar_Stored_Procedure(oStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Sql_Client_DataSet);
            }
            catch (Exception objExcecao)
            {
                throw Erros.Traduzir_Erro(objExcecao);
            }
            // Zero rows means no shift has this ID: the properties keep their current values and
            // false is returned. When several rows come back, only the first is read.
            if (oStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oStored.Retorno_DataSet);
                bRetorno = true;
            }
            oStored.Retorno_DataSet.Dispose();
            oStored = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only row 0 of table 0. myCarregado is set before the columns are read, and a
        /// DBNull in a time or number column makes Convert throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["turn_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["turn_desc"].ToString();
            Hora_Inicial = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["turn_inicio"]);
            Hora_Final = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["turn_fim"]);
            Dia_Final = Convert.ToInt32(dsQry.Tables[0].Rows[0]["turn_dia_final"]);
            Disponibilidade = Convert.ToInt32(dsQry.Tables[0].Rows[0]["turn_disponibilidade"]);
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure oStored;

            // A blank ID selects the insert procedure, which returns the new key as a 3-character
            // return parameter. Otherwise the update procedure is given the existing key.
            if ((string.IsNullOrWhiteSpace(ID)))
            {
                oStored = new CALTARIX.Stored_Procedure("sp_clsTurno_Salvar_Inserir");
                oStored.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 3);
            }
            else
            {
                oStored = new CALTARIX.Stored_Procedure("sp_clsTurno_Salvar_Atualizar");
                oStored.Adicionar_Parametro("@turn_pkey", System.Data.SqlDbType.Char, ID, false);
            }

            oStored.Adicionar_Parametro("@turn_desc", System.Data.SqlDbType.VarChar, Nome, false);
            oStored.Adicionar_Parametro("@turn_inicio", System.Data.SqlDbType.DateTime, Hora_Inicial, false);
            oStored.Adicionar_Parametro("@turn_fim", System.Data.SqlDbType.DateTime, Hora_Final, false);
            // Sent as TinyInt, so Dia_Final has to fit the range 0 to 255.
            oStored.Adicionar_Parametro("@turn_dia_final", System.Data.SqlDbType.TinyInt, Dia_Final, false);
            oStored.Adicionar_Parametro("@turn_disponibilidade", System.Data.SqlDbType.Int, Disponibilidade, false);
            try
            {
                myConexao.Executar_Stored_Procedure(oStored);
            }
            catch (Exception objExcecao)
            {
                throw Erros.Traduzir_Erro(objExcecao);
            }

            // ID has not changed since the test above, so this branch runs only after an insert.
            // Storing the returned key in ID means a second Salvar updates the same record instead
            // of inserting another.
            if ((string.IsNullOrWhiteSpace(ID)))
            {
                ID = oStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion Métodos

    }
}
