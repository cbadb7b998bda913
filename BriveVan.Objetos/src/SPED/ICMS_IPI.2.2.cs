/*
 * Adds block C of the ICMS/IPI SPED file for one branch and period, working from documents stored
 * in Fiscal_Document_Out. A first query picks the keys of model 55 and 65 documents. Each one is
 * loaded in full and turned into a C100 with its C110, C112, C113 and C190 children, and its
 * participant (0150) and observation text (0450) are added to block 0 when they are not already
 * there. A second query does the same for model 59 SAT receipts, which become C800 records with
 * C850 summaries. Both loops share the objSped record tree, the ref ICMS and IPI totals and a
 * local note-text counter, and they report progress through OnMudanca_StatusEvent.
 */
using System;
using System.Text;
using System.Data;
using CALTARIX;
using CALTARIX.SPED.Std;
using CALTARIX.Exceptions.Std;
using clsSPED_ICMS_IPI = CALTARIX.SPED.Std.ICMS_IPI;

namespace BriveVan.Objetos.SPED
{
    public partial class ICMS_IPI
    {
        /// <summary>
        /// Doubles every single quote so a value placed inside a quoted SQL literal stays one
        /// literal. A null value returns null, which AppendFormat writes as an empty string.
        /// </summary>
        private static string Escapar_Valor_Sql(object oValor)
        {
            // Each quote becomes two, so a name such as D'Avila is written as D''Avila inside
            // '...', and the database reads it back as a single quote within one literal.
            return Convert.ToString(oValor)?.Replace("'", "''");
        }

        /// <summary>
        /// Fills block C with own issued documents: models 55 and 65 as C100 with their children,
        /// then model 59 as C800 and C850. It also adds the participants (0150) and note texts
        /// (0450) those records refer to. The four ref totals are only added to, never reset, so
        /// the caller must start them at zero or at its running totals.
        /// </summary>
        private static void MontaSped_Bloco_C_NF_Propria(ConexaoSqlClient objConexao, EFD_ICMS_IPI objSped, clsFilial objFilialEspecifica, DateTime dData_Inicio, DateTime dData_Final,
                                                         Boolean bGerarEntradas, Boolean bGerarSaidas, Boolean bApenasVendas, ref Decimal dDebitos_ICMS, ref Decimal dCreditos_ICMS,
                                                         ref Decimal dDebitos_IPI, ref Decimal dCreditos_IPI,
                                                         Boolean bUsar_CNPJ_Cod_Participante)
        {
            // This builder is replaced by a fresh one before each query. Each SQL text therefore
            // starts empty and never carries text from the query before it.
            StringBuilder strBuilder = new StringBuilder();
            // RsDados first holds the model 55/65 keys and is later overwritten with the model 59
            // keys. The first loop has finished with it by then.
            DataSet RsDados;
            // iContador is the running position passed to the status event. It is set back to zero
            // before each loop so progress restarts at 1.
            int iContador = 0;
            // iNP numbers the 0450 codes as NP1, NP2 and so on across every note in this call. It
            // is local, so each call of this method starts again at NP1.
            int iNP = 1;
            

            // The total and the position are both 0 here because no query has run yet. This call
            // only announces the phase.
            OnMudanca_StatusEvent("Gerando Bloco C - Notas Próprias", 0, 0);

            strBuilder = new StringBuilder();
            // Only primary keys are selected. Everything else about a document is read through the
            // clsNota_Fiscal_Propria object that is loaded for each key below.
            strBuilder.Append("SELECT fiou_pkey ");
            strBuilder.Append("FROM Fiscal_Document_Out ");
            // The join to Moviment_Type supplies the moty_venda, moty_devo and moty_tipo flags
            // used in the filters.
            strBuilder.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            // The join to Fiscal_Series supplies seri_modelo, which limits this query to models 55
            // and 65.
            strBuilder.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            // The period covers whole days on both ends. The start is sent as midnight and the end
            // as 23:59:59 of the final day, both as text in yyyy-MM-dd form.
            strBuilder.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // With bApenasVendas set, only movement types flagged as sale or return are kept.
            // Without it, every movement type passes this filter.
            if (bApenasVendas)
            {
                strBuilder.Append("    AND (moty_venda = 1 OR moty_devo = 1) ");
            }
            // Model 59 is left out here because SAT receipts are written as C800 by the second
            // query at the end.
            strBuilder.Append("    AND seri_modelo IN ('55', '65')");
            // The branch ID is put inside a quoted literal, so it goes through Escapar_Valor_Sql
            // first.
            strBuilder.AppendFormat("    AND fiou_site = '{0}'", Escapar_Valor_Sql(objFilialEspecifica.ID));

            // A type filter is added only when exactly one of the two flags is set. With both set,
            // or neither, entries and exits are both selected.
            if ((bGerarEntradas && (!bGerarSaidas)))
            {
                // Entries only: set when bGerarEntradas is true and bGerarSaidas is false.
                strBuilder.Append("    AND moty_tipo = 'E'");
            }
            else if (((!bGerarEntradas)
                        && bGerarSaidas))
            {
                // Exits only: set when bGerarSaidas is true and bGerarEntradas is false.
                strBuilder.Append("    AND moty_tipo = 'S'");
            }

            // Only documents with status '4' that already have a document number are written.
            strBuilder.Append("    AND fiou_stat = '4' ");
            // A document without a number is skipped. Documents that pass this filter reach
            // NUM_DOC in the C100, which needs a number.
            strBuilder.Append("    AND NOT fiou_docu_numb IS NULL");
            // Only the first table of the returned DataSet is read. It holds one row per selected
            // document.
            RsDados = objConexao.Carregar_DataSet(strBuilder.ToString());

            iContador = 0;
            // Each row becomes one C100 together with any participant, note-text and summary
            // records it needs.
            foreach (DataRow RsItem in RsDados.Tables[0].Rows)
            {
                // The pre-increment makes the first document report 1 of N and the last report N
                // of N.
                OnMudanca_StatusEvent("Gerando Bloco C100 e Derivados - Notas Próprias", ++iContador, RsDados.Tables[0].Rows.Count);
                // A new object is created for every row, so no values carry over from the document
                // before.
                clsNota_Fiscal_Propria objNota_Propria = new clsNota_Fiscal_Propria(null, objConexao);
                objNota_Propria.Pkey = RsItem["fiou_pkey"].ToString();
                // Carregar must run after Pkey is set. Every property read below comes from the
                // data it loads.
                objNota_Propria.Carregar();


                // Códigos de Fornecedores e Clientes poderão ser enfileirados. Caso não seja enfileirado, o código será o CNPJ/CPF
                // Desde logo é necessário criar 2 valores (Código e base do 0150 para poder criar o 0150 caso este código seja enfileirado
                String sCOD_PART = null;
                // sBase0150 records which side (F or C) the code came from, so the 0150 below
                // reads the name from the same register.
                String sBase0150 = null;
                // Any recipient that is not a supplier is treated as a client. This choice also
                // decides which register the 0150 name is read from.
                if (objNota_Propria.Destinatario.Eh_Fornecedor)
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // Without the CNPJ option, a supplier with code 123 gets the participant
                        // code "F123". The prefix keeps it apart from a client that also has code
                        // 123, which gets "C123".
                        sCOD_PART = "F" + objNota_Propria.Destinatario.Fornecedor.Codigo;
                    }
                    else
                    {
                        // With the CNPJ option, a company is identified by its CNPJ and a person
                        // by the digits of the CPF.
                        if (objNota_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria.Destinatario.Fornecedor.CNPJ);
                        }
                        else
                        {
                            // Only the digits of the CPF are kept. For example, "123.456.789-01"
                            // becomes "12345678901".
                            sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Destinatario.Fornecedor.CPF);
                        }
                    }
                    // Set after the code so the 0150 block below knows to read the supplier
                    // register.
                    sBase0150 = "F";
                }
                else
                {
                    if (!bUsar_CNPJ_Cod_Participante)
                    {
                        // Client codes take the "C" prefix, matching the "F" prefix used for
                        // suppliers.
                        sCOD_PART = "C" + objNota_Propria.Destinatario.Cliente.Codigo;
                    }
                    else
                    {
                        if (objNota_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                        {
                            sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNota_Propria.Destinatario.Cliente.CNPJ);
                        }
                        else
                        {
                            // Same digit-only CPF code as the supplier branch above.
                            sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Destinatario.Cliente.CPF);
                        }
                    }
                    // Marks the client side for the 0150 name lookup.
                    sBase0150 = "C";
                }

                // Gera Registro 0150 caso ainda necessário
                if (!(objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART)))
                {
                    // The 0150 is built only when the code is new to this file. A participant that
                    // appears on many notes is therefore listed once.
                    clsSPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new clsSPED_ICMS_IPI.Registro_0150();

                    // sBase0150 is always "C" or "F" here, so taking its first character compares
                    // the whole value.
                    if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sBase0150, 1) == "C")
                    {
                        objRegistro_0150.COD_PART = sCOD_PART;
                        objRegistro_0150.NOME = objNota_Propria.Destinatario.Cliente.Razao_Social;
                    }
                    else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(sBase0150, 1) == "F")
                    {
                        objRegistro_0150.COD_PART = sCOD_PART;
                        objRegistro_0150.NOME = objNota_Propria.Destinatario.Fornecedor.Razao_Social;
                    }

                    // The country and municipality codes come from the recipient's address city.
                    objRegistro_0150.COD_PAIS = objNota_Propria.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    // CNPJ, CPF and IE are copied from the recipient as stored. The participant
                    // code above may be a cleaned form of the same number.
                    objRegistro_0150.CNPJ = objNota_Propria.Destinatario.CNPJ;
                    objRegistro_0150.CPF = objNota_Propria.Destinatario.CPF;
                    objRegistro_0150.IE = objNota_Propria.Destinatario.IE;
                    objRegistro_0150.COD_MUN = objNota_Propria.Destinatario.Endereco.Cidade.Codigo_IBGE;
                    objRegistro_0150.SUFRAMA = objNota_Propria.Destinatario.SUFRAMA;
                    // The street is cut to at most 60 characters before it goes into the 0150.
                    objRegistro_0150.END_ = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Propria.Destinatario.Endereco.Logradouro, 60);
                    objRegistro_0150.NUM = objNota_Propria.Destinatario.Endereco.Numero;
                    objRegistro_0150.COMPL = objNota_Propria.Destinatario.Endereco.Complemento;
                    objRegistro_0150.BAIRRO = objNota_Propria.Destinatario.Endereco.Bairro;

                    // The record goes into the same list that Existe_Registro_0150 checks. Later
                    // notes with this code therefore find it and add no copy.
                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                }

                clsSPED_ICMS_IPI.Registro_C100 objRegistro_C100 = new clsSPED_ICMS_IPI.Registro_C100();
                // Every movement type other than an exit is reported as an entry.
                if (objNota_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    objRegistro_C100.IND_OPER = Util.eIND_OPER.Saida;
                }
                else
                {
                    objRegistro_C100.IND_OPER = Util.eIND_OPER.Entrada;
                }

                // Every C100 written here is marked as issued by the company itself, because the
                // query reads only own documents.
                objRegistro_C100.IND_EMIT = Util.eIND_EMIT.Propria;
                // This is the same code used for the 0150 check, so the C100 points to a
                // participant that exists in block 0.
                objRegistro_C100.COD_PART = sCOD_PART;
                // The model is padded with zeros to two characters before it goes into COD_MOD.
                objRegistro_C100.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota_Propria.Serie_Fiscal.Modelo.ID, 2);

                // Only a cancelled document is reported as cancelled; printed notes and every
                // other situation are reported as normal.
                if (objNota_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa)
                {
                    objRegistro_C100.COD_SIT = Util.eCOD_SIT.Normal___Escriturada;
                }
                else if (objNota_Propria.Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Cancelada)
                {
                    objRegistro_C100.COD_SIT = Util.eCOD_SIT.Cancelado;
                }
                else
                {
                    objRegistro_C100.COD_SIT = Util.eCOD_SIT.Normal___Escriturada;
                }
                // The series is copied from the fiscal series as stored.
                objRegistro_C100.SER = objNota_Propria.Serie_Fiscal.Serie;
                // Convert.ToInt64 throws if the stored number has anything other than digits,
                // which stops the whole run.
                objRegistro_C100.NUM_DOC = System.Convert.ToInt64(objNota_Propria.Numero);
                // The access key is read without a null check, so a document loaded without an
                // electronic-key object stops the run here.
                objRegistro_C100.CHV_NFE = objNota_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                objRegistro_C100.DT_DOC = objNota_Propria.Data_Emissao;

                // DateTime.MinValue means no exit or entry date was recorded, so the emission date
                // is used instead.
                if (objNota_Propria.Data_Saida != DateTime.MinValue)
                    objRegistro_C100.DT_E_S = objNota_Propria.Data_Saida;
                else
                    objRegistro_C100.DT_E_S = objNota_Propria.Data_Emissao;

                // The document totals below are taken from the loaded note, not summed from its
                // items. The C190 records, in contrast, are summed per item group.
                objRegistro_C100.VL_DOC = objNota_Propria.Total_Nota;
                // The payment indicator is cast straight to the SPED enum, so it relies on both
                // enums using the same numeric values.
                objRegistro_C100.IND_PGTO = (CALTARIX.SPED.Std.Util.eIND_PGTO)objNota_Propria.Pegar_Indicador_Forma_Pagamento();
                objRegistro_C100.VL_DESC = objNota_Propria.Total_Desconto;
                // The non-taxed rebate is always reported as zero for own documents.
                objRegistro_C100.VL_ABAT_NT = 0;
                objRegistro_C100.VL_MERC = objNota_Propria.Total_Produtos;
                // Each freight type maps to its SPED value. Any type not listed here falls into
                // the else branch and is reported as no freight charge.
                if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    objRegistro_C100.IND_FRT = Util.eIND_FRT.Por_Conta_Do_Emitente;
                }
                else if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    objRegistro_C100.IND_FRT = Util.eIND_FRT.Por_Conta_Do_Destinatario;
                }
                else if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    objRegistro_C100.IND_FRT = Util.eIND_FRT.Por_Conta_De_Terceiros;
                }
                else if (objNota_Propria.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    objRegistro_C100.IND_FRT = Util.eIND_FRT.Sem_Cobranca_De_Frete;
                }
                else
                {
                    objRegistro_C100.IND_FRT = Util.eIND_FRT.Sem_Cobranca_De_Frete;
                }
                // Freight, insurance and other expenses are the note's own totals, copied as
                // stored.
                objRegistro_C100.VL_FRT = objNota_Propria.Total_Frete;
                objRegistro_C100.VL_SEG = objNota_Propria.Total_Seguro;
                objRegistro_C100.VL_OUT_DA = objNota_Propria.Total_Despesas_Acessorias;
                // The ICMS base and value are taken from the note header.
                objRegistro_C100.VL_BC_ICMS = objNota_Propria.ICMS_Valor_Base;
                objRegistro_C100.VL_ICMS = objNota_Propria.ICMS_Valor;

                // Exits add to the debit totals and entries add to the credit totals, for both
                // ICMS and IPI. Each note's ICMS and IPI values are counted once, here, whatever
                // its situation.
                if (objNota_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    // Debits use the same ICMS and IPI values written to VL_ICMS and VL_IPI. The
                    // totals therefore add up to what the C100 records show.
                    dDebitos_ICMS += objNota_Propria.ICMS_Valor;

                    dDebitos_IPI += objNota_Propria.IPI_Valor;
                }
                else
                {
                    // Credits grow only from entries chosen by the query filters.
                    dCreditos_ICMS += objNota_Propria.ICMS_Valor;

                    dCreditos_IPI += objNota_Propria.IPI_Valor;
                }

                // The ICMS ST base and value are copied from the note as stored.
                objRegistro_C100.VL_BC_ICMS_ST = objNota_Propria.ICMS_ST_Valor_Base;

                objRegistro_C100.VL_ICMS_ST = objNota_Propria.ICMS_ST_Valor;
                // The IPI, PIS and COFINS values here are the same note totals used for the ref
                // sums above.
                objRegistro_C100.VL_IPI = objNota_Propria.IPI_Valor;
                objRegistro_C100.VL_PIS = objNota_Propria.PIS_Valor;
                objRegistro_C100.VL_COFINS = objNota_Propria.COFINS_Valor;

                // PIS and COFINS by substitution are always reported as zero for own documents.
                objRegistro_C100.VL_PIS_ST = 0;
                objRegistro_C100.VL_COFINS_ST = 0;

                // This flag becomes true only after a C110 has been added to this C100. The C112
                // and C113 records below depend on it.
                Boolean bEstaMontado_C105_C110 = false;

                // Only model 55 gets observations in 0450 and C110, so model 65 documents never
                // get C110, C112 or C113.
                if (objNota_Propria.Serie_Fiscal.Modelo.ID == "55")
                {
                    String sObservacoes;
                    
                    // The four observation texts are joined with spaces. If all four are empty,
                    // the joined result is empty and no C110 is written.
                    sObservacoes = CALTARIX.Funcoes.Texto.CALTARIX_Concatenar_Com_Espaco(objNota_Propria.Observacoes_infAdFisco, objNota_Propria.Observacoes_DIFAL, objNota_Propria.Observacoes_Lei_Transparencia, objNota_Propria.Observacoes);
                    
                    // The check uses the joined text before trimming, so text made only of spaces
                    // still passes and produces a blank 0450.
                    if (sObservacoes != string.Empty)
                    {
                        // sCOD_INF is built from the current iNP value, so the first note with
                        // observations gets NP1.
                        String sCOD_INF;

                        // Registro 110
                        sCOD_INF = String.Format("NP{0}", iNP.ToString());

                        //---- Registro 450
                        clsSPED_ICMS_IPI.Registro_0450 objRegistro_0450 = new clsSPED_ICMS_IPI.Registro_0450();
                        // The 0450 and the C110 share sCOD_INF. This shared code is what links the
                        // note to its text in block 0.
                        objRegistro_0450.COD_INF = sCOD_INF;
                        // The 0450 text is trimmed and cut to 255 characters.
                        objRegistro_0450.TXT = CALTARIX.Funcoes.Texto.Pegar_Esquerda(sObservacoes.Trim(), 255);
                        objSped.Registro_0000.Registro_0001.Registros_0450.Add(objRegistro_0450);
                        // The counter moves on only after a 0450 is added, so the codes stay
                        // consecutive with no gaps.
                        iNP++;

                        // --- Registro 110
                        clsSPED_ICMS_IPI.Registro_C110 objRegistro_C110 = new clsSPED_ICMS_IPI.Registro_C110();
                        // Points to the 0450 just added under the same code.
                        objRegistro_C110.COD_INF = sCOD_INF;
                        // The complementary text stays empty because the full observation lives in
                        // the 0450 TXT.
                        objRegistro_C110.TXT_COMPL = string.Empty;
                        // The C110 hangs under this note's C100, not directly under block C.
                        objRegistro_C100.Registros_C110.Add(objRegistro_C110);

                        // Setting the flag here lets the slip and reference loops below run for
                        // this note.
                        bEstaMontado_C105_C110 = true;
                    }
                }
                // The payment slips (C112) and referenced documents (C113) are written only when a
                // C110 was built for this note. A note without observations reports neither, even
                // if it has them.
                if (bEstaMontado_C105_C110)
                {
                    // Each referenced payment slip gives one C112. The slip's data is read from
                    // the payable title it points to.
                    foreach (clsDocumento_Arrecadacao_Referenciado objDARReferenciado in objNota_Propria.Documentos_Arrecadacao_Referenciados)
                    {
                        // Monta C112

                        clsSPED_ICMS_IPI.Registro_C112 objRegistro_C112 = new clsSPED_ICMS_IPI.Registro_C112();

                        // A slip model other than state slip or GNRE is reported as GNRE.
                        if (objDARReferenciado.Titulo_Pagar.Documento_Arrecadacao_Modelo == clsTitulo_Pagar.eCOD_DA.Documento_Estadual_Arrecadacao)
                            objRegistro_C112.COD_DA = clsSPED_ICMS_IPI.Registro_C112.eCOD_DA.Documento_de_arrecadação_estadual;
                        else if (objDARReferenciado.Titulo_Pagar.Documento_Arrecadacao_Modelo == clsTitulo_Pagar.eCOD_DA.GNRE)
                            objRegistro_C112.COD_DA = clsSPED_ICMS_IPI.Registro_C112.eCOD_DA.GNRE;
                        else
                            objRegistro_C112.COD_DA = clsSPED_ICMS_IPI.Registro_C112.eCOD_DA.GNRE;

                        // Any error while reading the state of the slip is swallowed, and the
                        // state is left empty so the note is still written.
                        try
                        {
                            objRegistro_C112.UF = objDARReferenciado.Titulo_Pagar.Documento_Arrecadacao_UF.Sigla;
                        }
                        catch
                        {
                            objRegistro_C112.UF = string.Empty; // Se quebrar ao tentar pegar a UF do documento de arrecadação, deixa vazio e continua.
                        }

                        // The slip number and bank authentication code are copied from the title
                        // as stored.
                        objRegistro_C112.NUM_DA = objDARReferenciado.Titulo_Pagar.Documento_Arrecadacao_Numero;
                        objRegistro_C112.COD_AUT = objDARReferenciado.Titulo_Pagar.Documento_Arrecadacao_Codigo_Autenticacao_Bancaria;
                        // The slip value is issue value plus additions minus discounts. For
                        // example, 100.00 + 5.00 - 2.00 gives 103.00.
                        objRegistro_C112.VL_DA = objDARReferenciado.Titulo_Pagar.Valor_Emissao + objDARReferenciado.Titulo_Pagar.Valor_Acrescimos - objDARReferenciado.Titulo_Pagar.Valor_Descontos;
                        // The due date is the title's current due date. The same value stands in
                        // for a missing payment date below.
                        objRegistro_C112.DT_VCTO = objDARReferenciado.Titulo_Pagar.Vencimento_Atual;

                        // A slip with no settlement date (DateTime.MinValue) reports its current
                        // due date as the payment date.
                        if (objDARReferenciado.Titulo_Pagar.Data_Quitacao == DateTime.MinValue)
                            objRegistro_C112.DT_PGTO = objDARReferenciado.Titulo_Pagar.Vencimento_Atual;
                        else
                            objRegistro_C112.DT_PGTO = objDARReferenciado.Titulo_Pagar.Data_Quitacao;

                        // The C112 is added under the same C100 as the C110 it follows.
                        objRegistro_C100.Registros_C112.Add(objRegistro_C112);
                    }
                    
                    // Each valid referenced document gives one C113. An own document is checked
                    // first and takes precedence if both links are set.
                    foreach (clsNota_Fiscal_Referenciada objNFRef in objNota_Propria.Notas_Fiscais_Referenciadas)
                    {
                        // A reference that points to neither an own nor a third-party document is
                        // skipped, so it produces no C113.
                        if (objNFRef.Nota_Fiscal_Propria != null || objNFRef.Nota_Fiscal_Terceiros != null) // Apenas se for um documento válido
                        {
                            // Monta C113
                            clsSPED_ICMS_IPI.Registro_C113 objRegistro_C113 = new clsSPED_ICMS_IPI.Registro_C113();
                            // sCOD_PART is reused here for the referenced document's participant.
                            // The C100 already holds this note's own code, so overwriting the
                            // variable does not change it.
                            sCOD_PART = string.Empty;

                            if (objNFRef.Nota_Fiscal_Propria != null)
                            {
                                // Only an explicit entry is reported as an entry here. Every other
                                // movement type of the referenced document counts as an exit, the
                                // mirror of the C100 test above.
                                if (objNFRef.Nota_Fiscal_Propria.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Entrada)
                                {
                                    objRegistro_C113.IND_OPER = Util.eIND_OPER.Entrada;
                                }
                                else
                                {
                                    objRegistro_C113.IND_OPER = Util.eIND_OPER.Saida;
                                }
                                // A referenced own document is marked as issued by the company
                                // itself.
                                objRegistro_C113.IND_EMIT = Util.eIND_EMIT.Propria;


                                // With the CNPJ option, the referenced participant's code is
                                // taken from the CNPJ for a company and from the CPF for a person,
                                // the same as the note's own participant.
                                if (objNFRef.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                        sCOD_PART = string.Format("F{0}", objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Codigo);
                                    else if (objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ);
                                    else
                                        sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF);
                                }
                                else
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                        sCOD_PART = string.Format("C{0}", objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Codigo);
                                    else if (objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ);
                                    else
                                        sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.CPF);
                                }

                                // The code follows the same F/C-prefix or CNPJ/CPF rule as the
                                // note's own participant, so one party gets one code wherever it
                                // appears.
                                objRegistro_C113.COD_PART = sCOD_PART;
                                // The referenced model is padded to two characters, the same way
                                // as the C100 model.
                                objRegistro_C113.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNFRef.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID, 2);
                                objRegistro_C113.SER = objNFRef.Nota_Fiscal_Propria.Serie_Fiscal.Serie;
                                // The subseries is always left empty.
                                objRegistro_C113.SUB = string.Empty;
                                // Only the last 9 characters of the number are kept, then only
                                // their digits, as Int32. For example "001000123456" becomes
                                // "000123456", which is 123456. If no digits are left,
                                // Convert.ToInt32 throws.
                                objRegistro_C113.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(objNFRef.Nota_Fiscal_Propria.Numero, 9)));
                                // The date is the referenced document's emission date, not its
                                // exit date.
                                objRegistro_C113.DT_DOC = objNFRef.Nota_Fiscal_Propria.Data_Emissao;
                                // The electronic key of the referenced document is used when it
                                // has one; otherwise the key typed by hand on the reference is
                                // used.
                                if (objNFRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso != null && !string.IsNullOrWhiteSpace(objNFRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso))
                                    objRegistro_C113.CHV_DOCe = objNFRef.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                                else
                                    objRegistro_C113.CHV_DOCe = objNFRef.Chave_Acesso_Manual;

                                // Caso o participante da nota relacionada ainda não esteja montado, monta
                                if (!(objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART)))
                                {
                                    // This is the same check as for the note's own participant,
                                    // keyed by the referenced participant's code. A party already
                                    // listed is not added again.
                                    clsSPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new clsSPED_ICMS_IPI.Registro_0150();
                                    // If the participant is neither client nor supplier, the 0150
                                    // is still added, but with none of its fields filled.
                                    if (objNFRef.Nota_Fiscal_Propria.Destinatario.Eh_Cliente)
                                    {
                                        objRegistro_0150.COD_PART = sCOD_PART;
                                        objRegistro_0150.NOME = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Razao_Social;

                                        // A missing city or country leaves the country code empty
                                        // instead of stopping the run.
                                        if (objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro_0150.COD_PAIS = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = string.Empty;
                                        }

                                        // These fields come from the client's commercial address
                                        // and register, not from the recipient record used for the
                                        // note's own 0150.
                                        objRegistro_0150.CNPJ = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.CNPJ;
                                        objRegistro_0150.CPF = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.CPF;
                                        objRegistro_0150.IE = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.IE_RG;

                                        // A missing city leaves the municipality code empty.
                                        if (objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro_0150.COD_MUN = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_MUN = string.Empty;
                                        }

                                        objRegistro_0150.SUFRAMA = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.SUFRAMA;
                                        // The street is copied at full length here, with no
                                        // 60-character cut as in the note's own 0150.
                                        objRegistro_0150.END_ = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Logradouro;
                                        objRegistro_0150.NUM = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Numero;
                                        objRegistro_0150.COMPL = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Complemento;
                                        objRegistro_0150.BAIRRO = objNFRef.Nota_Fiscal_Propria.Destinatario.Cliente.Endereco_Comercial.Bairro;
                                    }
                                    else if (objNFRef.Nota_Fiscal_Propria.Destinatario.Eh_Fornecedor)
                                    {
                                        objRegistro_0150.COD_PART = sCOD_PART;
                                        objRegistro_0150.NOME = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Razao_Social;

                                        if (objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro_0150.COD_PAIS = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro_0150.CNPJ = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.CNPJ;
                                        objRegistro_0150.CPF = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.CPF;
                                        objRegistro_0150.IE = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.IE_RG;

                                        if (objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro_0150.COD_MUN = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_MUN = string.Empty;
                                        }

                                        objRegistro_0150.SUFRAMA = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.SUFRAMA;
                                        objRegistro_0150.END_ = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Logradouro;
                                        objRegistro_0150.NUM = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Numero;
                                        objRegistro_0150.COMPL = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Complemento;
                                        objRegistro_0150.BAIRRO = objNFRef.Nota_Fiscal_Propria.Destinatario.Fornecedor.Endereco_Comercial.Bairro;
                                    }
                                    // The record is added even when neither branch above filled
                                    // it, which gives the empty 0150 described above.
                                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                                }
                            }
                            else if (objNFRef.Nota_Fiscal_Terceiros != null)
                            {
                                // A referenced third-party document is always reported as an entry
                                // issued by third parties.
                                objRegistro_C113.IND_OPER = Util.eIND_OPER.Entrada;
                                // The participant of a third-party document is its issuer, not its
                                // recipient.
                                objRegistro_C113.IND_EMIT = Util.eIND_EMIT.Terceiros;

                                // An issuer that is not a supplier is coded as a client, with the
                                // same prefix or CNPJ/CPF rule.
                                if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                        sCOD_PART = string.Format("F{0}", objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo);
                                    else if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
                                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                                    else
                                        sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF);
                                }
                                else
                                {
                                    if (!bUsar_CNPJ_Cod_Participante)
                                        sCOD_PART = string.Format("C{0}", objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo);
                                    else if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
                                        sCOD_PART = CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                                    else
                                        sCOD_PART = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF);
                                }

                                // This code is also the key for the 0150 check below.
                                objRegistro_C113.COD_PART = sCOD_PART;
                                // The model comes from the third-party document itself, padded to
                                // two characters.
                                objRegistro_C113.COD_MOD = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNFRef.Nota_Fiscal_Terceiros.Modelo.ID, 2);
                                objRegistro_C113.SER = objNFRef.Nota_Fiscal_Terceiros.Serie;
                                objRegistro_C113.SUB = string.Empty;
                                // The same last-9-characters, digits-only rule as for own
                                // references. The same conversion also throws when no digits
                                // remain.
                                objRegistro_C113.NUM_DOC = Convert.ToInt32(CALTARIX.Funcoes.Texto.Pegar_Numeros(CALTARIX.Funcoes.Texto.Pegar_Direita(objNFRef.Nota_Fiscal_Terceiros.Numero, 9)));
                                objRegistro_C113.DT_DOC = objNFRef.Nota_Fiscal_Terceiros.Data_Emissao;
                                // A third-party document without an electronic key gets an empty
                                // key. There is no manual key fallback here, unlike own documents.
                                if (objNFRef.Nota_Fiscal_Terceiros.Chave_Acesso != null
                                    && !string.IsNullOrWhiteSpace(objNFRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso))
                                    objRegistro_C113.CHV_DOCe = objNFRef.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                else
                                    objRegistro_C113.CHV_DOCe = string.Empty;

                                // Caso o participante da nota relacionada ainda não esteja montado, monta
                                if (!(objSped.Registro_0000.Registro_0001.Existe_Registro_0150(sCOD_PART)))
                                {
                                    // This 0150 check is keyed by the issuer's code, so an issuer
                                    // already listed is not added again.
                                    clsSPED_ICMS_IPI.Registro_0150 objRegistro_0150 = new clsSPED_ICMS_IPI.Registro_0150();
                                    // Fields come from the issuer's commercial address, with the
                                    // same null handling for city and country as the own-document
                                    // branch.
                                    if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                    {
                                        objRegistro_0150.COD_PART = sCOD_PART;
                                        objRegistro_0150.NOME = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;

                                        if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro_0150.COD_PAIS = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro_0150.CNPJ = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ;
                                        objRegistro_0150.CPF = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.CPF;
                                        objRegistro_0150.IE = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.IE_RG;

                                        if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro_0150.COD_MUN = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_MUN = string.Empty;
                                        }

                                        objRegistro_0150.SUFRAMA = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.SUFRAMA;
                                        objRegistro_0150.END_ = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Logradouro;
                                        objRegistro_0150.NUM = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Numero;
                                        objRegistro_0150.COMPL = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Complemento;
                                        objRegistro_0150.BAIRRO = objNFRef.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Bairro;
                                    }
                                    else if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                    {
                                        objRegistro_0150.COD_PART = sCOD_PART;
                                        objRegistro_0150.NOME = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;

                                        if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais != null)
                                            {
                                                objRegistro_0150.COD_PAIS = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Pais.Codigo_BACEN;
                                            }
                                            else
                                            {
                                                objRegistro_0150.COD_PAIS = string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_PAIS = string.Empty;
                                        }

                                        objRegistro_0150.CNPJ = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ;
                                        objRegistro_0150.CPF = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CPF;
                                        objRegistro_0150.IE = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.IE_RG;

                                        if (objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade != null)
                                        {
                                            objRegistro_0150.COD_MUN = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.Codigo_IBGE;
                                        }
                                        else
                                        {
                                            objRegistro_0150.COD_MUN = string.Empty;
                                        }

                                        objRegistro_0150.SUFRAMA = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.SUFRAMA;
                                        objRegistro_0150.END_ = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Logradouro;
                                        objRegistro_0150.NUM = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Numero;
                                        objRegistro_0150.COMPL = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Complemento;
                                        objRegistro_0150.BAIRRO = objNFRef.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Bairro;
                                    }
                                    // This is added even when the issuer is neither client nor
                                    // supplier, in which case the record stays empty.
                                    objSped.Registro_0000.Registro_0001.Registros_0150.Add(objRegistro_0150);
                                }
                            }

                            // Adiciona o C113
                            objRegistro_C100.Registros_C113.Add(objRegistro_C113);
                        }
                    }
                }

                // C190
                strBuilder = new StringBuilder();
                // The CST is the origin digit joined with the tax situation. Items are grouped by
                // CST, CFOP and ICMS rate, so each combination gives one C190 for this note.
                strBuilder.Append("SELECT (fiot_prod_trib_situ_a + fiot_prod_trib_situ) AS CST, fiot_clas_fkey, fiot_tax1_rate,");
                // The operation value adds each item's rated freight, expenses and ICMS ST to
                // quantity times unit price, then subtracts its rated discount. For example, 2 ×
                // 50.00 + 10.00 + 5.00 + 8.00 - 3.00 gives 120.00.
                strBuilder.Append("    SUM((fiot_qty * fiot_unit_pric) + fiot_frete_rateado_valor + fiot_desp_acc_rateado_valor + fiot_icms_valor_subst_trib - fiot_desconto_rateado_valor) AS VL_OPR,");
                // Each ICMS sum below adds up the item values within one CST, CFOP and rate group.
                strBuilder.Append("    SUM(fiot_icms_valor_base) AS ICMS_BC,");
                strBuilder.Append("    SUM(fiot_icms_valor) AS ICMS_Valor,");
                strBuilder.Append("    SUM(fiot_icms_valor_subst_trib) AS ICMS_ST_Valor,");
                strBuilder.Append("    SUM(fiot_icms_valor_base_subst_trib) AS ICMS_ST_BC,");
                strBuilder.Append("    0 AS ICMS_Reducao_Valor,");
                // The IPI is summed per group too, so the C190 IPI values of a note add up to its
                // item IPI.
                strBuilder.Append("    SUM(fiot_ipi_valor) AS IPI_Valor ");
                // The item table is filtered by the note's key, so only this C100's items are
                // grouped.
                strBuilder.Append("FROM Fiscal_Document_Out_Item ");
                // The key is escaped the same way as the branch ID because it is put inside a
                // quoted literal.
                strBuilder.AppendFormat("WHERE fiot_fiou_fkey = '{0}' ", Escapar_Valor_Sql(RsItem["fiou_pkey"].ToString()));
                // GROUP BY repeats the CST expression so that it matches the selected CST column.
                strBuilder.Append("GROUP BY (fiot_prod_trib_situ_a + fiot_prod_trib_situ), fiot_clas_fkey, fiot_tax1_rate");
                // A note with no items gives an empty table and a C100 without any C190.
                DataSet RsC190 = objConexao.Carregar_DataSet(strBuilder.ToString());

                // Each grouped row becomes one C190 under this note.
                foreach (DataRow RsItem_C190 in RsC190.Tables[0].Rows)
                {
                    clsSPED_ICMS_IPI.Registro_C190 objRegistro_C190 = new clsSPED_ICMS_IPI.Registro_C190();
                    // With origin "0" and situation "20", CST is "020". The check below reads its
                    // last two characters, "20".
                    objRegistro_C190.CST_ICMS = RsItem_C190["CST"].ToString();
                    // Only the digits of the class key are kept, so a CFOP stored as "5.102" is
                    // written as "5102".
                    objRegistro_C190.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(RsItem_C190["fiot_clas_fkey"].ToString());
                    // Convert.ToDecimal throws on DBNull, so a group whose rate or sum comes back
                    // NULL stops the run.
                    objRegistro_C190.ALIQ_ICMS = Convert.ToDecimal(RsItem_C190["fiot_tax1_rate"]);
                    objRegistro_C190.VL_OPR = Convert.ToDecimal(RsItem_C190["VL_OPR"]);
                    objRegistro_C190.VL_BC_ICMS = Convert.ToDecimal(RsItem_C190["ICMS_BC"]);
                    objRegistro_C190.VL_ICMS = Convert.ToDecimal(RsItem_C190["ICMS_Valor"]);
                    objRegistro_C190.VL_BC_ICMS_ST = Convert.ToDecimal(RsItem_C190["ICMS_ST_BC"]);
                    objRegistro_C190.VL_ICMS_ST = Convert.ToDecimal(RsItem_C190["ICMS_ST_Valor"]);
                    // The base reduction is reported only when the base is below the operation
                    // value and the CST ends in 20 or 70. For example, an operation of 120.00 with
                    // a base of 80.00 gives 40.00. All other groups report zero.
                    if (Convert.ToDecimal(RsItem_C190["ICMS_BC"]) < Convert.ToDecimal(RsItem_C190["VL_OPR"]))
                    {
                        if (CALTARIX.Funcoes.Texto.Pegar_Direita(RsItem_C190["CST"].ToString(), 2) == "20" || CALTARIX.Funcoes.Texto.Pegar_Direita(RsItem_C190["CST"].ToString(), 2) == "70")
                        {
                            objRegistro_C190.VL_RED_BC = Convert.ToDecimal(RsItem_C190["VL_OPR"]) - Convert.ToDecimal(RsItem_C190["ICMS_BC"]);
                        }
                        else
                            objRegistro_C190.VL_RED_BC = 0;
                    }
                    else
                    {
                        objRegistro_C190.VL_RED_BC = 0;
                    }
                    // The group's IPI is summed from the items.
                    objRegistro_C190.VL_IPI = Convert.ToDecimal(RsItem_C190["IPI_Valor"]);
                    // No observation code is linked to the summary.
                    objRegistro_C190.COD_OBS = string.Empty;
                    // The C190 is attached before the C100 itself is added below.
                    objRegistro_C100.Registros_C190.Add(objRegistro_C190);
                }

                // The C100 is added to block C only after all of its child records are filled.
                objSped.Registro_0000.Registro_C001.Registros_C100.Add(objRegistro_C100);
            }

            // Bloco C - CF-e SAT (código 59)

            strBuilder = new StringBuilder();
            // SAT receipts use their own query. It ignores bApenasVendas, bGerarEntradas and
            // bGerarSaidas, and always keeps sale exits only.
            strBuilder.Append("SELECT fiou_pkey ");
            strBuilder.Append("FROM Fiscal_Document_Out ");
            strBuilder.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            strBuilder.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
            // The same whole-day window as the first query.
            strBuilder.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
            // Only movement types flagged as a sale are kept. Returns are not included here.
            strBuilder.Append("    AND moty_venda = 1 ");
            // Model 59 only, so no document is read by both queries.
            strBuilder.Append("    AND seri_modelo IN ('59')");
            // The branch ID is escaped as in the first query.
            strBuilder.AppendFormat("    AND fiou_site = '{0}'", Escapar_Valor_Sql(objFilialEspecifica.ID));
            // Only exits are kept, whatever the entry and exit flags say.
            strBuilder.Append("    AND moty_tipo = 'S'");
            // The same status and document-number filters as for models 55 and 65.
            strBuilder.Append("    AND fiou_stat = '4' ");
            strBuilder.Append("    AND NOT fiou_docu_numb IS NULL");
            // This overwrites the first key list, which is no longer needed.
            RsDados = objConexao.Carregar_DataSet(strBuilder.ToString());

            // Reset so the C800 progress starts again at 1.
            iContador = 0;
            foreach (DataRow RsItem in RsDados.Tables[0].Rows)
            {
                // Progress is reported as position and total for the SAT rows.
                OnMudanca_StatusEvent("Gerando Bloco C800 e Derivados - CF-e SAT", ++iContador, RsDados.Tables[0].Rows.Count);
                clsNota_Fiscal_Propria objNota_Propria = new clsNota_Fiscal_Propria(null, objConexao);
                objNota_Propria.Pkey = RsItem["fiou_pkey"].ToString();
                // Carregar fills the note from the key set just above, as in the first loop.
                objNota_Propria.Carregar();

                clsSPED_ICMS_IPI.Registro_C800 objRegistro_C800 = new clsSPED_ICMS_IPI.Registro_C800();
                // The model is fixed, because the query selects only model 59.
                objRegistro_C800.COD_MOD = "59";
                // Every C800 is written as normal. Unlike the C100 there is no cancelled case,
                // because the query keeps only status '4'.
                objRegistro_C800.COD_SIT = Util.eCOD_SIT.Normal___Escriturada;

                // Only the digits of the number are kept, as Int64. If no digits are left,
                // Convert.ToInt64 throws.
                objRegistro_C800.NUM_CFE = Convert.ToInt64(CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Propria.Numero));
                // The receipt is dated by its emission date only. The C800 has no separate exit
                // date.
                objRegistro_C800.DT_DOC = objNota_Propria.Data_Emissao;
                // The receipt, PIS and COFINS totals are copied from the note header.
                objRegistro_C800.VL_CFE = objNota_Propria.Total_Nota;
                objRegistro_C800.VL_PIS = objNota_Propria.PIS_Valor;
                objRegistro_C800.VL_COFINS = objNota_Propria.COFINS_Valor;

                // Se for consumidor final avulso (art. 4º, XI do Convênio ICMS 57/95), utilizar CALTARIX.Funcoes.Documentos.Eh_CPF_Valido para verificar se o campo de CPF vindo do SAT é válido
                // Caso contrário, é CNPJ
                if (!String.IsNullOrWhiteSpace(objNota_Propria.Destinatario.CPF))
                    if (CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(objNota_Propria.Destinatario.CPF))
                        objRegistro_C800.CNPJ_CPF = objNota_Propria.Destinatario.CPF;
                    else
                        objRegistro_C800.CNPJ_CPF = string.Empty;
                else if (!String.IsNullOrWhiteSpace(objNota_Propria.Destinatario.CNPJ))
                    objRegistro_C800.CNPJ_CPF = objNota_Propria.Destinatario.CNPJ;
                else
                    objRegistro_C800.CNPJ_CPF = string.Empty;

                // The SAT equipment serial number is taken from the note's electronic data.
                objRegistro_C800.NR_SAT = objNota_Propria.Nota_Fiscal_Eletronica.Numero_Serie_Equipamento_SAT;
                // The receipt key is read with no null check, as in the C100.
                objRegistro_C800.CHV_CFE = objNota_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                // The discount, goods and other-expense totals are the note's own values.
                objRegistro_C800.VL_DESC = objNota_Propria.Total_Desconto;
                objRegistro_C800.VL_MERC = objNota_Propria.Total_Produtos;
                objRegistro_C800.VL_OUT_DA = objNota_Propria.Total_Despesas_Acessorias;
                // The ICMS of SAT receipts is written to the C800 and added to the debit
                // totals.
                objRegistro_C800.VL_ICMS = objNota_Propria.ICMS_Valor;
                // SAT receipts add only to the ICMS debits. They never touch the IPI totals or any
                // credit total, because the query keeps exits only.
                dDebitos_ICMS += objNota_Propria.ICMS_Valor;
                // PIS and COFINS by substitution are always zero, as for the C100.
                objRegistro_C800.VL_PIS_ST = 0;
                objRegistro_C800.VL_COFINS_ST = 0;

                // C850
                strBuilder = new StringBuilder();
                // This is the same grouping as the C190, by CST, CFOP and rate. It selects no ST
                // or IPI sums, because the C850 does not carry them.
                strBuilder.Append("SELECT (fiot_prod_trib_situ_a + fiot_prod_trib_situ) AS CST, fiot_clas_fkey, fiot_tax1_rate,");
                strBuilder.Append("    SUM((fiot_qty * fiot_unit_pric) + fiot_frete_rateado_valor + fiot_desp_acc_rateado_valor + fiot_icms_valor_subst_trib - fiot_desconto_rateado_valor) AS VL_OPR,");
                strBuilder.Append("    SUM(fiot_icms_valor_base) AS ICMS_BC,");
                strBuilder.Append("    SUM(fiot_icms_valor) AS ICMS_Valor,");
                strBuilder.Append("    0 AS ICMS_Reducao_Valor ");
                strBuilder.Append("FROM Fiscal_Document_Out_Item ");
                // The receipt key is escaped before it goes into the quoted literal.
                strBuilder.AppendFormat("WHERE fiot_fiou_fkey = '{0}' ", Escapar_Valor_Sql(RsItem["fiou_pkey"].ToString()));
                // GROUP BY repeats the CST expression, as in the C190 query.
                strBuilder.Append("GROUP BY (fiot_prod_trib_situ_a + fiot_prod_trib_situ), fiot_clas_fkey, fiot_tax1_rate");
                // A receipt with no items leaves its C800 without any C850.
                DataSet RsC850 = objConexao.Carregar_DataSet(strBuilder.ToString());

                // Each grouped row becomes one C850 under the receipt.
                foreach (DataRow RsItem_C850 in RsC850.Tables[0].Rows)
                {
                    clsSPED_ICMS_IPI.Registro_C850 objRegistro_C850 = new clsSPED_ICMS_IPI.Registro_C850();
                    // The CST is the origin digit joined with the situation, read as text.
                    objRegistro_C850.CST_ICMS = RsItem_C850["CST"].ToString();
                    // The CFOP is the digits of the class key, as in the C190.
                    objRegistro_C850.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(RsItem_C850["fiot_clas_fkey"].ToString());
                    // Convert.ToDecimal throws on DBNull, so a NULL rate or sum stops the run.
                    objRegistro_C850.ALIQ_ICMS = Convert.ToDecimal(RsItem_C850["fiot_tax1_rate"]);
                    objRegistro_C850.VL_OPR = Convert.ToDecimal(RsItem_C850["VL_OPR"]);
                    objRegistro_C850.VL_BC_ICMS = Convert.ToDecimal(RsItem_C850["ICMS_BC"]);
                    objRegistro_C850.VL_ICMS = Convert.ToDecimal(RsItem_C850["ICMS_Valor"]);
                    // No observation code is linked to the C850.
                    objRegistro_C850.COD_OBS = string.Empty;
                    // The C850 is attached before the C800 is added to block C.
                    objRegistro_C800.Registros_C850.Add(objRegistro_C850);
                }

                // Each C800 is added only after its C850 records are filled.
                objSped.Registro_0000.Registro_C001.Registros_C800.Add(objRegistro_C800);
            }
        }

    }
}
