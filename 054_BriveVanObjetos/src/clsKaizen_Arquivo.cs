/*
 * Holds one file attached to a kaizen as Base64 text, together with its name, extension and image
 * kind. An instance built from a disk path reads the file at once and gets a new GUID id, after
 * which Salvar can insert it. An instance whose kaizen key and id are set can be filled from the
 * database with Carregar. Serializar decodes the Base64 back into a file inside a folder. Carregar
 * and Salvar send both the kaizen key and the GUID, while Excluir checks only the GUID.
 */
using System;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;
using System.Data;
using System.IO;

namespace BriveVan.Objetos
{
    public class clsKaizen_Arquivo : ClasseBase
    {
        private String myID = String.Empty;
        /// <summary>
        /// Carregar and Salvar throw when this kaizen key is blank.
        /// </summary>
        private String myKzarq_kaize_id = string.Empty;
        private clsKaizen myKaizen = null;
        private String myNome;
        private String myExtensao;
        private String myBase64;
        /// <summary>
        /// A new instance is marked Imagem_Situacao_Atual unless Tipo_Arquivo is set.
        /// </summary>
        private eTipo_Arquivo myTipo_Arquivo = eTipo_Arquivo.Imagem_Situacao_Atual;

        /// <summary>
        /// The kind is stored by numeric value: 0 for Imagem_Situacao_Atual and 1 for
        /// Imagem_Melhoria, in declaration order. Reordering the members would change the meaning
        /// of saved rows.
        /// </summary>
        public enum eTipo_Arquivo
        {
            Imagem_Situacao_Atual,
            Imagem_Melhoria
        }

        public string Nome_Completo
        {
            // Path.GetExtension keeps the leading dot, so it is trimmed here. Name "foto" with
            // extension ".jpg" gives "foto.jpg", and a null extension gives "foto.".
            get { return myNome + "." + myExtensao?.TrimStart('.'); }
        }

        public clsKaizen Kaizen
        {
            get
            {
                // The kaizen loads on first read. Its Carregar also loads the kaizen's whole team
                // and every one of its files.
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
                // The setter copies the kaizen's current ID, so the kaizen needs an ID before
                // files attached to it can be loaded or saved.
                myKzarq_kaize_id = (myKaizen != null) ? myKaizen.ID : null;
            }
        }

        public string Nome
        {
            get { return myNome; }
        }

        public string Base64
        {
            get { return myBase64; }
        }

        public string Extensao
        {
            get { return myExtensao; }
        }

        public eTipo_Arquivo Tipo_Arquivo
        {
            get { return myTipo_Arquivo; }
            set { myTipo_Arquivo = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }


        public clsKaizen_Arquivo(clsSessao objSessao)
            : base(objSessao) { }

        public clsKaizen_Arquivo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }

        public clsKaizen_Arquivo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao) { }

        /// <summary>
        /// The constructors that take a path read the file at once. The others leave name,
        /// extension and Base64 null until Carregar.
        /// </summary>
        public clsKaizen_Arquivo(clsSessao objSessao, string sString_Conexao, string sArquivo)
            : base(objSessao, sString_Conexao) { _Carregar_Arquivo(sArquivo); }

        public clsKaizen_Arquivo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao, string sArquivo)
            : base(objSessao, objConexao) { _Carregar_Arquivo(sArquivo); }

        /// <summary>
        /// Each call draws a new GUID, so building twice from the same path gives two distinct
        /// attachments. For "C:\imgs\foto.jpg" the extension is ".jpg" and the name is "foto".
        /// </summary>
        private void _Carregar_Arquivo(String sArquivo)
        {
            myID = Guid.NewGuid().ToString();

            myExtensao = Path.GetExtension(sArquivo);
            myNome = Path.GetFileNameWithoutExtension(sArquivo);
            myBase64 = Util.Converter_Arquivo_Para_Base64(sArquivo);
        }
        
        /// <summary>
        /// Both the kaizen key and ID are required. ID must parse as a GUID; otherwise Guid.Parse
        /// throws a FormatException before the try block, untranslated. The result is true when a
        /// row exists.
        /// </summary>
        public Boolean Carregar()
        {
            if(string.IsNullOrWhiteSpace(myKzarq_kaize_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kaizen"));
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_EVRANO_clsKaizen_Arquivo_Carregar_ID");
            objQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myKzarq_kaize_id);
            objQuery.Adicionar_Parametro("@kzarq_arquivo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objQuery.Retorno_DataSet);
            }

            Boolean bCarregado = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;
            return bCarregado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["kzarq_arquivo_id"].ToString();
            myKzarq_kaize_id = dsQry.Tables[0].Rows[0]["kzarq_kaize_id"].ToString();
            myKaizen = null;
            myNome = dsQry.Tables[0].Rows[0]["kzarq_arquivo_nome"].ToString();
            myExtensao = dsQry.Tables[0].Rows[0]["kzarq_arquivo_extensao"].ToString();
            myBase64 = dsQry.Tables[0].Rows[0]["kzarq_arquivo_base64"].ToString();
            // The integer column is cast to the enum without a range check.
            myTipo_Arquivo = (eTipo_Arquivo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["kzarq_arquivo_tipo"]);
        }

        /// <summary>
        /// This always runs the insert procedure. After it succeeds the instance is flagged as
        /// loaded.
        /// </summary>
        public void Salvar()
        {
            if(string.IsNullOrWhiteSpace(myKzarq_kaize_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Kaizen"));
            }

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            if (string.IsNullOrWhiteSpace(myBase64))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Base64"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Arquivo_Salvar_Inserir");
            objQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myKzarq_kaize_id);
            objQuery.Adicionar_Parametro("@kzarq_arquivo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            objQuery.Adicionar_Parametro("@kzarq_arquivo_nome", System.Data.SqlDbType.VarChar, myNome);
            objQuery.Adicionar_Parametro("@kzarq_arquivo_extensao", System.Data.SqlDbType.VarChar, myExtensao);
            objQuery.Adicionar_Parametro("@kzarq_arquivo_base64", System.Data.SqlDbType.VarChar, myBase64);
            // The enum is sent as its number in text form, for example "1" for Imagem_Melhoria.
            objQuery.Adicionar_Parametro("@kzarq_arquivo_tipo", System.Data.SqlDbType.Int, ((int)myTipo_Arquivo).ToString());

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            myCarregado = true;
        }

        public void Excluir()
        {
            // Only the ID is checked. The kaizen key is sent as it is held, which is blank if it
            // was never set.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objQuery = new EVRANO.Stored_Procedure("sp_clsKaizen_Arquivo_Excluir");
            objQuery.Adicionar_Parametro("@kzarq_kaize_id", System.Data.SqlDbType.Int, myKzarq_kaize_id);
            objQuery.Adicionar_Parametro("@kzarq_arquivo_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Writes the decoded file into the folder as Nome + "." + Extensao, without a doubled dot.
        /// </summary>
        public void Serializar(String sCaminho)
        {
            if (string.IsNullOrWhiteSpace(myBase64))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Base64"));
            }

            // An empty path skips the existence check.
            if (!string.IsNullOrEmpty(sCaminho) && !Directory.Exists(sCaminho))
                throw new Exception("Caminho não existe");

            // A trailing backslash is added when missing, so "C:\saida" with name "foto" and
            // extension ".jpg" writes "C:\saida\foto.jpg".
            if (EVRANO.Funcoes.Texto.Pegar_Direita(sCaminho, 1) != @"\")
                sCaminho += @"\";

            Util.Converter_Base64_Para_Arquivo(myBase64, sCaminho + myNome + "." + myExtensao.TrimStart('.'));
        }

    }
}
