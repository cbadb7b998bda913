/*
 * Holds one revision of a file's metadata row and its stored payload, and reads and writes it
 * through stored procedures on the inherited connection. All work is keyed on the file id kept in
 * myArqui_id. Inserir validates the fields, creates the row and then reloads it. Carregar fetches
 * a revision with or without its payload and fills the properties through _Carregar_Campos. The
 * upload methods need both that id and a loaded Revisao, so a load must come first; the linked
 * file and the creating session are loaded lazily from stored ids the first time they are read.
 */
namespace BriveVan.Objetos.Repositorio
{
    using System;
    using System.Data;
    using CALTARIX;
    using CALTARIX.Exceptions;
    using CALTARIX.Extensions;
    using CALTARIX.Funcoes;
    using System.Drawing;
    using System.Drawing.Imaging;

    public class clsArquivo_Meta_Dados : ClasseBase
    {
        /// <summary>
        /// The numeric values are what gets stored: Upload_Dados sends the cast int as
        /// arqmt_dado_tipo and _Carregar_Campos casts the stored int back, so renumbering a value
        /// breaks rows already saved.
        /// </summary>
        public enum eDado_Tipo
        {
            Desconhecido = -1,
            Base64 = 0,
            Image = 1,
            HTML = 2,
            XML = 3
        }

        /// <summary>
        /// Chooses which stored procedure Carregar calls and which payload fields _Carregar_Campos
        /// fills; any value outside these three makes Carregar return false without querying.
        /// </summary>
        public enum eTipo_Carregamento
        {
            Completo = 0,
            Sem_Dados = 1,
            Sem_Dados_Com_Thumbnail = 2
        }

        /// <summary>
        /// Stays -1 until a load fills it, and Upload_Dados and Upload_Thumbnail reject a negative
        /// value, so a Carregar overload has to succeed before uploading.
        /// </summary>
        public int Revisao { get; private set; } = -1;

        /// <summary>
        /// DateTime.MinValue marks the date as unset, and Inserir refuses to run while either the
        /// creation or the change date still holds it.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public DateTime Data_Upload { get; private set; } = DateTime.MinValue;

        public bool Oculto { get; set; } = false;

        public bool Somente_Leitura { get; set; } = false;

        public bool Sistema { get; set; } = false;

        /// <summary>
        /// Byte count; Inserir requires a non-zero value only when Dado_Tipo is Base64.
        /// </summary>
        public Int64 Tamanho { get; set; } = 0;

        /// <summary>
        /// Picks a unit by 1024 thresholds and formats with the current culture's separators. For
        /// example, 500 gives "500 bytes", 1536 gives 1536 / 1024 = 1.50 KB, and 1048576 moves into
        /// MB; a negative size falls into the bytes branch.
        /// </summary>
        public string Tamanho_Formatado
        {
            get
            {
                if (Tamanho < 1024)
                    return string.Format("{0:N0} bytes", Tamanho);
                else if (Tamanho >= 1024 && Tamanho < 1048576)
                    return string.Format("{0:N2} KB", Tamanho / 1024.0);
                else if (Tamanho >= 1048576 && Tamanho < 1073741824)
                    return (Tamanho / 1024.0 / 1024.0).ToString("N2") + " MB";
                else
                    return string.Format("{0:N2} GB", Tamanho / 1024.0 / 1024.0 / 1024.0);
            }
        }

        public string Caminho_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de dado que está armazenado no MetaDados
        /// </summary>
        public eDado_Tipo Dado_Tipo { get; private set; } = eDado_Tipo.Desconhecido;

        /// <summary>
        /// The payload fields are filled only by a Completo load, and Dado_Image also by
        /// Sem_Dados_Com_Thumbnail. The upload methods write to the database without touching them,
        /// so these fields show the last loaded state.
        /// </summary>
        public string Dado_Base64 { get; private set; } = string.Empty;

        public Image Dado_Image { get; private set; } = null;

        public string Dado_HTML { get; private set; } = string.Empty;

        public string Dado_XML { get; private set; } = string.Empty;

        /// <summary>
        /// Read from arqmt_contador on each load; nothing in this class changes it.
        /// </summary>
        public int Contador { get; private set; } = 0;

        /// <summary>
        /// Caso os metadados já estejam carregados, esse campo pode ser utilizado, evitando a existencia de um select a mais
        /// </summary>
        private string myArqui_id = string.Empty;

        /// <summary>
        /// Cache for the linked file object; each load clears it so that the getter reloads it from
        /// the fresh id.
        /// </summary>
        private clsArquivo myArquivo = null;
        public clsArquivo Arquivo
        {
            get
            {
                // The load happens only once per cache: with no id the getter returns null, and a
                // loaded object is returned as is until the setter or a reload replaces it.
                if (myArquivo == null && !myArqui_id.IsNullOrWhiteSpace())
                {
                    // An open connection is reused. Otherwise the file object gets its own
                    // connection built from the connection string, and that connection is closed
                    // right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                    }
                    else
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao.String_Conexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                        myArquivo.Conexao.Fechar();
                    }
                }

                return myArquivo;
            }
            set
            {
                // Keeps the id in step with the object, so Inserir, Carregar and the uploads use
                // the assigned file's ID; assigning null clears the id and makes those methods
                // throw.
                myArquivo = value;

                if (value != null)
                    myArqui_id = myArquivo.ID;
                else
                    myArqui_id = string.Empty;
            }
        }

        /// <summary>
        /// Id of the session that created the row; Sessao_Criacao loads the session from it on
        /// demand.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;

        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Uses the same lazy load as Arquivo, but the session is built with the inherited
                // user object instead of a session.
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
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

            set
            {
                mySessao_Criacao = value;

                Sessao_Criacao_ID = mySessao_Criacao?.ID;
            }
        }

        public clsArquivo_Meta_Dados(clsSessao objSessao) : base(objSessao)
        { }

        public clsArquivo_Meta_Dados(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsArquivo_Meta_Dados(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        private void Salvar()
        {

        }

        /// <summary>
        /// Checks the required fields, runs the insert procedure for myArqui_id and then reloads
        /// through Carregar(), so Revisao, Data_Upload and Contador come from the stored row.
        /// </summary>
        public void Inserir()
        {
            if (Data_Criacao == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Criacao"));

            if (Data_Alteracao == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Alteracao"));

            // Dado_Tipo is set only by a Completo load, so on a fresh object it is Desconhecido
            // and these two Base64 checks do not fire.
            if (Tamanho == 0 && Dado_Tipo == eDado_Tipo.Base64)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Tamanho"));

            if (string.IsNullOrWhiteSpace(Caminho_Origem) && Dado_Tipo == eDado_Tipo.Base64)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho_Origem"));

            // Checks the id, which is what is read below.
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Meta_Dados_Inserir");

            objSP.Adicionar_Parametro("@arqmt_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id));
            objSP.Adicionar_Parametro("@arqmt_data_criacao", SqlDbType.DateTime, Data_Criacao);
            objSP.Adicionar_Parametro("@arqmt_data_alteracao", SqlDbType.DateTime, Data_Alteracao);
            objSP.Adicionar_Parametro("@arqmt_oculto", SqlDbType.Bit, Oculto);
            objSP.Adicionar_Parametro("@arqmt_somente_leitura", SqlDbType.Bit, Somente_Leitura);
            objSP.Adicionar_Parametro("@arqmt_sistema", SqlDbType.Bit, Sistema);
            objSP.Adicionar_Parametro("@arqmt_tamanho", SqlDbType.BigInt, Tamanho);
            objSP.Adicionar_Parametro("@arqmt_caminho_origem", SqlDbType.VarChar, Caminho_Origem);
            // The creating session sent here is this object's inherited session, not
            // Sessao_Criacao.
            objSP.Adicionar_Parametro("@arqmt_criacao_sessa_id", SqlDbType.Int, mySessao.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // Failures during the reload are translated by the same catch as the insert.
                Carregar();
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        private void Excluir()
        {

        }

        /// <summary>
        /// Loads the full payload with -1 passed to the procedure as the revision.
        /// </summary>
        public bool Carregar()
        {
            return Carregar(-1);
        }

        /// <summary>
        /// Carrega os meta dados do arquivo passado a classe
        /// </summary>
        public bool Carregar(int Revisao, eTipo_Carregamento Tipo_Carregamento = eTipo_Carregamento.Completo)
        {
            // Needs myArqui_id, since it goes into the query.
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            // Each load type maps to its own procedure; an enum value outside the three returns
            // false before any query is made.
            string sSP = string.Empty;

            if (Tipo_Carregamento == eTipo_Carregamento.Completo)
                sSP = "_sp_clsArquivo_Meta_Dados_Carregar_ID";
            else
            {
                if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados_Com_Thumbnail)
                    sSP = "_sp_clsArquivo_Meta_Dados_Carregar_ID_Sem_Dados_Com_Thumb";
                else if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados)
                    sSP = "_sp_clsArquivo_Meta_Dados_Carregar_ID_Sem_Dados";
                else
                    return false;
            }

            Stored_Procedure objSP = new Stored_Procedure(sSP);

            objSP.Adicionar_Parametro("@arqmt_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id));
            objSP.Adicionar_Parametro("@arqmt_revisao", SqlDbType.Int, Revisao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used. Zero rows leave every property as it was and return
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet, Tipo_Carregamento);
            }

            bool blnRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed once the fields are copied out, because nothing kept by the
            // object refers to it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return blnRetorno;
        }

        /// <summary>
        /// Copies row 0 into the properties and marks the object as loaded. Payload fields are set
        /// only for the load types that return them, and other types leave them as they were.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry, eTipo_Carregamento Tipo_Carregamento)
        {
            myCarregado = true;

            Revisao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_revisao"]);
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["arqmt_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["arqmt_data_alteracao"]);
            Data_Upload = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["arqmt_data_upload"]);
            Oculto = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqmt_oculto"]);
            Somente_Leitura = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqmt_somente_leitura"]);
            Sistema = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqmt_sistema"]);
            Tamanho = Convert.ToInt64(dsQry.Tables[0].Rows[0]["arqmt_tamanho"]);
            Caminho_Origem = dsQry.Tables[0].Rows[0]["arqmt_caminho_origem"].ToString();

            // The order matters here. The setter writes its null ID into Sessao_Criacao_ID, so the
            // stored id has to be assigned after it; the same step drops any cached session so the
            // getter reloads.
            Sessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["arqmt_criacao_sessa_id"].ToString();

            // The field is set directly rather than through Arquivo, so the cached object is
            // cleared on the next line for the getter to reload by the new id.
            myArqui_id = dsQry.Tables[0].Rows[0]["arqmt_arqui_id"].ToString();
            myArquivo = null;

            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_contador"]);

            if (Tipo_Carregamento == eTipo_Carregamento.Completo)
            {
                // Casts the stored int straight to the enum; a number outside it is kept as an
                // unnamed enum value.
                Dado_Tipo = (eDado_Tipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_dado_tipo"]);
                Dado_Base64 = dsQry.Tables[0].Rows[0]["arqmt_dado_base64"].ToString();

                // A database null leaves no image; otherwise Imagens.Converter turns the bytes
                // into an Image.
                if (!dsQry.Tables[0].Rows[0]["arqmt_dado_image"].Equals(System.DBNull.Value))
                    Dado_Image = Imagens.Converter((byte[])dsQry.Tables[0].Rows[0]["arqmt_dado_image"]);
                else
                    Dado_Image = null;

                Dado_HTML = dsQry.Tables[0].Rows[0]["arqmt_dado_html"].ToString();
                Dado_XML = dsQry.Tables[0].Rows[0]["arqmt_dado_xml"].ToString();
            }
            else if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados_Com_Thumbnail)
            {
                // Only the image column is read here, so Dado_Tipo, Dado_Base64, Dado_HTML and
                // Dado_XML keep their earlier values.
                if (!dsQry.Tables[0].Rows[0]["arqmt_dado_image"].Equals(System.DBNull.Value))
                    Dado_Image = Imagens.Converter((byte[])dsQry.Tables[0].Rows[0]["arqmt_dado_image"]);
                else
                    Dado_Image = null;
            }
        }

        /// <summary>
        /// Faz o upload de texto em Base64
        /// </summary>
        public void Upload_Dados_Base64(string sBase64)
        {
            Upload_Dados(eDado_Tipo.Base64, sBase64, null);
        }

        /// <summary>
        /// Faz o upload de HTML
        /// </summary>
        public void Upload_Dados_HTML(string sHTML)
        {
            Upload_Dados(eDado_Tipo.HTML, sHTML, null);
        }

        /// <summary>
        /// Faz o upload de XML
        /// </summary>
        public void Upload_Dados_XML(string sXML)
        {
            Upload_Dados(eDado_Tipo.XML, sXML, null);
        }

        /// <summary>
        /// Faz o upload de uma imagem
        /// </summary>
        public void Upload_Dados_Image(Image objImage)
        {
            Upload_Dados(eDado_Tipo.Image, string.Empty, objImage);
        }

        /// <summary>
        /// Faz o Upload dos Dados de um Arquivo (registro)
        /// </summary>
        /// <param name="Tipo">Texto ou Imagem</param>
        private void Upload_Dados(eDado_Tipo Tipo, string sTexto, Image objImage)
        {
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            // Revisao becomes non-negative only after a load, so this rejects an object that was
            // never loaded.
            if (Revisao < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Revisao"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Meta_Dados_Upload_Dados");

            objSP.Adicionar_Parametro("@arqmt_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id));
            objSP.Adicionar_Parametro("@arqmt_revisao", SqlDbType.Int, Revisao);

            // The enum's int value is sent as a TinyInt.
            objSP.Adicionar_Parametro("@arqmt_dado_tipo", SqlDbType.TinyInt, Convert.ToInt32(Tipo));

            if (Tipo == eDado_Tipo.Base64)
            {
                objSP.Adicionar_Parametro("@arqmt_dado_base64", SqlDbType.VarChar, sTexto);
                objSP.Adicionar_Parametro("@arqmt_dado_html", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_xml", SqlDbType.Xml, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_image", SqlDbType.Image, DBNull.Value);
            }

            if (Tipo == eDado_Tipo.HTML)
            {
                objSP.Adicionar_Parametro("@arqmt_dado_base64", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_html", SqlDbType.VarChar, sTexto);
                objSP.Adicionar_Parametro("@arqmt_dado_xml", SqlDbType.Xml, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_image", SqlDbType.Image, DBNull.Value);
            }

            if (Tipo == eDado_Tipo.XML)
            {
                objSP.Adicionar_Parametro("@arqmt_dado_base64", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_html", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_xml", SqlDbType.Xml, sTexto);
                objSP.Adicionar_Parametro("@arqmt_dado_image", SqlDbType.Image, DBNull.Value);
            }

            if (Tipo == eDado_Tipo.Image)
            {
                objSP.Adicionar_Parametro("@arqmt_dado_base64", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_html", SqlDbType.VarChar, DBNull.Value);
                objSP.Adicionar_Parametro("@arqmt_dado_xml", SqlDbType.Xml, DBNull.Value);
                // The Image object is converted to JPEG bytes first, as in Upload_Thumbnail.
                objSP.Adicionar_Parametro("@arqmt_dado_image", SqlDbType.Image, Imagens.Converter(objImage, ImageFormat.Jpeg));
            }

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Conforme o nome, faz o Upload da Thumbnail de uma imagem do MetaDados. A thumbnail é a imagem menor de uma maior. Itens conhecidos que usam, tais como Youtube e Google Drive.
        /// </summary>
        /// <param name="objImage">Imagem redimensionada</param>
        public void Upload_Thumbnail(Image objImage)
        {
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (Revisao < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Revisao"));
            }

            Stored_Procedure objSP = new Stored_Procedure("_sp_clsArquivo_Meta_Dados_Upload_Thumbnail");

            objSP.Adicionar_Parametro("@arqmt_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id));
            objSP.Adicionar_Parametro("@arqmt_revisao", SqlDbType.Int, Revisao);
            objSP.Adicionar_Parametro("@arqmt_dado_image", SqlDbType.Image, Imagens.Converter(objImage, ImageFormat.Jpeg));

            myConexao.Executar_Stored_Procedure(objSP);
        }
    }
}
