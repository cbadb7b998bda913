/*
 * Maps one certificate attachment row (path, file name, extension, description, notes and owning
 * certificate id) to an object, and loads, inserts or deletes it through stored procedures on the
 * connection held by ClasseBase. Both loaders fill the fields from the first returned row through
 * _Carregar_Campos and report whether a row was found. Database errors are rethrown after passing
 * through Erros.Traduzir_Erro. The owning certificate is loaded lazily from the stored id and
 * cached until the fields are reloaded.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsCertificado_Anexos : ClasseBase
    {
        #region Propriedades Customizadas

        /// <summary>
        /// Cache for Certificado. It stays null until the first read and is cleared by
        /// _Carregar_Campos.
        /// </summary>
        clsCertificado_Qualidade_Doc myCertificado;
        /// <summary>
        /// Propriedade que retorna um objeto do tipo clsCertificado_Qualidade_Doc. Esta propriedade será nula se o campo "awoan_cerd_id" for vazio.
        /// </summary>
        public clsCertificado_Qualidade_Doc Certificado
        {
            get
            {
                // Loads once and then reuses the result. An empty id leaves it null on every read.
                if (myCertificado == null && myawoan_cerd_id != String.Empty)
                {
                    // An open connection is shared with the certificate. Otherwise the certificate
                    // gets its own connection from the same string, closed right after loading so
                    // that none stays open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCertificado = new clsCertificado_Qualidade_Doc(mySessao, myConexao);
                        myCertificado.ID = this.myawoan_cerd_id;
                        myCertificado.Carregar();
                    }
                    else
                    {
                        myCertificado = new clsCertificado_Qualidade_Doc(mySessao, myConexao.String_Conexao);
                        myCertificado.ID = this.myawoan_cerd_id;
                        myCertificado.Carregar();
                        myCertificado.Conexao.Fechar();
                    }
                }

                return myCertificado;
            }
            set
            {
                myCertificado = value;

                // Keeps the stored id in step with the object. Setting null empties the id, and a
                // later Carregar_Por_Caminho or Inserir uses the new value.
                if (value != null)
                    myawoan_cerd_id = myCertificado.ID;
                else
                    myawoan_cerd_id = String.Empty;
            }
        }
        #endregion

        public String ID { get; set; } = String.Empty;
        /// <summary>
        /// Owning certificate id, written only by the Certificado setter and by _Carregar_Campos.
        /// Empty means no certificate.
        /// </summary>
        private String myawoan_cerd_id = String.Empty;
        public String Caminho { get; set; } = String.Empty;
        public String Arquivo { get; set; } = String.Empty;
        public String Extensao { get; set; } = String.Empty;
        public String Descricao { get; set; } = String.Empty;
        public String Observacoes { get; set; } = String.Empty;

        public clsCertificado_Anexos(clsSessao objSessao) : base(objSessao)            
        {
        }
        public clsCertificado_Anexos(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsCertificado_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Requires ID and throws before any query when it is blank. Returns false, leaving the
        /// fields unchanged, when no row matches. ID is a string sent as an Int parameter.
        /// </summary>
        public Boolean Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure tsp = new Stored_Procedure("sp_clsCertificado_Anexos_Carregar_ID");
            tsp.Adicionar_Parametro("@awoan_id", SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(tsp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (tsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(tsp.Retorno_DataSet);
            }

            Boolean bReturn = (tsp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            tsp.Retorno_DataSet.Dispose();
            tsp = null;

            return bReturn;
        }
        /// <summary>
        /// Looks the attachment up by certificate id, path, file name and extension, and throws
        /// before querying if any of the four is empty.
        /// </summary>
        public Boolean Carregar_Por_Caminho()
        {
            if (myawoan_cerd_id == String.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Certificado"));

            if (String.IsNullOrWhiteSpace(this.Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            if (String.IsNullOrWhiteSpace(this.Extensao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));

            if (String.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            Stored_Procedure tsp = new Stored_Procedure("sp_clsCertificados_Anexo_Carregar_Por_Caminho");
            tsp.Adicionar_Parametro("@awoan_cerd_id", SqlDbType.VarChar, this.myawoan_cerd_id, false);
            tsp.Adicionar_Parametro("@awoan_caminho", SqlDbType.VarChar, this.Caminho, false);
            tsp.Adicionar_Parametro("@awoan_arquivo", SqlDbType.VarChar, this.Arquivo, false);
            tsp.Adicionar_Parametro("@awoan_extensao", SqlDbType.VarChar, this.Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(tsp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (tsp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(tsp.Retorno_DataSet);
            }

            Boolean bReturn = (tsp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            tsp.Retorno_DataSet.Dispose();
            tsp = null;

            return bReturn;
        }
        /// <summary>
        /// Reads only row 0 and marks the object as loaded. Clearing myCertificado makes the next
        /// Certificado read reload for the new id.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["awoan_id"].ToString();
            myawoan_cerd_id = dsQry.Tables[0].Rows[0]["awoan_cerd_id"].ToString();
            myCertificado = null;
            this.Caminho = dsQry.Tables[0].Rows[0]["awoan_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["awoan_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["awoan_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["awoan_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["awoan_observacoes"].ToString();
        }

        private void Salvar()
        {
        }

        public void Inserir()
        {
            if (String.IsNullOrWhiteSpace(this.Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));

            if (String.IsNullOrWhiteSpace(Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));

            Stored_Procedure tsp = new Stored_Procedure("sp_clsCertificados_Anexo_Inserir");

            tsp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            tsp.Adicionar_Parametro("@awoan_cerd_id", SqlDbType.VarChar, this.myawoan_cerd_id, false);
            tsp.Adicionar_Parametro("@awoan_caminho", SqlDbType.VarChar, this.Caminho, false);
            tsp.Adicionar_Parametro("@awoan_arquivo", SqlDbType.VarChar, this.Arquivo, false);
            tsp.Adicionar_Parametro("@awoan_extensao", SqlDbType.VarChar, this.Extensao, false);
            tsp.Adicionar_Parametro("@awoan_descricao", SqlDbType.VarChar, this.Descricao, false);
            tsp.Adicionar_Parametro("@awoan_observacoes", SqlDbType.VarChar, this.Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(tsp);
                this.ID = tsp.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }

        /// <summary>
        /// Deletes by ID only. The object keeps its field values afterwards.
        /// </summary>
        public void Excluir()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure tsp = new Stored_Procedure("sp_clsCertificados_Anexo_Excluir");
            tsp.Adicionar_Parametro("@awoan_id", SqlDbType.Int, this.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(tsp);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }
    }
}
