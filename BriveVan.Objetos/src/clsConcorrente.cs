/*
 * Keeps a competitor record (ID, code and name) and persists it through stored procedures on the
 * inherited connection. An empty ID means the record has not been stored yet: Salvar then inserts
 * it and takes the new key, and otherwise it updates. The delete, usage-check and transfer methods
 * require an ID first. The two load methods fill all three fields from the first returned row, and
 * their result tells whether a row was found. Instance methods pass connection errors through
 * Erros.Traduzir_Erro; the static Carregar_Todos works on a connection the caller supplies.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsConcorrente : ClasseBase
    {
        private string myID = string.Empty;
        public string ID { get => myID; set => myID = value; }
        private string myCodigo = string.Empty;
        public string Codigo
        {
            get => myCodigo;
            set => myCodigo = value;
        }
        private string myNome = string.Empty;
        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }

        public clsConcorrente(clsSessao objSessao) : base(objSessao) { }

        public clsConcorrente(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsConcorrente(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {      
            Stored_Procedure objStored;
            // An empty or whitespace ID selects the insert procedure, and that is the only path
            // that sends the code. The update path sends only ID and name, so saving an existing
            // record does not change its code.
            if (String.IsNullOrWhiteSpace(myID))
            {
                objStored = new Stored_Procedure("sp_clsConcorrente_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objStored.Adicionar_Parametro("@cconc_codigo", SqlDbType.VarChar, myCodigo, false);
            }
            else
            {
                objStored = new Stored_Procedure("sp_clsConcorrente_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@cconc_id", SqlDbType.Int, myID, false);
            }
            objStored.Adicionar_Parametro("@cconc_nome", SqlDbType.VarChar, myNome, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }            
            // ID is checked again after execution and is still empty only on the insert path, so
            // the returned @chave becomes the ID. An update leaves myCarregado unchanged.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }    
        }

        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored;           
            objStored = new Stored_Procedure("sp_clsConcorrente_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }            
            // Only the first table is inspected. With zero rows the fields keep their current
            // values and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objStored.Retorno_DataSet);
            }
            bool resultado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result is computed before disposing, so the DataSet is released and nothing from
            // it is kept except the copied fields.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return resultado;
        }

        /// <summary>
        /// Works like Carregar but looks the record up by Codigo. A match also overwrites ID; for
        /// example, code "007" stored under id 12 sets ID to "12".
        /// </summary>
        public bool Carregar_Por_Codigo()
        {
            if (String.IsNullOrWhiteSpace(myCodigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
            }
            Stored_Procedure objStored;          
            objStored = new Stored_Procedure("sp_clsConcorrente_Carregar_Codigo");
            objStored.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar(objStored.Retorno_DataSet);
            }
            bool resultado = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return resultado;
        }

        void _Carregar(DataSet dsQry)
        {
            // Callers reach this only after confirming at least one row, and only row 0 is read. A
            // DBNull column becomes an empty string through ToString.
            myCarregado = true;
			myID = dsQry.Tables[0].Rows[0]["cconc_id"].ToString();
			myCodigo = dsQry.Tables[0].Rows[0]["cconc_codigo"].ToString();
			myNome = dsQry.Tables[0].Rows[0]["cconc_nome"].ToString();
        }

        public string Pegar_Proximo_Codigo()
        {
            // Fetching the next code is handed to the connection, using table CRM_Concorrentes and
            // column cconc_codigo; this object does not compute or assign the value.
            return myConexao.Pegar_Proximo_Codigo("CRM_Concorrentes", "cconc_codigo", 3);
        }

        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored;
            objStored = new Stored_Procedure("sp_clsConcorrente_Excluir");
            objStored.Adicionar_Parametro("@cconc_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Possui_Registro_Em_Uso()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored;
            objStored = new Stored_Procedure("sp_clsConcorrente_Possui_Registro_Em_Uso");
            objStored.Adicionar_Parametro("@cconc_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            bool resultado = false;
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The Total column of the first row is converted to decimal, and any positive
                // total means the record is in use. If no row comes back, the method returns
                // false.
                resultado = Convert.ToDecimal(objStored.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
            }
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return resultado;
        }

        /// <summary>
        /// Static and tied to no instance, so the caller supplies the connection and owns the
        /// returned DataSet. Exceptions are not passed through Erros.Traduzir_Erro here.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsConcorrente_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);
            return objStored.Retorno_DataSet;
        }

        public void Transferir_Registros_Para(clsConcorrente objConcorrente_Destino)
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // A destination with the same ID is rejected as an invalid parameter before any
            // database call. The match is plain string equality of the two IDs.
            if (myID == objConcorrente_Destino.ID)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("objConcorrente_Destino"));
            }
            // Only the origin and destination IDs are sent; which records move is decided by the
            // stored procedure.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsConcorrente_Transferir_Registros_Para");
            objStored.Adicionar_Parametro("@origem_cconc_id", SqlDbType.Int, myID, false);
            objStored.Adicionar_Parametro("@destino_cconc_id", SqlDbType.Int, objConcorrente_Destino.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
