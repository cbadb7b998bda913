/*
 * Persists one AI provider credential through stored procedures and keeps its key only in ciphered
 * form. Salvar inserts or updates depending on whether ID still holds the int.MinValue sentinel,
 * then takes the ID from the procedure's return value. Carregar and Carregar_Da_Linha fill the
 * fields from a row. Listar_Acessos builds clsIA_Credencial_Acesso objects that share this
 * object's session and connection. No field keeps the plain key: Chave passes through clsCofre on
 * every read and write, and the ciphered text in myIacrd_chave is what goes to and comes from the
 * database. Database errors are rethrown through Erros.Traduzir_Erro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.IA
{
    /// <summary>
    /// Credencial de IA (chave de provedor). O campo de chave é cifrado em repouso
    /// via <see cref="clsCofre"/>.
    /// </summary>
    public class clsIA_Credencial : ClasseBase
    {
        public const string cntProvedor_Claude = "claude";

        /// <summary>
        /// int.MinValue marks a credential that has not been saved yet. Salvar, Excluir, Carregar
        /// and Listar_Acessos all branch on this value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Nome { get; set; } = string.Empty;
        public string Provedor { get; set; } = cntProvedor_Claude;

        /// <summary>Chave em claro (não persistida). Decifra ao ler da coluna; cifra ao gravar.</summary>
        public string Chave
        {
            // Deciphers on every read, so each access to Chave calls clsCofre again; nothing
            // caches the plain value.
            get => clsCofre.Decifrar(myIacrd_chave);
            // A null result from Cifrar is stored as an empty string, which Chave_Definida then
            // reports as no key.
            set => myIacrd_chave = clsCofre.Cifrar(value) ?? string.Empty;
        }

        /// <summary>
        /// Tests the ciphered text rather than the plain key, so it needs no call to clsCofre.
        /// </summary>
        public bool Chave_Definida => !string.IsNullOrEmpty(myIacrd_chave);

        public string Modelo { get; set; } = string.Empty;
        public bool Ativo { get; set; } = true;
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Holds the ciphered key exactly as it is sent to and read from the iacrd_chave column.
        /// </summary>
        private string myIacrd_chave = string.Empty;


        #region construtores


        public clsIA_Credencial(clsSessao objSessao) : base(objSessao)
        { }

        public clsIA_Credencial(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsIA_Credencial(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }


        #endregion


        #region métodos


        /// <summary>Insert (ID == int.MinValue) ou update de nome/provedor/chave/modelo/ativo.</summary>
        public void Salvar()
        {
            // Both checks run before any database work, so a blank name or provider never reaches
            // the procedure.
            if (Nome.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            if (Provedor.IsNullOrWhiteSpace()) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Provedor"));

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Credencial_Salvar");

            // For a new credential @iacrd_id is left out entirely; only a saved ID is passed.
            if (ID != int.MinValue)
                objSPBanco.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID, false);

            objSPBanco.Adicionar_Parametro("@iacrd_nome", SqlDbType.VarChar, Nome, false);
            objSPBanco.Adicionar_Parametro("@iacrd_provedor", SqlDbType.VarChar, Provedor, false);
            // The ciphered text is sent here, not the plain key returned by Chave.
            objSPBanco.Adicionar_Parametro("@iacrd_chave", SqlDbType.VarChar, myIacrd_chave, true);
            objSPBanco.Adicionar_Parametro("@iacrd_modelo", SqlDbType.VarChar, Modelo, true);
            objSPBanco.Adicionar_Parametro("@iacrd_ativo", SqlDbType.Bit, Ativo, false);

            // The session ID is optional, but when present it must be numeric because it is
            // converted to int.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
                objSPBanco.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID), false);

            objSPBanco.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPBanco);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // The returned key becomes the ID after both insert and update, so the next Salvar on
            // this object takes the update path.
            ID = Convert.ToInt32(objSPBanco.Retorno_Valor);
            // Normalizes the in-memory provider only after the save. For example, " Claude "
            // becomes "claude", the same text as cntProvedor_Claude.
            Provedor = Provedor.Trim().ToLowerInvariant();

            myCarregado = true;
        }


        public void Excluir()
        {
            // Deleting needs a saved ID; an unsaved credential throws before any database call.
            if (ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Credencial_Excluir");
            objSPBanco.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPBanco);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }


        public bool Carregar()
        {
            if (ID == int.MinValue) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Credencial_Carregar_ID");
            objSPBanco.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSPBanco, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // An unknown ID returns false and leaves every field as it was.
            bool retLinhas = objSPBanco.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (retLinhas) Carregar_Da_Linha(objSPBanco.Retorno_DataSet.Tables[0].Rows[0]);

            objSPBanco.Retorno_DataSet.Dispose();

            return retLinhas;
        }


        /// <summary>Lista os acessos com Grupo/Usuário já resolvidos (nome exibível e flag de inativo).</summary>
        public List<clsIA_Credencial_Acesso> Listar_Acessos()
        {
            List<clsIA_Credencial_Acesso> lstAcessos = new List<clsIA_Credencial_Acesso>();

            // An unsaved credential yields an empty list without touching the database.
            if (ID == int.MinValue) return lstAcessos;

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_clsIA_Credencial_Acesso_Listar");
            objSPBanco.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSPBanco, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            foreach (DataRow drLinha in objSPBanco.Retorno_DataSet.Tables[0].Rows)
            {
                // Each access is built on this object's session and connection rather than opening
                // its own.
                clsIA_Credencial_Acesso objAcesso = new clsIA_Credencial_Acesso(mySessao, myConexao);
                objAcesso.Carregar_Da_Linha(drLinha);
                lstAcessos.Add(objAcesso);
            }

            objSPBanco.Retorno_DataSet.Dispose();

            return lstAcessos;
        }


        internal void Carregar_Da_Linha(DataRow drCredencial)
        {
            myCarregado = true;

            ID = Convert.ToInt32(drCredencial["iacrd_id"]);
            Nome = drCredencial["iacrd_nome"].ToString();
            Provedor = drCredencial["iacrd_provedor"].ToString();
            // Copies the ciphered text straight into the field; deciphering waits until Chave is
            // read.
            myIacrd_chave = drCredencial["iacrd_chave"].ToString();
            Modelo = drCredencial["iacrd_modelo"].ToString();
            Ativo = Convert.ToBoolean(drCredencial["iacrd_ativo"]);
            // The creation date is read as a required value, while a null alteration date falls
            // back to DateTime.MinValue.
            Data_Criacao = Convert.ToDateTime(drCredencial["iacrd_data_criacao"]);
            Data_Alteracao = drCredencial["iacrd_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drCredencial["iacrd_data_alteracao"]);
        }

        #endregion

    }
}
