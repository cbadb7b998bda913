/*
 * Persists one backup destination tied to a profile through stored procedures. Salvar validates
 * the object, sends every field and stores the key returned in @chave as ID. Excluir and Carregar
 * need that ID first, and Carregar_Da_Linha fills the object from a result row. Int32.MinValue in
 * ID and Perfil_ID marks an unset value. The password exists here only in encrypted form in
 * myBkde_senha, which Salvar and Carregar_Da_Linha use directly, so the Senha property is the only
 * place that encrypts or decrypts.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Extensions;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos.Backup
{
    /// <summary>
    /// Destino de backup (vinculado a um perfil). Os parametros especificos de cada tipo de destino ficam em
    /// <see cref="Parametros"/> (JSON) e a senha em <see cref="myBkde_senha"/> (cifrada).
    /// A senha eh cifrada/decifrada de forma transparente na propriedade <see cref="Senha"/>
    /// pelo cofre (<see cref="clsCofre"/>).
    /// </summary>
    public class clsBackup_Destino : ClasseBase
    {
        /// <summary>
        /// The numeric value is what is stored, sent as a TinyInt, so existing members must keep
        /// their numbers.
        /// </summary>
        public enum eTipo
        {
            Pasta = 0, // caminho local/UNC
            FTP = 1,   // ver clsBackup_Destino_Parametros
            SFTP = 2,  // ver clsBackup_Destino_Parametros
            S3 = 3     // ver clsBackup_Destino_Parametros
        }

        public int ID { get; set; } = Int32.MinValue;
        public int Perfil_ID { get; set; } = Int32.MinValue;

        public eTipo Tipo { get; set; }
        public int Ordem { get; set; }
        public bool Ativo { get; set; } = true;
        public string Caminho { get; set; } = string.Empty;
        public int Retencao_Dias { get; set; }
        public int Retencao_Minimo { get; set; } = 3;
        /// <summary>
        /// Raw JSON text in the format read by clsBackup_Destino_Parametros.Ler and written by its
        /// Gravar; it is stored as given.
        /// </summary>
        public string Parametros { get; set; } = string.Empty; // JSON especifico por tipo
        /// <summary>
        /// Each get decrypts myBkde_senha again through clsCofre. Each set replaces it with the
        /// encrypted value, or with an empty string when Cifrar returns null.
        /// </summary>
        public string Senha
        {
            get
            {
                return clsCofre.Decifrar(myBkde_senha);
            }
            set
            {
                myBkde_senha = clsCofre.Cifrar(value) ?? string.Empty;
            }
        } // Senha (auxiliar). A versao cifrada eh o campo myBkde_senha, lido diretamente do bd
        /// <summary>
        /// Checks the encrypted field, so it tells whether a password is stored without decrypting
        /// it.
        /// </summary>
        public bool Senha_Definida { get { return !string.IsNullOrEmpty(myBkde_senha); } }

        /// <summary>
        /// Only Carregar_Da_Linha sets these, so they stay at DateTime.MinValue after a Salvar
        /// until the object is reloaded.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        #region Atributos Privados de Auxilio

        // Representa a Encryption do campo Senha feita de forma transparente pelos set/get da Senha
        private string myBkde_senha = string.Empty;

        #endregion // Atributos Privados de Auxilio
        
        #region Construtores

        public clsBackup_Destino(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsBackup_Destino(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsBackup_Destino(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion // Construtores
        
        public void Salvar()
        {
            // Both checks throw the translated CampoNaoPreenchido error before anything is sent,
            // and a Caminho of only spaces counts as empty.
            if (Perfil_ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Perfil"));
            }
            if (Caminho.IsNullOrWhiteSpace())
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Pasta de Destino"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Destino_Salvar");
            // A new object goes without @bkde_id, and in either case the key comes back in @chave.
            if (ID != Int32.MinValue)
            {
                objSp.Adicionar_Parametro("@bkde_id", SqlDbType.Int, ID);
            }
            objSp.Adicionar_Parametro("@bkde_bkpf_id", SqlDbType.Int, Perfil_ID);
            objSp.Adicionar_Parametro("@bkde_tipo", SqlDbType.TinyInt, (int)Tipo);
            objSp.Adicionar_Parametro("@bkde_ordem", SqlDbType.SmallInt, Ordem);
            objSp.Adicionar_Parametro("@bkde_ativo", SqlDbType.Bit, Ativo);
            objSp.Adicionar_Parametro("@bkde_caminho", SqlDbType.VarChar, Caminho);
            objSp.Adicionar_Parametro("@bkde_retencao_dias", SqlDbType.SmallInt, Retencao_Dias);
            objSp.Adicionar_Parametro("@bkde_retencao_minimo", SqlDbType.SmallInt, Retencao_Minimo);
            objSp.Adicionar_Parametro("@bkde_parametros", SqlDbType.VarChar, Parametros, true);
            // Sends the stored encrypted text, never the decrypted Senha value.
            objSp.Adicionar_Parametro("@bkde_senha", SqlDbType.VarChar, myBkde_senha, true);
            // The session id is sent only when it is not blank. Convert.ToInt32 runs outside the
            // try block, so a non-numeric ID throws a FormatException that Traduzir_Erro never
            // sees.
            if (!string.IsNullOrWhiteSpace(mySessao?.ID))
            {
                objSp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(mySessao.ID));
            }
            objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Reached only after the procedure succeeds; from then on, later calls to Salvar
            // include @bkde_id.
            ID = Convert.ToInt32(objSp.Retorno_Valor);
            myCarregado = true;
        }

        public void Excluir()
        {
            if (ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Destino_Excluir");
            objSp.Adicionar_Parametro("@bkde_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsBackup_Destino_Carregar_ID");
            objSp.Adicionar_Parametro("@bkde_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            // With no row, the method returns false and leaves every field as it was.
            bool bExiste = (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            if (bExiste)
            {
                Carregar_Da_Linha(objSp.Retorno_DataSet.Tables[0].Rows[0]);
            }

            objSp.Retorno_DataSet.Dispose();
            return bExiste;
        }

        /// <summary>
        /// Fills the object from any row with the bkde_ columns. Null bkde_parametros or bkde_senha
        /// become empty strings through DBNull.ToString. A null in the other converted columns,
        /// except bkde_data_alteracao, makes Convert throw.
        /// </summary>
        internal void Carregar_Da_Linha(DataRow drDestino)
        {
            myCarregado = true;
            ID = Convert.ToInt32(drDestino["bkde_id"]);
            Perfil_ID = Convert.ToInt32(drDestino["bkde_bkpf_id"]);
            Tipo = (eTipo)Convert.ToInt32(drDestino["bkde_tipo"]);
            Ordem = Convert.ToInt32(drDestino["bkde_ordem"]);
            Ativo = Convert.ToBoolean(drDestino["bkde_ativo"]);
            Caminho = drDestino["bkde_caminho"].ToString();
            Retencao_Dias = Convert.ToInt32(drDestino["bkde_retencao_dias"]);
            Retencao_Minimo = Convert.ToInt32(drDestino["bkde_retencao_minimo"]);
            Parametros = drDestino["bkde_parametros"].ToString();
            // Assigns the field directly rather than through Senha, so the stored ciphertext is
            // not encrypted a second time.
            myBkde_senha = drDestino["bkde_senha"].ToString();
            Data_Criacao = Convert.ToDateTime(drDestino["bkde_data_criacao"]);
            Data_Alteracao = (drDestino["bkde_data_alteracao"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drDestino["bkde_data_alteracao"]));
        }
    }
}
