/*
 * Fills a typed dataset shaped like the layout 4.00 NF-e schema for one own invoice of model 55 or
 * 65. It returns false with null outputs when the stored procedure finds no row. The access key is
 * built first, because infNFe.Id, cNF and cDV are all read from it. Groups follow schema order,
 * from identification and issuer through items, totals, transport, payment and extra data, and
 * each row is joined to a parent already in its table through its relation property. Running sums
 * kept across the item loop split freight, insurance, discount and other expenses over the items,
 * and they also feed the import tax and returned IPI totals.
 */
using System;
using System.Data;
using Chilkat;
using System.Security.Cryptography.X509Certificates;
using CALTARIX.FCI;
using CALTARIX.Funcoes;
using CALTARIX.Funcoes.Sistemas;
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using System.Xml.Serialization;
using CALTARIX.NFSe.Schemas.Atende.PL_006;
using CALTARIX.NFSe.Schemas.Campinas.PL_003;
using CALTARIX.NFSe.Schemas.Ipatinga.PL_001;
using CALTARIX.Bancario.CNAB;
using CALTARIX.Bancario.CNAB.Retorno.Enumeradores;
using CALTARIX.Bancario.CNAB.Retorno.Enumeradores.Item_J;
using CALTARIX.Bancario.CNAB.Enumeradores.CNAB400.Remessa.Contrato_818_0000423635;
using CALTARIX.Bancario.CNAB.Enumeradores.CNAB400.Remessa.Contrato_226_30897_031_1;
using System.Net.Security;
using CALTARIX.Dominio;
using Funcoes = CALTARIX.Funcoes;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {

        /// <summary>
        /// Esquema versao 4.00 XSD: pl_009_V4_NT_2018_005_v1.20
        /// 
        /// Gera um dataset tipado baseado nos dados de uma NFe
        /// </summary>
        /// <param name="objNota_Fiscal">Dados da nota fiscal</param>
        /// <param name="dsNFe_400_pl_009_V4_NT_2018_005_v1_20">Dataset retornado</param>
        /// <param name="objChave_Acesso">Chave de acesso</param>
        /// <returns>Resultado true/false</returns>
        public bool Gerar_Dataset_NFe_v400_pl_009_V4_NT_2018_005_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out pl_009_V4_NT_2018_005_v1_20.NewDataSet dsNFe_400_pl_009_V4_NT_2018_005_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // dblvFretenovo holds one item's share. Freight, insurance and accessory expenses all
            // write into it in turn, so its value only matters right after it is set.
            decimal dblvFretenovo = 0;
            // dblSomaFrete adds up the rounded freight shares of every item except the last. The
            // last item then receives Total_Frete minus this sum.
            decimal dblSomaFrete = 0;
            // dblSomaSeguro does the same for insurance. It holds the sum of the shares handed out
            // before the last item.
            decimal dblSomaSeguro = 0;
            // dblvDescNovo holds the current item's discount share. It is set back to zero at the
            // start of each item's discount step.
            decimal dblvDescNovo = 0;
            decimal dblSomaDespAcess = 0;
            decimal dblSomaReducaoICMSDeson = 0;
            decimal dblSomaReducaoPISDeson = 0;
            decimal dblSomaReducaoCOFINSDeson = 0;

            // The procedure is keyed by the invoice Pkey. It supplies the single row read below,
            // which holds the operation description and the withheld-tax columns used for retTrib.
            CALTARIX.Stored_Procedure mySP = new CALTARIX.Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009_V4_NT_2018_005_v1_20");
            mySP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey, false);
            // Loading with the Dados return type fills Retorno_DataSet, which the row-count check
            // reads. That check comes after the time zone step, so the parameter is read even when
            // no row comes back.
            myConexao.Carregar_Stored_Procedure(mySP, (CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Dados));

            // NFE_TIME_ZONE is read as a whole number of hours. For example, a stored "-3" becomes
            // "-03:00". Text that does not parse falls back to empty, so the date fields then use
            // the machine offset through "zzz".
            string gsNFE_TIME_ZONE = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();

            // A blank parameter skips the conversion and stays empty. That selects the zzz format
            // in every date field below.
            if (!string.IsNullOrWhiteSpace(gsNFE_TIME_ZONE))
            {
                try
                {
                    // Math.Abs drops the sign, so both "3" and "-3" give "-03:00". A value that
                    // parses is therefore always written as a negative offset.
                    gsNFE_TIME_ZONE = string.Format("-0{0}:00", Math.Abs(System.Convert.ToInt32(gsNFE_TIME_ZONE)));
                }
                catch
                {
                    // Any conversion error, such as text with letters or a fraction, clears the
                    // value instead of stopping the method.
                    gsNFE_TIME_ZONE = string.Empty;
                }
            }

            // An invoice the procedure does not return gives false, with both out values null.
            // Callers must check the result before using them.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009_V4_NT_2018_005_v1_20 = null;
                objChave_Acesso = null;
                return false;
            }

            // Only the first row is used. Later it supplies the operation description and the
            // withheld tax values.
            DataRow myRow = mySP.Retorno_DataSet.Tables[0].Rows[0];

            // Only the local reference is cleared. myRow still points at its row in the returned
            // table and stays readable until the withheld-tax step near the end.
            mySP = null;

            // The access key is created before any row, since infNFe.Id, cNF and cDV all come from
            // it.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();
            // Every row built from here on belongs to this dataset. The caller receives it only on
            // the success path at the end.
            pl_009_V4_NT_2018_005_v1_20.NewDataSet dsnfeproc = new pl_009_V4_NT_2018_005_v1_20.NewDataSet();
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFeRow nfe = dsnfeproc.NFe.NewNFeRow();

            // The NFe row is added before infNFe, because infNFe links to it through NFeRow.
            dsnfeproc.NFe.AddNFeRow(nfe);
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.infNFeRow infnfe = dsnfeproc.infNFe.NewinfNFeRow();
            // The version text is fixed at 4.00, the layout named in the method's summary.
            infnfe.versao = "4.00";
            // Id is the key with the "NFe" prefix in front.
            infnfe.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            // infNFe is the parent of ide, emit, dest, entrega, autXML, det, total, transp, cobr,
            // pag, infAdic, exporta, compra and infRespTec. Each of them sets infNFeRow to this
            // row.
            infnfe.NFeRow = nfe;
            dsnfeproc.infNFe.AddinfNFeRow(infnfe);

            //
            // ide
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ideRow ide = dsnfeproc.ide.NewideRow();
            // cUF is the IBGE code of the branch's state, which is the issuer's state and not the
            // recipient's.
            ide.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            //Preenche o Código Numernico com o Código Aleatório automaticamente
            ide.cNF = objChave_Acesso.Codigo_Numerico;
            // natOp comes from the fiou_clas_desc column of the procedure row. The text goes
            // through Pegar_Texto_Acertado first, is then cut to 60 characters, and is then
            // trimmed, so a cut that ends in spaces still leaves no trailing blanks.
            ide.natOp = CALTARIX.Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(myRow["fiou_clas_desc"].ToString()), 60).Trim();
            // The model ID set here is the same value that the many checks against "55" and "65"
            // below compare with.
            ide.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // The series is sent without leading zeros by going through Int16. A series that is
            // not numeric or is above 32767 throws here.
            ide.serie = System.Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // The number goes through Int64, which drops leading zeros. A number that is not
            // numeric throws here.
            ide.nNF = System.Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            if (string.IsNullOrWhiteSpace(gsNFE_TIME_ZONE))
            {
                // With no configured offset, zzz writes the offset of the machine running this
                // code. On a machine set to UTC-3 the result ends in "T14:20:00-03:00".
                ide.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // The configured offset is placed right after the seconds. A stored "-3" gives a
                // value ending in "T14:20:00-03:00", whatever the machine's own zone is.
                ide.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), gsNFE_TIME_ZONE);
            }

            //Caso for NFe
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // The exit date is sent only when it is set. DateTime.MinValue stands for "no exit
                // date".
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    //Url critica 388 - Preenchimento da Data e Hora de Saida da NFe
                    //Quando preenchimento do campo <dhSaiEnt> os caracteres de separação entre a data e hora devem ser 
                    //maiúsculos. Ex.:dhSaiEnt = 2008-05-17T14:20:00-02:00
                    //: (utf-8, tamanho: 19-25), Formato: AAAA-MM-DDTHH:MM:SSTMZ (UTC), Informar a data e hora de
                    //saída da mercadoria no formato UTC: AAAA-MM-DDTHH:MM:SSTZD (onde TZD pode ser -02:00 (horário de verão) ou -03:00).
                    if (string.IsNullOrWhiteSpace(gsNFE_TIME_ZONE))
                    {
                        // This uses the same rule as dhEmi: the machine offset through zzz when no
                        // parameter is set.
                        ide.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        // This is the same as dhEmi with a configured offset: the local date and
                        // time plus the fixed suffix.
                        ide.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), gsNFE_TIME_ZONE);
                    }
                }
            }
            else //caso contrário, em caso de NFC-e ou outros documentos
            {
                // Models other than 55 always send an empty exit date.
                ide.dhSaiEnt = string.Empty;
            }

            // Only the Saida movement type is sent as outgoing (1). Every other movement type is
            // sent as incoming (0).
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida) { ide.tpNF = "1"; }
            else { ide.tpNF = "0"; }

            // A recipient in state "EX" is foreign (3). The same state as the branch is internal
            // (1), and any other state is interstate (2).
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX") ide.idDest = "3";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla) ide.idDest = "1";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla) ide.idDest = "2";
            else ide.idDest = string.Empty;

            // cMunFG is the IBGE code of the branch's city, not the recipient's.
            ide.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            // Model 55 and any unknown model both use the number of the series' DANFE print
            // format. Only model 65 forces 4.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") { ide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString(); }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65") ide.tpImp = "4";
            else { ide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString(); }

            // Series 900 forces emission type 3, and it also sets the contingency fields further
            // down.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900") ide.tpEmis = "3";
            else { ide.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString(); }

            // An emission type of zero or empty falls back to 1 (normal).
            if (ide.tpEmis == "" || ide.tpEmis == "0") ide.tpEmis = "1";

            // cDV, cNF and Id all come from the same access key object. They agree with each other
            // because the key is generated only once, above.
            ide.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // The environment enum is sent as its number. The next check then limits it to 1 or 2.
            ide.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // Any environment code other than 1 or 2 is sent as 1.
            if (ide.tpAmb != "1" && ide.tpAmb != "2") ide.tpAmb = "1";

            // An unknown purpose is sent as 1 (normal).
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido) ide.finNFe = "1";
            else { ide.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString(); }

            // indFinal and indPres are the numeric values of their enums, sent with no range check
            // or fallback.
            ide.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            ide.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi is always "0". verProc is a fixed text that names the issuing program and
            // its version.
            ide.procEmi = "0";
            ide.verProc = "VALNOTRA 6.0 ATMOS";

            // Any emission type other than normal fills the contingency time from the server
            // clock, using the same offset rule as dhEmi, plus a fixed reason text.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao != clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                // The contingency time is read from the database server clock through myConexao,
                // not from the local machine.
                DateTime agora = myConexao.Pegar_Data_Servidor();
                //Atualiza bug no timezone
                if (string.IsNullOrWhiteSpace(gsNFE_TIME_ZONE))
                {
                    // With no configured offset, the server time is followed by the machine offset
                    // through zzz.
                    ide.dhCont = agora.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    ide.dhCont = string.Format("{0}{1}", agora.ToString("yyyy-MM-ddTHH:mm:ss"), gsNFE_TIME_ZONE);
                }

                //Rejeição 466: Justificativa de entrada em contingência não cabível para o tipo de emissão da NF-e
                //Para o campo dhCont apenas quando a  NF-e for emitida em contingência com SCAN (tpEmis=5);
                ide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }
            else
            {
                //Url critica 252: Program error. ns:http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2!processaNFe" = O campo <dhCont> 
                //só deve ser informado quando NF-e emitida em contingência (<tpEmis> igual a 2, 5, 6 ou 7).
                ide.dhCont = string.Empty;
                // Both contingency fields are cleared for normal emission, so no earlier value
                // reaches the row.
                ide.xJust = string.Empty;
            }

            //Rejeição 299: Emissão de NFC-e até 08/11/15 somente em contingência off-line 
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // Series 900 always overwrites the values chosen just above, whatever the emission
                // type is, and reads the server clock a second time.
                DateTime agora = myConexao.Pegar_Data_Servidor();
                // The conditional applies the same two offset rules used for dhEmi.
                ide.dhCont = string.IsNullOrWhiteSpace(gsNFE_TIME_ZONE) ? agora.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", agora.ToString("yyyy-MM-ddTHH:mm:ss"), gsNFE_TIME_ZONE);
                ide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // ide must be added before any NFref row, because each reference points back to it
            // through ideRow.
            ide.infNFeRow = infnfe;
            dsnfeproc.ide.AddideRow(ide);

            //
            // NFref
            //
            foreach (clsNota_Fiscal_Referenciada nota_fiscal_referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                //Documentos fiscais próprios
                if (nota_fiscal_referenciada.Nota_Fiscal_Propria != null)
                {
                    //Quando possui chave de acesso NF-e
                    if (nota_fiscal_referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // A reference to an own NF-e that has a key sends that key in refNFe and
                        // leaves refCTe empty.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow nfref = dsnfeproc.NFref.NewNFrefRow();

                        nfref.refNFe = nota_fiscal_referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        nfref.refCTe = string.Empty;
                        nfref.ideRow = ide;
                        dsnfeproc.NFref.AddNFrefRow(nfref);
                    }
                    else if (nota_fiscal_referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && nota_fiscal_referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        //É um cupom fiscal
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow refecf = dsnfeproc.NFref.NewNFrefRow();

                        // For a fiscal coupon, the NFref row carries no key. It only serves as the
                        // parent of the refECF row added right after it.
                        refecf.refNFe = string.Empty;
                        refecf.refCTe = string.Empty;
                        refecf.ideRow = ide;
                        dsnfeproc.NFref.AddNFrefRow(refecf);

                        // refECF is created only after its NFref parent is in the table, since the
                        // row links to it through NFrefRow.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.refECFRow dsrefecf = dsnfeproc.refECF.NewrefECFRow();

                        // The coupon's model comes from the referenced invoice's own series, not
                        // from this invoice.
                        dsrefecf.mod = nota_fiscal_referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        // nCOO takes the COO and nECF takes the CCF.
                        dsrefecf.nCOO = nota_fiscal_referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        dsrefecf.nECF = nota_fiscal_referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        dsrefecf.NFrefRow = refecf;
                        dsnfeproc.refECF.AddrefECFRow(dsrefecf);
                    }
                }
                //Documentos fiscais de terceiros
                else if (nota_fiscal_referenciada.Nota_Fiscal_Terceiros != null)
                {
                    // A third-party document with an empty key adds nothing, even when its model
                    // would use refNF.
                    if (nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // One NFref row is created here and used by whichever model branch runs
                        // below.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow nfref = dsnfeproc.NFref.NewNFrefRow();

                        // Model 57 goes to refCTe. Model 1 goes to refNF with its own layout. Any
                        // other model is sent as an NF-e key.
                        if (nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57") //CT-e
                        {
                            nfref.refNFe = string.Empty;
                            // A CT-e key goes to refCTe, and refNFe stays empty.
                            nfref.refCTe = nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            nfref.ideRow = ide;
                            dsnfeproc.NFref.AddNFrefRow(nfref);
                        }
                        else if (nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1") //NOTA AVULSA
                        {
                            // For a model 1 document, the NFref row holds no key and acts as the
                            // parent of the refNF row. That row describes the paper invoice by
                            // state, issuer CNPJ, month, series and number.
                            nfref.refNFe = string.Empty;
                            nfref.refCTe = string.Empty;
                            nfref.ideRow = ide;
                            dsnfeproc.NFref.AddNFrefRow(nfref);

                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFRow dsrefnf = dsnfeproc.refNF.NewrefNFRow();

                            // Supplier data wins when the issuer is both a supplier and a client.
                            // When it is neither, cUF and CNPJ stay unset.
                            if (nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                dsrefnf.cUF = nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                // The CNPJ keeps only its digits, so punctuation in the stored
                                // value is dropped.
                                dsrefnf.CNPJ = Funcoes.Texto.Pegar_Numeros(nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                dsrefnf.cUF = nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                dsrefnf.CNPJ = Funcoes.Texto.Pegar_Numeros(nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }

                            // AAMM is the two-digit year and month of issue. For example, March
                            // 2019 gives "1903".
                            dsrefnf.AAMM = nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            // The model text is fixed at "01", whatever the stored model ID is.
                            dsrefnf.mod = "01";
                            // Only the leading zeros are removed. For example, a series of
                            // "010" becomes "10" and a number of "01020" becomes "1020".
                            dsrefnf.serie = Funcoes.Texto.Pegar_Numeros(nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            // A value made only of zeros becomes empty, since TrimStart removes
                            // every character. For example, "000" gives "".
                            dsrefnf.nNF = Funcoes.Texto.Pegar_Numeros(nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            dsrefnf.NFrefRow = nfref;
                            dsnfeproc.refNF.AddrefNFRow(dsrefnf);
                        }
                        else
                        {
                            // Any other model that has a key, such as another NF-e, sends it in
                            // refNFe.
                            nfref.refNFe = nota_fiscal_referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            nfref.refCTe = string.Empty;
                            nfref.ideRow = ide;
                            dsnfeproc.NFref.AddNFrefRow(nfref);
                        }
                    }
                }
                //Documentos fiscais fora do sistema, onde colocaram manualmente a chave de acesso
                else if (!string.IsNullOrWhiteSpace(nota_fiscal_referenciada.Chave_Acesso_Manual))
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow nfref = dsnfeproc.NFref.NewNFrefRow();

                    // The manual key is copied as typed, with no digit filtering.
                    nfref.refNFe = nota_fiscal_referenciada.Chave_Acesso_Manual;
                    nfref.refCTe = string.Empty;
                    nfref.ideRow = ide;
                    dsnfeproc.NFref.AddNFrefRow(nfref);
                }
            }

            //
            // Emitente
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.emitRow emit = dsnfeproc.emit.NewemitRow();
            // The CNPJ is padded with zeros on the left to 14 digits.
            emit.CNPJ = Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            // The name and trade name are copied as stored. The address fields below go through
            // Pegar_Texto_Acertado instead.
            emit.xNome = objNota_Fiscal.Filial.Razao_Social;
            emit.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is set only when the invoice has an ST registration.
            if(!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                // Without an ST registration, IEST is left unassigned rather than set to empty.
                emit.IEST = objNota_Fiscal.IE_ST;
            }

            // The issuer is always identified by CNPJ, so CPF is always empty.
            emit.CPF = string.Empty;

            // The CNAE is sent only together with a municipal registration. Without an IM, both
            // are empty.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                // IM and CNAE travel together. A branch with an IM sends whatever its CNAE holds,
                // even if that is blank.
                emit.IM = objNota_Fiscal.Filial.IM;
                emit.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                emit.IM = string.Empty;
                emit.CNAE = string.Empty;
            }

            // IE is sent as stored. CRT is the number of the branch's tax regime enum.
            emit.IE = objNota_Fiscal.Filial.IE;
            emit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            emit.infNFeRow = infnfe;
            // emit is added before enderEmit, which points to it through emitRow.
            dsnfeproc.emit.AddemitRow(emit);
            //
            // Emit Endereco
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.enderEmitRow enderEmit = dsnfeproc.enderEmit.NewenderEmitRow();
            // Street, number, district and city name each go through Pegar_Texto_Acertado. The
            // city code, state and CEP are copied as stored.
            enderEmit.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            enderEmit.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            // A blank complement is written as an empty string rather than as spaces.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                enderEmit.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            else
                enderEmit.xCpl = string.Empty;

            enderEmit.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            enderEmit.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            enderEmit.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            enderEmit.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            enderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;

            // The issuer is always in Brazil, so the country is fixed.
            enderEmit.cPais = "1058";
            enderEmit.xPais = "BRASIL";

            // The phone goes through Pegar_Texto_Acertado like the text fields and is not cut,
            // while the recipient phone below is cut to 14 characters.
            enderEmit.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            enderEmit.emitRow = emit;
            dsnfeproc.enderEmit.AddenderEmitRow(enderEmit);

            // The && binds tighter than ||. So model 55 always gets a recipient, while model 65
            // gets one only with a valid CPF.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Funcoes.Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF))
            {
                //
                // Dest
                //
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.destRow dest = dsnfeproc.dest.NewdestRow();

                // In the test environment the recipient's identity and name are replaced by fixed
                // values. Foreign recipients put that value in idEstrangeiro instead of CNPJ.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // In the test environment, the recipient's state picks where the fixed
                    // identity goes. "EX" puts it in idEstrangeiro, and any other state puts it in
                    // CNPJ.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        dest.CNPJ = "99999999000191";
                        dest.CPF = string.Empty;
                        dest.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        dest.CNPJ = string.Empty;
                        dest.CPF = string.Empty;
                        dest.idEstrangeiro = "99999999000191";
                    }

                    // The test-environment name is fixed and replaces the real name for both
                    // models.
                    dest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production, CNPJ and CPF are both copied as stored, and the foreign id
                    // keeps only its digits.
                    dest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    dest.CPF = objNota_Fiscal.Destinatario.CPF;
                    dest.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                    // Model 55 sends the company name after Pegar_Texto_Acertado, with no check
                    // for the generic consumer name.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        dest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For NFC-e, the generic name "CONSUMIDOR" is sent as an empty name.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            dest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            dest.xNome = string.Empty;
                    }
                }

                // Foreign recipients and the test environment always get indIEDest 9, with IE,
                // SUFRAMA and IM empty.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && !(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao))
                {
                    //Erro no XML: Teste pra filtrar fornecedores sem definição de cliente
                    //Os fornecedores sem informação de cliente que era preenchido em fornecedorRow.indIEDest = "9";
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // An NFC-e recipient is always sent as a non-taxpayer (9) with no IE.
                        dest.indIEDest = "9";
                        // For model 65, indIEDest 9 is set without looking at the client or
                        // supplier data.
                        dest.IE = string.Empty;
                    }
                    else
                    {
                        // This flag is true when the client or supplier is an individual, and it
                        // picks the branch below.
                        bool eh_pessoa_juridica = false;

                        // A client's person type is checked first. A supplier is checked only when
                        // the recipient is not a client.
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            eh_pessoa_juridica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            eh_pessoa_juridica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }

                        // When the recipient is neither a client nor a supplier, the flag stays
                        // false. The branch below then tests Eh_Cliente and Eh_Fornecedor again,
                        // matches neither, and leaves indIEDest and IE unassigned.
                        if (!eh_pessoa_juridica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A client marked as not an ICMS taxpayer gets indIEDest 9, but
                                // its IE digits are still sent.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    dest.indIEDest = "9";
                                    dest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    // Only the exact text "ISENTO" counts as exempt (2), and the
                                    // IE is then sent empty. Any other value is sent as a taxpayer
                                    // (1), keeping only the digits.
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        dest.indIEDest = "2";
                                        dest.IE = string.Empty;
                                    }
                                    else
                                    {
                                        dest.indIEDest = "1";
                                        dest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // A supplier goes straight to the ISENTO rule. Suppliers have no
                                // non-taxpayer flag to check.
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    dest.indIEDest = "2";
                                    dest.IE = string.Empty;
                                }
                                else
                                {
                                    dest.indIEDest = "1";
                                    dest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // With the flag set, a normal (not final consumer) sale uses the IE,
                            // then the IP. With neither, it uses indIEDest 9.
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // This check uses IsNullOrEmpty, so an IE made only of spaces
                                // counts as present. It is then sent as indIEDest 1 with whatever
                                // digits it has.
                                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    dest.indIEDest = "1";
                                    dest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    // With no IE, a nonblank IP is sent in the IE field as a
                                    // taxpayer, keeping only its digits.
                                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                    {
                                        dest.indIEDest = "1";
                                        dest.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                    }
                                    else
                                    {
                                        dest.indIEDest = "9";
                                        dest.IE = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // Any consumer indicator other than Normal sends 9 with an empty
                                // IE.
                                dest.indIEDest = "9";
                                dest.IE = string.Empty;
                            }
                        }
                    }

                    // SUFRAMA and IM are copied as stored for domestic recipients in production.
                    dest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    dest.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    // Foreign or test recipients send all four registration fields blank, together
                    // with indIEDest 9.
                    dest.indIEDest = "9";
                    dest.IE = string.Empty;
                    dest.ISUF = string.Empty;
                    dest.IM = string.Empty;
                }

                // The email is cut to 60 characters.
                dest.email = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                // dest is added before enderDest, which links to it through destRow.
                dest.infNFeRow = infnfe;
                dsnfeproc.dest.AdddestRow(dest);

                //
                // Dest endereco
                //
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                    objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000")
                {
                    // For model 65, the address is sent only for a client whose Codigo is not
                    // "000000". A supplier recipient never gets an address on an NFC-e.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.enderDestRow enderDest = dsnfeproc.enderDest.NewenderDestRow();
                    // The street is cut to 60 characters.
                    enderDest.xLgr = CALTARIX.Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    // The number goes through Pegar_Texto_Acertado and is not cut, unlike the
                    // street.
                    enderDest.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    // The complement is tested after Pegar_Texto_Acertado, so the same processed
                    // text both decides the branch and is sent.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        enderDest.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        enderDest.xCpl = string.Empty;
                    }

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        // An empty district is sent as "?", so the element always has a value.
                        enderDest.xBairro = "?";
                    }
                    else
                    {
                        enderDest.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        // Foreign addresses use the fixed city code and name for abroad, and an
                        // empty postal code.
                        enderDest.cMun = "9999999";
                        enderDest.xMun = "EXTERIOR";
                    }
                    else
                    {
                        // Domestic addresses use the city's IBGE code and its name after
                        // Pegar_Texto_Acertado.
                        enderDest.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        enderDest.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }
                    // The state is copied as stored, so a foreign address sends "EX".
                    enderDest.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        enderDest.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        enderDest.CEP = string.Empty;
                    }

                    //Url crítica 255 - Rejeição 255 - program error: Trigger criado para corrigir o bacen dependendo do país do estado.
                    enderDest.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    // The country name goes through Pegar_Texto_Acertado. The code and name come
                    // from the city's country for domestic and foreign addresses alike.
                    enderDest.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // A domestic phone is cut to 14 characters as stored, with no digit
                        // filter. A foreign address always sends an empty phone.
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                            enderDest.fone = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        else
                            enderDest.fone = string.Empty;
                    }
                    else
                    {
                        enderDest.fone = string.Empty;
                    }

                    enderDest.destRow = dest;
                    dsnfeproc.enderDest.AddenderDestRow(enderDest);
                }
            }

            // The delivery place is added only when it has a CNPJ or a CPF.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.entregaRow entrega = dsnfeproc.entrega.NewentregaRow();

                // Both CPF and CNPJ are copied, so one of them may be blank. The IBGE code, state
                // and document numbers are copied as stored, and the other fields go through
                // Pegar_Texto_Acertado.
                entrega.CPF = objNota_Fiscal.Entrega.CPF;
                entrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                entrega.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                entrega.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                entrega.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                entrega.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                entrega.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                entrega.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                entrega.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                entrega.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                entrega.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                entrega.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                entrega.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                entrega.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                entrega.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                entrega.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);

                // entrega hangs directly under infNFe.
                entrega.infNFeRow = infnfe;
                dsnfeproc.entrega.AddentregaRow(entrega);
            }

            //
            // AutXML
            //
            foreach (clsNota_Fiscal_Propria_Acesso_XML objNota_Fiscal_Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                // One autXML row is added for each access entry. CNPJ wins when both are set. When
                // both are empty, neither field is assigned, but the row is still added.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.autXMLRow autXML = dsnfeproc.autXML.NewautXMLRow();

                if (objNota_Fiscal_Acesso_XML.CNPJ != string.Empty)
                {
                    autXML.CNPJ = objNota_Fiscal_Acesso_XML.CNPJ;
                    autXML.CPF = string.Empty;
                }
                else if (objNota_Fiscal_Acesso_XML.CPF != string.Empty)
                {
                    autXML.CNPJ = string.Empty;
                    autXML.CPF = objNota_Fiscal_Acesso_XML.CPF;
                }

                autXML.infNFeRow = infnfe;
                dsnfeproc.autXML.AddautXMLRow(autXML);
            }

            //
            // det e prod/Implementa loop dos itens do det
            //

            decimal docvOutro = 0;
            // docvII collects the import tax of the items that get an II group, and it is later
            // sent as ICMSTot.vII.
            decimal docvII = 0;
            // docvIPIDevol collects the returned IPI of the items that get an impostoDevol group,
            // and it is later sent as ICMSTot.vIPIDevol.
            decimal docvIPIDevol = 0;
            int icItem = 1;

            // Each pass builds one det row with its prod, then any DI, export and fuel groups,
            // then the imposto tree, then the extra text. The apportionment follows the order of
            // objNota_Fiscal.Itens, because the item that comes last takes the remainders.
            foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
            {
                // The exemption sums are kept for every item. The totals below use the invoice's
                // own ICMS_Desonerado.
                dblSomaReducaoICMSDeson += item.ICMS_Valor_Desoneracao;
                dblSomaReducaoPISDeson += item.PIS_Valor_Desoneracao;
                dblSomaReducaoCOFINSDeson += item.COFINS_Valor_Desoneracao;

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.detRow det = dsnfeproc.det.NewdetRow();
                // nItem is the running counter, so items are numbered 1, 2, 3 in list order.
                det.nItem = icItem.ToString();
                det.infNFeRow = infnfe;
                // det must be in the table before prod, imposto and impostoDevol point to it.
                dsnfeproc.det.AdddetRow(det);

                //Inclui produto
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.prodRow prodRow = dsnfeproc.prod.NewprodRow();

                // The three texts are reset for every item, so one item's code mask, description
                // or order never carries into the next.
                string gsMascaraDescricaoProduto = string.Empty;
                string gsMascaraCodigoProduto = string.Empty;
                string gsMascaraPedidoCliente = string.Empty;

                // The NFE_CODE_MASK parameter is looked up again for each item. A client mask is
                // tried before a supplier mask.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    // The client mask goes through Pegar_Texto_Acertado. It is printed later as
                    // "SEU COD:" in the item's extra text.
                    gsMascaraCodigoProduto = Pegar_Texto_Acertado(item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    gsMascaraCodigoProduto = Pegar_Texto_Acertado(item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // The customer order number is used only when NFE_PEDIDO_CLIENTE is "1" and the
                // item has one.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (item.Numero_Pedido_Cliente != string.Empty) gsMascaraPedidoCliente = Pegar_Texto_Acertado(item.Numero_Pedido_Cliente);

                // cProd is the item code after Pegar_Texto_Acertado. The customer code mask does
                // not replace it and only goes to infAdProd.
                prodRow.cProd = Pegar_Texto_Acertado(item.Codigo);

                // An item without a GTIN sends "SEM GTIN" for both cEAN and cEANTrib.
                if (item.Produto.Codigo_GTIN != string.Empty) prodRow.cEAN = item.Produto.Codigo_GTIN;
                else prodRow.cEAN = "SEM GTIN";

                // With NFE_DESC_MASK set to "1", the masked description is used when there is one.
                // Otherwise the plain description is used.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (item.Descricao_Mascarada != string.Empty) gsMascaraDescricaoProduto = Pegar_Texto_Acertado(item.Descricao_Mascarada);
                    else gsMascaraDescricaoProduto = Pegar_Texto_Acertado(item.Descricao);
                }
                else
                {
                    gsMascaraDescricaoProduto = Pegar_Texto_Acertado(item.Descricao);
                    // When the description mask is off, the mask stored on the item is cleared.
                    item.Limpar_Mascara();
                }

                prodRow.xProd = gsMascaraDescricaoProduto;

                if (!item.Produto.Eh_Servico)
                {
                    // Goods send the product NCM as stored.
                    prodRow.NCM = item.Produto.NCM;
                }
                else
                {
                    // Services send the fixed NCM "00".
                    prodRow.NCM = "00";
                }

                prodRow.NVE = string.Empty;
                prodRow.EXTIPI = string.Empty;
                // CFOP keeps only the digits of the item's CFOPP ID. The fuel and import-tax
                // checks below use the same digits.
                prodRow.CFOP = Texto.Pegar_Numeros(item.CFOPP.ID);
                prodRow.uCom = Pegar_Texto_Acertado(item.Unidade_Medida.ID);
                // Quantities use 4 decimals and unit prices use 10, both with the same formatting
                // as every other numeric field.
                prodRow.qCom = Numeros.Formatar_Numero_SQL(item.Quantidade, 4);
                // vUnCom is the stored unit price with 10 decimals. It is not recomputed from the
                // item total.
                prodRow.vUnCom = Numeros.Formatar_Numero_SQL(item.Valor_Unitario, 10);
                // vProd is the item's product or service total with 2 decimals. The apportionment
                // shares and the Simples Nacional credit are both based on this value.
                prodRow.vProd = Numeros.Formatar_Numero_SQL(item.Total_Produto_Servico, 2);
                // The CEST, scale indicator, manufacturer CNPJ and benefit code all keep only
                // their digits.
                prodRow.CEST = Funcoes.Texto.Pegar_Numeros(item.CEST);
                prodRow.indEscala = Funcoes.Texto.Pegar_Numeros(item.indEscala);
                prodRow.CNPJFab = Funcoes.Texto.Pegar_Numeros(item.CNPJFab);
                prodRow.cBenef = Funcoes.Texto.Pegar_Numeros(item.cBenef);

                if (item.Produto.Codigo_GTIN != string.Empty)
                {
                    prodRow.cEANTrib = item.Produto.Codigo_GTIN;
                }
                else
                {
                    prodRow.cEANTrib = "SEM GTIN";
                }

                if (item.Mascara_Unidade == null)
                {
                    // Without a unit mask, the taxable unit, quantity and price repeat the
                    // commercial ones.
                    prodRow.uTrib = Pegar_Texto_Acertado(item.Unidade_Medida.ID);
                    prodRow.qTrib = Numeros.Formatar_Numero_SQL(item.Quantidade, 4);
                    prodRow.vUnTrib = Numeros.Formatar_Numero_SQL(item.Valor_Unitario, 10);
                }
                else
                {
                    // A unit mask changes the taxable quantity into the target unit. The taxable
                    // unit price is then the item total divided by that quantity. For example,
                    // 100.00 over 8 gives 12.5. A zero quantity gives a price of 0.
                    decimal dblQuantidade = item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(item.Quantidade);
                    decimal dblValorUnitario = 0;
                    // Rounding keeps 10 decimals, the same precision used to format vUnTrib.
                    if (dblQuantidade > 0) dblValorUnitario = Math.Round((item.Total_Produto_Servico / dblQuantidade), 10);

                    // The taxable unit is the mask's target unit, after Pegar_Texto_Acertado.
                    prodRow.uTrib = Pegar_Texto_Acertado(item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    prodRow.qTrib = Numeros.Formatar_Numero_SQL(dblQuantidade, 4);
                    prodRow.vUnTrib = Numeros.Formatar_Numero_SQL(dblValorUnitario, 10);
                }

                // An item that does not count toward the invoice total is sent with indTot 0.
                if (!item.Item_Entra_Total_Nota)
                {
                    prodRow.indTot = "0";
                }
                else
                {
                    prodRow.indTot = "1";
                }

                //O campo não existia e não preenchia, vamos ativar e preencher agora
                //Correção do número do pedido de compra informado no item da nota fiscal
                if (!string.IsNullOrWhiteSpace(gsMascaraPedidoCliente))
                {
                    // xPed is cut to 15 characters.
                    prodRow.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(gsMascaraPedidoCliente, 15));
                }
                else
                {
                    // xPed is empty when there is no customer order, or when NFE_PEDIDO_CLIENTE is
                    // not "1".
                    prodRow.xPed = string.Empty;
                }

                // nItemPed is filled whenever the item has a customer order position. It does not
                // need the order number itself or the NFE_PEDIDO_CLIENTE parameter.
                if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
                {
                    string gsnItemPed_MASK = string.Empty;

                    // The mask is looked up only for a client recipient. With a supplier or no
                    // client it stays empty, and the raw position is sent.
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // The item-position mask is a per-client parameter whose name ends with
                        // the client ID.
                        gsnItemPed_MASK = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                        // This per-client parameter is read without the branch argument, unlike
                        // the other item parameters.
                        gsnItemPed_MASK = clsParametro.Pegar(myConexao, gsnItemPed_MASK, "").Valor;
                    }

                    if (!string.IsNullOrWhiteSpace(gsnItemPed_MASK))
                    {
                        try
                        {
                            // The mask is a numeric format for Int32. For example, "000" turns
                            // position 5 into "005". If either the position or the mask fails, the
                            // raw position is kept.
                            prodRow.nItemPed = Convert.ToInt32(item.Posicao_Pedido_Compra_Cliente).ToString(gsnItemPed_MASK);
                        }
                        catch
                        {
                            prodRow.nItemPed = item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        // With no mask, the position text is sent as stored.
                        prodRow.nItemPed = item.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    prodRow.nItemPed = string.Empty;
                }

                //Caso a posição do pedido do cliebnte estiver zerada por padrão, não imprime no DANFE
                try
                {
                    // A position that parses to zero is cleared. Parse failures are ignored, which
                    // keeps the value as it is.
                    if (Convert.ToInt32(Texto.Pegar_Numeros(prodRow.nItemPed)) == 0) prodRow.nItemPed = string.Empty;
                }
                catch
                {
                }

                // An empty Guid means there is no FCI.
                if (item.Numero_FCI.ToString() != System.Guid.Empty.ToString())
                {
                    // The FCI number is the Guid text in upper case.
                    prodRow.nFCI = item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    prodRow.nFCI = string.Empty;
                }
                // nRECOPI is always empty. The four shared values start at 0.00, and the
                // apportionment below then overwrites them.
                prodRow.nRECOPI = string.Empty;
                prodRow.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                prodRow.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                prodRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                prodRow.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // A single item takes the whole header freight, so the share formula and its
                    // division are not used.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prodRow.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else
                    {
                        // The share formula divides by Total_Quantidade_x_Unitario, so that total
                        // must be nonzero whenever freight, insurance, discount or other expenses
                        // are spread over more than one item.
                        if (icItem < objNota_Fiscal.Itens.Count)
                        {
                            // The freight is spread over items by each item's share of
                            // Total_Quantidade_x_Unitario and rounded to cents. For example, with
                            // items of 60.00 and 40.00 out of 100.00 and freight of 10.01, the
                            // first item gets 6.01.
                            dblvFretenovo = Math.Round(((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete), 2);
                            // For example, with three items of 50.00, 30.00 and 20.00 out of
                            // 100.00 and a freight of 10.00, the first two get 5.00 and 3.00. The
                            // sum is then 8.00, and the last item gets 2.00.
                            dblSomaFrete = dblSomaFrete + dblvFretenovo;
                            prodRow.vFrete = Numeros.Formatar_Numero_SQL(dblvFretenovo, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && icItem == objNota_Fiscal.Itens.Count)
                        {
                            // The last item takes whatever is left, so the item values always add
                            // up to the header freight. In the example above, the last item gets
                            // 10.01 - 6.01 = 4.00.
                            dblvFretenovo = objNota_Fiscal.Total_Frete - dblSomaFrete;
                            // The remainder is not rounded again. It is the exact difference,
                            // formatted with 2 decimals.
                            prodRow.vFrete = Numeros.Formatar_Numero_SQL(dblvFretenovo, 2);
                        }
                    }
                }
                else
                {
                    // With no header freight, every item stays at 0.00.
                    prodRow.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item carries the whole header insurance.
                        prodRow.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else
                    {
                        if (icItem < objNota_Fiscal.Itens.Count)
                        {
                            // Insurance is spread the same way as freight, reusing dblvFretenovo
                            // as scratch. Only dblSomaSeguro carries the running sum.
                            dblvFretenovo = Math.Round(((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro), 2);
                            dblSomaSeguro = dblSomaSeguro + dblvFretenovo;
                            prodRow.vSeg = Numeros.Formatar_Numero_SQL(dblvFretenovo, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && icItem == objNota_Fiscal.Itens.Count)
                        {
                            // The remainder goes to the last item, so the item insurance values
                            // add up to Total_Seguro.
                            dblvFretenovo = objNota_Fiscal.Total_Seguro - dblSomaSeguro;
                            // For example, insurance of 5.00 over items worth two thirds and one
                            // third of the total gives 3.33 to the first item and 5.00 - 3.33 =
                            // 1.67 to the last.
                            prodRow.vSeg = Numeros.Formatar_Numero_SQL(dblvFretenovo, 2);
                        }
                    }
                }
                else
                {
                    prodRow.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // The discount is reset for every item. Without this reset, an item that falls in
                // no branch would carry the previous item's discount into vDesc.
                dblvDescNovo = 0;
                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // With a single item, the whole header discount goes to it.
                        dblvDescNovo = objNota_Fiscal.Total_Desconto;
                    }
                    else
                    {
                        if (icItem < objNota_Fiscal.Itens.Count)
                        {
                            // The running discount sum is kept in dblSomaDespAcess, so that
                            // variable must not also be used for accessory expenses.
                            dblvDescNovo = Math.Round(((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto), 2);
                            // For example, a discount of 7.00 over items of 60.00 and 40.00 out of
                            // 100.00 gives 4.20 to the first item. The last then gets 7.00 - 4.20
                            // = 2.80.
                            dblSomaDespAcess = dblSomaDespAcess + dblvDescNovo;
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && icItem == objNota_Fiscal.Itens.Count)
                        {
                            // The last item takes the remaining discount so the item discounts add
                            // up to Total_Desconto.
                            dblvDescNovo = objNota_Fiscal.Total_Desconto - dblSomaDespAcess;
                        }
                    }
                }

                // Only a positive share is written. A zero or negative value, such as a remainder
                // below zero, is sent as 0.00.
                if (dblvDescNovo > 0)
                {
                    prodRow.vDesc = Numeros.Formatar_Numero_SQL(dblvDescNovo, 2);
                }
                else
                {
                    prodRow.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item carries all the accessory expenses.
                        prodRow.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else
                    {
                        if (icItem < objNota_Fiscal.Itens.Count)
                        {
                            // Accessory expenses follow the same share and remainder rule, with
                            // docvOutro as the running sum.
                            dblvFretenovo = Math.Round(((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias), 2);
                            docvOutro = docvOutro + dblvFretenovo;
                            prodRow.vOutro = Numeros.Formatar_Numero_SQL(dblvFretenovo, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && icItem == objNota_Fiscal.Itens.Count)
                        {
                            // The last item gets the rest, so the vOutro values add up to
                            // Total_Despesas_Acessorias, which is also sent later as
                            // ICMSTot.vOutro.
                            dblvFretenovo = objNota_Fiscal.Total_Despesas_Acessorias - docvOutro;
                            prodRow.vOutro = Numeros.Formatar_Numero_SQL(dblvFretenovo, 2);
                        }
                    }
                }
                else
                {
                    prodRow.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                }

                prodRow.detRow = det;
                // prod is added before its DI, detExport and comb children, which link to it
                // through prodRow.
                dsnfeproc.prod.AddprodRow(prodRow);

                //DI
                foreach (clsNota_Fiscal_Propria_Item_DI objDI in item.Declaracoes_Importacao)
                {
                    // Each import declaration becomes one DI row under this item's prod.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.DIRow DI = dsnfeproc.DI.NewDIRow();

                    DI.nDI = Pegar_Texto_Acertado(objDI.Numero);
                    // The registration and clearance dates use yyyy-MM-dd, with no time part.
                    DI.dDI = objDI.Data_Registro.ToString("yyyy-MM-dd");
                    DI.xLocDesemb = Pegar_Texto_Acertado(objDI.Local_Desembaraco);
                    DI.UFDesemb = Pegar_Texto_Acertado(objDI.UF_Desembaraco);
                    DI.dDesemb = objDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // The transport route and the intermediation type are sent as their enum
                    // numbers.
                    DI.tpViaTransp = ((int)objDI.Via_Transporte).ToString();
                    DI.vAFRMM = Numeros.Formatar_Numero_SQL(objDI.Valor_AFRMM, 2);
                    DI.tpIntermedio = ((int)objDI.Tipo_Intermediacao).ToString();
                    // The acquirer CNPJ is copied as stored, with no digit filter.
                    DI.CNPJ = objDI.Adquirente_CNPJ;

                    // Without an acquirer state, UFTerceiro is sent empty.
                    if (objDI.Adquirente_UF != null)
                        DI.UFTerceiro = objDI.Adquirente_UF.Sigla;
                    else
                        DI.UFTerceiro = string.Empty;

                    DI.cExportador = Pegar_Texto_Acertado(objDI.Codigo_Exportador);
                    DI.prodRow = prodRow;
                    // The DI row must be added before its additions, which link to it through
                    // DIRow.
                    dsnfeproc.DI.AddDIRow(DI);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objAdicao in objDI.Adicoes)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.adiRow adiRow = dsnfeproc.adi.NewadiRow();

                        // The addition number and sequence are formatted with no decimals.
                        adiRow.nAdicao = Funcoes.Numeros.Formatar_Numero_SQL(objAdicao.Numero, 0);
                        adiRow.nSeqAdic = Funcoes.Numeros.Formatar_Numero_SQL(objAdicao.Sequencial, 0);
                        adiRow.cFabricante = Pegar_Texto_Acertado(objAdicao.Codigo_Fabricante);
                        adiRow.vDescDI = Funcoes.Numeros.Formatar_Numero_SQL(objAdicao.Valor_Desconto, 2);
                        adiRow.nDraw = Pegar_Texto_Acertado(objAdicao.Numero_Drawback);
                        adiRow.DIRow = DI;
                        dsnfeproc.adi.AddadiRow(adiRow);
                    }
                }

                //Informações de exportação
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objExportação in item.Informacoes_Exportacao)
                {
                    // Every export entry gets a detExport row with its drawback number, even when
                    // nothing else is filled.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.detExportRow detExport = dsnfeproc.detExport.NewdetExportRow();
                    detExport.nDraw = Pegar_Texto_Acertado(objExportação.Numero_Drawback);
                    detExport.prodRow = prodRow;
                    dsnfeproc.detExport.AdddetExportRow(detExport);

                    // The indirect-export child is added only when there is a registration number.
                    if (!string.IsNullOrWhiteSpace(objExportação.Numero_Registro_Exportacao))
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportIndRow exportInd = dsnfeproc.exportInd.NewexportIndRow();

                        exportInd.nRE = objExportação.Numero_Registro_Exportacao;

                        // chNFe is the key of the referenced invoice. An entry with an nRE must
                        // therefore have Chave_Acesso_Referenciada set, because it is read here.
                        exportInd.chNFe = objExportação.Chave_Acesso_Referenciada.Chave_Acesso;
                        // The exported quantity uses 2 decimals, not the 4 used for item
                        // quantities.
                        exportInd.qExport = Funcoes.Numeros.Formatar_Numero_SQL(objExportação.Quantidade_Exportado, 2);
                        exportInd.detExportRow = detExport;
                        dsnfeproc.exportInd.AddexportIndRow(exportInd);
                    }
                }

                // Only the fuel CFOPs listed below get a fuel group. Its ANP data comes from the
                // product, and all the percentages are zero.
                string xfCFOP = Texto.Pegar_Numeros(item.CFOPP.ID);

                // Only the exact codes listed match. For example, 1654 to 1657 are absent, so
                // those CFOPs get no fuel group.
                if (xfCFOP == "1651" || xfCFOP == "1652" || xfCFOP == "1653" || xfCFOP == "1658" || xfCFOP == "1659"
                    || xfCFOP == "1660" || xfCFOP == "1661" || xfCFOP == "1662" || xfCFOP == "1663" || xfCFOP == "1664"
                    || xfCFOP == "2651" || xfCFOP == "2652" || xfCFOP == "2653" || xfCFOP == "2658" || xfCFOP == "2659"
                    || xfCFOP == "2660" || xfCFOP == "2661" || xfCFOP == "2662" || xfCFOP == "2663" || xfCFOP == "2664"
                    || xfCFOP == "3651" || xfCFOP == "3652" || xfCFOP == "3653"
                    || xfCFOP == "5651" || xfCFOP == "5652" || xfCFOP == "5653" || xfCFOP == "5654" || xfCFOP == "5655" || xfCFOP == "5656"
                    || xfCFOP == "5657" || xfCFOP == "5658" || xfCFOP == "5659" || xfCFOP == "5660" || xfCFOP == "5661" || xfCFOP == "5662"
                    || xfCFOP == "5663" || xfCFOP == "5664" || xfCFOP == "5665" || xfCFOP == "5666" || xfCFOP == "5667"
                    || xfCFOP == "6651" || xfCFOP == "6652" || xfCFOP == "6653" || xfCFOP == "6654" || xfCFOP == "6655" || xfCFOP == "6656"
                    || xfCFOP == "6657" || xfCFOP == "6658" || xfCFOP == "6659" || xfCFOP == "6660" || xfCFOP == "6661" || xfCFOP == "6662"
                    || xfCFOP == "6663" || xfCFOP == "6664" || xfCFOP == "6665" || xfCFOP == "6666" || xfCFOP == "6667"
                    || xfCFOP == "7651" || xfCFOP == "7654" || xfCFOP == "7667")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.combRow combRow = dsnfeproc.comb.NewcombRow();

                    if (item.Produto.Codigo_ANP != null)
                    {
                        // With an ANP code, the ID and description come from the product's ANP
                        // record.
                        combRow.cProdANP = item.Produto.Codigo_ANP.ID;
                        combRow.descANP = item.Produto.Codigo_ANP.Descricao;

                        if (item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            combRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        else
                        {
                            combRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            combRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        // With no ANP code, the code and description are empty, and the same zero
                        // values are sent.
                        combRow.cProdANP = string.Empty;
                        combRow.descANP = string.Empty;
                        combRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        combRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        combRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        combRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // CODIF and qTemp are always zero.
                    combRow.CODIF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    combRow.qTemp = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                    // The consumption state is the recipient's state.
                    combRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    combRow.prodRow = prodRow;
                    dsnfeproc.comb.AddcombRow(combRow);
                }

                //
                // imposto
                //

                pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoRow impostoRow = dsnfeproc.imposto.NewimpostoRow();
                // imposto hangs under det. ICMS, IPI, II, PIS, PISST, COFINS, COFINSST and
                // ICMSUFDest all hang under it.
                impostoRow.detRow = det;

                // The item's tax-burden total is sent only when it is positive. Otherwise it is
                // zero.
                if (item.Lei_Transparencia_Valor_Total > 0.0m)
                {
                    impostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(item.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    impostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                dsnfeproc.imposto.AddimpostoRow(impostoRow);

                string xpOrig = string.Empty;
                string xpCST = string.Empty;
                string xpCSOSN = string.Empty;

                // The ICMS parent row is added for every item. The regime switch then decides
                // which child group it gets, if any.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSRow icmsRow = dsnfeproc.ICMS.NewICMSRow();
                icmsRow.impostoRow = impostoRow;
                dsnfeproc.ICMS.AddICMSRow(icmsRow);

                // The origin defaults to "0" when it is missing or blank.
                if (item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(item.CST_ICMS_Origem.ID))
                {
                    xpOrig = item.CST_ICMS_Origem.ID;

                    if (xpOrig == string.Empty)
                    {
                        xpOrig = "0";
                    }
                }
                else
                {
                    xpOrig = "0";
                }

                // xpCST is used only by the normal-regime switch. Simples Nacional items use
                // xpCSOSN instead.
                xpCST = item.CST_ICMS.ID;

                if (item.CSOSN != null && !string.IsNullOrWhiteSpace(item.CSOSN.ID))
                {
                    // A CSOSN that is set is taken as it is. The default below applies only when
                    // it is blank.
                    xpCSOSN = item.CSOSN.ID;
                }

                // Under Simples Nacional, an empty CSOSN defaults to "101".
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    if (string.IsNullOrWhiteSpace(xpCSOSN))
                    {
                        xpCSOSN = "101";
                    }
                }

                // Normal regime builds one group from the ICMS CST, and Simples Nacional builds
                // one from the CSOSN. A code that matches no case leaves the ICMS row with no
                // child group.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // Each case copies the item's ICMS values into the group for its CST. The own
                    // base mode is always "0", and the ST base mode is always "4".
                    switch (xpCST)
                    {
                        case "00":

                            // CST 00 sends the full rate but takes FCP out of the value. For
                            // example, an ICMS_Valor of 20.00 with a vFCP of 2.00 sends a vICMS of
                            // 18.00 and a vFCP of 2.00.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS00Row ICMS00 = dsnfeproc.ICMS00.NewICMS00Row();
                            ICMS00.orig = xpOrig;
                            ICMS00.CST = "00";
                            ICMS00.modBC = "0";
                            ICMS00.vBC = Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                            ICMS00.pICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                            ICMS00.vICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                            ICMS00.pFCP = Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                            ICMS00.vFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                            ICMS00.ICMSRow = icmsRow;

                            dsnfeproc.ICMS00.AddICMS00Row(ICMS00);

                            break;

                        case "10":

                            // CST 10 carries the own ICMS fields with FCP split out, plus the full
                            // ST part with its FCP-ST fields.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS10Row ICMS10 = dsnfeproc.ICMS10.NewICMS10Row();
                            ICMS10.orig = xpOrig;
                            ICMS10.CST = "10";
                            ICMS10.modBC = "0";
                            ICMS10.vBC = Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                            // For CST 10, the FCP part is taken out of the rate and value sent as
                            // ICMS. For example, a total rate of 20 with an FCP of 2 sends a pICMS
                            // of 18.
                            ICMS10.pICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota - item.ICMS_pFCP, 2);
                            ICMS10.vICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                            ICMS10.vBCFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                            ICMS10.pFCP = Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                            ICMS10.vFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                            ICMS10.modBCST = "4";
                            ICMS10.pMVAST = Numeros.Formatar_Numero_SQL(item.IVA, 2);
                            // The ST base reduction is always 0.00 in every ST group built here.
                            ICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS10.vBCST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                            // The ST rate is the recipient state's internal rate minus the ST FCP
                            // rate. For example, an internal rate of 18 with a pFCPST of 2 sends
                            // 16.
                            ICMS10.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);
                            // vICMSST is the stored ST value. It is not recomputed from the rate
                            // sent just above.
                            ICMS10.vICMSST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                            ICMS10.vBCFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                            ICMS10.pFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                            ICMS10.vFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);
                            ICMS10.ICMSRow = icmsRow;

                            dsnfeproc.ICMS10.AddICMS10Row(ICMS10);

                            break;

                        case "20":

                            // CST 20 adds the base reduction from ICMS_Reducao_Aliquota and the
                            // exempted value with its motive code to the CST 00 fields.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS20Row ICMS20 = dsnfeproc.ICMS20.NewICMS20Row();
                            ICMS20.orig = xpOrig;
                            ICMS20.CST = "20";
                            ICMS20.modBC = "0";
                            ICMS20.pRedBC = Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                            ICMS20.vBC = Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                            ICMS20.pICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                            ICMS20.vBCFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                            ICMS20.pFCP = Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                            ICMS20.vFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                            // As in CST 00, vICMS leaves out the FCP value.
                            ICMS20.vICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                            ICMS20.vICMSDeson = Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                            ICMS20.motDesICMS = item.NFE_motDesICMS;
                            ICMS20.ICMSRow = icmsRow;

                            dsnfeproc.ICMS20.AddICMS20Row(ICMS20);

                            break;

                        case "30":

                            // CST 30 has no own ICMS base. Only the ST part and the exemption are
                            // sent.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS30Row ICMS30 = dsnfeproc.ICMS30.NewICMS30Row();
                            ICMS30.orig = xpOrig;
                            ICMS30.CST = "30";
                            ICMS30.modBCST = "4";
                            ICMS30.pMVAST = Numeros.Formatar_Numero_SQL(item.IVA, 2);
                            ICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS30.vBCST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                            ICMS30.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);
                            ICMS30.vICMSST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                            ICMS30.vBCFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                            ICMS30.pFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                            ICMS30.vFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);
                            ICMS30.vICMSDeson = Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                            ICMS30.motDesICMS = item.NFE_motDesICMS;
                            ICMS30.ICMSRow = icmsRow;

                            dsnfeproc.ICMS30.AddICMS30Row(ICMS30);

                            break;

                        // CSTs 40, 41 and 50 share one group, and the real code is kept in CST.
                        case string x when (x == "40" || x == "41" || x == "50"):

                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS40Row ICMS40 = dsnfeproc.ICMS40.NewICMS40Row();
                            ICMS40.orig = xpOrig;
                            ICMS40.CST = xpCST;
                            ICMS40.vICMSDeson = Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                            ICMS40.motDesICMS = item.NFE_motDesICMS;
                            ICMS40.ICMSRow = icmsRow;

                            dsnfeproc.ICMS40.AddICMS40Row(ICMS40);

                            break;

                        case "51":
                            // CST 51 carries the reduced base and rate like CST 20, plus the
                            // deferral fields.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS51Row ICMS51 = dsnfeproc.ICMS51.NewICMS51Row();

                            ICMS51.orig = xpOrig;
                            ICMS51.CST = "51";
                            ICMS51.modBC = "0";
                            ICMS51.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                            ICMS51.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                            ICMS51.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                            // CST 51 always sends the operation value and the deferral values as
                            // zero.
                            ICMS51.vICMSOp = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51.pDif = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS51.vICMSDif = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            // vICMS again leaves out FCP, like the other normal-regime groups.
                            ICMS51.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                            ICMS51.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                            ICMS51.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                            ICMS51.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                            ICMS51.ICMSRow = icmsRow;

                            dsnfeproc.ICMS51.AddICMS51Row(ICMS51);

                            break;

                        case "60":

                            // CST 60 reports the ST withheld earlier, using the item's stored
                            // withheld base, rate and value.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS60Row ICMS60 = dsnfeproc.ICMS60.NewICMS60Row();
                            ICMS60.orig = xpOrig;
                            ICMS60.CST = "60";
                            ICMS60.vBCSTRet = Numeros.Formatar_Numero_SQL(item.ICMS_vBCSTRet, 2);
                            ICMS60.pST = Numeros.Formatar_Numero_SQL(item.ICMS_pST, 2);
                            ICMS60.vICMSSTRet = Numeros.Formatar_Numero_SQL(item.ICMS_vICMSSTRet, 2);

                            // CST 60 always sends the FCP-ST withheld and the effective values as
                            // zero.
                            ICMS60.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);


                            ICMS60.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS60.ICMSRow = icmsRow;

                            dsnfeproc.ICMS60.AddICMS60Row(ICMS60);

                            break;

                        case "70":

                            // CST 70 combines the reduced-base fields of CST 20 with the ST fields
                            // of CST 10.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS70Row ICMS70 = dsnfeproc.ICMS70.NewICMS70Row();
                            ICMS70.orig = xpOrig;
                            ICMS70.CST = "70";
                            ICMS70.modBC = "0";
                            ICMS70.pRedBC = Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                            ICMS70.vBC = Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                            ICMS70.pICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                            ICMS70.vICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                            ICMS70.vBCFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                            ICMS70.pFCP = Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                            ICMS70.vFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                            ICMS70.modBCST = "4";
                            ICMS70.pMVAST = Numeros.Formatar_Numero_SQL(item.IVA, 2);
                            ICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS70.vBCST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                            ICMS70.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);
                            ICMS70.vICMSST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                            ICMS70.vBCFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                            ICMS70.pFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                            ICMS70.vFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);
                            ICMS70.vICMSDeson = Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                            ICMS70.motDesICMS = item.NFE_motDesICMS;
                            ICMS70.ICMSRow = icmsRow;

                            dsnfeproc.ICMS70.AddICMS70Row(ICMS70);

                            break;

                        case "90":

                            // CST 90 fills the same fields as CST 70, with the reduction taken
                            // from the item.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS90Row ICMS90 = dsnfeproc.ICMS90.NewICMS90Row();
                            ICMS90.orig = xpOrig;
                            ICMS90.CST = "90";
                            ICMS90.modBC = "0";
                            ICMS90.vBC = Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                            ICMS90.pRedBC = Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                            ICMS90.pICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                            ICMS90.vICMS = Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                            ICMS90.vBCFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                            ICMS90.pFCP = Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                            ICMS90.vFCP = Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                            ICMS90.modBCST = "4";
                            ICMS90.pMVAST = Numeros.Formatar_Numero_SQL(item.IVA, 2);
                            ICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            ICMS90.vBCST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                            ICMS90.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);
                            ICMS90.vICMSST = Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                            ICMS90.vBCFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                            ICMS90.pFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                            ICMS90.vFCPST = Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);
                            ICMS90.vICMSDeson = Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                            ICMS90.motDesICMS = item.NFE_motDesICMS;
                            ICMS90.ICMSRow = icmsRow;

                            dsnfeproc.ICMS90.AddICMS90Row(ICMS90);

                            break;
                    }
                }
                else
                {
                        // Simples Nacional items pick a group from the CSOSN, defaulting to "101"
                        // as set above. A CSOSN outside these cases leaves ICMS with no child
                        // group.
                        switch (xpCSOSN)
                        {
                            case string x when (x == "101"):

                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN101Row ICMSSN101 = dsnfeproc.ICMSSN101.NewICMSSN101Row();
                                ICMSSN101.orig = xpOrig;
                                ICMSSN101.CSOSN = "101";
                                // pCredSN is the branch's Simples Nacional rate, not an item
                                // value.
                                ICMSSN101.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);

                                // The Simples Nacional credit is the branch rate applied to the
                                // item value minus its apportioned discount. For example, a rate
                                // of 2.50, a product of 200.00 and a discount of 20.00 give 2.50 /
                                // 100 * 180.00 = 4.50.
                                ICMSSN101.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (item.Total_Produto_Servico - Convert.ToDecimal(prodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);

                                ICMSSN101.ICMSRow = icmsRow;

                                dsnfeproc.ICMSSN101.AddICMSSN101Row(ICMSSN101);

                                break;

                            // CSOSNs 102, 103, 300 and 400 share one group that carries only the
                            // origin and the code.
                            case string x when (x == "102" || x == "103" || x == "300" || x == "400"):

                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN102Row ICMSSN102 = dsnfeproc.ICMSSN102.NewICMSSN102Row();
                                ICMSSN102.orig = xpOrig;
                                // The group keeps the actual CSOSN, so 102, 103, 300 and 400 stay
                                // distinct in the output.
                                ICMSSN102.CSOSN = xpCSOSN;
                                ICMSSN102.ICMSRow = icmsRow;

                                dsnfeproc.ICMSSN102.AddICMSSN102Row(ICMSSN102);

                                break;

                            case string x when (x == "201"):

                                // CSOSN 201 carries the ST fields together with the Simples
                                // Nacional credit.
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN201Row ICMSSN201 = dsnfeproc.ICMSSN201.NewICMSSN201Row();
                                ICMSSN201.orig = xpOrig;
                                ICMSSN201.CSOSN = "201";
                                ICMSSN201.modBCST = "4";
                                // A zero or negative IVA sends 0.00 as the ST margin.
                                if (item.IVA > 0.0m)
                                {
                                    ICMSSN201.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                }
                                else
                                {
                                    ICMSSN201.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }
                                ICMSSN201.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN201.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                                // In the Simples Nacional groups, the ST rate is the full internal
                                // rate of the recipient's state, with no FCP taken out.
                                ICMSSN201.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                ICMSSN201.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                                ICMSSN201.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                ICMSSN201.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                ICMSSN201.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);
                                ICMSSN201.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                // This credit depends on prodRow.vDesc, so the discount
                                // apportionment above must run before the tax groups are built.
                                ICMSSN201.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (item.Total_Produto_Servico - Convert.ToDecimal(prodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                                ICMSSN201.ICMSRow = icmsRow;

                                dsnfeproc.ICMSSN201.AddICMSSN201Row(ICMSSN201);

                                break;

                            case string x when (x == "202" || x == "203"):

                                // CSOSN 202 and 203 carry the ST fields of 201 but no credit
                                // fields, and they keep the actual code.
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN202Row ICMSSN202 = dsnfeproc.ICMSSN202.NewICMSSN202Row();
                                ICMSSN202.orig = xpOrig;
                                ICMSSN202.CSOSN = xpCSOSN;
                                ICMSSN202.modBCST = "4";
                                if (item.IVA > 0.0m)
                                {
                                    ICMSSN202.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                }
                                else
                                {
                                    ICMSSN202.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                ICMSSN202.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN202.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                                ICMSSN202.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                ICMSSN202.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                                ICMSSN202.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                ICMSSN202.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                ICMSSN202.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);
                                ICMSSN202.ICMSRow = icmsRow;

                                dsnfeproc.ICMSSN202.AddICMSSN202Row(ICMSSN202);

                                break;

                            case string x when (x == "500"):

                                // CSOSN 500 mirrors CST 60. It sends the stored withheld ST
                                // values, with the FCP-ST withheld and effective values at zero.
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN500Row ICMSSN500 = dsnfeproc.ICMSSN500.NewICMSSN500Row();
                                ICMSSN500.orig = xpOrig;
                                ICMSSN500.CSOSN = "500";
                                ICMSSN500.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCSTRet, 2);
                                ICMSSN500.pST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pST, 2);
                                ICMSSN500.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vICMSSTRet, 2);

                                ICMSSN500.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                ICMSSN500.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN500.ICMSRow = icmsRow;

                                dsnfeproc.ICMSSN500.AddICMSSN500Row(ICMSSN500);

                                break;

                            case string x when (x == "900"):

                                // CSOSN 900 fills its own ICMS, ST and credit fields together.
                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN900Row ICMSSN900 = dsnfeproc.ICMSSN900.NewICMSSN900Row();
                                ICMSSN900.orig = xpOrig;
                                ICMSSN900.CSOSN = "900";
                                ICMSSN900.modBC = "0";
                                ICMSSN900.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);

                                if (item.ICMS_Reducao_Aliquota > 0.0m)
                                {
                                    // A positive reduction is sent as it is. Zero or below becomes
                                    // 0.00.
                                    ICMSSN900.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                                }
                                else
                                {
                                    ICMSSN900.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                ICMSSN900.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                                // Unlike the normal-regime groups, vICMS here is the full
                                // ICMS_Valor, with no FCP taken out.
                                ICMSSN900.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor, 2);

                                //CST 10
                                ICMSSN900.modBCST = "4";

                                if (item.IVA > 0.0m)
                                {
                                    ICMSSN900.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                }
                                else
                                {
                                    ICMSSN900.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                ICMSSN900.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                ICMSSN900.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);
                                ICMSSN900.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                                ICMSSN900.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                                ICMSSN900.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                ICMSSN900.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                ICMSSN900.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                // The credit is filled only when both the item value and the
                                // branch rate are positive. Otherwise both fields are sent as
                                // zero.
                                if (item.Total_Produto_Servico > 0.0m && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0m)
                                {
                                    ICMSSN900.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                    // For example, a rate of 4.00 with a product of 50.00 and no
                                    // discount gives 4.00 / 100 * 50.00 = 2.00.
                                    ICMSSN900.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (item.Total_Produto_Servico - Convert.ToDecimal(prodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                                }
                                else
                                {
                                    // The zero fallback is the plain text "0", not formatted to
                                    // two decimals like the other zeros.
                                    ICMSSN900.pCredSN = "0";
                                    ICMSSN900.vCredICMSSN = "0";
                                }

                                ICMSSN900.ICMSRow = icmsRow;

                                dsnfeproc.ICMSSN900.AddICMSSN900Row(ICMSSN900);

                                break;
                        }
                }

                //
                // IPI
                //
                //Modelo 65 não vai grupo IPI
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    //Condição de item imposto IPI (Alíquota ou CST configurado)
                    if ((item.CST_IPI != null && !string.IsNullOrWhiteSpace(item.CST_IPI.ID)) || item.IPI_Aliquota > 0)
                    {
                        // The IPI parent is added once the item has a CST or a positive rate. The
                        // producer CNPJ and seal code are empty, and the seal quantity is 0.00.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPIRow IPI = dsnfeproc.IPI.NewIPIRow();
                        IPI.CNPJProd = string.Empty;
                        IPI.cSelo = string.Empty;
                        IPI.qSelo = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        // An empty framing code is sent as "999".
                        if (string.IsNullOrWhiteSpace(item.CENQ_IPI))
                            IPI.cEnq = "999";
                        else
                            IPI.cEnq = item.CENQ_IPI;

                        IPI.impostoRow = impostoRow;
                        dsnfeproc.IPI.AddIPIRow(IPI);

                        string xCST_Saida = string.Empty;

                        // With no CST object but a positive rate, the code defaults to "50", which
                        // falls into the taxed group.
                        if (item.CST_IPI == null) xCST_Saida = "50";
                        else xCST_Saida = item.CST_IPI.ID;

                        switch (xCST_Saida)
                        {
                            //Inclui família de impostos tributados dentro do campo CST
                            case string y when (y == "00" || y == "49" || y == "50" || y == "99"):

                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPITribRow IPITrib = dsnfeproc.IPITrib.NewIPITribRow();

                                // The taxed group keeps the actual CST.
                                IPITrib.CST = xCST_Saida;

                                // With no IPI base but a positive rate, the item total is used as
                                // the base.
                                if (item.IPI_BC_Valor > 0.0m)
                                {
                                    IPITrib.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_BC_Valor, 2);
                                }
                                else
                                {
                                    if (item.IPI_Aliquota > 0.0m)
                                    {
                                        IPITrib.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.Total_Produto_Servico, 2);
                                    }
                                    else
                                    {
                                        IPITrib.vBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                    }

                                }

                                // The rate, value and per-unit fields are copied from the item.
                                // qUnid uses 2 decimals and vUnid uses 4.
                                IPITrib.pIPI = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_Aliquota, 2);
                                IPITrib.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_Valor, 2);
                                IPITrib.qUnid = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_qUnid, 2);
                                IPITrib.vUnid = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_vUnid, 4);

                                IPITrib.IPIRow = IPI;
                                dsnfeproc.IPITrib.AddIPITribRow(IPITrib);

                                break;

                            // Any CST outside 00, 49, 50 and 99 goes in the non-taxed group, which
                            // carries only the CST.
                            default:

                                pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPINTRow IPINT = dsnfeproc.IPINT.NewIPINTRow();
                                IPINT.CST = xCST_Saida;
                                IPINT.IPIRow = IPI;

                                dsnfeproc.IPINT.AddIPINTRow(IPINT);

                                break;
                        }
                    }
                }

                //
                // II
                //
                bool bIncluirII = false;
                // The CFOP digits are read again from the same item and give the same value used
                // for the fuel check.
                xfCFOP = Texto.Pegar_Numeros(item.CFOPP.ID);

                // Import tax is added when it has a base or a value. It is also added for any CFOP
                // starting with 3, except the ones listed.
                if (item.II_BC_Valor > 0 || item.II_Valor > 0)
                {
                    bIncluirII = true;
                }
                else
                {
                    if (Funcoes.Texto.Pegar_Esquerda(xfCFOP, 1) == "3")
                    {
                        // Import CFOPs 3201, 3202, 3211, 3503 and 3553 are left out when the item
                        // has no II base or value. Any other CFOP starting with 3 gets the group,
                        // even with zero values.
                        if (xfCFOP == "3201" | xfCFOP == "3202" | xfCFOP == "3211" | xfCFOP == "3503" | xfCFOP == "3553")
                        {
                            bIncluirII = false;
                        }
                        else
                        {
                            bIncluirII = true;
                        }
                    }
                    else
                    {
                        bIncluirII = false;
                    }
                }

                if (bIncluirII)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.IIRow II = dsnfeproc.II.NewIIRow();
                    // All four fields come from the item. Customs expenses and IOF are sent even
                    // when they are zero.
                    II.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.II_BC_Valor, 2);
                    II.vDespAdu = Funcoes.Numeros.Formatar_Numero_SQL(item.II_Valor_Despesas_Aduaneiras, 2);
                    II.vII = Funcoes.Numeros.Formatar_Numero_SQL(item.II_Valor, 2);
                    II.vIOF = Funcoes.Numeros.Formatar_Numero_SQL(item.II_Valor_IOF, 2);
                    // Only items that get the group add to docvII. Items without one add nothing.
                    docvII += item.II_Valor;

                    II.impostoRow = impostoRow;
                    dsnfeproc.II.AddIIRow(II);
                }

                // pis
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISRow PIS = dsnfeproc.PIS.NewPISRow();
                PIS.impostoRow = impostoRow;
                // A PIS parent is added for every item, before one of the three child groups
                // below.
                dsnfeproc.PIS.AddPISRow(PIS);

                string xCST_PIS = string.Empty;

                // A missing PIS CST becomes 01 when there is a value and 08 when there is none.
                // COFINS follows the same rule below.
                if (item.CST_PIS == null || string.IsNullOrWhiteSpace(item.CST_PIS.ID))
                {
                    if (item.PIS_Valor > 0)
                    {
                        xCST_PIS = "01";
                    }
                    else
                    {
                        xCST_PIS = "08";
                    }
                }
                else
                {
                    // A CST that is set is used as it is. The fallback above only covers a missing
                    // or blank one.
                    xCST_PIS = item.CST_PIS.ID;
                }

                // CSTs 01 and 02 use the rate group. 04 to 09 use the non-taxed group. Any other
                // code uses the "other" group with the quantity fields at zero.
                if (xCST_PIS == "01" || xCST_PIS == "02")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISAliqRow PISAliq = dsnfeproc.PISAliq.NewPISAliqRow();
                    PISAliq.CST = xCST_PIS;
                    // The rate group sends the stored base, rate and value. None of them is
                    // recomputed.
                    PISAliq.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_BC_Valor, 2);
                    PISAliq.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
                    PISAliq.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Valor, 2);
                    PISAliq.PISRow = PIS;
                    dsnfeproc.PISAliq.AddPISAliqRow(PISAliq);
                }
                else if (xCST_PIS == "04" | xCST_PIS == "05" | xCST_PIS == "06" | xCST_PIS == "07" | xCST_PIS == "08" | xCST_PIS == "09")
                {
                    // The non-taxed group carries only the CST.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISNTRow PISNT = dsnfeproc.PISNT.NewPISNTRow();
                    PISNT.CST = xCST_PIS;
                    PISNT.PISRow = PIS;

                    dsnfeproc.PISNT.AddPISNTRow(PISNT);
                }
                else
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISOutrRow PISOutr = dsnfeproc.PISOutr.NewPISOutrRow();
                    PISOutr.CST = xCST_PIS;
                    PISOutr.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_BC_Valor, 2);
                    PISOutr.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
                    PISOutr.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Valor, 2);
                    // The quantity-based fields of the "other" group are always 0.00.
                    PISOutr.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    PISOutr.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    PISOutr.PISRow = PIS;
                    dsnfeproc.PISOutr.AddPISOutrRow(PISOutr);
                }

                // PISST
                if (xCST_PIS == "05")
                {
                    // PISST hangs under imposto, not under PIS. Because 05 is also in the
                    // non-taxed list, a CST 05 item gets both a PISNT row and this PISST row.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISSTRow PISST = dsnfeproc.PISST.NewPISSTRow();
                    // The ST base and value come from the PISST fields, while the rate is the
                    // item's ordinary PIS rate.
                    PISST.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.PISST_vBC, 2);
                    PISST.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
                    PISST.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PISST_vPIS, 2);
                    PISST.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    PISST.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    PISST.impostoRow = impostoRow;
                    dsnfeproc.PISST.AddPISSTRow(PISST);
                }
                // COFINS
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSRow COFINS = dsnfeproc.COFINS.NewCOFINSRow();
                COFINS.impostoRow = impostoRow;
                // COFINS repeats the PIS structure, using the item's COFINS values and the same
                // fallback and grouping rules.
                dsnfeproc.COFINS.AddCOFINSRow(COFINS);

                string xCST_COFINS = string.Empty;

                if (item.CST_COFINS == null || string.IsNullOrWhiteSpace(item.CST_COFINS.ID))
                {
                    if (item.COFINS_Valor > 0)
                    {
                        xCST_COFINS = "01";
                    }
                    else
                    {
                        xCST_COFINS = "08";
                    }
                }
                else
                {
                    xCST_COFINS = item.CST_COFINS.ID;
                }

                if (xCST_COFINS == "01" || xCST_COFINS == "02")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSAliqRow COFINSAliq = dsnfeproc.COFINSAliq.NewCOFINSAliqRow();
                    COFINSAliq.CST = xCST_COFINS;
                    COFINSAliq.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_BC_Valor, 2);
                    COFINSAliq.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
                    COFINSAliq.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Valor, 2);
                    COFINSAliq.COFINSRow = COFINS;
                    dsnfeproc.COFINSAliq.AddCOFINSAliqRow(COFINSAliq);
                }
                else if (xCST_COFINS == "04" | xCST_COFINS == "05" | xCST_COFINS == "06" | xCST_COFINS == "07" | xCST_COFINS == "08" | xCST_COFINS == "09")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSNTRow COFINSNT = dsnfeproc.COFINSNT.NewCOFINSNTRow();
                    COFINSNT.CST = xCST_COFINS;
                    COFINSNT.COFINSRow = COFINS;
                    dsnfeproc.COFINSNT.AddCOFINSNTRow(COFINSNT);
                }
                else
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSOutrRow COFINSOutr = dsnfeproc.COFINSOutr.NewCOFINSOutrRow();
                    COFINSOutr.CST = xCST_COFINS;
                    COFINSOutr.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_BC_Valor, 2);
                    COFINSOutr.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
                    COFINSOutr.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Valor, 2);
                    COFINSOutr.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    COFINSOutr.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    COFINSOutr.COFINSRow = COFINS;
                    dsnfeproc.COFINSOutr.AddCOFINSOutrRow(COFINSOutr);
                }

                // CST 05 also adds a COFINS ST group in the same way.
                if (xCST_COFINS == "05")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSSTRow COFINSST = dsnfeproc.COFINSST.NewCOFINSSTRow();
                    // As with PISST, the rate here is the ordinary COFINS rate, and the group sits
                    // directly under imposto.
                    COFINSST.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINSST_vBC, 2);
                    COFINSST.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
                    COFINSST.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINSST_vCOFINS, 2);
                    COFINSST.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    COFINSST.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    COFINSST.impostoRow = impostoRow;
                    dsnfeproc.COFINSST.AddCOFINSSTRow(COFINSST);
                }
                // ICMSUFDest
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // This reads the recipient row built earlier, so dest must exist here. It is
                    // always added for model 55, which is the only case that reaches this check.
                    if (dsnfeproc.ide[0].idDest == "2" && dsnfeproc.ide[0].indFinal == "1" && dsnfeproc.dest[0].indIEDest == "9")
                    {
                        // The DIFAL group is added only when at least one of its two parts is
                        // positive.
                        if (item.ICMS_DIFAL_vICMSUFRemet > 0 || item.ICMS_DIFAL_vICMSUFDest > 0)
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSUFDestRow ICMSUFDest = dsnfeproc.ICMSUFDest.NewICMSUFDestRow();
                            // The FCP base is filled with the same DIFAL base value as vBCUFDest.
                            ICMSUFDest.vBCFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vBCUFDest, 2);
                            ICMSUFDest.vBCUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vBCUFDest, 2);
                            ICMSUFDest.pFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pFCPUFDest, 2);
                            ICMSUFDest.pICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSUFDest, 2);
                            // The rates and values are copied from the item's DIFAL fields with 2
                            // decimals.
                            ICMSUFDest.pICMSInter = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSInter, 2);
                            ICMSUFDest.pICMSInterPart = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSInterPart, 2);
                            ICMSUFDest.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vFCPUFDest, 2);
                            ICMSUFDest.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vICMSUFDest, 2);
                            ICMSUFDest.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vICMSUFRemet, 2);
                            ICMSUFDest.impostoRow = impostoRow;

                            dsnfeproc.ICMSUFDest.AddICMSUFDestRow(ICMSUFDest);
                        }
                    }
                }

                //impostoDevol
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (item.ImpostoDevol_pDevol > 0 || item.ImpostoDevol_pDevol > 0)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoDevolRow impostoDevol = dsnfeproc.impostoDevol.NewimpostoDevolRow();
                        impostoDevol.pDevol = Funcoes.Numeros.Formatar_Numero_SQL(item.ImpostoDevol_pDevol, 2);
                        impostoDevol.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(item.ImpostoDevol_vIPIDevol, 2);
                        // The returned IPI value reaches ICMSTot.vIPIDevol through this running
                        // sum.
                        docvIPIDevol += item.ImpostoDevol_vIPIDevol;

                        impostoDevol.detRow = det;

                        dsnfeproc.impostoDevol.AddimpostoDevolRow(impostoDevol);
                    }
                }

                // INFADPROD

                string gsInformacoesAdicionaisItemComCodigoPedido = string.Empty;
                string gsInformacoesAdicionaisItem = string.Empty;

                // The extra item text is built from several parts in this order: your code,
                // customer order, lots, FCI and FCP-ST. It is trimmed, and then the user's own
                // text is added at the end.
                if (gsMascaraCodigoProduto != string.Empty)
                {
                    // The customer code mask opens the text and is followed by a space. For
                    // example, a mask "ABC" gives "SEU COD: ABC ".
                    gsInformacoesAdicionaisItemComCodigoPedido = "SEU COD: " + gsMascaraCodigoProduto.ToString() + " ";
                }

                if (gsMascaraPedidoCliente != string.Empty)
                {
                    // With NFE_PED_CLI_ANFAVEA, the order is written as |order|position|, with the
                    // position padded to 3 digits. For example, order 4500 at position 7 gives
                    // "|4500|007|".
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + "|" + gsMascaraPedidoCliente + "|";

                        if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
                        {
                            // The position is padded to 3 digits with Preencher_Zeros.
                            gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + Texto.Preencher_Zeros(item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        // Without the ANFAVEA parameter, the text reads like "SEU PEDIDO: 4500 /
                        // Item: 7".
                        gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + "SEU PEDIDO: " + gsMascaraPedidoCliente + " ";

                        if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
                        {
                            gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + "/ Item: " + item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                // With NFE_INFO_LOTE set to "1", the item's lot summary is added when it is not
                // blank.
                if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    string gsResumoLotes = item.Pegar_Resumo_Lotes();

                    if (!string.IsNullOrWhiteSpace(gsResumoLotes))
                    {
                        gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + gsResumoLotes + " ";
                    }
                }

                if (item.Numero_FCI.ToString() != System.Guid.Empty.ToString())
                {
                    // The FCI note uses the Guid text as stored, while nFCI above is upper-cased.
                    gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + " [" + "Resolucao do Senado Federal 13/12, FCI No. " + item.Numero_FCI.ToString() + "]";
                }

                if (item.ICMS_vFCPST > 0)
                {
                    // The "C2" currency format follows the current culture of the thread.
                    gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido + " BC FCP-ST: " + item.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + item.ICMS_vFCPST.ToString("C2") + " ";
                }

                // This trim drops the trailing space left by the parts above. It also drops the
                // leading space of the FCI or FCP-ST part when that part comes first.
                gsInformacoesAdicionaisItemComCodigoPedido = gsInformacoesAdicionaisItemComCodigoPedido.Trim();

                // The user's text is added after one space. When either side is empty, the next
                // Trim removes the extra space.
                gsInformacoesAdicionaisItem = gsInformacoesAdicionaisItemComCodigoPedido + " " + item.NFE_infAdProd_Usuario.Trim();
                gsInformacoesAdicionaisItem = gsInformacoesAdicionaisItem.Trim();

                //Url crítica 342 - Program error: ns:http://www.portalfiscal.inf.br/nfe/wsdl/NfeRecepcao2!processaNFe" = 
                //Problemas com algum caractere especial no campo "infAdProd" do XML que está vindo vazio e impedindo o envio da nota fiscal.
                if (!string.IsNullOrWhiteSpace(gsInformacoesAdicionaisItem))
                {
                    // An empty text is sent as an empty string, never as whitespace.
                    det.infAdProd = gsInformacoesAdicionaisItem;
                }
                else
                {
                    det.infAdProd = string.Empty;
                }

                // Only the part without the user's own text is saved back on the item.
                item.Atualizar_Informacao_Adicional_Item(gsInformacoesAdicionaisItemComCodigoPedido.Trim());

                // icItem counts from 1 and drives both nItem and the last-item check in the
                // apportionment.
                icItem++;
            }

            //
            // Total
            //

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.totalRow total = dsnfeproc.total.NewtotalRow();
            // total hangs under infNFe, and ICMSTot and retTrib hang under it.
            total.infNFeRow = infnfe;
            dsnfeproc.total.AddtotalRow(total);

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSTotRow ICMSTot = dsnfeproc.ICMSTot.NewICMSTotRow();
            // The header totals are used as stored. Only vII and vIPIDevol come from sums kept in
            // the item loop.
            ICMSTot.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            // The total ICMS also leaves out FCP, which is sent apart in vFCP below. This matches
            // the per-item split used for CST 10.
            ICMSTot.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
            ICMSTot.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            ICMSTot.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            ICMSTot.vST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            // vProd is the header total of products and services.
            ICMSTot.vProd = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            // Freight, insurance and discount come from the header, the same values the item
            // shares were split from. The item fields therefore add up to these totals.
            ICMSTot.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            ICMSTot.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            ICMSTot.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);

            // Import tax and IPI returned come from the sums kept in the item loop. The other
            // totals come from the invoice header.
            ICMSTot.vII = Funcoes.Numeros.Formatar_Numero_SQL(docvII, 2);
            ICMSTot.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            ICMSTot.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            ICMSTot.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            ICMSTot.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            // vNF is the header invoice total, not a sum of the fields above.
            ICMSTot.vNF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            // Lei da transparencia
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                // The tax-burden total is sent only when it is positive. Otherwise it is 0.00.
                ICMSTot.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                ICMSTot.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            // The DIFAL totals come from the header, even when no item got an ICMSUFDest group.
            ICMSTot.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            ICMSTot.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            ICMSTot.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);
            ICMSTot.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            ICMSTot.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            // vFCPSTRet is always 0.00, like the FCP-ST withheld fields in the CST 60 and CSOSN
            // 500 groups.
            ICMSTot.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            ICMSTot.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(docvIPIDevol, 2);

            ICMSTot.totalRow = total;
            dsnfeproc.ICMSTot.AddICMSTotRow(ICMSTot);

            // The withheld-taxes group is added when any withheld value or base is above zero.
            // Inside it, any value that is not positive is sent as zero.
            if (Convert.ToDecimal(myRow["fiou_pis_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(myRow["fiou_cofins_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(myRow["fiou_csll_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(myRow["fiou_irrf_valor_retido_fonte_bc"]) > 0
                | Convert.ToDecimal(myRow["fiou_irrf_valor_retido_fonte"]) > 0
                | Convert.ToDecimal(myRow["fiou_prev_valor_retido_fonte_bc"]) > 0
                | Convert.ToDecimal(myRow["fiou_prev_valor_retido_fonte"]) > 0)
            {
                //retTrib
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTribRow retTrib = dsnfeproc.retTrib.NewretTribRow();

                // Each column is converted twice, once to test and once to format.
                // Convert.ToDecimal throws on a DBNull value, so every column read here must hold
                // a number.
                if (Convert.ToDecimal(myRow["fiou_pis_valor_retido_fonte"]) > decimal.Zero) retTrib.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_pis_valor_retido_fonte"]), 2);
                else retTrib.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myRow["fiou_cofins_valor_retido_fonte"]) > decimal.Zero) retTrib.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_cofins_valor_retido_fonte"]), 2);
                else retTrib.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myRow["fiou_csll_valor_retido_fonte"]) > decimal.Zero) retTrib.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_csll_valor_retido_fonte"]), 2);
                else retTrib.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myRow["fiou_irrf_valor_retido_fonte_bc"]) > decimal.Zero) retTrib.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_irrf_valor_retido_fonte_bc"]), 2);
                else retTrib.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myRow["fiou_irrf_valor_retido_fonte"]) > decimal.Zero) retTrib.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_irrf_valor_retido_fonte"]), 2);
                else retTrib.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myRow["fiou_prev_valor_retido_fonte_bc"]) > decimal.Zero) retTrib.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_prev_valor_retido_fonte_bc"]), 2);
                else retTrib.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                if (Convert.ToDecimal(myRow["fiou_prev_valor_retido_fonte"]) > decimal.Zero) retTrib.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myRow["fiou_prev_valor_retido_fonte"]), 2);
                else retTrib.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);

                // retTrib hangs under total.
                retTrib.totalRow = total;
                dsnfeproc.retTrib.AddretTribRow(retTrib);
            }

            //
            // transp
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.transpRow transp = dsnfeproc.transp.NewtranspRow();

            // Only models 55 and 65 set modFrete. Any other model leaves it unassigned.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // Each freight type maps to its code. Any unknown type is sent as 9 (no freight).
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    transp.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    transp.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    transp.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    transp.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    transp.modFrete = "4";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    transp.modFrete = "9";
                }
                else
                {
                    transp.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                //Para NFC-e a modalidade do frete é sempre sem frete
                transp.modFrete = "9";
            }

            // The wagon and ferry identifiers are always empty.
            transp.vagao = string.Empty;
            transp.balsa = string.Empty;
            transp.infNFeRow = infnfe;
            // transp is added for every invoice, before its optional carrier, vehicle and volume
            // children.
            dsnfeproc.transp.AddtranspRow(transp);

            // The carrier is never sent on an NFC-e.
            if (objNota_Fiscal.Transportadora != null &&
                objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                //
                // transpOra
                //
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.transportaRow transpOra = dsnfeproc.transporta.NewtransportaRow();

                // The carrier document follows its person type. Any other type sends both CNPJ and
                // CPF empty.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    transpOra.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    transpOra.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    transpOra.CNPJ = string.Empty;
                    transpOra.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    transpOra.CNPJ = string.Empty;
                    transpOra.CPF = string.Empty;
                }

                // The carrier name goes through Pegar_Texto_Acertado.
                transpOra.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                // Only a company carrier sends an IE.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // The IE keeps only its digits.
                    transpOra.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    transpOra.IE = string.Empty;
                }

                // The full address goes through Pegar_Texto_Acertado first, and is then cut and
                // trimmed.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The carrier address is cut to 60 characters.
                    transpOra.xEnder = Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    transpOra.xEnder = string.Empty;
                }

                // The city is checked for null before its name is read, so a carrier with no city
                // sends an empty xMun.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    transpOra.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    transpOra.xMun = string.Empty;
                }

                // The state is filled only when the carrier's city has a state with a nonblank
                // code. Otherwise UF is empty.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        transpOra.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    transpOra.UF = string.Empty;
                }

                transpOra.transpRow = transp;
                dsnfeproc.transporta.AddtransportaRow(transpOra);
            }

            //
            // veicTransp
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.veicTranspRow veicTransp = dsnfeproc.veicTransp.NewveicTranspRow();

            // The plate drops hyphens and spaces, keeps its last 7 characters and is upper-cased.
            // For example, "abc-1234" becomes "ABC1234".
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                // The plate is checked after removing hyphens and spaces. Text made only of those
                // characters becomes empty, and no vehicle group is added.
                if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    veicTransp.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();

                    // The vehicle state reads Veiculo_UF.Sigla directly.
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                    {
                        veicTransp.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                    }
                    else
                    {
                        veicTransp.UF = string.Empty;
                    }

                    // RNTC is copied as stored.
                    veicTransp.RNTC = objNota_Fiscal.Transporte.RNTC;
                    veicTransp.transpRow = transp;
                    // The vehicle group is added only when a plate is left after removing hyphens
                    // and spaces.
                    dsnfeproc.veicTransp.AddveicTranspRow(veicTransp);
                }
            }

            //
            // vol
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.volRow vol = dsnfeproc.vol.NewvolRow();
            // The flag turns true as soon as any volume field has a value.
            bool binclui_vol = false;

            // The volume group is added only if at least one of its fields has a value.
            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0m)
            {
                // The number of volumes is sent as a whole number, while the weights use 3
                // decimals.
                vol.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                binclui_vol = true;
            }
            else
            {
                // A zero quantity is formatted with 2 decimals. The row is kept only if another
                // field sets the flag.
                vol.qVol = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                // The species, brand and numbering go through Pegar_Texto_Acertado.
                vol.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                binclui_vol = true;
            }
            else
            {
                vol.esp = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                vol.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                binclui_vol = true;
            }
            else
            {
                vol.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                vol.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                binclui_vol = true;
            }
            else
            {
                vol.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // The net and gross weights use 3 decimals when they are positive.
                vol.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                binclui_vol = true;
            }
            else
            {
                vol.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                vol.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                binclui_vol = true;
            }
            else
            {
                vol.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (binclui_vol)
            {
                vol.transpRow = transp;
                // A volume with every field empty is never added.
                dsnfeproc.vol.AddvolRow(vol);
            }


            //
            // cobr
            //
            if (objNota_Fiscal.Titulos_Receber.Count > 0 &&
                objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // cobr exists only for invoices that are not NFC-e and have at least one title.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.cobrRow cobr = dsnfeproc.cobr.NewcobrRow();
                cobr.infNFeRow = infnfe;
                dsnfeproc.cobr.AddcobrRow(cobr);
                // dblTotal_Duplicatas sums the issued values of the installments actually added.
                // icParcela numbers them 001, 002 and so on.
                decimal dblTotal_Duplicatas = 0;
                int icParcela = 1;

                foreach (clsTitulo_Receber titulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Only titles that do not come from a renegotiation become installments. They
                    // are numbered from 001 upward.
                    if (titulo.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.dupRow dup = dsnfeproc.dup.NewdupRow(); //duplicatas são nNN, a partir da 3.10

                        dup.nDup = Funcoes.Texto.Preencher_Zeros(icParcela.ToString(), 3);
                        // The due date is the original one, formatted as yyyy-MM-dd.
                        dup.dVenc = titulo.Vencimento_Original.ToString("yyyy-MM-dd");
                        dup.vDup = Funcoes.Numeros.Formatar_Numero_SQL((decimal)titulo.Valor_Emissao, 2);
                        // Titles that come from a renegotiation are skipped here, so they get no
                        // number and do not count in the sum.
                        dblTotal_Duplicatas = dblTotal_Duplicatas + titulo.Valor_Emissao;

                        dup.cobrRow = cobr;
                        dsnfeproc.dup.AdddupRow(dup);
                        icParcela = icParcela + 1;
                    }
                }

                //Tag de fatura obrigatoria para lei da transparencia
                if (dblTotal_Duplicatas > decimal.Zero)
                {
                    // fat is added only when the installments sum to more than zero.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.fatRow fatRow = dsnfeproc.fat.NewfatRow();

                    // nFat is the invoice number as stored, so it keeps any leading zeros that nNF
                    // drops.
                    fatRow.nFat = objNota_Fiscal.Numero;
                    fatRow.vOrig = Funcoes.Numeros.Formatar_Numero_SQL(dblTotal_Duplicatas, 2);
                    // No invoice discount is sent, so vLiq equals vOrig.
                    fatRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                    fatRow.vLiq = Funcoes.Numeros.Formatar_Numero_SQL(dblTotal_Duplicatas, 2);
                    fatRow.cobrRow = cobr;
                    dsnfeproc.fat.AddfatRow(fatRow);
                }
            }

            //
            // pag
            //

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.pagRow pag = dsnfeproc.pag.NewpagRow();
            // vTroco is always 0.00, and the pag row is added for every invoice and model.
            pag.vTroco = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
            pag.infNFeRow = infnfe;
            dsnfeproc.pag.AddpagRow(pag);

            // With titles, detPag rows come from them. This filter differs from cobr: cobr tests
            // the renegotiation origin, while this one tests the renegotiation destinations.
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                //
                // detPag
                //
                foreach (clsTitulo_Receber titulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Each title with no renegotiation destination becomes one payment, valued at
                    // its issue amount.
                    if (titulo.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow detpag = dsnfeproc.detPag.NewdetPagRow();

                        // The payment indicator is the invoice's numeric indicator, or empty when
                        // it is Outros.
                        if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            detpag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                            detpag.indPag = string.Empty;

                        if (titulo.Tipo_Pagamento != null)
                        {
                            // The payment type is padded to 2 digits. For example, 3 becomes "03".
                            detpag.tPag = Texto.Preencher_Zeros(((int)titulo.Tipo_Pagamento.NFe_tPag).ToString(), 2);

                        }
                        else
                        {
                            // A title with no payment type is sent as 99 (other).
                            detpag.tPag = "99";
                        }

                        // Each payment is the title's issued value.
                        detpag.vPag = Funcoes.Numeros.Formatar_Numero_SQL(titulo.Valor_Emissao, 2);
                        detpag.pagRow = pag;
                        dsnfeproc.detPag.AdddetPagRow(detpag);
                    }
                }

                //Caso tivemos apenas títulos que são renegociados de origem, vamos colocar na mao o detalhe do pagamento
                //com o total da nota e tipo de pagamento outros
                if (dsnfeproc.detPag.Count == 0)
                {
                    // The whole table is checked, and only this method adds detPag rows. An empty
                    // table therefore means every title had renegotiation destinations.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow detpag = dsnfeproc.detPag.NewdetPagRow();

                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        detpag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                        detpag.indPag = string.Empty;

                    detpag.tPag = "99";
                    // That fallback payment is the whole invoice total, with type 99.
                    detpag.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    detpag.pagRow = pag;
                    dsnfeproc.detPag.AdddetPagRow(detpag);
                }
            }
            else
            {
                // With no titles at all, one "other" payment of zero is sent.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow detpag = dsnfeproc.detPag.NewdetPagRow();
                detpag.indPag = string.Empty;
                detpag.tPag = "99";
                detpag.vPag = Funcoes.Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                detpag.pagRow = pag;
                dsnfeproc.detPag.AdddetPagRow(detpag);
            }

            //
            // infAdic
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.infAdicRow infAdic = dsnfeproc.infAdic.NewinfAdicRow();
            // infCpl is built in this order: observations, our order, customer order, tax-burden
            // note, and DIFAL note.
            string xlInfCpl = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                // The observations go through Pegar_Texto_Acertado here, and the whole text goes
                // through it again at the end.
                xlInfCpl = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (xlInfCpl != string.Empty)
                    {
                        // For example, observations "OBS" and our order 123 give "OBS [NOSSO
                        // PEDIDO:123]".
                        xlInfCpl = string.Format("{0} [NOSSO PEDIDO:{1}]", xlInfCpl, objNota_Fiscal.Nosso_Pedido);
                    }
                    else
                    {
                        xlInfCpl = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                    }
                }
            }

            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (xlInfCpl != string.Empty)
                    {
                        // The customer order is added the same way, as "[SEU PEDIDO:...]".
                        xlInfCpl = string.Format("{0} [SEU PEDIDO:{1}]", xlInfCpl, objNota_Fiscal.Pedido_Cliente);
                    }
                    else
                    {
                        xlInfCpl = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // These additions always put a space in front, so the result may start with one.
                // The final call below cleans the text up before it is used.
                xlInfCpl = string.Format("{0} {1}", xlInfCpl, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                // The DIFAL note is added last, also after one space.
                xlInfCpl = string.Format("{0} {1}", xlInfCpl, objNota_Fiscal.Observacoes_DIFAL);
            }

            if (!string.IsNullOrWhiteSpace(xlInfCpl))
            {
                // The full text goes through Pegar_Texto_Acertado once more before it is stored.
                infAdic.infCpl = Pegar_Texto_Acertado(xlInfCpl);
            }
            else
            {
                infAdic.infCpl = string.Empty;
            }

            // The notes for the tax authority are always empty.
            infAdic.infAdFisco = string.Empty;
            infAdic.infNFeRow = infnfe;
            dsnfeproc.infAdic.AddinfAdicRow(infAdic);

            //
            // export
            //
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                // The export group exists only when a shipping state with a code is set.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportaRow exporta = dsnfeproc.exporta.NewexportaRow();

                exporta.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                // The place of shipment is copied as stored, and the dispatch place is empty.
                exporta.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                exporta.xLocDespacho = string.Empty;
                exporta.infNFeRow = infnfe;
                dsnfeproc.exporta.AddexportaRow(exporta);
            }

            //
            // compra
            //
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                // The purchase group is added only when the invoice has a customer order. The
                // commitment note and contract fields are always empty.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.compraRow compra = dsnfeproc.compra.NewcompraRow();

                compra.xNEmp = string.Empty;
                // The order is trimmed and cut to 60 characters.
                compra.xPed = Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim(); //Acertei erro na validação de tamanho para 60;
                compra.xCont = string.Empty;
                compra.infNFeRow = infnfe;
                dsnfeproc.compra.AddcompraRow(compra);
            }

            //
            // infRespTec
            //
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.infRespTecRow infRespTec = dsnfeproc.infRespTec.NewinfRespTecRow();
            // The technical contact data is fixed here. It does not come from the invoice or from
            // the parameters.
            infRespTec.CNPJ = "11222333000181";
            infRespTec.xContato = "Responsavel Tecnico"; //Preenchido desta forma pela portaria CAT
            infRespTec.email = "suporte@responsavel-tecnico.example";
            infRespTec.fone = "11900000000";
            infRespTec.idCSRT = string.Empty;
            // An empty CSRT id goes together with a two-byte hash.
            infRespTec.hashCSRT = new byte[2];
            infRespTec.infNFeRow = infnfe;
            dsnfeproc.infRespTec.AddinfRespTecRow(infRespTec);

            // The out dataset is set only here. Any exception raised above leaves the method
            // before this line is reached.
            dsNFe_400_pl_009_V4_NT_2018_005_v1_20 = dsnfeproc;

            return true;
        }

    }
}
