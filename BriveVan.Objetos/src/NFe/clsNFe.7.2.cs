/*
 * Builds the typed DataSet for an NF-e or NFC-e in layout 4.00 from a clsNota_Fiscal_Propria, and
 * returns it along with the access key generated for it. The single method first reads one header
 * row from a stored procedure and an optional fixed time-zone offset. It then walks the note
 * object section by section: identification, referenced notes, issuer, recipient, delivery, XML
 * access, items with their taxes, totals, transport, billing, payment, additional information,
 * export and purchase. Each child row is linked to its parent row before it is added, so sections
 * are built top-down, and running sums across the item loop feed the last-item remainders and the
 * II total. Several per-branch parameters read through clsParametro switch optional text on and
 * off, and the method writes back to the note items by clearing masks and replacing their
 * additional-information text.
 */
using CALTARIX;
using CALTARIX.ConexaoSqlClient;
using CALTARIX.Funcoes;
using CALTARIX.FuncoesDateTime;
using CALTARIX.Parametros;
using System;
using System.Data;
using static CALTARIX.Funcoes.Texto;
using static CALTARIX.Funcoes.Numeros;

namespace BriveVan.Objetos.NFe
{
    /// <summary>
    /// Dataset builder deriving from ClasseBase; the code here uses the connection myConexao for
    /// the stored procedure, the parameter lookups and the server clock.
    /// </summary>
    public class clsNFe : ClasseBase
    {

        #region Dataset - NFE 4.00 -> pl_009_V4_NT_2016_002_v1.50

        /// <summary>
        /// Returns false with both outputs null when the stored procedure yields no row; otherwise
        /// it generates the access key, fills the typed DataSet section by section and returns
        /// true. The input note is modified along the way: items may have their mask cleared and
        /// their additional information replaced. Exceptions from lookups, conversions or
        /// navigation of missing objects propagate to the caller; the only try blocks guard the
        /// time-zone parse and the nItemPed handling.
        /// </summary>
        public bool Gerar_Dataset_NFe_v400_pl_009_V4_NT_2016_002_v1_50(clsNota_Fiscal_Propria objNota_Fiscal, out pl_009_V4_NT_2016_002_v1_50.NewDataSet dsNFe_400_pl_009_V4_NT_2016_002_v1_50, out clsChave_Acesso objChave_Acesso)
        {

            #region "Declarar Variáveis"

            // Per-item shares of freight, insurance and expenses, overwritten on each pass of the
            // item loop; the discount share is instead a fresh local declared inside the loop.
            decimal vnReducao_Frete = 0;
            decimal vnReducao_Seguro = 0;
            decimal vnReducao_Despesas = 0;
            // Sum of the II value of every item that gets an II group; it becomes ICMSTot.vII, the
            // one total built from the items rather than from the note object.
            decimal vvII_Valor = 0;
            // Assigned zero just before the totals and read only by ICMSTot.vIPIDevol.
            decimal vRatIpiDevol_vIPIDevol;
            #endregion

            #region "Carregar Dataset da Procedure"

            // The procedure is keyed by the note Pkey and returns a DataSet; only the first row of
            // its first table is used, for natOp and for the withheld-tax totals at the end.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009_V4_NT_2016_002_v1_50");
            objStored_Procedure.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            // Loads the result into objStored_Procedure.Retorno_DataSet, which the emptiness check
            // below reads.
            myConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retornar_DataSet);

            #endregion

            #region "Corrigir o fuso horario"

            // NFE_TIME_ZONE is read without a branch argument, unlike the NFE_* switches further
            // down, so one offset applies to every branch on this connection. A blank value means
            // every date below uses the machine offset through the zzz specifier.
            string vFuso = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            if (!string.IsNullOrWhiteSpace(vFuso))
            {
                try
                {
                    // The parameter holds the offset; its absolute value is used, so "-3"
                    // gives "-03:00". A value that is not an integer lands in
                    // the catch, which clears it, and every date then falls back to the machine
                    // offset through "zzz".
                    vFuso = string.Format("-0{0}:00", Math.Abs(int.Parse(vFuso)));
                }
                catch (Exception)
                {
                    vFuso = string.Empty;
                }
            }

            #endregion

            #region Validar Existe DataSet

            // An empty first table ends the method before the access key is generated, so a caller
            // must check the return value before touching either output.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                // Out parameters must be assigned on every path, so both are set to null before
                // the early return.
                dsNFe_400_pl_009_V4_NT_2016_002_v1_50 = null;
                objChave_Acesso = null;
                return false;
            }

            #endregion

            #region Atribuições Locais

            // The row stays usable after the procedure object reference is dropped, because a
            // DataRow keeps a reference to its table and so to the DataSet that holds it.
            DataRow drRow = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0];
            objStored_Procedure = null;

            #endregion

            //Gera chave de acesso
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            //Instanciar classe principal
            var objDataSet = new pl_009_V4_NT_2016_002_v1_50.NewDataSet();

            #region Criar Classe NFe
            //*****************************************************
            var oNFe = objDataSet.NFe.NewNFeRow();
            // The NFe root row is added first; infNFe and all later sections hang beneath it. The
            // access key generated just above supplies the infNFe Id and the cNF and cDV of ide,
            // so the key must exist before these rows are filled.
            objDataSet.NFe.AddNFeRow(oNFe);

            #region infNFe
            //*****************************************************
            var oinfNFe = objDataSet.infNFe.NewinfNFeRow();
            oinfNFe.versao = "4.00";
            // The Id attribute is the literal prefix NFe followed by the key digits.
            oinfNFe.Id = @"NFe" + objChave_Acesso.Chave_Acesso;
            // Assigning the parent row before calling Add is the pattern used throughout; every
            // later section points at oinfNFe or at one of its descendants.
            oinfNFe.NFeRow = oNFe;
            objDataSet.infNFe.AddinfNFeRow(oinfNFe);

            //Tag A03
            var oide = objDataSet.ide.NewideRow();
            // cUF is taken from the issuing branch's state, not from the recipient's.
            oide.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            oide.cNF = objChave_Acesso.Codigo_Numerico;
            // natOp is the only ide field taken from the procedure row; it passes through
            // Pegar_Texto_Acertado, is cut to 60 characters with Pegar_Esquerda and is then
            // trimmed.
            oide.natOp = Pegar_Esquerda(Pegar_Texto_Acertado(drRow["fiou_clas_desc"].ToString()), 60).Trim();
            oide.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // Series and number go through integer conversion, which drops leading zeros: series
            // "001" becomes "1" and number "000123" becomes "123". Text that is not numeric, or a
            // series above the Int16 range, throws here.
            oide.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            oide.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();
            // Every date in ide uses one of two forms: with no fixed offset the zzz specifier adds
            // the machine offset after the seconds; with one, the prepared offset text from the
            // parameter is appended instead.
            if (string.IsNullOrWhiteSpace(vFuso))
            {
                // On a machine at UTC-3 the zzz specifier renders the offset as -03:00.
                oide.dhEmi = objNota_Fiscal.Data_Emissao.ToString(@"yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                oide.dhEmi = $"{objNota_Fiscal.Data_Emissao.ToString(@"yyyy-MM-ddTHH:mm:ss")}{vFuso}";
            }
            //Quando a nota for de SERVIÇO preenche somente a data de emissão
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                //Preenche também a data de saída somente em NOTAS DE PRODUTOS
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    // For model 55, dhSaiEnt is written only when Data_Saida differs from
                    // DateTime.MinValue; otherwise the column is left untouched. Every other model
                    // gets an empty string, even when a departure date exists.
                    if (string.IsNullOrWhiteSpace(vFuso))
                    {
                        oide.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString(@"yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        oide.dhSaiEnt = $"{objNota_Fiscal.Data_Saida.ToString(@"yyyy-MM-ddTHH:mm:ss")}{vFuso}";
                    }
                }
            }
            else
            {
                oide.dhSaiEnt = string.Empty;
            }
            // tpNF is 1 only for an outgoing movement type; every other movement type becomes 0.
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida) oide.tpNF = "1"; else oide.tpNF = "0";

            // Identificador de local de destino da operação: 1 - Operação interna; 2 - operação interestadual; 3 - operação com exterior
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX") oide.idDest = "3";
            else
            {
                // idDest compares state abbreviations: a recipient in "EX" gives 3, the branch's
                // own state gives 1 and any other state gives 2. For example, a branch in SP with
                // a recipient in PR yields 2, which the DIFAL check in the item loop later reads.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla) oide.idDest = "1";
                else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla) oide.idDest = "2";
                else oide.idDest = string.Empty;
            }
            //Aqui é o municipio do emitente, e não do TD0499797 ou destinatario "cMunFG=Código do Município de Ocorrência do Fato Gerador".
            //Conforme a NT: 2012/004 o cMunFG deve ser preenchido com o município do Estabelecimento Emitente (figura 2b)
            oide.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            //A11.1.
            var oemit = objDataSet.emit.NewemitRow();
            // oemit and oenderEmit are created here but filled and added only in the Emitente
            // section further down.
            var oenderEmit = objDataSet.enderEmit.NewenderEmitRow();

            #region Job501355 
            // tpImp for model 55, and for any model other than 65, is the integer value of the
            // series DANFE format enum; model 65 is fixed at 4.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55") oide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65") oide.tpImp = "4";
            else oide.tpImp = ((int)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            #endregion
            #region Job501763

            // Series "900" forces tpEmis 3 whatever emission type is configured; any other series
            // uses the integer value of the emission-type enum, and a zero result falls back to 1
            // on the next line.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                oide.tpEmis = "3";
            else
                oide.tpEmis = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            if (oide.tpEmis == "" || oide.tpEmis == "0") oide.tpEmis = "1"; //Normal

            #endregion
            // cDV and cNF come from the same key object that built the infNFe Id, so the three
            // stay consistent.
            oide.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // An environment value outside 1 and 2, such as an enum default of 0, is coerced to 1
            // on the next line.
            oide.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();
            if (oide.tpAmb != "1" && oide.tpAmb != "2") oide.tpAmb = "1"; //Default de Emissão será Producao
            //finNFe - Finalidade da emissão da NF-e
            //M02 finNFe - Finalidade da emissão da NF-e  - é obrigatório
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == clsNota_Fiscal_Eletronica.eFinalidade.Desconhecido) oide.finNFe = "1"; else oide.finNFe = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
            //indFinal indicador de operação com consumidor final
            oide.indFinal = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            //indPres indicador de presença do comprador no estabelecimento comercial no momento da operação
            oide.indPres = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            //processo que emitiu a NFC-e
            //0 - emissão de aplicativo do contribuinte
            oide.procEmi = "0";
            // verProc is a fixed literal naming the emitting application; procEmi above is fixed
            // at 0.
            oide.verProc = "VALNOTRA 6.0 ATMOS";
            // The contingency fields depend on the Tipo_Emissao enum, not on the tpEmis string
            // built above, so series 900 is handled on its own further down.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                // A normal emission sends empty contingency time and justification.
                oide.dhCont = string.Empty;
                oide.xJust = string.Empty;
            }
            else
            {
                #region Se: FS-IA,FS-DA,SVC-AN,SVC-RS
                // The contingency start time is the server clock read through myConexao, not a
                // note date, formatted with the same offset rule as dhEmi.
                DateTime vData_Servidor = myConexao.Pegar_Data_Servidor();
                if (string.IsNullOrWhiteSpace(vFuso))
                {
                    oide.dhCont = vData_Servidor.ToString(@"yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    oide.dhCont = $"{vData_Servidor.ToString(@"yyyy-MM-ddTHH:mm:ss")}{vFuso}";
                }
                // Every contingency case sends the same fixed justification text.
                oide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                #endregion
            }
            // This runs after the block above and overwrites dhCont for series 900, with the same
            // offset handling.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                #region Se: SVC-AN,SVC-RS

                DateTime vData_Servidor = myConexao.Pegar_Data_Servidor();
                oide.dhCont = string.IsNullOrWhiteSpace(vFuso) ? vData_Servidor.ToString(@"yyyy-MM-ddTHH:mm:sszzz") : $"{vData_Servidor.ToString(@"yyyy-MM-ddTHH:mm:ss")}{vFuso}";
                oide.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
                #endregion
            }

            // ide is attached to infNFe only after all its fields are set; the NFref rows below
            // take oide as their parent.
            oide.infNFeRow = oinfNFe;
            objDataSet.ide.AddideRow(oide);
            #endregion

            #region Notas Referenciadas

            // Each referenced note yields at most one NFref row, chosen in this order: own note,
            // third-party note, then a manually typed key. An entry that has none of these adds
            // nothing, and so does an own note with no key and no ECF counters, or a third-party
            // note with no key.
            foreach (clsNota_Fiscal_Referenciada objNota_Fiscal_Referenciada in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria != null)
                {
                    // A non-empty access key on the own note wins; the ECF counters are consulted
                    // only when the key is empty.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        // refCTe is emptied so that only the NF-e key is sent.
                        var NFref = objDataSet.NFref.NewNFrefRow();
                        NFref.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        NFref.refCTe = string.Empty;
                        NFref.ideRow = oide;
                        objDataSet.NFref.AddNFrefRow(NFref);
                    }
                    else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF > 0 && objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // For a fiscal-coupon reference the NFref row has empty refNFe and refCTe,
                        // and the data lives in its refECF child; both CCF and COO must be
                        // positive to reach this branch.
                        var NFref = objDataSet.NFref.NewNFrefRow();
                        NFref.refNFe = string.Empty;
                        NFref.refCTe = string.Empty;
                        NFref.ideRow = oide;
                        objDataSet.NFref.AddNFrefRow(NFref);
                        var refECF = objDataSet.refECF.NewrefECFRow();
                        // mod is the series model of the referenced own note.
                        refECF.mod = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        refECF.nCOO = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_COO.ToString();
                        refECF.nECF = objNota_Fiscal_Referenciada.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        refECF.NFrefRow = NFref;
                        objDataSet.refECF.AddrefECFRow(refECF);
                    }
                }
                else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros != null)
                {
                    #region Chave de Acesso

                    // Third-party notes are referenced only when they carry an access key, even on
                    // the model "1" branch, which then sends refNF fields in place of the key.
                    if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        var NFref = objDataSet.NFref.NewNFrefRow();

                        // Model "57" places the key in refCTe and leaves refNFe empty.
                        if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            NFref.refNFe = string.Empty;
                            NFref.refCTe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFref.ideRow = oide;
                            objDataSet.NFref.AddNFrefRow(NFref);
                        }
                        else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            // Model "1" sends an empty NFref plus a refNF child built from the
                            // issuer and the note data.
                            NFref.refNFe = string.Empty;
                            NFref.refCTe = string.Empty;
                            NFref.ideRow = oide;
                            objDataSet.NFref.AddNFrefRow(NFref);

                            var refNF = objDataSet.refNF.NewrefNFRow();
                            // The issuer state and CNPJ come from the supplier record when the
                            // issuer is a supplier, otherwise from the client record; an issuer
                            // that is neither leaves cUF and CNPJ unset.
                            if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                refNF.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                refNF.CNPJ = Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                refNF.cUF = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                refNF.CNPJ = Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }
                            // AAMM is the two-digit year followed by the two-digit month of the
                            // third-party issue date.
                            refNF.AAMM = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Data_Emissao.ToString(@"yyMM");
                            // The paper-note model code is fixed here rather than copied from the
                            // note's model ID.
                            refNF.mod = "01";
                            // Series and number keep the output of Pegar_Numeros with leading
                            // zeros trimmed, so "00012" becomes "12" and "000" becomes an empty
                            // string.
                            refNF.serie = Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            refNF.nNF = Pegar_Numeros(objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            refNF.NFrefRow = NFref;
                            objDataSet.refNF.AddrefNFRow(refNF);
                        }
                        else
                        {
                            // Any third-party model other than "57" and "1" is sent as an NF-e
                            // key.
                            NFref.refNFe = objNota_Fiscal_Referenciada.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            NFref.refCTe = string.Empty;
                            NFref.ideRow = oide;
                            objDataSet.NFref.AddNFrefRow(NFref);
                        }
                    }

                    #endregion
                }
                else if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Referenciada.Chave_Acesso_Manual))
                {
                    #region Chave de Acesso

                    // A manually typed key is sent in refNFe exactly as entered, without digit
                    // extraction.
                    var NFref = objDataSet.NFref.NewNFrefRow();
                    NFref.refNFe = objNota_Fiscal_Referenciada.Chave_Acesso_Manual;
                    NFref.refCTe = string.Empty;
                    NFref.ideRow = oide;
                    objDataSet.NFref.AddNFrefRow(NFref);

                    #endregion
                }
            }

            #endregion

            #region Emitente

            // The branch CNPJ is padded by Preencher_Zeros to 14 positions; the issuer CPF a few
            // lines down is always empty.
            oemit.CNPJ = Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            oemit.xNome = objNota_Fiscal.Filial.Razao_Social;
            oemit.xFant = objNota_Fiscal.Filial.Fantasia;
            // IEST is assigned only when IE_ST has text, leaving the typed column untouched
            // otherwise.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                oemit.IEST = objNota_Fiscal.IE_ST;
            }

            oemit.CPF = string.Empty; //Se CNPJ for utilizado então CPF será ""
            // IM and CNAE travel together: a non-empty municipal registration sends both, and an
            // empty one sends neither.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                oemit.IM = objNota_Fiscal.Filial.IM;
                oemit.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                oemit.IM = string.Empty;
                oemit.CNAE = string.Empty;
            }

            // IE is copied as stored; CRT below is the integer value of the branch tax-regime
            // enum, with no mapping in between.
            oemit.IE = objNota_Fiscal.Filial.IE;
            //Quando o Regime Tributário for: SIMPLES NACIONAL Colocar 1, caso contrário 3.
            oemit.CRT = ((int)objNota_Fiscal.Filial.Regime_Tributario).ToString();
            oemit.infNFeRow = oinfNFe;
            objDataSet.emit.AddemitRow(oemit);

            // Issuer text fields go through Pegar_Texto_Acertado, while the IBGE city code, state
            // abbreviation and CEP are copied as stored.
            oenderEmit.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            oenderEmit.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);
            // A blank complement is sent as an empty string.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento)) oenderEmit.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento); else oenderEmit.xCpl = string.Empty;
            oenderEmit.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            oenderEmit.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            oenderEmit.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            oenderEmit.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            oenderEmit.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The issuer country is fixed, whereas the recipient country further down comes from
            // its city record.
            oenderEmit.cPais = "1058";
            oenderEmit.xPais = "BRASIL";
            oenderEmit.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            // enderEmit hangs under emit, not directly under infNFe.
            oenderEmit.emitRow = oemit;
            objDataSet.enderEmit.AddenderEmitRow(oenderEmit);

            #endregion

            #region Destinatario

            //Destinatário NT2011/004 01/2012 Layout NFC-e
            //Vai em branco se for "CONSUMIDOR FINAL - CF" e se for NFC-e
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF))
            {
                // Because && binds tighter than ||, the condition above reads: model 55 always
                // gets a dest group, model 65 only when the recipient CPF passes
                // Documentos.Eh_CPF_Valido, and every other model gets none. An NFC-e without a
                // valid CPF therefore has no recipient group at all.
                var odest = objDataSet.dest.NewdestRow();
                #region Preparar CNPJ
                //Tratar nota diferente de: EXPORTACAO ou DESTINATARIO ESTRANGEIRO
                // Evitar Rejeição 539 - A Empresa de Homologação do SEFAZ aceita somente: 99999999000191
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // In homologation the real identity is replaced: a domestic recipient sends
                    // the fixed CNPJ, a recipient in "EX" sends the same digits as idEstrangeiro,
                    // and xNome below gets the no-fiscal-value notice.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        odest.CNPJ = "99999999000191";
                        odest.CPF = string.Empty;
                        odest.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        odest.CNPJ = string.Empty;
                        odest.CPF = string.Empty;
                        odest.idEstrangeiro = "99999999000191";
                    }
                    odest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production CNPJ and CPF are copied as stored, and the foreign ID is
                    // reduced with Pegar_Numeros.
                    odest.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    odest.CPF = objNota_Fiscal.Destinatario.CPF;
                    odest.idEstrangeiro = Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);
                    // Se for NFC-e e o cliente for "CONSUMIDOR FINAL" não informa a TAG: xNome
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        // Model 55 always sends the cleaned legal name.
                        odest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // The comparison is exact after cleaning, trimming and upper-casing, so
                        // only a name equal to the word CONSUMIDOR clears xNome for an NFC-e.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            odest.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social); else odest.xNome = string.Empty;
                    }
                }
                #endregion

                #region Preparar notas isentas e IE

                //Tratar nota diferente de: EXPORTACAO ou DESTINATARIO ESTRANGEIRO
                // Evitar Rejeição 539 - A Empresa de Homologação do SEFAZ aceita somente: 99999999000191
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" & objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    //Tratar sempre se for NFC-e com 9-Não Contribuinte, Com Exceção deverá ser marcado 9-Não Contribuinte
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // This block runs only for a domestic recipient in production; the
                        // condition uses the non-short-circuit &, so both sides are evaluated. An
                        // NFC-e is set to 9 with no IE, whatever the recipient record holds.
                        odest.indIEDest = "9";
                        odest.IE = string.Empty;
                    }
                    else
                    {
                        #region Preparar IND IE Dest
                        // Chooses the contributor code by person type: a client or supplier that
                        // is a physical person goes to the consumer-indicator branch, and anything
                        // else, including a recipient that is neither client nor supplier, takes
                        // the legal-entity branch.
                        bool nota_Fiscal_Pessoa_Fisica = false;
                        //Validar se é Cliente e Fisico, pois assim sairá: 9 - Não Contribuinte, mesmo em São Paulo
                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            nota_Fiscal_Pessoa_Fisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            nota_Fiscal_Pessoa_Fisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
                        }
                        // For a legal entity, a client flagged as a non-ICMS contributor gets 9;
                        // otherwise an IE equal to "ISENTO" gives 2 with no IE, and any other IE
                        // gives 1 with its digits. A recipient that is neither client nor supplier
                        // gets no indIEDest or IE from this branch.
                        if (!nota_Fiscal_Pessoa_Fisica)
                        {
                            //1 – Contribuinte ICMS (informar a IE do destinatário)
                            //2 – Contribuinte isento de Inscrição no cadastro de Contribuintes do ICMS
                            //9 – Não Contribuinte, que pode ou não possuir Inscrição Estadual no Cadastro de Contribuintes do ICMS
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                //Quando o Cliente é "não contribuinte ICMS" assume como 9 - Não Contribuinte, que pode ou não possuir Inscrição Estadual no Cadastro de Contribuintes do ICMS
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    // The non-contributor flag on the client overrides any IE
                                    // stored for it.
                                    odest.indIEDest = "9";
                                    odest.IE = string.Empty;
                                }
                                else
                                {
                                    //IF ELSE: Por causa da: "Rejeição: UF do destinatário diferente de PR para Contribuinte Isento“
                                    if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                    {
                                        odest.indIEDest = "2";
                                        odest.IE = string.Empty; //Se tiver informado a IE vai gerar o erro abaixo.
                                        //Rejeicao 991, ind. IE dest 2 e IE dest apenas numeros/ISENTO
                                    }
                                    else
                                    {
                                        //Rejeicao 209, tag: IE - IE do destindatario inválida
                                        odest.indIEDest = "1";
                                        odest.IE = Pegar_Numeros(objNota_Fiscal.Destinatario.IE); //Somente numeros para evitar rejeição: 209
                                    }
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                //IF ELSE: Por causa da: "Rejeição: UF do destinatário diferente de PR para Contribuinte Isento“
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    odest.indIEDest = "2";
                                    odest.IE = string.Empty; //Se tiver informado a IE vai gerar o erro abaixo.
                                    //Rejeicao 991, ind. IE dest 2 e IE dest apenas numeros/ISENTO
                                }
                                else
                                {
                                    odest.indIEDest = "1";
                                    // Suppliers follow the same ISENTO and digits rule as
                                    // contributor clients, with no non-contributor flag to check.
                                    odest.IE = Pegar_Numeros(objNota_Fiscal.Destinatario.IE); //Somente numeros para evitar rejeição: 209
                                }
                            }
                        }
                        else
                        {
                            //1 – Contribuinte ICMS (informar a IE do destinatário)
                            //O absolutamente normal é quando o CPF for informado.
                            //Job512684
                            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == clsNota_Fiscal_Eletronica.eindFinal.Normal)
                            {
                                // For a physical person with the Normal consumer indicator, a
                                // stored IE gives 1; without one, the IP field is used as the
                                // registration with code 1; with neither, the code is 9. For
                                // example, no IE and an IP of "12.345" send code 1 with IE
                                // "12345".
                                if (!string.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    odest.indIEDest = "1";
                                    odest.IE = Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                    {
                                        odest.indIEDest = "1";
                                        odest.IE = Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                    }
                                    else
                                    {
                                        odest.indIEDest = "9";
                                        odest.IE = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                // Any consumer indicator other than Normal sends a physical person
                                // as 9 with no IE.
                                odest.indIEDest = "9";
                                odest.IE = string.Empty;
                            }
                        }
                        #endregion
                    }
                    // SUFRAMA and IM are copied only on the domestic-production path.
                    odest.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    odest.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    // Foreign recipients and every homologation note land here: code 9 with IE,
                    // SUFRAMA and IM cleared, consistent with the substituted identity above.
                    odest.indIEDest = "9";
                    odest.IE = string.Empty;
                    odest.ISUF = string.Empty;
                    odest.IM = string.Empty;
                }

                #endregion

                // email is cut to 60 characters; dest is added before enderDest because enderDest
                // takes it as its parent.
                odest.email = Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                odest.infNFeRow = oinfNFe;
                objDataSet.dest.AdddestRow(odest);

                //#Rejeição 467 - para SP só ENDERECO DESTINATARIO SE FOR OPERACAO INTERNA
                //#Rejeição 662 - ENDERECO DESTINATARIO APENAS PARA OPERACAO INTERNA
                //Se modelo for NFC-e não gerar endereço do cliente, erro: 216 - Grupo de endereco informado com NFCe
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000")
                {
                    // The && again binds first: model 55 always sends the address, and model 65
                    // only for a client whose Codigo is not "000000". The street is cleaned and
                    // cut to 60 characters.
                    var oenderDest = objDataSet.enderDest.NewenderDestRow();
                    oenderDest.xLgr = Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    oenderDest.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);
                    // The complement is sent only when it still has text after cleaning.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                    {
                        oenderDest.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        oenderDest.xCpl = string.Empty;
                    }
                    // An empty cleaned neighbourhood is sent as "?".
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                    {
                        oenderDest.xBairro = "?";
                    }
                    else
                    {
                        oenderDest.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }
                    // A recipient in "EX" gets a fixed city code and name, no CEP and no phone.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        oenderDest.cMun = "9999999";
                        oenderDest.xMun = "EXTERIOR";
                    }
                    else
                    {
                        oenderDest.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        oenderDest.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }
                    oenderDest.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    //CEP Inválido: 99999-999
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // Domestic recipients send the CEP as stored.
                        oenderDest.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        oenderDest.CEP = string.Empty; // Se for EXTERIOR-EX não pode ir o CEP
                    }
                    // Country code and name come from the recipient's city record.
                    oenderDest.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    oenderDest.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // Only the first 14 characters of the phone are kept. Foreign recipients
                        // never send a phone.
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty) oenderDest.fone = Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14); else oenderDest.fone = string.Empty;
                    }
                    else
                    {
                        oenderDest.fone = string.Empty;
                    }
                    // enderDest hangs under dest, so it exists only when the dest group above was
                    // built.
                    oenderDest.destRow = odest;
                    objDataSet.enderDest.AddenderDestRow(oenderDest);
                }
            }

            #endregion

            #region Entrega

            //Esta TAG deverá ser usada pelo emitente da NF-e quando o local de entrega "E2" for diferente do endereço do destinatário "E06"
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !string.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                // The delivery group is emitted only when the delivery data has a CNPJ or a CPF;
                // both are copied as stored, so one of them may be blank.
                clsNota_Fiscal_Propria_Entrega vNota_Fiscal_Entrega_Definida = objNota_Fiscal.Entrega;
                var oentrega = objDataSet.entrega.NewentregaRow();
                oentrega.CPF = vNota_Fiscal_Entrega_Definida.CPF;
                oentrega.CNPJ = vNota_Fiscal_Entrega_Definida.CNPJ;
                oentrega.cMun = vNota_Fiscal_Entrega_Definida.Endereco.Cidade.Codigo_IBGE;
                oentrega.nro = Pegar_Texto_Acertado(vNota_Fiscal_Entrega_Definida.Endereco.Numero);
                oentrega.UF = vNota_Fiscal_Entrega_Definida.Endereco.Cidade.UF.Sigla;
                oentrega.xBairro = Pegar_Texto_Acertado(vNota_Fiscal_Entrega_Definida.Endereco.Bairro);
                // The complement is sent even when empty after cleaning, and no street length cap
                // is applied here, unlike the recipient address.
                oentrega.xCpl = Pegar_Texto_Acertado(vNota_Fiscal_Entrega_Definida.Endereco.Complemento);
                oentrega.xLgr = Pegar_Texto_Acertado(vNota_Fiscal_Entrega_Definida.Endereco.Logradouro);
                oentrega.xMun = Pegar_Texto_Acertado(vNota_Fiscal_Entrega_Definida.Endereco.Cidade.Nome);
                // The delivery group is a direct child of infNFe.
                oentrega.infNFeRow = oinfNFe;
                objDataSet.entrega.AddentregaRow(oentrega);
            }
            #endregion

            #region Autorizado Download XML

            // Each authorised party gets one row; CNPJ takes priority over CPF, and an entry with
            // both empty is still added, with neither field set.
            foreach (clsNota_Fiscal_Propria_Acesso_XML objNota_Fiscal_Propria_Acesso_XML in objNota_Fiscal.Acesso_XML)
            {
                var autXML = objDataSet.autXML.NewautXMLRow();
                if (objNota_Fiscal_Propria_Acesso_XML.CNPJ != string.Empty)
                {
                    autXML.CNPJ = objNota_Fiscal_Propria_Acesso_XML.CNPJ;
                    autXML.CPF = string.Empty;
                }
                else if (objNota_Fiscal_Propria_Acesso_XML.CPF != string.Empty)
                {
                    autXML.CNPJ = string.Empty;
                    autXML.CPF = objNota_Fiscal_Propria_Acesso_XML.CPF;
                }
                autXML.infNFeRow = oinfNFe;
                objDataSet.autXML.AddautXMLRow(autXML);
            }

            #endregion

            #region "Itens da Nota Fiscal"

            // Running sums of the shares given to items before the last one; the last item
            // receives the note total minus the sum, so the freight, insurance and expense shares
            // add up to the note totals.
            decimal vvReducao_Frete = 0;
            decimal vvReducao_Seguro = 0;
            decimal vvReducao_Desconto = 0;
            decimal vvReducao_Despesas = 0;
            decimal vFCP_vICMSDeson = 0;
            decimal vPIS_vDeson = 0;
            decimal vCOFINS_vDeson = 0;
            // vIndex is the 1-based item position; it sets nItem and tells the apportioning code
            // which item is the last.
            int vIndex = 1;
            foreach (clsNota_Fiscal_Propria_Item objNota_Fiscal_Item in objNota_Fiscal.Itens)
            {
                #region det

                // Desoneration amounts are summed per item here, before the rows are built.
                vFCP_vICMSDeson += objNota_Fiscal_Item.ICMS_Valor_Desoneracao;
                vPIS_vDeson += objNota_Fiscal_Item.PIS_Valor_Desoneracao;
                vCOFINS_vDeson += objNota_Fiscal_Item.COFINS_Valor_Desoneracao;
                var det = objDataSet.det.NewdetRow();
                det.nItem = vIndex.ToString();
                det.infNFeRow = oinfNFe;
                // det is added before prod because prod takes det as its parent.
                objDataSet.det.AdddetRow(det);

                #endregion

                #region prod

                var prod = objDataSet.prod.NewprodRow();

                #region Alterar Produto

                // These three locals carry per-item text from the parameter-driven sections into
                // prod and into the additional-information text built at the end of the pass.
                string strMascaraProduto = string.Empty;
                string strMascaraProdutoCodigoInterno = string.Empty;
                string strMascaraPedidoCliente = string.Empty;

                #endregion

                #region Codigo/Mascara Produto

                //#NFE_CODE_MASK: Mascarar __Codigo__("1"=Ligado;"0"=Desligado; se vazio=Desligado;)[FITX810]
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    // With NFE_CODE_MASK set to "1" for the branch, the recipient's own code for
                    // the product comes from the client mapping when a client record exists,
                    // otherwise from the supplier mapping. It appears only in the SEU COD text,
                    // never in cProd.
                    strMascaraProdutoCodigoInterno = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    strMascaraProdutoCodigoInterno = Pegar_Texto_Acertado(objNota_Fiscal_Item.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                #endregion

                #region Pedido do Cliente

                //#NFE_PEDIDO_CLIENTE: mostrar pedido do cliente no corpo da Nota individualmente por item.[SB15H]
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objNota_Fiscal_Item.Numero_Pedido_Cliente != string.Empty) strMascaraPedidoCliente = Pegar_Texto_Acertado(objNota_Fiscal_Item.Numero_Pedido_Cliente);

                #endregion

                #region Montar tag prod

                // cProd is always the item code. The client order number, taken above only when
                // NFE_PEDIDO_CLIENTE is "1" for the branch and the item has one, feeds xPed and
                // the additional text.
                prod.cProd = Pegar_Texto_Acertado(objNota_Fiscal_Item.Codigo);
                //EAN (Código de Barras) ou a informação: SEM GTIN não pode estar vazio;
                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty) prod.cEAN = objNota_Fiscal_Item.Produto.Codigo_GTIN; else prod.cEAN = "SEM GTIN";
                // Utilizar a mascara do produto quando ativo
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    // With NFE_DESC_MASK set to "1", a non-empty masked description replaces the
                    // plain one.
                    if (objNota_Fiscal_Item.Descricao_Mascarada != string.Empty)
                        strMascaraProduto = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao_Mascarada);
                    else
                        strMascaraProduto = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                }
                else
                {
                    // With the description mask off, the plain description is used and
                    // Limpar_Mascara runs on the item itself, so this method changes the input
                    // note.
                    strMascaraProduto = Pegar_Texto_Acertado(objNota_Fiscal_Item.Descricao);
                    objNota_Fiscal_Item.Limpar_Mascara();
                }
                // xProd is whichever description was chosen above, already cleaned.
                prod.xProd = strMascaraProduto;
                //NCM - Preencher com 8 dígitos da NCM
                if (!objNota_Fiscal_Item.Produto.Eh_Servico)
                    prod.NCM = objNota_Fiscal_Item.Produto.NCM;
                else
                    prod.NCM = "00"; //Nota Fiscal de Serviço
                // NCM above is the product code, or "00" for a service; NVE and EXTIPI are always
                // empty.
                prod.NVE = string.Empty;
                prod.EXTIPI = string.Empty;
                // CFOP, CEST, indEscala, CNPJFab and cBenef all pass through Pegar_Numeros.
                prod.CFOP = Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);
                prod.uCom = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                // Commercial quantity is formatted with 4 decimals and unit value with 10; the
                // item total is formatted with 2.
                prod.qCom = objNota_Fiscal_Item.Quantidade.Formatar_Numero_SQL(4);
                prod.vUnCom = objNota_Fiscal_Item.Valor_Unitario.Formatar_Numero_SQL(10);
                //vProd=Valor Total Bruto dos Produtos na Nota, é a soma do itens
                prod.vProd = objNota_Fiscal_Item.Total_Produto_Servico.Formatar_Numero_SQL(2);
                // ##### Obrigatório desde 01/03/2017, até lá campo facultativo;
                //CEST: Código Especificador de substituição Tributaria;  Figura 5.3: Informações de Combustíveis
                prod.CEST = Pegar_Numeros(objNota_Fiscal_Item.CEST);
                //indEscala: Indicador de Escala Relevante
                prod.indEscala = Pegar_Numeros(objNota_Fiscal_Item.indEscala);
                //CNPJFab: Fabricante da Mercadoria
                prod.CNPJFab = Pegar_Numeros(objNota_Fiscal_Item.CNPJFab);
                //cBenef: Código de Benefício fiscal na UF aplicado ao item
                prod.cBenef = Pegar_Numeros(objNota_Fiscal_Item.cBenef);
                // cEANTrib: gTIN do produto
                if (objNota_Fiscal_Item.Produto.Codigo_GTIN != string.Empty)
                {
                    // cEANTrib mirrors cEAN: the product GTIN, or the literal SEM GTIN when the
                    // GTIN is empty.
                    prod.cEANTrib = objNota_Fiscal_Item.Produto.Codigo_GTIN;
                }
                else
                {
                    prod.cEANTrib = "SEM GTIN";
                }
                #region Espelhamento

                // An item without a unit mask uses its commercial unit, quantity and unit value as
                // the taxable ones.
                if (objNota_Fiscal_Item.Mascara_Unidade == null)
                {
                    prod.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Unidade_Medida.ID);
                    prod.qTrib = objNota_Fiscal_Item.Quantidade.Formatar_Numero_SQL(4);
                    prod.vUnTrib = objNota_Fiscal_Item.Valor_Unitario.Formatar_Numero_SQL(10);
                }
                else
                {
                    // With a mask, the quantity is converted to the destination unit and the
                    // taxable unit value is recomputed from the item total, rounded to 10
                    // decimals. For example, 10 boxes converted to 120 pieces with a total of
                    // 600.00 give vUnTrib 5. A converted quantity of zero or less leaves vUnTrib
                    // at 0.
                    decimal dblQuantidadeCalculada = objNota_Fiscal_Item.Mascara_Unidade.Pegar_Quantidade_Total_Destino(objNota_Fiscal_Item.Quantidade);
                    decimal vValorUnitarioCalculado = 0;
                    if (dblQuantidadeCalculada > 0) vValorUnitarioCalculado = decimal.Round(objNota_Fiscal_Item.Total_Produto_Servico / dblQuantidadeCalculada, 10);
                    prod.uTrib = Pegar_Texto_Acertado(objNota_Fiscal_Item.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    prod.qTrib = dblQuantidadeCalculada.Formatar_Numero_SQL(4);
                    prod.vUnTrib = vValorUnitarioCalculado.Formatar_Numero_SQL(10);
                }
                #endregion

                //indTot 0=Valor do item não compõe o valor total da NF-e / 1=total da NF-e
                if (!objNota_Fiscal_Item.Item_Entra_Total_Nota)
                {
                    // Items flagged as not entering the note total are marked 0 and all others 1;
                    // both kinds are still listed.
                    prod.indTot = "0";
                }
                else
                {
                    prod.indTot = "1";
                }
                //xPed: Pedido de Compra do cliente nesta opção é utilizado a variável por causa do comprimento do campo
                if (!string.IsNullOrWhiteSpace(strMascaraPedidoCliente))
                {
                    // The client order number is cut to 15 characters before cleaning.
                    prod.xPed = Pegar_Texto_Acertado(Pegar_Esquerda(strMascaraPedidoCliente, 15));
                }
                else
                {
                    prod.xPed = string.Empty;
                }
                //nItemPed: Ordem do item no pedido de compra do cliente
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                {
                    // When the recipient is a client, a parameter named NFE_nItemPed_MASK_CUST_
                    // followed by the client ID may hold a numeric format string. For example,
                    // format "000" with position "7" produces "007"; a position that is not an
                    // integer falls back to the raw text through the catch.
                    string vnItem_MASK_Formato = string.Empty;
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        vnItem_MASK_Formato = $"NFE_nItemPed_MASK_CUST_{objNota_Fiscal.Destinatario.Cliente.ID}";
                        vnItem_MASK_Formato = clsParametro.Pegar(myConexao, vnItem_MASK_Formato, "").Valor;
                    }
                    if (!string.IsNullOrWhiteSpace(vnItem_MASK_Formato))
                    {
                        try
                        {
                            prod.nItemPed = Convert.ToInt32(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente).ToString(vnItem_MASK_Formato);
                        }
                        catch (Exception)
                        {
                            prod.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        // Without a client or a format, the position text is sent unchanged.
                        prod.nItemPed = objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    prod.nItemPed = string.Empty;
                }

                //Se não fizer isso qd o o valor informado for 0(zero) apesar de informado ele gera rejeição
                try
                {
                    // A position whose Pegar_Numeros output converts to 0 is blanked. The empty
                    // catch keeps the value when Convert.ToInt32 throws, for example on an empty
                    // digit string.
                    if (Convert.ToInt32(Pegar_Numeros(prod.nItemPed)) == 0) prod.nItemPed = string.Empty;
                }
                catch (Exception)
                {
                }

                if (objNota_Fiscal_Item.Numero_FCI.ToString() != @"00000000-0000-0000-0000-000000000000")
                {
                    // The FCI number is sent in upper case; the same test adds the FCI note to
                    // infAdProd at the end of the pass.
                    prod.nFCI = objNota_Fiscal_Item.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    prod.nFCI = string.Empty;
                }
                //nRECOPI: Número do RECOPI, regra: Mandatório quando a NCM possuir "enquadramento" em AD/RECOPI = "3" (Informado no CST do item)
                prod.nRECOPI = string.Empty;
                // NT2013/005
                prod.vFrete = Formatar_Numero_SQL(0, 2);
                // All four apportioned values start at 0.00 and are replaced below only when the
                // note has a positive total for them.
                prod.vSeg = Formatar_Numero_SQL(0, 2);
                prod.vDesc = Formatar_Numero_SQL(0, 2);
                prod.vOutro = Formatar_Numero_SQL(0, 2);

                // Freight is split by the item's share of Total_Quantidade_x_Unitario, rounded to
                // 2 decimals, and the last item takes the remainder. With three items of 100.00, a
                // base of 300.00 and freight of 10.00, items one and two get 3.33 each, the
                // running sum is 6.66 and item three gets 3.34.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        // A single item takes the whole freight, with no division.
                        prod.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
                    }
                    else if (vIndex < objNota_Fiscal.Itens.Count)
                    {
                        vnReducao_Frete = decimal.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Frete, 2);
                        vvReducao_Frete = vvReducao_Frete + vnReducao_Frete;
                        prod.vFrete = vnReducao_Frete.Formatar_Numero_SQL(2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vIndex == objNota_Fiscal.Itens.Count)
                    {
                        // The last item's freight is the note total minus what the earlier items
                        // received, with no further rounding.
                        vnReducao_Frete = objNota_Fiscal.Total_Frete - vvReducao_Frete;
                        prod.vFrete = vnReducao_Frete.Formatar_Numero_SQL(2);
                    }
                }
                else
                {
                    prod.vFrete = Formatar_Numero_SQL(0, 2);
                }

                // Insurance follows the same proportional-then-remainder rule as freight, with its
                // own running sum.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prod.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
                    }
                    else if (vIndex < objNota_Fiscal.Itens.Count)
                    {
                        vnReducao_Seguro = decimal.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Seguro, 2);
                        vvReducao_Seguro = vvReducao_Seguro + vnReducao_Seguro;
                        prod.vSeg = vnReducao_Seguro.Formatar_Numero_SQL(2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vIndex == objNota_Fiscal.Itens.Count)
                    {
                        vnReducao_Seguro = objNota_Fiscal.Total_Seguro - vvReducao_Seguro;
                        prod.vSeg = vnReducao_Seguro.Formatar_Numero_SQL(2);
                    }
                }
                else
                {
                    prod.vSeg = Formatar_Numero_SQL(0, 2);
                }

                // The discount share is computed the same way but is held in a local reset on
                // every pass and written only when positive; a zero or negative result is sent as
                // 0.00. prod.vDesc must be set before the tax section, because the Simples
                // Nacional credit reads it back.
                decimal vnReducao_Desconto = 0;
                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        vnReducao_Desconto = objNota_Fiscal.Total_Desconto;
                    }
                    else if (vIndex < objNota_Fiscal.Itens.Count)
                    {
                        vnReducao_Desconto = decimal.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Desconto, 2);
                        vvReducao_Desconto = vvReducao_Desconto + vnReducao_Desconto;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vIndex == objNota_Fiscal.Itens.Count)
                    {
                        // The last item's discount is the note total minus the earlier shares,
                        // subject to the positive check below.
                        vnReducao_Desconto = objNota_Fiscal.Total_Desconto - vvReducao_Desconto;
                    }
                }

                if (vnReducao_Desconto > 0)
                {
                    prod.vDesc = vnReducao_Desconto.Formatar_Numero_SQL(2);
                }
                else
                {
                    prod.vDesc = Formatar_Numero_SQL(0, 2);
                }

                // Accessory expenses use the freight rule and fill vOutro.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        prod.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
                    }
                    else if (vIndex < objNota_Fiscal.Itens.Count)
                    {
                        vnReducao_Despesas = decimal.Round(objNota_Fiscal_Item.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario * objNota_Fiscal.Total_Despesas_Acessorias, 2);
                        vvReducao_Despesas = vvReducao_Despesas + vnReducao_Despesas;
                        prod.vOutro = vnReducao_Despesas.Formatar_Numero_SQL(2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vIndex == objNota_Fiscal.Itens.Count)
                    {
                        vnReducao_Despesas = objNota_Fiscal.Total_Despesas_Acessorias - vvReducao_Despesas;
                        prod.vOutro = vnReducao_Despesas.Formatar_Numero_SQL(2);
                    }
                }
                else
                {
                    prod.vOutro = Formatar_Numero_SQL(0, 2);
                }

                // prod hangs under det; the DI, detExport and comb rows below take prod as their
                // parent.
                prod.detRow = det;
                objDataSet.prod.AddprodRow(prod);

                #endregion

                #endregion

                #region Declarações de Importação

                // Each import declaration of the item becomes a DI row with its additions as adi
                // children; both dates are written as yyyy-MM-dd.
                foreach (clsNota_Fiscal_Propria_Item_DI objNota_Fiscal_Item_DI in objNota_Fiscal_Item.Declaracoes_Importacao)
                {
                    var objDI = objDataSet.DI.NewDIRow();
                    objDI.nDI = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.Numero);
                    objDI.dDI = objNota_Fiscal_Item_DI.Data_Registro.ToString(@"yyyy-MM-dd");
                    objDI.xLocDesemb = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.Local_Desembaraco);
                    objDI.UFDesemb = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.UF_Desembaraco);
                    objDI.dDesemb = objNota_Fiscal_Item_DI.Data_Desembaraco.ToString(@"yyyy-MM-dd");
                    // Transport mode and intermediation type are the integer values of their
                    // enums.
                    objDI.tpViaTransp = ((int)objNota_Fiscal_Item_DI.Via_Transporte).ToString();
                    objDI.vAFRMM = objNota_Fiscal_Item_DI.Valor_AFRMM.Formatar_Numero_SQL(2);
                    //1 - Importação por conta própria
                    //2 - Importação por conta e ordem
                    //3 - Importação por encomenda
                    objDI.tpIntermedio = ((int)objNota_Fiscal_Item_DI.Tipo_Intermediacao).ToString();
                    // The acquirer CNPJ is copied as stored, without digit extraction.
                    objDI.CNPJ = objNota_Fiscal_Item_DI.Adquirente_CNPJ;
                    // UFTerceiro is the acquirer state abbreviation, or empty when no state object
                    // is set.
                    if (objNota_Fiscal_Item_DI.Adquirente_UF != null) objDI.UFTerceiro = objNota_Fiscal_Item_DI.Adquirente_UF.Sigla; else objDI.UFTerceiro = string.Empty;
                    objDI.cExportador = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI.Codigo_Exportador);
                    objDI.prodRow = prod;
                    objDataSet.DI.AddDIRow(objDI);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao objNota_Fiscal_Item_DI_Adicao in objNota_Fiscal_Item_DI.Adicoes)
                    {
                        var objAdicao = objDataSet.adi.NewadiRow();
                        // Addition number and sequence are formatted with zero decimals.
                        objAdicao.nAdicao = Formatar_Numero_SQL(objNota_Fiscal_Item_DI_Adicao.Numero, 0);
                        objAdicao.nSeqAdic = Formatar_Numero_SQL(objNota_Fiscal_Item_DI_Adicao.Sequencial, 0);
                        objAdicao.cFabricante = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI_Adicao.Codigo_Fabricante);
                        objAdicao.vDescDI = objNota_Fiscal_Item_DI_Adicao.Valor_Desconto.Formatar_Numero_SQL(2);
                        objAdicao.nDraw = Pegar_Texto_Acertado(objNota_Fiscal_Item_DI_Adicao.Numero_Drawback);
                        objAdicao.DIRow = objDI;
                        objDataSet.adi.AddadiRow(objAdicao);
                    }
                }

                #endregion

                #region Informações de Exportacao

                //Utilizar a tag RE quando: Exportação Direta ou por Comercial Exportadora (trading)
                foreach (clsNota_Fiscal_Propria_Item_Exportacao objNota_Fiscal_Item_Exportacao in objNota_Fiscal_Item.Informacoes_Exportacao)
                {
                    // Every export entry adds a detExport row with its drawback number. The
                    // exportInd child is added only when the export registration number has text,
                    // and it then carries the referenced key and the exported quantity with 2
                    // decimals.
                    var objDetExport = objDataSet.detExport.NewdetExportRow();
                    objDetExport.nDraw = Pegar_Texto_Acertado(objNota_Fiscal_Item_Exportacao.Numero_Drawback);
                    objDetExport.prodRow = prod;
                    objDataSet.detExport.AdddetExportRow(objDetExport);

                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item_Exportacao.Numero_Registro_Exportacao))
                    {
                        //Utilizar a tag RE quando: Exportação Direta ou por Comercial Exportadora (trading)
                        var objExportInd = objDataSet.exportInd.NewexportIndRow();
                        objExportInd.nRE = objNota_Fiscal_Item_Exportacao.Numero_Registro_Exportacao;

                        //Utilizar a tag: chNFE quando: Exportação Indireta via Comercial Exportadora (Trading) na 2ª NF.
                        // Quando utilizado a tag "chNFe" os campos: "nRE" e "qExport" são obrigatórios
                        objExportInd.chNFe = objNota_Fiscal_Item_Exportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        objExportInd.qExport = objNota_Fiscal_Item_Exportacao.Quantidade_Exportado.Formatar_Numero_SQL(2);
                        objExportInd.detExportRow = objDetExport;
                        objDataSet.exportInd.AddexportIndRow(objExportInd);
                    }
                }

                #endregion

                #region Combustivel

                // The CFOP digits select the fuel group; only the codes in the list below get a
                // comb row.
                string vCFOP = Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);
                //Destinada apenas para operações com combustiveis
                //5651=Venda de combustível ou lubrificante para consumo ...
                //6651=Venda de combustível ou lubrificante para consumo ...
                //5655=Venda de combustível ou lubrificante adquirido ou recebido de terceiros destinado a consumo ...
                //6655=Venda de combustível ou lubrificante adquirido ou recebido de terceiros destinado a consumo ...
                if (vCFOP == "1651" ||
                    vCFOP == "1652" ||
                    vCFOP == "1653" ||
                    vCFOP == "1658" ||
                    vCFOP == "1659" ||
                    vCFOP == "1660" ||
                    vCFOP == "1661" ||
                    vCFOP == "1662" ||
                    vCFOP == "1663" ||
                    vCFOP == "1664" ||
                    vCFOP == "2651" ||
                    vCFOP == "2652" ||
                    vCFOP == "2653" ||
                    vCFOP == "2658" ||
                    vCFOP == "2659" ||
                    vCFOP == "2660" ||
                    vCFOP == "2661" ||
                    vCFOP == "2662" ||
                    vCFOP == "2663" ||
                    vCFOP == "2664" ||
                    vCFOP == "3651" ||
                    vCFOP == "3652" ||
                    vCFOP == "3653" ||
                    vCFOP == "5651" ||
                    vCFOP == "5652" ||
                    vCFOP == "5653" ||
                    vCFOP == "5654" ||
                    vCFOP == "5655" ||
                    vCFOP == "5656" ||
                    vCFOP == "5657" ||
                    vCFOP == "5658" ||
                    vCFOP == "5659" ||
                    vCFOP == "5660" ||
                    vCFOP == "5661" ||
                    vCFOP == "5662" ||
                    vCFOP == "5663" ||
                    vCFOP == "5664" ||
                    vCFOP == "5665" ||
                    vCFOP == "5666" ||
                    vCFOP == "5667" ||
                    vCFOP == "6651" ||
                    vCFOP == "6652" ||
                    vCFOP == "6653" ||
                    vCFOP == "6654" ||
                    vCFOP == "6655" ||
                    vCFOP == "6656" ||
                    vCFOP == "6657" ||
                    vCFOP == "6658" ||
                    vCFOP == "6659" ||
                    vCFOP == "6660" ||
                    vCFOP == "6661" ||
                    vCFOP == "6662" ||
                    vCFOP == "6663" ||
                    vCFOP == "6664" ||
                    vCFOP == "6665" ||
                    vCFOP == "6666" ||
                    vCFOP == "6667" ||
                    vCFOP == "7651" ||
                    vCFOP == "7654" ||
                    vCFOP == "7667")
                {
                    // The ANP code and description come from the product when it has one; the
                    // percentage and part fields are zero in every branch, and UFCons is the
                    // recipient's state.
                    var comb = objDataSet.comb.NewcombRow();
                    //Código da ANP
                    if (objNota_Fiscal_Item.Produto.Codigo_ANP != null)
                    {
                        comb.cProdANP = objNota_Fiscal_Item.Produto.Codigo_ANP.ID;
                        comb.descANP = objNota_Fiscal_Item.Produto.Codigo_ANP.Descricao;
                        if (objNota_Fiscal_Item.Produto.Codigo_ANP.ID == "210203001")
                        {
                            comb.pGLP = 0.0M.Formatar_Numero_SQL(4);
                            comb.pGNn = 0.0M.Formatar_Numero_SQL(4);
                            comb.pGNi = 0.0M.Formatar_Numero_SQL(4);
                            comb.vPart = 0.0M.Formatar_Numero_SQL(2);
                        }
                        else
                        {
                            comb.pGLP = 0.0M.Formatar_Numero_SQL(4);
                            comb.pGNn = 0.0M.Formatar_Numero_SQL(4);
                            comb.pGNi = 0.0M.Formatar_Numero_SQL(4);
                            comb.vPart = 0.0M.Formatar_Numero_SQL(2);
                        }
                    }
                    else
                    {
                        // Without an ANP code, the code and description are sent empty.
                        comb.cProdANP = string.Empty;
                        comb.descANP = string.Empty;
                        comb.pGLP = 0.0M.Formatar_Numero_SQL(4);
                        comb.pGNn = 0.0M.Formatar_Numero_SQL(4);
                        comb.pGNi = 0.0M.Formatar_Numero_SQL(4);
                        comb.vPart = 0.0M.Formatar_Numero_SQL(2);
                    }
                    // CODIF and temperature quantity are always zero.
                    comb.CODIF = 0.0M.Formatar_Numero_SQL(2);
                    comb.qTemp = 0.0M.Formatar_Numero_SQL(4);
                    comb.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    comb.prodRow = prod;
                    objDataSet.comb.AddcombRow(comb);
                }
                #endregion

                #region Impostos

                // imposto hangs under det and must be added before ICMS, IPI, II, PIS, COFINS and
                // ICMSUFDest, which all reference it.
                var impostos = objDataSet.imposto.NewimpostoRow();
                impostos.detRow = det;
                // vTotTrib is the item's transparency value when positive, otherwise 0.00.
                if (objNota_Fiscal_Item.Lei_Transparencia_Valor_Total > 0.0M)
                {
                    impostos.vTotTrib = objNota_Fiscal_Item.Lei_Transparencia_Valor_Total.Formatar_Numero_SQL(2);
                }
                else
                {
                    impostos.vTotTrib = 0.0M.Formatar_Numero_SQL(2);
                }

                objDataSet.imposto.AddimpostoRow(impostos);

                string vorig = string.Empty;
                string vCST = string.Empty;
                string vCSOSN = string.Empty;
                // The ICMS parent is added first; the regime switch below then decides which child
                // group fills it.
                var ICMS = objDataSet.ICMS.NewICMSRow();
                ICMS.impostoRow = impostos;
                objDataSet.ICMS.AddICMSRow(ICMS);
                // orig defaults to "0" when the origin object is missing or its ID is blank.
                if (objNota_Fiscal_Item.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_ICMS_Origem.ID))
                {
                    vorig = objNota_Fiscal_Item.CST_ICMS_Origem.ID;
                    if (vorig == string.Empty)
                    {
                        vorig = "0"; // Nacional
                    }
                }
                else // Se tem nota e está NULA então coloca default
                {
                    vorig = "0"; // Nacional
                }

                // vCST is the item's ICMS CST ID; vCSOSN stays empty unless the item has a
                // non-blank CSOSN.
                vCST = objNota_Fiscal_Item.CST_ICMS.ID;
                if (objNota_Fiscal_Item.CSOSN != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CSOSN.ID))
                {
                    vCSOSN = objNota_Fiscal_Item.CSOSN.ID;
                }

                //#Se regime tributário for SIMPLES Nacional então converte para CSOSN
                //#101-Tributada pelo Simples Nacional com permissão de crédito
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // For a Simples Nacional branch a missing CSOSN defaults to "101"; other
                    // regimes ignore the CSOSN and switch on the CST.
                    if (string.IsNullOrWhiteSpace(vCSOSN))
                    {
                        vCSOSN = "101";
                    }
                }

                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    // Each CST case builds one child group. The ICMS value sent leaves out FCP:
                    // with ICMS_Valor 120.00 and ICMS_vFCP 20.00, vICMS is 100.00 and vFCP is
                    // 20.00. modBC is fixed at 0 in every case that sends it.
                    switch (vCST)
                    {
                        case "00":
                            {
                                //Tributada integralmente
                                var ICMS00 = objDataSet.ICMS00.NewICMS00Row();
                                ICMS00.orig = vorig;
                                ICMS00.CST = "00";

                                //#Modalidade de determinação da BC do ICMS
                                //#0=Margem Valor Agregado (%)
                                //#1=Pauta (valor)
                                //#2=Preço Tabelado Máx. (valor)
                                //#3=Valor da Operação
                                ICMS00.modBC = "0";

                                ICMS00.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                // CST 00 sends the item rate unchanged, while CST 10 below
                                // subtracts the FCP rate from it.
                                ICMS00.pICMS = (objNota_Fiscal_Item.ICMS_Aliquota).Formatar_Numero_SQL(2);


                                ICMS00.vICMS = (objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);

                                ICMS00.pFCP = objNota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                                ICMS00.vFCP = objNota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                                ICMS00.ICMSRow = ICMS;
                                objDataSet.ICMS00.AddICMS00Row(ICMS00);
                                break;
                            }
                        case "10":
                            {
                                //Tributada e com cobrança do ICMS por substituição tributária
                                var ICMS10 = objDataSet.ICMS10.NewICMS10Row();
                                ICMS10.orig = vorig;
                                ICMS10.CST = "10";

                                //*****************************************************
                                //#Modalidade de determinação da BC do ICMS
                                //#0=Margem Valor Agregado (%)
                                //#1=Pauta (valor)
                                //#2=Preço Tabelado Máx. (valor)
                                //#3=Valor da Operação
                                ICMS10.modBC = "0";

                                ICMS10.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                // The rate sent here is the item rate minus the FCP rate, so 20.00
                                // with a pFCP of 2.00 becomes 18.00.
                                ICMS10.pICMS = (objNota_Fiscal_Item.ICMS_Aliquota - objNota_Fiscal_Item.ICMS_pFCP).Formatar_Numero_SQL(2);
                                ICMS10.vICMS = (objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);
                                ICMS10.vBCFCP = objNota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                ICMS10.pFCP = objNota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                                ICMS10.vFCP = objNota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);

                                // The ST part uses modBCST 4, the item IVA as pMVAST, no ST base
                                // reduction and the recipient state's internal rate as pICMSST;
                                // every ST group in this method follows this pattern.
                                ICMS10.modBCST = "4";

                                ICMS10.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                ICMS10.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMS10.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                // pICMSST comes from the recipient's state record, not from the
                                // item.
                                ICMS10.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMS10.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                ICMS10.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMS10.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMS10.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                ICMS10.ICMSRow = ICMS;
                                objDataSet.ICMS10.AddICMS10Row(ICMS10);
                                break;
                            }
                        case "20":
                            {
                                //Com redução de base de cálculo
                                var ICMS20 = objDataSet.ICMS20.NewICMS20Row();
                                ICMS20.orig = vorig;
                                ICMS20.CST = "20";

                                //#Modalidade de determinação da BC do ICMS
                                //#0=Margem Valor Agregado (%)
                                //#1=Pauta (valor)
                                //#2=Preço Tabelado Máx. (valor)
                                //#3=Valor da Operação
                                ICMS20.modBC = "0";

                                // CST 20 sends the item's reduction percentage together with its
                                // stored base; the desonerated value goes out with the fixed
                                // motive 9 set below.
                                ICMS20.pRedBC = objNota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                ICMS20.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS20.pICMS = objNota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                ICMS20.vBCFCP = objNota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                ICMS20.pFCP = objNota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                                ICMS20.vFCP = objNota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                                ICMS20.vICMS = (objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);

                                //*************************************
                                //#Documentação específicas
                                ICMS20.vICMSDeson = objNota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                //#Motivo da desoneração do ICMS
                                //#3=Uso na agropecuária
                                //#9=Outros
                                ICMS20.motDesICMS = "9";
                                ICMS20.ICMSRow = ICMS;
                                objDataSet.ICMS20.AddICMS20Row(ICMS20);
                                break;
                            }
                        case "30":
                            {
                                //Isenta ou não tributada e com cobrança do ICMS por substituição tributária
                                var ICMS30 = objDataSet.ICMS30.NewICMS30Row();
                                ICMS30.orig = vorig;
                                ICMS30.CST = "30";
                                // CST 30 has no own ICMS, only the ST part and the desoneration.
                                ICMS30.modBCST = "4";
                                ICMS30.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                ICMS30.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMS30.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS30.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMS30.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                ICMS30.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMS30.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMS30.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);

                                //*************************************
                                //#Documentação específicas
                                ICMS30.vICMSDeson = objNota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                //#Motivo da desoneração do ICMS
                                //#3=Uso na agropecuária
                                //#9=Outros
                                ICMS30.motDesICMS = "9";
                                ICMS30.ICMSRow = ICMS;
                                objDataSet.ICMS30.AddICMS30Row(ICMS30);
                                break;
                            }

                        case "40":
                        case "41":
                        case "50"://Menor Sequencia para SUFRAMA
                            {
                                //Isenta ou não tributada
                                var ICMS40 = objDataSet.ICMS40.NewICMS40Row();
                                ICMS40.orig = vorig;
                                // CSTs 40, 41 and 50 share this group and each keeps its own code
                                // in CST.
                                ICMS40.CST = vCST;

                                //*************************************
                                //#Documentação específicas
                                ICMS40.vICMSDeson = objNota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                //#Motivo da desoneração do ICMS
                                //#3=Uso na agropecuária
                                //#9=Outros
                                ICMS40.motDesICMS = "9";
                                ICMS40.ICMSRow = ICMS;
                                objDataSet.ICMS40.AddICMS40Row(ICMS40);
                                break;
                            }
                        case "51":
                            {
                                //Diferimento
                                var ICMS51 = objDataSet.ICMS51.NewICMS51Row();
                                ICMS51.orig = vorig;
                                ICMS51.CST = "51";
                                ICMS51.modBC = "0";
                                ICMS51.pRedBC = objNota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                ICMS51.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS51.pICMS = objNota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                // For CST 51 the operation ICMS, deferral percentage and deferred
                                // value are fixed at zero; only base, reduction, rate and ICMS net
                                // of FCP come from the item.
                                ICMS51.vICMSOp = 0.0M.Formatar_Numero_SQL(2);
                                ICMS51.pDif = 0.0M.Formatar_Numero_SQL(2);
                                ICMS51.vICMSDif = 0.0M.Formatar_Numero_SQL(2);
                                ICMS51.vICMS = (objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);

                                ICMS51.vBCFCP = objNota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                ICMS51.pFCP = objNota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                                ICMS51.vFCP = objNota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);
                                ICMS51.ICMSRow = ICMS;
                                objDataSet.ICMS51.AddICMS51Row(ICMS51);
                                break;
                            }
                        case "60":
                            {
                                var ICMS60 = objDataSet.ICMS60.NewICMS60Row();
                                ICMS60.orig = vorig;
                                ICMS60.CST = "60";
                                ICMS60.vBCSTRet = objNota_Fiscal_Item.ICMS_vBCSTRet.Formatar_Numero_SQL(2);
                                ICMS60.pST = objNota_Fiscal_Item.ICMS_pST.Formatar_Numero_SQL(2);
                                ICMS60.vICMSSTRet = objNota_Fiscal_Item.ICMS_vICMSSTRet.Formatar_Numero_SQL(2);
                                // For CST 60 the retained ST values come from the item, while the
                                // three retained-FCP fields are fixed "0" strings.
                                ICMS60.vBCFCPSTRet = "0";
                                ICMS60.pFCPSTRet = "0";
                                ICMS60.vFCPSTRet = "0";
                                ICMS60.ICMSRow = ICMS;
                                objDataSet.ICMS60.AddICMS60Row(ICMS60);
                                break;
                            }
                        case "70":
                            {
                                var ICMS70 = objDataSet.ICMS70.NewICMS70Row();
                                ICMS70.orig = vorig;
                                ICMS70.CST = "70";
                                ICMS70.modBC = "0";
                                ICMS70.pRedBC = objNota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                ICMS70.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS70.pICMS = objNota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                ICMS70.vICMS = (objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);

                                ICMS70.vBCFCP = objNota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                ICMS70.pFCP = objNota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                                ICMS70.vFCP = objNota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);


                                // CST 70 combines a reduced own base, FCP, the ST part and the
                                // desoneration.
                                ICMS70.modBCST = "4";

                                ICMS70.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                ICMS70.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMS70.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS70.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMS70.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);

                                ICMS70.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMS70.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMS70.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);

                                ICMS70.vICMSDeson = objNota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                //#Motivo da desoneração do ICMS
                                //#3=Uso na agropecuária
                                //#9=Outros
                                ICMS70.motDesICMS = "9";
                                ICMS70.ICMSRow = ICMS;
                                objDataSet.ICMS70.AddICMS70Row(ICMS70);
                                break;
                            }
                        case "90":
                            {
                                var ICMS90 = objDataSet.ICMS90.NewICMS90Row();
                                ICMS90.orig = vorig;
                                ICMS90.CST = "90";
                                ICMS90.modBC = "0";
                                ICMS90.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS90.pRedBC = objNota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                ICMS90.pICMS = objNota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                ICMS90.vICMS = (objNota_Fiscal_Item.ICMS_Valor - objNota_Fiscal_Item.ICMS_vFCP).Formatar_Numero_SQL(2);

                                ICMS90.vBCFCP = objNota_Fiscal_Item.ICMS_vBCFCP.Formatar_Numero_SQL(2);
                                ICMS90.pFCP = objNota_Fiscal_Item.ICMS_pFCP.Formatar_Numero_SQL(2);
                                ICMS90.vFCP = objNota_Fiscal_Item.ICMS_vFCP.Formatar_Numero_SQL(2);


                                // CST 90 sends every own, FCP, ST and desoneration field the item
                                // has.
                                ICMS90.modBCST = "4";

                                ICMS90.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                ICMS90.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMS90.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                ICMS90.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMS90.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);

                                ICMS90.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMS90.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMS90.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);

                                ICMS90.vICMSDeson = objNota_Fiscal_Item.ICMS_Valor_Desoneracao.Formatar_Numero_SQL(2);
                                //#Motivo da desoneração do ICMS
                                //#3=Uso na agropecuária
                                //#9=Outros
                                ICMS90.motDesICMS = "9";
                                ICMS90.ICMSRow = ICMS;
                                objDataSet.ICMS90.AddICMS90Row(ICMS90);
                                break;
                            }
                    }
                }
                else
                {
                    // Simples Nacional branches switch on the CSOSN resolved above.
                    switch (vCSOSN)
                    {
                        //Simples Nacional
                        case "101":
                            {
                                var ICMSSN101 = objDataSet.ICMSSN101.NewICMSSN101Row();
                                ICMSSN101.orig = vorig;
                                ICMSSN101.CSOSN = "101";
                                // The credit percentage is the branch's Simples rate; the credit
                                // value applies it to the item total minus the discount share
                                // parsed back from prod.vDesc with English culture. For example,
                                // rate 2.50, item 200.00 and vDesc 20.00 give 2.50 / 100 × 180.00
                                // = 4.50.
                                ICMSSN101.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                ICMSSN101.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(prod.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2));
                                ICMSSN101.ICMSRow = ICMS;
                                objDataSet.ICMSSN101.AddICMSSN101Row(ICMSSN101);
                                break;
                            }
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            {
                                var ICMSSN102 = objDataSet.ICMSSN102.NewICMSSN102Row();
                                ICMSSN102.orig = vorig;
                                // CSOSNs 102, 103, 300 and 400 carry only the origin and the code.
                                ICMSSN102.CSOSN = vCSOSN;
                                ICMSSN102.ICMSRow = ICMS;
                                objDataSet.ICMSSN102.AddICMSSN102Row(ICMSSN102);
                                break;
                            }
                        case "201":
                            {
                                var ICMSSN201 = objDataSet.ICMSSN201.NewICMSSN201Row();
                                ICMSSN201.orig = vorig;
                                ICMSSN201.CSOSN = "201";
                                ICMSSN201.modBCST = "4";
                                // pMVAST is the IVA when positive, otherwise 0.00; the other ST
                                // fields match the regular-regime ST groups.
                                if (objNota_Fiscal_Item.IVA > 0.0M)
                                {
                                    ICMSSN201.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    ICMSSN201.pMVAST = 0.0M.Formatar_Numero_SQL(2);
                                }
                                ICMSSN201.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMSSN201.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                ICMSSN201.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMSSN201.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);

                                ICMSSN201.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMSSN201.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMSSN201.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);

                                // CSOSN 201 also carries the credit, computed from the
                                // discount-adjusted item total as for CSOSN 101.
                                ICMSSN201.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                ICMSSN201.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(prod.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2));
                                ICMSSN201.ICMSRow = ICMS;
                                objDataSet.ICMSSN201.AddICMSSN201Row(ICMSSN201);
                                break;
                            }
                        case "202":
                        case "203":
                            {
                                //Com cobrança de ICMS por substituição tributária
                                var ICMSSN202 = objDataSet.ICMSSN202.NewICMSSN202Row();
                                ICMSSN202.orig = vorig;
                                // CSOSNs 202 and 203 send ST data with no credit fields.
                                ICMSSN202.CSOSN = vCSOSN;
                                ICMSSN202.modBCST = "4";
                                if (objNota_Fiscal_Item.IVA > 0.0M)
                                {
                                    ICMSSN202.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    ICMSSN202.pMVAST = 0.0M.Formatar_Numero_SQL(2);
                                }
                                ICMSSN202.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMSSN202.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                ICMSSN202.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMSSN202.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);
                                ICMSSN202.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMSSN202.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMSSN202.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);
                                ICMSSN202.ICMSRow = ICMS;
                                objDataSet.ICMSSN202.AddICMSSN202Row(ICMSSN202);
                                break;
                            }

                        //Simples Nacional - Tributacao pelo ICMS ANTERIOR a Retenção do Simples Nacional
                        case "500":
                            {

                                var ICMSSN500 = objDataSet.ICMSSN500.NewICMSSN500Row();
                                ICMSSN500.orig = vorig;
                                ICMSSN500.CSOSN = "500";
                                // CSOSN 500 mirrors CST 60: retained ST values from the item and
                                // fixed "0" retained FCP.
                                ICMSSN500.vBCSTRet = objNota_Fiscal_Item.ICMS_vBCSTRet.Formatar_Numero_SQL(2);
                                ICMSSN500.pST = objNota_Fiscal_Item.ICMS_pST.Formatar_Numero_SQL(2);
                                ICMSSN500.vICMSSTRet = objNota_Fiscal_Item.ICMS_vICMSSTRet.Formatar_Numero_SQL(2);
                                ICMSSN500.vBCFCPSTRet = "0";
                                ICMSSN500.pFCPSTRet = "0";
                                ICMSSN500.vFCPSTRet = "0";
                                ICMSSN500.ICMSRow = ICMS;
                                objDataSet.ICMSSN500.AddICMSSN500Row(ICMSSN500);
                                break;
                            }
                        //Outros : Tributação pelo Simples Nacional, CSOSN=900
                        case "900":
                            {
                                var ICMSSN900 = objDataSet.ICMSSN900.NewICMSSN900Row();
                                ICMSSN900.orig = vorig;
                                ICMSSN900.CSOSN = "900";
                                ICMSSN900.modBC = "0";
                                ICMSSN900.vBC = objNota_Fiscal_Item.ICMS_BC_Valor.Formatar_Numero_SQL(2);
                                // pRedBC is the item's reduction when positive, otherwise 0.00.
                                if (objNota_Fiscal_Item.ICMS_Reducao_Aliquota > 0.0M)
                                {
                                    ICMSSN900.pRedBC = objNota_Fiscal_Item.ICMS_Reducao_Aliquota.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    ICMSSN900.pRedBC = 0.0M.Formatar_Numero_SQL(2);
                                }
                                ICMSSN900.pICMS = objNota_Fiscal_Item.ICMS_Aliquota.Formatar_Numero_SQL(2);
                                // Unlike the regular-regime groups, vICMS here is the full
                                // ICMS_Valor, with FCP left in.
                                ICMSSN900.vICMS = objNota_Fiscal_Item.ICMS_Valor.Formatar_Numero_SQL(2);
                                ICMSSN900.modBCST = "4";
                                if (objNota_Fiscal_Item.IVA > 0.0M)
                                {
                                    ICMSSN900.pMVAST = objNota_Fiscal_Item.IVA.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    ICMSSN900.pMVAST = 0.0M.Formatar_Numero_SQL(2);
                                }
                                ICMSSN900.pRedBCST = 0.0M.Formatar_Numero_SQL(2);
                                ICMSSN900.vBCST = objNota_Fiscal_Item.ICMS_ST_BC_Valor.Formatar_Numero_SQL(2);
                                ICMSSN900.pICMSST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna.Formatar_Numero_SQL(2);
                                ICMSSN900.vICMSST = objNota_Fiscal_Item.ICMS_ST_Valor.Formatar_Numero_SQL(2);

                                ICMSSN900.vBCFCPST = objNota_Fiscal_Item.ICMS_vBCFCPST.Formatar_Numero_SQL(2);
                                ICMSSN900.pFCPST = objNota_Fiscal_Item.ICMS_pFCPST.Formatar_Numero_SQL(2);
                                ICMSSN900.vFCPST = objNota_Fiscal_Item.ICMS_vFCPST.Formatar_Numero_SQL(2);

                                // The credit is filled only when both the item total and the
                                // Simples rate are positive; otherwise both credit fields are "0".
                                if (objNota_Fiscal_Item.Total_Produto_Servico > 0.0M && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0M)
                                {
                                    ICMSSN900.pCredSN = objNota_Fiscal.Filial.Aliquota_Simples_Nacional.Formatar_Numero_SQL(2);
                                    ICMSSN900.vCredICMSSN = ((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100 * (objNota_Fiscal_Item.Total_Produto_Servico - Convert.ToDecimal(prod.vDesc, new System.Globalization.CultureInfo("en")))).Formatar_Numero_SQL(2));
                                }
                                else
                                {
                                    ICMSSN900.pCredSN = "0";
                                    ICMSSN900.vCredICMSSN = "0";
                                }
                                ICMSSN900.ICMSRow = ICMS;
                                objDataSet.ICMSSN900.AddICMSSN900Row(ICMSSN900);
                                break;
                            }
                    }
                }

                // No IPI group is ever sent for model 65.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65") //Se modelo 65 então NFC-e
                {
                    // The IPI group exists when the item has a non-blank IPI CST or a positive IPI
                    // rate; cEnq defaults to "999" when the item has none.
                    if (objNota_Fiscal_Item.CST_IPI != null && !string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_IPI.ID) || objNota_Fiscal_Item.IPI_Aliquota > 0)
                    {
                        var IPI = objDataSet.IPI.NewIPIRow();
                        // CNPJProd and cSelo are empty and qSelo is zero on every IPI row.
                        IPI.CNPJProd = string.Empty;
                        IPI.cSelo = string.Empty;
                        IPI.qSelo = Formatar_Numero_SQL(0, 2);
                        if (string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CENQ_IPI)) IPI.cEnq = "999"; else IPI.cEnq = objNota_Fiscal_Item.CENQ_IPI;
                        IPI.impostoRow = impostos;
                        objDataSet.IPI.AddIPIRow(IPI);


                        string vCST_IPI = string.Empty;
                        // A missing CST object defaults to "50"; CSTs 00, 49, 50 and 99 build
                        // IPITrib, and any other value builds IPINT.
                        if (objNota_Fiscal_Item.CST_IPI == null) vCST_IPI = "50"; else vCST_IPI = objNota_Fiscal_Item.CST_IPI.ID;


                        if (vCST_IPI == "00" | vCST_IPI == "49" | vCST_IPI == "50" | vCST_IPI == "99")
                        {
                            var IPITrib = objDataSet.IPITrib.NewIPITribRow();
                            IPITrib.CST = vCST_IPI;
                            // The IPI base is the stored base when positive, otherwise the item
                            // total when there is a rate, otherwise zero. For example, no stored
                            // base, a rate of 10.00 and an item of 500.00 send vBC 500.00.
                            if (objNota_Fiscal_Item.IPI_BC_Valor > 0.0M)
                            {
                                IPITrib.vBC = objNota_Fiscal_Item.IPI_BC_Valor.Formatar_Numero_SQL(2);
                            }
                            else
                            {
                                if (objNota_Fiscal_Item.IPI_Aliquota > 0.0M)
                                {
                                    IPITrib.vBC = objNota_Fiscal_Item.Total_Produto_Servico.Formatar_Numero_SQL(2);
                                }
                                else
                                {
                                    IPITrib.vBC = 0.0M.Formatar_Numero_SQL(2);
                                }
                            }
                            IPITrib.pIPI = objNota_Fiscal_Item.IPI_Aliquota.Formatar_Numero_SQL(2);
                            IPITrib.vIPI = objNota_Fiscal_Item.IPI_Valor.Formatar_Numero_SQL(2);
                            IPITrib.qUnid = objNota_Fiscal_Item.IPI_qUnid.Formatar_Numero_SQL(2);
                            // vUnid uses 4 decimals, while qUnid uses 2.
                            IPITrib.vUnid = objNota_Fiscal_Item.IPI_vUnid.Formatar_Numero_SQL(4);
                            IPITrib.IPIRow = IPI;
                            objDataSet.IPITrib.AddIPITribRow(IPITrib);
                        }
                        else
                        {
                            // IPINT carries only the CST.
                            var IPINT = objDataSet.IPINT.NewIPINTRow();
                            IPINT.CST = vCST_IPI;
                            IPINT.IPIRow = IPI;
                            objDataSet.IPINT.AddIPINTRow(IPINT);
                        }
                    }
                }


                bool vII_Acrescentar = false;

                // vCFOP is rebuilt from the item CFOP in the same way as in the fuel section.
                vCFOP = Pegar_Numeros(objNota_Fiscal_Item.CFOPP.ID);

                // II is added when the item has a positive II base or value; without them, only a
                // CFOP whose first digit is 3 adds it, except for the five codes listed below.
                if (objNota_Fiscal_Item.II_BC_Valor > 0 || objNota_Fiscal_Item.II_Valor > 0)
                {
                    vII_Acrescentar = true;
                }
                else
                {
                    if (Pegar_Esquerda(vCFOP, 1) == "3")
                    {
                        if (vCFOP == "3201" | vCFOP == "3202" | vCFOP == "3211" | vCFOP == "3503" | vCFOP == "3553")
                        {
                            vII_Acrescentar = false;
                        }
                        else
                        {
                            vII_Acrescentar = true;
                        }
                    }
                    else
                    {
                        vII_Acrescentar = false;
                    }
                }

                if (vII_Acrescentar)
                {
                    //Utilizar a tag II na Importação de produtos do exterior
                    var II = objDataSet.II.NewIIRow();
                    // Base, customs expenses, II and IOF come straight from the item, even when
                    // they are zero on the CFOP-driven path.
                    II.vBC = objNota_Fiscal_Item.II_BC_Valor.Formatar_Numero_SQL(2);
                    II.vDespAdu = objNota_Fiscal_Item.II_Valor_Despesas_Aduaneiras.Formatar_Numero_SQL(2);
                    II.vII = objNota_Fiscal_Item.II_Valor.Formatar_Numero_SQL(2);
                    II.vIOF = objNota_Fiscal_Item.II_Valor_IOF.Formatar_Numero_SQL(2);
                    // Each added II feeds vvII_Valor, which becomes ICMSTot.vII.
                    vvII_Valor += objNota_Fiscal_Item.II_Valor;

                    II.impostoRow = impostos;
                    objDataSet.II.AddIIRow(II);
                }

                // The PIS parent is added before the CST decides its child group.
                var PIS = objDataSet.PIS.NewPISRow();
                PIS.impostoRow = impostos;
                objDataSet.PIS.AddPISRow(PIS);

                string vCST_Pis = string.Empty;
                // A missing or blank PIS CST is inferred: "01" when the item has a positive PIS
                // value, otherwise "08".
                if (objNota_Fiscal_Item.CST_PIS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_PIS.ID))
                {
                    if (objNota_Fiscal_Item.PIS_Valor > 0.0M)
                    {
                        vCST_Pis = "01";
                    }
                    else
                    {
                        vCST_Pis = "08";
                    }
                }
                else
                {
                    vCST_Pis = objNota_Fiscal_Item.CST_PIS.ID;
                }

                // CSTs 01 and 02 send base, rate and value; 04 to 09 send only the CST; anything
                // else, such as 03 or 49, goes to PISOutr with zero quantity fields.
                if (vCST_Pis == "01" || vCST_Pis == "02")
                {
                    var PISAliq = objDataSet.PISAliq.NewPISAliqRow();
                    PISAliq.CST = vCST_Pis; //01=OperaçãoTributável BaseCalculo=ValorDaOperação
                    PISAliq.vBC = objNota_Fiscal_Item.PIS_BC_Valor.Formatar_Numero_SQL(2);
                    PISAliq.pPIS = objNota_Fiscal_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                    PISAliq.vPIS = objNota_Fiscal_Item.PIS_Valor.Formatar_Numero_SQL(2);
                    PISAliq.PISRow = PIS;
                    objDataSet.PISAliq.AddPISAliqRow(PISAliq);
                }
                else if (vCST_Pis == "04" | vCST_Pis == "05" | vCST_Pis == "06" | vCST_Pis == "07" | vCST_Pis == "08" | vCST_Pis == "09")
                {
                    var PISNT = objDataSet.PISNT.NewPISNTRow();
                    PISNT.CST = vCST_Pis;
                    PISNT.PISRow = PIS;
                    objDataSet.PISNT.AddPISNTRow(PISNT);
                }
                else
                {
                    var PISOutr = objDataSet.PISOutr.NewPISOutrRow();
                    PISOutr.CST = vCST_Pis;
                    PISOutr.vBC = objNota_Fiscal_Item.PIS_BC_Valor.Formatar_Numero_SQL(2);
                    PISOutr.pPIS = objNota_Fiscal_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                    PISOutr.vPIS = objNota_Fiscal_Item.PIS_Valor.Formatar_Numero_SQL(2);
                    PISOutr.qBCProd = 0.0M.Formatar_Numero_SQL(2);
                    PISOutr.vAliqProd = 0.0M.Formatar_Numero_SQL(2);
                    PISOutr.PISRow = PIS;
                    objDataSet.PISOutr.AddPISOutrRow(PISOutr);
                }

                // CST 05, besides its PISNT row, gets a PISST group under imposto, using the
                // item's ST base and value with the ordinary PIS rate.
                if (vCST_Pis == "05")
                {
                    var PISST = objDataSet.PISST.NewPISSTRow();
                    PISST.vBC = objNota_Fiscal_Item.PISST_vBC.Formatar_Numero_SQL(2);
                    PISST.pPIS = objNota_Fiscal_Item.PIS_Aliquota.Formatar_Numero_SQL(2);
                    PISST.vPIS = objNota_Fiscal_Item.PISST_vPIS.Formatar_Numero_SQL(2);
                    PISST.qBCProd = 0.0M.Formatar_Numero_SQL(2);
                    PISST.vAliqProd = 0.0M.Formatar_Numero_SQL(2);
                    PISST.impostoRow = impostos;
                    objDataSet.PISST.AddPISSTRow(PISST);
                }

                // COFINS repeats the PIS rules with its own fields: the same inference, the same
                // CST groups and the same extra group for 05.
                var COFINS = objDataSet.COFINS.NewCOFINSRow();
                COFINS.impostoRow = impostos;
                objDataSet.COFINS.AddCOFINSRow(COFINS);
                string vCST_COFINS = string.Empty;
                if (objNota_Fiscal_Item.CST_COFINS == null || string.IsNullOrWhiteSpace(objNota_Fiscal_Item.CST_COFINS.ID))
                {
                    if (objNota_Fiscal_Item.COFINS_Valor > 0.0M)
                    {
                        vCST_COFINS = "01";
                    }
                    else
                    {
                        vCST_COFINS = "08";
                    }
                }
                else
                {
                    vCST_COFINS = objNota_Fiscal_Item.CST_COFINS.ID;
                }

                if (vCST_COFINS == "01" || vCST_COFINS == "02")
                {
                    var COFINSAliq = objDataSet.COFINSAliq.NewCOFINSAliqRow();
                    COFINSAliq.CST = vCST_COFINS;//01=OperaçãoTributável BaseCalculo=ValorDaOperação
                    COFINSAliq.vBC = objNota_Fiscal_Item.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                    COFINSAliq.pCOFINS = objNota_Fiscal_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                    COFINSAliq.vCOFINS = objNota_Fiscal_Item.COFINS_Valor.Formatar_Numero_SQL(2);
                    COFINSAliq.COFINSRow = COFINS;
                    objDataSet.COFINSAliq.AddCOFINSAliqRow(COFINSAliq);
                }
                else if (vCST_COFINS == "04" | vCST_COFINS == "05" | vCST_COFINS == "06" | vCST_COFINS == "07" | vCST_COFINS == "08" | vCST_COFINS == "09")
                {
                    var COFINSNT = objDataSet.COFINSNT.NewCOFINSNTRow();
                    COFINSNT.CST = vCST_COFINS;
                    COFINSNT.COFINSRow = COFINS;
                    objDataSet.COFINSNT.AddCOFINSNTRow(COFINSNT);
                }
                else
                {
                    var COFINSOutr = objDataSet.COFINSOutr.NewCOFINSOutrRow();
                    COFINSOutr.CST = vCST_COFINS;
                    COFINSOutr.vBC = objNota_Fiscal_Item.COFINS_BC_Valor.Formatar_Numero_SQL(2);
                    COFINSOutr.pCOFINS = objNota_Fiscal_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                    COFINSOutr.vCOFINS = objNota_Fiscal_Item.COFINS_Valor.Formatar_Numero_SQL(2);
                    COFINSOutr.qBCProd = 0.0M.Formatar_Numero_SQL(2);
                    COFINSOutr.vAliqProd = 0.0M.Formatar_Numero_SQL(2);
                    COFINSOutr.COFINSRow = COFINS;
                    objDataSet.COFINSOutr.AddCOFINSOutrRow(COFINSOutr);
                }

                if (vCST_COFINS == "05")
                {
                    // COFINSST uses the item's COFINS ST base and value with the ordinary COFINS
                    // rate.
                    var COFINSST = objDataSet.COFINSST.NewCOFINSSTRow();
                    COFINSST.vBC = objNota_Fiscal_Item.COFINSST_vBC.Formatar_Numero_SQL(2);
                    COFINSST.pCOFINS = objNota_Fiscal_Item.COFINS_Aliquota.Formatar_Numero_SQL(2);
                    COFINSST.vCOFINS = objNota_Fiscal_Item.COFINSST_vCOFINS.Formatar_Numero_SQL(2);
                    COFINSST.qBCProd = 0.0M.Formatar_Numero_SQL(2);
                    COFINSST.vAliqProd = 0.0M.Formatar_Numero_SQL(2);
                    COFINSST.impostoRow = impostos;
                    objDataSet.COFINSST.AddCOFINSSTRow(COFINSST);
                }

                //M-ICMSUFDest OBRIGATÓRIOS apenas quando destinatário SEM IE, consumidor final, pois o
                //DIFAL para contribuinte-ICMS é recolhido integralmente na UF do Estado do Emitente.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    // dest[0] exists here because model 55 always builds a dest row above. The
                    // group needs an interstate operation, indFinal 1, a non-contributor recipient
                    // and at least one positive DIFAL amount on the item.
                    if (oide.idDest == "2" && oide.indFinal == "1" && objDataSet.dest[0].indIEDest == "9")  // 2 - Operação interestadual, Tag: Consumidor final 1 - Sim e 9 - Não Contribuinte
                    {
                        if (objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFRemet > 0.0M || objNota_Fiscal_Item.ICMS_DIFAL_vICMSUFDest > 0.0M)
                        {
                            clsNota_Fiscal_Propria_Item objNota_Fiscal_Item_Selecionado = objNota_Fiscal_Item;

                            var ICMSUFDest = objDataSet.ICMSUFDest.NewICMSUFDestRow();
                            // The FCP base reuses the item's DIFAL base value.
                            ICMSUFDest.vBCFCPUFDest = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDest.vBCUFDest = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_vBCUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDest.pFCPUFDest = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_pFCPUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDest.pICMSUFDest = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_pICMSUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDest.pICMSInter = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_pICMSInter.Formatar_Numero_SQL(2);
                            ICMSUFDest.pICMSInterPart = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_pICMSInterPart.Formatar_Numero_SQL(2);
                            ICMSUFDest.vFCPUFDest = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDest.vICMSUFDest = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
                            ICMSUFDest.vICMSUFRemet = objNota_Fiscal_Item_Selecionado.ICMS_DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);
                            ICMSUFDest.impostoRow = impostos;
                            objDataSet.ICMSUFDest.AddICMSUFDestRow(ICMSUFDest);
                        }
                    }
                }

                #endregion

                #region "Verificar se existe alguma descrição a ser incluida na informação adicional"
                // Builds the per-item additional text. With NFE_PED_CLI_ANFAVEA off, code "AB1",
                // order "P77" and position "5" give "SEU COD: AB1 SEU PEDIDO: P77 / Item: 5".
                string vDescSeuCod = string.Empty;
                string vDescSeuPedido = string.Empty;

                //Codigo do cliente
                if (strMascaraProdutoCodigoInterno != string.Empty)
                {
                    vDescSeuCod = "SEU COD: " + strMascaraProdutoCodigoInterno + " ";
                }
                if (strMascaraPedidoCliente != string.Empty)
                {
                    // With NFE_PED_CLI_ANFAVEA set to "1", order and position are pipe-delimited
                    // instead, and the position passes through Preencher_Zeros with length 3,
                    // giving for example "SEU COD: AB1 |P77|005|".
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        // formato  NOTA ANFAVEA SEFAZ ALEM DO 26 DIGITOS.
                        vDescSeuCod = vDescSeuCod + "|" + strMascaraPedidoCliente + "|";
                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            vDescSeuCod = vDescSeuCod + Preencher_Zeros(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        vDescSeuCod = vDescSeuCod + "SEU PEDIDO: " + strMascaraPedidoCliente + " ";
                        if (!string.IsNullOrWhiteSpace(objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente))
                        {
                            vDescSeuCod = vDescSeuCod + "/ Item: " + objNota_Fiscal_Item.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }
                if (objNota_Fiscal_Item.Numero_FCI.ToString() != @"00000000-0000-0000-0000-000000000000")
                {
                    // The FCI note uses the number in its ToString form, while prod.nFCI was
                    // upper-cased.
                    vDescSeuCod = vDescSeuCod + " [Resolucao do Senado Federal 13/12, FCI No. " + objNota_Fiscal_Item.Numero_FCI.ToString() + "]";
                }
                // Trimming removes the trailing space left after SEU COD or SEU PEDIDO when
                // nothing follows.
                vDescSeuCod = vDescSeuCod.Trim();

                string vInformacao_Adicional_Item;
                // The user text from NFE_infAdProd_Usuario follows the generated text after a
                // space, and the result is trimmed as a whole.
                vInformacao_Adicional_Item = vDescSeuCod + " " + objNota_Fiscal_Item.NFE_infAdProd_Usuario.Trim();
                vInformacao_Adicional_Item = vInformacao_Adicional_Item.Trim();

                if (!string.IsNullOrWhiteSpace(vInformacao_Adicional_Item))
                {
                    det.infAdProd = vInformacao_Adicional_Item;
                }
                else
                {
                    det.infAdProd = string.Empty;
                }

                // Only the generated part, without the user text, is written back to the item
                // through Atualizar_Informacao_Adicional_Item.
                objNota_Fiscal_Item.Atualizar_Informacao_Adicional_Item(vDescSeuCod.Trim());
                #endregion

                // vIndex advances last, so every section of the pass sees the current item's
                // 1-based position.
                vIndex += 1;
            }

            #endregion

            #region "Totais da Nota Fiscal"

            // The totals come from the note object's own aggregates, not from the item rows above,
            // except for vII.
            var itotal = objDataSet.total.NewtotalRow();
            itotal.infNFeRow = oinfNFe;
            objDataSet.total.AddtotalRow(itotal);

            var ICMSTot = objDataSet.ICMSTot.NewICMSTotRow();
            ICMSTot.vBC = objNota_Fiscal.ICMS_Valor_Base.Formatar_Numero_SQL(2);
            // vICMS leaves out FCP, as the item groups do, and vFCP further down sends it
            // separately.
            ICMSTot.vICMS = (objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP).Formatar_Numero_SQL(2);
            ICMSTot.vICMSDeson = objNota_Fiscal.ICMS_Desonerado.Formatar_Numero_SQL(2);
            ICMSTot.vBCST = objNota_Fiscal.ICMS_ST_Valor_Base.Formatar_Numero_SQL(2);
            ICMSTot.vST = objNota_Fiscal.ICMS_ST_Valor.Formatar_Numero_SQL(2);
            ICMSTot.vProd = objNota_Fiscal.Total_Produtos_Servicos.Formatar_Numero_SQL(2);
            ICMSTot.vFrete = objNota_Fiscal.Total_Frete.Formatar_Numero_SQL(2);
            ICMSTot.vSeg = objNota_Fiscal.Total_Seguro.Formatar_Numero_SQL(2);
            ICMSTot.vDesc = objNota_Fiscal.Total_Desconto.Formatar_Numero_SQL(2);
            ICMSTot.vII = vvII_Valor.Formatar_Numero_SQL(2);
            ICMSTot.vIPI = objNota_Fiscal.IPI_Valor.Formatar_Numero_SQL(2);
            ICMSTot.vPIS = objNota_Fiscal.PIS_Valor.Formatar_Numero_SQL(2);
            ICMSTot.vCOFINS = objNota_Fiscal.COFINS_Valor.Formatar_Numero_SQL(2);
            ICMSTot.vOutro = objNota_Fiscal.Total_Despesas_Acessorias.Formatar_Numero_SQL(2);
            ICMSTot.vNF = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
            // vTotTrib is the note transparency total when positive, otherwise 0.00.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0.0M)
            {
                ICMSTot.vTotTrib = objNota_Fiscal.Total_Tributos_Lei_Transparencia.Formatar_Numero_SQL(2);
            }
            else
            {
                ICMSTot.vTotTrib = 0.0M.Formatar_Numero_SQL(2);
            }

            // The DIFAL totals come from the note and are sent even when no item has an ICMSUFDest
            // group.
            ICMSTot.vFCPUFDest = objNota_Fiscal.DIFAL_vFCPUFDest.Formatar_Numero_SQL(2);
            ICMSTot.vICMSUFDest = objNota_Fiscal.DIFAL_vICMSUFDest.Formatar_Numero_SQL(2);
            ICMSTot.vICMSUFRemet = objNota_Fiscal.DIFAL_vICMSUFRemet.Formatar_Numero_SQL(2);

            ICMSTot.vFCP = objNota_Fiscal.ICMS_vFCP.Formatar_Numero_SQL(2);
            ICMSTot.vFCPST = objNota_Fiscal.ICMS_vFCPST.Formatar_Numero_SQL(2);
            // Retained FCP and returned IPI totals are always zero.
            ICMSTot.vFCPSTRet = 0.0M.Formatar_Numero_SQL(2);
            //Valor total do IPI devolvido
            vRatIpiDevol_vIPIDevol = 0.0M;
            ICMSTot.vIPIDevol = vRatIpiDevol_vIPIDevol.Formatar_Numero_SQL(2);

            ICMSTot.totalRow = itotal;
            objDataSet.ICMSTot.AddICMSTotRow(ICMSTot);

            #region "Espelhamento de Retencoes - Aba Impostos - Grupo RETTRIB"
            // The withheld-tax group is added when any of the seven procedure columns is positive;
            // each field then carries its own column or 0.00.
            if (Convert.ToDecimal(drRow["fiou_pis_valor_retido_fonte"]) > 0 | Convert.ToDecimal(drRow["fiou_cofins_valor_retido_fonte"]) > 0 | Convert.ToDecimal(drRow["fiou_csll_valor_retido_fonte"]) > 0 | Convert.ToDecimal(drRow["fiou_irrf_valor_retido_fonte_bc"]) > 0 | Convert.ToDecimal(drRow["fiou_irrf_valor_retido_fonte"]) > 0 | Convert.ToDecimal(drRow["fiou_prev_valor_retido_fonte_bc"]) > 0 | Convert.ToDecimal(drRow["fiou_prev_valor_retido_fonte"]) > 0)
            {
                var retTrib = objDataSet.retTrib.NewretTribRow();
                if (Convert.ToDecimal(drRow["fiou_pis_valor_retido_fonte"]) > 0) retTrib.vRetPIS = Convert.ToDecimal(drRow["fiou_pis_valor_retido_fonte"]).Formatar_Numero_SQL(2); else retTrib.vRetPIS = Formatar_Numero_SQL(0, 2);
                if (Convert.ToDecimal(drRow["fiou_cofins_valor_retido_fonte"]) > 0) retTrib.vRetCOFINS = Convert.ToDecimal(drRow["fiou_cofins_valor_retido_fonte"]).Formatar_Numero_SQL(2); else retTrib.vRetCOFINS = Formatar_Numero_SQL(0, 2);
                if (Convert.ToDecimal(drRow["fiou_csll_valor_retido_fonte"]) > 0) retTrib.vRetCSLL = Convert.ToDecimal(drRow["fiou_csll_valor_retido_fonte"]).Formatar_Numero_SQL(2); else retTrib.vRetCSLL = Formatar_Numero_SQL(0, 2);
                if (Convert.ToDecimal(drRow["fiou_irrf_valor_retido_fonte_bc"]) > 0) retTrib.vBCIRRF = Convert.ToDecimal(drRow["fiou_irrf_valor_retido_fonte_bc"]).Formatar_Numero_SQL(2); else retTrib.vBCIRRF = Formatar_Numero_SQL(0, 2);
                if (Convert.ToDecimal(drRow["fiou_irrf_valor_retido_fonte"]) > 0) retTrib.vIRRF = Convert.ToDecimal(drRow["fiou_irrf_valor_retido_fonte"]).Formatar_Numero_SQL(2); else retTrib.vIRRF = Formatar_Numero_SQL(0, 2);
                if (Convert.ToDecimal(drRow["fiou_prev_valor_retido_fonte_bc"]) > 0) retTrib.vBCRetPrev = Convert.ToDecimal(drRow["fiou_prev_valor_retido_fonte_bc"]).Formatar_Numero_SQL(2); else retTrib.vBCRetPrev = Formatar_Numero_SQL(0, 2);
                if (Convert.ToDecimal(drRow["fiou_prev_valor_retido_fonte"]) > 0) retTrib.vRetPrev = Convert.ToDecimal(drRow["fiou_prev_valor_retido_fonte"]).Formatar_Numero_SQL(2); else retTrib.vRetPrev = Formatar_Numero_SQL(0, 2);
                retTrib.totalRow = itotal;
                objDataSet.retTrib.AddretTribRow(retTrib);
            }
            #endregion

            #endregion

            #region "Transpotadora"

            // transp is always added. modFrete maps the freight-type enum for model 55, with
            // unknown values becoming 9; it is 9 for model 65 and stays unset for other models.
            var transp = objDataSet.transp.NewtranspRow();
            //T-TRANSP PARA PEGAR MODALIDADE DO FRETE
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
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
                transp.modFrete = "9";
            }
            // Wagon and ferry identifiers are always empty.
            transp.vagao = string.Empty;
            transp.balsa = string.Empty;
            transp.infNFeRow = oinfNFe;
            objDataSet.transp.AddtranspRow(transp);

            //T-TRANSPORT
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                // The carrier group needs a carrier and a model other than 65, but its data is
                // read from Transporte. A legal entity sends CNPJ and an IE through Pegar_Numeros,
                // a physical person sends CPF and no IE, and any other person type sends neither
                // document.
                var transporta = objDataSet.transporta.NewtransportaRow();
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    transporta.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    transporta.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    transporta.CNPJ = string.Empty;
                    transporta.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    transporta.CNPJ = string.Empty;
                    transporta.CPF = string.Empty;
                }

                transporta.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    transporta.IE = Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    transporta.IE = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is cleaned, cut to 60 characters and trimmed.
                    transporta.xEnder = Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    transporta.xEnder = string.Empty;
                }

                // The city name is sent only when the city object exists and its name has text.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    transporta.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    transporta.xMun = string.Empty;
                }

                // UF is set only when the city and its state abbreviation exist; a missing city or
                // a blank abbreviation sends an empty UF.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        transporta.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    transporta.UF = string.Empty;
                }
                transporta.transpRow = transp;
                objDataSet.transporta.AddtransportaRow(transporta);
            }

            //veicTransp
            var veicTransp = objDataSet.veicTransp.NewveicTranspRow();
            // The plate has hyphens and spaces removed, is limited to 7 characters with
            // Pegar_Direita and is upper-cased, so "abc-1d23" becomes "ABC1D23". The vehicle row
            // is added only when that result is not empty.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                if (Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    veicTransp.placa = Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();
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
                    objDataSet.veicTransp.AddveicTranspRow(veicTransp);
                }
            }

            //vol
            var vol = objDataSet.vol.NewvolRow();
            // qtyAdd becomes true as soon as any volume field has data, so an empty vol group is
            // never added.
            bool qtyAdd = false;
            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0M)
            {
                // A positive quantity is converted to a long and formatted with zero decimals;
                // weights use 3 decimals when positive.
                vol.qVol = Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                qtyAdd = true;
            }
            else
            {
                // A quantity of zero or less sends 0.00, formatted with 2 decimals instead of 0.
                vol.qVol = 0.0M.Formatar_Numero_SQL(2);
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                vol.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                qtyAdd = true;
            }
            else
            {
                vol.esp = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                vol.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                qtyAdd = true;
            }
            else
            {
                vol.marca = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                vol.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                qtyAdd = true;
            }
            else
            {
                vol.nVol = string.Empty;
            }
            if (objNota_Fiscal.Transporte.Peso_Liquido > 0.0M)
            {
                vol.pesoL = objNota_Fiscal.Transporte.Peso_Liquido.Formatar_Numero_SQL(3);
                qtyAdd = true;
            }
            else
            {
                vol.pesoL = 0.0M.Formatar_Numero_SQL(2);
            }
            if (objNota_Fiscal.Transporte.Peso_Bruto > 0.0M)
            {
                vol.pesoB = objNota_Fiscal.Transporte.Peso_Bruto.Formatar_Numero_SQL(3);
                qtyAdd = true;
            }
            else
            {
                vol.pesoB = 0.0M.Formatar_Numero_SQL(2);
            }
            if (qtyAdd)
            {
                vol.transpRow = transp;
                objDataSet.vol.AddvolRow(vol);
            }

            #endregion

            #region Titulos/Cobranca/Faturamento

            // The billing group exists only when the note has receivables and its model is not 65.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                var cobr = objDataSet.cobr.NewcobrRow();


                cobr.infNFeRow = oinfNFe;
                objDataSet.cobr.AddcobrRow(cobr);

                decimal vvFat_VALOR_TITULOS_RECEBER = 0;
                int vIndexDup = 1;
                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // Receivables that come from a renegotiation are left out; the others become
                    // duplicates numbered 001, 002 and so on, in list order.
                    if (objTitulo_Receber.Titulo_Receber_Origem_Renegociacao == null) //Para remover o valor da Prorrogacao
                    {
                        var dup = objDataSet.dup.NewdupRow();
                        dup.nDup = Preencher_Zeros(vIndexDup.ToString(), 3);
                        // Due dates use the original maturity of each receivable.
                        dup.dVenc = objTitulo_Receber.Vencimento_Original.ToString(@"yyyy-MM-dd");
                        dup.vDup = objTitulo_Receber.Valor_Emissao.Formatar_Numero_SQL(2);
                        vvFat_VALOR_TITULOS_RECEBER += objTitulo_Receber.Valor_Emissao;
                        dup.cobrRow = cobr;
                        objDataSet.dup.AdddupRow(dup);
                        vIndexDup += 1;
                    }
                }

                //Gravar o Faturamento criado na emissão
                if (vvFat_VALOR_TITULOS_RECEBER > 0.0M)
                {
                    // The invoice group appears only when the included receivables sum to more
                    // than zero; vOrig and vLiq are that sum and vDesc is zero.
                    var fat = objDataSet.fat.NewfatRow();
                    // nFat is the note number as stored, without the integer conversion used for
                    // nNF.
                    fat.nFat = objNota_Fiscal.Numero;
                    fat.vOrig = vvFat_VALOR_TITULOS_RECEBER.Formatar_Numero_SQL(2);

                    //Por enquanto não tem essa tag
                    fat.vDesc = 0.0M.Formatar_Numero_SQL(2);
                    fat.vLiq = vvFat_VALOR_TITULOS_RECEBER.Formatar_Numero_SQL(2);
                    fat.cobrRow = cobr;
                    objDataSet.fat.AddfatRow(fat);
                }
            }

            #endregion

            #region "PAG-Fixo"

            //tPag: 01=Dinheiro/03=Cartao Credito/04=Cartao Debito/05=Cartao Loja/15=Boleto Bancario/90=Sem Pagamento/99=Outros
            //indPag: 0=Pagamento à Vista/1=Pagamento à Prazo/2=Outros
            var pag = objDataSet.pag.NewpagRow();
            // One pag row is always added, with zero change.
            pag.vTroco = 0.0M.Formatar_Numero_SQL(2);
            pag.infNFeRow = oinfNFe;
            objDataSet.pag.AddpagRow(pag);

            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber objTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    //Os itens que forem renegociação não podem ser enviados no XML
                    if (objTitulo_Receber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        // Each receivable with no renegotiation destination becomes a detPag
                        // carrying its issue value. tPag is the payment type's NFe code padded to
                        // two places, or 99 when the receivable has no payment type.
                        var detPag = objDataSet.detPag.NewdetPagRow();
                        clsNota_Fiscal_Propria.eNFe_IndPag IndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();
                        // Pegar_Indicador_Forma_Pagamento is called for every row, and an Outros
                        // result leaves indPag empty.
                        if (IndPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            detPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                            detPag.indPag = string.Empty;

                        if (objTitulo_Receber.Tipo_Pagamento != null)
                        {
                            detPag.tPag = Preencher_Zeros(((int)objTitulo_Receber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                        }
                        else
                        {
                            detPag.tPag = "99"; //outros
                        }

                        detPag.vPag = objTitulo_Receber.Valor_Emissao.Formatar_Numero_SQL(2);
                        detPag.pagRow = pag;
                        objDataSet.detPag.AdddetPagRow(detPag);
                    }
                }

                // If every receivable was skipped, one detPag with tPag 99 carries the whole note
                // total; detPag.Count counts the table, which only this section fills.
                if (objDataSet.detPag.Count == 0)
                {
                    var detPag = objDataSet.detPag.NewdetPagRow();
                    clsNota_Fiscal_Propria.eNFe_IndPag IndPag = objNota_Fiscal.Pegar_Indicador_Forma_Pagamento();
                    if (IndPag != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        detPag.indPag = ((int)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                        detPag.indPag = string.Empty;
                    detPag.tPag = "99"; //outros
                    detPag.vPag = objNota_Fiscal.Total_Nota.Formatar_Numero_SQL(2);
                    detPag.pagRow = pag;
                    objDataSet.detPag.AdddetPagRow(detPag);
                }
            }
            else
            {
                // Without receivables, one detPag with tPag 90 and zero value is sent, with indPag
                // empty.
                var detPag = objDataSet.detPag.NewdetPagRow();
                detPag.indPag = string.Empty;
                detPag.tPag = "90"; // Sem Pagamento
                detPag.vPag = 0.0M.Formatar_Numero_SQL(2);
                detPag.pagRow = pag;
                objDataSet.detPag.AdddetPagRow(detPag);
            }
            #endregion

            #region "Informacoes Adicionais"

            var infAdic = objDataSet.infAdic.NewinfAdicRow();
            string vInformacao_Adicional = string.Empty;

            // Builds the complementary text in a fixed order: observations, then [NOSSO
            // PEDIDO:...] and [SEU PEDIDO:...] when their branch parameters are "1", then the
            // transparency and DIFAL notes. For example, observations "A" and our order "123" give
            // "A [NOSSO PEDIDO:123]".
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                vInformacao_Adicional = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            //#chave=NFE_NOSSO_PEDIDO_CORPO: colocar Numero do nosso pedido no XML Corpo da NOTA em informações adicionais.[SB15H]
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (vInformacao_Adicional != string.Empty)
                    {
                        // Each bracketed order tag is separated by a space only when text already
                        // exists.
                        vInformacao_Adicional = $@"{vInformacao_Adicional} [NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
                    }
                    else
                    {
                        vInformacao_Adicional = $@"[NOSSO PEDIDO:{objNota_Fiscal.Nosso_Pedido}]";
                    }
                }
            }
            //#chave=NFE_PEDIDO_CLIENTE_CORPO: colocar Numero do pedido do cliente no XML Corpo da NOTA em informações adicionais.[SB15H]
            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (vInformacao_Adicional != string.Empty)
                    {
                        vInformacao_Adicional = $@"{vInformacao_Adicional} [SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
                    }
                    else
                    {
                        vInformacao_Adicional = $@"[SEU PEDIDO:{objNota_Fiscal.Pedido_Cliente}]";
                    }
                }
            }
            //#NOTA_LEI_TRANSPARENCIA: Mostrar nota explicativa na NFe sobre o valor total de tributos aproximado com destaque de tributos justificado em lei(TRIB2)[PS164X]
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // The transparency and DIFAL notes are appended after a space even when the text
                // so far is empty.
                vInformacao_Adicional = $@"{vInformacao_Adicional} {objNota_Fiscal.Observacoes_Lei_Transparencia}";
            }
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                vInformacao_Adicional = $@"{vInformacao_Adicional} {objNota_Fiscal.Observacoes_DIFAL}";
            }

            if (!string.IsNullOrWhiteSpace(vInformacao_Adicional))
            {
                // The combined text passes through Pegar_Texto_Acertado once more before it
                // becomes infCpl.
                infAdic.infCpl = Pegar_Texto_Acertado(vInformacao_Adicional); // Max 5000
            }
            else
            {
                infAdic.infCpl = string.Empty;
            }
            // infAdFisco is always empty, and infAdic is always added, possibly with an empty
            // infCpl.
            infAdic.infAdFisco = string.Empty; // Max 2000
            infAdic.infNFeRow = oinfNFe;
            objDataSet.infAdic.AddinfAdicRow(infAdic);
            #endregion

            #region "Exportação"

            //Gerado somente quando o local de embarque for preenchido
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                // The export group needs a non-blank embarkation state; the dispatch location is
                // always empty.
                var exporta = objDataSet.exporta.NewexportaRow();
                exporta.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                exporta.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                exporta.xLocDespacho = string.Empty;
                exporta.infNFeRow = oinfNFe;
                objDataSet.exporta.AddexportaRow(exporta);
            }
            #endregion

            #region "Compraa"

            // The purchase group is added whenever the note has a client order; the order is
            // trimmed, cut to 60 characters and trimmed again, apart from the per-item xPed.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                var compra = objDataSet.compra.NewcompraRow();
                compra.xNEmp = string.Empty;
                compra.xPed = Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                compra.xCont = string.Empty;

                compra.infNFeRow = oinfNFe;
                objDataSet.compra.AddcompraRow(compra);
            }
            #endregion

            #endregion

            // The dataset output is set only on this success path; the access key output was
            // assigned before the dataset was built.
            dsNFe_400_pl_009_V4_NT_2016_002_v1_50 = objDataSet;
            return true;
        }

        #endregion
    }
}
