/*
 * Builds, for one own-issued invoice, a typed DataSet laid out like the NF-e 4.00 document, ready
 * for later serialization and transmission. It first runs a stored procedure keyed by the invoice
 * Pkey, whose first row supplies the operation description and the withheld-tax amounts, and reads
 * an optional time-zone parameter that decides how every timestamp is written. Each section then
 * creates rows in the DataSet's tables and ties each row to its parent (infNFe, ide, det, prod,
 * imposto, ICMS, transp, cobr, pag) before adding it, so those parent assignments give the
 * document its tree shape. The item loop also sums import tax, returned IPI and apportionment
 * remainders used further down, and it writes back to the items themselves. If the procedure
 * returns no rows, the method returns false and sets both out values to null.
 */
using System;
using System.Data;
using System.Globalization;
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SAT;

namespace BriveVan.Objetos.NFe
{
    public partial class clsNFe : ClasseBase
    {
        /// <summary>
        /// Returns true only after every section has been added and the DataSet has been handed to
        /// the first out parameter. The access key object is produced once from the invoice, and
        /// its full key, numeric code and check digit feed Id, cNF and cDV, so those three always
        /// come from the same key. Any exception raised while building (a failed numeric
        /// conversion, a null navigation property, a zero quantity total when apportioning) leaves
        /// the method without returning.
        /// </summary>
        public Boolean Gerar_Dataset_NFe_v400_pl_009_V4_NT_2018_005_v1_20(clsNota_Fiscal_Propria objNota_Fiscal, out pl_009_V4_NT_2018_005_v1_20.NewDataSet dsNFe_400_pl_009_V4_NT_2018_005_v1_20, out clsChave_Acesso objChave_Acesso)
        {
            // Only the first row of the first result table is used later: fiou_clas_desc for natOp
            // and the seven fiou_*_retido_fonte columns for the withheld-tax group. The invoice
            // Pkey is passed as VarChar, and the call asks for a DataSet return so that
            // Retorno_DataSet is filled.
            Stored_Procedure gStored = new Stored_Procedure("sp_clsNFe_Gerar_Dataset_NFe_v400_pl_009_V4_NT_2018_005_v1_20");
            gStored.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, objNota_Fiscal.Pkey);
            myConexao.Carregar_Stored_Procedure(gStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The parameter is read without a branch argument, unlike the per-branch parameters
            // read inside the item loop, so one value applies to every branch. A blank result
            // leaves gTimeZone empty, and each timestamp below then takes the offset from the
            // "zzz" format specifier.
            String gTimeZone = clsParametro.Pegar(myConexao, "NFE_TIME_ZONE", "").Valor.Trim();
            if (!String.IsNullOrWhiteSpace(gTimeZone))
            {
                try
                {
                    // The parameter holds an hour count. Its absolute value is written after "-0",
                    // so "-3" becomes "-03:00". Only a single-digit hour count produces an offset
                    // of that shape. A value that does not parse as Int32 lands in the
                    // catch, which clears gTimeZone and sends every timestamp below back to the
                    // "zzz" form.
                    gTimeZone = String.Format("-0{0}:00", Math.Abs(Int32.Parse(gTimeZone)));
                }
                catch
                {
                    gTimeZone = String.Empty;
                }
            }

            // The check comes after the time-zone parameter has been read, so that read happens
            // even for an invoice without a base row. Both out parameters must be assigned on this
            // path before returning, and null is what the caller receives.
            if (gStored.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                dsNFe_400_pl_009_V4_NT_2018_005_v1_20 = null;
                objChave_Acesso = null;
                return false;
            }

            // Only this DataRow stays in use; gStored is dropped right after, and every later read
            // of procedure data goes through gRow_Base.
            DataRow gRow_Base = gStored.Retorno_DataSet.Tables[0].Rows[0];

            gStored = null;

            #region Carregar_DataSet

            // The key is generated before any row exists because Id, cNF and cDV all read from it,
            // and the caller gets the same object through the out parameter.
            objChave_Acesso = objNota_Fiscal.Gerar_Chave_Acesso();

            pl_009_V4_NT_2018_005_v1_20.NewDataSet gDataSet = new pl_009_V4_NT_2018_005_v1_20.NewDataSet();

            // The NFe root row is added first so infNFe can point at it. Every top-level group
            // below (ide, emit, dest, det, total, transp, cobr, pag, infAdic) is then attached to
            // gNFe_Informacao.
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFeRow gNFe = gDataSet.NFe.NewNFeRow();
            gDataSet.NFe.AddNFeRow(gNFe);

            #region Informações da NF-e

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.infNFeRow gNFe_Informacao = gDataSet.infNFe.NewinfNFeRow();
            gNFe_Informacao.versao = "4.00";
            // Id is the literal prefix "NFe" followed directly by the full access key, with no
            // separator.
            gNFe_Informacao.Id = String.Format("NFe{0}", objChave_Acesso.Chave_Acesso);
            gNFe_Informacao.NFeRow = gNFe;
            gDataSet.infNFe.AddinfNFeRow(gNFe_Informacao);

            #region Dados da NF-e

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ideRow gNFe_Informacao_Dados = gDataSet.ide.NewideRow();
            gNFe_Informacao_Dados.cUF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Codigo_IBGE;
            gNFe_Informacao_Dados.cNF = objChave_Acesso.Codigo_Numerico;
            // The operation text comes from the procedure row. It is cleaned by
            // Pegar_Texto_Acertado, cut by Texto.Pegar_Esquerda to 60 characters, and trimmed
            // after the cut, so trailing spaces left by the cut are removed.
            gNFe_Informacao_Dados.natOp = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(gRow_Base["fiou_clas_desc"].ToString()), 60).Trim();
            gNFe_Informacao_Dados.mod = objNota_Fiscal.Serie_Fiscal.Modelo.ID;
            // The round trip through Int16 drops leading zeros, so series "001" becomes "1". A
            // series that is not numeric throws FormatException, and one above 32767 throws
            // OverflowException. nNF does the same through Int64, so "000045" becomes "45".
            gNFe_Informacao_Dados.serie = Convert.ToInt16(objNota_Fiscal.Serie_Fiscal.Serie).ToString();
            gNFe_Informacao_Dados.nNF = Convert.ToInt64(objNota_Fiscal.Numero).ToString();

            // Without a configured suffix, "zzz" writes the offset .NET gives the DateTime, which
            // for Local and Unspecified kinds is the running machine's local offset. With a
            // suffix, the time is written without offset and the suffix is appended, e.g.
            // 2019-03-05T14:30:00 plus "-03:00" gives 2019-03-05T14:30:00-03:00. The same choice
            // is repeated for dhSaiEnt and dhCont.
            if (String.IsNullOrWhiteSpace(gTimeZone))
            {
                gNFe_Informacao_Dados.dhEmi = objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            else
            {
                gNFe_Informacao_Dados.dhEmi = String.Format("{0}{1}", objNota_Fiscal.Data_Emissao.ToString("yyyy-MM-ddTHH:mm:ss"), gTimeZone);
            }

            // Only model 55 can carry an exit date. A model 55 invoice whose Data_Saida is still
            // DateTime.MinValue leaves dhSaiEnt unassigned, while every other model gets an
            // explicit empty string.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Data_Saida != DateTime.MinValue)
                {
                    if (String.IsNullOrWhiteSpace(gTimeZone))
                    {
                        gNFe_Informacao_Dados.dhSaiEnt = objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:sszzz");
                    }
                    else
                    {
                        gNFe_Informacao_Dados.dhSaiEnt = String.Format("{0}{1}", objNota_Fiscal.Data_Saida.ToString("yyyy-MM-ddTHH:mm:ss"), gTimeZone);
                    }
                }
            }
            else
            {
                gNFe_Informacao_Dados.dhSaiEnt = String.Empty;
            }

            // Only the Saida movement type maps to "1". Every other value of the enum, including
            // any value added to it later, maps to "0".
            if (objNota_Fiscal.Tipo_Movimento.Tipo == clsTipo_Movimento.eTipo.Saida)
            {
                gNFe_Informacao_Dados.tpNF = "1";
            }
            else
            {
                gNFe_Informacao_Dados.tpNF = "0";
            }

            // The destination indicator compares UF abbreviations by exact string equality. A
            // recipient UF of "EX" gives "3". The emitter's own UF gives "1", and any other UF
            // gives "2". Both DIFAL and dest logic further down read this result back from the ide
            // row.
            if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == "EX")
            {
                gNFe_Informacao_Dados.idDest = "3";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla == objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                gNFe_Informacao_Dados.idDest = "1";
            }
            else if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla != objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla)
            {
                gNFe_Informacao_Dados.idDest = "2";
            }
            else
            {
                gNFe_Informacao_Dados.idDest = String.Empty;
            }

            // cMunFG is the emitter city's IBGE code, not the recipient's.
            gNFe_Informacao_Dados.cMunFG = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;

            // Model 65 always prints as "4". Model 55 and every other model use the integer value
            // of the series' DANFE print format enum.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                gNFe_Informacao_Dados.tpImp = ((Int32)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                gNFe_Informacao_Dados.tpImp = "4";
            }
            else
            {
                gNFe_Informacao_Dados.tpImp = ((Int32)objNota_Fiscal.Serie_Fiscal.Formato_Impressao_DANFE).ToString();
            }

            // Series "900" forces tpEmis "3" whatever the invoice's emission type. For any other
            // series, the integer of Tipo_Emissao is written.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                gNFe_Informacao_Dados.tpEmis = "3";
            }
            else
            {
                gNFe_Informacao_Dados.tpEmis = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao).ToString();
            }

            // An enum whose integer is 0 would be written as "0". It is turned into "1" here, as
            // is an empty value.
            if (gNFe_Informacao_Dados.tpEmis == "" || gNFe_Informacao_Dados.tpEmis == "0")
            {
                gNFe_Informacao_Dados.tpEmis = "1";
            }

            // The check digit comes from the same key object as Id and cNF, so all three describe
            // one key.
            gNFe_Informacao_Dados.cDV = objChave_Acesso.Digito_Verificador.ToString();
            // The environment enum's integer is written. Any value other than "1" or "2", for
            // example an enum member whose integer is 0, becomes "1".
            gNFe_Informacao_Dados.tpAmb = ((int)objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente).ToString();

            if (gNFe_Informacao_Dados.tpAmb != "1" && gNFe_Informacao_Dados.tpAmb != "2")
            {
                gNFe_Informacao_Dados.tpAmb = "1";
            }

            // A purpose enum whose integer is 0 is written as "1". Any other value is written as
            // its integer.
            if ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade == 0)
            {
                gNFe_Informacao_Dados.finNFe = ((Int32)1).ToString();
            }
            else
            {
                gNFe_Informacao_Dados.finNFe = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Finalidade).ToString();
            }

            // Both indicators are written as raw enum integers. indFinal is compared to "1" by the
            // DIFAL block inside the item loop, so changing how it is written affects that check.
            gNFe_Informacao_Dados.indFinal = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor).ToString();
            gNFe_Informacao_Dados.indPres = ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Presenca_Comprador).ToString();
            // procEmi and verProc are fixed literals and do not depend on the invoice, the branch
            // or any parameter.
            gNFe_Informacao_Dados.procEmi = "0";
            gNFe_Informacao_Dados.verProc = "VALNOTRA 6.0 ATMOS";

            // For a Normal emission type the contingency fields are explicitly empty. For any
            // other type, dhCont is the database server's current time, not the issue time,
            // formatted the same way as dhEmi, and xJust is a fixed justification text.
            if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Emissao == clsNota_Fiscal_Eletronica.eTipo_Emissao.Normal)
            {
                gNFe_Informacao_Dados.dhCont = String.Empty;
                gNFe_Informacao_Dados.xJust = String.Empty;
            }
            else
            {
                DateTime gDataHora_Servidor = this.myConexao.Pegar_Data_Servidor();

                if (String.IsNullOrWhiteSpace(gTimeZone))
                {
                    gNFe_Informacao_Dados.dhCont = gDataHora_Servidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    gNFe_Informacao_Dados.dhCont = String.Format("{0}{1}", gDataHora_Servidor.ToString("yyyy-MM-ddTHH:mm:ss"), gTimeZone);
                }

                gNFe_Informacao_Dados.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // This block runs after the emission-type block and overwrites dhCont and xJust for
            // series "900". So that series always carries contingency data, even when Tipo_Emissao
            // is Normal and the previous block has just cleared the fields. The server time is
            // queried a second time here. Moving this block above the previous one would let a
            // Normal emission type clear the fields again.
            if (objNota_Fiscal.Serie_Fiscal.Serie == "900")
            {
                DateTime gDataHora_Servidor = this.myConexao.Pegar_Data_Servidor();

                if (String.IsNullOrWhiteSpace(gTimeZone))
                {
                    gNFe_Informacao_Dados.dhCont = gDataHora_Servidor.ToString("yyyy-MM-ddTHH:mm:sszzz");
                }
                else
                {
                    gNFe_Informacao_Dados.dhCont = String.Format("{0}{1}", gDataHora_Servidor.ToString("yyyy-MM-ddTHH:mm:ss"), gTimeZone);
                }
                gNFe_Informacao_Dados.xJust = "Webservice padrao da SEFAZ esta indisponivel para uso.";
            }

            // The ide row must be added before the reference loop, because each NFref row created
            // there points to it.
            gNFe_Informacao_Dados.infNFeRow = gNFe_Informacao;
            gDataSet.ide.AddideRow(gNFe_Informacao_Dados);

            // For each reference, the kinds are tried in this order: own note, third-party note,
            // manually typed key. The first present kind decides, and the later kinds are ignored.
            // An own note with neither a key nor both ECF counters, and a third-party note with an
            // empty key, add nothing.
            foreach (clsNota_Fiscal_Referenciada gReferencia in objNota_Fiscal.Notas_Fiscais_Referenciadas)
            {
                if (gReferencia.Nota_Fiscal_Propria != null)
                {
                    // An own note with a key becomes a plain refNFe reference. Without a key, the
                    // note is referenced as a fiscal-printer document only when both ECF_CCF and
                    // ECF_COO are positive.
                    if (gReferencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso != String.Empty)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow gNFref2 = gDataSet.NFref.NewNFrefRow();
                        gNFref2.refNFe = gReferencia.Nota_Fiscal_Propria.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
                        gNFref2.refCTe = String.Empty;
                        gNFref2.ideRow = gNFe_Informacao_Dados;
                        gDataSet.NFref.AddNFrefRow(gNFref2);
                    }
                    else if (gReferencia.Nota_Fiscal_Propria.ECF_CCF > 0 && gReferencia.Nota_Fiscal_Propria.ECF_COO > 0)
                    {
                        // The NFref row is added with both keys empty, so it serves only as the
                        // parent of the refECF child. nECF receives ECF_CCF, nCOO receives
                        // ECF_COO, and mod comes from the referenced note's series model.
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow gNFref2 = gDataSet.NFref.NewNFrefRow();
                        gNFref2.refNFe = String.Empty;
                        gNFref2.refCTe = String.Empty;
                        gNFref2.ideRow = gNFe_Informacao_Dados;
                        gDataSet.NFref.AddNFrefRow(gNFref2);

                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.refECFRow gRef2 = gDataSet.refECF.NewrefECFRow();
                        gRef2.mod = gReferencia.Nota_Fiscal_Propria.Serie_Fiscal.Modelo.ID;
                        gRef2.nCOO = gReferencia.Nota_Fiscal_Propria.ECF_COO.ToString();
                        gRef2.nECF = gReferencia.Nota_Fiscal_Propria.ECF_CCF.ToString();
                        gRef2.NFrefRow = gNFref2;
                        gDataSet.refECF.AddrefECFRow(gRef2);
                    }

                }
                else if (gReferencia.Nota_Fiscal_Terceiros != null)
                {
                    // A non-empty key is required for every third-party model, including model
                    // "1". A third-party model "1" note without a key therefore produces no
                    // reference at all.
                    if (gReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso != String.Empty)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow gNFref2 = gDataSet.NFref.NewNFrefRow();


                        // Model "57" is referenced by its key in refCTe, with refNFe empty.
                        if (gReferencia.Nota_Fiscal_Terceiros.Modelo.ID == "57")
                        {
                            gNFref2.refNFe = String.Empty;
                            gNFref2.refCTe = gReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            gNFref2.ideRow = gNFe_Informacao_Dados;
                            gDataSet.NFref.AddNFrefRow(gNFref2);
                        }
                        else if (gReferencia.Nota_Fiscal_Terceiros.Modelo.ID == "1")
                        {
                            gNFref2.refNFe = String.Empty;
                            gNFref2.refCTe = String.Empty;
                            gNFref2.ideRow = gNFe_Informacao_Dados;
                            gDataSet.NFref.AddNFrefRow(gNFref2);

                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.refNFRow gRef2 = gDataSet.refNF.NewrefNFRow();
                            if (gReferencia.Nota_Fiscal_Terceiros.Emitente.Eh_Fornecedor)
                            {
                                gRef2.cUF = gReferencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                gRef2.CNPJ = Texto.Pegar_Numeros(gReferencia.Nota_Fiscal_Terceiros.Emitente.Fornecedor.CNPJ);
                            }
                            else if (gReferencia.Nota_Fiscal_Terceiros.Emitente.Eh_Cliente)
                            {
                                gRef2.cUF = gReferencia.Nota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.Cidade.UF.Codigo_IBGE;
                                gRef2.CNPJ = Texto.Pegar_Numeros(gReferencia.Nota_Fiscal_Terceiros.Emitente.Cliente.CNPJ);
                            }
                            // AAMM uses the yyMM pattern, so an issue date in March 2019 gives
                            // "1903". mod is always "01" here, whatever the model object holds.
                            gRef2.AAMM = gReferencia.Nota_Fiscal_Terceiros.Data_Emissao.ToString("yyMM");
                            gRef2.mod = "01";
                            // Leading zeros are removed after digit extraction, so series "007"
                            // becomes "7". A value made only of zeros, such as "000", becomes an
                            // empty string.
                            gRef2.serie = Texto.Pegar_Numeros(gReferencia.Nota_Fiscal_Terceiros.Serie).TrimStart('0');
                            gRef2.nNF = Texto.Pegar_Numeros(gReferencia.Nota_Fiscal_Terceiros.Numero).TrimStart('0');
                            gRef2.NFrefRow = gNFref2;
                            gDataSet.refNF.AddrefNFRow(gRef2);
                        }
                        else
                        {
                            // Every other third-party model is referenced by its key as refNFe.
                            gNFref2.refNFe = gReferencia.Nota_Fiscal_Terceiros.Chave_Acesso.Chave_Acesso;
                            gNFref2.refCTe = String.Empty;
                            gNFref2.ideRow = gNFe_Informacao_Dados;
                            gDataSet.NFref.AddNFrefRow(gNFref2);
                        }
                    }
                }
                else if (!String.IsNullOrWhiteSpace(gReferencia.Chave_Acesso_Manual))
                {
                    // The manually typed key is written exactly as stored, without cleaning or
                    // digit extraction. It is used only when the reference has neither an own nor
                    // a third-party note object.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.NFrefRow gNFref2 = gDataSet.NFref.NewNFrefRow();
                    gNFref2.refNFe = gReferencia.Chave_Acesso_Manual;
                    gNFref2.refCTe = String.Empty;
                    gNFref2.ideRow = gNFe_Informacao_Dados;
                    gDataSet.NFref.AddNFrefRow(gNFref2);
                }
            }
            #endregion

            #region Identificação do Emitente da NF-e

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.emitRow gNFe_Emitente = gDataSet.emit.NewemitRow();
            // The branch CNPJ goes through Texto.Preencher_Zeros with length 14. CPF is always
            // empty below, so the emitter is identified by CNPJ only.
            gNFe_Emitente.CNPJ = Texto.Preencher_Zeros(objNota_Fiscal.Filial.CNPJ, 14);
            gNFe_Emitente.xNome = objNota_Fiscal.Filial.Razao_Social;
            gNFe_Emitente.xFant = objNota_Fiscal.Filial.Fantasia;

            // IEST is assigned only when the invoice carries a non-blank ST registration.
            // Otherwise the column is left unassigned rather than set to empty.
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.IE_ST))
            {
                gNFe_Emitente.IEST = objNota_Fiscal.IE_ST;
            }

            gNFe_Emitente.CPF = String.Empty;

            // IM and CNAE are written together only when the branch IM is non-empty. With an empty
            // IM both become empty, even if the branch has a CNAE.
            if (objNota_Fiscal.Filial.IM != String.Empty)
            {
                gNFe_Emitente.IM = objNota_Fiscal.Filial.IM;
                gNFe_Emitente.CNAE = objNota_Fiscal.Filial.CNAE;
            }
            else
            {
                gNFe_Emitente.IM = String.Empty;
                gNFe_Emitente.CNAE = String.Empty;
            }

            gNFe_Emitente.IE = objNota_Fiscal.Filial.IE;


            // CRT is the integer of the branch's tax regime enum. The same regime decides, for
            // every item, whether the ICMS group is built from the CST or from the CSOSN.
            gNFe_Emitente.CRT = ((Int32)objNota_Fiscal.Filial.Regime_Tributario).ToString();

            gNFe_Emitente.infNFeRow = gNFe_Informacao;
            gDataSet.emit.AddemitRow(gNFe_Emitente);

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.enderEmitRow gNFe_Emitente_Endereco = gDataSet.enderEmit.NewenderEmitRow();
            // Each text field of the emitter address goes through Pegar_Texto_Acertado. A blank
            // complement becomes an explicit empty string so xCpl always holds a value.
            gNFe_Emitente_Endereco.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Logradouro);
            gNFe_Emitente_Endereco.nro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Numero);

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Filial.Endereco.Complemento))
            {
                gNFe_Emitente_Endereco.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Complemento);
            }
            else
            {
                gNFe_Emitente_Endereco.xCpl = String.Empty;
            }

            gNFe_Emitente_Endereco.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Bairro);
            gNFe_Emitente_Endereco.cMun = objNota_Fiscal.Filial.Endereco.Cidade.Codigo_IBGE;
            gNFe_Emitente_Endereco.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Endereco.Cidade.Nome);
            gNFe_Emitente_Endereco.UF = objNota_Fiscal.Filial.Endereco.Cidade.UF.Sigla;
            gNFe_Emitente_Endereco.CEP = objNota_Fiscal.Filial.Endereco.CEP;
            // The emitter's country code and name are fixed literals. The recipient address below
            // reads them from the city's country object instead.
            gNFe_Emitente_Endereco.cPais = "1058";
            gNFe_Emitente_Endereco.xPais = "BRASIL";
            // The emitter phone is cleaned but not cut. The recipient phone below is cut to 14
            // characters.
            gNFe_Emitente_Endereco.fone = Pegar_Texto_Acertado(objNota_Fiscal.Filial.Telefone);

            gNFe_Emitente_Endereco.emitRow = gNFe_Emitente;
            gDataSet.enderEmit.AddenderEmitRow(gNFe_Emitente_Endereco);

            #endregion

            #region Identificação do destinatário da NF-e

            // A recipient group exists for every model 55 invoice, and for model 65 only when the
            // recipient CPF passes Documentos.Eh_CPF_Valido. No other model gets one. Because
            // every model 55 invoice adds exactly one dest row here, the DIFAL block can read
            // dest[0] whenever the model is 55.
            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" || (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && Documentos.Eh_CPF_Valido(objNota_Fiscal.Destinatario.CPF)))
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.destRow gNFe_Destinatario = gDataSet.dest.NewdestRow();

                // In homologation, the real identification and name are replaced by fixed values.
                // A foreign recipient (UF "EX", compared after ToUpper) receives the fixed value
                // in idEstrangeiro instead of CNPJ.
                if (objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente == clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        gNFe_Destinatario.CNPJ = "99999999000191";
                        gNFe_Destinatario.CPF = String.Empty;
                        gNFe_Destinatario.idEstrangeiro = String.Empty;
                    }
                    else
                    {
                        gNFe_Destinatario.CNPJ = String.Empty;
                        gNFe_Destinatario.CPF = String.Empty;
                        gNFe_Destinatario.idEstrangeiro = "99999999000191";
                    }
                    gNFe_Destinatario.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }
                else
                {
                    // In production, CNPJ and CPF are copied exactly as stored, so whichever one
                    // the recipient lacks is written as stored, empty or not. The foreign ID goes
                    // through Texto.Pegar_Numeros.
                    gNFe_Destinatario.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                    gNFe_Destinatario.CPF = objNota_Fiscal.Destinatario.CPF;
                    gNFe_Destinatario.idEstrangeiro = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.ID_Estrangeiro);

                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                    {
                        gNFe_Destinatario.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                    }
                    else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        // For model 65, a recipient named "CONSUMIDOR" gets an empty xNome. The
                        // match is made after cleaning, trimming and upper-casing, so " consumidor
                        // " also matches.
                        if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social).Trim().ToUpper() != "CONSUMIDOR")
                        {
                            gNFe_Destinatario.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Razao_Social);
                        }
                        else
                        {
                            gNFe_Destinatario.xNome = String.Empty;
                        }
                    }
                }

                // The IE indicator is worked out only for a domestic recipient in production.
                // Foreign recipients and every homologation invoice fall to the else branch, which
                // writes indicator "9" and empties IE, ISUF and IM.
                if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX" && objNota_Fiscal.Nota_Fiscal_Eletronica.Tipo_Ambiente != clsNota_Fiscal_Eletronica.eTipo_Ambiente.Homologacao)
                {
                    // Model 65 recipients always get indicator "9" with an empty IE, whatever
                    // their registration holds.
                    if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
                    {
                        gNFe_Destinatario.indIEDest = "9";
                        gNFe_Destinatario.IE = String.Empty;
                    }
                    else
                    {
                        // The natural-person flag comes from the client record, or failing that
                        // from the supplier record. A recipient that is neither keeps false and
                        // enters the legal-person branch, where neither inner test matches, so
                        // indIEDest and IE stay unassigned.
                        Boolean gEh_PesFisica = false;

                        if (objNota_Fiscal.Destinatario.Eh_Cliente)
                        {
                            gEh_PesFisica = (objNota_Fiscal.Destinatario.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica);
                        }
                        else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                        {
                            gEh_PesFisica = (objNota_Fiscal.Destinatario.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica);
                        }

                        if (!gEh_PesFisica)
                        {
                            if (objNota_Fiscal.Destinatario.Eh_Cliente)
                            {
                                // A client marked as an ICMS non-contributor gets indicator "9",
                                // yet its IE digits are still written when present.
                                if (objNota_Fiscal.Destinatario.Cliente.Nao_Contribuinte_ICMS)
                                {
                                    gNFe_Destinatario.indIEDest = "9";
                                    gNFe_Destinatario.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    gNFe_Destinatario.indIEDest = "2";
                                    gNFe_Destinatario.IE = String.Empty;
                                }
                                else
                                {
                                    gNFe_Destinatario.indIEDest = "1";
                                    gNFe_Destinatario.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                            else if (objNota_Fiscal.Destinatario.Eh_Fornecedor)
                            {
                                if (objNota_Fiscal.Destinatario.IE == "ISENTO")
                                {
                                    gNFe_Destinatario.indIEDest = "2";
                                    gNFe_Destinatario.IE = String.Empty;
                                }
                                else
                                {
                                    gNFe_Destinatario.indIEDest = "1";
                                    gNFe_Destinatario.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                            }
                        }
                        else
                        {
                            // A natural person gets indicator "1" only when Indicador_Consumidor
                            // is 0 and an IE or, failing that, an IP value exists; otherwise "9".
                            // IsNullOrEmpty is used for the IE test, so an IE of only spaces still
                            // takes the "1" branch.
                            if ((Int32)objNota_Fiscal.Nota_Fiscal_Eletronica.Indicador_Consumidor == 0)
                            {
                                if (!String.IsNullOrEmpty(objNota_Fiscal.Destinatario.IE))
                                {
                                    gNFe_Destinatario.indIEDest = "1";
                                    gNFe_Destinatario.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IE);
                                }
                                else if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Destinatario.IP))
                                {
                                    gNFe_Destinatario.indIEDest = "1";
                                    gNFe_Destinatario.IE = Texto.Pegar_Numeros(objNota_Fiscal.Destinatario.IP);
                                }
                                else
                                {
                                    gNFe_Destinatario.indIEDest = "9";
                                    gNFe_Destinatario.IE = String.Empty;
                                }
                            }
                            else
                            {
                                gNFe_Destinatario.indIEDest = "9";
                                gNFe_Destinatario.IE = String.Empty;
                            }
                        }
                    }

                    // On the domestic production path, SUFRAMA and IM are copied as stored, with
                    // no cleaning.
                    gNFe_Destinatario.ISUF = objNota_Fiscal.Destinatario.SUFRAMA;
                    gNFe_Destinatario.IM = objNota_Fiscal.Destinatario.IM;
                }
                else
                {
                    gNFe_Destinatario.indIEDest = "9";
                    gNFe_Destinatario.IE = String.Empty;
                    gNFe_Destinatario.ISUF = String.Empty;
                    gNFe_Destinatario.IM = String.Empty;
                }

                // The NF-e e-mail is cut to 60 characters by Texto.Pegar_Esquerda. The dest row is
                // added before the address so enderDest can point to it.
                gNFe_Destinatario.email = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Email_NFe, 60);
                gNFe_Destinatario.infNFeRow = gNFe_Informacao;
                gDataSet.dest.AdddestRow(gNFe_Destinatario);

                // The address is written for every model 55 recipient. For model 65 it is written
                // only when the recipient is a client whose code is not "000000".
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" ||
                    (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65" && objNota_Fiscal.Destinatario.Eh_Cliente && objNota_Fiscal.Destinatario.Cliente.Codigo != "000000"))
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.enderDestRow gNFe_Destinatario_Endereco = gDataSet.enderDest.NewenderDestRow();
                    // Only the street is cut to 60 characters, after cleaning. Number, complement,
                    // district and city name are cleaned but not cut.
                    gNFe_Destinatario_Endereco.xLgr = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Logradouro), 60);
                    gNFe_Destinatario_Endereco.nro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Numero);

                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento) != String.Empty)
                    {
                        gNFe_Destinatario_Endereco.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Complemento);
                    }
                    else
                    {
                        gNFe_Destinatario_Endereco.xCpl = String.Empty;
                    }

                    // A blank district is replaced by "?", so xBairro is never written empty.
                    if (Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro) == String.Empty)
                    {
                        gNFe_Destinatario_Endereco.xBairro = "?";
                    }
                    else
                    {
                        gNFe_Destinatario_Endereco.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Bairro);
                    }

                    // A foreign recipient gets fixed city code and name, an empty CEP and an empty
                    // phone, while UF keeps "EX". Country code and name still come from the city's
                    // country object in both cases.
                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() == "EX")
                    {
                        gNFe_Destinatario_Endereco.cMun = "9999999";
                        gNFe_Destinatario_Endereco.xMun = "EXTERIOR";
                    }
                    else
                    {
                        gNFe_Destinatario_Endereco.cMun = objNota_Fiscal.Destinatario.Endereco.Cidade.Codigo_IBGE;
                        gNFe_Destinatario_Endereco.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Nome);
                    }

                    gNFe_Destinatario_Endereco.UF = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        gNFe_Destinatario_Endereco.CEP = objNota_Fiscal.Destinatario.Endereco.CEP;
                    }
                    else
                    {
                        gNFe_Destinatario_Endereco.CEP = String.Empty;
                    }

                    gNFe_Destinatario_Endereco.cPais = objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Codigo_BACEN;
                    gNFe_Destinatario_Endereco.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Destinatario.Endereco.Cidade.Pais.Nome);

                    if (objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla.ToUpper() != "EX")
                    {
                        if (objNota_Fiscal.Destinatario.Telefone != String.Empty)
                        {
                            // The phone keeps its first 14 characters as stored. Any formatting
                            // characters count toward those 14.
                            gNFe_Destinatario_Endereco.fone = Texto.Pegar_Esquerda(objNota_Fiscal.Destinatario.Telefone, 14);
                        }
                        else
                        {
                            gNFe_Destinatario_Endereco.fone = String.Empty;
                        }

                    }
                    else
                    {
                        gNFe_Destinatario_Endereco.fone = String.Empty;
                    }

                    gNFe_Destinatario_Endereco.destRow = gNFe_Destinatario;
                    gDataSet.enderDest.AddenderDestRow(gNFe_Destinatario_Endereco);
                }
            }
            #endregion

            #region Identificação da entrega

            // The delivery group is added when either the delivery CNPJ or the delivery CPF is
            // non-blank. Both are then copied as stored, so one of them may be empty. The
            // remaining fields are cleaned through Pegar_Texto_Acertado but not cut to any length.
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CNPJ) || !String.IsNullOrWhiteSpace(objNota_Fiscal.Entrega.CPF))
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.entregaRow gNFe_Entrega = gDataSet.entrega.NewentregaRow();
                gNFe_Entrega.CPF = objNota_Fiscal.Entrega.CPF;
                gNFe_Entrega.CNPJ = objNota_Fiscal.Entrega.CNPJ;
                gNFe_Entrega.cMun = objNota_Fiscal.Entrega.Endereco.Cidade.Codigo_IBGE;
                gNFe_Entrega.nro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Numero);
                gNFe_Entrega.CEP = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.CEP);
                gNFe_Entrega.UF = objNota_Fiscal.Entrega.Endereco.Cidade.UF.Sigla;
                gNFe_Entrega.xBairro = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Bairro);
                gNFe_Entrega.xCpl = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Complemento);
                gNFe_Entrega.xLgr = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Logradouro);
                gNFe_Entrega.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Nome);
                gNFe_Entrega.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Nome);
                gNFe_Entrega.cPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Codigo_BACEN);
                gNFe_Entrega.xPais = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Endereco.Cidade.Pais.Nome);
                gNFe_Entrega.fone = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Telefone);
                gNFe_Entrega.email = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.Email);
                gNFe_Entrega.IE = Pegar_Texto_Acertado(objNota_Fiscal.Entrega.IE);
                gNFe_Entrega.infNFeRow = gNFe_Informacao;
                gDataSet.entrega.AddentregaRow(gNFe_Entrega);
            }

            #endregion

            #region Acesso XML NF-e
            // One autXML row is added per entry, with CNPJ preferred over CPF. An entry where both
            // are empty still adds a row, with neither field assigned.
            foreach (clsNota_Fiscal_Propria_Acesso_XML gAcesso_XML in objNota_Fiscal.Acesso_XML)
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.autXMLRow gNFe_Acesso_XML = gDataSet.autXML.NewautXMLRow();

                if (gAcesso_XML.CNPJ != String.Empty)
                {
                    gNFe_Acesso_XML.CNPJ = gAcesso_XML.CNPJ;
                    gNFe_Acesso_XML.CPF = String.Empty;
                }
                else if (gAcesso_XML.CPF != String.Empty)
                {
                    gNFe_Acesso_XML.CNPJ = String.Empty;
                    gNFe_Acesso_XML.CPF = gAcesso_XML.CPF;
                }

                gNFe_Acesso_XML.infNFeRow = gNFe_Informacao;
                gDataSet.autXML.AddautXMLRow(gNFe_Acesso_XML);
            }
            #endregion

            #region Detalhamento de produtos e serviços

            // vTotalFrete, vTotalSeguro, vTotalDesconto and vTotalOutros hold the sum of the
            // rounded shares handed to every item before the last, so the last item can take the
            // exact remainder. vTotalImposto_Importacao and vTotalIPIDevolucao become totals-group
            // values after the loop.
            Decimal vTotalImposto_Importacao = 0;
            Decimal vTotalFrete = 0;
            Decimal vTotalSeguro = 0;
            Decimal vTotalOutros = 0;
            Decimal vTotalDesconto = 0;
            Decimal vDescontoDesonerado = 0;
            Decimal vPisDesonerado = 0;
            Decimal vCofinsDesonerado = 0;
            Decimal vTotalIPIDevolucao = 0;

            // The item counter is 1-based and is incremented only at the very end of the loop
            // body. nItem and the last-item test in the apportioning both depend on it, so an
            // early continue added inside the loop would skip the increment and break both.
            Int32 gItem = 1;

            foreach (clsNota_Fiscal_Propria_Item gProduto in objNota_Fiscal.Itens)
            {
                vDescontoDesonerado += gProduto.ICMS_Valor_Desoneracao;
                vPisDesonerado += gProduto.PIS_Valor_Desoneracao;
                vCofinsDesonerado += gProduto.COFINS_Valor_Desoneracao;


                // The det row is added before its children: prod, imposto and impostoDevol point
                // to it, and its infAdProd is filled in at the end of the iteration.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.detRow gNFe_Produto_Detalhamento = gDataSet.det.NewdetRow();
                gNFe_Produto_Detalhamento.nItem = gItem.ToString();
                gNFe_Produto_Detalhamento.infNFeRow = gNFe_Informacao;
                gDataSet.det.AdddetRow(gNFe_Produto_Detalhamento);

                #region Produtos e serviços
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.prodRow gNFe_Produto_Detalhamento_Produto_Servico = gDataSet.prod.NewprodRow();

                String gDescricao = String.Empty;
                String gMascara_Cliente = String.Empty;
                String gMascara_Cliente_Pedido = String.Empty;

                // NFE_CODE_MASK is a per-branch parameter and is read again for every item, up to
                // twice. When the recipient has both a client and a supplier object, the client's
                // mask wins.
                if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Cliente != null)
                {
                    gMascara_Cliente = Pegar_Texto_Acertado(gProduto.Produto.Pegar_Mascara_Cliente(objNota_Fiscal.Destinatario.Cliente));
                }
                else if (clsParametro.Pegar(myConexao, "NFE_CODE_MASK", objNota_Fiscal.Filial, "").Valor == "1" && objNota_Fiscal.Destinatario.Fornecedor != null)
                {
                    gMascara_Cliente = Pegar_Texto_Acertado(gProduto.Produto.Pegar_Mascara_Fornecedor(objNota_Fiscal.Destinatario.Fornecedor));
                }

                // The client order number is kept only when the per-branch NFE_PEDIDO_CLIENTE
                // parameter is "1". It feeds both xPed and the item's additional information text.
                if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE", objNota_Fiscal.Filial, "").Valor == "1" && gProduto.Numero_Pedido_Cliente != String.Empty)
                {
                    gMascara_Cliente_Pedido = Pegar_Texto_Acertado(gProduto.Numero_Pedido_Cliente);
                }

                gNFe_Produto_Detalhamento_Produto_Servico.cProd = Pegar_Texto_Acertado(gProduto.Codigo);

                // When the product has no GTIN, the literal "SEM GTIN" is written. The same test
                // is repeated for cEANTrib, so the commercial and tax GTIN fields always agree.
                if (gProduto.Produto.Codigo_GTIN != String.Empty)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.cEAN = gProduto.Produto.Codigo_GTIN;
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.cEAN = "SEM GTIN";
                }

                // With NFE_DESC_MASK "1", the masked description is used when present and the
                // plain description otherwise. With any other value, the plain description is used
                // and Limpar_Mascara is called on the item, so building the DataSet changes the
                // item object.
                if (clsParametro.Pegar(myConexao, "NFE_DESC_MASK", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    if (gProduto.Descricao_Mascarada != String.Empty)
                    {
                        gDescricao = Pegar_Texto_Acertado(gProduto.Descricao_Mascarada);
                    }
                    else
                    {
                        gDescricao = Pegar_Texto_Acertado(gProduto.Descricao);
                    }
                }
                else
                {
                    gDescricao = Pegar_Texto_Acertado(gProduto.Descricao);
                    gProduto.Limpar_Mascara();
                }

                gNFe_Produto_Detalhamento_Produto_Servico.xProd = gDescricao;

                // Service items get NCM "00". Goods use the product's NCM as stored.
                if (!gProduto.Produto.Eh_Servico)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.NCM = gProduto.Produto.NCM;
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.NCM = "00";
                }

                gNFe_Produto_Detalhamento_Produto_Servico.NVE = String.Empty;
                gNFe_Produto_Detalhamento_Produto_Servico.EXTIPI = String.Empty;

                // vCFOP is computed again from the same expression for the fuel and import-tax
                // checks, so all three always see the same value.
                gNFe_Produto_Detalhamento_Produto_Servico.CFOP = Texto.Pegar_Numeros(gProduto.CFOPP.ID);
                gNFe_Produto_Detalhamento_Produto_Servico.uCom = Pegar_Texto_Acertado(gProduto.Unidade_Medida.ID);
                // Formatar_Numero_SQL writes quantity with 4 decimals, unit price with 10 and line
                // total with 2. vDesc produced the same way is later parsed with English culture
                // in the Simples credit formula, so its format has to stay readable under that
                // culture.
                gNFe_Produto_Detalhamento_Produto_Servico.qCom = Numeros.Formatar_Numero_SQL(gProduto.Quantidade, 4);
                gNFe_Produto_Detalhamento_Produto_Servico.vUnCom = Numeros.Formatar_Numero_SQL(gProduto.Valor_Unitario, 10);
                gNFe_Produto_Detalhamento_Produto_Servico.vProd = Numeros.Formatar_Numero_SQL(gProduto.Total_Produto_Servico, 2);
                // CEST, scale indicator, manufacturer CNPJ and benefit code all pass through
                // Texto.Pegar_Numeros before being written.
                gNFe_Produto_Detalhamento_Produto_Servico.CEST = Texto.Pegar_Numeros(gProduto.CEST);
                gNFe_Produto_Detalhamento_Produto_Servico.indEscala = Texto.Pegar_Numeros(gProduto.indEscala);
                gNFe_Produto_Detalhamento_Produto_Servico.CNPJFab = Texto.Pegar_Numeros(gProduto.CNPJFab);
                gNFe_Produto_Detalhamento_Produto_Servico.cBenef = Texto.Pegar_Numeros(gProduto.cBenef);


                if (gProduto.Produto.Codigo_GTIN != String.Empty)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.cEANTrib = gProduto.Produto.Codigo_GTIN;
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.cEANTrib = "SEM GTIN";
                }

                // Without a unit mask, the tax unit, quantity and unit price mirror the commercial
                // ones. With a mask, the quantity is converted and the tax unit price is the line
                // total divided by it, rounded to 10 places. For example, 10 boxes converted to
                // 120 units with total 600.00 give vUnTrib 5.0000000000. A converted quantity of
                // zero or less leaves the unit price at 0.
                if (gProduto.Mascara_Unidade == null)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.uTrib = Pegar_Texto_Acertado(gProduto.Unidade_Medida.ID);
                    gNFe_Produto_Detalhamento_Produto_Servico.qTrib = Numeros.Formatar_Numero_SQL(gProduto.Quantidade, 4);
                    gNFe_Produto_Detalhamento_Produto_Servico.vUnTrib = Numeros.Formatar_Numero_SQL(gProduto.Valor_Unitario, 10);
                }
                else
                {
                    Decimal gQuatidade_Convertida = gProduto.Mascara_Unidade.Pegar_Quantidade_Total_Destino(gProduto.Quantidade);
                    Decimal gValor_Unitario_Convertido = 0;

                    if (gQuatidade_Convertida > 0)
                    {
                        gValor_Unitario_Convertido = Math.Round(gProduto.Total_Produto_Servico / gQuatidade_Convertida, 10);
                    }

                    gNFe_Produto_Detalhamento_Produto_Servico.uTrib = Pegar_Texto_Acertado(gProduto.Mascara_Unidade.Unidade_Medida_Destino.ID);
                    gNFe_Produto_Detalhamento_Produto_Servico.qTrib = Numeros.Formatar_Numero_SQL(gQuatidade_Convertida, 4);
                    gNFe_Produto_Detalhamento_Produto_Servico.vUnTrib = Numeros.Formatar_Numero_SQL(gValor_Unitario_Convertido, 10);
                }

                // indTot is "0" for an item that does not count toward the invoice total and "1"
                // otherwise.
                if (!gProduto.Item_Entra_Total_Nota)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.indTot = "0";
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.indTot = "1";
                }

                // The order number is cut to 15 characters before cleaning.
                if (!String.IsNullOrWhiteSpace(gMascara_Cliente_Pedido))
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.xPed = Pegar_Texto_Acertado(Texto.Pegar_Esquerda(gMascara_Cliente_Pedido, 15));
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.xPed = String.Empty;
                }

                // The item position can be reshaped by a per-client parameter named
                // NFE_nItemPed_MASK_CUST_ followed by the client ID, used as a .NET numeric format
                // string. Mask "000000" with position "12" gives "000012". A position that fails
                // Int32 conversion, or a mask that the format call rejects, falls back to the raw
                // position. With no client, or with no mask configured, the raw position is used.
                if (!String.IsNullOrWhiteSpace(gProduto.Posicao_Pedido_Compra_Cliente))
                {
                    String gMascara_Pedido_Item_Cliente = String.Empty;
                    if (objNota_Fiscal.Destinatario.Cliente != null)
                    {
                        gMascara_Pedido_Item_Cliente = String.Format("NFE_nItemPed_MASK_CUST_{0}", objNota_Fiscal.Destinatario.Cliente.ID);
                        gMascara_Pedido_Item_Cliente = clsParametro.Pegar(myConexao, gMascara_Pedido_Item_Cliente, "").Valor;
                    }

                    if (!String.IsNullOrWhiteSpace(gMascara_Pedido_Item_Cliente))
                    {
                        try
                        {
                            gNFe_Produto_Detalhamento_Produto_Servico.nItemPed = Convert.ToInt32(gProduto.Posicao_Pedido_Compra_Cliente).ToString(gMascara_Pedido_Item_Cliente);
                        }
                        catch
                        {
                            gNFe_Produto_Detalhamento_Produto_Servico.nItemPed = gProduto.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                    else
                    {
                        gNFe_Produto_Detalhamento_Produto_Servico.nItemPed = gProduto.Posicao_Pedido_Compra_Cliente.ToString();
                    }
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.nItemPed = String.Empty;
                }

                // A position whose numeric value is 0, such as "0" or "000", is cleared. When the
                // conversion throws (for example on an empty result), the exception is swallowed
                // and nItemPed keeps its value.
                try
                {
                    if (Convert.ToInt32(Texto.Pegar_Numeros(gNFe_Produto_Detalhamento_Produto_Servico.nItemPed)) == 0)
                    {
                        gNFe_Produto_Detalhamento_Produto_Servico.nItemPed = String.Empty;
                    }
                }
                catch
                {

                }


                // The FCI Guid is written in its default 8-4-4-4-12 hyphenated form, upper-cased.
                // Guid.Empty means no FCI.
                if (gProduto.Numero_FCI != Guid.Empty)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.nFCI = gProduto.Numero_FCI.ToString().ToUpper();
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.nFCI = String.Empty;
                }

                // nRECOPI is always empty. The four apportioned values start as formatted zeros
                // and are overwritten below when the invoice total for that charge is positive.
                gNFe_Produto_Detalhamento_Produto_Servico.nRECOPI = String.Empty;
                gNFe_Produto_Detalhamento_Produto_Servico.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                gNFe_Produto_Detalhamento_Produto_Servico.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                gNFe_Produto_Detalhamento_Produto_Servico.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                gNFe_Produto_Detalhamento_Produto_Servico.vOutro = Numeros.Formatar_Numero_SQL(0, 2);

                #region Obter_Rateio
                // Freight is spread over the items in proportion to line total. With freight 10.00
                // and three items of 30, 30 and 40 out of 100, the first two get round(0.30 × 10,
                // 2) = 3.00 each, vTotalFrete reaches 6.00, and the last gets 10.00 − 6.00 = 4.00.
                // With three equal thirds the shares are 3.33, 3.33 and 3.34.
                if (objNota_Fiscal.Total_Frete > 0)
                {
                    // A single item takes the whole invoice freight directly, with no rounding or
                    // accumulation.
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        gNFe_Produto_Detalhamento_Produto_Servico.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
                    }
                    else if (gItem < objNota_Fiscal.Itens.Count)
                    {
                        // Total_Quantidade_x_Unitario is the divisor. If it is zero with more than
                        // one item, the decimal division throws DivideByZeroException. Each share
                        // is rounded to 2 places before being added to the running sum.
                        Decimal vRateio = Math.Round(((gProduto.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Frete), 2);
                        vTotalFrete += vRateio;
                        gNFe_Produto_Detalhamento_Produto_Servico.vFrete = Numeros.Formatar_Numero_SQL(vRateio, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && gItem == objNota_Fiscal.Itens.Count)
                    {
                        // The last item takes whatever the earlier rounded shares left, so the
                        // per-item freight values add up exactly to Total_Frete.
                        Decimal vRateio = objNota_Fiscal.Total_Frete - vTotalFrete;
                        gNFe_Produto_Detalhamento_Produto_Servico.vFrete = Numeros.Formatar_Numero_SQL(vRateio, 2);
                    }
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.vFrete = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Insurance uses the same proportional-share-plus-remainder scheme as freight,
                // with vTotalSeguro as its running sum.
                if (objNota_Fiscal.Total_Seguro > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        gNFe_Produto_Detalhamento_Produto_Servico.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
                    }
                    else if (gItem < objNota_Fiscal.Itens.Count)
                    {
                        Decimal vRateio = Math.Round(((gProduto.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Seguro), 2);
                        vTotalSeguro += vRateio;
                        gNFe_Produto_Detalhamento_Produto_Servico.vSeg = Numeros.Formatar_Numero_SQL(vRateio, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && gItem == objNota_Fiscal.Itens.Count)
                    {
                        Decimal vRateio = objNota_Fiscal.Total_Seguro - vTotalSeguro;
                        gNFe_Produto_Detalhamento_Produto_Servico.vSeg = Numeros.Formatar_Numero_SQL(vRateio, 2);
                    }
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.vSeg = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // The discount share is kept in pRateio_Desconto and written only when positive. A
                // remainder of zero or less on the last item writes 0.00. The Simples credit
                // further down reads this item's vDesc back, so the discount must be apportioned
                // before the ICMS section.
                Decimal pRateio_Desconto = 0;
                if (objNota_Fiscal.Total_Desconto > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        pRateio_Desconto = objNota_Fiscal.Total_Desconto;
                    }
                    else if (gItem < objNota_Fiscal.Itens.Count)
                    {
                        pRateio_Desconto = Math.Round(((gProduto.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Desconto), 2);
                        vTotalDesconto += pRateio_Desconto;
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && gItem == objNota_Fiscal.Itens.Count)
                    {
                        pRateio_Desconto = objNota_Fiscal.Total_Desconto - vTotalDesconto;
                    }
                }

                if (pRateio_Desconto > 0)
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.vDesc = Numeros.Formatar_Numero_SQL(pRateio_Desconto, 2);
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                }

                // Other expenses follow the same scheme, with vTotalOutros as the running sum of
                // the earlier shares.
                if (objNota_Fiscal.Total_Despesas_Acessorias > 0)
                {
                    if (objNota_Fiscal.Itens.Count == 1)
                    {
                        gNFe_Produto_Detalhamento_Produto_Servico.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
                    }
                    else if (gItem < objNota_Fiscal.Itens.Count)
                    {
                        Decimal vRateio = Math.Round(((gProduto.Total_Produto_Servico / objNota_Fiscal.Total_Quantidade_x_Unitario) * objNota_Fiscal.Total_Despesas_Acessorias), 2);
                        vTotalOutros += vRateio;
                        gNFe_Produto_Detalhamento_Produto_Servico.vOutro = Numeros.Formatar_Numero_SQL(vRateio, 2);
                    }
                    else if (objNota_Fiscal.Itens.Count > 1 && gItem == objNota_Fiscal.Itens.Count)
                    {
                        Decimal vRateio = objNota_Fiscal.Total_Despesas_Acessorias - vTotalOutros;
                        gNFe_Produto_Detalhamento_Produto_Servico.vOutro = Numeros.Formatar_Numero_SQL(vRateio, 2);
                    }
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Servico.vOutro = Numeros.Formatar_Numero_SQL(0, 2);
                }
                #endregion


                // prod is added before the DI, export and fuel rows because each of them points to
                // it.
                gNFe_Produto_Detalhamento_Produto_Servico.detRow = gNFe_Produto_Detalhamento;
                gDataSet.prod.AddprodRow(gNFe_Produto_Detalhamento_Produto_Servico);
                #endregion

                #region Importações
                // Each import declaration becomes a DI row under this prod row, with its additions
                // as children of that DI. Dates use yyyy-MM-dd, transport route and intermediation
                // type are enum integers, and the third-party UF is empty when the declaration has
                // no acquirer UF.
                foreach (clsNota_Fiscal_Propria_Item_DI gDI in gProduto.Declaracoes_Importacao)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.DIRow gNFE_Produto_Detalhamento_Produto_Importacao = gDataSet.DI.NewDIRow();

                    gNFE_Produto_Detalhamento_Produto_Importacao.nDI = Pegar_Texto_Acertado(gDI.Numero);
                    gNFE_Produto_Detalhamento_Produto_Importacao.dDI = gDI.Data_Registro.ToString("yyyy-MM-dd");
                    gNFE_Produto_Detalhamento_Produto_Importacao.xLocDesemb = Pegar_Texto_Acertado(gDI.Local_Desembaraco);
                    gNFE_Produto_Detalhamento_Produto_Importacao.UFDesemb = Pegar_Texto_Acertado(gDI.UF_Desembaraco);
                    gNFE_Produto_Detalhamento_Produto_Importacao.dDesemb = gDI.Data_Desembaraco.ToString("yyyy-MM-dd");
                    gNFE_Produto_Detalhamento_Produto_Importacao.tpViaTransp = ((Int32)gDI.Via_Transporte).ToString();
                    gNFE_Produto_Detalhamento_Produto_Importacao.vAFRMM = Numeros.Formatar_Numero_SQL(gDI.Valor_AFRMM, 2);
                    gNFE_Produto_Detalhamento_Produto_Importacao.tpIntermedio = ((Int32)gDI.Tipo_Intermediacao).ToString();
                    gNFE_Produto_Detalhamento_Produto_Importacao.CNPJ = gDI.Adquirente_CNPJ;

                    if (gDI.Adquirente_UF != null)
                    {
                        gNFE_Produto_Detalhamento_Produto_Importacao.UFTerceiro = gDI.Adquirente_UF.Sigla;
                    }
                    else
                    {
                        gNFE_Produto_Detalhamento_Produto_Importacao.UFTerceiro = String.Empty;
                    }

                    gNFE_Produto_Detalhamento_Produto_Importacao.cExportador = Pegar_Texto_Acertado(gDI.Codigo_Exportador);

                    gNFE_Produto_Detalhamento_Produto_Importacao.prodRow = gNFe_Produto_Detalhamento_Produto_Servico;
                    gDataSet.DI.AddDIRow(gNFE_Produto_Detalhamento_Produto_Importacao);

                    #region Adições
                    foreach (clsNota_Fiscal_Propria_Item_DI_Adicao gAdicao in gDI.Adicoes)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.adiRow gNFE_Produto_Detalhamento_Produto_Importacao_Adicao = gDataSet.adi.NewadiRow();

                        // Addition number and sequence are written with 0 decimals.
                        gNFE_Produto_Detalhamento_Produto_Importacao_Adicao.nAdicao = Numeros.Formatar_Numero_SQL(gAdicao.Numero, 0);
                        gNFE_Produto_Detalhamento_Produto_Importacao_Adicao.nSeqAdic = Numeros.Formatar_Numero_SQL(gAdicao.Sequencial, 0);
                        gNFE_Produto_Detalhamento_Produto_Importacao_Adicao.cFabricante = Pegar_Texto_Acertado(gAdicao.Codigo_Fabricante);
                        gNFE_Produto_Detalhamento_Produto_Importacao_Adicao.vDescDI = Numeros.Formatar_Numero_SQL(gAdicao.Valor_Desconto, 2);
                        gNFE_Produto_Detalhamento_Produto_Importacao_Adicao.nDraw = Pegar_Texto_Acertado(gAdicao.Numero_Drawback);

                        gNFE_Produto_Detalhamento_Produto_Importacao_Adicao.DIRow = gNFE_Produto_Detalhamento_Produto_Importacao;
                        gDataSet.adi.AddadiRow(gNFE_Produto_Detalhamento_Produto_Importacao_Adicao);

                    }
                    #endregion
                }
                #endregion

                #region Exportações
                // Every export entry adds a detExport row. The exportInd child is added only when
                // the entry has a registration number, and it then reads
                // Chave_Acesso_Referenciada.Chave_Acesso directly.
                foreach (clsNota_Fiscal_Propria_Item_Exportacao gExportacao in gProduto.Informacoes_Exportacao)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.detExportRow gNFE_Produto_Detalhamento_Exportacao = gDataSet.detExport.NewdetExportRow();
                    gNFE_Produto_Detalhamento_Exportacao.nDraw = Pegar_Texto_Acertado(gExportacao.Numero_Drawback);
                    gNFE_Produto_Detalhamento_Exportacao.prodRow = gNFe_Produto_Detalhamento_Produto_Servico;
                    gDataSet.detExport.AdddetExportRow(gNFE_Produto_Detalhamento_Exportacao);

                    if (!String.IsNullOrWhiteSpace(gExportacao.Numero_Registro_Exportacao))
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportIndRow gPagamento_Outros = gDataSet.exportInd.NewexportIndRow();
                        gPagamento_Outros.nRE = gExportacao.Numero_Registro_Exportacao;
                        gPagamento_Outros.chNFe = gExportacao.Chave_Acesso_Referenciada.Chave_Acesso;
                        gPagamento_Outros.qExport = Numeros.Formatar_Numero_SQL(gExportacao.Quantidade_Exportado, 2);
                        gPagamento_Outros.detExportRow = gNFE_Produto_Detalhamento_Exportacao;
                        gDataSet.exportInd.AddexportIndRow(gPagamento_Outros);
                    }
                }
                #endregion

                #region Produtos Especificos - Combustíveis

                String vCFOP = Texto.Pegar_Numeros(gProduto.CFOPP.ID);

                // The fuel group is added only when the item's CFOP, as returned by
                // Texto.Pegar_Numeros, equals one of these strings exactly.
                if ((vCFOP == "1651") ||
                        (vCFOP == "1652") ||
                        (vCFOP == "1653") ||
                        (vCFOP == "1658") ||
                        (vCFOP == "1659") ||
                        (vCFOP == "1660") ||
                        (vCFOP == "1661") ||
                        (vCFOP == "1662") ||
                        (vCFOP == "1663") ||
                        (vCFOP == "1664") ||
                        (vCFOP == "2651") ||
                        (vCFOP == "2652") ||
                        (vCFOP == "2653") ||
                        (vCFOP == "2658") ||
                        (vCFOP == "2659") ||
                        (vCFOP == "2660") ||
                        (vCFOP == "2661") ||
                        (vCFOP == "2662") ||
                        (vCFOP == "2663") ||
                        (vCFOP == "2664") ||
                        (vCFOP == "3651") ||
                        (vCFOP == "3652") ||
                        (vCFOP == "3653") ||
                        (vCFOP == "5651") ||
                        (vCFOP == "5652") ||
                        (vCFOP == "5653") ||
                        (vCFOP == "5654") ||
                        (vCFOP == "5655") ||
                        (vCFOP == "5656") ||
                        (vCFOP == "5657") ||
                        (vCFOP == "5658") ||
                        (vCFOP == "5659") ||
                        (vCFOP == "5660") ||
                        (vCFOP == "5661") ||
                        (vCFOP == "5662") ||
                        (vCFOP == "5663") ||
                        (vCFOP == "5664") ||
                        (vCFOP == "5665") ||
                        (vCFOP == "5666") ||
                        (vCFOP == "5667") ||
                        (vCFOP == "6651") ||
                        (vCFOP == "6652") ||
                        (vCFOP == "6653") ||
                        (vCFOP == "6654") ||
                        (vCFOP == "6655") ||
                        (vCFOP == "6656") ||
                        (vCFOP == "6657") ||
                        (vCFOP == "6658") ||
                        (vCFOP == "6659") ||
                        (vCFOP == "6660") ||
                        (vCFOP == "6661") ||
                        (vCFOP == "6662") ||
                        (vCFOP == "6663") ||
                        (vCFOP == "6664") ||
                        (vCFOP == "6665") ||
                        (vCFOP == "6666") ||
                        (vCFOP == "6667") ||
                        (vCFOP == "7651") ||
                        (vCFOP == "7654") ||
                        (vCFOP == "7667"))
                {
                    // When the product has an ANP code, its ID and description are written.
                    // Otherwise both are empty. On every path the four percentage and value
                    // fields, CODIF and qTemp are written as formatted zeros.
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.combRow gCombustivel = gDataSet.comb.NewcombRow();

                    if (gProduto.Produto.Codigo_ANP != null)
                    {
                        gCombustivel.cProdANP = gProduto.Produto.Codigo_ANP.ID;
                        gCombustivel.descANP = gProduto.Produto.Codigo_ANP.Descricao;

                        if (gProduto.Produto.Codigo_ANP.ID == "210203001")
                        {
                            gCombustivel.pGLP = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                            gCombustivel.pGNn = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                            gCombustivel.pGNi = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                            gCombustivel.vPart = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                        }
                        else
                        {
                            gCombustivel.pGLP = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                            gCombustivel.pGNn = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                            gCombustivel.pGNi = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                            gCombustivel.vPart = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                        }
                    }
                    else
                    {
                        gCombustivel.cProdANP = String.Empty;
                        gCombustivel.descANP = String.Empty;
                        gCombustivel.pGLP = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                        gCombustivel.pGNn = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                        gCombustivel.pGNi = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);
                        gCombustivel.vPart = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                    }

                    gCombustivel.CODIF = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                    gCombustivel.qTemp = Numeros.Formatar_Numero_SQL(decimal.Zero, 4);

                    // UFCons is the recipient city's UF abbreviation, not the emitter's.
                    gCombustivel.UFCons = objNota_Fiscal.Destinatario.Endereco.Cidade.UF.Sigla;
                    gCombustivel.prodRow = gNFe_Produto_Detalhamento_Produto_Servico;
                    gDataSet.comb.AddcombRow(gCombustivel);
                }
                #endregion


                #region Impostos
                // One imposto row per item, tied to the det row. vTotTrib is the item's
                // transparency-law amount when positive and a formatted zero otherwise.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoRow gNFe_Produto_Detalhamento_Produto_Imposto = gDataSet.imposto.NewimpostoRow();
                gNFe_Produto_Detalhamento_Produto_Imposto.detRow = gNFe_Produto_Detalhamento;

                if (gProduto.Lei_Transparencia_Valor_Total > 0.0m)
                {
                    gNFe_Produto_Detalhamento_Produto_Imposto.vTotTrib = Numeros.Formatar_Numero_SQL(gProduto.Lei_Transparencia_Valor_Total, 2);
                }
                else
                {
                    gNFe_Produto_Detalhamento_Produto_Imposto.vTotTrib = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
                }

                gDataSet.imposto.AddimpostoRow(gNFe_Produto_Detalhamento_Produto_Imposto);

                #region Impostos ICMS
                String vCST_ICMS_Origem = string.Empty;
                String vCST_ICMS = string.Empty;
                String vCST_ICMS_CSOSN = string.Empty;

                // The ICMS parent row is added for every item. Normally one child row is attached
                // below, but a CST outside the first switch or a CSOSN outside the second leaves
                // the parent with no child.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSRow gNFe_Produto_Detalhamento_Produto_Imposto_ICMS = gDataSet.ICMS.NewICMSRow();
                gNFe_Produto_Detalhamento_Produto_Imposto_ICMS.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                gDataSet.ICMS.AddICMSRow(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS);

                #region Simples Nacional
                // The origin defaults to "0" when the item has no origin object or its ID is
                // blank.
                if (gProduto.CST_ICMS_Origem != null && !string.IsNullOrWhiteSpace(gProduto.CST_ICMS_Origem.ID))
                {
                    vCST_ICMS_Origem = gProduto.CST_ICMS_Origem.ID;

                    if (vCST_ICMS_Origem == String.Empty)
                    {
                        vCST_ICMS_Origem = "0";
                    }
                }
                else
                {
                    vCST_ICMS_Origem = "0";
                }

                vCST_ICMS = gProduto.CST_ICMS.ID;

                if (gProduto.CSOSN != null && !string.IsNullOrWhiteSpace(gProduto.CSOSN.ID))
                {
                    vCST_ICMS_CSOSN = gProduto.CSOSN.ID;
                }

                // A Simples Nacional branch whose item has no CSOSN falls back to "101". For other
                // regimes the CSOSN is read but the switch below uses the CST.
                if (objNota_Fiscal.Filial.Regime_Tributario == clsFilial.eCodigo_Regime_Tributario.Simples_Nacional && String.IsNullOrWhiteSpace(vCST_ICMS_CSOSN))
                {
                    vCST_ICMS_CSOSN = "101";
                }
                #endregion


                // The branch regime decides which code drives the group: every regime other than
                // Simples Nacional switches on the item's CST, and Simples Nacional switches on
                // the CSOSN, ignoring the CST.
                if (objNota_Fiscal.Filial.Regime_Tributario != clsFilial.eCodigo_Regime_Tributario.Simples_Nacional)
                {
                    switch (vCST_ICMS)
                    {
                        case "00":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS00Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00 = gDataSet.ICMS00.NewICMS00Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.CST = "00";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.modBC = "0";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota, 2);
                            // vICMS excludes the poverty fund share, which goes to vFCP. An item
                            // ICMS of 18.00 that includes 2.00 of FCP writes vICMS 16.00 and vFCP
                            // 2.00.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor - gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.pFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.vFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCP, 2);

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS00.AddICMS00Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS00);
                            break;

                        case "10":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS10Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10 = gDataSet.ICMS10.NewICMS10Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.CST = "10";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.modBC = "0";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            // For CST 10 the own rate also has the FCP rate removed: rate 20 with
                            // pFCP 2 writes 18.00. The ST rate is the recipient UF's internal rate
                            // minus the ST FCP rate, so 18 minus 2 writes 16.00. The same ST
                            // subtraction is used for CSTs 30, 70 and 90.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota - gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor - gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vBCFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.pFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCP, 2);

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.modBCST = "4";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS10.AddICMS10Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS10);
                            break;

                        case "20":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS20Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20 = gDataSet.ICMS20.NewICMS20Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.CST = "20";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.modBC = "0";
                            // CST 20 carries the base reduction and the relief amount and reason,
                            // on top of the same FCP split of vICMS used by CST 00.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.pRedBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Reducao_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.vBCFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.pFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.vFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor - gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.vICMSDeson = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor_Desoneracao, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.motDesICMS = gProduto.NFE_motDesICMS;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS20.AddICMS20Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS20);
                            break;

                        case "30":
                            // CST 30 has only the ST part and the relief fields. No own base or
                            // own rate is written.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS30Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30 = gDataSet.ICMS30.NewICMS30Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.CST = "30";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.modBCST = "4";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.vICMSDeson = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor_Desoneracao, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.motDesICMS = gProduto.NFE_motDesICMS;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS30.AddICMS30Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS30);
                            break;

                        case "40":
                        case "41":
                        case "50":
                            // CSTs 40, 41 and 50 share one row shape. The actual CST is copied,
                            // together with the relief amount and reason.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS40Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40 = gDataSet.ICMS40.NewICMS40Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40.CST = vCST_ICMS;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40.vICMSDeson = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor_Desoneracao, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40.motDesICMS = gProduto.NFE_motDesICMS;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS40.AddICMS40Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS40);
                            break;

                        case "51":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS51Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51 = gDataSet.ICMS51.NewICMS51Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.CST = "51";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.modBC = "0";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.pRedBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Reducao_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota, 2);
                            // For CST 51 the deferral fields are always formatted zeros, so vICMS
                            // is the only tax amount written.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.vICMSOp = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.pDif = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.vICMSDif = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor - gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.vBCFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.pFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.vFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS51.AddICMS51Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS51);
                            break;

                        case "60":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS60Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60 = gDataSet.ICMS60.NewICMS60Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.CST = "60";
                            // Retained ST base, rate and amount come from the item. Every
                            // retained-FCP and effective-taxation field is a formatted zero.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vBCSTRet = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCSTRet, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.pST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vICMSSTRet = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vICMSSTRet, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS60.AddICMS60Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS60);
                            break;

                        case "70":
                            // CST 70 combines a reduced own base with an ST part. It uses the same
                            // FCP split for vICMS and the same ST rate subtraction as CST 10.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS70Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70 = gDataSet.ICMS70.NewICMS70Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.CST = "70";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.modBC = "0";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pRedBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Reducao_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor - gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vBCFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.modBCST = "4";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.vICMSDeson = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor_Desoneracao, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.motDesICMS = gProduto.NFE_motDesICMS;

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS70.AddICMS70Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS70);
                            break;

                        case "90":
                            // CST 90 writes every own, FCP, ST and relief field from the item,
                            // with the same subtractions as CST 10 for vICMS and pICMSST.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMS90Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90 = gDataSet.ICMS90.NewICMS90Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.CST = "90";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.modBC = "0";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pRedBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Reducao_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor - gProduto.ICMS_vFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vBCFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCP, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vFCP = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCP, 2);

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.modBCST = "4";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna - gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.vICMSDeson = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor_Desoneracao, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.motDesICMS = gProduto.NFE_motDesICMS;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMS90.AddICMS90Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMS90);
                            break;
                    }
                }
                else if (vCST_ICMS_CSOSN != null)
                {
                    switch (vCST_ICMS_CSOSN)
                    {
                        case "101":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN101Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101 = gDataSet.ICMSSN101.NewICMSSN101Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101.CSOSN = "101";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            // The credit is the Simples rate divided by 100.0 times the line total
                            // net of its apportioned discount. The discount is parsed from the
                            // vDesc string written earlier, using English culture. For example,
                            // rate 2.5 on total 200.00 with vDesc "10.00" gives 0.025 × 190.00 =
                            // 4.75.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / new Decimal(1000, 0, 0, false, 1) * (gProduto.Total_Produto_Servico - Convert.ToDecimal(gNFe_Produto_Detalhamento_Produto_Servico.vDesc, new CultureInfo("en"))), 2);

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMSSN101.AddICMSSN101Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN101);
                            break;

                        case "102":
                        case "103":
                        case "300":
                        case "400":
                            // CSOSNs 102, 103, 300 and 400 write only origin and CSOSN, with the
                            // actual code copied.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN102Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN102 = gDataSet.ICMSSN102.NewICMSSN102Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN102.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN102.CSOSN = vCST_ICMS_CSOSN;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN102.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMSSN102.AddICMSSN102Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN102);

                            break;

                        case "201":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN201Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201 = gDataSet.ICMSSN201.NewICMSSN201Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.CSOSN = "201";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.modBCST = "4";
                            if (gProduto.IVA > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            }
                            else
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            // Unlike CSTs 10, 30, 70 and 90, the Simples ST rate is the recipient
                            // UF's internal rate as is, without removing the ST FCP rate. The
                            // credit below uses the same formula as CSOSN 101.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / new Decimal(1000, 0, 0, false, 1) * (gProduto.Total_Produto_Servico - Convert.ToDecimal(gNFe_Produto_Detalhamento_Produto_Servico.vDesc, new CultureInfo("en"))), 2);

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMSSN201.AddICMSSN201Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN201);
                            break;

                        case "202":
                        case "203":
                            // CSOSNs 202 and 203 carry the ST part with no Simples credit. The
                            // actual code is copied into CSOSN.
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN202Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202 = gDataSet.ICMSSN202.NewICMSSN202Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.CSOSN = vCST_ICMS_CSOSN;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.modBCST = "4";
                            if (gProduto.IVA > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            }
                            else
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMSSN202.AddICMSSN202Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN202);
                            break;

                        case "500":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN500Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500 = gDataSet.ICMSSN500.NewICMSSN500Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.CSOSN = "500";
                            // As with CST 60, retained ST values come from the item and the
                            // retained-FCP and effective fields are all zeros.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vBCSTRet = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCSTRet, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.pST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vICMSSTRet = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vICMSSTRet, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vBCFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.pFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vICMSSubstituto = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.pRedBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vBCEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.pICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.vICMSEfet = Numeros.Formatar_Numero_SQL(0, 2);

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMSSN500.AddICMSSN500Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN500);
                            break;

                        case "900":
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSSN900Row gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900 = gDataSet.ICMSSN900.NewICMSSN900Row();
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.orig = vCST_ICMS_Origem;
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.CSOSN = "900";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.modBC = "0";
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_BC_Valor, 2);
                            if (gProduto.ICMS_Reducao_Aliquota > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Reducao_Aliquota, 2);
                            }
                            else
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pRedBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Aliquota, 2);
                            // For CSOSN 900, vICMS is the full item ICMS value with no FCP
                            // subtracted.
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vICMS = Numeros.Formatar_Numero_SQL(gProduto.ICMS_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.modBCST = "4";
                            if (gProduto.IVA > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(gProduto.IVA, 2);
                            }
                            else
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pMVAST = Numeros.Formatar_Numero_SQL(0, 2);
                            }
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pRedBCST = Numeros.Formatar_Numero_SQL(0, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vBCST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_BC_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pICMSST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Destinatario.Endereco.Cidade.UF.ICMS_Aliquota_Interna, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vICMSST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_ST_Valor, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vBCFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vBCFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_pFCPST, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vFCPST = Numeros.Formatar_Numero_SQL(gProduto.ICMS_vFCPST, 2);
                            // The credit is written only when both the line total and the Simples
                            // rate are positive. Otherwise both fields get the plain literal "0"
                            // rather than a value formatted by Formatar_Numero_SQL.
                            if (gProduto.Total_Produto_Servico > 0.0m && objNota_Fiscal.Filial.Aliquota_Simples_Nacional > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pCredSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional, 2);
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vCredICMSSN = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Filial.Aliquota_Simples_Nacional / new Decimal(1000, 0, 0, false, 1) * (gProduto.Total_Produto_Servico - Convert.ToDecimal(gNFe_Produto_Detalhamento_Produto_Servico.vDesc, new CultureInfo("en"))), 2);
                            }
                            else
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.pCredSN = "0";
                                gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.vCredICMSSN = "0";
                            }

                            gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900.ICMSRow = gNFe_Produto_Detalhamento_Produto_Imposto_ICMS;
                            gDataSet.ICMSSN900.AddICMSSN900Row(gNFe_Produto_Detalhamento_Produto_Imposto_ICMSSN900);
                            break;
                    }
                }
                #endregion

                #region Impostos IPI
                // Model 65 items never get an IPI group. For other models the group is added only
                // when the item has a CST with a non-blank ID or a positive IPI rate.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
                {
                    if ((gProduto.CST_IPI != null && !string.IsNullOrWhiteSpace(gProduto.CST_IPI.ID)) || gProduto.IPI_Aliquota > 0.0m)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPIRow gNFe_Produto_Detalhamento_Produto_Imposto_IPI = gDataSet.IPI.NewIPIRow();
                        gNFe_Produto_Detalhamento_Produto_Imposto_IPI.CNPJProd = String.Empty;
                        gNFe_Produto_Detalhamento_Produto_Imposto_IPI.cSelo = String.Empty;
                        gNFe_Produto_Detalhamento_Produto_Imposto_IPI.qSelo = Numeros.Formatar_Numero_SQL(0, 2);

                        // A blank legal framework code is written as "999".
                        if (String.IsNullOrWhiteSpace(gProduto.CENQ_IPI))
                        {
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI.cEnq = "999";
                        }
                        else
                        {
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI.cEnq = gProduto.CENQ_IPI;
                        }

                        gNFe_Produto_Detalhamento_Produto_Imposto_IPI.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                        gDataSet.IPI.AddIPIRow(gNFe_Produto_Detalhamento_Produto_Imposto_IPI);

                        String gCst_IPI = String.Empty;

                        // A null CST reaches this point only through a positive rate and is
                        // written as "50". A CST object with a blank ID and a positive rate keeps
                        // the blank ID and therefore lands in the non-taxed row.
                        if (gProduto.CST_IPI == null)
                        {
                            gCst_IPI = "50";
                        }
                        else
                        {
                            gCst_IPI = gProduto.CST_IPI.ID;
                        }

                        // CSTs 00, 49, 50 and 99 get the taxed row. Every other code gets the
                        // non-taxed row with only the CST.
                        if (gCst_IPI == "00" || gCst_IPI == "49" || gCst_IPI == "50" || gCst_IPI == "99")
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPITribRow gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado = gDataSet.IPITrib.NewIPITribRow();
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.CST = gCst_IPI;

                            // The IPI base is the item's IPI base when positive. With no base but
                            // a positive rate, the line total is used instead, and with neither a
                            // formatted zero is written.
                            if (gProduto.IPI_BC_Valor > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.vBC = Numeros.Formatar_Numero_SQL(gProduto.IPI_BC_Valor, 2);
                            }
                            else if (gProduto.IPI_Aliquota > 0.0m)
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.vBC = Numeros.Formatar_Numero_SQL(gProduto.Total_Produto_Servico, 2);
                            }
                            else
                            {
                                gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.vBC = Numeros.Formatar_Numero_SQL(0, 2);
                            }

                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.pIPI = Numeros.Formatar_Numero_SQL(gProduto.IPI_Aliquota, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.vIPI = Numeros.Formatar_Numero_SQL(gProduto.IPI_Valor, 2);
                            // The per-unit quantity is written with 2 decimals and the per-unit
                            // value with 4.
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.qUnid = Numeros.Formatar_Numero_SQL(gProduto.IPI_qUnid, 2);
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.vUnid = Numeros.Formatar_Numero_SQL(gProduto.IPI_vUnid, 4);

                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado.IPIRow = gNFe_Produto_Detalhamento_Produto_Imposto_IPI;
                            gDataSet.IPITrib.AddIPITribRow(gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Tributado);
                        }
                        else
                        {
                            pl_009_V4_NT_2018_005_v1_20.NewDataSet.IPINTRow gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Nao_Tributado = gDataSet.IPINT.NewIPINTRow();
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Nao_Tributado.CST = gCst_IPI;
                            gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Nao_Tributado.IPIRow = gNFe_Produto_Detalhamento_Produto_Imposto_IPI;
                            gDataSet.IPINT.AddIPINTRow(gNFe_Produto_Detalhamento_Produto_Imposto_IPI_Nao_Tributado);
                        }
                    }
                }
                #endregion

                #region Imposto de Importação
                Boolean vGerar_Imposto_Importacao = false;
                vCFOP = Texto.Pegar_Numeros(gProduto.CFOPP.ID);

                // An import-tax group is added when the item has a positive base or value. Failing
                // that, it is added for any CFOP starting with "3" except 3201, 3202, 3211, 3503
                // and 3553. So CFOP 3102 with no import values still gets a group of zeros, while
                // CFOP 3201 gets none.
                if (gProduto.II_BC_Valor > 0 || gProduto.II_Valor > 0)
                { vGerar_Imposto_Importacao = true; }
                else
                {
                    if (Texto.Pegar_Esquerda(vCFOP, 1) == "3")
                    {
                        if (vCFOP == "3201" | vCFOP == "3202" | vCFOP == "3211" | vCFOP == "3503" | vCFOP == "3553")
                        {
                            vGerar_Imposto_Importacao = false;
                        }
                        else
                        {
                            vGerar_Imposto_Importacao = true;
                        }
                    }
                    else { vGerar_Imposto_Importacao = false; }
                }

                if (vGerar_Imposto_Importacao)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.IIRow gNFe_Produto_Detalhamento_Produto_Imposto_II = gDataSet.II.NewIIRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_II.vBC = Numeros.Formatar_Numero_SQL(gProduto.II_BC_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_II.vDespAdu = Numeros.Formatar_Numero_SQL(gProduto.II_Valor_Despesas_Aduaneiras, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_II.vII = Numeros.Formatar_Numero_SQL(gProduto.II_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_II.vIOF = Numeros.Formatar_Numero_SQL(gProduto.II_Valor_IOF, 2);

                    // The invoice's import-tax total is summed only from items that received a
                    // group, and it feeds vII in the totals.
                    vTotalImposto_Importacao += gProduto.II_Valor;

                    gNFe_Produto_Detalhamento_Produto_Imposto_II.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                    gDataSet.II.AddIIRow(gNFe_Produto_Detalhamento_Produto_Imposto_II);
                }
                #endregion

                #region Impostos PIS
                // The PIS parent row is added for every item, then exactly one of the Aliq, NT or
                // Outr children is attached below.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISRow gNFe_Produto_Detalhamento_Produto_Imposto_PIS = gDataSet.PIS.NewPISRow();
                gNFe_Produto_Detalhamento_Produto_Imposto_PIS.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                gDataSet.PIS.AddPISRow(gNFe_Produto_Detalhamento_Produto_Imposto_PIS);

                String gCST_PIS = String.Empty;

                // A missing or blank CST is inferred from the amount: a positive PIS value gives
                // "01", otherwise "08".
                if (gProduto.CST_PIS == null || String.IsNullOrWhiteSpace(gProduto.CST_PIS.ID))
                {
                    if (gProduto.PIS_Valor > 0)
                    {
                        gCST_PIS = "01";
                    }
                    else
                    {
                        gCST_PIS = "08";
                    }
                }
                else
                {
                    gCST_PIS = gProduto.CST_PIS.ID;
                }

                // CSTs 01 and 02 get the rate-based row. CSTs 04 through 09 get the non-taxed row
                // with only the CST. Any other code, including an unrecognized one, gets the
                // "other" row with base, rate and value and zero quantity fields.
                if (gCST_PIS == "01" || gCST_PIS == "02")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISAliqRow gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota = gDataSet.PISAliq.NewPISAliqRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota.CST = gCST_PIS;
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota.vBC = Numeros.Formatar_Numero_SQL(gProduto.PIS_BC_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota.pPIS = Numeros.Formatar_Numero_SQL(gProduto.PIS_Aliquota, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota.vPIS = Numeros.Formatar_Numero_SQL(gProduto.PIS_Valor, 2);

                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota.PISRow = gNFe_Produto_Detalhamento_Produto_Imposto_PIS;
                    gDataSet.PISAliq.AddPISAliqRow(gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Aliquota);
                }
                else if (gCST_PIS == "04" | gCST_PIS == "05" | gCST_PIS == "06" | gCST_PIS == "07" | gCST_PIS == "08" | gCST_PIS == "09")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISNTRow gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Nao_Tributado = gDataSet.PISNT.NewPISNTRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Nao_Tributado.CST = gCST_PIS;
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Nao_Tributado.PISRow = gNFe_Produto_Detalhamento_Produto_Imposto_PIS;
                    gDataSet.PISNT.AddPISNTRow(gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Nao_Tributado);
                }
                else
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISOutrRow gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros = gDataSet.PISOutr.NewPISOutrRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.CST = gCST_PIS;
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.vBC = Numeros.Formatar_Numero_SQL(gProduto.PIS_BC_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.pPIS = Numeros.Formatar_Numero_SQL(gProduto.PIS_Aliquota, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.vPIS = Numeros.Formatar_Numero_SQL(gProduto.PIS_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros.PISRow = gNFe_Produto_Detalhamento_Produto_Imposto_PIS;
                    gDataSet.PISOutr.AddPISOutrRow(gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Outros);
                }

                // CST 05 adds a PISST row on top of the non-taxed row. It hangs from the imposto
                // row, not from the PIS row, and uses the item's normal PIS rate with the ST base
                // and value.
                if (gCST_PIS == "05")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.PISSTRow gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria = gDataSet.PISST.NewPISSTRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria.vBC = Numeros.Formatar_Numero_SQL(gProduto.PISST_vBC, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria.pPIS = Numeros.Formatar_Numero_SQL(gProduto.PIS_Aliquota, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria.vPIS = Numeros.Formatar_Numero_SQL(gProduto.PISST_vPIS, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                    gDataSet.PISST.AddPISSTRow(gNFe_Produto_Detalhamento_Produto_Imposto_PIS_Substituicao_Tributaria);
                }
                #endregion

                #region Imposto COFINS
                // COFINS follows the same rules as PIS: CST inferred from a positive value as "01"
                // or else "08", the same three-way choice of child row, and an extra ST row under
                // imposto for CST 05.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSRow gNFe_Produto_Detalhamento_Produto_Imposto_COFINS = gDataSet.COFINS.NewCOFINSRow();
                gNFe_Produto_Detalhamento_Produto_Imposto_COFINS.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                gDataSet.COFINS.AddCOFINSRow(gNFe_Produto_Detalhamento_Produto_Imposto_COFINS);

                String gCST_COFINS = String.Empty;

                if (gProduto.CST_COFINS == null || String.IsNullOrWhiteSpace(gProduto.CST_COFINS.ID))
                {
                    if (gProduto.COFINS_Valor > 0)
                    {
                        gCST_COFINS = "01";
                    }
                    else
                    {
                        gCST_COFINS = "08";
                    }
                }
                else
                {
                    gCST_COFINS = gProduto.CST_COFINS.ID;
                }

                if (gCST_COFINS == "01" || gCST_COFINS == "02")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSAliqRow gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota = gDataSet.COFINSAliq.NewCOFINSAliqRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota.CST = gCST_COFINS;
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota.vBC = Numeros.Formatar_Numero_SQL(gProduto.COFINS_BC_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota.pCOFINS = Numeros.Formatar_Numero_SQL(gProduto.COFINS_Aliquota, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota.vCOFINS = Numeros.Formatar_Numero_SQL(gProduto.COFINS_Valor, 2);

                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota.COFINSRow = gNFe_Produto_Detalhamento_Produto_Imposto_COFINS;
                    gDataSet.COFINSAliq.AddCOFINSAliqRow(gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Aliquota);

                }
                else if (gCST_COFINS == "04" || gCST_COFINS == "05" || gCST_COFINS == "06" || gCST_COFINS == "07" || gCST_COFINS == "08" || gCST_COFINS == "09")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSNTRow gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Nao_Tributado = gDataSet.COFINSNT.NewCOFINSNTRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Nao_Tributado.CST = gCST_COFINS;
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Nao_Tributado.COFINSRow = gNFe_Produto_Detalhamento_Produto_Imposto_COFINS;
                    gDataSet.COFINSNT.AddCOFINSNTRow(gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Nao_Tributado);
                }
                else
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSOutrRow gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros = gDataSet.COFINSOutr.NewCOFINSOutrRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.CST = gCST_COFINS;
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.vBC = Numeros.Formatar_Numero_SQL(gProduto.COFINS_BC_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.pCOFINS = Numeros.Formatar_Numero_SQL(gProduto.COFINS_Aliquota, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.vCOFINS = Numeros.Formatar_Numero_SQL(gProduto.COFINS_Valor, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros.COFINSRow = gNFe_Produto_Detalhamento_Produto_Imposto_COFINS;
                    gDataSet.COFINSOutr.AddCOFINSOutrRow(gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Outros);
                }

                if (gCST_COFINS == "05")
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.COFINSSTRow gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria = gDataSet.COFINSST.NewCOFINSSTRow();
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria.vBC = Numeros.Formatar_Numero_SQL(gProduto.COFINSST_vBC, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria.pCOFINS = Numeros.Formatar_Numero_SQL(gProduto.COFINS_Aliquota, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria.vCOFINS = Numeros.Formatar_Numero_SQL(gProduto.COFINSST_vCOFINS, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria.qBCProd = Numeros.Formatar_Numero_SQL(0, 2);
                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria.vAliqProd = Numeros.Formatar_Numero_SQL(0, 2);

                    gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                    gDataSet.COFINSST.AddCOFINSSTRow(gNFe_Produto_Detalhamento_Produto_Imposto_COFINS_Substituicao_Tributaria);
                }
                #endregion

                #region Diferencial de alíquota
                // Partition data is added only for model 55 invoices that the ide and dest rows
                // already mark as interstate ("2"), to a final consumer ("1"), with a recipient
                // indicator of "9". These values are read back from the DataSet rows built above,
                // not from the invoice object. dest[0] exists here because every model 55 invoice
                // adds a recipient row.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55" &&
                    gDataSet.ide[0].idDest == "2" && gDataSet.ide[0].indFinal == "1" && gDataSet.dest[0].indIEDest == "9")
                {
                    // The group is added only when the item has a positive share for the origin UF
                    // or the destination UF. vBCFCPUFDest is filled from the same destination base
                    // as vBCUFDest.
                    if (gProduto.ICMS_DIFAL_vICMSUFRemet > 0m || gProduto.ICMS_DIFAL_vICMSUFDest > 0m)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSUFDestRow gICMSUFDest = gDataSet.ICMSUFDest.NewICMSUFDestRow();
                        gICMSUFDest.vBCFCPUFDest = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_vBCUFDest, 2);
                        gICMSUFDest.vBCUFDest = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_vBCUFDest, 2);
                        gICMSUFDest.pFCPUFDest = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_pFCPUFDest, 2);
                        gICMSUFDest.pICMSUFDest = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_pICMSUFDest, 2);
                        gICMSUFDest.pICMSInter = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_pICMSInter, 2);
                        gICMSUFDest.pICMSInterPart = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_pICMSInterPart, 2);
                        gICMSUFDest.vFCPUFDest = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_vFCPUFDest, 2);
                        gICMSUFDest.vICMSUFDest = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_vICMSUFDest, 2);
                        gICMSUFDest.vICMSUFRemet = Numeros.Formatar_Numero_SQL(gProduto.ICMS_DIFAL_vICMSUFRemet, 2);
                        gICMSUFDest.impostoRow = gNFe_Produto_Detalhamento_Produto_Imposto;
                        gDataSet.ICMSUFDest.AddICMSUFDestRow(gICMSUFDest);
                    }
                }
                #endregion

                #region Imposto devolvido
                // Model 55 items with a positive return percentage get a returned-tax row under
                // det. Each row's returned IPI is added to vTotalIPIDevolucao for the totals
                // group.
                if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
                {
                    if (gProduto.ImpostoDevol_pDevol > 0m || gProduto.ImpostoDevol_pDevol > 0m)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.impostoDevolRow gimpostoDevol = gDataSet.impostoDevol.NewimpostoDevolRow();

                        gimpostoDevol.pDevol = Numeros.Formatar_Numero_SQL(gProduto.ImpostoDevol_pDevol, 2);
                        gimpostoDevol.vIPIDevol = Numeros.Formatar_Numero_SQL(gProduto.ImpostoDevol_vIPIDevol, 2);
                        vTotalIPIDevolucao += gProduto.ImpostoDevol_vIPIDevol;
                        gimpostoDevol.detRow = gNFe_Produto_Detalhamento;
                        gDataSet.impostoDevol.AddimpostoDevolRow(gimpostoDevol);
                    }
                }
                #endregion
                #endregion

                #region Informações adicionais do produto
                // The item's additional text is built in this order: client code mask, client
                // order and position, lot summary, FCI sentence, FCP-ST amounts, then the user's
                // own text. For example, with cleaned mask ABC, order P123, position 7 and the
                // ANFAVEA parameter off, the start is "SEU COD: ABC SEU PEDIDO: P123 / Item: 7".
                String vInformacoes_Complementares = String.Empty;
                String vInformacoes_Usuario = String.Empty;

                if (gMascara_Cliente != String.Empty)
                {
                    vInformacoes_Complementares = "SEU COD: " + gMascara_Cliente + " ";
                }

                if (gMascara_Cliente_Pedido != String.Empty)
                {
                    // With NFE_PED_CLI_ANFAVEA "1", the order and position are written between
                    // pipes, the position padded by Texto.Preencher_Zeros to 3. Otherwise the
                    // labelled "SEU PEDIDO" form is used.
                    if (clsParametro.Pegar(myConexao, "NFE_PED_CLI_ANFAVEA", objNota_Fiscal.Filial, "").Valor == "1")
                    {
                        vInformacoes_Complementares = vInformacoes_Complementares + "|" + gMascara_Cliente_Pedido + "|";

                        if (!String.IsNullOrWhiteSpace(gProduto.Posicao_Pedido_Compra_Cliente))
                        {
                            vInformacoes_Complementares = vInformacoes_Complementares + Texto.Preencher_Zeros(gProduto.Posicao_Pedido_Compra_Cliente.ToString(), 3) + "|";
                        }
                    }
                    else
                    {
                        vInformacoes_Complementares = vInformacoes_Complementares + "SEU PEDIDO: " + gMascara_Cliente_Pedido + " ";

                        if (!String.IsNullOrWhiteSpace(gProduto.Posicao_Pedido_Compra_Cliente))
                        {
                            vInformacoes_Complementares = vInformacoes_Complementares + "/ Item: " + gProduto.Posicao_Pedido_Compra_Cliente.ToString();
                        }
                    }
                }

                #region OBTER_LOTES
                // The lot summary is appended only when the per-branch NFE_INFO_LOTE parameter is
                // "1" and the item returns a non-blank summary.
                if (clsParametro.Pegar(myConexao, "NFE_INFO_LOTE", objNota_Fiscal.Filial, "").Valor == "1")
                {
                    String pResumo_Lotes = gProduto.Pegar_Resumo_Lotes();

                    if (!String.IsNullOrWhiteSpace(pResumo_Lotes))
                    {
                        vInformacoes_Complementares = vInformacoes_Complementares + pResumo_Lotes + " ";
                    }
                }
                #endregion
                #region INFORMAÇÕES FCI
                if (gProduto.Numero_FCI != Guid.Empty)
                {
                    // The Guid here uses its default lower-case form, unlike the upper-cased nFCI.
                    // When nothing precedes it, the format leaves a leading space that the Trim
                    // below removes.
                    vInformacoes_Complementares = String.Format("{0} [Resolucao do Senado Federal 13/12, FCI No. {1}]", vInformacoes_Complementares, gProduto.Numero_FCI.ToString());
                }
                #endregion

                #region INFORMAÇÕES FCP-ST
                if (gProduto.ICMS_vFCPST > 0)
                {
                    // The "C2" format follows the current thread culture, so the currency symbol
                    // and separators depend on the machine running the code.
                    vInformacoes_Complementares = vInformacoes_Complementares + " BC FCP-ST: " + gProduto.ICMS_vBCFCPST.ToString("C2") + " FCP-ST: " + gProduto.ICMS_vFCPST.ToString("C2") + " ";
                }
                #endregion

                vInformacoes_Complementares = vInformacoes_Complementares.Trim();

                // The user's text is appended after the generated text. An item with neither gets
                // an explicit empty infAdProd.
                vInformacoes_Usuario = (vInformacoes_Complementares + " " + gProduto.NFE_infAdProd_Usuario.Trim()).Trim();

                if (!String.IsNullOrWhiteSpace(vInformacoes_Usuario))
                {
                    gNFe_Produto_Detalhamento.infAdProd = vInformacoes_Usuario;
                }
                else
                {
                    gNFe_Produto_Detalhamento.infAdProd = String.Empty;
                }

                // The item stores only the generated part, without the user's text, so the two can
                // be combined again on a later run without duplication.
                gProduto.Atualizar_Informacao_Adicional_Item(vInformacoes_Complementares.Trim());
                #endregion


                gItem++;
            }

            #endregion

            #region Totalização da NF-e

            // The total row is added before ICMSTot and retTrib because both point to it.
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.totalRow gTotal_NFe = gDataSet.total.NewtotalRow();

            gTotal_NFe.infNFeRow = gNFe_Informacao;

            gDataSet.total.AddtotalRow(gTotal_NFe);

            #region ICMS
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.ICMSTotRow gTotal_NFe_ICMS = gDataSet.ICMSTot.NewICMSTotRow();

            // Invoice-level totals are copied from the invoice's own aggregates rather than
            // re-summed from the item rows. The exceptions are vII and vIPIDevol, which come from
            // the loop sums. vICMS excludes FCP in the same way as the item rows.
            gTotal_NFe_ICMS.vBC = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor_Base, 2);
            gTotal_NFe_ICMS.vICMS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Valor - objNota_Fiscal.ICMS_vFCP, 2);
            gTotal_NFe_ICMS.vICMSDeson = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_Desonerado, 2);
            gTotal_NFe_ICMS.vBCST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor_Base, 2);
            gTotal_NFe_ICMS.vST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_ST_Valor, 2);
            gTotal_NFe_ICMS.vProd = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Produtos_Servicos, 2);
            gTotal_NFe_ICMS.vFrete = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Frete, 2);
            gTotal_NFe_ICMS.vSeg = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Seguro, 2);
            gTotal_NFe_ICMS.vDesc = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Desconto, 2);
            gTotal_NFe_ICMS.vII = Numeros.Formatar_Numero_SQL(vTotalImposto_Importacao, 2);
            gTotal_NFe_ICMS.vIPI = Numeros.Formatar_Numero_SQL(objNota_Fiscal.IPI_Valor, 2);
            gTotal_NFe_ICMS.vPIS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.PIS_Valor, 2);
            gTotal_NFe_ICMS.vCOFINS = Numeros.Formatar_Numero_SQL(objNota_Fiscal.COFINS_Valor, 2);
            gTotal_NFe_ICMS.vOutro = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Despesas_Acessorias, 2);
            gTotal_NFe_ICMS.vNF = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);

            // vTotTrib falls back to a formatted zero when the invoice's transparency-law total is
            // not positive.
            if (objNota_Fiscal.Total_Tributos_Lei_Transparencia > 0.0m)
            {
                gTotal_NFe_ICMS.vTotTrib = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Tributos_Lei_Transparencia, 2);
            }
            else
            {
                gTotal_NFe_ICMS.vTotTrib = Numeros.Formatar_Numero_SQL(decimal.Zero, 2);
            }

            #region Diferencial de alíquota
            gTotal_NFe_ICMS.vFCPUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vFCPUFDest, 2);
            gTotal_NFe_ICMS.vICMSUFDest = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFDest, 2);
            gTotal_NFe_ICMS.vICMSUFRemet = Numeros.Formatar_Numero_SQL(objNota_Fiscal.DIFAL_vICMSUFRemet, 2);
            #endregion

            #region Fundo de Combate a Pobreza
            gTotal_NFe_ICMS.vFCP = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCP, 2);
            gTotal_NFe_ICMS.vFCPST = Numeros.Formatar_Numero_SQL(objNota_Fiscal.ICMS_vFCPST, 2);
            // vFCPSTRet is always zero, matching the zero retained-FCP fields written for CST 60
            // and CSOSN 500.
            gTotal_NFe_ICMS.vFCPSTRet = Numeros.Formatar_Numero_SQL(0, 2);
            #endregion

            #region Imposto devolvido
            gTotal_NFe_ICMS.vIPIDevol = Numeros.Formatar_Numero_SQL(vTotalIPIDevolucao, 2);
            #endregion

            #region Atualizar_DataSet
            gTotal_NFe_ICMS.totalRow = gTotal_NFe;
            gDataSet.ICMSTot.AddICMSTotRow(gTotal_NFe_ICMS);
            #endregion
            #endregion

            #region Retenção de impostos
            // The withheld-tax group is added when any of the seven procedure columns is positive,
            // and each field not positive is written as a formatted zero. A DBNull in any of these
            // columns makes Convert.ToDecimal throw InvalidCastException. The non-short-circuit |
            // means all seven conversions run every time.
            if (Convert.ToDecimal(gRow_Base["fiou_pis_valor_retido_fonte"]) > 0 |
                    Convert.ToDecimal(gRow_Base["fiou_cofins_valor_retido_fonte"]) > 0 |
                    Convert.ToDecimal(gRow_Base["fiou_csll_valor_retido_fonte"]) > 0 |
                    Convert.ToDecimal(gRow_Base["fiou_irrf_valor_retido_fonte_bc"]) > 0 |
                    Convert.ToDecimal(gRow_Base["fiou_irrf_valor_retido_fonte"]) > 0 |
                    Convert.ToDecimal(gRow_Base["fiou_prev_valor_retido_fonte_bc"]) > 0 |
                    Convert.ToDecimal(gRow_Base["fiou_prev_valor_retido_fonte"]) > 0)
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.retTribRow gTotal_NFe_Tributo_Retido = gDataSet.retTrib.NewretTribRow();

                if (Convert.ToDecimal(gRow_Base["fiou_pis_valor_retido_fonte"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vRetPIS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_pis_valor_retido_fonte"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vRetPIS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(gRow_Base["fiou_cofins_valor_retido_fonte"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vRetCOFINS = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_cofins_valor_retido_fonte"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vRetCOFINS = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(gRow_Base["fiou_csll_valor_retido_fonte"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vRetCSLL = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_csll_valor_retido_fonte"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vRetCSLL = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(gRow_Base["fiou_irrf_valor_retido_fonte_bc"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vBCIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_irrf_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vBCIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(gRow_Base["fiou_irrf_valor_retido_fonte"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vIRRF = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_irrf_valor_retido_fonte"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vIRRF = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(gRow_Base["fiou_prev_valor_retido_fonte_bc"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vBCRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_prev_valor_retido_fonte_bc"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vBCRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                if (Convert.ToDecimal(gRow_Base["fiou_prev_valor_retido_fonte"]) > 0)
                {
                    gTotal_NFe_Tributo_Retido.vRetPrev = Numeros.Formatar_Numero_SQL(Convert.ToDecimal(gRow_Base["fiou_prev_valor_retido_fonte"]), 2);
                }
                else
                {
                    gTotal_NFe_Tributo_Retido.vRetPrev = Numeros.Formatar_Numero_SQL(0, 2);
                }

                gTotal_NFe_Tributo_Retido.totalRow = gTotal_NFe;
                gDataSet.retTrib.AddretTribRow(gTotal_NFe_Tributo_Retido);
            }
            #endregion
            #endregion

            #region Dados do transportador

            // A transp row is added for every invoice. Model 55 maps each freight type to its code
            // with "9" as the fallback. Model 65 always gets "9". Any other model leaves modFrete
            // unassigned.
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.transpRow gTransportadora = gDataSet.transp.NewtranspRow();

            if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "55")
            {
                if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Emitente)
                {
                    gTransportadora.modFrete = "0";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Destinatario)
                {
                    gTransportadora.modFrete = "1";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Terceiros)
                {
                    gTransportadora.modFrete = "2";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Remetente)
                {
                    gTransportadora.modFrete = "3";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Proprio_Por_Conta_Destinatario)
                {
                    gTransportadora.modFrete = "4";
                }
                else if (objNota_Fiscal.Tipo_Frete == clsNota_Fiscal_Propria.eTipoFrete.Sem_Frete)
                {
                    gTransportadora.modFrete = "9";
                }
                else
                {
                    gTransportadora.modFrete = "9";
                }
            }
            else if (objNota_Fiscal.Serie_Fiscal.Modelo.ID == "65")
            {
                gTransportadora.modFrete = "9";
            }

            gTransportadora.vagao = String.Empty;
            gTransportadora.balsa = String.Empty;
            gTransportadora.infNFeRow = gNFe_Informacao;
            gDataSet.transp.AddtranspRow(gTransportadora);

            #region Transportadora
            // The carrier row needs a Transportadora object on a non-65 invoice, but every field
            // is then read from Transporte.
            if (objNota_Fiscal.Transportadora != null && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.transportaRow gTransportadora_Transportadora = gDataSet.transporta.NewtransportaRow();

                // The carrier is identified by CNPJ or CPF according to Transporte's person type.
                // Any other type leaves both empty, and an IE is written only for a legal person.
                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    gTransportadora_Transportadora.CNPJ = objNota_Fiscal.Transporte.CNPJ;
                    gTransportadora_Transportadora.CPF = String.Empty;
                }
                else if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Fisica)
                {
                    gTransportadora_Transportadora.CNPJ = String.Empty;
                    gTransportadora_Transportadora.CPF = objNota_Fiscal.Transporte.CPF;
                }
                else
                {
                    gTransportadora_Transportadora.CNPJ = String.Empty;
                    gTransportadora_Transportadora.CPF = String.Empty;
                }

                gTransportadora_Transportadora.xNome = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Razao_Social);

                if (objNota_Fiscal.Transporte.Tipo_Pessoa == clsNota_Fiscal_Propria_Transporte.eTipo_Pessoa.Pessoa_Juridica)
                {
                    gTransportadora_Transportadora.IE = Texto.Pegar_Numeros(objNota_Fiscal.Transporte.IE);
                }
                else
                {
                    gTransportadora_Transportadora.IE = String.Empty;
                }

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Endereco_Completo))
                {
                    // The full address is cleaned, cut to 60 characters and trimmed.
                    gTransportadora_Transportadora.xEnder = Texto.Pegar_Esquerda(Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Endereco_Completo), 60).Trim();
                }
                else
                {
                    gTransportadora_Transportadora.xEnder = String.Empty;
                }


                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.Nome))
                {
                    gTransportadora_Transportadora.xMun = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.Nome.Trim());
                }
                else
                {
                    gTransportadora_Transportadora.xMun = String.Empty;
                }

                // UF is written only when the carrier city exists and its UF abbreviation is
                // non-blank. Otherwise it is empty.
                if (objNota_Fiscal.Transporte.Endereco.Cidade != null && !String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Endereco.Cidade.UF?.Sigla))
                {
                    if (objNota_Fiscal.Transporte.Endereco.Cidade.UF != null)
                    {
                        gTransportadora_Transportadora.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Endereco.Cidade.UF.Sigla);
                    }
                }
                else
                {
                    gTransportadora_Transportadora.UF = String.Empty;
                }

                gTransportadora_Transportadora.transpRow = gTransportadora;
                gDataSet.transporta.AddtransportaRow(gTransportadora_Transportadora);
            }
            #endregion

            #region Veículo

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.veicTranspRow gTransportadora_Transportadora_Veiculo = gDataSet.veicTransp.NewveicTranspRow();

            // The plate is used after removing hyphens and spaces and taking the last 7
            // characters, upper-cased. "abc-1234" becomes "ABC1234". A blank plate or one that
            // leaves nothing after this step adds no vehicle row.
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_Placa) && (Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", String.Empty).Replace(" ", String.Empty), 7)) != String.Empty)
            {
                gTransportadora_Transportadora_Veiculo.placa = Texto.Pegar_Direita(objNota_Fiscal.Transporte.Veiculo_Placa.Replace("-", String.Empty).Replace(" ", String.Empty), 7).ToUpper();

                if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Veiculo_UF.Sigla))
                {
                    gTransportadora_Transportadora_Veiculo.UF = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Veiculo_UF.Sigla);
                }
                else
                {
                    gTransportadora_Transportadora_Veiculo.UF = String.Empty;
                }
                // RNTC is copied exactly as stored, without cleaning.
                gTransportadora_Transportadora_Veiculo.RNTC = objNota_Fiscal.Transporte.RNTC;
                gTransportadora_Transportadora_Veiculo.transpRow = gTransportadora;
                gDataSet.veicTransp.AddveicTranspRow(gTransportadora_Transportadora_Veiculo);
            }

            #endregion

            #region Volume

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.volRow gVolume = gDataSet.vol.NewvolRow();

            // A vol row is added only when at least one of quantity, species, brand, numbering,
            // net weight or gross weight is present. The zero or empty defaults written below
            // matter only when some other field caused the row to be added.
            Boolean vGerar_Volume = false;

            if (Convert.ToDecimal(objNota_Fiscal.Transporte.Quantidade) > 0.0m)
            {
                // The quantity is converted to a whole number with Convert.ToInt64 and written
                // with 0 decimals. A zero quantity is written with 2 decimals.
                gVolume.qVol = Numeros.Formatar_Numero_SQL(Convert.ToInt64(objNota_Fiscal.Transporte.Quantidade), 0);
                vGerar_Volume = true;
            }
            else
            {
                gVolume.qVol = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Especie))
            {
                gVolume.esp = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Especie);
                vGerar_Volume = true;
            }
            else
            {
                gVolume.esp = String.Empty;
            }

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Marca))
            {
                gVolume.marca = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Marca);
                vGerar_Volume = true;
            }
            else
            {
                gVolume.marca = String.Empty;
            }

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Transporte.Numeros))
            {
                gVolume.nVol = Pegar_Texto_Acertado(objNota_Fiscal.Transporte.Numeros);
                vGerar_Volume = true;
            }
            else
            {
                gVolume.nVol = String.Empty;
            }

            if (objNota_Fiscal.Transporte.Peso_Liquido > 0)
            {
                // Weights are written with 3 decimals when positive and as a 2-decimal zero
                // otherwise.
                gVolume.pesoL = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Liquido, 3);
                vGerar_Volume = true;
            }
            else
            {
                gVolume.pesoL = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (objNota_Fiscal.Transporte.Peso_Bruto > 0)
            {
                gVolume.pesoB = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Transporte.Peso_Bruto, 3);
                vGerar_Volume = true;
            }
            else
            {
                gVolume.pesoB = Numeros.Formatar_Numero_SQL(0, 2);
            }

            if (vGerar_Volume)
            {
                gVolume.transpRow = gTransportadora;
                gDataSet.vol.AddvolRow(gVolume);
            }

            #endregion
            #endregion

            #region Cobrança

            // Billing appears only on non-65 invoices that have receivable titles, and the cobr
            // row is added before its duplicates point to it.
            if (objNota_Fiscal.Titulos_Receber.Count > 0 && objNota_Fiscal.Serie_Fiscal.Modelo.ID != "65")
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.cobrRow gCobranca = gDataSet.cobr.NewcobrRow();

                gCobranca.infNFeRow = gNFe_Informacao;
                gDataSet.cobr.AddcobrRow(gCobranca);

                Decimal gTotal = 0;

                Int32 gParcela = 1;

                foreach (clsTitulo_Receber gTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // Titles that came out of a renegotiation are skipped. The parcel counter
                    // advances only for kept titles, so kept titles are numbered 1, 2, 3 in order,
                    // each passed through Texto.Preencher_Zeros with length 3.
                    if (gTitulo_Receber.Titulo_Receber_Origem_Renegociacao == null)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.dupRow gCobranca_Duplicata = gDataSet.dup.NewdupRow();
                        gCobranca_Duplicata.nDup = Texto.Preencher_Zeros(gParcela.ToString(), 3);
                        gCobranca_Duplicata.dVenc = gTitulo_Receber.Vencimento_Original.ToString("yyyy-MM-dd");
                        gCobranca_Duplicata.vDup = Numeros.Formatar_Numero_SQL(gTitulo_Receber.Valor_Emissao, 2);

                        gTotal += gTitulo_Receber.Valor_Emissao;

                        gCobranca_Duplicata.cobrRow = gCobranca;
                        gDataSet.dup.AdddupRow(gCobranca_Duplicata);

                        gParcela++;
                    }
                }

                // The invoice summary is written only when the kept titles sum to more than zero.
                // Its net value equals the original, with a zero discount, and its number is the
                // invoice number as stored.
                if (gTotal > 0)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.fatRow gFatura = gDataSet.fat.NewfatRow();
                    gFatura.nFat = objNota_Fiscal.Numero;
                    gFatura.vOrig = Numeros.Formatar_Numero_SQL(gTotal, 2);
                    gFatura.vDesc = Numeros.Formatar_Numero_SQL(0, 2);
                    gFatura.vLiq = Numeros.Formatar_Numero_SQL(gTotal, 2);

                    gFatura.cobrRow = gCobranca;
                    gDataSet.fat.AddfatRow(gFatura);
                }
            }
            #endregion

            #region Pagamento
            // A payment group is added for every invoice, with change always zero.
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.pagRow gPagamento = gDataSet.pag.NewpagRow();
            gPagamento.vTroco = Numeros.Formatar_Numero_SQL(0, 2);
            gPagamento.infNFeRow = gNFe_Informacao;
            gDataSet.pag.AddpagRow(gPagamento);

            if (objNota_Fiscal.Titulos_Receber.Count > 0)
            {
                foreach (clsTitulo_Receber gTitulo_Receber in objNota_Fiscal.Titulos_Receber)
                {
                    // Payment details use a different filter from the duplicates: a title is
                    // skipped here when it has renegotiation destinations, not when it has a
                    // renegotiation origin. The indicator is empty when the invoice's payment
                    // indicator is Outros.
                    if (gTitulo_Receber.Titulos_Receber_Destino_Renegociacao.Count == 0)
                    {
                        pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow gDetalhe_Pagamento = gDataSet.detPag.NewdetPagRow();

                        if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                        {
                            gDetalhe_Pagamento.indPag = ((Int32)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                        }
                        else
                        {
                            gDetalhe_Pagamento.indPag = string.Empty;
                        }

                        if (gTitulo_Receber.Tipo_Pagamento != null)
                        {
                            // The payment type is the integer of the title's NFe_tPag, padded by
                            // Texto.Preencher_Zeros to 2. A title without a payment type gets
                            // "99".
                            gDetalhe_Pagamento.tPag = Texto.Preencher_Zeros(((Int32)gTitulo_Receber.Tipo_Pagamento.NFe_tPag).ToString(), 2);
                        }
                        else
                        {
                            gDetalhe_Pagamento.tPag = "99";
                        }

                        gDetalhe_Pagamento.vPag = Numeros.Formatar_Numero_SQL(gTitulo_Receber.Valor_Emissao, 2);
                        gDetalhe_Pagamento.pagRow = gPagamento;
                        gDataSet.detPag.AdddetPagRow(gDetalhe_Pagamento);
                    }
                }

                // When every title was filtered out, one "99" detail carries the whole invoice
                // total. Since this method adds the only rows to this fresh table, its count
                // reflects this invoice alone.
                if (gDataSet.detPag.Count == 0)
                {
                    pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow gDetalhe_Pagamento = gDataSet.detPag.NewdetPagRow();

                    if (objNota_Fiscal.Pegar_Indicador_Forma_Pagamento() != clsNota_Fiscal_Propria.eNFe_IndPag.Outros)
                    {
                        gDetalhe_Pagamento.indPag = ((Int32)objNota_Fiscal.Pegar_Indicador_Forma_Pagamento()).ToString();
                    }
                    else
                    {
                        gDetalhe_Pagamento.indPag = string.Empty;
                    }

                    gDetalhe_Pagamento.tPag = "99";
                    gDetalhe_Pagamento.vPag = Numeros.Formatar_Numero_SQL(objNota_Fiscal.Total_Nota, 2);
                    gDetalhe_Pagamento.pagRow = gPagamento;
                    gDataSet.detPag.AdddetPagRow(gDetalhe_Pagamento);
                }
            }
            else
            {
                // An invoice with no titles gets one "99" detail with an empty indicator and a
                // zero amount.
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.detPagRow gDetalhe_Pagamento = gDataSet.detPag.NewdetPagRow();
                gDetalhe_Pagamento.indPag = string.Empty;
                gDetalhe_Pagamento.tPag = "99";
                gDetalhe_Pagamento.vPag = Numeros.Formatar_Numero_SQL(0, 2);
                gDetalhe_Pagamento.pagRow = gPagamento;
                gDataSet.detPag.AdddetPagRow(gDetalhe_Pagamento);
            }

            #endregion

            #region Informações Adicionais e Responsavel Técnico

            pl_009_V4_NT_2018_005_v1_20.NewDataSet.infAdicRow gInformacoes_Adicioanis = gDataSet.infAdic.NewinfAdicRow();
            // The complementary text is built as observations, then "[NOSSO PEDIDO:…]" and "[SEU
            // PEDIDO:…]" when their per-branch parameters are "1", then the transparency-law and
            // DIFAL notes. With empty observations and order 456, the text is "[NOSSO
            // PEDIDO:456]".
            String gInformacoes_Complementares = String.Empty;

            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes))
            {
                gInformacoes_Complementares = Pegar_Texto_Acertado(objNota_Fiscal.Observacoes);
            }

            if (clsParametro.Pegar(myConexao, "NFE_NOSSO_PEDIDO_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && !String.IsNullOrWhiteSpace(objNota_Fiscal.Nosso_Pedido))
            {
                if (gInformacoes_Complementares != String.Empty)
                {
                    gInformacoes_Complementares = String.Format("{0} [NOSSO PEDIDO:{1}]", gInformacoes_Complementares, objNota_Fiscal.Nosso_Pedido);
                }
                else
                {
                    gInformacoes_Complementares = String.Format("[NOSSO PEDIDO:{0}]", objNota_Fiscal.Nosso_Pedido);
                }
            }

            if (clsParametro.Pegar(myConexao, "NFE_PEDIDO_CLIENTE_CORPO", objNota_Fiscal.Filial, "").Valor == "1" && !String.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                if (gInformacoes_Complementares != String.Empty)
                {
                    gInformacoes_Complementares = String.Format("{0} [SEU PEDIDO:{1}]", gInformacoes_Complementares, objNota_Fiscal.Pedido_Cliente);
                }
                else
                {
                    gInformacoes_Complementares = String.Format("[SEU PEDIDO:{0}]", objNota_Fiscal.Pedido_Cliente);
                }
            }

            #region Inf lei de transparência
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_Lei_Transparencia))
            {
                // The transparency and DIFAL notes are joined with a single space, so with no
                // earlier text the result starts with a space before the final
                // Pegar_Texto_Acertado.
                gInformacoes_Complementares = String.Format("{0} {1}", gInformacoes_Complementares, objNota_Fiscal.Observacoes_Lei_Transparencia);
            }
            #endregion

            #region Diferencial alíquota
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Observacoes_DIFAL))
            {
                gInformacoes_Complementares = String.Format("{0} {1}", gInformacoes_Complementares, objNota_Fiscal.Observacoes_DIFAL);
            }
            #endregion

            if (!String.IsNullOrWhiteSpace(gInformacoes_Complementares))
            {
                gInformacoes_Adicioanis.infCpl = Pegar_Texto_Acertado(gInformacoes_Complementares);
            }
            else
            {
                gInformacoes_Adicioanis.infCpl = String.Empty;
            }

            // infAdFisco is always empty. infAdic is added for every invoice, even when infCpl
            // ends up empty.
            gInformacoes_Adicioanis.infAdFisco = String.Empty;
            gInformacoes_Adicioanis.infNFeRow = gNFe_Informacao;
            gDataSet.infAdic.AddinfAdicRow(gInformacoes_Adicioanis);

            // The export group is added only when an embarkation UF with a non-blank abbreviation
            // exists. The dispatch location is always empty.
            if (objNota_Fiscal.Exportacao_Embarque_UF != null && !String.IsNullOrWhiteSpace(objNota_Fiscal.Exportacao_Embarque_UF.Sigla))
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.exportaRow gNFe_Exportador = gDataSet.exporta.NewexportaRow();
                gNFe_Exportador.UFSaidaPais = objNota_Fiscal.Exportacao_Embarque_UF.Sigla;
                gNFe_Exportador.xLocExporta = objNota_Fiscal.Exportacao_Local_Embarque;
                gNFe_Exportador.xLocDespacho = String.Empty;
                gNFe_Exportador.infNFeRow = gNFe_Informacao;
                gDataSet.exporta.AddexportaRow(gNFe_Exportador);
            }

            // The purchase group depends only on the invoice having a client order. It does not
            // depend on the parameters that control the order text, and it writes the order
            // trimmed, cut to 60 characters and trimmed again.
            if (!String.IsNullOrWhiteSpace(objNota_Fiscal.Pedido_Cliente))
            {
                pl_009_V4_NT_2018_005_v1_20.NewDataSet.compraRow gNFe_Informacoes_Compra = gDataSet.compra.NewcompraRow();
                gNFe_Informacoes_Compra.xNEmp = String.Empty;
                gNFe_Informacoes_Compra.xPed = Texto.Pegar_Esquerda(objNota_Fiscal.Pedido_Cliente.Trim(), 60).Trim();
                gNFe_Informacoes_Compra.xCont = String.Empty;
                gNFe_Informacoes_Compra.infNFeRow = gNFe_Informacao;
                gDataSet.compra.AddcompraRow(gNFe_Informacoes_Compra);
            }

            // The technical-responsible group is filled from fixed constants in the code, not from
            // the invoice, the branch or any parameter.
            pl_009_V4_NT_2018_005_v1_20.NewDataSet.infRespTecRow gNFe_Informacoes_Responsavel_Tecnico = gDataSet.infRespTec.NewinfRespTecRow();
            gNFe_Informacoes_Responsavel_Tecnico.CNPJ = "00000000000000";
            gNFe_Informacoes_Responsavel_Tecnico.xContato = "Contato Responsavel Tecnico";
            gNFe_Informacoes_Responsavel_Tecnico.email = "suporte@fornecedor.example";
            gNFe_Informacoes_Responsavel_Tecnico.fone = "0000000000";
            gNFe_Informacoes_Responsavel_Tecnico.idCSRT = String.Empty;
            gNFe_Informacoes_Responsavel_Tecnico.hashCSRT = new byte[2];
            gNFe_Informacoes_Responsavel_Tecnico.infNFeRow = gNFe_Informacao;
            gDataSet.infRespTec.AddinfRespTecRow(gNFe_Informacoes_Responsavel_Tecnico);

            #endregion

            #endregion

            // The first out parameter is assigned only here, once every group has been added.
            // Every path that reaches this point returns true.
            dsNFe_400_pl_009_V4_NT_2018_005_v1_20 = gDataSet;

            #endregion

            return true;
        }
    }
}
