/*
 * Represents one file attached to a kaizen, held in memory as base64 text and identified by the
 * kaizen key together with a GUID. An object is either built from a path on disk, which assigns a
 * new GUID and reads the name, extension and content, or loaded from the database by Carregar.
 * Salvar inserts it, Excluir deletes it and Serializar writes the content back into a folder. The
 * kaizen key has to be set through the Kaizen setter before Carregar or Salvar, both of which
 * reject a blank key.
 */
using System;
using System.IO;
using CALTARIX.Funcoes;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsKaizen_Arquivo : ClasseBase
    {
        // Enums
        #region Enums
        public enum eTipo_Arquivo { Imagem_Situacao_Atual, Imagem_Melhoria }
        #endregion

        // Variaveis
        #region Variaveis
        private string myID = string.Empty;
        private string myKzarq_kaize_id = string.Empty;
        private clsKaizen myKaizen = null;
        private string myNome;
        private string myExtensao;
        private string myBase64;
        private clsKaizen_Arquivo.eTipo_Arquivo myTipo_Arquivo = eTipo_Arquivo.Imagem_Situacao_Atual;
        #endregion

        // Propriedades
        #region Propriedades
        public string Nome_Completo => (myNome + "." + myExtensao?.TrimStart('.'));
        public clsKaizen Kaizen
        {
            get
            {
                // Same lazy load as the related objects in clsKaizen: reuse an open connection, or
                // load through a separate one built from the connection string and close it.
                if (myKaizen == null && myKzarq_kaize_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myKaizen = new clsKaizen(mySessao, myConexao);
                        myKaizen.ID = myKzarq_kaize_id;
                        myKaizen.Carregar();
                    }
                    else
                    {
                        myKaizen = new clsKaizen(mySessao, myConexao.String_Conexao);
                        myKaizen.ID = myKzarq_kaize_id;
                        myKaizen.Carregar();
                        myKaizen.Conexao.Fechar();
                    }
                }
                return myKaizen;
            }
            set
            {
                myKaizen = value;
                // A null kaizen leaves the key null rather than empty; Carregar and Salvar treat
                // both as blank.
                myKzarq_kaize_id = myKaizen?.ID;
            }
        }
        public string Nome { get => myNome; }
        public string Base64 { get => myBase64; }
        public string Extensao { get => myExtensao; }
        public eTipo_Arquivo Tipo_Arquivo { get => myTipo_Arquivo; set => myTipo_Arquivo = value; }
        public string ID { get => myID; set => myID = value; }
        #endregion

        // Construtor
        #region Construtor
        public clsKaizen_Arquivo(clsSessao objSessao) : base(objSessao) { }
        public clsKaizen_Arquivo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsKaizen_Arquivo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        /// <summary>
        /// The overloads that take a path fill the object at once from the file, ready for Salvar
        /// once Kaizen is set.
        /// </summary>
        public clsKaizen_Arquivo(clsSessao objSessao, string sString_Conexao, string sArquivo) : base(objSessao, sString_Conexao) { _Carregar_Arquivo(sArquivo); }
        public clsKaizen_Arquivo(clsSessao objSessao, ConexaoSqlClient objConexao, string sArquivo) : base(objSessao, objConexao) { _Carregar_Arquivo(sArquivo); }
        #endregion

        // Métodos
        #region Métodos
        private void _Carregar_Arquivo(string sArquivo)
        {
            // A fresh GUID string, so Guid.Parse in Carregar, Salvar and Excluir accepts it.
            myID = Guid.NewGuid().ToString();
            // GetExtension keeps the dot: for C:\docs\foto.png the extension is ".png" and the
            // name is "foto". Nome_Completo and Serializar strip the dot again when they build a
            // file name.
            myExtensao = System.IO.Path.GetExtension(sArquivo);
            myNome = Path.GetFileNameWithoutExtension(sArquivo);
            myBase64 = Util.Converter_Arquivo_Para_Base64(sArquivo);
        }
        public bool Carregar()
        {
            // Both the kaizen key and the ID are required. An ID that is not a GUID makes
            // Guid.Parse throw FormatException before the query runs.
            if (string.IsNullOrWhiteSpace(myKzarq_kaize_id)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kaizen")); }
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure clsQuery = new Stored_Procedure("sp_EVRANO_clsKaizen_Arquivo_Carregar_ID");
            clsQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myKzarq_kaize_id, false);
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            bool bRetorno;

            try
            {
                myConexao.Carregar_Stored_Procedure(clsQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // With no row for this pair of keys, false is returned and the fields are left
            // unchanged.
            if (clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            { _Carregar_Campos(clsQuery.Retorno_DataSet); }

            bRetorno = clsQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            clsQuery.Retorno_DataSet.Dispose();
            clsQuery = null;
            return bRetorno;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kzarq_arquivo_id"].ToString();
            myKzarq_kaize_id = dsQry.Tables[0].Rows[0]["kzarq_kaize_id"].ToString();
            // Any Kaizen assigned before loading is dropped, so a later Kaizen read loads a new
            // instance from the key.
            myKaizen = null;
            myNome = dsQry.Tables[0].Rows[0]["kzarq_arquivo_nome"].ToString();
            myExtensao = dsQry.Tables[0].Rows[0]["kzarq_arquivo_extensao"].ToString();
            myBase64 = dsQry.Tables[0].Rows[0]["kzarq_arquivo_base64"].ToString();
            // The stored integer maps to the enum by position: 0 is Imagem_Situacao_Atual and 1 is
            // Imagem_Melhoria. Other numbers cast without error.
            myTipo_Arquivo = (eTipo_Arquivo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["kzarq_arquivo_tipo"]);
        }
        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(myKzarq_kaize_id)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kaizen")); }
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            if (string.IsNullOrWhiteSpace(myBase64)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Base64")); }
            // Only an insert procedure is called; there is no update branch here.
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Arquivo_Salvar_Inserir");
            clsQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myKzarq_kaize_id, false);
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_nome", System.Data.SqlDbType.VarChar, myNome, false);
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_extensao", System.Data.SqlDbType.VarChar, myExtensao, false);
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_base64", System.Data.SqlDbType.VarChar, myBase64, false);
            // The type is sent as the enum's number in text form; for example, Imagem_Melhoria
            // becomes "1".
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_tipo", System.Data.SqlDbType.Int, ((int)myTipo_Arquivo).ToString(), false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsQuery);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // myCarregado is set only after the insert succeeds.
            myCarregado = true;
        }
        public void Excluir()
        {
            // Only the ID is checked; the kaizen key is sent as it stands.
            if (string.IsNullOrWhiteSpace(myID)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure clsQuery = new Stored_Procedure("sp_clsKaizen_Arquivo_Excluir");
            clsQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myKzarq_kaize_id, false);
            clsQuery.Adicionar_Parametro("@kzarq_arquivo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            try
            {
                myConexao.Executar_Stored_Procedure(clsQuery);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Serializa o arquivo a partir do Base64
        /// </summary>
        public void Serializar(string sCaminho)
        {
            // Needs content and an existing folder. A missing folder raises a plain Exception
            // rather than a translated one.
            if (string.IsNullOrWhiteSpace(myBase64)) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Base64")); }
            if (!Directory.Exists(sCaminho)) { throw new Exception("Caminho não existe"); };
            // Adds a trailing backslash when it is missing, so C:\tmp and C:\tmp\ both give
            // C:\tmp\foto.png for name foto and extension .png.
            if (Texto.Pegar_Direita(sCaminho, 1) != "\\") sCaminho += "\\";
            Util.Converter_Base64_Para_Arquivo(myBase64, sCaminho + myNome + "." + myExtensao.TrimStart('.'));
        }
        #endregion
    }
}
