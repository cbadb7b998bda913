/*
 * Runs follow-up actions for outgoing fiscal documents identified by fiou_id: offering the
 * delivery-address form, cancelling documents, e-mailing the XML with its printed copy, and
 * showing the DANFSe. Each method opens its own ConexaoSqlClient from Util.Logon.String_Conexao
 * and closes it in finally, but only if it is still open. Cancelar_Nota sends authorised
 * NF-e/NFC-e to the SEFAZ cancellation form and then calls Verificar_Evento_Cancelamento_NFe_NFCe,
 * which cancels the documents listed by a stored procedure and copies the event data onto them.
 * Other cases go to LegacyUiRunner.Cancelar_Document_Fiscal. The internal methods report failure
 * by returning an Exception and return null otherwise.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.DFe;
using System;
using System.Collections.Generic;
using System.Text;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    static class UtilFaturamento
    {
        /// <summary>
        /// Opens the delivery-address form for document iFiou_ID when the ERP_FAT_NFE_ENTREGA_AUTO
        /// parameter enables it and either the customer has extra addresses in
        /// EVRANO_Cliente_Enderecos or the invoice address differs from the customer's.
        /// </summary>
        public static void Verificar_Endereco_Entrega(int iFiou_ID)
        {
            ConexaoSqlClient myConexao = null; //utilizado aqui para conexao com o banco
            try
            {
                // Abre a conexão com o banco
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The default is an empty string, so the feature is on only when the stored value
                // is exactly "1". Any other value, or a missing parameter, ends the method without
                // showing anything.
                string OBrigar_EndEntrega_NF = BriveVan.Objetos.clsParametro.Pegar(myConexao, "ERP_FAT_NFE_ENTREGA_AUTO", "").Valor;

                if (OBrigar_EndEntrega_NF == "1")
                {
                    // Dados do cliente em questao
                    var CustKey = myConexao.Pegar_Campo(string.Format("SELECT fiou_cust_fkey FROM Fiscal_Document_Out WHERE fiou_id = {0}", iFiou_ID));

                    // Verificar se existe endereco cadastrado no Cliente
                    bool bExibir = Convert.ToInt32(myConexao.Pegar_Campo("SELECT COUNT(0) FROM EVRANO_Cliente_Enderecos WHERE clend_cust_fkey = '" + CustKey.ToString().Replace("'", "''") + "'")) > 0;
                    
                    //Verificar se o endereço da nota é diferente do endereço do cliente
                    if (!bExibir)
                    {
                        // Runs only when the customer has no rows in EVRANO_Cliente_Enderecos.
                        // It compares the invoice delivery address with the customer's, ignoring
                        // case and outer spaces; for example " Rua A " and "RUA A" give 0, so the
                        // form is not shown.
                        StringBuilder sbPesquisa = new StringBuilder();

                        sbPesquisa.AppendLine("SELECT");
                        sbPesquisa.AppendLine("    CASE");
                        // If either address is NULL, the <> comparison is not true, so the CASE
                        // falls to ELSE and returns 0, and the form is not shown.
                        sbPesquisa.AppendLine("        WHEN UPPER(LTRIM(RTRIM(f.fiou_deli_adrr))) <> UPPER(LTRIM(RTRIM(c.cust_deli_adrr)))");
                        sbPesquisa.AppendLine("        THEN 1");
                        sbPesquisa.AppendLine("        ELSE 0");
                        sbPesquisa.AppendLine("    END AS OK");
                        sbPesquisa.AppendLine("FROM Fiscal_Document_Out f");
                        sbPesquisa.AppendLine("INNER JOIN Customer c ON c.cust_pkey = f.fiou_cust_fkey");
                        sbPesquisa.AppendLine(string.Format("WHERE f.fiou_id = {0}", iFiou_ID));

                        // Verificar se o endereço da nota é diferente do endereço do cliente
                        bExibir = Convert.ToInt32(myConexao.Pegar_Campo(sbPesquisa.ToString())) == 1;
                    }

                    // Carregar must run before ShowDialog so that the modal form opens with this
                    // document's data. The method waits here until the user closes it.
                    if (bExibir)
                    {
                        var frm = new BriveVan.Faturamento.Manutencao_Faturamento.frmFaturamento_Enderecos();
                        frm.Carregar(iFiou_ID);
                        frm.ShowDialog();
                    }
                        
                }
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so the caller carries on as if the
                // check had passed.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Caso o objeto não tenha sido finalizado, então o método não executou corretamente
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar(); //Fecha a conexão
            }
        }

        #region Métodos Estáticos Internos
        /// <summary>
        /// Executa o cancelamento do documento e gerencia o seu status.
        /// </summary>
        /// <param name="myOwner"></param>
        /// <param name="item"></param>
        /// <param name="bCancelou"></param>
        /// <returns>Exceção gerada</returns>
        internal static Exception Cancelar_Nota(System.Windows.Forms.Form myOwner, BriveVan.Negocios.DFe.Monitor.Monitor_GridCol item, out bool bCancelou)
        {
            // Set first so that every early return below leaves the out value false, unless a
            // branch sets it on purpose.
            bCancelou = false;

            #region Verifica se pode cancelar a NFE ou NFCe
            // Only models "55" and "65" count as NF-e/NFC-e. For any other model docName stays
            // empty and the SEFAZ-specific branches below are skipped.
            var isNFe = item.GridCol_Modelo == "55" || item.GridCol_Modelo == "65";
            var docName = string.Empty;
            if (isNFe)
            {
                if (item.GridCol_Modelo == "55") docName = "NF-e";
                else if (item.GridCol_Modelo == "65") docName = "NFC-e";
            }

            #region Cancelamento de NF-e da SEFAZ

            //Se NF-e autorizada, então, solicitar o cancelamento na SEFAZ...
            if (item.GridCol_fiou_nfe_canc_protocolo.IsNullOrWhiteSpace() && isNFe == true && !item.GridCol_fiou_nfe_protocolo.IsNullOrWhiteSpace())
            {
                // The branches are checked in order and the first one that matches wins. An
                // NF-e/NFC-e with an authorisation protocol and no cancellation protocol always
                // comes here, before the denial check.
                var frm = new BriveVan.Faturamento.Manutencao_Notas.frmNFe_Cancelamento(item.GridCol_ID);
                frm.ShowDialog();
                // Set to true once the dialog closes, whatever the user did in it. The caller then
                // does not run the system cancellation again.
                bCancelou = true; // Retornar que já foi cancelado (para não gerar o cancelamento pelo sistema)

                // Applies any cancellation events now registered, so the document the form just
                // handled is updated too. Its exception, or null, becomes this method's result.
                Exception err = Verificar_Evento_Cancelamento_NFe_NFCe(myOwner);
                return err;
            }
            #endregion

            #region Notas com protocolo denegado

            // Verificar se nota fiscal já foi denegada pela SEFAZ...
            if (!item.GridCol_fiex_nfe_protocolo_denegacao.IsNullOrWhiteSpace())
            {
                // A denied document is never cancelled. The method returns null with bCancelou
                // still false.
                Util.Mensagem.Exibir_Aviso("ATENÇÃO! A " + docName + " em questão encontra-se DENEGADA, devendo permanecer no sistema após o cancelamento, nao havendo EXCLUSÃO. Nota fiscal denegada não pode ser cancelada.");
                return null;
            }

            //Não cancelar se a DFe não possui Protocolo da SEFAZ
            else if (item.GridCol_fiou_nfe_protocolo.IsNullOrWhiteSpace() && isNFe == true)
            {
                var msg = new StringBuilder();
                msg.AppendLine("Esta Nota Fiscal não possui protocolo da SEFAZ, indicando que não foi autorizada pelo fisco.");
                msg.AppendLine();
                msg.AppendLine("Antes de continuar, avalie se o correto é:");
                msg.AppendLine("• Excluir a nota (somente se for a última emitida, permitindo reutilizar o número); ou");
                msg.AppendLine("• Inutilizar a numeração na SEFAZ (caso existam notas emitidas posteriormente).");
                msg.AppendLine();
                msg.AppendLine("Deseja prosseguir com o cancelamento?");
                // Reached only for NF-e/NFC-e without an authorisation protocol. Answering No
                // returns null with nothing cancelled, and answering Yes falls through to the
                // standard cancellation.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(msg.ToString()) == System.Windows.Forms.DialogResult.No) return null;
            }
            #endregion

            #endregion

            //Cancelamento padrão de DFe
            Util.Trabalho.Iniciar(true);
            // Runs between Iniciar and Descansar so that the busy indicator covers the whole
            // cancellation. This call sets bCancelou for the standard path.
            Exception ex = LegacyUiRunner.Cancelar_Document_Fiscal(myOwner, item.GridCol_ID, out bCancelou);
            Util.Trabalho.Descansar();
            return ex;
        }

        /// <summary>
        /// Verifica se existe nota(s) canceladas que ocorreram através do envio de evento pela SEFAZ, e atualiza as notas afetadas.
        /// </summary>
        /// <returns>Exceção gerada</returns>
        internal static Exception Verificar_Evento_Cancelamento_NFe_NFCe(System.Windows.Forms.Form myOwner)
        {
            ConexaoSqlClient myConexao = null; //utilizado aqui para conexao com o banco

            try
            {
                //Abre a Conexao com o Banco
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The procedure's first result table lists the fiou_id values of the documents to
                // cancel.
                Stored_Procedure myStored = new Stored_Procedure("sp_UtilFaturamento_Verificar_Evento_Cancelamento_NFe_NFCe");

                myConexao.Carregar_Stored_Procedure(myStored);

                //Notas que serão afetadas
                foreach (System.Data.DataRow dr in myStored.Retorno_DataSet.Tables[0].Rows)
                {
                    //Cancelar Nota, pois um evento de cancelamento foi gerado anteriormente pela SEFAZ
                    var ex = LegacyUiRunner.Cancelar_Document_Fiscal(myOwner, Convert.ToInt32(dr["fiou_id"]), out bool bCancelou);
                    // The first failure stops the loop and is returned. Documents already handled
                    // in earlier passes keep their updates.
                    if (ex != null) return ex;
                    // A document that was not actually cancelled keeps its current situation and
                    // protocol fields.
                    if (!bCancelou) continue;

                    #region Atualizar Documento Fiscal - Foi cancelada pela SEFAZ

                    StringBuilder sbPesquisa = new StringBuilder();
                    sbPesquisa.AppendLine("SELECT fiou_pkey, fdov_nProt, fdov_dhRegEvento");
                    sbPesquisa.AppendLine("FROM Fiscal_Document_Out_Events");
                    sbPesquisa.AppendLine("INNER JOIN Fiscal_Document_Out ON fdov_fiou_fkey = fiou_pkey");
                    sbPesquisa.AppendLine(string.Format("WHERE fiou_id = {0}", dr["fiou_id"]));

                    var ds = myConexao.Carregar_DataSet(sbPesquisa.ToString());

                    // Takes the first event row returned for the document. If the query returns
                    // none, indexing throws, and the catch below returns that exception.
                    System.Data.DataRow drEvento = ds.Tables[0].Rows[0];

                    SQLEdit mySQLEdit = new SQLEdit();
                    mySQLEdit.Edit("Fiscal_Document_Out",
                                   string.Format("WHERE fiou_pkey = '{0}'", drEvento["fiou_pkey"].ToString().Replace("'", "''")), SQLEdit.eType.Update);

                    // The update writes the fixed situation text together with the protocol and
                    // timestamp taken from the event row.
                    mySQLEdit.Fd("fiou_nfe_situacao", "101-Cancelamento de NF-e homologado");

                    mySQLEdit.Fd("fiou_nfe_canc_protocolo", drEvento["fdov_nProt"].ToString());
                    mySQLEdit.Fd("fiou_nfe_canc_datetime", drEvento["fdov_dhRegEvento"].ToString(), SQLEdit.eSQLEdit_DataType.DateTime);

                    mySQLEdit.CreateSQL();

                    // Each document is updated right after its own cancellation, not in one batch
                    // at the end.
                    myConexao.Executar_Sql(mySQLEdit.SQL);

                    #endregion
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Caso o objeto não tenha sido finalizado, então o método não executou corretamente
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar(); //Fecha a conexão
            }
        }
        #endregion

        #region Métodos Estáticos Internos
        /// <summary> 
        /// Enviar e-mail da Nota Fiscal Própria de forma manual...
        /// </summary> 
        /// <param name="iFiou_ID">ID do Registro em Fiscal_Document_Out (fiou_id)</param>
        /// <returns></returns>
        internal static Exception Enviar_Email_DFe_Alrerao(int iFiou_ID)
        {
            // Sends the document's XML, plus a DANFE for model 55 or a PDF for national-standard
            // NFS-e, to the customer or distributor. The series decides the sender account and the
            // optional template. After a successful send the manual dispatch is recorded.
            CALTARIX.ConexaoSqlClient myConexao = null; //utilizado aqui para conexao com o banco

            try
            {
                //Abre a Conexao com o Banco
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                bool bCancel = true;

                #region Nota Fiscal mãe (NF-e, NFC-e, NFS-e, CT-e, MDF-e) + Emissor (Site)
                //Pesquisa base do documento fiscal em questão
                StringBuilder sbPesquisa = new StringBuilder();
                sbPesquisa.AppendLine("SELECT");
                sbPesquisa.AppendLine("    fiou_cust_fkey,");
                sbPesquisa.AppendLine("    fiou_dist_fkey,");
                sbPesquisa.AppendLine("    cust_nfe_mail,");
                sbPesquisa.AppendLine("    cust_email_nfe,");
                sbPesquisa.AppendLine("    dist_nfe_mail,");
                sbPesquisa.AppendLine("    fiou_site,");

                sbPesquisa.AppendLine("    seri_modelo,");
                sbPesquisa.AppendLine("    seri_padrao_nfse,");
                sbPesquisa.AppendLine("    seri_emcon_id,");
                sbPesquisa.AppendLine("    seri_emtpl_id,");

                sbPesquisa.AppendLine("    cust_code,");
                sbPesquisa.AppendLine("    dist_code,");
                sbPesquisa.AppendLine("    fiou_docu_numb,");
                sbPesquisa.AppendLine("    fiou_cust_desc,");
                sbPesquisa.AppendLine("    fiou_date,");
                sbPesquisa.AppendLine("    fiou_seri,");
                sbPesquisa.AppendLine("    fiou_nfe_chave_acesso,");
                sbPesquisa.AppendLine("    fiou_nfe_protocolo,");
                sbPesquisa.AppendLine("    fiou_valu,");
                sbPesquisa.AppendLine("    fiex_nfse_url,");
                sbPesquisa.AppendLine("    site_desc,");
                sbPesquisa.AppendLine("    ISNULL(fiou_nfe_xml_filename, '') AS fiou_nfe_xml_filename,");
                sbPesquisa.AppendLine("    ISNULL(fiou_nfe_xml, '') AS fiou_nfe_xml");
                sbPesquisa.AppendLine("FROM Fiscal_Document_Out");
                sbPesquisa.AppendLine("INNER JOIN Customer ON fiou_cust_fkey = cust_pkey");
                sbPesquisa.AppendLine("LEFT JOIN Distributor ON fiou_dist_fkey = dist_pkey");
                sbPesquisa.AppendLine("LEFT JOIN Fiscal_Document_Out_Ex ON fiou_pkey = fiex_fiou_fkey");
                sbPesquisa.AppendLine("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey");
                sbPesquisa.AppendLine("INNER JOIN Site ON fiou_site = site_code");
                sbPesquisa.AppendLine(string.Format("WHERE fiou_id = {0}", iFiou_ID));

                System.Data.DataSet dsBase = myConexao.Carregar_DataSet(sbPesquisa.ToString());

                // The INNER JOINs to Customer, Fiscal_Series and Site mean that a missing related
                // row also ends up here as "not found".
                if (dsBase.Tables.Count == 0 || dsBase.Tables[0].Rows.Count == 0)
                {
                    return new Exception(string.Format("Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {0}", iFiou_ID));
                }

                System.Data.DataRow drBase = dsBase.Tables[0].Rows[0];
                #endregion

                #region Conta de E-mail do Remetente
                // The series must name a sending account. Without one the method returns an error
                // before building anything.
                BriveVan.Objetos.clsEmail_Conta oEmailConta = new BriveVan.Objetos.clsEmail_Conta(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao)
                {
                    ID = drBase["seri_emcon_id"].ToString()
                };
                if (oEmailConta.ID.IsNullOrWhiteSpace()) return new Exception(string.Format("Conta de Email de Envio (saída) inválida | Série Seri_Pkey: {0}", drBase["fiou_seri"]));
                oEmailConta.Carregar();

                BriveVan.Objetos.clsEmail_Template oEmailTemplate = new BriveVan.Objetos.clsEmail_Template(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao)
                {
                    ID = drBase["seri_emtpl_id"].ToString()
                };
                // The template is optional. With no template ID, the default subject and body
                // further down are used.
                if (oEmailTemplate.ID.IsNullOrWhiteSpace()) oEmailTemplate = null;
                else oEmailTemplate.Carregar();
                #endregion

                #region Lista de Destinatários (Clientes / Fornecedores)
                string sDestinatario = string.Empty;
                string sAlvo;
                //Fornecedor - entrada manual de NFSe
                if (drBase["fiou_cust_fkey"].ToString() == "01000000" && !drBase["fiou_dist_fkey"].Equals(DBNull.Value))
                {
                    // This branch runs only when the customer key equals the fixed value 01000000
                    // and a distributor is linked. The distributor's NF-e address is then the
                    // recipient; in every other case the customer's cust_email_nfe is used.
                    sDestinatario = drBase["dist_nfe_mail"].ToString();
                    sAlvo = string.Format("FORNECEDOR ({0})", drBase["dist_code"]);
                }
                //Cliente
                else
                {
                    sDestinatario = drBase["cust_email_nfe"].ToString();
                    sAlvo = string.Format("CLIENTE ({0})", drBase["cust_code"]);
                }
                var listInvalid = string.Empty;
                // The list is sanitised before validation, and a false result returns an error
                // naming the target (CLIENTE or FORNECEDOR plus its code).
                sDestinatario = sDestinatario.CALTARIX_Sanitizar_Emails();
                bCancel = sDestinatario.CALTARIX_Eh_Email_Valido(out listInvalid);
                if (!bCancel)
                {
                    return new Exception($"O {sAlvo} não possui e-mail cadastrado para envio de nf-e ou ele é inválido. Vá até o seu cadastro e informe um e-mail válido.");
                }
                #endregion

                #region Lista de Anexos
                List<string> lAnexos = new List<string>();

                //Gerar DANFE se modelo 55
                if (drBase["seri_modelo"].ToString() == "55")
                {
                    BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo crystalModo = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
                    crystalModo.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Export;
                    crystalModo.Exportacao_Caminho = string.Empty;
                    // For model 55 the out parameter replaces the list created above with the
                    // exported DANFE file paths. The XML path is then appended to that list.
                    Exception ex = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE($"fiou_id = {iFiou_ID}", crystalModo, out lAnexos);
                    if (ex != null) return ex;
                }

                //Gravar XML em local temporario para ser anexado
                string tempArq = drBase["fiou_nfe_xml_filename"].ToString();
                string tempFilename = System.IO.Path.GetFileNameWithoutExtension(tempArq);
                // The XML stored in fiou_nfe_xml is written to a temporary file named from
                // fiou_nfe_xml_filename. Its path is always attached, whatever the model.
                Exception exCaminho = BriveVan.Componentes.Util.Faturamento.Gravar_Xml_Temporario(drBase, "fiou_nfe_xml", tempArq, out string tempCaminho);
                if (exCaminho != null) return new Exception("Não foi possível salvar o XML da DF-e em um caminho temporário. Detalhes: " + exCaminho.Message);

                //Salvar o XML para enviar por email
                lAnexos.Add(tempCaminho);
                // Only NFS-e series with the NACIONAL standard get a PDF. Unimake Unidanfe renders
                // it in landscape without showing or printing it.
                if (drBase["seri_modelo"].ToString() == "NFSE" && drBase["seri_padrao_nfse"].ToString() == "NACIONAL")
                {
                    // The PDF takes the XML's base name in the temp folder, for example "abc.xml"
                    // becomes "<temp>\abc.pdf".
                    string tempPDF = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"{tempFilename}.pdf");
                    var cfgNFSENacional = new UnidanfeConfiguration()
                    {
                        Arquivo = tempCaminho,
                        Visualizar = false,
                        Imprimir = false,
                        EnviaEmail = false,
                        Configuracao = "PAISAGEM",
                        NomePDF = tempPDF
                    };

                    try
                    {
                        UnidanfeServices.Execute(cfgNFSENacional);
                        lAnexos.Add(tempPDF);
                    }
                    catch(Exception exTp)
                    { return exTp; }
                }

                #endregion

                #region Assunto da mensagem (Body)
                string assunto;
                string corpo;
                // Template formulas are resolved against the base row with the pt-BR culture, for
                // both the subject and the HTML body.
                if (oEmailTemplate != null)
                {
                    assunto = BriveVan.Componentes.Util.Faturamento.DFe_Resolver_Formulas_Email(drBase, oEmailTemplate.Assunto, "pt-BR");
                    corpo = BriveVan.Componentes.Util.Faturamento.DFe_Resolver_Formulas_Email(drBase, oEmailTemplate.Corpo_HTML, "pt-BR");
                }
                else //Gerar E-mail Padrão
                {
                    // With values 1234 and site "Matriz", the subject reads "DF-e 1234 de Matriz".
                    assunto = string.Format("DF-e {0} de {1}",
                        drBase["fiou_docu_numb"],
                        drBase["site_desc"]);


                    StringBuilder sbMessage = new StringBuilder();

                    sbMessage.AppendLine($"Prezado(a) Cliente,");
                    sbMessage.AppendLine($"");
                    sbMessage.AppendLine($"Segue a nota fiscal eletrônica referente aos dados abaixo:");
                    sbMessage.AppendLine($"");
                    if (drBase["seri_modelo"].ToString() == "55") sbMessage.AppendLine($"Chave de Acesso: {drBase["fiou_nfe_chave_acesso"]}");
                    sbMessage.AppendLine($"Protocolo: {drBase["fiou_nfe_protocolo"]}");
                    sbMessage.AppendLine($"Nota Fiscal: {drBase["fiou_docu_numb"]}");
                    // The date uses the dd/MM/yyyy pattern, while the total's C2 format follows
                    // the current culture's currency settings.
                    sbMessage.AppendLine($"Emissão: {Convert.ToDateTime(drBase["fiou_date"]):dd/MM/yyyy}");
                    sbMessage.AppendLine($"Emitente: {drBase["site_desc"]}");
                    sbMessage.AppendLine($"Destinatário: {drBase["fiou_cust_desc"]}");
                    sbMessage.AppendLine($"Total da Nota: {Convert.ToDecimal(drBase["fiou_valu"]):C2}");
                    sbMessage.AppendLine($"");
                    sbMessage.AppendLine($"Por favor, verifique a nota fiscal em anexo e as informações acima. Em caso de dúvidas ou inconsistências, pedimos a gentileza de fazer contato imediato conosco.");
                    sbMessage.AppendLine($"");
                    sbMessage.AppendLine($"Atenciosamente");
                    sbMessage.AppendLine($"{drBase["site_desc"]}");
                    sbMessage.AppendLine($"");
                    sbMessage.AppendLine($"");
                    sbMessage.AppendLine($"**Mensagem gerada automaticamente por ValnoTra 6.0**");

                    corpo = sbMessage.ToString();
                }

                #endregion

                #region Montar e Enviar o email
                //Montar o email
                Chilkat.MailMan mailman = new Chilkat.MailMan()
                {
                    SmtpHost = oEmailConta.Host_SMTP,
                    SmtpUsername = oEmailConta.User,
                    SmtpPassword = oEmailConta.Password,
                    SmtpPort = oEmailConta.Porta_SMTP,
                    SmtpSsl = oEmailConta.UseSSL,
                    StartTLS = oEmailConta.StartTLS
                };
                Chilkat.Email email = new Chilkat.Email()
                {
                    Subject = assunto,
                    Body = corpo,
                    FromName = oEmailConta.Nome_Amigavel,
                    FromAddress = oEmailConta.From
                };

                // The sender's own address is added as a To recipient, so the sending account also
                // receives the message.
                email.AddTo(oEmailConta.Nome_Amigavel, oEmailConta.From);
                // sDestinatario may hold several addresses, and each of them is added as a
                // recipient.
                email.AddMultipleTo(sDestinatario);

                foreach (string anexo in lAnexos)
                {
                    email.AddFileAttachment(anexo);
                }

                //Enviar o email...
                bCancel = mailman.SendEmail(email);
                if (!bCancel)
                {
                    // Chilkat's LastErrorText becomes the returned error, and the manual-send
                    // confirmation below is skipped.
                    return new Exception(mailman.LastErrorText);
                }
                try
                {
                    // Errors while closing the SMTP session are ignored, because the message has
                    // already been sent.
                    mailman.CloseSmtpConnection();
                }
                catch { }
                #endregion

                #region Confirmar o envio do Email para o cliente
                //Gravar o modo de envio do arquivo XML como Manual
                //e confirmar o envio de email para o cliente
                if (bCancel)
                {
                    // Records the manual dispatch of the XML e-mail for this document. The method
                    // then returns null.
                    DFe_XML oDFe = new DFe_XML(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                    bCancel = oDFe.Confirmar_Envio_Manual_de_Email(iFiou_ID);
                }
                #endregion

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Caso o objeto não tenha sido finalizado, então o método não executou corretamente
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar(); //Fecha a conexão
            }
        }
        #endregion

        #region DANFSe
        /// <summary>
        /// Imprimir DANFSe da Nota Fiscal Própria de forma manual
        /// </summary>
        /// <param name="iFiou_ID">ID do Registro em Fiscal_Document_Out (fiou_id)</param>
        /// <returns></returns>
        internal static Exception Imprimir_DANFSE(int iFiou_ID)
        {
            CALTARIX.ConexaoSqlClient myConexao = null; //utilizado aqui para conexao com o banco

            try
            {
                Util.Trabalho.Iniciar(true);

                //Abre a Conexao com o Banco
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The file name read here must match the file that Serializar_XML_DFe writes into
                // the temp folder, because Unidanfe opens that path.
                var filename = myConexao.Pegar_Campo($"SELECT fiou_nfe_xml_filename FROM Fiscal_Document_Out WHERE fiou_id = {iFiou_ID}");
                var tempPath = System.IO.Path.GetTempPath();
                var tempFile = System.IO.Path.Combine(tempPath, filename.ToString());

                string sResultado = string.Format("Não foi possível localizar a Nota Fiscal Própria. Registro não encontrado para fiou_id = {0}", iFiou_ID);
                // The callback stores the last progress message in sResultado. Only the returned
                // exception decides whether the method continues.
                Exception exSerializar = BriveVan.Componentes.Util.Faturamento
                    .Serializar_XML_DFe(new List<int>() { iFiou_ID }, tempPath, (iFiouID, bSucesso, sMensagem, iAtual, iTotal) => 
                sResultado = sMensagem);

                if (exSerializar != null) return exSerializar;
                
                var cfgNFSENacional = new UnidanfeConfiguration()
                {
                    Arquivo = tempFile,
                    Visualizar = true,
                    Imprimir = false,
                    EnviaEmail = false,
                    Configuracao = "PAISAGEM"
                };

                // Visualizar is true, so Unidanfe shows the DANFSe for the user to view or print.
                UnidanfeServices.Execute(cfgNFSENacional);

                // The busy indicator is turned off before the question so that the dialog can be
                // answered. The finally block calls Descansar again on every path.
                Util.Trabalho.Descansar();
                // fiou_nfe_danfe is set to 1 only when the user confirms the print. Answering No
                // leaves the flag unchanged.
                if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("O DANFSe foi impresso corretamente?") == System.Windows.Forms.DialogResult.Yes)
                    myConexao.Executar_Sql($"UPDATE Fiscal_Document_Out SET fiou_nfe_danfe = 1 WHERE fiou_id = {iFiou_ID}");
                
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // Caso o objeto não tenha sido finalizado, então o método não executou corretamente
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar(); //Fecha a conexão
            }
        }
        #endregion

    }
}
