using System;
using System.Data;
using System.Text;
using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos.SPED
{
    /// <summary>
    /// Gera a Escrituração Fiscal Digital - ICMS/IPI 
    /// </summary>
    public partial class ICMS_IPI
    {
        
        #region Bloco D
        /// <summary>
        /// Bloco D:    Documentos Fiscais I – Serviços de Transporte e de Comunicação (ICMS)
        /// </summary>
        private static void MontaSped_Bloco_D(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, System.DateTime dData_Inicio, System.DateTime dData_Final, bool bGerarEntradas, bool bGerarSaidas, ref decimal dCreditos_ICMS, ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante, string sSPED_CODVER)
        {
            // Appends block D entry records for one branch to objSped and adds their ICMS credits
            // to dCreditos_ICMS. The caller's total is added to, never reset. Transport documents
            // become D100 with D190 children. Telephone documents become D500 with D590 children.
            // Any trading partner not yet present is added as a 0150.
            DataSet ds_Fiscal_Documentos;
            StringBuilder sbSQL = new StringBuilder();
            int iCount = 0;

            #region Bloco D. Entradas
            // Nothing in this method runs unless entries are requested. In that case objSped and
            // dCreditos_ICMS are left as the caller passed them.
            if (bGerarEntradas)
            {
                #region Bloco D - Transporte
                OnMudanca_StatusEvent("Gerando Bloco D - Transporte (D100, 0150, D190)", 0, 0);

                sbSQL = new StringBuilder();
                //OBS: Usar o "ISNULL" que serve pra envitar campo NULL pois no C#, para comparar valores nulos é necessario utilizar o "IS NULL"
                //(Cliente e Fornecedor) e tem pos lojas que o SAT não esta sendo gerado o campo: o.fiit_nfe_chave_acesso
                sbSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
                sbSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
                sbSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
                sbSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
                sbSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, dist_docu_01, cust_docu_01, ");
                // These SUMs return NULL for a document with no item rows, which is read as zero.
                sbSQL.Append("    (SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_PIS, ");
                sbSQL.Append("    (SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_COFINS, ");
                sbSQL.Append("    (SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS_Base, ");
                sbSQL.Append("    (SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS, ");
                sbSQL.Append("    (SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_IPI,");
                // Reads one account code per document from one of its items. ISNULL turns a
                // missing code into an empty string, which is trimmed at COD_CTA.
                sbSQL.Append("    (SELECT TOP 1 ISNULL(clas_codigo_conta_contabil, '') FROM Fiscal_Document_In_Item INNER JOIN Fiscal_Classification ON fiit_clas_fkey = clas_pkey WHERE fiit_fiin_fkey = fiin_pkey) AS Conta_Contabil,");
                sbSQL.Append("    fiin_sped_d100_cod_mun_orig, fiin_sped_d100_cod_mun_dest ");
                sbSQL.Append("FROM Fiscal_Document_In ");
                sbSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
                sbSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                sbSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
                // Both bounds are rebuilt from the dates alone, so the period covers whole days
                // inclusive. A start value carrying an afternoon time still begins at midnight,
                // and the end day counts up to 23:59:59.
                sbSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // The model codes are matched as strings, which is why '8B' can appear. The same
                // fiin_fimo_fkey value is later passed through Preencher_Zeros with width 2 to
                // form COD_MOD.
                sbSQL.Append("    AND fiin_fimo_fkey IN ('7', '8', '8B', '9', '10', '11', '26', '27', '57', '63', '67')");
                // Doubling single quotes keeps the branch ID inside its SQL literal. The
                // null-coalescing stops Replace from being called on a null ID.
                sbSQL.Append("    AND fiin_site = '" + (objFilialEspecifica.ID ?? string.Empty).Replace("'", "''") + "'");

                ds_Fiscal_Documentos = objConexao.Carregar_DataSet(sbSQL.ToString());

                //Registrando Bloco D (Entradas)
                iCount = 0;
                foreach (DataRow drEntrada in ds_Fiscal_Documentos.Tables[0].Rows)
                {
                    // Reports the row position against the total so progress reaches the row count
                    // on the last document.
                    OnMudanca_StatusEvent("Gerando Bloco D - Transporte (D100, 0150, D190)", ++iCount, ds_Fiscal_Documentos.Tables[0].Rows.Count);
                    
                    #region Registro 0150
                    // In code mode the "F" or "C" prefix keeps a supplier and a customer with the
                    // same code apart: dist_code 123 gives "F123" and cust_code 123 gives "C123".
                    // In CNPJ/CPF mode both resolve to the cleaned document number. An entity that
                    // is both customer and supplier then shares one key and one 0150.
                    string sParticipante_Key;
                    string sParticipante_Tipo;

                    //Se não tem cliente
                    if (drEntrada["Cust_Pkey"].ToString().Trim() == string.Empty)
                    {
                        //Se vai localizar por CNPJ/CPF ou por código
                        if (bUsar_CNPJ_Cod_Participante == false)
                        {
                            sParticipante_Key = string.Format("F{0}", drEntrada["dist_code"].ToString());
                        }
                        else
                        {
                            sParticipante_Key = Documentos.Limpar_CNPJ_CPF(drEntrada["dist_docu_01"].ToString());
                        }

                        sParticipante_Tipo = "F";
                    }
                    else
                    {
                        //Se vai localizar por CNPJ/CPF ou por código
                        if (bUsar_CNPJ_Cod_Participante == false)
                        {
                            sParticipante_Key = string.Format("C{0}", drEntrada["cust_code"].ToString());
                        }
                        else
                        {
                            sParticipante_Key = Documentos.Limpar_CNPJ_CPF(drEntrada["cust_docu_01"].ToString());
                        }

                        sParticipante_Tipo = "C";
                    }

                    //Se não existe o participante no registro 0150, registra
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sParticipante_Key) == false)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objSPED_Record_0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                        //Se for cliente
                        if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sParticipante_Tipo, 1) == "C")
                        {
                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = drEntrada["Cust_Pkey"].ToString();
                            if (objCliente.Carregar() == true)
                            {
                                objSPED_Record_0150.COD_PART = sParticipante_Key;
                                objSPED_Record_0150.NOME = objCliente.Razao_Social;
                                objSPED_Record_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                objSPED_Record_0150.CNPJ = objCliente.CNPJ;
                                objSPED_Record_0150.CPF = objCliente.CPF;
                                objSPED_Record_0150.IE = objCliente.IE_RG;
                                objSPED_Record_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                objSPED_Record_0150.SUFRAMA = objCliente.SUFRAMA;
                                objSPED_Record_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                                objSPED_Record_0150.NUM = objCliente.Endereco_Comercial.Numero;
                                objSPED_Record_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                                objSPED_Record_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                            }
                        }

                        //Se for fornecedor
                        else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sParticipante_Tipo, 1) == "F")
                        {
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = drEntrada["Dist_Pkey"].ToString();
                            if (objFornecedor.Carregar() == true)
                            {
                                objSPED_Record_0150.COD_PART = sParticipante_Key;
                                objSPED_Record_0150.NOME = objFornecedor.Razao_Social;
                                objSPED_Record_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                objSPED_Record_0150.CNPJ = objFornecedor.CNPJ;
                                objSPED_Record_0150.CPF = objFornecedor.CPF;
                                objSPED_Record_0150.IE = objFornecedor.IE_RG;
                                objSPED_Record_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                objSPED_Record_0150.SUFRAMA = objFornecedor.SUFRAMA;
                                objSPED_Record_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                objSPED_Record_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                objSPED_Record_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                objSPED_Record_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                        }

                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objSPED_Record_0150);
                    }
                    #endregion
                    #region Registro D100

                    clsNota_Fiscal_Terceiros objNF_Entrada = new clsNota_Fiscal_Terceiros(null, objConexao);
                    objNF_Entrada.Pkey = drEntrada["fiin_pkey"].ToString();
                    objNF_Entrada.Carregar();

                    CALTARIX.SPED.Std.ICMS_IPI.Registro_D100 objSPED_Record_D100 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D100(sSPED_CODVER);
                    objSPED_Record_D100.IND_OPER = CALTARIX.SPED.Std.ICMS_IPI.Registro_D100.eIND_OPER.Contratacao_Servico;        //Indicador SPEDArquivo Digital - ICMS_Tabelas 6.1
                    objSPED_Record_D100.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.Terceiros;                                   // Tipo do servico SPEDArquivo Digital - ICMS_Tabelas 6.2
                    objSPED_Record_D100.COD_PART = sParticipante_Key;                                                       //Codigo do participante - Registro 0150
                    // Model code for the record, taken from the same value the query filtered on.
                    objSPED_Record_D100.COD_MOD = Funcoes.Texto.Preencher_Zeros(drEntrada["fiin_fimo_fkey"].ToString(), 2); //FIMO registrados no banco de dados (CTe, Receita de Frete, Café, Bilhete Passagem, Nota Movimento)
                    objSPED_Record_D100.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Documento_regular;                              //Valores extraidos do SPEDArquivo Digital – ICMS_Tabelas, Tabela 4.1.2
                    objSPED_Record_D100.SER = drEntrada["fiin_type"].ToString();
                    objSPED_Record_D100.SUB_ = string.Empty;                                                                //Numero de subserie - em cado de documentos fiscais eletronicos (CTe, Receita de Frete, Café, Bilhete Passagem, Nota Movimento) o numero de subserie não é uttilizado
                    // Keeps only the last nine characters of fiin_code before converting, so the
                    // number always fits in an int. For example, "0001234567890" becomes
                    // "234567890", which gives 234567890. Any non-digit among those nine
                    // characters makes Convert.ToInt32 throw and stops the whole block.
                    objSPED_Record_D100.NUM_DOC = Convert.ToInt32(Funcoes.Texto.Pegar_Direita(drEntrada["fiin_code"].ToString(), 9));
                    objSPED_Record_D100.CHV_CTE = drEntrada["fiin_nfe_chave_acesso"].ToString();                            //Chave de Autenticação do Documento  - Ref - Campo 09
                    objSPED_Record_D100.DT_DOC = Convert.ToDateTime(drEntrada["fiin_date"]);                                //Data de emissão do documento FISCAL (Numero da Nota)                
                    objSPED_Record_D100.DT_A_P = Convert.ToDateTime(drEntrada["fiin_in___date"]);                           //Data da entrada no sistema da empresa
                    objSPED_Record_D100.TP_CTE = CALTARIX.SPED.Std.Util.eTP_CTE.CTe_Normal;                                      //Valores extraidos do SPEDArquivo Digital – ICMS_Tabelas, Informaçãoes do CTe, Tabela 4.1.2
                    objSPED_Record_D100.CHV_CTE_REF = string.Empty;                                                         //Somente em CTe de devolucao -Informações do CTe – Campo 26 (Chave de Acesso do CTe Referenciado) - Num_Doc
                    // VL_DOC and VL_SERV both take fiin_valu. fiin_disc_valu goes only to VL_DESC
                    // and is not subtracted from either.
                    objSPED_Record_D100.VL_DOC = Convert.ToDecimal(drEntrada["fiin_valu"]);                                 //Campo 10 (VLDOC), no SPEDArquivo Digital -5.3Registro D100
                    objSPED_Record_D100.VL_DESC = Convert.ToDecimal(drEntrada["fiin_disc_valu"]);
                    // Every transport entry is reported with the same fixed freight indicator,
                    // document situation and CTe type, whatever the stored document holds.
                    objSPED_Record_D100.IND_FRT = CALTARIX.SPED.Std.Util.eIND_FRT.Por_conta_do_destinatario;                     //CTe de CIF ou FOB
                    objSPED_Record_D100.VL_SERV = Convert.ToDecimal(drEntrada["fiin_valu"]);                                //Valor do CTe
                    // Header base and ICMS come from the item credit sums, not from the header tax
                    // columns. This keeps them equal to the total of the D190 rows built below.
                    objSPED_Record_D100.VL_BC_ICMS = drEntrada.IsNull("Credito_ICMS_Base") ? 0 : Convert.ToDecimal(drEntrada["Credito_ICMS_Base"]);                     //Base de calculo do ICMS do CTe
                    objSPED_Record_D100.VL_ICMS = drEntrada.IsNull("Credito_ICMS") ? 0 : Convert.ToDecimal(drEntrada["Credito_ICMS"]);                             //Valor do ICMS do CTe
                    objSPED_Record_D100.VL_NT = decimal.Zero;                                                               //Valor não tributados  - SPEDArquivo Digital – ICMS_Dicionário Técnico, registro D170, Campo 12 (VL_ITEM), Campo 13 (VL_DESC), libro fiscal de Entrada de Operações Tributadas c/ ICMS e Recibo de Prestação de Serviços
                    objSPED_Record_D100.COD_INF = string.Empty;                                                             //Informação existente no Registro 0500 somente quando existir observações
                    // Trimmed because the account subquery can return padded or empty text.
                    objSPED_Record_D100.COD_CTA = drEntrada["Conta_Contabil"].ToString().Trim();                            //Codigo da Conta Contabil
                    // Municipality codes are read only by the transport query; the telephone query
                    // does not select them.
                    objSPED_Record_D100.COD_MUN_ORIG = drEntrada["fiin_sped_d100_cod_mun_orig"].ToString().Trim();          //Codigo do Municipio de Origem - SPED Doc. Fiscal D100
                    objSPED_Record_D100.COD_MUN_DEST = drEntrada["fiin_sped_d100_cod_mun_dest"].ToString().Trim();                              //Codigo do Municipio de Destino - SPED Doc. Fiscal D100
                    #endregion
                    #region Registro D190

                    sbSQL = new StringBuilder();
                    // The code treats CST as text, the origin column followed by the situation
                    // column, so "0" and "20" form "020". The test on the right two characters
                    // below depends on that order.
                    sbSQL.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_tax1_rate,");
                    // VL_OPR per group is quantity times unit price, plus fiit_fret_rate,
                    // fiit_fina_rate, fiit_segu_rate, fiit_subst_trib_rate and fiit_ipi_valor,
                    // minus fiit_desc_rate. For example, 2 × 50.00 + 10.00 + 0 + 0 + 0 + 5.00 −
                    // 3.00 = 112.00.
                    sbSQL.Append("    SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                    sbSQL.Append("    SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                    sbSQL.Append("    SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                    sbSQL.Append("    SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                    sbSQL.Append("    SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                    sbSQL.Append("    0 AS ICMS_Reducao_Valor,");
                    sbSQL.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                    sbSQL.Append("FROM Fiscal_Document_In_Item ");
                    // The document key is quoted the same way as the branch ID, so the item query
                    // stays a single literal comparison.
                    sbSQL.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", drEntrada["fiin_pkey"].ToString().Replace("'", "''"));
                    // Produces one D190 per distinct combination of CST, classification and ICMS
                    // rate. Every item of the document falls in exactly one group. So the D190
                    // ICMS values of a document add up to the same item sums that fill VL_BC_ICMS
                    // and VL_ICMS on its D100.
                    sbSQL.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_tax1_rate");

                    foreach (DataRow drSituacaoTributaria in objConexao.Carregar_DataSet(sbSQL.ToString()).Tables[0].Rows)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_D190 objSPED_Record_D190 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D190();
                        objSPED_Record_D190.CST_ICMS = drSituacaoTributaria["CST"].ToString();                                             //Codigo da Situação tributaria do CTe – para saida baseado no produto.SituTributaria somado ao campo ProdSitTribA (Table D001 ICMS_Tribut.xls, SPED)
                        // Keeps only the digits of the classification key as the CFOP. The
                        // classification key therefore has to contain the CFOP digits.
                        objSPED_Record_D190.CFOP = Funcoes.Texto.Pegar_Numeros(drSituacaoTributaria["fiit_clas_fkey"].ToString());         //Codigo Fiscal de Operações e Prestações - Manual Orientação para Escrituração Digital - Tabela 4.2.1
                        objSPED_Record_D190.ALIQ_ICMS = Convert.ToDecimal(drSituacaoTributaria["fiit_tax1_rate"]);                        //Aliquota de ICMS - Num_Doc/Cod_item/Aliq_ICMS
                        objSPED_Record_D190.VL_OPR = Convert.ToDecimal(drSituacaoTributaria["VL_OPR"]);                                    //Valor do documento
                        objSPED_Record_D190.VL_BC_ICMS = Convert.ToDecimal(drSituacaoTributaria["ICMS_BC"]);                               //Base de calculo do ICMS no documento
                        objSPED_Record_D190.VL_ICMS = Convert.ToDecimal(drSituacaoTributaria["ICMS_Valor"]);                               //Valor do ICMS no documento
                        // Adds every D190 ICMS value of every document to the caller's running
                        // total. The D590 loop for telephone documents adds its rows the same
                        // way.
                        dCreditos_ICMS += Convert.ToDecimal(drSituacaoTributaria["ICMS_Valor"]);                                            //Soma total de ICMS de credito

                        //Quando a base de calcular o ICMS for menor que o valor da operação (campo 6), reduz no campo 13 
                        if (Convert.ToDecimal(drSituacaoTributaria["ICMS_BC"]) < Convert.ToDecimal(drSituacaoTributaria["VL_OPR"]))
                        {
                            if (CALTARIX.Funcoes.Texto.Pegar_Direita(drSituacaoTributaria["CST"].ToString(), 2) == "20" || CALTARIX.Funcoes.Texto.Pegar_Direita(drSituacaoTributaria["CST"].ToString(), 2) == "70")
                            {
                                objSPED_Record_D190.VL_RED_BC = Convert.ToDecimal(drSituacaoTributaria["VL_OPR"]) - Convert.ToDecimal(drSituacaoTributaria["ICMS_BC"]);
                            }
                            else
                            {
                                objSPED_Record_D190.VL_RED_BC = decimal.Zero;
                            }
                        }
                        else
                        {
                            objSPED_Record_D190.VL_RED_BC = decimal.Zero;                                                                   // Valor não tributavel
                        }

                        objSPED_Record_D190.COD_OBS = string.Empty;                                                                         //Informe a observação  - Tabela 5.1.1

                        // Each D190 hangs off its own D100. The D100 reaches the block list only
                        // after all its D190 children are attached.
                        objSPED_Record_D100.Registros_D190.Add(objSPED_Record_D190);
                    }
                    #endregion

                    objSped.Registro_0000.Registro_D001.Registros_D100.Add(objSPED_Record_D100);
                }
                // Released before the telephone query reuses the same variable for its own result.
                ds_Fiscal_Documentos.Dispose();
                ds_Fiscal_Documentos = null;
                #endregion
                #region Bloco D - Telefone
                // Status is reported once with zero counts. This loop does not report per-row
                // progress.
                OnMudanca_StatusEvent("Gerando Bloco D - Telefone (D500, 0150, D590)", 0, 0);

                sbSQL = new StringBuilder();
                //OBS: Usar o "ISNULL" que serve pra envitar campo NULL pois no C#, para comparar valores nulos é necessario utilizar o "IS NULL"
                //(Cliente e Fornecedor) e tem pos lojas que o SAT não esta sendo gerado o campo: o.fiit_nfe_chave_acesso
                sbSQL.Append("SELECT fiin_pkey, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, cust_code, fiin_dist_fkey AS Dist_Pkey, ");
                sbSQL.Append("    dist_code, fiin_fimo_fkey, fiin_type, fiin_code, fiin_nfe_chave_acesso, fiin_date, ");
                sbSQL.Append("    fiin_in___date, fiin_valu, fiin_disc_valu, fiin_prod_valu, fiin_tran_valu, ");
                sbSQL.Append("    fiin_insu_valu, fiin_disp_valu, fiin_tax1_basi, fiin_tax1_valu, fiin_tax4_basi, ");
                sbSQL.Append("    fiin_tax4_valu, fiin_tax2_valu, cust_docu_01, dist_docu_01, ");
                sbSQL.Append("    (SELECT SUM(fiit_pis_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_PIS, ");
                sbSQL.Append("    (SELECT SUM(fiit_cofins_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_COFINS, ");
                sbSQL.Append("    (SELECT SUM(fiit_icms_credito_valor_base) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS_Base, ");
                sbSQL.Append("    (SELECT SUM(fiit_icms_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_ICMS, ");
                sbSQL.Append("    (SELECT SUM(fiit_ipi_credito_valor) FROM Fiscal_Document_In_Item WHERE fiit_fiin_fkey = fiin_pkey) AS Credito_IPI,");
                sbSQL.Append("    (SELECT TOP 1 ISNULL(clas_codigo_conta_contabil, '') FROM Fiscal_Document_In_Item INNER JOIN Fiscal_Classification ON fiit_clas_fkey = clas_pkey WHERE fiit_fiin_fkey = fiin_pkey) AS Conta_Contabil ");
                sbSQL.Append("FROM Fiscal_Document_In ");
                sbSQL.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
                sbSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                sbSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
                // Same whole-day period rule as the transport query.
                sbSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}'", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                // Only these two model codes are read as telephone documents. This list must not
                // overlap the transport list, or one document would be written as both D100 and
                // D500.
                sbSQL.Append("    AND fiin_fimo_fkey IN ('21', '22')");
                sbSQL.Append("    AND fiin_site = '" + (objFilialEspecifica.ID ?? string.Empty).Replace("'", "''") + "'");

                ds_Fiscal_Documentos = objConexao.Carregar_DataSet(sbSQL.ToString());

                //Registrando Bloco D (Entradas)
                foreach (DataRow drEntrada in ds_Fiscal_Documentos.Tables[0].Rows)
                {
                    #region Registro 0150
                    
                    string sParticipante_Key;
                    string sParticipante_Tipo;

                    //Se não tem cliente
                    if (drEntrada["Cust_Pkey"].ToString().Trim() == string.Empty)
                    {
                        //Se vai localizar por CNPJ/CPF ou por código
                        if (bUsar_CNPJ_Cod_Participante == false)
                        {
                            sParticipante_Key = string.Format("F{0}", drEntrada["dist_code"].ToString());
                        }
                        else
                        {
                            sParticipante_Key = Documentos.Limpar_CNPJ_CPF(drEntrada["dist_docu_01"].ToString());
                        }

                        sParticipante_Tipo = "F";
                    }
                    else
                    {
                        //Se vai localizar por CNPJ/CPF ou por código
                        if (bUsar_CNPJ_Cod_Participante == false)
                        {
                            sParticipante_Key = string.Format("C{0}", drEntrada["cust_code"].ToString());
                        }
                        else
                        {
                            sParticipante_Key = Documentos.Limpar_CNPJ_CPF(drEntrada["cust_docu_01"].ToString());
                        }

                        sParticipante_Tipo = "C";
                    }

                    //Se não existe o participante no registro 0150, registra
                    if (objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sParticipante_Key) == false)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objSPED_Record_0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                        //Se for cliente
                        if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sParticipante_Tipo, 1) == "C")
                        {
                            clsCliente objCliente = new clsCliente(null, objConexao);
                            objCliente.ID = drEntrada["Cust_Pkey"].ToString();
                            if (objCliente.Carregar() == true)
                            {
                                objSPED_Record_0150.COD_PART = sParticipante_Key;
                                objSPED_Record_0150.NOME = objCliente.Razao_Social;
                                // A customer whose address lacks a city or country leaves COD_PAIS
                                // empty instead of stopping the file. The transport loop above
                                // reads this chain without such a guard.
                                try 
                                { 
                                    objSPED_Record_0150.COD_PAIS = objCliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN; 
                                }
                                catch 
                                { 
                                    objSPED_Record_0150.COD_PAIS = string.Empty; 
                                }
                                objSPED_Record_0150.CNPJ = objCliente.CNPJ;
                                objSPED_Record_0150.CPF = objCliente.CPF;
                                objSPED_Record_0150.IE = objCliente.IE_RG;
                                // Same guard for the IBGE municipality code.
                                try
                                { 
                                    objSPED_Record_0150.COD_MUN = objCliente.Endereco_Comercial.Cidade.Codigo_IBGE; 
                                }
                                catch 
                                { 
                                    objSPED_Record_0150.COD_MUN = string.Empty; 
                                }
                                objSPED_Record_0150.SUFRAMA = objCliente.SUFRAMA;
                                objSPED_Record_0150.END_ = objCliente.Endereco_Comercial.Logradouro;
                                objSPED_Record_0150.NUM = objCliente.Endereco_Comercial.Numero;
                                objSPED_Record_0150.COMPL = objCliente.Endereco_Comercial.Complemento;
                                objSPED_Record_0150.BAIRRO = objCliente.Endereco_Comercial.Bairro;
                            }
                        }

                        //Se for fornecedor
                        else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sParticipante_Tipo, 1) == "F")
                        {
                            clsFornecedor objFornecedor = new clsFornecedor(null, objConexao);
                            objFornecedor.ID = drEntrada["Dist_Pkey"].ToString();
                            if (objFornecedor.Carregar() == true)
                            {
                                objSPED_Record_0150.COD_PART = sParticipante_Key;
                                objSPED_Record_0150.NOME = objFornecedor.Razao_Social;
                                // Same guard on the supplier side for the country code.
                                try 
                                { 
                                    objSPED_Record_0150.COD_PAIS = objFornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN; 
                                }
                                catch (Exception) 
                                { 
                                    objSPED_Record_0150.COD_PAIS = string.Empty; 
                                }
                                objSPED_Record_0150.CNPJ = objFornecedor.CNPJ;
                                objSPED_Record_0150.CPF = objFornecedor.CPF;
                                objSPED_Record_0150.IE = objFornecedor.IE_RG;
                                // Same guard on the supplier side for the municipality code.
                                try 
                                { 
                                    objSPED_Record_0150.COD_MUN = objFornecedor.Endereco_Comercial.Cidade.Codigo_IBGE; 
                                }
                                catch (Exception) 
                                { 
                                    objSPED_Record_0150.COD_MUN = string.Empty; 
                                }
                                objSPED_Record_0150.SUFRAMA = objFornecedor.SUFRAMA;
                                objSPED_Record_0150.END_ = objFornecedor.Endereco_Comercial.Logradouro;
                                objSPED_Record_0150.NUM = objFornecedor.Endereco_Comercial.Numero;
                                objSPED_Record_0150.COMPL = objFornecedor.Endereco_Comercial.Complemento;
                                objSPED_Record_0150.BAIRRO = objFornecedor.Endereco_Comercial.Bairro;
                            }
                        }

                        objSped.Registro_0000.Registro_0001.Registros_0150.Add(objSPED_Record_0150);
                    }
                    #endregion
                    #region Registro D500

                    clsNota_Fiscal_Terceiros objNF_Entrada = new clsNota_Fiscal_Terceiros(null, objConexao);
                    objNF_Entrada.Pkey = drEntrada["fiin_pkey"].ToString();
                    objNF_Entrada.Carregar();

                    CALTARIX.SPED.Std.ICMS_IPI.Registro_D500 objSPED_Record_D500 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D500();
                    objSPED_Record_D500.IND_OPER = CALTARIX.SPED.Std.ICMS_IPI.Registro_D500.eIND_OPER.Aquisicao;                   //Indicador SPEDArquivo Digital - ICMS_Tabelas 6.1
                    objSPED_Record_D500.IND_EMIT = CALTARIX.SPED.Std.Util.eIND_EMIT.Terceiros;                                   // Tipo do servico SPEDArquivo Digital - ICMS_Tabelas 6.2
                    objSPED_Record_D500.COD_PART = sParticipante_Key;                                                       //Codigo do participante - Registro 0150
                    objSPED_Record_D500.COD_MOD = Funcoes.Texto.Preencher_Zeros(drEntrada["fiin_fimo_fkey"].ToString(), 2); //FIMO registrados no banco de dados (CTe, Receita de Frete, Café, Bilhete Passagem, Nota Movimento)
                    objSPED_Record_D500.COD_SIT = CALTARIX.SPED.Std.Util.eCOD_SIT.Documento_regular;                              //Valores extraidos do SPEDArquivo Digital – ICMS_Tabelas, Tabela 4.1.2
                    objSPED_Record_D500.SER = drEntrada["fiin_type"].ToString();
                    objSPED_Record_D500.SUB_ = string.Empty;                                                                //Numero de subserie - em cado de documentos fiscais eletronicos (CTe, Receita de Frete, Café, Bilhete Passagem, Nota Movimento) o numero de subserie não é uttilizado
                    objSPED_Record_D500.NUM_DOC = Convert.ToInt32(Funcoes.Texto.Pegar_Direita(drEntrada["fiin_code"].ToString(), 9));
                    objSPED_Record_D500.DT_DOC = Convert.ToDateTime(drEntrada["fiin_date"]);                                //Data de emissão do documento FISCAL (Numero da Nota)                
                    objSPED_Record_D500.DT_A_P = Convert.ToDateTime(drEntrada["fiin_in___date"]);                           //Data da entrada no sistema da empresa
                    objSPED_Record_D500.VL_DOC = Convert.ToDecimal(drEntrada["fiin_valu"]);                                 //Valor total do documento
                    objSPED_Record_D500.VL_DESC = Convert.ToDecimal(drEntrada["fiin_disc_valu"]);
                    objSPED_Record_D500.VL_SERV = Convert.ToDecimal(drEntrada["fiin_valu"]);                                //Valor do servico
                    objSPED_Record_D500.VL_SERV_NT = decimal.Zero;
                    objSPED_Record_D500.VL_TERC = decimal.Zero;
                    // VL_DA comes from fiin_disp_valu, while third-party and non-taxed service
                    // values are fixed at zero.
                    objSPED_Record_D500.VL_DA = Convert.ToDecimal(drEntrada["fiin_disp_valu"]);
                    objSPED_Record_D500.VL_BC_ICMS = drEntrada.IsNull("Credito_ICMS_Base") ? 0 : Convert.ToDecimal(drEntrada["Credito_ICMS_Base"]);                     //Base de calculo do ICMS
                    objSPED_Record_D500.VL_ICMS = drEntrada.IsNull("Credito_ICMS") ? 0 : Convert.ToDecimal(drEntrada["Credito_ICMS"]);                             //Valor do ICMS
                    objSPED_Record_D500.COD_INF = string.Empty;                                                             //Informação existente no Registro 0500 somente quando existir observações
                    // PIS and COFINS on D500 come from the item credit sums. Like the ICMS sums,
                    // they are NULL for a document with no items, read as zero.
                    objSPED_Record_D500.VL_PIS = drEntrada.IsNull("Credito_PIS") ? 0 : Convert.ToDecimal(drEntrada["Credito_PIS"]);
                    objSPED_Record_D500.VL_COFINS = drEntrada.IsNull("Credito_COFINS") ? 0 : Convert.ToDecimal(drEntrada["Credito_COFINS"]);
                    objSPED_Record_D500.COD_CTA = drEntrada["Conta_Contabil"].ToString();
                    // Every telephone entry is reported with the same fixed subscriber type.
                    objSPED_Record_D500.TP_ASSINANTE = CALTARIX.SPED.Std.ICMS_IPI.Registro_D500.eTP_ASSINANTE.Comercial_ou_industrial;
                    #endregion
                    #region Registro D590

                    sbSQL = new StringBuilder();
                    sbSQL.Append("SELECT (fiit_prod_trib_situ_a + fiit_prod_trib_situ) AS CST, fiit_clas_fkey, fiit_tax1_rate,");
                    sbSQL.Append("    SUM((fiit_qty * fiit_unit_pric) + fiit_fret_rate + fiit_fina_rate + fiit_segu_rate + fiit_subst_trib_rate + fiit_ipi_valor - fiit_desc_rate) AS VL_OPR,");
                    sbSQL.Append("    SUM(fiit_icms_credito_valor_base) AS ICMS_BC,");
                    sbSQL.Append("    SUM(fiit_icms_credito_valor) AS ICMS_Valor,");
                    sbSQL.Append("    SUM(fiit_subst_trib_rate) AS ICMS_ST_Valor,");
                    sbSQL.Append("    SUM(fiit_valor_base_icms_st) AS ICMS_ST_BC,");
                    sbSQL.Append("    0 AS ICMS_Reducao_Valor,");
                    sbSQL.Append("    SUM(fiit_ipi_credito_valor) AS IPI_Valor ");
                    sbSQL.Append("FROM Fiscal_Document_In_Item ");
                    sbSQL.AppendFormat("WHERE fiit_fiin_fkey = '{0}' ", drEntrada["fiin_pkey"].ToString().Replace("'", "''"));
                    sbSQL.Append("GROUP BY (fiit_prod_trib_situ_a + fiit_prod_trib_situ), fiit_clas_fkey, fiit_tax1_rate");

                    foreach (DataRow drSituacaoTributaria in objConexao.Carregar_DataSet(sbSQL.ToString()).Tables[0].Rows)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_D590 objSPED_Record_D590 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_D590();
                        objSPED_Record_D590.CST_ICMS = drSituacaoTributaria["CST"].ToString();                                             //Codigo da Situação tributaria – para saida baseado no produto.SituTributaria somado ao campo ProdSitTribA (Table D001 ICMS_Tribut.xls, SPED)
                        objSPED_Record_D590.CFOP = Funcoes.Texto.Pegar_Numeros(drSituacaoTributaria["fiit_clas_fkey"].ToString());         //Codigo Fiscal de Operações e Prestações - Manual Orientação para Escrituração Digital - Tabela 4.2.1
                        objSPED_Record_D590.ALIQ_ICMS = Convert.ToDecimal(drSituacaoTributaria["fiit_tax1_rate"]);                        //Aliquota de ICMS - Num_Doc/Cod_item/Aliq_ICMS
                        objSPED_Record_D590.VL_OPR = Convert.ToDecimal(drSituacaoTributaria["VL_OPR"]);                                    //Valor do documento
                        objSPED_Record_D590.VL_BC_ICMS = Convert.ToDecimal(drSituacaoTributaria["ICMS_BC"]);                               //Base de calculo do ICMS no documento
                        objSPED_Record_D590.VL_ICMS = Convert.ToDecimal(drSituacaoTributaria["ICMS_Valor"]);                               //Valor do ICMS no documento
                        dCreditos_ICMS += Convert.ToDecimal(drSituacaoTributaria["ICMS_Valor"]);                                            //Soma total de ICMS de credito
                        // D590 rows carry no UF share and no base reduction. The reduction rule
                        // used for D190 is not applied here.
                        objSPED_Record_D590.VL_BC_ICMS_UF = decimal.Zero;
                        objSPED_Record_D590.VL_ICMS_UF = decimal.Zero;
                        objSPED_Record_D590.VL_RED_BC = decimal.Zero;
                        objSPED_Record_D590.COD_OBS = string.Empty;                                                                         //Informe a observação  - Tabela 5.1.1
                        objSPED_Record_D500.Registros_D590.Add(objSPED_Record_D590);
                    }
                    #endregion

                    objSped.Registro_0000.Registro_D001.Registros_D500.Add(objSPED_Record_D500);
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
