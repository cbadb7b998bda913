/*
 * Reads and writes one shift record through stored procedures, keeping its columns in
 * auto-properties. Carregar needs ID set and copies the matching row into the properties. Salvar
 * inserts when ID is blank, taking the new key from the return parameter, or updates the row with
 * that ID otherwise. Database errors are rethrown through Erros.Traduzir_Erro.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTurno : ClasseBase
    {
        /// <summary>
        /// INICIALIZAR SUAS VARIAVEIS
        /// </summary>
        /// <param name="objSessao"></param>
        public clsTurno(clsSessao objSessao) : base(objSessao) { }
        public clsTurno(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTurno(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public string ID { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// MinValue marks a start or end time that is still unset. Dia_Final and Disponibilidade
        /// default to 0.
        /// </summary>
        public DateTime Hora_Inicial { get; set; } = System.DateTime.MinValue;
        public DateTime Hora_Final { get; set; } = System.DateTime.MinValue;
        public int Dia_Final { get; set; } = 0;
        public int Disponibilidade { get; set; } = 0;

        /// <summary>
        /// Returns whether a row matched; with no match the properties are left untouched. ID
        /// starts as null, which IsNullOrWhiteSpace rejects just like a blank string.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQry = new Stored_Procedure("sp_clsTurno_Carregar_ID");
            objQry.Adicionar_Parametro("@ID", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //OK...ACHOU!!!!
                _Carregar_Campos(objQry.Retorno_DataSet);
            }
            bool _bRetorno = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQry.Retorno_DataSet.Dispose();
            objQry = null;
            return _bRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            
            ID = dsQry.Tables[0].Rows[0]["turn_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["turn_desc"].ToString();
            // Convert.ToDateTime and Convert.ToInt32 throw InvalidCastException on a NULL column,
            // so the time, day and availability columns must all be present.
            Hora_Inicial = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["turn_inicio"]);
            Hora_Final = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["turn_fim"]);
            Dia_Final = Convert.ToInt32(dsQry.Tables[0].Rows[0]["turn_dia_final"]);
            Disponibilidade = Convert.ToInt32(dsQry.Tables[0].Rows[0]["turn_disponibilidade"]);
        }

        public void Salvar()
        {
            Stored_Procedure objQry;
            if (string.IsNullOrWhiteSpace(ID))
            {
                //INSERÇÃO
                objQry = new Stored_Procedure("sp_clsTurno_Salvar_Inserir");
                // The new key comes back through @chave, declared as Char with 3 as its extra
                // argument, and is read as text after execution.
                objQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 3);
            }
            else
            {
                //ATUALIZAÇÃO
                objQry = new Stored_Procedure("sp_clsTurno_Salvar_Atualizar");
                objQry.Adicionar_Parametro("@turn_pkey", SqlDbType.Char, ID);
            }
            objQry.Adicionar_Parametro("@turn_desc", SqlDbType.VarChar, Nome);
            objQry.Adicionar_Parametro("@turn_inicio", SqlDbType.DateTime, Hora_Inicial);
            objQry.Adicionar_Parametro("@turn_fim", SqlDbType.DateTime, Hora_Final);
            // Dia_Final is an int sent as TinyInt, so only values from 0 to 255 fit the parameter.
            objQry.Adicionar_Parametro("@turn_dia_final", SqlDbType.TinyInt, Dia_Final);
            objQry.Adicionar_Parametro("@turn_disponibilidade", SqlDbType.Int, Disponibilidade);
            try
            {
                myConexao.Executar_Stored_Procedure(objQry);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is still blank only on the insert path, so only then are the returned key stored
            // and the object marked loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
    }
}
