/*
 * Represents one logon session (workstation name, module, build, logon start and end, and user
 * key), which is inserted and loaded through stored procedures on the connection inherited from
 * ClasseBase. Inserir records the start time from the server clock. If no ID was set beforehand,
 * it takes the ID from the procedure's return value. Carregar needs an ID and copies the first
 * matching row through _Carregar_Campos. That method stores the user key and drops the cached
 * user, so Usuario reloads by that key when next read.
 */
using System;
using System.Data;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Objetos.Repositorio
{
    public class clsSessao : ClasseBase
    {
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        private string myNome_Estacao = string.Empty;
        public string Nome_Estacao
        {
            get
            {
                return this.myNome_Estacao;
            }
            set
            {
                this.myNome_Estacao = value;
            }
        }

        private string myModulo = string.Empty;
        public string Modulo
        {
            get
            {
                return this.myModulo;
            }
            set
            {
                this.myModulo = value;
            }
        }
              

        private string myBuild = string.Empty;
        public string Build
        {
            get
            {
                // Blank values read back as the "<DESCONHECIDO>" placeholder, but Inserir sends
                // the raw field, so a blank build is stored blank.
                if (string.IsNullOrWhiteSpace(this.myBuild))
                    return "<DESCONHECIDO>";
                else
                    return this.myBuild;
            }
            set
            {
                this.myBuild = value;
            }
        }
        private string mySessa_cuse_fkey = string.Empty;
        /// <summary>
        /// Before a load, mySessa_cuse_fkey is empty and this returns the user given to the
        /// constructor. After _Carregar_Campos it reloads the user by the stored key, using the
        /// same open-or-own-connection pattern as the session properties in clsRepositorio_Local.
        /// If the key is empty after a load, it returns null.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if (this.myUsuario_Sessao == null && this.mySessa_cuse_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myUsuario_Sessao = new clsUsuario(this.myConexao);
                        this.myUsuario_Sessao.ID = this.mySessa_cuse_fkey;
                        this.myUsuario_Sessao.Carregar();
                    }
                    else
                    {
                        this.myUsuario_Sessao = new clsUsuario(this.myConexao.String_Conexao);
                        this.myUsuario_Sessao.ID = this.mySessa_cuse_fkey;
                        this.myUsuario_Sessao.Carregar();

                        this.myUsuario_Sessao.Conexao.Fechar();
                    }
                }
                return this.myUsuario_Sessao;
            }
        }
        private clsUsuario myUsuario_Sessao = null;
        private DateTime myLogon_Inicio = DateTime.MinValue;
        public DateTime Logon_Inicio
        {
            get
            {
                return this.myLogon_Inicio;
            }
            set
            {
                this.myLogon_Inicio = value;
            }
        }
        private DateTime myLogon_Fim = DateTime.MinValue;
        public DateTime Logon_Fim
        {
            get
            {
                return this.myLogon_Fim;
            }
            set
            {
                this.myLogon_Fim = value;
            }
        }

        /// <summary>
        /// Passes null as the base session. The given user serves both as the owner (myUsuario) and
        /// as the initial answer for Usuario.
        /// </summary>
        public clsSessao(clsUsuario objUsuario) : base(null)
        {
            this.myUsuario = objUsuario;
            this.myUsuario_Sessao = objUsuario;
        }
        public clsSessao(clsUsuario objUsuario, string sString_Conexao) : base(null, sString_Conexao)
        {
            this.myUsuario = objUsuario;
            this.myUsuario_Sessao = objUsuario;
        }
        public clsSessao(clsUsuario objUsuario, CALTARIX.ConexaoSqlClient objConexao) : base(null, objConexao)
        {
            this.myUsuario = objUsuario;
            this.myUsuario_Sessao = objUsuario;
        }

        private void Salvar()
        {

        }
        /// <summary>
        /// Logon start comes from Pegar_Data_Servidor, not the local clock, and is not copied into
        /// Logon_Inicio. The text ID is sent in an Int parameter, so it is converted when the
        /// command runs.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("_sp_clsSessao_Salvar_Inserir");
            objStored_Procedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, this.ID);
            objStored_Procedure.Adicionar_Parametro("@sessa_cuse_fkey", System.Data.SqlDbType.Char, this.myUsuario.ID);
            DateTime dDataServidor = this.myConexao.Pegar_Data_Servidor();
            objStored_Procedure.Adicionar_Parametro("@sessa_logon_inicio", System.Data.SqlDbType.DateTime, dDataServidor);
            
            objStored_Procedure.Adicionar_Parametro("@sessa_estacao_nome", System.Data.SqlDbType.VarChar, this.myNome_Estacao);
            objStored_Procedure.Adicionar_Parametro("@sessa_modulo", System.Data.SqlDbType.VarChar, this.myModulo);
            objStored_Procedure.Adicionar_Parametro("@sessa_build", System.Data.SqlDbType.VarChar, this.myBuild);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
            // Only a session inserted without an ID takes the procedure's return value as its ID
            // and is marked loaded. One inserted with a preset ID keeps its loaded flag unchanged.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                this.myID = objStored_Procedure.Retorno_Valor.ToString();
                this.myCarregado = true;
            } 
        }
        /// <summary>
        /// Returns true and fills the fields when a row matches. Returns false, leaving the fields
        /// unchanged, otherwise. Blank IDs are rejected before the query, and the DataSet is
        /// disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("_sp_clsSessao_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, this.myID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bCarregado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bCarregado;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.myID = dsQry.Tables[0].Rows[0]["sessa_id"].ToString();
            this.myNome_Estacao = dsQry.Tables[0].Rows[0]["sessa_estacao_nome"].ToString();
            this.myModulo = dsQry.Tables[0].Rows[0]["sessa_modulo"].ToString();
            this.myBuild = dsQry.Tables[0].Rows[0]["sessa_build"].ToString();
            this.mySessa_cuse_fkey = dsQry.Tables[0].Rows[0]["sessa_cuse_fkey"].ToString();

            this.myLogon_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_inicio"]);
            // A null end time becomes an empty string here, so an open session reads back with
            // DateTime.MinValue, the same as the field's default.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sessa_logon_fim"].ToString()))
                this.myLogon_Fim = DateTime.MinValue;
            else
                this.myLogon_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_fim"]);

            // Drops the user kept from the constructor so that Usuario reloads from the newly read
            // key instead of returning a user that may differ.
            this.myUsuario_Sessao = null;
        }
    }
}
