/*
 * Builds the typed NF-e 4.00 dataset for the PL_010b layout, including the IBS/CBS groups, from
 * one own fiscal note and the single row a stored procedure returns for it. One method runs from
 * top to bottom. It reads the time-zone parameter, loads the stored-procedure row and generates
 * the access key. It then fills identification, referenced documents, parties, items with their
 * tax groups, totals, transport, billing, payment and the closing groups. Each child row is linked
 * to its parent row before it is added, and sums kept in the item loop feed the total rows written
 * after it. With no stored-procedure row it returns false and null outputs.
 */
using System;
using System.Globalization;
using System.Linq;

using Chilkat;

using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Extensions;

using CALTARIX.NFSe.Schemas.Std;
using CALTARIX.NFSe.Schemas.Std.ABRASF_v10;

using CALTARIX.NFe.Constantes.Std;
using CALTARIX.NFe.Schemas.Std;
using CALTARIX.SAT.Std;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {

        /// <summary>
        /// Fills the dataset and the access key from objNota_Fiscal. The note is walked without
        /// null checks through Filial, Serie_Fiscal, Destinatario, Nota_Fiscal_Eletronica, Entrega
        /// and Transporte, and through each item's CFOPP, Unidade_Medida, Produto, CST_ICMS and
        /// IBS_CBS, so all of these must be set. Exceptions from parameter lookups, conversions or
        /// database calls are not caught, except in the few try blocks, and they leave the caller
        /// with no dataset. The method also changes the note's items: it may clear an item's mask,
        /// and it writes back each item's generated text.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_010b_NT2025_002_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet dsNFe_400_pl_010b_NT2025_002_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // Scratch value shared by the freight, insurance and accessory-expense splits. Every
            // branch that reads it assigns it first, so a value left from an earlier item or an
            // earlier tax never flows into a later one.
            decimal valor_rateado;

            valor_rateado = 0;

            // The procedure gets the note's Pkey as its only parameter, @fiou_pkey, sent as
            // varchar. From its first result table the method reads only the first row:
            // fiou_clas_desc for natOp, and the seven withheld-tax columns for the retTrib group
            // near the end.
            var objSQL = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_PL_010b_NT2025_002_v1_20");
            objSQL.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Pkey);

            // The DATASET return type is what fills Retorno_DataSet. The emptiness test below
            // reads Tables[0] directly, so the procedure must return at least one result set even
            // when it finds no matching note.
            myConexao.Carregar_Stored_Procedure(objSQL, eTipo_Retorno_SP.DATASET);

            // The time-zone parameter is read once and reused for every date-time below. The
            // stored value is a whole-hour offset.
            string tz = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", string.Empty).Valor.Trim();

            // A blank parameter skips the conversion and leaves tz empty. Every date-time below
            // then uses the "zzz" pattern, which writes the machine's local offset instead of a
            // configured one.
            if (!string.IsNullOrWhiteSpace(tz))
            {
                try
                {
                    // The offset is written as "-0" plus the number without its sign. A stored "-3" becomes
                    // "-03:00". A value that is not an integer lands in the catch and clears tz,
                    // so the system offset ("zzz") is used instead.
                    tz = string.Format("-0{0}:00", Math.Abs(int.Parse(tz)));
                }
                catch 
                { 
                    tz = string.Empty; 
                }
            }

            // Without a row from the stored procedure there is nothing to build: both out values
            // are set to null and the method returns false before any access key is generated.
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_010b_NT2025_002_v1_20 = null;
                objChave_Acesso = null;

                return false;
            }
            else
            {
                // This row is used again at the end for the withheld-tax (retTrib) amounts, so it
                // must outlive the cleared objSQL reference.
                var row = objSQL.Retorno_DataSet.Tables[0].Rows[0];

                // Only the local reference to the procedure object is dropped. The DataRow held in
                // row still keeps its table reachable, which is why the retTrib block at the end
                // reads row and not objSQL.
                objSQL = null;

                // The access key is generated once. Its number, check digit and the Id "NFe" + key
                // all have to come from this same object.
                objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

                // The typed dataset starts with every table empty. Each group below is made with
                // its table's New…Row method, tied to its parent through the generated parent-row
                // property and then added. An optional group that no branch creates leaves its
                // table empty, and that is how groups are left out of the result.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet objNFe_400 = new CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet();

                // The root NFe row is created and added first, so the infNFe row has a parent
                // already in the dataset when NFeRow is set on it.
                var objNFe_400_NFeRow = objNFe_400.NFe.NewNFeRow();
                objNFe_400.NFe.AddNFeRow(objNFe_400_NFeRow);

                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infNFeRow objNFe_400_infNFeRow = objNFe_400.infNFe.NewinfNFeRow();
                // versao is always the literal "4.00". No other layout version is written by this
                // method.
                objNFe_400_infNFeRow.versao = "4.00";
                // Id is "NFe" followed by the access key, and this must match the key that cNF and
                // cDV are taken from below.
                objNFe_400_infNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
                // Every top-level group created later points back to this infNFe row through its
                // infNFeRow property. These are ide, emit, dest, entrega, autXML, det, total,
                // transp, cobr, pag, infAdic, exporta, compra and infRespTec.
                objNFe_400_infNFeRow.NFeRow = objNFe_400_NFeRow;

                objNFe_400.infNFe.AddinfNFeRow(objNFe_400_infNFeRow);

                /// IDE

                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ideRow objNFe_400_ideRow = objNFe_400.ide.NewideRow();

                // cUF
                objNFe_400_ideRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;

                // cNF
                objNFe_400_ideRow.cNF = objChave_Acesso.Codigo_Numerico;

                // natOP
                objNFe_400_ideRow.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(row["fiou_clas_desc"].ToString()), 60).Trim();

                // mod
                objNFe_400_ideRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;

                // serie
                objNFe_400_ideRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();

                // nNF
                objNFe_400_ideRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

                // dhEmi
                if (string.IsNullOrWhiteSpace(tz))
                {
                    // With no configured offset, the local offset of the DateTime is used through
                    // "zzz".
                    objNFe_400_ideRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    // The configured offset is only appended as text, and the clock time is not
                    // shifted. An emission at 10:15:00 with tz "-03:00" is written
                    // "…T10:15:00-03:00", whatever the zone of the machine running this.
                    objNFe_400_ideRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), tz);
                }

                // dhSaiEnt
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // A model-55 exit date is written only when one was set; DateTime.MinValue
                    // means no date. Model 65 always gets an empty dhSaiEnt.
                    if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                    {
                        // Same choice as for dhEmi: the machine offset when tz is empty, otherwise
                        // the configured offset appended. A model-55 note whose exit date is
                        // DateTime.MinValue leaves dhSaiEnt unassigned on the row.
                        if (string.IsNullOrWhiteSpace(tz))
                        {
                            objNFe_400_ideRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        }
                        else
                        {
                            objNFe_400_ideRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), tz);
                        }
                    }
                }
                else
                {
                    // This branch is taken for every model other than "55", not only for model 65.
                    objNFe_400_ideRow.dhSaiEnt = string.Empty;
                }
                
                // iTipo_Movimento
                if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                {
                    // Only the Saida movement type is written as "1". Every other type, including
                    // entries and any value not named here, is written as "0".
                    objNFe_400_ideRow.tpNF = "1";
                }
                else
                {
                    objNFe_400_ideRow.tpNF = "0";
                }

                // idDest
                // 1=Operação interna;
                // 2=Operação interestadual;
                // 3=Operação com exterior.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                {
                    // The foreign test runs first. A recipient whose state code is "EX" therefore
                    // gets "3" before any same-state comparison with the issuer is made.
                    objNFe_400_ideRow.idDest = "3";
                }
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                {
                    // The two states are compared by their Sigla strings, and equal codes mean an
                    // internal operation.
                    objNFe_400_ideRow.idDest = "1";
                }
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                {
                    // Different codes mean an interstate operation. The DIFAL test inside the item
                    // loop later reads this "2" back from ide[0].
                    objNFe_400_ideRow.idDest = "2";
                }
                else
                {
                    objNFe_400_ideRow.idDest = string.Empty;
                }

                // cMunFG
                objNFe_400_ideRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

                // tpImp
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // tpImp for model 55 and any other model comes from the series' DANFE format;
                    // model 65 is fixed at "4".
                    objNFe_400_ideRow.tpImp = ((Int32)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
                }
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    // Model 65 uses the fixed print type "4", whatever DANFE format is configured
                    // on its series.
                    objNFe_400_ideRow.tpImp = "4";
                }
                else
                {
                    objNFe_400_ideRow.tpImp = ((Int32)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
                }

                // tpEmis
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                    objNFe_400_ideRow.tpEmis = "3";
                else
                    objNFe_400_ideRow.tpEmis = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

                // An empty or zero emission type falls back to "1".
                if (objNFe_400_ideRow.tpEmis == string.Empty || objNFe_400_ideRow.tpEmis == "0")
                    objNFe_400_ideRow.tpEmis = "1";

                // cDV
                objNFe_400_ideRow.cDV = objChave_Acesso.Digito_Verificador.ToString();

                // tpAmb
                objNFe_400_ideRow.tpAmb = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

                // Any environment value other than "1" or "2" is treated as "1".
                if (objNFe_400_ideRow.tpAmb != "1" && objNFe_400_ideRow.tpAmb != "2")
                    objNFe_400_ideRow.tpAmb = "1";

                // finNFe
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido)
                {
                    // An unknown purpose is sent as "1". Every other Finalidade value is written
                    // directly as its enum integer, and that integer is the code the note carries.
                    objNFe_400_ideRow.finNFe = "1";
                }
                else
                {
                    objNFe_400_ideRow.finNFe = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
                }

                // tpNFCredito / tpNFDebito
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Credito)
                {
                    // At most one of tpNFCredito and tpNFDebito carries a value. A credit note
                    // takes the credit type, a debit note takes the debit type, and every other
                    // purpose clears both.
                    objNFe_400_ideRow.tpNFCredito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFCredito;
                    objNFe_400_ideRow.tpNFDebito = string.Empty;
                }
                else if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Debito)
                {
                    objNFe_400_ideRow.tpNFCredito = string.Empty;
                    objNFe_400_ideRow.tpNFDebito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFDebito;
                }
                else
                {
                    objNFe_400_ideRow.tpNFCredito = string.Empty;
                    objNFe_400_ideRow.tpNFDebito = string.Empty;
                }

                // indFinal
                objNFe_400_ideRow.indFinal = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();

                // indPres
                objNFe_400_ideRow.indPres = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();

                // procEmi
                objNFe_400_ideRow.procEmi = "0";

                // verProc
                if (objNFe_400_ideRow.tpAmb == "2")
                    objNFe_400_ideRow.verProc = "ATMOS_6_HOMO";
                else
                    objNFe_400_ideRow.verProc = "ATMOS_6";

                // dhCont / xJust
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
                {
                    // Normal emission clears both fields. This test reads the stored Tipo_Emissao
                    // and not the tpEmis string, so a series-900 note whose stored type is Normal
                    // gets empty values here, which the series-900 block below then replaces.
                    objNFe_400_ideRow.dhCont = string.Empty;
                    objNFe_400_ideRow.xJust = string.Empty;
                }
                else
                {
                    // Contingency time is taken from the database server clock, not the local
                    // clock.
                    DateTime data_contingencia = myConexao.Pegar_Data_Servidor();

                    // Same offset rule as dhEmi, applied here to the database server's time
                    // instead of the note's emission time.
                    if (string.IsNullOrWhiteSpace(tz))
                    {
                        objNFe_400_ideRow.dhCont = data_contingencia.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        objNFe_400_ideRow.dhCont = string.Format("{0}{1}", data_contingencia.ToString("yyyy-MM-ddTHH:mm:ss"), tz);
                    }

                    // The justification is one fixed sentence without accents, used for every
                    // contingency type.
                    objNFe_400_ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }

                // For series 900 this runs after the block above and overwrites dhCont, with the
                // same time-zone rule, and also overwrites xJust, even when the emission type is
                // Normal.
                if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                {
                    // The server clock is read a second time here. For a series-900 note that is
                    // also in contingency, this later reading replaces the dhCont written above.
                    DateTime data_contingencia = myConexao.Pegar_Data_Servidor();
                    objNFe_400_ideRow.dhCont = string.IsNullOrWhiteSpace(tz) ? data_contingencia.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", data_contingencia.ToString("yyyy-MM-ddTHH:mm:ss"), tz);
                    objNFe_400_ideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                }

                // ide must be in the dataset before the two loops below, because every NFref and
                // gPagAntecipado row uses it as its parent.
                objNFe_400_ideRow.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.ide.AddideRow(objNFe_400_ideRow);

                // ECF
                // OBSERVAÇÃO: PARA IMPRESSÃO COM DANFE 5.0, DEVEM SER INFORMADOS TANTO O COO/CCF DO DOCUMENTO INFORMADO
                // NO SEU RESPECTIVO GRUPO (DIFERENTE DO MANUAL DA NOTA FISCAL 3.10)

                /// NFREF
                foreach (clsNota_Fiscal_Referenciada objReferenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
                {
                    // Each referenced document goes into exactly one branch, in this order: own
                    // note, third-party note, then a manually typed key. Own and third-party notes
                    // with no key add nothing unless they match the ECF or model rules.
                    if (objReferenciada.Nota_Fiscal_Propria != null)
                    {
                        // An own note that has a key is referenced by that key, written to both
                        // refNFe and refNFeSig. Its ECF counters are then not looked at.
                        if (objReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            var objNFe_400_NFrefRow = objNFe_400.NFref.NewNFrefRow();
                            objNFe_400_NFrefRow.refNFe = objReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            objNFe_400_NFrefRow.refCTe = string.Empty;
                            objNFe_400_NFrefRow.refNFeSig = objReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            objNFe_400_NFrefRow.ideRow = objNFe_400_ideRow;
                            objNFe_400.NFref.AddNFrefRow(objNFe_400_NFrefRow);
                        }
                        else if (objReferenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && objReferenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                        {
                            // refECF has no direct ide parent. An NFref row with empty keys is
                            // therefore added first, and the refECF row hangs under it.
                            var objNFe_400_NFrefRow = objNFe_400.NFref.NewNFrefRow();
                            objNFe_400_NFrefRow.refNFe = string.Empty;
                            objNFe_400_NFrefRow.refCTe = string.Empty;
                            objNFe_400_NFrefRow.ideRow = objNFe_400_ideRow;
                            objNFe_400.NFref.AddNFrefRow(objNFe_400_NFrefRow);

                            var objNFe_400_refECFRow = objNFe_400.refECF.NewrefECFRow();
                            // The coupon's model comes from the referenced note's series. ECF_COO
                            // goes to nCOO and ECF_CCF to nECF, each as its plain integer text.
                            objNFe_400_refECFRow.mod = objReferenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                            objNFe_400_refECFRow.nCOO = objReferenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                            objNFe_400_refECFRow.nECF = objReferenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                            objNFe_400_refECFRow.NFrefRow = objNFe_400_NFrefRow;
                            objNFe_400.refECF.AddrefECFRow(objNFe_400_refECFRow);
                        }
                    }
                    else if (objReferenciada.Nota_Fiscal_Terceiros != null)
                    {
                        // A third-party note without a key adds nothing, whatever its model.
                        if (objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            // One NFref row is created here, and each model branch below fills it
                            // and adds it itself.
                            var objNFe_400_NFrefRow = objNFe_400.NFref.NewNFrefRow();

                            // Third-party model 57 is referenced as a CT-e key; model "1" as a
                            // paper note (refNF) with issuer, year-month and numbers; any other
                            // model as an NF-e key.
                            if (objReferenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                            {
                                objNFe_400_NFrefRow.refNFe = string.Empty;
                                objNFe_400_NFrefRow.refCTe = objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                objNFe_400_NFrefRow.refNFeSig = string.Empty;
                                objNFe_400_NFrefRow.ideRow = objNFe_400_ideRow;
                                objNFe_400.NFref.AddNFrefRow(objNFe_400_NFrefRow);
                            }
                            else if (objReferenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                            {
                                // For a paper note, the NFref row carries no key and only serves
                                // as the parent of the refNF row.
                                objNFe_400_NFrefRow.refNFe = string.Empty;
                                objNFe_400_NFrefRow.refCTe = string.Empty;
                                objNFe_400_NFrefRow.ideRow = objNFe_400_ideRow;
                                objNFe_400.NFref.AddNFrefRow(objNFe_400_NFrefRow);

                                var objNFe_400_refNFRow = objNFe_400.refNF.NewrefNFRow();

                                // The issuer's state and CNPJ come from the supplier record first,
                                // and otherwise from the client record. An issuer that is neither
                                // leaves cUF and CNPJ unset on the refNF row.
                                if (objReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                                {
                                    objNFe_400_refNFRow.cUF = objReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                    objNFe_400_refNFRow.CNPJ = objReferenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                                }
                                else if (objReferenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                                {
                                    objNFe_400_refNFRow.cUF = objReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                    objNFe_400_refNFRow.CNPJ = objReferenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                                }

                                // AAMM is the two-digit year and month of issue, for example a
                                // March 2024 issue gives "2403".
                                objNFe_400_refNFRow.AAMM = objReferenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                                // mod is written as the fixed "01", although this branch was
                                // selected by the model ID "1".
                                objNFe_400_refNFRow.mod = "01";
                                // Series and number keep only digits and lose leading zeros, so
                                // "0012" becomes "12". An all-zero value becomes empty.
                                objNFe_400_refNFRow.serie = objReferenciada.Nota_Fiscal_Terceiros.Serie.Pegar_Numeros().TrimStart('0');
                                objNFe_400_refNFRow.nNF = objReferenciada.Nota_Fiscal_Terceiros.Numero.Pegar_Numeros().TrimStart('0');
                                objNFe_400_refNFRow.NFrefRow = objNFe_400_NFrefRow;
                                objNFe_400.refNF.AddrefNFRow(objNFe_400_refNFRow);
                            }
                            else
                            {
                                // Every third-party model other than "57" and "1" is referenced as
                                // an NF-e key, written to both refNFe and refNFeSig.
                                objNFe_400_NFrefRow.refNFe = objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                objNFe_400_NFrefRow.refNFeSig = objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                                objNFe_400_NFrefRow.refCTe = string.Empty;
                                objNFe_400_NFrefRow.ideRow = objNFe_400_ideRow;
                                objNFe_400.NFref.AddNFrefRow(objNFe_400_NFrefRow);
                            }
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(objReferenciada.Chave_Acesso_Manual))
                    {
                        // A manually typed key is written to refNFe and refNFeSig exactly as
                        // entered. No length or format check is made here.
                        var objNFe_400_NFrefRow = objNFe_400.NFref.NewNFrefRow();
                        objNFe_400_NFrefRow.refNFe = objReferenciada.Chave_Acesso_Manual;
                        objNFe_400_NFrefRow.refNFeSig = objReferenciada.Chave_Acesso_Manual;
                        objNFe_400_NFrefRow.refCTe = string.Empty;
                        objNFe_400_NFrefRow.ideRow = objNFe_400_ideRow;
                        objNFe_400.NFref.AddNFrefRow(objNFe_400_NFrefRow);
                    }
                }

                /// GPAGANTECIPADO
                foreach (clsNota_Fiscal_Referenciada objReferenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas_gPagAntecipado)
                {
                    // Advance-payment references follow the same precedence as NFref: own note,
                    // then third-party note, then manual key. They only ever fill refNFe. The
                    // third-party model is not looked at, and a note without a key adds nothing.
                    if (objReferenciada.Nota_Fiscal_Propria != null)
                    {
                        if (objReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            var objNFe_400_gPagAntecipadoRow = objNFe_400.gPagAntecipado.NewgPagAntecipadoRow();
                            objNFe_400_gPagAntecipadoRow.refNFe = objReferenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                            objNFe_400_gPagAntecipadoRow.ideRow = objNFe_400_ideRow;
                            objNFe_400.gPagAntecipado.AddgPagAntecipadoRow(objNFe_400_gPagAntecipadoRow);
                        }
                    }
                    else if (objReferenciada.Nota_Fiscal_Terceiros != null)
                    {
                        if (objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                        {
                            var objNFe_400_gPagAntecipadoRow = objNFe_400.gPagAntecipado.NewgPagAntecipadoRow();
                            objNFe_400_gPagAntecipadoRow.refNFe = objReferenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFe_400_gPagAntecipadoRow.ideRow = objNFe_400_ideRow;
                            objNFe_400.gPagAntecipado.AddgPagAntecipadoRow(objNFe_400_gPagAntecipadoRow);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(objReferenciada.Chave_Acesso_Manual))
                    {
                        var objNFe_400_gPagAntecipadoRow = objNFe_400.gPagAntecipado.NewgPagAntecipadoRow();
                        objNFe_400_gPagAntecipadoRow.refNFe = objReferenciada.Chave_Acesso_Manual;
                        objNFe_400_gPagAntecipadoRow.ideRow = objNFe_400_ideRow;
                        objNFe_400.gPagAntecipado.AddgPagAntecipadoRow(objNFe_400_gPagAntecipadoRow);
                    }
                }

                /// EMIT
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.emitRow objNFe_400_emitRow = objNFe_400.emit.NewemitRow();
                // The issuer CNPJ is left-padded with zeros to 14 digits.
                objNFe_400_emitRow.CNPJ = Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
                // Corporate and trade names are copied as stored, without the Pegar_Texto_Acertado
                // treatment that the address fields below get.
                objNFe_400_emitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
                objNFe_400_emitRow.xFant = objNota_Fiscal.Filial.Fantasia;

                // The ST registration is written only when it is present. Otherwise IEST stays
                // unassigned on the row.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
                {
                    objNFe_400_emitRow.IEST = objNota_Fiscal.IE_ST;
                }

                // The issuer is always identified by CNPJ, so its CPF field is cleared.
                objNFe_400_emitRow.CPF = string.Empty;

                // Municipal registration and CNAE go together: CNAE is written only when IM is
                // present.
                if (objNota_Fiscal.Filial.IM != string.Empty)
                {
                    objNFe_400_emitRow.IM = objNota_Fiscal.Filial.IM;
                    objNFe_400_emitRow.CNAE = objNota_Fiscal.Filial.CNAE;
                }
                else
                {
                    objNFe_400_emitRow.IM = string.Empty;
                    objNFe_400_emitRow.CNAE = string.Empty;
                }
                
                // The state registration is written as stored, with no digit filtering, unlike the
                // recipient's IE further down.
                objNFe_400_emitRow.IE = objNota_Fiscal.Filial.IE;

                // CRT is the integer of Regime_Tributario. The same property later decides, for
                // each item, whether ICMS is built from the CST switch or from the CSOSN switch.
                objNFe_400_emitRow.CRT = ((Int32)objNota_Fiscal.Filial.Regime_Tributario).ToString();
                objNFe_400_emitRow.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.emit.AddemitRow(objNFe_400_emitRow);

                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.enderEmitRow objNFe_400_enderEmitRow = objNFe_400.enderEmit.NewenderEmitRow();
                // Each address text goes through Pegar_Texto_Acertado, and the street number is
                // handled as text as well.
                objNFe_400_enderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
                objNFe_400_enderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
                // A blank complement is sent as an empty string instead of going through the text
                // treatment.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento)) objNFe_400_enderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento); else objNFe_400_enderEmitRow.xCpl = string.Empty;
                objNFe_400_enderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
                objNFe_400_enderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
                objNFe_400_enderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
                objNFe_400_enderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
                // The CEP is copied as stored, with no digit filtering.
                objNFe_400_enderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
                // The issuer's country is always code 1058 with the name "BRASIL", whatever the
                // branch's city record holds.
                objNFe_400_enderEmitRow.cPais = "1058";
                objNFe_400_enderEmitRow.xPais = "BRASIL";
                // The telephone also goes through the text treatment and is not cut here, unlike
                // the recipient's 14-character limit.
                objNFe_400_enderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
                objNFe_400_enderEmitRow.emitRow = objNFe_400_emitRow;
                objNFe_400.enderEmit.AddenderEmitRow(objNFe_400_enderEmitRow);

                /// DEST
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.CPF.Eh_CPF_Valido()))
                {
                    // A dest group is built for every model-55 note. For model 65 it is built only
                    // when the recipient's CPF passes Eh_CPF_Valido. Every other case, including
                    // other models, writes no recipient group.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.destRow objNFe_400_destRow = objNFe_400.dest.NewdestRow();
                    // CNPJ, CPF and the foreign ID are all copied, the ID as digits only. Which of
                    // the three carries a value depends on the recipient record.
                    objNFe_400_destRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    objNFe_400_destRow.CPF = objNota_Fiscal.Destinatario.CPF;
                    objNFe_400_destRow.idEstrangeiro = objNota_Fiscal.Destinatario.ID_Estrangeiro.Pegar_Numeros();

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // For model 55 the name goes through the text treatment and is not cut to
                        // any length.
                        objNFe_400_destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For model 65 the generic name "CONSUMIDOR" is sent as an empty name.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            objNFe_400_destRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            objNFe_400_destRow.xNome = string.Empty;
                    }
                    // In the test environment the name is replaced by the fixed notice, whatever
                    // was set above.
                    if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao) objNFe_400_destRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";

                    // indIEDest
                    // 1=Contribuinte ICMS (informar a IE do destinatário);
                    // 2=Contribuinte isento de Inscrição no cadastro de Contribuintes do ICMS;
                    // 9=Não Contribuinte, que pode ou não possuir Inscrição Estadual no Cadastro de Contribuintes do ICMS

                    // IE
                    //     Preenchimento obrigatório se o destinatário for contribuinte do ICMS (indicador 1 do campo indIEDest).
                    //     Evite informar máscara no campo (letras, barras, pontos, espaços em branco, etc.),
                    //     informe apenas os caracteres numéricos e letras, se houver
                    // ISUF
                    // IM
                    // Email

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // Model 65 recipients are always non-contributors with no IE.
                        if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        {
                            objNFe_400_destRow.indIEDest = "9";
                            objNFe_400_destRow.IE = string.Empty;
                        }
                        else
                        {
                            // The person type is read from the client record first, and otherwise
                            // from the supplier record. A recipient that is neither stays a
                            // company here.
                            bool pessoa_fisica = false;

                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                pessoa_fisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                pessoa_fisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                            }

                            // Companies: a client flagged as a non-contributor is "9" but still
                            // sends its IE digits. The literal "ISENTO" means exempt "2" with an
                            // empty IE. Anything else is "1" with the IE digits.
                            if (!pessoa_fisica)
                            {
                                if (objNota_Fiscal.Destinatario.Eh_Cliente)
                                {
                                    if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                    {
                                        objNFe_400_destRow.indIEDest = "9";
                                        objNFe_400_destRow.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                    }
                                    else
                                    {
                                        // The exemption test is an exact, case-sensitive
                                        // comparison with the upper-case word "ISENTO".
                                        if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                        {
                                            objNFe_400_destRow.indIEDest = "2";
                                            objNFe_400_destRow.IE = string.Empty;
                                        }
                                        else
                                        {
                                            objNFe_400_destRow.indIEDest = "1";
                                            objNFe_400_destRow.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                        }
                                    }
                                }
                                else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                                {
                                    // Suppliers have no non-contributor flag, so the "ISENTO" test
                                    // alone decides between "2" and "1".
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        objNFe_400_destRow.indIEDest = "2";
                                        objNFe_400_destRow.IE = string.Empty;
                                    }
                                    else
                                    {
                                        objNFe_400_destRow.indIEDest = "1";
                                        objNFe_400_destRow.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                    }
                                }
                            }
                            else
                            {
                                // Individuals count as contributors only on a non-final-consumer
                                // sale, and only when they have an IE, or otherwise a producer
                                // registration (IP). All other individuals are "9".
                                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                                {
                                    // An individual's own IE takes precedence over the producer
                                    // registration checked next.
                                    if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                    {
                                        objNFe_400_destRow.indIEDest = "1";
                                        objNFe_400_destRow.IE = objNota_Fiscal.Destinatario.IE.Pegar_Numeros();
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                        {
                                            objNFe_400_destRow.indIEDest = "1";
                                            // The producer registration's digits are written into
                                            // the IE field with indicator "1".
                                            objNFe_400_destRow.IE = objNota_Fiscal.Destinatario.IP.Pegar_Numeros();
                                        }
                                        else
                                        {
                                            objNFe_400_destRow.indIEDest = "9";
                                            objNFe_400_destRow.IE = string.Empty;
                                        }
                                    }
                                }
                                else
                                {
                                    objNFe_400_destRow.indIEDest = "9";
                                    objNFe_400_destRow.IE = string.Empty;
                                }

                            }
                        }

                        // SUFRAMA and the municipal registration are copied as stored for domestic
                        // recipients, for both models.
                        objNFe_400_destRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                        objNFe_400_destRow.IM = objNota_Fiscal.Destinatario.IM;
                    }
                    else
                    {
                        // A foreign recipient is always a non-contributor, with IE, ISUF and IM
                        // cleared, whatever its record holds.
                        objNFe_400_destRow.indIEDest = "9";
                        objNFe_400_destRow.IE = string.Empty;
                        objNFe_400_destRow.ISUF = string.Empty;
                        objNFe_400_destRow.IM = string.Empty;
                    }

                    // The e-mail address is cut to 60 characters.
                    objNFe_400_destRow.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60).Trim();

                    // dest is added here, before enderDest, because the address row hangs under
                    // it, and the DIFAL test in the item loop later reads dest[0].indIEDest.
                    objNFe_400_destRow.infNFeRow = objNFe_400_infNFeRow;
                    objNFe_400.dest.AdddestRow(objNFe_400_destRow);

                    // enderDest
                    if (((objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000")))
                    {
                        // Every model-55 recipient gets an address. For model 65 the address is
                        // written only when the recipient is a client whose Codigo is not
                        // "000000". A model-65 note with only a valid CPF therefore gets a dest
                        // group without an address.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.enderDestRow objNFe_400_enderDestRow = objNFe_400.enderDest.NewenderDestRow();
                        // The street is treated, cut to 60 characters and trimmed. The number,
                        // complement and district are treated but not cut.
                        objNFe_400_enderDestRow.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60).Trim();
                        objNFe_400_enderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                        {
                            objNFe_400_enderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                        }
                        else
                        {
                            objNFe_400_enderDestRow.xCpl = string.Empty;
                        }

                        // An empty district is sent as "?".
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                        {
                            objNFe_400_enderDestRow.xBairro = "?";
                        }
                        else
                        {
                            objNFe_400_enderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                        }

                        // Foreign addresses use municipality 9999999 / "EXTERIOR" and leave out
                        // CEP and phone.
                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                        {
                            objNFe_400_enderDestRow.cMun = "9999999";
                            objNFe_400_enderDestRow.xMun = "EXTERIOR";
                        }
                        else
                        {
                            objNFe_400_enderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                            objNFe_400_enderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                        }

                        // The UF is written as stored, so a foreign recipient carries "EX" here.
                        objNFe_400_enderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            objNFe_400_enderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                        }
                        else
                        {
                            objNFe_400_enderDestRow.CEP = string.Empty;
                        }

                        // Unlike the issuer, the recipient's country comes from the city's Pais
                        // record: its BACEN code, plus its name after text treatment.
                        objNFe_400_enderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                        objNFe_400_enderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                        if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                        {
                            if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                                objNFe_400_enderDestRow.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14).Trim();
                            else
                                objNFe_400_enderDestRow.fone = string.Empty;
                        }
                        else
                        {
                            objNFe_400_enderDestRow.fone = string.Empty;
                        }

                        objNFe_400_enderDestRow.destRow = objNFe_400_destRow;
                        objNFe_400.enderDest.AddenderDestRow(objNFe_400_enderDestRow);
                    }
                }

                /// ENTREGA
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
                {
                    // Delivery data is written only when the delivery has a CNPJ or a CPF, and
                    // both are copied as stored. Every other field goes through
                    // Pegar_Texto_Acertado, including CEP and country code. There is no special
                    // case for foreign addresses, unlike dest.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.entregaRow objNFe_400_entregaRow = objNFe_400.entrega.NewentregaRow();
                    objNFe_400_entregaRow.CPF = objNota_Fiscal.Entrega.CPF;
                    objNFe_400_entregaRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                    objNFe_400_entregaRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                    objNFe_400_entregaRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                    objNFe_400_entregaRow.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                    objNFe_400_entregaRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                    objNFe_400_entregaRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                    objNFe_400_entregaRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                    objNFe_400_entregaRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                    objNFe_400_entregaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                    objNFe_400_entregaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                    objNFe_400_entregaRow.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                    objNFe_400_entregaRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                    objNFe_400_entregaRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                    objNFe_400_entregaRow.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                    objNFe_400_entregaRow.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);

                    objNFe_400_entregaRow.infNFeRow = objNFe_400_infNFeRow;
                    objNFe_400.entrega.AddentregaRow(objNFe_400_entregaRow);
                }

                /// AUTXML
                foreach (clsNota_Fiscal_Propria_Acesso_XML item in objNota_Fiscal.Acesso_XML)
                {
                    // One autXML row is added for each Acesso_XML entry, in list order, and each
                    // is tied directly to infNFe.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.autXMLRow objNFe_400_autXMLRow = objNFe_400.autXML.NewautXMLRow();

                    // CNPJ takes precedence over CPF. An entry with neither is still added, with
                    // both fields unset.
                    if (item.CNPJ != string.Empty)
                    {
                        objNFe_400_autXMLRow.CNPJ = item.CNPJ;
                        objNFe_400_autXMLRow.CPF = string.Empty;
                    }
                    else if (item.CPF != string.Empty)
                    {
                        objNFe_400_autXMLRow.CNPJ = string.Empty;
                        objNFe_400_autXMLRow.CPF = item.CPF;
                    }

                    objNFe_400_autXMLRow.infNFeRow = objNFe_400_infNFeRow;
                    objNFe_400.autXML.AddautXMLRow(objNFe_400_autXMLRow);

                }

                /// ITENS
                decimal total_ii = 0;
                // These sums live across the whole item loop. The freight, insurance, discount and
                // accessory-expense sums hold only the rounded shares given to items before the
                // last, and the last item's remainder subtracts them. total_ii and total_outro
                // feed vII and vIPIDevol in ICMSTot after the loop.
                decimal total_desconto = 0;
                decimal total_seguro = 0;
                decimal total_frete = 0;
                decimal total_desoneracao = 0;
                decimal total_pis_desoneracao = 0;
                decimal total_cofins_desoneracao = 0;
                decimal total_outro = 0;
                decimal total_ipi_custo_adm = 0;

                // The IBS/CBS sums grow only for items whose CST sets ind_gIBSCBS, and each
                // deferral sum only when its pDif is positive. After the loop they fill IBSCBSTot,
                // gIBS and the complement fields on the gIBS row.
                decimal total_ICMS_vBCUFDest = 0;
                decimal total_IBSCBS_vIBS = 0;
                decimal total_IBSUF_vIBSUF = 0;
                decimal total_IBSMun_vIBSMun = 0;
                decimal total_CBS_vCBS = 0;
                decimal total_IBSUF_vDif = 0;
                decimal total_IBSMun_vDif = 0;
                decimal total_CBS_vDif = 0;

                // Collects each item's vItem before its 2-decimal formatting. It is rounded only
                // once after the loop, so vNFTot can differ by a cent from adding up the formatted
                // item vItem strings.
                decimal total_item = 0;

                // Starts at 1 and holds the 1-based position of the current item until the very
                // end of the loop body.
                Int32 item_count = 1;

                foreach (clsNota_Fiscal_Propria_Item item in objNota_Fiscal.Itens)
                {
                    // Desoneration amounts are summed for every item, whatever its ICMS CST or
                    // CSOSN.
                    total_desoneracao += item.ICMS_Valor_Desoneracao;
                    total_pis_desoneracao += item.PIS_Valor_Desoneracao;
                    total_cofins_desoneracao += item.COFINS_Valor_Desoneracao;

                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detRow objNFe_400_detRow = objNFe_400.det.NewdetRow();
                    // nItem is item_count, so items are numbered 1, 2, 3 in the order of
                    // objNota_Fiscal.Itens, with no gaps.
                    objNFe_400_detRow.nItem = item_count.ToString();
                    objNFe_400_detRow.infNFeRow = objNFe_400_infNFeRow;
                    // det is added before prod, imposto and impostoDevol, which all hang under it.
                    objNFe_400.det.AdddetRow(objNFe_400_detRow);

                    /// ITEM/PROD
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.prodRow objNFe_400_prodRow = objNFe_400.prod.NewprodRow();

                    // These are reset for every item, so a customer code or order number never
                    // carries over from the previous item.
                    string descricao = string.Empty;
                    string seu_codigo = string.Empty;
                    string numero_pedido_cliente = string.Empty;

                    // A customer or supplier product code is looked up only when the branch
                    // parameter is "1". Client takes precedence over supplier.
                    if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1"
                        && objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // NFE_CODE_MASK is fetched for the branch, once per item and per
                        // condition. With a client on the recipient, the client's product code is
                        // used. Otherwise the supplier's code is used, and with neither,
                        // seu_codigo stays empty.
                        seu_codigo = Pegar_Texto_Acertado(item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                    }
                    else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1"
                        && objNota_Fiscal.Destinatario.Fornecedor != null)
                    {
                        seu_codigo = Pegar_Texto_Acertado(item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                    }

                    // The customer order number is taken only when NFE_PEDIDO_CLIENTE is "1" and
                    // the item has one. It then feeds both xPed and the infAdProd text.
                    if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                        if (item.Numero_Pedido_Cliente != string.Empty)
                            numero_pedido_cliente = Pegar_Texto_Acertado(item.Numero_Pedido_Cliente);

                    // cProd is always the item's own code, even when a customer or supplier code
                    // was found. That other code only appears in infAdProd.
                    objNFe_400_prodRow.cProd = Pegar_Texto_Acertado(item.Codigo);

                    // An empty GTIN is sent as the literal "SEM GTIN", both here and for cEANTrib.
                    if (item.Produto.Codigo_GTIN != string.Empty)
                        objNFe_400_prodRow.cEAN = item.Produto.Codigo_GTIN;
                    else
                        objNFe_400_prodRow.cEAN = "SEM GTIN";

                    // With the description mask off, the item's mask is cleared as a side effect
                    // on the item object.
                    if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        if (item.Descricao_Mascarada != string.Empty)
                            descricao = Pegar_Texto_Acertado(item.Descricao_Mascarada);
                        else
                            descricao = Pegar_Texto_Acertado(item.Descricao);
                    }
                    else
                    {
                        descricao = Pegar_Texto_Acertado(item.Descricao);
                        item.Limpar_Mascara();
                    }

                    // xProd is the description chosen above and is not cut to any length here.
                    objNFe_400_prodRow.xProd = descricao;

                    // Services always send NCM "00".
                    if (!item.Produto.Eh_Servico)
                    {
                        // Goods send the product's NCM as stored.
                        objNFe_400_prodRow.NCM = item.Produto.NCM;
                    }
                    else
                    {
                        // SERVIÇOS - PREENCHER O CAMPO SEMPRE COM OS ZEROS NA NF DE MODELO 65-NFCe ou 55-NFe
                        objNFe_400_prodRow.NCM = "00";
                    }

                    // indEscala
                    // 100684 - indEscala - Indicador se o produto é de Escala Relevante:
                    // 'S' – produção em escala relevante; e
                    // 'N' – produção em escala NÃO relevante. 1-1 N TC2[1] Vide Lei Complementar 97/99 e 123/06.

                    // Vide regra LA287-1 - Valor do campo deve ser "N" ou "S".

                    objNFe_400_prodRow.NVE = string.Empty;
                    // NVE and EXTIPI are always empty.
                    objNFe_400_prodRow.EXTIPI = string.Empty;
                    // CFOP keeps only the digits of the CFOPP ID. The same digits are worked out
                    // again later for the fuel and import-tax tests.
                    objNFe_400_prodRow.CFOP = item.CFOPP.ID.Pegar_Numeros();

                    // The commercial unit is the item's unit ID after text treatment. It is also
                    // the tax unit when the item has no unit mask.
                    objNFe_400_prodRow.uCom = Pegar_Texto_Acertado(item.Unidade_Medida.ID);
                    // Quantities use 4 decimals and unit values use 10, so vUnCom may not multiply
                    // back exactly to the 2-decimal vProd.
                    objNFe_400_prodRow.qCom = Funcoes.Numeros.Formatar_Numero_SQL(item.Quantidade, 4);
                    objNFe_400_prodRow.vUnCom = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Unitario, 10);
                    objNFe_400_prodRow.vProd = Funcoes.Numeros.Formatar_Numero_SQL(item.Total_Produto_Servico, 2);
                    // CEST keeps only the digits of the item's value.
                    objNFe_400_prodRow.CEST = item.CEST.Pegar_Numeros();
                    objNFe_400_prodRow.indEscala = item.indEscala.Pegar_Numeros();
                    // CNPJFab is the item's manufacturer CNPJ without formatting.
                    objNFe_400_prodRow.CNPJFab = item.CNPJFab.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                    // cBenef is trimmed but otherwise written as stored.
                    objNFe_400_prodRow.cBenef = item.cBenef.Trim();

                    // cEANTrib
                    if (item.Produto.Codigo_GTIN != string.Empty)
                    {
                        objNFe_400_prodRow.cEANTrib = item.Produto.Codigo_GTIN;
                    }
                    else
                    {
                        objNFe_400_prodRow.cEANTrib = "SEM GTIN";
                    }

                    // With a unit conversion, the tax unit price is the product total over the
                    // converted quantity, rounded to 10 places. For example, 100.00 over 12
                    // converted units gives 8.3333333333. A zero or negative converted quantity
                    // leaves the price at 0.
                    if (item.Mascara_Unidade == null)
                    {
                        objNFe_400_prodRow.uTrib = Pegar_Texto_Acertado(item.Unidade_Medida.ID);
                        objNFe_400_prodRow.qTrib = Funcoes.Numeros.Formatar_Numero_SQL(item.Quantidade, 4);
                        objNFe_400_prodRow.vUnTrib = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Unitario, 10);
                    }
                    else
                    {
                        // The converted quantity comes from the item's unit mask applied to
                        // Quantidade. It becomes qTrib and the divisor of the tax unit price.
                        decimal qtd = item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(item.Quantidade);
                        decimal vl_unitario_masc;

                        vl_unitario_masc = 0;

                        if (qtd > 0)
                            vl_unitario_masc = Math.Round((item.Total_Produto_Servico / qtd), 10, MidpointRounding.AwayFromZero);

                        // With a unit mask, uTrib is the mask's destination unit, while uCom above
                        // stays the item's own unit.
                        objNFe_400_prodRow.uTrib = Pegar_Texto_Acertado(item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                        objNFe_400_prodRow.qTrib = Funcoes.Numeros.Formatar_Numero_SQL(qtd, 4);
                        objNFe_400_prodRow.vUnTrib = Funcoes.Numeros.Formatar_Numero_SQL(vl_unitario_masc, 10);
                    }

                    // IMPORTANTE: marca o item como composição do total da nota (indTot)
                    if (!item.Item_Entra_Total_Nota)
                    {
                        // indTot "0" keeps the item's value out of the note total, and every other
                        // item gets "1".
                        objNFe_400_prodRow.indTot = "0";
                    }
                    else
                    {
                        objNFe_400_prodRow.indTot = "1";
                    }

                    if (!string.IsNullOrWhiteSpace(numero_pedido_cliente))
                    {
                        // The customer order number is cut to 15 characters.
                        objNFe_400_prodRow.xPed = Pegar_Texto_Acertado(numero_pedido_cliente.Pegar_Esquerda(15).Trim());
                    }
                    else
                    {
                        objNFe_400_prodRow.xPed = string.Empty;

                    }

                    if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
                    {
                        // Stays empty unless a customer-specific format is found, and an empty
                        // format means the position is written unchanged.
                        string nItemPed_mask = string.Empty;

                        if (objNota_Fiscal.Destinatario.Cliente != null)
                        {
                            // The per-customer parameter name includes the client ID, so each
                            // customer can have its own item-number format string.
                            nItemPed_mask = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                            // This lookup passes no branch, unlike the NFE_* parameters above,
                            // which take objNota_Fiscal.Filial.
                            nItemPed_mask = clsParametro.Pegar(myConexao, nItemPed_mask, string.Empty).Valor;
                        }

                        if (!string.IsNullOrWhiteSpace(nItemPed_mask))
                        {
                            try
                            {
                                // When the position is not an integer or the format fails, the raw
                                // position is written instead.
                                objNFe_400_prodRow.nItemPed = Convert.ToInt32(item.Posicao_Pedido_Compra_Cliente).ToString(nItemPed_mask);
                            }
                            catch
                            {
                                objNFe_400_prodRow.nItemPed = item.Posicao_Pedido_Compra_Cliente.ToString();
                            }
                        }
                        else
                        {
                            objNFe_400_prodRow.nItemPed = item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        // An item with no customer order position gets an empty nItemPed, which
                        // the zero check below leaves as it is.
                        objNFe_400_prodRow.nItemPed = string.Empty;
                    }
                    
                    try
                    {
                        // A position whose digits make 0, such as "000", is dropped. A non-numeric
                        // or empty value is ignored by the empty catch and kept.
                        if (Convert.ToInt32(objNFe_400_prodRow.nItemPed.Pegar_Numeros()) == 0)
                            objNFe_400_prodRow.nItemPed = string.Empty;
                    }
                    catch { }

                    // An all-zero GUID means no FCI; otherwise the GUID is written in upper case.
                    if (item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        objNFe_400_prodRow.nFCI = item.Numero_FCI.ToString().ToUpper();
                    }
                    else
                    {
                        objNFe_400_prodRow.nFCI = string.Empty;
                    }

                    // nRECOPI
                    objNFe_400_prodRow.nRECOPI = string.Empty;

                    // vFrete
                    objNFe_400_prodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    // vSeg
                    objNFe_400_prodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    // vDesc
                    objNFe_400_prodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    // vOutro
                    objNFe_400_prodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    // 1 Valores de frete, seguro e outras despesas acessórias devem integrar o valor de cada item somente quando não forem objeto de rateio conforme o item 12.11.i do PL11.02.
                    // 2 Valores de desconto concedido sobre o item deve integrar o valor de cada item somente quando não objeto de rateio conforme o item 12.13.f do PL11.02.

                    if (objNota_Fiscal.Total_Frete > 0)
                    {
                        // A note with a single item gets the whole freight directly, so there is
                        // no division and no remainder.
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            objNFe_400_prodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                        }
                        else if (item_count < objNota_Fiscal.Itens.Count)
                        {
                            // Proportional share of the freight for every item except the last:
                            // the item's product total over the note's quantity-times-unit total,
                            // times the note freight, rounded half away from zero to 2 places. For
                            // example, an item of 300.00 on a 1000.00 note with 50.00 freight gets
                            // 15.00. The running sum in total_frete is what lets the last item
                            // absorb the rounding remainder.
                            valor_rateado = Math.Round((((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete)), 2, MidpointRounding.AwayFromZero);
                            total_frete += valor_rateado;
                            objNFe_400_prodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(valor_rateado, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && item_count == objNota_Fiscal.Itens.Count)
                        {
                            // The last item takes whatever freight is left after the earlier
                            // rounded shares, so the item values always add up exactly to
                            // Total_Frete. With three equal items and 10.00 freight, the first two
                            // get 3.33 each and the last gets 3.34. This relies on item_count
                            // still holding the 1-based position of the current item, so
                            // item_count must only be advanced after all four apportionments.
                            valor_rateado = objNota_Fiscal.Total_Frete - total_frete;
                            objNFe_400_prodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(valor_rateado, 2);
                        }
                    }
                    else
                    {
                        // Without note freight, every item is written as 0.00.
                        objNFe_400_prodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    if (objNota_Fiscal.Total_Seguro > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            objNFe_400_prodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                        }
                        else if (item_count < objNota_Fiscal.Itens.Count)
                        {
                            // Same proportional split as freight, applied to insurance. Insurance
                            // keeps its own running total so that its remainder does not mix with
                            // the other apportioned amounts.
                            valor_rateado = Math.Round((((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro)), 2, MidpointRounding.AwayFromZero);
                            total_seguro += valor_rateado;
                            objNFe_400_prodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(valor_rateado, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && item_count == objNota_Fiscal.Itens.Count)
                        {
                            // The last item receives the insurance remainder, so the item vSeg
                            // values add up to Total_Seguro.
                            valor_rateado = objNota_Fiscal.Total_Seguro - total_seguro;
                            objNFe_400_prodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(valor_rateado, 2);
                        }
                    }
                    else
                    {
                        objNFe_400_prodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // Stays 0 when the note has no discount, which makes vDesc 0.00 below.
                    decimal desconto_item = (decimal)0.0;

                    if (objNota_Fiscal.Total_Desconto > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            desconto_item = objNota_Fiscal.Total_Desconto;
                        }
                        else if (item_count < objNota_Fiscal.Itens.Count)
                        {
                            // Discount split by the same item-share rule. Unlike freight and
                            // insurance, the value is kept in desconto_item, because the Simples
                            // Nacional credit below reads it back from prodRow.vDesc.
                            desconto_item = Math.Round((((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto)), 2, MidpointRounding.AwayFromZero);
                            total_desconto += desconto_item;
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && item_count == objNota_Fiscal.Itens.Count)
                        {
                            // The last item takes the discount remainder, so the item vDesc values
                            // add up to Total_Desconto.
                            desconto_item = (objNota_Fiscal.Total_Desconto - total_desconto);
                        }
                    }

                    // Only a positive share is written. A zero, or a negative last-item remainder,
                    // is written as 0.00.
                    if (desconto_item > 0)
                    {
                        objNFe_400_prodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(desconto_item, 2);
                    }
                    else
                    {
                        objNFe_400_prodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // vOutro
                    if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                    {
                        if (objNota_Fiscal.Itens.Count == 1)
                        {
                            objNFe_400_prodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                        }
                        else if (item_count < objNota_Fiscal.Itens.Count)
                        {
                            // Accessory expenses (vOutro) are split by the same rule. Their
                            // running sum is kept in total_ipi_custo_adm, and the last-item
                            // remainder below is taken from that same variable.
                            valor_rateado = Math.Round((((item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias)), 2, MidpointRounding.AwayFromZero);
                            total_ipi_custo_adm += valor_rateado;
                            objNFe_400_prodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(valor_rateado, 2);
                        }
                        else if (objNota_Fiscal.Itens.Count > 1 && item_count == objNota_Fiscal.Itens.Count)
                        {
                            // The last item's vOutro is Total_Despesas_Acessorias minus the shares
                            // already given, which closes the split exactly.
                            valor_rateado = (objNota_Fiscal.Total_Despesas_Acessorias - total_ipi_custo_adm);
                            objNFe_400_prodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(valor_rateado, 2);
                        }
                    }
                    else
                    {
                        objNFe_400_prodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // prod is added only here, after all four apportioned values are set, and
                    // before the DI, detExport and comb rows that hang under it.
                    objNFe_400_prodRow.detRow = objNFe_400_detRow;
                    objNFe_400.prod.AddprodRow(objNFe_400_prodRow);

                    // Each import declaration gives one DI row under this item's prod row, in list
                    // order.
                    foreach (clsNota_Fiscal_Propria_Item_DI objDI in item.Declaracoes_Importacao)
                    {
                        // importacao.xml
                        var newRow = objNFe_400.DI.NewDIRow();
                        newRow.nDI = Pegar_Texto_Acertado(objDI.Numero);
                        // Registration and clearance dates are written as yyyy-MM-dd, without
                        // time.
                        newRow.dDI = objDI.Data_Registro.ToString("yyyy-MM-dd");
                        newRow.xLocDesemb = Pegar_Texto_Acertado(objDI.Local_Desembaraco);
                        newRow.UFDesemb = Pegar_Texto_Acertado(objDI.UF_Desembaraco);
                        newRow.dDesemb = objDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                        // Transport way and intermediation type are written as their enum
                        // integers.
                        newRow.tpViaTransp = ((Int32)objDI.Via_Transporte).ToString();
                        // The AFRMM value uses 2 decimals.
                        newRow.vAFRMM = Funcoes.Numeros.Formatar_Numero_SQL(objDI.Valor_AFRMM, 2);
                        newRow.tpIntermedio = ((Int32)objDI.Tipo_Intermediacao).ToString();
                        // The acquirer is always identified by CNPJ, and CPF is cleared.
                        newRow.CNPJ = objDI.Adquirente_CNPJ;
                        newRow.CPF = string.Empty;
                        // A missing acquirer state writes an empty UFTerceiro instead of reading
                        // Sigla.
                        if (objDI.Adquirente_UF != null) newRow.UFTerceiro = objDI.Adquirente_UF.Sigla; else newRow.UFTerceiro = string.Empty;
                        newRow.cExportador = Pegar_Texto_Acertado(objDI.Codigo_Exportador);

                        newRow.prodRow = objNFe_400_prodRow;
                        objNFe_400.DI.AddDIRow(newRow);

                        // Addition rows are written only when the declaration has any. Each one
                        // hangs under this DI row.
                        if (objDI.Adicoes.Count > 0)
                        {
                            // importacao_det.xml
                            foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objAdicao in objDI.Adicoes)
                            {
                                var objNFe_400_adiRow = objNFe_400.adi.NewadiRow();
                                // A DI addition number of 0 or int.MinValue is written as empty.
                                if (objAdicao.Numero == int.MinValue || objAdicao.Numero == 0) objNFe_400_adiRow.nAdicao = string.Empty; else objNFe_400_adiRow.nAdicao = Funcoes.Numeros.Formatar_Numero_SQL(objAdicao.Numero, 0);
                                // The sequence number is written with no decimals, and unlike
                                // nAdicao it is written even when it is 0.
                                objNFe_400_adiRow.nSeqAdic = Funcoes.Numeros.Formatar_Numero_SQL(objAdicao.Sequencial, 0);
                                objNFe_400_adiRow.cFabricante = Pegar_Texto_Acertado(objAdicao.Codigo_Fabricante);
                                objNFe_400_adiRow.vDescDI = Funcoes.Numeros.Formatar_Numero_SQL(objAdicao.Valor_Desconto, 2);
                                objNFe_400_adiRow.nDraw = Pegar_Texto_Acertado(objAdicao.Numero_Drawback);

                                objNFe_400_adiRow.DIRow = newRow;
                                objNFe_400.adi.AddadiRow(objNFe_400_adiRow);
                            }
                        } 
                    }

                    // Each export entry gives one detExport row under this item's prod row,
                    // carrying the drawback number.
                    foreach (clsNota_Fiscal_Propria_Item_Exportacao objExportacao in item.Informacoes_Exportacao)
                    {
                        /// ITEM/PROD/DETEXPORT
                        var newRow = objNFe_400.detExport.NewdetExportRow();
                        newRow.nDraw = Pegar_Texto_Acertado(objExportacao.Numero_Drawback);

                        newRow.prodRow = objNFe_400_prodRow;
                        objNFe_400.detExport.AdddetExportRow(newRow);

                        // The export-registration sub-group is added only when a registration
                        // number is present.
                        if (!string.IsNullOrWhiteSpace(objExportacao.Numero_Registro_Exportacao))
                        {
                            /// ITEM/PROD/DETEXPORT/EXPORTIND
                            var newRow1 = objNFe_400.exportInd.NewexportIndRow();
                            newRow1.nRE = objExportacao.Numero_Registro_Exportacao;
                            // The indirect-export key is read from Chave_Acesso_Referenciada,
                            // which must be set whenever a registration number is present.
                            newRow1.chNFe = objExportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                            // The exported quantity uses 2 decimals, while qCom uses 4.
                            newRow1.qExport = Funcoes.Numeros.Formatar_Numero_SQL(objExportacao.Quantidade_Exportado, 2);

                            newRow1.detExportRow = newRow;
                            objNFe_400.exportInd.AddexportIndRow(newRow1);
                        }
                    }

                    // COMB
                    string cfop = item.CFOPP.ID.Pegar_Numeros();

                    // Only these fuel CFOPs get a fuel group. The ANP code and description come
                    // from the product when it has one; the percentages and CODIF are written as
                    // zeros either way.
                    if (cfop == "1651" || cfop == "1652" || cfop == "1653" || cfop == "1658" || cfop == "1659" || cfop == "1660" || cfop == "1661" || cfop == "1662" || cfop == "1663" || cfop == "1664" ||
                        cfop == "2651" || cfop == "2652" || cfop == "2653" || cfop == "2658" || cfop == "2659" || cfop == "2660" || cfop == "2661" || cfop == "2662" || cfop == "2663" || cfop == "2664" ||
                        cfop == "3651" || cfop == "3652" || cfop == "3653" || cfop == "5651" || cfop == "5652" || cfop == "5653" || cfop == "5654" || cfop == "5655" || cfop == "5656" || cfop == "5657" ||
                        cfop == "5658" || cfop == "5659" || cfop == "5660" || cfop == "5661" || cfop == "5662" || cfop == "5663" || cfop == "5664" || cfop == "5665" || cfop == "5666" || cfop == "5667" ||
                        cfop == "6651" || cfop == "6652" || cfop == "6653" || cfop == "6654" || cfop == "6655" || cfop == "6656" || cfop == "6657" || cfop == "6658" || cfop == "6659" || cfop == "6660" ||
                        cfop == "6661" || cfop == "6662" || cfop == "6663" || cfop == "6664" || cfop == "6665" || cfop == "6666" || cfop == "6667" || cfop == "7651" || cfop == "7654" || cfop == "7667")
                    {
                        /// ITEM/PROD/COMB
                        var newRow = objNFe_400.comb.NewcombRow();
                        // A product without an ANP record writes both ANP fields empty, and the
                        // fuel group is still added.
                        if (item.Produto.Codigo_ANP != null)
                        {
                            newRow.cProdANP = item.Produto.Codigo_ANP.ID;
                            newRow.descANP = item.Produto.Codigo_ANP.Descricao;

                            if (item.Produto.Codigo_ANP.ID == "210203001")
                            {
                                newRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                                newRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                                newRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                                newRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            else
                            {
                                newRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                                newRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                                newRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                                newRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                        }
                        else
                        {
                            newRow.cProdANP = string.Empty;
                            newRow.descANP = string.Empty;
                            newRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            newRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            newRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            newRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        }
                        
                        newRow.CODIF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        newRow.qTemp = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        // The consumption state is the recipient's state code.
                        newRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                        newRow.prodRow = objNFe_400_prodRow;
                        objNFe_400.comb.AddcombRow(newRow);
                    }

                    /// ITEM/IMPOSTO
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoRow objNFe_400_impostoRow = objNFe_400.imposto.NewimpostoRow();
                    // imposto is tied to det before the ICMS, IPI, II, PIS, COFINS, ICMSUFDest and
                    // IBSCBS rows that hang under it.
                    objNFe_400_impostoRow.detRow = objNFe_400_detRow;

                    // A zero or negative tax-transparency total is written as 0.00.
                    if (item.Lei_Transparencia_Valor_Total > (decimal)0.0)
                    {
                        objNFe_400_impostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(item.Lei_Transparencia_Valor_Total, 2);
                    }
                    else
                    {
                        objNFe_400_impostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }
                    
                    objNFe_400.imposto.AddimpostoRow(objNFe_400_impostoRow);

                    // ICMS
                    string origem = string.Empty;
                    // These hold the codes that pick the ICMS sub-group. The CSOSN stays empty
                    // unless the item has one or the Simples Nacional fallback below sets "101".
                    string icms_00_cst = string.Empty;
                    string icms_00_csosn = string.Empty;

                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSRow objNFe_400_ICMSRow = objNFe_400.ICMS.NewICMSRow();
                    objNFe_400_ICMSRow.impostoRow = objNFe_400_impostoRow;
                    // The ICMS row is added for every item, even when no sub-group follows.
                    objNFe_400.ICMS.AddICMSRow(objNFe_400_ICMSRow);

                    // orig
                    if (item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(item.CST_ICMS_Origem.ID))
                    {
                        // The origin ID is used as stored when it is not blank.
                        origem = item.CST_ICMS_Origem.ID;

                        if (origem == string.Empty)
                        {
                            origem = "0";
                        }
                    }
                    else
                    {
                        // A missing origin record or a blank origin ID gives "0".
                        origem = "0";
                    }
                    
                    // CST
                    icms_00_cst = item.CST_ICMS.ID;

                    // CSOSN
                    if (item.CSOSN != null && !string.IsNullOrWhiteSpace(item.CSOSN.ID))
                    {
                        // The CSOSN uses the same null and blank guard as the origin. The CST
                        // above is read with no guard, so every item needs a CST_ICMS record.
                        icms_00_csosn = item.CSOSN.ID;
                    }

                    // NA FALTA DE CODIFICAÇÃO CST/ICMS RECORRE-SE A CST/CSOSN APENAS PARA CHECAR O REGIME TRIBUTÁRIO
                    if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        // Simples Nacional issuers with no CSOSN on the item fall back to 101, so
                        // the switch below always finds a CSOSN group for them.
                        if (string.IsNullOrWhiteSpace(icms_00_csosn))
                        {
                            icms_00_csosn = "101";
                        }
                    }

                    // Which code drives the ICMS group depends on the issuer's tax regime. Outside
                    // Simples Nacional the CST is used; inside it, the CSOSN. A CST or CSOSN not
                    // listed in the matching switch adds no ICMS sub-group, and the ICMS row stays
                    // empty.
                    if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                    {
                        switch (icms_00_cst)
                        {
                            // CST 00 writes the stored rate unchanged but the value net of FCP. An
                            // ICMS_Valor of 120.00 with vFCP 12.00 gives vICMS 108.00.
                            case "00":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS00Row objNFe_400_ICMS00Row = objNFe_400.ICMS00.NewICMS00Row();
                                objNFe_400_ICMS00Row.orig = origem;
                                objNFe_400_ICMS00Row.CST = "00";
                                // modBC is fixed at "0" in the CST groups that have it, except CST
                                // 51, which takes the item's deferral mode.
                                objNFe_400_ICMS00Row.modBC = "0";
                                objNFe_400_ICMS00Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                                objNFe_400_ICMS00Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                                objNFe_400_ICMS00Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);
                                objNFe_400_ICMS00Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                                objNFe_400_ICMS00Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);
                                objNFe_400_ICMS00Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS00.AddICMS00Row(objNFe_400_ICMS00Row);
                                break;

                            // CST 10 carries the item's own ICMS and its ST values, each with its
                            // FCP part.
                            case "10":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS10Row objNFe_400_ICMS10Row = objNFe_400.ICMS10.NewICMS10Row();
                                objNFe_400_ICMS10Row.orig = origem;
                                objNFe_400_ICMS10Row.CST = "10";
                                objNFe_400_ICMS10Row.modBC = "0";
                                objNFe_400_ICMS10Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                                // For CST 10 the rate and value written exclude FCP, which is
                                // reported in its own fields. For example, a stored rate of 20 %
                                // with 2 % FCP is written as pICMS 18.00.
                                objNFe_400_ICMS10Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota - item.ICMS_pFCP, 2);
                                objNFe_400_ICMS10Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);

                                objNFe_400_ICMS10Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                                objNFe_400_ICMS10Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                                objNFe_400_ICMS10Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);

                                // Every ST group here uses modBCST "4", the item's IVA as pMVAST
                                // and a zero pRedBCST.
                                objNFe_400_ICMS10Row.modBCST = "4";
                                objNFe_400_ICMS10Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                objNFe_400_ICMS10Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS10Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // When the item has no ST rate, the recipient state's internal
                                // rate minus the item's FCP-ST rate is used instead. For example,
                                // 18 % internal with 2 % FCP-ST gives 16.00.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMS10Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMS10Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);

                                // vICMSST is the item's stored ST value. It is not worked out
                                // again from the rate written above.
                                objNFe_400_ICMS10Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);

                                objNFe_400_ICMS10Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMS10Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMS10Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                // 1 Valor do ICMS desonerado
                                // 50 - Saneamento básico
                                // vICMSSTDeson
                                objNFe_400_ICMS10Row.vICMSSTDeson = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                // 1 Informar o motivo da desoneração:
                                // 7-SUFRAMA.
                                // 50 - Saneamento básico
                                // 1 Informar o motivo da desoneração:
                                // 1-Taxi;
                                // 2 - Deficiente Físico;
                                // 3 - Produtor Agropecuario;
                                // 4 - Frotista/Locadora;
                                // 5 - Diplomático/Consular;
                                // 6 - Utilitários e Motocicletas da Amazônia Ocidental e Áreas de Livre Comércio (Resolução 714/88 e 790/94 - CONTRAN e suas alterações);
                                // 7 - SUFRAMA;
                                // 8 - Venda a órgãos públicos;
                                // 9 - outros.
                                // Deve ser preenchido quando o campo pICMSST não for tag
                                // motDesICMSST
                                objNFe_400_ICMS10Row.motDesICMSST = "";

                                objNFe_400_ICMS10Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS10.AddICMS10Row(objNFe_400_ICMS10Row);
                                break;

                            // CST 20 writes the reduction from ICMS_Reducao_Aliquota and the full
                            // stored rate. Its vICMS again excludes FCP.
                            case "20":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS20Row objNFe_400_ICMS20Row = objNFe_400.ICMS20.NewICMS20Row();
                                objNFe_400_ICMS20Row.orig = origem;
                                objNFe_400_ICMS20Row.CST = "20";
                                objNFe_400_ICMS20Row.modBC = "0";
                                objNFe_400_ICMS20Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                                objNFe_400_ICMS20Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                                objNFe_400_ICMS20Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);

                                objNFe_400_ICMS20Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                                objNFe_400_ICMS20Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                                objNFe_400_ICMS20Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);

                                objNFe_400_ICMS20Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);

                                // CST 20 also carries the desonerated ICMS and the item's reason
                                // code.
                                objNFe_400_ICMS20Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                                objNFe_400_ICMS20Row.motDesICMS = item.NFE_motDesICMS;

                                objNFe_400_ICMS20Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS20.AddICMS20Row(objNFe_400_ICMS20Row);
                                break;

                            // CST 30 carries only ST and desoneration fields, with no own ICMS
                            // base or value.
                            case "30":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS30Row objNFe_400_ICMS30Row = objNFe_400.ICMS30.NewICMS30Row();
                                objNFe_400_ICMS30Row.orig = origem;
                                objNFe_400_ICMS30Row.CST = "30";

                                objNFe_400_ICMS30Row.modBCST = "4";
                                objNFe_400_ICMS30Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                objNFe_400_ICMS30Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS30Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // Same ST-rate fallback as CST 10: the recipient state's internal
                                // rate minus FCP-ST.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMS30Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMS30Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);

                                objNFe_400_ICMS30Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);

                                objNFe_400_ICMS30Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMS30Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMS30Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                objNFe_400_ICMS30Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                                objNFe_400_ICMS30Row.motDesICMS = item.NFE_motDesICMS;

                                objNFe_400_ICMS30Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS30.AddICMS30Row(objNFe_400_ICMS30Row);

                                break;

                            // CSTs 40, 41 and 50 share the ICMS40 group and keep their own code in
                            // it. Only the desoneration value and reason are written.
                            case "40":
                            case "41":
                            case "50":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS40Row objNFe_400_ICMS40Row = objNFe_400.ICMS40.NewICMS40Row();
                                objNFe_400_ICMS40Row.orig = origem;
                                objNFe_400_ICMS40Row.CST = icms_00_cst;
                                objNFe_400_ICMS40Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                                objNFe_400_ICMS40Row.motDesICMS = item.NFE_motDesICMS;

                                objNFe_400_ICMS40Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS40.AddICMS40Row(objNFe_400_ICMS40Row);
                                break;

                            // CST 51 writes base, reduction and rate, the operation ICMS, the
                            // deferral percentage and value, and both the FCP and deferred FCP
                            // figures.
                            case "51":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS51Row objNFe_400_ICMS51Row = objNFe_400.ICMS51.NewICMS51Row();
                                objNFe_400_ICMS51Row.orig = origem;
                                objNFe_400_ICMS51Row.CST = "51";
                                // When the item has no deferral base mode, "3" is used, so modBC
                                // is never left empty for CST 51.
                                if (!item.ICMS_Diferimento_modBC.IsNullOrWhiteSpace()) objNFe_400_ICMS51Row.modBC = item.ICMS_Diferimento_modBC; else objNFe_400_ICMS51Row.modBC = "3";
                                objNFe_400_ICMS51Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                                objNFe_400_ICMS51Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                                objNFe_400_ICMS51Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);

                                objNFe_400_ICMS51Row.vICMSOp = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Diferimento_vICMSOp, 2);
                                objNFe_400_ICMS51Row.pDif = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Diferimento_pDif, 2);
                                objNFe_400_ICMS51Row.vICMSDif = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Diferimento_vICMSDif, 2);
                                // As in the other CST groups, vICMS is ICMS_Valor minus vFCP.
                                objNFe_400_ICMS51Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);

                                objNFe_400_ICMS51Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                                objNFe_400_ICMS51Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                                objNFe_400_ICMS51Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);

                                objNFe_400_ICMS51Row.pFCPDif = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Diferimento_pFCPDif, 2);
                                objNFe_400_ICMS51Row.vFCPDif = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Diferimento_vFCPDif, 2);

                                objNFe_400_ICMS51Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS51.AddICMS51Row(objNFe_400_ICMS51Row);
                                break;

                            // CST 60 writes the retained ST base, rate and value from the item.
                            // Retained FCP-ST, substitute ICMS and all effective-taxation fields
                            // are always 0.00.
                            case "60":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS60Row objNFe_400_ICMS60Row = objNFe_400.ICMS60.NewICMS60Row();
                                objNFe_400_ICMS60Row.orig = origem;
                                objNFe_400_ICMS60Row.CST = "60";
                                objNFe_400_ICMS60Row.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCSTRet, 2);
                                objNFe_400_ICMS60Row.pST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pST, 2);
                                objNFe_400_ICMS60Row.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vICMSSTRet, 2);

                                objNFe_400_ICMS60Row.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS60Row.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS60Row.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                objNFe_400_ICMS60Row.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                objNFe_400_ICMS60Row.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS60Row.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS60Row.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS60Row.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                objNFe_400_ICMS60Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS60.AddICMS60Row(objNFe_400_ICMS60Row);
                                break;

                            // CST 70 combines base reduction, own ICMS, FCP, ST and desoneration,
                            // using the same ST-rate fallback as CST 10.
                            case "70":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS70Row objNFe_400_ICMS70Row = objNFe_400.ICMS70.NewICMS70Row();
                                objNFe_400_ICMS70Row.orig = origem;
                                objNFe_400_ICMS70Row.CST = "70";
                                objNFe_400_ICMS70Row.modBC = "0";
                                objNFe_400_ICMS70Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                                objNFe_400_ICMS70Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                                objNFe_400_ICMS70Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                                objNFe_400_ICMS70Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);

                                objNFe_400_ICMS70Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                                objNFe_400_ICMS70Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                                objNFe_400_ICMS70Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);

                                objNFe_400_ICMS70Row.modBCST = "4";
                                objNFe_400_ICMS70Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                objNFe_400_ICMS70Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS70Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // Same ST-rate fallback as CST 10.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMS70Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMS70Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);

                                objNFe_400_ICMS70Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);

                                objNFe_400_ICMS70Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMS70Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMS70Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                objNFe_400_ICMS70Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                                objNFe_400_ICMS70Row.motDesICMS = item.NFE_motDesICMS;

                                // 1 Valor do ICMS desonerado
                                // 50 - Saneamento básico
                                // vICMSSTDeson
                                objNFe_400_ICMS70Row.vICMSSTDeson = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                // 1 Informar o motivo da desoneração:
                                // 7-SUFRAMA.
                                // 50 - Saneamento básico
                                // 1 Informar o motivo da desoneração:
                                // 1-Taxi;
                                // 2 - Deficiente Físico;
                                // 3 - Produtor Agropecuario;
                                // 4 - Frotista/Locadora;
                                // 5 - Diplomático/Consular;
                                // 6 - Utilitários e Motocicletas da Amazônia Ocidental e Áreas de Livre Comércio (Resolução 714/88 e 790/94 - CONTRAN e suas alterações);
                                // 7 - SUFRAMA;
                                // 8 - Venda a órgãos públicos;
                                // 9 - outros.
                                // Deve ser preenchido quando o campo pICMSST não for tag
                                // motDesICMSST
                                objNFe_400_ICMS70Row.motDesICMSST = "";

                                objNFe_400_ICMS70Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS70.AddICMS70Row(objNFe_400_ICMS70Row);
                                break;

                            // CST 90 fills the fields of all the other CST groups together. A CST
                            // not listed in this switch writes no sub-group.
                            case "90":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS90Row objNFe_400_ICMS90Row = objNFe_400.ICMS90.NewICMS90Row();
                                objNFe_400_ICMS90Row.orig = origem;
                                objNFe_400_ICMS90Row.CST = "90";
                                objNFe_400_ICMS90Row.modBC = "0";

                                objNFe_400_ICMS90Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);
                                objNFe_400_ICMS90Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                                objNFe_400_ICMS90Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                                objNFe_400_ICMS90Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor - item.ICMS_vFCP, 2);

                                objNFe_400_ICMS90Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCP, 2);
                                objNFe_400_ICMS90Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCP, 2);
                                objNFe_400_ICMS90Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCP, 2);

                                objNFe_400_ICMS90Row.modBCST = "4";
                                objNFe_400_ICMS90Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                objNFe_400_ICMS90Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMS90Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // Same ST-rate fallback as CST 10.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMS90Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMS90Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - item.ICMS_pFCPST, 2);

                                objNFe_400_ICMS90Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);

                                objNFe_400_ICMS90Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMS90Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMS90Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                objNFe_400_ICMS90Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_Desoneracao, 2);
                                objNFe_400_ICMS90Row.motDesICMS = item.NFE_motDesICMS;

                                // 1 Valor do ICMS desonerado
                                // 50 - Saneamento básico
                                // vICMSSTDeson
                                objNFe_400_ICMS90Row.vICMSSTDeson = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                // 1 Informar o motivo da desoneração:
                                // 7-SUFRAMA.
                                // 50 - Saneamento básico
                                // 1 Informar o motivo da desoneração:
                                // 1-Taxi;
                                // 2 - Deficiente Físico;
                                // 3 - Produtor Agropecuario;
                                // 4 - Frotista/Locadora;
                                // 5 - Diplomático/Consular;
                                // 6 - Utilitários e Motocicletas da Amazônia Ocidental e Áreas de Livre Comércio (Resolução 714/88 e 790/94 - CONTRAN e suas alterações);
                                // 7 - SUFRAMA;
                                // 8 - Venda a órgãos públicos;
                                // 9 - outros.
                                // Deve ser preenchido quando o campo pICMSST não for tag
                                // motDesICMSST
                                objNFe_400_ICMS90Row.motDesICMSST = "";

                                objNFe_400_ICMS90Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMS90.AddICMS90Row(objNFe_400_ICMS90Row);

                                break;
                        }
                    }
                    else
                    {
                        switch (icms_00_csosn)
                        {
                            // CSOSN 101 writes only the origin, the code and the Simples credit
                            // rate and value.
                            case "101":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN101Row objNFe_400_CSOSN101Row = objNFe_400.ICMSSN101.NewICMSSN101Row();
                                objNFe_400_CSOSN101Row.orig = origem;
                                objNFe_400_CSOSN101Row.CSOSN = "101";
                                // pCredSN is the branch's Simples Nacional rate as stored, the
                                // same for every item.
                                objNFe_400_CSOSN101Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                // Simples Nacional credit on the item, after the apportioned
                                // discount: rate / 100 × (product total − vDesc). For example, a
                                // 2.50 % rate on 400.00 with a 10.00 discount gives 0.025 × 390.00
                                // = 9.75. vDesc is parsed with the "en" culture because
                                // Formatar_Numero_SQL writes a dot as the decimal separator; vDesc
                                // must already be filled in above, or the credit ignores the
                                // discount.
                                objNFe_400_CSOSN101Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * (item.Total_Produto_Servico - Convert.ToDecimal(objNFe_400_prodRow.vDesc, new System.Globalization.CultureInfo("en")))), 2);
                                objNFe_400_CSOSN101Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMSSN101.AddICMSSN101Row(objNFe_400_CSOSN101Row);

                                break;

                            // CSOSNs 102, 103, 300 and 400 share the ICMSSN102 group, with their
                            // own code and no amounts.
                            case "102":
                            case "103":
                            case "300":
                            case "400":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN102Row objNFe_400_ICMSSN102Row = objNFe_400.ICMSSN102.NewICMSSN102Row();
                                objNFe_400_ICMSSN102Row.orig = origem;
                                objNFe_400_ICMSSN102Row.CSOSN = icms_00_csosn;
                                objNFe_400_ICMSSN102Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMSSN102.AddICMSSN102Row(objNFe_400_ICMSSN102Row);

                                break;

                            // CSOSN 201 carries the ST values together with the Simples credit.
                            case "201":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN201Row objNFe_400_ICMSSN201Row = objNFe_400.ICMSSN201.NewICMSSN201Row();
                                objNFe_400_ICMSSN201Row.orig = origem;
                                objNFe_400_ICMSSN201Row.CSOSN = "201";
                                objNFe_400_ICMSSN201Row.modBCST = "4";

                                // A zero or negative IVA is written as 0.00.
                                if (item.IVA > 0)
                                {
                                    objNFe_400_ICMSSN201Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                }
                                else
                                {
                                    objNFe_400_ICMSSN201Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objNFe_400_ICMSSN201Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN201Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // Under Simples Nacional the fallback ST rate is the recipient
                                // state's internal rate with no FCP-ST deducted, unlike the CST
                                // groups.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMSSN201Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMSSN201Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                                objNFe_400_ICMSSN201Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);

                                objNFe_400_ICMSSN201Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMSSN201Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMSSN201Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                objNFe_400_ICMSSN201Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                // Same credit formula as CSOSN 101, again depending on vDesc
                                // having been set earlier in this item.
                                objNFe_400_ICMSSN201Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * (item.Total_Produto_Servico - Convert.ToDecimal(objNFe_400_prodRow.vDesc, new System.Globalization.CultureInfo("en")))), 2);

                                objNFe_400_ICMSSN201Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMSSN201.AddICMSSN201Row(objNFe_400_ICMSSN201Row);

                                break;

                            // CSOSNs 202 and 203 share the ICMSSN202 group: ST values only, with
                            // no credit.
                            case "202":
                            case "203":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN202Row objNFe_400_ICMSSN202Row = objNFe_400.ICMSSN202.NewICMSSN202Row();
                                objNFe_400_ICMSSN202Row.orig = origem;
                                objNFe_400_ICMSSN202Row.CSOSN = icms_00_csosn;

                                objNFe_400_ICMSSN202Row.modBCST = "4";

                                if (item.IVA > 0)
                                {
                                    objNFe_400_ICMSSN202Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                }
                                else
                                {
                                    objNFe_400_ICMSSN202Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objNFe_400_ICMSSN202Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN202Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // The same Simples fallback without FCP-ST deduction applies here.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMSSN202Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMSSN202Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                                objNFe_400_ICMSSN202Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);

                                objNFe_400_ICMSSN202Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMSSN202Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMSSN202Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                objNFe_400_ICMSSN202Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMSSN202.AddICMSSN202Row(objNFe_400_ICMSSN202Row);

                                break;

                            // CSOSN 500 writes the item's retained values, and every other field
                            // is 0.00, as in CST 60.
                            case "500":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN500Row objNFe_400_ICMSSN500Row = objNFe_400.ICMSSN500.NewICMSSN500Row();
                                objNFe_400_ICMSSN500Row.orig = origem;
                                objNFe_400_ICMSSN500Row.CSOSN = "500";
                                objNFe_400_ICMSSN500Row.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCSTRet, 2);
                                objNFe_400_ICMSSN500Row.pST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pST, 2);
                                objNFe_400_ICMSSN500Row.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vICMSSTRet, 2);
                                
                                objNFe_400_ICMSSN500Row.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN500Row.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN500Row.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                
                                objNFe_400_ICMSSN500Row.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                objNFe_400_ICMSSN500Row.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN500Row.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN500Row.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN500Row.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                objNFe_400_ICMSSN500Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMSSN500.AddICMSSN500Row(objNFe_400_ICMSSN500Row);
                                break;

                            // CSOSN 900 writes own ICMS, ST and credit fields together. A CSOSN
                            // not listed in this switch writes no sub-group.
                            case "900":

                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN900Row objNFe_400_ICMSSN900Row = objNFe_400.ICMSSN900.NewICMSSN900Row();
                                objNFe_400_ICMSSN900Row.orig = origem;
                                objNFe_400_ICMSSN900Row.CSOSN = "900";

                                objNFe_400_ICMSSN900Row.modBC = "0";
                                objNFe_400_ICMSSN900Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_BC_Valor, 2);

                                // A zero or negative reduction is written as 0.00.
                                if (item.ICMS_Reducao_Aliquota > 0)
                                {
                                    objNFe_400_ICMSSN900Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Reducao_Aliquota, 2);
                                }
                                else
                                {
                                    objNFe_400_ICMSSN900Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objNFe_400_ICMSSN900Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Aliquota, 2);
                                // Unlike the CST groups, vICMS here is the full ICMS_Valor, with
                                // FCP not subtracted. An ICMS_Valor of 120.00 with vFCP 12.00 is
                                // written as 120.00.
                                objNFe_400_ICMSSN900Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor, 2);

                                objNFe_400_ICMSSN900Row.modBCST = "4";
                                if (item.IVA > 0)
                                {
                                    objNFe_400_ICMSSN900Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(item.IVA, 2);
                                }
                                else
                                {
                                    objNFe_400_ICMSSN900Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                }

                                objNFe_400_ICMSSN900Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objNFe_400_ICMSSN900Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_BC_Valor, 2);

                                // The same Simples fallback without FCP-ST deduction applies here.
                                if (item.ICMS_pICMSST > 0)
                                    objNFe_400_ICMSSN900Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pICMSST, 2);
                                else
                                    objNFe_400_ICMSSN900Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);

                                objNFe_400_ICMSSN900Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_ST_Valor, 2);
                                objNFe_400_ICMSSN900Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vBCFCPST, 2);
                                objNFe_400_ICMSSN900Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_pFCPST, 2);
                                objNFe_400_ICMSSN900Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_vFCPST, 2);

                                if (item.Total_Produto_Servico > 0 && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0)
                                {
                                    objNFe_400_ICMSSN900Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                    // The credit is written only when both the item total and the
                                    // Simples rate are positive; otherwise pCredSN and vCredICMSSN
                                    // are written as "0".
                                    objNFe_400_ICMSSN900Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100) * (item.Total_Produto_Servico - Convert.ToDecimal(objNFe_400_prodRow.vDesc, new System.Globalization.CultureInfo("en")))), 2);
                                }
                                else
                                {
                                    // In this case both credit fields are the plain text "0"
                                    // instead of a 2-decimal formatted number.
                                    objNFe_400_ICMSSN900Row.pCredSN = "0";
                                    objNFe_400_ICMSSN900Row.vCredICMSSN = "0";
                                }

                                objNFe_400_ICMSSN900Row.ICMSRow = objNFe_400_ICMSRow;
                                objNFe_400.ICMSSN900.AddICMSSN900Row(objNFe_400_ICMSSN900Row);
                                break;
                        }
                    }

                    // Model-65 notes never get an IPI group, whatever the item's IPI data.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                    {
                        // IPI
                        if ((item.CST_IPI != null && !string.IsNullOrWhiteSpace(item.CST_IPI.ID)) || item.IPI_Aliquota > 0)
                        {
                            // The IPI group is created when the item has a non-blank IPI CST or a
                            // positive rate, and it hangs under imposto.
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPIRow objNFe_400_IPIRow = objNFe_400.IPI.NewIPIRow();
                            objNFe_400_IPIRow.CNPJProd = string.Empty;
                            objNFe_400_IPIRow.cSelo = string.Empty;
                            // Producer CNPJ and seal code are empty, and the seal quantity is
                            // 0.00.
                            objNFe_400_IPIRow.qSelo = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                            // A blank legal framework code is sent as "999".
                            if (string.IsNullOrWhiteSpace(item.CENQ_IPI))
                                objNFe_400_IPIRow.cEnq = "999";
                            else
                                objNFe_400_IPIRow.cEnq = item.CENQ_IPI;

                            objNFe_400_IPIRow.impostoRow = objNFe_400_impostoRow;
                            objNFe_400.IPI.AddIPIRow(objNFe_400_IPIRow);

                            // Holds the CST that chooses between the taxed and the non-taxed
                            // sub-group.
                            string IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento = string.Empty;

                            // A positive rate with no CST is sent as CST "50". CSTs 00, 49, 50 and
                            // 99 go into the taxed group; any other CST goes into the non-taxed
                            // group.
                            if (item.CST_IPI == null)
                                IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento = "50";
                            else
                                IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento = item.CST_IPI.ID;

                            if (IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento == "00" || 
                                IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento == "49" || 
                                IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento == "50" ||
                                IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento == "99")
                            {
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPITribRow objNFe_400_IPITribRow = objNFe_400.IPITrib.NewIPITribRow();
                                objNFe_400_IPITribRow.CST = IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento;

                                // A zero IPI base falls back to the product total when there is a
                                // rate, and to 0 otherwise.
                                if (item.IPI_BC_Valor > 0)
                                {
                                    objNFe_400_IPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_BC_Valor, 2);
                                }
                                else
                                {
                                    if (item.IPI_Aliquota > 0)
                                    {
                                        // For example, a zero base with a 10 % rate on a product
                                        // total of 500.00 writes vBC 500.00.
                                        objNFe_400_IPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.Total_Produto_Servico, 2);
                                    }
                                    else
                                    {
                                        objNFe_400_IPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                    }
                                }
                                
                                // Rate and value are written as stored. The per-unit fields use 2
                                // decimals for qUnid and 4 for vUnid.
                                objNFe_400_IPITribRow.pIPI = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_Aliquota, 2);
                                objNFe_400_IPITribRow.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_Valor, 2);

                                objNFe_400_IPITribRow.qUnid = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_qUnid, 2);
                                objNFe_400_IPITribRow.vUnid = Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_vUnid, 4);
                                objNFe_400_IPITribRow.IPIRow = objNFe_400_IPIRow;
                                objNFe_400.IPITrib.AddIPITribRow(objNFe_400_IPITribRow);
                            }
                            else
                            {
                                // The non-taxed group carries only the CST.
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPINTRow objNFe_400_IPINTRow = objNFe_400.IPINT.NewIPINTRow();
                                objNFe_400_IPINTRow.CST = IPI_TO_XML_IsSimples_NaoTributado_Aliquota_Zero_Isento;

                                objNFe_400_IPINTRow.IPIRow = objNFe_400_IPIRow;
                                objNFe_400.IPINT.AddIPINTRow(objNFe_400_IPINTRow);
                            }
                        }
                    }

                    // Decides whether this item gets an II group.
                    bool ii_validar = false;

                    // cfop is worked out again from the same ID and holds the same value as for
                    // the fuel test.
                    cfop = item.CFOPP.ID.Pegar_Numeros();

                    // Import tax is sent when the item carries a base or a value. Without those,
                    // any CFOP starting with "3" is sent, except 3201, 3202, 3211, 3503 and 3553.
                    if (item.II_BC_Valor > 0 || item.II_Valor > 0)
                    {
                        ii_validar = true;
                    }
                    else
                    {
                        if (Texto.Pegar_Esquerda(cfop, 1) == "3")
                        {
                            // The listed CFOPs are left out only in the no-value case. An item
                            // with an II base or value gets the group whatever its CFOP.
                            if (cfop == "3201" | cfop == "3202" | cfop == "3211" | cfop == "3503" | cfop == "3553")
                            {
                                ii_validar = false;
                            }
                            else
                            {
                                ii_validar = true;
                            }
                        }
                        else
                        {
                            ii_validar = false;
                        }
                    }

                    if (ii_validar)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IIRow objNFe_400_IIRow = objNFe_400.II.NewIIRow();
                        // All four values are written as stored, so an item chosen only by its
                        // CFOP writes 0.00 amounts.
                        objNFe_400_IIRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.II_BC_Valor, 2);
                        objNFe_400_IIRow.vDespAdu = Funcoes.Numeros.Formatar_Numero_SQL(item.II_Valor_Despesas_Aduaneiras, 2);
                        objNFe_400_IIRow.vII = Funcoes.Numeros.Formatar_Numero_SQL(item.II_Valor, 2);
                        objNFe_400_IIRow.vIOF = Funcoes.Numeros.Formatar_Numero_SQL(item.II_Valor_IOF, 2);
                        // total_ii is summed only for items whose II group is written, and feeds
                        // vII in the totals.
                        total_ii += item.II_Valor;
                        objNFe_400_IIRow.impostoRow = objNFe_400_impostoRow;
                        objNFe_400.II.AddIIRow(objNFe_400_IIRow);
                    }

                    // PIS
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISRow objNFe_400_PISRow = objNFe_400.PIS.NewPISRow();
                    // Every item, of any model, gets a PIS row, with exactly one of PISAliq, PISNT
                    // or PISOutr under it.
                    objNFe_400_PISRow.impostoRow = objNFe_400_impostoRow;
                    objNFe_400.PIS.AddPISRow(objNFe_400_PISRow);

                    string pis_01_cst = string.Empty;
                    // With no PIS CST, a positive PIS value means "01" and otherwise "08". CSTs 01
                    // and 02 are rate-based, 04 to 09 non-taxed, and any other CST goes to
                    // PISOutr.
                    if (item.CST_PIS == null || string.IsNullOrWhiteSpace(item.CST_PIS.ID))
                    {
                        if (item.PIS_Valor > 0)
                        {
                            // For example, no CST with PIS_Valor 6.50 gives "01" in PISAliq, while
                            // PIS_Valor 0 gives "08" in PISNT.
                            pis_01_cst = "01";
                        }
                        else
                        {
                            pis_01_cst = "08";
                        }
                    }
                    else
                    {
                        pis_01_cst = item.CST_PIS.ID;
                    }

                    if (pis_01_cst == "01" || pis_01_cst == "02")
                    {
                        // PISAliq
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISAliqRow objNFe_400_PISAliqRow = objNFe_400.PISAliq.NewPISAliqRow();
                        // The rate-based group takes base, rate and value as stored.
                        objNFe_400_PISAliqRow.CST = pis_01_cst;
                        objNFe_400_PISAliqRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_BC_Valor, 2);
                        objNFe_400_PISAliqRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
                        objNFe_400_PISAliqRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Valor, 2);

                        objNFe_400_PISAliqRow.PISRow = objNFe_400_PISRow;
                        objNFe_400.PISAliq.AddPISAliqRow(objNFe_400_PISAliqRow);
                    }
                    else if (pis_01_cst == "04" || pis_01_cst == "05" || pis_01_cst == "06" || pis_01_cst == "07" || pis_01_cst == "08" || pis_01_cst == "09")
                    {
                        // PISNT
                        var objNFe_400_PISNTRow = objNFe_400.PISNT.NewPISNTRow();
                        // The non-taxed group carries only the CST.
                        objNFe_400_PISNTRow.CST = pis_01_cst;

                        objNFe_400_PISNTRow.PISRow = objNFe_400_PISRow;
                        objNFe_400.PISNT.AddPISNTRow(objNFe_400_PISNTRow);
                    }
                    else
                    {
                        // PISOutr
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISOutrRow objNFe_400_PISOutrRow = objNFe_400.PISOutr.NewPISOutrRow();
                        // Any other CST, such as "49" or "99", goes here with base, rate and
                        // value, and the per-quantity fields are 0.00.
                        objNFe_400_PISOutrRow.CST = pis_01_cst;
                        objNFe_400_PISOutrRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_BC_Valor, 2);
                        objNFe_400_PISOutrRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
                        objNFe_400_PISOutrRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Valor, 2);

                        objNFe_400_PISOutrRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        objNFe_400_PISOutrRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        objNFe_400_PISOutrRow.PISRow = objNFe_400_PISRow;
                        objNFe_400.PISOutr.AddPISOutrRow(objNFe_400_PISOutrRow);
                    }

                    // CST 05 also adds a PIS-ST group on the imposto row, next to the non-taxed
                    // group above.
                    if (pis_01_cst == "05")
                    {
                        // PISST
                        var objNFe_400_PISSTRow = objNFe_400.PISST.NewPISSTRow();
                        // PIS-ST uses the item's PIS-ST base and value together with the ordinary
                        // PIS rate.
                        objNFe_400_PISSTRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.PISST_vBC, 2);
                        objNFe_400_PISSTRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_Aliquota, 2);
                        objNFe_400_PISSTRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(item.PISST_vPIS, 2);

                        objNFe_400_PISSTRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        objNFe_400_PISSTRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        objNFe_400_PISSTRow.impostoRow = objNFe_400_impostoRow;
                        objNFe_400.PISST.AddPISSTRow(objNFe_400_PISSTRow);
                    }

                    // COFINS
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSRow objNFe_400_COFINSRow = objNFe_400.COFINS.NewCOFINSRow();
                    // Every item also gets a COFINS row, with exactly one of COFINSAliq, COFINSNT
                    // or COFINSOutr under it.
                    objNFe_400_COFINSRow.impostoRow = objNFe_400_impostoRow;
                    objNFe_400.COFINS.AddCOFINSRow(objNFe_400_COFINSRow);

                    string cofins_01_cst = string.Empty;
                    // COFINS follows the same CST defaults and grouping as PIS.
                    if (item.CST_COFINS == null || string.IsNullOrWhiteSpace(item.CST_COFINS.ID))
                    {
                        if (item.COFINS_Valor > 0)
                        {
                            cofins_01_cst = "01";
                        }
                        else
                        {
                            cofins_01_cst = "08";
                        }
                    }
                    else
                    {
                        cofins_01_cst = item.CST_COFINS.ID;
                    }

                    if (cofins_01_cst == "01" || cofins_01_cst == "02")
                    {
                        var objNFe_400_COFINSAliqRow = objNFe_400.COFINSAliq.NewCOFINSAliqRow();
                        objNFe_400_COFINSAliqRow.CST = cofins_01_cst;
                        objNFe_400_COFINSAliqRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_BC_Valor, 2);
                        objNFe_400_COFINSAliqRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
                        objNFe_400_COFINSAliqRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Valor, 2);

                        objNFe_400_COFINSAliqRow.COFINSRow = objNFe_400_COFINSRow;
                        objNFe_400.COFINSAliq.AddCOFINSAliqRow(objNFe_400_COFINSAliqRow);
                    }
                    else if (cofins_01_cst == "04" | cofins_01_cst == "05" | cofins_01_cst == "06" | cofins_01_cst == "07" | cofins_01_cst == "08" | cofins_01_cst == "09")
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSNTRow objNFe_400_COFINSNTRow = objNFe_400.COFINSNT.NewCOFINSNTRow();
                        objNFe_400_COFINSNTRow.CST = cofins_01_cst;

                        objNFe_400_COFINSNTRow.COFINSRow = objNFe_400_COFINSRow;
                        objNFe_400.COFINSNT.AddCOFINSNTRow(objNFe_400_COFINSNTRow);
                    }
                    else
                    {
                        // Any other COFINS CST goes here with base, rate and value, and the
                        // per-quantity fields are 0.00.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSOutrRow objNFe_400_COFINSOutrRow = objNFe_400.COFINSOutr.NewCOFINSOutrRow();
                        objNFe_400_COFINSOutrRow.CST = cofins_01_cst;
                        objNFe_400_COFINSOutrRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_BC_Valor, 2);
                        objNFe_400_COFINSOutrRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
                        objNFe_400_COFINSOutrRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Valor, 2);

                        objNFe_400_COFINSOutrRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        objNFe_400_COFINSOutrRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        objNFe_400_COFINSOutrRow.COFINSRow = objNFe_400_COFINSRow;
                        objNFe_400.COFINSOutr.AddCOFINSOutrRow(objNFe_400_COFINSOutrRow);
                    }

                    if (cofins_01_cst == "05")
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSSTRow objNFe_400_COFINSSTRow = objNFe_400.COFINSST.NewCOFINSSTRow();
                        // COFINS-ST uses its own base and value with the ordinary COFINS rate.
                        objNFe_400_COFINSSTRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINSST_vBC, 2);
                        objNFe_400_COFINSSTRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINS_Aliquota, 2);
                        objNFe_400_COFINSSTRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(item.COFINSST_vCOFINS, 2);

                        objNFe_400_COFINSSTRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        objNFe_400_COFINSSTRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        objNFe_400_COFINSSTRow.impostoRow = objNFe_400_impostoRow;
                        objNFe_400.COFINSST.AddCOFINSSTRow(objNFe_400_COFINSSTRow);
                    }

                    // ICMSUFDest
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // The interstate-to-final-consumer (DIFAL) group needs the ide and dest
                        // rows that were already added. This reads the first row of each and
                        // depends on idDest, indFinal and indIEDest having been set above. For
                        // model 65 no dest row may exist, which is why the group is limited to
                        // model 55.
                        if (objNFe_400.ide[0].idDest == "2" && objNFe_400.ide[0].indFinal == "1" && objNFe_400.dest[0].indIEDest == "9")
                        {
                            // With the interstate, final-consumer and non-contributor conditions
                            // met, the group is written only when the item has a positive sender
                            // or recipient DIFAL share.
                            if (item.ICMS_DIFAL_vICMSUFRemet > 0 || item.ICMS_DIFAL_vICMSUFDest > 0)
                            {
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSUFDestRow objNFe_400_ICMSUFDestRow = objNFe_400.ICMSUFDest.NewICMSUFDestRow();

                                // vBCFCPUFDest reuses the same DIFAL base as vBCUFDest; the item
                                // has no separate FCP base field here.
                                objNFe_400_ICMSUFDestRow.vBCFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vBCUFDest, 2);
                                objNFe_400_ICMSUFDestRow.vBCUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vBCUFDest, 2);
                                objNFe_400_ICMSUFDestRow.pFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pFCPUFDest, 2);
                                objNFe_400_ICMSUFDestRow.pICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSUFDest, 2);
                                objNFe_400_ICMSUFDestRow.pICMSInter = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSInter, 2);
                                objNFe_400_ICMSUFDestRow.pICMSInterPart = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_pICMSInterPart, 2);
                                objNFe_400_ICMSUFDestRow.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vFCPUFDest, 2);
                                objNFe_400_ICMSUFDestRow.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vICMSUFDest, 2);
                                objNFe_400_ICMSUFDestRow.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_DIFAL_vICMSUFRemet, 2);
                                objNFe_400_ICMSUFDestRow.impostoRow = objNFe_400_impostoRow;
                                objNFe_400.ICMSUFDest.AddICMSUFDestRow(objNFe_400_ICMSUFDestRow);
                            }
                        }
                    }

                    // IBSCBS - NT 2025-002
                    var newrow1 = objNFe_400.IBSCBS.NewIBSCBSRow();
                    // Every item writes its IBS/CBS CST ID and cClassTrib, even when the detail
                    // groups below are skipped.
                    newrow1.CST = item.IBS_CBS.CST_ID;
                    newrow1.cClassTrib = item.IBS_CBS.cClassTrib;

                    newrow1.impostoRow = objNFe_400_impostoRow;
                    objNFe_400.IBSCBS.AddIBSCBSRow(newrow1);

                    // The IBS/CBS detail groups are built only when the item's CST says so. The
                    // IBSCBS row itself, with CST and cClassTrib, is always added.
                    if (item.IBS_CBS.CST.ind_gIBSCBS)
                    {
                        var newrow2 = objNFe_400.gIBSCBS.NewgIBSCBSRow();
                        // The base is written and added to the running sum used for vBCIBSCBS.
                        newrow2.vBC = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_vBC, 2);
                        // This sums the IBS/CBS base into total_ICMS_vBCUFDest, and that variable
                        // feeds vBCIBSCBS in the totals, despite its name.
                        total_ICMS_vBCUFDest += item.IBS_CBS.gIBSCBS_vBC;
                        newrow2.vIBS = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_vIBS, 2);
                        total_IBSCBS_vIBS += item.IBS_CBS.gIBSCBS_vIBS;

                        newrow2.IBSCBSRow = newrow1;
                        objNFe_400.gIBSCBS.AddgIBSCBSRow(newrow2);

                        var newrow3 = objNFe_400.gIBSUF.NewgIBSUFRow();
                        // State IBS rate and value. The value is added to total_IBSUF_vIBSUF.
                        newrow3.pIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSUF_pIBSUF, 2);
                        newrow3.vIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF, 2);
                        total_IBSUF_vIBSUF += item.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF;
                        newrow3.gIBSCBSRow = newrow2;
                        objNFe_400.gIBSUF.AddgIBSUFRow(newrow3);

                        // The reduction and deferral sub-groups are added only when their
                        // percentage is positive; a zero percentage means the sub-group is left
                        // out.
                        if (item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq > 0)
                        {
                            // gRed and gDif are single tables shared by the state, municipal and
                            // CBS parents. Each row belongs to whichever parent property is set on
                            // it.
                            var newrow3_gRed = objNFe_400.gRed.NewgRedRow();
                            newrow3_gRed.pRedAliq = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq, 2);
                            newrow3_gRed.pAliqEfet = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pAliqEfet, 2);
                            newrow3_gRed.gIBSUFRow = newrow3;
                            objNFe_400.gRed.AddgRedRow(newrow3_gRed);
                        }

                        if (item.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif > 0)
                        {
                            var newrow3_gDif = objNFe_400.gDif.NewgDifRow();
                            newrow3_gDif.pDif = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif, 2);
                            newrow3_gDif.vDif = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif, 2);
                            total_IBSUF_vDif += item.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif;
                            newrow3_gDif.gIBSUFRow = newrow3;
                            objNFe_400.gDif.AddgDifRow(newrow3_gDif);
                        }

                        // The municipal IBS group is always written next to the state group and
                        // hangs under gIBSCBS.
                        var newrow4 = objNFe_400.gIBSMun.NewgIBSMunRow();
                        newrow4.pIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSMun_pIBSMun, 2);
                        newrow4.vIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun, 2);
                        total_IBSMun_vIBSMun += item.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun;
                        newrow4.gIBSCBSRow = newrow2;
                        objNFe_400.gIBSMun.AddgIBSMunRow(newrow4);

                        if (item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq > 0)
                        {
                            var newrow4_gRed = objNFe_400.gRed.NewgRedRow();
                            newrow4_gRed.pRedAliq = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq, 2);
                            newrow4_gRed.pAliqEfet = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pAliqEfet, 2);
                            newrow4_gRed.gIBSMunRow = newrow4;
                            objNFe_400.gRed.AddgRedRow(newrow4_gRed);
                        }

                        if (item.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif > 0)
                        {
                            var newrow4_gDif = objNFe_400.gDif.NewgDifRow();
                            newrow4_gDif.pDif = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif, 2);
                            newrow4_gDif.vDif = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif, 2);
                            total_IBSMun_vDif += item.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif;
                            newrow4_gDif.gIBSMunRow = newrow4;
                            objNFe_400.gDif.AddgDifRow(newrow4_gDif);
                        }

                        // The CBS group follows the same pattern, with its value added to
                        // total_CBS_vCBS.
                        var newrow5 = objNFe_400.gCBS.NewgCBSRow();
                        newrow5.pCBS = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gCBS_pCBS, 2);
                        newrow5.vCBS = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gCBS_vCBS, 2);
                        total_CBS_vCBS += item.IBS_CBS.gIBSCBS_gCBS_vCBS;
                        newrow5.gIBSCBSRow = newrow2;
                        objNFe_400.gCBS.AddgCBSRow(newrow5);

                        if (item.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq > 0)
                        {
                            var newrow5_gRed = objNFe_400.gRed.NewgRedRow();
                            newrow5_gRed.pRedAliq = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq, 2);
                            newrow5_gRed.pAliqEfet = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gCBS_gRed_pAliqEfet, 2);
                            newrow5_gRed.gCBSRow = newrow5;
                            objNFe_400.gRed.AddgRedRow(newrow5_gRed);
                        }

                        if (item.IBS_CBS.gIBSCBS_gCBS_gDif_pDif > 0)
                        {
                            var newrow5_gDif = objNFe_400.gDif.NewgDifRow();
                            newrow5_gDif.pDif = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gCBS_gDif_pDif, 2);
                            newrow5_gDif.vDif = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gCBS_gDif_vDif, 2);
                            total_CBS_vDif += item.IBS_CBS.gIBSCBS_gCBS_gDif_vDif;
                            newrow5_gDif.gCBSRow = newrow5;
                            objNFe_400.gDif.AddgDifRow(newrow5_gDif);
                        }

                        // Regular taxation is added only when both CSTReg and cClassTribReg are
                        // filled in; one without the other adds nothing.
                        if (!item.IBS_CBS.gIBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace() && !item.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg.IsNullOrWhiteSpace())
                        {
                            // The regular-taxation group copies both codes and the six effective
                            // rates and values, and hangs under gIBSCBS.
                            var gIBSCBS_gTribRegular = objNFe_400.gTribRegular.NewgTribRegularRow();
                            gIBSCBS_gTribRegular.CSTReg = item.IBS_CBS.gIBSCBS_gTribRegular_CSTReg;
                            gIBSCBS_gTribRegular.cClassTribReg = item.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg;
                            gIBSCBS_gTribRegular.pAliqEfetRegIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSUF, 2);
                            gIBSCBS_gTribRegular.vTribRegIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSUF, 2);
                            gIBSCBS_gTribRegular.pAliqEfetRegIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSMun, 2);
                            gIBSCBS_gTribRegular.vTribRegIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSMun, 2);
                            gIBSCBS_gTribRegular.pAliqEfetRegCBS = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegCBS, 2);
                            gIBSCBS_gTribRegular.vTribRegCBS = Funcoes.Numeros.Formatar_Numero_SQL(item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegCBS, 2);
                            gIBSCBS_gTribRegular.gIBSCBSRow = newrow2;
                            objNFe_400.gTribRegular.AddgTribRegularRow(gIBSCBS_gTribRegular);
                        }
                    }

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // Model 55 only: a returned-tax group is written when the return
                        // percentage or the returned IPI is positive.
                        if (item.ImpostoDevol_pDevol > 0 || item.ImpostoDevol_vIPIDevol > 0)
                        {
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoDevolRow objNFe_400_impostoDevolRow = objNFe_400.impostoDevol.NewimpostoDevolRow();
                            objNFe_400_impostoDevolRow.pDevol = Funcoes.Numeros.Formatar_Numero_SQL(item.ImpostoDevol_pDevol, 2);
                            objNFe_400_impostoDevolRow.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(item.ImpostoDevol_vIPIDevol, 2);

                            // Returned IPI is summed into total_outro, which is written as
                            // vIPIDevol in the totals, not as vOutro.
                            total_outro += item.ImpostoDevol_vIPIDevol;

                            objNFe_400_impostoDevolRow.detRow = objNFe_400_detRow;
                            objNFe_400.impostoDevol.AddimpostoDevolRow(objNFe_400_impostoDevolRow);
                        }
                    }


                    // info_item_combo_cod collects the generated item text in a fixed order:
                    // customer code, customer order, lots, FCI, FCP-ST.
                    string info_item_combo_cod = string.Empty;
                    string info_item_combo_ped = string.Empty;

                    if (seu_codigo != string.Empty)
                    {
                        // The customer code goes in with a trailing space, for example "SEU COD:
                        // 123 ".
                        info_item_combo_cod = "SEU COD: " + seu_codigo + " ";
                    }

                    if (numero_pedido_cliente != string.Empty)
                    {
                        // With the ANFAVEA parameter, the order and its item position (zero-padded
                        // to 3) are written between pipes, for example "|4500|007|". Otherwise a
                        // readable "SEU PEDIDO" text is used.
                        if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                        {
                            info_item_combo_cod = info_item_combo_cod + "|" + numero_pedido_cliente + "|";
                            if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
                            {
                                // With ANFAVEA on, order "4500" at position "7" gives
                                // "|4500|007|".
                                info_item_combo_cod = info_item_combo_cod + Funcoes.Texto.Preencher_Zeros(item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                            }

                        }
                        else
                        {
                            // Without ANFAVEA the same data gives "SEU PEDIDO: 4500 / Item: 7".
                            info_item_combo_cod = info_item_combo_cod + "SEU PEDIDO: " + numero_pedido_cliente + " ";
                            if (!string.IsNullOrWhiteSpace(item.Posicao_Pedido_Compra_Cliente))
                            {
                                info_item_combo_cod = info_item_combo_cod + "/ Item: " + item.Posicao_Pedido_Compra_Cliente.ToString();
                            }

                        }

                    }

                    if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // The lot summary comes from the item and is added only when it is not
                        // blank.
                        string lote = item.Pegar_Resumo_Lotes();

                        if (!string.IsNullOrWhiteSpace(lote))
                        {
                            info_item_combo_cod = info_item_combo_cod + lote + " ";
                        }
                    }

                    if (item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        // The FCI text uses the GUID's default lower-case form, while nFCI above
                        // is written in upper case.
                        info_item_combo_cod = info_item_combo_cod + " [Resolucao do Senado Federal 13/12, FCI No. " + item.Numero_FCI.ToString() + "]";
                    }

                    if (item.ICMS_vFCPST > 0)
                    {
                        // The FCP-ST amounts use the "C2" currency format of the current culture.
                        info_item_combo_cod = info_item_combo_cod + " BC FCP-ST: " + item.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + item.ICMS_vFCPST.ToString("C2") + " ";
                    }

                    // Trimming here removes the trailing spaces left by the earlier pieces.
                    info_item_combo_cod = info_item_combo_cod.Trim();

                    // infAdProd joins the generated text and the user's text with one space and
                    // trims both ends.
                    string infAdProd = (info_item_combo_cod + " " + item.NFE_infAdProd_Usuario.Trim()).Trim();

                    if (!string.IsNullOrWhiteSpace(infAdProd))
                    {
                        objNFe_400_detRow.infAdProd = infAdProd;
                    }
                    else
                    {
                        objNFe_400_detRow.infAdProd = string.Empty;
                    }

                    // The generated text, without the user's part, is written back to the item.
                    item.Atualizar_Informacao_Adicional_Item(info_item_combo_cod.Trim());

                    // item_count is advanced only here, after the apportionment, the det numbering
                    // and all tax groups for this item, so nItem and the "last item" tests above
                    // both see the same 1-based position.
                    item_count += 1;

                    // These receive the apportioned amounts read back from the row for the vItem
                    // sum.
                    decimal desc = 0;
                    decimal frete = 0;
                    decimal seg = 0;
                    decimal desp = 0;

                    // The apportioned values are read back from the formatted strings with the
                    // invariant culture, so vItem uses exactly the 2-decimal amounts written to
                    // the item rather than the unrounded shares. If parsing fails, TryParse leaves
                    // the value at 0.
                    decimal.TryParse(objNFe_400_prodRow.vDesc, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out desc);
                    decimal.TryParse(objNFe_400_prodRow.vFrete, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out frete);
                    decimal.TryParse(objNFe_400_prodRow.vSeg, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out seg);
                    decimal.TryParse(objNFe_400_prodRow.vOutro, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out desp);

                    //Valor liquido do item
                    decimal vItem = (item.Total_Produto_Servico - desc + frete + seg + desp + item.IPI_Valor + item.ImpostoDevol_vIPIDevol + item.II_Valor + item.ICMS_ST_Valor + item.ICMS_vFCPST);

                    // The unrounded vItem is added here, before its own formatting below.
                    total_item += vItem;

                    // For example, product 1000.00, discount 50.00, freight 20.00 and IPI 100.00,
                    // with nothing else, give vItem 1070.00.
                    objNFe_400_detRow.vItem = Funcoes.Numeros.Formatar_Numero_SQL(vItem, 2);
                }

                // TOTAL
                var totalRow = objNFe_400.total.NewtotalRow();
                // The note-level vNFTot is the sum of the item vItem values, rounded once at the
                // end to 2 places half away from zero.
                total_item = Math.Round(total_item, 2, MidpointRounding.AwayFromZero);
                // vNFTot is the rounded sum of the items, separate from vNF in ICMSTot.
                totalRow.vNFTot = Funcoes.Numeros.Formatar_Numero_SQL(total_item, 2);
                totalRow.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.total.AddtotalRow(totalRow);

                // ICMSTot takes most totals from note-level fields and not from the item groups.
                // Only vII and vIPIDevol come from sums kept in the loop.
                var newrow2_1 = objNFe_400.ICMSTot.NewICMSTotRow();
                newrow2_1.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
                // The note-level vICMS excludes FCP, mirroring CST 10, and FCP is reported
                // separately in vFCP below.
                newrow2_1.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
                newrow2_1.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
                newrow2_1.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
                newrow2_1.vST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
                newrow2_1.vProd = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
                // Freight, insurance, discount and expenses are the note totals. The remainder
                // rule in the loop makes the item shares add up to these same amounts.
                newrow2_1.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                newrow2_1.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                newrow2_1.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
                // vII is the sum over the items that wrote an II group.
                newrow2_1.vII = Funcoes.Numeros.Formatar_Numero_SQL(total_ii, 2);
                newrow2_1.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
                newrow2_1.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
                newrow2_1.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
                newrow2_1.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                // vNF is the note's Total_Nota, worked out apart from the item-based vNFTot.
                newrow2_1.vNF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

                if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
                {
                    newrow2_1.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
                }
                else
                {
                    newrow2_1.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                // The DIFAL totals come from the note, even when no item wrote an ICMSUFDest
                // group.
                newrow2_1.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
                newrow2_1.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
                newrow2_1.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);

                newrow2_1.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
                newrow2_1.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
                // The retained FCP-ST total is always 0.00, matching the zeros written in CST 60
                // and CSOSN 500.
                newrow2_1.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow2_1.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(total_outro, 2);

                newrow2_1.totalRow = totalRow;
                objNFe_400.ICMSTot.AddICMSTotRow(newrow2_1);

                // The withholding group is added when any withheld amount or base is positive. In
                // that case zero amounts are still written as 0.00. A DBNull in one of these
                // columns throws.
                if (Convert.ToDecimal(row["fiou_pis_valor_retido_fonte"]) > 0 | Convert.ToDecimal(row["fiou_cofins_valor_retido_fonte"]) > 0 | Convert.ToDecimal(row["fiou_csll_valor_retido_fonte"]) > 0 | Convert.ToDecimal(row["fiou_irrf_valor_retido_fonte_bc"]) > 0 | Convert.ToDecimal(row["fiou_irrf_valor_retido_fonte"]) > 0 | Convert.ToDecimal(row["fiou_prev_valor_retido_fonte_bc"]) > 0 | Convert.ToDecimal(row["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    // retTrib hangs under the total row, next to ICMSTot.
                    var retTribRow = objNFe_400.retTrib.NewretTribRow();

                    // Each column is converted once for the test and again for the value.
                    if (Convert.ToDecimal(row["fiou_pis_valor_retido_fonte"]) > 0)
                        retTribRow.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_pis_valor_retido_fonte"]), 2);
                    else
                        retTribRow.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDecimal(row["fiou_cofins_valor_retido_fonte"]) > 0)
                        retTribRow.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_cofins_valor_retido_fonte"]), 2);
                    else
                        retTribRow.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDecimal(row["fiou_csll_valor_retido_fonte"]) > 0)
                        retTribRow.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_csll_valor_retido_fonte"]), 2);
                    else
                        retTribRow.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDecimal(row["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                        retTribRow.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_irrf_valor_retido_fonte_bc"]), 2);
                    else
                        retTribRow.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDecimal(row["fiou_irrf_valor_retido_fonte"]) > 0)
                        retTribRow.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_irrf_valor_retido_fonte"]), 2);
                    else
                        retTribRow.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDecimal(row["fiou_prev_valor_retido_fonte_bc"]) > 0)
                        retTribRow.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_prev_valor_retido_fonte_bc"]), 2);
                    else
                        retTribRow.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    if (Convert.ToDecimal(row["fiou_prev_valor_retido_fonte"]) > 0)
                        retTribRow.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(row["fiou_prev_valor_retido_fonte"]), 2);
                    else
                        retTribRow.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                    retTribRow.totalRow = totalRow;
                    objNFe_400.retTrib.AddretTribRow(retTribRow);
                }

                // The IBS/CBS total group is always added, even when every sum is 0.
                var newrow3_1 = objNFe_400.IBSCBSTot.NewIBSCBSTotRow();
                newrow3_1.vBCIBSCBS = Funcoes.Numeros.Formatar_Numero_SQL(total_ICMS_vBCUFDest, 2);

                newrow3_1.totalRow = totalRow;
                objNFe_400.IBSCBSTot.AddIBSCBSTotRow(newrow3_1);

                // gIBS
                var newrow3_2 = objNFe_400.gIBS.NewgIBSRow();
                // vIBS is the sum of the item gIBSCBS vIBS values, and the presumed credits are
                // 0.00.
                newrow3_2.vIBS = Funcoes.Numeros.Formatar_Numero_SQL(total_IBSCBS_vIBS, 2);
                newrow3_2.vCredPres = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.vCredPresCondSus = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBSCBSTotRow = newrow3_1;
                objNFe_400.gIBS.AddgIBSRow(newrow3_2);

                // The per-sphere IBS, CBS and monophase totals are set through
                // IBS_CBS_Schema_Complemento on the gIBS row, not through child rows. Returned
                // tax, presumed credit and monophase values are always zero here.
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(total_IBSUF_vIBSUF, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                // The deferral totals sum only the item groups whose pDif was positive.
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif = Funcoes.Numeros.Formatar_Numero_SQL(total_IBSUF_vDif, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(total_IBSMun_vIBSMun, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif = Funcoes.Numeros.Formatar_Numero_SQL(total_IBSMun_vDif, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif = Funcoes.Numeros.Formatar_Numero_SQL(total_CBS_vDif, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS = Funcoes.Numeros.Formatar_Numero_SQL(total_CBS_vCBS, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMono = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMono = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoReten = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoReten = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newrow3_2.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                // transp
                var newRow4 = objNFe_400.transp.NewtranspRow();

                // modFrete follows the freight type for model 55, with an unknown type sent as
                // "9". Model 65 is always "9". Other models leave it unset.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // 0=Contratação do Frete por conta do Remetente (CIF);
                    // 1=Contratação do Frete por conta do Destinatário (FOB);
                    // 2=Contratação do Frete por conta de Terceiros;
                    // 3=Transporte Próprio por conta do Remetente;
                    // 4=Transporte Próprio por conta do Destinatário.
                    // 9=Sem Ocorrência de Transporte.
                    if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                    {
                        newRow4.modFrete = "0";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                    {
                        newRow4.modFrete = "1";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                    {
                        newRow4.modFrete = "2";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                    {
                        newRow4.modFrete = "3";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                    {
                        newRow4.modFrete = "4";
                    }
                    else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                    {
                        newRow4.modFrete = "9";
                    }
                    else
                    {
                        newRow4.modFrete = "9";
                    }
                }
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    newRow4.modFrete = "9";
                }

                newRow4.vagao = string.Empty;
                newRow4.balsa = string.Empty;
                // transp is always added, even for models that leave modFrete unset.
                newRow4.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.transp.AddtranspRow(newRow4);

                // transp/transportadora
                if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // transporta needs a Transportadora record but reads all its values from
                    // Transporte.
                    var newRow5 = objNFe_400.transporta.NewtransportaRow();

                    // CNPJ for a company, CPF for an individual, and neither for any other person
                    // type.
                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        newRow5.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                        newRow5.CPF = string.Empty;
                    }
                    else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                    {
                        newRow5.CNPJ = string.Empty;
                        newRow5.CPF = objNota_Fiscal.Transporte.CPF;
                    }
                    else
                    {
                        newRow5.CNPJ = string.Empty;
                        newRow5.CPF = string.Empty;
                    }

                    newRow5.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                    if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    {
                        // Only a company carrier sends its IE, as digits. Every other type gets an
                        // empty IE.
                        newRow5.IE = objNota_Fiscal.Transporte.IE.Pegar_Numeros();
                    }
                    else
                    {
                        newRow5.IE = string.Empty;
                    }

                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                    {
                        // The carrier's address is cut to 60 characters.
                        newRow5.xEnder = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo).Pegar_Esquerda(60).Trim();
                    }
                    else
                    {
                        newRow5.xEnder = string.Empty;
                    }

                    // A missing city or a blank city name gives an empty xMun.
                    if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                    {
                        newRow5.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                    }
                    else
                    {
                        newRow5.xMun = string.Empty;
                    }

                    // With a city and a state code, the UF is treated and written. Otherwise it is
                    // empty.
                    if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                    {
                        if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        {
                            newRow5.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                        }
                    }
                    else
                    {
                        newRow5.UF = string.Empty;
                    }

                    newRow5.transpRow = newRow4;
                    objNFe_400.transporta.AddtransportaRow(newRow5);
                }

                // The vehicle row is created for every note but added only when the plate is not
                // empty.
                var newrow5_1 = objNFe_400.veicTransp.NewveicTranspRow();
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
                {
                    // The plate loses dashes and spaces, keeps its last 7 characters and is
                    // written in upper case. The vehicle group is added only for a non-empty
                    // result.
                    if (objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty).Pegar_Direita(7) != string.Empty)
                    {
                        // "abc-1d23" becomes "ABC1D23", and "xx abc1234" becomes "ABC1234".
                        newrow5_1.placa = objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty).Pegar_Direita(7).ToUpper();

                        // Veiculo_UF must be set whenever a plate is present, because its Sigla is
                        // read without a null check.
                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                        {
                            newrow5_1.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                        }
                        else
                        {
                            newrow5_1.UF = string.Empty;
                        }

                        newrow5_1.RNTC = objNota_Fiscal.Transporte.RNTC;

                        newrow5_1.transpRow = newRow4;
                        objNFe_400.veicTransp.AddveicTranspRow(newrow5_1);
                    }
                }

                // The volume row is always created but added only when one of its fields has data.
                var newrow5_2 = objNFe_400.vol.NewvolRow();
                var informar_volume = false;

                // The volume group is added only when at least one of its fields has a value.
                // Quantity is written as a whole number and the weights with 3 decimals.
                if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0)
                {
                    // The volume count is written with no decimals.
                    newrow5_2.qVol = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                    informar_volume = true;
                }
                else
                {
                    newrow5_2.qVol = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
                {
                    newrow5_2.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                    informar_volume = true;
                }
                else
                {
                    newrow5_2.esp = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
                {
                    newrow5_2.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                    informar_volume = true;
                }
                else
                {
                    newrow5_2.marca = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
                {
                    newrow5_2.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                    informar_volume = true;
                }
                else
                {
                    newrow5_2.nVol = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
                {
                    // Weights use 3 decimals, so 12.5 is written with three decimal places.
                    newrow5_2.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                    informar_volume = true;
                }
                else
                {
                    newrow5_2.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
                {
                    newrow5_2.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                    informar_volume = true;
                }
                else
                {
                    newrow5_2.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (informar_volume)
                {
                    newrow5_2.transpRow = newRow4;
                    objNFe_400.vol.AddvolRow(newrow5_2);
                }

                // PAG
                if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    // 1=Pagamento à vista;
                    // 2=Pagamento a prazo;
                    // 0=Outros

                    if ((Int32)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != 0)
                    {
                        // cobr is written only when the payment indicator is not 0, and it hangs
                        // under infNFe.
                        var newRow6 = objNFe_400.cobr.NewcobrRow();
                        newRow6.infNFeRow = objNFe_400_infNFeRow;
                        objNFe_400.cobr.AddcobrRow(newRow6);

                        decimal total_emissao;

                        total_emissao = 0;

                        decimal total_descontos;

                        total_descontos = 0;

                        // The installment counter advances only for written receivables, so the
                        // numbers stay consecutive.
                        Int32 titulo = 1;

                        foreach (clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                        {
                            // Receivables that came from a renegotiation are skipped. Installments
                            // are numbered 001, 002, … and hold the value net of discounts.
                            if (item.Titulo_Receber_Origem_Renegociacao == null)
                            {
                                var newRow7 = objNFe_400.dup.NewdupRow();
                                // The first installment is "001".
                                newRow7.nDup = Texto.Preencher_Zeros(titulo.ToString(), 3);
                                // The original due date is written as yyyy-MM-dd.
                                newRow7.dVenc = item.Vencimento_Original.ToString("yyyy-MM-dd");
                                // For example, 500.00 issued with a 20.00 discount gives vDup
                                // 480.00.
                                newRow7.vDup = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao - item.Valor_Descontos, 2);

                                total_emissao += item.Valor_Emissao;
                                total_descontos += item.Valor_Descontos;

                                newRow7.cobrRow = newRow6;
                                objNFe_400.dup.AdddupRow(newRow7);
                                titulo += 1;
                            }
                        }

                        // The invoice summary (fat) is written only when the summed issue values
                        // are positive; vLiq is the original total minus the discounts.
                        if (total_emissao > 0)
                        {
                            var newRow8 = objNFe_400.fat.NewfatRow();
                            // nFat is the note number as stored, keeping any leading zeros, unlike
                            // nNF.
                            newRow8.nFat = objNota_Fiscal.Numero;
                            newRow8.vOrig = Funcoes.Numeros.Formatar_Numero_SQL(total_emissao, 2);
                            newRow8.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(total_descontos, 2);
                            // For example, 1000.00 issued with 30.00 of discounts gives vLiq
                            // 970.00.
                            newRow8.vLiq = Funcoes.Numeros.Formatar_Numero_SQL((total_emissao - total_descontos), 2);

                            newRow8.cobrRow = newRow6;
                            objNFe_400.fat.AddfatRow(newRow8);
                        }
                    }
                }

                // The pag group is always added, with change always 0.00.
                var newRow6_3 = objNFe_400.pag.NewpagRow();

                //Troco
                newRow6_3.vTroco = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                newRow6_3.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.pag.AddpagRow(newRow6_3);

                if (objNota_Fiscal.Titulos_Receber.Count > 0)
                {
                    foreach (clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                    {
                        // Only receivables that were not renegotiated into others produce a
                        // payment line.
                        if (item.Titulos_Receber_Destino_Renegociacao.Count == 0)
                        {
                            // Payment lines skip receivables that were renegotiated into others.
                            // This differs from the installment loop, which skips receivables that
                            // came from a renegotiation.
                            var newRow = objNFe_400.detPag.NewdetPagRow();

                            // indPag is empty for Outros and otherwise the indicator's integer.
                            switch (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento())
                            {
                                case clsNota_Fiscal_Propria.eNFe_IndPag.Outros:
                                    newRow.indPag = string.Empty;
                                    break;

                                default:
                                    newRow.indPag = ((Int32)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                                    break;
                            }

                            // 99=Outros;
                            if (item.Tipo_Pagamento != null)
                            {
                                // tPag is padded to two digits, so 3 becomes "03".
                                newRow.tPag = Texto.Preencher_Zeros(((Int32)item.Tipo_Pagamento.NFe_tPag).ToString(), 2);

                                // Type "90" is written with a zero amount, and "99" also sends the
                                // description "Outros". A receivable with no payment type is
                                // treated as "99".
                                if (newRow.tPag == "99")
                                {
                                    newRow.xPag = "Outros";
                                    newRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao, 2);
                                }
                                else
                                {
                                    if (newRow.tPag == "90")
                                    {
                                        newRow.xPag = string.Empty;
                                        newRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                    }
                                    else
                                    {
                                        newRow.xPag = string.Empty;
                                        newRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao, 2);
                                    }
                                }
                            }
                            else
                            {
                                newRow.tPag = "99";
                                newRow.xPag = "Outros";
                                newRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao, 2);
                            }

                            // The payer CNPJ and state are always empty.
                            newRow.CNPJPag = string.Empty;
                            newRow.UFPag = string.Empty;

                            newRow.pagRow = newRow6_3;
                            objNFe_400.detPag.AdddetPagRow(newRow);
                        }
                    }

                    // When every receivable was skipped, one "99" line for the note total is
                    // added, so the payment group is never empty.
                    if (objNFe_400.detPag.Count == 0)
                    {
                        // The fallback line uses the same indPag rule as the loop above.
                        var newRow = objNFe_400.detPag.NewdetPagRow();

                        switch (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento())
                        {
                            case clsNota_Fiscal_Propria.eNFe_IndPag.Outros:
                                newRow.indPag = string.Empty;
                                break;

                            default:
                                newRow.indPag = ((Int32)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                                break;
                        }

                        newRow.tPag = "99";
                        newRow.xPag = "Outros";
                        // The amount of the fallback line is the whole note total.
                        newRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                        newRow.CNPJPag = string.Empty;
                        newRow.UFPag = string.Empty;

                        newRow.pagRow = newRow6_3;
                        objNFe_400.detPag.AdddetPagRow(newRow);
                    }
                }
                else
                {
                    // A note without receivables gets a single "90" line with a zero amount.
                    var newRow = objNFe_400.detPag.NewdetPagRow();
                    // A note with no receivables gets no indPag.
                    newRow.indPag = string.Empty;
                    newRow.tPag = "90";
                    newRow.xPag = string.Empty;
                    newRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    newRow.CNPJPag = string.Empty;
                    newRow.UFPag = string.Empty;

                    newRow.pagRow = newRow6_3;
                    objNFe_400.detPag.AdddetPagRow(newRow);
                }

                // infAdic is always added, even when both texts end up empty.
                var newRow9 = objNFe_400.infAdic.NewinfAdicRow();

                string observacoes_fisco = string.Empty;
                string observacoes_contribuinte = string.Empty;

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
                {
                    // The taxpayer text starts from the note's observations after text treatment.
                    observacoes_contribuinte = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
                }

                // Our order and the customer order are appended to the taxpayer text in brackets
                // when their branch parameters are "1".
                if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                    {
                        if (observacoes_contribuinte != string.Empty)
                        {
                            // For example, "ENTREGA RAPIDA" with order 789 becomes "ENTREGA RAPIDA
                            // [NOSSO PEDIDO:789]".
                            observacoes_contribuinte = string.Format("{0} [NOSSO PEDIDO:{1}]", observacoes_contribuinte, objNota_Fiscal.Nosso_Pedido);
                        }
                        else
                        {
                            observacoes_contribuinte = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                        }
                    }
                }

                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                    {
                        if (observacoes_contribuinte != string.Empty)
                        {
                            // When both parameters are on, the customer order is appended after
                            // our order.
                            observacoes_contribuinte = string.Format("{0} [SEU PEDIDO:{1}]", observacoes_contribuinte, objNota_Fiscal.Pedido_Cliente);
                        }
                        else
                        {
                            observacoes_contribuinte = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_infAdFisco))
                {
                    // The fiscal text starts from the infAdFisco observations after text
                    // treatment.
                    observacoes_fisco = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes_infAdFisco);
                }

                // Transparency and DIFAL texts are appended to the fiscal text with single spaces.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
                {
                    // When there is no earlier fiscal text, the result begins with a space.
                    observacoes_fisco = string.Format("{0} {1}", observacoes_fisco, objNota_Fiscal.Observacoes_Lei_Transparencia);
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
                {
                    observacoes_fisco = string.Format("{0} {1}", observacoes_fisco, objNota_Fiscal.Observacoes_DIFAL);
                }

                if (!string.IsNullOrWhiteSpace(observacoes_contribuinte))
                {
                    // The taxpayer text goes through the text treatment a second time here.
                    newRow9.infCpl = Pegar_Texto_Acertado(observacoes_contribuinte);
                }
                else
                {
                    newRow9.infCpl = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(observacoes_fisco))
                {
                    newRow9.infAdFisco = Pegar_Texto_Acertado(observacoes_fisco);
                }
                else
                {
                    newRow9.infAdFisco = string.Empty;
                }

                newRow9.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.infAdic.AddinfAdicRow(newRow9);

                // The export group is written only when a boarding state is set.
                if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
                {
                    // The export group writes the boarding state and place, with an empty dispatch
                    // place.
                    var newRow10 = objNFe_400.exporta.NewexportaRow();
                    newRow10.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                    newRow10.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                    newRow10.xLocDespacho = string.Empty;
                    newRow10.infNFeRow = objNFe_400_infNFeRow;
                    objNFe_400.exporta.AddexportaRow(newRow10);
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    // The purchase group is written only when there is a customer order, with
                    // empty xNEmp and xCont.
                    var newRow11 = objNFe_400.compra.NewcompraRow();
                    newRow11.xNEmp = string.Empty;
                    // The purchase group carries the customer order, trimmed and cut to 60
                    // characters.
                    newRow11.xPed = objNota_Fiscal.Pedido_Cliente.Trim().Pegar_Esquerda(60).Trim();
                    newRow11.xCont = string.Empty;
                    newRow11.infNFeRow = objNFe_400_infNFeRow;
                    objNFe_400.compra.AddcompraRow(newRow11);
                }

                // The technical-contact data is fixed text, the same for every note, with an empty
                // idCSRT.
                var newRow12 = objNFe_400.infRespTec.NewinfRespTecRow();
                newRow12.CNPJ = "00000000000000";
                newRow12.xContato = "Responsavel Tecnico";
                newRow12.email = "contato@desenvolvedor.example";
                newRow12.fone = "11900000000";

                newRow12.idCSRT = string.Empty;
                newRow12.hashCSRT = new byte[2];

                newRow12.infNFeRow = objNFe_400_infNFeRow;
                objNFe_400.infRespTec.AddinfRespTecRow(newRow12);

                // The out dataset is assigned only here, so the caller receives it only on
                // success.
                dsNFe_400_pl_010b_NT2025_002_v1_20 = objNFe_400;

                return true;
            }
        }
    }
}
