/*
 * Stores a kind of service event, made of a name plus two flags for whether hours and travel are
 * calculated. It persists through stored procedures with the same insert-or-update pattern as the
 * other records. Salvar, Carregar and _Carregar_Campos work on one row by ID, while Carregar_Todos
 * returns the whole list as a table for callers to bind or scan.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Servico_Evento : ClasseBase
    {
       #region Propriedades
       private string myID = string.Empty;
        public string ID { get => myID; set => myID = value;}
        /// <summary>
        /// Nome and the two flags have no initialiser, so a new object starts with null and false.
        /// </summary>
        private string myNome;
        public string Nome { get => myNome;  set => myNome = value; }
        private bool myCalcular_Horas;
        public bool Calcular_Horas { get => myCalcular_Horas; set => myCalcular_Horas = value; }
        private bool myCalcular_Deslocamento;
        public bool Calcular_Deslocamento { get => myCalcular_Deslocamento; set => myCalcular_Deslocamento = value; }
        #endregion
        #region Métodos
        public clsTipo_Servico_Evento() : base(null) { }
        public clsTipo_Servico_Evento(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Servico_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Servico_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsTipo_Evento_Servico_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsTipo_Evento_Servico_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@tpevs_id", SqlDbType.Int, myID, false);
            }
            objSP.Adicionar_Parametro("@tpevs_nome", SqlDbType.VarChar, myNome);
            objSP.Adicionar_Parametro("@tpevs_calcular_horas", SqlDbType.Bit, myCalcular_Horas);
            objSP.Adicionar_Parametro("@tpevs_calcular_deslocamento", SqlDbType.Bit, myCalcular_Deslocamento);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception err)
            {
                // On failure the error is translated and rethrown, and ID keeps its old value.
                throw Erros.Traduzir_Erro(err);
            }
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Reached only after an insert. Storing the key makes the next Salvar update this
                // row instead of adding another.
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws for a blank ID. Returns true only when the procedure returns a row, and leaves
        /// the fields untouched otherwise.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTipo_Evento_Servico_Carregar_ID");
            objSP.Adicionar_Parametro("@tpevs_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// The flag columns are cast straight to bool, so they must hold non-NULL bit values. The
        /// name goes through ToString, which reads NULL as an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["tpevs_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tpevs_nome"].ToString();
            myCalcular_Horas = (bool)dsQry.Tables[0].Rows[0]["tpevs_calcular_horas"];
            myCalcular_Deslocamento = (bool)dsQry.Tables[0].Rows[0]["tpevs_calcular_deslocamento"];
        }

        /// <summary>
        /// Returns the first table of the list procedure's result and closes the connection
        /// afterwards. The DataTable keeps its rows in memory, so the caller can use it with the
        /// connection closed.
        /// </summary>
        public DataTable Carregar_Todos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTipo_Evento_Servico_Carregar_Todos");
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            myConexao.Fechar();
            return objSP.Retorno_DataSet.Tables[0];
        }
        #endregion
    }
}
