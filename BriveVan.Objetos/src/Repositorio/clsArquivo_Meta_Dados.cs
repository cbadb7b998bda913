/*
 * Keeps the metadata row of one stored file (dates, flags, size, source path and one revision's
 * content) and moves it to and from the database through stored procedures. The file id held in
 * myArqui_id is the key for every call, and the linked file and creating session are loaded lazily
 * from their ids. Inserir writes the row and then reloads it. Carregar fills the fields for a
 * revision, and the upload methods need a Revisao that an earlier load has set. Each content type
 * (Base64 text, HTML, XML or image) is stored in its own column.
 */
using System;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.Repositorio
{
    public class clsArquivo_Meta_Dados : ClasseBase
    {
        #region Enumeradores
        /// <summary>
        /// Kind of content held for a revision; the value read back from arqmt_dado_tipo is cast
        /// straight to this type.
        /// </summary>
        public enum eDado_Tipo
        {
            Desconhecido    = -1,
            Base64          = 0,
            Image           = 1,
            HTML            = 2,
            XML             = 3,
            // Names CALTARIX.IO Repositorio.cs uses: the binary content it uploads travels as base64 text.
            SerializacaoBinaria = Base64, Imagem = Image
        }

        /// <summary>
        /// Chooses which load procedure Carregar runs and so which content columns _Carregar_Campos
        /// reads.
        /// </summary>
        public enum eTipo_Carregamento
        {
            Completo                    = 0,
            Sem_Dados                   = 1,
            Sem_Dados_Com_Thumbnail     = 2,
            // Name CALTARIX.IO Repositorio.cs uses for loading the metadata only.
            Somente_Meta_Dados = Sem_Dados
        }
        #endregion

        #region Propriedades Privates
        /// <summary>
        /// Cache for the lazily loaded file; it is only reloaded when it is null and myArqui_id is
        /// set.
        /// </summary>
        private clsArquivo myArquivo;
        private clsSessao mySessao_Criacao;
        /// <summary>
        /// Id of the file this metadata belongs to; Inserir, Carregar and the upload methods all
        /// require it and parse it as a Guid.
        /// </summary>
        private string myArqui_id       = string.Empty;
        /// <summary>
        /// Key used to load Sessao_Criacao lazily; it is filled from arqmt_criacao_sessa_id.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;
        #endregion

        #region Propriedades Publicas


        public bool Oculto { get; set; } = false;
        public bool Somente_Leitura { get; set; } = false;
        public bool Sistema { get; set; } = false;
        /// <summary>
        /// Stays -1 until a load sets it, and the upload methods refuse to run while it is below
        /// zero.
        /// </summary>
        public int Revisao { get; private set; } = -1;
        public long Tamanho { get; set; } = 0;
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Has no setter outside the class, so it only gets a value from a load, such as the one
        /// Inserir does.
        /// </summary>
        public DateTime Data_Upload { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Picks the unit by size and formats it with the current culture: 1023 gives "1,023
        /// bytes", 1536 gives 1536/1024 = "1.50 KB", 1073741824 gives "1.00 GB". A negative size
        /// falls into the bytes branch.
        /// </summary>
        public string Tamanho_Formatado
        {
            get
            {
                if (Tamanho < 1024)
                {
                    return String.Format("{0:N0} bytes", Tamanho);
                }
                else if (Tamanho >= 1024 && Tamanho < 1048576)
                {
                    return String.Format("{0:N2} KB", ((Double)Tamanho / 1024));
                }
                else if (Tamanho >= 1048576 && Tamanho < 1073741824)
                {
                    return ((Double)Tamanho / 1024 / 1024).ToString("N2") + " MB";
                }
                else
                {
                    return String.Format("{0:N2} GB", ((Double)Tamanho / 1024 / 1024 / 1024));
                }
            }
        }
        public string Caminho_Origem { get; set; } = string.Empty;
        /// <summary>
        /// Only set by a Completo load, so it stays Desconhecido otherwise, and the size and path
        /// checks in Inserir do not apply then.
        /// </summary>
        public eDado_Tipo Dado_Tipo { get; private set; } = eDado_Tipo.Desconhecido;
        public string Dado_Base64 { get; private set; } = string.Empty;
        public string Dado_HTML { get; private set; } = string.Empty;
        public string Dado_XML { get; private set; } = string.Empty;
        /// <summary>
        /// Holds the full image after a Completo load, or the thumbnail after a
        /// Sem_Dados_Com_Thumbnail load.
        /// </summary>
        public System.Drawing.Image Dado_Image { get; private set; }
        public int Contador { get; private set; }
        public clsArquivo Arquivo
        {
            get
            {
                // Reuses the open connection when there is one. Otherwise the loaded file gets its
                // own connection from the connection string, which is closed again after loading.
                if (myArquivo == null && !myArqui_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myArquivo               = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID            = myArqui_id;
                        myArquivo.Carregar();
                    }
                    else
                    {
                        myArquivo               = new clsArquivo(mySessao, myConexao.String_Conexao);
                        myArquivo.ID            = myArqui_id;
                        myArquivo.Carregar();

                        myArquivo.Conexao.Fechar();
                    }
                }
                return myArquivo;
            }
            set
            {
                myArquivo = value;
                // Keeps the id in step with the object, so assigning null also clears the key that
                // Inserir and Carregar require.
                if (value != null)  { myArqui_id = myArquivo.ID; }
                else                { myArqui_id = string.Empty; }
            }
        }
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loaded with the user of this object, and on the open connection or on a new one
                // that is closed after the load, as in Arquivo.
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Criacao                = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID             = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao                = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID             = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao    = value;
                // Assigning null sets the id to null as well, which is why _Carregar_Campos writes
                // the id after clearing this property.
                Sessao_Criacao_ID   = mySessao_Criacao?.ID;
            }
        }
        #endregion

        #region Construtores
        public clsArquivo_Meta_Dados(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {
        }
        public clsArquivo_Meta_Dados(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsArquivo_Meta_Dados(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos Privates

        void Salvar()
        {
            
        }

        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Inserir novos meta dados do arquivo na base de dados
        /// </summary>
        public void Inserir()
        {
            #region [Validacoes]
            if (Data_Criacao == DateTime.MinValue) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Data_Criacao")); }
            if (Data_Alteracao == DateTime.MinValue) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Data_Alteracao")); }
            // Size and source path are only required when the content type is Base64.
            if (Tamanho == 0 && Dado_Tipo == eDado_Tipo.Base64) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Tamanho")); }
            if (Caminho_Origem.IsNullOrWhiteSpace() && Dado_Tipo == eDado_Tipo.Base64) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho_Origem")); }
            if (myArqui_id.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }

            #endregion

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsArquivo_Meta_Dados_Inserir");

            oSp.Adicionar_Parametro("@arqmt_arqui_id",              System.Data.SqlDbType.UniqueIdentifier,     Guid.Parse(myArqui_id));
            oSp.Adicionar_Parametro("@arqmt_data_criacao",          System.Data.SqlDbType.DateTime,             Data_Criacao);
            oSp.Adicionar_Parametro("@arqmt_data_alteracao",        System.Data.SqlDbType.DateTime,             Data_Alteracao);
            oSp.Adicionar_Parametro("@arqmt_oculto",                System.Data.SqlDbType.Bit,                  Oculto);
            oSp.Adicionar_Parametro("@arqmt_somente_leitura",       System.Data.SqlDbType.Bit,                  Somente_Leitura);
            oSp.Adicionar_Parametro("@arqmt_sistema",               System.Data.SqlDbType.Bit,                  Sistema);
            oSp.Adicionar_Parametro("@arqmt_tamanho",               System.Data.SqlDbType.BigInt,               Tamanho);
            oSp.Adicionar_Parametro("@arqmt_caminho_origem",        System.Data.SqlDbType.VarChar,              Caminho_Origem);
            // The session is the one this object was built with, not Sessao_Criacao.
            oSp.Adicionar_Parametro("@arqmt_criacao_sessa_id",      System.Data.SqlDbType.Int,                  mySessao.ID);
            

            try
            {
                myConexao.Executar_Stored_Procedure(oSp);
                // Reloads the full row, which is the only way Revisao, Data_Upload and Contador
                // get their values after an insert. An error from either the insert or the reload
                // is translated.
                Carregar();
            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }
        }

        private void Excluir()
        {

        }

        /// <summary>
        /// Carregar meta dados completos do arquivo informado
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            // -1 is passed unchanged to the procedure as the revision.
            return Carregar(-1, eTipo_Carregamento.Completo);
        }
        /// <summary>
        /// Carregar meta dados do arquivo informado através da revisão
        /// </summary>
        /// <param name="Revisao">Revisão informada</param>
        /// <param name="Tipo_Carregamento">Define se os campos com BLOBs (dados e thumbnail) serão carregados</param>
        public bool Carregar(int Revisao, eTipo_Carregamento Tipo_Carregamento = eTipo_Carregamento.Completo)
        {
            // Requires the file id, which goes into the query.
            if (myArqui_id.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }

            string oStoredProcedure = string.Empty;

            // An enum value outside the known cases returns false without running any query.
            switch (Tipo_Carregamento)
            {
                case eTipo_Carregamento.Completo:                       oStoredProcedure = "_sp_clsArquivo_Meta_Dados_Carregar_ID";                                     break;
                case eTipo_Carregamento.Sem_Dados_Com_Thumbnail:        oStoredProcedure = "_sp_clsArquivo_Meta_Dados_Carregar_ID_Sem_Dados_Com_Thumb";                 break;
                case eTipo_Carregamento.Sem_Dados:                      oStoredProcedure = "_sp_clsArquivo_Meta_Dados_Carregar_ID_Sem_Dados";                           break;
                default:
                    return false;
            }

            var oSp = new CALTARIX.Stored_Procedure(oStoredProcedure);

            oSp.Adicionar_Parametro("@arqmt_arqui_id",               System.Data.SqlDbType.UniqueIdentifier,    Guid.Parse(myArqui_id));
            oSp.Adicionar_Parametro("@arqmt_revisao",                System.Data.SqlDbType.Int,                 Revisao);
            
            try
            {
                myConexao.Carregar_Stored_Procedure(oSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }
            catch (Exception erro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(erro);
            }

            // Only the first row of the first table is read, and false is returned when that table
            // is empty, which leaves the fields as they were.
            if (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(oSp.Retorno_DataSet, Tipo_Carregamento);
            }

            var retorno = (oSp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The result set is disposed once the fields have been copied out of it.
            oSp.Retorno_DataSet.Dispose();
            oSp = null;


            return retorno;
        }

        /// <summary>
        /// Requires at least one row. Carregar checks this before calling it.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry, eTipo_Carregamento Tipo_Carregamento)
        {
            myCarregado                 = true;

            Revisao                     = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_revisao"]);
            Data_Criacao                = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["arqmt_data_criacao"]);
            Data_Alteracao              = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["arqmt_data_alteracao"]);
            Data_Upload                 = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["arqmt_data_upload"]);
            Oculto                      = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqmt_oculto"]);
            Somente_Leitura             = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqmt_somente_leitura"]);
            Sistema                     = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["arqmt_sistema"]);
            Tamanho                     = Convert.ToInt64(dsQry.Tables[0].Rows[0]["arqmt_tamanho"]);
            Caminho_Origem              = dsQry.Tables[0].Rows[0]["arqmt_caminho_origem"].ToString();
            // The order matters: the Sessao_Criacao setter writes its id, so that id is set from
            // the row only after the cached session is cleared. The file cache is cleared the same
            // way, so the next read of either property loads it again.
            Sessao_Criacao              = null;
            Sessao_Criacao_ID           = dsQry.Tables[0].Rows[0]["arqmt_criacao_sessa_id"].ToString();
            myArqui_id                  = dsQry.Tables[0].Rows[0]["arqmt_arqui_id"].ToString();
            myArquivo                   = null;
            Contador                    = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_contador"]);

            #region Carregar BLOBS

            // A Sem_Dados load does not touch the content fields, so values from an earlier
            // Completo load stay in place.
            if (Tipo_Carregamento == eTipo_Carregamento.Completo)
            {
                Dado_Tipo               = (eDado_Tipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_dado_tipo"]);
                Dado_Base64             = dsQry.Tables[0].Rows[0]["arqmt_dado_base64"].ToString();
                // A null image is checked for before the cast to byte[]. The text columns turn
                // DBNull into an empty string through ToString.
                if (!dsQry.Tables[0].Rows[0]["arqmt_dado_image"].Equals(DBNull.Value)) { Dado_Image        = CALTARIX.Funcoes.Imagens.Converter((byte[])dsQry.Tables[0].Rows[0]["arqmt_dado_image"]); }
                else { Dado_Image = null; }
                Dado_HTML               = dsQry.Tables[0].Rows[0]["arqmt_dado_html"].ToString();
                Dado_XML                = dsQry.Tables[0].Rows[0]["arqmt_dado_xml"].ToString();
            }
            else if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados_Com_Thumbnail)
            {
                if (!dsQry.Tables[0].Rows[0]["arqmt_dado_image"].Equals(DBNull.Value)) { Dado_Image        = CALTARIX.Funcoes.Imagens.Converter((byte[])dsQry.Tables[0].Rows[0]["arqmt_dado_image"]); }
                else { Dado_Image = null; }
            }


            #endregion
        }

        public void Upload_Dados_Base64(string sBase64)
        {
            Upload_Dados(eDado_Tipo.Base64, sBase64, null);
        }
        public void Upload_Dados_HTML(string sHTML)
        {
            Upload_Dados(eDado_Tipo.HTML, sHTML, null);
        }
        public void Upload_Dados_XML(string sXML)
        {
            Upload_Dados(eDado_Tipo.XML, sXML, null);
        }
        public void Upload_Dados_Image(System.Drawing.Image objImage)
        {
            // The text column value is empty because the image goes in its own parameter.
            Upload_Dados(eDado_Tipo.Image, string.Empty, objImage);
        }
        /// <summary>
        /// Needs the file id and a revision that a load has set. The stored row is changed, but the
        /// local Dado_* properties are not, so Carregar must be called to see the new content.
        /// </summary>
        private void Upload_Dados(eDado_Tipo Tipo, string sTexto, System.Drawing.Image objImage)
        {
            if (myArqui_id.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }
            if (Revisao < 0) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Revisao")); }

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsArquivo_Meta_Dados_Upload_Dados");

            oSp.Adicionar_Parametro("@arqmt_arqui_id", System.Data.SqlDbType.UniqueIdentifier,      Guid.Parse(myArqui_id));
            oSp.Adicionar_Parametro("@arqmt_revisao",           System.Data.SqlDbType.Int,                   Revisao);
            oSp.Adicionar_Parametro("@arqmt_dado_tipo",         System.Data.SqlDbType.TinyInt,               Convert.ToInt32(Tipo));

            // Exactly one content parameter gets a value and the other three are sent as DBNull.
            // For Desconhecido none of the four is added.
            if (Tipo == eDado_Tipo.Base64)
            {
                oSp.Adicionar_Parametro("@arqmt_dado_base64",       System.Data.SqlDbType.VarChar,               sTexto);
                oSp.Adicionar_Parametro("@arqmt_dado_html",         System.Data.SqlDbType.VarChar,               DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_xml",          System.Data.SqlDbType.Xml,                   DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_image",        System.Data.SqlDbType.Image,                 DBNull.Value);
            }
            else if (Tipo == eDado_Tipo.HTML)
            {
                oSp.Adicionar_Parametro("@arqmt_dado_base64",       System.Data.SqlDbType.VarChar,               DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_html",         System.Data.SqlDbType.VarChar,               sTexto);
                oSp.Adicionar_Parametro("@arqmt_dado_xml",          System.Data.SqlDbType.Xml,                   DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_image",        System.Data.SqlDbType.Image,                 DBNull.Value);
            }
            else if (Tipo == eDado_Tipo.XML)
            {
                oSp.Adicionar_Parametro("@arqmt_dado_base64",       System.Data.SqlDbType.VarChar,               DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_html",         System.Data.SqlDbType.VarChar,               DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_xml",          System.Data.SqlDbType.Xml,                   sTexto);
                oSp.Adicionar_Parametro("@arqmt_dado_image",        System.Data.SqlDbType.Image,                 DBNull.Value);
            }
            else if (Tipo == eDado_Tipo.Image)
            {
                oSp.Adicionar_Parametro("@arqmt_dado_base64",       System.Data.SqlDbType.VarChar,               DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_html",         System.Data.SqlDbType.VarChar,               DBNull.Value);
                oSp.Adicionar_Parametro("@arqmt_dado_xml",          System.Data.SqlDbType.Xml,                   DBNull.Value);
                // Full images are stored as PNG, while Upload_Thumbnail stores JPEG.
                oSp.Adicionar_Parametro("@arqmt_dado_image",        System.Data.SqlDbType.Image,                 CALTARIX.Funcoes.Imagens.Converter(objImage, System.Drawing.Imaging.ImageFormat.Png));
            }

            myConexao.Executar_Stored_Procedure(oSp);
        }

        /// <summary>
        /// Writes only the image column for the current revision, so it also needs Revisao set by
        /// an earlier load.
        /// </summary>
        public void Upload_Thumbnail(System.Drawing.Image objImage)
        {
            if (myArqui_id.IsNullOrWhiteSpace()) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }
            if (Revisao < 0) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Revisao")); }

            var oSp = new CALTARIX.Stored_Procedure("_sp_clsArquivo_Meta_Dados_Upload_Thumbnail");

            oSp.Adicionar_Parametro("@arqmt_arqui_id",          System.Data.SqlDbType.UniqueIdentifier,      Guid.Parse(myArqui_id));
            oSp.Adicionar_Parametro("@arqmt_revisao",           System.Data.SqlDbType.Int,                   Revisao);
            oSp.Adicionar_Parametro("@arqmt_dado_image",        System.Data.SqlDbType.Image,                 CALTARIX.Funcoes.Imagens.Converter(objImage, System.Drawing.Imaging.ImageFormat.Jpeg));
            myConexao.Executar_Stored_Procedure(oSp);
        }

        #endregion

    }
}
