/*
 * Holds one backup destination of a profile and moves it to and from the database through stored
 * procedures. Salvar checks the profile and path, sends every field and adopts the key returned in
 * @chave as ID. Carregar looks the row up by ID and copies it in through Carregar_Da_Linha;
 * Carregar and Excluir both refuse to run without an ID. int.MinValue marks an ID or profile that
 * is not set yet. The password is kept only in ciphered form inside the instance and is deciphered
 * on each read of Senha.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Backup
{
    public class clsBackup_Destino : ClasseBase
    {
        private string myBkde_senha = string.Empty;

        public enum eTipo
        {
            Pasta = 0,
            FTP = 1,
            SFTP = 2,
            S3 = 3
        }

        public string Senha
        {
            // Deciphers on every read instead of caching the result, so each access goes through
            // clsCofre again.
            get => clsCofre.Decifrar(myBkde_senha);

            // A null result from Cifrar leaves the field empty, which Senha_Definida then reports
            // as no password.
            set => myBkde_senha = clsCofre.Cifrar(value) ?? string.Empty;
        }

        /// <summary>
        /// Tests the ciphered field directly, so it answers without deciphering anything.
        /// </summary>
        public bool Senha_Definida => !string.IsNullOrEmpty(myBkde_senha);

        public int ID { get; set; } = int.MinValue;

        public int Perfil_ID { get; set; } = int.MinValue;

        public eTipo Tipo { get; set; } = eTipo.Pasta;

        public int Ordem { get; set; } = 0;

        public bool Ativo { get; set; } = true;

        public string Caminho { get; set; } = string.Empty;

        public int Retencao_Dias { get; set; } = 0;

        public int Retencao_Minimo { get; set; } = 3;

        public string Parametros { get; set; } = string.Empty;

        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        public clsBackup_Destino(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsBackup_Destino(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsBackup_Destino(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            if (Perfil_ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Perfil"));

            if (Caminho.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pasta de Destino"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Destino_Salvar");

            // The key is sent only for an existing record; a record without one goes without
            // @bkde_id and takes its ID from @chave after the call.
            if (ID != int.MinValue) objStored_Procedure.Adicionar_Parametro("@bkde_id", SqlDbType.Int, ID);
            objStored_Procedure.Adicionar_Parametro("@bkde_bkpf_id", SqlDbType.Int, Perfil_ID);
            objStored_Procedure.Adicionar_Parametro("@bkde_tipo", SqlDbType.TinyInt, (int)Tipo);
            objStored_Procedure.Adicionar_Parametro("@bkde_ordem", SqlDbType.SmallInt, Ordem);
            objStored_Procedure.Adicionar_Parametro("@bkde_ativo", SqlDbType.Bit, Ativo);
            objStored_Procedure.Adicionar_Parametro("@bkde_caminho", SqlDbType.VarChar, Caminho);
            objStored_Procedure.Adicionar_Parametro("@bkde_retencao_dias", SqlDbType.SmallInt, Retencao_Dias);
            objStored_Procedure.Adicionar_Parametro("@bkde_retencao_minimo", SqlDbType.SmallInt, Retencao_Minimo);
            objStored_Procedure.Adicionar_Parametro("@bkde_parametros", SqlDbType.VarChar, Parametros, true);
            objStored_Procedure.Adicionar_Parametro("@bkde_senha", SqlDbType.VarChar, myBkde_senha, true);

            // The session ID is text and is sent only when present; Convert.ToInt32 throws
            // FormatException for non-numeric text, and that happens outside the try block.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
                objStored_Procedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));

            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Replaces ID with the returned key, so after a first save the instance points at its
            // row and a later Salvar sends @bkde_id.
            ID = Convert.ToInt32(objStored_Procedure.Retorno_Valor);

            // Set only after the procedure returns, so a failed save leaves both ID and the loaded
            // flag unchanged.
            myCarregado = true;
        }

        public void Excluir()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Destino_Excluir");

            objStored_Procedure.Adicionar_Parametro("@bkde_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objStored_Procedure = new("sp_clsBackup_Destino_Carregar_ID");

            objStored_Procedure.Adicionar_Parametro("@bkde_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // An empty result makes the method return false and leaves every property as it was.
            bool bEncontrado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (bEncontrado) Carregar_Da_Linha(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]);

            // The DataSet is released only after the row has been copied into the properties.
            objStored_Procedure.Retorno_DataSet.Dispose();

            return bEncontrado;
        }

        /// <summary>
        /// Marks the instance as loaded before reading. Text columns turn DBNull into an empty
        /// string through ToString, while the numeric and date columns need a value; only
        /// bkde_data_alteracao may be DBNull and then maps to DateTime.MinValue.
        /// </summary>
        internal void Carregar_Da_Linha(DataRow drDestino)
        {
            myCarregado = true;
            ID = Convert.ToInt32(drDestino["bkde_id"]);
            Perfil_ID = Convert.ToInt32(drDestino["bkde_bkpf_id"]);
            // The stored number is cast without a range check, so a value outside 0 to 3 yields an
            // eTipo with no named member.
            Tipo = (eTipo)Convert.ToInt32(drDestino["bkde_tipo"]);
            Ordem = Convert.ToInt32(drDestino["bkde_ordem"]);
            Ativo = Convert.ToBoolean(drDestino["bkde_ativo"]);
            Caminho = drDestino["bkde_caminho"].ToString();
            Retencao_Dias = Convert.ToInt32(drDestino["bkde_retencao_dias"]);
            Retencao_Minimo = Convert.ToInt32(drDestino["bkde_retencao_minimo"]);
            Parametros = drDestino["bkde_parametros"].ToString();
            myBkde_senha = drDestino["bkde_senha"].ToString();
            Data_Criacao = Convert.ToDateTime(drDestino["bkde_data_criacao"]);
            Data_Alteracao = drDestino["bkde_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drDestino["bkde_data_alteracao"]);
        }
    }
}
