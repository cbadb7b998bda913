/*
 * Imports one expense record held in the public paytrack_* properties into the Paytrack_Dados
 * table. Each instance first resolves an attachment repository unit from a system parameter during
 * construction. Importar_Registro then checks for a duplicate through a stored procedure. If the
 * repository unit, image URL and record id are all set, it downloads the image to the temp folder,
 * uploads it into a per-record repository folder and records the resulting path. It then builds
 * and runs an INSERT, mapping unset sentinel values to NULL or 0. Outcomes are returned as
 * Exception objects, not thrown, except for failures in the duplicate check.
 */
using EVRANO;
using Chilkat;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.IO;

namespace BriveVan.Negocios.Integracao.Paytrack
{
    public class RDV11 : ClasseBaseConexao
    {
        /// <summary>
        /// Int32.MinValue, Double.MinValue, DateTime.MinValue and empty strings mark a value as not
        /// supplied. Importar_Registro writes unset dates, percentual and valor as SQL NULL and an
        /// unset quantidade as 0. The record id is also required for the image download, because it
        /// names the attachment folder.
        /// </summary>
        public Int32 paytrack_id_registro { get; set; } = Int32.MinValue;
        public String paytrack_descricao { get; set; } = String.Empty;
        public String paytrack_situacao { get; set; } = String.Empty;
        public DateTime paytrack_data_prestacao_contas { get; set; } = DateTime.MinValue;
        public String paytrack_conferente { get; set; } = String.Empty;
        public DateTime paytrack_data_conferencia { get; set; } = DateTime.MinValue;
        public String paytrack_aprovador { get; set; } = String.Empty;
        public DateTime paytrack_data_finalizacao { get; set; } = DateTime.MinValue;
        public String paytrack_colaborador { get; set; } = String.Empty;
        public String paytrack_participantes { get; set; } = String.Empty;
        public String paytrack_matricula { get; set; } = String.Empty;
        public String paytrack_CPF { get; set; } = String.Empty;
        public String paytrack_fornecedor { get; set; } = String.Empty;
        public String paytrack_tipo_despesa { get; set; } = String.Empty;
        public DateTime paytrack_data_despesa { get; set; } = DateTime.MinValue;
        public String paytrack_identificador { get; set; } = String.Empty;
        public String paytrack_centro_de_custo { get; set; } = String.Empty;
        public Double paytrack_percentual { get; set; } = Double.MinValue;
        public Double paytrack_quantidade { get; set; } = Double.MinValue;
        public String paytrack_moeda { get; set; } = String.Empty;
        public Double paytrack_valor { get; set; } = Double.MinValue;
        public String paytrack_justificativa { get; set; } = String.Empty;
        public String paytrack_projeto { get; set; } = String.Empty;
        public String paytrack_unidade_negocio { get; set; } = String.Empty;
        public String paytrack_fluxo { get; set; } = String.Empty;
        public String paytrack_conta_contabil { get; set; } = String.Empty;
        public String paytrack_conta_financeira { get; set; } = String.Empty;
        public String paytrack_tipo_pagamento { get; set; } = String.Empty;
        public DateTime paytrack_data_criacao { get; set; } = DateTime.MinValue;
        public String paytrack_numero_nota { get; set; } = String.Empty;

        /// <summary>
        /// Image source for the attachment; it is stored in the row as given and is one of the keys
        /// of the duplicate check.
        /// </summary>
        public String paytrack_url_imagem { get; set; } = String.Empty;
        /// <summary>
        /// Output of Importar_Registro rather than an input: it is cleared at the start of each
        /// import and set only when the upload returns no error.
        /// </summary>
        public String paytrack_caminho_anexo { get; set; } = String.Empty;
        /// <summary>
        /// Holds the parameter value only until _Init replaces it with the repository's full unit
        /// path; left empty, it switches off the whole download and upload step.
        /// </summary>
        private string myUnidade_Repositorio = String.Empty;
        
        /// <summary>
        /// Every constructor runs _Init after the base constructor, so each new instance reads the
        /// parameter and may load the repository through the base class's connection.
        /// </summary>
        public RDV11(clsSessao objSessao) : base(objSessao) {
            _Init();
        }
        public RDV11(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) {
            _Init();
        }
        public RDV11(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
            _Init();
        }

        /// <summary>
        /// Reads ERP_REPOS_ANEXO_PAYTRACK, defaulting to empty, and treats a non-blank value as a
        /// repository ID whose Unidade_Completa becomes the root for attachments.
        /// </summary>
        private void _Init() {
            this.myUnidade_Repositorio = clsParametro.Pegar(this.myConexao, "ERP_REPOS_ANEXO_PAYTRACK", "").Valor;

            if (!this.myUnidade_Repositorio.IsNullOrWhiteSpace()) {
                clsRepositorio_Local cloRepositorio = new clsRepositorio_Local(this.mySessao, this.myConexao);
                cloRepositorio.ID = this.myUnidade_Repositorio;

                // If the configured repository can't be loaded, the unit is emptied, so imports
                // still insert rows but never fetch images.
                if (cloRepositorio.Carregar())
                    this.myUnidade_Repositorio = cloRepositorio.Unidade_Completa;
                else
                    this.myUnidade_Repositorio = string.Empty;
            }
        }

        /// <summary>
        /// Returns null on success, a MensagemInformativa_Exception when the record is already
        /// present, or an Exception describing a failure. With bIgnorarFalhaDownload true (the
        /// default), image failures only leave the attachment path empty and the row is still
        /// inserted. With it false, they abort the import before any insert.
        /// </summary>
        public Exception Importar_Registro(Boolean bIgnorarFalhaDownload = true)
        {
            #region 1) Verifica se já existe o registro
            // This check runs outside the try block, so a database error raised here reaches the
            // caller as a thrown exception instead of a returned one.
            if (this.Existe_Registro())
                return new MensagemInformativa_Exception("Registro já existe e foi ignorado");
            #endregion

            try
            {
                // Reset first so that a path left over from an earlier import on a reused instance
                // is never written for this record.
                this.paytrack_caminho_anexo = String.Empty;

                #region 2) Realiza o download da imagem caso a unidade do repositório e a url de imagem estiverem informadas
                // The record id is required here because it becomes a folder name below; an unset
                // id would produce a folder named after Int32.MinValue.
                if (!this.myUnidade_Repositorio.IsNullOrWhiteSpace() && !this.paytrack_url_imagem.IsNullOrWhiteSpace() && this.paytrack_id_registro != Int32.MinValue)
                {
                    try
                    {
                        String sCaminhoTempArquivo = String.Empty;
                        String sNomeArquivo = String.Empty;

                        //Faz o download da imagem para o diretório temporário
                        using (Http http = new Http()) {
                            String sPathTemp = Path.GetTempPath();
                            // The file name is the last segment of the URL path, ignoring any
                            // query string: a URL ending in /docs/nota.jpg?x=1 gives nota.jpg,
                            // downloaded to the temp folder under that name.
                            sNomeArquivo = Path.GetFileName(new Uri(this.paytrack_url_imagem).AbsolutePath);
                            sCaminhoTempArquivo = Path.Combine(sPathTemp, sNomeArquivo);

                            // Chilkat's Http.Download reports failure by returning false rather
                            // than throwing, so the error text is turned into an exception that
                            // the inner catch handles.
                            Boolean bDownloadSucess = http.Download(this.paytrack_url_imagem, sCaminhoTempArquivo);

                            if (!bDownloadSucess)
                                throw new Exception(http.LastErrorText);
                        }

                        //Faz o upload o arquivo temporário para o diretório do repositório
                        String sRaiz = this.myUnidade_Repositorio + @"ANEXOS\PAYTRACK\";
                        // The unit string is prefixed as is, with no separator added. For example,
                        // unit R:\, id 123 and file nota.jpg give folder R:\ANEXOS\PAYTRACK\123\
                        // and path R:\ANEXOS\PAYTRACK\123\nota.jpg.
                        String sDiretorioRepositorio = $@"{sRaiz}{this.paytrack_id_registro}\";
                        this.paytrack_caminho_anexo = $@"{sDiretorioRepositorio}{sNomeArquivo}";

                        // The upload reports failure through a returned Exception, where null
                        // means success.
                        Exception oException = Repositorio.Upload_Arquivo(sCaminhoTempArquivo, sDiretorioRepositorio);

                        if (oException != null)
                        {
                            // The path is cleared so the row never points at a file that wasn't
                            // stored. When failures are ignored, control falls through to the
                            // insert.
                            this.paytrack_caminho_anexo = String.Empty;

                            if (!bIgnorarFalhaDownload)
                            {
                                return new Exception("Erro ao efetuar upload no repositório: " + oException.Message);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers a malformed URL (from new Uri), download errors and
                        // anything the upload throws. Failures are handled the same way as an
                        // upload error.
                        this.paytrack_caminho_anexo = String.Empty;

                        if (!bIgnorarFalhaDownload)
                            return new Exception("Erro ao baixar a imagem: " + ex.Message);
                    }
                }
                #endregion

                #region 3) Realiza a inserção do dados na tabela Paytrack_Dados
                // Columns are added in order to a single INSERT on Paytrack_Dados. Each sentinel
                // check below picks either the real value or a raw SQL literal.
                SQLEdit oSql = new SQLEdit();

                #region 3.1) Início
                oSql.AddNew("Paytrack_Dados", SQLEdit.eType.Insert);
            	// The session id and the server's GETDATE() stamp every imported row; GETDATE() is
            	// passed as raw SQL so the database evaluates it.
            	oSql.Fd("paytrack_sessa_id", this.mySessao.ID, SQLEdit.eSQLEdit_DataType.Numerico);
            	oSql.Fd("paytrack_data_importacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Sql);
                #endregion

                #region 3.2) Atributos
                oSql.Fd("paytrack_id_registro", this.paytrack_id_registro, SQLEdit.eSQLEdit_DataType.Numerico);
            	oSql.Fd("paytrack_descricao", this.paytrack_descricao, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_situacao", this.paytrack_situacao, SQLEdit.eSQLEdit_DataType.Text);

            	// An unset date goes in as the raw SQL NULL literal rather than as
            	// DateTime.MinValue; the same pattern repeats for the other date fields.
            	if (this.paytrack_data_prestacao_contas != DateTime.MinValue)
            		oSql.Fd("paytrack_data_prestacao_contas", this.paytrack_data_prestacao_contas, SQLEdit.eSQLEdit_DataType.Data);
            	else
            		oSql.Fd("paytrack_data_prestacao_contas", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

            	oSql.Fd("paytrack_conferente", this.paytrack_conferente, SQLEdit.eSQLEdit_DataType.Text);

            	if (this.paytrack_data_conferencia != DateTime.MinValue)
            		oSql.Fd("paytrack_data_conferencia", this.paytrack_data_conferencia, SQLEdit.eSQLEdit_DataType.Data);
            	else
            		oSql.Fd("paytrack_data_conferencia", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

            	oSql.Fd("paytrack_aprovador", this.paytrack_aprovador, SQLEdit.eSQLEdit_DataType.Text);

            	if (this.paytrack_data_finalizacao != DateTime.MinValue)
            		oSql.Fd("paytrack_data_finalizacao", this.paytrack_data_finalizacao, SQLEdit.eSQLEdit_DataType.Data);
            	else
            		oSql.Fd("paytrack_data_finalizacao", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

            	oSql.Fd("paytrack_colaborador", this.paytrack_colaborador, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_participantes", this.paytrack_participantes, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_matricula", this.paytrack_matricula, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_CPF", this.paytrack_CPF, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_fornecedor", this.paytrack_fornecedor, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_tipo_despesa", this.paytrack_tipo_despesa, SQLEdit.eSQLEdit_DataType.Text);

            	if (this.paytrack_data_despesa != DateTime.MinValue)
            		oSql.Fd("paytrack_data_despesa", this.paytrack_data_despesa, SQLEdit.eSQLEdit_DataType.Data);
            	else
            		oSql.Fd("paytrack_data_despesa", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

            	oSql.Fd("paytrack_identificador", this.paytrack_identificador, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_centro_de_custo", this.paytrack_centro_de_custo, SQLEdit.eSQLEdit_DataType.Text);
            	if (this.paytrack_percentual != Double.MinValue)
            		oSql.Fd("paytrack_percentual", this.paytrack_percentual, SQLEdit.eSQLEdit_DataType.Numerico);
            	else
            		oSql.Fd("paytrack_percentual", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

            	// Unlike percentual and valor, an unset quantidade is stored as 0, not NULL.
            	if (this.paytrack_quantidade != Double.MinValue)
            		oSql.Fd("paytrack_quantidade", this.paytrack_quantidade, SQLEdit.eSQLEdit_DataType.Numerico);
            	else
            		oSql.Fd("paytrack_quantidade", 0, SQLEdit.eSQLEdit_DataType.Numerico);

            	oSql.Fd("paytrack_moeda", this.paytrack_moeda, SQLEdit.eSQLEdit_DataType.Text);
            	if (this.paytrack_valor != Double.MinValue)
            		oSql.Fd("paytrack_valor", this.paytrack_valor, SQLEdit.eSQLEdit_DataType.Numerico);
            	else
            		oSql.Fd("paytrack_valor", "NULL", SQLEdit.eSQLEdit_DataType.Sql);
            	oSql.Fd("paytrack_justificativa", this.paytrack_justificativa, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_projeto", this.paytrack_projeto, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_unidade_negocio", this.paytrack_unidade_negocio, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_fluxo", this.paytrack_fluxo, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_conta_contabil", this.paytrack_conta_contabil, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_conta_financeira", this.paytrack_conta_financeira, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_tipo_pagamento", this.paytrack_tipo_pagamento, SQLEdit.eSQLEdit_DataType.Text);

            	if (this.paytrack_data_criacao != DateTime.MinValue)
            		oSql.Fd("paytrack_data_criacao", this.paytrack_data_criacao, SQLEdit.eSQLEdit_DataType.Data);
            	else
            		oSql.Fd("paytrack_data_criacao", "NULL", SQLEdit.eSQLEdit_DataType.Sql);

            	oSql.Fd("paytrack_numero_nota", this.paytrack_numero_nota, SQLEdit.eSQLEdit_DataType.Text);
            	oSql.Fd("paytrack_url_imagem", this.paytrack_url_imagem, SQLEdit.eSQLEdit_DataType.Text);
            	// Holds the repository path on success and is empty when there was no image,
            	// download was disabled or a failure was ignored.
            	oSql.Fd("paytrack_caminho_anexo", this.paytrack_caminho_anexo, SQLEdit.eSQLEdit_DataType.Text);
                #endregion

                oSql.CreateSQL();

                // Any failure while building or running the INSERT is caught below and returned to
                // the caller.
                this.myConexao.Executar_Sql(oSql.SQL);
                #endregion

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #region Auxiliares
        /// <summary>
        /// Asks the stored procedure whether a row matching id, tipo_despesa, justificativa, valor
        /// and url_imagem already exists. It reads Total from the first row of the first result
        /// table and treats the record as existing only when Total equals exactly 1.
        /// </summary>
        private Boolean Existe_Registro()
        {
            Stored_Procedure oStored = new Stored_Procedure("sp_Negocios_RDV11_Existe_Registro");
            oStored.Adicionar_Parametro("@paytrack_id_registro", System.Data.SqlDbType.Int, this.paytrack_id_registro, false);
            oStored.Adicionar_Parametro("@paytrack_tipo_despesa", System.Data.SqlDbType.VarChar, this.paytrack_tipo_despesa, false );
            oStored.Adicionar_Parametro("@paytrack_justificativa", System.Data.SqlDbType.VarChar, this.paytrack_justificativa, false);
            oStored.Adicionar_Parametro("@paytrack_valor", System.Data.SqlDbType.Money, this.paytrack_valor, false);
            oStored.Adicionar_Parametro("@paytrack_url_imagem", System.Data.SqlDbType.VarChar, this.paytrack_url_imagem, false);
            this.myConexao.Carregar_Stored_Procedure(oStored);
            return Convert.ToInt32(oStored.Retorno_DataSet.Tables[0].Rows[0]["Total"]) == 1;
        }
        #endregion
    }
}
