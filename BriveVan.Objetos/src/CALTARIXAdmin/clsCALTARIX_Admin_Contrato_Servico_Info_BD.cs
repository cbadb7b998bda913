/*
 * Stores per-contract database metadata: server and database names, SQL version, size, unallocated
 * space and last backup date. Carregar fills the fields from one row found by ID. Inserir checks
 * the required fields, writes a new row and takes the generated key from the procedure's return
 * value. The owning contract is held only as its ID and is loaded lazily through the
 * clsCALTARIX_Admin_Contrato_Servico property, using the shared connection when it is open.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Servico_Info_BD : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Sizes are held as decimal megabytes and are sent to the database unchanged by Inserir.
        /// </summary>
        private decimal myTamanho_Em_MB;
        private decimal myTamanho_Nao_Alocado_Em_MB;
        private clsCALTARIX_Admin_Contrato_Servico myCALTARIX_Admin_Contrato_Servico;
        /// <summary>
        /// Lazily loads the owning contract by its stored ID. If the shared connection is closed,
        /// it loads over a temporary connection and closes that connection afterwards.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Servico CALTARIX_Admin_Contrato_Servico
        {
            get
            {
                if (myCALTARIX_Admin_Contrato_Servico == null && myCifdb_conts_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Admin_Contrato_Servico = new clsCALTARIX_Admin_Contrato_Servico(mySessao, myConexao);
                        myCALTARIX_Admin_Contrato_Servico.ID = myCifdb_conts_id;
                        myCALTARIX_Admin_Contrato_Servico.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Admin_Contrato_Servico = new clsCALTARIX_Admin_Contrato_Servico(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Admin_Contrato_Servico.ID = myCifdb_conts_id;
                        myCALTARIX_Admin_Contrato_Servico.Carregar();
                        myCALTARIX_Admin_Contrato_Servico.Conexao.Fechar();
                    }
                }
                return myCALTARIX_Admin_Contrato_Servico;
            }
            set
            {
                myCALTARIX_Admin_Contrato_Servico = value;
                // A null contract sets the key to an empty string, not null. Inserir then rejects
                // it, and the getter skips loading.
                myCifdb_conts_id = myCALTARIX_Admin_Contrato_Servico?.ID ?? string.Empty;
            }
        }


        /// <summary>
        /// Filled by Carregar or, after a successful Inserir, by the key the procedure returns.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private DateTime myData_Registro = DateTime.MinValue;
        public DateTime Data_Registro
        {
            get { return myData_Registro; }
            set { myData_Registro = value; }
        }

        private string myNome_Servidor = string.Empty;
        public string Nome_Servidor
        {
            get { return myNome_Servidor; }
            set { myNome_Servidor = value; }
        }

        private string myNome_Banco_Dados = string.Empty;
        public string Nome_Banco_Dados
        {
            get { return myNome_Banco_Dados; }
            set { myNome_Banco_Dados = value; }
        }

        private string myVersao_SQL = string.Empty;
        public string Versao_SQL
        {
            get { return myVersao_SQL; }
            set { myVersao_SQL = value; }
        }

        public decimal Tamanho_Em_MB
        {
            get { return myTamanho_Em_MB; }
            set { myTamanho_Em_MB = value; }
        }

        public decimal Tamanho_Nao_Alocado_Em_MB
        {
            get { return myTamanho_Nao_Alocado_Em_MB; }
            set { myTamanho_Nao_Alocado_Em_MB = value; }
        }

        private DateTime myData_Ultimo_Backup = DateTime.MinValue;
        public DateTime Data_Ultimo_Backup
        {
            get { return myData_Ultimo_Backup; }
            set { myData_Ultimo_Backup = value; }
        }

        /// <summary>
        /// Contract foreign key. It is required by Inserir and is reset only through the contract
        /// setter or a load.
        /// </summary>
        private string myCifdb_conts_id = string.Empty;
        #endregion Propriedades

        #region Construtores
        public clsCALTARIX_Admin_Contrato_Servico_Info_BD(clsSessao objSessao) : base(objSessao) { }
        public clsCALTARIX_Admin_Contrato_Servico_Info_BD(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCALTARIX_Admin_Contrato_Servico_Info_BD(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Requires ID. Returns true when a row is found and copies it into the fields. Otherwise
        /// it returns false and leaves the fields untouched.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Info_BD_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try { myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception e) { throw Erros.Traduzir_Erro(e); }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Converts the raw cell objects directly, so a NULL date or size column throws
        /// InvalidCastException instead of yielding a default.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cifdb_id"].ToString();
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cifdb_data_registro"]);
            myNome_Servidor = dsQry.Tables[0].Rows[0]["cifdb_servername"].ToString();
            myNome_Banco_Dados = dsQry.Tables[0].Rows[0]["cifdb_db_name"].ToString();
            myVersao_SQL = dsQry.Tables[0].Rows[0]["cifdb_sql_version"].ToString();
            myTamanho_Em_MB = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cifdb_size_mb"]);
            myTamanho_Nao_Alocado_Em_MB = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cifdb_unallocated_space_mb"]);
            myData_Ultimo_Backup = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cifdb_last_backup"]);
            myCifdb_conts_id = dsQry.Tables[0].Rows[0]["cifdb_conts_id"].ToString();
            // Clears the cached contract so the next read reloads it from the new foreign key.
            myCALTARIX_Admin_Contrato_Servico = null;
        }

        /// <summary>
        /// The contract ID, server name and database name must be non-blank. The version, sizes and
        /// backup date are sent as they stand, including their 0 or MinValue defaults.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myCifdb_conts_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CALTARIX_Admin_Contrato_Servico"));
            if (string.IsNullOrWhiteSpace(myNome_Servidor))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Servidor"));
            if (string.IsNullOrWhiteSpace(myNome_Banco_Dados))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Banco_Dados"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Info_BD_Inserir");
            // Declares the procedure's return value, which carries the new row's key after
            // execution.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@cifdb_conts_id", SqlDbType.Int, myCifdb_conts_id, false);
            objSP.Adicionar_Parametro("@cifdb_servername", SqlDbType.VarChar, myNome_Servidor, false);
            objSP.Adicionar_Parametro("@cifdb_db_name", SqlDbType.VarChar, myNome_Banco_Dados, false);
            objSP.Adicionar_Parametro("@cifdb_sql_version", SqlDbType.VarChar, myVersao_SQL, false);
            objSP.Adicionar_Parametro("@cifdb_size_mb", SqlDbType.Decimal, myTamanho_Em_MB, false);
            objSP.Adicionar_Parametro("@cifdb_unallocated_space_mb", SqlDbType.Decimal, myTamanho_Nao_Alocado_Em_MB, false);
            objSP.Adicionar_Parametro("@cifdb_last_backup", SqlDbType.DateTime, myData_Ultimo_Backup, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // ID and the loaded flag change only when the call succeeds. A failure leaves them
                // as they were and rethrows the translated error.
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion Métodos
    }
}
