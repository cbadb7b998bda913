/*
 * Builds XML for outgoing fiscal documents so they can be sent electronically. It also builds
 * NFS-e query XML and NF-e cancellation event XML, works out NFS-e viewing links and records
 * manual e-mail sending. Each public method opens its own ConexaoSqlClient, walks the given
 * document IDs and returns any unexpected exception instead of throwing it, closing the connection
 * in a finally block. In the send flow, per-document checks go out through CALTARIX_Gerou_Warning
 * and CALTARIX_Identificar_Consumidor_NFCE, so a handler can cancel that document. After the
 * checks, numbering is assigned and the work is handed to the NF-e builder or to one of the
 * municipal NFS-e builders. Progress and per-document errors are appended to the shared
 * myInformativos list, which is pushed to listeners through CALTARIX_Atualizou_Informativo after
 * every entry.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Negocios.Idiomas;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe;
using BriveVan.Objetos.Nfse;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace BriveVan.Negocios.DFe
{
    /// <summary>
    /// The only instance state is myInformativos, so reusing one instance for several batches keeps
    /// the earlier log entries in the list sent to listeners.
    /// </summary>
    public class DFe_XML : ClasseBaseNegocios
    {
        #region Eventos

        #region Gerou_Warning

        /// <summary>
        /// Payload for CALTARIX_Gerou_Warning. The generator fills the Info_ fields from the
        /// document row and sets Tipo_Warning and Mensagem. A handler answers through
        /// Cancelar_Geracao, which the generator reads only after Questionamento_SIM_NAO warnings.
        /// </summary>
        public class GerarXMLWarning_EventArgs : EventArgs
        {
            #region Subclasses

            /// <summary>
            /// In this class, Questionamento_SIM_NAO is raised for the installment and volume
            /// checks and Aviso for the customer certificate notice.
            /// </summary>
            public enum Tipo : int
            {
                Aviso = 0,
                Restricao = 1,
                Questionamento_SIM_NAO = 2
            }

            public enum RetQuestSimNao : int
            {
                Sim = 0,
                Nao = 1
            }

            #endregion
            #region Propriedades

            public string Mensagem { get; set; } = string.Empty;
            /// <summary>
            /// Stays false unless a handler sets it, so with no subscriber a warning never cancels
            /// a document.
            /// </summary>
            public bool Cancelar_Geracao { get; set; } = false;
            /// <summary>
            /// The setters are private, so these informational values can only come from the
            /// constructor's DataRow.
            /// </summary>
            public int Info_Fiou_ID { get; private set; } = int.MinValue;
            public string Info_Destinatario { get; private set; } = string.Empty;
            public string Info_Destinatario_Cidade { get; private set; } = string.Empty;
            public string Info_Destinatario_UF { get; private set; } = string.Empty;
            public decimal Info_Total_Documento { get; private set; } = default(decimal);

            #endregion
            #region Construtores

            /// <summary>
            /// Reads the customer name, delivery city and state, and document total from the row
            /// returned by the Pegar_Info_Fiou procedure. Convert.ToDecimal throws when fiou_valu
            /// is DBNull, and that exception reaches the caller's outer catch.
            /// </summary>
            public GerarXMLWarning_EventArgs(int iFiou_ID, DataRow drNota)
            {
                this.Info_Fiou_ID = iFiou_ID;
                this.Info_Destinatario = drNota["fiou_cust_desc"].ToString();
                this.Info_Destinatario_Cidade = drNota["fiou_deli_city"].ToString();
                this.Info_Destinatario_UF = drNota["fiou_deli_stat"].ToString();
                this.Info_Total_Documento = Convert.ToDecimal(drNota["fiou_valu"]);
            }

            #endregion
            #region Métodos

            #endregion
            #region Subeventos

            public Tipo Tipo_Warning { get; set; }
            public List<clsRestricoes_Item> Restricoes { get; set; }

            #endregion
            #region Subpropriedades


            #endregion
        }

        /// <summary>
        /// Raised synchronously. The generator inspects the args object after Invoke returns, so a
        /// handler must set Cancelar_Geracao before it returns.
        /// </summary>
        public event EventHandler<GerarXMLWarning_EventArgs> CALTARIX_Gerou_Warning;

        #endregion
        #region Atualizou_Informativo

        /// <summary>
        /// One log row: the document ID, its number label, the local time the entry was recorded
        /// and the message text.
        /// </summary>
        public class ItemInformativo
        {
            public int GridCol_Doc_ID { get; set; } = int.MinValue;
            public string GridCol_Doc_Numero { get; set; } = string.Empty;
            public DateTime GridCol_Data_Hora { get; set; }
            public string GridCol_Informacao { get; set; } = string.Empty;
        }

        /// <summary>
        /// Informativos carries the whole accumulated list, not just the newest entry.
        /// </summary>
        public class GerarXMLInformativo_EventArgs : EventArgs
        {
            #region Propriedades
            public List<ItemInformativo> Informativos { get; set; }

            #endregion
        }

        /// <summary>
        /// Raised by Adicionar_Informativo after every appended entry, including the opening entry
        /// for each document.
        /// </summary>
        public event EventHandler<GerarXMLInformativo_EventArgs> CALTARIX_Atualizou_Informativo;

        #endregion
        #region Identificar_Consumidor_NFCE

        /// <summary>
        /// Carries the consumer name, person type and CPF/CNPJ taken from the document. A handler
        /// may edit Nome and CPF_CNPJ, which are then passed to the consumer update procedure, or
        /// set Cancelar_Geracao to skip the document.
        /// </summary>
        public class GerarXML_NFCE_Ident_EventArgs : EventArgs
        {
            #region Propriedades
            public string Nome { get; set; } = string.Empty;
            public bool Eh_Pessoa_Juridica { get; set; } = false;
            public string CPF_CNPJ { get; set; } = string.Empty;
            public bool Cancelar_Geracao { get; set; } = false;

            #endregion
        }

        /// <summary>
        /// Raised only for model 65 documents, before the consumer update procedure runs.
        /// </summary>
        public event EventHandler<GerarXML_NFCE_Ident_EventArgs> CALTARIX_Identificar_Consumidor_NFCE;

        #endregion

        #endregion
        #region Atributos

        /// <summary>
        /// Created on first use by Adicionar_Informativo and only ever appended to, so it grows for
        /// the life of the instance.
        /// </summary>
        private List<ItemInformativo> myInformativos;

        /// <summary>
        /// Logged and passed to Confirmar_Geracao_NFe after an NF-e XML has been moved into the
        /// Envio folder.
        /// </summary>
        private const string cntMensagem_Envio_XML_NFe = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        /// <summary>
        /// Written to fiou_nfe_situacao after each successful NFS-e send. The RPS/DPS and key query
        /// loops also log this same text as their success entry.
        /// </summary>
        private const string cntMensagem_Envio_XML_NFSe = "XML da NFS-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        /// <summary>
        /// Situation text stored after a municipal (non-national) RPS query XML is built.
        /// </summary>
        private const string cntMensagem_Consulta_RPS = "XML Consulta RPS gerado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        /// <summary>
        /// Situation text stored after the national-standard DPS query and the key query.
        /// </summary>
        private const string cntMensagem_Consulta_DPS = "XML Consulta DPS gerado com sucesso. Processo de transmissão em andamento, aguarde retorno...";

        #endregion
        #region Construtores

        /// <summary>
        /// Only passes the session ID and connection string to the base class; myString_Conexao and
        /// mySessao, used below, are not declared in this class.
        /// </summary>
        public DFe_XML(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
        }

        #endregion
        #region Métodos Públicos
        /// <summary>
        /// [NF-e][NFs-e] Gerar o XML de envio da(s) NF(s).
        /// </summary>
        /// <returns></returns>
        public Exception Gerar_XML_Envio_DFe(List<int> listFiou_ID)
        {
            // Declared outside the try so the finally block can close whatever connection was
            // created. A null result means the whole list was walked; documents that failed or
            // were cancelled are reported only through the informational log.
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Conectando

                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                #endregion

                #region Looping dos documentos

                // Running position shown in each opening message: the second of five IDs reports 2
                // and 5. It increments even for documents that are later skipped.
                int i = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure spPegar_Nota_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    spPegar_Nota_Info.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(spPegar_Nota_Info);
                    // Takes the first row without checking the count, so an ID the procedure does
                    // not return throws here and the outer catch ends the batch for all remaining
                    // IDs.
                    DataRow drNota = spPegar_Nota_Info.Retorno_DataSet.Tables[0].Rows[0];

                    #region Warning

                    // Every document logs its opening entry before any check, so a cancelled
                    // document still shows its start entry followed by the cancellation entry.
                    this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), string.Format(Mensagens.DFe_XML_Warning_Abertura, ++i, listFiou_ID.Count, drNota["fiou_cust_desc"]));

                    #region Duplicatas

                    // Installment checks. With no installments, the user is asked only when
                    // moty_gera_dupl is true and fiex_grupo_fiou_fkey is blank. With installments,
                    // the user is asked whenever their sum differs from the document total.
                    if ((Convert.ToInt32(drNota["Qtde_Duplicatas"]) == 0))
                    {
                        // Questionar sobre Geração de Faturas
                        if ((Convert.ToBoolean(drNota["moty_gera_dupl"]) == true) && (drNota["fiex_grupo_fiou_fkey"].ToString().IsNullOrWhiteSpace()))
                        {
                            GerarXMLWarning_EventArgs ev = new GerarXMLWarning_EventArgs(iFiou_ID, drNota);
                            ev.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Questionamento_SIM_NAO;
                            ev.Mensagem = Mensagens.DFe_XML_Warning_001;

                            // With no subscriber nothing is asked and Cancelar_Geracao stays
                            // false, so generation continues.
                            this.CALTARIX_Gerou_Warning?.Invoke(this, ev);

                            if (ev.Cancelar_Geracao)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), Mensagens.DFe_XML_Warning_Cancelamento);
                                // Skips numbering and XML for this document only; nothing has been
                                // written to the database for it at this point.
                                continue;
                            }
                        }
                    }
                    else
                    {
                        decimal dTotal_Duplicatas = Convert.ToDecimal(drNota["Total_Duplicatas"]);
                        decimal dValor_Documento = Convert.ToDecimal(drNota["fiou_valu"]);
                        // Exact decimal comparison. Installments totaling 999.99 against a
                        // 1,000.00 document still raise the question, with a difference of 0.01 in
                        // the message.
                        if (dTotal_Duplicatas != dValor_Documento)
                        {
                            GerarXMLWarning_EventArgs ev = new GerarXMLWarning_EventArgs(iFiou_ID, drNota);
                            ev.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Questionamento_SIM_NAO;
                            // The message arguments are the installments total, the document total
                            // and the document total minus the installments, each formatted with
                            // N2.
                            ev.Mensagem = string.Format(Mensagens.DFe_XML_Warning_002, dTotal_Duplicatas.ToString("N2"), dValor_Documento.ToString("N2"), (dValor_Documento - dTotal_Duplicatas).ToString("N2"));

                            this.CALTARIX_Gerou_Warning?.Invoke(this, ev);

                            if (ev.Cancelar_Geracao)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), Mensagens.DFe_XML_Warning_Cancelamento);
                                continue;
                            }
                        }
                    }

                    #endregion
                    #region Volumes

                    // The volume check runs only when fiex_solbp_id is filled. The message sets
                    // the five solbp_ values beside the five fiou_carr_ values so the user can
                    // compare them.
                    if (!string.IsNullOrWhiteSpace(drNota["fiex_solbp_id"].ToString()))
                    {
                        Stored_Procedure spPegar_Solbp_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Solbp");
                        spPegar_Solbp_Info.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, drNota["fiou_pkey"].ToString(), false);
                        objConexao.Carregar_Stored_Procedure(spPegar_Solbp_Info);

                        // An empty result skips the question instead of failing.
                        if (spPegar_Solbp_Info.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow drSolbp = spPegar_Solbp_Info.Retorno_DataSet.Tables[0].Rows[0];

                            GerarXMLWarning_EventArgs ev = new GerarXMLWarning_EventArgs(iFiou_ID, drNota);
                            ev.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Questionamento_SIM_NAO;
                            ev.Mensagem = string.Format(
                                Mensagens.DFe_XML_Warning_003,
                                new object[]{
                                    drSolbp["solbp_quantidade"], drSolbp["solbp_especie"], drSolbp["solbp_numeros"], drSolbp["solbp_peso_bruto"], drSolbp["solbp_peso_liquido"],
                                    drSolbp["fiou_carr_qty"], drSolbp["fiou_carr_espe"], drSolbp["fiou_carr_nume"], drSolbp["fiou_carr_peso_brut"], drSolbp["fiou_carr_peso_liqu"]
                                });

                            this.CALTARIX_Gerou_Warning?.Invoke(this, ev);

                            if (ev.Cancelar_Geracao)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), Mensagens.DFe_XML_Warning_Cancelamento);
                                continue;
                            }
                        }
                    }

                    #endregion

                    // Atribui o número á NF
                    string sModelo = drNota["seri_modelo"].ToString();
                    // Model "NFSE" takes the service path (RPS number and start date). Every other
                    // model value goes through the NF-e/NFC-e path in the else branch.
                    if (sModelo == "NFSE")
                    {
                        #region Numeração RPS

                        // Single quotes inside the key are doubled before the value is embedded in
                        // the string literal, as SQL Server string literals require.
                        string sql = string.Format("SELECT fiex_nfse_numero_rps FROM Fiscal_Document_Out_Ex WHERE fiex_fiou_fkey = '{0}'", drNota["fiou_pkey"].ToString().Replace("'", "''"));

                        int num = Convert.ToInt32(objConexao.Pegar_Campo(sql));
                        // A zero RPS number is treated as not yet assigned. A nonzero number is
                        // kept, so generating the same document again reuses its RPS number.
                        if (num == 0)
                        {
                            // The next number is the highest RPS across all documents of the same
                            // series plus one: a highest value of 41 gives 42. ISNULL turns an
                            // empty series into 0 + 1 = 1.
                            sql = string.Format("SELECT ISNULL(MAX(fiex_nfse_numero_rps),0)+1 AS Next_Number FROM Fiscal_Document_Out_Ex INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey WHERE fiou_seri = '{0}'", drNota["fiou_seri"].ToString().Replace("'", "''"));

                            num = Convert.ToInt32(objConexao.Pegar_Campo(sql));

                            SQLEdit ExStr = new SQLEdit();
                            // The new number is stored on this document's extension row, keyed by
                            // fiou_pkey.
                            ExStr.Edit("Fiscal_Document_Out_Ex", string.Format("WHERE fiex_fiou_fkey = '{0}'", drNota["fiou_pkey"].ToString().Replace("'", "''")), SQLEdit.eType.Update);
                            ExStr.Fd("fiex_nfse_numero_rps", num, SQLEdit.eSQLEdit_DataType.Numeric);
                            ExStr.CreateSQL();

                            // The RPS number is saved before any XML is built. If a later step
                            // fails for this document, the number stays, and the next attempt
                            // reuses it through the nonzero check above.
                            objConexao.Executar_Sql(ExStr.SQL);

                        }
                        #endregion

                        #region Atualizar Data de Principio
                        SQLEdit str = new SQLEdit();
                        str.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_id = {0}", iFiou_ID), SQLEdit.eType.Update);
                        // GETDATE() is passed with the Calculated_Field type rather than as text.
                        // This update runs on every NFS-e send, whether or not a new RPS number
                        // was assigned.
                        str.Fd("fiou_prin_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.Calculated_Field);
                        str.CreateSQL();

                        objConexao.Executar_Sql(str.SQL);

                        #endregion
                    }
                    else
                    {
                        // For NFC-e (model 65), a handler can confirm or replace the consumer name
                        // and CPF/CNPJ before numbering.
                        if (sModelo == "65") // NFC-e
                        {
                            #region Confirmar dados do Consumidor
                            GerarXML_NFCE_Ident_EventArgs ev = new GerarXML_NFCE_Ident_EventArgs();
                            ev.Nome = drNota["fiou_cust_desc"].ToString();
                            ev.Eh_Pessoa_Juridica = Convert.ToBoolean(drNota["cust_is___ente"]);
                            ev.CPF_CNPJ = drNota["fiou_cust_docu_01"].ToString();
                            // Set explicitly to false so that only a handler can cancel.
                            ev.Cancelar_Geracao = false;
                            // With no subscriber, the values read from the row are passed
                            // unchanged to the Atualizar_Consumidor procedure below.
                            this.CALTARIX_Identificar_Consumidor_NFCE?.Invoke(this, ev);

                            if (ev.Cancelar_Geracao)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), Mensagens.DFe_XML_Warning_Cancelamento);
                                continue;
                            }

                            Stored_Procedure spAtualizar_Consumidor = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Atualizar_Consumidor");
                            spAtualizar_Consumidor.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, drNota["fiou_pkey"].ToString(), false);
                            spAtualizar_Consumidor.Adicionar_Parametro("@fiou_cust_docu_01", SqlDbType.VarChar, ev.CPF_CNPJ, false);
                            spAtualizar_Consumidor.Adicionar_Parametro("@fiou_cust_desc", SqlDbType.VarChar, ev.Nome, false);
                            // Runs before the certificate notice and numbering, so a later failure
                            // for this document does not undo what this procedure changed.
                            objConexao.Executar_Stored_Procedure(spAtualizar_Consumidor);

                            this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Dados do Consumidor confirmado - CPF/CNPJ: " + ev.CPF_CNPJ + " | Nome: " + ev.Nome);

                            #endregion
                        }

                        // An Aviso is informational only. Cancelar_Geracao is not read afterwards,
                        // so the document proceeds whatever the handler sets.
                        if (Convert.ToBoolean(drNota["cust_exige_certificado"]) == true)
                        {
                            GerarXMLWarning_EventArgs ev = new GerarXMLWarning_EventArgs(iFiou_ID, drNota);
                            ev.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Aviso;
                            ev.Mensagem = string.Format(Mensagens.DFe_XML_Warning_004, drNota["cust_alia"]);

                            this.CALTARIX_Gerou_Warning?.Invoke(this, ev);
                        }

                        // Items are reordered only when ERP_NFE_ORDEM_PROD_DESC is exactly "1".
                        // This happens before numbering and before the XML is built.
                        if (clsParametro.Pegar(objConexao, "ERP_NFE_ORDEM_PROD_DESC", "").Valor == "1")
                        {
                            Nota_Fiscal_Propria.Nota_Fiscal_Propria.Ordenar_Itens_Por_Descricao(objConexao, iFiou_ID);
                            this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Os itens foram reordenados por descrição (Parâmetro ERP_NFE_ORDEM_PROD_DESC = 1)");
                        }

                        // A number is assigned only when fiou_docu_numb is blank. If assignment
                        // returns an exception, its message is logged and the document is skipped.
                        if (drNota["fiou_docu_numb"].ToString().IsNullOrWhiteSpace())
                        {
                            string sNew_Number;
                            // Runs after the reordering, so numbering is the last database change
                            // made here before XML generation.
                            Exception ex = Nota_Fiscal_Propria.Nota_Fiscal_Propria.Atribuir_Proximo_Numero(objConexao, iFiou_ID, out sNew_Number);
                            if (ex != null)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao atribuir próximo número: " + ex.Message);
                                continue;
                            }
                        }
                    }

                    // seri_padrao_nfse selects the municipal builder. The comparisons upper-case
                    // it, so "chapeco" and "Chapeco" both match CHAPECO.
                    string sSeriFiscal = drNota["seri_padrao_nfse"].ToString();
                    // Each NFS-e builder returns null on success or an Exception whose message is
                    // logged. A seri_padrao_nfse value other than the three below builds nothing
                    // and logs nothing more for the document.
                    if (sModelo == "NFSE")
                    {
                        if (sSeriFiscal.ToUpper() == "CHAPECO")
                        {
                            var ret = GENERATE_NFSE_CHAPECO(objConexao, iFiou_ID);
                            if (ret != null)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + ret.Message);
                                continue;
                            }
                            else
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                            }
                        }
                        else if (sSeriFiscal.ToUpper() == "SIGISSWEB_VALINHOS")
                        {
                            var ret = GENERATE_NFSE_VALINHOS(objConexao, iFiou_ID);
                            if (ret != null)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + ret.Message);
                                continue;
                            }
                            else
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                            }
                        }
                        else if (sSeriFiscal.ToUpper() == "NACIONAL")
                        {
                            var ret = GENERATE_NFSE_NACIONAL(objConexao, iFiou_ID);
                            if (ret != null)
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + ret.Message);
                                continue;
                            }
                            else
                            {
                                this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                            }
                        }
                    }
                    else
                    {
                        // The NF-e builder logs its own success entry under the document number,
                        // so only the error case is logged here.
                        var ret = GENERATE_NFE_400_RT(objConexao, iFiou_ID);
                        if (ret != null)
                        {
                            this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + ret.Message);

                            continue;
                        }
                    }

                    #endregion
                }

                #endregion

                #region Retorno

                // Reached after the whole list, even if every document was cancelled or failed;
                // per-document outcomes appear only in the log.
                return null;

                #endregion
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                // An unexpected error stops the loop. Nothing in this method undoes changes
                // already made for earlier documents or earlier steps of the current one.
                return e;
            }
            finally
            {
                // Closes only an open connection, so a connection that was never created (null) or
                // is already closed is left alone.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }

        /// <summary>
        /// Builds the NFS-e query-by-RPS/DPS XML for each ID and logs a start entry plus either the
        /// error or a success entry. None of the send flow's warnings, numbering or date updates
        /// run here.
        /// </summary>
        public Exception Gerar_XML_Consultar_RPS_DPS(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Conectando

                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                #endregion

                #region Looping dos documentos

                int i = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure spPegar_Nota_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    spPegar_Nota_Info.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(spPegar_Nota_Info);
                    // As in the send flow, a missing row throws and ends the batch through the
                    // catch.
                    DataRow drNota = spPegar_Nota_Info.Retorno_DataSet.Tables[0].Rows[0];

                    #region Warning

                    this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), string.Format(Mensagens.DFe_XML_Warning_Abertura, ++i, listFiou_ID.Count, drNota["fiou_cust_desc"]));

                    #endregion


                    // The helper picks the query builder from the loaded series' Padrao_NFSE and
                    // records the query situation itself.
                    var ret = CONSULTAR_NFSE_POR_RPS_DPS(objConexao, iFiou_ID);
                    if (ret != null)
                    {
                        this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + ret.Message);
                        continue;
                    }
                    else
                    {
                        this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                    }
                }

                #endregion

                #region Retorno

                return null;

                #endregion
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }

        /// <summary>
        /// Same loop as the RPS/DPS query, but it always uses the national standard's query by key,
        /// whatever the series standard is.
        /// </summary>
        public Exception Gerar_XML_Consultar_Chave_NFSe(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Conectando

                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                #endregion

                #region Looping dos documentos

                int i = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure spPegar_Nota_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    spPegar_Nota_Info.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(spPegar_Nota_Info);
                    DataRow drNota = spPegar_Nota_Info.Retorno_DataSet.Tables[0].Rows[0];

                    #region Warning

                    this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), string.Format(Mensagens.DFe_XML_Warning_Abertura, ++i, listFiou_ID.Count, drNota["fiou_cust_desc"]));

                    #endregion


                    var ret = CONSULTAR_NFSE_POR_CHAVE(objConexao, iFiou_ID);
                    if (ret != null)
                    {
                        this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + ret.Message);
                        continue;
                    }
                    else
                    {
                        this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                    }
                }

                #endregion

                #region Retorno

                return null;

                #endregion
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }

        /// <summary>
        /// Writes one cancellation event XML per NF-e, using xCorrecao as the justification text.
        /// No warnings are raised, and the start and success entries use fiou_docu_numb instead of
        /// the label.
        /// </summary>
        public Exception Gerar_XML_Cancelar_NFe(List<int> listFiou_ID, string xCorrecao)
        {
            // These path variables are recomputed for each document from that document's branch
            // parameters.
            string sUNINFE_Path = string.Empty;
            string sUNINFE_EnvioPath = string.Empty;
            string sEnvioPath = string.Empty;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                foreach (int iFiou_ID in listFiou_ID)
                {
                    #region Pega dados da NF-e

                    Stored_Procedure spPegar_NFe_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Cancelar_NFe_Pegar_Info_Fiou");
                    spPegar_NFe_Info.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(spPegar_NFe_Info);
                    // The first row is taken unchecked, so an unknown ID throws and ends the batch
                    // through the catch.
                    DataRow drNota = spPegar_NFe_Info.Retorno_DataSet.Tables[0].Rows[0];

                    this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb"].ToString(), "Gerando XML de evento para transmissão...");

                    #region Gera o XML de Evento

                    clsNota_Fiscal_Propria_Evento objNFE_Evento = new clsNota_Fiscal_Propria_Evento(base.mySessao, objConexao);
                    // The event record is inserted and reloaded before any file work, so it exists
                    // even if XML generation or the move fails later.
                    objNFE_Evento.tpEvento = clsNota_Fiscal_Propria_Evento.eEvento.Cancelamento;

                    // Carrega a NF-E
                    objNFE_Evento.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
                    objNFE_Evento.Nota_Fiscal_Propria.Pkey = drNota["fiou_pkey"].ToString();

                    // Justificativa
                    objNFE_Evento.xCorrecao = xCorrecao;

                    // Inserir runs before Carregar, and the resulting object is passed as it
                    // stands to Gerar_XML_Evento_Cancelamento_v100.
                    objNFE_Evento.Inserir();
                    objNFE_Evento.Carregar();
                    #endregion

                    #region Monta nome do arquivo

                    // Filial
                    clsFilial objFilial = new clsFilial();
                    // The branch ID taken from fiou_site selects the branch-specific values of
                    // NFE_UNINFE_PATH and NFE_TIME_DIF_SERVIDOR.
                    objFilial.ID = drNota["fiou_site"].ToString();

                    // PATH - UNINFE
                    sUNINFE_Path = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
                    // Adds a trailing backslash when the path lacks one, so folder names can be
                    // appended. For example, "C:\Base" becomes "C:\Base\", the staging folder is
                    // "C:\Base\ValnoTra\" and the output folder is "C:\Base\Envio\".
                    if (Texto.Pegar_Direita(sUNINFE_Path, 1) != @"\") sUNINFE_Path = string.Format(@"{0}\", sUNINFE_Path);

                    sEnvioPath = "Envio" + @"\";

                    sUNINFE_EnvioPath = string.Format(@"{0}ValnoTra\", sUNINFE_Path);

                    // Folder creation errors are ignored, and the method goes on to the XML write
                    // regardless.
                    if (!Directory.Exists(sUNINFE_EnvioPath))
                    {
                        try { Directory.CreateDirectory(sUNINFE_EnvioPath); } catch { }
                    }


                    // Fuso horário
                    string sTZD = clsParametro.Pegar(objConexao, "NFE_TIME_ZONE", "").Valor;
                    // NFE_TIME_ZONE is read without a branch and holds an hour offset: "-3"
                    // becomes 3 and the suffix "-03:00". When it is empty or not a number, the
                    // machine's base UTC offset is used instead, and a local offset of -3 hours
                    // likewise gives "-03:00".
                    if (sTZD.IsNullOrWhiteSpace() == false)
                    {
                        try { sTZD = string.Format("-0{0}:00", int.Parse(sTZD) * -1); }
                        catch { sTZD = string.Format("-0{0}:00", TimeZoneInfo.Local.BaseUtcOffset.Hours * -1); }
                    }
                    else
                    {
                        sTZD = string.Format("-0{0}:00", TimeZoneInfo.Local.BaseUtcOffset.Hours * -1);
                    }

                    // Tempo de diferença entre o servidor ERP e SEFAZ
                    string sDifTime = clsParametro.Pegar(objConexao, "NFE_TIME_DIF_SERVIDOR", objFilial, "").Valor;
                    // Empty means no correction. The value is whole hours added to the local
                    // clock; a non-numeric value makes int.Parse throw, which ends the batch
                    // through the catch.
                    if (sDifTime.IsNullOrWhiteSpace()) sDifTime = "0";

                    DateTime dtDhEvento = DateTime.Now.AddHours(int.Parse(sDifTime));
                    // With a local time of 10:15:00, NFE_TIME_DIF_SERVIDOR "1" and zone "-3", the
                    // time part becomes "T11:15:00-03:00" after the date.
                    string sDhEvento = dtDhEvento.ToString("yyyy-MM-ddTHH:mm:ss") + sTZD;

                    // The file name is the access key plus "-env-canc.xml". A leftover staging
                    // copy is deleted first, and errors from that delete are ignored.
                    string sNomeArquivo = string.Format("{0}-env-canc.xml", drNota["fiou_nfe_chave_acesso"]);

                    try { File.Delete(sUNINFE_EnvioPath + sNomeArquivo); }
                    catch { }

                    #endregion

                    #region Gerar o XML

                    clsNFe objNFE = new clsNFe(base.mySessao, objConexao);
                    // The XML is generated into the staging folder first, and only a null result
                    // moves it to Envio.
                    Exception objException = objNFE.Gerar_XML_Evento_Cancelamento_v100(sUNINFE_EnvioPath + sNomeArquivo, drNota, objNFE_Evento, sDhEvento);
                    if (objException == null)
                    {
                        // Any earlier file with the same name in Envio is removed first, because
                        // File.Move throws when the destination already exists.
                        try { File.Delete(sUNINFE_Path + sEnvioPath + sNomeArquivo); }
                        catch { }

                        try
                        {
                            File.Move(sUNINFE_EnvioPath + sNomeArquivo, sUNINFE_Path + sEnvioPath + sNomeArquivo);

                            // tMonta a mensagem de aviso
                            this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb"].ToString(), "XML de evento gerado e transmissão em andamento, aguardar retorno...");
                        }
                        catch (Exception e)
                        {
                            string sMensagem = string.Format("FALHA! NÃO FOI POSSÍVEL MOVER {0} PARA {1}. ERRO: {2}", sUNINFE_EnvioPath + sNomeArquivo, sUNINFE_Path + sEnvioPath + sNomeArquivo, e.Message);
                            this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb"].ToString(), sMensagem);

                            // Moves on to the next document; the event record inserted above
                            // stays.
                            continue;
                        }
                    }
                    else
                    {
                        // A generation failure is logged under the label, and the loop goes on
                        // with the next document.
                        this.Adicionar_Informativo(iFiou_ID, drNota["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + objException.Message);
                    }

                    #endregion
                }

                #endregion

                #region Retorno

                return null;

                #endregion
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }

        #endregion
        #region Métodos Privados

        /// <summary>
        /// Appends one timestamped entry and immediately raises CALTARIX_Atualizou_Informativo with
        /// the shared list, so listeners are refreshed after every message.
        /// </summary>
        private void Adicionar_Informativo(int iFiou_ID, string sFiou_Docu_Numb, string mensagem)
        {
            #region Informa o Evento

            if (myInformativos == null) myInformativos = new List<ItemInformativo>();
            myInformativos.Add(new ItemInformativo()
            {
                GridCol_Doc_ID = iFiou_ID,
                GridCol_Doc_Numero = sFiou_Docu_Numb,
                GridCol_Data_Hora = DateTime.Now,
                GridCol_Informacao = mensagem
            });

            // A new args object is created each time, but it wraps the same List instance, so a
            // handler that keeps the list will also see later entries.
            this.CALTARIX_Atualizou_Informativo?.Invoke(this, new GerarXMLInformativo_EventArgs() { Informativos = myInformativos });

            #endregion
        }

        /// <summary>
        /// Builds, stages and publishes one NF-e XML. It loads the document, fills the dataset and
        /// access key, writes "&lt;key&gt;-nfe.xml" into ValnoTra and imports that file back into
        /// the document. It then replaces any copy in Envio by moving the new file there, confirms
        /// generation and returns null. Each stage that fails returns an Exception with its own
        /// message instead.
        /// </summary>
        private Exception GENERATE_NFE_400_RT(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sArquivo = string.Empty;
            string sUNINFE_Path = string.Empty;
            string sUNINFE_EnvioPath = string.Empty;
            string sEnvioPath = string.Empty;
            string sMsgErro = string.Empty;

            // Carrega a Fiou
            clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
            // Only the ID is set here; a false result from Carregar is reported as document not
            // found.
            objNota_Fiscal_Propria.ID = iFiou_ID;

            // Monta o XML
            if (objNota_Fiscal_Propria.Carregar())
            {
                // PATH - UNINFE
                sUNINFE_Path = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objNota_Fiscal_Propria.Filial, "").Valor;
                // The path comes from the document's own branch parameter and is built the same
                // way as in the cancellation flow.
                if (Texto.Pegar_Direita(sUNINFE_Path, 1) != @"\") sUNINFE_Path = string.Format(@"{0}\", sUNINFE_Path);

                sEnvioPath = "Envio" + @"\";

                sUNINFE_EnvioPath = string.Format(@"{0}ValnoTra\", sUNINFE_Path);

                if (!Directory.Exists(sUNINFE_EnvioPath))
                {
                    try { Directory.CreateDirectory(sUNINFE_EnvioPath); } catch { }
                }

                clsNFe objNFe = new clsNFe(base.mySessao, objConexao);

                CALTARIX.NFe.Schemas.Std.PL_010e_v1_02.NewDataSet objDataSet;


                clsChave_Acesso objChave;

                // On success, objChave supplies the access key used in every file name below.
                if (objNFe.Gerar_Dataset_NFe_v400_pl_010e_v1_02(objNota_Fiscal_Propria, out objDataSet, out objChave))
                {
                    // Clears a stale staging file first, ignoring errors.
                    try { File.Delete(sUNINFE_EnvioPath + objChave.Chave_Acesso + "-nfe.xml"); }
                    catch { }

                    if (objNFe.Gerar_XML_v400_pl_010e_v1_02_XML(ref objDataSet, sUNINFE_EnvioPath + objChave.Chave_Acesso + "-nfe.xml"))
                    {
                        // The import reads the staging copy, so it has to run before the move.
                        objNota_Fiscal_Propria.Importar_XML_NFe_Enviado(sUNINFE_EnvioPath, objChave.Chave_Acesso + "-nfe.xml");

                        // Removes the destination first, because File.Move throws if a file with
                        // that name already exists.
                        try { File.Delete(sUNINFE_Path + sEnvioPath + objChave.Chave_Acesso + "-nfe.xml"); }
                        catch { }

                        try
                        {
                            // Envio receives the file only after it has been fully written and
                            // imported in the staging folder.
                            File.Move(sUNINFE_EnvioPath + objChave.Chave_Acesso + "-nfe.xml", sUNINFE_Path + sEnvioPath + objChave.Chave_Acesso + "-nfe.xml");

                            // Confirmar_Geracao_NFe and the log entry run inside the same try, so
                            // an exception from either is reported with the move-failure text.
                            sMsgErro = cntMensagem_Envio_XML_NFe;

                            // Atualiza a FIOU
                            objNota_Fiscal_Propria.Confirmar_Geracao_NFe(objChave, sMsgErro);

                            this.Adicionar_Informativo(iFiou_ID, objNota_Fiscal_Propria.Numero, sMsgErro);
                        }
                        catch (Exception e)
                        {
                            sMsgErro = string.Format("FALHA! NÃO FOI POSSÍVEL MOVER O XML DE {0} PARA {1}. ERRO: {2}", sUNINFE_EnvioPath + objChave.Chave_Acesso + "-nfe.xml", sUNINFE_Path + sEnvioPath + objChave.Chave_Acesso + "-nfe.xml", e.Message);
                            return new Exception(sMsgErro);
                        }

                        // File.Move has already removed the source, so this delete normally finds
                        // nothing; its errors are ignored.
                        try { File.Delete(sUNINFE_EnvioPath + objChave.Chave_Acesso + "-nfe.xml"); }
                        catch { }

                        return null;
                    }
                    else
                    {
                        // The dataset was filled, but the XML file could not be written.
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML!";
                        return new Exception(sMsgErro);
                    }
                }
                else
                {
                    sMsgErro = "FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!";
                    return new Exception(sMsgErro);
                }
            }
            else
            {
                sMsgErro = string.Format("Nota Fiscal ID {0} não localizada.", iFiou_ID);
                return new Exception(sMsgErro);
            }
        }

        #region DFe - NFSE - Espécifico Prefeituras

        /// <summary>
        /// Chapecó send: loads the document, has clsNFSe_Chapeco build the batch with
        /// Monta_Envio_Lote, then stores the situation text. Any exception from the builder or the
        /// update becomes one prefixed Exception.
        /// </summary>
        private Exception GENERATE_NFSE_CHAPECO(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMsgErro = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
            objNota_Fiscal_Propria.ID = iFiou_ID;

            if (objNota_Fiscal_Propria.Carregar())
            {
                clsNFSe_Chapeco objNFSe_Chapeco = new clsNFSe_Chapeco(base.mySessao, objConexao);
                try
                {
                    // Monta o XML de Envio e Assina
                    objNFSe_Chapeco.Monta_Envio_Lote(objNota_Fiscal_Propria);

                    // Atualizar a situação
                    Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);

                    return null;
                }
                catch (Exception e)
                {
                    sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Chapecó)! " + e.Message;
                    return new Exception(sMsgErro);
                }
            }
            else
            {
                sMsgErro = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
                return new Exception(sMsgErro);
            }
        }

        /// <summary>
        /// Valinhos send: same shape, except that Update_Atribuir_Numero_RPS runs with the document
        /// key before Monta_Envio_Lote, in addition to the caller's own RPS numbering step.
        /// </summary>
        private Exception GENERATE_NFSE_VALINHOS(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMsgErro = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
            objNota_Fiscal_Propria.ID = iFiou_ID;

            if (objNota_Fiscal_Propria.Carregar())
            {
                clsNfse_Sigis_Valinhos_cbs objNFSe_Valinhos = new clsNfse_Sigis_Valinhos_cbs(base.mySessao, objConexao);
                try
                {
                    objNFSe_Valinhos.Update_Atribuir_Numero_RPS(objNota_Fiscal_Propria.Pkey);

                    // Monta o XML de Envio e Assina
                    objNFSe_Valinhos.Monta_Envio_Lote(objNota_Fiscal_Propria);

                    // Atualizar a situação
                    Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);

                    return null;
                }
                catch (Exception e)
                {
                    sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Valinhos)! " + e.Message;
                    return new Exception(sMsgErro);
                }
            }
            else
            {
                sMsgErro = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
                return new Exception(sMsgErro);
            }
        }

        /// <summary>
        /// National-standard send: a single-document Monta_Envio call instead of a batch call,
        /// followed by the same situation update and error wrapping.
        /// </summary>
        private Exception GENERATE_NFSE_NACIONAL(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMsgErro = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
            objNota_Fiscal_Propria.ID = iFiou_ID;

            if (objNota_Fiscal_Propria.Carregar())
            {
                clsNFse_Nacional objNFSe_Nacional = new clsNFse_Nacional(base.mySessao, objConexao);
                try
                {
                    // Monta o XML de Envio e Assina
                    objNFSe_Nacional.Monta_Envio(objNota_Fiscal_Propria);

                    // Atualizar a situação
                    Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);

                    return null;
                }
                catch (Exception e)
                {
                    sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Nacional)! " + e.Message;
                    return new Exception(sMsgErro);
                }
            }
            else
            {
                sMsgErro = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
                return new Exception(sMsgErro);
            }
        }

        #endregion

        #region DFe - NFSE - Espécifico Prefeituras - CONSULTAS

        /// <summary>
        /// Chooses the query builder by exact Padrao_NFSE text: GINFES, TIPLAN, DSF_v203, SIGCORP
        /// or CHAPECO, SIGISSWEB_VALINHOS (the only case-insensitive match), SONNER and NACIONAL.
        /// Any other value returns an error naming the standard. Every branch stores
        /// cntMensagem_Consulta_RPS except NACIONAL, which stores cntMensagem_Consulta_DPS.
        /// </summary>
        private Exception CONSULTAR_NFSE_POR_RPS_DPS(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMsgErro = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
            objNota_Fiscal_Propria.ID = iFiou_ID;

            if (objNota_Fiscal_Propria.Carregar())
            {
                if (objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "GINFES")
                {
                    clsNFSe_Jundiai objPadraoNFse = new clsNFSe_Jundiai(base.mySessao, objConexao);
                    try
                    {
                        objPadraoNFse.Monta_ConsultarNfsePorRps(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (GINFES) - Jundiai - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else if (objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "TIPLAN")
                {
                    clsNFSe_Americana objPadraoNFse = new clsNFSe_Americana(base.mySessao, objConexao);
                    try
                    {
                        objPadraoNFse.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (TIPLAN) - Americana - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else if (objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
                {
                    clsNfse_Campinas_V203 objPadraoNFse = new clsNfse_Campinas_V203(base.mySessao, objConexao);
                    try
                    {
                        objPadraoNFse.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (DSF) - Campinas - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else if (objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "SIGCORP" || objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "CHAPECO")
                {
                    // SIGCORP and CHAPECO share the same builder.
                    clsNFSe_Chapeco objPadraoNFse = new clsNFSe_Chapeco(base.mySessao, objConexao);
                    try
                    {
                        objPadraoNFse.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (SIGCORP) - Chapecó - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else if (string.Equals(objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE, "SIGISSWEB_VALINHOS", StringComparison.OrdinalIgnoreCase))
                {
                    clsNfse_Sigis_Valinhos_cbs objPadraoNFse = new clsNfse_Sigis_Valinhos_cbs(base.mySessao, objConexao);
                    try
                    {
                        objPadraoNFse.Monta_ConsultarNFSeEnvio(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SIGISWEBB) - Valinhos - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else if (objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "SONNER")
                {
                    clsNFSe_Jaguariuna objPadraoNFse = new clsNFSe_Jaguariuna(base.mySessao, objConexao);
                    try
                    {
                        objPadraoNFse.Monta_ConsultarNfsePorRps(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SONNER -  Jaguariúna) - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else if (objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE == "NACIONAL")
                {
                    clsNFse_Nacional objPadraoNFse = new clsNFse_Nacional(base.mySessao, objConexao);
                    try
                    {
                        // The national standard queries by DPS rather than by RPS.
                        objPadraoNFse.Monta_ConsultarNFSePorDPS(objNota_Fiscal_Propria);

                        // Atualizar a situação
                        Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_DPS);

                        return null;
                    }
                    catch (Exception e)
                    {
                        sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA DPS (PADRÃO NACIONAL) - " + e.Message;
                        return new Exception(sMsgErro);
                    }
                }
                else
                {
                    sMsgErro = "FALHA! PADRÃO NÃO IDENTIFICADO - " + objNota_Fiscal_Propria.Serie_Fiscal.Padrao_NFSE;
                    return new Exception(sMsgErro);
                }
            }
            else
            {
                sMsgErro = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
                return new Exception(sMsgErro);
            }
        }

        /// <summary>
        /// The key query is built only with the national-standard builder, so the series standard
        /// is not checked here.
        /// </summary>
        private Exception CONSULTAR_NFSE_POR_CHAVE(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMsgErro = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(base.mySessao, objConexao);
            objNota_Fiscal_Propria.ID = iFiou_ID;

            if (objNota_Fiscal_Propria.Carregar())
            {
                clsNFse_Nacional objNFSe_Nacional = new clsNFse_Nacional(base.mySessao, objConexao);
                try
                {
                    objNFSe_Nacional.Monta_ConsultarNFSe(objNota_Fiscal_Propria);

                    // Atualizar a situação
                    Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_DPS);

                    return null;
                }
                catch (Exception e)
                {
                    sMsgErro = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA CHAVE DA NFS-E (PADRÃO NACIONAL) - " + e.Message;
                    return new Exception(sMsgErro);
                }
            }
            else
            {
                sMsgErro = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
                return new Exception(sMsgErro);
            }
        }

        #endregion

        /// <summary>
        /// Sets fiou_nfe_situacao to the given text for the document ID. Callers reach it only
        /// after their builder call returned without an exception, so a failed build leaves the
        /// previous situation unchanged.
        /// </summary>
        private void Atualizar_Situacao_NFSe(ConexaoSqlClient objConexao, int iFiou_ID, string mensagem)
        {
            // Atualiza a FIOU
            SQLEdit str = new SQLEdit();
            // The integer ID is formatted directly into the WHERE clause.
            str.Edit("Fiscal_Document_Out", string.Format("WHERE fiou_id = {0}", iFiou_ID), SQLEdit.eType.Update);
            str.Fd("fiou_nfe_situacao", mensagem);
            str.CreateSQL();

            objConexao.Executar_Sql(str.SQL);
        }

        #region Métodos Públicos - Links URL


        /// <summary>
        /// Returns the viewing URL in sURL. It uses the stored fiex_nfse_url when present;
        /// otherwise, when both protocol and document number exist, the series template
        /// seri_url_nfse with its placeholders filled; otherwise an empty string. Null is returned
        /// both when the link is found and when the procedure returns no row, so an empty sURL is
        /// the only sign that no link exists.
        /// </summary>
        public Exception Pegar_Link_URL(int iFiou_ID, out string sURL)
        {
            // Assigned first so sURL has a value on every exit, including the error path.
            sURL = string.Empty;
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Conectando

                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                #endregion

                Stored_Procedure spPegar_Nota_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Pegar_Link_URL");
                spPegar_Nota_Info.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                objConexao.Carregar_Stored_Procedure(spPegar_Nota_Info);

                if (spPegar_Nota_Info.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow drNota = spPegar_Nota_Info.Retorno_DataSet.Tables[0].Rows[0];

                    // A stored URL wins even when protocol and number are also present.
                    if (!drNota["fiex_nfse_url"].ToString().IsNullOrWhiteSpace()) sURL = drNota["fiex_nfse_url"].ToString();
                    else if ((!drNota["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace()) && (!drNota["fiou_docu_numb"].ToString().IsNullOrWhiteSpace()))
                    {
                        // Verificar o padrão e gerar se possível
                        sURL = drNota["seri_url_nfse"].ToString();
                        // Placeholders are plain text replacements. A template containing
                        // "n=@NUMERO_NOTA&v=@CODIGO_VERIFICACAO", with number 123 and protocol
                        // ABC, yields "n=123&v=ABC".
                        sURL = sURL.Replace("@CODIGO_VERIFICACAO", drNota["fiou_nfe_protocolo"].ToString());
                        sURL = sURL.Replace("@NUMERO_NOTA", drNota["fiou_docu_numb"].ToString());
                        sURL = sURL.Replace("@ID_NOTA", drNota["fiex_nfse_id"].ToString());
                        // @IM takes site_docu_03 after CALTARIX_Pegar_Numeros. Placeholders
                        // missing from the template are left alone, because Replace finds nothing
                        // to change.
                        sURL = sURL.Replace("@IM", drNota["site_docu_03"].ToString().CALTARIX_Pegar_Numeros());
                        sURL = sURL.Replace("@fiou_nfe_protocolo", drNota["fiou_nfe_protocolo"].ToString());
                    }

                    return null;
                }
                else
                {
                    return null;
                }
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }

        /// <summary>
        /// Runs the confirmation procedure once for the document, and no result is read from it.
        /// </summary>
        public Exception Confirmar_Abertura_Link_URL(int iFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Conectando

                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                #endregion

                Stored_Procedure spPegar_Nota_Info = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Confirmar_Abertura_Link_URL");
                spPegar_Nota_Info.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                // The data loaded by Carregar_Stored_Procedure is not read here.
                objConexao.Carregar_Stored_Procedure(spPegar_Nota_Info);

                return null;
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }
        #endregion

        #region Métodos Públicos - Envio Manual - E-mail


        /// <summary>
        /// Single-ID overload that wraps the ID in a one-item list.
        /// </summary>
        public Exception Confirmar_Envio_Manual_de_Email(int iFiou_ID)
        {
            return Confirmar_Envio_Manual_de_Email(new List<int>() { iFiou_ID });
        }

        public Exception Confirmar_Envio_Manual_de_Email(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Conectando

                objConexao = new ConexaoSqlClient(this.myString_Conexao);

                #endregion

                // Each ID gets its own procedure call. An exception stops the remaining IDs, and
                // calls already made are not undone here.
                foreach (int iFiou_ID in listFiou_ID)
                {
                    #region Atualiza método de envio de e-mail

                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Confirmar_Envio_Manual_de_Email");
                    sp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(sp);

                    #endregion
                }

                return null;
            }
            #region Tratamento de erro

            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }

            #endregion
        }

        #endregion


        #endregion
    }
}
