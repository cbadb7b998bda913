/*
 * Imports one expense record into the Paytrack_Dados table, after the caller has filled the public
 * properties. Construction reads the ERP_REPOS_ANEXO_PAYTRACK parameter and resolves it through
 * clsRepositorio_Local to a repository location, and leaves the location empty when either step
 * yields nothing. Importar_Registro first asks a stored procedure whether a matching record
 * exists. When a repository, a URL and an ID are all present, it downloads the image with
 * Chilkat.Http to the temp folder and uploads it under ANEXOS\PAYTRACK\<id>\. It then builds an
 * INSERT with SQLEdit, where MinValue sentinels in date and number properties become NULL, except
 * quantity, which becomes 0.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using System;
using System.Data;
using clsSessao = BriveVan.Objetos.clsSessao;

namespace BriveVan.Negocios.Integracao.Paytrack
{
    public class RDV11 : ClasseBaseConexao
    {
        /// <summary>
        /// Holds the resolved repository location, or empty. Empty means attachments are never
        /// downloaded, and imports still insert the row with an empty attachment path.
        /// </summary>
        private string myUnidade_Repositorio = string.Empty;

        /// <summary>
        /// int.MinValue marks an ID that was not set. With that value the attachment step is
        /// skipped, although the insert still writes the sentinel number.
        /// </summary>
        public int paytrack_id_registro { get; set; } = int.MinValue;
        public string paytrack_descricao { get; set; } = string.Empty;
        public string paytrack_situacao { get; set; } = string.Empty;
        public DateTime paytrack_data_prestacao_contas { get; set; } = DateTime.MinValue;
        public string paytrack_conferente { get; set; } = string.Empty;
        public DateTime paytrack_data_conferencia { get; set; } = DateTime.MinValue;
        public string paytrack_aprovador { get; set; } = string.Empty;
        public DateTime paytrack_data_finalizacao { get; set; } = DateTime.MinValue;
        public string paytrack_colaborador { get; set; } = string.Empty;
        public string paytrack_participantes { get; set; } = string.Empty;
        public string paytrack_matricula { get; set; } = string.Empty;
        public string paytrack_CPF { get; set; } = string.Empty;
        public string paytrack_fornecedor { get; set; } = string.Empty;
        public string paytrack_tipo_despesa { get; set; } = string.Empty;
        public DateTime paytrack_data_despesa { get; set; } = DateTime.MinValue;
        public string paytrack_identificador { get; set; } = string.Empty;
        public string paytrack_centro_de_custo { get; set; } = string.Empty;
        /// <summary>
        /// decimal.MinValue marks an unset number. Percent and value become NULL on insert, while
        /// quantity becomes 0.
        /// </summary>
        public decimal paytrack_percentual { get; set; } = decimal.MinValue;
        public decimal paytrack_quantidade { get; set; } = decimal.MinValue;
        public string paytrack_moeda { get; set; } = string.Empty;
        public decimal paytrack_valor { get; set; } = decimal.MinValue;
        public string paytrack_justificativa { get; set; } = string.Empty;
        public string paytrack_projeto { get; set; } = string.Empty;
        public string paytrack_unidade_negocio { get; set; } = string.Empty;
        public string paytrack_fluxo { get; set; } = string.Empty;
        public string paytrack_conta_contabil { get; set; } = string.Empty;
        public string paytrack_conta_financeira { get; set; } = string.Empty;
        public string paytrack_tipo_pagamento { get; set; } = string.Empty;
        public DateTime paytrack_data_criacao { get; set; } = DateTime.MinValue;
        public string paytrack_numero_nota { get; set; } = string.Empty;
        public string paytrack_url_imagem { get; set; } = string.Empty;
        public string paytrack_caminho_anexo { get; set; } = string.Empty;

        // ===== Construtor
        public RDV11(clsSessao objSessao) : base(objSessao)
        {
            // Every constructor calls _Init after the base constructor, so myConexao and mySessao
            // are already available when the parameter is read.
            _Init();
        }

        public RDV11(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            _Init();
        }

        public RDV11(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            _Init();
        }

        private void _Init()
        {
            // The parameter holds a repository ID, and the empty string passed as the third
            // argument is used when it is not configured.
            myUnidade_Repositorio = clsParametro.Pegar(myConexao, "ERP_REPOS_ANEXO_PAYTRACK", "").Valor;
            if (!myUnidade_Repositorio.IsNullOrWhiteSpace())
            {
                clsRepositorio_Local objRep = new clsRepositorio_Local(mySessao, myConexao);
                objRep.ID = myUnidade_Repositorio;
                // On a successful load the ID is replaced by the location the path below is built
                // on. That path appends "ANEXOS\\PAYTRACK\\" directly to this value, so
                // Unidade_Completa must end with a separator.
                if (objRep.Carregar())
                {
                    myUnidade_Repositorio = objRep.Unidade_Completa;
                    return;
                }

                // A configured ID that cannot be loaded is cleared, so the instance behaves as if
                // no repository were set.
                myUnidade_Repositorio = string.Empty;
            }
        }


        // ===== Funções Públicas
        public Exception Importar_Registro(bool bIgnorarFalhaDownload = true)
        {
            // Registro já existe então ignorar ele
            if (Existe_Registro())
            {
                // A duplicate is reported as a returned MensagemInformativa_Exception, so the
                // caller can tell "skipped" apart from a null success or another failure type.
                // Existe_Registro runs before the try below, so an error inside it is thrown
                // rather than returned.
                return new MensagemInformativa_Exception("Registro já existe e foi ignorado");
            }

            // Fazendo download do anexo
            try
            {
                // Cleared on every call, so a reused instance never inserts the attachment path
                // left over from an earlier import.
                paytrack_caminho_anexo = string.Empty; //Inicializando garatindo que sempre esteja vazio

                // All three must hold: a repository location, an image URL, and an ID different
                // from the sentinel. Otherwise the row is inserted with an empty attachment path.
                if (!myUnidade_Repositorio.IsNullOrWhiteSpace()
                    && paytrack_url_imagem.IsNullOrWhiteSpace() == false
                    && paytrack_id_registro != int.MinValue)
                {
                    try
                    {
                        string sArquivo_Nome_Original = string.Empty;
                        string sArquivo_URL_Local_Temp = string.Empty;

                        // Montando nomes dos arquivos de origem, temp e destino
                        using (Chilkat.Http objHTTP = new Chilkat.Http())
                        {
                            string sTemp = System.IO.Path.GetTempPath();
                            // Only the last segment of the URL path becomes the file name, and the
                            // query string is dropped. For example, a path ending in
                            // /files/nota.pdf yields nota.pdf, which is then saved in the system
                            // temp folder.
                            sArquivo_Nome_Original = System.IO.Path.GetFileName(new Uri(paytrack_url_imagem).AbsolutePath);
                            sArquivo_URL_Local_Temp = System.IO.Path.Combine(sTemp, sArquivo_Nome_Original);
                            // Download reports failure through its return value. The throw turns
                            // that into the catch below, carrying Chilkat's LastErrorText.
                            if (objHTTP.Download(paytrack_url_imagem, sArquivo_URL_Local_Temp) == false)
                            {
                                throw new Exception(objHTTP.LastErrorText);
                            }
                        }
                        
                        // Fazer upload do arquivo para o Repositorio
                        string sRepo_Path = this.myUnidade_Repositorio + "ANEXOS\\PAYTRACK\\";
                        // Each record gets its own folder named by its ID. For example, ID 1234
                        // yields <location>ANEXOS\PAYTRACK\1234\, and the stored path becomes that
                        // folder plus nota.pdf.
                        string sRepo_PathCompleto = $"{sRepo_Path}{paytrack_id_registro}\\";
                        // The path is set before the upload and cleared again if the upload
                        // returns an error, so it is kept only when the upload succeeds.
                        paytrack_caminho_anexo = sRepo_PathCompleto + sArquivo_Nome_Original;
                        // Repositorio.Upload_Arquivo returns its failure instead of throwing,
                        // hence the null check rather than a catch.
                        Exception objExcep = CALTARIX.IO.Repositorio.Upload_Arquivo(sArquivo_URL_Local_Temp, sRepo_PathCompleto);
                        if (objExcep is not null)
                        {
                            paytrack_caminho_anexo = string.Empty; //Reforçando que se falhar está vazio
                            // With the default true, an upload failure is ignored and the row is
                            // still inserted with an empty path. With false, the method returns
                            // before the insert.
                            if (!bIgnorarFalhaDownload)
                            {
                                return new Exception("Erro ao efetuar upload no repositório: " + objExcep.Message);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers download errors, an invalid URL passed to new Uri, and temp-path
                        // errors. They follow the same flag rule as upload failures.
                        paytrack_caminho_anexo = string.Empty; //Reforçando que se falhar está vazio
                        if (!bIgnorarFalhaDownload)
                        {
                            return new Exception("Erro ao baixar a imagem: " + ex.Message);
                        }
                    }
                }


                // Executar Insert
                SQLEdit objEdit = new SQLEdit();
                // Builds a SQL Server INSERT into Paytrack_Dados, one Fd call per column. The text
                // is produced only at CreateSQL.
                objEdit.AddNew("Paytrack_Dados", SQLEdit.eType.Sql_Server);
                objEdit.Fd("paytrack_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                // The text GETDATE() is passed with sqlEdit_NoChanges, the same mode used for the
                // literal NULL below, rather than as a date value.
                objEdit.Fd("paytrack_data_importacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                objEdit.Fd("paytrack_id_registro", paytrack_id_registro, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                objEdit.Fd("paytrack_descricao", paytrack_descricao, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_situacao", paytrack_situacao, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                // Each optional date follows this pattern: the DateTime.MinValue sentinel writes
                // NULL, and any other value is written as a date.
                if (paytrack_data_prestacao_contas != DateTime.MinValue)
                {
                    objEdit.Fd("paytrack_data_prestacao_contas", paytrack_data_prestacao_contas, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                }
                else
                {
                    objEdit.Fd("paytrack_data_prestacao_contas", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                objEdit.Fd("paytrack_conferente", paytrack_conferente, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                if (paytrack_data_conferencia != DateTime.MinValue)
                {
                    objEdit.Fd("paytrack_data_conferencia", paytrack_data_conferencia, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                }
                else
                {
                    objEdit.Fd("paytrack_data_conferencia", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                objEdit.Fd("paytrack_aprovador", paytrack_aprovador, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                if (paytrack_data_finalizacao != DateTime.MinValue)
                {
                    objEdit.Fd("paytrack_data_finalizacao", paytrack_data_finalizacao, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                }
                else
                {
                    objEdit.Fd("paytrack_data_finalizacao", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                objEdit.Fd("paytrack_colaborador", paytrack_colaborador, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_participantes", paytrack_participantes, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_matricula", paytrack_matricula, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_CPF", paytrack_CPF, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_fornecedor", paytrack_fornecedor, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_tipo_despesa", paytrack_tipo_despesa, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                if(paytrack_data_despesa != DateTime.MinValue)
                {
                    objEdit.Fd("paytrack_data_despesa", paytrack_data_despesa, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                }
                else
                {
                    objEdit.Fd("paytrack_data_despesa", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                objEdit.Fd("paytrack_identificador", paytrack_identificador, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_centro_de_custo", paytrack_centro_de_custo, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                if (paytrack_percentual != decimal.MinValue)
                {
                    objEdit.Fd("paytrack_percentual", paytrack_percentual, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                else
                {
                    objEdit.Fd("paytrack_percentual", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                if (paytrack_quantidade != decimal.MinValue)
                {
                    objEdit.Fd("paytrack_quantidade", paytrack_quantidade, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                else
                {
                    // Unlike the other optional numbers, an unset quantity is stored as 0 instead
                    // of NULL.
                    objEdit.Fd("paytrack_quantidade", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                objEdit.Fd("paytrack_moeda", paytrack_moeda, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                if (paytrack_valor != decimal.MinValue)
                {
                    objEdit.Fd("paytrack_valor", paytrack_valor, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                else
                {
                    objEdit.Fd("paytrack_valor", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                objEdit.Fd("paytrack_justificativa", paytrack_justificativa, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_projeto", paytrack_projeto, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_unidade_negocio", paytrack_unidade_negocio, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_fluxo", paytrack_fluxo, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_conta_contabil", paytrack_conta_contabil, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_conta_financeira", paytrack_conta_financeira, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_tipo_pagamento", paytrack_tipo_pagamento, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                if (paytrack_data_criacao != DateTime.MinValue)
                {
                    objEdit.Fd("paytrack_data_criacao", paytrack_data_criacao, SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                }
                else
                {
                    objEdit.Fd("paytrack_data_criacao", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                objEdit.Fd("paytrack_numero_nota", paytrack_numero_nota, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                objEdit.Fd("paytrack_url_imagem", paytrack_url_imagem, SQLEdit.eSQLEdit_DataType.sqlEdit_String);
                // This holds either the repository path built above or an empty string, never a
                // partial value from a failed upload.
                objEdit.Fd("paytrack_caminho_anexo", paytrack_caminho_anexo, SQLEdit.eSQLEdit_DataType.sqlEdit_String);

                objEdit.CreateSQL();

                // The SQL built by SQLEdit runs directly. Any failure here, or earlier in the try,
                // is returned by the catch below and nothing is inserted.
                myConexao.Executar_Sql(objEdit.SQL);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Looks for an existing record matching the ID, expense type, justification, value and
        /// image URL. Records that differ in any of these are treated as new.
        /// </summary>
        private bool Existe_Registro()
        {
            Stored_Procedure objST = new Stored_Procedure("sp_Negocios_RDV11_Existe_Registro");
            objST.Adicionar_Parametro("@paytrack_id_registro", SqlDbType.Int, paytrack_id_registro, false);
            objST.Adicionar_Parametro("@paytrack_tipo_despesa", SqlDbType.VarChar, paytrack_tipo_despesa, false);
            objST.Adicionar_Parametro("@paytrack_justificativa", SqlDbType.VarChar, paytrack_justificativa, false);
            // The value is sent as Money. When it is unset, the decimal.MinValue sentinel is what
            // gets passed.
            objST.Adicionar_Parametro("@paytrack_valor", SqlDbType.Money, paytrack_valor, false);
            objST.Adicionar_Parametro("@paytrack_url_imagem", SqlDbType.VarChar, paytrack_url_imagem, false);

            myConexao.Carregar_Stored_Procedure(objST);
            // Reads the Total column of the first row, so the procedure must always return one
            // row. The result is true only when Total is exactly 1.
            return Convert.ToInt32(objST.Retorno_DataSet.Tables[0].Rows[0]["Total"]) == 1;
        }
        
    }
}
