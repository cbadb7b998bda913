/*
 * Builds the typed NF-e dataset for one outgoing fiscal note, for layout 4.00 with the IBS/CBS
 * extension, and returns it through an out parameter together with the generated access key. A
 * stored procedure first supplies the note's header row. The NFE_TIME_ZONE parameter decides how
 * every timestamp is written, and for normal-regime branches a consistency check on the items'
 * IBS/CBS data sets the reform flag. Rows are then created group by group (ide, references,
 * emitter, recipient, delivery, items with their taxes, totals, transport, billing, payment,
 * additional info), and each child is linked to its parent row before it is added. When the reform
 * flag is on, each item's vItem and the note's vNFTot are also written back to the database as the
 * items are processed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;

using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using CALTARIX.NFe.Schemas.Std.PL_010e_v1_02;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {


        /// <summary>
        /// Método para o preenchimento do DataSet do PL_010e
        /// </summary>
        /// <param name="objNota_Fiscal">Nota Fiscal Própria</param>
        /// <returns>Verdadeiro quando a nota foi encontrada e o DataSet NFe PL_010e foi preenchido</returns>
        public bool Gerar_Dataset_NFe_v400_pl_010e_v1_02(clsNota_Fiscal_Propria objNota_Fiscal, out NewDataSet dsNFe_400_pl_010e_v1_02, out clsChave_Acesso objChave_Acesso)
        {
            // Shared scratch value for the freight, insurance and other-expense sharing. It is
            // overwritten inside those branches and carries no meaning between items.
            decimal total;
            total = decimal.Zero;
            // Controls every IBS/CBS output: the prepayment references, tpCredPresIBSZFM, the
            // IBSCBS groups per item, vItem, vNFTot and the IBSCBSTot totals. It stays false
            // unless the normal-regime check below finds every item complete.
            bool ehReformaTributaria = false;
            Stored_Procedure objSP;

            // Only Tables[0].Rows[0] of the result is used. It supplies the operation description
            // for natOp and the seven withheld-tax amounts read near the end for retTrib.
            objSP = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_PL_010e_v1_02");
            objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
            // The parameter is expected to hold a whole hour count. When it is blank, every date
            // below is formatted with "zzz", so the offset comes from the DateTime value itself
            // instead of from this setting.
            string tmz = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE").Valor.Trim();
            if (!string.IsNullOrWhiteSpace(tmz) )
            {
                try {
                    // The sign of the setting is dropped and a minus sign and a "0" are always
                    // prefixed, so "3" and "-3" both become "-03:00". Text that int.Parse rejects
                    // lands in the catch, which empties tmz so that the "zzz" formatting is used.
                    tmz = $"-0{Math.Abs(int.Parse(tmz))}:00";
                } catch {
                    tmz = string.Empty;
                }
            }
            // An empty result means the procedure found no note for this key. Both out parameters
            // are set to null and false is returned before any dataset or access key is created.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_010e_v1_02 = null;
                objChave_Acesso = null;
                return false;
            }
            else
            {
                // The header row is kept after the procedure object is released, because natOp and
                // the retTrib block read its columns much later.
                DataRow rowNota = objSP.Retorno_DataSet.Tables[0].Rows[0];
                objSP = null;
                Dictionary<int, DataRow> dictionaryAcessoChaveDFeReferenciado;
                Stored_Procedure objSPdfer;
                NewDataSet xsd;
                NewDataSet.NFeRow nrNFe;
                NewDataSet.infNFeRow irinfNFe;
                NewDataSet.ideRow irIde;
                NewDataSet.emitRow irEmit;
                NewDataSet.enderEmitRow ierEnder;
                // totalII collects the per-item II values for ICMSTot.vII, and totalIPIDevol
                // collects the returned IPI for vIPIDevol. Each rateio variable holds what has
                // already been given to earlier items, so that the last item can receive the exact
                // remainder.
                decimal totalII, rateioFrete, rateioSeguro, rateioDesconto, rateioOutro, icmsDesonerado, pisDesonerado, cofinsDesonerado, totalIPIDevol;
                // icc is the 1-based item counter. It becomes det.nItem, and it is compared with
                // Itens.Count so that the last item can be singled out when charges are shared.
                int icc;
                // Totals per tax kind, added up in the item loop from each item's IBS/CBS values
                // and written to the IBSCBSTot block after the loop. They stay zero when
                // ehReformaTributaria is false.
                decimal totalIBS, totalIBSUF, totalIBSMun, totalCBS, totalItens, totalDifIBSUF, totalDifIBSMun, totalDifCBS;
                SQLEdit editor;
                NewDataSet.totalRow iTotal;
                NewDataSet.ICMSTotRow iICMSTot;
                NewDataSet.transpRow irTRansp;
                NewDataSet.veicTranspRow jeVei;
                NewDataSet.volRow idVol;
                bool temVol;
                NewDataSet.pagRow idPag;
                NewDataSet.infAdicRow irifAd;
                string ifa, ifb;
                NewDataSet.infRespTecRow iRespTec;
                // Holds the sum of gIBSCBS vBC for items whose CST enables that group, and becomes
                // vBCIBSCBS. It is reset again just before the item loop.
                decimal iTotalItemReforma = 0;
                // Only branches under Regime_Normal are checked. Simples Nacional and any other
                // regime keep ehReformaTributaria false, so they never produce IBS/CBS groups even
                // when their items carry that data.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Regime_Normal)
                {
                    List<string> lItensIBSCBSNulo = new List<string>();
                    int iRow = 0, iSeq = 1;
                    foreach (clsNota_Fiscal_Propria_Item itIBSCBS in objNota_Fiscal.Itens)
                    {
                        // An item counts as complete only when the IBS_CBS object exists, CST_ID
                        // and cClassTrib are not blank, and the CST object is set. Missing any one
                        // of these puts the item on the incomplete list.
                        if (itIBSCBS.IBS_CBS != null && !itIBSCBS.IBS_CBS.CST_ID.IsNullOrWhiteSpace() && !itIBSCBS.IBS_CBS.cClassTrib.IsNullOrWhiteSpace() && itIBSCBS.IBS_CBS.CST != null)
                        {
                            iRow++;
                        }
                        else
                        {
                            // iSeq is the item's 1-based position in Itens, so the message shows
                            // entries such as "2 (trimmed description)" that the user can match
                            // with the note's item order.
                            lItensIBSCBSNulo.Add($"{iSeq} ({itIBSCBS.Descricao.Trim()})");
                        }
                        iSeq++;
                    }
                    // A note with some complete and some incomplete items is refused. For example,
                    // three items with only the first complete raise the exception listing items 2
                    // and 3. All complete turns the reform flag on. None complete leaves it off,
                    // and the note is then built without any IBS/CBS groups.
                    if (iRow > 0 && lItensIBSCBSNulo.Count > 0)
                    {
                        throw new MensagemInformativa_Exception("Não é possível gerar o XML da NF-e: parte dos itens tem IBS/CBS informado e parte não. Itens sem IBS/CBS (CST e classificação tributária): " + string.Join(", ", lItensIBSCBSNulo) + ". Informe o IBS/CBS desses itens e gere a nota novamente.");
                    }
                    else
                    {
                        ehReformaTributaria = iRow > 0;
                    }
                }

                #region Montagem DRefenciados
                // Maps an item id (fiotdr_fiot_id) to its referenced-DFe row, and is consulted
                // near the end of each item iteration. If two rows share an id, the later one
                // overwrites the earlier, so an item gets at most one DFeReferenciado row.
                dictionaryAcessoChaveDFeReferenciado = new Dictionary<int, DataRow>();

                objSPdfer = new Stored_Procedure("sp_clsNFe_Carregar_DFeReferenciado");
                objSPdfer.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota_Fiscal.Pkey);
                myConexao.Carregar_Stored_Procedure(objSPdfer, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.RETORNA_DATASET);
                foreach (DataRow rwdfer in objSPdfer.Retorno_DataSet.Tables[0].Rows)
                {
                    dictionaryAcessoChaveDFeReferenciado[Convert.ToInt32(rwdfer["fiotdr_fiot_id"])] = rwdfer;
                }
                objSPdfer = null;

                #endregion

                // The key must exist before infNFe.Id, ide.cNF and ide.cDV are filled, since all
                // three read from it. The same object is handed back to the caller through the out
                // parameter.
                objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

                // Typed dataset for the schema. The pattern repeated below is NewXRow, fill the
                // fields, set the parent row property (NFeRow, infNFeRow, ideRow, detRow and so
                // on), then AddXRow. This ties each element to its parent.
                xsd = new NewDataSet();
                nrNFe = xsd.NFe.NewNFeRow();
                xsd.NFe.AddNFeRow(nrNFe);

                irinfNFe = xsd.infNFe.NewinfNFeRow();
                irinfNFe.versao = "4.00";
                // The Id attribute is the literal prefix "NFe" joined to the access key generated
                // above.
                irinfNFe.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
                irinfNFe.NFeRow = nrNFe;
                xsd.infNFe.AddinfNFeRow(irinfNFe);

                irIde = xsd.ide.NewideRow();
                irIde.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
                irIde.cNF = objChave_Acesso.Codigo_Numerico;
                // The description is cleaned by Pegar_Texto_Acertado, cut to its first 60
                // characters and trimmed, so longer class descriptions are truncated rather than
                // rejected.
                irIde.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(rowNota["fiou_clas_desc"].ToString()), 60).Trim();
                irIde.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
                // Converting through Int16 and Int64 removes leading zeros: series "001" becomes
                // "1" and number "000123" becomes "123". Text that is not numeric makes Convert
                // throw here, before the rest of the dataset is built.
                irIde.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
                irIde.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
                // This is the same two-way rule used for dhSaiEnt and dhCont. A blank tmz gives a
                // "zzz" offset from the value, and otherwise the fixed offset string prepared at
                // the top is appended.
                if (string.IsNullOrWhiteSpace(tmz))
                {
                    irIde.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    irIde.dhEmi = $"{objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss")}{tmz}";
                }
                // Only model 55 carries an exit date, and only when Data_Saida differs from
                // DateTime.MinValue, which serves as "not set". Model 55 without a date leaves
                // dhSaiEnt untouched, while every other model is given an empty string.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                    {
                        if (string.IsNullOrWhiteSpace(tmz))
                        {
                            irIde.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        }
                        else
                        {
                            irIde.dhSaiEnt = $"{objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss")}{tmz}";
                        }
                    }
                }
                else
                {
                    irIde.dhSaiEnt = string.Empty;
                }
                // Only Saida movements are written as tpNF "1". Every other movement type,
                // including unknown ones, is written as "0".
                if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    irIde.tpNF = "1";
                }
                else
                {
                    irIde.tpNF = "0";
                }

                // A recipient in state "EX" makes the operation foreign ("3"). The same state as
                // the branch gives "1", and a different state gives "2". The DIFAL block later
                // tests idDest for "2", so this value also decides whether interstate ICMS groups
                // can appear.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                    irIde.idDest = "3";
                else
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                        irIde.idDest = "1";
                    else
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                        irIde.idDest = "2";
                    else
                        irIde.idDest = string.Empty;
                }

                irIde.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                // The IBS municipality of the taxable event is always sent empty here.
                irIde.cMunFGIBS = string.Empty;
                // Model 65 always prints with tpImp "4". Model 55 and any other model use the
                // integer value of the series' DANFE print-format enum.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    irIde.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
                else
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        irIde.tpImp = "4";
                    else
                        irIde.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

                // Series "900" forces emission type "3" whatever the note says. Otherwise the enum
                // value is used, and an empty or "0" result is then replaced by "1".
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                    irIde.tpEmis = "3";
                else
                    irIde.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

                if (irIde.tpEmis == "" || irIde.tpEmis == "0") irIde.tpEmis = "1";
                irIde.cDV = objChave_Acesso.Digito_Verificador.ToString();
                // Any ambient value other than 1 or 2, such as an unset enum that gives "0", is
                // replaced by "1". Later checks, such as the verProc choice, therefore only ever
                // see "1" or "2".
                irIde.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
                if (irIde.tpAmb != "1" && irIde.tpAmb != "2") irIde.tpAmb = "1";

                // An unknown purpose (Desconhecido) is written as "1". All other purposes are
                // written as the enum's integer value.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                    irIde.finNFe = ((int)1).ToString();
                else
                    irIde.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

                // Only a credit note carries tpNFCredito and only a debit note carries tpNFDebito.
                // The other field, or both for any other purpose, is set to an empty string so it
                // is never left unassigned.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Credito)
                {
                    irIde.tpNFCredito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFCredito;
                    irIde.tpNFDebito = string.Empty;
                }
                else
                {
                    if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Debito)
                    {
                        irIde.tpNFCredito = string.Empty;
                        irIde.tpNFDebito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFDebito;
                    }
                    else
                    {
                        irIde.tpNFCredito = string.Empty;
                        irIde.tpNFDebito = string.Empty;
                    }
                }

                // Both values are plain enum casts. indFinal is compared with "1" in the item loop
                // to decide on the interstate DIFAL group.
                irIde.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
                irIde.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();

                irIde.cIndOp = string.Empty;
                irIde.dPrevEntrega = string.Empty;
                irIde.indIntermed = string.Empty;

                // The process version label depends on tpAmb after it has been limited to 1 or 2
                // above. Homologation ("2") gets the test label, and every other value gets the
                // production label.
                irIde.procEmi = "0";
                if (irIde.tpAmb == "2")
                    irIde.verProc = "ATMOS_6_HOMO";
                else
                    irIde.verProc = "ATMOS_6";

                // Any emission type other than Normal is treated as contingency. dhCont is the
                // server time from Pegar_Data_Servidor, formatted with the same offset rule as
                // dhEmi, and a fixed justification text is written to xJust.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
                {
                    irIde.dhCont = string.Empty;
                    irIde.xJust = string.Empty;
                }
                else
                {
                    DateTime tzNow = myConexao.Pegar_Data_Servidor();
                    if (string.IsNullOrWhiteSpace(tmz))
                    {
                        irIde.dhCont = tzNow.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        irIde.dhCont = $"{tzNow.ToString("yyyy-MM-ddTHH:mm:ss")}{tmz}";
                    }
                    irIde.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }

                // Series "900" overrides the values above with a server timestamp. This runs
                // after the contingency block, so its values win.
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                {
                    DateTime tzNow = myConexao.Pegar_Data_Servidor();
                    // The offset follows the same rule as the contingency block above.
                    irIde.dhCont = string.IsNullOrWhiteSpace(tmz) ? tzNow.ToString("yyyy-MM-ddTHH:mm:sszzz") : $"{tzNow.ToString("yyyy-MM-ddTHH:mm:ss")}{tmz}";
                    irIde.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }

                // The ide row is linked and added only after all of its fields are set. The
                // reference rows below point to it through ideRow.
                irIde.infNFeRow = irinfNFe;
                xsd.ide.AddideRow(irIde);

                // Each referenced document produces at most one NFref row, and refNFeSig always
                // repeats whatever refNFe holds. The order of checks is own note, then third-party
                // note, then a manually typed key, and a reference matching none of these produces
                // nothing.
                foreach (clsNota_Fiscal_Referenciada iReferencia in objNota_Fiscal.Notas_Fiscais_Referenciadas)
                {
                    if (iReferencia.Nota_Fiscal_Propria != null)
                    {
                        // An own note with an access key is referenced by that key. Without a key,
                        // it can only be referenced through its ECF counters in the branch below.
                        if (iReferencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            //adiciona DOCUMENTOS FISCAIS REFERENCIADOS 
                            NewDataSet.NFrefRow nrfef = xsd.NFref.NewNFrefRow();
                            nrfef.refNFe = iReferencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            nrfef.refCTe = string.Empty;
                            nrfef.refNFeSig = iReferencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            nrfef.ideRow = irIde;
                            xsd.NFref.AddNFrefRow(nrfef);
                        }
                        else
                        {
                            // An own note without a key is written as an ECF coupon reference only
                            // when both CCF and COO are positive. Otherwise the reference is
                            // skipped without any message.
                            if (iReferencia.Nota_Fiscal_Propria.ECF_CCF > 0 && iReferencia.Nota_Fiscal_Propria.ECF_COO > 0)
                            {
                                // The NFref row with all key fields empty acts as the parent that
                                // the refECF row attaches to.
                                NewDataSet.NFrefRow nrfef = xsd.NFref.NewNFrefRow();
                                nrfef.refNFe = string.Empty;
                                nrfef.refCTe = string.Empty;
                                nrfef.refNFeSig = string.Empty;
                                nrfef.ideRow = irIde;
                                xsd.NFref.AddNFrefRow(nrfef);

                                NewDataSet.refECFRow nrECF = xsd.refECF.NewrefECFRow();
                                // The coupon's model comes from the own note's series model, and
                                // its CCF counter is written to nECF.
                                nrECF.mod = iReferencia.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                                nrECF.nCOO = iReferencia.Nota_Fiscal_Propria.ECF_COO.ToString();
                                nrECF.nECF = iReferencia.Nota_Fiscal_Propria.ECF_CCF.ToString();
                                nrECF.NFrefRow = nrfef;
                                xsd.refECF.AddrefECFRow(nrECF);
                            }
                        }
                    }
                    else
                    {
                        if (iReferencia.Nota_Fiscal_Terceiros != null)
                        {
                            // Third-party notes with an empty key are skipped entirely. Because
                            // the model checks sit inside this test, a paper model "1" note is
                            // only referenced when it also has a key.
                            if (iReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                            {
                                NewDataSet.NFrefRow nrfef = xsd.NFref.NewNFrefRow();
                                // Model 57 is referenced in refCTe, and both NF-e key fields are
                                // left empty.
                                if (iReferencia.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                                {
                                    nrfef.refNFe = string.Empty;
                                    nrfef.refCTe = iReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                    nrfef.refNFeSig = string.Empty;
                                    nrfef.ideRow = irIde;
                                    xsd.NFref.AddNFrefRow(nrfef);
                                }
                                else if (iReferencia.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                                {
                                    // A model "1" paper note gets an empty NFref as parent plus a
                                    // refNF row built from the issuer's state and CNPJ, the issue
                                    // month, and the series and number.
                                    nrfef.refNFe = string.Empty;
                                    nrfef.refCTe = string.Empty;
                                    nrfef.refNFeSig = string.Empty;
                                    nrfef.ideRow = irIde;
                                    xsd.NFref.AddNFrefRow(nrfef);

                                    NewDataSet.refNFRow nrnfr = xsd.refNF.NewrefNFRow();
                                    // State code and CNPJ come from whichever record the issuer
                                    // has, the supplier's checked first. An issuer that is neither
                                    // supplier nor customer leaves both fields unassigned.
                                    if (iReferencia.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                    {
                                        nrnfr.cUF = iReferencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                        nrnfr.CNPJ = iReferencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                                    }
                                    else
                                    {
                                        if (iReferencia.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                        {
                                            nrnfr.cUF = iReferencia.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                            nrnfr.CNPJ = iReferencia.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                                        }
                                    }

                                    // The "yyMM" format writes two digits of year followed by two
                                    // of month, and mod is always "01" for this kind of reference.
                                    nrnfr.AAMM = iReferencia.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                                    nrnfr.mod = "01";
                                    // Only digits are kept, and then the leading zeros are
                                    // removed. For example, series "010" becomes
                                    // "10".
                                    nrnfr.serie = Texto.Pegar_Numeros(iReferencia.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                                    // The same rule applies to the number, so "01050" becomes "1050".
                                    nrnfr.nNF = Texto.Pegar_Numeros(iReferencia.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                                    nrnfr.NFrefRow = nrfef;
                                    xsd.refNF.AddrefNFRow(nrnfr);
                                }
                                else
                                {
                                    // Any other model with a key is referenced as an NF-e key in
                                    // refNFe.
                                    nrfef.refNFe = iReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                    nrfef.refNFeSig = iReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                    nrfef.refCTe = string.Empty;
                                    nrfef.ideRow = irIde;
                                    xsd.NFref.AddNFrefRow(nrfef);
                                }
                            }
                        }
                        else
                        {
                            // With neither an own nor a third-party note attached, a manually
                            // typed key is used if it is not blank. Otherwise the reference adds
                            // nothing.
                            if (!string.IsNullOrWhiteSpace(iReferencia.Chave_Acesso_Manual))
                            {
                                NewDataSet.NFrefRow nrfef = xsd.NFref.NewNFrefRow();
                                nrfef.refNFe = iReferencia.Chave_Acesso_Manual;
                                nrfef.refNFeSig = iReferencia.Chave_Acesso_Manual;
                                nrfef.refCTe = string.Empty;
                                nrfef.ideRow = irIde;
                                xsd.NFref.AddNFrefRow(nrfef);
                            }
                        }
                    }
                }

                // Prepayment references follow the same own, third-party, manual order and the
                // same skip-if-empty rule as NFref. They have no model routing and exist only in
                // reform mode.
                if (ehReformaTributaria)
                {

                    foreach (clsNota_Fiscal_Referenciada iReferenciaPag in objNota_Fiscal.Notas_Fiscais_Referenciadas_gPagAntecipado)
                    {
                        if (iReferenciaPag.Nota_Fiscal_Propria != null)
                        {
                            if (iReferenciaPag.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                            {
                                NewDataSet.gPagAntecipadoRow nrfef = xsd.gPagAntecipado.NewgPagAntecipadoRow();
                                nrfef.refNFe = iReferenciaPag.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                                nrfef.ideRow = irIde;
                                xsd.gPagAntecipado.AddgPagAntecipadoRow(nrfef);
                            }
                        }
                        else
                        {
                            if (iReferenciaPag.Nota_Fiscal_Terceiros != null)
                            {
                                if (iReferenciaPag.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                                {
                                    NewDataSet.gPagAntecipadoRow nrfef = xsd.gPagAntecipado.NewgPagAntecipadoRow();
                                    nrfef.refNFe = iReferenciaPag.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                    nrfef.ideRow = irIde;
                                    xsd.gPagAntecipado.AddgPagAntecipadoRow(nrfef);
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrWhiteSpace(iReferenciaPag.Chave_Acesso_Manual))
                                {
                                    NewDataSet.gPagAntecipadoRow nrfef = xsd.gPagAntecipado.NewgPagAntecipadoRow();
                                    nrfef.refNFe = iReferenciaPag.Chave_Acesso_Manual;
                                    nrfef.ideRow = irIde;
                                    xsd.gPagAntecipado.AddgPagAntecipadoRow(nrfef);
                                }
                            }
                        }
                    }
                }

                irEmit = xsd.emit.NewemitRow();
                // The branch CNPJ is passed through Preencher_Zeros with width 14 before it is
                // written.
                irEmit.CNPJ = objNota_Fiscal.Filial.CNPJ.Preencher_Zeros(14);
                irEmit.xNome = objNota_Fiscal.Filial.Razao_Social;
                irEmit.xFant = objNota_Fiscal.Filial.Fantasia;
                // IEST is assigned only when the note has a substitute-taxpayer registration.
                // Otherwise the field is left unassigned rather than emptied.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
                {
                    irEmit.IEST = objNota_Fiscal.IE_ST;
                }
                irEmit.CPF = string.Empty;

                // IM and CNAE go together: CNAE is only sent when the branch has a non-empty
                // municipal registration, and both are emptied otherwise.
                if (objNota_Fiscal.Filial.IM != string.Empty)
                {
                    irEmit.IM = objNota_Fiscal.Filial.IM;
                    irEmit.CNAE = objNota_Fiscal.Filial.CNAE;
                }
                else
                {
                    irEmit.IM = string.Empty;
                    irEmit.CNAE = string.Empty;
                }

                irEmit.IE = objNota_Fiscal.Filial.IE;
                // CRT is the integer value of the same regime enum that chose the IBS/CBS check
                // above and that chooses CST or CSOSN below.
                irEmit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
                irEmit.ISUFEmit = string.Empty;
                irEmit.infNFeRow = irinfNFe;
                xsd.emit.AddemitRow(irEmit);

                // Emitter address. Text fields pass through Pegar_Texto_Acertado, and the country
                // is fixed to code "1058", "BRASIL".
                ierEnder = xsd.enderEmit.NewenderEmitRow();

                ierEnder.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
                ierEnder.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                    ierEnder.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
                else
                    ierEnder.xCpl = string.Empty;
                ierEnder.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
                ierEnder.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                ierEnder.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
                ierEnder.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
                ierEnder.CEP = objNota_Fiscal.Filial.Endereco.CEP;
                ierEnder.cPais = "1058";
                ierEnder.xPais = "BRASIL";
                ierEnder.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
                ierEnder.emitRow = irEmit;
                xsd.enderEmit.AddenderEmitRow(ierEnder);

                // Model 55 always gets a dest block. Model 65 gets one only when the recipient's
                // CPF validates, and without it there is also no enderDest.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.CPF.Eh_CPF_Valido()))
                {

                    NewDataSet.destRow irDest = xsd.dest.NewdestRow();
                    irDest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    irDest.CPF = objNota_Fiscal.Destinatario.CPF;
                    // Only the digits of the foreign id are kept.
                    irDest.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        irDest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // On model 65, a recipient whose cleaned, upper-cased name is "CONSUMIDOR"
                        // is sent with an empty xNome.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            irDest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            irDest.xNome = string.Empty;
                    }

                    // In homologation the name chosen above is replaced by the fixed test text.
                    // This must stay after the model-specific name logic or it would be
                    // overwritten.
                    if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                        irDest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";

                    // Domestic recipients go through the rules below. Foreign ("EX") recipients
                    // always get indIEDest "9" and empty IE, ISUF and IM.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // Domestic model 65 recipients are always sent as non-contributors ("9")
                        // with no IE.
                        if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        {
                            irDest.indIEDest = "9";
                            irDest.IE = string.Empty;
                        }
                        else
                        {
                            // The person type is taken from the customer record, or else from the
                            // supplier record. A recipient that is neither is treated as a
                            // company.
                            bool isPessoaFisica = false;
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                isPessoaFisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                isPessoaFisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                            }

                            if (!isPessoaFisica)
                            {
                                // For companies, a customer flagged Nao_Contribuinte_ICMS is sent
                                // as "9" but still carries the digits of its IE. Otherwise the
                                // exact text "ISENTO" gives "2" with an empty IE, and any other IE
                                // gives "1" with digits only. Suppliers follow the ISENTO rule
                                // without the non-contributor flag. A recipient that is neither
                                // gets no indIEDest.
                                if (objNota_Fiscal.Destinatario.Eh_Cliente)
                                {
                                    if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                    {
                                        irDest.indIEDest = "9";
                                        irDest.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                    }
                                    else
                                    {
                                        if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                        {
                                            irDest.indIEDest = "2";
                                            irDest.IE = string.Empty;
                                        }
                                        else
                                        {
                                            irDest.indIEDest = "1";
                                            irDest.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                        }
                                    }
                                }
                                else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                                {
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        irDest.indIEDest = "2";
                                        irDest.IE = string.Empty;
                                    }
                                    else
                                    {
                                        irDest.indIEDest = "1";
                                        irDest.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                    }
                                }
                            }
                            else
                            {
                                // For individuals, only a non-final-consumer operation (indicator
                                // Normal) can be a contributor. A filled IE gives "1", otherwise a
                                // filled IP gives "1" with the IP's digits as IE, and otherwise
                                // "9". Final-consumer operations are always "9".
                                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                                {
                                    if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                    {
                                        irDest.indIEDest = "1";
                                        irDest.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                        {
                                            irDest.indIEDest = "1";
                                            irDest.IE = objNota_Fiscal.Destinatario.IP.Pegar_Numeros();
                                        }
                                        else
                                        {
                                            irDest.indIEDest = "9";
                                            irDest.IE = string.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    irDest.indIEDest = "9";
                                    irDest.IE = string.Empty;
                                }
                            }
                        }
                        // SUFRAMA and municipal registration are copied as stored for every
                        // domestic model 55 recipient. For model 65 recipients they are copied as
                        // well, after the branch above.
                        irDest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                        irDest.IM = objNota_Fiscal.Destinatario.IM;
                    }
                    else
                    {
                        irDest.indIEDest = "9";
                        irDest.IE = string.Empty;
                        irDest.ISUF = string.Empty;
                        irDest.IM = string.Empty;
                    }

                    // The NF-e e-mail is cut to its first 60 characters and trimmed.
                    irDest.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60).Trim();
                    irDest.infNFeRow = irinfNFe;
                    xsd.dest.AdddestRow(irDest);

                    // The recipient address goes out for every model 55 note. For model 65 it goes
                    // out only when the recipient is a customer whose code is not "000000".
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                    {
                        NewDataSet.enderDestRow irEnder = xsd.enderDest.NewenderDestRow();

                        // The street is cleaned, then cut to its first 60 characters and trimmed.
                        // Other text fields are only cleaned.
                        irEnder.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60).Trim();
                        irEnder.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                        {
                            irEnder.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                        }
                        else
                        {
                            irEnder.xCpl = string.Empty;
                        }
                        // A blank neighbourhood is replaced by "?" so that xBairro is never empty.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                        {
                            irEnder.xBairro = "?";
                        }
                        else
                        {
                            irEnder.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                        }

                        // Foreign addresses get the fixed municipality code "9999999" and name
                        // "EXTERIOR". The CEP and phone blocks below also empty those fields for
                        // "EX".
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                        {
                            irEnder.cMun = "9999999";
                            irEnder.xMun = "EXTERIOR";
                        }
                        else
                        {
                            irEnder.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                            irEnder.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                        }

                        irEnder.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            irEnder.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                        }
                        else
                        {
                            irEnder.CEP = string.Empty;
                        }

                        // The country code and name come from the city's Pais record, so a
                        // domestic address shows whatever country that record holds.
                        irEnder.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                        irEnder.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                                irEnder.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14).Trim();
                            else
                                irEnder.fone = string.Empty;

                        }
                        else
                        {
                            irEnder.fone = string.Empty;
                        }

                        irEnder.destRow = irDest;
                        xsd.enderDest.AddenderDestRow(irEnder);
                    }
                }
                // A delivery location block is produced only when the delivery party has a CNPJ or
                // a CPF. All of its text fields go through Pegar_Texto_Acertado without any length
                // limit.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
                {
                    NewDataSet.entregaRow irEnt = xsd.entrega.NewentregaRow();
                    irEnt.CPF = objNota_Fiscal.Entrega.CPF;
                    irEnt.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                    irEnt.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                    irEnt.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                    irEnt.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                    irEnt.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                    irEnt.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                    irEnt.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                    irEnt.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                    irEnt.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                    irEnt.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                    irEnt.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                    irEnt.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                    irEnt.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                    irEnt.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                    irEnt.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);
                    irEnt.infNFeRow = irinfNFe;
                    xsd.entrega.AddentregaRow(irEnt);
                }

                // One autXML row is made per access entry, with CNPJ taking priority over CPF. An
                // entry with both empty still adds a row, with neither field assigned.
                foreach (clsNota_Fiscal_Propria_Acesso_XML acesso in objNota_Fiscal.Acesso_XML)
                {
                    NewDataSet.autXMLRow irAuth = xsd.autXML.NewautXMLRow();
                    if (acesso.CNPJ != string.Empty)
                    {
                        irAuth.CNPJ = acesso.CNPJ;
                        irAuth.CPF = string.Empty;
                    }
                    else
                    {
                        if (acesso.CPF != string.Empty)
                        {
                            irAuth.CNPJ = string.Empty;
                            irAuth.CPF = acesso.CPF;
                        }
                    }

                    irAuth.infNFeRow = irinfNFe;
                    xsd.autXML.AddautXMLRow(irAuth);
                }

                // All per-note running totals are set to zero just before the item loop, and icc
                // restarts at 1.
                totalII = 0; rateioFrete = 0; rateioSeguro = 0; rateioDesconto = 0; rateioOutro = 0; icmsDesonerado = 0; pisDesonerado = 0; cofinsDesonerado = 0; totalIPIDevol = 0;
                icc = 1;
                totalIBS = 0; totalIBSUF = 0; totalIBSMun = 0; totalCBS = 0; totalItens = 0; totalDifIBSUF = 0; totalDifIBSMun = 0; totalDifCBS = 0;

                iTotalItemReforma = 0;
                // For each item, in Itens order, the loop builds det and prod with its shared
                // charges, then DI and export, comb, imposto with ICMS, IPI, II, PIS and COFINS,
                // DIFAL, IBS/CBS, returned IPI, the referenced DFe and infAdProd. In reform mode
                // it also computes and saves vItem.
                foreach (clsNota_Fiscal_Propria_Item iItem in objNota_Fiscal.Itens)
                {
                    // Desonerações
                    icmsDesonerado += iItem.ICMS_Valor_Desoneracao;
                    pisDesonerado += iItem.PIS_Valor_Desoneracao;
                    cofinsDesonerado += iItem.COFINS_Valor_Desoneracao;

                    NewDataSet.detRow irDet = xsd.det.NewdetRow();
                    // The item number is icc, which is only incremented near the end of this
                    // iteration, after the sharing logic has used it to spot the last item.
                    irDet.nItem = icc.ToString();
                    irDet.infNFeRow = irinfNFe;
                    xsd.det.AdddetRow(irDet);

                    NewDataSet.prodRow irProd = xsd.prod.NewprodRow();

                    string sCompl = string.Empty;
                    string codm = string.Empty;
                    string pcd = string.Empty;

                    // When the branch parameter NFE_CODE_MASK is "1", the customer's code mask is
                    // used, or the supplier's if there is no customer. codm only appears later in
                    // infAdProd as "SEU COD:", while cProd always stays the item's own code.
                    if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        codm = Pegar_Texto_Acertado(iItem.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                    }
                    else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                    {
                        codm = Pegar_Texto_Acertado(iItem.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                    }
                    // The customer's order number is copied only when NFE_PEDIDO_CLIENTE is "1"
                    // and the item has one. pcd then feeds xPed and the order text in infAdProd.
                    if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                        if (iItem.Numero_Pedido_Cliente != string.Empty)
                            pcd = Pegar_Texto_Acertado(iItem.Numero_Pedido_Cliente);

                    irProd.cProd = Pegar_Texto_Acertado(iItem.Codigo);
                    // A product without a GTIN is written as "SEM GTIN". The same rule is repeated
                    // for cEANTrib below.
                    if (iItem.Produto.Codigo_GTIN != string.Empty)
                        irProd.cEAN = iItem.Produto.Codigo_GTIN;
                    else
                        irProd.cEAN = "SEM GTIN";
                    irProd.cBarra = string.Empty;

                    // With NFE_DESC_MASK "1", the masked description is preferred when present.
                    // Otherwise the plain description is used and Limpar_Mascara is called on the
                    // item, so the item object is changed here as well.
                    if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        if (iItem.Descricao_Mascarada != string.Empty)
                            sCompl = Pegar_Texto_Acertado(iItem.Descricao_Mascarada);
                        else
                            sCompl = Pegar_Texto_Acertado(iItem.Descricao);
                    }
                    else
                    {
                        sCompl = Pegar_Texto_Acertado(iItem.Descricao);
                        iItem.Limpar_Mascara();
                    }

                    irProd.xProd = sCompl;
                    // Services are written with NCM "00" instead of the product's NCM.
                    if (!iItem.Produto.Eh_Servico)
                    {
                        irProd.NCM = iItem.Produto.NCM;
                    }
                    else
                    {
                        irProd.NCM = "00";
                    }
                    irProd.NVE = string.Empty;
                    irProd.EXTIPI = string.Empty;
                    // Only the digits of the CFOP id are kept. The same digits-only value is
                    // computed again later for the fuel and II checks.
                    irProd.CFOP = Texto.Pegar_Numeros(iItem.CFOPP.ID);
                    irProd.uCom = Pegar_Texto_Acertado(iItem.Unidade_Medida.ID);
                    // Quantity is formatted with 4 decimals, unit price with 10 and the product
                    // total with 2. The taxable-unit fields below use the same precision.
                    irProd.qCom = iItem.Quantidade.Formatar_Numero_SQL(4);
                    irProd.vUnCom = iItem.Valor_Unitario.Formatar_Numero_SQL(10);
                    irProd.vProd = iItem.Total_Produto_Servico.Formatar_Numero_SQL(2);
                    irProd.CEST = Texto.Pegar_Numeros(iItem.CEST);
                    irProd.indEscala = Texto.Pegar_Numeros(iItem.indEscala);
                    irProd.CNPJFab = iItem.CNPJFab.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    irProd.cBenef = iItem.cBenef.Trim();
                    // The short-circuit keeps IBS_CBS from being read when reform mode is off,
                    // since it may be null then. A non-positive credit type is sent empty.
                    if (ehReformaTributaria && iItem.IBS_CBS.gCredPresIBSZFM_tpCredPresIBSZFM > 0)
                    {
                        irProd.tpCredPresIBSZFM = iItem.IBS_CBS.gCredPresIBSZFM_tpCredPresIBSZFM.ToString();
                    }
                    else
                    {
                        irProd.tpCredPresIBSZFM = string.Empty;
                    }
                    irProd.indBemMovelUsado = string.Empty;

                    if (iItem.Produto.Codigo_GTIN != string.Empty)
                    {
                        irProd.cEANTrib = iItem.Produto.Codigo_GTIN;
                    }
                    else
                    {
                        irProd.cEANTrib = "SEM GTIN";
                    }
                    irProd.cBarraTrib = string.Empty;

                    // Without a unit mask, the taxable unit, quantity and price repeat the
                    // commercial ones. With a mask, qTrib comes from
                    // Pegar_Quantidade_Total_Destino and vUnTrib is the total divided by qTrib,
                    // rounded to 10 places away from zero. For example, 100.00 over 3 gives
                    // 33.3333333333. A qTrib of zero leaves vUnTrib at zero instead of dividing.
                    if (iItem.Mascara_Unidade == null)
                    {
                        irProd.uTrib = Pegar_Texto_Acertado(iItem.Unidade_Medida.ID);
                        irProd.qTrib = iItem.Quantidade.Formatar_Numero_SQL(4);
                        irProd.vUnTrib = iItem.Valor_Unitario.Formatar_Numero_SQL(10);
                    }
                    else
                    {
                        decimal qtdTrib = iItem.Mascara_Unidade.Pegar_Quantidade_Total_Destino(iItem.Quantidade);
                        decimal vlUnitTrib;
                        vlUnitTrib = decimal.Zero;
                        if (qtdTrib > decimal.Zero)
                            vlUnitTrib = Math.Round(iItem.Total_Produto_Servico / qtdTrib, 10, MidpointRounding.AwayFromZero);

                        irProd.uTrib = Pegar_Texto_Acertado(iItem.Mascara_Unidade.Unidade_Medida_Destino.ID);
                        irProd.qTrib = qtdTrib.Formatar_Numero_SQL(4);
                        irProd.vUnTrib = vlUnitTrib.Formatar_Numero_SQL(10);
                    }
                    // indTot "0" keeps the item out of the note total, and "1" includes it.
                    if (!iItem.Item_Entra_Total_Nota)
                    {
                        irProd.indTot = "0";
                    }
                    else
                    {
                        irProd.indTot = "1";
                    }

                    decimal descrateio;

                    // The customer order number is cut to its first 15 characters for xPed.
                    if (!string.IsNullOrWhiteSpace(pcd))
                    {
                        irProd.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(pcd, 15).Trim());
                    }
                    else
                    {
                        irProd.xPed = string.Empty;
                    }

                    // The customer-specific parameter NFE_nItemPed_MASK_CUST_{customer id} holds a
                    // .NET numeric format. For example, "000" turns position "7" into "007".
                    // Without a customer or without the parameter the raw position is used, and a
                    // position that is not an integer falls into the catch and is also kept raw.
                    if (!string.IsNullOrWhiteSpace(iItem.Posicao_Pedido_Compra_Cliente))
                    {
                        string nfe_nItemPed_MASK_CUST = string.Empty;
                        if (objNota_Fiscal.Destinatario.Cliente != null)
                        {
                            nfe_nItemPed_MASK_CUST = $"NFE_nItemPed_MASK_CUST_{objNota_Fiscal.Destinatario.Cliente.ID}";
                            nfe_nItemPed_MASK_CUST = clsParametro.Pegar(myConexao, nfe_nItemPed_MASK_CUST, "").Valor;
                        }

                        if (!string.IsNullOrWhiteSpace(nfe_nItemPed_MASK_CUST))
                        {
                            try
                            {
                                irProd.nItemPed = Convert.ToInt32(iItem.Posicao_Pedido_Compra_Cliente).ToString(nfe_nItemPed_MASK_CUST);
                            }
                            catch
                            {
                                irProd.nItemPed = iItem.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                        else
                        {
                            irProd.nItemPed = iItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        irProd.nItemPed = string.Empty;
                    }
                    // A position whose digits parse to zero is cleared. When parsing fails, for
                    // instance on an empty value, the exception is swallowed and nItemPed keeps
                    // what it had.
                    try
                    {
                        if (Convert.ToInt32(Texto.Pegar_Numeros(irProd.nItemPed)) == 0)
                            irProd.nItemPed = string.Empty;
                    }
                    catch { }

                    if (iItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        irProd.nFCI = iItem.Numero_FCI.ToString().ToUpper();
                    }
                    else
                    {
                        irProd.nFCI = string.Empty;
                    }
                    irProd.nRECOPI = string.Empty;

                    // All four shared-charge fields start at "0.00", so that paths which assign
                    // nothing still send a value.
                    irProd.vFrete = decimal.Zero.Formatar_Numero_SQL(2);
                    irProd.vSeg = decimal.Zero.Formatar_Numero_SQL(2);
                    irProd.vDesc = decimal.Zero.Formatar_Numero_SQL(2);
                    irProd.vOutro = decimal.Zero.Formatar_Numero_SQL(2);
                    // Freight is shared by product value. A single item takes all of it. Each
                    // earlier item gets Total_Produto_Servico / Total_Quantidade_x_Unitario ×
                    // Total_Frete, rounded to 2 places, and the last item gets Total_Frete minus
                    // what was already given. Example: items 100, 200 and 300 with a divisor of
                    // 600 and freight 10.00 get 1.67, 3.33 and then 10.00 − 5.00 = 5.00.
                    if (objNota_Fiscal.Total_Frete > decimal.Zero)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            irProd.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
                        }
                        else
                        {
                            // icc below the item count marks a non-last item. The last item takes
                            // the remainder, so rounding differences always land on it.
                            if (icc < objNota_Fiscal.Itens.Count)
                            {
                                total = Math.Round(iItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);
                                rateioFrete += total;
                                irProd.vFrete = total.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                if (objNota_Fiscal.Itens.Count > 1 && icc == objNota_Fiscal.Itens.Count)
                                {
                                    total = objNota_Fiscal.Total_Frete - rateioFrete;
                                    irProd.vFrete = total.Formatar_Numero_SQL(2);
                                }
                            }
                        }
                    }
                    else
                    {
                        irProd.vFrete = decimal.Zero.Formatar_Numero_SQL(2);
                    }

                    // Insurance uses the same share-and-remainder rule, with its own running sum
                    // rateioSeguro.
                    if (objNota_Fiscal.Total_Seguro > decimal.Zero)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            irProd.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
                        }
                        else
                        {
                            if (icc < objNota_Fiscal.Itens.Count)
                            {
                                total = Math.Round(iItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);
                                rateioSeguro += total;
                                irProd.vSeg = total.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                if (objNota_Fiscal.Itens.Count > 1 && icc == objNota_Fiscal.Itens.Count)
                                {
                                    total = objNota_Fiscal.Total_Seguro - rateioSeguro;
                                    irProd.vSeg = total.Formatar_Numero_SQL(2);
                                }
                            }
                        }
                    }
                    else
                    {
                        irProd.vSeg = decimal.Zero.Formatar_Numero_SQL(2);
                    }

                    // The discount share is kept in descrateio, reset for every item, and only
                    // written when positive. The CSOSN credit formulas later parse this vDesc
                    // string back, so the sharing must stay before the ICMS block.
                    descrateio = 0.0m;
                    if (objNota_Fiscal.Total_Desconto > decimal.Zero)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            descrateio = objNota_Fiscal.Total_Desconto;
                        }
                        else
                        {
                            if (icc < objNota_Fiscal.Itens.Count)
                            {
                                descrateio = Math.Round(iItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);
                                rateioDesconto += descrateio;
                            }
                            else
                            {
                                if (objNota_Fiscal.Itens.Count > 1 && icc == objNota_Fiscal.Itens.Count)
                                {
                                    descrateio = objNota_Fiscal.Total_Desconto - rateioDesconto;
                                }
                            }
                        }
                    }
                    if (descrateio > decimal.Zero)
                    {
                        irProd.vDesc = descrateio.Formatar_Numero_SQL(2);
                    }
                    else
                    {
                        irProd.vDesc = decimal.Zero.Formatar_Numero_SQL(2);
                    }

                    // Other expenses follow the same share-and-remainder rule, using rateioOutro.
                    if (objNota_Fiscal.Total_Despesas_Acessorias > decimal.Zero)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            irProd.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
                        }
                        else
                        {
                            if (icc < objNota_Fiscal.Itens.Count)
                            {
                                total = Math.Round(iItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);
                                rateioOutro += total;
                                irProd.vOutro = total.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                if (objNota_Fiscal.Itens.Count > 1 && icc == objNota_Fiscal.Itens.Count)
                                {
                                    total = objNota_Fiscal.Total_Despesas_Acessorias - rateioOutro;
                                    irProd.vOutro = total.Formatar_Numero_SQL(2);
                                }
                            }
                        }
                    }
                    else
                    {
                        irProd.vOutro = decimal.Zero.Formatar_Numero_SQL(2);
                    }

                    irProd.detRow = irDet;
                    xsd.prod.AddprodRow(irProd);

                    // One DI row per import declaration of the item, hung under prod. Dates are
                    // written as yyyy-MM-dd.
                    foreach (clsNota_Fiscal_Propria_Item_DI objItemDI in iItem.Declaracoes_Importacao)
                    {
                        NewDataSet.DIRow irDI = xsd.DI.NewDIRow();

                        irDI.nDI = Pegar_Texto_Acertado(objItemDI.Numero);
                        irDI.dDI = objItemDI.Data_Registro.ToString("yyyy-MM-dd");
                        irDI.xLocDesemb = Pegar_Texto_Acertado(objItemDI.Local_Desembaraco);
                        irDI.UFDesemb = Pegar_Texto_Acertado(objItemDI.UF_Desembaraco);
                        irDI.dDesemb = objItemDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                        irDI.tpViaTransp = ((int)objItemDI.Via_Transporte).ToString();
                        irDI.vAFRMM = objItemDI.Valor_AFRMM.Formatar_Numero_SQL(2);
                        irDI.tpIntermedio = ((int)objItemDI.Tipo_Intermediacao).ToString();
                        irDI.CNPJ = objItemDI.Adquirente_CNPJ;
                        irDI.CPF = string.Empty;
                        // The acquirer's state is sent only when an Adquirente_UF object exists,
                        // and empty otherwise. CPF is always empty.
                        if (objItemDI.Adquirente_UF != null)
                            irDI.UFTerceiro = objItemDI.Adquirente_UF.Sigla;
                        else
                            irDI.UFTerceiro = string.Empty;
                        irDI.cExportador = Pegar_Texto_Acertado(objItemDI.Codigo_Exportador);
                        irDI.prodRow = irProd;
                        xsd.DI.AddDIRow(irDI);

                        // Each addition of the declaration becomes an adi row under its DI. Number
                        // and sequence are formatted without decimals.
                        foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objItemDIAdicao in objItemDI.Adicoes)
                        {
                            NewDataSet.adiRow irAdi = xsd.adi.NewadiRow();

                            // An addition number of int.MinValue or 0 is treated as not informed,
                            // and nAdicao is sent empty.
                            if (objItemDIAdicao.Numero == int.MinValue || objItemDIAdicao.Numero == 0)
                                irAdi.nAdicao = string.Empty;
                            else
                                irAdi.nAdicao = ((decimal)objItemDIAdicao.Numero).Formatar_Numero_SQL(0);

                            irAdi.nSeqAdic = ((decimal)objItemDIAdicao.Sequencial).Formatar_Numero_SQL(0);
                            irAdi.cFabricante = Pegar_Texto_Acertado(objItemDIAdicao.Codigo_Fabricante);
                            irAdi.vDescDI = objItemDIAdicao.Valor_Desconto.Formatar_Numero_SQL(2);
                            irAdi.nDraw = Pegar_Texto_Acertado(objItemDIAdicao.Numero_Drawback);
                            irAdi.DIRow = irDI;
                            xsd.adi.AddadiRow(irAdi);
                        }
                    }

                    // Every export entry gets a detExport row with its drawback number. The
                    // indirect-export child is added only when a registration number is present.
                    foreach (clsNota_Fiscal_Propria_Item_Exportacao objItemExportacao in iItem.Informacoes_Exportacao)
                    {
                        NewDataSet.detExportRow irDetExport = xsd.detExport.NewdetExportRow();

                        irDetExport.nDraw = Pegar_Texto_Acertado(objItemExportacao.Numero_Drawback);
                        irDetExport.prodRow = irProd;
                        xsd.detExport.AdddetExportRow(irDetExport);

                        if (!string.IsNullOrWhiteSpace(objItemExportacao.Numero_Registro_Exportacao))
                        {
                            NewDataSet.exportIndRow irExport = xsd.exportInd.NewexportIndRow();

                            irExport.nRE = objItemExportacao.Numero_Registro_Exportacao;
                            irExport.chNFe = objItemExportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                            irExport.qExport = objItemExportacao.Quantidade_Exportado.Formatar_Numero_SQL(2);
                            irExport.detExportRow = irDetExport;
                            xsd.exportInd.AddexportIndRow(irExport);
                        }
                    }

                    // The item gets a comb group only when its digits-only CFOP is one of the
                    // listed codes. All other CFOPs skip fuel data entirely.
                    string cfop = Texto.Pegar_Numeros(iItem.CFOPP.ID);
                    if (cfop == "1651" || cfop == "1652" || cfop == "1653" || cfop == "1658" ||cfop == "1659" || cfop == "1660" || cfop == "1661" || cfop == "1662" || cfop == "1663" ||
                        cfop == "1664" || cfop == "2651" || cfop == "2652" || cfop == "2653" || cfop == "2658" || cfop == "2659" || cfop == "2660" || cfop == "2661" || cfop == "2662" ||
                        cfop == "2663" || cfop == "2664" || cfop == "3651" || cfop == "3652" || cfop == "3653" || cfop == "5651" || cfop == "5652" || cfop == "5653" || cfop == "5654" ||
                        cfop == "5655" || cfop == "5656" || cfop == "5657" || cfop == "5658" || cfop == "5659" || cfop == "5660" || cfop == "5661" || cfop == "5662" || cfop == "5663" ||
                        cfop == "5664" || cfop == "5665" || cfop == "5666" || cfop == "5667" || cfop == "6651" || cfop == "6652" || cfop == "6653" || cfop == "6654" || cfop == "6655" ||
                        cfop == "6656" || cfop == "6657" || cfop == "6658" || cfop == "6659" || cfop == "6660" || cfop == "6661" || cfop == "6662" || cfop == "6663" || cfop == "6664" ||
                        cfop == "6665" || cfop == "6666" || cfop == "6667" || cfop == "7651" || cfop == "7654" || cfop == "7667")
                    {
                        NewDataSet.combRow irComb = xsd.comb.NewcombRow();

                        // The ANP code and description come from the product when it has an ANP
                        // record, and are empty otherwise. The gas percentage fields are always
                        // sent as zero.
                        if (iItem.Produto.Codigo_ANP != null)
                        {
                            irComb.cProdANP = iItem.Produto.Codigo_ANP.ID;
                            irComb.descANP = iItem.Produto.Codigo_ANP.Descricao;

                            if (iItem.Produto.Codigo_ANP.ID == "210203001")
                            {
                                irComb.pGLP = decimal.Zero.Formatar_Numero_SQL(4);
                                irComb.pGNn = decimal.Zero.Formatar_Numero_SQL(4);
                                irComb.pGNi = decimal.Zero.Formatar_Numero_SQL(4);
                                irComb.vPart = decimal.Zero.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                irComb.pGLP = decimal.Zero.Formatar_Numero_SQL(4);
                                irComb.pGNn = decimal.Zero.Formatar_Numero_SQL(4);
                                irComb.pGNi = decimal.Zero.Formatar_Numero_SQL(4);
                                irComb.vPart = decimal.Zero.Formatar_Numero_SQL(2);
                            }
                        }
                        else
                        {
                            irComb.cProdANP = string.Empty;
                            irComb.descANP = string.Empty;
                            irComb.pGLP = decimal.Zero.Formatar_Numero_SQL(4);
                            irComb.pGNn = decimal.Zero.Formatar_Numero_SQL(4);
                            irComb.pGNi = decimal.Zero.Formatar_Numero_SQL(4);
                            irComb.vPart = decimal.Zero.Formatar_Numero_SQL(2);
                        }
                        // CODIF, temperature quantity and biodiesel percentage are always zero,
                        // and the consumption state is the recipient's state.
                        irComb.CODIF = decimal.Zero.Formatar_Numero_SQL(2);
                        irComb.qTemp = decimal.Zero.Formatar_Numero_SQL(4);
                        irComb.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                        irComb.pBio = decimal.Zero.Formatar_Numero_SQL(4);
                        irComb.prodRow = irProd;
                        xsd.comb.AddcombRow(irComb);
                    }

                    // The item's tax container. The transparency-law total is sent only when it is
                    // above 0.10, and "0.00" otherwise.
                    NewDataSet.impostoRow irImp = xsd.imposto.NewimpostoRow();
                    irImp.detRow = irDet;
                    if (iItem.Lei_Transparencia_Valor_Total > 0.1m)
                    {
                        irImp.vTotTrib = iItem.Lei_Transparencia_Valor_Total.Formatar_Numero_SQL(2);
                    }
                    else
                    {
                        irImp.vTotTrib = decimal.Zero.Formatar_Numero_SQL(2);
                    }
                    xsd.imposto.AddimpostoRow(irImp);

                    string origemICMS = string.Empty;
                    string cstICMS = string.Empty;
                    string csosn = string.Empty;

                    // The ICMS container is added before the CST or CSOSN is known. A code that
                    // matches no case in the switches below leaves this row without any child
                    // group.
                    NewDataSet.ICMSRow irICMS = xsd.ICMS.NewICMSRow();
                    irICMS.impostoRow = irImp;
                    xsd.ICMS.AddICMSRow(irICMS);

                    // Origin falls back to "0" when the origin object is missing or its id is
                    // blank.
                    if (iItem.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(iItem.CST_ICMS_Origem.ID))
                    {
                        origemICMS = iItem.CST_ICMS_Origem.ID;
                        if (origemICMS == string.Empty)
                        {
                            origemICMS = "0";
                        }
                    }
                    else
                    {
                        origemICMS = "0";
                    }
                    
                    cstICMS = iItem.CST_ICMS.ID;
                    if (iItem.CSOSN != null && !string.IsNullOrWhiteSpace(iItem.CSOSN.ID))
                    {
                        csosn = iItem.CSOSN.ID;
                    }

                    // Simples Nacional items without a CSOSN default to "101", so they always
                    // reach a case below.
                    if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        if (string.IsNullOrWhiteSpace(csosn))
                        {
                            csosn = "101";
                        }
                    }

                    // Branches outside Simples Nacional use the CST ICMS switch, and Simples
                    // Nacional branches use the CSOSN switch. Only one ICMS child group is
                    // produced per item.
                    if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        switch (cstICMS)
                        {
                            case "00":
                                NewDataSet.ICMS00Row irCST00 = xsd.ICMS00.NewICMS00Row();
                                irCST00.orig = origemICMS;
                                irCST00.CST = "00";
                                irCST00.modBC = "0";
                                irCST00.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                irCST00.pICMS = iItem.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                // vICMS is reported without FCP: ICMS_Valor minus ICMS_vFCP. For
                                // example, 20.00 with an FCP of 2.00 is sent as 18.00, while the
                                // FCP goes to its own field.
                                irCST00.vICMS = (iItem.ICMS_Valor - iItem.ICMS_vFCP).Formatar_Numero_SQL(2);
                                irCST00.pFCP = iItem.ICMS_pFCP.Formatar_Numero_SQL(2);
                                irCST00.vFCP = iItem.ICMS_vFCP.Formatar_Numero_SQL(2);
                                irCST00.ICMSRow = irICMS;
                                xsd.ICMS00.AddICMS00Row(irCST00);
                                break;

                            case "10":
                                NewDataSet.ICMS10Row irCST10 = xsd.ICMS10.NewICMS10Row();
                                irCST10.orig = origemICMS;
                                irCST10.CST = "10";
                                irCST10.modBC = "0";
                                irCST10.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                // In CST 10 the rate also has the FCP rate taken off, for example
                                // 20% with a 2% FCP is sent as 18.00. CST 00 sends the rate
                                // unchanged.
                                irCST10.pICMS = (iItem.ICMS_Aliquota - iItem.ICMS_pFCP).Formatar_Numero_SQL(2);
                                irCST10.vICMS = (iItem.ICMS_Valor - iItem.ICMS_vFCP).Formatar_Numero_SQL(2);
                                irCST10.vBCFCP = iItem.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                irCST10.pFCP = iItem.ICMS_pFCP.Formatar_Numero_SQL(2);
                                irCST10.vFCP = iItem.ICMS_vFCP.Formatar_Numero_SQL(2);
                                irCST10.modBCST = "4";
                                irCST10.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                irCST10.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST10.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                // The ST rate is the item's own ST rate when positive. Otherwise
                                // it is the destination state's internal rate minus the item's
                                // FCP-ST rate, for example 18 − 2 = 16.00. CST 30, 70 and 90
                                // repeat this rule.
                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCST10.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCST10.pICMSST= (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - iItem.ICMS_pFCPST).Formatar_Numero_SQL(2);
                                irCST10.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCST10.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCST10.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCST10.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                irCST10.vICMSSTDeson = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST10.motDesICMSST = "";
                                irCST10.ICMSRow = irICMS;
                                xsd.ICMS10.AddICMS10Row(irCST10);
                                break;


                            case "20":
                                NewDataSet.ICMS20Row irCST20 = xsd.ICMS20.NewICMS20Row();
                                irCST20.orig = origemICMS;
                                irCST20.CST = "20";
                                irCST20.modBC = "0";
                                irCST20.pRedBC = iItem.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                irCST20.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                irCST20.pICMS = iItem.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                irCST20.vBCFCP = iItem.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                irCST20.pFCP = iItem.ICMS_pFCP.Formatar_Numero_SQL(2);
                                irCST20.vFCP = iItem.ICMS_vFCP.Formatar_Numero_SQL(2);
                                irCST20.vICMS = (iItem.ICMS_Valor - iItem.ICMS_vFCP).Formatar_Numero_SQL(2);
                                // Groups that carry a desonerated value send the item's
                                // desoneration amount and reason, and always set indDeduzDeson to
                                // "1".
                                irCST20.vICMSDeson = iItem.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                irCST20.motDesICMS = iItem.NFE_motDesICMS;
                                irCST20.indDeduzDeson = "1";
                                irCST20.ICMSRow = irICMS;
                                xsd.ICMS20.AddICMS20Row(irCST20);
                                break;

                            case "30":
                                NewDataSet.ICMS30Row irCST30 = xsd.ICMS30.NewICMS30Row();
                                irCST30.orig = origemICMS;
                                irCST30.CST = "30";
                                irCST30.modBCST = "4";
                                irCST30.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                irCST30.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST30.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCST30.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCST30.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - iItem.ICMS_pFCPST).Formatar_Numero_SQL(2);

                                irCST30.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCST30.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCST30.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCST30.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                irCST30.vICMSDeson = iItem.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                irCST30.motDesICMS = iItem.NFE_motDesICMS;
                                irCST30.indDeduzDeson = "1";
                                irCST30.ICMSRow = irICMS;
                                xsd.ICMS30.AddICMS30Row(irCST30);
                                break;

                            // CST 40, 41 and 50 share the ICMS40 group, which keeps the actual CST
                            // value instead of a fixed one.
                            case "40":
                            case "41":
                            case "50":
                                NewDataSet.ICMS40Row irCST40 = xsd.ICMS40.NewICMS40Row();
                                irCST40.orig = origemICMS;
                                irCST40.CST = cstICMS;
                                irCST40.vICMSDeson = iItem.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                irCST40.motDesICMS = iItem.NFE_motDesICMS;
                                irCST40.indDeduzDeson = "1";
                                irCST40.ICMSRow = irICMS;
                                xsd.ICMS40.AddICMS40Row(irCST40);
                                break;

                            case "51":
                                NewDataSet.ICMS51Row irCST51 = xsd.ICMS51.NewICMS51Row();
                                irCST51.orig = origemICMS;
                                irCST51.CST = "51";
                                // The deferral base mode comes from the item when present, and
                                // defaults to "3" otherwise.
                                if (!iItem.ICMS_Diferimento_modBC.IsNullOrWhiteSpace())
                                    irCST51.modBC = iItem.ICMS_Diferimento_modBC;
                                else
                                    irCST51.modBC = "3";
                                irCST51.pRedBC = iItem.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                irCST51.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                irCST51.pICMS = iItem.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                // Operation ICMS, deferral percentage and deferred amount come
                                // from the item's deferral fields. The FCP deferral values follow
                                // further down.
                                irCST51.vICMSOp = iItem.ICMS_Diferimento_vICMSOp.Formatar_Numero_SQL(2);
                                irCST51.pDif = iItem.ICMS_Diferimento_pDif.Formatar_Numero_SQL(2);
                                irCST51.vICMSDif = iItem.ICMS_Diferimento_vICMSDif.Formatar_Numero_SQL(2);
                                irCST51.vICMS = (iItem.ICMS_Valor - iItem.ICMS_vFCP).Formatar_Numero_SQL(2);
                                irCST51.vBCFCP = iItem.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                irCST51.pFCP = iItem.ICMS_pFCP.Formatar_Numero_SQL(2);
                                irCST51.vFCP = iItem.ICMS_vFCP.Formatar_Numero_SQL(2);
                                irCST51.pFCPDif = iItem.ICMS_Diferimento_pFCPDif.Formatar_Numero_SQL(2);
                                irCST51.vFCPDif = iItem.ICMS_Diferimento_vFCPDif.Formatar_Numero_SQL(2);
                                irCST51.cBenefRBC = string.Empty;
                                irCST51.vFCPEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST51.ICMSRow = irICMS;
                                xsd.ICMS51.AddICMS51Row(irCST51);
                                break;

                            // CST 60 sends the item's retained ST base, rate and value. The
                            // retained FCP and effective-value fields are always zero.
                            case "60":
                                NewDataSet.ICMS60Row irCST60 = xsd.ICMS60.NewICMS60Row();
                                irCST60.orig = origemICMS;
                                irCST60.CST = "60";
                                irCST60.vBCSTRet = iItem.ICMS_vBCSTRet.Formatar_Numero_SQL(2);
                                irCST60.pST = iItem.ICMS_pST.Formatar_Numero_SQL(2);
                                irCST60.vICMSSTRet = iItem.ICMS_vICMSSTRet.Formatar_Numero_SQL(2);
                                irCST60.vBCFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.pFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.vFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.vICMSSubstituto = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.pRedBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.vBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.pICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.vICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST60.ICMSRow = irICMS;
                                xsd.ICMS60.AddICMS60Row(irCST60);
                                break;

                            // CST 70 combines base reduction, own ICMS without FCP and ST, and
                            // uses the same ST rate fallback as CST 10.
                            case "70":
                                NewDataSet.ICMS70Row irCST70 = xsd.ICMS70.NewICMS70Row();
                                irCST70.orig = origemICMS;
                                irCST70.CST = "70";
                                irCST70.modBC = "0";
                                irCST70.pRedBC = iItem.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                irCST70.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                irCST70.pICMS = iItem.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                irCST70.vICMS = (iItem.ICMS_Valor - iItem.ICMS_vFCP).Formatar_Numero_SQL(2);
                                irCST70.vBCFCP = iItem.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                irCST70.pFCP = iItem.ICMS_pFCP.Formatar_Numero_SQL(2);
                                irCST70.vFCP = iItem.ICMS_vFCP.Formatar_Numero_SQL(2);
                                irCST70.modBCST = "4";
                                irCST70.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                irCST70.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST70.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCST70.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCST70.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - iItem.ICMS_pFCPST).Formatar_Numero_SQL(2); 

                                irCST70.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCST70.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCST70.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCST70.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                irCST70.vICMSDeson = iItem.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                irCST70.motDesICMS = iItem.NFE_motDesICMS;
                                irCST70.indDeduzDeson = "1";
                                irCST70.vICMSSTDeson = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST70.motDesICMSST = "";
                                irCST70.ICMSRow = irICMS;
                                xsd.ICMS70.AddICMS70Row(irCST70);
                                break;

                            // CST 90 carries at once the own ICMS, the deferral fields of CST 51
                            // and the ST fields with the usual rate fallback.
                            case "90":
                                NewDataSet.ICMS90Row irCST90 = xsd.ICMS90.NewICMS90Row();
                                irCST90.orig = origemICMS;
                                irCST90.CST = "90";
                                irCST90.modBC = "0";
                                irCST90.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                irCST90.pRedBC = iItem.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                irCST90.pICMS = iItem.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                irCST90.vICMS = (iItem.ICMS_Valor - iItem.ICMS_vFCP).Formatar_Numero_SQL(2);
                                irCST90.vBCFCP = iItem.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                irCST90.pFCP = iItem.ICMS_pFCP.Formatar_Numero_SQL(2);
                                irCST90.vFCP = iItem.ICMS_vFCP.Formatar_Numero_SQL(2);

                                irCST90.vICMSOp = iItem.ICMS_Diferimento_vICMSOp.Formatar_Numero_SQL(2);
                                irCST90.pDif = iItem.ICMS_Diferimento_pDif.Formatar_Numero_SQL(2);
                                irCST90.vICMSDif = iItem.ICMS_Diferimento_vICMSDif.Formatar_Numero_SQL(2);
                                irCST90.pFCPDif = iItem.ICMS_Diferimento_pFCPDif.Formatar_Numero_SQL(2);
                                irCST90.vFCPDif = iItem.ICMS_Diferimento_vFCPDif.Formatar_Numero_SQL(2);
                                irCST90.cBenefRBC = string.Empty;
                                irCST90.vFCPEfet = decimal.Zero.Formatar_Numero_SQL(2);

                                irCST90.modBCST = "4";
                                irCST90.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                irCST90.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST90.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCST90.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCST90.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - iItem.ICMS_pFCPST).Formatar_Numero_SQL(2);

                                irCST90.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCST90.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCST90.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCST90.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                irCST90.vICMSDeson = iItem.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                irCST90.motDesICMS = iItem.NFE_motDesICMS;
                                irCST90.indDeduzDeson = "1";
                                irCST90.vICMSSTDeson = decimal.Zero.Formatar_Numero_SQL(2);
                                irCST90.motDesICMSST = "";
                                irCST90.ICMSRow = irICMS;
                                xsd.ICMS90.AddICMS90Row(irCST90);
                                break;
                        }
                    }
                    else
                    {
                        switch (csosn)
                        {
                            // The CSOSN 101 credit is rate / 100 × (item total − shared discount),
                            // with the discount read back from the vDesc string using the "en"
                            // culture. For example, a rate of 2.50 on 1000.00 with a 100.00
                            // discount gives 22.50.
                            case "101":
                                NewDataSet.ICMSSN101Row irCSOSN101 = xsd.ICMSSN101.NewICMSSN101Row();
                                irCSOSN101.orig = origemICMS;
                                irCSOSN101.CSOSN = "101";
                                irCSOSN101.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                irCSOSN101.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0m) * (iItem.Total_Produto_Servico - Convert.ToDecimal(irProd.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2);
                                irCSOSN101.ICMSRow = irICMS;
                                xsd.ICMSSN101.AddICMSSN101Row(irCSOSN101);
                                break;

                            // CSOSN 102, 103, 300 and 400 send only the origin and the CSOSN
                            // itself.
                            case "102":
                            case "103":
                            case "300":
                            case "400":
                                NewDataSet.ICMSSN102Row irCSOSN102 = xsd.ICMSSN102.NewICMSSN102Row();
                                irCSOSN102.orig = origemICMS;
                                irCSOSN102.CSOSN = csosn;
                                irCSOSN102.ICMSRow = irICMS;
                                xsd.ICMSSN102.AddICMSSN102Row(irCSOSN102);
                                break;

                            case "201":
                                NewDataSet.ICMSSN201Row irCSOSN201 = xsd.ICMSSN201.NewICMSSN201Row();
                                irCSOSN201.orig = origemICMS;
                                irCSOSN201.CSOSN = "201";
                                irCSOSN201.modBCST = "4";
                                // The MVA is sent only when IVA is above 0.1, and "0.00"
                                // otherwise. CSOSN 202, 203 and 900 use the same threshold.
                                if (iItem.IVA > 0.1m)
                                {
                                    irCSOSN201.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    irCSOSN201.pMVAST = decimal.Zero.Formatar_Numero_SQL(2);
                                }
                                irCSOSN201.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN201.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCSOSN201.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCSOSN201.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna).Formatar_Numero_SQL(2);

                                irCSOSN201.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCSOSN201.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCSOSN201.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCSOSN201.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                // CSOSN 201 carries ST data and also the Simples credit, computed
                                // the same way as in CSOSN 101.
                                irCSOSN201.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                irCSOSN201.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0m) * (iItem.Total_Produto_Servico - Convert.ToDecimal(irProd.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2);
                                irCSOSN201.ICMSRow = irICMS;
                                xsd.ICMSSN201.AddICMSSN201Row(irCSOSN201);
                                break;

                            // CSOSN 202 and 203 share one group with the real code copied. They
                            // carry ST data but no Simples credit.
                            case "202":
                            case "203":
                                NewDataSet.ICMSSN202Row irCSOSN202 = xsd.ICMSSN202.NewICMSSN202Row();
                                irCSOSN202.orig = origemICMS;
                                irCSOSN202.CSOSN = csosn;
                                irCSOSN202.modBCST = "4";

                                if (iItem.IVA > 0.1m)
                                {
                                    irCSOSN202.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    irCSOSN202.pMVAST = decimal.Zero.Formatar_Numero_SQL(2);
                                }

                                irCSOSN202.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN202.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);

                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCSOSN202.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCSOSN202.pICMSST = (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna).Formatar_Numero_SQL(2);

                                irCSOSN202.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCSOSN202.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCSOSN202.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCSOSN202.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                irCSOSN202.ICMSRow = irICMS;
                                xsd.ICMSSN202.AddICMSSN202Row(irCSOSN202);
                                break;

                            // CSOSN 500 mirrors CST 60: the item's retained ST values, with all
                            // FCP and effective-value fields at zero.
                            case "500":
                                NewDataSet.ICMSSN500Row irCSOSN500 = xsd.ICMSSN500.NewICMSSN500Row();
                                irCSOSN500.orig = origemICMS;
                                irCSOSN500.CSOSN = "500";
                                irCSOSN500.vBCSTRet = iItem.ICMS_vBCSTRet.Formatar_Numero_SQL(2);
                                irCSOSN500.pST = iItem.ICMS_pST.Formatar_Numero_SQL(2);
                                irCSOSN500.vICMSSTRet = iItem.ICMS_vICMSSTRet.Formatar_Numero_SQL(2);
                                irCSOSN500.vBCFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.pFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.vFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.vICMSSubstituto = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.pRedBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.vBCEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.pICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.vICMSEfet = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN500.ICMSRow = irICMS;
                                xsd.ICMSSN500.AddICMSSN500Row(irCSOSN500);
                                break;

                            // CSOSN 900 sends the full ICMS_Valor, without subtracting FCP, plus
                            // ST data. The credit is computed only when both the item total and
                            // the Simples rate exceed 0.1, and is sent as "0" otherwise.
                            case "900":

                                NewDataSet.ICMSSN900Row irCSOSN900 = xsd.ICMSSN900.NewICMSSN900Row();
                                irCSOSN900.orig = origemICMS;
                                irCSOSN900.CSOSN = "900";
                                irCSOSN900.modBC = "0";
                                irCSOSN900.vBC = iItem.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                if (iItem.ICMS_Reducao_Aliquota > 0.1m)
                                {
                                    irCSOSN900.pRedBC = iItem.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    irCSOSN900.pRedBC = decimal.Zero.Formatar_Numero_SQL(2);
                                }
                                irCSOSN900.pICMS = iItem.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                irCSOSN900.vICMS = iItem.ICMS_Valor.Formatar_Numero_SQL(2);

                                irCSOSN900.modBCST = "4";
                                if (iItem.IVA > 0.1m)
                                {
                                    irCSOSN900.pMVAST = iItem.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    irCSOSN900.pMVAST = decimal.Zero.Formatar_Numero_SQL(2); 
                                }
                                irCSOSN900.pRedBCST = decimal.Zero.Formatar_Numero_SQL(2);
                                irCSOSN900.vBCST = iItem.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                if (iItem.ICMS_pICMSST > 0.0m)
                                    irCSOSN900.pICMSST = iItem.ICMS_pICMSST.Formatar_Numero_SQL(2);
                                else
                                    irCSOSN900.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);

                                irCSOSN900.vICMSST = iItem.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                irCSOSN900.vBCFCPST = iItem.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                irCSOSN900.pFCPST = iItem.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                irCSOSN900.vFCPST = iItem.ICMS_vFCPST.Formatar_Numero_SQL(2);

                                if (iItem.Total_Produto_Servico > 0.1m && (objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.1m))
                                {
                                    irCSOSN900.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                    irCSOSN900.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0m) * (iItem.Total_Produto_Servico - Convert.ToDecimal(irProd.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    irCSOSN900.pCredSN = "0";
                                    irCSOSN900.vCredICMSSN = "0";
                                }
                                irCSOSN900.ICMSRow = irICMS;
                                xsd.ICMSSN900.AddICMSSN900Row(irCSOSN900);
                                break;
                        }
                    }

                    // Model 65 never carries IPI. For other models, the group is created when a
                    // CST IPI is set or the IPI rate is positive, and the enquadramento code
                    // defaults to "999".
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                    {
                        if (!(iItem.CST_IPI == null || string.IsNullOrWhiteSpace(iItem.CST_IPI.ID)) || iItem.IPI_Aliquota > 0.0m)
                        {
                            NewDataSet.IPIRow irIPI = xsd.IPI.NewIPIRow();
                            irIPI.CNPJProd = string.Empty;
                            irIPI.cSelo = string.Empty;
                            irIPI.qSelo = decimal.Zero.Formatar_Numero_SQL(2);
                            if (string.IsNullOrWhiteSpace(iItem.CENQ_IPI))
                                irIPI.cEnq = "999";
                            else
                                irIPI.cEnq = iItem.CENQ_IPI;
                            irIPI.impostoRow = irImp;
                            xsd.IPI.AddIPIRow(irIPI);

                            string isipi = string.Empty;
                            // An item without a CST IPI object, reached here only through a
                            // positive rate, is treated as CST "50".
                            if (iItem.CST_IPI == null)
                                isipi = "50";
                            else
                                isipi = iItem.CST_IPI.ID;

                            // CST 00, 49, 50 and 99 go to the taxed group, and any other CST goes
                            // to the non-taxed IPINT group.
                            if (isipi == "00" || isipi == "49" || isipi == "50" || isipi == "99")
                            {
                                NewDataSet.IPITribRow irIPITrib = xsd.IPITrib.NewIPITribRow();
                                irIPITrib.CST = isipi;

                                // The IPI base is the item's IPI base when above 0.1. Otherwise it
                                // is the product total when the rate is above 0.1, and zero
                                // otherwise.
                                if (iItem.IPI_BC_Valor > 0.1m)
                                {
                                    irIPITrib.vBC = iItem.IPI_BC_Valor.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    if (iItem.IPI_Aliquota > 0.1m)
                                    {
                                        irIPITrib.vBC = iItem.Total_Produto_Servico.Formatar_Numero_SQL(2);
                                    }
                                    else
                                    {
                                        irIPITrib.vBC = decimal.Zero.Formatar_Numero_SQL(2);
                                    }
                                }

                                irIPITrib.pIPI = iItem.IPI_Aliquota.Formatar_Numero_SQL(2);
                                irIPITrib.vIPI = iItem.IPI_Valor.Formatar_Numero_SQL(2);
                                irIPITrib.qUnid = iItem.IPI_qUnid.Formatar_Numero_SQL(2);
                                irIPITrib.vUnid = iItem.IPI_vUnid.Formatar_Numero_SQL(4);
                                irIPITrib.IPIRow = irIPI;
                                xsd.IPITrib.AddIPITribRow(irIPITrib);
                            }
                            else
                            {
                                NewDataSet.IPINTRow irIPINT = xsd.IPINT.NewIPINTRow();
                                irIPINT.CST = isipi;
                                irIPINT.IPIRow = irIPI;
                                xsd.IPINT.AddIPINTRow(irIPINT);
                            }
                        }
                    }

                    bool iiGerar = false;
                    cfop = Texto.Pegar_Numeros(iItem.CFOPP.ID);
                    // II is generated whenever the item has an II base or value. Otherwise it is
                    // generated only for import CFOPs (first digit "3") that are not 3201, 3202,
                    // 3211, 3503 or 3553. Each generated value is added to totalII.
                    if (iItem.II_BC_Valor > decimal.Zero || iItem.II_Valor > decimal.Zero)
                    {
                        iiGerar = true;
                    }
                    else
                    {
                        if (Texto.Pegar_Esquerda(cfop, 1) == "3")
                        {
                            // The single | operator evaluates every comparison, with the same
                            // result as ||.
                            if (cfop == "3201" |
                                cfop == "3202" |
                                cfop == "3211" |
                                cfop == "3503" |
                                cfop == "3553")
                            {
                                iiGerar = false;
                            }
                            else
                            {
                                iiGerar = true;
                            }
                        }
                        else
                        {
                            iiGerar = false;
                        }
                    }

                    if (iiGerar)
                    {
                        NewDataSet.IIRow irII = xsd.II.NewIIRow();
                        irII.vBC = iItem.II_BC_Valor.Formatar_Numero_SQL(2);
                        irII.vDespAdu = iItem.II_Valor_Despesas_Aduaneiras.Formatar_Numero_SQL(2);
                        irII.vII = iItem.II_Valor.Formatar_Numero_SQL(2);
                        irII.vIOF = iItem.II_Valor_IOF.Formatar_Numero_SQL(2);
                        totalII += iItem.II_Valor;
                        irII.impostoRow = irImp;
                        xsd.II.AddIIRow(irII);
                    }

                    NewDataSet.PISRow irPIS = xsd.PIS.NewPISRow();
                    irPIS.impostoRow = irImp;
                    xsd.PIS.AddPISRow(irPIS);

                    string cstPIS = string.Empty;
                    // A missing or blank PIS CST becomes "01" when the item has a PIS value, and
                    // "08" otherwise.
                    if (iItem.CST_PIS == null || string.IsNullOrWhiteSpace(iItem.CST_PIS.ID))
                    {
                        if (iItem.PIS_Valor > decimal.Zero)
                        {
                            cstPIS = "01";
                        }
                        else
                        {
                            cstPIS = "08";
                        }
                    }
                    else
                    {
                        cstPIS = iItem.CST_PIS.ID;
                    }

                    // CST 01 and 02 go to PISAliq, 04 to 09 to PISNT, and every other code,
                    // including 49 or 99, to PISOutr with base, rate and value.
                    if (cstPIS == "01" || cstPIS == "02")
                    {
                        NewDataSet.PISAliqRow irPISAliq = xsd.PISAliq.NewPISAliqRow();
                        irPISAliq.CST = cstPIS;
                        irPISAliq.vBC = iItem.PIS_BC_Valor.Formatar_Numero_SQL(2);
                        irPISAliq.pPIS = iItem.PIS_Aliquota.Formatar_Numero_SQL(2);
                        irPISAliq.vPIS = iItem.PIS_Valor.Formatar_Numero_SQL(2);
                        irPISAliq.PISRow = irPIS;
                        xsd.PISAliq.AddPISAliqRow(irPISAliq);
                    }
                    else
                    {
                        if (cstPIS == "04" |
                            cstPIS == "05" |
                            cstPIS == "06" |
                            cstPIS == "07" |
                            cstPIS == "08" |
                            cstPIS == "09")
                        {
                            NewDataSet.PISNTRow irPisNT = xsd.PISNT.NewPISNTRow();
                            irPisNT.CST = cstPIS;
                            irPisNT.PISRow = irPIS;
                            xsd.PISNT.AddPISNTRow(irPisNT);
                        }
                        else
                        {
                            NewDataSet.PISOutrRow irPisOutr = xsd.PISOutr.NewPISOutrRow();
                            irPisOutr.CST = cstPIS;
                            irPisOutr.vBC = iItem.PIS_BC_Valor.Formatar_Numero_SQL(2);
                            irPisOutr.pPIS = iItem.PIS_Aliquota.Formatar_Numero_SQL(2);
                            irPisOutr.vPIS = iItem.PIS_Valor.Formatar_Numero_SQL(2);
                            irPisOutr.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                            irPisOutr.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                            irPisOutr.PISRow = irPIS;
                            xsd.PISOutr.AddPISOutrRow(irPisOutr);
                        }
                    }
                    // CST 05 also gets a PISST group under imposto, using PIS_Aliquota as its rate
                    // and the item's PIS-ST base and value.
                    if (cstPIS == "05")
                    {
                        NewDataSet.PISSTRow irPisST = xsd.PISST.NewPISSTRow();
                        irPisST.vBC = iItem.PISST_vBC.Formatar_Numero_SQL(2);
                        irPisST.pPIS = iItem.PIS_Aliquota.Formatar_Numero_SQL(2);
                        irPisST.vPIS = iItem.PISST_vPIS.Formatar_Numero_SQL(2);
                        irPisST.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                        irPisST.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                        irPisST.indSomaPISST = string.Empty;
                        irPisST.impostoRow = irImp;
                        xsd.PISST.AddPISSTRow(irPisST);
                    }

                    NewDataSet.COFINSRow irCOFINS = xsd.COFINS.NewCOFINSRow();
                    irCOFINS.impostoRow = irImp;
                    xsd.COFINS.AddCOFINSRow(irCOFINS);

                    string cstCOFINS = string.Empty;
                    // COFINS follows exactly the PIS rules: default CST "01" or "08", the same
                    // three-way group choice, and an extra COFINSST for CST 05.
                    if (iItem.CST_COFINS == null || string.IsNullOrWhiteSpace(iItem.CST_COFINS.ID))
                    {
                        if (iItem.COFINS_Valor > decimal.Zero)
                        {
                            cstCOFINS = "01";
                        }
                        else
                        {
                            cstCOFINS = "08";
                        }
                    }
                    else
                    {
                        cstCOFINS = iItem.CST_COFINS.ID;
                    }
                    if (cstCOFINS == "01" || cstCOFINS == "02")
                    {
                        NewDataSet.COFINSAliqRow irCOFINSAliq = xsd.COFINSAliq.NewCOFINSAliqRow();
                        irCOFINSAliq.CST = cstCOFINS;
                        irCOFINSAliq.vBC = iItem.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                        irCOFINSAliq.pCOFINS = iItem.COFINS_Aliquota.Formatar_Numero_SQL(2);
                        irCOFINSAliq.vCOFINS = iItem.COFINS_Valor.Formatar_Numero_SQL(2);
                        irCOFINSAliq.COFINSRow = irCOFINS;
                        xsd.COFINSAliq.AddCOFINSAliqRow(irCOFINSAliq);
                    }
                    else
                    {
                        if (cstCOFINS == "04" ||
                            cstCOFINS == "05" ||
                            cstCOFINS == "06" ||
                            cstCOFINS == "07" ||
                            cstCOFINS == "08" ||
                            cstCOFINS == "09")
                        {
                            NewDataSet.COFINSNTRow irCOFINSNT = xsd.COFINSNT.NewCOFINSNTRow();
                            irCOFINSNT.CST = cstCOFINS;
                            irCOFINSNT.COFINSRow = irCOFINS;
                            xsd.COFINSNT.AddCOFINSNTRow(irCOFINSNT);
                        }
                        else
                        {
                            NewDataSet.COFINSOutrRow irCOFINSOutr = xsd.COFINSOutr.NewCOFINSOutrRow();
                            irCOFINSOutr.CST = cstCOFINS;
                            irCOFINSOutr.vBC = iItem.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                            irCOFINSOutr.pCOFINS = iItem.COFINS_Aliquota.Formatar_Numero_SQL(2);
                            irCOFINSOutr.vCOFINS = iItem.COFINS_Valor.Formatar_Numero_SQL(2);
                            irCOFINSOutr.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                            irCOFINSOutr.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                            irCOFINSOutr.COFINSRow = irCOFINS;
                            xsd.COFINSOutr.AddCOFINSOutrRow(irCOFINSOutr);
                        }
                    }

                    if (cstCOFINS == "05")
                    {
                        NewDataSet.COFINSSTRow irCofinsST = xsd.COFINSST.NewCOFINSSTRow();
                        irCofinsST.vBC = iItem.COFINSST_vBC.Formatar_Numero_SQL(2);
                        irCofinsST.pCOFINS = iItem.COFINS_Aliquota.Formatar_Numero_SQL(2);
                        irCofinsST.vCOFINS = iItem.COFINSST_vCOFINS.Formatar_Numero_SQL(2);
                        irCofinsST.qBCProd = decimal.Zero.Formatar_Numero_SQL(2);
                        irCofinsST.vAliqProd = decimal.Zero.Formatar_Numero_SQL(2);
                        irCofinsST.indSomaCOFINSST = string.Empty;
                        irCofinsST.impostoRow = irImp;
                        xsd.COFINSST.AddCOFINSSTRow(irCofinsST);
                    }

                    // DIFAL goes out only on model 55 interstate sales to a final consumer who
                    // does not pay ICMS, and only when the origin or destination share is
                    // positive. Model 55 always has a dest row, so dest[0] exists here.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        if (irIde.idDest == "2" && irIde.indFinal == "1" && xsd.dest[0].indIEDest == "9")
                        {
                            if (iItem.ICMS_DIFAL_vICMSUFRemet > decimal.Zero || iItem.ICMS_DIFAL_vICMSUFDest > decimal.Zero)
                            {
                                NewDataSet.ICMSUFDestRow irICMSUFDest = xsd.ICMSUFDest.NewICMSUFDestRow();
                                irICMSUFDest.vBCFCPUFDest = iItem.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                                // The FCP base for the destination state is sent with the same
                                // value as the ICMS base for the destination state.
                                irICMSUFDest.vBCUFDest = iItem.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                                irICMSUFDest.pFCPUFDest = iItem.ICMS_DIFAL_pFCPUFDest.Formatar_Numero_SQL(2);
                                irICMSUFDest.pICMSUFDest = iItem.ICMS_DIFAL_pICMSUFDest.Formatar_Numero_SQL(2);
                                irICMSUFDest.pICMSInter = iItem.ICMS_DIFAL_pICMSInter.Formatar_Numero_SQL(2);
                                irICMSUFDest.pICMSInterPart = iItem.ICMS_DIFAL_pICMSInterPart.Formatar_Numero_SQL(2);
                                irICMSUFDest.vFCPUFDest = iItem.ICMS_DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
                                irICMSUFDest.vICMSUFDest = iItem.ICMS_DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
                                irICMSUFDest.vICMSUFRemet = iItem.ICMS_DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);
                                irICMSUFDest.impostoRow = irImp;
                                xsd.ICMSUFDest.AddICMSUFDestRow(irICMSUFDest);
                            }
                        }
                    }

                    // In reform mode every item gets an IBSCBS row with its CST and
                    // classification. The detailed values follow only when the CST enables
                    // gIBSCBS.
                    if (ehReformaTributaria)
                    {
                        NewDataSet.IBSCBSRow irIBSCBS = xsd.IBSCBS.NewIBSCBSRow();
                        irIBSCBS.CST = iItem.IBS_CBS.CST_ID;
                        irIBSCBS.cClassTrib = iItem.IBS_CBS.cClassTrib;
                        irIBSCBS.indDoacao = string.Empty;
                        irIBSCBS.impostoRow = irImp;
                        xsd.IBSCBS.AddIBSCBSRow(irIBSCBS);

                        if (iItem.IBS_CBS.CST.ind_gIBSCBS)
                        {
                            NewDataSet.gIBSCBSRow irIBSCBSCBS = xsd.gIBSCBS.NewgIBSCBSRow();
                            irIBSCBSCBS.vBC = iItem.IBS_CBS.gIBSCBS_vBC.Formatar_Numero_SQL(2);
                            // Only items whose CST enables gIBSCBS add their base to
                            // iTotalItemReforma and their values to the IBS, IBS-state,
                            // IBS-municipal and CBS totals.
                            iTotalItemReforma += iItem.IBS_CBS.gIBSCBS_vBC;
                            irIBSCBSCBS.vIBS = iItem.IBS_CBS.gIBSCBS_vIBS.Formatar_Numero_SQL(2);
                            totalIBS += iItem.IBS_CBS.gIBSCBS_vIBS;
                            irIBSCBSCBS.IBSCBSRow = irIBSCBS;
                            xsd.gIBSCBS.AddgIBSCBSRow(irIBSCBSCBS);

                            NewDataSet.gIBSUFRow irIBSUF = xsd.gIBSUF.NewgIBSUFRow();
                            irIBSUF.pIBSUF = iItem.IBS_CBS.gIBSCBS_gIBSUF_pIBSUF.Formatar_Numero_SQL(2);
                            irIBSUF.vIBSUF = iItem.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF.Formatar_Numero_SQL(2);
                            totalIBSUF += iItem.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF;
                            irIBSUF.gIBSCBSRow = irIBSCBSCBS;
                            xsd.gIBSUF.AddgIBSUFRow(irIBSUF);

                            // The reduction (gRed) and deferral (gDif) subgroups appear only when
                            // their percentage is positive. The same tables are reused under the
                            // state IBS, municipal IBS and CBS parents, told apart by which parent
                            // row property is set.
                            if (iItem.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq > 0.0m)
                            {
                                NewDataSet.gRedRow irgRedRow = xsd.gRed.NewgRedRow();
                                irgRedRow.pRedAliq = iItem.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq.Formatar_Numero_SQL(2);
                                irgRedRow.pAliqEfet = iItem.IBS_CBS.gIBSCBS_gIBSUF_gRed_pAliqEfet.Formatar_Numero_SQL(2);
                                irgRedRow.gIBSUFRow = irIBSUF;
                                xsd.gRed.AddgRedRow(irgRedRow);
                            }

                            if (iItem.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif > 0.0m)
                            {
                                NewDataSet.gDifRow irgDifIBSUF = xsd.gDif.NewgDifRow();
                                irgDifIBSUF.pDif = iItem.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif.Formatar_Numero_SQL(2);
                                irgDifIBSUF.vDif = iItem.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif.Formatar_Numero_SQL(2);
                                totalDifIBSUF += iItem.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif;
                                irgDifIBSUF.gIBSUFRow = irIBSUF;
                                xsd.gDif.AddgDifRow(irgDifIBSUF);
                            }

                            NewDataSet.gIBSMunRow irIBSMun = xsd.gIBSMun.NewgIBSMunRow();
                            irIBSMun.pIBSMun = iItem.IBS_CBS.gIBSCBS_gIBSMun_pIBSMun.Formatar_Numero_SQL(2);
                            irIBSMun.vIBSMun = iItem.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun.Formatar_Numero_SQL(2);
                            totalIBSMun += iItem.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun;
                            irIBSMun.gIBSCBSRow = irIBSCBSCBS;
                            xsd.gIBSMun.AddgIBSMunRow(irIBSMun);

                            if (iItem.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq > 0.0m)
                            {
                                NewDataSet.gRedRow irgRedRow = xsd.gRed.NewgRedRow();
                                irgRedRow.pRedAliq = iItem.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq.Formatar_Numero_SQL(2);
                                irgRedRow.pAliqEfet = iItem.IBS_CBS.gIBSCBS_gIBSMun_gRed_pAliqEfet.Formatar_Numero_SQL(2);
                                irgRedRow.gIBSMunRow = irIBSMun;
                                xsd.gRed.AddgRedRow(irgRedRow);
                            }

                            if (iItem.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif > 0.0m)
                            {
                                NewDataSet.gDifRow irgDifIBSMun = xsd.gDif.NewgDifRow();
                                irgDifIBSMun.pDif = iItem.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif.Formatar_Numero_SQL(2);
                                irgDifIBSMun.vDif = iItem.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif.Formatar_Numero_SQL(2);
                                totalDifIBSMun += iItem.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif;
                                irgDifIBSMun.gIBSMunRow = irIBSMun;
                                xsd.gDif.AddgDifRow(irgDifIBSMun);
                            }

                            NewDataSet.gCBSRow irCBS = xsd.gCBS.NewgCBSRow();
                            irCBS.pCBS = iItem.IBS_CBS.gIBSCBS_gCBS_pCBS.Formatar_Numero_SQL(2);
                            irCBS.vCBS = iItem.IBS_CBS.gIBSCBS_gCBS_vCBS.Formatar_Numero_SQL(2);
                            totalCBS += iItem.IBS_CBS.gIBSCBS_gCBS_vCBS;
                            irCBS.gIBSCBSRow = irIBSCBSCBS;
                            xsd.gCBS.AddgCBSRow(irCBS);

                            if (iItem.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq > 0.0m)
                            {
                                NewDataSet.gRedRow irgRedRow = xsd.gRed.NewgRedRow();
                                irgRedRow.pRedAliq = iItem.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq.Formatar_Numero_SQL(2);
                                irgRedRow.pAliqEfet = iItem.IBS_CBS.gIBSCBS_gCBS_gRed_pAliqEfet.Formatar_Numero_SQL(2);
                                irgRedRow.gCBSRow = irCBS;
                                xsd.gRed.AddgRedRow(irgRedRow);
                            }

                            if (iItem.IBS_CBS.gIBSCBS_gCBS_gDif_pDif > 0.0m)
                            {
                                NewDataSet.gDifRow irgDifCBS = xsd.gDif.NewgDifRow();
                                irgDifCBS.pDif = iItem.IBS_CBS.gIBSCBS_gCBS_gDif_pDif.Formatar_Numero_SQL(2);
                                irgDifCBS.vDif = iItem.IBS_CBS.gIBSCBS_gCBS_gDif_vDif.Formatar_Numero_SQL(2);
                                totalDifCBS += iItem.IBS_CBS.gIBSCBS_gCBS_gDif_vDif;
                                irgDifCBS.gCBSRow = irCBS;
                                xsd.gDif.AddgDifRow(irgDifCBS);
                            }
                            // The regular-taxation group is sent only when both the regular CST
                            // and the regular classification are filled.
                            if (!iItem.IBS_CBS.gIBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace() &&
                                !iItem.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg.IsNullOrWhiteSpace())
                            {
                                NewDataSet.gTribRegularRow irgTribRegular = xsd.gTribRegular.NewgTribRegularRow();
                                irgTribRegular.CSTReg = iItem.IBS_CBS.gIBSCBS_gTribRegular_CSTReg;
                                irgTribRegular.cClassTribReg = iItem.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg;
                                irgTribRegular.pAliqEfetRegIBSUF = iItem.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSUF.Formatar_Numero_SQL(2);
                                irgTribRegular.vTribRegIBSUF = iItem.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSUF.Formatar_Numero_SQL(2);
                                irgTribRegular.pAliqEfetRegIBSMun = iItem.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSMun.Formatar_Numero_SQL(2);
                                irgTribRegular.vTribRegIBSMun = iItem.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSMun.Formatar_Numero_SQL(2);
                                irgTribRegular.pAliqEfetRegCBS = iItem.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegCBS.Formatar_Numero_SQL(2);
                                irgTribRegular.vTribRegCBS = iItem.IBS_CBS.gIBSCBS_gTribRegular_vTribRegCBS.Formatar_Numero_SQL(2);
                                irgTribRegular.gIBSCBSRow = irIBSCBSCBS;
                                xsd.gTribRegular.AddgTribRegularRow(irgTribRegular);
                            }

                        }
                    }

                    // On model 55 only, returned-goods IPI is sent when either the percentage or
                    // the value is positive, and the value is added to totalIPIDevol.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        if (iItem.ImpostoDevol_pDevol > decimal.Zero || iItem.ImpostoDevol_vIPIDevol > decimal.Zero)
                        {
                            NewDataSet.impostoDevolRow irDevol = xsd.impostoDevol.NewimpostoDevolRow();
                            irDevol.pDevol = iItem.ImpostoDevol_pDevol.Formatar_Numero_SQL(2);
                            irDevol.vIPIDevol = iItem.ImpostoDevol_vIPIDevol.Formatar_Numero_SQL(2);
                            totalIPIDevol += iItem.ImpostoDevol_vIPIDevol;
                            irDevol.detRow = irDet;
                            xsd.impostoDevol.AddimpostoDevolRow(irDevol);
                        }
                    }

                    // The dictionary built before the loop gives the item its referenced document.
                    // A DBNull item number is sent as an empty string.
                    if (dictionaryAcessoChaveDFeReferenciado.ContainsKey(iItem.ID))
                    {
                        DataRow rowdrd = dictionaryAcessoChaveDFeReferenciado[iItem.ID];
                        NewDataSet.DFeReferenciadoRow irDfe = xsd.DFeReferenciado.NewDFeReferenciadoRow();
                        irDfe.chaveAcesso = rowdrd["fiotdr_chave_acesso"].ToString().Trim();
                        if (!rowdrd["fiotdr_nitem"].Equals(DBNull.Value))
                            irDfe.nItem = rowdrd["fiotdr_nitem"].ToString();
                        else
                            irDfe.nItem = string.Empty;
                        irDfe.detRow = irDet;
                        xsd.DFeReferenciado.AddDFeReferenciadoRow(irDfe);
                    }

                    // The automatic text is built in this order: client code, customer order, lot
                    // summary, FCI notice, FCP-ST amounts. The user's own item text is appended
                    // afterwards.
                    ifa = string.Empty;
                    ifb = string.Empty;

                    if (codm != string.Empty)
                    {
                        ifa = "SEU COD: " + codm + " ";
                    }
                    if (pcd != string.Empty)
                    {
                        // With NFE_PED_CLI_ANFAVEA "1", the order is written between pipes and the
                        // position is padded to width 3, for example "|4500|007|". Otherwise it
                        // reads "SEU PEDIDO: 4500 / Item: 7".
                        if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                        {
                            ifa = ifa + "|" + pcd + "|";
                            if (!string.IsNullOrWhiteSpace(iItem.Posicao_Pedido_Compra_Cliente))
                            {
                                ifa = ifa + Texto.Preencher_Zeros(iItem.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                            }
                        }
                        else
                        {
                            ifa = ifa + "SEU PEDIDO: " + pcd + " ";
                            if (!string.IsNullOrWhiteSpace(iItem.Posicao_Pedido_Compra_Cliente))
                            {
                                ifa = ifa + "/ Item: " + iItem.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                    }

                    // When NFE_INFO_LOTE is "1", the item's lot summary is appended if it is not
                    // blank.
                    if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        string sLtes = iItem.Pegar_Resumo_Lotes();
                        if (!string.IsNullOrWhiteSpace(sLtes))
                        {
                            ifa = ifa + sLtes + " ";
                        }
                    }

                    if (iItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        ifa = ifa + " [Resolucao do Senado Federal 13/12, FCI No. " + iItem.Numero_FCI.ToString() + "]";
                    }

                    if (iItem.ICMS_vFCPST > 0.0m)
                    {
                        // The "C2" format follows the current culture's currency format, so the
                        // symbol and separators depend on the running machine.
                        ifa = ifa + " BC FCP-ST: " + iItem.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + iItem.ICMS_vFCPST.ToString("C2") + " ";
                    }

                    ifa = ifa.Trim();

                    // infAdProd combines the automatic text and the user text. Only the automatic
                    // part is stored back on the item through Atualizar_Informacao_Adicional_Item.
                    ifb = (ifa + " " + iItem.NFE_infAdProd_Usuario.Trim()).Trim();
                    if (!string.IsNullOrWhiteSpace(ifb))
                    {
                        irDet.infAdProd = ifb;
                    }
                    else
                    {
                        irDet.infAdProd = string.Empty;
                    }
                    iItem.Atualizar_Informacao_Adicional_Item(ifa.Trim());

                    // Incremented after the sharing logic and before vItem, so the next item sees
                    // its own 1-based position.
                    icc += 1;

                    decimal vDesc, vFrete, vSeg, vOutro;
                    vDesc = 0.0m;
                    vFrete = 0.0m;
                    vSeg = 0.0m;
                    vOutro = 0.0m;
                    // The shared charges are read back from their formatted strings with the
                    // invariant culture. A string that fails to parse leaves its variable at zero.
                    decimal.TryParse(irProd.vDesc, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out vDesc);
                    decimal.TryParse(irProd.vFrete, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out vFrete);
                    decimal.TryParse(irProd.vSeg, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out vSeg);
                    decimal.TryParse(irProd.vOutro, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out vOutro);
                    if (ehReformaTributaria)
                    {
                        // vItem = product total − discount + freight + insurance + other + IPI +
                        // returned IPI + II + ST + FCP-ST. For example, 100.00 − 5.00 + 10.00 + 0
                        // + 0 + 10.00 gives 115.00.
                        decimal iVlItem = iItem.Total_Produto_Servico - vDesc + vFrete + vSeg + vOutro + iItem.IPI_Valor + iItem.ImpostoDevol_vIPIDevol + iItem.II_Valor + iItem.ICMS_ST_Valor + iItem.ICMS_vFCPST;
                        totalItens += iVlItem;
                        irDet.vItem = iVlItem.Formatar_Numero_SQL(2);
                        editor = new SQLEdit();
                        // The value is saved on the item's database row right away, before the
                        // dataset is finished, with single quotes in the key doubled inside the
                        // WHERE text.
                        editor.Edit("Fiscal_Document_Out_Item", "WHERE fiot_pkey = '" + $"{iItem.Pkey}".Replace("'", "''") + "'", SQLEdit.eType.Update);
                        editor.Fd("fiot_det_vItem", iVlItem, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                        editor.CreateSQL();
                        myConexao.Executar_Sql(editor.SQL);
                    }
                    else
                    {
                        irDet.vItem = string.Empty;
                    }

                }
                iTotal = xsd.total.NewtotalRow();
                if (ehReformaTributaria)
                {
                    // vNFTot is the sum of every vItem, rounded to 2 places away from zero and
                    // saved on the note's row with the same quote-doubling.
                    totalItens = Math.Round(totalItens, 2, MidpointRounding.AwayFromZero);
                    iTotal.vNFTot = totalItens.Formatar_Numero_SQL(2);
                    editor = new SQLEdit();
                    editor.Edit("Fiscal_Document_Out", "WHERE fiou_pkey = '" + $"{objNota_Fiscal.Pkey}".Replace("'", "''") + "'", SQLEdit.eType.Update);
                    editor.Fd("fiou_vNFTot", totalItens, SQLEdit.eSQLEdit_DataType.NUMERICO, 0, false);
                    editor.CreateSQL();
                    myConexao.Executar_Sql(editor.SQL);
                }
                else
                {
                    iTotal.vNFTot = string.Empty;
                }

                iTotal.infNFeRow = irinfNFe;
                xsd.total.AddtotalRow(iTotal);

                iICMSTot = xsd.ICMSTot.NewICMSTotRow();
                // Most ICMSTot fields come from the note's own totals, not from the per-item rows.
                // vII and vIPIDevol are the exceptions and come from the loop sums. vICMS again
                // has FCP taken off.
                iICMSTot.vBC = objNota_Fiscal.ICMS_Valor_Base.Formatar_Numero_SQL(2);
                iICMSTot.vICMS = (objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP).Formatar_Numero_SQL(2);
                iICMSTot.vICMSDeson = objNota_Fiscal.ICMS_Desonerado.Formatar_Numero_SQL(2);
                iICMSTot.vBCST = objNota_Fiscal.ICMS_ST_Valor_Base.Formatar_Numero_SQL(2);
                iICMSTot.vST = objNota_Fiscal.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                iICMSTot.vProd = objNota_Fiscal.Total_Produtos_Servicos.Formatar_Numero_SQL(2);
                iICMSTot.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
                iICMSTot.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
                iICMSTot.vDesc = objNota_Fiscal.Total_Desconto.Formatar_Numero_SQL(2);
                iICMSTot.vII = totalII.Formatar_Numero_SQL(2);
                iICMSTot.vIPI = objNota_Fiscal.IPI_Valor.Formatar_Numero_SQL(2);
                iICMSTot.vPIS = objNota_Fiscal.PIS_Valor.Formatar_Numero_SQL(2);
                iICMSTot.vCOFINS = objNota_Fiscal.COFINS_Valor.Formatar_Numero_SQL(2);
                iICMSTot.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
                iICMSTot.vNF = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
                // The transparency-law total is sent when positive, and "0.00" otherwise.
                if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > decimal.Zero)
                {
                    iICMSTot.vTotTrib = objNota_Fiscal.Total_Tributos_Lei_Transparencia.Formatar_Numero_SQL(2);
                }
                else
                {
                    iICMSTot.vTotTrib = decimal.Zero.Formatar_Numero_SQL(2);
                }
                iICMSTot.vFCPUFDest = objNota_Fiscal.DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
                iICMSTot.vICMSUFDest = objNota_Fiscal.DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
                iICMSTot.vICMSUFRemet = objNota_Fiscal.DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);
                iICMSTot.vFCP = objNota_Fiscal.ICMS_vFCP.Formatar_Numero_SQL(2);
                iICMSTot.vFCPST = objNota_Fiscal.ICMS_vFCPST.Formatar_Numero_SQL(2);
                // The retained FCP-ST and all single-phase (mono) totals are always sent as zero.
                iICMSTot.vFCPSTRet = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.vIPIDevol = totalIPIDevol.Formatar_Numero_SQL(2);
                iICMSTot.qBCMono = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.vICMSMono = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.qBCMonoReten = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.vICMSMonoReten = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.qBCMonoRet = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.vICMSMonoRet = decimal.Zero.Formatar_Numero_SQL(2);
                iICMSTot.totalRow = iTotal;
                xsd.ICMSTot.AddICMSTotRow(iICMSTot);

                // The withheld-tax group appears when any of the seven header amounts is positive.
                // The single | evaluates all of them, and each field is then sent as its amount or
                // as "0.00".
                if (Convert.ToDecimal(rowNota["fiou_pis_valor_retido_fonte"]) > 0.0m |
                    Convert.ToDecimal(rowNota["fiou_cofins_valor_retido_fonte"]) > 0.0m |
                    Convert.ToDecimal(rowNota["fiou_csll_valor_retido_fonte"]) > 0.0m |
                    Convert.ToDecimal(rowNota["fiou_irrf_valor_retido_fonte_bc"]) > 0.0m |
                    Convert.ToDecimal(rowNota["fiou_irrf_valor_retido_fonte"]) > 0.0m |
                    Convert.ToDecimal(rowNota["fiou_prev_valor_retido_fonte_bc"]) > 0.0m |
                    Convert.ToDecimal(rowNota["fiou_prev_valor_retido_fonte"]) > 0.0m)
                {
                    NewDataSet.retTribRow iRetTrib = xsd.retTrib.NewretTribRow();
                    if (Convert.ToDecimal(rowNota["fiou_pis_valor_retido_fonte"]) > 0.0m)
                        iRetTrib.vRetPIS = Convert.ToDecimal(rowNota["fiou_pis_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vRetPIS = 0.0m.Formatar_Numero_SQL(2);

                    if (Convert.ToDecimal(rowNota["fiou_cofins_valor_retido_fonte"]) > 0.0m)
                        iRetTrib.vRetCOFINS = Convert.ToDecimal(rowNota["fiou_cofins_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vRetCOFINS = 0.0m.Formatar_Numero_SQL(2);

                    if (Convert.ToDecimal(rowNota["fiou_csll_valor_retido_fonte"]) > 0.0m)
                        iRetTrib.vRetCSLL = Convert.ToDecimal(rowNota["fiou_csll_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vRetCSLL = 0.0m.Formatar_Numero_SQL(2);

                    if (Convert.ToDecimal(rowNota["fiou_irrf_valor_retido_fonte_bc"]) > 0.0m)
                        iRetTrib.vBCIRRF = Convert.ToDecimal(rowNota["fiou_irrf_valor_retido_fonte_bc"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vBCIRRF = 0.0m.Formatar_Numero_SQL(2);

                    if (Convert.ToDecimal(rowNota["fiou_irrf_valor_retido_fonte"]) > 0.0m)
                        iRetTrib.vIRRF = Convert.ToDecimal(rowNota["fiou_irrf_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vIRRF = 0.0m.Formatar_Numero_SQL(2);

                    if (Convert.ToDecimal(rowNota["fiou_prev_valor_retido_fonte_bc"]) > 0.0m)
                        iRetTrib.vBCRetPrev = Convert.ToDecimal(rowNota["fiou_prev_valor_retido_fonte_bc"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vBCRetPrev = 0.0m.Formatar_Numero_SQL(2);

                    if (Convert.ToDecimal(rowNota["fiou_prev_valor_retido_fonte"]) > 0.0m)
                        iRetTrib.vRetPrev = Convert.ToDecimal(rowNota["fiou_prev_valor_retido_fonte"]).Formatar_Numero_SQL(2);
                    else
                        iRetTrib.vRetPrev = 0.0m.Formatar_Numero_SQL(2);

                    iRetTrib.totalRow = iTotal;
                    xsd.retTrib.AddretTribRow(iRetTrib);
                }

                if (ehReformaTributaria)
                {
                    // The reform totals hang from the total row. The IBS row carries the IBS
                    // total, with presumed credits at zero.
                    NewDataSet.IBSCBSTotRow irIBSCBSTot = xsd.IBSCBSTot.NewIBSCBSTotRow();
                    irIBSCBSTot.vBCIBSCBS = iTotalItemReforma.Formatar_Numero_SQL(2);
                    irIBSCBSTot.totalRow = iTotal;
                    xsd.IBSCBSTot.AddIBSCBSTotRow(irIBSCBSTot);

                    NewDataSet.gIBSRow irgIBSTot = xsd.gIBS.NewgIBSRow();
                    irgIBSTot.vIBS = totalIBS.Formatar_Numero_SQL(2);
                    irgIBSTot.vCredPres = decimal.Zero.Formatar_Numero_SQL(2);
                    irgIBSTot.vCredPresCondSus = decimal.Zero.Formatar_Numero_SQL(2);
                    irgIBSTot.IBSCBSTotRow = irIBSCBSTot;
                    xsd.gIBS.AddgIBSRow(irgIBSTot);

                    // The state and municipal IBS totals and the CBS totals are set through
                    // IBS_CBS_Schema_Complemento on the gIBS row rather than through extra dataset
                    // rows. Devolution and presumed-credit fields are zero.
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF = totalIBSUF.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib = decimal.Zero.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif = totalDifIBSUF.Formatar_Numero_SQL(2);

                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun = totalIBSMun.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib = decimal.Zero.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif = totalDifIBSMun.Formatar_Numero_SQL(2);

                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif = totalDifCBS.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib = decimal.Zero.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS = totalCBS.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres = decimal.Zero.Formatar_Numero_SQL(2);
                    irgIBSTot.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus = decimal.Zero.Formatar_Numero_SQL(2);
                }

                // Model 55 turns the freight type enum into modFrete 0, 1, 2, 3, 4 or 9, with "9"
                // also used for unknown values. Model 65 is always "9", and any other model leaves
                // modFrete unassigned.
                irTRansp = xsd.transp.NewtranspRow();
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                    {
                        irTRansp.modFrete = "0";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                    {
                        irTRansp.modFrete = "1";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                    {
                        irTRansp.modFrete = "2";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                    {
                        irTRansp.modFrete = "3";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                    {
                        irTRansp.modFrete = "4";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                    {
                        irTRansp.modFrete = "9";
                    }
                    else
                    {
                        irTRansp.modFrete = "9";
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    irTRansp.modFrete = "9";
                }
                irTRansp.vagao = string.Empty;
                irTRansp.balsa = string.Empty;
                irTRansp.infNFeRow = irinfNFe;
                xsd.transp.AddtranspRow(irTRansp);

                // The carrier block requires a Transportadora object and a model other than 65.
                // Its data is read from the Transporte object.
                if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    NewDataSet.transportaRow irTransporta = xsd.transporta.NewtransportaRow();
                    // A legal entity sends a CNPJ and an IE made of digits only. An individual
                    // sends a CPF. Any other type sends both documents empty.
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        irTransporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                        irTransporta.CPF = string.Empty;
                    }
                    else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                    {
                        irTransporta.CNPJ = string.Empty;
                        irTransporta.CPF = objNota_Fiscal.Transporte.CPF;
                    }
                    else
                    {
                        irTransporta.CNPJ = string.Empty;
                        irTransporta.CPF = string.Empty;
                    }

                    irTransporta.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        irTransporta.IE = objNota_Fiscal.Transporte.IE.Pegar_Numeros();
                    }
                    else
                    {
                        irTransporta.IE = string.Empty;
                    }

                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                    {
                        // The carrier address is cleaned and then cut to its first 60 characters.
                        irTransporta.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                    }
                    else
                    {
                        irTransporta.xEnder = string.Empty;
                    }

                    if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                    {
                        irTransporta.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                    }
                    else
                    {
                        irTransporta.xMun = string.Empty;
                    }
                    // The state is assigned only when the city exists and has a non-blank state
                    // abbreviation, and is emptied when either is missing.
                    if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                    {
                        if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        {
                            irTransporta.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                        }
                    }
                    else
                    {
                        irTransporta.UF = string.Empty;
                    }
                    irTransporta.transpRow = irTRansp;
                    xsd.transporta.AddtransportaRow(irTransporta);

                }

                jeVei = xsd.veicTransp.NewveicTranspRow();
                // Hyphens and spaces are removed, the last 7 characters kept and upper-cased, so
                // "abc-1d23" becomes "ABC1D23". The vehicle row is added only when that result is
                // not empty.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
                {
                    if (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                    {
                        jeVei.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();
                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                        {
                            jeVei.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                        }
                        else
                        {
                            jeVei.UF = string.Empty;
                        }

                        jeVei.RNTC = objNota_Fiscal.Transporte.RNTC;
                        jeVei.transpRow = irTRansp;
                        xsd.veicTransp.AddveicTranspRow(jeVei);

                    }
                }

                // The volume row is created up front but added only when at least one field
                // (quantity, species, brand, numbers, net or gross weight) has content.
                idVol = xsd.vol.NewvolRow();
                temVol = false;
                if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0m)
                {
                    // The quantity is converted to a whole number before formatting. Weights are
                    // written with 3 decimals, while the zero defaults use 2.
                    idVol.qVol = ((decimal)Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade)).Formatar_Numero_SQL(0);
                    temVol = true;
                }
                else
                {
                    idVol.qVol = decimal.Zero.Formatar_Numero_SQL(2);
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
                {
                    idVol.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                    temVol = true;
                }
                else
                {
                    idVol.esp = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
                {
                    idVol.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                    temVol = true;
                }
                else
                {
                    idVol.marca = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
                {
                    idVol.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                    temVol = true;
                }
                else
                {
                    idVol.nVol = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Peso_Liquido > decimal.Zero)
                {
                    idVol.pesoL = objNota_Fiscal.Transporte.Peso_Liquido.Formatar_Numero_SQL(3);
                    temVol = true;
                }
                else
                {
                    idVol.pesoL = decimal.Zero.Formatar_Numero_SQL(2);
                }
                if (objNota_Fiscal.Transporte.Peso_Bruto > decimal.Zero)
                {
                    idVol.pesoB = objNota_Fiscal.Transporte.Peso_Bruto.Formatar_Numero_SQL(3);
                    temVol = true;
                }
                else
                {
                    idVol.pesoB = decimal.Zero.Formatar_Numero_SQL(2);
                }

                if (temVol)
                {
                    idVol.transpRow = irTRansp;
                    xsd.vol.AddvolRow(idVol);
                }

                // Billing appears only when the note has receivable titles, is not model 65 and
                // has a non-zero payment indicator. Each title that is not the product of a
                // renegotiation becomes a dup, numbered from 1 and padded to width 3.
                if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    if ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != 0)
                    {
                        NewDataSet.cobrRow irCobr = xsd.cobr.NewcobrRow();
                        irCobr.infNFeRow = irinfNFe;
                        xsd.cobr.AddcobrRow(irCobr);
                        decimal brutoval = 0;
                        decimal descval = 0;
                        int icsq = 1;
                        foreach (clsTitulo_Receber iTitRec in objNota_Fiscal.Titulos_Receber)
                        {

                            if (iTitRec.Titulo_Receber_Origem_Renegociacao == null)
                            {
                                NewDataSet.dupRow irDup = xsd.dup.NewdupRow();
                                irDup.nDup = Texto.Preencher_Zeros(icsq.ToString(),3);
                                irDup.dVenc = iTitRec.Vencimento_Original.ToString("yyyy-MM-dd");
                                // Each installment value is the issue value minus discounts, while
                                // the gross and discount totals add up for the fat row.
                                irDup.vDup = (iTitRec.Valor_Emissao - iTitRec.Valor_Descontos).Formatar_Numero_SQL(2);
                                brutoval += iTitRec.Valor_Emissao;
                                descval += iTitRec.Valor_Descontos;
                                irDup.cobrRow = irCobr;
                                xsd.dup.AdddupRow(irDup);
                                icsq += 1;
                            }
                        }

                        // The invoice summary is added only when the gross sum is positive. The
                        // net value is gross minus discounts, for example 300.00 − 30.00 = 270.00.
                        if (brutoval > 0.0m)
                        {
                            NewDataSet.fatRow irFat = xsd.fat.NewfatRow();
                            irFat.nFat = objNota_Fiscal.Numero;
                            irFat.vOrig = brutoval.Formatar_Numero_SQL(2);
                            irFat.vDesc = descval.Formatar_Numero_SQL(2);
                            irFat.vLiq = (brutoval - descval).Formatar_Numero_SQL(2);
                            irFat.cobrRow = irCobr;
                            xsd.fat.AddfatRow(irFat);
                        }
                    }
                }

                // The payment block is always present, with change set to zero. Its detPag rows
                // depend on the titles below.
                idPag = xsd.pag.NewpagRow();
                idPag.vTroco = decimal.Zero.Formatar_Numero_SQL(2);
                idPag.infNFeRow = irinfNFe;
                xsd.pag.AddpagRow(idPag);

                if (objNota_Fiscal.Titulos_Receber.Count > 0)
                {
                    foreach (clsTitulo_Receber iTitRec in objNota_Fiscal.Titulos_Receber)
                    {
                        // Titles that have been renegotiated into other titles are skipped. Each
                        // remaining title becomes a detPag row.
                        if (iTitRec.Titulos_Receber_Destino_Renegociacao.Count == 0)
                        {
                            NewDataSet.detPagRow irDetPag = xsd.detPag.NewdetPagRow();
                            // The indicator is sent as its integer value unless it is Outros, in
                            // which case it is empty.
                            if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                                irDetPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                            else
                                irDetPag.indPag = string.Empty;
                            if (iTitRec.Tipo_Pagamento != null)
                            {
                                // The payment type is the title's NFe_tPag padded to 2 digits.
                                // "99" adds the description "Outros", and "90" (no payment) sends
                                // a zero value, while other types send the title's issue value.
                                irDetPag.tPag = Texto.Preencher_Zeros(((int)iTitRec.Tipo_Pagamento.NFe_tPag).ToString(), 2);

                                if (irDetPag.tPag == "99")
                                {
                                    irDetPag.xPag = "Outros";
                                    irDetPag.vPag = iTitRec.Valor_Emissao.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    if (irDetPag.tPag == "90")
                                    {
                                        irDetPag.xPag = string.Empty;
                                        irDetPag.vPag = decimal.Zero.Formatar_Numero_SQL(2);
                                    }
                                    else
                                    {
                                        irDetPag.xPag = string.Empty;
                                        irDetPag.vPag = iTitRec.Valor_Emissao.Formatar_Numero_SQL(2);
                                    }
                                }
                            }
                            else
                            {
                                // A title without a payment type is sent as "99", "Outros", with
                                // its issue value.
                                irDetPag.tPag = "99";
                                irDetPag.xPag = "Outros";
                                irDetPag.vPag = iTitRec.Valor_Emissao.Formatar_Numero_SQL(2);
                            }
                            irDetPag.CNPJPag = string.Empty;
                            irDetPag.UFPag = string.Empty;
                            irDetPag.dPag = string.Empty;
                            irDetPag.pagRow = idPag;
                            xsd.detPag.AdddetPagRow(irDetPag);
                        }
                    }
                    // When every title was skipped, a single "99" row carrying the full note total
                    // is added, so detPag is never empty.
                    if (xsd.detPag.Count == 0)
                    {
                        NewDataSet.detPagRow irDetPag = xsd.detPag.NewdetPagRow();
                        if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                            irDetPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        else
                            irDetPag.indPag = string.Empty;
                        irDetPag.tPag = "99";
                        irDetPag.xPag = "Outros";
                        irDetPag.vPag = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
                        irDetPag.CNPJPag = string.Empty;
                        irDetPag.UFPag = string.Empty;
                        irDetPag.dPag = string.Empty;
                        irDetPag.pagRow = idPag;
                        xsd.detPag.AdddetPagRow(irDetPag);
                    }
                }
                else
                {
                    // A note without titles gets one "90" row with zero value and an empty
                    // indicator.
                    NewDataSet.detPagRow irDetPag = xsd.detPag.NewdetPagRow();
                    irDetPag.indPag = string.Empty;
                    irDetPag.tPag = "90";
                    irDetPag.xPag = string.Empty;
                    irDetPag.vPag = decimal.Zero.Formatar_Numero_SQL(2);
                    irDetPag.CNPJPag = string.Empty;
                    irDetPag.UFPag = string.Empty;
                    irDetPag.dPag = string.Empty;
                    irDetPag.pagRow = idPag;
                    xsd.detPag.AdddetPagRow(irDetPag);
                }

                // infCpl is built from the note observations plus optional bracketed order tags.
                // infAdFisco joins the fiscal observations, the transparency text and the DIFAL
                // text with spaces.
                irifAd = xsd.infAdic.NewinfAdicRow();
                ifa = string.Empty;
                ifb = string.Empty;

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
                {
                    ifa = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
                }

                // With NFE_NOSSO_PEDIDO_CORPO "1", the company's order is appended as "[NOSSO
                // PEDIDO:...]". NFE_PEDIDO_CLIENTE_CORPO does the same for the customer order with
                // "[SEU PEDIDO:...]".
                if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                    {
                        if (ifa != string.Empty)
                        {
                            ifa = $"{ifa} [NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
                        }
                        else
                        {
                            ifa = $"[NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
                        }
                    }
                }

                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                    {
                        if (ifa != string.Empty)
                        {
                            ifa = $"{ifa} [SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
                        }
                        else
                        {
                            ifa = $"[SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_infAdFisco))
                {
                    ifb = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes_infAdFisco);
                }
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
                {
                    ifb = $"{ifb} {objNota_Fiscal.Observacoes_Lei_Transparencia}";
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
                {
                    ifb = $"{ifb} {objNota_Fiscal.Observacoes_DIFAL}";
                }

                // Both texts go through Pegar_Texto_Acertado once more before being stored, and
                // blank results are sent empty.
                if (!string.IsNullOrWhiteSpace(ifa))
                {
                    irifAd.infCpl = Pegar_Texto_Acertado(ifa);
                }
                else
                {
                    irifAd.infCpl = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(ifb))
                {
                    irifAd.infAdFisco = Pegar_Texto_Acertado(ifb);
                }
                else
                {
                    irifAd.infAdFisco = string.Empty;
                }

                irifAd.infNFeRow = irinfNFe;
                xsd.infAdic.AddinfAdicRow(irifAd);

                // The export group is sent only when the shipping state exists and has an
                // abbreviation. The dispatch location is always empty.
                if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
                {
                    NewDataSet.exportaRow irExporta = xsd.exporta.NewexportaRow();
                    irExporta.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                    irExporta.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                    irExporta.xLocDespacho = string.Empty;
                    irExporta.infNFeRow = irinfNFe;
                    xsd.exporta.AddexportaRow(irExporta);
                }

                // The purchase group is sent only when the note has a customer order, cut to its
                // first 60 characters.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    NewDataSet.compraRow irCompra = xsd.compra.NewcompraRow();
                    irCompra.xNEmp = string.Empty;
                    irCompra.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                    irCompra.xCont = string.Empty;
                    irCompra.infNFeRow = irinfNFe;
                    xsd.compra.AddcompraRow(irCompra);
                }

                // The technical-responsible block is filled with fixed values rather than data
                // from the note. idCSRT is empty and hashCSRT is a new two-byte array.
                iRespTec = xsd.infRespTec.NewinfRespTecRow();
                iRespTec.CNPJ = "00000000000000";
                iRespTec.xContato = "Joao Silva ou Maria Souza";
                iRespTec.email = "suporte@sistemas.example";
                iRespTec.fone = "11900000000";
                iRespTec.idCSRT = string.Empty;
                iRespTec.hashCSRT = new byte[2];
                iRespTec.infNFeRow = irinfNFe;
                xsd.infRespTec.AddinfRespTecRow(iRespTec);

                // The out dataset is assigned only here, after every group has been added. An
                // exception earlier in the method leaves the caller with no dataset.
                dsNFe_400_pl_010e_v1_02 = xsd;

                return true;
            }
        }
    }
}
