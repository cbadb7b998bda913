/*
 * Turns one stored own-issued invoice into the typed dataset that mirrors the NF-e layout 4.00
 * XML, filling its groups in document order. Most data comes from the note object and its related
 * records, the operation description and withheld taxes come from one stored-procedure row, and
 * several behaviours are switched by parameters read through clsParametro while the build runs.
 * Every child row is linked to a parent row that is already in the dataset, so groups are built
 * top-down: ide and its references, emitter, recipient, delivery, then one det block per item with
 * its product, import, fuel and tax groups. The item loop keeps running sums and a 1-based
 * position, which drive the split of freight, insurance, discount and other charges and feed the
 * II, IBS/CBS, returned-IPI and vNFTot totals written after it. Transport, billing, payment,
 * additional text, export, purchase and technical-responsible groups close the dataset.
 */
using Funcoes = CALTARIX.Funcoes;
using static CALTARIX.ConexaoSqlClient;
using System;
using System.Data;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.NFe 
{
    public partial class clsNFe : ClasseBase
    {
        #region Propriedades



        #endregion
        
        #region Métodos

        /// <summary>
        /// Builds the complete layout 4.00 dataset for one stored invoice of model 55 or 65. It
        /// returns false with null outputs when the procedure finds no row. Otherwise it returns
        /// the dataset and the access key. Child rows are linked to their parent through the row
        /// reference before each Add call.
        /// </summary>
        public Boolean Gerar_Dataset_NFe_v400_pl_010b_NT2025_002_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet dsNFe_400_pl_010b_NT2025_002_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // The procedure row supplies the operation description (natOp) and the withheld tax
            // values read in the retTrib block.
            CALTARIX.Stored_Procedure objStored_Procedure1 = new CALTARIX.Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_PL_010b_NT2025_002_v1_20");
            // The note's Pkey is the only parameter and is passed as varchar, so the procedure
            // returns data for this one note.
            objStored_Procedure1.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            // The call fills Retorno_DataSet on the same procedure object, and the row-count test
            // below reads its first table.
            this.myConexao.Carregar_Stored_Procedure(objStored_Procedure1, eTipo_Retorno_SP.DataSet_Padrao);
            
            // The offset is read once and reused for dhEmi, dhSaiEnt and dhCont, so all of them
            // carry the same suffix.
            String TimeZone = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();

            // TimeZone was trimmed when it was read, so a blank parameter reaches this test as an
            // empty string and the parse is skipped. Every date field then takes the "zzz" path.
            if (!string.IsNullOrWhiteSpace(TimeZone))
            {
                try
                {
                    // The parameter holds the UTC offset as a whole number of hours. Its absolute
                    // value is placed after a "-0" prefix, so a stored value of -3 or 3 gives "-03:00". A
                    // value that is not an integer clears the offset, and the date fields then
                    // fall back to the machine's own offset through "zzz".
                    TimeZone = string.Format("-0{0}:00", Math.Abs(Int32.Parse(TimeZone)));
                }
                catch
                {
                    // Int32.Parse failures land here, and so does the overflow that Math.Abs
                    // raises for int.MinValue. Either way the offset is dropped and the build
                    // continues.
                    TimeZone = string.Empty;
                }
            }

            // When the procedure returns no row, both out values are null and no access key is
            // generated. Callers must check the return value before using either one.
            if (objStored_Procedure1.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_010b_NT2025_002_v1_20 = null;
                objChave_Acesso = null;

                // Because this return comes before Gerar_Chave_Acesso, a missing row never creates
                // an access key for the note.
                return false;
            }

            // Only the first row is read. Any further rows the procedure returns are ignored.
            DataRow objDataRow1 = objStored_Procedure1.Retorno_DataSet.Tables[0].Rows[0];
            // Only the reference to the procedure object is dropped here. The DataRow taken from
            // its result is still read further down.
            objStored_Procedure1 = null;

            // The access key is generated only after the note row is confirmed, and it feeds the
            // infNFe Id, cNF and cDV.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            // Every group below is a table of this typed dataset. Each row is created with the
            // table's New...Row method, filled, pointed at its parent row and then added.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet objDataSet = new CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet();

            #region NFe
            
            // The root NFe row has no fields of its own. It exists so the infNFe row has a parent
            // to point at.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFeRow objNFeRow = objDataSet.NFe.NewNFeRow();
            objDataSet.NFe.AddNFeRow(objNFeRow);           

            #region infNFe

            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infNFeRow objinfNFeRow = objDataSet.infNFe.NewinfNFeRow();
            // versao is fixed to the layout this method produces and does not depend on the note.
            objinfNFeRow.versao = "4.00";
            // The Id is the literal "NFe" followed by the access key.
            objinfNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            // infNFe becomes the child of the root row, and almost every other top-level group
            // below links to infNFe.
            objinfNFeRow.NFeRow = objNFeRow;
            objDataSet.infNFe.AddinfNFeRow(objinfNFeRow);
            
            #region ide

            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ideRow objideRow = objDataSet.ide.NewideRow();
            // cUF is the state code of the issuer branch, read through its address city, not the
            // recipient's.
            objideRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            // cNF comes from the same key object as the Id, so it agrees with the numeric code
            // embedded in the key.
            objideRow.cNF = objChave_Acesso.Codigo_Numerico;

            // The text is cut to 60 characters before it is trimmed. A long description loses its
            // tail first, and any spaces left at the cut are removed afterwards, so the result can
            // be shorter than 60.
            objideRow.natOp = Pegar_Texto_Acertado(objDataRow1["fiou_clas_desc"].ToString()).Pegar_Esquerda(60).Trim();

            // The model ID string, typically "55" or "65", is compared by exact string match
            // throughout the rest of the method.
            objideRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;

            // The conversions to Int16 and Int64 drop leading zeros, so "001" becomes "1". A
            // non-numeric value throws FormatException, and a series above 32767 throws
            // OverflowException.
            objideRow.serie = System.Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            // The note number gets the same normalisation, so "000123" becomes "123". Int64
            // accepts numbers far larger than the Int16 used for the series.
            objideRow.nNF = System.Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            if (string.IsNullOrWhiteSpace(TimeZone))
            {
                // With no configured offset, "zzz" writes the local offset of the machine running
                // this code.
                objideRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                // The configured offset replaces "zzz" entirely, so the suffix no longer depends
                // on the machine's own zone or its daylight-saving rules.
                objideRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), TimeZone);
            }

            // The exit date is sent only for model 55 when a date was set. For model 65 it is
            // always empty, and for model 55 without a date the field keeps its row default.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // DateTime.MinValue stands for an exit date that was never set.
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(TimeZone))
                    {
                        objideRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        // This follows the same fixed-offset rule as dhEmi, so both fields carry
                        // one suffix.
                        objideRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), TimeZone);
                    }
                }
            }
            else
            {
                objideRow.dhSaiEnt = string.Empty;
            }

            // tpNF is 1 only for outgoing movements. Every other movement type, entries included,
            // is sent as 0.
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                objideRow.tpNF = "1";
            }
            else
            {
                objideRow.tpNF = "0";
            }

            // A recipient state of "EX" means a foreign operation (3). The same state as the
            // issuer gives 1, and any other state gives 2. idDest later decides whether the DIFAL
            // group is emitted.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                objideRow.idDest = "3";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                // Only the state abbreviations are compared, so two different cities in the same
                // state give an internal operation.
                objideRow.idDest = "1";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                // This case catches every domestic recipient whose state differs from the
                // issuer's.
                objideRow.idDest = "2";
            }
            else
            {
                objideRow.idDest = string.Empty;
            }
            
            // cMunFG is the issuer's municipality, taken from the branch address in the same way
            // as cUF.
            objideRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            
            // NFC-e (model 65) always prints with format 4. Every other model uses the series'
            // DANFE format.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                // The DANFE format enum is written as its integer value, for example member value
                // 1 gives "1".
                objideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                objideRow.tpImp = "4";
            }
            else
            {
                objideRow.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }

            // NF de Mão de Obra (Usar no tpEmis o EPEC como 3 para indicar emissão por Usuário)
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                objideRow.tpEmis = "3";
            }
            else
            {   objideRow.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            }

            // An unset emission type (empty or 0) falls back to 1, normal emission.
            if (objideRow.tpEmis == "" || objideRow.tpEmis == "0")
            {
                objideRow.tpEmis = "1";            
            }
            // cDV uses the key's check digit, so it matches the last digit of the Id built from
            // the same key.
            objideRow.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // The environment enum is written as its integer value and may then be corrected by
            // the range check that follows.
            objideRow.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // Any environment value other than 1 or 2 is sent as production (1). verProc below
            // reads this adjusted value.
            if (objideRow.tpAmb != "1" && objideRow.tpAmb != "2") {
                objideRow.tpAmb = "1";
            }

            // A purpose of 0 is treated as 1, a normal note.
            if ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == 0)
            {
                // An unset purpose, enum value 0, is written as "1".
                objideRow.finNFe = "1";
            }
            else
            {
                // Any nonzero purpose is written as its integer. The credit and debit branches
                // below read the same enum.
                objideRow.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
            }

            // The credit-note and debit-note types are mutually exclusive. Only the one matching
            // the purpose is filled, and both are empty for every other purpose.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Credito)
            {
                // The credit-note type string is copied as stored on the electronic-note record,
                // without padding or validation.
                objideRow.tpNFCredito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFCredito;
                objideRow.tpNFDebito = string.Empty;
            }
            else if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Nota_Debito)
            {
                objideRow.tpNFCredito = string.Empty;
                objideRow.tpNFDebito = objNota_Fiscal.Nota_Fiscal_Eletronica.tpNFDebito;
            }
            else
            {
                objideRow.tpNFCredito = string.Empty;
                objideRow.tpNFDebito = string.Empty;
            }

            // indFinal is the consumer indicator's integer value. The DIFAL test in the item loop
            // compares it with "1".
            objideRow.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            // indPres is the buyer-presence enum's integer value, written without a range check.
            objideRow.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi is fixed at 0, the layout's value for emission through the taxpayer's own
            // application.
            objideRow.procEmi = "0";
            // The homologation environment gets a distinct verProc so test notes can be told
            // apart.
            if (objideRow.tpAmb == "2")
            {
                objideRow.verProc = "ATMOS_6_HOMO";
            }
            else
            {
                objideRow.verProc = "ATMOS_6";
            }

            // Any emission type other than Normal counts as contingency. It takes dhCont from the
            // database server clock and uses a fixed justification text.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                // Normal emission sends both contingency fields empty.
                objideRow.dhCont = string.Empty;
                objideRow.xJust = string.Empty;
            }
            else
            {
                // The contingency time is read from the database server while the dataset is
                // built, not from the note's issue date, so a later rebuild gives a later dhCont.
                DateTime Data_Email_Contingencia = myConexao.Pegar_Data_Servidor();

                if (string.IsNullOrWhiteSpace(TimeZone))
                {
                    objideRow.dhCont = Data_Email_Contingencia.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    objideRow.dhCont = string.Format("{0}{1}", Data_Email_Contingencia.ToString("yyyy-MM-ddTHH:mm:ss"), TimeZone);
                }

                objideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // NF de Mão de Obra
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                // This block runs after the emission-type test. For series "900" it overwrites
                // dhCont and xJust even when the emission type is Normal, pairing them with the
                // tpEmis 3 set earlier.
                DateTime Data_Servidor = myConexao.Pegar_Data_Servidor();

                // The same offset rule as every other date field applies: a fixed suffix when
                // configured, the machine offset otherwise.
                objideRow.dhCont = string.IsNullOrWhiteSpace(TimeZone) ? Data_Servidor.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", Data_Servidor.ToString("yyyy-MM-ddTHH:mm:ss"), TimeZone);
                objideRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            objideRow.infNFeRow = objinfNFeRow;
            // ide must be in its table before the reference loops, because every NFref and
            // gPagAntecipado row is linked to it.
            objDataSet.ide.AddideRow(objideRow);

            #endregion ide

            #region ref

            #region NFref

            // Each referenced document is emitted once, and the first match wins: the own note,
            // then the third-party note, then a manually typed key. An own or third-party note
            // with no key and no ECF data produces no reference.
            foreach (clsNota_Fiscal_Referenciada objNota_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                #region Nota Fiscal Propria

                if (objNota_Referenciada.Nota_Fiscal_Propria != null)
                {
                    // The key is read from the referenced note's electronic-note record. Only an
                    // exactly empty string falls through to the ECF branch.
                    if (objNota_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow objNFrefRow = objDataSet.NFref.NewNFrefRow();                        
                        objNFrefRow.refNFe = objNota_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        // refCTe is cleared because this reference is an NF-e key.
                        objNFrefRow.refCTe = string.Empty;
                        // refNFeSig repeats the same key as refNFe.
                        objNFrefRow.refNFeSig = objNota_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objNFrefRow.ideRow = objideRow;
                        objDataSet.NFref.AddNFrefRow(objNFrefRow);
                    }
                    else if (objNota_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && objNota_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // This NFref row carries no key. It exists only as the parent of the
                        // refECF row added right after it.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow objNFrefRow = objDataSet.NFref.NewNFrefRow();
                        objNFrefRow.refNFe = string.Empty;
                        objNFrefRow.refCTe = string.Empty;
                        objNFrefRow.ideRow = objideRow;
                        objDataSet.NFref.AddNFrefRow(objNFrefRow);

                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refECFRow objrefECFRow = objDataSet.refECF.NewrefECFRow();
                        // The ECF model comes from the referenced note's own series model, not
                        // from a fixed value.
                        objrefECFRow.mod =  objNota_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        objrefECFRow.nCOO = objNota_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        objrefECFRow.nECF = objNota_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        objrefECFRow.NFrefRow = objNFrefRow;
                        objDataSet.refECF.AddrefECFRow(objrefECFRow);
                    }
                }

                #endregion Nota Fiscal Propria

                #region Nota Fiscal Terceiro

                else if (objNota_Referenciada.Nota_Fiscal_Terceiros != null)
                {
                    // A third-party note is referenced only when it has an access key. That holds
                    // even for the paper model 1 branch, which sends no key.
                    if (objNota_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // The row is created once here, and each model branch fills and adds it.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow objNFrefRow = objDataSet.NFref.NewNFrefRow();
                        
                        // Model 57 goes in refCTe and model 1 goes in the refNF paper group. Every
                        // other model is referenced as an NF-e key.
                        if (objNota_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            objNFrefRow.refNFe = string.Empty;
                            // A CT-e key goes only in refCTe, with both NF-e fields empty.
                            objNFrefRow.refCTe = objNota_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFrefRow.refNFeSig = string.Empty;
                            objNFrefRow.ideRow = objideRow;
                            objDataSet.NFref.AddNFrefRow(objNFrefRow);
                        }
                        else if (objNota_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            // For a paper note the NFref row again holds no key and serves only as
                            // the parent of the refNF row.
                            objNFrefRow.refNFe = string.Empty;
                            objNFrefRow.refCTe = string.Empty;
                            objNFrefRow.ideRow = objideRow;
                            objDataSet.NFref.AddNFrefRow(objNFrefRow);

                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.refNFRow objrefNFRow = objDataSet.refNF.NewrefNFRow();
                            
                            // The referenced issuer's state and CNPJ come from its supplier
                            // record, or failing that its client record. If it is neither, cUF and
                            // CNPJ stay unset.
                            if (objNota_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                // The state code comes from the supplier's commercial address, not
                                // from the referenced note itself.
                                objrefNFRow.cUF = objNota_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                // The CNPJ goes through the unformatted-CNPJ extension before it
                                // is stored.
                                objrefNFRow.CNPJ = objNota_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                            }
                            else if (objNota_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                objrefNFRow.cUF = objNota_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                objrefNFRow.CNPJ = objNota_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                            }
                            
                            // AAMM is the two-digit year followed by the two-digit month of the
                            // referenced note's issue date.
                            objrefNFRow.AAMM = objNota_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            // The paper model is written in its two-digit form "01", although the
                            // test above matched the model ID "1".
                            objrefNFRow.mod = "01";
                            
                            // The series goes through Pegar_Numeros and then loses its leading
                            // zeros, so "001" gives "1". A series made only of zeros ends up as an
                            // empty string.
                            objrefNFRow.serie = Texto.Pegar_Numeros(objNota_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            // The number is normalised the same way as the series.
                            objrefNFRow.nNF = Texto.Pegar_Numeros(objNota_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');

                            objrefNFRow.NFrefRow = objNFrefRow;
                            objDataSet.refNF.AddrefNFRow(objrefNFRow);
                        }
                        else
                        {
                            // Any other third-party model, such as 55, is referenced by its key in
                            // both refNFe and refNFeSig.
                            objNFrefRow.refNFe = objNota_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFrefRow.refNFeSig = objNota_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            objNFrefRow.refCTe = string.Empty;
                            objNFrefRow.ideRow = objideRow;
                            objDataSet.NFref.AddNFrefRow(objNFrefRow);
                        }
                    }
                }

                #endregion Nota Fiscal Terceiro

                else if (!string.IsNullOrWhiteSpace(objNota_Referenciada.Chave_Acesso_Manual))
                {
                    // The manual key is copied as typed into refNFe and refNFeSig, with no
                    // trimming or digit filtering.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.NFrefRow objNFrefRow = objDataSet.NFref.NewNFrefRow();
                    objNFrefRow.refNFe = objNota_Referenciada.Chave_Acesso_Manual;
                    objNFrefRow.refNFeSig = objNota_Referenciada.Chave_Acesso_Manual;
                    objNFrefRow.refCTe = string.Empty;
                    objNFrefRow.ideRow = objideRow;
                    objDataSet.NFref.AddNFrefRow(objNFrefRow);
                }
            }

            #endregion NFref

            #region gPagAntecipado

            // Advance-payment references follow the same precedence as NFref (own, third-party,
            // manual key) but always go into refNFe, with no CT-e, paper or ECF variants.
            foreach (clsNota_Fiscal_Referenciada item in objNota_Fiscal.Notas_Fiscais_Referenciadas_gPagAntecipado)
            {
                #region Nota Fiscal Propria

                if (item.Nota_Fiscal_Propria != null)
                {
                    if (item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // Each advance-payment reference is a row under ide, alongside the NFref
                        // rows.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gPagAntecipadoRow objgPagAntecipadoRow = objDataSet.gPagAntecipado.NewgPagAntecipadoRow();
                        objgPagAntecipadoRow.refNFe = item.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        objgPagAntecipadoRow.ideRow = objideRow;
                        objDataSet.gPagAntecipado.AddgPagAntecipadoRow(objgPagAntecipadoRow);
                    }
                }

                #endregion Nota Fiscal Propria

                #region Nota Fiscal Terceiro

                else if (item.Nota_Fiscal_Terceiros != null)
                {
                    if (item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gPagAntecipadoRow objgPagAntecipadoRow = objDataSet.gPagAntecipado.NewgPagAntecipadoRow();
                        objgPagAntecipadoRow.refNFe = item.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        objgPagAntecipadoRow.ideRow = objideRow;
                        objDataSet.gPagAntecipado.AddgPagAntecipadoRow(objgPagAntecipadoRow);
                    }
                }

                #endregion Nota Fiscal Terceiro

                else if (!string.IsNullOrWhiteSpace(item.Chave_Acesso_Manual))
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gPagAntecipadoRow objgPagAntecipadoRow = objDataSet.gPagAntecipado.NewgPagAntecipadoRow();
                    // As in NFref, the manual key is stored untouched.
                    objgPagAntecipadoRow.refNFe = item.Chave_Acesso_Manual;
                    objgPagAntecipadoRow.ideRow = objideRow;
                    objDataSet.gPagAntecipado.AddgPagAntecipadoRow(objgPagAntecipadoRow);
                }
            }

            #endregion gPagAntecipado

            #endregion ref

            #endregion infNFe

            #region emit

            // The emitter group is built from the branch (Filial) that owns the note.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.emitRow objemitRow = objDataSet.emit.NewemitRow();
            // The issuer CNPJ is left-padded with zeros to 14 digits.
            objemitRow.CNPJ = Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            // The company and trade names are copied as stored. They do not get the
            // Pegar_Texto_Acertado pass that the address fields get.
            objemitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            objemitRow.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is set only when the note has an ST registration. Otherwise the field keeps its
            // row default.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                objemitRow.IEST = objNota_Fiscal.IE_ST;
            }

            // CPF is sent empty because the issuer is identified by CNPJ.
            objemitRow.CPF = string.Empty;

            // CNAE is sent only together with a municipal registration. Without IM both are empty.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                objemitRow.IM = objNota_Fiscal.Filial.IM;
                objemitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                objemitRow.IM = string.Empty;
                objemitRow.CNAE = string.Empty;
            }

            // The state registration is copied as stored, with no digit filtering, unlike the
            // recipient's IE.
            objemitRow.IE = objNota_Fiscal.Filial.IE;
            // CRT is the regime enum's integer value. The same regime later decides between the
            // CST and CSOSN ICMS tables.
            objemitRow.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            objemitRow.infNFeRow = objinfNFeRow;
            // emit is added before enderEmit, whose row takes it as parent.
            objDataSet.emit.AddemitRow(objemitRow);

            #region enderEmit

            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.enderEmitRow objenderEmitRow = objDataSet.enderEmit.NewenderEmitRow();
            // Each address text passes through Pegar_Texto_Acertado before it is stored.
            objenderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            objenderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
            {
                objenderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            }
            else
            {
                // A blank complement is sent as empty and does not go through the text routine.
                objenderEmitRow.xCpl = string.Empty;
            }

            objenderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            // cMun is the issuer city's IBGE code, the same source as cMunFG.
            objenderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            objenderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            objenderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            // The postal code is copied as stored.
            objenderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The issuer's country is always Brazil.
            objenderEmitRow.cPais = "1058";
            objenderEmitRow.xPais = "BRASIL";
            // The phone passes through Pegar_Texto_Acertado with no length cut, unlike the
            // recipient's phone.
            objenderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            objenderEmitRow.emitRow = objemitRow;
            objDataSet.enderEmit.AddenderEmitRow(objenderEmitRow);

            #endregion enderEmit

            #endregion emit

            #region dest

            // The recipient group is always built for model 55. For NFC-e it is built only when
            // the recipient has a valid CPF. The DIFAL check inside the item loop reads dest[0]
            // only after confirming model 55.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Funcoes.Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                // This is the only dest row the method creates, and the DIFAL check later reads it
                // back as dest[0].
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.destRow objdestRow = objDataSet.dest.NewdestRow();
                // CNPJ and CPF are both copied as stored, without choosing between them.
                objdestRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                objdestRow.CPF = objNota_Fiscal.Destinatario.CPF;
                // The foreign ID is filtered through Texto.Pegar_Numeros before it is stored.
                objdestRow.idEstrangeiro = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // For model 55 the recipient name goes through Pegar_Texto_Acertado, with no
                    // special cases.
                    objdestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                }
                else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                {
                    // For NFC-e, the generic name "CONSUMIDOR" (compared in upper case) is sent as
                    // an empty name.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                    {
                        objdestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else
                    {
                        objdestRow.xNome = string.Empty;
                    }
                }

                // In homologation the recipient name is always replaced with the test-note text.
                // This test reads the note's environment enum, not the adjusted tpAmb value.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    objdestRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }

                // Foreign recipients (UF "EX") always get indicator 9 with empty IE, ISUF and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                {
                    // NFC-e always declares the recipient a non-contributor (9), as the guidance
                    // below allows.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        //NFCe
                        //indIEDest: Indicador da IE do destinatário

                        // Situação sugerida para preenchimento da TAG indIEDest da NFC-e, nas operações com pessoas físicas:
                        // – Selecionar indIEDest = 2-Contribuinte isento (o que levará ao preenchimento da TAG IE= ‘ISENTO’), quando a pessoa informar que é isenta de inscrição estadual, independente de possuir ou não inscrição estadual ;

                        // – Selecionar indIEDest = 1-Contribuinte ICMS (o que levará ao preenchimento da TAG IE= número da IE) sempre que responsável pelo PDV conhecer a IE do adquirente sendo esta diferente de isento (seja ela informada pelo consumidor, seja ele DFe tendo solicitado a inserção na nota ou se conhecida a IE com base no cadastro do SEFAZ.

                        // – Selecionar idIEDest = 9-Não Contribuinte (o que levará ao preenchimento da TAG IE=’vazio’/sem a tag informada), quando a pessoa estiver na condição de não contribuinte e não informar uma IE;

                        objdestRow.indIEDest = "9";
                        objdestRow.IE = string.Empty;
                    }
                    else
                    {
                        // The person type comes from the client record, or failing that the
                        // supplier record. If the recipient is neither, it is handled as a legal
                        // entity.
                        Boolean bolPessoa_Fisica = false;

                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            // bolPessoa_Fisica becomes true only when the client record's person
                            // type is natural person.
                            bolPessoa_Fisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            bolPessoa_Fisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                        }

                        if (!bolPessoa_Fisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A client flagged as an ICMS non-contributor gets indicator 9 but
                                // still sends the digits of any IE it has.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    objdestRow.indIEDest = "9";
                                    objdestRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    objdestRow.indIEDest = "2";
                                    // An exempt client sends indicator 2 with no IE. The
                                    // comparison is exact, so the stored IE must be "ISENTO" in
                                    // upper case.
                                    objdestRow.IE = string.Empty;
                                }
                                else
                                {
                                    // Any other IE, empty included, is sent as a contributor (1)
                                    // with only its digits kept.
                                    objdestRow.indIEDest = "1";
                                    objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    // Suppliers have no non-contributor check. An exempt supplier
                                    // gets 2, and any other IE gets 1.
                                    objdestRow.indIEDest = "2";
                                    objdestRow.IE = string.Empty;
                                }
                                else
                                {
                                    objdestRow.indIEDest = "1";
                                    objdestRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }

                        else if ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == 0)
                        {
                            //NFe - Pessoa física:
                            //indIEDest: Indicador da IE do destinatário 

                            //Adotar idIEDest = 1-Contribuinte ICMS (o que levará ao preenchimento da TAG IE= número da IE) sempre que o emissor conhecer o IE do destinatário;
                            //Adotar idIEDest = 9-Não Contribuinte (o que levará ao preenchimento da TAG IE=’vazio’/sem a tag informada), quando o  emissor da NF-e não conhecer a IE do destinatário, embora o adquirente seja contribuinte do ICMS para aquela operação.

                            if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                            {
                                // string.IsNullOrEmpty is used here, so an IE made only of spaces
                                // still counts as known.
                                objdestRow.indIEDest = "1";
                                objdestRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                            }
                            else if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                            {
                                // When no IE is set, the IP field is used in its place and the
                                // recipient is still marked as a contributor.
                                objdestRow.indIEDest = "1";
                                objdestRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                            }
                            else
                            {
                                objdestRow.indIEDest = "9";
                                objdestRow.IE = string.Empty;
                            }
                        }
                        else
                        {
                            // A natural person on a note whose consumer indicator is not 0 is
                            // treated as a non-contributor with no IE.
                            objdestRow.indIEDest = "9";
                            objdestRow.IE = string.Empty;
                        }
                    }

                    // For domestic recipients, ISUF and IM are copied as stored, whatever
                    // indicator was chosen above.
                    objdestRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    objdestRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    objdestRow.indIEDest = "9";
                    objdestRow.IE = string.Empty;
                    objdestRow.ISUF = string.Empty;
                    objdestRow.IM = string.Empty;
                }

                // The e-mail is cut to its first 60 characters.
                objdestRow.email = Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60).Trim();
                objdestRow.infNFeRow = objinfNFeRow;
                // After this Add the row is dest[0], the row the DIFAL condition in the item loop
                // reads.
                objDataSet.dest.AdddestRow(objdestRow);

                #region enderDest

                // The recipient address is always sent for model 55. For NFC-e it is sent only for
                // a client whose code is not "000000".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    // The address row is created only under the condition above and is linked to
                    // the dest row.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.enderDestRow objenderDestRow = objDataSet.enderDest.NewenderDestRow();
                    // The street is cut to 60 characters.
                    objenderDestRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro).Pegar_Esquerda(60).Trim();
                    // The street number passes through Pegar_Texto_Acertado with no length cut.
                    objenderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        // Pegar_Texto_Acertado is called once for the test and again for the
                        // value, so the stored complement is the same text that was tested.
                        objenderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        objenderDestRow.xCpl = string.Empty;
                    }

                    // An empty district is sent as "?" so the field is never blank.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        objenderDestRow.xBairro = "?";
                    }
                    else
                    {
                        objenderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // Foreign addresses use municipality code 9999999 and the name "EXTERIOR".
                    // They also send an empty CEP and phone below.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        objenderDestRow.cMun = "9999999";
                        objenderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        objenderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        objenderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    // The state abbreviation is copied as stored, so a foreign recipient sends
                    // "EX".
                    objenderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        objenderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        objenderDestRow.CEP = string.Empty;
                    }

                    // cPais and xPais come from the recipient city's country record, so a foreign
                    // recipient sends its own country.
                    objenderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    objenderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                        {
                            // The phone is cut to its first 14 characters.
                            objenderDestRow.fone = Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14).Trim();
                        }
                        else
                        {
                            objenderDestRow.fone = string.Empty;
                        }
                    }
                    else
                    {
                        objenderDestRow.fone = string.Empty;
                    }

                    objenderDestRow.destRow = objdestRow;
                    // enderDest is linked to the dest row built above, so it can only be added
                    // inside the dest block.
                    objDataSet.enderDest.AddenderDestRow(objenderDestRow);
                }

                #endregion enderDest
            }

            #endregion dest

            #region Entrega

            // The delivery place is sent only when it has a CNPJ or CPF. Otherwise the whole group
            // is left out.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                // Every delivery field is read from the note's Entrega record.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.entregaRow objentregaRow = objDataSet.entrega.NewentregaRow();
                // Both CPF and CNPJ are copied, and either may be empty.
                objentregaRow.CPF = objNota_Fiscal.Entrega.CPF;
                objentregaRow.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                objentregaRow.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                objentregaRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                // Unlike the recipient's CEP, the delivery CEP passes through
                // Pegar_Texto_Acertado.
                objentregaRow.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                objentregaRow.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                objentregaRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                objentregaRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                objentregaRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                objentregaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                objentregaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                // The delivery country code and name also pass through the text routine.
                objentregaRow.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                objentregaRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                objentregaRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                objentregaRow.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                objentregaRow.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);
                objentregaRow.infNFeRow = objinfNFeRow;
                // The delivery row hangs directly under infNFe.
                objDataSet.entrega.AddentregaRow(objentregaRow);
            }

            #endregion Entrega

            #region autXML

            // Each access entry gives one autXML row, in list order.
            foreach (clsNota_Fiscal_Propria_Acesso_XML item in objNota_Fiscal.Acesso_XML)
            {
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.autXMLRow objautXMLRow = objDataSet.autXML.NewautXMLRow();
                
                // A CNPJ takes precedence over a CPF. An entry with neither is still added, with
                // both fields unset.
                if (item.CNPJ != string.Empty)
                {
                    objautXMLRow.CNPJ = item.CNPJ;
                    objautXMLRow.CPF = string.Empty;
                }
                else if (item.CPF != string.Empty)
                {
                    objautXMLRow.CNPJ = string.Empty;
                    objautXMLRow.CPF = item.CPF;
                }
                
                objautXMLRow.infNFeRow = objinfNFeRow;
                objDataSet.autXML.AddautXMLRow(objautXMLRow);
            }

            #endregion autXML

            // These accumulators run across all items. The rateio totals hold only the non-final
            // items' shares, and the tax totals feed the total groups after the loop.
            Decimal numTotal_VFrete = 0;
            Decimal numTotal_VSeguro = 0;
            Decimal numTotal_VDesconto = 0;
            Decimal numTotal_VOutro = 0;
            // numTotal_II grows only for items that emit an II group, and it becomes the note's
            // vII.
            Decimal numTotal_II = 0;
            int intItem = 1;            
            Decimal Total_ICMS_Valor_Desoneracao = 0;
            Decimal Total_PIS_Valor_Desoneracao = 0;
            Decimal Total_COFINS_Valor_Desoneracao = 0;
            // The IBS, CBS and base accumulators grow only for items whose CST enables the gIBSCBS
            // group. The deferral sums grow only when a pDif is positive.
            Decimal Total_IBS = 0;
            Decimal Total_CBS = 0;
            Decimal Total_IBSUF = 0;
            Decimal Total_IBSMun = 0;
            Decimal Total_vDifUF = 0;
            Decimal Total_vDifMun = 0;
            Decimal Total_vDifCBS = 0;
            Decimal Total_BCIBSCBS = 0;
            Decimal Total_vIPIDevol = 0;
            // Total_Nota sums each item's vItem and becomes vNFTot after the loop.
            Decimal Total_Nota = 0;
            #region det, prod, imposto

            // intItem is 1-based and is compared to Itens.Count to find the last item. It is
            // incremented only at the end of each pass.
            foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Item in objNota_Fiscal.Itens)
            {
                // Tax relief amounts are summed for every item, whatever its CST.
                Total_ICMS_Valor_Desoneracao += objNota_Fiscal_Item.ICMS_Valor_Desoneracao;
                Total_PIS_Valor_Desoneracao += objNota_Fiscal_Item.PIS_Valor_Desoneracao;
                Total_COFINS_Valor_Desoneracao += objNota_Fiscal_Item.COFINS_Valor_Desoneracao;

                #region Dataset

                // nItem is the item's 1-based position as text, so the third item in Itens gives
                // "3".
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detRow objdetRow = objDataSet.det.NewdetRow();
                objdetRow.nItem = intItem.ToString();
                objdetRow.infNFeRow = objinfNFeRow;
                // det is added first because the prod, imposto and impostoDevol rows all point at
                // it.
                objDataSet.det.AdddetRow(objdetRow);

                #region prod

                // The prod fields are filled first, and the row is added only after every
                // allocated value is written.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.prodRow objprodRow = objDataSet.prod.NewprodRow();

                // These three strings carry the masked description, the client code and the order
                // number from the parameter checks into xProd, xPed and the item's additional
                // text.
                string strxProd_Produto = string.Empty;
                string strCodigo_Mascarado_Item = string.Empty;
                string numero_Pedido_Cliente_Mascarado = string.Empty;

                // The code-mask parameter is read again for each item. The client mask takes
                // precedence over the supplier mask when the recipient has a client record.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {                    
                    // The client mask feeds only the "SEU COD" prefix in infAdProd. cProd still
                    // uses the item's own code.
                    strCodigo_Mascarado_Item = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    strCodigo_Mascarado_Item = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // The client order number is used only when the parameter is on and the item has
                // one. It feeds xPed and the item's additional text.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal_Item.Numero_Pedido_Cliente != string.Empty)
                {
                    // The order number passes through Pegar_Texto_Acertado before it is stored for
                    // xPed and infAdProd.
                    numero_Pedido_Cliente_Mascarado = Pegar_Texto_Acertado(objNota_Fiscal_Item.Numero_Pedido_Cliente);
                }

                // cProd is the item's own code after the text routine.
                objprodRow.cProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Codigo);

                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    // A present GTIN is copied as stored.
                    objprodRow.cEAN = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    // An item without a GTIN sends the literal "SEM GTIN". The same rule applies
                    // to cEANTrib below.
                    objprodRow.cEAN = "SEM GTIN";
                }

                // With description masking on, the masked description is used when present. With
                // masking off, the plain description is used and the item's mask is cleared as a
                // side effect.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (objNota_Fiscal_Item.Descricao_Mascarada != string.Empty)
                    {
                        strxProd_Produto = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao_Mascarada);
                    }
                    else
                    {
                        strxProd_Produto = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                    }
                }
                else
                {
                    strxProd_Produto = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                    // Limpar_Mascara changes the item object that was passed in, so the caller
                    // sees the mask cleared after this method runs.
                    objNota_Fiscal_Item.Limpar_Mascara();
                }

                objprodRow.xProd = strxProd_Produto;

                if (!objNota_Fiscal_Item.Produto.Eh_Servico)
                {
                    // Goods send their product's NCM as stored.
                    objprodRow.NCM = objNota_Fiscal_Item.Produto.NCM;
                }
                else
                {
                    // Services send NCM "00" instead of the product's NCM.
                    objprodRow.NCM = "00";
                }

                // NVE and EXTIPI are sent empty.
                objprodRow.NVE = string.Empty;
                objprodRow.EXTIPI = string.Empty;
                // The CFOP is stored after Pegar_Numeros, the same form that the fuel and import
                // checks compare further down.
                objprodRow.CFOP = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);
                // uCom is the unit's ID after the text routine. uTrib reuses it when there is no
                // unit mask.
                objprodRow.uCom = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                // Quantities use 4 decimals, unit values 10 and totals 2. The tributary fields
                // below follow the same scales.
                objprodRow.qCom = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Quantidade, 4);
                objprodRow.vUnCom = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Valor_Unitario, 10);
                objprodRow.vProd = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Total_Produto_Servico, 2);
                // CEST and indEscala are both filtered through Pegar_Numeros.
                objprodRow.CEST = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CEST);
                objprodRow.indEscala = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.indEscala);
                // The manufacturer CNPJ goes through the unformatted-CNPJ extension.
                objprodRow.CNPJFab = objNota_Fiscal_Item.CNPJFab.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
                // cBenef is trimmed but otherwise copied as stored.
                objprodRow.cBenef = objNota_Fiscal_Item.cBenef.Trim();

                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    objprodRow.cEANTrib = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    objprodRow.cEANTrib = "SEM GTIN";
                }

                // With no unit mask, the tributary unit, quantity and value repeat the commercial
                // ones.
                if (objNota_Fiscal_Item.Mascara_Unidade == null)
                {
                    // Without a mask, uTrib, qTrib and vUnTrib use the same sources and scales as
                    // uCom, qCom and vUnCom, so they match them exactly.
                    objprodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                    objprodRow.qTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Quantidade, 4);
                    objprodRow.vUnTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Valor_Unitario, 10);
                }
                else
                {
                    Decimal Total_Quantidade_Tributar;
                    Decimal Valor_Unitario_Tributar;

                    // With a unit mask, the tributary quantity is converted and the unit value is
                    // derived from the item total. For example, 120.00 over 60 converted units
                    // gives vUnTrib 2.0000000000. A converted quantity of zero or less leaves
                    // vUnTrib at 0.
                    Total_Quantidade_Tributar = objNota_Fiscal_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objNota_Fiscal_Item.Quantidade);
                    Valor_Unitario_Tributar = 0;

                    if (Total_Quantidade_Tributar > 0)
                    {
                        // Ten decimals with ties rounded away from zero keep vUnTrib at the same
                        // precision as vUnCom.
                        Valor_Unitario_Tributar = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / Total_Quantidade_Tributar, 10, MidpointRounding.AwayFromZero);
                    }

                    // uTrib switches to the mask's destination unit, to match the converted qTrib.
                    objprodRow.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    objprodRow.qTrib = Funcoes.Numeros.Formatar_Numero_SQL(Total_Quantidade_Tributar, 4);
                    objprodRow.vUnTrib = Funcoes.Numeros.Formatar_Numero_SQL(Valor_Unitario_Tributar, 10);
                }

                // Items flagged as outside the note total send indTot 0. All others send 1.
                if (!objNota_Fiscal_Item.Item_Entra_Total_Nota)
                {
                    objprodRow.indTot = "0";
                }
                else
                {
                    objprodRow.indTot = "1";
                }

                if (!string.IsNullOrWhiteSpace(numero_Pedido_Cliente_Mascarado))
                {
                    // The order number is cut to 15 characters.
                    objprodRow.xPed = Pegar_Texto_Acertado(numero_Pedido_Cliente_Mascarado.Pegar_Esquerda(15).Trim());
                }
                else
                {
                    // Without an order number, xPed is empty.
                    objprodRow.xPed = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                {
                    // strMask stays empty for a recipient without a client record, so that
                    // recipient's position is sent as typed.
                    String strMask = string.Empty;

                    #region Máscara do Item

                    // The item-position mask comes from a parameter named after the client ID. It
                    // is applied as a numeric format, so mask "000000" turns position 12 into
                    // "000012". A position that does not convert is sent as typed.
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        // The parameter name embeds the client ID, so client ID 42 looks up
                        // "NFE_nItemPed_MASK_CUST_42".
                        strMask = string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);

                        // This lookup passes no branch, unlike the flag parameters read elsewhere
                        // in the loop.
                        strMask = clsParametro.Pegar(myConexao, strMask, "").Valor;
                    }

                    if (!string.IsNullOrWhiteSpace(strMask))
                    {
                        try
                        {
                            // A non-numeric position throws here and is caught below.
                            objprodRow.nItemPed = Convert.ToInt32(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente).ToString(strMask);
                        }
                        catch
                        {
                            objprodRow.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        objprodRow.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                    }

                    #endregion Máscara do Item
                }
                else
                {
                    objprodRow.nItemPed = string.Empty;
                }

                // A position whose digits amount to zero is cleared. If conversion throws,
                // including on an empty value, the value stays as it is.
                try
                {
                    // For example, a masked "000000" reads as 0 and is cleared, while "000012"
                    // stays.
                    if (Convert.ToInt32(Texto.Pegar_Numeros(objprodRow.nItemPed)) == 0)
                    {
                        objprodRow.nItemPed = string.Empty;
                    }
                }
                catch { }

                

                // The FCI number is sent in upper case only when it is not the empty Guid.
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // Guid.ToString gives lower-case hex, so the FCI is upper-cased here. The
                    // infAdProd text below keeps the lower-case form.
                    objprodRow.nFCI = objNota_Fiscal_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    objprodRow.nFCI = string.Empty;
                }

                // All four allocation fields start at 0.00, so items get a value even when a total
                // is zero.
                objprodRow.nRECOPI = string.Empty;
                objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objprodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                // Only a positive freight total is split. A single item gets the whole amount with
                // no rounding step.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else
                    {
                        if (intItem < objNota_Fiscal.Itens.Count)
                        {
                            Decimal Rateio_Frete;

                            // Freight is split across items in proportion to each item's share of
                            // Total_Quantidade_x_Unitario and rounded to cents. Every item except
                            // the last adds its share to numTotal_VFrete, so the last item can
                            // absorb the rounding remainder. With three items of 100.00 each and
                            // 10.00 of freight, the first two get 3.33 each.
                            Rateio_Frete = Math.Round((objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete, 2, MidpointRounding.AwayFromZero);
                            numTotal_VFrete = numTotal_VFrete + Rateio_Frete;
                            // The share written to the row is the same rounded value that was
                            // added to the running sum.
                            objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(Rateio_Frete, 2);
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (intItem == objNota_Fiscal.Itens.Count))
                        {
                            Decimal Rateio_Frete;

                            // The last item takes whatever is left, so the per-item vFrete values
                            // add up exactly to Total_Frete. In the three-item example that is
                            // 10.00 - 6.66 = 3.34. This only works while intItem is still the
                            // 1-based position of the current item, so the increment at the end of
                            // the loop must stay after these allocations.
                            Rateio_Frete = objNota_Fiscal.Total_Frete - numTotal_VFrete;
                            objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(Rateio_Frete, 2);
                        }
                    }
                }
                else
                {
                    // Notes without freight keep the 0.00 default.
                    objprodRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole insurance total.
                        objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else
                    {
                        if (intItem < objNota_Fiscal.Itens.Count)
                        {
                            Decimal Rateio_Seguro;

                            // Insurance follows the same rule: a proportional rounded share for
                            // each item and the remainder on the last, so the item vSeg values add
                            // up to Total_Seguro.
                            Rateio_Seguro = Math.Round((objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro, 2, MidpointRounding.AwayFromZero);
                            numTotal_VSeguro = numTotal_VSeguro + Rateio_Seguro;
                            objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(Rateio_Seguro, 2);
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (intItem == objNota_Fiscal.Itens.Count))
                        {
                            Decimal Rateio_Seguro;

                            Rateio_Seguro = objNota_Fiscal.Total_Seguro - numTotal_VSeguro;
                            // For example, 7.00 of insurance over items of 150.00 and 50.00 gives
                            // the first item 5.25 and leaves 1.75 for the last.
                            objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(Rateio_Seguro, 2);
                        }
                    }
                }
                else
                {
                    objprodRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                // numVDesconto is reset to 0 for every item, so an item that gets no share writes
                // 0.00.
                Decimal numVDesconto = 0.0M;

                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item receives the whole discount directly.
                        numVDesconto = objNota_Fiscal.Total_Desconto;
                    }
                    else
                    {                       
                        if (intItem < objNota_Fiscal.Itens.Count)
                        {
                            // The discount uses the same proportional split as freight, but the
                            // share goes into numVDesconto rather than straight into the row,
                            // because the CSOSN credit further down reads the written vDesc. For
                            // example, 50.00 of discount over items of 200.00 and 800.00 (total
                            // 1000.00) gives 10.00 to the first item.
                            numVDesconto = Math.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2, MidpointRounding.AwayFromZero);
                            // numTotal_VDesconto holds only the shares of the items before the
                            // last one.
                            numTotal_VDesconto += numVDesconto;
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (intItem == objNota_Fiscal.Itens.Count))
                        {
                            // The last item gets the discount not yet spread, so the sum of the
                            // item vDesc values equals Total_Desconto. In the example above that
                            // is 50.00 - 10.00 = 40.00.
                            numVDesconto = objNota_Fiscal.Total_Desconto - numTotal_VDesconto;
                        }
                    }
                }

                // Only a positive share is written. A zero or negative share, including a negative
                // remainder on the last item, is written as 0.00.
                if (numVDesconto > 0)
                {
                    objprodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(numVDesconto, 2);
                }
                else
                {
                    objprodRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes all accessory expenses.
                        objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else
                    {
                        if (intItem < objNota_Fiscal.Itens.Count)
                        {
                            Decimal Rateio_Vlr_Outro;

                            // Accessory expenses (vOutro) follow the same rule as freight: a
                            // proportional rounded share for each item and the remainder on the
                            // last one, so the item values add up to Total_Despesas_Acessorias.
                            Rateio_Vlr_Outro = Math.Round((objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias, 2, MidpointRounding.AwayFromZero);
                            numTotal_VOutro = numTotal_VOutro + Rateio_Vlr_Outro;
                            // For example, 30.00 over items of 200.00 and 800.00 gives 6.00 to the
                            // first item and leaves 24.00 for the last.
                            objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(Rateio_Vlr_Outro, 2);
                        }
                        else if ((objNota_Fiscal.Itens.Count > 1) && (intItem == objNota_Fiscal.Itens.Count))
                        {
                            Decimal Rateio_Vlr_Outro;

                            Rateio_Vlr_Outro = objNota_Fiscal.Total_Despesas_Acessorias - numTotal_VOutro;
                            objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(Rateio_Vlr_Outro, 2);
                        }
                    }
                }
                else
                {
                    objprodRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                objprodRow.detRow = objdetRow;
                // prod is added before the DI, detExport and comb rows, which all take it as
                // parent.
                objDataSet.prod.AddprodRow(objprodRow);

                #region DI

                // Each import declaration becomes a DI row with its additions nested under it.
                foreach (clsNota_Fiscal_Propria_Item_DI item in objNota_Fiscal_Item.Declaracoes_Importacao)
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.DIRow objDIRow = objDataSet.DI.NewDIRow();
                    objDIRow.nDI = Pegar_Texto_Acertado(item.Numero);
                    // Both DI dates use "yyyy-MM-dd", with no time or offset.
                    objDIRow.dDI = item.Data_Registro.ToString("yyyy-MM-dd");
                    objDIRow.xLocDesemb = Pegar_Texto_Acertado(item.Local_Desembaraco);
                    objDIRow.UFDesemb = Pegar_Texto_Acertado(item.UF_Desembaraco);
                    objDIRow.dDesemb = item.Data_Desembaraco.ToString("yyyy-MM-dd");
                    // The transport route and the intermediation type are written as their enum
                    // integers.
                    objDIRow.tpViaTransp = ((int)item.Via_Transporte).ToString();
                    objDIRow.vAFRMM = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_AFRMM, 2);
                    objDIRow.tpIntermedio = ((int)item.Tipo_Intermediacao).ToString();
                    // The acquirer is identified by CNPJ only, and CPF is sent empty.
                    objDIRow.CNPJ = item.Adquirente_CNPJ;
                    objDIRow.CPF = string.Empty;

                    if (item.Adquirente_UF != null)
                    {
                        // UFTerceiro is the acquirer state's abbreviation, or empty when no state
                        // is set.
                        objDIRow.UFTerceiro = item.Adquirente_UF.Sigla;
                    }
                    else
                    {
                        objDIRow.UFTerceiro = string.Empty;
                    }

                    objDIRow.cExportador = Pegar_Texto_Acertado(item.Codigo_Exportador);
                    objDIRow.prodRow = objprodRow;
                    objDataSet.DI.AddDIRow(objDIRow);

                    #region Adi

                    // Each addition becomes an adi row linked to this DI row.
                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao item2 in item.Adicoes)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.adiRow objadiRow = objDataSet.adi.NewadiRow();

                        // An unset addition number (int.MinValue) or 0 is sent as empty.
                        if (item2.Numero == int.MinValue || item2.Numero == 0)
                        {
                            objadiRow.nAdicao = string.Empty;
                        }
                        else
                        {
                            // Formatting with 0 decimals writes the addition number as a whole
                            // number.
                            objadiRow.nAdicao = Funcoes.Numeros.Formatar_Numero_SQL(item2.Numero, 0);
                        }


                        // nSeqAdic is formatted the same way, with no test for an unset value.
                        objadiRow.nSeqAdic = Funcoes.Numeros.Formatar_Numero_SQL(item2.Sequencial, 0);
                        objadiRow.cFabricante = Pegar_Texto_Acertado(item2.Codigo_Fabricante);
                        // The DI discount uses 2 decimals.
                        objadiRow.vDescDI = Funcoes.Numeros.Formatar_Numero_SQL(item2.Valor_Desconto, 2);
                        objadiRow.nDraw = Pegar_Texto_Acertado(item2.Numero_Drawback);
                        objadiRow.DIRow = objDIRow;
                        objDataSet.adi.AddadiRow(objadiRow);
                    }
                    #endregion Adi
                }
                #endregion DI

                #region detExport

                // Each export entry gives one detExport row carrying its drawback number.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao item in objNota_Fiscal_Item.Informacoes_Exportacao)
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detExportRow objdetExportRow = objDataSet.detExport.NewdetExportRow();
                    objdetExportRow.nDraw = Pegar_Texto_Acertado(item.Numero_Drawback);
                    objdetExportRow.prodRow = objprodRow;
                    objDataSet.detExport.AdddetExportRow(objdetExportRow);

                    // The exportInd child is added only when a registration number exists.
                    if (!string.IsNullOrWhiteSpace(item.Numero_Registro_Exportacao))
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.exportIndRow objexportIndRow = objDataSet.exportInd.NewexportIndRow();
                        objexportIndRow.nRE = item.Numero_Registro_Exportacao;
                        // chNFe comes from the export entry's referenced key object.
                        objexportIndRow.chNFe = item.Chave_Acesso_Referenciada.Chave_Acesso;
                        // The exported quantity uses 2 decimals, unlike the 4 used for qCom.
                        objexportIndRow.qExport = Funcoes.Numeros.Formatar_Numero_SQL(item.Quantidade_Exportado, 2);
                        objexportIndRow.detExportRow = objdetExportRow;
                        objDataSet.exportInd.AddexportIndRow(objexportIndRow);
                    }
                }

                #endregion detExport

                // The CFOP is reduced with Pegar_Numeros for the fuel comparison, which matches
                // exact four-character strings.
                string auxCFOP = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // The fuel group is emitted only for these CFOPs. The consumption state is always
                // the recipient's state.
                if (auxCFOP == "1651" || auxCFOP == "1652" || auxCFOP == "1653" || auxCFOP == "1658" || auxCFOP == "1659" || auxCFOP == "1660" || auxCFOP == "1661" || auxCFOP == "1662" || auxCFOP == "1663" || auxCFOP == "1664" ||
                    auxCFOP == "2651" || auxCFOP == "2652" || auxCFOP == "2653" || auxCFOP == "2658" || auxCFOP == "2659" || auxCFOP == "2660" || auxCFOP == "2661" || auxCFOP == "2662" || auxCFOP == "2663" || auxCFOP == "2664" ||
                    auxCFOP == "3651" || auxCFOP == "3652" || auxCFOP == "3653" ||
                    auxCFOP == "5651" || auxCFOP == "5652" || auxCFOP == "5653" || auxCFOP == "5654" || auxCFOP == "5655" || auxCFOP == "5656" || auxCFOP == "5657" || auxCFOP == "5658" || auxCFOP == "5659" || auxCFOP == "5660" || auxCFOP == "5661" || auxCFOP == "5662" || auxCFOP == "5663" || auxCFOP == "5664" || auxCFOP == "5665" || auxCFOP == "5666" || auxCFOP == "5667" ||
                    auxCFOP == "6651" || auxCFOP == "6652" || auxCFOP == "6653" || auxCFOP == "6654" || auxCFOP == "6655" || auxCFOP == "6656" || auxCFOP == "6657" || auxCFOP == "6658" || auxCFOP == "6659" || auxCFOP == "6660" || auxCFOP == "6661" || auxCFOP == "6662" || auxCFOP == "6663" || auxCFOP == "6664" || auxCFOP == "6665" || auxCFOP == "6666" || auxCFOP == "6667" ||
                    auxCFOP == "7651" || auxCFOP == "7654" || auxCFOP == "7667")
                {
                    // The fuel row hangs under prod.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.combRow objcombRow = objDataSet.comb.NewcombRow();

                    // Without an ANP code, the code and description are empty and the percentages
                    // are zero.
                    if (objNota_Fiscal_Item.Produto.Codigo_ANP != null)
                    {
                        // cProdANP and descANP come from the product's ANP code record.
                        objcombRow.cProdANP = objNota_Fiscal_Item.Produto.Codigo_ANP.ID;
                        objcombRow.descANP = objNota_Fiscal_Item.Produto.Codigo_ANP.Descricao;

                        if (objNota_Fiscal_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            objcombRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0,4);
                            objcombRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0,4);
                            objcombRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0,4);
                            objcombRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0,2);
                        }
                        else
                        {
                            objcombRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                            objcombRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                        }
                    }
                    else
                    {
                        objcombRow.cProdANP = string.Empty;
                        objcombRow.descANP = string.Empty;
                        objcombRow.pGLP = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        objcombRow.pGNn = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        objcombRow.pGNi = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                        objcombRow.vPart = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    // CODIF and qTemp are sent as zero.
                    objcombRow.CODIF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objcombRow.qTemp = Funcoes.Numeros.Formatar_Numero_SQL(0, 4);
                    objcombRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    objcombRow.prodRow = objprodRow;
                    objDataSet.comb.AddcombRow(objcombRow);
                }

                // imposto is linked to det and added before any tax group, because each group
                // points at it.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoRow objimpostoRow = objDataSet.imposto.NewimpostoRow();
                objimpostoRow.detRow = objdetRow;

                // The transparency-law tax total is never negative. Zero or less is sent as 0.00.
                if (objNota_Fiscal_Item.Lei_Transparencia_Valor_Total > 0.0m)
                {
                    // A positive value is sent with 2 decimals.
                    objimpostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Lei_Transparencia_Valor_Total,2);
                }
                else
                {
                    objimpostoRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                objDataSet.imposto.AddimpostoRow(objimpostoRow);

                // The three codes start empty and are settled below, before any ICMS group is
                // chosen.
                string str_icms_origem = string.Empty;
                string str_icms_cst = string.Empty;                
                string str_icms_csosn = string.Empty;

                // The ICMS parent row is added before the CST or CSOSN is known. A code outside
                // the cases below adds no child group, so the ICMS row stays without a tax group.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSRow objICMSRow = objDataSet.ICMS.NewICMSRow();
                // Every CST or CSOSN group row below points at this ICMS row.
                objICMSRow.impostoRow = objimpostoRow;
                objDataSet.ICMS.AddICMSRow(objICMSRow);

                // The origin defaults to "0" when the item has no origin or an empty one.
                if (objNota_Fiscal_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_ICMS_Origem.ID))
                {
                    str_icms_origem = objNota_Fiscal_Item.CST_ICMS_Origem.ID;

                    if (str_icms_origem == string.Empty)
                    {
                        str_icms_origem = "0";
                    }
                }
                else
                {
                    str_icms_origem = "0";
                }

                // The CST is read for every item, even under Simples Nacional, where only the
                // CSOSN is used.
                str_icms_cst = objNota_Fiscal_Item.CST_ICMS.ID;

                if (objNota_Fiscal_Item.CSOSN != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CSOSN.ID))
                {
                    // A present CSOSN ID is kept as is. Otherwise str_icms_csosn stays empty.
                    str_icms_csosn = objNota_Fiscal_Item.CSOSN.ID;
                }

                // A Simples Nacional issuer whose item has no CSOSN defaults to 101, so the CSOSN
                // switch always has a value to match.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional && string.IsNullOrWhiteSpace(str_icms_csosn))
                {
                    str_icms_csosn = "101";
                }                               

                // The issuer's regime decides which table applies. The normal regime uses CST_ICMS
                // and ignores any CSOSN, and Simples Nacional uses only the CSOSN.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // A null CST string adds no ICMS group.
                    if (str_icms_cst != null)
                    {
                        // The cases match exact two-character strings, so a CST stored as "0" or
                        // "000" adds no group.
                        switch (str_icms_cst)
                        {
                            case "00":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS00Row objICMS00Row = objDataSet.ICMS00.NewICMS00Row();
                                objICMS00Row.orig = str_icms_origem;
                                objICMS00Row.CST = "00";
                                // Base modality 0 and ST base modality 4 are fixed for every CST
                                // group here.
                                objICMS00Row.modBC = "0";
                                // vBC and pICMS go out as stored, so pICMS keeps the full rate
                                // with FCP included.
                                objICMS00Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                                objICMS00Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                                // vICMS subtracts the item's FCP value, which is then sent on its
                                // own in vFCP.
                                objICMS00Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS00Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS00Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS00Row.ICMSRow = objICMSRow;
                                // The group is linked to the ICMS row that was added before the
                                // switch.
                                objDataSet.ICMS00.AddICMS00Row(objICMS00Row);
                                break;
                            case "10":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS10Row objICMS10Row = objDataSet.ICMS10.NewICMS10Row();
                                objICMS10Row.orig = str_icms_origem;
                                objICMS10Row.CST = "10";
                                objICMS10Row.modBC = "0";
                                objICMS10Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                                // For CST 10 the FCP share is taken out of the ICMS rate and
                                // value, because FCP has its own fields here. For example, a rate
                                // of 20 with pFCP 2 gives pICMS 18, and 200.00 of ICMS with 20.00
                                // of FCP gives vICMS 180.00. CST 00 above sends the full rate
                                // instead.
                                objICMS10Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota - objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS10Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                                // vBCFCP, pFCP and vFCP come straight from the item.
                                objICMS10Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                                objICMS10Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS10Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS10Row.modBCST = "4";
                                // The MVA comes from the item's IVA and is sent as stored, even
                                // when zero or negative. The Simples Nacional groups send 0.00 for
                                // a non-positive MVA instead.
                                objICMS10Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                                // No ST base reduction is applied.
                                objICMS10Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS10Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                                {
                                    objICMS10Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                                }
                                else
                                {
                                    // When the item has no ST rate, the destination state's
                                    // internal rate minus the FCP-ST rate is used. For example, 18
                                    // - 2 gives pICMSST 16.
                                    objICMS10Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                }

                                // The ST value and the FCP-ST figures come from the item as
                                // stored.
                                objICMS10Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                                objICMS10Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                                objICMS10Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                objICMS10Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                                // In this group the ST relief value is zero and its reason is
                                // empty.
                                objICMS10Row.vICMSSTDeson = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS10Row.motDesICMSST = "";
                                objICMS10Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS10.AddICMS10Row(objICMS10Row);                                        
                                break;
                            case "20":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS20Row objICMS20Row = objDataSet.ICMS20.NewICMS20Row();
                                objICMS20Row.orig = str_icms_origem;
                                objICMS20Row.CST = "20";
                                objICMS20Row.modBC = "0";
                                // pRedBC comes from ICMS_Reducao_Aliquota.
                                objICMS20Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS20Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                                objICMS20Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                                objICMS20Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                                objICMS20Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS20Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                                // As in CST 00, vICMS excludes FCP.
                                objICMS20Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                                // For CST 20 the relief value and reason come from the item.
                                objICMS20Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS20Row.motDesICMS = objNota_Fiscal_Item.NFE_motDesICMS;
                                objICMS20Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS20.AddICMS20Row(objICMS20Row);                                        
                                break;
                            case "30":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS30Row objICMS30Row = objDataSet.ICMS30.NewICMS30Row();
                                objICMS30Row.orig = str_icms_origem;
                                objICMS30Row.CST = "30";
                                // CST 30 has no own-ICMS base or rate. Only the ST fields and the
                                // relief are sent.
                                objICMS30Row.modBCST = "4";                                        
                                objICMS30Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                                objICMS30Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS30Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                                {
                                    objICMS30Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                                }
                                else
                                {
                                    objICMS30Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                }

                                objICMS30Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                                objICMS30Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                                objICMS30Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                objICMS30Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                                // CST 30 also sends the relief value and reason.
                                objICMS30Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS30Row.motDesICMS = objNota_Fiscal_Item.NFE_motDesICMS;
                                objICMS30Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS30.AddICMS30Row(objICMS30Row);                                        
                                break;
                            case "40":
                            case "41":
                            case "50":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS40Row objICMS40Row = objDataSet.ICMS40.NewICMS40Row();
                                objICMS40Row.orig = str_icms_origem;
                                // CSTs 40, 41 and 50 share one group and keep the item's own CST
                                // value.
                                objICMS40Row.CST = str_icms_cst;                                        
                                // The relief value and reason are the only figures these CSTs
                                // carry.
                                objICMS40Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS40Row.motDesICMS = objNota_Fiscal_Item.NFE_motDesICMS;
                                objICMS40Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS40.AddICMS40Row(objICMS40Row);                                        
                                break;
                            case "51":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS51Row objICMS51Row = objDataSet.ICMS51.NewICMS51Row();
                                objICMS51Row.orig = str_icms_origem;
                                objICMS51Row.CST = "51";

                                // For deferral (CST 51), the base modality defaults to "3" when
                                // the item has none.
                                if (!objNota_Fiscal_Item.ICMS_Diferimento_modBC.IsNullOrWhiteSpace())
                                {
                                    // An item's own deferral modality is copied as stored.
                                    objICMS51Row.modBC = objNota_Fiscal_Item.ICMS_Diferimento_modBC;
                                }
                                else
                                { 
                                    objICMS51Row.modBC = "3"; 
                                }

                                objICMS51Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS51Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                                objICMS51Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                                // vICMSOp, pDif and vICMSDif come from the item's deferral fields
                                // as stored. Nothing is recomputed here.
                                objICMS51Row.vICMSOp = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Diferimento_vICMSOp, 2);
                                objICMS51Row.pDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Diferimento_pDif, 2);
                                objICMS51Row.vICMSDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Diferimento_vICMSDif, 2);
                                // vICMS subtracts FCP, as in the other normal-regime groups.
                                objICMS51Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS51Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                                objICMS51Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS51Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                                // pFCPDif and vFCPDif come from the item's deferral fields.
                                objICMS51Row.pFCPDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Diferimento_pFCPDif, 2);
                                objICMS51Row.vFCPDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Diferimento_vFCPDif, 2);
                                objICMS51Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS51.AddICMS51Row(objICMS51Row);
                                break;
                            case "60":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS60Row objICMS60Row = objDataSet.ICMS60.NewICMS60Row();
                                objICMS60Row.orig = str_icms_origem;
                                objICMS60Row.CST = "60";
                                // The retained ST base, rate and value come from the item.
                                objICMS60Row.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCSTRet, 2);
                                objICMS60Row.pST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pST, 2);
                                objICMS60Row.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vICMSSTRet, 2);
                                // The FCP-ST retained and effective-value fields are always sent
                                // as zero.
                                objICMS60Row.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS60Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS60.AddICMS60Row(objICMS60Row);                                        
                                break;
                            case "70":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS70Row objICMS70Row = objDataSet.ICMS70.NewICMS70Row();
                                objICMS70Row.orig = str_icms_origem;
                                objICMS70Row.CST = "70";
                                objICMS70Row.modBC = "0";
                                // CST 70 combines base reduction, own ICMS net of FCP and the ST
                                // fields.
                                objICMS70Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS70Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                                objICMS70Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                                objICMS70Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS70Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                                objICMS70Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS70Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS70Row.modBCST = "4";
                                objICMS70Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                                objICMS70Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS70Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                                {
                                    objICMS70Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                                }
                                else
                                {
                                    objICMS70Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                }

                                objICMS70Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                                objICMS70Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                                objICMS70Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                objICMS70Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                                objICMS70Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS70Row.motDesICMS = objNota_Fiscal_Item.NFE_motDesICMS;
                                // The ST relief is zero with an empty reason, while the ICMS
                                // relief comes from the item.
                                objICMS70Row.vICMSSTDeson = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS70Row.motDesICMSST = "";
                                objICMS70Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS70.AddICMS70Row(objICMS70Row);                                        
                                break;
                            case "90":
                                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMS90Row objICMS90Row = objDataSet.ICMS90.NewICMS90Row();
                                objICMS90Row.orig = str_icms_origem;
                                // CST 90 fills every ICMS field the item has, including base
                                // reduction and ST.
                                objICMS90Row.CST = "90";
                                objICMS90Row.modBC = "0";
                                objICMS90Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);
                                objICMS90Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                                objICMS90Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                                objICMS90Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS90Row.vBCFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCP, 2);
                                objICMS90Row.pFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCP, 2);
                                objICMS90Row.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCP, 2);
                                objICMS90Row.modBCST = "4";
                                objICMS90Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                                objICMS90Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS90Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                                if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                                {
                                    objICMS90Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                                }
                                else
                                {
                                    objICMS90Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                }

                                objICMS90Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                                objICMS90Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                                objICMS90Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                                objICMS90Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                                objICMS90Row.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor_Desoneracao, 2);
                                objICMS90Row.motDesICMS = objNota_Fiscal_Item.NFE_motDesICMS;
                                // The ST relief is zero, as in CSTs 10 and 70.
                                objICMS90Row.vICMSSTDeson = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                objICMS90Row.motDesICMSST = "";
                                objICMS90Row.ICMSRow = objICMSRow;
                                objDataSet.ICMS90.AddICMS90Row(objICMS90Row);
                                break;
                        }
                    }
                }
                else if (str_icms_csosn != null)
                {
                    switch (str_icms_csosn)
                    {
                        case "101":
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN101Row objICMSSN101Row = objDataSet.ICMSSN101.NewICMSSN101Row();
                            objICMSSN101Row.orig = str_icms_origem;
                            objICMSSN101Row.CSOSN = "101";
                            // pCredSN is the issuer's Simples Nacional rate, the same rate the
                            // credit value below is computed from.
                            objICMSSN101Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The Simples Nacional credit is the issuer's rate applied to the item
                            // value net of the discount already written to vDesc. vDesc is parsed
                            // with the "en" culture because it is a dot-separated string. For
                            // example, a rate of 2.56 on 1000.00 with 50.00 discount gives 0.0256
                            // × 950.00 = 24.32. This line must run after vDesc is set.
                            objICMSSN101Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(objprodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                            objICMSSN101Row.ICMSRow = objICMSRow;
                            objDataSet.ICMSSN101.AddICMSSN101Row(objICMSSN101Row);
                            break;
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN102Row objICMSSN102Row = objDataSet.ICMSSN102.NewICMSSN102Row();
                            objICMSSN102Row.orig = str_icms_origem;
                            // These four codes share one group and keep the item's own code.
                            objICMSSN102Row.CSOSN = str_icms_csosn;
                            objICMSSN102Row.ICMSRow = objICMSRow;
                            objDataSet.ICMSSN102.AddICMSSN102Row(objICMSSN102Row);                                        
                            break;
                        case "201":
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN201Row objICMSSN201Row = objDataSet.ICMSSN201.NewICMSSN201Row();
                            objICMSSN201Row.orig = str_icms_origem;
                            objICMSSN201Row.CSOSN = "201";
                            // The ST base modality is fixed at 4, as in the normal-regime groups.
                            objICMSSN201Row.modBCST = "4";

                            // A zero or negative MVA is sent as 0.00.
                            if (objNota_Fiscal_Item.IVA > 0.0M)
                            {
                                objICMSSN201Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                objICMSSN201Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            objICMSSN201Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN201Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                            if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                            {
                                objICMSSN201Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                // Under Simples Nacional the fallback ST rate is the destination
                                // state's internal rate with no FCP-ST subtraction, unlike the
                                // normal-regime branches.
                                objICMSSN201Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            }

                            objICMSSN201Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            objICMSSN201Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            objICMSSN201Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            objICMSSN201Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            // pCredSN is the issuer rate, as in CSOSN 101.
                            objICMSSN201Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // This uses the same credit formula as CSOSN 101: the issuer rate
                            // divided by 100, times the item value minus the written vDesc.
                            objICMSSN201Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(objprodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                            objICMSSN201Row.ICMSRow = objICMSRow;
                            objDataSet.ICMSSN201.AddICMSSN201Row(objICMSSN201Row);                                        
                            break;
                        case "202":
                        case "203":
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN202Row objICMSSN202Row = objDataSet.ICMSSN202.NewICMSSN202Row();
                            objICMSSN202Row.orig = str_icms_origem;
                            // Codes 202 and 203 share one group, which keeps the item's own code
                            // and has no credit fields.
                            objICMSSN202Row.CSOSN = str_icms_csosn;
                            objICMSSN202Row.modBCST = "4";

                            if (objNota_Fiscal_Item.IVA > 0.0m)
                            {
                                objICMSSN202Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                objICMSSN202Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            objICMSSN202Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN202Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                            if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                            {
                                objICMSSN202Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                objICMSSN202Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            }

                            objICMSSN202Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            objICMSSN202Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            objICMSSN202Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            objICMSSN202Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);
                            objICMSSN202Row.ICMSRow = objICMSRow;
                            objDataSet.ICMSSN202.AddICMSSN202Row(objICMSSN202Row);                                        
                            break;
                        case "500":
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN500Row objICMSSN500Row = objDataSet.ICMSSN500.NewICMSSN500Row();
                            objICMSSN500Row.orig = str_icms_origem;
                            objICMSSN500Row.CSOSN = "500";
                            // The retained ST values come from the item. The FCP-ST and
                            // effective-value fields below are zero, as in CST 60.
                            objICMSSN500Row.vBCSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCSTRet, 2);
                            objICMSSN500Row.pST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pST, 2);
                            objICMSSN500Row.vICMSSTRet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vICMSSTRet, 2);
                            objICMSSN500Row.vBCFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0m, 2);
                            objICMSSN500Row.pFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.vICMSSubstituto = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.pRedBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.vBCEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.pICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.vICMSEfet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN500Row.ICMSRow = objICMSRow;
                            objDataSet.ICMSSN500.AddICMSSN500Row(objICMSSN500Row);
                            break;
                        case "900":
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSSN900Row objICMSSN900Row = objDataSet.ICMSSN900.NewICMSSN900Row();
                            objICMSSN900Row.orig = str_icms_origem;
                            objICMSSN900Row.CSOSN = "900";
                            objICMSSN900Row.modBC = "0";
                            // vBC is the item's ICMS base as stored.
                            objICMSSN900Row.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_BC_Valor, 2);

                            if (objNota_Fiscal_Item.ICMS_Reducao_Aliquota > 0.0m)
                            {
                                objICMSSN900Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                objICMSSN900Row.pRedBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            objICMSSN900Row.pICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Aliquota, 2);
                            // Unlike the normal-regime groups, vICMS here is the item's full ICMS
                            // value, with no FCP subtracted.
                            objICMSSN900Row.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_Valor, 2);
                            objICMSSN900Row.modBCST = "4";

                            if (objNota_Fiscal_Item.IVA > 0.0m)
                            {
                                objICMSSN900Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IVA, 2);
                            }
                            else
                            {
                                objICMSSN900Row.pMVAST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            objICMSSN900Row.pRedBCST = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            objICMSSN900Row.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_BC_Valor, 2);

                            if (objNota_Fiscal_Item.ICMS_pICMSST > 0)
                            {
                                objICMSSN900Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pICMSST, 2);
                            }
                            else
                            {
                                objICMSSN900Row.pICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            }

                            objICMSSN900Row.vICMSST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_ST_Valor, 2);
                            objICMSSN900Row.vBCFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vBCFCPST, 2);
                            objICMSSN900Row.pFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_pFCPST, 2);
                            objICMSSN900Row.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_vFCPST, 2);

                            // The credit is filled only when both the item value and the issuer
                            // rate are positive. Otherwise pCredSN and vCredICMSSN are sent as the
                            // literal "0", without decimals.
                            if (objNota_Fiscal_Item.Total_Produto_Servico > 0.0m && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0m)
                            {
                                objICMSSN900Row.pCredSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                objICMSSN900Row.vCredICMSSN = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(objprodRow.vDesc, new System.Globalization.CultureInfo("en"))), 2);
                            }
                            else
                            {
                                objICMSSN900Row.pCredSN = "0";
                                objICMSSN900Row.vCredICMSSN = "0";
                            }

                            objICMSSN900Row.ICMSRow = objICMSRow;
                            objDataSet.ICMSSN900.AddICMSSN900Row(objICMSSN900Row);
                            break;
                    }
                }

                #region IPI

                // IPI is never sent for NFC-e. For other models it is sent when the item has an
                // IPI CST or a positive IPI rate.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    if ((objNota_Fiscal_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_IPI.ID)) || objNota_Fiscal_Item.IPI_Aliquota > 0)
                    {
                        // The IPI row carries the producer, seal and legal-framework fields. A
                        // taxed or non-taxed child row is added below it.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPIRow objIPIRow = objDataSet.IPI.NewIPIRow();

                        // The producer CNPJ and seal code are empty, and the seal quantity is
                        // zero.
                        objIPIRow.CNPJProd = string.Empty;
                        objIPIRow.cSelo = string.Empty;
                        objIPIRow.qSelo = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        // An empty legal-framework code defaults to "999".
                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CENQ_IPI))
                        {
                            objIPIRow.cEnq = "999";
                        }
                        else
                        {
                            objIPIRow.cEnq = objNota_Fiscal_Item.CENQ_IPI;
                        }

                        objIPIRow.impostoRow = objimpostoRow;
                        // IPI is added before its child row, which takes it as parent.
                        objDataSet.IPI.AddIPIRow(objIPIRow);

                        string vCST = string.Empty;

                        // An item with no IPI CST but a positive rate is treated as CST 50.
                        if (objNota_Fiscal_Item.CST_IPI == null)
                        {
                            vCST = "50";
                        }
                        else
                        {
                            // A present CST object supplies its ID as stored.
                            vCST = objNota_Fiscal_Item.CST_IPI.ID;
                        }

                        // CSTs 00, 49, 50 and 99 take the taxed group, and every other CST takes
                        // the non-taxed group.
                        if (vCST == "00" || vCST == "49" || vCST == "50" || vCST == "99")
                        {
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPITribRow objIPITribRow = objDataSet.IPITrib.NewIPITribRow();
                            // The taxed group keeps the chosen CST.
                            objIPITribRow.CST = vCST;

                            // When the base is missing but a rate exists, the item's product value
                            // is used as the IPI base.
                            if (objNota_Fiscal_Item.IPI_BC_Valor > 0.0M)
                            {
                                // A positive stored base is used as is.
                                objIPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_BC_Valor, 2);
                            }
                            else if (objNota_Fiscal_Item.IPI_Aliquota > 0.0m)
                            {
                                objIPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                objIPITribRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            // pIPI and vIPI come from the item. The unit fields use 2 and 4
                            // decimals.
                            objIPITribRow.pIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_Aliquota, 2);
                            objIPITribRow.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_Valor, 2);
                            objIPITribRow.qUnid = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_qUnid, 2);
                            objIPITribRow.vUnid = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IPI_vUnid, 4);
                            objIPITribRow.IPIRow = objIPIRow;
                            objDataSet.IPITrib.AddIPITribRow(objIPITribRow);
                        }
                        else
                        {
                            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IPINTRow objIPINTRow = objDataSet.IPINT.NewIPINTRow();
                            // Non-taxed CSTs send only the code.
                            objIPINTRow.CST = vCST;
                            objIPINTRow.IPIRow = objIPIRow;
                            objDataSet.IPINT.AddIPINTRow(objIPINTRow);
                        }
                    }
                }

                #endregion IPI

                bool vInsere_II;

                // vInsere_II starts false, and every branch below sets it explicitly.
                vInsere_II = false;
                // auxCFOP is recomputed from the same CFOP, so it holds the same value as in the
                // fuel check.
                auxCFOP = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // Import tax is sent when the item has an II base or value. Otherwise it is sent
                // for any CFOP starting with "3", except those listed below.
                if (objNota_Fiscal_Item.II_BC_Valor > 0 || objNota_Fiscal_Item.II_Valor > 0)
                {
                    vInsere_II = true;
                }
                else if (Funcoes.Texto.Pegar_Esquerda(auxCFOP, 1) == "3")
                {
                    // The excluded CFOPs are compared as exact strings. For example, "3201" adds
                    // no II group unless the item has an II base or value.
                    if (auxCFOP == "3201" | auxCFOP == "3202" | auxCFOP == "3211" | auxCFOP == "3503" | auxCFOP == "3553")
                    {
                        vInsere_II = false;
                    }
                    else
                    {
                        vInsere_II = true;
                    }
                }
                else
                {
                    vInsere_II = false;
                }

                if (vInsere_II)
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IIRow objIIRow = objDataSet.II.NewIIRow();
                    // All four II fields come from the item. When a CFOP starting with "3" forces
                    // the group, these fields can all be zero.
                    objIIRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_BC_Valor, 2);
                    objIIRow.vDespAdu = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor_Despesas_Aduaneiras, 2);
                    objIIRow.vII = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor, 2);
                    objIIRow.vIOF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.II_Valor_IOF, 2);
                    // Only items that emit an II group add to the note's vII total.
                    numTotal_II = numTotal_II + objNota_Fiscal_Item.II_Valor;
                    objIIRow.impostoRow = objimpostoRow;
                    objDataSet.II.AddIIRow(objIIRow);
                }

                #region PIS

                // PIS is linked to imposto and added before its child group.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISRow objPISRow = objDataSet.PIS.NewPISRow();
                objPISRow.impostoRow = objimpostoRow;
                objDataSet.PIS.AddPISRow(objPISRow);

                // strPISCST is settled below, before the group is chosen.
                string strPISCST = string.Empty;

                // With no PIS CST, the item uses 01 when it carries PIS and 08 otherwise.
                if (objNota_Fiscal_Item.CST_PIS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_PIS.ID))
                {
                    if (objNota_Fiscal_Item.PIS_Valor > 0)
                    {
                        strPISCST = "01";
                    }
                    else
                    {
                        strPISCST = "08";
                    }
                }
                else
                {
                    // A stored PIS CST is used as is.
                    strPISCST = objNota_Fiscal_Item.CST_PIS.ID;
                }

                // CST 01 and 02 take the rate group, 04 to 09 take the non-taxed group, and
                // everything else takes the "other" group.
                if (strPISCST == "01" || strPISCST == "02")
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISAliqRow objPISAliqRow = objDataSet.PISAliq.NewPISAliqRow();
                    // The rate group sends the base, rate and value from the item.
                    objPISAliqRow.CST = strPISCST;
                    objPISAliqRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_BC_Valor, 2);
                    objPISAliqRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    objPISAliqRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Valor, 2);
                    objPISAliqRow.PISRow = objPISRow;
                    objDataSet.PISAliq.AddPISAliqRow(objPISAliqRow);
                }
                else if (strPISCST == "04" | strPISCST == "05" | strPISCST == "06" | strPISCST == "07" | strPISCST == "08" | strPISCST == "09")
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISNTRow objPISNTRow = objDataSet.PISNT.NewPISNTRow();
                    // Non-taxed CSTs send only the code. CST 05 also adds the PIS-ST group below.
                    objPISNTRow.CST = strPISCST;
                    objPISNTRow.PISRow = objPISRow;
                    objDataSet.PISNT.AddPISNTRow(objPISNTRow);
                }
                else
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISOutrRow objPISOutrRow = objDataSet.PISOutr.NewPISOutrRow();
                    // The "other" group sends the base, rate and value, with zero quantity base
                    // and zero unit rate.
                    objPISOutrRow.CST = strPISCST;
                    objPISOutrRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_BC_Valor, 2);
                    objPISOutrRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    objPISOutrRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Valor, 2);
                    objPISOutrRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISOutrRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISOutrRow.PISRow = objPISRow;
                    objDataSet.PISOutr.AddPISOutrRow(objPISOutrRow);
                }

                // CST 05 also adds a PIS-ST group. It uses the item's PIS rate with the separate
                // ST base and value.
                if (strPISCST == "05")
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.PISSTRow objPISSTRow = objDataSet.PISST.NewPISSTRow();
                    objPISSTRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PISST_vBC, 2);
                    objPISSTRow.pPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PIS_Aliquota, 2);
                    objPISSTRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.PISST_vPIS, 2);
                    objPISSTRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISSTRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objPISSTRow.impostoRow = objimpostoRow;
                    // The PIS-ST row hangs under imposto, not under the PIS row.
                    objDataSet.PISST.AddPISSTRow(objPISSTRow);
                }

                #endregion PIS

                #region COFINS

                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSRow objCOFINSRow = objDataSet.COFINS.NewCOFINSRow();
                objCOFINSRow.impostoRow = objimpostoRow;
                // COFINS is linked to imposto before its child group.
                objDataSet.COFINS.AddCOFINSRow(objCOFINSRow);

                string strCOFINSCST = string.Empty;

                // COFINS follows the same defaulting as PIS: 01 when the item carries COFINS,
                // otherwise 08.
                if (objNota_Fiscal_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_COFINS.ID))
                {
                    if (objNota_Fiscal_Item.COFINS_Valor > 0)
                    {
                        strCOFINSCST = "01";
                    }
                    else
                    {
                        strCOFINSCST = "08";
                    }
                }
                else
                {
                    // A stored COFINS CST is used as is.
                    strCOFINSCST = objNota_Fiscal_Item.CST_COFINS.ID;
                }

                // The mapping from CST to group is the same as for PIS.
                if (strCOFINSCST == "01" || strCOFINSCST == "02")
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSAliqRow objCOFINSAliqRow = objDataSet.COFINSAliq.NewCOFINSAliqRow();
                    objCOFINSAliqRow.CST = strCOFINSCST;
                    objCOFINSAliqRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_BC_Valor, 2);
                    objCOFINSAliqRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    objCOFINSAliqRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Valor, 2);
                    objCOFINSAliqRow.COFINSRow = objCOFINSRow;
                    objDataSet.COFINSAliq.AddCOFINSAliqRow(objCOFINSAliqRow);
                }
                else if (strCOFINSCST == "04" || strCOFINSCST == "05" || strCOFINSCST == "06" || strCOFINSCST == "07" || strCOFINSCST == "08" || strCOFINSCST == "09")
                {
                    // Non-taxed CSTs send only the code.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSNTRow objCOFINSNTRow = objDataSet.COFINSNT.NewCOFINSNTRow();
                    objCOFINSNTRow.CST = strCOFINSCST;
                    objCOFINSNTRow.COFINSRow = objCOFINSRow;
                    objDataSet.COFINSNT.AddCOFINSNTRow(objCOFINSNTRow);
                }
                else
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSOutrRow objCOFINSOutrRow = objDataSet.COFINSOutr.NewCOFINSOutrRow();
                    objCOFINSOutrRow.CST = strCOFINSCST;
                    objCOFINSOutrRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_BC_Valor, 2);
                    objCOFINSOutrRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    objCOFINSOutrRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Valor, 2);
                    objCOFINSOutrRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    // The "other" group has zero quantity base and zero unit rate.
                    objCOFINSOutrRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objCOFINSOutrRow.COFINSRow = objCOFINSRow;
                    objDataSet.COFINSOutr.AddCOFINSOutrRow(objCOFINSOutrRow);
                }

                // CST 05 also adds a COFINS-ST group, which uses the item's COFINS rate with the
                // separate ST base and value.
                if (strCOFINSCST == "05")
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.COFINSSTRow objCOFINSSTRow = objDataSet.COFINSST.NewCOFINSSTRow();

                    objCOFINSSTRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINSST_vBC, 2);
                    objCOFINSSTRow.pCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINS_Aliquota, 2);
                    objCOFINSSTRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.COFINSST_vCOFINS, 2);
                    objCOFINSSTRow.qBCProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    objCOFINSSTRow.vAliqProd = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    // COFINS-ST hangs under imposto, like PIS-ST.
                    objCOFINSSTRow.impostoRow = objimpostoRow;
                    objDataSet.COFINSST.AddCOFINSSTRow(objCOFINSSTRow);
                }

                #endregion COFINS

                // The DIFAL group applies only to model 55 interstate sales to a final consumer
                // who is a non-contributor, and only when either state's share is positive.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" && objideRow.idDest == "2" && objideRow.indFinal == "1" && objDataSet.dest[0].indIEDest == "9")
                {
                    if (objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet > 0 || objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest > 0)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSUFDestRow objICMSUFDestRow = objDataSet.ICMSUFDest.NewICMSUFDestRow();

                        // The FCP base for the destination state reuses the ICMS DIFAL base.
                        objICMSUFDestRow.vBCFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vBCUFDest, 2);
                        objICMSUFDestRow.vBCUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vBCUFDest, 2);
                        // The DIFAL rates and values come from the item's fields as stored, and
                        // none is recomputed here.
                        objICMSUFDestRow.pFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pFCPUFDest, 2);
                        objICMSUFDestRow.pICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pICMSUFDest, 2);
                        objICMSUFDestRow.pICMSInter = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pICMSInter, 2);
                        objICMSUFDestRow.pICMSInterPart = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_pICMSInterPart, 2);
                        objICMSUFDestRow.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vFCPUFDest, 2);
                        // vICMSUFDest and vICMSUFRemet are the two shares the condition above
                        // tested.
                        objICMSUFDestRow.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest, 2);
                        objICMSUFDestRow.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet, 2);
                        objICMSUFDestRow.impostoRow = objimpostoRow;
                        objDataSet.ICMSUFDest.AddICMSUFDestRow(objICMSUFDestRow);
                    }
                }

				#region Grupo de informações da CBS	e do	IBS

                #region IBSCBS

                // Every item gets an IBSCBS row with its CST and classification, even when the CST
                // carries no value groups.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSRow objIBSCBSRow = objDataSet.IBSCBS.NewIBSCBSRow();

                // The CST ID and the classification code are copied as stored on the item's
                // IBS_CBS record.
                objIBSCBSRow.CST = objNota_Fiscal_Item.IBS_CBS.CST_ID;
                objIBSCBSRow.cClassTrib = objNota_Fiscal_Item.IBS_CBS.cClassTrib;
                objIBSCBSRow.impostoRow = objimpostoRow;
                objDataSet.IBSCBS.AddIBSCBSRow(objIBSCBSRow);

                // Nota Fiscal Eletrônica - Layout 4.00 Página 189/298
                // CBS e IBS - Grupos de valores - Caso geral (Grupo gIBSCBS)
                if (objNota_Fiscal_Item.IBS_CBS.CST.ind_gIBSCBS)
                {
                    // gIBSCBS hangs under the item's IBSCBS row and is the parent of the state,
                    // municipal and CBS groups.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSCBSRow objgIBSCBSRow = objDataSet.gIBSCBS.NewgIBSCBSRow();

                    objgIBSCBSRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_vBC, 2);
                    // Each value is added to its accumulator right after it is written, so the
                    // note totals sum the same unrounded item figures.
                    Total_BCIBSCBS += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_vBC;

                    objgIBSCBSRow.vIBS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_vIBS, 2);
                    Total_IBS += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_vIBS;

                    objgIBSCBSRow.IBSCBSRow = objIBSCBSRow;
                    objDataSet.gIBSCBS.AddgIBSCBSRow(objgIBSCBSRow);

                    // The state IBS group is a child of gIBSCBS.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSUFRow objgIBSUFRow = objDataSet.gIBSUF.NewgIBSUFRow();

                    objgIBSUFRow.pIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_pIBSUF, 2);

                    objgIBSUFRow.vIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF, 2);
                    Total_IBSUF += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_vIBSUF;

                    objgIBSUFRow.gIBSCBSRow = objgIBSCBSRow;
                    objDataSet.gIBSUF.AddgIBSUFRow(objgIBSUFRow);

                    // Redução de Alíquota do IBS Estadual (somente diferente de zero)
                    if (objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq > 0)
                    {
                        // The gRed table has three possible parents. This row points at gIBSUF,
                        // and the municipal and CBS rows below point at their own groups.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow objgRedRow = objDataSet.gRed.NewgRedRow();

                        objgRedRow.pRedAliq = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pRedAliq, 2);
                        objgRedRow.pAliqEfet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gRed_pAliqEfet, 2);

                        objgRedRow.gIBSUFRow = objgIBSUFRow;
                        objDataSet.gRed.AddgRedRow(objgRedRow);
                    }

                    // Diferimento do IBS Estadual (somente diferente de zero)
                    if (objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif > 0)
                    {
                        // gDif is shared in the same way. Only the state deferral value feeds
                        // Total_vDifUF.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow objgDifRow = objDataSet.gDif.NewgDifRow();

                        objgDifRow.pDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_pDif, 2);

                        objgDifRow.vDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif, 2);
                        Total_vDifUF += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSUF_gDif_vDif;

                        objgDifRow.gIBSUFRow = objgIBSUFRow;
                        objDataSet.gDif.AddgDifRow(objgDifRow);
                    }

                    // The municipal IBS group is the second child of gIBSCBS.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSMunRow objgIBSMunRow = objDataSet.gIBSMun.NewgIBSMunRow();

                    objgIBSMunRow.pIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_pIBSMun, 2);

                    objgIBSMunRow.vIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun, 2);
                    // Only the municipal value feeds Total_IBSMun.
                    Total_IBSMun += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_vIBSMun;

                    objgIBSMunRow.gIBSCBSRow = objgIBSCBSRow;
                    objDataSet.gIBSMun.AddgIBSMunRow(objgIBSMunRow);

                    // Redução de Alíquota do IBS Municipal (somente diferente de zero)
                    if (objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq > 0)
                    {
                        // This gRed row is linked to gIBSMun.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow objgRedRow = objDataSet.gRed.NewgRedRow();

                        objgRedRow.pRedAliq = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pRedAliq, 2);

                        objgRedRow.pAliqEfet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gRed_pAliqEfet, 2);

                        objgRedRow.gIBSMunRow = objgIBSMunRow;
                        objDataSet.gRed.AddgRedRow(objgRedRow);
                    }

                    // Diferimento do IBS Municipal (somente diferente de zero)
                    if (objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif > 0)
                    {
                        // The municipal deferral feeds Total_vDifMun.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow objgDifRow = objDataSet.gDif.NewgDifRow();

                        objgDifRow.pDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_pDif, 2);

                        objgDifRow.vDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif, 2);
                        Total_vDifMun += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gIBSMun_gDif_vDif;

                        objgDifRow.gIBSMunRow = objgIBSMunRow;
                        objDataSet.gDif.AddgDifRow(objgDifRow);
                    }

                    // The CBS group is the third child of gIBSCBS.
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gCBSRow objgCBSRow = objDataSet.gCBS.NewgCBSRow();

                    objgCBSRow.pCBS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_pCBS, 2);

                    objgCBSRow.vCBS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_vCBS, 2);
                    Total_CBS += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_vCBS;

                    objgCBSRow.gIBSCBSRow = objgIBSCBSRow;
                    objDataSet.gCBS.AddgCBSRow(objgCBSRow);

                    // Redução de Alíquota da CBS (somente diferente de zero)
                    if (objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq > 0)
                    {
                        // This gRed row is linked to gCBS.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gRedRow objgRedRow = objDataSet.gRed.NewgRedRow();

                        objgRedRow.pRedAliq = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gRed_pRedAliq, 2);

                        objgRedRow.pAliqEfet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gRed_pAliqEfet, 2);

                        objgRedRow.gCBSRow = objgCBSRow;
                        objDataSet.gRed.AddgRedRow(objgRedRow);
                    }

                    // Diferimento do CBS (somente diferente de zero)
                    if (objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_pDif > 0)
                    {
                        // The CBS deferral feeds Total_vDifCBS.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gDifRow objgDifRow = objDataSet.gDif.NewgDifRow();

                        objgDifRow.pDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_pDif, 2);

                        objgDifRow.vDif = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_vDif, 2);
                        Total_vDifCBS += objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gCBS_gDif_vDif;

                        objgDifRow.gCBSRow = objgCBSRow;
                        objDataSet.gDif.AddgDifRow(objgDifRow);
                    }

                    // Informação do grupo de tributação regular
                    if (!objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace() && !objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg.IsNullOrWhiteSpace())
                    {
                        // The regular-taxation group needs both its CST and its classification. If
                        // either one is blank, the group is skipped.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gTribRegularRow objgTribRegularRow = objDataSet.gTribRegular.NewgTribRegularRow();

                        objgTribRegularRow.CSTReg = objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_CSTReg;
                        objgTribRegularRow.cClassTribReg = objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_cClassTribReg;

                        // The effective rates and values are copied from the item with 2 decimals
                        // and feed no note total.
                        objgTribRegularRow.pAliqEfetRegIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSUF, 2);

                        objgTribRegularRow.vTribRegIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSUF, 2);

                        objgTribRegularRow.pAliqEfetRegIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegIBSMun, 2);

                        objgTribRegularRow.vTribRegIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegIBSMun, 2);

                        objgTribRegularRow.pAliqEfetRegCBS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_pAliqEfetRegCBS, 2);

                        objgTribRegularRow.vTribRegCBS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.IBS_CBS.gIBSCBS_gTribRegular_vTribRegCBS, 2);

                        objgTribRegularRow.gIBSCBSRow = objgIBSCBSRow;
                        objDataSet.gTribRegular.AddgTribRegularRow(objgTribRegularRow);
                    }
                }

                #endregion IBSCBS

                #region impostoDevol

                // Returned-tax information is sent only for model 55, when the return percentage
                // or the returned IPI is positive. Only those items feed vIPIDevol.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (objNota_Fiscal_Item.ImpostoDevol_pDevol > 0 || objNota_Fiscal_Item.ImpostoDevol_vIPIDevol > 0)
                    {
                        // impostoDevol hangs under det, not under imposto.
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.impostoDevolRow objimpostoDevolRow = objDataSet.impostoDevol.NewimpostoDevolRow();

                        objimpostoDevolRow.pDevol = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ImpostoDevol_pDevol, 2);

                        objimpostoDevolRow.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal_Item.ImpostoDevol_vIPIDevol, 2);

                        // Total_vIPIDevol becomes the note's vIPIDevol.
                        Total_vIPIDevol += objNota_Fiscal_Item.ImpostoDevol_vIPIDevol;

                        objimpostoDevolRow.detRow = objdetRow;
                        objDataSet.impostoDevol.AddimpostoDevolRow(objimpostoDevolRow);
                    }
                }

                #endregion

				#endregion Grupo de informações da CBS	e do	IBS

				// strInfoAdProd holds the generated text. strInfoAdProdUsu adds the user's own
				// text for the XML.
				string strInfoAdProd = string.Empty;
                string strInfoAdProdUsu = string.Empty;

                // The text is assembled in this order: the client's code, the order number (and
                // position), the lot summary, FCI, then FCP-ST.
                if (strCodigo_Mascarado_Item != string.Empty)
                {
                    // For example, client code "X-10" gives "SEU COD: X-10 ".
                    strInfoAdProd = "SEU COD: " + strCodigo_Mascarado_Item + " ";
                }

                if (numero_Pedido_Cliente_Mascarado != string.Empty)
                {
                    // With the ANFAVEA parameter on, the order number is written between pipes and
                    // the position is padded to three digits, so position 7 becomes "|ORDER|007|".
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // The order number is written between pipes.
                        strInfoAdProd = strInfoAdProd + "|" + numero_Pedido_Cliente_Mascarado + "|";

                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            strInfoAdProd = strInfoAdProd + Texto.Preencher_Zeros(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }                        
                    }
                    else
                    {
                        // Without ANFAVEA, order "4500" at position "10" gives "SEU PEDIDO: 4500 /
                        // Item: 10".
                        strInfoAdProd = strInfoAdProd + "SEU PEDIDO: " + numero_Pedido_Cliente_Mascarado + " ";
                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            strInfoAdProd = strInfoAdProd + "/ Item: " + objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    string auxResumoLotes;

                    // The lot summary comes from the item and is added only when it is not blank.
                    auxResumoLotes = objNota_Fiscal_Item.Pegar_Resumo_Lotes();

                    if (!string.IsNullOrWhiteSpace(auxResumoLotes))
                    {
                        strInfoAdProd = strInfoAdProd + auxResumoLotes + " ";
                    }
                }
                
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    // The FCI text uses the Guid's default form, not the upper-cased one sent in
                    // nFCI.
                    strInfoAdProd = strInfoAdProd + " [Resolucao do Senado Federal 13/12, FCI No. " + objNota_Fiscal_Item.Numero_FCI.ToString() + "]";
                }

                if (objNota_Fiscal_Item.ICMS_vFCPST > 0)
                {
                    // The "C2" format uses the current culture's currency symbol and separators.
                    strInfoAdProd = strInfoAdProd + " BC FCP-ST: " + objNota_Fiscal_Item.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + objNota_Fiscal_Item.ICMS_vFCPST.ToString("C2")+ " ";
                }

                // Trimming removes the trailing space left by the earlier fragments.
                strInfoAdProd = strInfoAdProd.Trim();
                // The user's own item text is appended after the generated text. Only the
                // generated part is stored back on the item.
                strInfoAdProdUsu = (strInfoAdProd + " " + objNota_Fiscal_Item.NFE_infAdProd_Usuario.Trim()).Trim();

                if (!string.IsNullOrWhiteSpace(strInfoAdProdUsu))                
                {
                    // infAdProd holds the generated text and the user's text together.
                    objdetRow.infAdProd = strInfoAdProdUsu;
                }
                else
                {
                    objdetRow.infAdProd = string.Empty;
                }

                // Only the generated text, without the user's part, is written back to the item.
                objNota_Fiscal_Item.Atualizar_Informacao_Adicional_Item(strInfoAdProd.Trim());

                // From here on intItem holds the next item's position, and nothing below in this
                // pass reads it.
                intItem += 1;

                // These start at 0 and stay 0 when TryParse fails.
                Decimal totDesc = 0;
                Decimal totFrete = 0;
                Decimal totSeguro = 0;
                Decimal totOutras = 0;

                // The allocated discount, freight, insurance and other values are read back from
                // the strings already written to the row, using the invariant culture. This way
                // vItem uses exactly the rounded figures sent in the XML, not a fresh calculation.
                // If a value fails to parse, it counts as zero.
                decimal.TryParse(objprodRow.vDesc, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out totDesc);
                decimal.TryParse(objprodRow.vFrete, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out totFrete);
                decimal.TryParse(objprodRow.vSeg, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out totSeguro);
                decimal.TryParse(objprodRow.vOutro, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out totOutras);

                // The item total is the product value, minus the discount, plus freight,
                // insurance, other charges, IPI, returned IPI, import tax, ICMS-ST and FCP-ST. For
                // example, 1000.00 - 50.00 + 20.00 + 95.00 IPI + 30.00 ST + 5.00 FCP-ST = 1100.00.
                Decimal totalitemXML = objNota_Fiscal_Item.Total_Produto_Servico - totDesc + totFrete + totSeguro + totOutras + objNota_Fiscal_Item.IPI_Valor + objNota_Fiscal_Item.ImpostoDevol_vIPIDevol + objNota_Fiscal_Item.II_Valor + objNota_Fiscal_Item.ICMS_ST_Valor + objNota_Fiscal_Item.ICMS_vFCPST;
                // Total_Nota adds the unrounded item total. Rounding happens once, after the loop.
                Total_Nota += totalitemXML;

                // vItem is the item total with 2 decimals.
                objdetRow.vItem = Funcoes.Numeros.Formatar_Numero_SQL(totalitemXML, 2);

                #endregion prod

                #endregion Dataset
            }

            #endregion det, prod, imposto



            // total is the parent of the ICMSTot, retTrib and IBSCBSTot rows.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.totalRow objtotalRow = objDataSet.total.NewtotalRow();
            // vNFTot is the sum of the item vItem values, rounded to cents once at the end. It is
            // built separately from vNF below, which comes from the note's own Total_Nota.
            Total_Nota = Math.Round(Total_Nota, 2, MidpointRounding.AwayFromZero);
            objtotalRow.vNFTot = Funcoes.Numeros.Formatar_Numero_SQL(Total_Nota, 2);
            objtotalRow.infNFeRow = objinfNFeRow;
            // total is added before its child rows take it as parent.
            objDataSet.total.AddtotalRow(objtotalRow);

            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.ICMSTotRow objICMSTotRow = objDataSet.ICMSTot.NewICMSTotRow();
            // The ICMS base comes from the note's own total, not from a sum over items.
            objICMSTotRow.vBC = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            // The total vICMS excludes FCP, which is reported separately in vFCP, matching the CST
            // 10 item rule.
            objICMSTotRow.vICMS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
            // The relief total comes from the note's ICMS_Desonerado.
            objICMSTotRow.vICMSDeson = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            // The ST base and value come from the note.
            objICMSTotRow.vBCST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            objICMSTotRow.vST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            // vProd is the note's products-and-services total.
            objICMSTotRow.vProd = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            // Freight, insurance, discount and other charges are the same note totals the item
            // loop spread across the items.
            objICMSTotRow.vFrete = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            objICMSTotRow.vSeg = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            objICMSTotRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
            // vII is the sum built in the item loop, not a field of the note.
            objICMSTotRow.vII = Funcoes.Numeros.Formatar_Numero_SQL(numTotal_II, 2);
            // The IPI, PIS and COFINS totals come from the note.
            objICMSTotRow.vIPI = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            objICMSTotRow.vPIS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            objICMSTotRow.vCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            objICMSTotRow.vOutro = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            // vNF is taken from the note object, not from the per-item sum above, so the two
            // totals come from different sources.
            objICMSTotRow.vNF = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
            {
                // A positive transparency-law total is sent. Zero or less goes as 0.00.
                objICMSTotRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                objICMSTotRow.vTotTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            }

            // The DIFAL totals come from the note, while the per-item DIFAL groups are emitted
            // only under the DIFAL condition.
            objICMSTotRow.vFCPUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            objICMSTotRow.vICMSUFDest = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            objICMSTotRow.vICMSUFRemet = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);
            // vFCP and vFCPST come from the note. The retained FCP-ST total is zero.
            objICMSTotRow.vFCP = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            objICMSTotRow.vFCPST = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            objICMSTotRow.vFCPSTRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            // vIPIDevol is the sum over the model 55 items that emitted impostoDevol.
            objICMSTotRow.vIPIDevol = Funcoes.Numeros.Formatar_Numero_SQL(Total_vIPIDevol, 2);
            objICMSTotRow.totalRow = objtotalRow;
            objDataSet.ICMSTot.AddICMSTotRow(objICMSTotRow);

            #region retTrib

            // The withholding group is sent only when at least one withheld value is positive. The
            // procedure must return these columns as non-null, because Convert.ToDecimal throws on
            // DBNull.
            if (Convert.ToDecimal(objDataRow1["fiou_pis_valor_retido_fonte"]) > 0.0M | Convert.ToDecimal(objDataRow1["fiou_cofins_valor_retido_fonte"]) > 0.0M |
                Convert.ToDecimal(objDataRow1["fiou_csll_valor_retido_fonte"]) > 0.0M | Convert.ToDecimal(objDataRow1["fiou_irrf_valor_retido_fonte_bc"]) > 0.0M |
                Convert.ToDecimal(objDataRow1["fiou_irrf_valor_retido_fonte"]) > 0.0M | Convert.ToDecimal(objDataRow1["fiou_prev_valor_retido_fonte_bc"]) > 0.0M |
                Convert.ToDecimal(objDataRow1["fiou_prev_valor_retido_fonte"]) > 0.0M)
            {
                // retTrib hangs under total.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.retTribRow objretTribRow = objDataSet.retTrib.NewretTribRow();

                if (Convert.ToDecimal(objDataRow1["fiou_pis_valor_retido_fonte"]) > 0.0M)
                {
                    // Each column is converted again here. A positive value is sent, and anything
                    // else goes as 0.00.
                    objretTribRow.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_pis_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTribRow.vRetPIS = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(objDataRow1["fiou_cofins_valor_retido_fonte"]) > 0.0M)
                {
                    objretTribRow.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_cofins_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTribRow.vRetCOFINS = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(objDataRow1["fiou_csll_valor_retido_fonte"]) > 0.0M)
                {
                    objretTribRow.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_csll_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTribRow.vRetCSLL = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(objDataRow1["fiou_irrf_valor_retido_fonte_bc"]) > 0.0M)
                {
                    objretTribRow.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    objretTribRow.vBCIRRF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(objDataRow1["fiou_irrf_valor_retido_fonte"]) > 0.0M)
                {
                    objretTribRow.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_irrf_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTribRow.vIRRF = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(objDataRow1["fiou_prev_valor_retido_fonte_bc"]) > 0.0M)
                {
                    objretTribRow.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_prev_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    objretTribRow.vBCRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(objDataRow1["fiou_prev_valor_retido_fonte"]) > 0.0M)
                {
                    objretTribRow.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(objDataRow1["fiou_prev_valor_retido_fonte"]), 2);
                }
                else
                {
                    objretTribRow.vRetPrev = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                }

                objretTribRow.totalRow = objtotalRow;
                objDataSet.retTrib.AddretTribRow(objretTribRow);
            }

            #endregion retTrib

            #region Grupo de totalização da CBS e IBS

            // The IBS/CBS total group is always added. When no item had a value group, every
            // figure is 0.00.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.IBSCBSTotRow objIBSCBSTotRow = objDataSet.IBSCBSTot.NewIBSCBSTotRow();

            // vBCIBSCBS is the base accumulated from the items that had a gIBSCBS group.
            objIBSCBSTotRow.vBCIBSCBS = Funcoes.Numeros.Formatar_Numero_SQL(Total_BCIBSCBS, 2);

            objIBSCBSTotRow.totalRow = objtotalRow;
            objDataSet.IBSCBSTot.AddIBSCBSTotRow(objIBSCBSTotRow);

            // gIBS hangs under IBSCBSTot and also carries the complement object filled below.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.gIBSRow objgIBS = objDataSet.gIBS.NewgIBSRow();

            objgIBS.vIBS = Funcoes.Numeros.Formatar_Numero_SQL(Total_IBS, 2);
            // The presumed-credit fields are zero.
            objgIBS.vCredPres = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.vCredPresCondSus = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            objgIBS.IBSCBSTotRow = objIBSCBSTotRow;
            objDataSet.gIBS.AddgIBSRow(objgIBS);

            #region gIBSUF

            // These state, municipal, CBS and monophase totals go into the row's complement
            // object, not into separate dataset rows. Returned-tax, presumed-credit and monophase
            // values are always zero here.
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF = Funcoes.Numeros.Formatar_Numero_SQL(Total_IBSUF, 2);
            // The state IBS total uses its accumulator. Returned tax is zero, and the deferral
            // uses Total_vDifUF.
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDevTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vDif = Funcoes.Numeros.Formatar_Numero_SQL(Total_vDifUF, 2);

            #endregion

            #region gIBSMun

            // The municipal totals follow the same pattern with their own accumulators.
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun = Funcoes.Numeros.Formatar_Numero_SQL(Total_IBSMun, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDevTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vDif = Funcoes.Numeros.Formatar_Numero_SQL(Total_vDifMun, 2);

            #endregion

            #region gCBS

            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDif = Funcoes.Numeros.Formatar_Numero_SQL(Total_vDifCBS, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vDevTrib = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            // vCBS and the CBS deferral come from their accumulators. The other CBS figures are
            // zero.
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS = Funcoes.Numeros.Formatar_Numero_SQL(Total_CBS, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPres = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCredPresCondSus = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            #endregion

            #region Mono

            // The monophase totals are zero.
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMono = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMono = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoReten = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoReten = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vIBSMonoRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gMono.vCBSMonoRet = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            #endregion

            #endregion Grupo de totalização da CBS e IBS

            // transp is added for every note, with the freight modality set by the rules below.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transpRow objtranspRow = objDataSet.transp.NewtranspRow();

            // Freight modality is mapped only for model 55, with unknown values sent as 9. NFC-e
            // always sends 9, and other models leave it unset.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if ((int)objNota_Fiscal.Tipo_Frete == 0)
                {
                    // An unset freight type, enum value 0, sends "0".
                    objtranspRow.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    // Each named freight type maps to its own code: recipient 1, third party 2,
                    // own account of the sender 3, own account of the recipient 4, no freight 9.
                    objtranspRow.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    objtranspRow.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    objtranspRow.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    objtranspRow.modFrete = "4";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    objtranspRow.modFrete = "9";
                }
                else
                {
                    objtranspRow.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                objtranspRow.modFrete = "9";
            }
            
            // The wagon and ferry identifiers are empty.
            objtranspRow.vagao = string.Empty;
            objtranspRow.balsa = string.Empty;
            objtranspRow.infNFeRow = objinfNFeRow;
            objDataSet.transp.AddtranspRow(objtranspRow);

            #region transporta

            // The carrier is sent only when one is set and the note is not NFC-e. The data itself
            // comes from Transporte, not from Transportadora.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // transporta hangs under transp.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.transportaRow objtransportaRow = objDataSet.transporta.NewtransportaRow();

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // A legal-entity carrier sends its CNPJ, with CPF empty.
                    objtransportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    objtransportaRow.CPF = string.Empty;
                }
                else if ((int)objNota_Fiscal.Transporte.Tipo_Pessoa == 0)
                {
                    objtransportaRow.CNPJ = string.Empty;
                    // A person type of 0 sends the CPF.
                    objtransportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    objtransportaRow.CNPJ = string.Empty;
                    // Any other person type sends neither document.
                    objtransportaRow.CPF = string.Empty;
                }

                // The carrier name passes through Pegar_Texto_Acertado.
                objtransportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    // Only a legal entity sends an IE, filtered through Pegar_Numeros.
                    objtransportaRow.IE = Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    objtransportaRow.IE = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is cut to 60 characters.
                    objtransportaRow.xEnder = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo).Pegar_Esquerda(60).Trim();
                }
                else
                {
                    objtransportaRow.xEnder = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    // The city name is trimmed before the text routine.
                    objtransportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    objtransportaRow.xMun = string.Empty;
                }

                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        // UF is the state abbreviation of the carrier's city, after the text
                        // routine.
                        objtransportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    objtransportaRow.UF = string.Empty;
                }

                objtransportaRow.transpRow = objtranspRow;
                objDataSet.transporta.AddtransportaRow(objtransportaRow);
            }

            #endregion transporta

            #region veicTransp

            // The vehicle row is created even when it is not added in the end.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.veicTranspRow objveicTranspRow = objDataSet.veicTransp.NewveicTranspRow();

            // The plate has hyphens and spaces removed and keeps its last 7 characters in upper
            // case, so "abc-1d23" becomes "ABC1D23". The vehicle group is sent only when something
            // remains.
            if (objNota_Fiscal.Transporte.Veiculo_Placa != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa) && objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty).Pegar_Direita(7) != string.Empty)
            {
                objveicTranspRow.placa = objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty).Pegar_Direita(7).ToUpper();

                // The vehicle's state abbreviation is sent when it is set. Otherwise UF is empty.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                {
                    objveicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                }
                else
                {
                    objveicTranspRow.UF = string.Empty;
                }

                // RNTC is copied as stored.
                objveicTranspRow.RNTC = objNota_Fiscal.Transporte.RNTC;
                objveicTranspRow.transpRow = objtranspRow;
                objDataSet.veicTransp.AddveicTranspRow(objveicTranspRow);
            }

            #endregion veicTransp

            #region vol

            // The volume row is filled field by field, and each field that holds data sets
            // bolInsereVol.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.volRow objvolRow = objDataSet.vol.NewvolRow();
            // The volume group is added only when at least one of its fields has a value.
            Boolean bolInsereVol = false;

            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0m)
            {
                // The quantity is converted to Int64 and written with no decimals.
                objvolRow.qVol = Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                bolInsereVol = true;
            }
            else
            {
                // A zero quantity is written as 0.00 and does not set the flag.
                objvolRow.qVol = Funcoes.Numeros.Formatar_Numero_SQL(0.0M, 2);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                // The species, brand and numbering set the flag only when they are not blank.
                objvolRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                bolInsereVol = true;
            }
            else
            {
                objvolRow.esp = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                objvolRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                bolInsereVol = true;
            }
            else
            {
                objvolRow.marca = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                objvolRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                bolInsereVol = true;
            }
            else
            {
                objvolRow.nVol = string.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // Weights use 3 decimals.
                objvolRow.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                bolInsereVol = true;
            }
            else
            {
                // A zero weight is written with 2 decimals and does not set the flag.
                objvolRow.pesoL = Funcoes.Numeros.Formatar_Numero_SQL(0.0M, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                objvolRow.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                bolInsereVol = true;
            }
            else
            {
                objvolRow.pesoB = Funcoes.Numeros.Formatar_Numero_SQL(0.0M, 2);
            }

            if (bolInsereVol)
            {
                objvolRow.transpRow = objtranspRow;
                // The row is linked and added only when at least one field was filled.
                objDataSet.vol.AddvolRow(objvolRow);
            }

            #endregion vol

            #region Cobr

            // Billing is sent only when the note has receivables, is not NFC-e and the payment
            // indicator is not 0. Titles created by renegotiation are skipped.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65" && (int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != 0)
            {
                // cobr hangs under infNFe and is the parent of the dup and fat rows.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.cobrRow objcobrRow = objDataSet.cobr.NewcobrRow();
                objcobrRow.infNFeRow = objinfNFeRow;
                objDataSet.cobr.AddcobrRow(objcobrRow);

                // These sums cover only the titles turned into dup rows.
                Decimal fatureValorOriginal = 0.0M;
                Decimal fatureValorDesconto = 0.0M;
                int intSequencial = 1;

                foreach (clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                {
                    if (item.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.dupRow obdupRow = objDataSet.dup.NewdupRow();
                        // Installments are numbered 001, 002 and so on, in the order they are
                        // listed. Only titles that are not skipped take a number.
                        obdupRow.nDup = Funcoes.Texto.Preencher_Zeros(intSequencial.ToString(), 3);
                        // The due date is the title's original due date, without time.
                        obdupRow.dVenc = item.Vencimento_Original.ToString("yyyy-MM-dd");
                        // vDup is the title value net of its discounts, so 600.00 with 20.00 of
                        // discounts gives 580.00.
                        obdupRow.vDup = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao - item.Valor_Descontos, 2);
                        fatureValorOriginal += item.Valor_Emissao;
                        fatureValorDesconto += item.Valor_Descontos;
                        obdupRow.cobrRow = objcobrRow;
                        objDataSet.dup.AdddupRow(obdupRow);

                        intSequencial += 1;
                    }
                }

                // The invoice summary is sent only when the original value is positive. For
                // example, titles of 600.00 and 400.00 with 20.00 of discounts give vOrig 1000.00,
                // vDesc 20.00 and vLiq 980.00.
                if (fatureValorOriginal > 0)
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.fatRow objfatRow = objDataSet.fat.NewfatRow();
                    // nFat is the note number as stored, without the leading-zero removal applied
                    // to nNF.
                    objfatRow.nFat = objNota_Fiscal.Numero;
                    objfatRow.vOrig = Funcoes.Numeros.Formatar_Numero_SQL(fatureValorOriginal, 2);
                    objfatRow.vDesc = Funcoes.Numeros.Formatar_Numero_SQL(fatureValorDesconto, 2);
                    objfatRow.vLiq = Funcoes.Numeros.Formatar_Numero_SQL(fatureValorOriginal - fatureValorDesconto, 2);
                    objfatRow.cobrRow = objcobrRow;
                    objDataSet.fat.AddfatRow(objfatRow);
                }
            }

            #endregion Cobr

            #region Pag

            // Change (vTroco) is always 0.00.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.pagRow objpagRow = objDataSet.pag.NewpagRow();
            objpagRow.vTroco = Funcoes.Numeros.Formatar_Numero_SQL(0.0m, 2);
            // pag hangs under infNFe and is the parent of every detPag row.
            objpagRow.infNFeRow = objinfNFeRow;
            objDataSet.pag.AddpagRow(objpagRow);

            #region detPag

            // This branch depends only on whether the note has receivables, not on the model or
            // the payment indicator that control billing.
            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber item in objNota_Fiscal.Titulos_Receber)
                {
                    // Payment lines skip titles that were renegotiated into others. Billing above
                    // uses a different filter: it skips titles that came from a renegotiation.
                    if (item.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detPagRow objdetPagRow = objDataSet.detPag.NewdetPagRow();

                        // An indicator of Outros is sent as an empty indPag.
                        if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            objdetPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                        {
                            objdetPagRow.indPag = string.Empty;
                        }

                        if (item.Tipo_Pagamento != null)
                        {
                            // The payment type's NFe code is padded to two digits, so 3 gives
                            // "03".
                            objdetPagRow.tPag = Texto.Preencher_Zeros(((int)item.Tipo_Pagamento.NFe_tPag).ToString(), 2);

                            // Payment type 99 sends "Outros" with the title value. Type 90 sends a
                            // zero amount.
                            if (objdetPagRow.tPag == "99")
                            {
                                objdetPagRow.xPag = "Outros";
                                objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao, 2);
                            }
                            else if (objdetPagRow.tPag == "90")
                            {
                                objdetPagRow.xPag = string.Empty;
                                objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            else
                            {
                                objdetPagRow.xPag = string.Empty;
                                objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao, 2);
                            }
                        }
                        else
                        {
                            // A title with no payment type is sent as type 99 "Outros" with its
                            // value.
                            objdetPagRow.tPag = "99";
                            objdetPagRow.xPag = "Outros";
                            objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(item.Valor_Emissao, 2);
                        }

                        // The payer CNPJ and state are empty on every payment line.
                        objdetPagRow.CNPJPag = string.Empty;
                        objdetPagRow.UFPag = string.Empty;
                        objdetPagRow.pagRow = objpagRow;
                        objDataSet.detPag.AdddetPagRow(objdetPagRow);
                    }
                }

                // If every title was skipped, a single type-99 line is sent for the whole note
                // total, so the payment group is never empty.
                if (objDataSet.detPag.Count == 0)
                {
                    CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detPagRow objdetPagRow = objDataSet.detPag.NewdetPagRow();

                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        objdetPagRow.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                    {
                        objdetPagRow.indPag = string.Empty;
                    }

                    objdetPagRow.tPag = "99";
                    objdetPagRow.xPag = "Outros";
                    // The fallback amount is the note's Total_Nota.
                    objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    objdetPagRow.CNPJPag = string.Empty;
                    objdetPagRow.UFPag = string.Empty;
                    objdetPagRow.pagRow = objpagRow;
                    objDataSet.detPag.AdddetPagRow(objdetPagRow);
                }
            }
            else
            {
                // With no receivables the note sends a single type-90 line with no indicator and a
                // zero amount.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.detPagRow objdetPagRow = objDataSet.detPag.NewdetPagRow();
                objdetPagRow.indPag = string.Empty;
                objdetPagRow.tPag = "90";
                objdetPagRow.xPag = string.Empty;
                objdetPagRow.vPag = Funcoes.Numeros.Formatar_Numero_SQL(0.0M, 2);
                objdetPagRow.CNPJPag = string.Empty;
                objdetPagRow.UFPag = string.Empty;
                objdetPagRow.pagRow = objpagRow;
                objDataSet.detPag.AdddetPagRow(objdetPagRow);
            }

            #endregion detPag

            #endregion Pag

            #region infAdic

            // infAdic hangs under infNFe and carries both observation texts.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infAdicRow objinfAdicRow = objDataSet.infAdic.NewinfAdicRow();

            string strObservacoes = string.Empty;
            string strObservacoesFisco = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                // The note's observations pass through the text routine before any tags are
                // appended.
                strObservacoes = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            // The "our order" and "your order" tags are appended to the observations only when
            // their parameters are on and the value exists.
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && !string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
            {
                if (strObservacoes != string.Empty)
                {
                    // For example, observation "ABC" with order "123" gives "ABC [NOSSO
                    // PEDIDO:123]".
                    strObservacoes = string.Format("{0} [NOSSO PEDIDO:{1}]", strObservacoes, objNota_Fiscal.Nosso_Pedido);
                }
                else
                {
                    // Without observations, the tag stands alone.
                    strObservacoes = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }
            }

            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && !string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                if (strObservacoes != string.Empty)
                {
                    // The client-order tag follows the same pattern and comes after the "our
                    // order" tag when both are on.
                    strObservacoes = string.Format("{0} [SEU PEDIDO:{1}]", strObservacoes, objNota_Fiscal.Pedido_Cliente);
                }
                else
                {
                    strObservacoes = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_infAdFisco))
            {
                // The fisco text starts with the note's infAdFisco observations after the text
                // routine.
                strObservacoesFisco = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes_infAdFisco);
            }

            // Fisco texts are joined with a space, even when the part before is empty.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                strObservacoesFisco = string.Format("{0} {1}", strObservacoesFisco, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                strObservacoesFisco = string.Format("{0} {1}", strObservacoesFisco, objNota_Fiscal.Observacoes_DIFAL);
            }

            //Observações
            if (!string.IsNullOrWhiteSpace(strObservacoes))
            {
                // The combined text passes through Pegar_Texto_Acertado again.
                objinfAdicRow.infCpl = Pegar_Texto_Acertado(strObservacoes);
            }
            else
            {
                objinfAdicRow.infCpl = string.Empty;
            }

            //Observações Fisco
            if (!string.IsNullOrWhiteSpace(strObservacoesFisco))
            {
                // The fisco text is processed the same way.
                objinfAdicRow.infAdFisco = Pegar_Texto_Acertado(strObservacoesFisco);
            }
            else
            {
                objinfAdicRow.infAdFisco = string.Empty;
            }
            
            objinfAdicRow.infNFeRow = objinfNFeRow;
            // infAdic is added for every note, even when both fields are empty.
            objDataSet.infAdic.AddinfAdicRow(objinfAdicRow);

            #endregion infAdic

            // The export group is sent only when a shipping state is set.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.exportaRow objexportaRow = objDataSet.exporta.NewexportaRow();
                objexportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                // The shipping place is copied as stored, and the dispatch place is empty.
                objexportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                objexportaRow.xLocDespacho = string.Empty;
                objexportaRow.infNFeRow = objinfNFeRow;
                objDataSet.exporta.AddexportaRow(objexportaRow);
            }

            // The purchase group is sent whenever the note has a client order, independent of the
            // parameter that puts that order into the observations.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                // compra hangs under infNFe, with empty commitment and contact fields.
                CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.compraRow objcompraRow = objDataSet.compra.NewcompraRow();
                objcompraRow.xNEmp = string.Empty;
                // The client order goes to xPed, cut to 60 characters.
                objcompraRow.xPed = objNota_Fiscal.Pedido_Cliente.Trim().Pegar_Esquerda(60).Trim();
                objcompraRow.xCont = string.Empty;
                objcompraRow.infNFeRow = objinfNFeRow;
                objDataSet.compra.AddcompraRow(objcompraRow);
            }

            #region infRespTec

            // The technical-responsible data is fixed here and is not read from the note. idCSRT
            // is always empty.
            CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet.infRespTecRow objinfRespTecRow = objDataSet.infRespTec.NewinfRespTecRow();
            objinfRespTecRow.CNPJ = "11222333000181";
            objinfRespTecRow.xContato = "Joao Exemplo ou Maria Exemplo";
            objinfRespTecRow.email = "suporte@empresa.example";
            objinfRespTecRow.fone = "11900000000";
            objinfRespTecRow.idCSRT = string.Empty;
            objinfRespTecRow.hashCSRT = new byte[2];
            objinfRespTecRow.infNFeRow = objinfNFeRow;
            // The row is linked to infNFe and added like every other top-level group.
            objDataSet.infRespTec.AddinfRespTecRow(objinfRespTecRow);

            #endregion infRespTec

            #endregion NFe

            // The dataset is handed back only after every group is built. Any exception above
            // propagates to the caller.
            dsNFe_400_pl_010b_NT2025_002_v1_20 = objDataSet;
            // A true return tells the caller that both out values are set.
            return true;
        }

        #endregion Métodos
    }
}
