/*
 * Builds a typed pl_008f DataSet shaped like the 3.10 electronic invoice layout for one own fiscal
 * note, and returns the access key generated for it. A stored procedure supplies one header row,
 * used for the nature-of-operation text and the withheld-tax totals. Everything else comes from
 * the note object, its related objects and per-branch parameters read through clsParametro. Groups
 * are filled in a fixed order: identification, references, emitter, recipient, XML access, items
 * with tax groups, totals, transport, billing, payment, observations, export and purchase. Each
 * child row is linked to its parent before it is added, and each item is written back through
 * Limpar_Mascara or Atualizar_Informacao_Adicional_Item.
 */
using static CALTARIX.ConexaoSqlClient;
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using Chilkat;
using System.Linq;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        #region Métodos

        #region Métodos de Salvamento XML

        #region 3.10 - pl_008f

        /// <summary>
        /// Returns false, with both out values set to null, only when the stored procedure returns
        /// no row. Otherwise it returns true with the filled DataSet and the key from
        /// Gerar_Chave_Acesso. That key feeds the infNFe Id, cNF and cDV, so the DataSet and the
        /// key returned beside it always belong together. Items are numbered from 1 in collection
        /// order, and the last item takes the rounding remainder of every amount shared out across
        /// items.
        /// </summary>
        public bool Gerar_Dataset_NFe_v310_pl_008f(clsNota_Fiscal_Propria objNota_Fiscal, out pl_008f.NewDataSet dsNFe_310_pl_008f, out clsChave_Acesso objChave_Acesso)
        {
            // Working value for the current item's share of freight, insurance or accessory
            // expenses. Each of those blocks overwrites it, and totals carry from one item to the
            // next only through the separate vValor_Acumulado_* variables declared before the item
            // loop.
            decimal vValor_Troco_Factivel = 0;

            #region Carregando Dados

            // The procedure is keyed on the note's Pkey. Only its first row is used:
            // fiou_clas_desc for natOp and the seven fiou_*_retido_fonte columns that decide the
            // retTrib group near the end.
            CALTARIX.Stored_Procedure myStored = new CALTARIX.Stored_Procedure("sp_EVRANO_clsNFe_Gerar_Dataset_NFe_v310_pl_008f");
            myStored.Adicionar_Parametro("@fiou_pkey", System.Data.SqlDbType.VarChar, objNota_Fiscal.Pkey);
            myConexao.Carregar_Stored_Procedure(myStored);

            // Read once here and applied to every timestamp built below: dhEmi, dhSaiEnt and both
            // places that set dhCont. A blank parameter means the "zzz" format specifier supplies
            // the offset from the machine the code runs on.
            string vTimeZone = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            if (!string.IsNullOrWhiteSpace(vTimeZone))
            {
                try
                {
                    // The parameter holds a whole-hour offset, and its absolute value is placed
                    // after "-0". Example: a stored "-3" becomes 3, then "-03:00". Only
                    // single-digit results give a two-digit hour. If parsing fails, the value is
                    // cleared, so the timestamps below fall back to the machine offset through
                    // "zzz".
                    vTimeZone = string.Format("-0{0}:00", Math.Abs(int.Parse(vTimeZone)));
                }
                catch
                {
                    vTimeZone = string.Empty;
                }
            }

            // This check comes before Gerar_Chave_Acesso, so a note with no header row returns
            // before any key is generated and before any row is created.
            if (myStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_310_pl_008f = null;
                objChave_Acesso = null;
                return false;
            }

            // The row stays usable after myStored is set to null on the next line, because a
            // DataRow keeps a reference to its own table.
            DataRow myDataRow_01 = myStored.Retorno_DataSet.Tables[0].Rows[0];
            myStored = null;
            // Must run before the infNFe and ide rows are built, since Id, cNF and cDV all read
            // from this key.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            #endregion
            #region Carregando informações iniciais

            // Root of the row tree. Every row created below is linked to its parent (NFeRow,
            // infNFeRow, ideRow, prodRow and so on) before its Add call. That assignment fills the
            // relation columns of the typed DataSet, and a row added without it would not sit
            // under any parent.
            pl_008f.NewDataSet myDataSet = new pl_008f.NewDataSet();

            pl_008f.NewDataSet.NFeRow myNFeRow = myDataSet.NFe.NewNFeRow();
            myDataSet.NFe.AddNFeRow(myNFeRow);

            pl_008f.NewDataSet.infNFeRow myinfNFeRow = myDataSet.infNFe.NewinfNFeRow();
            myinfNFeRow.versao = "3.10";
            // Id is the literal "NFe" followed by the full access key, so any change to the key
            // format changes this attribute as well.
            myinfNFeRow.Id = string.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            myinfNFeRow.NFeRow = myNFeRow;
            myDataSet.infNFe.AddinfNFeRow(myinfNFeRow);

            #endregion
            #region Carregando Dados Gerais

            pl_008f.NewDataSet.ideRow myIdeRow = myDataSet.ide.NewideRow();
            myIdeRow.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            myIdeRow.cNF = objChave_Acesso.Codigo_Numerico;
            // natOp comes from the header row, not from the note object. It goes through
            // Pegar_Texto_Acertado, is cut to 60 characters with Pegar_Esquerda and then trimmed.
            myIdeRow.natOp = CALTARIX.Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(myDataRow_01[("fiou_clas_desc")].ToString()), 60).Trim();
            // Several ide fields are enum values written as their integer text: indPag here, and
            // later tpEmis, tpAmb, finNFe, indFinal and indPres. Renumbering any of these enums
            // changes the generated values directly.
            myIdeRow.indPag = Convert.ToInt32(objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
            myIdeRow.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // Series and number pass through Int16 and Int64, so leading zeros are dropped: series
            // "001" becomes "1" and number "000123" becomes "123".
            myIdeRow.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            myIdeRow.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            // With no configured offset, "zzz" writes the offset of the running machine, for
            // example "-03:00". With a configured offset, the same local clock time is written
            // followed by that fixed suffix instead.
            if (string.IsNullOrWhiteSpace(vTimeZone))
                myIdeRow.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            else
                myIdeRow.dhEmi = string.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), vTimeZone);

            // The exit date is written only for model 55 and only when Data_Saida is not
            // DateTime.MinValue; otherwise the field is left unassigned. Every other model gets an
            // empty string.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (string.IsNullOrWhiteSpace(vTimeZone))
                        myIdeRow.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    else
                        myIdeRow.dhSaiEnt = string.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), vTimeZone);
                }
            }
            else
                myIdeRow.dhSaiEnt = string.Empty;

            // Only the Saida movement type gives "1"; every other movement type gives "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
                myIdeRow.tpNF = "1";
            else
                myIdeRow.tpNF = "0";

            // idDest is chosen by comparing state abbreviations: a recipient in "EX" gives "3",
            // the same state as the branch gives "1", and a different state gives "2".
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
                myIdeRow.idDest = "3";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                myIdeRow.idDest = "1";
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
                myIdeRow.idDest = "2";
            else
                myIdeRow.idDest = string.Empty;

            myIdeRow.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            // Model 65 is fixed at "4". Model 55 and any other model use the integer value of the
            // series' Formato_Impressao_DANFE.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                myIdeRow.tpImp = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                myIdeRow.tpImp = "4";
            else
                myIdeRow.tpImp = Convert.ToInt32(objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();

            // Series "900" forces "3" whatever Tipo_Emissao holds. This matches the later series
            // "900" block that sets the contingency fields.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
                myIdeRow.tpEmis = "3";
            else
                myIdeRow.tpEmis = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();

            // cDV is the key's check digit, so it always agrees with the last digit of the Id
            // built above.
            myIdeRow.cDV = objChave_Acesso.Digito_Verificador.ToString();
            myIdeRow.tpAmb = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            // A Finalidade whose numeric value is 0 is written as "1". Any other value is written
            // as its own integer.
            if ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == 0)
                myIdeRow.finNFe = "1";
            else
                myIdeRow.finNFe = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();

            myIdeRow.indFinal = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            myIdeRow.indPres = Convert.ToInt32(objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi and verProc are fixed for every note and do not depend on the note's data.
            myIdeRow.procEmi = "0";
            myIdeRow.verProc = "EVRANO ATMOS 1.00";

            // Normal emission leaves dhCont and xJust empty. Any other emission type stamps dhCont
            // with the date from myConexao.Pegar_Data_Servidor, not with any of the note's dates,
            // and uses a fixed justification text.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                myIdeRow.dhCont = string.Empty;
                myIdeRow.xJust = string.Empty;
            }
            else
            {
                DateTime myData = myConexao.Pegar_Data_Servidor();

                if (string.IsNullOrWhiteSpace(vTimeZone))
                    myIdeRow.dhCont = myData.ToString("yyyy-MM-ddTHH:mm:sszzz");
                else
                    myIdeRow.dhCont = string.Format("{0}{1}", myData.ToString("yyyy-MM-ddTHH:mm:ss"), vTimeZone);

                myIdeRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // Runs after the contingency block above, so for series "900" it overwrites dhCont and
            // xJust whatever Tipo_Emissao is. The dhCont built here follows the same offset rule.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                DateTime myData = myConexao.Pegar_Data_Servidor();
                myIdeRow.dhCont = string.IsNullOrWhiteSpace(vTimeZone) ? myData.ToString("yyyy-MM-ddTHH:mm:sszzz") : string.Format("{0}{1}", myData.ToString("yyyy-MM-ddTHH:mm:ss"), vTimeZone);
                myIdeRow.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            myIdeRow.infNFeRow = myinfNFeRow;
            myDataSet.ide.AddideRow(myIdeRow);

            #endregion
            #region Carregando Dados da Nota Referenciada

            // Each referenced note yields at most one NFref row. An own note is checked first:
            // with a key it goes to refNFe, and without a key but with positive ECF_CCF and
            // ECF_COO it gets an ECF reference. An own note with neither is skipped. The
            // third-party branch runs only when Nota_Fiscal_Propria is null and the third-party
            // key is not empty.
            foreach (clsNota_Fiscal_Referenciada myNFe in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (myNFe.Nota_Fiscal_Propria != null)
                {
                    if (myNFe.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != string.Empty)
                    {
                        pl_008f.NewDataSet.NFrefRow myNFrefRow = myDataSet.NFref.NewNFrefRow();
                        myNFrefRow.refNFe = myNFe.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        myNFrefRow.refCTe = string.Empty;
                        myNFrefRow.ideRow = myIdeRow;
                        myDataSet.NFref.AddNFrefRow(myNFrefRow);
                    }
                    else if (myNFe.Nota_Fiscal_Propria.ECF_CCF > 0 && myNFe.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        pl_008f.NewDataSet.NFrefRow myNFrefRow = myDataSet.NFref.NewNFrefRow();
                        myNFrefRow.refNFe = string.Empty;
                        myNFrefRow.refCTe = string.Empty;
                        myNFrefRow.ideRow = myIdeRow;
                        myDataSet.NFref.AddNFrefRow(myNFrefRow);

                        pl_008f.NewDataSet.refECFRow myrefECFRow = myDataSet.refECF.NewrefECFRow();
                        myrefECFRow.mod = myNFe.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        myrefECFRow.nCOO = myNFe.Nota_Fiscal_Propria.ECF_COO.ToString();
                        myrefECFRow.nECF = "2";
                        myrefECFRow.NFrefRow = myNFrefRow;
                        myDataSet.refECF.AddrefECFRow(myrefECFRow);
                    }
                }
                else if (myNFe.Nota_Fiscal_Terceiros != null && myNFe.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != string.Empty)
                {
                    pl_008f.NewDataSet.NFrefRow myNFrefRow = myDataSet.NFref.NewNFrefRow();

                    // A third-party note of model "57" places its key in refCTe. Any other model
                    // places it in refNFe.
                    if (myNFe.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                    {
                        myNFrefRow.refNFe = string.Empty;
                        myNFrefRow.refCTe = myNFe.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                    }
                    else
                    {
                        myNFrefRow.refNFe = myNFe.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                        myNFrefRow.refCTe = string.Empty;
                    }

                    myNFrefRow.ideRow = myIdeRow;
                    myDataSet.NFref.AddNFrefRow(myNFrefRow);
                }
            }

            #endregion
            #region Carregando Dados do Emissor

            pl_008f.NewDataSet.emitRow myEmitRow = myDataSet.emit.NewemitRow();

            // Preencher_Zeros pads the branch CNPJ to 14 characters, so a value stored without its
            // leading zeros still fills the field. The emitter's CPF is always empty.
            myEmitRow.CNPJ = CALTARIX.Funcoes.Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            myEmitRow.xNome = objNota_Fiscal.Filial.Razao_Social;
            myEmitRow.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is read from the recipient's state record (IE_Substituto_Tributario), not from
            // the branch. It is set only when that record holds a non-empty value, and left
            // unassigned otherwise.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.IE_Substituto_Tributario != string.Empty)
                myEmitRow.IEST = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.IE_Substituto_Tributario;

            myEmitRow.CPF = string.Empty;

            // IM and CNAE are set together: CNAE is written only when the branch has an IM, and
            // both are empty otherwise.
            if (objNota_Fiscal.Filial.IM != string.Empty)
            {
                myEmitRow.IM = objNota_Fiscal.Filial.IM;
                myEmitRow.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                myEmitRow.IM = string.Empty;
                myEmitRow.CNAE = string.Empty;
            }

            myEmitRow.IE = objNota_Fiscal.Filial.IE;
            myEmitRow.CRT = Convert.ToInt32(objNota_Fiscal.Filial.Regime_Tributario).ToString();
            myEmitRow.infNFeRow = myinfNFeRow;
            myDataSet.emit.AddemitRow(myEmitRow);

            // Emitter address fields come from the branch's address and mostly pass through
            // Pegar_Texto_Acertado. The complement is written only when it is not blank, and the
            // country code and name are fixed values.
            pl_008f.NewDataSet.enderEmitRow myenderEmitRow = myDataSet.enderEmit.NewenderEmitRow();
            myenderEmitRow.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            myenderEmitRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
                myenderEmitRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            else
                myenderEmitRow.xCpl = string.Empty;

            myenderEmitRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            myenderEmitRow.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            myenderEmitRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            myenderEmitRow.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            myenderEmitRow.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            myenderEmitRow.cPais = "1058";
            myenderEmitRow.xPais = "BRASIL";
            myenderEmitRow.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);
            myenderEmitRow.emitRow = myEmitRow;
            myDataSet.enderEmit.AddenderEmitRow(myenderEmitRow);

            #endregion
            #region Carregando Dados do Destinatário

            // The dest group is always built for model 55. For model 65 it is built only when the
            // recipient CPF passes Eh_CPF_Valido. Other models get no dest and therefore no
            // enderDest.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                pl_008f.NewDataSet.destRow myDestRow = myDataSet.dest.NewdestRow();

                // In homologation the recipient's real identity is replaced with a fixed
                // placeholder document and a fixed name. For a recipient in "EX", the placeholder
                // goes into idEstrangeiro instead of CNPJ.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        myDestRow.CNPJ = "99999999000191";
                        myDestRow.CPF = string.Empty;
                        myDestRow.idEstrangeiro = string.Empty;
                    }
                    else
                    {
                        myDestRow.CNPJ = string.Empty;
                        myDestRow.CPF = string.Empty;
                        myDestRow.idEstrangeiro = "99999999000191";
                    }

                    myDestRow.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production all three identity fields are copied as stored, so blank ones
                    // are sent blank. For model 65, a name equal to "CONSUMIDOR" (compared after
                    // trimming, case-insensitive) is sent as empty.
                    myDestRow.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    myDestRow.CPF = objNota_Fiscal.Destinatario.CPF;
                    myDestRow.idEstrangeiro = objNota_Fiscal.Destinatario.ID_Estrangeiro;

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                        myDestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                            myDestRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        else
                            myDestRow.xNome = string.Empty;
                }

                // The IE indicator is worked out only for domestic recipients in production. A
                // recipient in "EX", or any homologation note, falls to the final else: indIEDest
                // "9" with IE, ISUF and IM empty.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // Model 65 always uses indicator "9" with no IE, whatever type of person the
                    // recipient is.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        myDestRow.indIEDest = "9";
                        myDestRow.IE = string.Empty;
                    }
                    else
                    {
                        // The person type comes from the Cliente role first, then from Fornecedor.
                        // A recipient that is neither counts as not an individual, but then
                        // matches neither inner branch, so indIEDest and IE stay unassigned.
                        bool vEh_Cliente_ou_Fornecedor_Pessoa_Fisica = false;

                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            vEh_Cliente_ou_Fornecedor_Pessoa_Fisica = objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica;
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            vEh_Cliente_ou_Fornecedor_Pessoa_Fisica = objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;

                        if (!(vEh_Cliente_ou_Fornecedor_Pessoa_Fisica))
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // For a client that is a legal entity: the Nao_Contribuinte_ICMS
                                // flag gives "9". Otherwise an IE that is exactly "ISENTO"
                                // (case-sensitive) gives "2". Any other IE gives "1" with only the
                                // digits Pegar_Numeros keeps, for example "123.456.789" becomes
                                // "123456789".
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    myDestRow.indIEDest = "9";
                                    myDestRow.IE = string.Empty;
                                }
                                else if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS || objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    myDestRow.indIEDest = "2";
                                    myDestRow.IE = string.Empty;
                                }
                                else
                                {
                                    myDestRow.indIEDest = "1";
                                    myDestRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                // Suppliers have no non-contributor flag, so only the "ISENTO"
                                // text separates "2" from "1".
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    myDestRow.indIEDest = "2";
                                    myDestRow.IE = string.Empty;
                                }
                                else
                                {
                                    myDestRow.indIEDest = "1";
                                    myDestRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // For individuals the IP field decides, not IE. A non-blank IP gives
                            // "1" with its digits as IE, and a blank IP gives "9".
                            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                            {
                                myDestRow.indIEDest = "1";
                                myDestRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                            }
                            else
                            {
                                myDestRow.indIEDest = "9";
                                myDestRow.IE = string.Empty;
                            }
                        }
                    }

                    // ISUF and IM are copied unchanged, but only on this domestic production path.
                    myDestRow.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    myDestRow.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    myDestRow.indIEDest = "9";
                    myDestRow.IE = string.Empty;
                    myDestRow.ISUF = string.Empty;
                    myDestRow.IM = string.Empty;
                }

                // The e-mail is cut to 60 characters. It is set for every dest row, including
                // homologation and foreign recipients.
                myDestRow.email = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                myDestRow.infNFeRow = myinfNFeRow;
                myDataSet.dest.AdddestRow(myDestRow);

                // enderDest is always built for model 55. For model 65 it needs a client recipient
                // whose code is not "000000". Combined with the CPF check above, a model 65 note
                // needs both conditions to get an address.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))//Não informar endereço para consumidor final NFC-e
                {
                    pl_008f.NewDataSet.enderDestRow myenderDestRow = myDataSet.enderDest.NewenderDestRow();
                    // The street is cut to 60 characters. An empty neighbourhood becomes "?", so
                    // xBairro is never empty.
                    myenderDestRow.xLgr = CALTARIX.Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    myenderDestRow.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != string.Empty)
                        myenderDestRow.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    else
                        myenderDestRow.xCpl = string.Empty;

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == string.Empty)
                        myenderDestRow.xBairro = "?";
                    else
                        myenderDestRow.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);

                    // A foreign recipient (UF "EX") gets a fixed municipality code and the name
                    // "EXTERIOR", and later an empty CEP and phone. UF itself stays "EX". The
                    // country code and name always come from the city's Pais record.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        myenderDestRow.cMun = "9999999";
                        myenderDestRow.xMun = "EXTERIOR";
                    }
                    else
                    {
                        myenderDestRow.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        myenderDestRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    myenderDestRow.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        myenderDestRow.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        myenderDestRow.CEP = string.Empty;
                    }

                    myenderDestRow.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    myenderDestRow.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        // The phone is cut to 14 characters with Pegar_Esquerda, with no other
                        // cleaning.
                        if (objNota_Fiscal.Destinatario.Telefone != string.Empty)
                            myenderDestRow.fone = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        else
                            myenderDestRow.fone = string.Empty;
                    }
                    else
                    {
                        myenderDestRow.fone = string.Empty;
                    }

                    myenderDestRow.destRow = myDestRow;
                    myDataSet.enderDest.AddenderDestRow(myenderDestRow);
                }
            }

            #endregion
            #region Carregando Dados do XML Autorizado

            // One autXML row is added per access entry, with CNPJ taking priority over CPF. An
            // entry with both empty still adds a row, with neither field assigned.
            foreach (clsNota_Fiscal_Propria_Acesso_XML myAcesso in objNota_Fiscal.Acesso_XML)
            {
                pl_008f.NewDataSet.autXMLRow myautXMLRow = myDataSet.autXML.NewautXMLRow();

                if (myAcesso.CNPJ != string.Empty)
                {
                    myautXMLRow.CNPJ = myAcesso.CNPJ;
                    myautXMLRow.CPF = string.Empty;
                }
                else if (myAcesso.CPF != string.Empty)
                {
                    myautXMLRow.CNPJ = string.Empty;
                    myautXMLRow.CPF = myAcesso.CPF;
                }

                myautXMLRow.infNFeRow = myinfNFeRow;
                myDataSet.autXML.AddautXMLRow(myautXMLRow);
            }

            #endregion
            #region Carregando Dados dos Itens

            // The vValor_Acumulado_* variables hold the shares already given to earlier items, so
            // the last item can receive the total minus those shares. The desoneration totals feed
            // the overall vDesc. vValor_Acumulado_Despesas_Aduaneiras sums II_Valor to give the
            // total vII. vNumero is the 1-based nItem and also marks the last item.
            decimal vValor_Acumulado_Frete = 0;
            decimal vValor_Acumulado_Seguro = 0;
            decimal vValor_Acumulado_Desconto = 0;
            decimal vValor_Acumulado_Despesas_Aduaneiras = 0;
            decimal vValor_Acumulado_Despesas_Acessorias = 0;
            decimal vValor_Total_Desconto_Itens = 0;
            decimal vValor_Total_Desoneracao_ICMS_Itens = 0;
            decimal vValor_Total_Desoneracao_PIS_Itens = 0;
            decimal vValor_Total_Desoneracao_COFINS_Itens = 0;
            int vNumero = 1;

            foreach (clsNota_Fiscal_Propria_Item myItem in objNota_Fiscal.Itens)
            {
                #region Carregando Dados do Item da Nota

                // Desoneration values are added up for every item, whatever its CST. The same
                // values are added to each item's vDesc below, so item discounts and the overall
                // vDesc are built from the same amounts.
                vValor_Total_Desoneracao_ICMS_Itens += myItem.ICMS_Valor_Desoneracao;
                vValor_Total_Desoneracao_PIS_Itens += myItem.PIS_Valor_Desoneracao;
                vValor_Total_Desoneracao_COFINS_Itens += myItem.COFINS_Valor_Desoneracao;

                pl_008f.NewDataSet.detRow mydetRow = myDataSet.det.NewdetRow();
                mydetRow.nItem = vNumero.ToString();
                mydetRow.infNFeRow = myinfNFeRow;
                myDataSet.det.AdddetRow(mydetRow);

                #endregion
                #region Carregando Dados do Produto

                pl_008f.NewDataSet.prodRow myprodRow = myDataSet.prod.NewprodRow();

                string vDescricao_Originao_Mascarada = string.Empty;
                string vCodigo_Mascarado = string.Empty;
                string vPedido_Mascarado = string.Empty;

                // Three per-branch parameters are read again for every item. With NFE_CODE_MASK
                // set to "1" and a client recipient, the client's code for the product is used
                // only in infAdProd as "SEU COD:"; cProd still uses the item's own code.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                        vCodigo_Mascarado = Pegar_Texto_Acertado(myItem.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));

                // With NFE_PEDIDO_CLIENTE set to "1", the item's customer order number feeds xPed
                // (first 15 characters) and the order text in infAdProd.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1")
                    if (myItem.Numero_Pedido_Cliente != string.Empty)
                        vPedido_Mascarado = Pegar_Texto_Acertado(myItem.Numero_Pedido_Cliente);

                myprodRow.cProd = Pegar_Texto_Acertado(myItem.Codigo);

                // cEAN here and cEANTrib below both take Codigo_GTIN, and both are empty when it
                // has no value.
                if (myItem.Produto.Codigo_GTIN != string.Empty)
                    myprodRow.cEAN = myItem.Produto.Codigo_GTIN;
                else
                    myprodRow.cEAN = string.Empty;

                // With NFE_DESC_MASK set to "1", the masked description is used when present and
                // the plain one otherwise. With any other value, the plain description is used and
                // Limpar_Mascara is called on the item, which changes the item object held by the
                // caller.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (myItem.Descricao_Mascarada != string.Empty)
                        vDescricao_Originao_Mascarada = Pegar_Texto_Acertado(myItem.Descricao_Mascarada);
                    else
                        vDescricao_Originao_Mascarada = Pegar_Texto_Acertado(myItem.Descricao);
                }
                else
                {
                    vDescricao_Originao_Mascarada = Pegar_Texto_Acertado(myItem.Descricao);

                    myItem.Limpar_Mascara();
                }

                myprodRow.xProd = vDescricao_Originao_Mascarada;

                // Items flagged as services always send NCM "00", whatever NCM their product
                // holds.
                if (!myItem.Produto.Eh_Servico)
                    myprodRow.NCM = myItem.Produto.NCM;
                else
                    myprodRow.NCM = "00";

                myprodRow.NVE = string.Empty;
                myprodRow.EXTIPI = string.Empty;
                // CFOP keeps only the digits of the CFOPP ID. Quantity, unit price and total go to
                // Formatar_Numero_SQL with 4, 10 and 2 as the decimal argument. The taxable unit
                // fields below repeat the commercial ones exactly.
                myprodRow.CFOP = CALTARIX.Funcoes.Texto.Pegar_Numeros(myItem.CFOPP.ID);
                myprodRow.uCom = Pegar_Texto_Acertado(myItem.Unidade_Medida.ID);
                myprodRow.qCom = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Quantidade, 4);
                myprodRow.vUnCom = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Valor_Unitario, 10);
                myprodRow.vProd = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Total_Produto_Servico, 2);

                if (myItem.Produto.Codigo_GTIN != string.Empty)
                    myprodRow.cEANTrib = myItem.Produto.Codigo_GTIN;
                else
                    myprodRow.cEANTrib = string.Empty;

                myprodRow.uTrib = Pegar_Texto_Acertado(myItem.Unidade_Medida.ID);
                myprodRow.qTrib = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Quantidade, 4);
                myprodRow.vUnTrib = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Valor_Unitario, 10);

                // indTot is "1" only when the item counts toward the note total.
                if (!(myItem.Item_Entra_Total_Nota))
                    myprodRow.indTot = "0";
                else
                    myprodRow.indTot = "1";

                if (!string.IsNullOrWhiteSpace(vPedido_Mascarado))
                    myprodRow.xPed = Pegar_Texto_Acertado(CALTARIX.Funcoes.Texto.Pegar_Esquerda(vPedido_Mascarado, 15));
                else
                    myprodRow.xPed = string.Empty;

                // The parameter NFE_nItemPed_MASK_CUST_ followed by the client ID may hold a .NET
                // numeric format string for the order position: mask "000" with position "7" gives
                // "007". With no client, no mask, or a failed conversion or format (for example
                // position "7A"), the raw position text is sent.
                if (!string.IsNullOrWhiteSpace(myItem.Posicao_Pedido_Compra_Cliente))
                {
                    //327 - Item Número [Especificação Abril/Anfavea 2017, página 47 - item 3 da tabela, campo 402]
                    //327 - Item Número [Manual do Contribuinte, versão 6.00 fevereiro de 2016, página 291 - item 3 da tabela, campo 402]
                    string vMascara_Texto = string.Empty;
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                        vMascara_Texto = clsParametro.Pegar(myConexao, string.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID), "").Valor;

                    if (!string.IsNullOrWhiteSpace(vMascara_Texto))
                    {
                        try
                        {
                            myprodRow.nItemPed = Convert.ToInt32(myItem.Posicao_Pedido_Compra_Cliente).ToString(vMascara_Texto);
                        }
                        catch
                        {
                            myprodRow.nItemPed = myItem.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        myprodRow.nItemPed = myItem.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    myprodRow.nItemPed = string.Empty;
                }

                // When a non-empty FCI number is set, nFCI gets its upper-case text. The same
                // number is appended to the item's additional information at the end of the loop.
                if (myItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    myprodRow.nFCI = myItem.Numero_FCI.ToString().ToUpper();
                else
                    myprodRow.nFCI = string.Empty;

                #region Despesas

                // All four expense fields start at zero, so each has a value even when none of the
                // sharing branches below assigns one. nRECOPI is always empty.
                myprodRow.nRECOPI = string.Empty;
                myprodRow.vFrete = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                myprodRow.vSeg = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                myprodRow.vDesc = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                myprodRow.vOutro = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #region Carregando Frete

                // Freight is shared out by each item's part of Total_Quantidade_x_Unitario,
                // rounded to 2 places with halves rounded away from zero, and the last item gets
                // the remainder. Example with freight 10.00, Total_Quantidade_x_Unitario 100.00
                // and items 33.33, 33.33 and 33.34: the first two get 3.33 each (6.66 accumulated)
                // and the last gets 10.00 - 6.66 = 3.34. A single item takes the whole freight.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                        myprodRow.vFrete = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    else if (vNumero < objNota_Fiscal.Itens.Count)
                    {
                        vValor_Troco_Factivel = System.Math.Round(((myItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete), 2, MidpointRounding.AwayFromZero);

                        vValor_Acumulado_Frete += vValor_Troco_Factivel;

                        myprodRow.vFrete = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Troco_Factivel, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vNumero == objNota_Fiscal.Itens.Count)
                    {
                        vValor_Troco_Factivel = (objNota_Fiscal.Total_Frete - vValor_Acumulado_Frete);
                        myprodRow.vFrete = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Troco_Factivel, 2);
                    }
                }
                else
                    myprodRow.vFrete = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #endregion
                #region Carregando Seguro

                // Insurance uses the same weighting, rounding and remainder rule as freight, with
                // its own accumulator, so the item values add up exactly to Total_Seguro.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                        myprodRow.vSeg = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    else if (vNumero < objNota_Fiscal.Itens.Count)
                    {
                        vValor_Troco_Factivel = System.Math.Round(((myItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro), 2, MidpointRounding.AwayFromZero);

                        vValor_Acumulado_Seguro += vValor_Troco_Factivel;

                        myprodRow.vSeg = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Troco_Factivel, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vNumero == objNota_Fiscal.Itens.Count)
                    {
                        vValor_Troco_Factivel = (objNota_Fiscal.Total_Seguro - vValor_Acumulado_Seguro);
                        myprodRow.vSeg = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Troco_Factivel, 2);
                    }
                }
                else
                    myprodRow.vSeg = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #endregion
                #region Calculando e carregando Desconto

                // The discount is shared out with the same weighting and remainder rule, but into
                // vValor_a_Ratear_Item rather than straight into the row, so the item's
                // desonerations can be added first.
                decimal vValor_a_Ratear_Item = 0;

                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                        vValor_a_Ratear_Item = objNota_Fiscal.Total_Desconto;
                    else if (vNumero < objNota_Fiscal.Itens.Count)
                    {
                        vValor_a_Ratear_Item = System.Math.Round(((myItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto), 2, MidpointRounding.AwayFromZero);

                        vValor_Acumulado_Desconto += vValor_a_Ratear_Item;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vNumero == objNota_Fiscal.Itens.Count)
                        vValor_a_Ratear_Item = (objNota_Fiscal.Total_Desconto - vValor_Acumulado_Desconto);
                }

                // The item's ICMS, PIS and COFINS desonerations are added to its discount share.
                // Example: a share of 3.00 plus an ICMS desoneration of 1.20 gives vDesc 3.20. A
                // result of zero or less is written as 0.
                vValor_a_Ratear_Item += (myItem.ICMS_Valor_Desoneracao + myItem.PIS_Valor_Desoneracao + myItem.COFINS_Valor_Desoneracao);

                if (vValor_a_Ratear_Item > 0)
                    myprodRow.vDesc = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_a_Ratear_Item, 2);
                else
                    myprodRow.vDesc = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #endregion
                #region Carregando Despesas Acessórias

                // Accessory expenses follow the same weighting and last-item remainder rule, so
                // the vOutro values add up to Total_Despesas_Acessorias.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                        myprodRow.vOutro = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    else if (vNumero < objNota_Fiscal.Itens.Count)
                    {
                        vValor_Troco_Factivel = System.Math.Round(((myItem.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias), 2, MidpointRounding.AwayFromZero);

                        vValor_Acumulado_Despesas_Acessorias += vValor_Troco_Factivel;

                        myprodRow.vOutro = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Troco_Factivel, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && vNumero == objNota_Fiscal.Itens.Count)
                    {
                        vValor_Troco_Factivel = (objNota_Fiscal.Total_Despesas_Acessorias - vValor_Acumulado_Despesas_Acessorias);
                        myprodRow.vOutro = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Troco_Factivel, 2);
                    }
                }
                else
                    myprodRow.vOutro = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #endregion

                #endregion

                myprodRow.detRow = mydetRow;
                myDataSet.prod.AddprodRow(myprodRow);

                #endregion
                #region Carregando Dados das Declarações de Importação

                #region Carregaando no Dataset

                // One DI row is added per import declaration, each with its own adi rows. Dates
                // are written as yyyy-MM-dd, transport route and intermediation type as integer
                // text, and UFTerceiro is set only when the acquirer's state is present.
                foreach (clsNota_Fiscal_Propria_Item_DI myDI in myItem.Declaracoes_Importacao)
                {
                    pl_008f.NewDataSet.DIRow myDIRow = myDataSet.DI.NewDIRow();
                    myDIRow.nDI = Pegar_Texto_Acertado(myDI.Numero);
                    myDIRow.dDI = myDI.Data_Registro.ToString("yyyy-MM-dd");
                    myDIRow.xLocDesemb = Pegar_Texto_Acertado(myDI.Local_Desembaraco);
                    myDIRow.UFDesemb = Pegar_Texto_Acertado(myDI.UF_Desembaraco);
                    myDIRow.dDesemb = myDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    myDIRow.tpViaTransp = Convert.ToInt32(myDI.Via_Transporte).ToString();
                    myDIRow.vAFRMM = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myDI.Valor_AFRMM, 2);
                    myDIRow.tpIntermedio = Convert.ToInt32(myDI.Tipo_Intermediacao).ToString();
                    myDIRow.CNPJ = myDI.Adquirente_CNPJ;

                    if (myDI.Adquirente_UF != null)
                        myDIRow.UFTerceiro = myDI.Adquirente_UF.Sigla;
                    else
                        myDIRow.UFTerceiro = string.Empty;

                    myDIRow.cExportador = Pegar_Texto_Acertado(myDI.Codigo_Exportador);
                    myDIRow.prodRow = myprodRow;
                    myDataSet.DI.AddDIRow(myDIRow);

                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao myAdicao in myDI.Adicoes)
                    {
                        pl_008f.NewDataSet.adiRow myAdicaoRow = myDataSet.adi.NewadiRow();
                        // The addition number and sequence go to Formatar_Numero_SQL with 0
                        // decimals. The DI discount goes with 2.
                        myAdicaoRow.nAdicao = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myAdicao.Numero, 0);
                        myAdicaoRow.nSeqAdic = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myAdicao.Sequencial, 0);
                        myAdicaoRow.cFabricante = Pegar_Texto_Acertado(myAdicao.Codigo_Fabricante);
                        myAdicaoRow.vDescDI = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myAdicao.Valor_Desconto, 2);
                        myAdicaoRow.nDraw = Pegar_Texto_Acertado(myAdicao.Numero_Drawback);
                        myAdicaoRow.DIRow = myDIRow;
                        myDataSet.adi.AddadiRow(myAdicaoRow);
                    }
                }

                #endregion

                #endregion
                #region Carregando Dados das Informações de Exportação

                #region Carregando no Dataset

                // One detExport row is added per export entry. An exportInd child is added only
                // when the export registration number is not blank, and it carries the referenced
                // access key and the exported quantity.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao myExp in myItem.Informacoes_Exportacao)
                {
                    pl_008f.NewDataSet.detExportRow mydetExportRow = myDataSet.detExport.NewdetExportRow();
                    mydetExportRow.nDraw = Pegar_Texto_Acertado(myExp.Numero_Drawback);
                    mydetExportRow.prodRow = myprodRow;
                    myDataSet.detExport.AdddetExportRow(mydetExportRow);

                    if (!string.IsNullOrWhiteSpace(myExp.Numero_Registro_Exportacao))
                    {
                        pl_008f.NewDataSet.exportIndRow myexportIndRow = myDataSet.exportInd.NewexportIndRow();
                        myexportIndRow.nRE = myExp.Numero_Registro_Exportacao;
                        myexportIndRow.chNFe = myExp.Chave_Acesso_Referenciada.Chave_Acesso;
                        myexportIndRow.qExport = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myExp.Quantidade_Exportado, 2);
                        myexportIndRow.detExportRow = mydetExportRow;
                        myDataSet.exportInd.AddexportIndRow(myexportIndRow);
                    }
                }

                #endregion

                #endregion
                #region Carregando Dados Específicos de Combustíveis

                // The fuel group comb is added only when the digits of the item's CFOP match one
                // of the listed codes. Any other CFOP skips it entirely.
                string vCFOPP = CALTARIX.Funcoes.Texto.Pegar_Numeros(myItem.CFOPP.ID);

                if (vCFOPP == "1651" || vCFOPP == "1652" || vCFOPP == "1653" || vCFOPP == "1658" || vCFOPP == "1659" || vCFOPP == "1660" || vCFOPP == "1661" || vCFOPP == "1662" || vCFOPP == "1663" || vCFOPP == "1664" || vCFOPP == "2651" || vCFOPP == "2652" || vCFOPP == "2653" || vCFOPP == "2658" || vCFOPP == "2659" || vCFOPP == "2660" || vCFOPP == "2661" || vCFOPP == "2662" || vCFOPP == "2663" || vCFOPP == "2664" || vCFOPP == "3651" || vCFOPP == "3652" || vCFOPP == "3653" || vCFOPP == "5651" || vCFOPP == "5652" || vCFOPP == "5653" || vCFOPP == "5654" || vCFOPP == "5655" || vCFOPP == "5656" || vCFOPP == "5657" || vCFOPP == "5658" || vCFOPP == "5659" || vCFOPP == "5660" || vCFOPP == "5661" || vCFOPP == "5662" || vCFOPP == "5663" || vCFOPP == "5664" || vCFOPP == "5665" || vCFOPP == "5666" || vCFOPP == "5667" || vCFOPP == "6651" || vCFOPP == "6652" || vCFOPP == "6653" || vCFOPP == "6654" || vCFOPP == "6655" || vCFOPP == "6656" || vCFOPP == "6657" || vCFOPP == "6658" || vCFOPP == "6659" || vCFOPP == "6660" || vCFOPP == "6661" || vCFOPP == "6662" || vCFOPP == "6663" || vCFOPP == "6664" || vCFOPP == "6665" || vCFOPP == "6666" || vCFOPP == "6667" || vCFOPP == "7651" || vCFOPP == "7654" || vCFOPP == "7667")
                {
                    pl_008f.NewDataSet.combRow mycombRow = myDataSet.comb.NewcombRow();

                    // cProdANP comes from the product's ANP code. pMixGN is written with 4
                    // decimals from Percentual_Gas_Natural only for the one ANP code compared
                    // below, and is 0 otherwise. UFCons is always the recipient's state.
                    if (myItem.Produto.Codigo_ANP != null)
                    {
                        mycombRow.cProdANP = myItem.Produto.Codigo_ANP.ID;

                        if (myItem.Produto.Codigo_ANP.ID == "210203001")
                            mycombRow.pMixGN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Produto.Percentual_Gas_Natural, 4);
                        else
                            mycombRow.pMixGN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }
                    else
                    {
                        mycombRow.cProdANP = string.Empty;
                        mycombRow.pMixGN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    }

                    mycombRow.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    mycombRow.prodRow = myprodRow;
                    myDataSet.comb.AddcombRow(mycombRow);
                }

                #endregion
                #region Carregando Dados de Impostos

                // Each item gets one imposto row under its det row. vTotTrib carries the item's
                // transparency-law tax total, or 0 when that total is not positive.
                pl_008f.NewDataSet.impostoRow myimpostoRow = myDataSet.imposto.NewimpostoRow();
                myimpostoRow.detRow = mydetRow;

                #region Alteração Lei da Transparência

                if (myItem.Lei_Transparencia_Valor_Total > 0.0M)
                    myimpostoRow.vTotTrib = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Lei_Transparencia_Valor_Total, 2);
                else
                    myimpostoRow.vTotTrib = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                #endregion

                myDataSet.imposto.AddimpostoRow(myimpostoRow);

                // The ICMS parent row is added for every item, before its child is known. Exactly
                // one child is added when the CST or CSOSN matches a case below; an unmatched code
                // leaves this ICMS row with no child.
                string vCST_ICMS_Origem = string.Empty;
                string vCST_ICMS = string.Empty;
                string vCSOSN = string.Empty;

                pl_008f.NewDataSet.ICMSRow myICMSRow = myDataSet.ICMS.NewICMSRow();
                myICMSRow.impostoRow = myimpostoRow;
                myDataSet.ICMS.AddICMSRow(myICMSRow);

                #region Carregando O/CST_ICMS/CSOSN

                // The origin code defaults to "0" when CST_ICMS_Origem is null or has a blank ID.
                if (myItem.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(myItem.CST_ICMS_Origem.ID))
                {
                    vCST_ICMS_Origem = myItem.CST_ICMS_Origem.ID;

                    if (vCST_ICMS_Origem == string.Empty)
                        vCST_ICMS_Origem = "0";
                }
                else
                {
                    vCST_ICMS_Origem = "0";
                }

                vCST_ICMS = myItem.CST_ICMS.ID;

                // CSOSN is taken only when present. For a Simples Nacional branch, a missing CSOSN
                // falls back to "101", so those items always reach a case in the second switch.
                if (myItem.CSOSN != null && !string.IsNullOrWhiteSpace(myItem.CSOSN.ID))
                    vCSOSN = myItem.CSOSN.ID;

                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional && string.IsNullOrWhiteSpace(vCSOSN))
                    vCSOSN = "101";

                #endregion

                // Normal-regime path, chosen by CST_ICMS. Across its cases modBC is fixed at "0"
                // and modBCST at "4", pRedBCST is 0, and pICMSST is the recipient state's internal
                // rate. vICMSDeson is 0 with motDesICMS "9" because desonerations are sent in the
                // item's vDesc instead.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    #region Regime Tributário Normal

                    switch (vCST_ICMS)
                    {
                        case "00":
                            pl_008f.NewDataSet.ICMS00Row myICMS00Row = myDataSet.ICMS00.NewICMS00Row();
                            myICMS00Row.orig = vCST_ICMS_Origem;
                            myICMS00Row.CST = vCST_ICMS;
                            myICMS00Row.modBC = "0";
                            myICMS00Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);
                            myICMS00Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMS00Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMS00Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS00.AddICMS00Row(myICMS00Row);
                            break;
                        // CST 10 carries both the item's own ICMS and substitution ICMS. pMVAST
                        // comes from the item's IVA.
                        case "10":
                            pl_008f.NewDataSet.ICMS10Row myICMS10Row = myDataSet.ICMS10.NewICMS10Row();
                            myICMS10Row.orig = vCST_ICMS_Origem;
                            myICMS10Row.CST = vCST_ICMS;
                            myICMS10Row.modBC = "0";
                            myICMS10Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);
                            myICMS10Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMS10Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMS10Row.modBCST = "4";
                            myICMS10Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            myICMS10Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS10Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMS10Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMS10Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);
                            myICMS10Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS10.AddICMS10Row(myICMS10Row);
                            break;
                        // CST 20 adds the base reduction from ICMS_Reducao_Aliquota to the plain
                        // ICMS fields.
                        case "20":
                            pl_008f.NewDataSet.ICMS20Row myICMS20Row = myDataSet.ICMS20.NewICMS20Row();
                            myICMS20Row.orig = vCST_ICMS_Origem;
                            myICMS20Row.CST = vCST_ICMS;
                            myICMS20Row.modBC = "0";
                            myICMS20Row.pRedBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Reducao_Aliquota, 2);
                            myICMS20Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);
                            myICMS20Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMS20Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMS20Row.vICMSDeson = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS20Row.motDesICMS = "9";
                            myICMS20Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS20.AddICMS20Row(myICMS20Row);
                            break;
                        // CST 30 carries only substitution values, with no own-ICMS base or rate.
                        case "30":
                            pl_008f.NewDataSet.ICMS30Row myICMS30Row = myDataSet.ICMS30.NewICMS30Row();
                            myICMS30Row.orig = vCST_ICMS_Origem;
                            myICMS30Row.CST = vCST_ICMS;
                            myICMS30Row.modBCST = "4";
                            myICMS30Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            myICMS30Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS30Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMS30Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMS30Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);
                            myICMS30Row.vICMSDeson = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS30Row.motDesICMS = "9";
                            myICMS30Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS30.AddICMS30Row(myICMS30Row);
                            break;
                        // CST 40, 41 and 50 share the ICMS40 group, which holds only origin, CST
                        // and the zero desoneration fields.
                        case "40":
                        case "41":
                        case "50":
                            pl_008f.NewDataSet.ICMS40Row myICMS40Row = myDataSet.ICMS40.NewICMS40Row();
                            myICMS40Row.orig = vCST_ICMS_Origem;
                            myICMS40Row.CST = vCST_ICMS;
                            myICMS40Row.vICMSDeson = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS40Row.motDesICMS = "9";
                            myICMS40Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS40.AddICMS40Row(myICMS40Row);
                            break;
                        // For CST 51 the operation ICMS, deferral percentage and deferred ICMS are
                        // all 0, so vICMS is simply the item's ICMS_Valor.
                        case "51":
                            pl_008f.NewDataSet.ICMS51Row myICMS51Row = myDataSet.ICMS51.NewICMS51Row();
                            myICMS51Row.orig = vCST_ICMS_Origem;
                            myICMS51Row.CST = vCST_ICMS;
                            myICMS51Row.modBC = "0";
                            myICMS51Row.pRedBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Reducao_Aliquota, 2);
                            myICMS51Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);
                            myICMS51Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMS51Row.vICMSOp = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS51Row.pDif = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS51Row.vICMSDif = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS51Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMS51Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS51.AddICMS51Row(myICMS51Row);
                            break;
                        // CST 60 writes the retained base and retained ICMS as the plain text "0",
                        // not through Formatar_Numero_SQL.
                        case "60":
                            pl_008f.NewDataSet.ICMS60Row myICMS60Row = myDataSet.ICMS60.NewICMS60Row();
                            myICMS60Row.orig = vCST_ICMS_Origem;
                            myICMS60Row.CST = vCST_ICMS;
                            myICMS60Row.vBCSTRet = "0";
                            myICMS60Row.vICMSSTRet = "0";
                            myICMS60Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS60.AddICMS60Row(myICMS60Row);
                            break;
                        // CST 70 combines the CST 20 fields (reduced base) with the CST 10
                        // substitution fields.
                        case "70":
                            pl_008f.NewDataSet.ICMS70Row myICMS70Row = myDataSet.ICMS70.NewICMS70Row();
                            myICMS70Row.orig = vCST_ICMS_Origem;
                            myICMS70Row.CST = vCST_ICMS;
                            myICMS70Row.modBC = "0";
                            myICMS70Row.pRedBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Reducao_Aliquota, 2);
                            myICMS70Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);
                            myICMS70Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMS70Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMS70Row.modBCST = "4";
                            myICMS70Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            myICMS70Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS70Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMS70Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMS70Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);
                            myICMS70Row.vICMSDeson = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS70Row.motDesICMS = "9";
                            myICMS70Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS70.AddICMS70Row(myICMS70Row);
                            break;
                        // CST 90 fills every own-ICMS and substitution field from the item, with
                        // the same fixed values as the other cases.
                        case "90":
                            pl_008f.NewDataSet.ICMS90Row myICMS90Row = myDataSet.ICMS90.NewICMS90Row();
                            myICMS90Row.orig = vCST_ICMS_Origem;
                            myICMS90Row.CST = vCST_ICMS;
                            myICMS90Row.modBC = "0";
                            myICMS90Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);
                            myICMS90Row.pRedBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Reducao_Aliquota, 2);
                            myICMS90Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMS90Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMS90Row.modBCST = "4";
                            myICMS90Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            myICMS90Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS90Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMS90Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMS90Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);
                            myICMS90Row.vICMSDeson = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMS90Row.motDesICMS = "9";
                            myICMS90Row.ICMSRow = myICMSRow;
                            myDataSet.ICMS90.AddICMS90Row(myICMS90Row);
                            break;
                    }

                    #endregion
                }
                else
                {
                    #region Regime Tributário Simples Nacional

                    // Simples Nacional path, chosen by the CSOSN, which has already been defaulted
                    // to "101" when missing.
                    switch (vCSOSN)
                    {
                        // The credit is the branch's Simples Nacional rate applied to the item
                        // total. Example: rate 2.50 and item total 400.00 give 0.025 × 400.00 =
                        // 10.00 for vCredICMSSN.
                        case "101":
                            pl_008f.NewDataSet.ICMSSN101Row myICMSSN101Row = myDataSet.ICMSSN101.NewICMSSN101Row();
                            myICMSSN101Row.orig = vCST_ICMS_Origem;
                            myICMSSN101Row.CSOSN = "101";
                            myICMSSN101Row.pCredSN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            myICMSSN101Row.vCredICMSSN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M) * myItem.Total_Produto_Servico), 2);
                            myICMSSN101Row.ICMSRow = myICMSRow;
                            myDataSet.ICMSSN101.AddICMSSN101Row(myICMSSN101Row);
                            break;
                        // CSOSN 102, 103, 300 and 400 share ICMSSN102 and send only origin and the
                        // CSOSN itself.
                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            pl_008f.NewDataSet.ICMSSN102Row myICMSSN102Row = myDataSet.ICMSSN102.NewICMSSN102Row();
                            myICMSSN102Row.orig = vCST_ICMS_Origem;
                            myICMSSN102Row.CSOSN = vCSOSN;
                            myICMSSN102Row.ICMSRow = myICMSRow;
                            myDataSet.ICMSSN102.AddICMSSN102Row(myICMSSN102Row);
                            break;
                        // CSOSN 201 sends substitution values together with the Simples credit. An
                        // IVA of zero or less is written as 0.
                        case "201":
                            pl_008f.NewDataSet.ICMSSN201Row myICMSSN201Row = myDataSet.ICMSSN201.NewICMSSN201Row();
                            myICMSSN201Row.orig = vCST_ICMS_Origem;
                            myICMSSN201Row.CSOSN = "201";
                            myICMSSN201Row.modBCST = "4";

                            if (myItem.IVA > 0.0M)
                                myICMSSN201Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            else
                                myICMSSN201Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                            myICMSSN201Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMSSN201Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMSSN201Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMSSN201Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);
                            myICMSSN201Row.pCredSN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            myICMSSN201Row.vCredICMSSN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M) * myItem.Total_Produto_Servico), 2);
                            myICMSSN201Row.ICMSRow = myICMSRow;
                            myDataSet.ICMSSN201.AddICMSSN201Row(myICMSSN201Row);
                            break;
                        // CSOSN 202 and 203 send the same substitution fields as 201 but no credit
                        // fields.
                        case "202":
                        case "203":
                            pl_008f.NewDataSet.ICMSSN202Row myICMSSN202Row = myDataSet.ICMSSN202.NewICMSSN202Row();
                            myICMSSN202Row.orig = vCST_ICMS_Origem;
                            myICMSSN202Row.CSOSN = vCSOSN;
                            myICMSSN202Row.modBCST = "4";

                            if (myItem.IVA > 0.0M)
                                myICMSSN202Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            else
                                myICMSSN202Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                            myICMSSN202Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMSSN202Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMSSN202Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMSSN202Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);
                            myICMSSN202Row.ICMSRow = myICMSRow;
                            myDataSet.ICMSSN202.AddICMSSN202Row(myICMSSN202Row);
                            break;
                        // CSOSN 500 writes the retained values as the text "0", the same way as
                        // CST 60.
                        case "500":
                            pl_008f.NewDataSet.ICMSSN500Row myICMSSN500Row = myDataSet.ICMSSN500.NewICMSSN500Row();
                            myICMSSN500Row.orig = vCST_ICMS_Origem;
                            myICMSSN500Row.CSOSN = "500";
                            myICMSSN500Row.vBCSTRet = "0";
                            myICMSSN500Row.vICMSSTRet = "0";
                            myICMSSN500Row.ICMSRow = myICMSRow;
                            myDataSet.ICMSSN500.AddICMSSN500Row(myICMSSN500Row);
                            break;
                        // CSOSN 900 fills both own-ICMS and substitution fields. The credit is
                        // written only when both the item total and the branch rate are positive;
                        // otherwise both credit fields are "0".
                        case "900":
                            pl_008f.NewDataSet.ICMSSN900Row myICMSSN900Row = myDataSet.ICMSSN900.NewICMSSN900Row();
                            myICMSSN900Row.orig = vCST_ICMS_Origem;
                            myICMSSN900Row.CSOSN = "900";
                            myICMSSN900Row.modBC = "0";
                            myICMSSN900Row.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_BC_Valor, 2);

                            if (myItem.ICMS_Reducao_Aliquota > 0.0M)
                                myICMSSN900Row.pRedBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Reducao_Aliquota, 2);
                            else
                                myICMSSN900Row.pRedBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                            myICMSSN900Row.pICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Aliquota, 2);
                            myICMSSN900Row.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_Valor, 2);
                            myICMSSN900Row.modBCST = "4";

                            if (myItem.IVA > 0.0M)
                                myICMSSN900Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IVA, 2);
                            else
                                myICMSSN900Row.pMVAST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                            myICMSSN900Row.pRedBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                            myICMSSN900Row.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_BC_Valor, 2);
                            myICMSSN900Row.pICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            myICMSSN900Row.vICMSST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.ICMS_ST_Valor, 2);

                            if (myItem.Total_Produto_Servico > 0.0M && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0M)
                            {
                                myICMSSN900Row.pCredSN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                myICMSSN900Row.vCredICMSSN = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(((objNota_Fiscal.Filial.Aliquota_Simples_Nacional / 100.0M) * myItem.Total_Produto_Servico), 2);
                            }
                            else
                            {
                                myICMSSN900Row.pCredSN = "0";
                                myICMSSN900Row.vCredICMSSN = "0";
                            }

                            myICMSSN900Row.ICMSRow = myICMSRow;
                            myDataSet.ICMSSN900.AddICMSSN900Row(myICMSSN900Row);
                            break;
                    }

                    #endregion
                }

                // Because && binds tighter than ||, the inner test reads (CST_IPI present with a
                // non-blank ID) or (IPI_Aliquota > 0). Either condition is enough to emit the IPI
                // group.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")//Nota vista não leva IPI
                {
                    if (myItem.CST_IPI != null && !string.IsNullOrWhiteSpace(myItem.CST_IPI.ID) || myItem.IPI_Aliquota > 0)
                    {
                        pl_008f.NewDataSet.IPIRow myIPIRow = myDataSet.IPI.NewIPIRow();
                        myIPIRow.clEnq = string.Empty;
                        myIPIRow.CNPJProd = string.Empty;
                        myIPIRow.cSelo = string.Empty;
                        myIPIRow.qSelo = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                        // cEnq falls back to "999" when the item has no enquadramento code.
                        if (string.IsNullOrWhiteSpace(myItem.CENQ_IPI))
                            myIPIRow.cEnq = "999";
                        else
                            myIPIRow.cEnq = myItem.CENQ_IPI;

                        myIPIRow.impostoRow = myimpostoRow;
                        myDataSet.IPI.AddIPIRow(myIPIRow);

                        #region Carregando CST IPI

                        string vCST_IPI = string.Empty;

                        // A null CST_IPI becomes "50", which is taxed. CST 00, 49, 50 and 99 go to
                        // IPITrib; any other value, including a blank ID that reached here through
                        // a positive rate, goes to IPINT.
                        if (myItem.CST_IPI == null)
                            vCST_IPI = "50";
                        else
                            vCST_IPI = myItem.CST_IPI.ID;

                        #endregion

                        switch (vCST_IPI)
                        {
                            case "00":
                            case "49":
                            case "50":
                            case "99":
                                pl_008f.NewDataSet.IPITribRow myIPITribRow = myDataSet.IPITrib.NewIPITribRow();
                                myIPITribRow.CST = vCST_IPI;

                                // The IPI base is IPI_BC_Valor when positive. Otherwise it is the
                                // item total when a rate exists, and 0 when neither is positive.
                                if (myItem.IPI_BC_Valor > 0.0M)
                                    myIPITribRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IPI_BC_Valor, 2);
                                else if (myItem.IPI_Aliquota > 0.0M)
                                    myIPITribRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.Total_Produto_Servico, 2);
                                else
                                    myIPITribRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

                                myIPITribRow.pIPI = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IPI_Aliquota, 2);
                                myIPITribRow.vIPI = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.IPI_Valor, 2);
                                myIPITribRow.qUnid = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                myIPITribRow.vUnid = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                                myIPITribRow.IPIRow = myIPIRow;
                                myDataSet.IPITrib.AddIPITribRow(myIPITribRow);
                                break;

                            default:
                                pl_008f.NewDataSet.IPINTRow myIPINTRow = myDataSet.IPINT.NewIPINTRow();
                                myIPINTRow.CST = vCST_IPI;
                                myIPINTRow.IPIRow = myIPIRow;
                                myDataSet.IPINT.AddIPINTRow(myIPINTRow);
                                break;
                        }
                    }
                }

                #region Item de Aquisição ou Desconto de Mercadoria de Zona Franca - Antigo: Fonte de BC e Valores de Importação

                // The import tax group II is emitted when the item has a positive II base or II
                // value. Otherwise it depends on the CFOP: those starting with "3" get it, except
                // the five listed. Example: 3102 gets II, while 3201 gets it only if its II values
                // are positive.
                bool vLevar_II = false;
                vCFOPP = CALTARIX.Funcoes.Texto.Pegar_Numeros(myItem.CFOPP.ID);

                if (myItem.II_BC_Valor > 0 || myItem.II_Valor > 0)
                    vLevar_II = true;
                else if (CALTARIX.Funcoes.Texto.Pegar_Esquerda(vCFOPP, 1) == "3")
                {
                    if (vCFOPP == "3201" | vCFOPP == "3202" | vCFOPP == "3211" | vCFOPP == "3503" | vCFOPP == "3553")
                        vLevar_II = false;
                    else
                        vLevar_II = true;
                }
                else
                    vLevar_II = false;

                #endregion

                if (vLevar_II)
                {
                    pl_008f.NewDataSet.IIRow myIIRow = myDataSet.II.NewIIRow();
                    myIIRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.II_BC_Valor, 2);
                    myIIRow.vDespAdu = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.II_Valor_Despesas_Aduaneiras, 2);
                    myIIRow.vII = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.II_Valor, 2);
                    myIIRow.vIOF = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.II_Valor_IOF, 2);
                    // II_Valor is summed here, only for items that receive an II group. This sum
                    // becomes the total vII.
                    vValor_Acumulado_Despesas_Aduaneiras += myItem.II_Valor;
                    myIIRow.impostoRow = myimpostoRow;
                    myDataSet.II.AddIIRow(myIIRow);
                }

                // Every item gets a PIS parent row. With no CST, the code becomes "01" when
                // PIS_Valor is positive and "08" otherwise.
                pl_008f.NewDataSet.PISRow myPISRow = myDataSet.PIS.NewPISRow();
                myPISRow.impostoRow = myimpostoRow;
                myDataSet.PIS.AddPISRow(myPISRow);

                string vCST_PIS = string.Empty;

                if (myItem.CST_PIS == null || string.IsNullOrWhiteSpace(myItem.CST_PIS.ID))
                {
                    if (myItem.PIS_Valor > 0)
                        vCST_PIS = "01";
                    else
                        vCST_PIS = "08";
                }
                else
                    vCST_PIS = myItem.CST_PIS.ID;

                // "01" and "02" use PISAliq. "04", "06", "07", "08" and "09" use PISNT with the
                // CST only. Any other code, such as "49" or "99", uses PISOutr with zero quantity
                // fields.
                if (vCST_PIS == "01" || vCST_PIS == "02")
                {
                    pl_008f.NewDataSet.PISAliqRow myPISAliqRow = myDataSet.PISAliq.NewPISAliqRow();
                    myPISAliqRow.CST = vCST_PIS;
                    myPISAliqRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.PIS_BC_Valor, 2);
                    myPISAliqRow.pPIS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.PIS_Aliquota, 2);
                    myPISAliqRow.vPIS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.PIS_Valor, 2);
                    myPISAliqRow.PISRow = myPISRow;
                    myDataSet.PISAliq.AddPISAliqRow(myPISAliqRow);
                }
                else if (vCST_PIS == "04" || vCST_PIS == "06" || vCST_PIS == "07" || vCST_PIS == "08" || vCST_PIS == "09")
                {
                    pl_008f.NewDataSet.PISNTRow myPISNTRow = myDataSet.PISNT.NewPISNTRow();
                    myPISNTRow.CST = vCST_PIS;
                    myPISNTRow.PISRow = myPISRow;
                    myDataSet.PISNT.AddPISNTRow(myPISNTRow);
                }
                else
                {
                    pl_008f.NewDataSet.PISOutrRow myPISOutrRow = myDataSet.PISOutr.NewPISOutrRow();
                    myPISOutrRow.CST = vCST_PIS;
                    myPISOutrRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.PIS_BC_Valor, 2);
                    myPISOutrRow.pPIS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.PIS_Aliquota, 2);
                    myPISOutrRow.vPIS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.PIS_Valor, 2);
                    myPISOutrRow.qBCProd = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    myPISOutrRow.vAliqProd = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    myPISOutrRow.PISRow = myPISRow;
                    myDataSet.PISOutr.AddPISOutrRow(myPISOutrRow);
                }

                // COFINS follows the PIS rules exactly but is decided on its own: its default CST
                // looks at COFINS_Valor, so PIS and COFINS can end up in different groups.
                pl_008f.NewDataSet.COFINSRow myCOFINSRow = myDataSet.COFINS.NewCOFINSRow();
                myCOFINSRow.impostoRow = myimpostoRow;
                myDataSet.COFINS.AddCOFINSRow(myCOFINSRow);

                string vCST_COFINS = string.Empty;

                if (myItem.CST_COFINS == null || string.IsNullOrWhiteSpace(myItem.CST_COFINS.ID))
                {
                    if (myItem.COFINS_Valor > 0)
                        vCST_COFINS = "01";
                    else
                        vCST_COFINS = "08";
                }
                else
                    vCST_COFINS = myItem.CST_COFINS.ID;

                if (vCST_COFINS == "01" || vCST_COFINS == "02")
                {
                    pl_008f.NewDataSet.COFINSAliqRow myCOFINSAliqRow = myDataSet.COFINSAliq.NewCOFINSAliqRow();
                    myCOFINSAliqRow.CST = vCST_COFINS;
                    myCOFINSAliqRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.COFINS_BC_Valor, 2);
                    myCOFINSAliqRow.pCOFINS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.COFINS_Aliquota, 2);
                    myCOFINSAliqRow.vCOFINS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.COFINS_Valor, 2);
                    myCOFINSAliqRow.COFINSRow = myCOFINSRow;
                    myDataSet.COFINSAliq.AddCOFINSAliqRow(myCOFINSAliqRow);
                }
                else if (vCST_COFINS == "04" || vCST_COFINS == "06" || vCST_COFINS == "07" || vCST_COFINS == "08" || vCST_COFINS == "09")
                {
                    pl_008f.NewDataSet.COFINSNTRow myCOFINSNTRow = myDataSet.COFINSNT.NewCOFINSNTRow();
                    myCOFINSNTRow.CST = vCST_COFINS;
                    myCOFINSNTRow.COFINSRow = myCOFINSRow;
                    myDataSet.COFINSNT.AddCOFINSNTRow(myCOFINSNTRow);
                }
                else
                {
                    pl_008f.NewDataSet.COFINSOutrRow myCOFINSOutrRow = myDataSet.COFINSOutr.NewCOFINSOutrRow();
                    myCOFINSOutrRow.CST = vCST_COFINS;
                    myCOFINSOutrRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.COFINS_BC_Valor, 2);
                    myCOFINSOutrRow.pCOFINS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.COFINS_Aliquota, 2);
                    myCOFINSOutrRow.vCOFINS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myItem.COFINS_Valor, 2);
                    myCOFINSOutrRow.qBCProd = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    myCOFINSOutrRow.vAliqProd = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
                    myCOFINSOutrRow.COFINSRow = myCOFINSRow;
                    myDataSet.COFINSOutr.AddCOFINSOutrRow(myCOFINSOutrRow);
                }

                #endregion

                // infAdProd joins the client code and the order text. Example without the ANFAVEA
                // parameter: "SEU COD: ABC SEU PEDIDO:4500 / Item: 7".
                string vInformacoesP = string.Empty;

                if (vCodigo_Mascarado != string.Empty)
                    vInformacoesP += "SEU COD: " + vCodigo_Mascarado + " ";

                if (vPedido_Mascarado != string.Empty)
                {
                    // With NFE_PED_CLI_ANFAVEA set to "1", the order text uses pipes and a 3-digit
                    // position: order "4500" at position "7" gives "|4500|007|".
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        vInformacoesP += "|" + vPedido_Mascarado + "|";

                        if (!string.IsNullOrWhiteSpace(myItem.Posicao_Pedido_Compra_Cliente))
                            vInformacoesP += CALTARIX.Funcoes.Texto.Preencher_Zeros(myItem.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                    }
                    else
                    {
                        vInformacoesP += "SEU PEDIDO:" + vPedido_Mascarado + " ";

                        if (!string.IsNullOrWhiteSpace(myItem.Posicao_Pedido_Compra_Cliente))
                            vInformacoesP += "/ Item: " + myItem.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }

                vInformacoesP = vInformacoesP.Trim();

                // infAdProd is set before the FCI text is appended, so the FCI note reaches only
                // the item update below and not the XML field.
                if (!string.IsNullOrWhiteSpace(vInformacoesP))
                    mydetRow.infAdProd = vInformacoesP;
                else
                    mydetRow.infAdProd = string.Empty;

                if (myItem.Numero_FCI.ToString() != "00000000-0000-0000-0000-000000000000")
                    vInformacoesP = string.Format("{0} [Resolucao do Senado Federal 13/12, FCI No. {1}]", vInformacoesP, myItem.Numero_FCI.ToString());

                // Writes the final text, including any FCI note, back onto the item object.
                myItem.Atualizar_Informacao_Adicional_Item(vInformacoesP.Trim());

                // Incremented last, so every block above uses this item's 1-based number for nItem
                // and for detecting the last item.
                vNumero++;
            }
            #endregion
            #region Carregando Dados dos Totalizadores

            // Totals mostly come straight from the note object's own totals, not from sums over
            // the item rows. Only vDesc and vII use values gathered in the item loop.
            pl_008f.NewDataSet.totalRow mytotalRow = myDataSet.total.NewtotalRow();
            mytotalRow.infNFeRow = myinfNFeRow;
            myDataSet.total.AddtotalRow(mytotalRow);

            pl_008f.NewDataSet.ICMSTotRow myICMSTotRow = myDataSet.ICMSTot.NewICMSTotRow();

            myICMSTotRow.vBC = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            myICMSTotRow.vICMS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor, 2);
            myICMSTotRow.vICMSDeson = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);
            myICMSTotRow.vBCST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            myICMSTotRow.vST = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            myICMSTotRow.vProd = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            myICMSTotRow.vFrete = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            myICMSTotRow.vSeg = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            // Adds the three desoneration sums to the note discount, matching the desonerations
            // already added to each item's vDesc.
            myICMSTotRow.vDesc = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL((objNota_Fiscal.Total_Desconto + vValor_Total_Desoneracao_ICMS_Itens + vValor_Total_Desoneracao_PIS_Itens + vValor_Total_Desoneracao_COFINS_Itens), 2);
            myICMSTotRow.vII = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(vValor_Acumulado_Despesas_Aduaneiras, 2);
            myICMSTotRow.vIPI = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            myICMSTotRow.vPIS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            myICMSTotRow.vCOFINS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            myICMSTotRow.vOutro = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            myICMSTotRow.vNF = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            #region Nova Lei Impostômetro - Transparência

            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0)
                myICMSTotRow.vTotTrib = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            else
                myICMSTotRow.vTotTrib = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            #endregion

            myICMSTotRow.totalRow = mytotalRow;
            myDataSet.ICMSTot.AddICMSTotRow(myICMSTotRow);

            // retTrib is added only when at least one of the seven withheld values is positive.
            // Inside it, each field is set only when its own value is positive, so zero fields
            // stay unassigned.
            pl_008f.NewDataSet.retTribRow myretTribRow = myDataSet.retTrib.NewretTribRow();

            if (Convert.ToDecimal(myDataRow_01[("fiou_pis_valor_retido_fonte")]) > 0 | Convert.ToDecimal(myDataRow_01[("fiou_cofins_valor_retido_fonte")]) > 0 | Convert.ToDecimal(myDataRow_01[("fiou_csll_valor_retido_fonte")]) > 0 | Convert.ToDecimal(myDataRow_01[("fiou_irrf_valor_retido_fonte_bc")]) > 0 | Convert.ToDecimal(myDataRow_01[("fiou_irrf_valor_retido_fonte")]) > 0 | Convert.ToDecimal(myDataRow_01[("fiou_prev_valor_retido_fonte_bc")]) > 0 | Convert.ToDecimal(myDataRow_01[("fiou_prev_valor_retido_fonte")]) > 0)
            {
                if (Convert.ToDecimal(myDataRow_01[("fiou_pis_valor_retido_fonte")]) > 0)
                    myretTribRow.vRetPIS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_pis_valor_retido_fonte")]), 2);

                if (Convert.ToDecimal(myDataRow_01[("fiou_cofins_valor_retido_fonte")]) > 0)
                    myretTribRow.vRetCOFINS = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_cofins_valor_retido_fonte")]), 2);

                if (Convert.ToDecimal(myDataRow_01[("fiou_csll_valor_retido_fonte")]) > 0)
                    myretTribRow.vRetCSLL = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_csll_valor_retido_fonte")]), 2);

                if (Convert.ToDecimal(myDataRow_01[("fiou_irrf_valor_retido_fonte_bc")]) > 0)
                    myretTribRow.vBCIRRF = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_irrf_valor_retido_fonte_bc")]), 2);

                if (Convert.ToDecimal(myDataRow_01[("fiou_irrf_valor_retido_fonte")]) > 0)
                    myretTribRow.vIRRF = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_irrf_valor_retido_fonte")]), 2);

                if (Convert.ToDecimal(myDataRow_01[("fiou_prev_valor_retido_fonte_bc")]) > 0)
                    myretTribRow.vBCRetPrev = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_prev_valor_retido_fonte_bc")]), 2);

                if (Convert.ToDecimal(myDataRow_01[("fiou_prev_valor_retido_fonte")]) > 0)
                    myretTribRow.vRetPrev = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToDecimal(myDataRow_01[("fiou_prev_valor_retido_fonte")]), 2);

                myretTribRow.totalRow = mytotalRow;
                myDataSet.retTrib.AddretTribRow(myretTribRow);
            }

            #endregion
            #region Carregando Dados do Transporte

            // modFrete for model 55: numeric value 0 gives "0", Destinatario "1", Terceiros "2",
            // and Sem_Frete or any other value "9". Model 65 is always "9", and other models leave
            // it unassigned.
            pl_008f.NewDataSet.transpRow mytranspRow = myDataSet.transp.NewtranspRow();

            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if ((int)objNota_Fiscal.Tipo_Frete == 0)
                    mytranspRow.modFrete = "0";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                    mytranspRow.modFrete = "1";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                    mytranspRow.modFrete = "2";
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                    mytranspRow.modFrete = "9";
                else
                    mytranspRow.modFrete = "9";
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                mytranspRow.modFrete = "9";

            // vagao and balsa are always empty.
            mytranspRow.vagao = string.Empty;
            mytranspRow.balsa = string.Empty;

            mytranspRow.infNFeRow = myinfNFeRow;
            myDataSet.transp.AddtranspRow(mytranspRow);

            // The presence of Transportadora decides whether the group is built, but every value
            // in it is read from Transporte. Model 65 notes never get a transporta row.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_008f.NewDataSet.transportaRow mytransportaRow = myDataSet.transporta.NewtransportaRow();

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    mytransportaRow.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    mytransportaRow.CPF = string.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    mytransportaRow.CNPJ = string.Empty;
                    mytransportaRow.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    mytransportaRow.CNPJ = string.Empty;
                    mytransportaRow.CPF = string.Empty;
                }

                mytransportaRow.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);


                // The carrier IE is sent only for legal entities, reduced to its digits;
                // individuals and unknown types get an empty IE.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                    mytransportaRow.IE = CALTARIX.Funcoes.Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                else
                    mytransportaRow.IE = string.Empty;


                // The full address text is cut to 60 characters and trimmed. The city name and
                // state are sent empty when the city or its data is missing.
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                    mytransportaRow.xEnder = CALTARIX.Funcoes.Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                else
                    mytransportaRow.xEnder = string.Empty;

                if ((objNota_Fiscal.Transporte.Endereco.Cidade != null) && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                    mytransportaRow.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                else
                    mytransportaRow.xMun = string.Empty;


                if ((objNota_Fiscal.Transporte.Endereco.Cidade != null) && !string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                        mytransportaRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                }
                else
                    mytransportaRow.UF = string.Empty;

                mytransportaRow.transpRow = mytranspRow;
                myDataSet.transporta.AddtransportaRow(mytransportaRow);
            }

            // The plate has dashes and spaces removed, keeps its last 7 characters and is
            // upper-cased: "abc-1d23" becomes "ABC1D23". veicTransp is added for any model once
            // the plate is non-blank.
            pl_008f.NewDataSet.veicTranspRow myveicTranspRow = myDataSet.veicTransp.NewveicTranspRow();

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa))
            {
                if (CALTARIX.Funcoes.Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7) != string.Empty)
                {
                    myveicTranspRow.placa = CALTARIX.Funcoes.Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", string.Empty).Replace(" ", string.Empty), 7).ToUpper();

                    // The vehicle's state is set only when its abbreviation is not blank. RNTC is
                    // always empty.
                    if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                        myveicTranspRow.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                    else
                        myveicTranspRow.UF = string.Empty;

                    myveicTranspRow.RNTC = string.Empty;
                    myveicTranspRow.transpRow = mytranspRow;
                    myDataSet.veicTransp.AddveicTranspRow(myveicTranspRow);
                }
            }

            // The volume row is added only when at least one of its six fields has data, tracked
            // by vHa_Info_Transporte. A note with no volume data gets no vol group at all.
            pl_008f.NewDataSet.volRow myvolRow = myDataSet.vol.NewvolRow();

            bool vHa_Info_Transporte = false;

            // Convert.ToInt64 rounds a fractional quantity to the nearest whole number, with
            // halves going to the even value: 2.5 becomes 2 and 3.5 becomes 4.
            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0M)
            {
                myvolRow.qVol = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                vHa_Info_Transporte = true;
            }
            else
                myvolRow.qVol = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                myvolRow.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                vHa_Info_Transporte = true;
            }
            else
                myvolRow.esp = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                myvolRow.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                vHa_Info_Transporte = true;
            }
            else
                myvolRow.marca = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                myvolRow.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                vHa_Info_Transporte = true;
            }
            else
                myvolRow.nVol = string.Empty;

            // Net and gross weights are formatted with 3 decimals when positive, and with 2 when
            // they are 0.
            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                myvolRow.pesoL = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                vHa_Info_Transporte = true;
            }
            else
                myvolRow.pesoL = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                myvolRow.pesoB = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                vHa_Info_Transporte = true;
            }
            else
                myvolRow.pesoB = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(0, 2);

            if (vHa_Info_Transporte)
            {
                myvolRow.transpRow = mytranspRow;
                myDataSet.vol.AddvolRow(myvolRow);
            }

            #endregion
            #region Carregando Dados da Fatura

            // Billing is built only for non-65 notes that have receivable titles.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_008f.NewDataSet.cobrRow mycobrRow = myDataSet.cobr.NewcobrRow();
                mycobrRow.infNFeRow = myinfNFeRow;
                myDataSet.cobr.AddcobrRow(mycobrRow);

                foreach (clsTitulo_Receber myTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    // Titles created from a renegotiation are skipped. Each remaining title adds a
                    // dup row with its document, original due date and issue value.
                    if (myTitulo.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_008f.NewDataSet.dupRow mydupRow = myDataSet.dup.NewdupRow();
                        mydupRow.nDup = Pegar_Texto_Acertado(myTitulo.Documento);
                        mydupRow.dVenc = myTitulo.Vencimento_Original.ToString("yyyy-MM-dd");
                        mydupRow.vDup = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTitulo.Valor_Emissao, 2);
                        mydupRow.cobrRow = mycobrRow;
                        myDataSet.dup.AdddupRow(mydupRow);
                    }
                }
            }

            #endregion
            #region Carregando Dados do Pagamento

            // Payment rows are built only for model 65 notes with titles. Titles that have been
            // renegotiated into others are skipped. tPag is the title's payment type padded to two
            // digits, or "99" when it has none.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber myTitulo in objNota_Fiscal.Titulos_Receber)
                {
                    if (myTitulo.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        pl_008f.NewDataSet.pagRow myPagRow = myDataSet.pag.NewpagRow();

                        if (myTitulo.Tipo_Pagamento != null)
                            myPagRow.tPag = CALTARIX.Funcoes.Texto.Preencher_Zeros(Convert.ToInt32(myTitulo.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                        else
                            myPagRow.tPag = "99";

                        myPagRow.vPag = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myTitulo.Valor_Emissao, 2);
                        myPagRow.infNFeRow = myinfNFeRow;
                        myDataSet.pag.AddpagRow(myPagRow);
                    }
                }

                // If every title was skipped, one "99" payment for the whole Total_Nota is added,
                // so a model 65 note with titles always ends up with at least one pag row.
                if (myDataSet.pag.Count == 0)
                {
                    pl_008f.NewDataSet.pagRow myPagRow = myDataSet.pag.NewpagRow();
                    myPagRow.tPag = "99";
                    myPagRow.vPag = CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    myPagRow.infNFeRow = myinfNFeRow;
                    myDataSet.pag.AddpagRow(myPagRow);
                }
            }


            #endregion
            #region Carregando Dados das Observações

            // The infAdic row is always added, even when infCpl ends up empty. infAdFisco is
            // always empty.
            pl_008f.NewDataSet.infAdicRow myinfAdicRow = myDataSet.infAdic.NewinfAdicRow();
            string vObservacoes = string.Empty;

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
                vObservacoes = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);

            // Observation text is built in a fixed order: the note's observations, then [NOSSO
            // PEDIDO:x] and [SEU PEDIDO:x] when their parameters are "1", then the transparency
            // and DIFAL texts. Example: "OBS [NOSSO PEDIDO:123] [SEU PEDIDO:4500]".
            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
                {
                    if (vObservacoes != string.Empty)
                        vObservacoes = string.Format("{0} [NOSSO PEDIDO:{1}]", vObservacoes, objNota_Fiscal.Nosso_Pedido);
                    else
                        vObservacoes = string.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }
            }

            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1")
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
                {
                    if (vObservacoes != string.Empty)
                        vObservacoes = string.Format("{0} [SEU PEDIDO:{1}]", vObservacoes, objNota_Fiscal.Pedido_Cliente);
                    else
                        vObservacoes = string.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }
            }

            // The transparency and DIFAL texts are appended after a space, even when nothing came
            // before them.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
                vObservacoes = string.Format("{0} {1}", vObservacoes, objNota_Fiscal.Observacoes_Lei_Transparencia);

            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
                vObservacoes = string.Format("{0} {1}", vObservacoes, objNota_Fiscal.Observacoes_DIFAL);

            if (!string.IsNullOrWhiteSpace(vObservacoes))
                myinfAdicRow.infCpl = Pegar_Texto_Acertado(vObservacoes);
            else
                myinfAdicRow.infCpl = string.Empty;

            myinfAdicRow.infAdFisco = string.Empty;
            myinfAdicRow.infNFeRow = myinfNFeRow;
            myDataSet.infAdic.AddinfAdicRow(myinfAdicRow);

            #endregion
            #region Carregando Dados das Informações de Exportação

            // The export group is added only when the shipping state exists and has a non-blank
            // abbreviation. xLocDespacho is always empty.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null)
            {
                if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
                {
                    pl_008f.NewDataSet.exportaRow myexportaRow = myDataSet.exporta.NewexportaRow();
                    myexportaRow.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                    myexportaRow.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                    myexportaRow.xLocDespacho = string.Empty;
                    myexportaRow.infNFeRow = myinfNFeRow;
                    myDataSet.exporta.AddexportaRow(myexportaRow);
                }
            }

            #endregion
            #region Carregando Dados das Informações de Compras

            // The purchase group is added whenever the note has a customer order. xPed gets it
            // trimmed and cut to 60 characters, and the other two fields are empty.
            if (!string.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                pl_008f.NewDataSet.compraRow mycompraRow = myDataSet.compra.NewcompraRow();
                mycompraRow.xNEmp = string.Empty;
                mycompraRow.xPed = CALTARIX.Funcoes.Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                mycompraRow.xCont = string.Empty;
                mycompraRow.infNFeRow = myinfNFeRow;
                myDataSet.compra.AddcompraRow(mycompraRow);
            }

            #endregion
            #region Carregando Variável de Saída

            // The out DataSet is assigned only here, after every group is filled, so the true
            // return always comes with a complete DataSet.
            dsNFe_310_pl_008f = myDataSet;

            #endregion

            return true;
        }

        #endregion

        #endregion

        #endregion
    }
}
