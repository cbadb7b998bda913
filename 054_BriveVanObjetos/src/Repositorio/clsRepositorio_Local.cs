/*
 * Represents a physical location of a repository, identified by a GUID and a numeric unit index,
 * and stores it through stored procedures on the ClasseBase connection. A record can be inserted,
 * loaded by GUID or by unit, and listed with all other locations as a DataSet. Access to a
 * location is granted and revoked per user or per group. Both loaders end in _Carregar_Campos,
 * which keeps only the keys of the creating and the altering session. Those sessions are loaded
 * lazily by their properties, the first time each one is read.
 */
using System;
using System.Data.SqlClient;
using CALTARIX.Exceptions;
using System.Data;
using BriveVan.Objetos.Dash;

namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Localizações reais dos repositórios lógicos
    /// </summary>
    public class clsRepositorio_Local : ClasseBase
    {
		public string ID { get; set; } = string.Empty;

		public string Label { get; set; } = string.Empty;

		public int Unidade { get; set; } = 0;
        /// <summary>
        /// Builds the unit's display form from the index. For example, Unidade 3 gives "#3:\".
        /// Format "N0" uses the current culture's group separator, so under en-US Unidade 1234
        /// gives "#1,234:\".
        /// </summary>
        public string Unidade_Completa
        {
            get
            {
                return "#" + Unidade.ToString("N0") + ":\\";
            }
        }

		public string Descricao { get; set; } = string.Empty;

		public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

		public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

		private string Sessao_Criacao_ID { get; set; } = string.Empty;
		private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao { 
            get
            {
                // Works like Sessao_Alteracao below: the cached session is reused, and is loaded
                // from the stored key only on the first read.
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) 
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID=Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            // Assigning null also sets the ID to empty, which wipes any ID already held.
            set
            {
                mySessao_Criacao=value;
                Sessao_Criacao_ID = mySessao_Criacao?.ID ?? string.Empty;
            }
        }
		private string Sessao_Alteracao_ID { get; set; } = string.Empty;
		private clsSessao mySessao_Alteracao = null;
        public clsSessao Sessao_Alteracao
        {
            get
            {
                // If the shared connection is open, the session is loaded over it. Otherwise it is
                // loaded through a new connection built from the connection string, and that
                // connection is closed afterwards.
                if (mySessao_Alteracao == null && Sessao_Alteracao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = Sessao_Alteracao_ID;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = Sessao_Alteracao_ID;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                Sessao_Alteracao_ID = mySessao_Alteracao?.ID ?? string.Empty;
            }
        }
        public clsRepositorio_Local(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public clsRepositorio_Local(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsRepositorio_Local(BriveVan.Objetos.clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		private void Salvar()
        {

        }

		/// <summary>
		/// Inserir registro na tabela Repositorio_Local
		/// </summary>
		public void Inserir()
		{
			// Every call takes a fresh GUID as the ID. The unit, label, description and the
			// current session's ID are then sent with it.
			ID = Guid.NewGuid().ToString();

			EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Inserir");

            Stored.Adicionar_Parametro("@rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
			Stored.Adicionar_Parametro("@rpool_index_unidade", SqlDbType.Int, Unidade, false);
			Stored.Adicionar_Parametro("@rpool_label", SqlDbType.VarChar, Label, false);
			Stored.Adicionar_Parametro("@rpool_descricao", SqlDbType.VarChar, Descricao, false);
			Stored.Adicionar_Parametro("@rpool_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);

			try
			{
				myConexao.Executar_Stored_Procedure(Stored);
				myCarregado = true;
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}


		public void Excluir()
		{
		}


		/// <summary>
		/// Requires a non-blank ID that parses as a GUID. Returns true and fills the fields only
		/// when the procedure returns at least one row.
		/// </summary>
		public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Carregar_ID");
            Stored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Stored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (Stored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored.Retorno_DataSet);
            }

            //libera a memória
            bool retorno = Stored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stored.Retorno_DataSet.Dispose();
            Stored = null;

            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["rpool_id"].ToString();
			Label = dsQry.Tables[0].Rows[0]["rpool_label"].ToString();
            // Convert.ToInt32 is used here because the unit column is stored as a number, not read
            // through ToString like the text fields.
            Unidade = Convert.ToInt32(dsQry.Tables[0].Rows[0]["rpool_index_unidade"]);
            Descricao = dsQry.Tables[0].Rows[0]["rpool_descricao"].ToString();
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rpool_data_criacao"].ToString());
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rpool_data_alteracao"].ToString());
            // The session properties are cleared before their keys are set, so any cached session
            // objects are dropped. The next read of each property then loads the session that
            // matches this row.
            Sessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["rpool_criacao_sessa_id"].ToString();
            Sessao_Alteracao = null;
            Sessao_Alteracao_ID = dsQry.Tables[0].Rows[0]["rpool_alteracao_sessa_id"].ToString();
        }
        
        public bool Carregar_Por_Unidade()
        {
            // Only negative units are rejected. Zero, the default, is a valid unit and is sent to
            // the procedure.
            if (Unidade<0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Unidade"));
            }

            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Carregar_Por_Unidade");
            Stored.Adicionar_Parametro("@rpool_index_unidade", SqlDbType.Int, Unidade, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Stored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used if the procedure returns several for the same unit.
            if (Stored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored.Retorno_DataSet);
            }

            //libera a memória
            bool retorno = Stored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stored.Retorno_DataSet.Dispose();
            Stored = null;

            return retorno;
        }

        /// <summary>
        /// Static, so it runs on the connection passed in rather than on an instance's connection.
        /// The DataSet is returned without being disposed, so the caller owns it. Errors are not
        /// passed through Erros.Traduzir_Erro here.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(Stored);

            return Stored.Retorno_DataSet;
        }

        public void Conceder_Acesso(clsUsuario objUsuario)
        {
            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Conceder_Acesso_Usuario");

            // The location's ID string is sent both as @passphrase and, parsed as a GUID, as
            // @rpool_id. The user key is sent as Char.
            Stored.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            Stored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            Stored.Adicionar_Parametro("@rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Executar_Stored_Procedure(Stored);
        }

        public void Conceder_Acesso(clsGrupo objGrupo)
        {
            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Conceder_Acesso_Grupo");

            Stored.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            // The group's ID must parse as a GUID, or Guid.Parse throws before the procedure runs.
            Stored.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            Stored.Adicionar_Parametro("@rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Executar_Stored_Procedure(Stored);
        }

        /// <summary>
        /// Removes access using the same parameters as the matching Conceder_Acesso overload. No
        /// exception translation is done here.
        /// </summary>
        public void Excluir_Acesso(clsUsuario objUsuario)
        {
            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Excluir_Acesso_Usuario");

            Stored.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            Stored.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, objUsuario.ID, false);
            Stored.Adicionar_Parametro("@rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Executar_Stored_Procedure(Stored);
        }

        /// <summary>
        /// Mirrors Conceder_Acesso for groups: same parameters, but it calls the group removal
        /// procedure instead.
        /// </summary>
        public void Excluir_Acesso(clsGrupo objGrupo)
        {
            EVRANO.Stored_Procedure Stored = new EVRANO.Stored_Procedure("sp_clsRepositorio_Local_Excluir_Acesso_Grupo");

            Stored.Adicionar_Parametro("@passphrase", SqlDbType.VarChar, ID.ToString(), false);
            Stored.Adicionar_Parametro("@cgrp_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objGrupo.ID), false);
            Stored.Adicionar_Parametro("@rpool_id", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            myConexao.Executar_Stored_Procedure(Stored);
        }
    }
}
