/*
 * Holds one metadata revision of a stored file and moves it to and from the database through
 * stored procedures, keyed by the file's GUID text in myArqui_id. Inserir checks the dates, the
 * file key and, for Base64 content, the size and origin path, then runs the insert procedure and
 * reloads. Carregar picks one of three load procedures by eTipo_Carregamento and copies the first
 * returned row into the properties. The upload methods write content or a thumbnail for the loaded
 * revision, so a successful load must come before them. The linked file and the creating session
 * are loaded lazily on first read.
 */
using System;
using System.Data;
using System.Drawing;
using EVRANO;
using EVRANO.Funcoes;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Repositorio
{
    /// <summary>
    /// Every database call goes through myConexao from ClasseBase, so the connection chosen in the
    /// constructor serves all commands and lazy loads.
    /// </summary>
    public class clsArquivo_Meta_Dados : ClasseBase
    {
        #region ENUM
        /// <summary>
        /// The numeric values are stored in the dado_tipo column: Upload_Dados sends them as
        /// TinyInt and a full load casts the stored integer back, so renumbering a member changes
        /// how existing rows are read.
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
        /// Selects the load procedure in Carregar and which content fields _Carregar_Campos
        /// refreshes: Completo refreshes all of them, Sem_Dados_Com_Thumbnail only the image, and
        /// Sem_Dados none.
        /// </summary>
        public enum eTipo_Carregamento
        {
            Completo = 0,
            Sem_Dados = 1,
            Sem_Dados_Com_Thumbnail = 2
        }
        #endregion

        #region PROPRIEDADES
        /// <summary>
        /// Every procedure call here runs Guid.Parse on this value, so once it is set it must hold
        /// valid GUID text.
        /// </summary>
        private string myArqui_id = string.Empty;
        private clsArquivo myArquivo = null;

        /// <summary>
        /// Filled only from the loaded row or by the Sessao_Criacao setter; Inserir ignores it and
        /// sends mySessao.ID instead.
        /// </summary>
        private string Sessao_Criacao_ID { get; set; } = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Set only by _Carregar_Campos, so -1 means no revision has been loaded yet; both upload
        /// methods reject values below 0.
        /// </summary>
        public int Revisao { get; private set; } = -1;

        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public DateTime Data_Upload { get; private set; } = DateTime.MinValue;

        public bool Oculto { get; set; } = false;

        public bool Somente_Leitura { get; set; } = false;

        public bool Sistema { get; set; } = false;

        public long    Tamanho { get; set; } = 0;

        /// <summary>
        /// Picks the unit by thresholds of 1024, 1048576 and 1073741824 bytes and divides as
        /// double: 500 gives 500 bytes, 1536 gives 1.50 KB and 5242880 gives 5.00 MB, with
        /// separators from the current culture. A negative size falls into the bytes branch.
        /// </summary>
        public string  Tamanho_Formatado
        {
            get
            {
                if (Tamanho < 1024)
                    return string.Format("{0:N0} bytes", Tamanho);
                else if (Tamanho >= 1024 && Tamanho < 1048576)
                    return string.Format("{0:N2} KB", Tamanho / 1024d);
                else if (Tamanho >= 1048576 && Tamanho < 1073741824)
                    return (Tamanho / 1024d / 1024d).ToString("N2") + " MB";
                else
                    return string.Format("{0:N2} GB", Tamanho / 1024d / 1024d / 1024d);
            }
        }

        public string Caminho_Origem { get; set; } = string.Empty;

        /// <summary>
        /// Changes only on a Completo load, and the upload methods do not update it or the Dado_*
        /// values, so a reload is needed to see new content.
        /// </summary>
        public eDado_Tipo Dado_Tipo { get; private set; } = eDado_Tipo.Desconhecido;

        public string Dado_Base64 { get; private set; } = string.Empty;

        public Image Dado_Image { get; private set; } = null;

        public string Dado_HTML { get; private set; } = string.Empty;

        public string Dado_XML { get; private set; } = string.Empty;

        public int Contador { get; private set; } = 0;

        public clsArquivo Arquivo
        {
            get
            {
                // On the first read with a key but no cached object, builds the file object and
                // loads it by ID. If this object's connection is open the file shares it;
                // otherwise the file opens its own connection from the same connection string and
                // closes it after the load.
                if (myArquivo == null && !myArqui_id.IsNullOrWhiteSpace())
                {
                    // Caso a conexão tenha sido aberta/fechada, então alreraizamos a mesma com o sessão de origem,
                    // caso a conexão esteja aberta.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                    }
                    else // Não existe conexão aberta para o objeto, logo criar uma nova e fechar ao final.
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
                myArquivo = value;
                // Copies the file's ID into the key, or clears the key on null, so the key and the
                // cache stay in step.
                if (value != null)
                    myArqui_id = myArquivo.ID;
                else
                    myArqui_id = string.Empty;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as Arquivo but builds the session from myUsuario. The
        /// setter copies the ID of the assigned session, so assigning null leaves Sessao_Criacao_ID
        /// null rather than empty.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    // Caso a conexão tenha sido aberta/fechada, então alreraizamos a mesma com o sessão de origem,
                    // caso a conexão esteja aberta.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else // Não existe conexão aberta para o objeto, logo criar uma nova e fechar ao final.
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
        #endregion

        #region INICIALIZAÇÃO
        public clsArquivo_Meta_Dados(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsArquivo_Meta_Dados(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsArquivo_Meta_Dados(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region COMANDOS
        private void Salvar() // Opção Desabilitada Intencionalmente
        {
        }

        /// <summary>
        /// The checks run in order, and the first one that fails throws a translated
        /// CampoNaoPreenchido_Exception. Dado_Tipo is set only by a full load, so the Tamanho and
        /// Caminho_Origem checks apply only to an object already loaded with Base64 content. A new
        /// instance must receive its file through Arquivo, because the key is required.
        /// </summary>
        public void Inserir()
        {
            if (Data_Criacao == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Data_Criacao)));
            }

            if (Data_Alteracao == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Data_Alteracao)));
            }

            if ((Tamanho == 0) && (Dado_Tipo == eDado_Tipo.Base64))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Tamanho)));
            }

            if (string.IsNullOrWhiteSpace(Caminho_Origem) && (Dado_Tipo == eDado_Tipo.Base64))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Caminho_Origem)));
            }

            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            // Data_Upload, Revisao and the content columns are not sent. The creating session is
            // the current mySessao, not Sessao_Criacao.
            Stored_Procedure spInserir_Arquivo_Meta_Dados = new Stored_Procedure("_sp_clsArquivo_Meta_Dados_Inserir");
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_arqui_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id), false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_data_criacao", System.Data.SqlDbType.DateTime, Data_Criacao, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_data_alteracao", System.Data.SqlDbType.DateTime, Data_Alteracao, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_oculto", System.Data.SqlDbType.Bit, Oculto, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_somente_leitura", System.Data.SqlDbType.Bit, Somente_Leitura, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_sistema", System.Data.SqlDbType.Bit, Sistema, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_tamanho", System.Data.SqlDbType.BigInt, Tamanho, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_caminho_origem", System.Data.SqlDbType.VarChar, Caminho_Origem, false);
            spInserir_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_criacao_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(spInserir_Arquivo_Meta_Dados);
                // Reloads in Completo mode with revision -1, so Revisao, Data_Upload and Contador
                // show what the database stored.
                Carregar();
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        private void Excluir() // Opção Desabilitada Intencionalmente
        {
        }
        #endregion

        #region CARREGAMENTO
        public bool Carregar()
        {
            return Carregar(-1, eTipo_Carregamento.Completo);
        }

        /// <summary>
        /// The parameter Revisao hides the property of the same name, so the value sent is the
        /// argument. Returns true when the first result table has rows; an empty result leaves
        /// every property as it was.
        /// </summary>
        public bool Carregar(int Revisao, eTipo_Carregamento Tipo_Carregamento = eTipo_Carregamento.Completo)
        {
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            string sSP = string.Empty;
            if (Tipo_Carregamento == eTipo_Carregamento.Completo)
                sSP = "_sp_clsArquivo_Meta_Dados_Carregar_ID";
            else
            {
                // A value outside the enum, such as (eTipo_Carregamento)5, returns false before
                // any database call.
                if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados_Com_Thumbnail)
                    sSP = "_sp_clsArquivo_Meta_Dados_Carregar_ID_Sem_Dados_Com_Thumb";
                else if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados)
                    sSP = "_sp_clsArquivo_Meta_Dados_Carregar_ID_Sem_Dados";
                else
                    return false;
            }

            Stored_Procedure spCarregar_Arquivo_Meta_Dados = new Stored_Procedure(sSP);
            // Guid.Parse runs outside the try, so a malformed key surfaces as a FormatException
            // instead of a translated error.
            spCarregar_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_arqui_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id), false);
            spCarregar_Arquivo_Meta_Dados.Adicionar_Parametro("@arqmt_revisao", System.Data.SqlDbType.Int, Revisao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar_Arquivo_Meta_Dados, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            if (spCarregar_Arquivo_Meta_Dados.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spCarregar_Arquivo_Meta_Dados.Retorno_DataSet, Tipo_Carregamento);
            }

            bool bRetorno = spCarregar_Arquivo_Meta_Dados.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spCarregar_Arquivo_Meta_Dados.Retorno_DataSet.Dispose();
            spCarregar_Arquivo_Meta_Dados = null;
            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row of the first table and ignores any further rows.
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

            // Clearing the cached session before storing the row's ID makes the next
            // Sessao_Criacao read load afresh. The order matters, because the setter would
            // overwrite the ID if it ran afterwards.
            Sessao_Criacao = null;
            Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["arqmt_criacao_sessa_id"].ToString();

            // Applies the same reset to the file: the key comes from the row and the cache is
            // dropped, so Arquivo reloads on its next read.
            myArqui_id = dsQry.Tables[0].Rows[0]["arqmt_arqui_id"].ToString();
            myArquivo = null;

            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_contador"]);

            // Only Completo replaces the type and all four content fields. A NULL image column
            // gives a null Dado_Image instead of a failed byte[] cast, and NULL text columns
            // become empty strings through DBNull.ToString.
            if (Tipo_Carregamento == eTipo_Carregamento.Completo)
            {
                Dado_Tipo = (eDado_Tipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqmt_dado_tipo"]);
                Dado_Base64 = dsQry.Tables[0].Rows[0]["arqmt_dado_base64"].ToString();

                if (!dsQry.Tables[0].Rows[0]["arqmt_dado_image"].Equals(DBNull.Value))
                    Dado_Image = Imagens.Converter((Byte[])dsQry.Tables[0].Rows[0]["arqmt_dado_image"]);
                else
                    Dado_Image = null;

                Dado_HTML = dsQry.Tables[0].Rows[0]["arqmt_dado_html"].ToString();
                Dado_XML = dsQry.Tables[0].Rows[0]["arqmt_dado_xml"].ToString();
            }
            else if (Tipo_Carregamento == eTipo_Carregamento.Sem_Dados_Com_Thumbnail)
            {
                // Thumbnail mode refreshes only Dado_Image; Sem_Dados leaves every Dado_* value
                // from an earlier load untouched.
                if (!dsQry.Tables[0].Rows[0]["arqmt_dado_image"].Equals(DBNull.Value))
                    Dado_Image = Imagens.Converter((Byte[])dsQry.Tables[0].Rows[0]["arqmt_dado_image"]);
                else
                    Dado_Image = null;
            }
        }
        #endregion

        #region UPLOAD
        /// <summary>
        /// Each public upload method fixes the type and forwards to Upload_Dados. The text variants
        /// pass no image, and the image variant passes empty text.
        /// </summary>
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

        public void Upload_Dados_Image(Image objImage)
        {
            Upload_Dados(eDado_Tipo.Image, string.Empty, objImage);
        }

        /// <summary>
        /// Requires the file key and a loaded revision. It then sends all four content parameters,
        /// with only the one that matches Tipo carrying a value and the rest set to DBNull. For
        /// Desconhecido none of the four is added. Errors from the execute step are not passed
        /// through Erros.Traduzir_Erro here.
        /// </summary>
        private void Upload_Dados(eDado_Tipo Tipo, string sTexto, Image objImage)
        {
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (Revisao < 0)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Revisao"));
            }

            Stored_Procedure spUpload_Dados = new Stored_Procedure("_sp_clsArquivo_Meta_Dados_Upload_Dados");
            spUpload_Dados.Adicionar_Parametro("@arqmt_arqui_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id), false);
            spUpload_Dados.Adicionar_Parametro("@arqmt_revisao", System.Data.SqlDbType.Int, Revisao, false);
            spUpload_Dados.Adicionar_Parametro("@arqmt_dado_tipo", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Tipo), false);
            if (Tipo == eDado_Tipo.Base64)
            {
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_base64", System.Data.SqlDbType.VarChar, sTexto, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_html", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_xml", System.Data.SqlDbType.Xml, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_image", System.Data.SqlDbType.Image, DBNull.Value, false);
            }
            else if (Tipo == eDado_Tipo.HTML)
            {
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_base64", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_html", System.Data.SqlDbType.VarChar, sTexto, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_xml", System.Data.SqlDbType.Xml, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_image", System.Data.SqlDbType.Image, DBNull.Value, false);
            }
            else if (Tipo == eDado_Tipo.XML)
            {
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_base64", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_html", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_xml", System.Data.SqlDbType.Xml, sTexto, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_image", System.Data.SqlDbType.Image, DBNull.Value, false);
            }
            else if (Tipo == eDado_Tipo.Image)
            {
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_base64", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_html", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_xml", System.Data.SqlDbType.Xml, DBNull.Value, false);
                spUpload_Dados.Adicionar_Parametro("@arqmt_dado_image", System.Data.SqlDbType.Image, Imagens.Converter(objImage, System.Drawing.Imaging.ImageFormat.Jpeg), false);
            }

            myConexao.Executar_Stored_Procedure(spUpload_Dados);
        }

        /// <summary>
        /// Sends the image, converted as JPEG, for the loaded revision through its own procedure,
        /// after the same key and revision checks as Upload_Dados. The local Dado_Image is not
        /// changed.
        /// </summary>
        public void Upload_Thumbnail(Image objImage)
        {
            if (string.IsNullOrWhiteSpace(myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            if (Revisao < 0)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Revisao"));
            }

            Stored_Procedure spUpload_Thumbnail = new Stored_Procedure("_sp_clsArquivo_Meta_Dados_Upload_Thumbnail");
            spUpload_Thumbnail.Adicionar_Parametro("@arqmt_arqui_id", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myArqui_id), false);
            spUpload_Thumbnail.Adicionar_Parametro("@arqmt_revisao", System.Data.SqlDbType.Int, Revisao, false);
            spUpload_Thumbnail.Adicionar_Parametro("@arqmt_dado_image", System.Data.SqlDbType.Image, Imagens.Converter(objImage, System.Drawing.Imaging.ImageFormat.Jpeg), false);

            myConexao.Executar_Stored_Procedure(spUpload_Thumbnail);
        }
        #endregion
    }
}
