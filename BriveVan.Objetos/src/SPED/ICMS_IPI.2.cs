/*
 * Builds the Bloco C records of a SPED EFD ICMS/IPI file for documents a branch issued itself in a
 * date range, and adds them to the EFD object passed in. A first query picks model 55 and 65
 * documents; each one is loaded in full and becomes a C100 with C110, C112, C113 and C190
 * children, plus any 0150 participant and 0450 text records it needs in block 0. A second query
 * picks model 59 coupons, and each becomes a C800 with C850 children. Both passes add the ICMS and
 * IPI values they meet to the caller's running totals through ref parameters. Participants are
 * checked by code before a 0150 is added, so each code appears once however many documents use it.
 */
using System;
using System.Text;
using CALTARIXLib;
using CALTARIX.SPED.Std;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        #region MontaSped_Bloco_C_NF_Propria

        /// <summary>
        /// Takes an open connection, the EFD object to fill, the branch and an inclusive date
        /// range. The flags narrow the first query, and bUsar_CNPJ_Cod_Participante chooses the
        /// participant code style. The four ref decimals are only added to and never reset here, so
        /// the caller sets their starting values and can sum across several calls or branches.
        /// Records go into objSped only, and C100 and C800 are attached after their children are
        /// complete.
        /// </summary>
        private static void MontaSped_Bloco_C_NF_Propria(CALTARIX.ConexaoSqlClient objConexao, CALTARIX.SPED.Std.EFD_ICMS_IPI objSped,
            clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final, bool bGerarEntradas, bool bGerarSaidas,
            bool bApenasVendas, ref decimal dDebitos_ICMS, ref decimal dCreditos_ICMS, ref decimal dDebitos_IPI,
            ref decimal dCreditos_IPI, bool bUsar_CNPJ_Cod_Participante)
        {
            // Used for both header queries. The first result is replaced by the model 59 result
            // before the second loop.
            System.Data.DataSet objDSDocumentos;
            StringBuilder objSQL = new StringBuilder();

            // Progress counter, set back to 0 before each loop so every pass reports from 1.
            int i = 0;

            // Sequence for the 0450 free-text codes built from it ("NP" plus this number). It is
            // local, so it starts at 1 again on every call and is shared by all notes of this
            // call.
            int m = 1;

            // Reported with 0 and 0 before the number of documents is known.
            OnMudanca_StatusEvent("Gerando Bloco C - Notas Próprias", 0, 0);

            objSQL = new StringBuilder();
            // Only the document keys are selected, and each note is loaded in full later through
            // clsNota_Fiscal_Propria. The start date is written as midnight and the end date as
            // 23:59:59, so a range from day 1 to day 31 takes day 1 00:00:00 through day 31
            // 23:59:59.
            objSQL.Append("SELECT fiou_pkey ");
            objSQL.Append("FROM Fiscal_Document_Out ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            objSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ",
                dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));

            // With bApenasVendas only movement types marked as sale or as return are kept. Without
            // it every movement type is kept.
            if (bApenasVendas)
            {
                objSQL.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
            }

            // Only models 55 and 65 are read here. Model 59 coupons are read by the second query
            // and go to C800, not C100.
            objSQL.Append("    AND seri_modelo IN ('55', '65')");
            objSQL.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);

            // A direction filter is added only when exactly one of the two flags is true. When
            // both have the same value, entries and exits are both kept.
            if (bGerarEntradas & !bGerarSaidas)
            {
                objSQL.Append("    AND moty_tipo = 'E'");
            }
            else if (!bGerarEntradas & bGerarSaidas)
            {
                objSQL.Append("    AND moty_tipo = 'S'");
            }

            // Only documents with fiou_stat '4' and a document number are taken.
            objSQL.Append("    AND fiou_stat = '4' ");
            objSQL.Append("    AND NOT fiou_docu_numb IS NULL");
            // Only Tables[0] of the result is read below.
            objDSDocumentos = objConexao.Carregar_DataSet(objSQL.ToString());

            i = 0;
            foreach (System.Data.DataRow rwDocumento in objDSDocumentos.Tables[0].Rows)
            {
                // The pre-increment makes progress 1-based. The third of ten documents reports 3
                // of 10.
                OnMudanca_StatusEvent("Gerando Bloco C100 e Derivados - Notas Próprias", ++i, objDSDocumentos.Tables[0].Rows.Count);

                // Pkey has to be set before Carregar, because Carregar loads the note and
                // everything read below (recipient, series, totals, referenced documents) from it.
                clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null, objConexao);
                objNota.Pkey = rwDocumento["fiou_pkey"].ToString();
                objNota.Carregar();

                // Participant code of the recipient. Without the CNPJ option it is the registered
                // code with a prefix, "F" for supplier and "C" for client, so supplier 123 gives
                // "F123" and a client with the same code gives "C123" without clashing. With the
                // option it is the CNPJ passed through Limpar_CNPJ_CPF for a legal person, or the
                // digits of the CPF otherwise.
                string strCOD_PART = null;
                // Holds "F" or "C" and later picks whether the 0150 name comes from the supplier
                // or the client.
                string strNOT_PART = null;

                // A recipient that is not a supplier is read as a client, so Destinatario.Cliente
                // is used in that branch.
                if (objNota.Destinatario.Eh_Fornecedor)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        strCOD_PART = $"F{objNota.Destinatario.Fornecedor.Codigo}";
                    }
                    else if (objNota.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        strCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota.Destinatario.Fornecedor.CNPJ);
                    }
                    else
                    {
                        strCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota.Destinatario.Fornecedor.CPF);
                    }

                    strNOT_PART = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        strCOD_PART = $"C{objNota.Destinatario.Cliente.Codigo}";
                    }
                    else if (objNota.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        strCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota.Destinatario.Cliente.CNPJ);
                    }
                    else
                    {
                        strCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota.Destinatario.Cliente.CPF);
                    }

                    strNOT_PART = "C";
                }

                // The 0150 is created only for a code not seen yet in this file, so the first
                // document that uses a participant decides its data. With the CNPJ option, a
                // client and a supplier with the same CNPJ share one code and therefore one
                // record.
                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                {
                    CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objRegistro = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                    // The name comes from the client or the supplier according to the marker set
                    // above. The code is set in both branches.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(strNOT_PART, 1) == "C")
                    {
                        objRegistro.COD_PART = strCOD_PART;
                        objRegistro.NOME = objNota.Destinatario.Cliente.Razao_Social;
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(strNOT_PART, 1) == "F")
                    {
                        objRegistro.COD_PART = strCOD_PART;
                        objRegistro.NOME = objNota.Destinatario.Fornecedor.Razao_Social;
                    }

                    // Country, municipality and address come from the address on the note's
                    // recipient. For referenced documents further down they come from the
                    // registered commercial address instead.
                    objRegistro.COD_PAIS = objNota.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    objRegistro.CNPJ = objNota.Destinatario.CNPJ;
                    objRegistro.CPF = objNota.Destinatario.CPF;
                    objRegistro.IE = objNota.Destinatario.IE;
                    objRegistro.COD_MUN = objNota.Destinatario.Endereco.Cidade.Codigo_IBGE;
                    objRegistro.SUFRAMA = objNota.Destinatario.SUFRAMA;
                    // The street is passed through Pegar_Esquerda with a limit of 60 before it is
                    // stored.
                    objRegistro.END_ = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota.Destinatario.Endereco.Logradouro, 60);
                    objRegistro.NUM = objNota.Destinatario.Endereco.Numero;
                    objRegistro.COMPL = objNota.Destinatario.Endereco.Complemento;
                    objRegistro.BAIRRO = objNota.Destinatario.Endereco.Bairro;

                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro);
                }

                Convert.ToInt64(objNota.Numero);

                // One C100 per document. It is added to C001 only at the end of the iteration,
                // after its C110, C112, C113 and C190 lists are filled.
                CALTARIX.SPED.Std.ICMS_IPI.Registro_C100 objRegistroC100 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C100();

                // Only a Saida movement gives an exit. Every other movement type is recorded as an
                // entry.
                if (objNota.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    objRegistroC100.IND_OPER = Util.eIND_OPER.Saida;
                }
                else
                {
                    objRegistroC100.IND_OPER = Util.eIND_OPER.Entrada;
                }

                // Always Propria, because this pass reads only documents the branch issued itself.
                objRegistroC100.IND_EMIT = Util.eIND_EMIT.Propria;
                objRegistroC100.COD_PART = strCOD_PART;
                // The model ID is padded with zeros to two places, so "55" stays "55".
                objRegistroC100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota.Serie_Fiscal.Modelo.ID, 2);

                // Impressa maps to regular and Cancelada to cancelled. Any other situation is also
                // written as regular.
                if (objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
                {
                    objRegistroC100.COD_SIT = Util.eCOD_SIT.Doc_Regular;
                }
                else if (objNota.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
                {
                    objRegistroC100.COD_SIT = Util.eCOD_SIT.Doc_Cancelado;
                }
                else
                {
                    objRegistroC100.COD_SIT = Util.eCOD_SIT.Doc_Regular;
                }

                objRegistroC100.SER = objNota.Serie_Fiscal.Serie;
                // Only the digits of the number are converted, as in the other paths.
                objRegistroC100.NUM_DOC = Convert.ToInt64(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota.Numero));
                // The access key is taken directly from the electronic note data loaded with the
                // document.
                objRegistroC100.CHV_NFE = objNota.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                objRegistroC100.DT_DOC = objNota.Data_Emissao;

                // DateTime.MinValue marks a note with no exit or entry date. In that case the
                // emission date is used for DT_E_S as well.
                if (objNota.Data_Saida != DateTime.MinValue)
                {
                    objRegistroC100.DT_E_S = objNota.Data_Saida;
                }
                else
                {
                    objRegistroC100.DT_E_S = objNota.Data_Emissao;
                }

                // The note totals are copied as they are. VL_ABAT_NT is always zero in this pass.
                objRegistroC100.VL_DOC = objNota.Total_Nota;
                objRegistroC100.IND_PGTO = objNota.Pegar_Indicador_Forma_Pagamento();
                objRegistroC100.VL_DESC = objNota.Total_Desconto;
                objRegistroC100.VL_ABAT_NT = 0.00M;
                objRegistroC100.VL_MERC = objNota.Total_Produtos;

                // Fiscal maps to the issuer paying freight, and Destinatario and Terceiros map to
                // their own codes. Sem_Frete and any other value both map to no freight charged.
                if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Fiscal)
                {
                    objRegistroC100.IND_FRT = Util.eIND_FRT.Emitente;
                }
                else if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    objRegistroC100.IND_FRT = Util.eIND_FRT.Destinatario;
                }
                else if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    objRegistroC100.IND_FRT = Util.eIND_FRT.Terceiros;
                }
                else if (objNota.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    objRegistroC100.IND_FRT = Util.eIND_FRT.SemCobrancaFrete;
                }
                else
                {
                    objRegistroC100.IND_FRT = Util.eIND_FRT.SemCobrancaFrete;
                }

                objRegistroC100.VL_FRT = objNota.Total_Frete;
                objRegistroC100.VL_SEG = objNota.Total_Seguro;
                objRegistroC100.VL_OUT_DA = objNota.Total_Despesas_Acessorias;
                objRegistroC100.VL_BC_ICMS = objNota.ICMS_Valor_Base;
                objRegistroC100.VL_ICMS = objNota.ICMS_Valor;

                // Exit notes add their ICMS and IPI to the debit totals, and every other note adds
                // them to the credit totals, using the same direction rule as IND_OPER. For
                // example, an exit note with ICMS 18.00 and IPI 5.00 adds 18.00 to dDebitos_ICMS
                // and 5.00 to dDebitos_IPI.
                if (objNota.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    dDebitos_ICMS += objNota.ICMS_Valor;
                    dDebitos_IPI += objNota.IPI_Valor;
                }
                else
                {
                    dCreditos_ICMS += objNota.ICMS_Valor;
                    dCreditos_IPI += objNota.IPI_Valor;
                }

                objRegistroC100.VL_BC_ICMS_ST = objNota.ICMS_ST_Valor_Base;
                objRegistroC100.VL_ICMS_ST = objNota.ICMS_ST_Valor;
                objRegistroC100.VL_IPI = objNota.IPI_Valor;
                objRegistroC100.VL_PIS = objNota.PIS_Valor;
                objRegistroC100.VL_COFINS = objNota.COFINS_Valor;
                // PIS and COFINS ST are always written as zero for these documents.
                objRegistroC100.VL_PIS_ST = 0.00M;
                objRegistroC100.VL_COFINS_ST = 0.00M;

                // Set only when a 0450/C110 pair is created. It gates the C112 and C113 records
                // below.
                bool bExisteObservacaoLivre = false;

                // Only model 55 collects free text. Model 65 notes never get C110, and so never
                // get C112 or C113 either.
                if (objNota.Serie_Fiscal.Modelo.ID == "55") // Se for uma nota 'Modelo 55' válida, trazer os campos variáveis.
                {
                    // The four observation fields are joined with spaces in this order: fiscal
                    // information, DIFAL, transparency law text, then general observations.
                    string strObsLivre = CALTARIX.Funcoes.Texto.CALTARIX_Concatenar_Com_Espaco
                    (
                        objNota.Observacoes_infAdFisco,
                        objNota.Observacoes_DIFAL,
                        objNota.Observacoes_Lei_Transparencia,
                        objNota.Observacoes
                    );

                    // With no observation text at all, no 0450 or C110 is created and the
                    // referenced documents below are skipped.
                    if (strObsLivre != string.Empty)
                    {
                        // The first note with text in a call gets "NP1", the next "NP2", and so
                        // on. The same code links the 0450 in block 0 to the C110 of this note.
                        string strCOD_INF = "NP" + m.ToString();

                        CALTARIX.SPED.Std.ICMS_IPI.Registro_0450 objRegistro0450 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0450();
                        objRegistro0450.COD_INF = strCOD_INF;
                        // The text is trimmed and passed through Pegar_Esquerda with a limit of
                        // 255 before it goes into the 0450.
                        objRegistro0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(strObsLivre.Trim(), 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro0450);
                        // Incremented only after a 0450 is actually added, so the codes follow
                        // each other without gaps.
                        m++;

                        // The C110 carries only the code that points to the 0450. Its
                        // complementary text is left empty.
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_C110 objRegistroC110 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C110();
                        objRegistroC110.COD_INF = strCOD_INF;
                        objRegistroC110.TXT_COMPL = string.Empty;
                        objRegistroC100.Registros_C110.Add(objRegistroC110);

                        bExisteObservacaoLivre = true;
                    }
                }

                // Referenced collection documents (C112) and referenced notes (C113) are written
                // only under a C110. A note without free text gets neither, even if it has
                // references.
                if (bExisteObservacaoLivre)
                {
                    // One C112 for each collection document referenced by the note. All of its
                    // data comes from the linked payable title.
                    foreach (clsDocumento_Arrecadacao_Referenciado objDocumentoArrecadacao in objNota.Documentos_Arrecadacao_Referenciados)
                    {
                        CALTARIX.SPED.Std.ICMS_IPI.Registro_C112 objRegistroC112 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C112();

                        // DamNaoIdent maps to not identified, and GNRE maps to GNRE. Any other
                        // model is also written as GNRE.
                        if (objDocumentoArrecadacao.Titulo_Pagar.Documento_Arrecadacao_Modelo == clsTitulo_Pagar.eCOD_DA.DamNaoIdent)
                        {
                            objRegistroC112.COD_DA = CALTARIX.SPED.Std.ICMS_IPI.Registro_C112.eCOD_DA.NaoIdentificado;
                        }
                        else if (objDocumentoArrecadacao.Titulo_Pagar.Documento_Arrecadacao_Modelo == clsTitulo_Pagar.eCOD_DA.GNRE)
                        {
                            objRegistroC112.COD_DA = CALTARIX.SPED.Std.ICMS_IPI.Registro_C112.eCOD_DA.GNRE;
                        }
                        else
                        {
                            objRegistroC112.COD_DA = CALTARIX.SPED.Std.ICMS_IPI.Registro_C112.eCOD_DA.GNRE;
                        }

                        // Any exception while reading the state abbreviation, for example when no
                        // state object is set on the title, leaves UF empty instead of stopping
                        // the export.
                        try
                        {
                            objRegistroC112.UF = objDocumentoArrecadacao.Titulo_Pagar.Documento_Arrecadacao_UF.Sigla;
                        }
                        catch
                        {
                            objRegistroC112.UF = string.Empty;
                        }

                        objRegistroC112.NUM_DA = objDocumentoArrecadacao.Titulo_Pagar.Documento_Arrecadacao_Numero;
                        objRegistroC112.COD_AUT = objDocumentoArrecadacao.Titulo_Pagar.Documento_Arrecadacao_Codigo_Autenticacao_Bancaria;
                        // The collected amount is emission value plus additions minus discounts.
                        // For example, 100.00 + 2.50 − 1.00 gives 101.50.
                        objRegistroC112.VL_DA = objDocumentoArrecadacao.Titulo_Pagar.Valor_Emissao + objDocumentoArrecadacao.Titulo_Pagar.Valor_Acrescimos - objDocumentoArrecadacao.Titulo_Pagar.Valor_Descontos;
                        objRegistroC112.DT_VCTO = objDocumentoArrecadacao.Titulo_Pagar.Vencimento_Atual;

                        // A title not yet paid has Data_Quitacao at MinValue. Its current due date
                        // is then also used as the payment date.
                        if (objDocumentoArrecadacao.Titulo_Pagar.Data_Quitacao == DateTime.MinValue)
                        {
                            objRegistroC112.DT_PGTO = objDocumentoArrecadacao.Titulo_Pagar.Vencimento_Atual;
                        }
                        else
                        {
                            objRegistroC112.DT_PGTO = objDocumentoArrecadacao.Titulo_Pagar.Data_Quitacao;
                        }

                        objRegistroC100.Registros_C112.Add(objRegistroC112);
                    }

                    // One C113 for each referenced note that has an own or a third-party note
                    // attached. References with neither are skipped.
                    foreach (clsNota_Fiscal_Referenciada objNotaFiscalReferenciada in objNota.Notas_Fiscais_Referenciadas)
                    {
                        if ((objNotaFiscalReferenciada.Nota_Fiscal_Propria != null) || (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros != null))
                        {
                            CALTARIX.SPED.Std.ICMS_IPI.Registro_C113 objRegistroC113 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C113();

                            // The main note's code has already been copied to its C100 and 0150,
                            // so the variable is reused here for the referenced note's
                            // participant.
                            strCOD_PART = string.Empty;

                            // When both an own and a third-party note are attached, only the own
                            // note is used.
                            if (objNotaFiscalReferenciada.Nota_Fiscal_Propria != null)
                            {
                                #region Nota Fiscal Própria
                                // An Entrada movement gives an entry, and anything else an exit.
                                // This default is the opposite of the C100 rule above.
                                if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                                {
                                    objRegistroC113.IND_OPER = Util.eIND_OPER.Entrada;
                                }
                                else
                                {
                                    objRegistroC113.IND_OPER = Util.eIND_OPER.Saida;
                                }

                                objRegistroC113.IND_EMIT = Util.eIND_EMIT.Propria;

                                // Same participant code rule as for the main note: a prefixed
                                // registered code, or CNPJ or CPF digits when the CNPJ option is
                                // on.
                                if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                    {
                                        strCOD_PART = $"F{objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo}";
                                    }
                                    else if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                                    }
                                }
                                else
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                    {
                                        strCOD_PART = $"C{objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo}";
                                    }
                                    else if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                                    }
                                }

                                objRegistroC113.COD_PART = strCOD_PART;
                                objRegistroC113.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID, 2);
                                objRegistroC113.SER = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                                objRegistroC113.SUB = string.Empty;
                                // The number goes through Pegar_Direita with 9, then
                                // Pegar_Numeros, then an Int32 conversion. Nine digits at most,
                                // 999999999, stay below Int32's maximum of 2147483647.
                                objRegistroC113.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Numero, 9)));
                                objRegistroC113.DT_DOC = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Data_Emissao;

                                // The electronic key is used when present and not blank. Otherwise
                                // the key typed by hand on the reference is used.
                                if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !string.IsNullOrWhiteSpace(objNotaFiscalReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                                {
                                    objRegistroC113.CHV_DOCe = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                                }
                                else
                                {
                                    objRegistroC113.CHV_DOCe = objNotaFiscalReferenciada.Chave_Acesso_Manual;
                                }
                                #endregion

                                #region Cliente/Forncedor - Referenciado Própria
                                // Creates the 0150 for the referenced own note's participant only
                                // if its code is new. Its data comes from the registered client or
                                // supplier's commercial address.
                                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                                {
                                    CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objRegistro0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                                    // The client branch is checked first and then the supplier
                                    // branch. If neither flag is true, the record is still added,
                                    // with none of its fields set by this code.
                                    if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                                    {
                                        objRegistro0150.COD_PART = strCOD_PART;
                                        objRegistro0150.NOME = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                        // A missing city or country leaves COD_PAIS empty instead
                                        // of failing. COD_MUN is handled the same way a few lines
                                        // below.
                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro0150.COD_PAIS = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro0150.CNPJ = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                        objRegistro0150.CPF = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                        // The state registration is read from the IE_RG field of
                                        // the registered client.
                                        objRegistro0150.IE = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;
                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro0150.COD_MUN = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_MUN = string.Empty;
                                        }
                                        objRegistro0150.SUFRAMA = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                        objRegistro0150.END_ = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                        objRegistro0150.NUM = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                        objRegistro0150.COMPL = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                        objRegistro0150.BAIRRO = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                                    }
                                    else if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                    {
                                        objRegistro0150.COD_PART = strCOD_PART;
                                        objRegistro0150.NOME = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                        // The same null guards as in the client branch, applied to
                                        // the supplier's commercial address.
                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro0150.COD_PAIS = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro0150.CNPJ = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                        objRegistro0150.CPF = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                        objRegistro0150.IE = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;
                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro0150.COD_MUN = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_MUN = string.Empty;
                                        }
                                        objRegistro0150.SUFRAMA = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                        objRegistro0150.END_ = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                        objRegistro0150.NUM = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                        objRegistro0150.COMPL = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                        objRegistro0150.BAIRRO = objNotaFiscalReferenciada.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                                    }

                                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro0150);
                                }
                                #endregion
                            }
                            else if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros != null)
                            {
                                #region Nota de Terceiros
                                // A third-party note is always recorded as an entry issued by a
                                // third party. Its participant is the issuer, not a recipient.
                                objRegistroC113.IND_OPER = Util.eIND_OPER.Entrada;
                                objRegistroC113.IND_EMIT = Util.eIND_EMIT.Terceiro;

                                // The code comes from the issuer and follows the same rule as the
                                // other participant codes in this method.
                                if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                    {
                                        strCOD_PART = $"F{objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo}";
                                    }
                                    else if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                                    }
                                }
                                else
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                    {
                                        strCOD_PART = $"C{objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo}";
                                    }
                                    else if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                    }
                                    else
                                    {
                                        strCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                                    }
                                }

                                objRegistroC113.COD_PART = strCOD_PART;
                                // For third-party notes the model and series come from the note
                                // itself, not from a fiscal series.
                                objRegistroC113.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Modelo.ID, 2);
                                objRegistroC113.SER = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Serie;
                                objRegistroC113.SUB = string.Empty;
                                objRegistroC113.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Numero, 9)));
                                objRegistroC113.DT_DOC = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Data_Emissao;

                                // Without an electronic key the field is left empty. This path has
                                // no manual key fallback.
                                if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso != null && !string.IsNullOrWhiteSpace(objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                                {
                                    objRegistroC113.CHV_DOCe = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                }
                                else
                                {
                                    objRegistroC113.CHV_DOCe = string.Empty;
                                }
                                #endregion

                                #region Cliente/Forncedor - Referenciado Terceiros
                                // Adds the 0150 for the issuer of the third-party note only if its
                                // code is new. It uses the same field mapping and null guards as
                                // the own-note branch.
                                if (!objSped.Registro_0000.Registro_0001.Existe_Registro_0150(strCOD_PART))
                                {
                                    CALTARIX.SPED.Std.ICMS_IPI.Registro_0150 objRegistro0150 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_0150();

                                    if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                    {
                                        objRegistro0150.COD_PART = strCOD_PART;
                                        objRegistro0150.NOME = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro0150.COD_PAIS = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro0150.CNPJ = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                        objRegistro0150.CPF = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                        objRegistro0150.IE = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;
                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro0150.COD_MUN = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_MUN = string.Empty;
                                        }
                                        objRegistro0150.SUFRAMA = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                        objRegistro0150.END_ = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                        objRegistro0150.NUM = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                        objRegistro0150.COMPL = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                        objRegistro0150.BAIRRO = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                                    }
                                    else if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                    {
                                        objRegistro0150.COD_PART = strCOD_PART;
                                        objRegistro0150.NOME = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro0150.COD_PAIS = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro0150.CNPJ = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                        objRegistro0150.CPF = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                        objRegistro0150.IE = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;
                                        if (objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro0150.COD_MUN = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro0150.COD_MUN = string.Empty;
                                        }
                                        objRegistro0150.SUFRAMA = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                        objRegistro0150.END_ = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                        objRegistro0150.NUM = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                        objRegistro0150.COMPL = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                        objRegistro0150.BAIRRO = objNotaFiscalReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                                    }

                                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro0150);
                                }
                                #endregion
                            }
                            // Added after either branch has filled it. The outer check guarantees
                            // that one branch ran.
                            objRegistroC100.Registros_C113.Add(objRegistroC113);
                        }
                    }
                }

                #region CODIGOS FISCALIS +- 
                // C190 analytic lines: the note's items are grouped by CST, CFOP and ICMS rate,
                // and the values are summed per group. VL_OPR per item is quantity × unit price +
                // freight share + accessory expenses share + ICMS ST − discount share. For
                // example, 2 × 50.00 + 5.00 + 0 + 3.00 − 8.00 gives 100.00.
                objSQL = new StringBuilder();
                // The CST is the two item situation columns combined with +, so the origin part
                // comes first.
                objSQL.Append("SELECT (fiot_prod_trib_situ_a + fiot_prod_trib_situ) AS CST, fiot_clas_fkey, fiot_tax1_rate,");
                objSQL.Append("    SUM((fiot_qty * fiot_unit_pric) + fiot_frete_rateado_valor + fiot_desp_acc_rateado_valor + fiot_icms_valor_subst_trib - fiot_desconto_rateado_valor) AS VL_OPR,");
                objSQL.Append("    SUM(fiot_icms_valor_base) AS ICMS_BC,");
                objSQL.Append("    SUM(fiot_icms_valor) AS ICMS_Valor,");
                objSQL.Append("    SUM(fiot_icms_valor_subst_trib) AS ICMS_ST_Valor,");
                objSQL.Append("    SUM(fiot_icms_valor_base_subst_trib) AS ICMS_ST_BC,");
                objSQL.Append("    0 AS ICMS_Reducao_Valor,");
                objSQL.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
                objSQL.Append("FROM Fiscal_Document_Out_Item ");
                // Items are read by the same key as the header row of this iteration.
                objSQL.AppendFormat("WHERE fiot_fiou_fkey = '{0}' ", rwDocumento["fiou_pkey"].ToString());
                objSQL.Append("GROUP BY (fiot_prod_trib_situ_a + fiot_prod_trib_situ), fiot_clas_fkey, fiot_tax1_rate");

                System.Data.DataSet objDsCstsFiscais = objConexao.Carregar_DataSet(objSQL.ToString());
                foreach (System.Data.DataRow rwCST in objDsCstsFiscais.Tables[0].Rows)
                {
                    CALTARIX.SPED.Std.ICMS_IPI.Registro_C190 objRegistroC190 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C190();

                    objRegistroC190.CST_ICMS = rwCST["CST"].ToString();
                    // The CFOP is taken from the digits of the item's classification key.
                    objRegistroC190.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(rwCST["fiot_clas_fkey"].ToString());
                    objRegistroC190.ALIQ_ICMS = Convert.ToDecimal(rwCST["fiot_tax1_rate"]);
                    objRegistroC190.VL_OPR = Convert.ToDecimal(rwCST["VL_OPR"]);
                    objRegistroC190.VL_BC_ICMS = Convert.ToDecimal(rwCST["ICMS_BC"]);
                    objRegistroC190.VL_ICMS = Convert.ToDecimal(rwCST["ICMS_Valor"]);
                    objRegistroC190.VL_BC_ICMS_ST = Convert.ToDecimal(rwCST["ICMS_ST_BC"]);
                    objRegistroC190.VL_ICMS_ST = Convert.ToDecimal(rwCST["ICMS_ST_Valor"]);

                    // A base reduction is written only when the ICMS base is below the operation
                    // value and the CST ends in "20" or "70". For example, VL_OPR 100.00 and base
                    // 60.00 with CST "020" give 40.00, while the same values with CST "000" give
                    // 0.00.
                    if (Convert.ToDecimal(rwCST["ICMS_BC"]) < Convert.ToDecimal(rwCST["VL_OPR"]))
                    {
                        if (CALTARIX.Funcoes.Texto.Pegar_Direita(rwCST["CST"].ToString(), 2) == "20" ||
                            CALTARIX.Funcoes.Texto.Pegar_Direita(rwCST["CST"].ToString(), 2) == "70")
                        {
                            objRegistroC190.VL_RED_BC = Convert.ToDecimal(rwCST["VL_OPR"]) - Convert.ToDecimal(rwCST["ICMS_BC"]);
                        }
                        else
                        {
                            objRegistroC190.VL_RED_BC = 0.00M;
                        }
                    }
                    else
                    {
                        objRegistroC190.VL_RED_BC = 0.00M;
                    }

                    objRegistroC190.VL_IPI = Convert.ToDecimal(rwCST["IPI_Valor"]);
                    // No observation code is linked to the analytic lines.
                    objRegistroC190.COD_OBS = string.Empty;
                    objRegistroC100.Registros_C190.Add(objRegistroC190);
                }
                #endregion

                // The finished C100, with all its children, is appended to block C.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistroC100);
            }

            // Second pass, for model 59 coupons. It always selects sales with movement type 'S',
            // whatever values bApenasVendas, bGerarEntradas and bGerarSaidas have. It uses the
            // same date, branch, status and number filters as the first query.
            objSQL = new StringBuilder();
            objSQL.Append("SELECT fiou_pkey ");
            objSQL.Append("FROM Fiscal_Document_Out ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            objSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ",
                dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            objSQL.Append("    AND moty_venda = 1 ");
            objSQL.Append("    AND seri_modelo IN ('59')");
            objSQL.AppendFormat("    AND fiou_site = '{0}'", objFilialEspecifica.ID);
            objSQL.Append("    AND moty_tipo = 'S'");
            objSQL.Append("    AND fiou_stat = '4' ");
            objSQL.Append("    AND NOT fiou_docu_numb IS NULL");
            objDSDocumentos = objConexao.Carregar_DataSet(objSQL.ToString());

            i = 0;
            foreach (System.Data.DataRow rwDocumento in objDSDocumentos.Tables[0].Rows)
            {
                // Progress restarts at 1 for this pass, because i was reset just above.
                OnMudanca_StatusEvent("Gerando Bloco C800 e Derivados - CF-e SAT", ++i, objDSDocumentos.Tables[0].Rows.Count);

                clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null, objConexao);
                objNota.Pkey = rwDocumento["fiou_pkey"].ToString();
                // As in the first loop, Pkey is set before Carregar so that the whole coupon is
                // loaded.
                objNota.Carregar();

                // One C800 per coupon. It is appended to C001 only after its C850 lines are built.
                CALTARIX.SPED.Std.ICMS_IPI.Registro_C800 objRegistroC800 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C800();

                // The model is written as the fixed "59", and every coupon is written as a regular
                // document.
                objRegistroC800.COD_MOD = "59";
                objRegistroC800.COD_SIT = Util.eCOD_SIT.Doc_Regular;
                // Only the digits of the number are converted, to Int64.
                objRegistroC800.NUM_CFE = Convert.ToInt64(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota.Numero));
                objRegistroC800.DT_DOC = objNota.Data_Emissao;
                objRegistroC800.VL_CFE = objNota.Total_Nota;
                objRegistroC800.VL_PIS = objNota.PIS_Valor;
                objRegistroC800.VL_COFINS = objNota.COFINS_Valor;

                // A non-blank CPF takes priority: it is written only if Eh_CPF_Valido accepts it,
                // and otherwise the field is left empty without trying the CNPJ. The CNPJ is used
                // only when the CPF is blank, and it is not checked here.
                if (!string.IsNullOrWhiteSpace(objNota.Destinatario.CPF))
                {
                    if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(objNota.Destinatario.CPF))
                    {
                        objRegistroC800.CNPJ_CPF = objNota.Destinatario.CPF;
                    }
                    else
                    {
                        objRegistroC800.CNPJ_CPF = string.Empty;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(objNota.Destinatario.CNPJ))
                {
                    objRegistroC800.CNPJ_CPF = objNota.Destinatario.CNPJ;
                }
                else
                {
                    objRegistroC800.CNPJ_CPF = string.Empty;
                }

                // The SAT equipment serial number and the access key both come from the electronic
                // document data loaded with the coupon.
                objRegistroC800.NR_SAT = objNota.Nota_Fiscal_Eletronica.Numero_Serie_Equipamento_SAT;
                objRegistroC800.CHV_CFE = objNota.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                objRegistroC800.VL_DESC = objNota.Total_Desconto;
                objRegistroC800.VL_MERC = objNota.Total_Produtos;
                objRegistroC800.VL_OUT_DA = objNota.Total_Despesas_Acessorias;
                // Coupon ICMS is recorded in the C800 and added to the debit total.
                objRegistroC800.VL_ICMS = objNota.ICMS_Valor;
                dDebitos_ICMS += objNota.ICMS_Valor;
                // PIS and COFINS ST are written as zero. Coupons change only the ICMS debit total
                // and add nothing to IPI or to credits.
                objRegistroC800.VL_PIS_ST = 0.00M;
                objRegistroC800.VL_COFINS_ST = 0.00M;

                #region CODIGOS FISCAIS +- CF-e SAT
                // Same grouping and VL_OPR formula as the C190 query, but without ST or IPI sums,
                // since the C850 fields filled below take only operation value, ICMS base and
                // ICMS.
                objSQL = new StringBuilder();
                objSQL.Append("SELECT (fiot_prod_trib_situ_a + fiot_prod_trib_situ) AS CST, fiot_clas_fkey, fiot_tax1_rate,");
                objSQL.Append("    SUM((fiot_qty * fiot_unit_pric) + fiot_frete_rateado_valor + fiot_desp_acc_rateado_valor + fiot_icms_valor_subst_trib - fiot_desconto_rateado_valor) AS VL_OPR,");
                objSQL.Append("    SUM(fiot_icms_valor_base) AS ICMS_BC,");
                objSQL.Append("    SUM(fiot_icms_valor) AS ICMS_Valor,");
                objSQL.Append("    0 AS ICMS_Reducao_Valor ");
                objSQL.Append("FROM Fiscal_Document_Out_Item ");
                objSQL.AppendFormat("WHERE fiot_fiou_fkey = '{0}' ", rwDocumento["fiou_pkey"].ToString());
                objSQL.Append("GROUP BY (fiot_prod_trib_situ_a + fiot_prod_trib_situ), fiot_clas_fkey, fiot_tax1_rate");

                System.Data.DataSet objDsCstsFiscais = objConexao.Carregar_DataSet(objSQL.ToString());
                // One C850 per CST, CFOP and rate group of the coupon's items. No base reduction
                // is computed in this pass.
                foreach (System.Data.DataRow rwCST in objDsCstsFiscais.Tables[0].Rows)
                {
                    CALTARIX.SPED.Std.ICMS_IPI.Registro_C850 objRegistroC850 = new CALTARIX.SPED.Std.ICMS_IPI.Registro_C850();

                    objRegistroC850.CST_ICMS = rwCST["CST"].ToString();
                    objRegistroC850.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(rwCST["fiot_clas_fkey"].ToString());
                    objRegistroC850.ALIQ_ICMS = Convert.ToDecimal(rwCST["fiot_tax1_rate"]);
                    objRegistroC850.VL_OPR = Convert.ToDecimal(rwCST["VL_OPR"]);
                    objRegistroC850.VL_BC_ICMS = Convert.ToDecimal(rwCST["ICMS_BC"]);
                    objRegistroC850.VL_ICMS = Convert.ToDecimal(rwCST["ICMS_Valor"]);
                    objRegistroC850.COD_OBS = string.Empty;
                    objRegistroC800.Registros_C850.Add(objRegistroC850);
                }
                #endregion

                // The finished coupon and its C850 lines are appended to block C.
                objSped.Registro_0000.Registro_C001.Registros_C800.Add(objRegistroC800);
            }
        }

        #endregion
    }
}
