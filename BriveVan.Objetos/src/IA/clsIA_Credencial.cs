/*
 * Persists and reads AI provider credentials through stored procedures, keeping the API key
 * encrypted both in memory and in the database. Salvar, Excluir and Carregar each build one stored
 * procedure call on the connection inherited from ClasseBase, and pass any database error through
 * Traduzir_Erro. An ID of int.MinValue marks a credential that has not been saved or loaded yet.
 * Carregar and Listar_Acessos both turn result rows into objects through a Carregar_Da_Linha
 * method. Listar_Acessos produces clsIA_Credencial_Acesso entries that reuse this instance's
 * session and connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.IA
{
    public class clsIA_Credencial : ClasseBase
    {

        /// <summary>
        /// Provedor suportado nesta versão.
        /// </summary>
        public const string cntProvedor_Claude = "claude";

        /// <summary>
        /// Holds the key as returned by clsCofre.Cifrar. This ciphertext, not the plain key, is
        /// what Salvar sends and what Carregar_Da_Linha stores.
        /// </summary>
        private string myIacrd_chave = string.Empty;

        /// <summary>
        /// Chave em texto claro. O Getter decifra o valor guardado e o Setter cifra o valor antes de guardar.
        /// </summary>
        public string Chave
        {
            // Decrypts on every read, so each access calls clsCofre again and no plain copy is
            // kept in a field.
            get { return clsCofre.Decifrar(myIacrd_chave); }
            // If Cifrar returns null, an empty string is stored, and Chave_Definida then reports
            // false.
            set { myIacrd_chave = clsCofre.Cifrar(value) ?? string.Empty; }
        }

        /// <summary>
        /// Indica se há chave gravada, sem expô-la.
        /// </summary>
        public bool Chave_Definida { get { return !string.IsNullOrEmpty(myIacrd_chave); } }

        /// <summary>
        /// int.MinValue is the "no record yet" sentinel that Salvar, Excluir, Carregar and
        /// Listar_Acessos check.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Nome { get; set; } = string.Empty;

        public string Provedor { get; set; } = cntProvedor_Claude;

        public string Modelo { get; set; } = string.Empty;

        public bool Ativo { get; set; } = true;

        /// <summary>
        /// Only Carregar_Da_Linha fills the two dates. They stay DateTime.MinValue until a load,
        /// and Salvar does not refresh them.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        public clsIA_Credencial(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsIA_Credencial(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsIA_Credencial(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            // Both checks run before any database work, so a blank Nome or Provedor fails without
            // a call.
            if (Nome.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nome"));
            }

            if (Provedor.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Provedor"));
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Credencial_Salvar");

            // While ID is still the sentinel, the @iacrd_id parameter is omitted, so the same
            // procedure receives no ID for a credential that was never saved.
            if (ID != int.MinValue)
            {
                objStoredProcedure.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID);
            }

            objStoredProcedure.Adicionar_Parametro("@iacrd_nome", SqlDbType.VarChar, Nome);
            objStoredProcedure.Adicionar_Parametro("@iacrd_provedor", SqlDbType.VarChar, Provedor);
            // Sends the stored ciphertext directly, so the plain key is never passed to the
            // procedure.
            objStoredProcedure.Adicionar_Parametro("@iacrd_chave", SqlDbType.VarChar, myIacrd_chave, true);
            objStoredProcedure.Adicionar_Parametro("@iacrd_modelo", SqlDbType.VarChar, Modelo, true);
            objStoredProcedure.Adicionar_Parametro("@iacrd_ativo", SqlDbType.Bit, Ativo);

            // The session parameter is sent only when a session exists with a non-blank ID. That
            // ID is converted with Convert.ToInt32, so it must be numeric.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
            {
                objStoredProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));
            }

            // The credential key comes back in this return parameter and is read into ID once the
            // procedure has run.
            objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the in-memory Provedor is normalized here, because the parameter above already
            // carried the value as typed. For example, " Claude " is sent unchanged and then
            // becomes "claude".
            ID = Convert.ToInt32(objStoredProcedure.Retorno_Valor);
            Provedor = Provedor.Trim().ToLowerInvariant();
            myCarregado = true;
        }

        public void Excluir()
        {
            // Deleting needs an ID from Salvar or from a load. An instance that was never saved
            // throws instead of calling the database.
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Credencial_Excluir");

            objStoredProcedure.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega os dados da credencial. Retorna false quando o ID não existe.
        /// </summary>
        public bool Carregar()
        {
            // The caller must set ID before loading. The sentinel value throws CampoNaoPreenchido
            // rather than querying.
            if (ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Credencial_Carregar_ID");

            objStoredProcedure.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // An unknown ID leaves every property as it was and returns false instead of throwing.
            bool blnEncontrou = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (blnEncontrou)
            {
                Carregar_Da_Linha(objStoredProcedure.Retorno_DataSet.Tables[0].Rows[0]);
            }

            // The result set is disposed once its row has been copied into the properties.
            objStoredProcedure.Retorno_DataSet.Dispose();

            return blnEncontrou;
        }

        /// <summary>
        /// Lista os acessos (grupos e usuários) da credencial com nome e situação resolvidos.
        /// </summary>
        public List<clsIA_Credencial_Acesso> Listar_Acessos()
        {
            List<clsIA_Credencial_Acesso> objLista = new List<clsIA_Credencial_Acesso>();

            // A credential that was never saved yields an empty list without a database call,
            // unlike Carregar, which throws.
            if (ID == int.MinValue)
            {
                return objLista;
            }

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_clsIA_Credencial_Acesso_Listar");

            objStoredProcedure.Adicionar_Parametro("@iacrd_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            foreach (DataRow drAcesso in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
            {
                // Each entry shares this instance's session and connection, so a later Excluir on
                // it runs on the same connection.
                clsIA_Credencial_Acesso objAcesso = new clsIA_Credencial_Acesso(mySessao, myConexao);
                objAcesso.Carregar_Da_Linha(drAcesso);

                objLista.Add(objAcesso);
            }

            objStoredProcedure.Retorno_DataSet.Dispose();

            return objLista;
        }

        /// <summary>
        /// Fills every property from a row returned by the credential procedures. myIacrd_chave is
        /// assigned directly so that the already encrypted value is not passed through the Chave
        /// setter and encrypted a second time.
        /// </summary>
        internal void Carregar_Da_Linha(DataRow drCredencial)
        {
            myCarregado = true;

            ID = Convert.ToInt32(drCredencial["iacrd_id"]);
            // DBNull.ToString() returns an empty string, so NULL text columns such as the model
            // load as empty strings.
            Nome = drCredencial["iacrd_nome"].ToString();
            Provedor = drCredencial["iacrd_provedor"].ToString();
            myIacrd_chave = drCredencial["iacrd_chave"].ToString();
            Modelo = drCredencial["iacrd_modelo"].ToString();
            Ativo = Convert.ToBoolean(drCredencial["iacrd_ativo"]);
            Data_Criacao = Convert.ToDateTime(drCredencial["iacrd_data_criacao"]);
            // A NULL alteration date maps back to the DateTime.MinValue default.
            Data_Alteracao = drCredencial["iacrd_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drCredencial["iacrd_data_alteracao"]);
        }
    }
}
