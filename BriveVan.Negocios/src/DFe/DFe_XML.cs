/*
 * Generates the XML for outgoing fiscal notes and hands it off for transmission, then reports on
 * the results. NF-e and NFC-e files are written into the folder set by NFE_UNINFE_PATH, and NFS-e
 * goes through one builder class per municipal standard. Each public batch method opens its own
 * ConexaoSqlClient and loops over fiou IDs. For each ID it reads a summary row from a stored
 * procedure, runs checks that raise events for the UI to answer, calls a private generator, and
 * reports every step through Adicionar_Informativo, which re-sends the accumulated list. Files are
 * built in ValnoTra and moved to Envio only when complete. Pegar_Situacao_Transmissao later
 * classifies each note by reading back the status text these methods store. While
 * Revisar_XML_Antes_Do_Envio is set, calls are limited to one NF-e at a time, and the unsigned XML
 * is shown for editing before it is sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.NFe;
using BriveVan.Objetos.Nfse;
using BriveVan.Global;


namespace BriveVan.Negocios.DFe
{
    public class DFe_XML : ClasseBaseNegocios
    {
        #region Atributos

        /// <summary>
        /// cntMensagem_Envio_XML_NFSe is written into fiou_nfe_situacao by Atualizar_Situacao_NFSe,
        /// and both send messages are compared word for word in Classificar_Situacao_Transmissao,
        /// where a match means Aguardando_Retorno. If their text changes, notes already stored with
        /// the old text no longer match and fall through to the later rules.
        /// </summary>
        private const string cntMensagem_Envio_XML_NFe = "XML da NF-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        private const string cntMensagem_Envio_XML_NFSe = "XML da NFS-e gerado e assinado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        /// <summary>
        /// The consultation and cancellation texts are written as status and shown in the batch
        /// log, but Classificar_Situacao_Transmissao does not test for them. A note whose status
        /// holds one of them is classified by the later NF-e or NFS-e rules.
        /// </summary>
        private const string cntMensagem_Consulta_RPS = "XML Consulta RPS gerado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        private const string cntMensagem_Consulta_DPS = "XML Consulta DPS gerado com sucesso. Processo de transmissão em andamento, aguarde retorno...";
        private const string cntMensagem_Cancelamento_NFSe = "XML de cancelamento da NFS-e gerado com sucesso. Processo de transmissão em andamento, aguarde retorno...";

        /// <summary>
        /// Log of every message added since this instance was created. It is created on first use
        /// and never cleared, so an instance that runs several batches keeps showing the earlier
        /// entries as well.
        /// </summary>
        private List<ItemInformativo> myInformativos;

        /// <summary>
        /// IDs whose XML was generated and handed off in the last Gerar_XML_Envio_DFe run. The list
        /// is cleared at the start of that method and filled only on success, so a caller can pass
        /// it as listEnviadas to Pegar_Situacao_Transmissao.
        /// </summary>
        private List<int> myNotas_Enviadas = new List<int>();
        public List<int> Notas_Enviadas
        {
            get { return myNotas_Enviadas; }
        }

        /// <summary>
        /// Map from fiou_id to a number to use when the note has none yet, filled by the caller.
        /// Gerar_XML_Envio_DFe reads it with TryGetValue, so an ID with no entry gives 0. That
        /// value is passed to Atribuir_Proximo_Numero, and a value above 0 is also logged as reuse.
        /// This class never removes entries.
        /// </summary>
        private Dictionary<int, int> myNumeros_Escolhidos = new Dictionary<int, int>();
        public Dictionary<int, int> Numeros_Escolhidos
        {
            get { return myNumeros_Escolhidos; }
        }
        #endregion

        /// <summary>
        /// Session and connection string go to the base class. Every batch method below builds its
        /// own ConexaoSqlClient from myString_Conexao and passes mySessao to the business objects.
        /// </summary>
        public DFe_XML(string sID_Sessao, string sString_Conexao)
            : base(sID_Sessao, sString_Conexao)
        { }


        #region Eventos

        /// <summary>
        /// Raised for checks the UI must see. For Questionamento_SIM_NAO the handler sets
        /// Cancelar_Geracao to drop the note; with no subscriber, Cancelar_Geracao stays false and
        /// generation continues.
        /// </summary>
        public event EventHandler<GerarXMLWarning_EventArgs> CALTARIX_Gerou_Warning;
        /// <summary>
        /// Raised from Adicionar_Informativo after each message, carrying the whole list collected
        /// so far.
        /// </summary>
        public event EventHandler<GerarXMLInformativo_EventArgs> CALTARIX_Atualizou_Informativo;
        /// <summary>
        /// Raised only for model 65 notes. The handler can change Nome and CPF_CNPJ, which are then
        /// written back to the note, or set Cancelar_Geracao to drop the note.
        /// </summary>
        public event EventHandler<GerarXML_NFCE_Ident_EventArgs> CALTARIX_Identificar_Consumidor_NFCE;
        #endregion


        #region Métodos

        /// <summary>
        /// For each note the loop loads the summary row and runs the reissue, duplicate and volume
        /// checks. It then prepares the note: the RPS number for NFS-e, or the consumer, item
        /// order, NF-e number and FCI otherwise. Finally it dispatches to a generator. Most
        /// per-note problems are logged and skipped with continue. An exception outside those
        /// handlers, such as a fiou_id with no row, ends the whole batch and is returned, leaving
        /// the later IDs untouched.
        /// </summary>
        public Exception Gerar_XML_Envio_DFe(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);
                // Cleared before the review check, so a rejected call leaves an empty list rather
                // than the previous batch's IDs.
                myNotas_Enviadas.Clear();

                // With review on, any list that does not hold exactly one ID is returned as an
                // informative exception before any database work.
                Exception objErro = this._Conferir_Revisao_Lista(listFiou_ID);
                if (objErro != null) return objErro;

                int iCounter = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);

                    // Rows[0] throws when the procedure returns no rows; the outer catch turns
                    // that into the method's return value.
                    DataRow rowCurrent = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    // iCounter is pre-incremented, so the opening message counts from 1. For
                    // example, the third of five notes shows 3 and 5.
                    Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), string.Format(Idiomas.Mensagens.DFe_XML_Warning_Abertura, ++iCounter, listFiou_ID.Count, rowCurrent["fiou_cust_desc"]));

                    // Review works on the NF-e XML only, so with review on an NFS-e is skipped
                    // outright rather than sent unreviewed.
                    if (this.Revisar_XML_Antes_Do_Envio && rowCurrent["seri_modelo"].ToString() == "NFSE")
                    {
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "A revisão do XML antes do envio não vale para NFS-e. A nota não foi enviada.");
                        continue;
                    }

                    if (rowCurrent["seri_modelo"].ToString() != "NFSE")
                    {
                        // Collections are not loaded, since only the protocol, denial and
                        // stored-XML fields are checked. If Carregar returns false the note is not
                        // skipped here; GENERATE_NFE_400_RT later reports it as not found.
                        clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
                        objNota_Fiscal.ID = iFiou_ID;
                        objNota_Fiscal.Carregar_Colecoes = false;
                        if (objNota_Fiscal.Carregar())
                        {
                            string sMotivo_Nao_Gerar = _Motivo_Nao_Gerar_De_Novo(objNota_Fiscal);
                            if (sMotivo_Nao_Gerar != string.Empty)
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), sMotivo_Nao_Gerar + " Atualize a lista de notas.");
                                continue;
                            }
                        }
                    }

                    // A note without duplicates only gets a warning when the movement type says
                    // duplicates should be generated and fiex_grupo_fiou_fkey is blank. Otherwise
                    // it passes silently.
                    if (Convert.ToInt32(rowCurrent["Qtde_Duplicatas"]) == 0)
                    {
                        if (Convert.ToBoolean(rowCurrent["moty_gera_dupl"]) && rowCurrent["fiex_grupo_fiou_fkey"].ToString().IsNullOrWhiteSpace())
                        {
                            GerarXMLWarning_EventArgs eArg = new GerarXMLWarning_EventArgs(iFiou_ID, rowCurrent);
                            eArg.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Questionamento_SIM_NAO;
                            eArg.Mensagem = Idiomas.Mensagens.DFe_XML_Warning_001;

                            //Envia o warning que a nota está sem duplicatas
                            this.CALTARIX_Gerou_Warning?.Invoke(this, eArg);
                            // Cancelling drops only this note, and nothing has been written for it
                            // yet; the loop moves on to the next ID.
                            if (eArg.Cancelar_Geracao)
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), Idiomas.Mensagens.DFe_XML_Warning_Cancelamento);
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // When the note has duplicates, any difference between their total and the
                        // note total asks the user whether to go on.
                        decimal deTotal_Duplicatas = Convert.ToDecimal(rowCurrent["Total_Duplicatas"]);
                        decimal deTotal_Nota_Fiscal = Convert.ToDecimal(rowCurrent["fiou_valu"]);
                        if (deTotal_Duplicatas != deTotal_Nota_Fiscal)
                        {
                            GerarXMLWarning_EventArgs eArg = new GerarXMLWarning_EventArgs(iFiou_ID, rowCurrent);
                            eArg.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Questionamento_SIM_NAO;
                            decimal deDiferenca = (deTotal_Nota_Fiscal - deTotal_Duplicatas);
                            // Example: note total 1000.00 and duplicates 950.00 give a difference
                            // of 50.00 and 50 / 1000 * 100 = 5.00, shown with a % sign in the
                            // current culture's format. A zero note total shows "-" so nothing is
                            // divided by zero.
                            string sDiferenca_Percentual = (deTotal_Nota_Fiscal != 0) ? (((deDiferenca) / deTotal_Nota_Fiscal) * 100).ToString("N2") + "%" : "-";
                            eArg.Mensagem = string.Format(Idiomas.Mensagens.DFe_XML_Warning_002, deTotal_Duplicatas.ToString("N2"), deTotal_Nota_Fiscal.ToString("N2"), deDiferenca.ToString("N2"), rowCurrent["fiou_cust_desc"].ToString().Trim(), sDiferenca_Percentual);

                            //Envia o warning sobre a diferença de valores
                            this.CALTARIX_Gerou_Warning?.Invoke(this, eArg);
                            if (eArg.Cancelar_Geracao)
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), Idiomas.Mensagens.DFe_XML_Warning_Cancelamento);
                                continue;
                            }
                        }
                    }

                    //Verifica se a nota tem tipo de entrega na tela de solicitação de Frete e também verifica
                    //se algo foi informado (se a solicitação não for encontrada, mesmo houve o preenchimento exige que 
                    //o vendedor informe que isso está errado)
                    if (!string.IsNullOrWhiteSpace(rowCurrent["fiex_solbp_id"].ToString()))
                    {
                        // Runs only when the note has a fiex_solbp_id. A warning is raised only if
                        // the lookup by fiou_pkey returns a row; it puts the request's volume
                        // fields beside the note's carrier fields for the user to compare.
                        Stored_Procedure objStored_Proc_Solbp = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Solbp");
                        objStored_Proc_Solbp.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, rowCurrent["fiou_pkey"].ToString(), false);
                        objConexao.Carregar_Stored_Procedure(objStored_Proc_Solbp);
                        if (objStored_Proc_Solbp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            DataRow drSolbp = objStored_Proc_Solbp.Retorno_DataSet.Tables[0].Rows[0];
                            GerarXMLWarning_EventArgs eArg = new GerarXMLWarning_EventArgs(iFiou_ID, rowCurrent);
                            eArg.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Questionamento_SIM_NAO;
                            eArg.Mensagem = string.Format(Idiomas.Mensagens.DFe_XML_Warning_003,
                                drSolbp["solbp_quantidade"],
                                drSolbp["solbp_especie"],
                                drSolbp["solbp_numeros"],
                                drSolbp["solbp_peso_bruto"],
                                drSolbp["solbp_peso_liquido"],
                                drSolbp["fiou_carr_qty"],
                                drSolbp["fiou_carr_espe"],
                                drSolbp["fiou_carr_nume"],
                                drSolbp["fiou_carr_peso_brut"],
                                drSolbp["fiou_carr_peso_liqu"]);

                            //Envia o warning sobre a quantidade e/ou espécie dos volumes
                            this.CALTARIX_Gerou_Warning?.Invoke(this, eArg);
                            if (eArg.Cancelar_Geracao)
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), Idiomas.Mensagens.DFe_XML_Warning_Cancelamento);
                                continue;
                            }
                        }
                    }

                    #region NF-e de emissão própria

                    // A continue inside this switch applies to the enclosing foreach, so it skips
                    // the rest of the note, generation included; break only leaves the switch.
                    switch (rowCurrent["seri_modelo"].ToString())
                    {
                        case "NFSE":
                            #region Incrementa o número do RPS pra nota atual
                            // fiou_pkey is embedded in SQL text, so single quotes are doubled.
                            string sFiou_Pkey_Sql = rowCurrent["fiou_pkey"].ToString().Replace("'", "''");
                            string sSqlGetIdentityRPS = String.Format("SELECT fiex_nfse_numero_rps FROM Fiscal_Document_Out_Ex WHERE fiex_fiou_fkey = '{0}'", sFiou_Pkey_Sql);
                            // A stored RPS number other than 0 is kept, so generating the same
                            // note again reuses it.
                            int iFiex_Fiou_nfse_numero_rps = Convert.ToInt32(objConexao.Pegar_Campo(sSqlGetIdentityRPS));
                            if (iFiex_Fiou_nfse_numero_rps == 0)
                            {
                                // The next RPS is the highest number in the same series plus one,
                                // or 1 when the series has none. For example, a series maximum of
                                // 41 gives 42, which is saved on the note's extension row before
                                // generation.
                                sSqlGetIdentityRPS = String.Format("SELECT ISNULL(MAX(fiex_nfse_numero_rps),0)+1 AS Next_Number FROM Fiscal_Document_Out_Ex INNER JOIN Fiscal_Document_Out ON fiex_fiou_fkey = fiou_pkey WHERE fiou_seri = '{0}'", rowCurrent["fiou_seri"].ToString().Replace("'", "''"));
                                iFiex_Fiou_nfse_numero_rps = Convert.ToInt32(objConexao.Pegar_Campo(sSqlGetIdentityRPS));
                                SQLEdit objSql_Edit = new SQLEdit();
                                objSql_Edit.Edit("Fiscal_Document_Out_Ex", String.Format("WHERE fiex_fiou_fkey = '{0}'", sFiou_Pkey_Sql), SQLEdit.eType.Sql_Server);
                                objSql_Edit.Fd("fiex_nfse_numero_rps", iFiex_Fiou_nfse_numero_rps, SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                                objSql_Edit.CreateSQL();
                                objConexao.Executar_Sql(objSql_Edit.SQL);
                            }

                            // The print date is set to the database server's current time with
                            // GETDATE() for every NFS-e reaching this point, even when the RPS
                            // number already existed.
                            SQLEdit objSql_Edit_Date = new SQLEdit();
                            objSql_Edit_Date.Edit("Fiscal_Document_Out", String.Format("WHERE fiou_id = {0}", iFiou_ID), SQLEdit.eType.Sql_Server);
                            objSql_Edit_Date.Fd("fiou_prin_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime, 0, false);
                            objSql_Edit_Date.CreateSQL();
                            objConexao.Executar_Sql(objSql_Edit_Date.SQL);
                            #endregion
                            break;

                        default:
                            // For model 65 the caller must confirm the consumer through
                            // CALTARIX_Identificar_Consumidor_NFCE before anything else is
                            // changed.
                            if (rowCurrent["seri_modelo"].ToString() == "65")
                            {
                                // Model 65 only. The handler sees the customer as loaded and
                                // whether it is the default consumer (cust_code 000000).
                                GerarXML_NFCE_Ident_EventArgs eArg = new GerarXML_NFCE_Ident_EventArgs();
                                eArg.Nome = rowCurrent["fiou_cust_desc"].ToString();
                                eArg.Eh_Pessoa_Juridica = Convert.ToBoolean(rowCurrent["cust_is___ente"]);
                                eArg.Eh_Consumidor_Padrao = rowCurrent["cust_code"].ToString().Trim() == "000000";
                                eArg.CPF_CNPJ = rowCurrent["fiou_cust_docu_01"].ToString();
                                eArg.Cancelar_Geracao = false;

                                //Envia o evento
                                this.CALTARIX_Identificar_Consumidor_NFCE?.Invoke(this, eArg);
                                // Cancelling here leaves the note unchanged, because the consumer
                                // update runs only after this check.
                                if (eArg.Cancelar_Geracao)
                                {
                                    Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), Idiomas.Mensagens.DFe_XML_Warning_Cancelamento);
                                    continue;
                                }

                                Stored_Procedure objStored_Proc_Solbp = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Atualizar_Consumidor");
                                objStored_Proc_Solbp.Adicionar_Parametro("@fiex_fiou_fkey", SqlDbType.VarChar, rowCurrent["fiou_pkey"].ToString(), false);
                                objStored_Proc_Solbp.Adicionar_Parametro("@fiou_cust_docu_01", SqlDbType.VarChar, eArg.CPF_CNPJ, false);
                                objStored_Proc_Solbp.Adicionar_Parametro("@fiou_cust_desc", SqlDbType.VarChar, eArg.Nome, false);
                                objConexao.Executar_Stored_Procedure(objStored_Proc_Solbp);
                                // Whatever Nome and CPF_CNPJ the handler left are saved by the
                                // procedure above and logged, even when unchanged.
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Dados do Consumidor confirmado - CPF/CNPJ: " + eArg.CPF_CNPJ + " | Nome: " + eArg.Nome);
                            }

                            // This is an Aviso warning: Cancelar_Geracao is not read afterwards,
                            // so the handler cannot stop the note here.
                            if (Convert.ToBoolean(rowCurrent["cust_exige_certificado"]))
                            {
                                GerarXMLWarning_EventArgs eArg = new GerarXMLWarning_EventArgs(iFiou_ID, rowCurrent);
                                eArg.Tipo_Warning = GerarXMLWarning_EventArgs.Tipo.Aviso;
                                eArg.Mensagem = string.Format(Idiomas.Mensagens.DFe_XML_Warning_004, rowCurrent["cust_alia"]);

                                this.CALTARIX_Gerou_Warning?.Invoke(this, eArg);
                            }

                            #region Reordenar os itens por descrição se o parâmetro estiver habilitado
                            // The parameter must equal "1" exactly. The reorder runs in the
                            // database before numbering and XML generation.
                            if (clsParametro.Pegar(objConexao, "ERP_NFE_ORDEM_PROD_DESC", "").Valor=="1")
                            {
                                Nota_Fiscal_Propria.Nota_Fiscal_Propria.Ordenar_Itens_Por_Descricao(objConexao, iFiou_ID);
                                this.Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Os itens foram reordenados por descrição (Parâmetro ERP_NFE_ORDEM_PROD_DESC = 1)");
                            }
                            #endregion

                            // Atribui o próximo número da NF-e antes de qualquer edição do XML.
                            // Se a nota já tiver número atribuído, mantém o número atual.
                            if (rowCurrent["fiou_docu_numb"].ToString().IsNullOrWhiteSpace())
                            {
                                // iNumero_Escolhido stays 0 when the caller chose nothing for this
                                // ID, because TryGetValue leaves the default.
                                int iNumero_Escolhido;
                                myNumeros_Escolhidos.TryGetValue(iFiou_ID, out iNumero_Escolhido);
                                int iKey_Cancelada;
                                // The discarded out value is ignored. iKey_Cancelada is above 0
                                // when, as the message below reports, the number came from a
                                // cancelled note.
                                Exception objErro_Numero = Nota_Fiscal_Propria.Nota_Fiscal_Propria.Atribuir_Proximo_Numero(objConexao, iFiou_ID, iNumero_Escolhido, out _, out iKey_Cancelada);
                                if (objErro_Numero != null)
                                {
                                    Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao atribuir próximo número: " + objErro_Numero.Message);
                                    continue;
                                }

                                // Reuse is logged only when a number was chosen. A failure to log
                                // is reported but does not stop the note, since the number is
                                // already assigned.
                                if (iNumero_Escolhido > 0)
                                {
                                    try
                                    {
                                        Nota_Fiscal_Propria.Salto_Numeracao.Registrar_Reaproveitamento(objConexao, GetType().FullName + ".Gerar_XML_Envio_DFe()", iFiou_ID, iNumero_Escolhido, iKey_Cancelada);
                                    }
                                    catch (Exception objExc_Log)
                                    {
                                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), string.Format("O número {0} foi reaproveitado, mas o registro no log falhou: {1}", iNumero_Escolhido, objExc_Log.Message));
                                    }
                                    if (iKey_Cancelada > 0)
                                    {
                                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), string.Format("Número {0} reaproveitado da nota cancelada ID {1}, que ficou sem número.", iNumero_Escolhido, iKey_Cancelada));
                                    }
                                }
                            }

                            // Preenche a FCI dos itens da nota.
                            try
                            {
                                // A failure here skips the note after the number has already been
                                // assigned above.
                                Stored_Procedure objStored_Proc_FCI = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Ajustar_FCI");
                                objStored_Proc_FCI.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                                objConexao.Executar_Stored_Procedure(objStored_Proc_FCI);
                            }
                            catch (Exception objExc_FCI)
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao preencher a FCI dos itens: " + objExc_FCI.Message);
                                continue;
                            }
                            // This break is reached only when FCI succeeded; the generation
                            // dispatch below follows.
                            break;
                    }

                    // The dispatch compares seri_padrao_nfse in upper case. A value matching no
                    // branch generates nothing, logs nothing and adds nothing to Notas_Enviadas,
                    // although the RPS number and print date were already written above.
                    string sRegrasEspeciais = rowCurrent["seri_padrao_nfse"].ToString();
                    Exception errRetorno;
                    if (rowCurrent["seri_modelo"].ToString() == "NFSE")
                    {
                        if (sRegrasEspeciais.ToUpper() == "CHAPECO")
                        {
                            errRetorno = GENERATE_NFSE_CHAPECO(objConexao, iFiou_ID);
                            if (errRetorno != null)
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + errRetorno.Message);
                            else
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                                myNotas_Enviadas.Add(iFiou_ID);
                            }
                        }
                        else if (sRegrasEspeciais.ToUpper() == "SIGISSWEB_VALINHOS")
                        {
                            errRetorno = GENERATE_NFSE_VALINHOS(objConexao, iFiou_ID);
                            if (errRetorno != null)
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + errRetorno.Message);
                            else
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                                myNotas_Enviadas.Add(iFiou_ID);
                            }
                        }
                        else if (sRegrasEspeciais.ToUpper() == "SONNER")
                        {
                            errRetorno = GENERATE_NFSE_JAGUARIUNA(objConexao, iFiou_ID);
                            if (errRetorno != null)
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + errRetorno.Message);
                            else
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                                myNotas_Enviadas.Add(iFiou_ID);
                            }
                        }
                        else if (sRegrasEspeciais.ToUpper() == "NACIONAL")
                        {
                            errRetorno = GENERATE_NFSE_NACIONAL(objConexao, iFiou_ID);
                            if (errRetorno != null)
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + errRetorno.Message);
                            else
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                                myNotas_Enviadas.Add(iFiou_ID);
                            }
                        }
                    }
                    else
                    {
                        // The NF-e success message is logged inside GENERATE_NFE_400_RT, so only
                        // the ID is recorded here. A cancelled review is shown as its own message,
                        // without the error prefix.
                        errRetorno = GENERATE_NFE_400_RT(objConexao, iFiou_ID);
                        if (errRetorno != null)
                        {
                            if (errRetorno is Revisao_XML_Cancelada_Exception)
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), errRetorno.Message);
                            }
                            else
                            {
                                Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + errRetorno.Message);
                            }
                        }
                        else
                        {
                            myNotas_Enviadas.Add(iFiou_ID);
                        }
                    }
                    #endregion

                }

                // null means the batch ran to the end; per-note failures appear only in the log,
                // not in the return value.
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }



        /// <summary>
        /// Consults NFS-e by RPS or DPS, one note at a time. On success the batch log shows
        /// cntMensagem_Envio_XML_NFSe, while CONSULTAR_NFSE_POR_RPS_DPS stores the consultation
        /// text as the note's status. There is no per-note try, so a missing row or an exception
        /// escaping the helper ends the batch.
        /// </summary>
        public Exception Gerar_XML_Consultar_RPS_DPS(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                int iCounter = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);

                    DataRow rowCurrent = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), string.Format(Idiomas.Mensagens.DFe_XML_Warning_Abertura, ++iCounter, listFiou_ID.Count, rowCurrent["fiou_cust_desc"]));

                    Exception erro = CONSULTAR_NFSE_POR_RPS_DPS(objConexao, iFiou_ID);
                    if (erro != null)
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + erro.Message);
                    else
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Same loop as the RPS/DPS consultation, but always through the national standard by
        /// access key; the series standard is not checked.
        /// </summary>
        public Exception Gerar_XML_Consultar_Chave_NFSe(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                int iCounter = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);

                    DataRow rowCurrent = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), string.Format(Idiomas.Mensagens.DFe_XML_Warning_Abertura, ++iCounter, listFiou_ID.Count, rowCurrent["fiou_cust_desc"]));

                    Exception erro = CONSULTAR_NFSE_POR_CHAVE(objConexao, iFiou_ID);
                    if (erro != null)
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + erro.Message);
                    else
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Envio_XML_NFSe);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Gera o XML de envio do Pedido de Consulta da Situação da NFe no Web Service da SEFAZ.
        /// </summary>
        /// <param name="listFiou_ID">Notas para consultar a situação</param>
        /// <returns>Exception de erro se algo der errado, null se tudo deu certo</returns>
        public Exception Gerar_XML_Consultar_Situacao_NFe(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                int iCounter = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);

                    DataRow rowCurrent = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    string sNumero_Nota = rowCurrent["fiou_docu_numb_label"].ToString();
                    this.Adicionar_Informativo(iFiou_ID, sNumero_Nota, string.Format(Idiomas.Mensagens.DFe_XML_Warning_Abertura, ++iCounter, listFiou_ID.Count, rowCurrent["fiou_cust_desc"]));

                    // This try covers the whole note, so file or generation errors are logged and
                    // the loop moves on; only the row lookup above can end the batch.
                    try
                    {
                        clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
                        objNota_Fiscal.Pkey = rowCurrent["fiou_pkey"].ToString();
                        objNota_Fiscal.Carregar_Colecoes = false;
                        // Loaded by the pkey from the row, not by ID, with collections off.
                        if (!objNota_Fiscal.Carregar())
                        {
                            this.Adicionar_Informativo(iFiou_ID, sNumero_Nota, "A nota não foi encontrada.");
                            continue;
                        }

                        // A null key counts as empty; only a trimmed length of exactly 44
                        // characters is accepted.
                        if ((objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso?.Chave_Acesso ?? string.Empty).Trim().Length != 44)
                        {
                            this.Adicionar_Informativo(iFiou_ID, sNumero_Nota, "A nota não tem chave de acesso, por isso não há o que consultar na SEFAZ.");
                            continue;
                        }
                        // A Desconhecido environment stops the note before any file is written.
                        if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Desconhecido)
                        {
                            this.Adicionar_Informativo(iFiou_ID, sNumero_Nota, "A nota não tem o ambiente (produção ou homologação) gravado, por isso a consulta não foi pedida.");
                            continue;
                        }

                        // The path comes from the branch's NFE_UNINFE_PATH parameter, and a
                        // trailing backslash is appended when missing.
                        string sPath_UNInfe = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
                        if (Texto.Pegar_Direita(sPath_UNInfe, 1) != "\\")
                            sPath_UNInfe = string.Format("{0}\\", sPath_UNInfe);
                        string sPath_Envio = sPath_UNInfe + "Envio\\";
                        // The request is written in ValnoTra and only moved into Envio once it
                        // is complete.
                        string path = sPath_UNInfe + "ValnoTra\\";
                        if (!Directory.Exists(path)) Directory.CreateDirectory(path);

                        clsNFe objNFe = new clsNFe(mySessao, objConexao);
                        string sFilename = null;
                        // sFilename comes back from the generator and names the file in ValnoTra.
                        // An older file with that name in Envio is deleted first, because
                        // File.Move fails when the target exists.
                        objNFe.Gerar_XML_Consulta_Situacao_v310(objNota_Fiscal, path, out sFilename);

                        if (File.Exists(sPath_Envio + sFilename)) File.Delete(sPath_Envio + sFilename);
                        // File.Move throws if the file is missing from ValnoTra; the per-note
                        // catch logs it.
                        File.Move(path + sFilename, sPath_Envio + sFilename);

                        // Só marca no banco que a nota está esperando o retorno da consulta quando ela ainda não tem protocolo
                        // de autorização.
                        if (objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao.IsNullOrWhiteSpace())
                            objNota_Fiscal.Atualizar_Situação_NFe("Pedido de consulta da situação enviado à SEFAZ, aguarde o retorno...");
                        this.Adicionar_Informativo(iFiou_ID, sNumero_Nota, "Pedido de consulta da situação enviado à SEFAZ, aguarde o retorno...");
                    }
                    catch (Exception ex)
                    {
                        this.Adicionar_Informativo(iFiou_ID, sNumero_Nota, "Erro ao gerar o pedido de consulta: " + ex.Message);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Cancels national-standard NFS-e in a batch, using the same reason code and justification
        /// for every note. Each note's series must be NACIONAL, which CANCELAR_NFSE_NACIONAL
        /// checks.
        /// </summary>
        public Exception Gerar_XML_Cancelar_NFSe(List<int> listFiou_ID, int iCodigo_Motivo, string sJustificativa)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                int iCounter = 0;
                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Pegar_Info_Fiou");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);

                    DataRow rowCurrent = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), string.Format(Idiomas.Mensagens.DFe_XML_Warning_Abertura, ++iCounter, listFiou_ID.Count, rowCurrent["fiou_cust_desc"]));

                    Exception erro = CANCELAR_NFSE_NACIONAL(objConexao, iFiou_ID, iCodigo_Motivo, sJustificativa);
                    if (erro != null)
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), "Erro ao gerar XML: " + erro.Message);
                    else
                        Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb_label"].ToString(), cntMensagem_Cancelamento_NFSe);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Cancellation event; the text goes into xCorrecao of the event record.
        /// </summary>
        public Exception Gerar_XML_Cancelar_NFe(List<int> listFiou_ID, string xCorrecao)
        {
            return _Gerar_XML_Evento_NFe(listFiou_ID, xCorrecao, clsNota_Fiscal_Propria_Evento.eEvento.Cancelamento);
        }


        /// <summary>
        /// Correction letter; same flow, with the event sequence number in the file name.
        /// </summary>
        public Exception Gerar_XML_CCe_NFe(List<int> listFiou_ID, string xCorrecao)
        {
            return this._Gerar_XML_Evento_NFe(listFiou_ID, xCorrecao, clsNota_Fiscal_Propria_Evento.eEvento.CCe);
        }


        /// <summary>
        /// For each note: insert and reload an event record, resolve the folders from the branch,
        /// build the event time with its offset, write the XML to ValnoTra and move it to Envio.
        /// The event row is inserted before the XML is built, so a generation or move failure
        /// leaves it in place. A missing row or a non-integer NFE_TIME_DIF_SERVIDOR ends the batch
        /// through the outer catch.
        /// </summary>
        private Exception _Gerar_XML_Evento_NFe(List<int> listFiou_ID, string sTexto, clsNota_Fiscal_Propria_Evento.eEvento eTipo_Evento)
        {
            bool bEh_CCe = eTipo_Evento == clsNota_Fiscal_Propria_Evento.eEvento.CCe;
            string sPath_UNInfe = string.Empty;
            string sPath_ValnoTra = string.Empty;
            string sPath_Envio = string.Empty;
            ConexaoSqlClient objConexao = null;
            try
            {
                #region Values

                objConexao = new ConexaoSqlClient(myString_Conexao);

                foreach (int iFiou_ID in listFiou_ID)
                {
                    #region Carrega notas selecionadas

                    // Uses the cancellation-specific info procedure, whose row supplies
                    // fiou_nfe_chave_acesso and fiou_site and is passed whole to the event
                    // builders.
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Gerar_XML_Cancelar_NFe_Pegar_Info_Fiou");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);

                    DataRow rowCurrent = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    // Labels here use fiou_docu_numb rather than the label column used by the
                    // other batches, and there is no running count.
                    this.Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb"].ToString(), "Gerando XML de evento para transmissão...");

                    clsNota_Fiscal_Propria_Evento objNota_Fiscal_Evento = new clsNota_Fiscal_Propria_Evento(mySessao, objConexao);
                    objNota_Fiscal_Evento.tpEvento = eTipo_Evento;
                    objNota_Fiscal_Evento.Nota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, objConexao) { Pkey = rowCurrent["fiou_pkey"].ToString() };
                    objNota_Fiscal_Evento.xCorrecao = sTexto;
                    // Carregar after Inserir reloads the record; the nSeqEvento read for the CC-e
                    // file name comes from it.
                    objNota_Fiscal_Evento.Inserir();
                    objNota_Fiscal_Evento.Carregar();

                    // Only the ID is set on the branch object, which is passed to the branch-level
                    // parameter lookups below.
                    clsFilial objFilial = new clsFilial(null);
                    objFilial.ID = rowCurrent["fiou_site"].ToString();

                    sPath_UNInfe = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor;
                    if (Texto.Pegar_Direita(sPath_UNInfe, 1) != "\\") sPath_UNInfe = string.Format("{0}\\", sPath_UNInfe);
                    // sPath_Envio is relative here and is prefixed with sPath_UNInfe at each use,
                    // unlike sPath_ValnoTra, which is already absolute.
                    sPath_Envio = "Envio\\";
                    sPath_ValnoTra = string.Format("{0}ValnoTra\\", sPath_UNInfe);

                    // Errors creating the folder are ignored.
                    if (!Directory.Exists(sPath_ValnoTra)) try { Directory.CreateDirectory(sPath_ValnoTra); } catch { }

                    #endregion

                    #region Gera XML do evento

                    string sCTimeOffSet = clsParametro.Pegar(objConexao, "NFE_TIME_ZONE", "").Valor;
                    if (!sCTimeOffSet.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            //Se quebrou significa que não está parametrizado certo
                            int iTimeOffSet = int.Parse(sCTimeOffSet);
                            // The parameter's value is negated and prefixed with -0; for example,
                            // -3 becomes -03:00. The local fallback uses BaseUtcOffset hours the
                            // same way, so daylight saving is not reflected.
                            sCTimeOffSet = string.Format("-0{0}:00", iTimeOffSet * -1);
                        }
                        catch
                        {
                            //Como não está parametrizado correto, deixa a configuração local (tentar medir fuso)
                            sCTimeOffSet = string.Format("-0{0}:00", TimeZoneInfo.Local.BaseUtcOffset.Hours * -1);
                        }
                    }
                    else
                    {
                        //Quando parâmetro está vazio, também deixa a configuração local (tentar medir fuso)
                        sCTimeOffSet = string.Format("-0{0}:00", TimeZoneInfo.Local.BaseUtcOffset.Hours * -1);
                    }

                    #region Correção feita para quando a nota ter sido emitida em outra data, entrar uma data desatualizada na hora de cancelar.


                    string sNFE_TIME_DIF_SERVIDOR = clsParametro.Pegar(objConexao, "NFE_TIME_DIF_SERVIDOR", objFilial, "").Valor;

                    if (sNFE_TIME_DIF_SERVIDOR.IsNullOrWhiteSpace())//Se for em branco, coloca como 0.
                        sNFE_TIME_DIF_SERVIDOR = "0";

                    // Hours added to the local clock, with blank meaning 0; for example, 2 moves
                    // the event time two hours ahead. A non-integer value throws from int.Parse to
                    // the outer catch.
                    DateTime dTimeAjustePlus = DateTime.Now.AddHours(int.Parse(sNFE_TIME_DIF_SERVIDOR));

                    // The event time is the local date and time in yyyy-MM-ddTHH:mm:ss followed by
                    // the offset text above; for example, a time part of T14:30:00 ends as
                    // T14:30:00-03:00.
                    string sDataCancelamento = dTimeAjustePlus.ToString("yyyy-MM-ddTHH:mm:ss") + sCTimeOffSet;

                    #endregion


                    // CC-e names are the access key, the sequence padded to two digits, then
                    // -env-cce.xml, so sequence 3 gives <key>03-env-cce.xml. Cancellation names
                    // are <key>-env-canc.xml. CC-e names differ per sequence, while cancellation
                    // has one name per note.
                    string sFilename = bEh_CCe ? string.Format("{0}{1}-env-cce.xml", rowCurrent["fiou_nfe_chave_acesso"], ExtString.CALTARIX_Preencher_Zeros(objNota_Fiscal_Evento.nSeqEvento.ToString(), 2)) : string.Format("{0}-env-canc.xml", rowCurrent["fiou_nfe_chave_acesso"]);
                    // A file with the same name left in ValnoTra is removed first. Errors are
                    // ignored.
                    try { File.Delete(sPath_ValnoTra + sFilename); } catch { }

                    clsNFe objNFe = new clsNFe(mySessao, objConexao);

                    // Both builders write straight to the ValnoTra file and report failure by
                    // returning an exception rather than throwing; the built time string is passed
                    // as the event time.
                    Exception objErro = bEh_CCe ? objNFe.Gerar_XML_Evento_CCe_v100(string.Format("{0}{1}", sPath_ValnoTra, sFilename), rowCurrent, objNota_Fiscal_Evento, sDataCancelamento) : objNFe.Gerar_XML_Evento_Cancelamento_v100(string.Format("{0}{1}", sPath_ValnoTra, sFilename), rowCurrent, objNota_Fiscal_Evento, sDataCancelamento);
                    if (objErro == null)
                    {

                        // A leftover file in Envio is removed first, so File.Move does not fail on
                        // an existing target.
                        try { File.Delete(sPath_UNInfe + sPath_Envio + sFilename); } catch { }
                        try
                        {
                            File.Move(sPath_ValnoTra + sFilename, sPath_UNInfe + sPath_Envio + sFilename);
                            this.Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb"].ToString(), "XML de evento gerado e transmissão em andamento, aguardar retorno...");
                        }
                        catch (Exception ex)
                        {
                            string sMensagem = string.Format("FALHA! NÃO FOI POSSÍVEL MOVER {0} PARA {1}. ERRO: {2}", sPath_UNInfe + sPath_ValnoTra + sFilename, sPath_UNInfe + sPath_Envio + sFilename, ex.Message);
                            this.Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb"].ToString(), sMensagem);
                        }
                    }
                    else
                        this.Adicionar_Informativo(iFiou_ID, rowCurrent["fiou_docu_numb"].ToString(), "Erro ao gerar XML: " + objErro.Message);

                    #endregion
                }

                return null;
                #endregion
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }




        /// <summary>
        /// Each entry is stamped with the local time, and the whole list collected so far is sent
        /// to CALTARIX_Atualizou_Informativo.
        /// </summary>
        private void Adicionar_Informativo(int iFiou_ID, string sFiou_Docu_Numb, string mensagem)
        {
            if (myInformativos == null)
                myInformativos = new List<ItemInformativo>();

            ItemInformativo eArg = new ItemInformativo();
            eArg.GridCol_Doc_ID = iFiou_ID;
            eArg.GridCol_Doc_Numero = sFiou_Docu_Numb;
            eArg.GridCol_Data_Hora = DateTime.Now;
            eArg.GridCol_Informacao = mensagem;

            myInformativos.Add(eArg);

            GerarXMLInformativo_EventArgs eArgInformativo = new GerarXMLInformativo_EventArgs();
            // Handlers receive the same list instance this class keeps adding to, not a snapshot.
            eArgInformativo.Informativos = myInformativos;
            this.CALTARIX_Atualizou_Informativo?.Invoke(this, eArgInformativo);
        }


        /// <summary>
        /// Monta a mensagem do aviso quando a nota NÃO pode ser gerada de novo, ou String.Empty se ela pode.
        /// </summary>
        /// <remarks>
        /// São três os casos em que não dá pra gerar de novo: já ter o número do protocolo da SEFAZ, já ter a denegação
        /// da SEFAZ, e já ter o XML processado guardado.
        /// </remarks>
        private static string _Motivo_Nao_Gerar_De_Novo(clsNota_Fiscal_Propria objNota_Fiscal)
        {
            // Checks run in order and the first match wins. A null Nota_Fiscal_Eletronica or
            // NFe_Gravado counts as no block.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nota_Fiscal_Eletronica?.Numero_Protocolo_Autorizacao))
                return "A nota fiscal " + objNota_Fiscal.Numero + " já tem protocolo de autorização (" + objNota_Fiscal.Nota_Fiscal_Eletronica.Numero_Protocolo_Autorizacao.Trim() + ") e não pode ser gerada de novo.";

            //Nota denegada pela SEFAZ
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.NFe_Gravado?.Protocolo_Denegacao))
                return "A nota fiscal " + objNota_Fiscal.Numero + " foi denegada pela SEFAZ (protocolo " + objNota_Fiscal.NFe_Gravado.Protocolo_Denegacao.Trim() + ") e não pode ser gerada de novo.";

            // A null XML_Anexado counts as false.
            if (objNota_Fiscal.NFe_Gravado?.XML_Anexado ?? false)
                return "A nota fiscal " + objNota_Fiscal.Numero + " já tem guardado o XML processado pela SEFAZ (" + objNota_Fiscal.NFe_Gravado.XML_Arquivo.Trim() + ") e não pode ser gerada de novo.";

            return string.Empty;
        }


        /// <summary>
        /// Load, refuse reissue, build the dataset and file in ValnoTra, optionally review,
        /// import into the database, then move to Envio and confirm. Any failure returns before the
        /// move, so Envio never receives a file that did not get through these steps.
        /// </summary>
        private Exception GENERATE_NFE_400_RT(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sPath_UNInfe = string.Empty;
            string sPath = string.Empty;
            string sPath_Envio = string.Empty;
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            // If loading fails, the not-found exception is returned at the end of the method.
            if (objNota_Fiscal.Carregar())
            {
                // Repeats the batch's reissue check on a freshly loaded note. A block is returned
                // as MensagemInformativa_Exception, which the batch logs with the error prefix.
                string sMotivo_Nao_Gerar = _Motivo_Nao_Gerar_De_Novo(objNota_Fiscal);
                if (sMotivo_Nao_Gerar != string.Empty)
                    return new MensagemInformativa_Exception(sMotivo_Nao_Gerar + " Atualize a lista de notas.");

                sPath_UNInfe = clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objNota_Fiscal.Filial, "").Valor;
                if (Texto.Pegar_Direita(sPath_UNInfe, 1) != "\\") sPath_UNInfe = string.Format("{0}\\", sPath_UNInfe);
                sPath_Envio = "Envio\\";
                sPath = string.Format("{0}ValnoTra\\", sPath_UNInfe);

                if (!Directory.Exists(sPath))
                    try { Directory.CreateDirectory(sPath); } catch { }

                clsNFe objNFe = new clsNFe(mySessao, objConexao);

                // Builds the dataset and the access key object; the key names every file below as
                // <key>-nfe.xml.
                if (objNFe.Gerar_Dataset_NFe_v400_pl_010e_v1_02(objNota_Fiscal, out CALTARIX.NFe.Schemas.Std.PL_010e_v1_02.NewDataSet dsNota, out var objChave))
                {
                    // A stale file with the same name in ValnoTra is removed before writing.
                    try { File.Delete(sPath + objChave.Chave_Acesso + "-nfe.xml"); } catch { }
                    if (objNFe.Gerar_XML_v400_pl_010e_v1_02_XML(ref dsNota, sPath + string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso)))
                    {
                        //A revisão do XML é feita com o XML já gerado, antes da assinatura.
                        if (this.Revisar_XML_Antes_Do_Envio)
                        {
                            // Any exception thrown during review is caught and treated as the
                            // returned error. On any non-null result the generated or edited file
                            // is deleted from ValnoTra and the error goes up, so the import and
                            // the move never run.
                            Exception errRevisao;
                            try { errRevisao = _Revisar_XML_NFe(objConexao, objNota_Fiscal, objChave.Chave_Acesso, sPath + string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso)); }
                            catch (Exception ex) { errRevisao = ex; }
                            if (errRevisao != null)
                            {
                                try { File.Delete(sPath + string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso)); } catch { }
                                return errRevisao;
                            }
                        }

                        //Atualiza o banco com os dados do XML antes de movê-lo.
                        objNota_Fiscal.Importar_XML_NFe_Enviado(sPath, string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso));

                        // The import above reads the file from ValnoTra before the move. The old
                        // copy in Envio is then removed so the move does not fail.
                        try { File.Delete(sPath_UNInfe + sPath_Envio + string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso)); } catch { }
                        try
                        {
                            // Confirmar_Geracao_NFe runs only after a successful move. If the move
                            // throws, the import has already happened but the confirmation has
                            // not, and the file stays in ValnoTra.
                            File.Move(sPath + string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso), sPath_UNInfe + sPath_Envio + string.Format(@"{0}-nfe.xml", objChave.Chave_Acesso));
                            sMensagem = cntMensagem_Envio_XML_NFe;
                            objNota_Fiscal.Confirmar_Geracao_NFe(objChave, sMensagem);
                            this.Adicionar_Informativo(iFiou_ID, objNota_Fiscal.Numero, sMensagem);
                        }
                        catch (Exception ex)
                        {
                            sMensagem = string.Format("FALHA! NÃO FOI POSSÍVEL MOVER O XML DE {0} PARA {1}. ERRO: {2}", sPath + objChave.Chave_Acesso + @"-nfe.xml", sPath_UNInfe + sPath_Envio + objChave.Chave_Acesso + @"-nfe.xml", ex.Message);
                            return new Exception(sMensagem);
                        }

                        // Cleanup whose errors are ignored; after a successful move no source file
                        // is expected.
                        try { File.Delete(sPath + objChave.Chave_Acesso + @"-nfe.xml"); } catch { }

                        return null;
                    }
                    else
                    {
                        sMensagem = @"FALHA! NÃO FOI POSSÍVEL GERAR O XML!";
                        return new Exception(sMensagem);
                    }
                }
                else
                {
                    sMensagem = @"FALHA! NÃO FOI POSSÍVEL PREENCHER O DATASET DA NF-E!";
                    return new Exception(sMensagem);
                }
            }
            else
            {
                sMensagem = string.Format("Nota Fiscal ID {0} não localizada.", iFiou_ID);
                return new Exception(sMensagem);
            }
        }


        /// <summary>
        /// Loads the note, builds the batch through the municipal class, then writes the send text
        /// as status. Any exception from the build or the status update becomes a returned
        /// exception naming the provider; an unloadable note gives a generic one.
        /// </summary>
        private Exception GENERATE_NFSE_JAGUARIUNA(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                clsNFSe_Jaguariuna objNfse = new clsNFSe_Jaguariuna(mySessao, objConexao);
                try
                {
                    objNfse.Monta_Envio_Lote(objNota_Fiscal);
                    this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);
                    return null;
                }
                catch (Exception ex)
                {
                    sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (SONNER - Jaguariúna)! " + ex.Message;
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        /// <summary>
        /// Gera o XML de envio do lote de NFS-e que vai ser transmitido para o webservice.
        /// </summary>
        /// <param name="objConexao">Conexão aberta no banco de dados</param>
        /// <param name="iFiou_ID">Id do fiou a ser gerado a NFS-e</param>
        /// <returns></returns>
        private Exception GENERATE_NFSE_CHAPECO(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                // Same pattern as the Jaguariúna generator; the CHAPECO dispatch value leads here,
                // SONNER leads there.
                clsNFSe_Chapeco objNfse = new clsNFSe_Chapeco(mySessao, objConexao);
                try
                {
                    objNfse.Monta_Envio_Lote(objNota_Fiscal);
                    this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);
                    return null;
                }
                catch (Exception ex)
                {
                    sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Chapecó)! " + ex.Message;
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        private Exception GENERATE_NFSE_VALINHOS(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                clsNfse_Sigis_Valinhos_cbs objNfse = new clsNfse_Sigis_Valinhos_cbs(mySessao, objConexao);
                try
                {
                    // Valinhos assigns the RPS number through its own class before building, apart
                    // from the RPS numbering in the batch loop, which has already run for this
                    // note.
                    objNfse.Update_Atribuir_Numero_RPS(objNota_Fiscal.Pkey);
                    objNfse.Monta_Envio_Lote(objNota_Fiscal);
                    this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);
                    return null;
                }
                catch (Exception ex)
                {
                    sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Valinhos)! " + ex.Message;
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        private Exception GENERATE_NFSE_NACIONAL(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                // The national standard builds with Monta_Envio rather than a batch method; the
                // status text is the same send message.
                clsNFse_Nacional objNfse = new clsNFse_Nacional(mySessao, objConexao);
                try
                {
                    objNfse.Monta_Envio(objNota_Fiscal);
                    this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Envio_XML_NFSe);
                    return null;
                }
                catch (Exception ex)
                {
                    sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA NFS-E (Nacional)! " + ex.Message;
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        /// <summary>
        /// Picks the builder by the series' Padrao_NFSE, using exact, case-sensitive matches,
        /// unlike the upper-cased send dispatch. Each branch writes the RPS consultation text as
        /// status, except NACIONAL, which writes the DPS text.
        /// </summary>
        private Exception CONSULTAR_NFSE_POR_RPS_DPS(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "GINFES")
                {
                    clsNFSe_Jundiai objNfse = new clsNFSe_Jundiai(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarNfsePorRps(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (GINFES) - Jundiai - " + ex.Message;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "TIPLAN")
                {
                    clsNFSe_Americana objNfse = new clsNFSe_Americana(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (TIPLAN) - Americana - " + ex.Message;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "DSF_v203")
                {
                    clsNfse_Campinas_V203 objNfse = new clsNfse_Campinas_V203(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (DSF) - Campinas - " + ex.Message;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGCORP" || objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "CHAPECO")
                {
                    clsNFSe_Chapeco objNfse = new clsNFSe_Chapeco(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarLoteRpsEnvio(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA RPS (SIGCORP) - Chapecó - " + ex.Message;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SIGISSWEB_VALINHOS")
                {
                    clsNfse_Sigis_Valinhos_cbs objNfse = new clsNfse_Sigis_Valinhos_cbs(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarNFSeEnvio(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SIGISWEBB) - Valinhos - " + ex.Message;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "SONNER")
                {
                    clsNFSe_Jaguariuna objNfse = new clsNFSe_Jaguariuna(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarNfsePorRps(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_RPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA (SONNER -  Jaguariúna) - " + ex.Message;
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE == "NACIONAL")
                {
                    clsNFse_Nacional objNfse = new clsNFse_Nacional(mySessao, objConexao);
                    try
                    {
                        objNfse.Monta_ConsultarNFSePorDPS(objNota_Fiscal);
                        this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_DPS);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA DPS (PADRÃO NACIONAL) - " + ex.Message;
                    }
                }
                else
                {
                    // Returns at once, so the status column is left as it was.
                    return new Exception("FALHA! PADRÃO NÃO IDENTIFICADO - " + objNota_Fiscal.Serie_Fiscal.Padrao_NFSE);
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        /// <summary>
        /// Always national; a note of another standard is not rejected here and goes to the
        /// national builder.
        /// </summary>
        private Exception CONSULTAR_NFSE_POR_CHAVE(ConexaoSqlClient objConexao, int iFiou_ID)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                clsNFse_Nacional objNfse = new clsNFse_Nacional(mySessao, objConexao);
                try
                {
                    objNfse.Monta_ConsultarNFSe(objNota_Fiscal);
                    this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Consulta_DPS);
                    return null;
                }
                catch (Exception ex)
                {
                    sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DA CONSULTA CHAVE DA NFS-E (PADRÃO NACIONAL) - " + ex.Message;
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        private Exception CANCELAR_NFSE_NACIONAL(ConexaoSqlClient objConexao, int iFiou_ID, int iCodigo_Motivo, string sJustificativa)
        {
            string sMensagem = string.Empty;

            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(mySessao, objConexao);
            objNota_Fiscal.ID = iFiou_ID;
            if (objNota_Fiscal.Carregar())
            {
                // This is the only generator that checks the standard, returning before any XML is
                // built.
                if (objNota_Fiscal.Serie_Fiscal.Padrao_NFSE != "NACIONAL")
                    return new Exception("FALHA! A NOTA NÃO É DE SÉRIE DO PADRÃO NACIONAL (" + objNota_Fiscal.Serie_Fiscal.Padrao_NFSE + ").");

                clsNFse_Nacional objNfse = new clsNFse_Nacional(mySessao, objConexao);
                try
                {
                    objNfse.Monta_CancelamentoNFSe(objNota_Fiscal, iCodigo_Motivo, sJustificativa);
                    this.Atualizar_Situacao_NFSe(objConexao, iFiou_ID, cntMensagem_Cancelamento_NFSe);
                    return null;
                }
                catch (Exception ex)
                {
                    sMensagem = "FALHA! NÃO FOI POSSÍVEL GERAR O XML DE CANCELAMENTO DA NFS-E (PADRÃO NACIONAL) - " + ex.Message;
                }
            }
            else
            {
                sMensagem = "FALHA! A NOTA FISCAL NÃO FOI LOCALIZADA!";
            }

            return new Exception(sMensagem);
        }


        /// <summary>
        /// Overwrites fiou_nfe_situacao for the note by fiou_id; Classificar_Situacao_Transmissao
        /// later reads this text back to classify NFS-e.
        /// </summary>
        private void Atualizar_Situacao_NFSe(ConexaoSqlClient objConexao, int iFiou_ID, string mensagem)
        {
            SQLEdit objSql_Edit = new SQLEdit();
            objSql_Edit.Edit("Fiscal_Document_Out", String.Format("WHERE fiou_id = {0}", iFiou_ID), SQLEdit.eType.Sql_Server);
            objSql_Edit.Fd("fiou_nfe_situacao", mensagem, SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
            objSql_Edit.CreateSQL();
            objConexao.Executar_Sql(objSql_Edit.SQL);
        }



        /// <summary>
        /// Classifies each requested note for display. It returns one item per requested ID, in
        /// input order, even when the procedure returns nothing for an ID. listEnviadas marks which
        /// IDs were sent in this session; null means none.
        /// </summary>
        public Exception Pegar_Situacao_Transmissao(List<int> listFiou_ID, List<int> listEnviadas, out List<Situacao_Transmissao_Item> itens)
        {
            itens = new List<Situacao_Transmissao_Item>();
            ConexaoSqlClient objConexao = null;
            try
            {
                // A null or empty list returns no error and an empty itens, without opening a
                // connection.
                if (listFiou_ID == null || listFiou_ID.Count == 0)
                    return null;

                objConexao = new ConexaoSqlClient(myString_Conexao);
                Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Situacao_Transmissao");
                // IDs travel as one comma-separated string; for example, 12, 15 and 30 become
                // "12,15,30".
                objStored_Proc.Adicionar_Parametro("@lista_fiou_id", SqlDbType.VarChar, string.Join(",", listFiou_ID), false);
                objConexao.Carregar_Stored_Procedure(objStored_Proc);

                Dictionary<int, DataRow> dicLinhas = new Dictionary<int, DataRow>();
                // Indexed by fiou_id; if the procedure returns an ID twice, the last row wins.
                foreach (DataRow row in objStored_Proc.Retorno_DataSet.Tables[0].Rows)
                    dicLinhas[Convert.ToInt32(row["fiou_id"])] = row;

                foreach (int iFiou_ID in listFiou_ID)
                {
                    Situacao_Transmissao_Item item = new Situacao_Transmissao_Item();
                    item.Fiou_ID = iFiou_ID;

                    if (!dicLinhas.TryGetValue(iFiou_ID, out DataRow row))
                    {
                        item.Situacao = eSituacao_Transmissao.Nao_Transmitida;
                        itens.Add(item);
                        continue;
                    }

                    // The raw status is kept, trimmed, for display beside the classification.
                    item.Situacao_SEFAZ = row["fiou_nfe_situacao"].ToString().Trim();
                    item.Situacao = Classificar_Situacao_Transmissao(
                        row["seri_modelo"].ToString().Trim(),
                        row["fiou_nfe_protocolo"].ToString().Trim(),
                        Convert.ToBoolean(row["Tem_XML_Autorizado"]),
                        row["fiex_nfe_protocolo_denegacao"].ToString().Trim(),
                        item.Situacao_SEFAZ,
                        row["fiou_nfe_lote_recibo"].ToString().Trim(),
                        listEnviadas != null && listEnviadas.Contains(iFiou_ID));

                    itens.Add(item);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Rules run in order and the first hit wins. An NF-e with no protocol, sent in this
        /// session, with no denial and status "539 - ..." yields code 539 and Com_Problema; status
        /// "105 - ..." yields Aguardando_Retorno. An NF-e with a protocol but no authorized XML is
        /// Aguardando_XML_Autorizado even if it was not sent in this session.
        /// </summary>
        private static eSituacao_Transmissao Classificar_Situacao_Transmissao(string sModelo, string sProtocolo, bool bTem_XML_Autorizado, string sProtocolo_Denegacao, string sSituacao, string sLote_Recibo, bool bEnviada)
        {
            bool bEh_NFSe = sModelo.ToUpper() == "NFSE";

            // A protocol decides on its own: NFS-e counts as authorized with the protocol alone,
            // while NF-e also needs the authorized XML.
            if (sProtocolo != string.Empty)
                return (bEh_NFSe || bTem_XML_Autorizado) ? eSituacao_Transmissao.Autorizada : eSituacao_Transmissao.Aguardando_XML_Autorizado;

            // Without a protocol, a note not sent in this session is Nao_Transmitida whatever its
            // stored status, so a status left from an earlier session is not shown.
            if (!bEnviada)
                return eSituacao_Transmissao.Nao_Transmitida;

            if (sProtocolo_Denegacao != string.Empty)
                return eSituacao_Transmissao.Com_Problema;

            // An empty status or either send message means the handoff is done and no reply has
            // arrived yet.
            if (sSituacao == string.Empty || sSituacao == cntMensagem_Envio_XML_NFe || sSituacao == cntMensagem_Envio_XML_NFSe)
                return eSituacao_Transmissao.Aguardando_Retorno;

            // An NFS-e with any other status is Aguardando_Consulta_RPS when it has a lot receipt,
            // and Com_Problema otherwise.
            if (bEh_NFSe)
                return sLote_Recibo != string.Empty ? eSituacao_Transmissao.Aguardando_Consulta_RPS : eSituacao_Transmissao.Com_Problema;

            //Códigos da SEFAZ: 103/104/105 são de processamento, o resto é
            //problema da nota que precisa da intervenção do cliente.
            Match oMatch = Regex.Match(sSituacao, @"^(\d{3})\s*-");
            // The status must start with three digits, optional spaces and a hyphen; text of any
            // other shape is Com_Problema. Codes 100 and 150 are also treated as waiting,
            // alongside the three the comment above lists.
            if (oMatch.Success)
            {
                string sCodigo = oMatch.Groups[1].Value;
                if (sCodigo == "103" || sCodigo == "104" || sCodigo == "105" ||
                    sCodigo == "100" || sCodigo == "150")
                    return eSituacao_Transmissao.Aguardando_Retorno;
            }

            return eSituacao_Transmissao.Com_Problema;
        }



        /// <summary>
        /// One row of the transmission state grid. Pegar_Situacao_Transmissao sets Fiou_ID and
        /// Situacao on every item it builds, while Situacao_SEFAZ stays empty for IDs the procedure
        /// did not return.
        /// </summary>
        public class Situacao_Transmissao_Item
        {
            public int Fiou_ID { get; set; } = int.MinValue;
            public eSituacao_Transmissao Situacao { get; set; } = eSituacao_Transmissao.Aguardando_Retorno;
            public string Situacao_SEFAZ { get; set; } = string.Empty;

            public Situacao_Transmissao_Item()
            { }
        }

        /// <summary>
        /// Explicit values keep each name's number fixed even if the members are reordered.
        /// </summary>
        public enum eSituacao_Transmissao
        {
            Autorizada = 0,
            Aguardando_XML_Autorizado = 1,
            Aguardando_Retorno = 2,
            Aguardando_Consulta_RPS = 3,
            Com_Problema = 4,
            Nao_Transmitida = 5,
        }


        #region Consultar

        public Exception Pegar_Link_URL(int iFiou_ID, out string sURL)
        {
            sURL = string.Empty;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Pegar_Link_URL");
                objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                objConexao.Carregar_Stored_Procedure(objStored_Proc);

                if (objStored_Proc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = objStored_Proc.Retorno_DataSet.Tables[0].Rows[0];
                    // Blank is judged with IsNullOrWhiteSpace, so a URL of spaces only falls back
                    // to the template.
                    if (!row["fiex_nfse_url"].ToString().IsNullOrWhiteSpace())
                        sURL = row["fiex_nfse_url"].ToString();
                    else if (!row["fiou_nfe_protocolo"].ToString().IsNullOrWhiteSpace() &&
                        !row["fiou_docu_numb"].ToString().IsNullOrWhiteSpace())
                    {
                        sURL = row["seri_url_nfse"].ToString();
                        sURL = sURL.Replace("@CODIGO_VERIFICACAO", row["fiou_nfe_protocolo"].ToString());
                        sURL = sURL.Replace("@NUMERO_NOTA", row["fiou_docu_numb"].ToString());
                        sURL = sURL.Replace("@ID_NOTA", row["fiex_nfse_id"].ToString());
                        // The @IM placeholder gets site_docu_03 after CALTARIX_Pegar_Numeros;
                        // @fiou_nfe_protocolo is a second name for the protocol.
                        sURL = sURL.Replace("@IM", row["site_docu_03"].ToString().CALTARIX_Pegar_Numeros());
                        sURL = sURL.Replace("@fiou_nfe_protocolo", row["fiou_nfe_protocolo"].ToString());
                    }
                    return null;
                }
                else return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }


        /// <summary>
        /// Runs the procedure through Carregar_Stored_Procedure and ignores any returned data;
        /// errors come back as the return value.
        /// </summary>
        public Exception Confirmar_Abertura_Link_URL(int iFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Confirmar_Abertura_Link_URL");
                objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                objConexao.Carregar_Stored_Procedure(objStored_Proc);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }


        /// <summary>
        /// The single-ID form wraps the ID in a list.
        /// </summary>
        public Exception Confirmar_Envio_Manual_de_Email(int iFiou_ID)
        {
            return this.Confirmar_Envio_Manual_de_Email(new List<int>() { iFiou_ID });
        }

        /// <summary>
        /// Calls the procedure once per ID, in order. The first failure stops the loop, so earlier
        /// IDs stay confirmed and later ones are not attempted.
        /// </summary>
        public Exception Confirmar_Envio_Manual_de_Email(List<int> listFiou_ID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(myString_Conexao);

                foreach (int iFiou_ID in listFiou_ID)
                {
                    Stored_Procedure objStored_Proc = new Stored_Procedure("sp_Negocios_Faturamento_DFe_XML_Confirmar_Envio_Manual_de_Email");
                    objStored_Proc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
                    objConexao.Carregar_Stored_Procedure(objStored_Proc);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) objConexao.Fechar();
            }
        }

        #endregion


        #region Revisão do XML da NF-e antes do envio

        /// <summary>
        /// When true, Gerar_XML_Envio_DFe accepts one note per call and skips NFS-e.
        /// GENERATE_NFE_400_RT then pauses for CALTARIX_Revisar_XML after writing the unsigned XML.
        /// </summary>
        public bool Revisar_XML_Antes_Do_Envio { get; set; } = false;

        /// <summary>
        /// Raised once per reviewed note with the generated XML; the handler returns its edits,
        /// reason and decision in the same arguments object.
        /// </summary>
        public event EventHandler<GerarXML_Revisar_XML_EventArgs> CALTARIX_Revisar_XML;

        /// <summary>
        /// Used both to check the edited root element and to find tpAmb for the log.
        /// </summary>
        private const string cntNamespace_NFe = "http://www.portalfiscal.inf.br/nfe";

        private Exception _Conferir_Revisao_Lista(List<int> listFiou_ID)
        {
            // Count != 1 also rejects an empty list while review is on.
            if (this.Revisar_XML_Antes_Do_Envio && listFiou_ID.Count != 1)
                return new MensagemInformativa_Exception("A revisão do XML antes do envio é feita com uma nota por vez.");
            return null;
        }

        /// <summary>
        /// Mostra o XML neste momento (ainda não é o XML assinado), deixa o usuário alterar e valida a edição.
        /// Só grava o arquivo por cima do original quando o usuário editou alguma coisa e passou na validação,
        /// e registra o log na tabela Eventos, no contexto Nota_Fiscal_Propria_XML_Editado.
        /// </summary>
        /// <returns>
        /// null quando pode continuar a geração com o arquivo já gravado (original ou editado), Revisao_XML_Cancelada_Exception
        /// quando o usuário cancelou (nota descartada), qualquer outra exception em caso de erro.
        /// </returns>
        private Exception _Revisar_XML_NFe(ConexaoSqlClient objConexao, clsNota_Fiscal_Propria objNota_Fiscal, string sChave_Acesso, string sArquivo)
        {
            // Layout name passed to the XSD validator and recorded in the log; it names the same
            // layout as the PL_010e_v1_02 dataset used in GENERATE_NFE_400_RT.
            const string cntLeiaute = "PL_010e_v1.02";

            // The generated file is read as UTF-8; this text is what the editor starts with and
            // what edits are compared against.
            string sXML_Original = File.ReadAllText(sArquivo, Encoding.UTF8);

            GerarXML_Revisar_XML_EventArgs eRevisao = new GerarXML_Revisar_XML_EventArgs();
            eRevisao.Fiou_ID = objNota_Fiscal.ID;
            eRevisao.Numero = objNota_Fiscal.Numero;
            eRevisao.Chave_Acesso = sChave_Acesso;
            eRevisao.Leiaute = cntLeiaute;
            eRevisao.XML_Original = sXML_Original;
            // XML_Editado starts equal to the original, so a handler that changes nothing leads to
            // the no-change path.
            eRevisao.XML_Editado = sXML_Original;
            eRevisao.Motivo = string.Empty;
            // Starts as true, so with no subscriber to CALTARIX_Revisar_XML the note is always
            // discarded. A handler must set this to false to let generation go on.
            eRevisao.Cancelar_Geracao = true;

            // The handler runs synchronously; whatever it left in the arguments is read right
            // after.
            this.CALTARIX_Revisar_XML?.Invoke(this, eRevisao);

            if (eRevisao.Cancelar_Geracao)
                return new Revisao_XML_Cancelada_Exception();

            //Sem alteração: segue a geração normalmente com o arquivo gerado, sem registrar nada
            string sXML_Editado = (eRevisao.XML_Editado ?? string.Empty).TrimStart('\uFEFF');
            // A leading BOM is stripped before comparing, so a BOM difference alone is not an
            // edit. Null or empty editor text is treated as no change, and the original file is
            // kept.
            if (sXML_Editado.Length == 0 || string.Equals(sXML_Editado, sXML_Original, StringComparison.Ordinal))
                return null;

            //Valida a edição antes de mexer em qualquer arquivo
            XDocument objEditado;
            // Parse failures report the line and column from XmlException so the user can find the
            // error.
            try { objEditado = XDocument.Parse(sXML_Editado); }
            catch (System.Xml.XmlException ex)
            {
                return new MensagemInformativa_Exception(string.Format("O XML editado está mal formado (linha {0}, coluna {1}): {2} A nota não foi enviada.", ex.LineNumber, ex.LinePosition, ex.Message));
            }

            // The root must be element NFe in cntNamespace_NFe; any other root name or namespace
            // is rejected before validation.
            if (objEditado.Root == null || objEditado.Root.Name != XName.Get("NFe", cntNamespace_NFe))
                return new MensagemInformativa_Exception("A raiz do XML editado precisa ser o elemento NFe no namespace " + cntNamespace_NFe + ". A nota não foi enviada.");

            List<string> listErros_XSD;
            // If the validator itself throws, its message becomes the single error, which
            // Ignorar_Validacao_XSD can also dismiss. Only the first ten errors go into the
            // rejection message.
            try { listErros_XSD = CALTARIX.NFe.Schemas.Std.Validador_XSD.Validar_NFe(sXML_Editado, cntLeiaute).Select(x => x.ToString()).ToList(); }
            catch (Exception ex) { listErros_XSD = new List<string> { "Não foi possível validar pelo XSD do leiaute " + cntLeiaute + ": " + ex.Message }; }

            // Ignored XSD errors are still carried forward and recorded in the log.
            if (listErros_XSD.Count > 0 && !eRevisao.Ignorar_Validacao_XSD)
                return new MensagemInformativa_Exception("O XML editado não passou na validação do leiaute. A nota não foi enviada.\n" + string.Join("\n", listErros_XSD.Take(10)));

            // The text can differ while Comparar finds no change; then nothing is written and the
            // original file is used.
            List<DFe_XML_Comparacao.Mudanca> listMudancas = DFe_XML_Comparacao.Comparar(sXML_Original, sXML_Editado);
            if (listMudancas.Count == 0)
                return null;

            // Any locked change rejects the whole edit, and every locked path is listed.
            List<DFe_XML_Comparacao.Mudanca> listTravadas = listMudancas.Where(x => x.Travada).ToList();
            if (listTravadas.Count > 0)
                return new MensagemInformativa_Exception("O XML editado mexeu em tags que formam a chave de acesso ou ligam o XML à nota, e que não podem mudar: " + string.Join(", ", listTravadas.Select(x => x.Caminho)) + ". A nota não foi enviada.");

            string sMotivo = (eRevisao.Motivo ?? string.Empty).Trim();
            // The reason is required only once a real change has passed every check; whitespace
            // alone counts as missing.
            if (sMotivo.Length == 0)
                return new MensagemInformativa_Exception("Informe o motivo da edição do XML. A nota não foi enviada.");

            // Written over the original with a BOM (UTF8Encoding(true)), and only after every
            // check has passed.
            File.WriteAllText(sArquivo, sXML_Editado, new UTF8Encoding(true));

            //O XML já foi gravado, mas só segue pra assinatura depois do log ser registrado. Se o log der erro,
            //devolve uma exception comum e a nota não é enviada.
            bool bEmTransacao = false;
            // The log runs in its own transaction. On failure it rolls back only if Begin
            // succeeded and the connection is still open. The returned error makes
            // GENERATE_NFE_400_RT delete the file already overwritten, so the edit never reaches
            // Envio.
            try
            {
                objConexao.Transacao_Begin();
                bEmTransacao = true;

                this._Registrar_Evento_XML_Editado(objConexao, objNota_Fiscal, sChave_Acesso, cntLeiaute, sMotivo, sXML_Original, objEditado, listMudancas, listErros_XSD);

                objConexao.Transacao_Commit(false);
                bEmTransacao = false;
            }
            catch (Exception ex)
            {
                if (bEmTransacao && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Transacao_Rollback();
                // The inner exception is kept for detail, and the message states that the note was
                // not sent.
                return new Exception("Não foi possível registrar o log da edição do XML. A nota não foi enviada. Erro: " + ex.Message, ex);
            }

            return null;
        }

        private void _Registrar_Evento_XML_Editado(ConexaoSqlClient objConexao, clsNota_Fiscal_Propria objNota_Fiscal, string sChave_Acesso, string sLeiaute, string sMotivo, string sXML_Original, XDocument objEditado, List<DFe_XML_Comparacao.Mudanca> listMudancas, List<string> listErros_XSD)
        {
            XNamespace oNFe = cntNamespace_NFe;
            XElement tpAmb = objEditado.Descendants(oNFe + "tpAmb").FirstOrDefault();
            // tpAmb values 1 and 2 get labels, any other value is logged as found, and a missing
            // tag logs an empty string.
            string sAmbiente = tpAmb == null ? string.Empty : tpAmb.Value == "1" ? "1 - Produção" : tpAmb.Value == "2" ? "2 - Homologação" : tpAmb.Value;

            // Sensitive changes are allowed, but they are listed separately under Tags_Sensiveis.
            List<string> listSensiveis = listMudancas.Where(x => x.Sensivel).Select(x => x.Caminho).ToList();

            List<KeyValuePair<string, string>> listAdicionais = new List<KeyValuePair<string, string>>();
            listAdicionais.Add(new KeyValuePair<string, string>("Motivo", sMotivo));
            listAdicionais.Add(new KeyValuePair<string, string>("Chave_Acesso", sChave_Acesso));
            listAdicionais.Add(new KeyValuePair<string, string>("Ambiente", sAmbiente));
            listAdicionais.Add(new KeyValuePair<string, string>("Leiaute", sLeiaute));
            listAdicionais.Add(new KeyValuePair<string, string>("Quantidade_Mudancas", listMudancas.Count.ToString()));
            listAdicionais.Add(new KeyValuePair<string, string>("Tags_Sensiveis", listSensiveis.Count == 0 ? "Nenhuma" : string.Join(", ", listSensiveis)));
            // Reaching here with XSD errors means the user chose to ignore them, hence the
            // wording. Up to fifty errors are kept, against ten in the rejection message.
            listAdicionais.Add(new KeyValuePair<string, string>("Validacao_XSD", listErros_XSD.Count == 0 ? "Aprovado" : "Reprovado e dispensado pelo usuário"));
            if (listErros_XSD.Count > 0)
                listAdicionais.Add(new KeyValuePair<string, string>("Erros_XSD", string.Join("\n", listErros_XSD.Take(50))));
            // Each change adds one entry keyed by its path with its before/after text; the full
            // original XML is added after them.
            foreach (DFe_XML_Comparacao.Mudanca item in listMudancas)
                listAdicionais.Add(new KeyValuePair<string, string>(item.Caminho, item.Antes_Depois));
            listAdicionais.Add(new KeyValuePair<string, string>("XML_Original", sXML_Original));

            // The event is keyed by the note's number and pkey, with the reason as its
            // description; the caller wraps this call in a transaction.
            GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.Nota_Fiscal_Propria_XML_Editado, GetType().FullName + "._Revisar_XML_NFe()", objNota_Fiscal.Numero, objNota_Fiscal.Pkey, sMotivo, null, listAdicionais.ToArray());
        }


        /// <summary>
        /// Setters marked internal are filled by _Revisar_XML_NFe. The handler sets XML_Editado,
        /// Motivo, Ignorar_Validacao_XSD and Cancelar_Geracao.
        /// </summary>
        public class GerarXML_Revisar_XML_EventArgs : EventArgs
        {
            /// <summary>
            /// ID da nota na Fiscal_Document_Out (fiou_id)
            /// </summary>
            public int Fiou_ID { get; internal set; }
            /// <summary>
            /// Número da nota
            /// </summary>
            public string Numero { get; internal set; }
            /// <summary>
            /// Chave de acesso da NF-e
            /// </summary>
            public string Chave_Acesso { get; internal set; }
            /// <summary>
            /// Leiaute do XML, ex.: PL_010e_v1.02
            /// </summary>
            public string Leiaute { get; internal set; }
            /// <summary>
            /// XML gerado, antes da assinatura
            /// </summary>
            public string XML_Original { get; internal set; }
            /// <summary>
            /// Valor atual do editor. null ou igual ao XML_Original indica que não houve alteração
            /// </summary>
            public string XML_Editado { get; set; }
            /// <summary>
            /// Motivo da edição, vai como tag Motivo no evento do log
            /// </summary>
            public string Motivo { get; set; }
            /// <summary>
            /// True pra ignorar o erro da validação pelo XSD e gravar assim mesmo
            /// </summary>
            public bool Ignorar_Validacao_XSD { get; set; }
            /// <summary>
            /// True cancela a geração da nota. Padrão é true.
            /// </summary>
            public bool Cancelar_Geracao { get; set; } = true;
        }

        /// <summary>
        /// Private type that GENERATE_NFE_400_RT passes up unchanged; the batch loop recognizes it
        /// with is and shows its message without the error prefix.
        /// </summary>
        private class Revisao_XML_Cancelada_Exception : Exception
        {
            public Revisao_XML_Cancelada_Exception()
                : base("Transmissão cancelada na revisão do XML. A nota não foi enviada.")
            { }
        }

        #endregion


        /// <summary>
        /// Cancelar_Geracao defaults to false, so without a handler the batch continues. Restricoes
        /// is not set anywhere in this class.
        /// </summary>
        public class GerarXMLWarning_EventArgs : EventArgs
        {
            public enum Tipo
            {
                Aviso,
                Restricao,
                Questionamento_SIM_NAO,
            }

            public enum RetQuestSimNao
            {
                Sim,
                Nao,
            }


            public string Mensagem { get; set; } = string.Empty;
            public Tipo Tipo_Warning { get; set; }


            public int Info_Fiou_ID { get; private set; } = int.MinValue;
            public string Info_Destinatario { get; private set; } = string.Empty;
            public string Info_Destinatario_Cidade { get; private set; } = string.Empty;
            public string Info_Destinatario_UF { get; private set; } = string.Empty;
            public decimal Info_Total_Documento { get; private set; }


            public List<clsRestricoes_Item> Restricoes { get; set; }
            public bool Cancelar_Geracao { get; set; }


            /// <summary>
            /// Copies customer, delivery city, state and total from the row. Convert.ToDecimal
            /// throws on a null fiou_valu, which in the batch ends the run through the outer catch.
            /// </summary>
            public GerarXMLWarning_EventArgs(int iFiou_ID, DataRow drNota)
            {
                this.Info_Fiou_ID = iFiou_ID;
                this.Info_Destinatario = drNota["fiou_cust_desc"].ToString();
                this.Info_Destinatario_Cidade = drNota["fiou_deli_city"].ToString();
                this.Info_Destinatario_UF = drNota["fiou_deli_stat"].ToString();
                this.Info_Total_Documento = Convert.ToDecimal(drNota["fiou_valu"]);
            }
        }



        #region Objetos usados em lista (pra mostar as informações na tela)

        /// <summary>
        /// One line of the progress grid shown during a batch; Adicionar_Informativo stamps it with
        /// DateTime.Now.
        /// </summary>
        public class ItemInformativo
        {
            public int GridCol_Doc_ID { get; set; } = int.MinValue;
            public string GridCol_Doc_Numero { get; set; } = string.Empty;
            public DateTime GridCol_Data_Hora { get; set; }
            public string GridCol_Informacao { get; set; } = string.Empty;

            public ItemInformativo()
            { }
        }

        /// <summary>
        /// Carries the shared list reference from Adicionar_Informativo.
        /// </summary>
        public class GerarXMLInformativo_EventArgs : EventArgs
        {
            public List<ItemInformativo> Informativos { get; set; }

            public GerarXMLInformativo_EventArgs()
            { }
        }

        #endregion


        /// <summary>
        /// The defaults mean not cancelled; the batch fills every field from the note row before
        /// raising the event.
        /// </summary>
        public class GerarXML_NFCE_Ident_EventArgs : EventArgs
        {
            public string Nome { get; set; } = string.Empty;
            public bool Eh_Pessoa_Juridica { get; set; }
            public bool Eh_Consumidor_Padrao { get; set; }
            public string CPF_CNPJ { get; set; } = string.Empty;
            public bool Cancelar_Geracao { get; set; } = false;

            public GerarXML_NFCE_Ident_EventArgs()
            { }
        }
        #endregion


    } //END OF CLASS
} //END OF NAMESPACE
