/*
 * Holds one snapshot of a database's server name, database name, SQL version, size, unallocated
 * space and last backup date, linked to a contract service record by its ID. Carregar runs a load
 * procedure for the ID, and when a row comes back _Carregar_Campos copies it into the fields.
 * Inserir checks the required values, runs an insert procedure and takes the new key from its
 * return value. The contract service link is kept in two fields that stay in step: a text ID and a
 * cached object, which the property loads on first read and which the setter and _Carregar_Campos
 * replace or clear.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Contrato_Servico_Info_BD: ClasseBase
    {
        /// <summary>
        /// Kept as text but sent as an Int parameter by Carregar; Inserir overwrites it with the
        /// key returned by the procedure.
        /// </summary>
        private string myID = string.Empty;
        private DateTime myData_Registro = DateTime.MinValue; 
        private string myNome_Servidor = string.Empty;
        private string myNome_Banco_Dados = string.Empty;
        private string myVersao_SQL = string.Empty;
        private double myTamanho_Em_MB = 0;
        private double myTamanho_Nao_Alocado_Em_MB = 0;
        private DateTime myData_Ultimo_Backup = DateTime.MinValue;

        /// <summary>
        /// Text form of the linked contract service ID. Inserir refuses to run while it is blank,
        /// and the property getter loads the link only when it is non-empty.
        /// </summary>
        private string myCifdb_conts_id = string.Empty; 
        /// <summary>
        /// Cache for the linked object. It is null until the property is read or assigned, and it
        /// is reset to null whenever a load brings in a new ID.
        /// </summary>
        private Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Servico myCALTARIX_Admin_Contrato_Servico = null;


        public clsCALTARIX_Admin_Contrato_Servico CALTARIX_Admin_Contrato_Servico
        {
            get
            {
                // A cached object or an empty ID skips the load, so with no ID the getter returns
                // null.
                if (this.myCALTARIX_Admin_Contrato_Servico == null && this.myCifdb_conts_id != string.Empty)
                {
                    // With the shared connection open, the linked object reuses it and leaves it
                    // open. Otherwise it gets its own connection from the connection string and
                    // closes it right after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCALTARIX_Admin_Contrato_Servico = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Servico(this.mySessao, this.myConexao);
                        this.myCALTARIX_Admin_Contrato_Servico.ID = this.myCifdb_conts_id;
                        this.myCALTARIX_Admin_Contrato_Servico.Carregar();
                    }
                    else
                    {
                        this.myCALTARIX_Admin_Contrato_Servico = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Contrato_Servico(this.mySessao, this.myConexao.String_Conexao);
                        this.myCALTARIX_Admin_Contrato_Servico.ID = this.myCifdb_conts_id;
                        this.myCALTARIX_Admin_Contrato_Servico.Carregar();
                        this.myCALTARIX_Admin_Contrato_Servico.Conexao.Fechar();
                    }
                }

                return this.myCALTARIX_Admin_Contrato_Servico;
            }
            set
            {                
                this.myCALTARIX_Admin_Contrato_Servico = value;
                // Assigning null clears the ID to empty, which makes the getter return null and
                // Inserir reject the record.
                this.myCifdb_conts_id = this.myCALTARIX_Admin_Contrato_Servico?.ID ?? string.Empty;
            }
        }
        /// <summary>
        /// Hides the base ID with new, so Carregar and Inserir work only with myID; code holding
        /// this object as ClasseBase sees the base member instead.
        /// </summary>
        public new string ID { get => myID;  set => myID = value; }
        public DateTime Data_Registro { get => myData_Registro; set => myData_Registro = value; }
        public string Nome_Servidor { get => myNome_Servidor; set => myNome_Servidor = value; }
        public string Nome_Banco_Dados { get => myNome_Banco_Dados; set => myNome_Banco_Dados = value; }
        public string Versao_SQL { get => myVersao_SQL; set => myVersao_SQL = value; }
        public double Tamanho_Em_MB { get => myTamanho_Em_MB; set => myTamanho_Em_MB = value; }
        public double Tamanho_Nao_Alocado_Em_MB { get => myTamanho_Nao_Alocado_Em_MB; set => myTamanho_Nao_Alocado_Em_MB = value; }
        public DateTime Data_Ultimo_Backup { get => myData_Ultimo_Backup; set => myData_Ultimo_Backup = value; }

        public clsCALTARIX_Admin_Contrato_Servico_Info_BD(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCALTARIX_Admin_Contrato_Servico_Info_BD(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Of the three constructors, only this one shares an existing ConexaoSqlClient; the others
        /// give ClasseBase just the session or a connection string.
        /// </summary>
        public clsCALTARIX_Admin_Contrato_Servico_Info_BD(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Returns true when the procedure finds a row and false when it finds none, leaving every
        /// field untouched in that case. A blank ID or a database error ends in the exception from
        /// Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            // Verifica se o ID foi preenchido
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Info_BD_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed before returning, so callers get only the flag and the
            // copied fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }


        /// <summary>
        /// Needs at least one row in the first table and reads only row zero. The date and size
        /// columns go through Convert, which throws on DBNull, so they must come back non-null.
        /// </summary>
        private void _Carregar_Campos( DataSet dsQry)
        {
            myCarregado = true;
            
            myID = dsQry.Tables[0].Rows[0]["cifdb_id"].ToString();
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cifdb_data_registro"]);
            myNome_Servidor = dsQry.Tables[0].Rows[0]["cifdb_servername"].ToString();
            myNome_Banco_Dados = dsQry.Tables[0].Rows[0]["cifdb_db_name"].ToString();
            myVersao_SQL = dsQry.Tables[0].Rows[0]["cifdb_sql_version"].ToString();
            myTamanho_Em_MB = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cifdb_size_mb"]);
            myTamanho_Nao_Alocado_Em_MB = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cifdb_unallocated_space_mb"]);
            myData_Ultimo_Backup = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["cifdb_last_backup"]);

            myCifdb_conts_id = dsQry.Tables[0].Rows[0]["cifdb_conts_id"].ToString(); 
            // Dropping the cached object makes the next read of the property load the contract
            // service for the ID just read.
            myCALTARIX_Admin_Contrato_Servico = null;
            
        }


        private void Salvar()
        {
        }

        /// <summary>
        /// Only the contract service ID, server name and database name are required. The version,
        /// sizes and backup date are sent as they stand, for example empty, 0 or DateTime.MinValue
        /// when never set.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myCifdb_conts_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CALTARIX_Admin_Contrato_Servico"));
            }

            if (string.IsNullOrWhiteSpace(myNome_Servidor))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Servidor"));
            }

            if (string.IsNullOrWhiteSpace(myNome_Banco_Dados))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome_Banco_Dados"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Contrato_Servico_Info_BD_Inserir");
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
                this.myConexao.Executar_Stored_Procedure(objSP);
                // The @chave return value becomes the new ID and the object counts as loaded. On
                // failure myID keeps its old value and the translated error is thrown.
                myID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
    }
}
