/*
 * Maps one local repository record to an object, reading and writing it only through stored
 * procedures on the connection inherited from ClasseBase. Carregar and Carregar_Por_Unidade run a
 * lookup procedure and, when it returns a row, hand the DataSet to _Carregar_Campos, which copies
 * the first row into the properties and sets myCarregado. The creating and changing sessions are
 * kept as IDs and turned into loaded clsSessao objects only on first read. Inserir generates a
 * fresh GUID for ID, so the access methods, which parse ID as a GUID, only work after an insert or
 * a successful load.
 */
using System;
using System.Data;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Objetos.Repositorio
{
    public class clsRepositorio_Local : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Builds a drive-style label from Unidade: 3 gives "#3:\". The "N0" format uses the
        /// current culture's digit grouping, so 1234 gives "#1,234:\" under comma grouping.
        /// </summary>
        public string Unidade_Completa
        {
            get
            {
                return "#" + this.Unidade.ToString("N0") + ":\\";
            }
        }

        public string Label { get; set; } = string.Empty;
        public int Unidade { get; set; } = 0;
        public string Descricao { get; set; } = string.Empty;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        private string Sessao_Criacao_ID { get; set; } = string.Empty;
        /// <summary>
        /// Lazily loads the creating session the first time it is read, and only if
        /// Sessao_Criacao_ID is non-empty. A whitespace-only ID passes this check but makes
        /// clsSessao.Carregar throw. If no row matches, the returned session has only its ID set.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (this.mySessao_Criacao == null && this.Sessao_Criacao_ID != string.Empty)
                {
                    // With an open connection, the session shares it and leaves it open. Otherwise
                    // it gets its own connection built from the connection string, and that
                    // connection is closed once loading ends.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Criacao.ID = this.Sessao_Criacao_ID;
                        this.mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Criacao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Criacao.ID = this.Sessao_Criacao_ID;
                        this.mySessao_Criacao.Carregar();

                        this.mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return this.mySessao_Criacao;
            }
            set
            {
                this.mySessao_Criacao = value;
                // Keeps the ID in step with the object; assigning null makes the ID empty, so the
                // getter leaves the property null afterwards.
                this.Sessao_Criacao_ID = this.mySessao_Criacao?.ID ?? string.Empty;
            }
        }
        private clsSessao mySessao_Criacao = null;
        private string Sessao_Alteracao_ID { get; set; } = string.Empty;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (this.mySessao_Alteracao == null && this.Sessao_Alteracao_ID != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao);
                        this.mySessao_Alteracao.ID = this.Sessao_Alteracao_ID;
                        this.mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        this.mySessao_Alteracao = new clsSessao(this.myUsuario, this.myConexao.String_Conexao);
                        this.mySessao_Alteracao.ID = this.Sessao_Alteracao_ID;
                        this.mySessao_Alteracao.Carregar();

                        this.mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return this.mySessao_Alteracao;
            }
            set
            {
                this.mySessao_Alteracao = value;
                this.Sessao_Alteracao_ID = this.mySessao_Alteracao?.ID ?? string.Empty;
            }
        }
        private clsSessao mySessao_Alteracao = null;

        /// <summary>
        /// Each constructor passes its session and optional connection string or connection on to
        /// ClasseBase unchanged.
        /// </summary>
        public clsRepositorio_Local(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public clsRepositorio_Local(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRepositorio_Local(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        {

        }
        /// <summary>
        /// Every call replaces ID with a new GUID, even on an already loaded object, so calling it
        /// twice sends two inserts with different IDs. ID changes before the procedure runs and
        /// stays changed if it fails.
        /// </summary>
        public void Inserir()
        {
            this.ID = Guid.NewGuid().ToString();

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Inserir");
            objStored_Procedure.Adicionar_Parametro("@rpool_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));
            objStored_Procedure.Adicionar_Parametro("@rpool_index_unidade", System.Data.SqlDbType.Int, this.Unidade);
            objStored_Procedure.Adicionar_Parametro("@rpool_label", System.Data.SqlDbType.VarChar, this.Label);
            objStored_Procedure.Adicionar_Parametro("@rpool_descricao", System.Data.SqlDbType.VarChar, this.Descricao);
            // The creating session is the one held by this object (mySessao), not Sessao_Criacao.
            // Creation and change dates are not set locally after the insert.
            objStored_Procedure.Adicionar_Parametro("@rpool_criacao_sessa_id", System.Data.SqlDbType.Int, this.mySessao.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored_Procedure);
                this.myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }
        }
        public void Excluir()
        {

        }
        /// <summary>
        /// Returns true when a row with this ID exists and its fields were copied in. On false, the
        /// properties keep their current values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // Empty or whitespace ID is rejected here. Text that is not a GUID fails in
                // Guid.Parse below, which runs outside the try block, so that error is not passed
                // through Traduzir_Erro.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Carregar_ID");
            objStored_Procedure.Adicionar_Parametro("@ID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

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
            // The DataSet is disposed here once its row has been copied, so nothing may hold on to
            // it after this method.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bCarregado;
        }
        /// <summary>
        /// Reads only row 0, so any extra rows are ignored. A database null in a date column turns
        /// into an empty string, which Convert.ToDateTime rejects.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["rpool_id"].ToString();
            this.Label = dsQry.Tables[0].Rows[0]["rpool_label"].ToString();
            this.Unidade = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rpool_index_unidade"]);
            this.Descricao = dsQry.Tables[0].Rows[0]["rpool_descricao"].ToString();
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rpool_data_criacao"].ToString());
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rpool_data_alteracao"].ToString());
            
            // The setter must run before the ID is assigned. Setting null clears both the cached
            // object and its ID, so reversing the two lines would erase the ID just read. With the
            // cache cleared, the next read of the property loads the new session.
            this.Sessao_Criacao = null;
            this.Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["rpool_criacao_sessa_id"].ToString();
            this.Sessao_Alteracao = null;
            this.Sessao_Alteracao_ID = dsQry.Tables[0].Rows[0]["rpool_alteracao_sessa_id"].ToString();
        }

        /// <summary>
        /// Same flow as Carregar, but the lookup is by Unidade. Only negative values are rejected,
        /// so 0 is accepted. If several rows share the unit, the first row is used.
        /// </summary>
        public bool Carregar_Por_Unidade()
        {
            if (this.Unidade < 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Unidade"));
            }

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Carregar_Por_Unidade");
            objStored_Procedure.Adicionar_Parametro("@rpool_index_unidade", System.Data.SqlDbType.Int, this.Unidade);
            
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
        
        /// <summary>
        /// Static, so it runs on the caller's connection and not on an instance's. The returned
        /// DataSet is not disposed here, so the caller owns it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            return objStored_Procedure.Retorno_DataSet;
        }
        
        /// <summary>
        /// Sends the ID text both as the passphrase and, parsed, as the GUID key, so ID must be a
        /// valid GUID. The user key goes as Char while a group key goes as a GUID. None of the four
        /// access methods catch errors, so failures surface without Traduzir_Erro.
        /// </summary>
        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Conceder_Acesso_Usuario");
            objStored_Procedure.Adicionar_Parametro("@passphrase", System.Data.SqlDbType.VarChar, this.ID.ToString());
            objStored_Procedure.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, objUsuario.ID);
            objStored_Procedure.Adicionar_Parametro("@rpool_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

            this.myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Conceder_Acesso_Grupo");
            objStored_Procedure.Adicionar_Parametro("@passphrase", System.Data.SqlDbType.VarChar, this.ID.ToString());
            objStored_Procedure.Adicionar_Parametro("@cgrp_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            objStored_Procedure.Adicionar_Parametro("@rpool_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

            this.myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
        /// <summary>
        /// Mirrors Conceder_Acesso for a user, calling the matching removal procedure with the same
        /// three parameters.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Excluir_Acesso_Usuario");
            objStored_Procedure.Adicionar_Parametro("@passphrase", System.Data.SqlDbType.VarChar, this.ID.ToString());
            objStored_Procedure.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, objUsuario.ID);
            objStored_Procedure.Adicionar_Parametro("@rpool_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

            this.myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
        /// <summary>
        /// Mirrors Conceder_Acesso for a group, and likewise parses the group ID as a GUID.
        /// </summary>
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsRepositorio_Local_Excluir_Acesso_Grupo");
            objStored_Procedure.Adicionar_Parametro("@passphrase", System.Data.SqlDbType.VarChar, this.ID.ToString());
            objStored_Procedure.Adicionar_Parametro("@cgrp_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID));
            objStored_Procedure.Adicionar_Parametro("@rpool_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(this.ID));

            this.myConexao.Executar_Stored_Procedure(objStored_Procedure);
        }
    }
}
