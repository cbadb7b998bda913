/*
 * Turns the first table of a query result into row objects for a document monitor grid, and can
 * keep only rows whose ID is in a given list. Preencher_Itens copies each row's columns into
 * properties. It then calls Apurar_Situacao, which reads those properties to work out a status
 * text, a button kind, a colour name and an email-pending flag. These results are stored back on
 * the same object, so the status step can only run after every column has been copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.DFe.Monitor
{
    /// <summary>
    /// One monitor grid row. Some GridCol_ properties hold raw column values, and the
    /// Situacao_Sistema ones hold the status derived from them.
    /// </summary>
    public class Monitor_GridCol
    {
        public int GridCol_ID {get;set;}
        public DateTime GridCol_Emissao {get;set;}
        public string GridCol_Tipo_Movimento {get;set;}
        public string GridCol_Serie {get;set;}
        public string GridCol_Destinatario { get; set; }
        /// <summary>
        /// Defaults to empty because this column is optional and is only copied when the table has
        /// it.
        /// </summary>
        public string GridCol_Destinatario_Fantasia { get; set; } = string.Empty;
        public string GridCol_UF {get;set;}
        public string GridCol_Documento {get;set;}
        public string GridCol_CFOP {get;set;}
        public string GridCol_Situacao_Sistema {get;set;}
        /// <summary>
        /// This and the next two properties are filled from Apurar_Situacao's out values. They stay
        /// empty, or false, when no branch sets them.
        /// </summary>
        public string GridCol_Situacao_Sistema_Btn {get;set;}
        public string GridCol_Situacao_Sistema_Cor {get;set;}
        public bool GridCol_Situacao_Email_Pendente { get; set; }
        public string GridCol_Situacao_NFe { get; set; }
        public decimal GridCol_Total {get;set;}
        public string GridCol_Vendedor {get;set;}
        public string GridCol_Tipo {get;set;}
        public string GridCol_Tipo_Registro {get;set;}
        public string GridCol_Cust_Pkey {get;set;}
        public string GridCol_Modelo {get;set;}
        public string GridCol_fiou_nfe_protocolo {get;set;}
        public bool GridCol_fiou_nfe_email {get;set;}
        public bool GridCol_fiou_nfe_danfe {get;set;}
        public string GridCol_fiou_nfe_chave_acesso {get;set;}
        public string GridCol_fiou_nfe_lote_recibo {get;set;}
        /// <summary>
        /// Null when the column holds DBNull. Apurar_Situacao then skips the
        /// pending-cancellation-date check.
        /// </summary>
        public DateTime? GridCol_fiou_nfe_ped_canc_date {get;set;}
        public string GridCol_fiou_nfe_canc_protocolo {get;set;}
        public string GridCol_fiex_nfe_protocolo_denegacao {get;set;}
        public string GridCol_Filial {get;set;}
        public string GridCol_seri_padrao_nfse {get;set;}
        public string GridCol_Observacoes_Destinatario{get;set;}
        public string GridCol_Observacoes_Documento {get;set;}
        public string GridCol_Observacoes_Interna{get;set;}
        public string GridCol_fiex_nfse_IdDPS{get;set;}
        public bool GridCol_Possui_XML { get; set; }

        /// <summary>
        /// Returns an empty list when ds is null or has no tables. A null or empty Forcar_ID keeps
        /// every row. Otherwise only listed IDs are kept, in table order: for example, Forcar_ID
        /// [5] over rows 4, 5, 6 gives one object. DBNull in ID, Emissao, Total or the boolean
        /// columns makes Convert throw InvalidCastException. DBNull in string columns becomes an
        /// empty string through ToString.
        /// </summary>
        public static List<Monitor_GridCol> Preencher_Itens(DataSet ds, List<int> Forcar_ID)
        {
            var rtn = new List<Monitor_GridCol>();
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null)
                return rtn;

            foreach(DataRow dr in ds.Tables[0].Rows)
            {
                // The ID is converted before the object is built, so rows filtered out cost only
                // this one conversion.
                int iID = Convert.ToInt32(dr["ID"]);
                if (Forcar_ID != null && Forcar_ID.Count > 0)
                {
                    if (!Forcar_ID.Contains(iID))
                        continue;
                }

                var x = new Monitor_GridCol();
                x.GridCol_ID                                = Convert.ToInt32(dr["ID"]);
                x.GridCol_Emissao                           = Convert.ToDateTime(dr["Emissao"]);
                x.GridCol_Tipo_Movimento                    = dr["Tipo_Movimento"].ToString();
                x.GridCol_Serie                             = dr["Serie"].ToString();
                x.GridCol_Destinatario                      = dr["Destinatario"].ToString();
                // This is the only column checked for presence. Indexing any other absent column
                // throws ArgumentException.
                if (dr.Table.Columns.Contains("Destinatario_Fantasia"))
                {
                    x.GridCol_Destinatario_Fantasia = dr["Destinatario_Fantasia"].ToString();
                }
                
                x.GridCol_UF                                = dr["UF"].ToString();
                x.GridCol_Documento                         = dr["Documento"].ToString();
                x.GridCol_CFOP                              = dr["CFOP"].ToString();
                x.GridCol_Situacao_NFe                      = dr["NF_e_Situacao"].ToString();
                x.GridCol_Total                             = Convert.ToDecimal(dr["Total"]);
                x.GridCol_Vendedor                          = dr["Vendedor"].ToString();
                x.GridCol_Tipo                              = dr["Tipo"].ToString();
                x.GridCol_Tipo_Registro                     = dr["Tipo_Registro"].ToString();
                x.GridCol_Cust_Pkey                         = dr["Cust_Pkey"].ToString();
                x.GridCol_Modelo                            = dr["Modelo"].ToString();
                x.GridCol_fiou_nfe_protocolo                = dr["fiou_nfe_protocolo"].ToString();
                x.GridCol_fiou_nfe_email                    = Convert.ToBoolean(dr["fiou_nfe_email"]);
                x.GridCol_fiou_nfe_danfe                    = Convert.ToBoolean(dr["fiou_nfe_danfe"]);
                x.GridCol_fiou_nfe_chave_acesso             = dr["fiou_nfe_chave_acesso"].ToString();
                x.GridCol_fiou_nfe_lote_recibo              = dr["fiou_nfe_lote_recibo"].ToString();
                // Checked explicitly because Convert.ToDateTime on DBNull throws rather than
                // returning a default.
                if(!dr["fiou_nfe_ped_canc_date"].Equals(DBNull.Value))
                {
                    x.GridCol_fiou_nfe_ped_canc_date        = Convert.ToDateTime(dr["fiou_nfe_ped_canc_date"]);
                }
                else
                {
                    x.GridCol_fiou_nfe_ped_canc_date = null;
                }
                x.GridCol_fiou_nfe_canc_protocolo           = dr["fiou_nfe_canc_protocolo"].ToString();
                x.GridCol_fiex_nfe_protocolo_denegacao      = dr["fiex_nfe_protocolo_denegacao"].ToString();
                x.GridCol_Filial                            = dr["Filial"].ToString();
                x.GridCol_seri_padrao_nfse                  = dr["seri_padrao_nfse"].ToString();
                x.GridCol_Observacoes_Destinatario          = dr["Observacoes_Destinatario"].ToString();
                // Column names differ from the property names here and on the next line:
                // Observacoes_Doc and Observacoes_Internas.
                x.GridCol_Observacoes_Documento             = dr["Observacoes_Doc"].ToString();
                x.GridCol_Observacoes_Interna               = dr["Observacoes_Internas"].ToString();
                x.GridCol_fiex_nfse_IdDPS                   = dr["fiex_nfse_IdDPS"].ToString();
                x.GridCol_Possui_XML                        = Convert.ToBoolean(dr["possui_xml"]);

                string sTipo_Botao = string.Empty;
                string sTipo_Cor = string.Empty;
                bool bEmailPendente;
                // Must follow every assignment above. The status logic reads Tipo, Modelo,
                // Documento, the protocol and date fields, the DANFE and email flags,
                // seri_padrao_nfse and Possui_XML.
                x.GridCol_Situacao_Sistema                  = x.Apurar_Situacao(out sTipo_Botao, out sTipo_Cor, out bEmailPendente);
                x.GridCol_Situacao_Sistema_Btn              = sTipo_Botao;
                x.GridCol_Situacao_Sistema_Cor              = sTipo_Cor;
                x.GridCol_Situacao_Email_Pendente           = bEmailPendente;

                rtn.Add(x);
            }

            return rtn;
        }

        /// <summary>
        /// Branches on GridCol_Tipo with case-sensitive comparisons. An unmatched type such as "X"
        /// returns an empty string with no button, no colour and no pending email.
        /// </summary>
        private string Apurar_Situacao(out string sTipo_Botao, out string sTipo_Cor, out bool bEmailPendente)
        {
            var sSituacao = string.Empty;
            sTipo_Botao = string.Empty;
            sTipo_Cor = string.Empty;
            bEmailPendente = false;

            if(this.GridCol_Tipo == "N" || this.GridCol_Tipo == "R")
            {
                if(this.GridCol_Tipo == "N")
                {
                    // For type N, models 55 and 65 report pending generation whatever Documento
                    // holds. Other models fall through: a blank Documento means printing is
                    // pending (red), otherwise reprinting is available (green).
                    if(this.GridCol_Modelo == "55" || this.GridCol_Modelo == "65")
                    {
                        if(this.GridCol_Modelo == "55")
                        {
                            sSituacao = "GERAÇÃO NF-e Pendente!";
                        }
                        else if(this.GridCol_Modelo == "65")
                        {
                            sSituacao = "GERAÇÃO NFC-e Pendente!";
                        }
                        sTipo_Cor = "VERMELHO";
                    }
                    else if(this.GridCol_Documento.IsNullOrWhiteSpace())
                    {
                        sSituacao = "IMPRESSÃO Pendente!";
                        sTipo_Cor = "VERMELHO";
                    }
                    else
                    {
                        sSituacao = "RE-IMPRESSÃO disponível!";
                        sTipo_Cor = "VERDE";
                    }
                }
                else if(this.GridCol_Tipo == "R")
                {
                    // Types R, P, C and S set only the text and leave colour and button empty.
                    sSituacao = "RECEITUÁRIO AGRÍCOLA Pendente!";
                }
            }
            else if(this.GridCol_Tipo == "P")
            {
                sSituacao = "FATURAMENTO Pendente";
            }
            else if(this.GridCol_Tipo == "C")
            {
                sSituacao = "CONFERÊNCIA Pendente";
            }
            else if(this.GridCol_Tipo == "S")
            {
                sSituacao = "RECEBIMENTO DE SINAL Pendente";
            }
            else if(this.GridCol_Tipo == "NFE")
            {
                // No authorization protocol yet: the sub-status comes from Documento and the
                // denial protocol, and the colour is red in every case. A model other than 55 or
                // 65 leaves the text empty but still red. VER_ESPELHO is offered only for model
                // 55.
                if(this.GridCol_fiou_nfe_protocolo.IsNullOrWhiteSpace())
                {
                    if (this.GridCol_Documento.IsNullOrWhiteSpace())
                    {
                        if(this.GridCol_Modelo == "55")
                        {
                            sSituacao = "NF-e GERAÇÃO Pendente";
                            sTipo_Botao = "VER_ESPELHO";
                        }
                        else if(this.GridCol_Modelo == "65")
                        {
                            sSituacao = "NFC-e GERAÇÃO Pendente";
                        }
                    }
                    else if(!this.GridCol_fiex_nfe_protocolo_denegacao.IsNullOrWhiteSpace())
                    {
                        sSituacao = "CANCELAMENTO Pendente no VALNOTRA";
                    }
                    else
                    {
                        if(this.GridCol_Modelo == "55")
                        {
                            sSituacao = "NF-e AUTORIZAÇÃO Pendente";
                            sTipo_Botao = "VER_ESPELHO";
                        }
                        else if(this.GridCol_Modelo == "65")
                        {
                            sSituacao = "NFC-e AUTORIZAÇÃO Pendente";
                        }
                    }

                    sTipo_Cor = "VERMELHO";
                }
                else if(!this.GridCol_fiou_nfe_canc_protocolo.IsNullOrWhiteSpace())
                {
                    sSituacao = "CANCELAMENTO Pendente no VALNOTRA";
                }
                else if(!this.GridCol_fiex_nfe_protocolo_denegacao.IsNullOrWhiteSpace())
                {
                    sSituacao = "CANCELAMENTO Pendente no VALNOTRA";
                }
                else if(this.GridCol_fiou_nfe_ped_canc_date != null && Convert.ToDateTime(this.GridCol_fiou_nfe_ped_canc_date) > new DateTime(1900, 1, 1))
                {
                    sSituacao = "CANCELAMENTO Pendente na SEFAZ";
                }
                else if(!this.GridCol_fiou_nfe_danfe)
                {
                    if(this.GridCol_Modelo == "55")
                    {
                        sSituacao = "NF-e com DANFE Pendente";
                    }
                    else if(this.GridCol_Modelo == "65")
                    {
                        sSituacao = "NFC-e com DANFE Pendente";
                    }
                }
                else if(!this.GridCol_fiou_nfe_email)
                {
                    // The text says NF-e even when the model is 65.
                    sSituacao = "NF-e com E-MAIL Pendente";
                    bEmailPendente = true;
                }
            }
            else if(this.GridCol_Tipo == "NFSE")
            {
                // No protocol: generation is pending only when both the lot receipt and IdDPS are
                // blank. Otherwise the button follows the standard: five standards get
                // CONSULTAR_RPS and NACIONAL gets CONSULTAR_DPS. Any other standard leaves the
                // text empty. The colour is red in all these cases.
                if(this.GridCol_fiou_nfe_protocolo.IsNullOrWhiteSpace())
                {
                    if(this.GridCol_fiou_nfe_lote_recibo.IsNullOrWhiteSpace()
                       && this.GridCol_fiex_nfse_IdDPS.IsNullOrWhiteSpace())
                    {
                        sSituacao = "NFS-e GERAÇÃO Pendente";
                    }
                    else if(this.GridCol_seri_padrao_nfse == "GINFES"
                            || this.GridCol_seri_padrao_nfse == "TIPLAN"
                            || this.GridCol_seri_padrao_nfse == "DSF_v203"
                            || this.GridCol_seri_padrao_nfse == "CHAPECO"
                            || this.GridCol_seri_padrao_nfse == "SIGISSWEB_VALINHOS")
                    {
                        sSituacao = "NFS-e RPS Pendente";
                        sTipo_Botao = "CONSULTAR_RPS";
                    }
                    else if(this.GridCol_seri_padrao_nfse == "NACIONAL")
                    {
                        sSituacao = "NFS-e DPS Pendente";
                        sTipo_Botao = "CONSULTAR_DPS";
                    }
                    sTipo_Cor = "VERMELHO";
                }
                else if (this.GridCol_seri_padrao_nfse == "NACIONAL"
                         && !this.GridCol_Possui_XML)
                {
                    sSituacao = "NFS-e Consultar Chave Pendente";
                    sTipo_Botao = "CONSULTAR_CHAVE";
                }
                else if (!this.GridCol_fiou_nfe_danfe)
                {
                    sSituacao = "NFS-e Impressão Pendente";
                    // SONNER appears only in this list. It gets ABRIR_LINK for printing, but no
                    // RPS button in the branch without a protocol.
                    if(this.GridCol_seri_padrao_nfse == "GINFES"
                       || this.GridCol_seri_padrao_nfse == "TIPLAN"
                       || this.GridCol_seri_padrao_nfse == "DSF_v203"
                       || this.GridCol_seri_padrao_nfse == "CHAPECO"
                       || this.GridCol_seri_padrao_nfse == "SIGISSWEB_VALINHOS"
                       || this.GridCol_seri_padrao_nfse == "SONNER")
                    {
                        sTipo_Botao = "ABRIR_LINK";
                    }
                    else if(this.GridCol_seri_padrao_nfse == "NACIONAL")
                    {
                        sTipo_Botao = "IMPRIMIR_DANFSE";
                    }
                }
                else if(!this.GridCol_fiou_nfe_email)
                {
                    sSituacao = "NFS-e com E-MAIL Pendente";
                    bEmailPendente = true;
                }
                else
                {
                    // Only NFSE has an explicit authorized text. An NFE row that passes every
                    // check returns an empty string.
                    sSituacao = "NFS-e AUTORIZADA";
                }
            }

            return sSituacao;
        }
    }
}
