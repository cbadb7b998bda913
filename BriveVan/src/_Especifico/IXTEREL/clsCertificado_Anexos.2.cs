/*
 * Represents one certificate attachment record and loads, inserts and deletes it through stored
 * procedures on the inherited connection. A record can be loaded by its ID or by the combination
 * of certificate, path, file name and extension. Both loaders share _Carregar_Campos to copy the
 * columns into the properties. The owning certificate is kept only as its ID until Certificado is
 * read, and it is loaded lazily at that point. Validation failures and database errors are thrown
 * after passing through the library's error translation.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsCertificado_Anexos : BriveVan.Objetos.ClasseBase
    {
        /// <summary>
        /// Certificate ID this attachment belongs to, where empty means no certificate. This is the
        /// value sent to the procedures, while myCertificado only caches the loaded object.
        /// </summary>
        private string myawoan_cerd_id = string.Empty;
        private clsCertificado_Qualidade_Doc myCertificado = null;

        public clsCertificado_Qualidade_Doc Certificado
        {
            // Loads the certificate on first read when an ID is known. It reuses this object's
            // connection if that connection is open; otherwise it opens one from the same
            // connection string and closes it after loading. Returns null when no certificate ID
            // is set.
            get
            {
                if (myCertificado is null && myawoan_cerd_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCertificado = new clsCertificado_Qualidade_Doc(mySessao, myConexao);
                        myCertificado.ID = myawoan_cerd_id;
                        myCertificado.Carregar();
                    }
                    else
                    {
                        myCertificado = new clsCertificado_Qualidade_Doc(mySessao, myConexao.String_Conexao);
                        myCertificado.ID = myawoan_cerd_id;
                        myCertificado.Carregar();
                        myCertificado.Conexao.Fechar();
                    }
                }
                return myCertificado;
            }
            // Keeps the ID in step with the assigned object, and assigning null clears the link.
            set
            {
                myCertificado = value;
                if (value is null)
                    myawoan_cerd_id = string.Empty;
                else
                    myawoan_cerd_id = myCertificado.ID;
            }
        }

        public string ID { get; set; } = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        public clsCertificado_Anexos(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }

        public clsCertificado_Anexos(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCertificado_Anexos(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Requires ID. Returns true when a row was found and copied into the properties, and false
        /// when none matched, leaving the properties as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_clsCertificado_Anexos_Carregar_ID");

            objSp.Adicionar_Parametro("@awoan_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only the first row is read, even if the procedure returns several.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            bool result = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after its row count has been read for the result.
            objSp.Retorno_DataSet.Dispose();

            objSp = null;

            return result;
        }

        /// <summary>
        /// Looks up the attachment by certificate, path, file and extension. All four must be set,
        /// and they are checked in the order certificate, file, extension, path, so the first one
        /// missing names the exception. Returns true when a match was copied in.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myawoan_cerd_id == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Certificado"));
            if (string.IsNullOrWhiteSpace(Arquivo))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            if (string.IsNullOrWhiteSpace(Extensao))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao"));
            if (string.IsNullOrWhiteSpace(Caminho))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));


            CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_clsCertificados_Anexo_Carregar_Por_Caminho");

            objSp.Adicionar_Parametro("@awoan_cerd_id", SqlDbType.VarChar, myawoan_cerd_id);
            objSp.Adicionar_Parametro("@awoan_caminho", SqlDbType.VarChar, Caminho);
            objSp.Adicionar_Parametro("@awoan_arquivo", SqlDbType.VarChar, Arquivo);
            objSp.Adicionar_Parametro("@awoan_extensao", SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }

            bool result = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSp.Retorno_DataSet.Dispose();

            objSp = null;

            return result;
        }

        /// <summary>
        /// Marks the object as loaded and copies row 0 of the first table. The cached certificate
        /// is dropped so the Certificado getter reloads it for the newly read certificate ID.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["awoan_id"].ToString();
            myawoan_cerd_id = dsQry.Tables[0].Rows[0]["awoan_cerd_id"].ToString();
            myCertificado = null;

            Caminho = dsQry.Tables[0].Rows[0]["awoan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["awoan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["awoan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["awoan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["awoan_observacoes"].ToString();

        }

        private void Salvar()
        {

        }

        /// <summary>
        /// Requires only Caminho and Arquivo. The certificate ID, extension, description and
        /// observations are sent as they are, empty strings included. On success the key returned
        /// by the procedure becomes ID and the object counts as loaded.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            if (string.IsNullOrWhiteSpace(Arquivo))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));

            CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_clsCertificados_Anexo_Inserir");

            // The return parameter carries the new key, which is read back into ID after
            // execution.
            objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSp.Adicionar_Parametro("@awoan_cerd_id", SqlDbType.VarChar, myawoan_cerd_id);
            objSp.Adicionar_Parametro("@awoan_caminho", SqlDbType.VarChar, Caminho);
            objSp.Adicionar_Parametro("@awoan_arquivo", SqlDbType.VarChar, Arquivo);
            objSp.Adicionar_Parametro("@awoan_extensao", SqlDbType.VarChar, Extensao);
            objSp.Adicionar_Parametro("@awoan_descricao", SqlDbType.VarChar, Descricao);
            objSp.Adicionar_Parametro("@awoan_observacoes", SqlDbType.VarChar, Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
                ID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row by ID; the object's properties keep their values afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_clsCertificados_Anexo_Excluir");

            objSp.Adicionar_Parametro("@awoan_id", SqlDbType.Int, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }


    }
}
